// Stand-in for the Unity engine (not Unity): the host's frame loop and the engine's global state.
// Engine.Frame, Engine.Run and Engine.Reset are host members that Unity does not have; the example
// and the tests drive the game's scripts with them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static World world = new World();

        /// <summary>
        /// One frame: time, input edges, Start, Update, coroutines, LateUpdate, OnGUI, then the
        /// destroys that are due.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            World w = world;
            w.frameCount++;
            w.deltaTime = deltaTime * w.timeScale;
            w.time += w.deltaTime;
            w.unscaledDeltaTime = deltaTime;
            w.unscaledTime += deltaTime;
            w.keys.Step();
            w.buttons.Step();
            w.axes.Step();

            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started && b.Running)
                {
                    b.started = true;
                    b.Call("Start");
                }
            }
            Call("Update");
            foreach (MonoBehaviour b in Behaviours())
            {
                b.Resume();
            }
            Call("LateUpdate");
            w.labels.Clear();
            Call("OnGUI");

            var due = w.destroys.Where(d => d.at <= w.time).ToList();
            w.destroys.RemoveAll(d => d.at <= w.time);
            foreach (var d in due)
            {
                d.obj.DestroyNow();
            }
        }

        /// <summary>
        /// Runs frames of deltaTime until seconds of unscaled time have passed.
        /// </summary>
        public static void Run(float seconds, float deltaTime)
        {
            for (double passed = 0; passed < seconds; passed += deltaTime)
            {
                Frame(deltaTime);
            }
        }

        /// <summary>
        /// Destroys every object and puts all static state back as it was at the start.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject o in world.objects.ToArray())
            {
                o.DestroyNow();
            }
            world = new World();
        }

        static MonoBehaviour[] Behaviours()
        {
            return world.objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        }

        static void Call(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.Running)
                {
                    b.Call(message);
                }
            }
        }
    }

    /// <summary>
    /// Everything the engine keeps between frames, in one place so that Reset can start it anew.
    /// </summary>
    internal sealed class World
    {
        internal readonly List<GameObject> objects = new List<GameObject>();
        internal readonly List<(Object obj, float at)> destroys = new List<(Object obj, float at)>();
        internal int frameCount;
        internal float time, deltaTime, unscaledTime, unscaledDeltaTime;
        internal float timeScale = 1f;
        internal readonly States<KeyCode> keys = new States<KeyCode>();
        internal readonly States<string> buttons = new States<string>();
        internal readonly States<string> axes = new States<string>();
        internal Vector3 mousePosition;
        internal readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
        internal string[] buildScenes = new string[0];
        internal int activeScene = -1;
        internal int screenWidth = 1920, screenHeight = 1080;
        internal bool fullScreen;
        internal bool cursorVisible = true;
        internal int targetFrameRate = -1;
        internal bool quitRequested;
        internal bool audioPause;
        internal bool fog;
        internal Color ambientSkyColor;
        internal Color guiColor = Color.white;
        internal readonly List<string> labels = new List<string>();
    }

    /// <summary>
    /// Input values as the host sets them, and as they stood in this frame and the last one.
    /// </summary>
    internal sealed class States<T>
    {
        readonly Dictionary<T, float> next = new Dictionary<T, float>();
        Dictionary<T, float> now = new Dictionary<T, float>();
        Dictionary<T, float> last = new Dictionary<T, float>();

        internal void Set(T name, float value)
        {
            next[name] = value;
        }

        internal void Step()
        {
            last = now;
            now = new Dictionary<T, float>(next);
        }

        internal float Value(T name)
        {
            return now.GetValueOrDefault(name);
        }

        internal bool Down(T name)
        {
            return now.GetValueOrDefault(name) != 0f && last.GetValueOrDefault(name) == 0f;
        }

        internal bool Up(T name)
        {
            return now.GetValueOrDefault(name) == 0f && last.GetValueOrDefault(name) != 0f;
        }

        internal bool AnyDown
        {
            get { return now.Keys.Any(Down); }
        }
    }
}
