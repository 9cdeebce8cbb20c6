using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test begins on an empty scene, with no ad network started, and reads the printed lines.</summary>
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Engine.Clear();
        AdsManager.instance = null;
        GameStateManager.instance = null;
        MobileAds.Initialize(null);
        Advertisement.Initialize("", false);
        Advertisement.viewerResult = ShowResult.Finished;
        Chartboost.setAutoCacheAds(false);
        Console.SetOut(output);
    }

    protected static int Coins => PlayerPrefs.GetInt("Coins");

    protected string[] Lines(int count = int.MaxValue) => output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).TakeLast(count).ToArray();

    protected static GameObject Panel()
    {
        GameObject panel = new GameObject("Panel");
        panel.SetActive(false);
        return panel;
    }

    protected static GameStateManager Level()
    {
        GameStateManager state = new GameObject("GameStateManager").AddComponent<GameStateManager>();
        state.levelCompletePanel = Panel();
        state.videoFailedPanel = Panel();
        return state;
    }

    /// <summary>The level, then CarSelect, MainMenu and LevelSelect granting 4, 5 and 6 coins: their video-failed panels in that order.</summary>
    protected static GameObject[] Screens()
    {
        CarSelect car = new GameObject("CarSelect").AddComponent<CarSelect>();
        MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        LevelSelect levels = new GameObject("LevelSelect").AddComponent<LevelSelect>();
        car.rewardCoins = 4;
        menu.rewardCoins = 5;
        levels.rewardCoins = 6;
        return new[] { Level().videoFailedPanel, car.videoFailedPanel = Panel(), menu.videoFailedPanel = Panel(), levels.videoFailedPanel = Panel() };
    }

    /// <summary>Set up inactive, as a scene's saved settings are there before Awake, then started by a frame.</summary>
    protected static AdsManager Ads(string adUnitId = "unit", string gameId = "game", bool start = true)
    {
        GameObject adsObject = new GameObject("AdsManager");
        adsObject.SetActive(false);
        AdsManager ads = adsObject.AddComponent<AdsManager>();
        ads.androidID = gameId;
        ads.androidAppId = "app";
        ads.androidBanner = ads.androidInterstitial = ads.androidRewardVideo = adUnitId;
        adsObject.SetActive(true);
        if (start)
            Engine.Step(0.5f);
        return ads;
    }

    /// <summary>Sends a contact with a new object of that tag: a Collision, or a Collider for the trigger messages.</summary>
    protected static void Send(GameObject to, string message, string tag)
    {
        GameObject other = new GameObject(tag) { tag = tag };
        to.SendMessage(message, message == "OnCollisionEnter" ? new Collision(other) : other.AddComponent<Collider>());
    }
}
