// Stand-in for the vehicle-physics package the scripts drive: CarMain holds the player's input and
// SendInput hands it to a car's CarControl; CarVisuals1 and CarVisuals2 hold the skid-mark switches.
// No car is simulated.
using UnityEngine;

public class CarMain
{
	public static float steerValue2;
	public static float brakeValue;
	public static float revValue;
	public static bool brakePressed;
	public static float accellPressedValue;
	public static bool reverseGear;

	// The two switches are kept as given; the scripts always pass false.
	public static void SendInput(CarControl car, bool firstSwitch, bool secondSwitch)
	{
		car.steerValue = steerValue2;
		car.brakeValue = brakeValue;
		car.revValue = revValue;
		car.brakePressed = brakePressed;
		car.accellPressedValue = accellPressedValue;
		car.reverseGear = reverseGear;
		car.firstSwitch = firstSwitch;
		car.secondSwitch = secondSwitch;
	}
}

public class CarControl : MonoBehaviour
{
	public float steerValue;
	public float brakeValue;
	public float revValue;
	public bool brakePressed;
	public float accellPressedValue;
	public bool reverseGear;
	public bool firstSwitch;
	public bool secondSwitch;
}

public class CarVisuals1
{
	public static bool alwaysDrawSkidmarks;
	public static bool drawNow;
}

public class CarVisuals2
{
	public static bool alwaysDrawSkidmarks;
	public static bool drawNow;
}
