// Stand-in for the part of the Unity engine that this game calls; the engine cannot run here.
// One in-memory scene, no rendering, no physics, no frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object exists) => exists != null;

        public static Object Instantiate(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            return new GameObject(original.name + "(Clone)");
        }

        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.behaviours).OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Object
    {
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<MonoBehaviour> behaviours = new();
        public string tag = "Untagged";
        public readonly Transform transform = new();
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            if (inScene) scene.Add(this);
        }

        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.activeSelf && o.tag == tag);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var behaviour = new T();
            behaviours.Add(behaviour);
            return behaviour;
        }

        // Calls the named method, private or not, on each of this object's behaviours that has it.
        public void SendMessage(string methodName)
        {
            foreach (var behaviour in behaviours)
                behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(behaviour, null);
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 eulerAngles;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    // Prefabs are files "<path>.prefab" under Resources beside the program.
    public static class Resources
    {
        public static Object Load(string path) =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab"))
                ? new GameObject(Path.GetFileName(path), false) : null;
    }

    // Saved preferences, kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public GameObject[] GetRootGameObjects() => GameObject.scene.ToArray();
    }

    // Scene files are not read: LoadScene empties the scene, and the caller creates what it holds.
    public static class SceneManager
    {
        public static Scene GetActiveScene() => default;

        public static void LoadScene(string sceneName) => GameObject.scene.Clear();
    }
}

namespace UnityEngine.UI
{
}
