// A stand-in for the Unity engine: only what the game's scripts call and example/ needs to play them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class Material
    {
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
    }

    public class GameObject
    {
        // The active scene's objects.
        public static List<GameObject> all = new();
        List<Component> components = new();
        public string name;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => all.Find(o => o.name == name);

        // How the engine calls Start, Update, OnMouseDown, OnTriggerEnter and animation events.
        public void SendMessage(string method, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
            {
                // Scripts without the method are skipped silently; Unity's SendMessage logs an
                // error by default when nothing receives it.
                script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, value == null ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class MeshRenderer : Component
    {
        /// <summary>
        /// A new renderer is disabled here, while Unity enables a renderer when it is added.
        /// </summary>
        public bool enabled;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
        public Vector3 size;
        public bool isTrigger;

        public bool Holds(Vector3 p)
        {
            Vector3 c = transform.position;
            return Math.Abs(p.x - c.x) <= size.x && Math.Abs(p.y - c.y) <= size.y && Math.Abs(p.z - c.z) <= size.z;
        }
    }

    public class Animator : Component
    {
        public string state;
        // A clip's animation events: the methods that a state calls on this object.
        public Dictionary<string, string[]> events = new();

        /// <summary>
        /// Runs all of the state's event methods at once, whereas Unity fires animation events when
        /// playback reaches their clip times.
        /// </summary>
        public void Play(string state)
        {
            this.state = state;
            foreach (string method in events.GetValueOrDefault(state, []))
            {
                gameObject.SendMessage(method);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    // The engine's frame: Start, then physics and triggers, then Update.
    public static class Player
    {
        static HashSet<GameObject> started = new();

        public static void Frame(float deltaTime = 0.02f)
        {
            foreach (GameObject o in GameObject.all.Where(started.Add).ToList())
            {
                o.SendMessage("Start");
            }
            List<Collider> triggers = GameObject.all.Select(o => o.GetComponent<Collider>()).Where(c => c?.isTrigger == true).ToList();
            foreach (Rigidbody body in GameObject.all.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
            {
                Vector3 was = body.transform.position, v = body.velocity;
                body.transform.position = new Vector3(was.x + v.x * deltaTime, was.y + v.y * deltaTime, was.z + v.z * deltaTime);
                body.velocity.y -= 9.81f * deltaTime;
                foreach (Collider trigger in triggers.Where(c => c.Holds(body.transform.position) && !c.Holds(was)))
                {
                    trigger.gameObject.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
                }
            }
            foreach (GameObject o in GameObject.all)
            {
                o.SendMessage("Update");
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public Action onClick;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string active;

        // Drops the scene before; example/ makes the new one's objects.
        public static void LoadScene(string name)
        {
            // The switch happens at once here; Unity completes LoadScene in the next frame.
            GameObject.all.Clear();
            active = name;
        }
    }
}
