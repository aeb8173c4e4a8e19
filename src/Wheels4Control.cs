/*
 * Runs a player vehicle's lights, road patches, parking stops and end-of-level flow. Start clears
 * the shared CarMain input, hides every light and starts a self-restarting blink coroutine, and
 * FixedUpdate then copies the brake, indicator and headlight flags onto the lights during
 * GAMEPLAY. Inside a trigger named "Parking", OnTriggerStay turns distance into a progress value.
 * Once the car is close and still, CheckTotalParkingLots freezes it, opens its doors and pays out,
 * and CheckLevelCompleted asks ParkingLots whether this was the last stop. checkParking, called
 * from outside, then either resumes driving or ends the level through ParkingComplete. That moves
 * the game to CAMERAROTATION, where Update spins the camera pivot until a click or CompleteNow
 * picks the next state.
 */
using UnityEngine;
using System.Collections;

public class Wheels4Control : MonoBehaviour
{

	// transform of patch
	public Transform patchPoint;

	// prefab of the road patch made at patchPoint
	public GameObject roadPatch;
	
	//Tranform of Back Lights
	public Transform brakeLights;

	//Tranform of Reverse Lights
	public Transform reverseLights;
	
	// patch scaling factor of patch
	public float scaleFactor;
	
	// texture of brake off
	public Texture brakeOff;
	
	//texture of brake on
	public Texture brakeOn;
	
	// texture of reverse light off
	public Texture reverseLightOff;
	
	//texture of reverse light on
	public Texture reverseLightOn;
	
	// drriver of the car
	public Transform driver;
	
	//The gameObject for having the car inside
	public GameObject[] bigCubes;

	//Bool flag to check whether the level has finished
	bool isLevelFinished=false;

	//vector3 for saving the carPosition in the previous frame
	Vector3 preCarPostion;

	//empty body gameObject
	GameObject emptyBody;

	// bool for checking failobr complete
	bool isLevelFailOrComplete = false;

	// car control 
	CarControl car;

	public static float stteringBtnPressedTime = 0f;

	// bool for patch
	bool isPatchinit = false;
	SmoothFollow smoothFollow;	
	GameObject[] BallRings;
	public static bool canPatch = false;
	bool isParkingLotIndicator=false;
	bool isDriverVisible=true;
	float accelerationFactor=0.3f;
	float differenceFactor=0.001f;
	float returnFactor=0.02f;

	bool isStartDeducting;
	bool isFirstParkingLot;
	Transform busParkingLot;
	Vector3 targetPoint;
	Quaternion targetRotation;

	public Light brakeLight01;
	public Light brakeLight02;
	public Light leftLight;
	public Light rightLight;
	public Transform HeadLight01;
	public Transform HeadLight02;
	GameObject LastStop;
	bool lightStatus;

	/// <summary>
	/// Set by LevelCompletewait after the last stop, so the CAMERAROTATION branch of Update can
	/// advance without a click.
	/// </summary>
	bool CompleteNow=false;
	void Start ()
	{
		brakeLight01.gameObject.SetActive(false);
		brakeLight02.gameObject.SetActive(false);
		leftLight.gameObject.SetActive(false);
		rightLight.gameObject.SetActive(false);
		HeadLight01.gameObject.SetActive(false);
		HeadLight02.gameObject.SetActive(false);

		isFirstParkingLot = false;
		isLevelFinished =false;
		StartCoroutine(waitToDeduct());

		smoothFollow = Camera.main.GetComponent<SmoothFollow>(); 
		// Clears the static input left from any earlier run and pushes it to the CarControl
		// through SendInput, so the car starts with no throttle, brake or steering.
		CarMain.reverseGear=false;
		CarMain.steerValue2 = 0;
		CarMain.brakeValue = 0;
		CarMain.revValue = 0;
		CarMain.brakePressed = false;
		CarMain.accellPressedValue = 0;
		car = GameObject.FindGameObjectWithTag("Player").GetComponent<CarControl>();
		CarMain.SendInput(car, false, false);
		isDriverVisible = true;
		UserPrefs.isGameInPlayMode = true;
		SetEmptyBody();
		LightsController();

		UserPrefs.isBusStopped=false;
	}

	/// <summary>
	/// Each call flips lightStatus and schedules one LightsBlinking, which calls back here after
	/// 0.5 s. The phase therefore toggles every half second, and a full on-off blink takes 1 s.
	/// </summary>
	private void LightsController ()
	{
		lightStatus =!lightStatus;
		StartCoroutine(LightsBlinking(lightStatus));
	}

