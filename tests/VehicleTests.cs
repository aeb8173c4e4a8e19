/*
 * Checks the bus in a running level. It covers the start position per episode and level, coin
 * fines for crashes and red lights, brake, indicator, hazard and head lights, freezing on time
 * over, and road patches spawned from a template. Fines are sent as collision and trigger messages
 * to the bus and read from the coins handler and its label. Light and patch tests set static
 * flags, step the host and read the light objects and spawned patches.
 */
using UnityEngine;
using Xunit;

// The vehicle's start, fines, lights, freezing and road patches.
public class VehicleTests : SceneTest
{
	[Fact]
	public void StartPlacesAndTurnsTheVehicleForItsEpisodeAndLevel()
	{
		// The base class leaves episode 1 level 1, which places the bus at a set point with yaw
		// 270.
		GameObject bus = Make("Bus");
		bus.AddComponent<CarPosition>();
		Host.Step(0.02f);
		Assert.True(Vector3.Distance(new Vector3(215.3431f, -5.137859f, -108.2012f), bus.transform.position) < 0.001f);
		Assert.Equal(270, bus.transform.eulerAngles.y, 2);

		// Episodes other than 1 to 4, and episode 4's levels 7 and 8, keep the scene's place.
		foreach (int[] episodeLevel in new[] { new[] { 5, 1 }, new[] { 4, 7 } })
		{
			// A fresh object is made and stepped once for each pass, then checked at the origin
			// with yaw 0.
			UserPrefs.currentEpisode = episodeLevel[0];
			UserPrefs.currentLevel = episodeLevel[1];
			GameObject other = Make("Other");
			other.AddComponent<CarPosition>();
			Host.Step(0.02f);
			Assert.Equal(0, other.transform.position.magnitude);
			Assert.Equal(0, other.transform.eulerAngles.y);
		}
	}

	[Fact]
	public void CrashesAndRedLightsAreFinedInGameplayOnly()
	{
		BusLevel level = Play(2);
		CoinsHandler coins = level.coins.GetComponent<CoinsHandler>();
		// A collider not tagged MainBase costs 50 and shows "Crash -50"; the ground tagged
		// MainBase costs nothing.
		level.bus.SendMessage("OnCollisionEnter", new Collision(Make("Wall")));
		Assert.Equal(-50, coins.currentCoins);
		Assert.Equal("Crash -50", level.coins.GetComponent<UILabel>().text);
		level.bus.SendMessage("OnCollisionEnter", new Collision(Make("Ground", "MainBase")));
		Assert.Equal(-50, coins.currentCoins);

		GameObject signal = Make("Signal", "ET_Semaphoro");
		SemiUnit light = signal.AddComponent<SemiUnit>();
		BoxCollider trigger = signal.AddComponent<BoxCollider>();
		// A semaphore trigger in State 1 is not fined. In State 2 it costs 100, taking the total
		// from -50 to -150.
		light.State = 1;
		level.bus.SendMessage("OnTriggerEnter", trigger);
		Assert.Equal(-50, coins.currentCoins);
		light.State = 2;
		level.bus.SendMessage("OnTriggerEnter", trigger);
		Assert.Equal(-150, coins.currentCoins);
		Assert.Equal("Red light -100", level.coins.GetComponent<UILabel>().text);

		// Outside GAMEPLAY neither the signal nor a crash changes the total.
		GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELEXIT);
		level.bus.SendMessage("OnTriggerEnter", trigger);
		level.bus.SendMessage("OnCollisionEnter", new Collision(Make("Wall")));
		Assert.Equal(-150, coins.currentCoins);
	}

	[Fact]
	public void LightsFollowTheBrakeAndTheSwitches()
	{
		BusLevel level = Play(2);
		Wheels4Control wheels = level.bus.GetComponent<Wheels4Control>();
		CarMain.brakePressed = true;
		UserPrefs.isLeftLight = true;
		UserPrefs.isHeadLightsOn = true;
		// After 0.7 seconds the brake texture and both brake lights are on, the left indicator is
		// in its lit half second, and the head lights are on.
		Host.Run(0.7f);
		Assert.Same(wheels.brakeOn, wheels.brakeLights.renderer.material.mainTexture);
		Assert.True(wheels.brakeLight01.gameObject.activeSelf && wheels.brakeLight02.gameObject.activeSelf);
		Assert.True(wheels.leftLight.gameObject.activeSelf);
		Assert.False(wheels.rightLight.gameObject.activeSelf);
		Assert.True(wheels.HeadLight01.gameObject.activeSelf && wheels.HeadLight02.gameObject.activeSelf);

		CarMain.brakePressed = false;
		// Hazards light both indicators at once, and releasing the brake swaps back to the off
		// texture and hides the brake lights.
		UserPrefs.isHazardLightsOn = true;
		UserPrefs.isHeadLightsOn = false;
		Host.Step(0.02f);
		Assert.Same(wheels.brakeOff, wheels.brakeLights.renderer.material.mainTexture);
		Assert.False(wheels.brakeLight01.gameObject.activeSelf);
		Assert.True(wheels.leftLight.gameObject.activeSelf && wheels.rightLight.gameObject.activeSelf);
		Assert.False(wheels.HeadLight01.gameObject.activeSelf);
	}

	[Fact]
	public void IndicatorsBlinkEveryHalfSecond()
	{
		UserPrefs.isRightLight = true;
		BusLevel level = Play(2);
		Light right = level.bus.GetComponent<Wheels4Control>().rightLight;
		// The indicator is lit at 0.75 seconds, dark at 1.25 and lit again at 1.75.
		Host.Run(0.75f);
		Assert.True(right.gameObject.activeSelf);
		Host.Run(0.5f);
		Assert.False(right.gameObject.activeSelf);
		Host.Run(0.5f);
		Assert.True(right.gameObject.activeSelf);
	}

	[Fact]
	public void TimeOverFreezesTheVehicle()
	{
		BusLevel level = Play(2);
		Host.Step(0.02f);
		Assert.False(level.bus.rigidbody.isKinematic);
		// TIMEOVER makes the bus kinematic by the next step.
		GameManager.Instance.ChangeState(GameManager.SoundState.LEVELFAILSOUND, GameManager.GameState.TIMEOVER);
		Host.Step(0.02f);
		Assert.True(level.bus.rigidbody.isKinematic);
	}

	[Fact]
	public void ArmedPatchIsMadeOnceAboveHalfRpm()
	{
		BusLevel level = Play(2);
		Wheels4Control wheels = level.bus.GetComponent<Wheels4Control>();
		wheels.patchPoint = level.bus.transform;
		// The template is itself tagged patch, so a single found object means nothing was spawned
		// at RPM 0.4.
		wheels.roadPatch = Make("RoadPatch", "patch");
		wheels.scaleFactor = 0.2f;
		Wheels4Control.canPatch = true;
		UserPrefs.RPM = 0.4f;
		Host.Step(0.02f);
		Assert.Single(GameObject.FindGameObjectsWithTag("patch"));

		// Above half RPM one patch is spawned over two steps at the patch point with x scale 0.8.
		// canPatch is cleared, so the second step adds none.
		UserPrefs.RPM = 0.6f;
		Host.Step(0.02f);
		Host.Step(0.02f);
		GameObject[] patches = GameObject.FindGameObjectsWithTag("patch");
		Assert.Equal(2, patches.Length);
		Assert.Equal(0.8f, patches[1].transform.localScale.x, 4);
		Assert.Equal(level.bus.transform.position, patches[1].transform.position);
		Assert.False(Wheels4Control.canPatch);
	}
}
