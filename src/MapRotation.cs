using UnityEngine;

public class MapRotation : MonoBehaviour {
	private Transform TargetObject;

    // Use this for initialization
    void Start()
    {
        TargetObject = GameObject.FindGameObjectWithTag("Player").transform;
    }
    
    // Update is called once per frame
    void Update () {
	// Follows the player's yaw while keeping this object's own tilt. The z angle is always reset
	// to 0.
	transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,TargetObject.localEulerAngles.y);
	}
}
