using UnityEngine;

/// <summary>
/// The level's state: coins for a completed level and for rewarded videos, kept in PlayerPrefs under
/// "Coins", and the level's panels. Reached by other scripts through instance.
/// </summary>
public class GameStateManager : MonoBehaviour
{

    public static GameStateManager instance = null;

    public int levelReward = 100;

    public int rewardCoins = 50;

    public GameObject levelCompletePanel;
    public GameObject videoFailedPanel;

    void Awake()
    {
        instance = this;
    }

    // AdMob rewards arrive only as AdsManager's flags: each raised flag is cleared and granted here.
    void Update()
    {
        AdsManager ads = AdsManager.instance;

        if (ads == null)
        {
            return;
        }

        if (ads.gameplayNativeReward)
        {
            ads.gameplayNativeReward = false;
            GetRewardedForGameplayCoins();
        }

        if (ads.skipLevelReward)
        {
            ads.skipLevelReward = false;
            SkipTheLevel();
        }

        if (ads.doubleReward)
        {
            ads.doubleReward = false;
            DoubleTheReward();
        }
    }

    public static void AddCoins(int coins)
    {
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coins);
    }

    public void LevelCompleted()
    {
        AddCoins(levelReward);
        levelCompletePanel.SetActive(true);
    }

    public void SkipTheLevel()
    {
        LevelCompleted();
    }

    public void DoubleTheReward()
    {
        AddCoins(levelReward);
    }

    public void GetRewardedForGameplayCoins()
    {
        AddCoins(rewardCoins);
    }

    public void RewardedVideoFailed()
    {
        videoFailedPanel.SetActive(true);
    }
}
