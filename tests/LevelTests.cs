/*
 * Plays the two-bay bus level built by Play and checks parking payments, riders, level completion
 * and the first-level tutorial. Parking is driven either through level.Park or by sending the
 * trigger messages a bus receives. In the second case payment depends on where the bus stands and
 * how many stay frames it has spent there. Coins, labels, indicator colours, kinematic state and
 * played clips are read after each step.
 */
using UnityEngine;
using Xunit;

// Parking, passengers, level end and the tutorial, on the example's bus level.
public class LevelTests : SceneTest
{
	[Fact]
	public void TwoBayLevelPaysEachBayCarriesRidersAndCompletes()
	{
		// With episode 2 the tutorial panel is expected to stay closed; the tutorial test below
		// keeps the base class's episode 1 level 1 instead.
		UserPrefs.currentEpisode = 2;
		BusLevel level = Play(2);
		CoinsHandler coins = level.coins.GetComponent<CoinsHandler>();

		level.Park(0, false);
		Assert.Equal(100, coins.currentCoins);
		Assert.Equal("Parking +100", level.coins.GetComponent<UILabel>().text);
		Assert.Equal(Color.green, Indicator(level, 0));
		Assert.Equal(Color.red, Indicator(level, 1));
		Assert.True(level.bays[0].transform.Find("Parking") == null);
		Assert.False(level.passengers[0].gameObject.activeSelf);
		Assert.Equal("2", level.riders.GetComponent<UILabel>().text);
		Assert.False(level.bus.rigidbody.isKinematic);
		Assert.Equal("door close", Object.FindObjectOfType<AudioSource>().lastOneShot.name);
		Assert.False(level.tutorialPanel.activeSelf);

		// Parking the second and last bay completes the level. The total is both bay payments of
		// 100 plus 500 added at completion.
		level.Park(1, false);
		Assert.Equal(GameManager.GameState.LEVELCOMPLETE, State);
		Assert.Equal(200 + 500, UserPrefs.totalCoins);
		Assert.Equal("0", level.riders.GetComponent<UILabel>().text);
		for (int k = 0; k < 2; k++)
		{
			Assert.True(level.passengers[k].gameObject.activeSelf);
			// Riders dropped at the second bay are reactivated and stand within 0.5 of the
			// matching child of its drop area.
			Assert.True(Vector3.Distance(level.passengers[k].position, level.dropingArea[1].GetChild(k).position) < 0.5f);
		}
	}

	[Fact]
	public void BayPaysOnceOnlyWhenTheBusStandsStillNearItsCentre()
	{
		UserPrefs.currentEpisode = 2;
		BusLevel level = Play(2);
		CoinsHandler coins = level.coins.GetComponent<CoinsHandler>();
		Collider trigger = level.bays[0].transform.Find("Parking").GetComponent<Collider>();
		// Two units off the trigger centre the bus is inside the bay but not parked: the park
		// status object appears and no coins are paid.
		level.bus.transform.position = trigger.transform.position + new Vector3(0, 0, 2);
		level.bus.SendMessage("OnTriggerEnter", trigger);
		level.bus.SendMessage("OnTriggerStay", trigger);
		level.Frame();
		Assert.NotNull(GameObject.FindGameObjectWithTag("ParkStatus"));
		Assert.Equal(0, coins.currentCoins);

		// Arriving at the centre is not standing still; the next frame there is.
		level.bus.transform.position = trigger.transform.position;
		level.bus.SendMessage("OnTriggerStay", trigger);
		Assert.Equal(0, coins.currentCoins);
		// The second stay frame at the centre pays 100, removes the status object, freezes the bus
		// and opens the left door with its clip.
		level.bus.SendMessage("OnTriggerStay", trigger);
		Assert.Equal(100, coins.currentCoins);
		Assert.Null(GameObject.FindGameObjectWithTag("ParkStatus"));
		Assert.True(level.bus.rigidbody.isKinematic);
		Assert.True(level.bus.transform.Find("Left").GetComponent<Doors>().OpenDoor);
		Assert.Equal("door open", Object.FindObjectOfType<AudioSource>().lastOneShot.name);

		// A further stay frame and 2.5 seconds pay nothing more, and by then the bay's trigger has
		// been destroyed.
		level.bus.SendMessage("OnTriggerStay", trigger);
		Host.Run(2.5f);
		Assert.Equal(100, coins.currentCoins);
		Assert.True(trigger == null);
	}

	[Fact]
	public void TapDuringCameraRotationWithoutCompletionCrashes()
	{
		BusLevel level = Play(2);
		// Camera rotation is entered directly, without a completed level; after one second the
		// rotating object's yaw is between 305 and 315.
		GameManager.Instance.ChangeState(GameManager.SoundState.LEVELFAILSOUND, GameManager.GameState.CAMERAROTATION);
		Host.Run(1);
		Assert.Equal(GameManager.GameState.CAMERAROTATION, State);
		Assert.InRange(GameObject.Find("EmptyBody").transform.eulerAngles.y, 305, 315);
		// A tap in this state is expected to move the game to CRASHED.
		Host.Click();
		Host.Step(0.02f);
		Assert.Equal(GameManager.GameState.CRASHED, State);
	}

	[Fact]
	public void FirstBayOfTheFirstLevelShowsTheTutorialUntilOk()
	{
		// No episode is set, so the base class's episode 1 level 1 applies. The first bay shows
		// the tutorial and holds the bus kinematic until Ok is clicked.
		BusLevel level = Play(2);
		Collider trigger = level.bays[0].transform.Find("Parking").GetComponent<Collider>();
		level.bus.transform.position = trigger.transform.position;
		level.bus.SendMessage("OnTriggerEnter", trigger);
		level.bus.SendMessage("OnTriggerStay", trigger);
		Assert.True(level.tutorialPanel.activeSelf);
		Assert.True(level.bus.rigidbody.isKinematic);
		level.tutorialOk.SendMessage("OnClick");
		Assert.False(level.tutorialPanel.activeSelf);
		Assert.False(level.bus.rigidbody.isKinematic);
	}
}
