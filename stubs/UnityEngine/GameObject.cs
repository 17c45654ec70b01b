// Stand-in for the Unity engine, not Unity: game objects and their components, only what the
// scripts in src/ call and what a host needs to build a scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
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
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public string name { get; set; }
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Finds a live object by name, or by a hierarchy path such as "List/7".</summary>
        public static GameObject Find(string name)
        {
            var path = name.Split('/');
            // Matches by name and parent names only, so inactive objects are found too; Unity's
            // GameObject.Find returns only active objects.
            return Engine.objects.FirstOrDefault(found => found.transform.EndsWith(path));
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        Vector3 angles;

        public Vector3 position { get; set; }
        public Transform parent { get; set; }

        /// <summary>Each angle is kept in [0, 360), as the engine reports it.</summary>
        public Vector3 eulerAngles
        {
            // Gives back exactly the wrapped values that were set; Unity keeps a quaternion, so
            // its read-back can differ slightly from them.
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public void Rotate(float x, float y, float z) =>
            eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        static float Wrap(float angle)
        {
            var wrapped = angle % 360;
            return wrapped < 0 ? wrapped + 360 : wrapped;
        }

        internal bool EndsWith(string[] path)
        {
            var step = this;
            for (var i = path.Length - 1; i >= 0; i--, step = step.parent)
            {
                if (step == null || step.gameObject.name != path[i])
                    return false;
            }
            return true;
        }
    }

    public class Collider2D : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider2D : Collider2D { }

    public class CircleCollider2D : Collider2D { }

    public class SpriteRenderer : Component
    {
        public bool enabled { get; set; } = true;
    }
}
