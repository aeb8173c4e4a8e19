using UnityEngine;

public class Tutorial : MonoBehaviour {

	// one dialog panel for each GameManager.TutorialState, in the enum's order
	public GameObject[] dialogPanels;

	public void showMiscellaneousDialog(GameManager.TutorialState state) {
		dialogPanels[(int)state].SetActive(true);
	}
}
