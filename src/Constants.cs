/*
 * Central store of compile-time constants and static tables shared across the game: in-app product
 * identifiers with their coin amounts, achievement identifiers with matching coin rewards, store
 * and social links, ad and SDK identifiers, scene names, level layout grids and per-vehicle stat
 * tables. Nothing here runs logic; values are read through the class name. The const fields are
 * baked into any code that reads them at compile time. The static fields and arrays are ordinary
 * mutable state that any code can reassign or write into at runtime.
 */
using UnityEngine;

public class Constants {
	
	//______________INAPP PURCHASE CONSTANTS______________________

	public const string INAPP_KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	/// <summary>
	/// Three-letter ISO 4217 currency code used alongside the product identifiers below.
	/// </summary>
	public const string INAPP_CURRENCY = "USD";
	
	/// <summary>
	/// Coin packages pair by suffix number with the PACKAGE_n_AMOUNT constants below, so PACKAGE_2
	/// goes with PACKAGE_2_AMOUNT (1100); renumbering one side without the other breaks the
	/// pairing.
	/// </summary>
	public const string PACKAGE_1 = "com.brilaro.bds.coins500";
	public const string PACKAGE_2 = "com.brilaro.bds.coins1100";
	public const string PACKAGE_3 = "com.brilaro.bds.coins1800";
	public const string PACKAGE_4 = "com.brilaro.bds.coins3500";
	
	/// <summary>
	/// Amounts rise with the package number, from 500 for package 1 to 3500 for package 4.
	/// </summary>
	public const int PACKAGE_1_AMOUNT = 500;
	public const int PACKAGE_2_AMOUNT = 1100;
	public const int PACKAGE_3_AMOUNT = 1800;
	public const int PACKAGE_4_AMOUNT = 3500;

	public const string REMOVEADS = 		"com.brilaro.bds.removeads";
	public const string UNLOCKALLEPISODE = 	"com.brilaro.bds.unlockepi";
	public const string UNLOCKALLVEHICLE = 	"com.brilaro.bds.unlockveh";
	public const string UNLOCKALL =        	"com.brilaro.bds.unlockall";
	/// <summary>
	/// Google Play's reserved static test product ID, which returns a successful purchase without a
	/// real charge.
	/// </summary>
	public const string TEST_PURCHASED =   	"android.test.purchased";

	/// <summary>
	/// Declared static rather than const, so unlike the surrounding identifiers these two formats
	/// can be replaced at runtime.
	/// </summary>
	public static string iOS7AppStoreURLFormat = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID?at=YOUR_AFFILIATE_TOKEN";
	public static string iOSAppStoreURLFormat = "itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=YOUR_APP_ID";
	
	//______________ACHIEVEMENT IDENTIFIERS_______________________
	public const string ACIDFBFAN = 		"YOUR_ACHIEVEMENT_ID_FBFAN";
	/// <summary>
	/// Each achievement identifier here has a coin reward of the same name plus COMPLETEDREWARD in
	/// the reward section below.
	/// </summary>
	public const string ACIDSUPPORTER = 	"YOUR_ACHIEVEMENT_ID_SUPPORTER";
	public const string ACIDTWITTERANNOUNCER = "YOUR_ACHIEVEMENT_ID_TWITTERANNOUNCER";
	public const string ACIDRIDER = 		"YOUR_ACHIEVEMENT_ID_RIDER";
	public const string ACIDDRIVER = 		"YOUR_ACHIEVEMENT_ID_DRIVER";
	public const string ACIDPARKER = 		"YOUR_ACHIEVEMENT_ID_PARKER";
	public const string ACIDBUSMAN = 		"YOUR_ACHIEVEMENT_ID_BUSMAN";
	public const string ACIDHONKER = 		"YOUR_ACHIEVEMENT_ID_HONKER";
	public const string ACIDLASHER = 		"YOUR_ACHIEVEMENT_ID_LASHER";
	public const string ACIDCHAUFFEUR = 	"YOUR_ACHIEVEMENT_ID_CHAUFFEUR";
	public const string ACIDCABBY = 		"YOUR_ACHIEVEMENT_ID_CABBY";
	public const string ACIDTHIRLLLOVER =	"YOUR_ACHIEVEMENT_ID_THRILLLOVER";
	public const string ACIDMASTERBLASTER = "";
	public const string ACIDTURNKEY =		"";
	public const string ACIDEXPLORER = 		"YOUR_ACHIEVEMENT_ID_EXPLORER";
	public const string ACIDSHOPPINGKING = 	"";
	public const string ACIDALLOUT = 		"";
	public const string ACIDMANOFMEANS = 	"YOUR_ACHIEVEMENT_ID_MANOFMEANS";
	public const string LIDTHEBENEFACTOR = 	"YOUR_ACHIEVEMENT_ID_THEBENEFACTOR";
	public const string LIDMASTERBLASTER = 	"YOUR_ACHIEVEMENT_ID_MASTERBLASTER";
	
	
	//_____________GAME CONFIGURATION CONSTANTS_________________________
	public const string GAME_NAME = 		"com.brilaro.school.busdriving";
	public const string FACEBOOK_LINK =  	"http://www.facebook.com/YOUR_FACEBOOK_PAGE_ID";
	public const string TWITTER_LINK =  	"http://www.twitter.com/Brilaro";
	
