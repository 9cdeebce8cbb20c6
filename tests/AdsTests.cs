using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : SceneTest
{
    [Fact]
    public void StartUpInitialisesTheNetworksLoadsAdsAndClearsTheFlags()
    {
        AdsManager ads = Ads(start: false);
        ads.doubleReward = true;
        // One frame runs Start; the doubleReward set before it must be cleared by then.
        Engine.Step(0.5f);
        Assert.Same(ads, AdsManager.instance);
        Assert.Equal("game", Advertisement.gameId);
        Assert.Equal("app", MobileAds.appId);
        Assert.Contains("HandleInterstitialLoaded event received", Lines());
        Assert.True(ads.rewardBasedVideo.IsLoaded());
        Assert.False(ads.doubleReward);

        // A second manager is deactivated and the first keeps the instance.
        AdsManager second = Ads();
        Assert.False(second.gameObject.activeSelf);
        Assert.Same(ads, AdsManager.instance);
    }

    [Fact]
    public void AdmobBannerLoadsShowsAndHides()
    {
        AdsManager ads = Ads();
        ads.RequestBanner();
        ads.ShowAdmobBanner();
        ads.HideAdmobBanner();
        Assert.Equal(new[] { "HandleAdLoaded event received", "AdMob banner shown at Top: unit", "AdMob banner hidden: unit" }, Lines(3));
    }

    [Fact]
    public void AdmobInterstitialIsShownThenANewOneRequested()
    {
        Ads().ShowAdmobInterstitial();
        Assert.Equal(new[] { "AdMob interstitial shown: unit", "HandleInterstitialOpened event received",
            "HandleInterstitialClosed event received", "HandleInterstitialLoaded event received" }, Lines(4));
    }

    [Theory]
    [InlineData(1, 50, false)]
    [InlineData(2, 100, true)]
    [InlineData(3, 100, false)]
    [InlineData(4, 4, false)]
    [InlineData(5, 5, false)]
    [InlineData(6, 6, false)]
    public void AdmobRewardedVideoIsGrantedOnceOnTheNextFrame(int purpose, int coins, bool levelCompleted)
    {
        Screens();
        AdsManager ads = Ads();
        int before = Coins;
        ads.ShowAdmobRewardBasedVideo(purpose);
        // Nothing is granted at the call; the second frame checks the grant is not repeated.
        Assert.Equal(before, Coins);
        Engine.Step(0.5f);
        Engine.Step(0.5f);
        Assert.Equal(before + coins, Coins);
        Assert.Equal(levelCompleted, GameStateManager.instance.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void AdsNotLoadedOrNotReadyGrantNothing()
    {
        GameObject[] failedPanels = Screens();
        AdsManager ads = Ads(adUnitId: "", gameId: "");
        int before = Coins;
        ads.ShowAdmobInterstitial();
        Assert.Equal(new[] { "Interstitial is not ready yet", "HandleInterstitialFailedToLoad event received with message: No ad unit id" }, Lines(2));
        ads.ShowAdmobRewardBasedVideo(1);
        Assert.Contains("Reward based video ad is not ready yet", Lines());
        // With an empty game id nothing is shown, so even a failed result must leave the gameplay
        // failed panel hidden.
        Advertisement.viewerResult = ShowResult.Failed;
        ads.ShowUnityRewardedVideoForGameplayCoins();
        Engine.Step(0.5f);
        Assert.Equal(before, Coins);
        Assert.False(failedPanels[0].activeSelf);
    }

    [Fact]
    public void ChartboostInterstitialIsShownAtTheDefaultLocation()
    {
        Ads().ShowChartboostInterstitial();
        Assert.Equal("Chartboost interstitial shown at Default", Lines(1)[0]);
    }

    [Theory]
    [InlineData(1, 50, false)]
    [InlineData(2, 100, true)]
    [InlineData(3, 100, false)]
    [InlineData(4, 4, false)]
    [InlineData(5, 5, false)]
    [InlineData(6, 0, false)]
    public void ChartboostRewardedVideoGrantsItsPurpose(int purpose, int coins, bool levelCompleted)
    {
        Screens();
        AdsManager ads = Ads();
        int before = Coins;
        ads.ShowChartboostRewardedVideo(purpose);
        Assert.Equal(before + coins, Coins);
        Assert.Equal(levelCompleted, GameStateManager.instance.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void DisabledAdsManagerIgnoresAChartboostCompletionAndReEnabledGrantsOnce()
    {
        Screens();
        AdsManager ads = Ads();
        int before = Coins;
        ads.gameObject.SetActive(false);
        // A completion while disabled is dropped, not kept to be granted on re-enabling.
        ads.ShowChartboostRewardedVideo(1);
        Assert.Equal(before, Coins);
        ads.gameObject.SetActive(true);
        ads.ShowChartboostRewardedVideo(1);
        Assert.Equal(before + 50, Coins);
    }

    [Fact]
    public void UnityAdIsShown()
    {
        Ads().ShowUnityAd();
        Assert.Equal("Unity Ads video shown: default placement", Lines(1)[0]);
    }

    [Theory]
    [InlineData("ShowUnityRewardedVideoForSkipLevel", 100, true, 0)]
    [InlineData("ShowUnityRewardedVideoForDoubleReward", 100, false, 0)]
    [InlineData("ShowUnityRewardedVideoForGameplayCoins", 50, false, 0)]
    [InlineData("ShowUnityRewardedVideoForCharacterSelectCoins", 4, false, 1)]
    [InlineData("ShowUnityRewardedVideoForMainMenu", 5, false, 2)]
    [InlineData("ShowUnityRewardedVideoForLevelSelection", 6, false, 3)]
    public void UnityRewardedVideoGrantsWhenFinishedAndReportsSkippedOrFailed(string show, int coins, bool levelCompleted, int failedPanel)
    {
        GameObject[] failedPanels = Screens();
        AdsManager ads = Ads();
        int before = Coins;
        ads.gameObject.SendMessage(show, null);
        Assert.Equal(before + coins, Coins);
        Assert.Equal(levelCompleted, GameStateManager.instance.levelCompletePanel.activeSelf);
        foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            // Hidden again each round so each result is shown to reopen it.
            failedPanels[failedPanel].SetActive(false);
            Advertisement.viewerResult = result;
            ads.gameObject.SendMessage(show, null);
            Assert.True(failedPanels[failedPanel].activeSelf);
        }
        // Skipped and failed views add nothing.
        Assert.Equal(before + coins, Coins);
    }
}
