/*
 * Drives the level-exit dialog's two buttons, telling them apart by GameObject name. On start, the
 * cancel button hides the HUD and sends REVERSESTOP when an indicator, the hazard lights or
 * reverse gear is on. Clicking cancel undoes this and resumes gameplay, while clicking OK logs the
 * exit and loads MenusScene.
 */
using UnityEngine;

public class LevelExitListener : MonoBehaviour {

	/// <summary>
	/// Set only by the cancel button's Start, because FindGameObjectWithTag cannot find the HUD
	/// once it is inactive.
	/// </summary>
	GameObject hud;

	// Use this for initialization
	void Start () {
		if (gameObject.name.Equals("btnCancel")) {
			SingeltonBase<SubMenuManager>.Instance.EnableBackground();
			hud = GameObject.FindGameObjectWithTag("Hud");
			hud.SetActive(false);
			// Same check as in OnClick, so this stop pairs with the REVERSESTART sent on cancel.
			if(UserPrefs.isRightLight || UserPrefs.isLeftLight || UserPrefs.isHazardLightsOn || CarMain.reverseGear)
			{
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.REVERSESTOP);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	}

	void OnClick () {
		if (name.Equals("btnCancel")) {
			hud.SetActive(true);
			FindObjectOfType<Wheels4Control>().AddPhysics();
			Destroy(GameObject.FindGameObjectWithTag("LevelExit"));
			Resources.UnloadUnusedAssets();
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.GAMEPLAY);
			if(UserPrefs.isRightLight || UserPrefs.isLeftLight || UserPrefs.isHazardLightsOn || CarMain.reverseGear)
			{
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.REVERSESTART);
			}
		} else if (name.Equals("btnOk")) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Ep:" + UserPrefs.currentEpisode + " Lvl:" + UserPrefs.currentLevel + " Level Exit");
			Destroy(GameObject.FindGameObjectWithTag("LevelExit"));
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("MenusScene");
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
		}
	}
}
