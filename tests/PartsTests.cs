/*
 * Exercises single components on bare objects stepped by Host. It covers door swing timing,
 * ploughing of field patches, the driver's steering animation, merging of road patches, the RPM
 * needle, a light's intensity, the road's console log and the bay indicator blink. Most tests set
 * static UserPrefs or CarMain values first. They then run the host for set times and check
 * transforms, flags or animator values.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Doors, ploughing, the driver, road patches, the RPM needle, the light, the road log and the bay blink.
public class PartsTests : SceneTest
{
	/// <summary>
	/// Doors are created already asked to open, so no trigger is needed to start the swing.
	/// </summary>
	static Doors Door(string name)
	{
		Doors door = Make(name).AddComponent<Doors>();
		door.OpenDoor = true;
		return door;
	}

	[Fact]
	public void DoorsSwingOpenAndCloseAfterSevenAndAHalfSeconds()
	{
		UserPrefs.isTicketChecker = false;
		Doors left = Door("Left"), right = Door("Right");
		// By 2.2 seconds the left door is at about 90 degrees and the right at about 255, and the
		// bus counts as stopped.
		Host.Run(2.2f);
		Assert.InRange(left.transform.localEulerAngles.y, 90, 91);
		Assert.InRange(right.transform.localEulerAngles.y, 254, 256);
		Assert.True(UserPrefs.isBusStopped);
		// At 7.4 seconds in total the left door is still fully open.
		Host.Run(5.2f);
		Assert.InRange(left.transform.localEulerAngles.y, 90, 91);
		// By 9.8 seconds both doors are shut near 0 and the stopped flag is cleared.
		Host.Run(2.4f);
		Assert.True(left.CloseDoor);
		Assert.False(UserPrefs.isBusStopped);
		Assert.Equal(0, left.transform.localEulerAngles.y, 0);
		Assert.InRange(right.transform.localEulerAngles.y, 0, 1);
	}

	[Fact]
	public void TicketCheckerClosesTheDoorAfterThreeSecondsOnce()
	{
		UserPrefs.isTicketChecker = true;
		Doors left = Door("Left");
		// With the ticket checker flag set, the door is closed after three seconds and the flag is
		// cleared, so this happens once.
		Host.Run(3.02f);
		Assert.True(left.CloseDoor);
		Assert.False(UserPrefs.isTicketChecker);
	}

	[Fact]
	public void PloughingTheLevelsPatchesCompletesItAndDrawsFurrowsInTheField()
	{
		UserPrefs.currentLevel = 2;
		BusLevel level = Play(2);
		GameObject plough = Make("Plough");
		plough.transform.parent = level.bus.transform;
		CultivatingCollider collider = plough.AddComponent<CultivatingCollider>();
		Host.Step(0.02f);
		// Entering the big field collider turns on furrow drawing for both visuals; leaving the
		// small one at the end turns it off.
		plough.SendMessage("OnTriggerEnter", Make("farmcollider_big").AddComponent<BoxCollider>());
		Assert.True(CarVisuals1.drawNow && CarVisuals2.drawNow);

		// While the bus moves backward the patch is entered but kept; only forward motion clears
		// patches.
		level.bus.rigidbody.velocity = level.bus.transform.forward * -1;
		GameObject patch = Make("FieldSubCollider");
		plough.SendMessage("OnTriggerEnter", patch.AddComponent<BoxCollider>());
		Assert.True(patch != null);
		level.bus.rigidbody.velocity = level.bus.transform.forward;
		// 19 patches cleared moving forward still leave the level in GAMEPLAY; the 20th, the kept
		// patch, completes it.
		for (int i = 0; i < 19; i++)
			plough.SendMessage("OnTriggerEnter", Make("FieldSubCollider").AddComponent<BoxCollider>());
		Host.Step(0.02f);
		Assert.Equal(GameManager.GameState.GAMEPLAY, State);
		plough.SendMessage("OnTriggerEnter", patch.GetComponent<Collider>());
		Assert.True(patch == null);
		// A tenth of a second later the count is 20, camera rotation has started and 500 coins are
		// added.
		Host.Run(0.1f);
		Assert.Equal(20, CultivatingCollider.BoxDestroyed);
		Assert.Equal(GameManager.GameState.CAMERAROTATION, State);
		Assert.Equal(500, UserPrefs.totalCoins);

		plough.SendMessage("OnTriggerExit", Make("farmcollider_small").AddComponent<BoxCollider>());
		Assert.False(CarVisuals1.drawNow || CarVisuals2.drawNow);
	}

	[Fact]
	public void DriverSteersWithTheButtonsAndPlaysEachResultOnce()
	{
		UserPrefs.isIdleFlag = UserPrefs.isLevelCompleteFlag = UserPrefs.isLevelFailedFlag = false;
		GameObject driver = Make("Driver");
		Animator animator = driver.AddComponent<Animator>();
		driver.AddComponent<GolfPlayerController>();
		GameObject right = Make("btnRight");
		right.AddComponent<RightLeftControl>();
		// Holding the right button for 0.1 seconds sets Direction to 0.25; releasing it brings
		// Direction back to between -0.06 and 0 within 0.06 seconds.
		right.SendMessage("OnPress", true);
		Host.Run(0.1f);
		Assert.Equal(0.25f, animator.GetFloat("Direction"), 4);
		right.SendMessage("OnPress", false);
		Host.Run(0.06f);
		Assert.InRange(animator.GetFloat("Direction"), -0.06f, 0);

		// The level complete flag is consumed on the next update and sets the animator bool once;
		// the controller's reset call clears the bool.
		UserPrefs.isLevelCompleteFlag = true;
		Host.Step(0.02f);
		Assert.True(animator.GetBool("isLevelComplete"));
		Assert.False(UserPrefs.isLevelCompleteFlag);
		driver.GetComponent<GolfPlayerController>().setLevelCompleteAnimationFalse();
		Host.Step(0.02f);
		Assert.False(animator.GetBool("isLevelComplete"));
	}

	[Fact]
	public void PatchesAreMergedInPlaceAfterTenSeconds()
	{
		for (int i = 0; i < 2; i++)
		{
			GameObject patch = Make("Patch" + i, "patch");
			patch.transform.position = new Vector3(10 * i, 0, 0);
			// Each patch is one triangle of three vertices, and patch 1 sits 10 units along x.
			patch.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.forward }, triangles = new[] { 0, 1, 2 } };
		}
		GameObject road = Make("Road");
		road.AddComponent<MeshCombine>();
		// At 9.9 seconds both patches still exist; by 10.1 they are merged into the road and
		// removed.
		Host.Run(9.9f);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("patch").Length);
		Host.Run(0.2f);
		Mesh merged = road.GetComponent<MeshFilter>().mesh;
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, merged.triangles);
		// Index 5 is patch 1's third vertex: forward (0, 0, 1) moved by its position (10, 0, 0)
		// gives (10, 0, 1).
		Assert.Equal(new Vector3(10, 0, 1), merged.vertices[5]);
		Assert.Empty(GameObject.FindGameObjectsWithTag("patch"));
	}

	[Fact]
	public void RpmNeedleSwingsDownWhileAcceleratingAndBack()
	{
		UserPrefs.isBusStopped = false;
		CarMain.accellPressedValue = 1;
		GameObject needle = Make("Needle");
		needle.AddComponent<UISprite>();
		needle.AddComponent<RMPNeedleController>();
		// With the bus moving and full throttle, the needle settles at 305 degrees on z after 40
		// seconds, and at 90 after a further 20 seconds off throttle.
		Host.Run(40);
		Assert.Equal(305, needle.transform.eulerAngles.z, 2);
		CarMain.accellPressedValue = 0;
		Host.Run(20);
		Assert.Equal(90, needle.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void LightBrightensATenthTowardEight()
	{
		GameObject lamp = Make("Lamp");
		lamp.AddComponent<Light>().intensity = 1;
		lamp.AddComponent<TestLigh>();
		Host.Step(0.02f);
		// One step moves intensity a tenth of the way from 1 to 8: 1 + 0.1 × 7 = 1.7.
		Assert.Equal(1.7f, lamp.light.intensity, 4);
	}

	[Fact]
	public void RoadLogsWhatEntersIt()
	{
		GameObject road = Make("Road");
		road.AddComponent<RoadTexture>();
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		// Console output is captured only around the trigger message and restored before
		// asserting, so later output is not caught.
		Console.SetOut(log);
		road.SendMessage("OnTriggerEnter", Make("Bus").AddComponent<BoxCollider>());
		Console.SetOut(console);
		// The collider's name is expected directly before the logged text.
		Assert.Contains("BusI am colliding with", log.ToString());
	}

	[Fact]
	public void CurrentBayBlinks()
	{
		BusLevel level = Play(2);
		Renderer indicator = level.bays[0].transform.Find("indicator").renderer;
		GameObject lots = GameObject.Find("ParkingLots");
		// BlinkOff and BlinkOn sent to the lots object switch the renderer of bay 0's indicator.
		lots.SendMessage("BlinkOff");
		Assert.False(indicator.enabled);
		lots.SendMessage("BlinkOn");
		Assert.True(indicator.enabled);
	}
}
