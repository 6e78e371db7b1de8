// Stands in for the Unity engine, which can't run here: only what the scripts, the example and
// the tests call. The scene is a list of objects; no renderer, physics or editor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Removal here is immediate, and a component passed in removes nothing. Unity destroys
            // at the end of the frame and destroys just the component.
            GameObject.scene.Remove(obj as GameObject);
        }

        // Prefabs are engine content, so a clone is a new, blank object.
        public static Object Instantiate(Object original)
        {
            return new GameObject(original.name + "(Clone)");
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal bool keptOnLoad;
        List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public static GameObject Find(string name)
        {
            return scene.Find(g => g.name == name && g.activeSelf);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal void FindInChildren<T>(List<T> found)
        {
            found.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children)
            {
                child.gameObject.FindInChildren(found);
            }
        }

        // Calls the method, private ones too, on each component, as the engine calls Awake or Update.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    // A component without the method is skipped silently. Unity's default
                    // SendMessage logs an error when no component receives the message.
                    method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            gameObject.FindInChildren(found);
            return found.ToArray();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Vector3 eulerAngles;

        public void SetParent(Transform parent)
        {
            // The child is never taken off an earlier parent's list, and a null parent throws. In
            // Unity a child has one parent, and SetParent(null) moves it to the scene root.
            parent.children.Add(this);
        }

        public void Rotate(Vector3 eulers)
        {
            // The angles are simply added per axis. Unity composes the rotations, which gives the
            // same angles only for turns about one axis.
            eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
        }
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

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public class Collider : Component
    {
    }

    public class Animator : Component
    {
        public void Play(string stateName)
        {
            Console.WriteLine("Animator.Play " + stateName);
        }
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.GetValueOrDefault(name);
        }
    }

    public static class Resources
    {
        // Prefabs are engine content and are not written: a blank placeholder named after the path.
        public static Object Load(string path)
        {
            return new Object { name = path };
        }
    }

    // Kept in memory for the run; a missing key reads 0.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key) is int i ? i : 0;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return values.GetValueOrDefault(key) is float f ? f : 0;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL " + url);
        }
    }

    // Stand for the keyboard and the frame clock.
    public static class Input
    {
        public static bool anyKeyDown;
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// This value stays 0 until something sets it, whereas Unity updates it every frame.
        /// </summary>
        public static float deltaTime;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            // The second argument is ignored here. Unity uses it to decide whether to apply costly
            // changes such as anti-aliasing at once.
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        float fill = 1;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0, 1); }
        }
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    // Loads are done at once: every object not kept by DontDestroyOnLoad leaves the scene.
    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Load(new Scene { buildIndex = sceneBuildIndex });
        }

        public static void LoadSceneAsync(string sceneName)
        {
            Load(new Scene { name = sceneName, buildIndex = -1 });
        }

        static void Load(Scene scene)
        {
            active = scene;
            GameObject.scene.RemoveAll(g => !g.keptOnLoad);
        }
    }
}
