using UnityEngine;

/// <summary>
/// The reward of the level selection screen's rewarded videos.
/// </summary>
public class LevelSelect : MonoBehaviour
{

    public int rewardCoins = 50;

    public GameObject videoFailedPanel;

    // AdMob's reward arrives only as AdsManager's flag: a raised flag is cleared and granted here.
    void Update()
    {
        if (AdsManager.instance != null && AdsManager.instance.levelSelectionReward)
        {
            AdsManager.instance.levelSelectionReward = false;
            YesLevelSelectReward();
        }
    }

    public void YesLevelSelectReward()
    {
        GameStateManager.AddCoins(rewardCoins);
    }

    public void NoLevelSelectReward()
    {
        videoFailedPanel.SetActive(true);
    }
}
