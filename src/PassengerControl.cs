/*
 * Walks a passenger toward a target each frame: startWalkingForUp aims at the BusDoor-tagged
 * object and startWalkingForDown aims at a given drop point, and each sets its walk animation
 * flag. Update turns the passenger to face the target until it is within 0.5 units, then sets
 * IsTrun and, if boarding, hides the passenger.
 */
using UnityEngine;

public class PassengerControl : MonoBehaviour {
	
	public int pickUpParkingLot;
	public int dropDownParkingLot;
	protected Animator animator;

	private GameObject TargetDoor;
	private bool doordetected;
	private bool isPassengerDroping;
	// Use this for initialization
	void Start () {
		doordetected =false;
		// Start gives TargetDoor an empty object, so Update has something to read before a walk
		// begins.
		TargetDoor = new GameObject();
		isPassengerDroping = false;	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(doordetected)
		{
			transform.LookAt(TargetDoor.transform);
			
			if(Vector3.Distance(this.gameObject.transform.position,TargetDoor.transform.position)<0.5f)
			{
				Debug.Log ("+++ Turn On +++");
				
				doordetected= false;
		
				animator.SetBool("IsTrun",true);
				
				// Boarding passengers vanish on reaching the door; dropped passengers stay visible
				// at their drop point.
				if(!isPassengerDroping)
					transform.gameObject.SetActive(false);
			}		
		}
	}
	
	public void startWalkingForUp()
	{
		TargetDoor = GameObject.FindGameObjectWithTag("BusDoor");
		doordetected =true;
		animator = GetComponent<Animator>();
		animator.SetBool("IsWalk",true);
	}
	
	public void startWalkingForDown(Transform dropingArea)
	{
		isPassengerDroping = true;
		TargetDoor = dropingArea.gameObject;
		doordetected = true;
		animator = GetComponent<Animator>();
		animator.SetBool("IsSecondWalk",true);
	}
}
