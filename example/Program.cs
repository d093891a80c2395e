// The host's part, which the engine plays in the game: builds the objects that each scene would
// hold from the game's scripts and the engine stand-in, gives the input that a player would give,
// runs frames and prints what the scripts computed. It holds no game logic of its own.
using System;
using System.IO;
using UnityEngine;

TextWriter output = Console.Out;
Console.SetOut(TextWriter.Null); // the scripts' own log lines
PlayerPrefs.DeleteAll();

// 1. Main menu
Engine.Clear();
GameObject menuObject = new GameObject("MainMenu");
menuObject.AddComponent<AudioSource>();
MainMenu menu = menuObject.AddComponent<MainMenu>();
menu.play = Button(0.5f, 0.5f, out menu.playSelector);
menu.rateus = Button(0.2f, 0.2f, out menu.rateusSelector);
menu.morefun = Button(0.4f, 0.2f, out menu.morefunSelector);
menu.aduioon = Button(0.6f, 0.2f, out menu.aduioonSelector);
menu.ExitMenu = new GameObject("ExitMenu");
menu.okExit = Button(0.4f, 0.8f, out menu.okExitSelector);
menu.cancelExit = Button(0.6f, 0.8f, out menu.cancelExitSelector);
Engine.Frame();
Tap(menu.play, TouchPhase.Began);
Tap(menu.play, TouchPhase.Ended);
output.WriteLine("1. Main menu: a tap on Play asks for " + Application.levelRequested);

// 2. Level select
SelectLevel select = LevelSelect();
Click(select.level[1]);
output.WriteLine("2. Level select: a click on locked level 2 asks for " + (Application.levelRequested ?? "nothing"));
Click(select.level[0]);
output.WriteLine("   locks still shown on levels" + Shown(select.lockImage) + "; a click on level 1 asks for " + Application.levelRequested);

// 3. Stage 1: the player meets an enemy
Engine.Clear();
GameObject camera = new GameObject("Main Camera");
camera.tag = "MainCamera";
camera.AddComponent<Camera>();
camera.transform.position = new Vector3(0, 2, -8);
GameObject player = Actor("Player", Vector3.zero, "attack01", "attack02", "gethit", "die");
player.tag = "Player";
PlayerController controller = player.AddComponent<PlayerController>();
Texture2D[] unused;
controller.attack1 = Button(0.9f, 0.2f, out unused);
controller.attack2 = Button(0.8f, 0.1f, out unused);
PlayerHealth health = player.AddComponent<PlayerHealth>();
health.blood = Button(0.5f, 0.5f, out unused);
health.gameOverPopup = new GameObject("GameOverPopup");
health.gameOverPopup.active = false;
health.gameOverPopup.AddComponent<GameOver>();
GameObject enemy = Actor("Enemy", new Vector3(0, 0, 5), "idle", "run", "attack double", "hit", "die02");
enemy.AddComponent<EnemyAI>().moveSpeed = 3;
EnemyHealth enemyHealth = enemy.AddComponent<EnemyHealth>();
coinsAnddaimond hud = new GameObject("HUD").AddComponent<coinsAnddaimond>();
hud.coinText = hud.gameObject.AddComponent<GUIText>();
hud.reddaimandText = hud.gameObject.AddComponent<GUIText>();
hud.blueDaimondText = hud.gameObject.AddComponent<GUIText>();
EnemyAI ai = (EnemyAI)enemy.GetComponent("EnemyAI");
for (int i = 0; i < 600 && !ai.attack; i++)
    Engine.Frame();
Engine.Frame();
output.WriteLine(string.Format("3. Stage 1: the enemy walked up to {0:0.00} units and plays \"{1}\"", ai.distance, Playing(ai.animation)));
GameObject sword = new GameObject("Sword");
sword.tag = "playersword";
Click(controller.attack1);
for (int hit = 1; hit <= 2; hit++)
{
    enemy.SendMessage("OnCollisionEnter", new Collision(sword));
    output.WriteLine("   attack 1 and a sword hit: the enemy's health is " + enemyHealth.curHealth);
}
Engine.Frame();
Engine.Frame();
output.WriteLine("   the enemy dies: the HUD shows a score of " + hud.coinText.text + ", \"coin\" saved as " + PlayerPrefs.GetInt("coin"));

