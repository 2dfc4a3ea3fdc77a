// The start: does the host's part for the game's opening, with the game's own scripts on the
// engine stand-in (stubs/). It builds each scene's objects as the scene would, runs about 30 s of
// game time and prints each scene that loads, each change of a Text and each clip played.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Each watched Text and the text last printed for it; starting at null means any first
    /// non-null text prints.
    /// </summary>
    static readonly Dictionary<Text, string> texts = new Dictionary<Text, string>();
    /// <summary>
    /// Each watched AudioSource and how many clips of its played list have been printed so far;
    /// that count is also the index of the next clip to print.
    /// </summary>
    static readonly Dictionary<AudioSource, int> sources = new Dictionary<AudioSource, int>();

    static void Main()
    {
        SceneManager.SetBuildScenes("MemoryCard", "MainMenu", "Level1");
        Print("scene MemoryCard is active");
        GameObject card = new GameObject("MemoryCardText");
        texts[card.AddComponent<Text>()] = null;
        card.AddComponent<MemCard>();

        string scene = "MemoryCard";
        Button toClick = null;
        bool saved = false;
        // Unscaled time, so the run still ends, after about 1800 frames of 1/60 s, even if a
        // script sets timeScale to 0.
        while (Time.unscaledTime < 30f)
        {
            Engine.Frame(1f / 60f);
            // The button comes back from BuildMainMenu after a Frame has run, so the click waits
            // one more Frame, and that Frame's Start step comes between building the menu and the
            // click.
            if (toClick)
            {
                Print("click on the menu's button");
                toClick.onClick.Invoke();
                toClick = null;
            }
            // ToList collects the changed Texts first, so the dictionary is written only after the
            // query over it is done.
            foreach (Text text in texts.Keys.Where(t => t && t.text != texts[t]).ToList())
            {
                texts[text] = text.text;
                Print("Text \"" + text.text + "\"");
            }
            // One clip per source per frame: if a source plays two clips in one frame, the second
            // prints in the next frame, with a time 1/60 s later.
            foreach (AudioSource source in sources.Keys.Where(s => s && s.played.Count > sources[s]).ToList())
            {
                Print("plays " + source.played[sources[source]].name);
                sources[source]++;
            }
            // Once the key exists, saved keeps this line from printing again on every frame.
            if (!saved && PlayerPrefs.HasKey("Level"))
            {
                saved = true;
                Print("saved Level = " + PlayerPrefs.GetInt("Level"));
            }
            // The scene's objects are built here, after Frame, so their first Start and Update
            // come in the next Frame.
            if (SceneManager.GetActiveScene().name != scene)
            {
                scene = SceneManager.GetActiveScene().name;
                Print("scene " + scene + " loaded");
                if (scene == "MainMenu")
                {
                    toClick = BuildMainMenu();
                }
                else if (scene == "Level1")
                {
                    BuildLevel1();
                }
            }
        }
    }

    static Button BuildMainMenu()
    {
        GameObject start = new GameObject("StartButton");
        Button button = start.AddComponent<Button>();
        // Registered with a count of 0, so the first clip it plays prints.
        sources[start.AddComponent<AudioSource>()] = 0;
        start.GetComponent<AudioSource>().clip = new AudioClip { name = "Click" };
        SceneChangeButton change = start.AddComponent<SceneChangeButton>();
        change.yourButton = button;
        change.destinationScene = "Level1";
        change.fadeSpeed = 1f;
        return button;
    }

    static void BuildLevel1()
    {
        GameObject dialogue = new GameObject("Dialogue");
        texts[dialogue.AddComponent<Text>()] = null;
        sources[dialogue.AddComponent<AudioSource>()] = 0;
        DialogueLvl1 lines = dialogue.AddComponent<DialogueLvl1>();
        lines.Talk = new AudioClip { name = "Talk" };
        lines.Talk2 = new AudioClip { name = "Talk2" };
        new GameObject("Save").AddComponent<SaveGame>();
    }

    static void Print(string what)
    {
        // Two digits on each side of the point, so 1.5 s prints as "01.50 s".
        System.Console.WriteLine(Time.unscaledTime.ToString("00.00") + " s  " + what);
    }
}
