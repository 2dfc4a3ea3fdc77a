// Stand-in for the Unity engine (not Unity): scene loading over the build's scene list, which the
// host sets with SceneManager.SetBuildScenes. A scene here is only a name and an index: loading
// one destroys the objects not kept by DontDestroyOnLoad, and the host builds the new ones.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The build's scene list, in build index order; scene 0 becomes active.
        /// </summary>
        public static void SetBuildScenes(params string[] names)
        {
            Engine.world.buildScenes = names;
            Engine.world.activeScene = 0;
        }

        public static Scene GetActiveScene()
        {
            int index = Engine.world.activeScene;
            return new Scene { name = index < 0 ? "" : Engine.world.buildScenes[index], buildIndex = index };
        }

        public static void LoadScene(string sceneName)
        {
            Load(Array.IndexOf(Engine.world.buildScenes, sceneName), sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Load(sceneBuildIndex, sceneBuildIndex);
        }

        static void Load(int index, object asked)
        {
            World w = Engine.world;
            if (index < 0 || index >= w.buildScenes.Length)
            {
                Console.Error.WriteLine("Scene '" + asked + "' is not in the build's scene list: nothing was loaded.");
                return;
            }
            foreach (GameObject o in w.objects.ToArray().Where(o => !o.Root.keep))
            {
                o.DestroyNow();
            }
            w.activeScene = index;
        }
    }
}
