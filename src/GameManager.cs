using UnityEngine;

/// <summary>
/// Holds the game state, plays the sound that goes with each change and adds to the player's coins.
/// </summary>
public class GameManager : SingeltonBase<GameManager> {

	public enum SoundState {BUTTONCLICKSOUND, GAMEPLAY, REVERSESTART, REVERSESTOP, LEVELFAILSOUND, LEVELSUCCESSSOUND, APPLAUSESOUND}
	public enum GameState {MAINMENU, EPISODEMENU, VEHICLESELECTIONMENU, GAMEPLAY, LEVELEXIT, TIMEOVER, CAMERAROTATION, CRASHED, LEVELCOMPLETE}
	public enum TutorialState {STOPONFISTPARKINGLOT}

	GameState currentGameState = GameState.MAINMENU;
	GameState previousGameState = GameState.MAINMENU;

	public void ChangeState(SoundState sound) {
		SoundManager soundManager = FindObjectOfType<SoundManager>();
		if (soundManager != null) {
			soundManager.PlaySound(sound);
		}
	}

	public void ChangeState(SoundState sound, GameState state) {
		previousGameState = currentGameState;
		currentGameState = state;
		ChangeState(sound);
	}

	public GameState GetCurrentGameState() {
		return currentGameState;
	}

	public GameState GetPreviousGameState() {
		return previousGameState;
	}

	public void AddCoins(int coins) {
		UserPrefs.totalCoins += coins;
	}
}
