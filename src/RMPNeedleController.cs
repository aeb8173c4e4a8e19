/*
 * Swings a needle sprite's z rotation between 90 and -55 degrees each frame: it drops 0.1 while
 * accelerating or reversing with the bus moving, and otherwise rises 0.2.
 */
using UnityEngine;

public class RMPNeedleController : MonoBehaviour {
	
	private UISprite needle;
	private float needleValue = 90.0f;
	
	// Use this for initialization
	void Start () {
		needle = GetComponent<UISprite> ();
	}
	
	// Update is called once per frame
	void Update () {
		if((CarMain.accellPressedValue == 1.0f || CarMain.revValue == -1) && !UserPrefs.isBusStopped)
		{
			needleValue -= 0.1f;
			if(needleValue < -55.0f)
				needleValue = -55.0f;
		}
		else
		{
			needleValue+=0.2f;
			if(needleValue >= 90.0f)
				needleValue = 90.0f;
		}
		needle.gameObject.transform.eulerAngles = new Vector3(0,0,needleValue);    
	}
}
