// Stand-in for the Unity engine, not Unity: scene loads. No scene is shipped, so a loaded scene
// is empty until its host builds its objects.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>Ends the current scene; statics and Time.timeScale stay, as in Unity.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.EndScene();
            active = new Scene { name = sceneName };
            Console.WriteLine("Loaded scene " + sceneName);
        }
    }
}
