using System;
using UnityEngine;
using Xunit;

public class BossTests : GameTest
{
    /// <summary>
    /// Places a boss on the z axis at the given distance from the player at the origin, with every
    /// clip the three AIs play. Fields are set through dynamic, so a missing field fails at run
    /// time, not at compile time.
    /// </summary>
    static GameObject Boss(Type ai, float distance, int moveSpeed)
    {
        GameObject boss = Actor("Boss", new Vector3(0, 0, distance), "casting", "walk", "idle", "attack01", "attack double", "die02");
        dynamic script = boss.AddComponent(ai);
        script.moveSpeed = moveSpeed;
        script.rotationSpeed = 10;
        // animationsclip gets a single clip, attack01, which matches the first and third rows of
        // the attack theory.
        script.animationsclip = new[] { new AnimationClip { name = "attack01" } };
        return boss;
    }

    [Theory]
    [InlineData(typeof(BossEnemy), "attack01")]
    [InlineData(typeof(SecondBossAI), "attack double")]
    [InlineData(typeof(ThirdBossEnemy), "attack01")]
    public void BossesCloseInAndAttack(Type ai, string clip)
    {
        Player();
        GameObject boss = Boss(ai, 5, 3);
        dynamic script = boss.GetComponent(ai);
        // Up to 300 frames are allowed for the boss to come from 5 units into range; the loop
        // stops as soon as attack is set.
        for (int i = 0; i < 300 && !script.attack; i++)
            Engine.Frame();
        Assert.True(script.attack);
        Assert.InRange((float)script.distance, 0, 1);
        bool attacked = false;
        // The frame advances in the loop's increment, after each check, so the first check sees
        // the state left by the approach loop; up to 420 frames are given for the attack clip to
        // reach full weight.
        for (int i = 0; i < 7 * 60 && !attacked; i++, Engine.Frame())
            attacked = Playing(boss) == clip;
        Assert.True(attacked);
        // BossEnemy leaves the player's flag alone; the others keep it up while they attack.
        Assert.Equal(ai == typeof(BossEnemy), FramesLowered(() => PlayerHealth.losePower, 150) > 10);
    }

    [Theory]
    [InlineData(typeof(BossEnemy))]
    [InlineData(typeof(SecondBossAI))]
    [InlineData(typeof(ThirdBossEnemy))]
    public void BetweenOneAndTwoUnitsTheLastStateHolds(Type ai)
    {
        Player();
        // moveSpeed 0 keeps the boss wherever the test puts it, so only the distance decides the
        // state.
        GameObject boss = Boss(ai, 1.5f, 0);
        dynamic script = boss.GetComponent(ai);
        Frames(2);
        Assert.False(script.move || script.attack);
        // From 3 units the boss moves, and back at 1.5 it keeps moving; from 1 unit it attacks,
        // and back at 1.5 it keeps attacking.
        boss.transform.position = new Vector3(0, 0, 3);
        Engine.Frame();
        boss.transform.position = new Vector3(0, 0, 1.5f);
        Engine.Frame();
        Assert.True(script.move && !script.attack);
        boss.transform.position = new Vector3(0, 0, 1);
        Engine.Frame();
        boss.transform.position = new Vector3(0, 0, 1.5f);
        Engine.Frame();
        Assert.True(script.attack && !script.move);
    }

    // The health script, the AI it removes, health lost a hit, LevelClear before and after
    [Theory]
    [InlineData(typeof(BossHealth), "BossEnemy", 5, 0, 1)]
    [InlineData(typeof(SecondBossHealth), "SecondBossAI", 5, 3, 3)]
    [InlineData(typeof(ThirdBossHealth), "ThirdBossEnemy", 1, 2, 3)]
    public void BossDiesOnceRewardsAndBringsUpTheWinPopup(Type type, string ai, int damage, int saved, int levelClear)
    {
        // The rows expect LevelClear to go from 0 to 1, stay at 3, and go from 2 to 3.
        PlayerPrefs.SetInt("LevelClear", saved);
        MainCamera(new Vector3(0, 2, -10));
        GameObject boss = Actor("Boss", Vector3.zero, "idle", "die02");
        ((Behaviour)boss.AddComponent(typeof(PlayerHealth).Assembly.GetType(ai))).enabled = false;
        dynamic health = boss.AddComponent(type);
        health.winpop = new GameObject("Win");
        health.winpop.active = false;
        Engine.Frame();

        // Without PlayerController.LosePower the sword hit takes nothing; once it is set, one hit
        // takes 5 from the first two bosses and 1 from the third, and pays nothing yet.
        Hit(boss.transform, "playersword");
        Assert.Equal(100, health.curHealth);
        PlayerController.LosePower = true;
        Hit(boss.transform, "playersword");
        Engine.Frame();
        Assert.Equal(100 - damage, health.curHealth);
        Assert.Equal(saved, PlayerPrefs.GetInt("LevelClear"));
        Assert.Equal(0, PlayerController.Score);

        // From 95 that is 19 more hits; from 99 it is 99 more.
        while (health.curHealth > 0)
            Hit(boss.transform, "playersword");
        Frames(2);
        Assert.Null(boss.GetComponent(ai));
        Assert.Equal("die02", Playing(boss));
        Assert.Equal(levelClear, PlayerPrefs.GetInt("LevelClear"));
        // The popup must stay hidden for 300 - 10 frames after death and be shown within 20 frames
        // after that.
        Frames(5 * 60 - 10);
        Assert.False(health.winpop.active);
        Frames(20);
        Assert.True(health.winpop.active);
        Assert.Null(boss.GetComponent(type.Name));
        // Checked only at the end, the reward of 100, 5 and 3 shows it was paid once.
        Assert.Equal(new[] { 100, 5, 3 }, new[] { PlayerController.Score, PlayerController.redDaimond, PlayerController.blueDaimond });
    }

    [Fact]
    public void SecondBossGuardOpensTheGateAndPaysOnce()
    {
        MainCamera(new Vector3(0, 2, -10));
        GameObject boss = Actor("Boss", Vector3.zero, "die02");
        SecondBossHealth1 health = boss.AddComponent<SecondBossHealth1>();
        // Health starts at 5 so that one damaging hit ends the guard.
        health.curHealth = 5;
        PlayerController.LosePower = true;
        Hit(health, "playersword");
        Frames(60);
        Assert.True(SecondBossHealth1.destroyGate);
        Assert.Equal("die02", Playing(boss));
        Assert.Equal(new[] { 100, 5, 3 }, new[] { PlayerController.Score, PlayerController.redDaimond, PlayerController.blueDaimond });
        // After 130 frames the script has removed itself and the score is still 100, so it paid
        // once.
        Frames(70);
        Assert.Null(boss.GetComponent("SecondBossHealth1"));
        Assert.Equal(100, PlayerController.Score);
    }
}
