/*
 * Checks the level complete reward label and the two dialogs built by Dialog. The exit dialog's
 * buttons either restore the level or leave for the menus. The unlock dialog spends totalCoins on
 * the vehicle or episode shown behind it. State changes go through GameManager.Instance, and each
 * dialog is stepped once after creation before a click is sent.
 */
using UnityEngine;
using Xunit;

// The level complete label and the exit and unlock dialogs.
public class MenuTests : SceneTest
{
	[Fact]
	public void RewardLabelAddsTheBonusOnlyToEarnedCoins()
	{
		CoinsHandler coins = Make("Coins").AddComponent<CoinsHandler>();
		// Pairs of earned and shown coins: 200 earned shows 700 because 500 is added, while 0
		// shows 0 with no bonus.
		foreach (int[] earnedShown in new[] { new[] { 200, 700 }, new[] { 0, 0 } })
		{
			coins.currentCoins = earnedShown[0];
			GameObject reward = Make("Reward");
			reward.AddComponent<UILabel>();
			reward.AddComponent<LevelCompleteReward>();
			Host.Step(0.02f);
			Assert.Equal("You earned +" + earnedShown[1] + " coins", reward.GetComponent<UILabel>().text);
		}
	}

	// A dialog tagged and named as given, with btnCancel and btnOk buttons carrying T.
	static GameObject Dialog<T>(string tag) where T : MonoBehaviour, new()
	{
		GameObject dialog = Make(tag, tag);
		foreach (string button in new[] { "btnCancel", "btnOk" })
		{
			GameObject b = Make(button);
			b.transform.parent = dialog.transform;
			b.AddComponent<T>();
		}
		// One step lets the new button components start before the caller clicks.
		Host.Step(0.02f);
		return dialog;
	}

	[Fact]
	public void ExitDialogCancelRestoresTheLevel()
	{
		BusLevel level = Play(2);
		GameObject background = Make("Background");
		background.SetActive(false);
		Make("SubMenus").AddComponent<SubMenuManager>().background = background;
		UserPrefs.isLeftLight = true;
		// The left indicator and reverse start make a looping beep, which the exit dialog is
		// expected to stop and Cancel to restart.
		GameManager.Instance.ChangeState(GameManager.SoundState.REVERSESTART);
		AudioSource beep = Object.FindObjectOfType<AudioSource>();
		Assert.True(beep.isPlaying && beep.loop);
		// Entering LEVELEXIT shows the background, removes the Hud, stops the beep and freezes the
		// bus.
		GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELEXIT);
		GameObject dialog = Dialog<LevelExitListener>("LevelExit");
		Assert.True(background.activeSelf);
		Assert.Null(GameObject.FindGameObjectWithTag("Hud"));
		Assert.False(beep.isPlaying);
		Assert.True(level.bus.rigidbody.isKinematic);

		dialog.transform.Find("btnCancel").SendMessage("OnClick");
		Assert.NotNull(GameObject.FindGameObjectWithTag("Hud"));
		Assert.False(level.bus.rigidbody.isKinematic);
		Assert.True(dialog == null);
		Assert.Equal(GameManager.GameState.GAMEPLAY, State);
		Assert.True(beep.isPlaying);
	}

	[Fact]
	public void ExitDialogOkLogsAndLeavesForTheMenus()
	{
		Play(2);
		Make("SubMenus").AddComponent<SubMenuManager>().background = Make("Background");
		GameObject dialog = Dialog<LevelExitListener>("LevelExit");
		dialog.transform.Find("btnOk").SendMessage("OnClick");
		// Ok logs one event naming episode 1 level 1, the values the base class sets.
		Assert.Equal(new[] { "Ep:1 Lvl:1 Level Exit" }, Object.FindObjectOfType<GAManager>().loggedEvents);
		Assert.Equal("MenusScene", Application.loadedLevelName);
		Assert.Equal(GameManager.GameState.MAINMENU, State);
		Assert.True(dialog == null);
	}

	// The vehicle menu shows a locked vehicle, the player has earned the coins, and presses the
	// unlock dialog's Ok.
	static GameObject OfferVehicle(int vehicle, int coins)
	{
		// The menu's state and currentVehicle pick what the unlock dialog buys. The vehicle is
		// locked first so that Ok has something to unlock.
		GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.VEHICLESELECTIONMENU);
		Make("VehicleMenu").AddComponent<VehicleSelectionMenuListener>().currentVehicle = vehicle;
		UserPrefs.isVehicleUnlocked[vehicle] = false;
		// Coins added here reach totalCoins, which the purchase is taken from.
		GameManager.Instance.AddCoins(coins);
		GameObject dialog = Dialog<Unlock>("Unlock");
		dialog.transform.Find("btnOk").SendMessage("OnClick");
		return dialog;
	}

	[Fact]
	public void UnlockOkBuysTheShownVehicleWithEarnedCoins()
	{
		// 3500 less the price leaves 500, so vehicle 1 costs 3000 here.
		GameObject dialog = OfferVehicle(1, 3500);
		Assert.True(UserPrefs.isVehicleUnlocked[1]);
		Assert.Equal(500, UserPrefs.totalCoins);
		Assert.True(dialog == null);
	}

	[Fact]
	public void UnlockCancelAndShortTotalsBuyNothingWhileEpisodesUnlockByCarousel()
	{
		// 8000 is short for vehicle 2, so Ok leaves it locked and the total unchanged; those 8000
		// stay for the episode purchase below.
		OfferVehicle(2, 8000);
		Assert.False(UserPrefs.isVehicleUnlocked[2]);
		Assert.Equal(8000, UserPrefs.totalCoins);

		GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.EPISODEMENU);
		Make("Carousel", "CarouselMenu").AddComponent<CarouselEventListener>();
		UserPrefs.isEpisodeUnlocked[1] = false;
		GameObject dialog = Dialog<Unlock>("Unlock");
		dialog.transform.Find("btnCancel").SendMessage("OnClick");
		Assert.True(dialog == null);
		Assert.False(UserPrefs.isEpisodeUnlocked[1]);

		// With the carousel index at 2, Ok unlocks episode slot 1 and takes 6000, leaving 2000 of
		// the 8000.
		CarouselEventListener.i = 2;
		Dialog<Unlock>("Unlock").transform.Find("btnOk").SendMessage("OnClick");
		Assert.True(UserPrefs.isEpisodeUnlocked[1]);
		Assert.Equal(2000, UserPrefs.totalCoins);
	}
}
