/*
 * Runs passenger movement at each parking lot stop. checkPassengerDrop first sends out through
 * BusDoor2 every passenger whose drop lot matches the current lot. It then starts boarding those
 * whose pickup lot matches and advances the lot counter. After 7.7 seconds it reports the on-board
 * count to PassengerCount and calls checkParking on the Player's Wheels4Control.
 */
using UnityEngine;
using System.Collections;

public class PassengersControler : MonoBehaviour {
	
	public Transform[] passengers;
	public Transform[] dropingArea;
	
	int currentParkingLot;
	PassengerControl passengerControl;
	/// <summary>
	/// Rises by one for each boarding passenger and falls by one for each dropped passenger.
	/// </summary>
	int passengerExistInBus;
	
	public void checkPassengerDrop()
	{
		// Lot 0 only picks up, because drops are checked only when the current lot is above zero.
		if(currentParkingLot>0)
		{
			int count =0;
			foreach(Transform passenger in passengers)
			{
				passengerControl = passenger.gameObject.GetComponent<PassengerControl>();
				
				if(passengerControl.dropDownParkingLot == currentParkingLot)
				{
					Transform door = GameObject.FindGameObjectWithTag("BusDoor2").transform;
					passenger.position = door.position;
					passenger.gameObject.SetActive(true);
					passengerExistInBus--;
					// count hands each dropped passenger the next child of the lot's drop area;
					// for example, two drops at lot 2 take children 0 and 1.
					passengerControl.startWalkingForDown(dropingArea[currentParkingLot].GetChild(count++));
				}
			}
		}
		// Pickups run only while the lot index is below passengers.Length - 1; with 4 passengers,
		// lots 0 to 2 pick up.
		if(currentParkingLot < passengers.Length-1)
		{
			checkPassengerPicking();
		}
		currentParkingLot++;
		StartCoroutine(CloseBusDoors());
	}
	
	IEnumerator CloseBusDoors()
	{
		yield return new WaitForSeconds(7.7f);
		
		FindObjectOfType<PassengerCount>().setPassengersStatus(getPassengerExistInBus());
		GameObject.FindGameObjectWithTag("Player").GetComponent<Wheels4Control>().checkParking();
	}
	
	void checkPassengerPicking()
	{
		foreach(Transform passenger in passengers)
		{
			passengerControl = passenger.gameObject.GetComponent<PassengerControl>();
			if(passengerControl.pickUpParkingLot == currentParkingLot)
			{
				passengerControl.startWalkingForUp();		
				passengerExistInBus++;
			}
		}
	}
	
	public int getPassengerExistInBus()
	{
		return passengerExistInBus;
	}
	void Start () {
		currentParkingLot = 0;
	}
	
	void Update () {
    }
}
