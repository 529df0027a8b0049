// Stand-in for the Unity engine (not Unity's code): objects, components and transforms, with only
// the members that the game's scripts and the text-mode player call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public enum Space { Self, World }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value) PlayerLoop.AwakeActive();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Adding a script doesn't call its Awake here, unlike Unity on an active object; Awake
            // waits for the next AwakeActive.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// This matches the whole name only, while Unity's Find also accepts a path separated by
        /// '/'.
        /// </summary>
        public static GameObject Find(string name)
        {
            return PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
                PlayerLoop.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Pending { script = this, method = methodName, due = PlayerLoop.clock + time });
        }

        public void CancelInvoke()
        {
            PlayerLoop.invokes.RemoveAll(i => i.script == this);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Here position does not follow the parent, while in Unity a child's position moves with
        /// its parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

        public void Rotate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            Quaternion turn = Quaternion.Euler(x, y, z);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }

        public Vector3 TransformPoint(float x, float y, float z)
        {
            return position + rotation * new Vector3(x, y, z);
        }

        public void LookAt(Transform target, Vector3 worldUp)
        {
            rotation = Quaternion.LookRotation(target.position - position, worldUp);
        }
    }
}
