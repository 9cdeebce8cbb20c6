/*
 * Wraps Admob, Unity Ads and Chartboost behind one component that survives scene loads. Awake
 * keeps the first copy and starts Unity Ads. Start then initializes Admob, wires the rewarded
 * video handlers and preloads an interstitial and a rewarded video, so the Admob show methods need
 * Start to have run. Each rewarded ad carries a purpose: Unity Ads callbacks and the Chartboost
 * completion handler call game code directly, while the Admob reward handler only raises one of
 * the public flags for other code to read. Admob interstitials and rewarded videos are loaded
 * again when closed, so one is ready for the next show.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class AdsManager : MonoBehaviour
{

    public static AdsManager instance = null;              //Static instance of AdsManager which allows it to be accessed by any other script.

    private static string outputMessage = string.Empty;

    /// <summary>
    /// Each Request method destroys the old object in these fields and stores a new one, so only
    /// one banner, interstitial and native view exist at a time.
    /// </summary>
    BannerView bannerView;
    InterstitialAd interstitial;
    NativeExpressAdView nativeExpressAdView;
    /// <summary>
    /// Assigned in Start from the SDK's shared instance; the show and request methods use it
    /// without a null check.
    /// </summary>
    public RewardBasedVideoAd rewardBasedVideo;

    /// <summary>
    /// Frame time smoothed in Update.
    /// </summary>
    float deltaTime = 0.0f;

    [Header("Admob")]
    [Space(2)]

    public string androidAppId;
    public string iOSAppId;

    /// <summary>
    /// The android unit IDs below are the ones passed to the Request methods as the ad unit for
    /// each format.
    /// </summary>
    public string androidBanner;

    public string androidInterstitial;

    public string androidRewardVideo;

    public string iOSBanner;

    public string iOSInterstitial;

    public string iOSRewardVideo;

    /// <summary>
    /// Purpose of the Admob rewarded video being shown: 1 gameplayNativeReward, 2 skipLevelReward,
    /// 3 doubleReward, 4 playerSelectionReward, 5 mainMenuReward, 6 levelSelectionReward. It is set
    /// only when a loaded video is actually shown.
    /// </summary>
    int admobRewardPurpose = 0;

    [Header("Unity")]
    [Space(2)]

    public string androidID;

    public string iOSID;

    /// <summary>
    /// Passed to Unity Ads at initialization in Awake.
    /// </summary>
    public bool testMode;


    /// <summary>
    /// chartboostRewardPurpose holds the pending Chartboost reward: 1 gameplay coins, 2 skip level,
    /// 3 double reward, 4 character selection, 5 main menu. Other values grant nothing.
    /// </summary>
    [Header("Chartboost")]
    [Space(2)]

    int chartboostRewardPurpose = 0;




    /// <summary>
    /// One flag per Admob purpose code, raised by HandleRewardBasedVideoRewarded. Nothing in this
    /// class acts on them; RewardToFalse clears all six.
    /// </summary>
    [Header("Admob")]
    [Space(2)]

    public bool mainMenuReward = false;
    public bool levelSelectionReward = false;
    public bool playerSelectionReward = false;
    public bool gameplayNativeReward = false;
    public bool doubleReward = false;
    public bool skipLevelReward = false;

    /// <summary>
    /// Write-only: it stores into the private static field and has no getter.
    /// </summary>
    public static string OutputMessage
    {
        set
        {
            outputMessage = value;
        }
    }

    /// <summary>
    /// Before Start Function
    /// </summary>
    public void Awake()
    {
        //Check if there is already an instance of AdsManager
        if (instance == null)
            //if not, set it to this.
            instance = this;
        //If instance already exists:
        else if (instance != null)
        {
            //Destroy this, this enforces our singleton pattern so there can only be one instance of AdsManager.
            Destroy(gameObject);
            // Returning here keeps the duplicate from initializing Unity Ads again or marking
            // itself DontDestroyOnLoad before it is destroyed.
            return;
        }

        #region Unity

        //Sent Your Unity AppID To UnityAds
        Advertisement.Initialize(androidID, testMode);

        #endregion




        //Sets this to not be destroyed when reloading scene.
        DontDestroyOnLoad(gameObject);


    }

    /// <summary>
    /// Subscribing here and removing in OnDisable keeps exactly one Chartboost handler attached
    /// while the object is active, and none after it is disabled or destroyed.
    /// </summary>
    private void OnEnable()
    {
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;

    }

    private void OnDisable()
    {
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
    }





    /// <summary>
    /// Use this for Initialization
    /// </summary>
    public void Start()
    {

        #region Admob

        //Sent Your Admob AppID To Admob SDK
        string appId = androidAppId;

        // Admob must be initialized before any ad object below loads.
        MobileAds.Initialize(appId);




        //Initialize RewardBasedVideoAd instance
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        //Register for RewardBasedVideoAd events
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Handlers are attached before the first LoadAd call, so the load result of the first
        // request is not missed.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;


        // Starts with every Admob reward flag cleared.
        RewardToFalse();

        // Create an interstitial.
        RequestInterstitial();
        // Preloading here lets the first ShowAdmobInterstitial or ShowAdmobRewardBasedVideo call
        // find an ad already loaded.
        RequestRewardBasedVideo();

        #endregion

        #region Chartboost

        // Lets Chartboost cache ads on its own; nothing here requests Chartboost ads explicitly.
        Chartboost.setAutoCacheAds(true);

        #endregion









    }


    void RewardToFalse()
    {
        mainMenuReward = false;
        levelSelectionReward = false;
        playerSelectionReward = false;
        gameplayNativeReward = false;
        doubleReward = false;
        skipLevelReward = false;
    }

    public void Update()
    {
        // Moves 10% of the way toward the latest frame time each frame. Example: with 0.016 stored
        // and a 0.026 frame, it becomes 0.016 + 0.001 = 0.017.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }


    #region Admob Regions

    /////////////////////////////////////////////////////////////////================Admob_Functions==============////////////////////////////////////////////////////////////////////////

    // Returns an ad request with custom ad targeting.
    private AdRequest CreateAdRequest()
    {
        // Every Admob load in this class uses this same request, so test devices, keyword and
        // targeting apply to all formats.
        return new AdRequest.Builder()
            .AddTestDevice("SIMULATOR")

            .AddTestDevice("2D9BA3CF60BF8D8F")


            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }


    /// <summary>
    /// Must be called before ShowAdmobBanner or HideAdmobBanner, which use bannerView without a
    /// null check.
    /// </summary>
    public void RequestBanner()
    {





        string androidadUnitId = androidBanner;


        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        // Only the Admob banner handlers log events; none of them react to load failure.
        bannerView = new BannerView(androidadUnitId, AdSize.Banner, AdPosition.Top);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;



        // Load a banner ad.
        bannerView.LoadAd(CreateAdRequest());


    }

    private void RequestInterstitial()
    {
        string androidadUnitId = androidInterstitial;

        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // A new InterstitialAd is built for each request, so handlers are attached to the new
        // object each time.
        interstitial = new InterstitialAd(androidadUnitId);

        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;



        // Load an interstitial ad.
        interstitial.LoadAd(CreateAdRequest());




    }

    private void RequestNativeExpressAdView()
    {
      
        // Fixed ad unit; unlike the other formats it is not read from an inspector field.
        string androidadUnitId= "ca-app-pub-3940256099942544/1072772517";




        if (nativeExpressAdView != null)
        {
            nativeExpressAdView.Destroy();
        }

        // A 320 by 150 view anchored at the top of the screen.
        nativeExpressAdView = new NativeExpressAdView(androidadUnitId,
                                                      new AdSize(320, 150),
                                                      AdPosition.Top);

        // Register for ad events.
        nativeExpressAdView.OnAdLoaded += HandleNativeExpressAdLoaded;
        nativeExpressAdView.OnAdFailedToLoad += HandleNativeExpressAdFailedToLoad;
        nativeExpressAdView.OnAdOpening += HandleNativeExpressAdOpened;
        nativeExpressAdView.OnAdClosed += HandleNativeExpressAdClosed;
        nativeExpressAdView.OnAdLeavingApplication += HandleNativeExpressAdLeftApplication;



        // Load a native express ad view.
        nativeExpressAdView.LoadAd(CreateAdRequest());


    }

    private void RequestRewardBasedVideo()
    {

        string androidadUnitId = androidRewardVideo;


        // Reuses the shared rewardBasedVideo, so the handlers attached in Start keep firing for
        // every reload.
        rewardBasedVideo.LoadAd(CreateAdRequest(), androidadUnitId);
    }


    /// <summary>
    /// Requires Start to have run, since interstitial is used without a null check. A new interstitial
    /// is requested when the shown one closes, or at once if none was ready.
    /// </summary>
    public void ShowAdmobInterstitial()
    {
        if (interstitial.IsLoaded())
        {

            interstitial.Show();

        }

        else
        {
            print("Interstitial is not ready yet");

            RequestInterstitial();
        }
    }

    public void ShowAdmobBanner()
    {

        // Throws if RequestBanner has not created bannerView yet.
        bannerView.Show();


    }

    public void HideAdmobBanner()
    {

        bannerView.Hide();
    }

    /// <summary>
    /// purpose uses the codes listed on admobRewardPurpose. If no video is loaded, nothing is shown
    /// and the previous purpose stays. The next video is requested when the shown one closes, or at
    /// once if none was ready.
    /// </summary>
    public void ShowAdmobRewardBasedVideo(int purpose)
    {
        if (rewardBasedVideo.IsLoaded())
        {
            // Stored only when the video will show, so the reward handler reads the purpose of
            // this video.
            admobRewardPurpose = purpose;

            rewardBasedVideo.Show();
        }

        else
        {

            print("Reward based video ad is not ready yet");

            RequestRewardBasedVideo();
        }

    }


    #endregion


    #region Chartboost
    /// <summary>
    /// Chartboost
    /// </summary>
    public void ShowChartboostInterstitial()
    {



        // No result callback is attached; the interstitial is only shown.
        Chartboost.showInterstitial(CBLocation.Default);


    }

    public void ShowChartboostRewardedVideo(int purpose)
    {

        // Read by didCompleteRewardedVideo when Chartboost reports completion; it stays set until
        // the next call.
        chartboostRewardPurpose = purpose;

        Chartboost.showRewardedVideo(CBLocation.Default);
    }

    #endregion

    #region UnityAds

    /////////////////////////////////////////////////================Unity Ads_Functions===========//////////////////////////////////
    /// <summary>
    /// Unity Ads
    /// </summary>
    public void ShowUnityAd()
    {
        // Shows the default placement with no result callback.
        Advertisement.Show();
    }


    /// <summary>
    /// All six Unity rewarded methods use the same placement and differ only in the result
    /// callback. When the placement is not ready, nothing is shown and no callback runs, so the
    /// caller gets no result.
    /// </summary>
    public void ShowUnityRewardedVideoForSkipLevel()
    {
        string placementId = "rewardedVideo";

        if (string.Equals(placementId, string.Empty))
        {
            placementId = null;
        }

        var options = new ShowOptions();
        options.resultCallback = AdCallbackhandlerForSkipLevel;



        if (Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId, options);
        }
    }

    /// <summary>
    /// Routes the result to AdCallbackhandlerForDoubleReward.
    /// </summary>
    public void ShowUnityRewardedVideoForDoubleReward()
    {
        string placementId = "rewardedVideo";

        if (string.Equals(placementId, string.Empty))
        {
            placementId = null;
        }

        var options = new ShowOptions();
        options.resultCallback = AdCallbackhandlerForDoubleReward;



        if (Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId, options);
        }
    }


    /// <summary>
    /// Routes the result to AdCallbackhandlerForGameplayCoins.
    /// </summary>
    public void ShowUnityRewardedVideoForGameplayCoins()
    {
        string placementId = "rewardedVideo";

        if (string.Equals(placementId, string.Empty))
        {
            placementId = null;
        }

        var options = new ShowOptions();
        options.resultCallback = AdCallbackhandlerForGameplayCoins;



        if (Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId, options);
        }
    }

    /// <summary>
    /// Routes the result to AdCallbackhandlerForCharacterSelectCoins.
    /// </summary>
    public void ShowUnityRewardedVideoForCharacterSelectCoins()
    {
        string placementId = "rewardedVideo";

        if (string.Equals(placementId, string.Empty))
        {
            placementId = null;
        }

        var options = new ShowOptions();
        options.resultCallback = AdCallbackhandlerForCharacterSelectCoins;



        if (Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId, options);
        }

    }

    /// <summary>
    /// Routes the result to AdCallbackhandlerForMainMenu.
    /// </summary>
    public void ShowUnityRewardedVideoForMainMenu()
    {
        string placementId = "rewardedVideo";

        if (string.Equals(placementId, string.Empty))
        {
            placementId = null;
        }

        var options = new ShowOptions();
        options.resultCallback = AdCallbackhandlerForMainMenu;



        if (Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId, options);
        }
    }

    /// <summary>
    /// Routes the result to AdCallbackhandlerForLevelSelection.
    /// </summary>
    public void ShowUnityRewardedVideoForLevelSelection()
    {
        string placementId = "rewardedVideo";

        if (string.Equals(placementId, string.Empty))
        {
            placementId = null;
        }

        var options = new ShowOptions();
        options.resultCallback = AdCallbackhandlerForLevelSelection;



        if (Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId, options);
        }
    }

    /// <summary>
    /// Only a finished video grants its reward; skipped and failed both go to the shared failure
    /// path.
    /// </summary>
    void AdCallbackhandlerForSkipLevel(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                GameStateManager.instance.SkipTheLevel();
                break;

            case ShowResult.Skipped:
                GameStateManager.instance.RewardedVideoFailed();
                break;

            case ShowResult.Failed:
                GameStateManager.instance.RewardedVideoFailed();
                break;
        }
    }

    /// <summary>
    /// Same pattern: Finished doubles the reward, anything else reports failure.
    /// </summary>
    void AdCallbackhandlerForDoubleReward(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                GameStateManager.instance.DoubleTheReward();
                break;

            case ShowResult.Skipped:
                GameStateManager.instance.RewardedVideoFailed();
                break;

            case ShowResult.Failed:
                GameStateManager.instance.RewardedVideoFailed();
                break;
        }
    }


    /// <summary>
    /// Finished grants the gameplay coins; Skipped and Failed report failure.
    /// </summary>
    void AdCallbackhandlerForGameplayCoins(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                GameStateManager.instance.GetRewardedForGameplayCoins();
                Debug.Log("Gameplay Coins Handler");
                break;

            case ShowResult.Skipped:
                GameStateManager.instance.RewardedVideoFailed();
                break;

            case ShowResult.Failed:
                GameStateManager.instance.RewardedVideoFailed();
                break;
        }
    }

    /// <summary>
    /// Looks up CarSelect when the result arrives, so a CarSelect must be in the loaded scene then.
    /// </summary>
    void AdCallbackhandlerForCharacterSelectCoins(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                FindObjectOfType<CarSelect>().YesCharacterSelectionReward();
                Debug.Log("Character Select Handler");
                break;

            case ShowResult.Skipped:
                FindObjectOfType<CarSelect>().NoCharacterSelectionReward();
                break;

            case ShowResult.Failed:
                FindObjectOfType<CarSelect>().NoCharacterSelectionReward();
                break;
        }
    }

    /// <summary>
    /// Needs a MainMenu object in the scene when the result arrives.
    /// </summary>
    void AdCallbackhandlerForMainMenu(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                FindObjectOfType<MainMenu>().YesMainMenuReward();
                Debug.Log("Main Menu Handler");
                break;

            case ShowResult.Skipped:
                FindObjectOfType<MainMenu>().NoMainMenuReward();
                break;

            case ShowResult.Failed:
                FindObjectOfType<MainMenu>().NoMainMenuReward();
                break;
        }
    }


    /// <summary>
    /// Needs a LevelSelect object in the scene when the result arrives.
    /// </summary>
    void AdCallbackhandlerForLevelSelection(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                FindObjectOfType<LevelSelect>().YesLevelSelectReward();
                Debug.Log("Level Selection Handler");
                break;

            case ShowResult.Skipped:
                FindObjectOfType<LevelSelect>().NoLevelSelectReward();
                break;

            case ShowResult.Failed:
                FindObjectOfType<LevelSelect>().NoLevelSelectReward();
                break;
        }
    }


    #endregion


    /// <summary>
    /// The location and reward amount from Chartboost are ignored; the action comes only from the
    /// stored purpose.
    /// </summary>
    void didCompleteRewardedVideo(CBLocation location, int reward)
    {

        if (chartboostRewardPurpose == 1)
        {

            GameStateManager.instance.GetRewardedForGameplayCoins();
        }

        else if (chartboostRewardPurpose == 2)
        {
            GameStateManager.instance.SkipTheLevel();
        }


        else if (chartboostRewardPurpose == 3)
        {
            GameStateManager.instance.DoubleTheReward();
        }

        else if (chartboostRewardPurpose == 4)
        {
            FindObjectOfType<CarSelect>().YesCharacterSelectionReward();
        }

        else if (chartboostRewardPurpose == 5)
        {
            FindObjectOfType<MainMenu>().YesMainMenuReward();
        }


    }







    #region Admob
    /////////////////////////////////////////////////////////////////================Admob_Callback_Events==============////////////////////////////////////////////////////////////////////////
    #region Ad callback event handlers.

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
       
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
      
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
       
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
      
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
      
    }

    #endregion

    #region Interstitial callback event handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
       
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
      
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
       
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
        // Loads a fresh interstitial once the shown one closes, so the next show can succeed.
        RequestInterstitial();
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
      
    }

    #endregion

    #region NativeExpressAdView callback event handlers
    /// <summary>
    /// The native express handlers only log.
    /// </summary>
    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdLoaded event received");
       
    }

    public void HandleNativeExpressAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdFailedToReceiveAd event received with message: " + args.Message);
       
    }

    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdOpened event received");
       
    }

    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdClosed event received");
       


    }
    public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdLeftApplication event received");
       
    }
    #endregion
    #region RewardBasedVideo callback event handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
       
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
        
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
       
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
       
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
        Debug.Log("Closed Or Something else");
        // Loads the next rewarded video after each close, whether or not a reward was earned.
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);



        // Example: purpose 3 from ShowAdmobRewardBasedVideo sets doubleReward to true. The Reward
        // type and amount are only logged.
        if (admobRewardPurpose == 1)
        {

            gameplayNativeReward = true;
        }

        else if (admobRewardPurpose == 2)
        {

            skipLevelReward = true;
        }

        else if (admobRewardPurpose == 3)
        {

            doubleReward = true;
        }

        else if (admobRewardPurpose == 4)
        {

            playerSelectionReward = true;
        }

        else if (admobRewardPurpose == 5)
        {

            mainMenuReward = true;
        }

        else if (admobRewardPurpose == 6)
        {

            levelSelectionReward = true;
        }





    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
       
    }
    #endregion

    #endregion Admob

}
