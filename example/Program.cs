// The engine's part for one short level: builds the scene in code, plays its frames on the engine
// stand-in and prints what the scripts computed.
using UnityEngine;
using UnityEngine.UI;

class Program
{
    static void Main()
    {
        // The ball is driven along the camera's axes, so a camera must exist before the first
        // frame.
        new GameObject("Main Camera").AddComponent<Camera>();

        // Set up inactive, as a scene's saved settings are there before Awake.
        GameObject adsObject = new GameObject("AdsManager");
        adsObject.SetActive(false);
        AdsManager ads = adsObject.AddComponent<AdsManager>();
        ads.androidID = "1234567";
        ads.androidAppId = "example-app";
        ads.androidBanner = "example-banner";
        ads.androidInterstitial = "example-interstitial";
        ads.androidRewardVideo = "example-rewarded-video";
        adsObject.SetActive(true);

        GameStateManager state = new GameObject("GameStateManager").AddComponent<GameStateManager>();
        state.levelCompletePanel = Panel("Level Complete Panel");
        state.videoFailedPanel = Panel("Video Failed Panel");

        GameObject ball = new GameObject("Ball") { tag = "Ball" };
        Rigidbody ballBody = ball.AddComponent<Rigidbody>();
        ball.AddComponent<BallController>();

        GameObject pedestrian = new GameObject("Pedestrian");
        pedestrian.AddComponent<Rigidbody>();
        Invector.v_AIMotor motor = pedestrian.AddComponent<Invector.v_AIMotor>();
        pedestrian.AddComponent<bl_MiniMapItem>();
        pedestrian.AddComponent<HumanDeath>().myaudiosoucre = pedestrian.AddComponent<AudioSource>();

        GameObject enemy = new GameObject("Enemy") { tag = "Enemy" };
        new GameObject("Enemies").AddComponent<EnemyScript>();

        GameObject fps = new GameObject("FPS");
        FPSDisplay fpsDisplay = fps.AddComponent<FPSDisplay>();
        fpsDisplay.fpsText = fps.AddComponent<Text>();

        // Holding Ball Race for 120 frames of 1/60 s rolls the ball for two seconds.
        Input.buttons.Add("Ball Race");
        for (int frame = 0; frame < 120; frame++)
        {
            Engine.Step(1f / 60f);
        }
        Input.buttons.Remove("Ball Race");

        // A hit by the Ball knocks the pedestrian down without the crash sound.
        pedestrian.SendMessage("OnCollisionEnter", new Collision(ball));

        int coinsBefore = PlayerPrefs.GetInt("Coins");
        Object.Destroy(enemy);
        // The level completes about one second after the last enemy is gone; if it never did, this
        // loop would not end.
        while (!state.levelCompletePanel.activeSelf)
        {
            Engine.Step(1f / 60f);
        }

        // Shown after the level is complete, so the doubled reward lands on top of the level's
        // coins.
        ads.ShowUnityRewardedVideoForDoubleReward();

        System.Console.WriteLine("Ball velocity: " + ballBody.velocity);
        System.Console.WriteLine("Pedestrian health: " + motor.currentHealth);
        System.Console.WriteLine("Coins: " + coinsBefore + " before the level, " + PlayerPrefs.GetInt("Coins") + " after it and the double reward");
        System.Console.WriteLine("FPS: " + fpsDisplay.fpsText.text);
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }
}
