using UnityEngine;

/// <summary>
/// Instance is the scene's T; when the scene has none, a new object carrying T is made.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour, new() {

	public static T Instance {
		get {
			T instance = FindObjectOfType<T>();
			if (instance == null) {
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
