/*
 * Exercises the player's combat, health bars, potions, camera look, dragging, laser and debug
 * overlay through simulated frames and input. Much of the state lives in static fields, such as
 * PlayerController's totals, isCollied and LosePower, or HealthPlus.healthNumbers, so tests set
 * these directly and read them back. Controller adds the attack buttons and the named hit and miss
 * clips that the combat tests rely on. The theory checks each of twelve health bar types against
 * one expected width at 60 health. Timings are checked in whole frames.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    static PlayerController Controller(PlayerHealth player)
    {
        PlayerController controller = player.gameObject.AddComponent<PlayerController>();
        controller.attack1 = Button(0.9f, 0.2f);
        controller.attack2 = Button(0.8f, 0.1f);
        controller.swordColide = new AudioClip { name = "colide" };
        controller.swordNotColide = new AudioClip { name = "miss" };
        return controller;
    }

    [Fact]
    public void AttacksOpenTheDamageWindowAndPlayTheirSounds()
    {
        // The three totals are stored before the start-up frame, which copies them into
        // PlayerController's static Score, redDaimond and blueDaimond.
        PlayerPrefs.SetInt("coin", 7);
        PlayerPrefs.SetInt("reddaimandText", 3);
        PlayerPrefs.SetInt("blueDaimondText", 2);
        PlayerController controller = Controller(Player());
        // attack01 keeps its default length while attack02 is set to 0.5. That is why attack02's
        // window closes between 13 and 15 frames, against 58 to 60 frames for attack01.
        controller.animation["attack02"].length = 0.5f;
        Engine.Frame();
        Assert.Equal(new[] { 7, 3, 2 }, new[] { PlayerController.Score, PlayerController.redDaimond, PlayerController.blueDaimond });

        // Cleared so that played[0] is the first attack's sound.
        controller.audio.played.Clear();
        // With isCollied false the swing plays the miss clip, and attack01 runs at double speed.
        Click(Centre(controller.attack1));
        Assert.Equal("attack01", Playing(controller.animation));
        Assert.Equal(2, controller.animation["attack01"].speed);
        Assert.Equal("miss", controller.audio.played[0].name);
        // LosePower, the damage window, is still open after 58 frames and closed by frame 60.
        Frames(58);
        Assert.True(PlayerController.LosePower);
        Frames(2);
        Assert.False(PlayerController.LosePower);

        // Setting isCollied before the swing switches the sound to the hit clip.
        PlayerController.isCollied = true;
        Click(Centre(controller.attack2));
        Assert.Equal("attack02", Playing(controller.animation));
        Assert.Equal("colide", controller.audio.played[1].name);
        Frames(13);
        Assert.True(PlayerController.LosePower);
        Frames(2);
        Assert.False(PlayerController.LosePower);

        // ON set to 1 mutes the swing sound at run time, so the played count stays at two.
        PlayerPrefs.SetInt("ON", 1);
        Click(Centre(controller.attack2));
        Assert.Equal(2, controller.audio.played.Count);
    }

    [Fact]
    public void SwordHitsHurtThePlayerUntilTheGameIsOver()
    {
        PlayerHealth health = Player();
        Controller(health);
        Engine.Frame();
        // One sword hit costs 5 health, taking 100 to 95, and shows blood with the gethit
        // animation. The next frame draws the 95/100 label.
        Hit(health, "sword");
        Assert.Equal(95, health.curHealth);
        Assert.True(health.blood.active);
        Assert.Equal("gethit", Playing(health.animation));
        Engine.Frame();
        Assert.True(Shows("95/100"));
        // The blood is gone within 12 further frames, and a "rock" hit does no damage.
        Frames(12);
        Assert.False(health.blood.active);
        Hit(health, "rock");
        Assert.Equal(95, health.curHealth);

        // At 5 health, one more sword hit reaches 0. That opens the game-over popup, plays die and
        // removes the PlayerController component.
        health.curHealth = 5;
        Hit(health, "sword");
        Engine.Frame();
        Assert.True(health.gameOverPopup.active);
        Assert.Equal("die", Playing(health.animation));
        Assert.Null(health.GetComponent("PlayerController"));
    }

    // Each bar at 60 of 100 health is 60% of its full width
    [Theory]
    [InlineData(typeof(PlayerHealth), 135)]
    [InlineData(typeof(EnemyHealth), 60)]
    [InlineData(typeof(EnemyHealth1), 60)]
    [InlineData(typeof(GuardHealth), 120)]
    [InlineData(typeof(SecondEnemyHealth), 60)]
    [InlineData(typeof(ThirdEnemyHealth), 60)]
    [InlineData(typeof(ThirdEnemyHealth1), 60)]
    [InlineData(typeof(ThirdEnemyHealth2), 60)]
    [InlineData(typeof(FourthEnemyHealth), 60)]
    [InlineData(typeof(BossHealth), 240)]
    [InlineData(typeof(SecondBossHealth1), 60)]
    [InlineData(typeof(ThirdBossHealth), 384)]
    public void HealthBarsFollowHealth(System.Type type, float width)
    {
        MainCamera(new Vector3(0, 2, -10));
        // dynamic lets one body set curHealth on each health type, and the first drawn rect's
        // width is compared to three decimals. At the 60% ratio, the full widths work out to 225
        // for the player, 100 for most enemies, 200 for the guard, 400 for BossHealth and 640 for
        // ThirdBossHealth.
        dynamic health = Actor("Actor", Vector3.zero).AddComponent(type);
        health.curHealth = 60;
        Engine.Frame();
        Assert.Equal(width, GUI.drawn[0].Key.width, 3);
    }

    [Fact]
    public void HealthBarsHideWhenDead()
    {
        PlayerHealth health = Player();
        // The player bar is still drawn at zero width when dead, while a boss at 0 health draws no
        // bar at all.
        health.curHealth = 0;
        Engine.Frame();
        Assert.Equal(0, GUI.drawn[0].Key.width);

        Engine.Clear();
        BossHealth boss = Actor("Boss", Vector3.zero).AddComponent<BossHealth>();
        boss.curHealth = 0;
        Engine.Frame();
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void PotionsArePickedUpAndHealAndTheHudFollowsTheTotals()
    {
        PlayerHealth health = Player();
        HealthPlus potion = new GameObject("Potion").AddComponent<HealthPlus>();
        // Entering a potion adds one to the static stock and destroys the potion, so the object
        // then compares false.
        Enter(potion, health.gameObject);
        Engine.Frame();
        Assert.Equal(1, HealthPlus.healthNumbers);
        Assert.False(potion);

        healthPlusUse use = health.gameObject.AddComponent<healthPlusUse>();
        use.healthUse = Button(0.1f, 0.9f);
        use.healthUseNumber = new GameObject("Number").AddComponent<GUIText>();
        // One use heals from 40 up to 100 and takes one potion from the stock. The label shows the
        // new stock on the next frame.
        health.curHealth = 40;
        Click(Centre(use.healthUse));
        Assert.Equal(100, health.curHealth);
        Assert.Equal(0, HealthPlus.healthNumbers);
        Engine.Frame();
        Assert.Equal("0", use.healthUseNumber.text);

        // The HUD writes the static totals into its three texts and saves them under the same
        // preference keys that the controller loads at start-up.
        coinsAnddaimond hud = new GameObject("HUD").AddComponent<coinsAnddaimond>();
        hud.coinText = hud.gameObject.AddComponent<GUIText>();
        hud.reddaimandText = hud.gameObject.AddComponent<GUIText>();
        hud.blueDaimondText = hud.gameObject.AddComponent<GUIText>();
        PlayerController.Score = 12;
        PlayerController.redDaimond = 4;
        PlayerController.blueDaimond = 1;
        Engine.Frame();
        Assert.Equal(new[] { "12", "4", "1" }, new[] { hud.coinText.text, hud.reddaimandText.text, hud.blueDaimondText.text });
        Assert.Equal(new[] { 12, 4, 1 }, new[] { PlayerPrefs.GetInt("coin"), PlayerPrefs.GetInt("reddaimandText"), PlayerPrefs.GetInt("blueDaimondText") });
    }

    [Fact]
    public void PotionsAreCappedAndNeedHurtHealthAndStock()
    {
        PlayerHealth health = Player();
        // Six pickups leave the stock at 5, which is the cap.
        for (int i = 0; i < 6; i++)
            Enter(new GameObject("Potion").AddComponent<HealthPlus>(), health.gameObject);
        Assert.Equal(5, HealthPlus.healthNumbers);

        healthPlusUse use = health.gameObject.AddComponent<healthPlusUse>();
        use.healthUse = Button(0.1f, 0.9f);
        use.healthUseNumber = new GameObject("Number").AddComponent<GUIText>();
        // At full health the button neither heals nor spends a potion.
        Click(Centre(use.healthUse));
        Assert.Equal(100, health.curHealth);
        Assert.Equal(5, HealthPlus.healthNumbers);

        // With the stock emptied, a hurt health of 50 stays where it is.
        HealthPlus.healthNumbers = 0;
        health.curHealth = 50;
        Click(Centre(use.healthUse));
        Assert.Equal(50, health.curHealth);
    }

    /// <summary>
    /// Adds the look component with the chosen axes, runs start-up and returns the transform whose
    /// local angles the drags change.
    /// </summary>
    static Transform Look(RotationAxes axes)
    {
        Rotation rotation = new GameObject("Camera").AddComponent<Rotation>();
        rotation.axes = axes;
        Engine.Frame();
        return rotation.transform;
    }

    /// <summary>
    /// Each frame carries two touches: a stationary one at x 100 and a moving one at x that carries
    /// the delta.
    /// </summary>
    static void Drag(float x, Vector2 delta)
    {
        Input.touches = new[] {
            new UnityEngine.Touch { position = new Vector2(100, 400), phase = TouchPhase.Stationary },
            new UnityEngine.Touch { position = new Vector2(x, 400), deltaPosition = delta, phase = TouchPhase.Moved } };
        Engine.Frame();
    }

    [Fact]
    public void DragsOnTheRightTurnTheViewWithinThePitchLimits()
    {
        Transform view = Look(RotationAxes.MouseXAndY);
        // With both axes, yaw gains 0.15 degrees per pixel, so 10 pixels give 1.5.
        Drag(1000, new Vector2(10, 0));
        Assert.Equal(1.5f, view.localEulerAngles.y, 3);
        // A 10000-pixel vertical delta is clamped at pitch 300, which is -60 degrees.
        Drag(1000, new Vector2(0, 10000));
        Assert.Equal(300, view.localEulerAngles.x, 3);
        // A drag at x 100, beside the stationary touch, is ignored, so both angles keep their
        // values.
        Drag(100, new Vector2(10, -10000));
        Assert.Equal(300, view.localEulerAngles.x, 3);
        Assert.Equal(1.5f, view.localEulerAngles.y, 3);

        Engine.Clear();
        // With MouseX only, yaw gains 9 degrees per pixel, so 2 pixels give 18.
        view = Look(RotationAxes.MouseX);
        Drag(1000, new Vector2(2, 0));
        Assert.Equal(18, view.localEulerAngles.y, 3);
    }

    [Fact]
    public void TouchDragMovesTheObjectAlongXAndReleasesIt()
    {
        MainCamera(new Vector3(0, 0, -10));
        GameObject ball = new GameObject("Ball");
        // Components are added while the ball is inactive, so all of them are in place when it is
        // made active.
        ball.active = false;
        ball.AddComponent<SphereCollider>();
        ball.AddComponent<Rigidbody>().isKinematic = true;
        ball.AddComponent<TouchDrag>().obj = ball;
        ball.active = true;
        Camera camera = Camera.main;

        // Touches are given at the screen points of world positions, so the expected movement
        // reads in world units.
        Touch(camera.WorldToScreenPoint(Vector3.zero), TouchPhase.Began);
        Touch(camera.WorldToScreenPoint(new Vector3(2, 3, 0)), TouchPhase.Moved);
        // Dragging toward (2, 3, 0) moves the ball to x 2 while y stays 0, so the drag moves it
        // along x only.
        Assert.Equal(2, ball.transform.position.x, 3);
        Assert.Equal(0, ball.transform.position.y);
        // Releasing drops kinematic mode, and later moves no longer drag the ball.
        Touch(camera.WorldToScreenPoint(new Vector3(2, 3, 0)), TouchPhase.Ended);
        Assert.False(ball.rigidbody.isKinematic);
        Touch(camera.WorldToScreenPoint(new Vector3(-2, 0, 0)), TouchPhase.Moved);
        Assert.Equal(2, ball.transform.position.x, 3);

        // An object with none of the ball's components leaves its TouchDrag disabled.
        TouchDrag idle = new GameObject("Nothing").AddComponent<TouchDrag>();
        Assert.False(idle.enabled);
    }

    [Fact]
    public void LaserRunsToTheHitWhileTheMouseIsHeld()
    {
        MainCamera(new Vector3(0, 0, -10));
        new GameObject("Target").AddComponent<SphereCollider>();
        laserLight laser = new GameObject("Laser").AddComponent<laserLight>();
        laser.transform.position = new Vector3(0, -1, -5);
        // The LineRenderer is fetched without being added, so it comes along with laserLight.
        LineRenderer line = (LineRenderer)laser.GetComponent(typeof(LineRenderer));
        Input.mousePosition = Camera.main.WorldToScreenPoint(Vector3.zero);
        Input.mouseHeld = true;
        // While the mouse is held over the target, the line runs from the laser's y of -1 to an
        // end at z -1.5.
        Engine.Frame();
        Assert.True(line.enabled);
        Assert.Equal(-1, line.positions[0].y);
        Assert.Equal(-1.5f, line.positions[1].z, 3);
        // Moving off the target hides the line even while the button is held, and releasing the
        // button hides it too.
        Input.mousePosition = Vector3.zero;
        Engine.Frame();
        Assert.False(line.enabled);
        Input.mousePosition = Camera.main.WorldToScreenPoint(Vector3.zero);
        Engine.Frame();
        Input.mouseHeld = false;
        Engine.Frame();
        Assert.False(line.enabled);
    }

    [Fact]
    public void FireButtonPlaysOneOfItsClips()
    {
        GameObject hero = Actor("Hero", Vector3.zero, "idle", "fire");
        guiHUD hud = hero.AddComponent<guiHUD>();
        hud.fireButton = Button(0.9f, 0.1f);
        hud.animationsclip = new[] { new AnimationClip { name = "fire" } };
        // A touch away from the fire button plays nothing, while a touch on it plays the single
        // clip in animationsclip.
        Touch(new Vector2(100, 100), TouchPhase.Began);
        Assert.Null(Playing(hud.animation));
        Touch(Centre(hud.fireButton), TouchPhase.Began);
        Assert.Equal("fire", Playing(hud.animation));
    }

    [Fact]
    public void AnimationOverlayShowsTheDominantStateInTheEditorOnly()
    {
        Application.isEditor = true;
        GameObject hero = Actor("Hero", Vector3.zero, "idle", "run");
        // Velocity (3, -4, 4) reads as speed 5, the length of (3, 4) across x and z, so the
        // vertical part is left out.
        hero.AddComponent<CharacterController>().velocity = new Vector3(3, -4, 4);
        AnimationDebug overlay = hero.AddComponent<AnimationDebug>();
        ((AnimationController)hero.GetComponent("AnimationController")).animationTarget = overlay.animation;
        overlay.animation.Play("run");
        Engine.Frame();
        Assert.Contains("Speed: 5.000\nAnimation: run\n  * weight 1.00", GUI.drawn[0].Value);

        // Outside the editor, a new overlay destroys itself at start-up, while the one already
        // running stays.
        Application.isEditor = false;
        AnimationDebug removed = Actor("Other", Vector3.zero).AddComponent<AnimationDebug>();
        Engine.Frame();
        Assert.False(removed);
        Assert.True(overlay);
    }
}
