using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share statics (scores, keys, counts, PlayerPrefs, time scale): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene with the game's statics and PlayerPrefs cleared, and builds
/// through the engine stand-in the objects that the scripts expect, as a host would.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
        Application.isEditor = false;
        Application.loadedLevel = 0;
        foreach (Type type in typeof(PlayerHealth).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
    }

    protected static void Frames(int count, float seconds = 1f / 60)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(seconds);
    }

    /// <summary>How many of the next frames end with the flag down.</summary>
    protected static int FramesLowered(Func<bool> flag, int count)
    {
        int lowered = 0;
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
            if (!flag())
                lowered++;
        }
        return lowered;
    }

    /// <summary>A GUITexture button at a fraction of the screen, 100 by 50 pixels.</summary>
    protected static GUITexture Button(float x, float y)
    {
        GUITexture button = new GameObject("Button").AddComponent<GUITexture>();
        button.transform.position = new Vector3(x, y, 0);
        button.pixelInset = new Rect(-50, -25, 100, 50);
        return button;
    }

    protected static Texture2D[] Textures()
    {
        return new[] { new Texture2D { name = "normal" }, new Texture2D { name = "pressed" } };
    }

    protected static Vector2 Centre(GUITexture button)
    {
        return new Vector2(button.transform.position.x * Screen.width, button.transform.position.y * Screen.height);
    }

    protected static void Touch(Vector2 position, TouchPhase phase)
    {
        Input.touches = new[] { new UnityEngine.Touch { position = position, phase = phase } };
        Engine.Frame();
    }

    /// <summary>A touch that begins and ends on the button, over two frames.</summary>
    protected static void Tap(GUITexture button)
    {
        Touch(Centre(button), TouchPhase.Began);
        Touch(Centre(button), TouchPhase.Ended);
    }

    /// <summary>The mouse button goes down at a screen point (y from the bottom) for one frame.</summary>
    protected static void Click(Vector2 position)
    {
        Input.mousePosition = position;
        Input.mouseDown = true;
        Engine.Frame();
    }

    /// <summary>An object with an Animation that holds the named clips (1 s each), audio, a body and a collider.</summary>
    protected static GameObject Actor(string name, Vector3 position, params string[] clips)
    {
        GameObject actor = new GameObject(name);
        actor.transform.position = position;
        Animation animation = actor.AddComponent<Animation>();
        foreach (string clip in clips)
            animation.AddClip(new AnimationClip { name = clip, length = 1 }, clip);
        actor.AddComponent<AudioSource>();
        actor.AddComponent<Rigidbody>();
        actor.AddComponent<CapsuleCollider>();
        return actor;
    }

    /// <summary>The player tagged "Player" at the origin, with PlayerHealth and its game-over popup.</summary>
    protected static PlayerHealth Player()
    {
        GameObject player = Actor("Player", Vector3.zero, "attack01", "attack02", "gethit", "die");
        player.tag = "Player";
        PlayerHealth health = player.AddComponent<PlayerHealth>();
        health.blood = Button(0.5f, 0.5f);
        health.gameOverPopup = new GameObject("GameOverPopup");
        health.gameOverPopup.active = false;
        return health;
    }

    protected static GameObject MainCamera(Vector3 position)
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = position;
        camera.AddComponent<Camera>();
        return camera;
    }

    /// <summary>The host delivers a collision with an object of that tag.</summary>
    protected static void Hit(Component target, string tag)
    {
        GameObject other = new GameObject(tag);
        other.tag = tag;
        target.SendMessage("OnCollisionEnter", new Collision(other));
    }

    /// <summary>The host delivers other's collider entering the trigger.</summary>
    protected static void Enter(Component trigger, GameObject other)
    {
        trigger.SendMessage("OnTriggerEnter", other.GetComponent(typeof(Collider)) ?? other.AddComponent<SphereCollider>());
    }

    protected static string Playing(GameObject actor)
    {
        return Playing(actor.transform.animation);
    }

    protected static string Playing(Animation animation)
    {
        foreach (AnimationState state in animation)
            if (state.weight == 1)
                return state.name;
        return null;
    }

    /// <summary>How many active objects in the scene have the tag.</summary>
    protected static int Tagged(string tag)
    {
        return Array.FindAll(UnityEngine.Object.FindObjectsOfType(typeof(GameObject)), o => ((GameObject)o).tag == tag).Length;
    }

    protected static bool Shows(string text)
    {
        return GUI.drawn.Exists(d => d.Value == text);
    }

    /// <summary>What the scripts write to the console while the action runs.</summary>
    protected static string Console(Action action)
    {
        TextWriter saved = System.Console.Out;
        StringWriter writer = new StringWriter();
        System.Console.SetOut(writer);
        try { action(); }
        finally { System.Console.SetOut(saved); }
        return writer.ToString();
    }
}
