/// <summary>
/// The player's settings and progress, and the values the scripts hand each other during a level.
/// </summary>
public class UserPrefs {

	public static int currentEpisode = 1;
	public static int currentLevel = 1;

	// camera height and distance, as Jugaard starts them
	public static float currenHeight = 5;
	public static float currentDistance = 12;

	// coins the player owns, and what they have bought with them
	public static int totalCoins;
	public static bool[] isVehicleUnlocked = {true, false, false, false, false, false};
	public static bool[] isEpisodeUnlocked = {true, false, false, false};

	public static int coinsToAddOnParking = 100;
	public static string parkingText = "Parking";
	public static int coinsToDeductOnCrash = 50;
	public static string crashText = "Crash";
	public static int CoinsToDeductOnTraficSignal = 100;
	public static string traficSignalText = "Red light";

	public static float RPM;
	public static float parkingLotLoadingValue;
	public static bool isGameInPlayMode;
	public static bool isBusStopped;
	public static bool isTicketChecker;

	public static bool isHazardLightsOn;
	public static bool isLeftLight;
	public static bool isRightLight;
	public static bool isHeadLightsOn;

	public static bool isIdleFlag;
	public static bool isLevelCompleteFlag;
	public static bool isLevelFailedFlag;
}
