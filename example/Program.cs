// Plays the engine's part for one bus level: builds the level's scene from the game's scripts, then
// parks at each bay in turn, sending the contacts the engine's physics would, and runs the frames.
// Usage: dotnet run --project example [-- EPISODE LEVEL]
using System;
using UnityEngine;

public class BusLevel
{
	public GameObject bus, tutorialPanel, tutorialOk, coins, riders;
	public GameObject[] bays;
	public Transform[] passengers;
	public Transform[] dropingArea;

	public BusLevel(int bayCount)
	{
		GameObject manager = Make("GameManager", null, Vector3.zero);
		manager.AddComponent<GameManager>();
		SoundManager sound = manager.AddComponent<SoundManager>();
		sound.doorOpenSound = new AudioClip { name = "door open" };
		sound.doorCloseSound = new AudioClip { name = "door close" };

		GameObject hud = Make("Hud", null, Vector3.zero, "Hud");
		coins = Make("Coins", hud.transform, Vector3.zero);
		coins.AddComponent<UILabel>();
		coins.AddComponent<CoinsHandler>();
		riders = Make("Passengers", hud.transform, Vector3.zero);
		riders.AddComponent<UILabel>();
		riders.AddComponent<PassengerCount>();

		GameObject tutorial = Make("Tutorial", null, Vector3.zero);
		tutorialPanel = Make("StopOnFirstParkingLot", tutorial.transform, Vector3.zero);
		tutorialPanel.SetActive(false);
		tutorial.AddComponent<Tutorial>().dialogPanels = new[] { tutorialPanel };
		tutorialOk = Make("btnOk", tutorialPanel.transform, Vector3.zero);
		tutorialOk.AddComponent<TutorialOkListner>().TutorialPanel = tutorialPanel;

		bus = Make("Bus", null, Vector3.zero, "Player");
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<CarControl>();
		bus.AddComponent<BoxCollider>().size = new Vector3(2.5f, 3, 10);
		bus.AddComponent<CarPosition>();
		bus.AddComponent<TraficLightsDetactor>();
		Wheels4Control wheels = bus.AddComponent<Wheels4Control>();
		wheels.brakeLights = Make("BrakeLights", bus.transform, new Vector3(0, 1, -5)).transform;
		wheels.brakeLights.gameObject.AddComponent<MeshRenderer>();
		wheels.brakeOff = new Texture { name = "brake off" };
		wheels.brakeOn = new Texture { name = "brake on" };
		wheels.brakeLight01 = MakeLight("BrakeLight01");
		wheels.brakeLight02 = MakeLight("BrakeLight02");
		wheels.leftLight = MakeLight("LeftLight");
		wheels.rightLight = MakeLight("RightLight");
		wheels.HeadLight01 = MakeLight("HeadLight01").transform;
		wheels.HeadLight02 = MakeLight("HeadLight02").transform;
		Make("Left", bus.transform, new Vector3(1.2f, 0, 3)).AddComponent<Doors>();
		Make("Right", bus.transform, new Vector3(1.2f, 0, -2)).AddComponent<Doors>();
		Make("BusDoor", bus.transform, new Vector3(1.5f, 0, 3), "BusDoor");
		Make("BusDoor2", bus.transform, new Vector3(1.5f, 0, -2), "BusDoor2");

		GameObject camera = Make("Main Camera", null, Vector3.zero, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow>().target = bus.transform;
		Make("EmptyBody", null, Vector3.zero);
		Make("LastStop", null, Vector3.zero);

		// Each bay has its "indicator" and "Parking" trigger; two riders get on at each bay but the
		// last and off at the next one.
		GameObject lots = Make("ParkingLots", null, Vector3.zero);
		bays = new GameObject[bayCount];
		dropingArea = new Transform[bayCount];
		passengers = new Transform[2 * (bayCount - 1)];
		for (int i = 0; i < bayCount; i++)
		{
			Vector3 bay = new Vector3(0, 0, 50 * (i + 1));
			bays[i] = Make("Bay" + i, lots.transform, bay);
			Make("indicator", bays[i].transform, bay).AddComponent<MeshRenderer>();
			Make("Parking", bays[i].transform, bay).AddComponent<BoxCollider>().size = new Vector3(4, 3, 12);
			dropingArea[i] = Make("DropArea" + i, null, bay).transform;
			for (int k = 0; k < 2; k++)
			{
				Make("Drop" + k, dropingArea[i], bay + new Vector3(8, 0, 2 * k));
				if (i == bayCount - 1)
					continue;
				GameObject rider = Make("Rider" + (2 * i + k), null, bay + new Vector3(5, 0, 2 * k));
				rider.AddComponent<Animator>();
				PassengerControl control = rider.AddComponent<PassengerControl>();
				control.pickUpParkingLot = i;
				control.dropDownParkingLot = i + 1;
				passengers[2 * i + k] = rider.transform;
			}
		}
		lots.AddComponent<ParkingLots>().parkingIndicators = bays;
		PassengersControler controler = Make("Passengers", null, Vector3.zero).AddComponent<PassengersControler>();
		controler.passengers = passengers;
		controler.dropingArea = dropingArea;
	}

	static GameObject Make(string name, Transform parent, Vector3 position, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = position;
		g.transform.parent = parent;
		return g;
	}

	Light MakeLight(string name)
	{
		return Make(name, bus.transform, bus.transform.position).AddComponent<Light>();
	}

	// The walk animations' root motion: a walking rider moves ahead until it stands at a drop point.
	public void Frame(float deltaTime = 0.02f)
	{
		foreach (Transform rider in passengers)
		{
			Animator animator = rider.GetComponent<Animator>();
			bool walking = animator.GetBool("IsWalk") || animator.GetBool("IsSecondWalk");
			bool dropped = Array.Exists(dropingArea, area => Array.Exists(new[] { area.GetChild(0), area.GetChild(1) },
				point => Vector3.Distance(point.position, rider.position) < 0.5f));
			if (rider.gameObject.activeInHierarchy && walking && !dropped)
				rider.position = rider.position + rider.forward * 2 * deltaTime;
		}
		Host.Step(deltaTime);
	}

	// Drives onto the bay's Parking trigger and stays until the doors have closed (7.7 s).
	public void Park(int bay, bool answerTutorial)
	{
		Collider trigger = bays[bay].transform.Find("Parking").GetComponent<Collider>();
		bus.transform.position = trigger.transform.position;
		bus.SendMessage("OnTriggerEnter", trigger);
		for (float t = 0; t < 7.8f; t += 0.02f)
		{
			if (trigger != null)
				bus.SendMessage("OnTriggerStay", trigger);
			Frame();
			if (answerTutorial && tutorialPanel.activeSelf)
			{
				Console.WriteLine("  tutorial dialog shown; Ok pressed");
				tutorialOk.SendMessage("OnClick");
			}
		}
	}

	static void Main(string[] args)
	{
		UserPrefs.currentEpisode = args.Length > 0 ? int.Parse(args[0]) : 1;
		UserPrefs.currentLevel = args.Length > 1 ? int.Parse(args[1]) : 1;
		int bayCount = UserPrefs.currentEpisode <= 3 ? Constants.totalParkingLot[UserPrefs.currentEpisode - 1, UserPrefs.currentLevel - 1] : 2;
		BusLevel level = new BusLevel(bayCount);
		Host.Step(0.02f);
		Console.WriteLine("Episode {0} level {1}, {2} bays: the bus starts at {3}", UserPrefs.currentEpisode, UserPrefs.currentLevel, bayCount, level.bus.transform.position);
		GameManager.Instance.ChangeState(GameManager.SoundState.GAMEPLAY, GameManager.GameState.GAMEPLAY);
		for (int i = 0; i < bayCount; i++)
		{
			level.Park(i, true);
			Console.WriteLine("Bay {0}: {1}, level coins {2}; riders in the bus: {3}; state {4}", i + 1, level.coins.GetComponent<UILabel>().text,
				level.coins.GetComponent<CoinsHandler>().currentCoins, level.riders.GetComponent<UILabel>().text, GameManager.Instance.GetCurrentGameState());
		}
		Console.WriteLine("Coin total: {0}", UserPrefs.totalCoins);
		GameObject reward = new GameObject("Reward");
		reward.AddComponent<UILabel>();
		reward.AddComponent<LevelCompleteReward>();
		Host.Step(0.02f);
		Console.WriteLine(reward.GetComponent<UILabel>().text);
	}
}
