using UnityEngine;

public class TutorialOkListner : MonoBehaviour {
	public GameObject TutorialPanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick ()
	{
		TutorialPanel.SetActive(false);
		// Clearing isKinematic lets physics move the car. An object tagged "Player" with a
		// Rigidbody must exist.
		GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = false;
	}
}
