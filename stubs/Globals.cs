// Stand-in for the Unity engine (not Unity): the engine's static services (time, input, screen,
// cursor, application, log, render settings, audio listener, layers, player prefs). The input
// setters, Application.quitRequested and Screen.fullScreen's reading are what the host uses.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time
        {
            get { return Engine.world.time; }
        }

        public static float deltaTime
        {
            get { return Engine.world.deltaTime; }
        }

        public static float unscaledTime
        {
            get { return Engine.world.unscaledTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return Engine.world.unscaledDeltaTime; }
        }

        public static float timeScale
        {
            get { return Engine.world.timeScale; }
            set { Engine.world.timeScale = value; }
        }
    }

    /// <summary>
    /// The members count from 0 here, so casting a key to int does not give Unity's KeyCode values.
    /// </summary>
    public enum KeyCode
    {
        E,
        M,
        O,
        P,
        X,
        Mouse0
    }

    /// <summary>
    /// Keys, named buttons and axes as the host sets them; a change shows from the next frame on.
    /// </summary>
    public static class Input
    {
        /// <summary>
        /// The setter is the host's; Unity's mousePosition can only be read.
        /// </summary>
        public static Vector3 mousePosition
        {
            get { return Engine.world.mousePosition; }
            set { Engine.world.mousePosition = value; }
        }

        public static bool anyKeyDown
        {
            get { return Engine.world.keys.AnyDown || Engine.world.buttons.AnyDown; }
        }

        public static void SetKey(KeyCode key, bool held)
        {
            Engine.world.keys.Set(key, held ? 1f : 0f);
        }

        public static void SetButton(string name, bool held)
        {
            Engine.world.buttons.Set(name, held ? 1f : 0f);
        }

        public static void SetAxis(string name, float value)
        {
            Engine.world.axes.Set(name, value);
        }

        public static bool GetKey(KeyCode key)
        {
            return Engine.world.keys.Value(key) != 0f;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.world.keys.Down(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Engine.world.keys.Up(key);
        }

        public static bool GetButton(string buttonName)
        {
            return Engine.world.buttons.Value(buttonName) != 0f;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return Engine.world.buttons.Down(buttonName);
        }

        public static bool GetButtonUp(string buttonName)
        {
            return Engine.world.buttons.Up(buttonName);
        }

        public static float GetAxisRaw(string axisName)
        {
            return Engine.world.axes.Value(axisName);
        }
    }

    public static class Screen
    {
        public static int width
        {
            get { return Engine.world.screenWidth; }
        }

        public static int height
        {
            get { return Engine.world.screenHeight; }
        }

        public static bool fullScreen
        {
            get { return Engine.world.fullScreen; }
        }

        /// <summary>
        /// The sizes change at once here, while Unity applies a new resolution at the end of the
        /// frame.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Engine.world.screenWidth = width;
            Engine.world.screenHeight = height;
            Engine.world.fullScreen = fullscreen;
        }
    }

    public static class Cursor
    {
        public static bool visible
        {
            get { return Engine.world.cursorVisible; }
            set { Engine.world.cursorVisible = value; }
        }
    }

    public static class Application
    {
        public static int targetFrameRate
        {
            get { return Engine.world.targetFrameRate; }
            set { Engine.world.targetFrameRate = value; }
        }

        public static bool quitRequested
        {
            get { return Engine.world.quitRequested; }
        }

        /// <summary>
        /// Only sets the flag, and the host's loop goes on, whereas a built Unity player quits.
        /// </summary>
        public static void Quit()
        {
            Engine.world.quitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        // Draws nothing: there is no scene view.
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class RenderSettings
    {
        public static bool fog
        {
            get { return Engine.world.fog; }
            set { Engine.world.fog = value; }
        }

        public static Color ambientSkyColor
        {
            get { return Engine.world.ambientSkyColor; }
            set { Engine.world.ambientSkyColor = value; }
        }
    }

    public static class AudioListener
    {
        /// <summary>
        /// Only kept here: this stub's AudioSource still records plays while it is true, unlike
        /// Unity, where a paused listener silences sources that don't ignore the pause.
        /// </summary>
        public static bool pause
        {
            get { return Engine.world.audioPause; }
            set { Engine.world.audioPause = value; }
        }
    }

    public struct LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        /// <summary>
        /// The index of one of the engine's built-in layers; -1 for any other name.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            return layerName == null ? -1 : Array.IndexOf(builtIn, layerName);
        }
    }

    /// <summary>
    /// Kept in memory for the run; Save has nothing more to write.
    /// </summary>
    public static class PlayerPrefs
    {
        public static void SetInt(string key, int value)
        {
            Engine.world.prefs[key] = value;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Engine.world.prefs.GetValueOrDefault(key, defaultValue);
        }

        public static bool HasKey(string key)
        {
            return Engine.world.prefs.ContainsKey(key);
        }

        public static void Save()
        {
        }
    }
}
