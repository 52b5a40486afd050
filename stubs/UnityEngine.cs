// Plain stand-in for the Unity engine: only the members that src/ and example/ use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0.0f);
        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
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

    public static class Mathf
    {
        public const float PI = System.MathF.PI;
        public static float Abs(float f) => System.Math.Abs(f);
        public static float Atan2(float y, float x) => System.MathF.Atan2(y, x);
        public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0.0f, 1.0f);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 in this stub, whereas Unity's deltaTime is the measured length of each
        /// frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public class GameObject
    {
        readonly List<Component> m_Components = new List<Component>();
        public Transform transform;

        public GameObject()
        {
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            m_Components.Add(component);
            return component;
        }

        public T GetComponent<T>() => m_Components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles, localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Setting velocity moves nothing in this stub, unlike Unity's physics. Program.Frame
        /// applies it to the position by hand.
        /// </summary>
        public Vector2 velocity;
    }

    public class Animator : Component
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public List<string> triggers = new List<string>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public void SetTrigger(string name) => triggers.Add(name);
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }
