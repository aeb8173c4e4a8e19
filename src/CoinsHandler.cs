using UnityEngine;

/// <summary>
/// Counts this level's coins and shows each change, with its reason, on this object's UILabel.
/// </summary>
public class CoinsHandler : MonoBehaviour {

	public int currentCoins;

	public void AddCoins(int coins, string reason) {
		currentCoins += coins;
		GetComponent<UILabel>().text = reason + " +" + coins;
	}

	public void DeductCoins(int coins, string reason) {
		currentCoins -= coins;
		GetComponent<UILabel>().text = reason + " -" + coins;
	}

	// Adds this level's coins to the player's total.
	public void SaveCollectedCoins() {
		SingeltonBase<GameManager>.Instance.AddCoins(currentCoins);
	}
}
