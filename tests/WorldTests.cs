/*
 * Checks the level scripting objects: key pickups that open gates and wake bosses, kill counters
 * that bring the next enemy group, triggers and spawners, and static death flags that remove
 * gates. Most of the coordination runs through static fields such as Keys.key, general.count and
 * desty, ThirdEnemyHealth.spidiCreate and GroupInstantiate.isActivate. Tests therefore set these
 * fields directly and watch which objects compare false once destroyed. Prefabs come from
 * Engine.Prefab, and spawned copies are counted by tag.
 */
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    /// <summary>
    /// dynamic sets target by name on whichever gate type T is.
    /// </summary>
    static T Gate<T>(GameObject player) where T : Component
    {
        T gate = new GameObject(typeof(T).Name).AddComponent<T>();
        ((dynamic)gate).target = player.transform;
        return gate;
    }

    [Fact]
    public void KeysOpenTheGatesAndWakeTheBosses()
    {
        GameObject player = Player().gameObject;
        SecondBossHealth secondBoss = Actor("Second boss", Vector3.zero).AddComponent<SecondBossHealth>();
        secondBoss.enabled = false;
        BossHealth boss = Actor("Boss", Vector3.zero).AddComponent<BossHealth>();
        boss.enabled = false;
        openagate first = Gate<openagate>(player);
        bossGateOpe second = Gate<bossGateOpe>(player);
        second.boss = secondBoss.gameObject;
        DestroyObjectwithkey third = Gate<DestroyObjectwithkey>(player);
        third.boss = boss.gameObject;
        Engine.Frame();

        KeyCollector key = new GameObject("Key").AddComponent<KeyCollector>();
        // Only the player collects a key, so a rock leaves Keys.key at 0.
        Enter(key, new GameObject("Rock"));
        Engine.Frame();
        Assert.Equal(0, Keys.key);
        // A key count of 1 removes the first gate. The second and third gates wait for counts 2
        // and 3, and each of them enables its boss.
        Enter(key, player);
        Engine.Frame();
        Assert.Equal(1, Keys.key);
        Assert.False(key);
        Assert.False(first);
        Assert.True(second);

        Enter(new GameObject("Key").AddComponent<KeyCollector>(), player);
        Engine.Frame();
        Assert.False(second);
        Assert.True(secondBoss.enabled);
        Assert.False(boss.enabled);

        Enter(new GameObject("Key").AddComponent<KeyCollector>(), player);
        Engine.Frame();
        Assert.False(third);
        Assert.True(boss.enabled);

        // keyGate replaces itself with one tagged copy of gateInstance when the player enters.
        GameObject gatePrefab = Engine.Prefab("Gate");
        gatePrefab.tag = "gate";
        keyGate swap = new GameObject("keyGate").AddComponent<keyGate>();
        swap.gateInstance = gatePrefab.transform;
        Enter(swap, player);
        Engine.Frame();
        Assert.False(swap);
        Assert.Equal(1, Tagged("gate"));
    }

    [Fact]
    public void ThreeKillsBringTheNextGroupAndTwoWavesOpenTheGate()
    {
        // The group prefab carries its own general pointing at itself, so the spawned group can
        // handle the next kill count once wave is gone.
        GameObject group = Engine.Prefab("Group");
        group.tag = "group";
        group.AddComponent<general>().Gruop = group.transform;
        general wave = new GameObject("Wave").AddComponent<general>();
        wave.Gruop = group.transform;
        opengate gate = new GameObject("Gate").AddComponent<opengate>();
        DestroyInSecond late = new GameObject("Late").AddComponent<DestroyInSecond>();

        // A count of 2 or 4 does nothing, and only exactly 3 fires.
        general.count = 2;
        Engine.Frame();
        general.count = 4;
        Engine.Frame();
        Assert.True(wave);
        Assert.Equal(0, Tagged("group"));

        // At 3 the wave destroys itself, spawns one group, resets count to 0 and raises desty to
        // 1.
        general.count = 3;
        Engine.Frame();
        Assert.False(wave);
        Assert.Equal(1, Tagged("group"));
        Assert.Equal(new[] { 0, 1 }, new[] { general.count, general.desty });
        Assert.True(gate);

        // A second wave of three raises desty to 2, which removes the gate. The late object
        // survives at 2 and goes once desty is set to 13.
        general.count = 3;
        Frames(2);
        Assert.Equal(2, general.desty);
        Assert.False(gate);
        Assert.True(late);
        general.desty = 13;
        Engine.Frame();
        Assert.False(late);

        // general1 keeps its own static counters: its wave sets general1.desty to 1 and leaves
        // general.desty at 13.
        general1 other = new GameObject("Wave1").AddComponent<general1>();
        other.Gruop = group.transform;
        general1.count = 3;
        Engine.Frame();
        Assert.Equal(1, general1.desty);
        Assert.Equal(13, general.desty);
    }

    [Fact]
    public void TriggersAndSpawnersMakeTheirEnemies()
    {
        GameObject player = Player().gameObject;
        GameObject enemy = Engine.Prefab("Enemy");
        enemy.tag = "enemy";
        InstantEnemy instant = new GameObject("Trigger").AddComponent<InstantEnemy>();
        instant.transform.position = new Vector3(4, 0, 2);
        instant.Enemyprefab = enemy.transform;
        // The trigger ignores the rock. On the player's entry it spawns one enemy at its own
        // position and destroys itself.
        Enter(instant, new GameObject("Rock"));
        Engine.Frame();
        Assert.Equal(0, Tagged("enemy"));
        Enter(instant, player);
        Engine.Frame();
        Assert.False(instant);
        Assert.Equal("(4.0, 0.0, 2.0)", GameObject.FindWithTag("enemy").transform.position.ToString());

        // Unlike InstantEnemy, the spider trigger fires for any entering object, even the rock.
        InstantiateSpider spider = new GameObject("Spider trigger").AddComponent<InstantiateSpider>();
        spider.Enemyprefab = enemy.transform;
        Enter(spider, new GameObject("Rock"));
        Engine.Frame();
        Assert.False(spider);
        Assert.Equal(2, Tagged("enemy"));

        createSpider spiders = new GameObject("Spiders").AddComponent<createSpider>();
        spiders.spidi = enemy.transform;
        // createSpider spawns one enemy when spidiCreate is raised and lowers the flag again.
        ThirdEnemyHealth.spidiCreate = true;
        Frames(3);
        Assert.False(ThirdEnemyHealth.spidiCreate);
        Assert.Equal(3, Tagged("enemy"));

        // GameWork spawns one enemy and is gone within two frames.
        GameWork work = new GameObject("Work").AddComponent<GameWork>();
        work.prefab = enemy.transform;
        Frames(2);
        Assert.False(work);
        Assert.Equal(4, Tagged("enemy"));

        // GroupInstantiate spawns nothing until isActivate is raised. It then spawns three enemies
        // and destroys itself within 300 frames.
        GroupInstantiate groups = new GameObject("Groups").AddComponent<GroupInstantiate>();
        groups.Enemyprefab = enemy.transform;
        Engine.Frame();
        Assert.Equal(4, Tagged("enemy"));
        GroupInstantiate.isActivate = true;
        Frames(3);
        Assert.Equal(7, Tagged("enemy"));
        Frames(5 * 60);
        Assert.False(groups);
    }

    [Fact]
    public void RandomSpawnerPlacesFourToNineCopiesOnTheGround()
    {
        // Every copy must have a whole-number x, x and z between -10 and 9, and y at 0, and there
        // must be 4 to 9 copies.
        GameObject grass = Engine.Prefab("Grass");
        grass.AddComponent<SphereCollider>();
        new GameObject("Spawner").AddComponent<InstantiateEnemyRandomly>().grass = grass;
        Engine.Frame();
        Object[] copies = Object.FindObjectsOfType(typeof(SphereCollider));
        Assert.InRange(copies.Length, 4, 9);
        foreach (SphereCollider copy in copies)
        {
            Vector3 p = copy.transform.position;
            Assert.InRange(p.x, -10, 9);
            Assert.InRange(p.z, -10, 9);
            Assert.Equal(0, p.y);
            Assert.Equal(p.x, (int)p.x);
        }
    }

    [Fact]
    public void DeathFlagsRemoveTheirGatesAndWakeTheLastBoss()
    {
        DestroyObject wood = new GameObject("Wood").AddComponent<DestroyObject>();
        DestroySecondGate second = new GameObject("Second").AddComponent<DestroySecondGate>();
        finalDestroy last = new GameObject("Last").AddComponent<finalDestroy>();
        ThirdBossHealth boss = Actor("Boss", Vector3.zero).AddComponent<ThirdBossHealth>();
        boss.enabled = false;
        last.boss = boss.gameObject;
        Engine.Frame();
        Assert.True(wood && second && last);

        // ThirdEnemyHealth.destroy removes the wood and FourthEnemyHealth.destroyGate removes the
        // second gate. The last gate waits for EnemyHealth1.destroyGate, which also enables
        // ThirdBossHealth.
        ThirdEnemyHealth.destroy = true;
        FourthEnemyHealth.destroyGate = true;
        Engine.Frame();
        Assert.False(wood || second);
        Assert.True(last);

        EnemyHealth1.destroyGate = true;
        Engine.Frame();
        Assert.False(last);
        Assert.True(boss.enabled);
    }
}
