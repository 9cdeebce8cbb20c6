using UnityEngine;

/// <summary>
/// The reward of the main menu's rewarded videos.
/// </summary>
public class MainMenu : MonoBehaviour
{

    public int rewardCoins = 50;

    public GameObject videoFailedPanel;

    // AdMob's reward arrives only as AdsManager's flag: a raised flag is cleared and granted here.
    void Update()
    {
        if (AdsManager.instance != null && AdsManager.instance.mainMenuReward)
        {
            AdsManager.instance.mainMenuReward = false;
            YesMainMenuReward();
        }
    }

    public void YesMainMenuReward()
    {
        GameStateManager.AddCoins(rewardCoins);
    }

    public void NoMainMenuReward()
    {
        videoFailedPanel.SetActive(true);
    }
}