	bool isLastParkingLot;
	private IEnumerator LightsBlinking (bool status)
	{
		yield return new WaitForSeconds(0.5f);

		if (UserPrefs.isHazardLightsOn) {
			leftLight.gameObject.SetActive(status);
			rightLight.gameObject.SetActive(status);
		}
		else if (UserPrefs.isLeftLight) {
			leftLight.gameObject.SetActive(status);
		}
		else if (UserPrefs.isRightLight) {
			rightLight.gameObject.SetActive(status);
		}

		LightsController();
	}
	
	private void SetEmptyBody()
	{
		emptyBody = GameObject.Find("EmptyBody");
		LastStop = GameObject.Find("LastStop");
		// GameObject.Find returns only active objects, so LastStop has to be looked up before it
		// is hidden here.
		LastStop.SetActive (false);
	}
	
	private IEnumerator waitToDeduct()
	{
		yield return new WaitForSeconds(2f);
		isStartDeducting = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spawns one patch each time canPatch is raised elsewhere, and only while RPM is above
		// 0.5; clearing canPatch stops a patch from spawning every frame. The clone is narrowed on
		// x by scaleFactor, so x scale 1 with a factor of 0.2 gives 0.8.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY && UserPrefs.RPM > 0.5f && patchPoint != null && canPatch == true)
		{
			GameObject texture = Instantiate(roadPatch, patchPoint.position, patchPoint.rotation) as GameObject;
			texture.transform.localScale = new Vector3(texture.transform.localScale.x - scaleFactor, texture.transform.localScale.y, texture.transform.localScale.z);
			canPatch = false;
		}

		
		// Runs every frame while the game stays in these end states, and RemovePhysics does
		// nothing once the body is already kinematic.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.LEVELEXIT)
		{
			RemovePhysics();
		}
		
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.TIMEOVER)
		{
			RemovePhysics();
		}

		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.CAMERAROTATION)
		{
			// Spins the camera pivot about the down axis at 50 degrees per second.
			emptyBody.transform.Rotate(Vector3.down * Time.deltaTime * 50f);
			
			if (Input.GetMouseButtonDown(0) || CompleteNow)
			{
				// isLevelFailOrComplete is set only by ParkingComplete, so reaching this state any
				// other way ends in CRASHED.
				if (isLevelFailOrComplete == false)
				{
					SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELFAILSOUND,GameManager.GameState.CRASHED);
				}
				else
				{
					SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELSUCCESSSOUND,GameManager.GameState.LEVELCOMPLETE);
				}
			}
		}
	}

	void LevelCompletewait()
	{
		CompleteNow=true;
	}

	private IEnumerator initpatch()
	{
		GameObject texture = Instantiate(roadPatch,patchPoint.position,patchPoint.rotation) as GameObject;
		texture.transform.localScale = new Vector3(texture.transform.localScale.x - scaleFactor,texture.transform.localScale.y,texture.transform.localScale.z);
		yield return new WaitForSeconds(0.1f);
		isPatchinit = false;
	}

	public void RemovePhysics()
	{
		// A kinematic body ignores forces, which holds the car in place while its doors are open
		// or after the level ends.
		if (rigidbody.isKinematic == false)
		{
			rigidbody.isKinematic = true;
		}
	}

	
	public void AddPhysics()
	{
		if (rigidbody.isKinematic == true)
		{
			rigidbody.isKinematic = false;
		}
	}

	bool called=false;

	/// <summary>
	/// Lights mirror input flags every physics step, indicators in their blink phase, but only during
	/// GAMEPLAY; in other states they keep their last setting.
	/// </summary>
	void FixedUpdate()
	{
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
		{

			if (CarMain.brakePressed==true)
			{
				brakeLights.renderer.material.mainTexture = brakeOn;
				brakeLight01.gameObject.SetActive(true);
				brakeLight02.gameObject.SetActive(true);
			}
			else
			{
				brakeLights.renderer.material.mainTexture = brakeOff;
				brakeLight01.gameObject.SetActive(false);
				brakeLight02.gameObject.SetActive(false);
			}


			// The active side keeps the blink phase LightsBlinking last set.
			if (UserPrefs.isHazardLightsOn) {
				leftLight.gameObject.SetActive(!lightStatus);
				rightLight.gameObject.SetActive(!lightStatus);
			}
			else if (UserPrefs.isLeftLight) {
				leftLight.gameObject.SetActive(!lightStatus);
				rightLight.gameObject.SetActive(false);
			}
			else if (UserPrefs.isRightLight) {
				rightLight.gameObject.SetActive(!lightStatus);
				leftLight.gameObject.SetActive(false);
			}
			else {
				rightLight.gameObject.SetActive(false);
				leftLight.gameObject.SetActive(false);
			}

			
			if (UserPrefs.isHeadLightsOn)
			{
				HeadLight01.gameObject.SetActive(true);
				HeadLight02.gameObject.SetActive(true);
			}
			else
			{
				HeadLight01.gameObject.SetActive(false);
				HeadLight02.gameObject.SetActive(false);
			}
		}
	}

	// checking for trafic signal
	void OnTriggerEnter(Collider collisionInfo)
	{
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
		{
			// Re-entering a parking trigger resets called, so the one-shot stop handling in
			// CheckTotalParkingLots can run again.
			if (collisionInfo.name == "Parking")
			{
				called = false;
				
			}
			else if (collisionInfo.gameObject.tag == "ET_Semaphoro")
			{
				CheckTreficSignals(collisionInfo.gameObject);
			}
		}
	}
	
	
	void OnTriggerStay(Collider collisionInfo)
	{
		// if the current game state is not gameplay the all the parking factors are reset
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
		{
			ResetParkingIndicatorValues();
			return;
		}
		
		// checking for parking trigger
		if (collisionInfo.name == "Parking")
		{
			if (isParkingLotIndicator == false)
			{
				AddParkingIndicator();
			}
			
			//setter for progressi bar here
			float distance = Vector3.Distance(collisionInfo.gameObject.transform.position, gameObject.transform.position);
			// Progress is 1 at the trigger's centre and drops by 0.2 per unit of distance. For
			// example, 1.25 units gives 0.75, and beyond 5 units the value goes negative.
			UserPrefs.parkingLotLoadingValue = (5 - Mathf.Abs(distance)) / 5;
			
			if (UserPrefs.parkingLotLoadingValue >= 0.75f)
			{
				// Past 0.75, preCarPostion is refreshed on every physics step, so this compares
				// against the previous step: the stop counts only if the car moved less than 0.05
				// units since then.
				float preDistance = Vector3.Distance(preCarPostion, gameObject.transform.position);
				if (preDistance < 0.05f)
				{
					CheckTotalParkingLots(collisionInfo.gameObject);
				}
				
				preCarPostion = gameObject.transform.position;
			}
		}
		else
		{
			// Staying in any other trigger also clears the indicator and progress.
			ResetParkingIndicatorValues();
		}
	}

	void OnTriggerExit(Collider collisionInfo)
	{
		// reset parking indicator
		ResetParkingIndicatorValues();
	}

	void OnCollisionEnter(Collision collisionInfo)
	{
		//check if level is still going
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
		{
			if (isLevelFinished == false)
			{

				// check if any collion with building is possible
				if (collisionInfo.gameObject.tag != "MainBase")
				{
					Debug.LogError("Collided With "+collisionInfo.gameObject.name + "with Tag  "  + collisionInfo.gameObject.tag);
					// During play, every contact with an object not tagged MainBase costs coins;
					// once isLevelFinished is set, contacts cost nothing.
					FindObjectOfType<CoinsHandler>().DeductCoins(UserPrefs.coinsToDeductOnCrash, UserPrefs.crashText);
				}
			}
		}
	}
	
	#region ParkingLoot Methods

	void CheckTotalParkingLots(GameObject g)
	{
		ResetParkingIndicatorValues();
		
		// check if currentparkinglot holder still exsist
		if (called == false)
		{
			
			// Freezes the car, opens every Doors child, plays the door sound, pays the parking
			// reward and destroys the lot trigger 2.5 s later. The called flag keeps all of this
			// to once per trigger entry.
			RemovePhysics();
			called = true;
			Doors[] allDoorsInBody=GetComponentsInChildren<Doors>();
			for (int i = 0; i < allDoorsInBody.Length; i++)
			{
				allDoorsInBody[i].OpenDoor = true;
				allDoorsInBody[i].CloseDoor = false;
			}
			
			FindObjectOfType<SoundManager>().VehicleDoorOpenSound();
			
			FindObjectOfType<CoinsHandler>().AddCoins(UserPrefs.coinsToAddOnParking, UserPrefs.parkingText);
			
			StartCoroutine(CheckLevelCompleted());
			
			Destroy(g,2.5f);
			
		}
	}
	
	IEnumerator CheckLevelCompleted()
	{
		//check if all parkingLots have been complete here
		isLastParkingLot = FindObjectOfType<ParkingLots>().NextParking();
		FindObjectOfType<PassengersControler>().checkPassengerDrop();

		// The tutorial dialog appears only at a non-final stop of level 1, episode 1, and
		// isFirstParkingLot limits it to once per load.
		if (isLastParkingLot == false && UserPrefs.currentLevel == 1 && UserPrefs.currentEpisode == 1 && isFirstParkingLot == false)
		{
			isFirstParkingLot = true;
			FindObjectOfType<Tutorial>().showMiscellaneousDialog(GameManager.TutorialState.STOPONFISTPARKINGLOT);
		}
		
		// Collected coins are saved 2.5 s after the stop, and only when it was the final one.
		yield return new WaitForSeconds(2.5f);
		
		if (isLastParkingLot == true)
		{
			DropPassengers();
		}
	}
	
	// play door close sound
	public void checkParking()
	{
		// On the last stop this ends the level and sets CompleteNow so the camera phase advances
		// by itself; otherwise it gives the car its physics back. Both paths play the door-close
		// sound. isLastParkingLot is then cleared, so a later call treats the stop as
		// intermediate.
		if (isLastParkingLot == true)
		{
			DoorCloseSound();
			ParkingComplete();
			LevelCompletewait();
		}
		else
		{
			DoorCloseSound();
			AddPhysics();
		}
		isLastParkingLot = false;
	}
	
	// play door close sound
	void DoorCloseSound()
	{
		FindObjectOfType<SoundManager>().VehicleDoorCloseSound();
	}
		
	void DropPassengers()
	{
		//collect passenger money from here
		FindObjectOfType<CoinsHandler>().SaveCollectedCoins();
	}
	
	public void ParkingComplete()
	{
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
		{
			// Also reached every frame through SendMessage from CultivatingCollider; this guard
			// keeps the level-complete reward to once per level.
			if (isLevelFinished == false)
			{
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.APPLAUSESOUND,GameManager.GameState.CAMERAROTATION);
				isLevelFailOrComplete = true;
				isLevelFinished = true;
				
				SingeltonBase<GameManager>.Instance.AddCoins(Constants.LEVELCOMPLETEREWARD);
				
				UserPrefs.isLevelCompleteFlag = true;
				
				ResetParkingIndicatorValues();
				
				// Leaves the brake held with all other input zeroed, so the car stays stopped
				// during the camera phase.
				CarMain.reverseGear=false;
				CarMain.steerValue2 = 0;
				CarMain.brakeValue = 0;
				CarMain.revValue = 0;
				CarMain.brakePressed = true;
				CarMain.accellPressedValue = 0;
				
				CarMain.SendInput(car, false, false);
			}
		}
	}
	
	
	void CheckTreficSignals(GameObject TraficSignal)
	{
		
		// Deducts coins only when the signal's SemiUnit reports State 2.
		if (TraficSignal.GetComponent<SemiUnit>().State == 2)
		{
			FindObjectOfType<CoinsHandler>().DeductCoins(UserPrefs.CoinsToDeductOnTraficSignal, UserPrefs.traficSignalText);
		}
	}
	
	void AddParkingIndicator()
	{
		if (isParkingLotIndicator == false && isLevelFinished == false)
		{
			// Seeds the baseline for the first stillness check in OnTriggerStay, and loads the
			// indicator prefab from Resources once per parking entry.
			preCarPostion = gameObject.transform.position;
			Instantiate(Resources.Load("SubMenus/ParkStatus"));
			isParkingLotIndicator = true;
			UserPrefs.parkingLotLoadingValue = 0;
		}
		
	}
	
	void ResetParkingIndicatorValues()
	{
		if (isParkingLotIndicator == true)
		{
			// Destroys whichever object carries the ParkStatus tag. The progress value below is
			// zeroed even when no indicator exists.
			Destroy(GameObject.FindGameObjectWithTag("ParkStatus"));
			isParkingLotIndicator = false;
		}
		UserPrefs.parkingLotLoadingValue = 0;
	}
	
	
	#endregion

}
