using UnityEngine;

public class VehicleSelectionMenuListener : MonoBehaviour {

	// index of the vehicle shown in the menu
	public int currentVehicle;

	// Buys the shown vehicle when the player's coins cover its price.
	public void PurchaseVehicle() {
		int price = Constants.vehiclePriceArray[currentVehicle];
		if (UserPrefs.totalCoins >= price) {
			UserPrefs.totalCoins -= price;
			UserPrefs.isVehicleUnlocked[currentVehicle] = true;
		}
	}
}