// 4. The boss
GameObject boss = Actor("Boss", new Vector3(0, 0, 4), "casting", "walk", "idle", "attack01", "die02");
BossEnemy bossAI = boss.AddComponent<BossEnemy>();
bossAI.animationsclip = new[] { new AnimationClip { name = "attack01" } };
BossHealth bossHealth = boss.AddComponent<BossHealth>();
bossHealth.winpop = new GameObject("WinPopup");
bossHealth.winpop.active = false;
bossHealth.winpop.AddComponent<AudioSource>();
BossWin win = bossHealth.winpop.AddComponent<BossWin>();
win.nextLevel = Button(0.7f, 0.5f, out win.nextLevelSelector);
win.retartGame = Button(0.5f, 0.5f, out win.retartGameSelector);
win.mainMenu = Button(0.3f, 0.5f, out win.mainMenuSelector);
Engine.Frame();
Click(controller.attack1);
int hits = 0;
for (; bossHealth.curHealth > 0; hits++)
{
    boss.SendMessage("OnCollisionEnter", new Collision(sword));
    Engine.Frame();
}
for (int i = 0; i < 6 * 60; i++)
    Engine.Frame();
output.WriteLine(string.Format("4. The boss: dies after {0} sword hits; 5 s later LevelClear is {1}, the score {2}, the win popup is up: {3}, time scale {4}",
    hits, PlayerPrefs.GetInt("LevelClear"), hud.coinText.text, bossHealth.winpop.active, Time.timeScale));
Tap(win.nextLevel, TouchPhase.Began);
Tap(win.nextLevel, TouchPhase.Ended);
output.WriteLine("   a tap on Next asks for " + Application.levelRequested);

// 5. Level select again
select = LevelSelect();
output.WriteLine("5. Level select: LevelClear " + select.unlocked + " hides the locks on levels" + Hidden(select.lockImage));

// A GUITexture button at a fraction of the screen, with its normal and pressed textures.
static GUITexture Button(float x, float y, out Texture2D[] textures)
{
    GUITexture button = new GameObject("Button").AddComponent<GUITexture>();
    button.transform.position = new Vector3(x, y, 0);
    button.pixelInset = new Rect(-50, -25, 100, 50);
    textures = new[] { new Texture2D { name = "normal" }, new Texture2D { name = "pressed" } };
    return button;
}

static Vector2 Centre(GUITexture button)
{
    return new Vector2(button.transform.position.x * Screen.width, button.transform.position.y * Screen.height);
}

static void Tap(GUITexture button, TouchPhase phase)
{
    Input.touches = new[] { new Touch { position = Centre(button), phase = phase } };
    Engine.Frame();
}

static void Click(GUITexture button)
{
    Input.mousePosition = Centre(button);
    Input.mouseDown = true;
    Engine.Frame();
}

// An object with an Animation that holds the named clips, an audio source and a collider.
static GameObject Actor(string name, Vector3 position, params string[] clips)
{
    GameObject actor = new GameObject(name);
    actor.transform.position = position;
    Animation animation = actor.AddComponent<Animation>();
    foreach (string clip in clips)
        animation.AddClip(new AnimationClip { name = clip, length = 1 }, clip);
    actor.AddComponent<AudioSource>();
    actor.AddComponent<CapsuleCollider>();
    return actor;
}

static string Playing(Animation animation)
{
    foreach (AnimationState state in animation)
        if (state.weight == 1)
            return state.name;
    return null;
}

static SelectLevel LevelSelect()
{
    Engine.Clear();
    GameObject selectObject = new GameObject("SelectLevel");
    selectObject.AddComponent<AudioSource>();
    SelectLevel select = selectObject.AddComponent<SelectLevel>();
    select.level = new GUITexture[4];
    select.lockImage = new GameObject[4];
    Texture2D[] unused;
    for (int i = 0; i < 4; i++)
    {
        select.level[i] = Button(0.2f + 0.2f * i, 0.5f, out unused);
        select.lockImage[i] = new GameObject("Lock " + (i + 1));
    }
    select.loading = Button(0.5f, 0.5f, out unused);
    Engine.Frame();
    return select;
}

static string Shown(GameObject[] locks)
{
    return string.Concat(Array.ConvertAll(Array.FindAll(locks, l => l.active), l => " " + l.name.Substring(5)));
}

static string Hidden(GameObject[] locks)
{
    return string.Concat(Array.ConvertAll(Array.FindAll(locks, l => !l.active), l => " " + l.name.Substring(5)));
}
