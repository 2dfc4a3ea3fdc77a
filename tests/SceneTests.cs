/*
 * Tests the components that move between scenes. They cover a memory card screen that reads the
 * saved level, and saving and loading that level through the PlayerPrefs key Level. They also
 * cover triggers, timers and buttons that change scenes, either through Initiate.Fade, which
 * creates an object named Fader, or by loading directly. The build list is fixed to MemoryCard,
 * MainMenu and Level1, so saved level numbers are build indices and each test begins in
 * MemoryCard. Fade checks find the fader by name and read its scene, color and alpha. Direct loads
 * are checked through the active scene's name.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The memory card screen, saving, continue and retry, fades and plain scene changes.
/// </summary>
public class SceneTests : GameTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with the same three-scene
    /// build list.
    /// </summary>
    public SceneTests()
    {
        SceneManager.SetBuildScenes("MemoryCard", "MainMenu", "Level1");
    }

    static string Active
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    /// <summary>
    /// Null when no object named Fader exists; the tests use that to show a fade has not started.
    /// </summary>
    static Fader FindFader()
    {
        GameObject o = GameObject.Find("Fader");
        return o ? o.GetComponent<Fader>() : null;
    }

    /// <summary>
    /// Runs frames until the scene is active, then leaves a marker that a second load would
    /// destroy.
    /// </summary>
    static GameObject RunUntilLoaded(string scene)
    {
        // Capped at 1000 frames, so a load that never finishes fails the assertion instead of
        // hanging the test.
        for (int i = 0; i < 1000 && Active != scene; i++)
        {
            Engine.Frame(Dt);
        }
        Assert.Equal(scene, Active);
        // Created after the load, so the marker going missing later means a second load happened.
        return new GameObject("Marker");
    }

    static void Stay(GameObject trigger, Collider other)
    {
        // Delivers the message directly, with no physics step, so a test controls exactly which
        // frame receives a stay.
        trigger.SendMessage("OnTriggerStay", other);
    }

    [Fact]
    public void MemCardLoadsTheSavedLevel()
    {
        // Level 2 is the build index of Level1 in this test's list.
        PlayerPrefs.SetInt("Level", 2);
        GameObject card = new GameObject("Card");
        Text text = card.AddComponent<Text>();
        card.AddComponent<MemCard>();

        // The text gains dots over time: one at 1.1 s and three at 3.1 s, then by 4.1 s it reports
        // the save.
        RunTo(1.1f);
        Assert.Equal("READING MEMORY CARD.", text.text);
        RunTo(3.1f);
        Assert.Equal("READING MEMORY CARD...", text.text);
        RunTo(4.1f);
        Assert.Equal("SAVE GAME FOUND", text.text);
        // The scene is still MemoryCard at 7.9 s and Level1 by 8.1 s, so the load falls in that
        // window.
        RunTo(7.9f);
        Assert.Equal("MemoryCard", Active);
        RunTo(8.1f);
        Assert.Equal("Level1", Active);
    }

    [Fact]
    public void MemCardWithoutASaveFadesToTheMainMenu()
    {
        // No Level key is set, which the card reports as no save.
        GameObject card = new GameObject("Card");
        Text text = card.AddComponent<Text>();
        card.AddComponent<MemCard>();

        RunTo(4.1f);
        Assert.Equal("NO SAVE GAME FOUND", text.text);
        // The fade starts between 6.9 s and 7.1 s and targets MainMenu in black.
        RunTo(6.9f);
        Assert.Null(FindFader());
        RunTo(7.1f);
        Assert.Equal("MainMenu", FindFader().fadeScene);
        Assert.Equal(Color.black, FindFader().fadeColor);
        // Waits for that fade to actually load the menu.
        RunUntilLoaded("MainMenu");
    }

    [Fact]
    public void SaveGameStoresTheSceneAndHidesItselfAndSaveToPrefsStoresOne()
    {
        // Starts in Level1 by index, so the stored value can be checked as 2.
        SceneManager.LoadScene(2);
        GameObject save = new GameObject("Save");
        save.AddComponent<SaveGame>();

        // The save is written on the first frame; the object then stays visible until some point
        // between 1.9 s and 2.1 s.
        Engine.Frame(Dt);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        RunTo(1.9f);
        Assert.True(save.activeSelf);
        RunTo(2.1f);
        Assert.False(save.activeSelf);

        // SaveToPrefs overwrites the key with 1 even though the current scene is index 2.
        new GameObject("Prefs").AddComponent<SaveToPrefs>();
        Engine.Frame(Dt);
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void LoadGameAndResetLoadTheSavedLevelAndResetUnpauses()
    {
        // With no Level key, Continue goes to MainMenu.
        GameObject first = new GameObject("Continue");
        first.AddComponent<LoadGame>().yourButton = first.AddComponent<Button>();
        // The frame lets setup attach the click listener before onClick is invoked.
        Engine.Frame(Dt);
        first.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("MainMenu", Active);

        PlayerPrefs.SetInt("Level", 2);
        GameObject load = new GameObject("Continue");
        load.AddComponent<LoadGame>().yourButton = load.AddComponent<Button>();
        Engine.Frame(Dt);
        load.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("Level1", Active);

        // Retry with a saved level of 1 loads MainMenu, index 1, and also restores the time scale
        // from 0 to 1.
        PlayerPrefs.SetInt("Level", 1);
        Time.timeScale = 0f;
        GameObject retry = new GameObject("Retry");
        retry.AddComponent<Reset>().yourButton = retry.AddComponent<Button>();
        Engine.Frame(Dt);
        retry.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("MainMenu", Active);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void FadeCoversLoadsOnceClearsAndGoes()
    {
        // Exists before the fade; its destruction marks the single scene load.
        GameObject old = new GameObject("Old");
        // With 2 as the third argument, the fader is about half opaque at 0.25 s on the way in and
        // again at 0.75 s on the way out, and it is gone by 1.2 s.
        Initiate.Fade("Level1", Color.black, 2f);
        Fader fader = FindFader();

        RunTo(0.25f);
        Assert.InRange(fader.alpha, 0.4f, 0.6f);
        // The fader draws through GUI.color in its fade color at its current alpha.
        Assert.Equal(new Color(0f, 0f, 0f, fader.alpha), GUI.color);
        // Midway through the fade-in the old scene is still active; the load comes later.
        Assert.Equal("MemoryCard", Active);
        GameObject marker = RunUntilLoaded("Level1");
        // The load destroyed the old object, but the fader carried over into the new scene.
        Assert.False(old);
        Assert.True(fader);
        RunTo(0.75f);
        Assert.InRange(fader.alpha, 0.4f, 0.6f);
        RunTo(1.2f);
        // Once the fade has cleared the fader is destroyed, and the marker surviving shows no
        // second load happened.
        Assert.False(fader);
        Assert.True(marker);
    }

    [Fact]
    public void FadeToASceneNotInTheBuildLoadsNothingAndStillClears()
    {
        // Redirects console error output to capture the message about the unknown scene, and
        // restores it in finally so later tests are unaffected.
        TextWriter console = System.Console.Error;
        StringWriter error = new StringWriter();
        System.Console.SetError(error);
        try
        {
            GameObject old = new GameObject("Old");
            // Level9 is not in the build list.
            Initiate.Fade("Level9", Color.black, 2f);
            // The fader still runs out and removes itself, while the active scene and the old
            // object stay as they were.
            RunTo(1.2f);
            Assert.Equal("MemoryCard", Active);
            Assert.True(old);
            Assert.Null(FindFader());
            Assert.Contains("Level9", error.ToString());
        }
        finally
        {
            System.Console.SetError(console);
        }
    }

    [Fact]
    public void CallersStartTheFadeOnlyUnderTheirConditions()
    {
        GameObject player = new GameObject("Player") { tag = "Player" };
        Collider playerCollider = player.AddComponent<BoxCollider>();
        Collider other = new GameObject("Crate").AddComponent<BoxCollider>();

        // SceneChange: E released while a Player-tagged collider is inside, with its sound; the
        // release comes in a frame with no physics message.
        GameObject exit = new GameObject("Exit");
        AudioSource exitSound = exit.AddComponent<AudioSource>();
        exitSound.clip = Clip("Exit");
        exit.AddComponent<SceneChange>().destinationScene = "Level1";
        // A non-player collider inside the trigger does not arm the E release.
        Stay(exit, other);
        Press(KeyCode.E);
        Assert.Null(FindFader());
        // Advances a frame so the next stay and press happen in a frame of their own.
        Engine.Frame(Dt);
        Stay(exit, playerCollider);
        Press(KeyCode.E);
        Assert.Equal("Level1", FindFader().fadeScene);
        Assert.Equal(new[] { exitSound.clip }, exitSound.played);
        // Once the player has left, E no longer fires, so the sound count stays at one.
        exit.SendMessage("OnTriggerExit", playerCollider);
        Press(KeyCode.E);
        Assert.Single(exitSound.played);

        // SceneChangeOnCollision: any entry; the collider goes off and Transition plays.
        Engine.Reset();
        GameObject portal = new GameObject("Portal");
        Collider portalCollider = portal.AddComponent<BoxCollider>();
        AudioSource portalSound = portal.AddComponent<AudioSource>();
        SceneChangeOnCollision onCollision = portal.AddComponent<SceneChangeOnCollision>();
        onCollision.Transition = Clip("Transition");
        onCollision.destinationScene = "Level1";
        Engine.Frame(Dt);
        // Any collider counts here, even the crate; entry disables the portal's collider, starts a
        // fade and plays Transition through the portal's own source.
        portal.SendMessage("OnTriggerEnter", other);
        Assert.False(portalCollider.enabled);
        Assert.NotNull(FindFader());
        Assert.Equal(new[] { onCollision.Transition }, portalSound.played);

        // SceneChangeTimerFade and SceneChangeTimerFadeB: after the delay, in white and black.
        Engine.Reset();
        // With a delay of 2, the white fade appears between 1.9 s and 2.1 s.
        SceneChangeTimerFade white = new GameObject("White").AddComponent<SceneChangeTimerFade>();
        white.delay = 2f;
        RunTo(1.9f);
        Assert.Null(FindFader());
        RunTo(2.1f);
        Assert.Equal(Color.white, FindFader().fadeColor);
        Engine.Reset();
        // The B variant fades in black; with a delay of 1 its fader exists by 1.1 s.
        new GameObject("Black").AddComponent<SceneChangeTimerFadeB>().delay = 1f;
        RunTo(1.1f);
        Assert.Equal(Color.black, FindFader().fadeColor);

        // DemoScript: a click on its Start button, not beside it.
        Engine.Reset();
        new GameObject("Demo").AddComponent<DemoScript>().scene = "Level1";
        // Mouse coordinates start at the bottom left, so Screen.height minus 15 is 15 pixels below
        // the top; x 150 misses the Start button and x 50 hits it.
        Input.mousePosition = new Vector3(150f, Screen.height - 15f, 0f);
        Press(KeyCode.Mouse0);
        Assert.Null(FindFader());
        Input.mousePosition = new Vector3(50f, Screen.height - 15f, 0f);
        Press(KeyCode.Mouse0);
        Assert.Equal(Color.white, FindFader().fadeColor);
    }

    [Fact]
    public void DoorFadesWhenTheCameraLooksAtItAndMovesThePlayerASecondLater()
    {
        // The door sits at the origin and the camera 5 units behind it; a 180-degree yaw points
        // the camera along negative z, away from the door.
        GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0f, 0f, -5f);
        camera.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        GameObject door = new GameObject("Door");
        door.AddComponent<BoxCollider>();
        DoorScript script = door.AddComponent<DoorScript>();
        script.sceneName = "Level1";
        script.xPosition = 3f;
        script.zPosition = 4f;
        GameObject player = new GameObject("Player") { tag = "Player" };
        Collider playerCollider = player.AddComponent<BoxCollider>();
        // The player starts at x 10, so the later move to the door's target x and z is visible.
        player.transform.position = new Vector3(10f, 0f, 0f);

        // Pressing E while the camera faces away starts no fade.
        Press(KeyCode.E);
        Stay(door, playerCollider);
        Assert.Null(FindFader());
        // Zero rotation points the camera along positive z, straight at the door.
        camera.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        Engine.Frame(Dt);
        // Looking at the door without pressing E does not start a fade either.
        Stay(door, playerCollider);
        Assert.Null(FindFader());
        Press(KeyCode.E);
        Stay(door, playerCollider);
        Assert.Equal("Level1", FindFader().fadeScene);
        // The player moves to x 3 and z 4 between 0.9 s and 1.1 s after the press that started the
        // fade.
        float pressed = Time.time;
        RunTo(pressed + 0.9f);
        Assert.Equal(new Vector3(10f, 0f, 0f), player.transform.position);
        RunTo(pressed + 1.1f);
        Assert.Equal(new Vector3(3f, 0f, 4f), player.transform.position);
    }

    [Fact]
    public void SceneChangeButtonFadesOnClickWithItsSound()
    {
        GameObject start = new GameObject("Start");
        AudioSource sound = start.AddComponent<AudioSource>();
        sound.clip = Clip("Click");
        SceneChangeButton change = start.AddComponent<SceneChangeButton>();
        change.yourButton = start.AddComponent<Button>();
        change.destinationScene = "Level1";
        change.fadeSpeed = 1f;
        Engine.Frame(Dt);
        // A click after the setup frame starts a fade to Level1 and plays the source's clip once.
        change.yourButton.onClick.Invoke();
        Assert.Equal("Level1", FindFader().fadeScene);
        Assert.Equal(new[] { sound.clip }, sound.played);
    }

    [Fact]
    public void SkipCutsceneHeldForSeveralFramesLoadsOnce()
    {
        new GameObject("Skip").AddComponent<SkipCutscene>().destinationScene = "Level1";
        // Submit is held across a quarter second of frames; the marker surviving to 3 s and the
        // missing fader show the hold caused only one load.
        Input.SetButton("Submit", true);
        Engine.Run(0.25f, Dt);
        Input.SetButton("Submit", false);
        GameObject marker = RunUntilLoaded("Level1");
        RunTo(3f);
        Assert.True(marker);
        Assert.Null(FindFader());
    }

    [Fact]
    public void ScenesChangeWithoutAFadeForTheirTriggers()
    {
        GameObject controller = new GameObject("FPSController");
        Collider controllerCollider = controller.AddComponent<BoxCollider>();
        Collider other = new GameObject("Crate").AddComponent<BoxCollider>();
        GameObject byName = new GameObject("Gate");
        byName.AddComponent<SceneChangeNoFade>().destinationScene = "Level1";
        // A stay from the crate changes nothing, while one from the FPSController object loads
        // Level1 at once, with no frame run.
        Stay(byName, other);
        Assert.Equal("MemoryCard", Active);
        Stay(byName, controllerCollider);
        Assert.Equal("Level1", Active);

        GameObject anyEntry = new GameObject("Hole");
        anyEntry.AddComponent<SceneChangeOnCollisionNoF>().destinationScene = "MainMenu";
        // Any entering collider loads the destination immediately.
        anyEntry.SendMessage("OnTriggerEnter", new GameObject("Crate").AddComponent<BoxCollider>());
        Assert.Equal("MainMenu", Active);

        SceneChangeNoFadeTimer timer = new GameObject("Timer").AddComponent<SceneChangeNoFadeTimer>();
        timer.targetScene = "Level1";
        timer.delay = 2f;
        // With a delay of 2, the timed load lands between 1.9 s and 2.1 s.
        RunTo(1.9f);
        Assert.Equal("MainMenu", Active);
        RunTo(2.1f);
        Assert.Equal("Level1", Active);
    }
}
