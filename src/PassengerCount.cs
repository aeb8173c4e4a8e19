using UnityEngine;

public class PassengerCount : MonoBehaviour {

	// Shows how many passengers ride in the bus on this object's UILabel.
	public void setPassengersStatus(int passengers) {
		GetComponent<UILabel>().text = passengers.ToString();
	}
}
