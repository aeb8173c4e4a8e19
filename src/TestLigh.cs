using UnityEngine;

public class TestLigh : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A factor of 0.1 moves intensity a tenth of the way to 8, once only. For example, 1
		// becomes 1.7.
		gameObject.light.intensity=Mathf.Lerp(gameObject.light.intensity, 8.0f, 0.1f);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
