using UnityEngine;

public class LevelCompleteReward : MonoBehaviour {
	public LevelCompleteReward(){}
	// Use this for initialization
	void Start () {
		var ch=FindObjectOfType<CoinsHandler>().currentCoins;
		// The level-complete reward is added only when coins were earned; zero shows "+0".
		if(ch>0){
			ch+=Constants.LEVELCOMPLETEREWARD;
		}
		GetComponent<UILabel>().text = "You earned +"+ ch.ToString()+ " coins";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
