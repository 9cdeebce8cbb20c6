using UnityEngine;

/// <summary>
/// The reward of the car selection screen's rewarded videos.
/// </summary>
public class CarSelect : MonoBehaviour
{

    public int rewardCoins = 50;

    public GameObject videoFailedPanel;

    // AdMob's reward arrives only as AdsManager's flag: a raised flag is cleared and granted here.
    void Update()
    {
        if (AdsManager.instance != null && AdsManager.instance.playerSelectionReward)
        {
            AdsManager.instance.playerSelectionReward = false;
            YesCharacterSelectionReward();
        }
    }

    public void YesCharacterSelectionReward()
    {
        GameStateManager.AddCoins(rewardCoins);
    }

    public void NoCharacterSelectionReward()
    {
        videoFailedPanel.SetActive(true);
    }
}
