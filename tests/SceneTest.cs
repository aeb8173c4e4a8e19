using UnityEngine;
using Xunit;

// The engine stand-in's scene is static: tests run one at a time, each on a cleared scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Clear();
		UserPrefs.currentEpisode = 1;
		UserPrefs.currentLevel = 1;
		UserPrefs.totalCoins = 0;
		UserPrefs.isHazardLightsOn = UserPrefs.isLeftLight = UserPrefs.isRightLight = UserPrefs.isHeadLightsOn = false;
	}

	// The example's bus level, started and in GAMEPLAY.
	protected static BusLevel Play(int bays)
	{
		BusLevel level = new BusLevel(bays);
		Host.Step(0.02f);
		GameManager.Instance.ChangeState(GameManager.SoundState.GAMEPLAY, GameManager.GameState.GAMEPLAY);
		return level;
	}

	protected static GameManager.GameState State { get { return GameManager.Instance.GetCurrentGameState(); } }

	protected static GameObject Make(string name, string tag = "Untagged")
	{
		return new GameObject(name) { tag = tag };
	}

	protected static Color Indicator(BusLevel level, int bay)
	{
		return level.bays[bay].transform.Find("indicator").renderer.material.color;
	}
}
