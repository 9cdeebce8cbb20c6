/*
 * Tests game components by building each scene from new objects, stepping frames with Engine.Step,
 * sending contact messages through Send, and checking panels, velocities, health, text and the
 * coin count read from PlayerPrefs. SceneTest's constructor clears the engine and resets the
 * singletons before every test, so no object or coin change carries over between tests. Input and
 * Screen values set in a test apply only until the next test starts.
 */
using Invector;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void LevelCompletedAddsItsRewardAndShowsThePanelAndTheRewardDoubles()
    {
        // Level gives a manager whose complete and video-failed panels both start inactive.
        GameStateManager state = Level();
        int before = Coins;
        state.LevelCompleted();
        Assert.True(state.levelCompletePanel.activeSelf);
        state.DoubleTheReward();
        // Completing the level and then doubling must add exactly 200 coins together, with no
        // frame stepped in between.
        Assert.Equal(before + 200, Coins);
        state.RewardedVideoFailed();
        Assert.True(state.videoFailedPanel.activeSelf);
    }

    [Fact]
    public void MenusGrantTheirCoinsOrShowTheirVideoFailedPanels()
    {
        // Screens sets the three menus to grant 4, 5 and 6 coins, so the three yes calls must add
        // 4 + 5 + 6 = 15.
        GameObject[] failedPanels = Screens();
        MainMenu menu = UnityEngine.Object.FindObjectOfType<MainMenu>();
        CarSelect car = UnityEngine.Object.FindObjectOfType<CarSelect>();
        LevelSelect levels = UnityEngine.Object.FindObjectOfType<LevelSelect>();
        int before = Coins;
        menu.YesMainMenuReward();
        car.YesCharacterSelectionReward();
        levels.YesLevelSelectReward();
        Assert.Equal(before + 15, Coins);
        car.NoCharacterSelectionReward();
        menu.NoMainMenuReward();
        levels.NoLevelSelectReward();
        // Index 0 is the level's own failed panel, which no menu call here should touch, so only
        // the three menu panels are checked.
        Assert.All(failedPanels[1..], panel => Assert.True(panel.activeSelf));
    }

    /// <summary>The camera is turned to look along x, so its right is -z.</summary>
    static Rigidbody Ball()
    {
        Camera camera = new GameObject("Camera").AddComponent<Camera>();
        camera.transform.forward = Vector3.right;
        camera.transform.right = -Vector3.forward;
        // The ball object itself is tagged, not its Rigidbody, whose velocity the tests read.
        GameObject ball = new GameObject("Ball") { tag = "Ball" };
        ball.AddComponent<BallController>();
        return ball.AddComponent<Rigidbody>();
    }

    [Fact]
    public void BallRollsAlongTheCameraWhileRaceIsHeld()
    {
        Rigidbody ball = Ball();
        Input.buttons.Add("Ball Race");
        Engine.Step(0.5f);
        // Race alone gives 5 along +x, which is the camera's forward and not the world's, since
        // Ball turned the camera.
        Assert.Equal(new Vector3(5, 0, 0), ball.velocity);
    }

    [Theory]
    [InlineData(1f, 1f, -5f)]
    [InlineData(1f, -1f, 5f)]
    [InlineData(0f, 1f, 0f)]
    public void BallSteersAlongTheCameraRightOnlyWhileDriven(float vertical, float ballX, float z)
    {
        // The camera's right is -z, so Ball X of 1 gives z of -5 and -1 gives +5, and with
        // Vertical at 0 Ball X moves nothing.
        Rigidbody ball = Ball();
        Input.axes["Vertical"] = vertical;
        Input.axes["Ball X"] = ballX;
        Engine.Step(0.5f);
        Assert.Equal(new Vector3(0, 0, z), ball.velocity);
    }

    [Fact]
    public void BallBrakePushesBackAgainstTheVelocity()
    {
        Rigidbody ball = Ball();
        ball.velocity = new Vector3(0, 0, 8);
        Input.axes["Ball Brake"] = 1;
        Engine.Step(0.125f);
        // The brake takes 5 off the 8 on z within an eighth of a second, leaving 3 in the same
        // direction.
        Assert.Equal(new Vector3(0, 0, 3), ball.velocity);
    }

    [Fact]
    public void BallImpulseComesAtMostOnceInThreeSeconds()
    {
        Rigidbody ball = Ball();
        Input.axes["Ball Impulse"] = 1;
        // Six half-second steps span three seconds, and only one impulse of 50 may land in them.
        for (int frame = 0; frame < 6; frame++)
            Engine.Step(0.5f);
        Assert.Equal(new Vector3(50, 0, 0), ball.velocity);
        // The seventh step, three seconds after the first, allows the second impulse, which brings
        // the total to 100.
        Engine.Step(0.5f);
        Assert.Equal(new Vector3(100, 0, 0), ball.velocity);
    }

    [Fact]
    public void LevelCompletesOnceOneSecondAfterTheLastEnemyIsGone()
    {
        GameStateManager state = Level();
        GameObject enemy = new GameObject("Enemy") { tag = "Enemy" };
        new GameObject("Enemies").AddComponent<EnemyScript>();
        int before = Coins;
        Engine.Step(0.5f);
        UnityEngine.Object.Destroy(enemy);
        // The panel is still off two steps after the destroy, a second of frames, and shows on the
        // third.
        Engine.Step(0.5f);
        Engine.Step(0.5f);
        Assert.False(state.levelCompletePanel.activeSelf);
        Engine.Step(0.5f);
        Assert.True(state.levelCompletePanel.activeSelf);
        // Two more seconds with no enemies must still grant only one reward of 100.
        Engine.Step(2f);
        Assert.Equal(before + 100, Coins);
    }

    /// <summary>
    /// Places a pedestrian 100 units along z with the components HumanDeath acts on, and gives it
    /// an audio source so the test can check whether a sound started.
    /// </summary>
    static HumanDeath Pedestrian()
    {
        GameObject pedestrian = new GameObject("Pedestrian");
        pedestrian.transform.position = new Vector3(0f, 0f, 100f);
        pedestrian.AddComponent<Rigidbody>();
        pedestrian.AddComponent<v_AIMotor>();
        pedestrian.AddComponent<bl_MiniMapItem>();
        HumanDeath death = pedestrian.AddComponent<HumanDeath>();
        death.myaudiosoucre = pedestrian.AddComponent<AudioSource>();
        return death;
    }

    [Theory]
    [InlineData("OnCollisionEnter", "Ball", false)]
    [InlineData("OnCollisionEnter", "Motorcycle", false)]
    [InlineData("OnCollisionEnter", "Vehicle", true)]
    [InlineData("OnTriggerEnter", "CarTraffic", false)]
    public void PedestrianIsKnockedDownByItsFirstHitOnly(string message, string tag, bool sound)
    {
        HumanDeath pedestrian = Pedestrian();
        // The pedestrian gets one frame before any contact reaches it.
        Engine.Step(0.5f);
        Send(pedestrian.gameObject, message, tag);
        Vector3 pushed = pedestrian.GetComponent<Rigidbody>().velocity;
        // This second hit is a Vehicle collision in every case, so a playing sound can only come
        // from the first hit.
        Send(pedestrian.gameObject, "OnCollisionEnter", "Vehicle");
        Assert.Equal(0f, pedestrian.GetComponent<v_AIMotor>().currentHealth);
        Assert.True(pedestrian.GetComponent<bl_MiniMapItem>().iconRemoved);
        Assert.NotEqual(default, pushed);
        // The push from the first hit must be left unchanged by the second.
        Assert.Equal(pushed, pedestrian.GetComponent<Rigidbody>().velocity);
        Assert.Equal(sound, pedestrian.myaudiosoucre.isPlaying);
    }

    [Fact]
    public void PedestriansIgnoreOtherHitsAndAllFallToF()
    {
        HumanDeath first = Pedestrian(), second = Pedestrian();
        Engine.Step(0.5f);
        // A CarTraffic collision and a Vehicle trigger are the reverse pairings of the ones that
        // knock down, and both must leave health at 100.
        Send(first.gameObject, "OnCollisionEnter", "CarTraffic");
        Send(first.gameObject, "OnTriggerEnter", "Vehicle");
        Assert.Equal(100f, first.GetComponent<v_AIMotor>().currentHealth);
        // F on the next frame brings down both pedestrians, including the one that was never hit.
        Input.keysDown.Add(KeyCode.F);
        Engine.Step(0.5f);
        Assert.Equal(0f, first.GetComponent<v_AIMotor>().currentHealth);
        Assert.Equal(0f, second.GetComponent<v_AIMotor>().currentHealth);
    }

    [Fact]
    public void PlayerSwapsTheTargetsEachTimeAndACarCompletesTheLevelOnce()
    {
        GameStateManager state = Level();
        GameObject trigger = new GameObject("Trigger");
        bl_MiniMapItem icon = trigger.AddComponent<bl_MiniMapItem>();
        OnTriger_S1 snatch = trigger.AddComponent<OnTriger_S1>();
        snatch.target1 = new GameObject("Target 1");
        snatch.target2 = Panel();
        int before = Coins;
        Engine.Step(0.5f);
        // Reactivating target1 and hiding target2 before each of two entries checks that every
        // player entry swaps them, not just the first.
        for (int time = 0; time < 2; time++)
        {
            snatch.target1.SetActive(true);
            snatch.target2.SetActive(false);
            Send(trigger, "OnTriggerEnter", "Player");
            Assert.False(snatch.target1.activeSelf);
            Assert.True(snatch.target2.activeSelf);
        }
        Send(trigger, "OnTriggerEnter", "Car");
        // Two Car entries must still give one completion and one reward of 100.
        Send(trigger, "OnTriggerEnter", "Car");
        Assert.True(icon.iconRemoved);
        Engine.Step(0.5f);
        Assert.False(state.levelCompletePanel.activeSelf);
        Engine.Step(0.5f);
        Assert.True(state.levelCompletePanel.activeSelf);
        Engine.Step(2f);
        Assert.Equal(before + 100, Coins);
    }

    [Fact]
    public void BombButtonShowsWhileAPlayerIsInside()
    {
        GameObject zone = new GameObject("Zone");
        On_ColliderEnter bomb = zone.AddComponent<On_ColliderEnter>();
        bomb.bombbtn = Panel();
        Send(zone, "OnTriggerEnter", "Enemy");
        Assert.False(bomb.bombbtn.activeSelf);
        Send(zone, "OnTriggerEnter", "Player");
        // An enemy leaving while the player is inside must not hide the button.
        Send(zone, "OnTriggerExit", "Enemy");
        Assert.True(bomb.bombbtn.activeSelf);
        Send(zone, "OnTriggerExit", "Player");
        Assert.False(bomb.bombbtn.activeSelf);
    }

    [Fact]
    public void FpsDisplayWritesAndDrawsTheSmoothedFrameTime()
    {
        // Screen height is fixed so the expected rect height and font size of 20 have a known
        // base.
        Screen.height = 1000;
        GameObject fps = new GameObject("FPS");
        FPSDisplay display = fps.AddComponent<FPSDisplay>();
        display.fpsText = fps.AddComponent<Text>();
        Engine.Step(0.1f);
        // The text shows 10.0 ms, not the 100 ms of the step, because the frame time is smoothed
        // from its start.
        Assert.Equal("10.0 ms (100 fps)", display.fpsText.text);
        Assert.Equal("10.0 ms (100 fps)", GUI.lastText);
        Assert.Equal(new Rect(0, 0, Screen.width, 20), GUI.lastRect);
        Assert.Equal(20, GUI.lastStyle.fontSize);
        Assert.Equal(TextAnchor.UpperLeft, GUI.lastStyle.alignment);
        Assert.Equal(new Color(0f, 0f, 0.5f, 1f), GUI.lastStyle.normal.textColor);
    }

    [Fact]
    public void HiddenItemGetsNoFramesOrMessages()
    {
        GameObject item = new GameObject("Item");
        FPSDisplay display = item.AddComponent<FPSDisplay>();
        display.fpsText = item.AddComponent<Text>();
        On_ColliderEnter zone = item.AddComponent<On_ColliderEnter>();
        zone.bombbtn = Panel();
        // Hide deactivates the object, so the step and the trigger below must reach none of its
        // components: the text stays null and the button stays hidden.
        item.AddComponent<HideItem>().Hide();
        Engine.Step(0.1f);
        Send(item, "OnTriggerEnter", "Player");
        Assert.False(item.activeSelf);
        Assert.Null(display.fpsText.text);
        Assert.False(zone.bombbtn.activeSelf);
    }
}