	/// <summary>
	/// Both rate-us links are built by compile-time string concatenation from GAME_NAME, so
	/// changing GAME_NAME changes both.
	/// </summary>
	public const string AMAZON_RATEUS_LINK =	"amzn://apps/android?p=" + GAME_NAME;
	public const string ANDROID_RATEUS_LINK =	"market://details?id=" + GAME_NAME;
	/// <summary>
	/// Coin amounts are plain ints; compare COINSTOSKIPLEVEL (100) with LEVELCOMPLETEREWARD (500).
	/// </summary>
	public const int COINSTOSKIPLEVEL = 100;
	
	public const int LEVELCOMPLETEREWARD = 500;
	public const string SCENE_EPISODE1 = "Scene_01";
	public const string SCENE_EPISODE2 = "Scene_02";
	public const string SCENE_EPISODE3 = "Scene_03";
	public const string SCENE_MENU = "MenusScene";
	/// <summary>
	/// totalLevels is a separate literal equal to levelsPerEpisode times the three episode scenes
	/// (8 × 3 = 24), so changing one does not update the other.
	/// </summary>
	public const int levelsPerEpisode = 8;
	public const int totalLevels = 24;

    
	//_________________REWARD COINS___________________________

	public const int ACIDFBFANCOMPLETEDREWARD = 10;
	/// <summary>
	/// Rewards range from 5 to 75 coins; for example, a rider achievement reward is 5 and a busman
	/// reward is 40.
	/// </summary>
	public const int ACIDSUPPORTERCOMPLETEDREWARD = 10;
	public const int ACIDTWITTERANNOUNCERCOMPLETEDREWARD = 10;
	public const int ACIDRIDERCOMPLETEDREWARD = 5;
	public const int ACIDDRIVERCOMPLETEDREWARD = 10;
	public const int ACIDPARKERCOMPLETEDREWARD = 20;
	public const int ACIDBUSMANCOMPLETEDREWARD = 40;
	public const int ACIDHONKERCOMPLETEDREWARD = 5;
	public const int ACIDLASHERCOMPLETEDREWARD = 10;
	public const int ACIDCHAUFFEURCOMPLETEDREWARD = 15;
	public const int ACIDCABBYCOMPLETEDREWARD = 20;
	public const int ACIDTHIRLLLOVERCOMPLETEDREWARD = 25;
	public const int ACIDMASTERBLASTERCOMPLETEDREWARD = 50;
	public const int ACIDTURNKEYCOMPLETEDREWARD = 75;
	public const int ACIDEXPLORERCOMPLETEDREWARD = 25;
	public const int ACIDSHOPPINGKINGCOMPLETEDREWARD = 50;
	public const int ACIDALLOUTCOMPLETEDREWARD = 75;
	public const int ACIDMANOFMEANSCOMPLETEDREWARD = 25;


    

    //_________________AD UNIT ID__________________


