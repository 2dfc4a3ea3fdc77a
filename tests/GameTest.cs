using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine and builds its objects as a scene would.
/// </summary>
public abstract class GameTest
{
    protected const float Dt = 1f / 32f;

    protected GameTest()
    {
        Engine.Reset();
    }

    /// <summary>
    /// Runs frames until the given unscaled time.
    /// </summary>
    protected static void RunTo(float seconds)
    {
        Engine.Run(seconds - Time.unscaledTime, Dt);
    }

    /// <summary>
    /// An object with a Text and an AudioSource, as the dialogue and HUD scripts need.
    /// </summary>
    protected static GameObject Speaker(out Text text, out AudioSource source)
    {
        GameObject o = new GameObject("Speaker");
        text = o.AddComponent<Text>();
        source = o.AddComponent<AudioSource>();
        return o;
    }

    protected static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    /// <summary>
    /// One frame with the key held, then one with it released.
    /// </summary>
    protected static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Engine.Frame(Dt);
        Input.SetKey(key, false);
        Engine.Frame(Dt);
    }

    protected static void PressButton(string name)
    {
        Input.SetButton(name, true);
        Engine.Frame(Dt);
        Input.SetButton(name, false);
        Engine.Frame(Dt);
    }
}
