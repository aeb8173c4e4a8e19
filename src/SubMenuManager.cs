using UnityEngine;

public class SubMenuManager : MonoBehaviour {

	// shown behind an open sub menu
	public GameObject background;

	public void EnableBackground() {
		background.SetActive(true);
	}
}
