using UnityEngine;

public class CarouselEventListener : MonoBehaviour {

	// position of the episode carousel
	public static int i;

	// Unlocks the episode (1 to 4) when the player's coins cover its price.
	public void UnlockEpisdoe(int episode) {
		int price = Constants.episodePriceArray[episode - 1];
		if (UserPrefs.totalCoins >= price) {
			UserPrefs.totalCoins -= price;
			UserPrefs.isEpisodeUnlocked[episode - 1] = true;
		}
	}
}
