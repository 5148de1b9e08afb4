// Stand-in for the Unity engine: only what the scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class MonoBehaviour
    {
        internal static List<(float due, System.Action call)> pending = new();
        static float gameTime;

        public void Invoke(string methodName, float time)
        {
            pending.Add((gameTime + time, () => GetType().GetMethod(methodName).Invoke(this, null)));
        }

        public static void Advance(float seconds)
        {
            gameTime += seconds * Time.timeScale;
            foreach (var invoke in pending.FindAll(p => p.due <= gameTime))
            {
                pending.Remove(invoke);
                invoke.call();
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new();

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded;

        /// <summary>
        /// Only stores the name and drops queued Invoke calls, unlike Unity, which actually loads
        /// the scene and destroys the current scene's objects.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            loaded = sceneName;
            MonoBehaviour.pending.Clear();
        }
    }
}

namespace UnityEngine.UI
{
}
