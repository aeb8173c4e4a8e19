/*
 * Drives three camera behaviours through a stepped scene and checks the results. Clicks on named
 * tuning buttons change the static follow height, the distance and a counter. A signal collider
 * ahead of a detector changes the follow height, and a map object copies the player's yaw. Each
 * test builds its objects with Make, steps the host once so their updates run, then reads static
 * fields and transforms.
 */
using UnityEngine;
using Xunit;

// The camera tuning buttons, the traffic-light view and the minimap.
public class CameraTests : SceneTest
{
	/// <summary>
	/// Copies the label references from the given component, so the clicked button writes to the
	/// same Height and Distance labels that the test reads.
	/// </summary>
	static GameObject Button(string name, Jugaard jugaard)
	{
		Jugaard button = Make(name).AddComponent<Jugaard>();
		button.camh = jugaard.camh;
		button.camd = jugaard.camd;
		return button.gameObject;
	}

	[Fact]
	public void TuningButtonsMoveTheCameraAndShowTheValues()
	{
		Jugaard.h = 5;
		Jugaard.d = 12;
		Jugaard.s = 0;
		GameObject target = Make("Bus");
		GameObject camera = Make("Main Camera", "MainCamera");
		camera.AddComponent<SmoothFollow>().target = target.transform;
		Jugaard labels = Make("Labels").AddComponent<Jugaard>();
		labels.camh = Make("Height").AddComponent<UILabel>();
		labels.camd = Make("Distance").AddComponent<UILabel>();
		// Each click moves one value by 0.3 or by one, as the asserts show: height goes from 5 to
		// 5.3, distance from 12 to 11.7, and the static s from 0 to 1.
		Button("hu", labels).SendMessage("OnClick");
		Button("dd", labels).SendMessage("OnClick");
		Button("su", labels).SendMessage("OnClick");
		Host.Step(0.02f);
		Assert.Equal(5.3f, SmoothFollow.height, 4);
		Assert.Equal(5.3f, UserPrefs.currenHeight, 4);
		Assert.Equal(11.7f, UserPrefs.currentDistance, 4);
		Assert.Equal(1, Jugaard.s);
		Assert.Equal("5.3", labels.camh.text);
		Assert.Equal("11.7", labels.camd.text);
		// With the target at the origin, the camera is expected 5.3 up and 11.7 behind on z,
		// looking along (0, -5.3, 11.7) back toward the target.
		Assert.True(Vector3.Distance(new Vector3(0, 5.3f, -11.7f), camera.transform.position) < 0.001f);
		Assert.True(Vector3.Distance(new Vector3(0, -5.3f, 11.7f).normalized, camera.transform.forward) < 0.001f);
	}

	[Fact]
	public void SignalAheadLowersTheCamera()
	{
		// Height 5 is the value restored once the signal is no longer close: the signal at z 8
		// gives 3.5, and at z 12 the height returns to 5.
		UserPrefs.currenHeight = 5;
		Make("Bus").AddComponent<TraficLightsDetactor>();
		GameObject signal = Make("TraficSignal");
		signal.AddComponent<BoxCollider>();
		signal.transform.position = new Vector3(0, 0, 8);
		Host.Step(0.02f);
		Assert.Equal(3.5f, SmoothFollow.height);

		signal.transform.position = new Vector3(0, 0, 12);
		Host.Step(0.02f);
		Assert.Equal(5, SmoothFollow.height);

		// Other objects ahead leave the height as it is.
		SmoothFollow.height = 4;
		signal.name = "Tree";
		signal.transform.position = new Vector3(0, 0, 8);
		Host.Step(0.02f);
		Assert.Equal(4, SmoothFollow.height);
	}

	[Fact]
	public void MinimapTurnsWithThePlayer()
	{
		GameObject player = Make("Bus", "Player");
		GameObject map = Make("Map");
		map.transform.eulerAngles = new Vector3(30, 0, 0);
		map.AddComponent<MapRotation>();
		player.transform.Rotate(0, 120, 0);
		Host.Step(0.02f);
		// Only yaw follows the player; the 30 degree tilt set on the map is kept.
		Assert.Equal(120, map.transform.eulerAngles.y, 3);
		Assert.Equal(30, map.transform.eulerAngles.x, 3);
	}
}
