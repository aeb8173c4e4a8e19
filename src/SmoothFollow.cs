using UnityEngine;

/// <summary>
/// Keeps the camera distance behind and height above its target, looking at it.
/// </summary>
public class SmoothFollow : MonoBehaviour {

	public static float height = 5;
	public static float distance = 12;
	public Transform target;

	void LateUpdate () {
		if (target == null) {
			return;
		}
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt(target);
	}
}
