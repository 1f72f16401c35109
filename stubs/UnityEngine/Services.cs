// Stand-in for the Unity engine's services, UI and scene manager, which are not rebuilt here: only
// what the game's scripts call. What a player would see or hear change is printed as one line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// A writable field set by Engine.Step each frame; Unity's Time.deltaTime is read-only.
        /// </summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    /// <summary>
    /// Kept in memory; an unset key reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quit = true;
        }

        public static void LoadLevel(string name) => Engine.LoadScene(name);
    }

    public static class AudioListener
    {
        static float level = 1;

        public static float volume
        {
            get => level;
            set => Console.WriteLine("volume " + (level = value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Animation : Behaviour
    {
        public string clip;
        /// <summary>
        /// Only records the name; Unity's Play returns a bool and fails for a clip the component
        /// does not hold.
        /// </summary>
        public void Play(string animation) => clip = animation;
    }

    public class Animator : Behaviour
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Collider : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        bool on = true;

        public bool interactable
        {
            get => on;
            set
            {
                if (on != value && !Engine.building)
                    Console.WriteLine(name + (value ? " interactable" : " not interactable"));
                on = value;
            }
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
        public static Scene GetActiveScene() => Engine.ActiveScene;
    }
}
