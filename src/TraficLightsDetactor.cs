using UnityEngine;

public class TraficLightsDetactor : MonoBehaviour {
	private RaycastHit hit;
	private Ray ray; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ray = new Ray(transform.position, transform.forward);
		if (Physics.Raycast(ray ,out hit , 10)) 
		{			
			// Lowers the camera by 1.5 while a signal is within 10 units ahead. Hits on other
			// objects leave the height unchanged.
			if (hit.collider.name == "TraficSignal" || hit.collider.tag == "ET_Semaphoro")
			{
				SmoothFollow.height =UserPrefs.currenHeight-1.5f;				
			}
		}else {
			SmoothFollow.height =UserPrefs.currenHeight;
		}
	}
}