    public const string INTERSTITIAL_ID_ANDROID = "YOUR_INTERSTITIAL_AD_UNIT_ID_ANDROID";
    /// <summary>
    /// Android and iOS each get an interstitial and a banner ID, and the platform appears in each
    /// name.
    /// </summary>
    public const string BANNER_ID_ANDROID = "YOUR_BANNER_AD_UNIT_ID_ANDROID";
    public const string INTERSTITIAL_ID_IOS = "YOUR_INTERSTITIAL_AD_UNIT_ID_IOS";
	public const string BANNER_ID_IOS = "YOUR_BANNER_AD_UNIT_ID_IOS";
    
    //_________________PLAY HAVEN SDK ID__________________
    
    public const string AndroidAppTokenPlayHaven = "YOUR_PLAYHAVEN_ANDROID_TOKEN";
    public const string AndroidAppSecretPlayHaven = "YOUR_PLAYHAVEN_ANDROID_SECRET";
    
    
    public const string iOSAppTokenPlayHaven = "YOUR_PLAYHAVEN_IOS_TOKEN"; 
    public const string iOSAppSecretPlayHaven = "YOUR_PLAYHAVEN_IOS_SECRET";
   
    public const string PUBLISHER_ID = "YOUR_PUBLISHER_ID";  
    /// <summary>
    /// Holds the same text as GAME_NAME, but as a separate literal, so the two can drift apart if
    /// only one is edited.
    /// </summary>
    public const string BundleID = "com.brilaro.school.busdriving";
    public const string bundleVersion = "2.1";
    
    



	/// <summary>
	/// These arrays are static but not readonly, so their elements can be overwritten at runtime
	/// and the change is seen by every reader.
	/// </summary>
	public static string[] vehicleNameArray = {"kkkkV", "kkkk", "vehicle", "vehiclea", "vehicle ", "monster vehicle"};
	/// <summary>
	/// The speed, handling, braking, resistance and acceleration tables each hold five identical
	/// ascending values: 1, 4, 8, 12, 15.
	/// </summary>
	public static int[] vehicleSpeedArray= {1 ,4, 8, 12, 15};
	public static int[] vehicleHandlingArray= {1 ,4, 8, 12, 15};
	public static int[] vehicleBrakingArray= {1 ,4, 8, 12, 15};
	public static int[] vehicleResistanceArray= {1 ,4, 8, 12, 15};
	public static int[] vehicleAccelerationArray= {1 ,4, 8, 12, 15};
	
	/// <summary>
	/// Selection values step by 0.25 up to 1.0, and the last two entries are equal.
	/// </summary>
	public static float[] vehicleSelectionArray = {0.25f, 0.5f, 0.75f, 1.0f, 1.0f};
	public static int[] vehicleFuelArray= {3 ,3, 7, 9, 15};
	public static int[] vehicleStrengthArray= {5 ,5, 7, 8, 15};
	/// <summary>
	/// The first vehicle and first episode entries are priced 0.
	/// </summary>
	public static int[] vehiclePriceArray = {0, 3000, 8500, 12500, 15000, 6000};
	public static int[] episodePriceArray = {0, 6000, 9000, 2400};
	
	public static string[] episodeNameArray = {"Episode 1", "Episode 2", "Episode 3", "Episode 4"}; 
	/// <summary>
	/// A 3 × 8 grid whose columns match levelsPerEpisode; an index outside [0..2, 0..7] throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static int[,] totalParkingLot = new int[,] {{2, 2, 3, 2, 3, 2, 1, 1},
													   {2, 2, 3, 2, 3, 2, 1, 1},
													   {2, 2, 3, 2, 3, 2, 1, 1}};
	
	/// <summary>
	/// Same 3 × 8 shape as totalParkingLot; the values stay flat or rise from row to row, from 300
	/// to 350 up to 500.
	/// </summary>
	public static float[,] timePerLevel = new float[,] {{350, 300, 300, 300, 300, 300, 300, 300},
													    {350, 350, 350, 350, 350, 350, 350, 350},
													    {450, 450, 450, 450, 500, 500, 500, 500},
														};
}
