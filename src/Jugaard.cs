/*
 * Click handler that picks an action from the clicked object's name. It either nudges the static h
 * or d by 0.3 and copies the value to SmoothFollow and UserPrefs, or steps the counters s, b and
 * str.
 */
using UnityEngine;

public class Jugaard : MonoBehaviour {
	public UILabel camh;
	public UILabel camd;
	public static float h=5;
	public static float d=12;
	public static int b;
	public static int s;
	public static int str;
	void Start () {
		camh.text=h.ToString();
		camd.text=d.ToString();
	}
	/// <summary>
	/// Reloads h and d from UserPrefs but leaves the labels and SmoothFollow unchanged.
	/// </summary>
	public static void setValue(){
		h=UserPrefs.currenHeight;
		d=UserPrefs.currentDistance;
	}
	void Update () {
		
	}
	void OnClick(){

		if (gameObject.name=="su") {
			s=s+1;
		}
		else if (gameObject.name=="sd") {
			s=s-1;
		}
		else if(gameObject.name=="bu"){
			b=b+1;	
		}
		else if(gameObject.name=="bd"){
			b=b-1;
		}
		else if(gameObject.name=="stu"){
			str+=1;	
		}
		else if(gameObject.name=="std"){
			str-=1;
		}
		else if(gameObject.name=="hu"){
			
			h=h+0.3f;
			SmoothFollow.height=h;
			UserPrefs.currenHeight=h;
		}
		else if(gameObject.name=="hd"){
			h=h-0.3f;
			SmoothFollow.height=h;
			UserPrefs.currenHeight=h;
		}
		else if(gameObject.name=="du"){
			d=d+0.3f;
			SmoothFollow.distance=d;
			UserPrefs.currentDistance=d;
		}
		else if(gameObject.name=="dd"){
			d=d-0.3f;
			SmoothFollow.distance=d;
			UserPrefs.currentDistance=d;
		}
		// Both labels refresh on every click, even when the name matches no branch.
		camd.text=d.ToString();
		camh.text=h.ToString();
	}
}
