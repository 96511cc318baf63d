// Stand-in for Unity's Object, GameObject, Component, Transform and MonoBehaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        static bool Dead(Object o) => o is null || o.destroyed;
        public static implicit operator bool(Object o) => !Dead(o);
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Casts to GameObject, so passing a component throws here. Unity's Destroy also accepts a
        /// component and removes just that component.
        /// </summary>
        public static void Destroy(Object o) => Engine.Destroy((GameObject)o);

        public static void DontDestroyOnLoad(Object o)
        {
            var go = o as GameObject ?? (o as Component)?.gameObject;
            if (go) go.kept = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be cloned in this stub, and the copy gets just its name and
            // script list. Unity also clones components and child objects.
            var source = (GameObject)(Object)original;
            var copy = Engine.Make(source.name + "(Clone)", source.scripts);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Activate(copy);
            return (T)(Object)copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept;
        internal string[] scripts = new string[0];
        internal Vector3 offset; // the trigger box's offset from the position, as Collider2D.offset
        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
        }

        public bool activeInHierarchy => active && !destroyed;

        public void SetActive(bool value)
        {
            bool wake = value && !active;
            active = value;
            if (wake) Engine.Activate(this);
        }

        public T GetComponent<T>()
        {
            var found = components.OfType<T>().FirstOrDefault();
            // A missing built-in component is added on demand here. Unity's GetComponent returns
            // null when the object lacks it.
            if (found == null && !typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) && typeof(Component).IsAssignableFrom(typeof(T)))
                found = (T)(object)AddComponent(typeof(T));
            return found;
        }

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (c is MonoBehaviour m && activeInHierarchy && Engine.Objects.Contains(this)) Engine.Wake(m);
            return c;
        }

        public static GameObject Find(string name) => Engine.Find(name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        /// <summary>
        /// Same as position here. In Unity, localPosition is relative to the parent.
        /// </summary>
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public void Rotate(Vector3 by) => Rotate(by.x, by.y, by.z);
        public void Rotate(float x, float y, float z)
        {
            var e = rotation.eulerAngles;
            rotation = Quaternion.Euler(e.x + x, e.y + y, e.z + z);
        }

        // Moves in the object's own space: the step turns with the object's z angle.
        public void Translate(Vector3 by) => position += Turned(by);

        internal Vector3 Turned(Vector3 by)
        {
            double a = rotation.eulerAngles.z * Math.PI / 180;
            return new Vector3((float)(by.x * Math.Cos(a) - by.y * Math.Sin(a)), (float)(by.x * Math.Sin(a) + by.y * Math.Cos(a)), by.z);
        }
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public void Invoke(string method, float time) => Engine.Invokes.Add((this, method, Time.time + time));
        public bool IsInvoking(string method) => Engine.Invokes.Any(i => i.target == this && i.method == method);
    }
}
