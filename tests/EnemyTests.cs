using System;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    [Theory]
    [InlineData(typeof(EnemyAI))]
    [InlineData(typeof(SecondEnemyAI))]
    [InlineData(typeof(ThirdEnemyAI))]
    [InlineData(typeof(FourthEnemyAI))]
    [InlineData(typeof(GuardEnemy))]
    public void EnemiesCloseInAttackAndStopWhenThePlayerIsDead(Type type)
    {
        PlayerHealth player = Player();
        player.gameObject.AddComponent<PlayerController>();
        GameObject enemy = Actor("Enemy", new Vector3(0, 0, 5), "idle", "run", "attack double");
        dynamic ai = enemy.AddComponent(type);
        ai.moveSpeed = 3;
        ai.rotationSpeed = 10;
        ai.target = player.transform;
        // Two frames in, while the enemy is still 5 units away, the player's losePower flag is
        // down.
        Frames(2);
        Assert.False(PlayerHealth.losePower);
        for (int i = 0; i < 300 && !ai.attack; i++)
            Engine.Frame();
        // One more frame runs after attack is set before the clip is checked.
        Engine.Frame();
        Assert.True(ai.attack);
        // The attack range here is up to 2 units, wider than the bosses' 1.
        Assert.InRange((float)ai.distance, 0, 2);
        Assert.Equal("attack double", Playing(enemy));
        // Over the next 150 frames losePower may be down in at most 5 of them: an attacking enemy
        // keeps the player's flag up.
        Assert.InRange(FramesLowered(() => PlayerHealth.losePower, 150), 0, 5);

        // One frame with the player's health at 0 must end the attack and send the enemy back to
        // idle.
        player.curHealth = 0;
        Engine.Frame();
        Assert.False(ai.attack);
        Assert.Equal("idle", Playing(enemy));
    }

    [Fact]
    public void KingWalksUpAttacksAndCelebratesTheDeadPlayer()
    {
        // The king is given no target and has to find the player tagged Player itself.
        PlayerHealth player = Player();
        GameObject king = Actor("King", new Vector3(0, 0, 5), "idle", "walk", "attack01", "celebrate");
        KingAI ai = king.AddComponent<KingAI>();
        ai.moveSpeed = 3;
        for (int i = 0; i < 300 && !ai.attack; i++)
            Engine.Frame();
        Engine.Frame();
        Assert.True(ai.attack);
        Assert.Equal("attack01", Playing(king));
        // The king raises its own static KingAI.LosePower rather than the player's flag, and
        // celebrates instead of idling once the player dies.
        Assert.InRange(FramesLowered(() => KingAI.LosePower, 150), 0, 5);
        player.curHealth = 0;
        Engine.Frame();
        Assert.False(ai.attack);
        Assert.Equal("celebrate", Playing(king));
    }

    [Fact]
    public void EaiTurnsToFaceThePlayerAndClosesInWithinAttackRange()
    {
        PlayerHealth player = Player();
        EAI ai = new GameObject("Eai").AddComponent<EAI>();
        ai.transform.position = new Vector3(12, 0, 0);
        ai.target = player.transform;
        // After 120 frames at 12 units, EAI faces the origin (a y rotation of 270 degrees points
        // along -x) but has not moved, since 12 is beyond its closing range.
        Frames(120);
        Assert.Equal(270, ai.transform.rotation.eulerAngles.y, 1);
        Assert.Equal(12, ai.transform.position.x);
        // From 5 units it walks in and is expected to stop at x 2.5 within 30 frames.
        ai.transform.position = new Vector3(5, 0, 0);
        Frames(30);
        Assert.Equal(2.5, ai.transform.position.x, 2);
    }

    // type, its AI, hits from 100, score, counted by general, seconds until the object goes (0: it stays)
    [Theory]
    [InlineData(typeof(EnemyHealth), "EnemyAI", 2, 5, true, 5)]
    [InlineData(typeof(EnemyHealth1), "EnemyAI", 2, 5, true, 5)]
    [InlineData(typeof(SecondEnemyHealth), "SecondEnemyAI", 20, 5, true, 0)]
    [InlineData(typeof(ThirdEnemyHealth), "ThirdEnemyAI", 20, 5, false, 5)]
    [InlineData(typeof(ThirdEnemyHealth1), "ThirdEnemyAI", 10, 5, false, 5)]
    [InlineData(typeof(ThirdEnemyHealth2), "ThirdEnemyAI", 20, 5, false, 5)]
    [InlineData(typeof(FourthEnemyHealth), "FourthEnemyAI", 20, 1, true, 5)]
    [InlineData(typeof(GuardHealth), "GuardEnemy", 10, 0, false, 0)]
    public void SwordHitsKillAnEnemyThatScoresOnce(Type type, string ai, int hits, int score, bool counted, int removedAfter)
    {
        MainCamera(new Vector3(0, 2, -10));
        GameObject enemy = Actor("Enemy", new Vector3(0, 0, 5), "hit", "die02");
        ((Behaviour)enemy.AddComponent(typeof(PlayerHealth).Assembly.GetType(ai))).enabled = false;
        dynamic health = enemy.AddComponent(type);
        GameObject prefab = Engine.Prefab("Drop");
        // The spare prefab fills door or keys only when the health type declares that public
        // field.
        if (type.GetField("door") != null)
            health.door = prefab;
        if (type.GetField("keys") != null)
            health.keys = prefab;
        Engine.Frame();

        // This first hit takes nothing because LosePower is still false.
        Hit(enemy.transform, "playersword");
        Assert.Equal(100, health.curHealth);
        PlayerController.LosePower = true;
        // i runs from 1 to hits - 1, so hits - 1 damaging hits land here and the last at the next
        // Hit; with 20 hits that is 5 health a hit from 100.
        for (int i = 1; i < hits; i++)
            Hit(enemy.transform, "playersword");
        Engine.Frame();
        Assert.NotEqual("die02", Playing(enemy));
        Assert.NotNull(enemy.GetComponent(ai));
        Hit(enemy.transform, "playersword");
        Assert.True(health.curHealth <= 0);
        // The frame after death must print no exception; Console captures what is written while it
        // runs.
        Assert.DoesNotContain("Exception", Console(() => Engine.Frame()));
        Frames(2);
        Assert.Equal("die02", Playing(enemy));
        Assert.Null(enemy.GetComponent(ai));
        Assert.Null(enemy.GetComponent(type.Name));
        Assert.Equal(score, PlayerController.Score);
        // general.count goes up by 1 only for the rows marked counted.
        Assert.Equal(counted ? 1 : 0, general.count);
        // A body with a time must last until 10 frames before it and be gone 20 frames later; with
        // 0 it must still be there after 600 frames and after 20 more.
        Frames(removedAfter == 0 ? 600 : removedAfter * 60 - 10);
        Assert.True(enemy);
        Frames(20);
        Assert.Equal(removedAfter == 0, (bool)enemy);
        // The unchanged score shows the death scored once.
        Assert.Equal(score, PlayerController.Score);
    }

    [Fact]
    public void EnemyDeathsSetTheirFlagsAndDoors()
    {
        MainCamera(new Vector3(0, 2, -10));
        GameObject door = Engine.Prefab("Door");
        door.tag = "newdoor";
        GameObject wooddoor = new GameObject("Wood door");
        wooddoor.tag = "wooddoor";
        // One frame after its health is set to 0, ThirdEnemyHealth sets destroy and spidiCreate,
        // removes the wooddoor object and leaves a newdoor object.
        ThirdEnemyHealth third = Actor("Third", Vector3.zero, "die02").AddComponent<ThirdEnemyHealth>();
        third.door = door;
        third.curHealth = 0;
        Engine.Frame();
        Assert.True(ThirdEnemyHealth.destroy && ThirdEnemyHealth.spidiCreate);
        Assert.False(wooddoor);
        Assert.NotNull(GameObject.FindWithTag("newdoor"));

        GameObject loha = new GameObject("Iron door");
        loha.tag = "loha";
        ThirdEnemyHealth2 second = Actor("Third2", Vector3.zero, "die02").AddComponent<ThirdEnemyHealth2>();
        second.door = door;
        second.curHealth = 0;
        ThirdEnemyHealth1 first = Actor("Third1", Vector3.zero, "die02").AddComponent<ThirdEnemyHealth1>();
        first.door = door;
        first.curHealth = 0;
        FourthEnemyHealth fourth = Actor("Fourth", Vector3.zero, "die02").AddComponent<FourthEnemyHealth>();
        fourth.door = door;
        fourth.curHealth = 0;
        Actor("Enemy1", Vector3.zero, "die02").AddComponent<EnemyHealth1>().curHealth = 0;
        Engine.Frame();
        // The second batch must remove the loha object and set its flags; EnemyHealth1 sets
        // destroyGate without a door. Four newdoor objects match the four enemies given the door
        // in this test.
        Assert.False(loha);
        Assert.True(ThirdEnemyHealth2.spidiCreate && ThirdEnemyHealth1.spidiCreate);
        Assert.True(FourthEnemyHealth.destroyGate && EnemyHealth1.destroyGate);
        Assert.Equal(4, Tagged("newdoor"));

        GameObject keys = Engine.Prefab("Keys");
        GuardHealth guard = Actor("Guard", new Vector3(3, 0, 4), "die02").AddComponent<GuardHealth>();
        guard.keys = keys;
        keys.tag = "keys";
        guard.curHealth = 0;
        Frames(2);
        // The one keys object must sit where the guard died; positions are compared in their
        // printed form.
        Assert.Equal(new Vector3(3, 0, 4).ToString(), GameObject.FindWithTag("keys").transform.position.ToString());
        Assert.Equal(1, Tagged("keys"));
    }

    [Fact]
    public void KingLosesFiveAHitAndDiesAtZero()
    {
        MainCamera(new Vector3(0, 2, -10));
        GameObject king = Actor("King", Vector3.zero, "gethit", "die");
        king.AddComponent<KingAI>().enabled = false;
        KingHealth health = king.AddComponent<KingHealth>();
        PlayerController.LosePower = true;
        // A damaging hit plays gethit and takes 5, and the next frame's GUI shows 95/100.
        Hit(health, "playersword");
        Assert.Equal("gethit", Playing(king));
        Assert.Equal(95, health.curHealth);
        Engine.Frame();
        Assert.True(Shows("95/100"));

        // 19 more hits take it to 0. It then plays die, loses KingAI and scores 1. The body lasts
        // about 9 seconds and is gone within 70 more frames.
        while (health.curHealth > 0)
            Hit(health, "playersword");
        Frames(2);
        Assert.Equal("die", Playing(king));
        Assert.Null(king.GetComponent("KingAI"));
        Assert.Equal(1, PlayerController.Score);
        Frames(9 * 60);
        Assert.True(king);
        Frames(70);
        Assert.False(king);
    }
}
