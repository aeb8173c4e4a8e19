/*
 * Steps the player through an ordered list of parking spots. Start shows only the first spot's
 * "Parking" child and marks its indicator red. Each NextParking call then marks the current spot
 * green and moves on to the next one. The blink field always follows the current indicator's
 * renderer, so BlinkOn and BlinkOff toggle only that spot.
 */
using UnityEngine;

public class ParkingLots : MonoBehaviour {
	public GameObject[] parkingIndicators;

	private Renderer  blink;
	public int currentParking =0;
	// Use this for initialization
	void Start () {
		DisableParkingLots();
		InitColor();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void BlinkOn(){
		blink.enabled = true;
	}
	
	void BlinkOff(){
		blink.enabled = false;
	}
	
	/// <summary>
	/// The array needs at least one entry, and every entry needs an "indicator" child. Index 0
	/// starts red and the rest start black.
	/// </summary>
	void InitColor(){
		for(int i=1 ;i< parkingIndicators.Length;i++){
			parkingIndicators[i].transform.Find("indicator").gameObject.renderer.material.color = Color.black;
		}
		parkingIndicators[0].transform.Find("indicator").gameObject.renderer.material.color = Color.red;
		blink= parkingIndicators[0].transform.Find("indicator").gameObject.renderer;
	}
	
	/// <summary>
	/// Returns true once the last spot is finished. With three spots, the third call turns index 2
	/// green, moves currentParking to 3 and returns true without showing anything new.
	/// </summary>
	public bool NextParking(){
		parkingIndicators[currentParking].transform.Find("indicator").gameObject.renderer.material.color = Color.green;
		currentParking++;
		if(currentParking<parkingIndicators.Length){
			parkingIndicators[currentParking].transform.Find("indicator").gameObject.renderer.material.color = Color.red;
			blink= parkingIndicators[currentParking].transform.Find("indicator").gameObject.renderer;
			parkingIndicators[currentParking].transform.Find("Parking").gameObject.SetActive(true);
			return false;
		}
		else {
			return true;
		}
	}
	void DisableParkingLots(){
		parkingIndicators[0].transform.Find("Parking").gameObject.SetActive(true);
		for(int i=1 ;i< parkingIndicators.Length;i++){
			parkingIndicators[i].transform.Find("Parking").gameObject.SetActive(false);
		}
	}
}
