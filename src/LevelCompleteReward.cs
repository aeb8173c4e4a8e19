using UnityEngine;

public class LevelCompleteReward : MonoBehaviour {
	// Use this for initialization
	void Start () {
		var coins=FindObjectOfType<CoinsHandler>().currentCoins;
		// The level-complete reward is added only when coins were earned; zero shows "+0".
		if(coins>0){
			coins+=Constants.LEVELCOMPLETEREWARD;
		}
		GetComponent<UILabel>().text = "You earned +"+ coins.ToString()+ " coins";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
