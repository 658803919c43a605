// Stand-in for the Unity engine, which cannot run on these machines: only the members that the
// game's scripts call, and what the host (tests, example/) needs to play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject") => this.name = name;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the method of that name, private or not, on each component; a method that returns
        // IEnumerator runs as a coroutine, as the engine does with Start.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method?.Invoke(component, null) is IEnumerator routine)
                    MonoBehaviour.StartRoutine(routine);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        static readonly List<Stack<IEnumerator>> routines = new List<Stack<IEnumerator>>();

        // Runs at once to the first yield, then a step each frame.
        internal static void StartRoutine(IEnumerator routine)
        {
            var stack = new Stack<IEnumerator>();
            stack.Push(routine);
            if (Step(stack))
                routines.Add(stack);
        }

        // One frame of every running coroutine; false when none is left running.
        public static bool NextFrame()
        {
            foreach (var stack in routines.ToArray())
                if (!Step(stack))
                    routines.Remove(stack);
            return routines.Count > 0;
        }

        // A yielded IEnumerator runs nested; null waits for the next frame.
        static bool Step(Stack<IEnumerator> stack)
        {
            while (stack.Count > 0)
            {
                if (!stack.Peek().MoveNext())
                    stack.Pop();
                else if (stack.Peek().Current is IEnumerator inner)
                    stack.Push(inner);
                else
                    return true;
            }
            return false;
        }
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color white => new Color(1f, 1f, 1f);

        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Max(0f, Math.Min(1f, t));
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum UserAuthorization { WebCam = 1 }

    public static class Application
    {
        public static bool quitRequested;

        public static void RequestUserAuthorization(UserAuthorization mode) => Console.WriteLine("asks the player for " + mode);
        public static void OpenURL(string url) => Console.WriteLine("opens " + url);

        public static void Quit()
        {
            Console.WriteLine("quits");
            quitRequested = true;
        }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        // The key that the host says was released in this frame.
        public static KeyCode released;

        public static bool GetKeyUp(KeyCode key) => key == released;
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone => progress >= 1f;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene asked for (a build index or a name); the host switches to it after the frame.
        public static object requested;

        public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;

        // Loads over several frames; the scene is asked for once the load is done.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var operation = new AsyncOperation();
            MonoBehaviour.StartRoutine(Load(operation, sceneName));
            return operation;
        }

        static IEnumerator Load(AsyncOperation operation, string sceneName)
        {
            for (; !operation.isDone; operation.progress += 0.25f)
                yield return null;
            requested = sceneName;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem { }
}
