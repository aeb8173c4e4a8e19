/*
 * Counts field boxes that the vehicle drives through and tells the player object when a per-level
 * target is reached. Start picks the target from the current level and episode. The trigger
 * callbacks destroy boxes and switch skidmark drawing on and off, and Update checks the count
 * every frame.
 */
using UnityEngine;

public class CultivatingCollider : MonoBehaviour
{
	/// <summary>
	/// Both counters are public statics shared by every instance, and Start zeroes them, so they
	/// hold this level's values only after Start has run.
	/// </summary>
	public static int BoxDestroyed=0;
	GameObject Colliders;
	public static int BoxesToDestroy;
	// Use this for initialization
	void Start ()
	{
		BoxDestroyed =0;
		BoxesToDestroy=0;

		// Only levels 2, 4 and 6 of episodes 1 to 3 set a target. Any other pair leaves it at 0,
		// so CheckBoxes succeeds on the first frame.
		if(UserPrefs.currentLevel==2 && UserPrefs.currentEpisode ==1)
		{
			BoxesToDestroy=20;
		}
		else if(UserPrefs.currentLevel==4 && UserPrefs.currentEpisode ==1)
		{
			BoxesToDestroy=40;
		}
		else if(UserPrefs.currentLevel==6 && UserPrefs.currentEpisode ==1)
		{
			BoxesToDestroy=70;
		}
		else if(UserPrefs.currentLevel==2 && UserPrefs.currentEpisode ==2)
		{
			BoxesToDestroy=100;
		}
		else if(UserPrefs.currentLevel==4 && UserPrefs.currentEpisode ==2)
		{
			BoxesToDestroy=125;
		}
		else if(UserPrefs.currentLevel==6 && UserPrefs.currentEpisode ==2)
		{
			BoxesToDestroy=160;
		}
		else if(UserPrefs.currentLevel==2 && UserPrefs.currentEpisode ==3)
		{
			BoxesToDestroy=230;
		}
		else if(UserPrefs.currentLevel==4 && UserPrefs.currentEpisode ==3)
		{
			BoxesToDestroy=300;
		}
		else if(UserPrefs.currentLevel==6 && UserPrefs.currentEpisode ==3)
		{
			BoxesToDestroy=400;
		}


	}
	
	// Update is called once per frame
	void Update ()
	{
		CarVisuals1.alwaysDrawSkidmarks =false;
		CarVisuals2.alwaysDrawSkidmarks =false;
		CheckBoxes();

	}

	void OnTriggerEnter(Collider collision)
	{
		if(collision.gameObject.name.Equals("farmcollider_big"))
		{
			CarVisuals1.drawNow =true;
			CarVisuals2.drawNow =true;
		}

		if(collision.gameObject.name.Equals("FieldSubCollider"))
		{
			// A box counts only while the parent body moves forward along its own z axis. For
			// example, a local z velocity of 3 counts, but -3 while reversing does not.
			if(transform.parent.InverseTransformDirection(transform.parent.rigidbody.velocity).z >0)
			{
				Destroy(collision.gameObject);
				BoxDestroyed = BoxDestroyed +1;
			}
		}
	}


	void OnTriggerExit(Collider collision)
	{
		if(collision.gameObject.name.Equals("farmcollider_small"))
		{
			CarVisuals1.drawNow =false;
			CarVisuals2.drawNow =false;
		}
	}


	void CheckBoxes()
	{

		if(BoxDestroyed >= BoxesToDestroy)
		{
			GameObject.FindGameObjectWithTag("Player").SendMessage("ParkingComplete");
		}
	}
}
