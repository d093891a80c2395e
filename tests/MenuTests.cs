/*
 * Drives the menu screens through simulated frames, touches and clicks, then checks the scene
 * requests, quit and URL flags, audio clips and textures they leave behind. Each screen factory
 * wires every inspector field and then runs one frame, so start-up sees complete objects.
 * Preferences such as "ON" and "LevelClear" are written before a factory runs when a test needs
 * them in effect from start-up. The GameOver and BossWin tests set Time.timeScale back to zero
 * between taps, so each button is shown to restore time on its own.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Builds a main menu whose music source already holds a clip and whose six buttons each get a
    /// two-texture selector, with index 0 as the idle look and 1 as the pressed look, as the first
    /// test checks. The closing frame leaves the exit menu hidden.
    /// </summary>
    static MainMenu Menu()
    {
        GameObject menuObject = new GameObject("MainMenu");
        // Named clips let assertions tell the menu music apart from the click sound in the played
        // list.
        menuObject.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
        MainMenu menu = menuObject.AddComponent<MainMenu>();
        menu.butttonClick = new AudioClip { name = "click" };
        menu.play = Button(0.5f, 0.5f);
        menu.rateus = Button(0.2f, 0.2f);
        menu.morefun = Button(0.4f, 0.2f);
        menu.aduioon = Button(0.6f, 0.2f);
        menu.okExit = Button(0.4f, 0.8f);
        menu.cancelExit = Button(0.6f, 0.8f);
        menu.playSelector = Textures();
        menu.rateusSelector = Textures();
        menu.morefunSelector = Textures();
        menu.aduioonSelector = Textures();
        menu.okExitSelector = Textures();
        menu.cancelExitSelector = Textures();
        menu.ExitMenu = new GameObject("ExitMenu");
        Engine.Frame();
        return menu;
    }

    [Fact]
    public void MainMenuPlaysTogglesAudioAndHandlesTheExitMenu()
    {
        MainMenu menu = Menu();
        Assert.False(menu.ExitMenu.active);

        // A began touch alone swaps in the pressed texture and plays the click. The scene request
        // only comes with the ended touch, which also restores the idle texture.
        Touch(Centre(menu.play), TouchPhase.Began);
        Assert.Same(menu.playSelector[1], menu.play.texture);
        Assert.Equal("click", menu.audio.played[0].name);
        Touch(Centre(menu.play), TouchPhase.Ended);
        Assert.Equal("SelectLevel", Application.levelRequested);
        Assert.Same(menu.playSelector[0], menu.play.texture);

        // Each began touch on the audio button flips the "ON" preference. A value of 1 stops the
        // music and 0 starts it again, so 1 means muted.
        Touch(Centre(menu.aduioon), TouchPhase.Began);
        Assert.Equal(1, PlayerPrefs.GetInt("ON"));
        Assert.False(menu.audio.isPlaying);
        Touch(Centre(menu.aduioon), TouchPhase.Began);
        Assert.Equal(0, PlayerPrefs.GetInt("ON"));
        Assert.True(menu.audio.isPlaying);

        Input.keysDown.Add(KeyCode.Escape);
        Engine.Frame();
        Assert.True(menu.ExitMenu.active);
        // Cancel hides the exit menu again. While that menu is hidden, okExit has no effect, and
        // only after a fresh Escape does okExit request quit.
        Tap(menu.cancelExit);
        Assert.False(menu.ExitMenu.active);
        Tap(menu.okExit);
        Assert.False(Application.quitRequested);
        Input.keysDown.Add(KeyCode.Escape);
        Engine.Frame();
        Tap(menu.okExit);
        Assert.True(Application.quitRequested);

        // More-fun opens a store developer page, checked by its prefix only.
        Tap(menu.morefun);
        Assert.StartsWith("https://play.google.com/store/apps/developer", Application.urlOpened);
    }

    /// <summary>
    /// Seeds "LevelClear" before the start-up frame, which sets the locks from it. Four level
    /// buttons sit in a row, each with its own lock object.
    /// </summary>
    static SelectLevel LevelSelect(int levelClear)
    {
        PlayerPrefs.SetInt("LevelClear", levelClear);
        GameObject selectObject = new GameObject("SelectLevel");
        selectObject.AddComponent<AudioSource>();
        SelectLevel select = selectObject.AddComponent<SelectLevel>();
        select.levelClick = new AudioClip();
        select.level = new GUITexture[4];
        select.lockImage = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            select.level[i] = Button(0.2f + 0.2f * i, 0.5f);
            select.lockImage[i] = new GameObject("Lock");
        }
        select.loading = Button(0.5f, 0.9f);
        Engine.Frame();
        return select;
    }

    [Fact]
    public void LevelSelectUnlocksUpToLevelClear()
    {
        SelectLevel select = LevelSelect(1);
        // With LevelClear 1, locks 0 and 1 are hidden and locks 2 and 3 are shown. So every level
        // up to and including the LevelClear index is open.
        Assert.Equal(new[] { false, false, true, true }, System.Array.ConvertAll(select.lockImage, l => l.active));
        Assert.False(select.loading.active);

        // A locked level ignores the click entirely, with no scene request and no sound.
        Click(Centre(select.level[2]));
        Assert.Null(Application.levelRequested);
        Assert.Empty(select.audio.played);

        // Open level index 1 loads "Stage2", an offset of one, and shows the loading texture with
        // a single click sound.
        Click(Centre(select.level[1]));
        Assert.Equal("Stage2", Application.levelRequested);
        Assert.True(select.loading.active);
        Assert.Single(select.audio.played);

        // Escape on this screen goes back to the main menu instead of opening an exit dialog.
        Input.keysDown.Add(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal("MainMenu", Application.levelRequested);
    }

    [Fact]
    public void SoundsAreMutedWhileOnIsOne()
    {
        // Setting ON to 1 before either screen starts mutes both the level click and the menu
        // click, and the menu music never starts.
        PlayerPrefs.SetInt("ON", 1);
        SelectLevel select = LevelSelect(0);
        Click(Centre(select.level[0]));
        Assert.Empty(select.audio.played);

        // The menu is built after clearing the engine, and ON is still 1 from above.
        Engine.Clear();
        MainMenu menu = Menu();
        Touch(Centre(menu.play), TouchPhase.Began);
        Assert.Empty(menu.audio.played);
        Assert.False(menu.audio.isPlaying);
    }

    [Fact]
    public void StartLevelPlaysOrGoesBack()
    {
        // No start-up frame runs first. A began touch is enough to act here, with no ended phase
        // needed.
        StartLevel start = new GameObject("StartLevel").AddComponent<StartLevel>();
        start.PlayButton = Button(0.3f, 0.5f);
        start.BackButton = Button(0.7f, 0.5f);
        Touch(Centre(start.PlayButton), TouchPhase.Began);
        Assert.Equal("Stage1", Application.levelRequested);
        Touch(Centre(start.BackButton), TouchPhase.Began);
        Assert.Equal("MainMenu", Application.levelRequested);
    }

    [Fact]
    public void GuiButtonsLoadTheirLevels()
    {
        new GameObject("gui").AddComponent<gui>();
        Engine.Frame();
        // Each y is written as 800 minus a top-down GUI y, which mirrors it into bottom-up screen
        // coordinates for an 800-pixel-high screen.
        Click(new Vector2(500, 800 - 400));
        Assert.Equal("StageSelection", Application.levelRequested);

        Engine.Clear();
        nextButton next = new GameObject("next").AddComponent<nextButton>();
        // Without nextTexture the component only logs a console warning. Once the texture is set,
        // a click on its area loads Stage1.
        Assert.Contains("Please assign a texture on the inspector", Console(() => Engine.Frame()));
        next.nextTexture = new Texture2D();
        Click(new Vector2(580, 800 - 555));
        Assert.Equal("Stage1", Application.levelRequested);
    }

    [Fact]
    public void StoryBoxShowsForThePlayerOnly()
    {
        Box box = new GameObject("Box").AddComponent<Box>();
        // Only the player's entry opens the story box, and a plain object such as the rock shows
        // nothing.
        Enter(box, new GameObject("Rock"));
        Engine.Frame();
        Assert.False(Shows("You First Kill ICE DEVIL"));

        Enter(box, Player().gameObject);
        Engine.Frame();
        Assert.True(Shows("You First Kill ICE DEVIL"));
        // The click lands on the box's button and moves on to FirstScene.
        Click(new Vector2(290, 800 - 210));
        Assert.Equal("FirstScene", Application.levelRequested);
    }

    [Fact]
    public void GameOverPausesAndRestartsOrLeaves()
    {
        // Restart reloads the current level index, which the request records as "3".
        Application.loadedLevel = 3;
        GameObject popup = new GameObject("GameOver");
        popup.AddComponent<AudioSource>();
        GameOver over = popup.AddComponent<GameOver>();
        over.restartGame = Button(0.3f, 0.5f);
        over.mainMenu = Button(0.7f, 0.5f);
        over.restartGameSelector = Textures();
        over.mainMenuSelector = Textures();
        Engine.Frame();
        // Opening the popup freezes time by setting timeScale to 0.
        Assert.Equal(0, Time.timeScale);

        Tap(over.restartGame);
        Assert.Equal("3", Application.levelRequested);
        Assert.Equal(1, Time.timeScale);
        // Time is frozen again before each tap, so the next button must restore it itself.
        Time.timeScale = 0;
        Tap(over.mainMenu);
        Assert.Equal("MainMenu", Application.levelRequested);
        Assert.Equal(1, Time.timeScale);

        // GameOverScreen follows its onoff flag frame by frame, keeping testObject hidden while
        // onoff is false and showing it once onoff is true.
        GameOverScreen screen = popup.AddComponent<GameOverScreen>();
        screen.testObject = new GameObject("Screen");
        Engine.Frame();
        Assert.False(screen.testObject.active);
        screen.onoff = true;
        Engine.Frame();
        Assert.True(screen.testObject.active);
    }

    [Fact]
    public void WinScreenPausesAndEveryButtonRestoresTime()
    {
        Application.loadedLevel = 2;
        GameObject popup = new GameObject("Win");
        popup.AddComponent<AudioSource>();
        BossWin win = popup.AddComponent<BossWin>();
        win.nextLevel = Button(0.7f, 0.5f);
        win.retartGame = Button(0.5f, 0.5f);
        win.mainMenu = Button(0.3f, 0.5f);
        win.nextLevelSelector = Textures();
        win.retartGameSelector = Textures();
        win.mainMenuSelector = Textures();
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
        // Besides pausing, the win popup raises the static isGameOver flag on player_Health1.
        Assert.True(player_Health1.isGameOver);

        // Next level goes to the level list, restart reloads index 2, and main menu goes home.
        // Each of the three sets timeScale back to 1.
        Tap(win.nextLevel);
        Assert.Equal("SelectLevel", Application.levelRequested);
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        Tap(win.retartGame);
        Assert.Equal("2", Application.levelRequested);
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        Tap(win.mainMenu);
        Assert.Equal("MainMenu", Application.levelRequested);
        Assert.Equal(1, Time.timeScale);
    }
}
