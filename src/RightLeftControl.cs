using UnityEngine;

/// <summary>
/// Sits on both steering buttons; the button's name picks the arrow held while it is pressed.
/// </summary>
public class RightLeftControl : MonoBehaviour {

	public static bool isRightArrowPressed;
	public static bool isLeftArrowPressed;

	void OnPress(bool isPressed) {
		if (gameObject.name == "btnRight") {
			isRightArrowPressed = isPressed;
		} else if (gameObject.name == "btnLeft") {
			isLeftArrowPressed = isPressed;
		}
	}
}
