/*
 * Exercises the pause and menu components through a frame-stepped engine. Each test builds its
 * objects and wires the fields the component under test reads. It then runs one frame so setup
 * sees that wiring, and drives input, button clicks or elapsed time. The tests read back shared
 * global state after each step: Time.timeScale, AudioListener.pause and the active scene. Sound
 * checks count entries in an AudioSource's played list, so every count is cumulative within a
 * test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

/// <summary>
/// The pause menu, the menu screens, keyboard-only menus and HUD readouts.
/// </summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Creates a bare button on its own object; tests call its onClick directly rather than through
    /// an input module.
    /// </summary>
    static Button MakeButton(string name)
    {
        return new GameObject(name).AddComponent<Button>();
    }

    [Fact]
    public void CancelPausesAndResumesAndTheResumeButtonResumes()
    {
        // Created before the first frame so each pause and resume step below can be checked
        // against its enabled flag.
        FirstPersonController controller = new GameObject("FPSController").AddComponent<FirstPersonController>();
        GameObject menu = new GameObject("PauseMenu");
        // The menu starts hidden, so the first Cancel press has to be what shows it.
        menu.SetActive(false);
        GameObject pause = new GameObject("Pause");
        AudioSource sound = pause.AddComponent<AudioSource>();
        PauseResume script = pause.AddComponent<PauseResume>();
        script.pauseMenu = menu;
        script.PauseSound = Clip("Pause");
        script.yourButton = MakeButton("Resume");
        AudioSource music = new GameObject("Music").AddComponent<AudioSource>();
        // The music source should end up ignoring listener pause so it keeps playing while the
        // game is paused; the frame below lets setup run before that is asserted.
        pause.AddComponent<IgnoreListener>().ignoreSound = music;
        Engine.Frame(Dt);
        Assert.True(music.ignoreListenerPause);

        // The first Cancel pauses: time stops, the menu shows, audio pauses, the controller is
        // disabled and the pause sound plays once.
        PressButton("Cancel");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(menu.activeSelf);
        Assert.True(AudioListener.pause);
        Assert.False(controller.enabled);
        Assert.Single(sound.played);

        // A second Cancel undoes every change and plays the sound again, bringing the count to 2.
        PressButton("Cancel");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(menu.activeSelf);
        Assert.False(AudioListener.pause);
        Assert.True(controller.enabled);
        Assert.Equal(2, sound.played.Count);

        // Pauses again, then resumes through the button instead of Cancel; 4 plays traces as the
        // earlier 2, plus one for this pause and one for the button resume.
        PressButton("Cancel");
        script.yourButton.onClick.Invoke();
        Engine.Frame(Dt);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(menu.activeSelf);
        Assert.False(AudioListener.pause);
        Assert.True(controller.enabled);
        Assert.Equal(4, sound.played.Count);
    }

    [Fact]
    public void QuitToMainMenuWhilePausedUnpausesAndLoadsTheMenu()
    {
        // MainMenu is build index 0 and Level1 index 1; starting in Level1 gives the quit a
        // different scene to return to.
        SceneManager.SetBuildScenes("MainMenu", "Level1");
        SceneManager.LoadScene("Level1");
        GameObject pause = new GameObject("Pause");
        QuitToMainMenu quit = pause.AddComponent<QuitToMainMenu>();
        // The kept object survives scene loads, so only the quit action can explain it being gone
        // afterwards.
        quit.pause = new GameObject("KeptPause");
        Object.DontDestroyOnLoad(quit.pause);
        quit.yourButton = MakeButton("Quit");
        Engine.Frame(Dt);
        // Sets up the paused state that the quit must undo; it is set after the setup frame so
        // setup cannot clear it first.
        Time.timeScale = 0f;
        AudioListener.pause = true;

        quit.yourButton.onClick.Invoke();
        // A frame passes so the load issued by the click takes effect before the active scene is
        // read.
        Engine.Frame(Dt);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.False(quit.pause);
    }

    [Fact]
    public void HelpShowsItsScreenAnyKeyHidesItAndQuitQuitsWithItsSound()
    {
        GameObject screen = new GameObject("HelpScreen");
        screen.AddComponent<HelpAnyKey>();
        // The screen starts inactive, so the HelpAnyKey component on it only updates while the
        // screen is shown.
        screen.SetActive(false);
        Help help = new GameObject("Help").AddComponent<Help>();
        help.yourButton = MakeButton("HelpButton");
        help.uiScreen = screen;
        GameObject quitObject = new GameObject("Quit");
        AudioSource sound = quitObject.AddComponent<AudioSource>();
        sound.clip = Clip("Quit");
        Quit quit = quitObject.AddComponent<Quit>();
        quit.yourButton = MakeButton("QuitButton");
        Engine.Frame(Dt);

        help.yourButton.onClick.Invoke();
        Assert.True(screen.activeSelf);
        // An idle frame with no input leaves the screen up, so it is not hidden in the frame it
        // appeared.
        Engine.Frame(Dt);
        Assert.True(screen.activeSelf);
        // A key press hides the screen; E is just one key that does it.
        Press(KeyCode.E);
        Assert.False(screen.activeSelf);
        help.yourButton.onClick.Invoke();
        // An axis value with no key pressed also hides the reopened screen.
        Input.SetAxis("Horizontal", -1f);
        Engine.Frame(Dt);
        Assert.False(screen.activeSelf);

        // Quit both requests application exit and plays its own clip exactly once.
        Assert.False(Application.quitRequested);
        quit.yourButton.onClick.Invoke();
        Assert.True(Application.quitRequested);
        Assert.Equal(new[] { sound.clip }, sound.played);
    }

    [Fact]
    public void KeyboardOnlyModuleNavigatesSubmitsAndKeepsTheSelectionOnAMousePress()
    {
        GameObject keyboard = new GameObject("EventSystem");
        EventSystem events = keyboard.AddComponent<EventSystem>();
        keyboard.AddComponent<OnlyKeyboardInputModule>();
        Button first = MakeButton("First");
        Button second = MakeButton("Second");
        int clicks = 0;
        second.onClick.AddListener(() => clicks++);
        first.onClick.AddListener(() => clicks += 100);

        // With nothing selected, holding Vertical down on the first frame selects the first
        // button.
        Input.SetAxis("Vertical", -1f);
        Engine.Frame(Dt);
        Assert.Equal(first.gameObject, events.currentSelectedGameObject);
        // Keeping the axis held does not step again, so navigation only moves on a fresh push.
        Engine.Frame(Dt);
        Assert.Equal(first.gameObject, events.currentSelectedGameObject);
        // Releasing the axis for one frame and pushing again moves the selection on to the second
        // button.
        Input.SetAxis("Vertical", 0f);
        Engine.Frame(Dt);
        Input.SetAxis("Vertical", -1f);
        Engine.Frame(Dt);
        Assert.Equal(second.gameObject, events.currentSelectedGameObject);
        Input.SetAxis("Vertical", 0f);
        // Submit clicks only the selected button; first adds 100, so a total of exactly 1 shows
        // that only second fired.
        PressButton("Submit");
        Assert.Equal(1, clicks);

        // A standard event system is added beside the keyboard one so both can be compared on the
        // same mouse click.
        GameObject standard = new GameObject("StandardEventSystem");
        EventSystem standardEvents = standard.AddComponent<EventSystem>();
        standard.AddComponent<StandaloneInputModule>();
        standardEvents.SetSelectedGameObject(first.gameObject);
        // The mouse press leaves the keyboard module's selection on the second button, while the
        // standard module drops its own selection.
        Press(KeyCode.Mouse0);
        Assert.Equal(second.gameObject, events.currentSelectedGameObject);
        Assert.Null(standardEvents.currentSelectedGameObject);
    }

    [Fact]
    public void HudShowsTheTimeARandomNumberAndTheSceneName()
    {
        SceneManager.SetBuildScenes("MainMenu", "Level3");
        // Index 1 in this build list is Level3, which the scene name readout should show.
        SceneManager.LoadScene(1);
        GameObject hud = new GameObject("Hud");
        Text timerText = hud.AddComponent<Text>();
        hud.AddComponent<Timer>().timerText = timerText;
        GameObject name = new GameObject("Name");
        name.AddComponent<SceneName>().m_Text = name.AddComponent<Text>();
        // Two hundred separate RandomNumber readouts let the range check below cover many draws.
        Text[] numbers = Enumerable.Range(0, 200).Select(i =>
        {
            GameObject o = new GameObject("Number");
            return o.AddComponent<RandomNumber>().m_Text = o.AddComponent<Text>();
        }).ToArray();

        // The timer drops fractions rather than rounding: 59.9 s reads 59s, 60.1 s rolls over to
        // 1m:0s and 65.1 s reads 1m:5s.
        RunTo(59.9f);
        Assert.Equal("0h:0m:59s", timerText.text);
        RunTo(60.1f);
        Assert.Equal("0h:1m:0s", timerText.text);
        RunTo(65.1f);
        Assert.Equal("0h:1m:5s", timerText.text);
        // Every drawn number falls in 1 to 98 inclusive.
        Assert.All(numbers, n => Assert.InRange(int.Parse(n.text), 1, 98));
        Assert.Equal("Level3", name.GetComponent<Text>().text);
    }
}
