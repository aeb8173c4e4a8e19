using UnityEngine;

public class RoadTexture : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Logs every collider that enters this trigger, whatever its name.
	/// </summary>
	void OnTriggerEnter(Collider collision) {
		Debug.Log(collision.gameObject.name+"I am colliding with");
		if(collision.gameObject.name.Equals("BigCube")){
		}
	}
	
	
	void OnTriggerStay(Collider collision) {
		if(collision.gameObject.name.Equals("BigCube")){
		}
	}
	void OnTriggerExit(Collider collision) {
		if(collision.gameObject.name.Equals("BigCube")){
		}
	}
}
