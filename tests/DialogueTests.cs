using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Level dialogue and the level 13 counter, and the coroutine rules they rest on.
/// </summary>
public class DialogueTests : GameTest
{
    [Fact]
    public void Lvl8ShowsEachLineAtItsTimeWithItsClipThenSwitchesOff()
    {
        DialogueLvl8 lines = Speaker(out Text text, out AudioSource source).AddComponent<DialogueLvl8>();
        lines.Talk = Clip("Talk");

        RunTo(7.9f);
        Assert.Equal("", text.text);
        Assert.Empty(source.played);
        RunTo(8.1f);
        Assert.Equal("You should stay here.", text.text);
        Assert.Equal(new[] { lines.Talk }, source.played);
        RunTo(11.1f);
        Assert.Equal("", text.text);
        RunTo(16.1f);
        Assert.Equal("It's okay.", text.text);
        Assert.Equal(2, source.played.Count);
        RunTo(18.9f);
        Assert.True(text.enabled && source.enabled);
        RunTo(19.1f);
        Assert.False(text.enabled);
        Assert.False(source.enabled);
        RunTo(60f);
        Assert.Equal(2, source.played.Count);
    }

    [Fact]
    public void LevelsShowTheLoginNameTurnTheCountdownRedAndFlashTheScreen()
    {
        Speaker(out Text nine, out _).AddComponent<DialogueLvl9>();
        Speaker(out Text eleven, out _).AddComponent<DialogueLvl11>();
        Speaker(out Text fourteen, out _).AddComponent<DialogueLvl14>();
        GameObject flash = new GameObject("ScreenFlash");
        flash.SetActive(false);
        Speaker(out _, out _).AddComponent<DialogueLvl19>().ScreenFlash = flash;

        RunTo(3.1f);
        Assert.Equal("Wow! " + System.Environment.UserName + "!", nine.text);
        RunTo(6.1f);
        Assert.Equal("THIS IS NOT RIGHT", fourteen.text);
        RunTo(9.1f);
        Assert.Equal("20.", eleven.text);
        Assert.Equal(Color.red, eleven.color);
        RunTo(17.8f);
        Assert.False(flash.activeSelf);
        RunTo(18.1f);
        Assert.True(flash.activeSelf);
        RunTo(18.4f);
        Assert.False(flash.activeSelf);
        RunTo(29.1f);
        Assert.Equal("0.", eleven.text);
        Assert.Equal(Color.red, eleven.color);
        RunTo(30.1f);
        Assert.Equal(Color.white, eleven.color);
    }

    [Fact]
    public void EveryLevelScriptEndsWithItsTextAndSoundOff()
    {
        System.Action<GameObject>[] scripts =
        {
            o => o.AddComponent<DialogueLvl1>(), o => o.AddComponent<DialogueLvl2>(),
            o => o.AddComponent<DialogueLvl3>(), o => o.AddComponent<DialogueLvl4>(),
            o => o.AddComponent<DialogueLvl6>(), o => o.AddComponent<DialogueLvl7>(),
            o => o.AddComponent<DialogueLvl8>(), o => o.AddComponent<DialogueLvl9>(),
            o => o.AddComponent<DialogueLvl10>(), o => o.AddComponent<DialogueLvl11>(),
            o => o.AddComponent<DialogueLvl13>(), o => o.AddComponent<DialogueLvl14>(),
            o => o.AddComponent<DialogueLvl15>(), o => o.AddComponent<DialogueLvl17>(),
            o => o.AddComponent<DialogueLvl17a>(),
            o => o.AddComponent<DialogueLvl19>().ScreenFlash = new GameObject("ScreenFlash"),
            o => o.AddComponent<Level13Hud>(), o => o.AddComponent<Level13Hud1>()
        };
        GameObject[] speakers = scripts.Select(add =>
        {
            GameObject o = Speaker(out _, out _);
            add(o);
            return o;
        }).ToArray();

        Engine.Run(320f, 0.25f);
        Assert.All(speakers, o => Assert.False(o.GetComponent<Text>().enabled || o.GetComponent<AudioSource>().enabled));
        int[] played = speakers.Select(o => o.GetComponent<AudioSource>().played.Count).ToArray();
        Engine.Run(320f, 0.25f);
        Assert.Equal(played, speakers.Select(o => o.GetComponent<AudioSource>().played.Count));
    }

    [Fact]
    public void Level13CounterRunsToErrThenSwitchesOff()
    {
        Speaker(out Text text, out AudioSource source).AddComponent<Level13Hud>();

        RunTo(6.9f);
        Assert.Equal("0/9", text.text);
        RunTo(7.1f);
        Assert.Equal("0/99", text.text);
        RunTo(19.5f);
        Assert.Equal("0/999999999999999999", text.text);
        RunTo(19.75f);
        Assert.Equal("err", text.text);
        RunTo(20.5f);
        Assert.True(text.enabled && source.enabled);
        RunTo(20.75f);
        Assert.False(text.enabled || source.enabled);
    }

    [Fact]
    public void ScaledWaitsStallWhileTimeScaleIsZero()
    {
        Speaker(out Text text, out _).AddComponent<DialogueLvl8>();

        RunTo(4f);
        Time.timeScale = 0f;
        RunTo(30f);
        Assert.Equal("", text.text);
        Time.timeScale = 1f;
        RunTo(33.9f);
        Assert.Equal("", text.text);
        RunTo(34.1f);
        Assert.Equal("You should stay here.", text.text);
    }

    [Fact]
    public void CoroutinesStopWithTheirObjectAndDisabledSourcesPlayNothing()
    {
        GameObject stopped = Speaker(out Text stoppedText, out _);
        stopped.AddComponent<DialogueLvl8>();
        Speaker(out Text mutedText, out AudioSource muted).AddComponent<DialogueLvl8>();
        muted.enabled = false;

        RunTo(4f);
        stopped.SetActive(false);
        RunTo(5f);
        stopped.SetActive(true);
        RunTo(8.1f);
        Assert.Equal("", stoppedText.text);
        Assert.Equal("You should stay here.", mutedText.text);
        Assert.Empty(muted.played);
    }
}
