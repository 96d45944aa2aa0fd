// Stand-in for the Unity engine: the object tree, components and their lifecycle, only as far as
// the game's scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        // The prefab from Resources.Load is a copy of its own already, so it is placed, not cloned.
        public static GameObject Instantiate(GameObject original, Transform parent = null)
        {
            original.prefab = false;
            original.transform.SetParent(parent);
            // The object is always made active here, unlike Unity, where the copy keeps the
            // original's active state.
            original.SetActive(true);
            return original;
        }

        /// <summary>
        /// Works at once and only on GameObjects: a Component passed in is ignored, and no
        /// OnDisable or OnDestroy is sent. Unity removes components too, waits for the end of the
        /// frame and sends both.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null) return;
            if (go.activeInHierarchy) EngineLoop.Write(go, "hide " + go.Path);
            go.transform.Siblings.Remove(go.transform);
            go.Kill();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, prefab;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            EngineLoop.roots.Add(transform);
            EngineLoop.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        internal bool InScene
        {
            get { return !destroyed && (transform.parent == null ? !prefab : transform.parent.gameObject.InScene); }
        }
        internal string Path
        {
            get { return transform.parent == null ? name : transform.parent.gameObject.Path + "/" + name; }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            EngineLoop.Write(this, (value ? "show " : "hide ") + Path);
            if (was != activeInHierarchy) Activate(value);
        }

        // Awake on first activation, then OnEnable / OnDisable, down the tree.
        void Activate(bool on)
        {
            foreach (Component c in components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b == null || b.destroyed || activeInHierarchy != on) continue;
                if (on && !b.awoken)
                {
                    b.awoken = true;
                    EngineLoop.Send(b, "Awake");
                }
                if (b.enabled) EngineLoop.Send(b, on ? "OnEnable" : "OnDisable");
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.active) child.gameObject.Activate(on);
            }
        }

        internal void Kill()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            EngineLoop.objects.Remove(this);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Kill();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null) AddComponent(required.type);
            }
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Behaviour b = c as Behaviour;
            if (b != null && activeInHierarchy)
            {
                b.awoken = true;
                EngineLoop.Send(b, "Awake");
                if (b.enabled) EngineLoop.Send(b, "OnEnable");
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (T c in GetComponents<T>()) return c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public List<T> GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T && !c.destroyed) found.Add((T)(object)c);
            }
            return found;
        }

        // The first active object of that name, in creation order.
        public static GameObject Find(string name)
        {
            return EngineLoop.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour) EngineLoop.Send(c, methodName);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) EngineLoop.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        Vector3 position;
        public Vector3 localPosition
        {
            get { return position; }
            set
            {
                if (value.x != position.x || value.y != position.y) EngineLoop.Write(gameObject, "move " + gameObject.Path + " = " + value.x + "," + value.y);
                position = value;
            }
        }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        internal List<Transform> Siblings { get { return parent != null ? parent.children : EngineLoop.roots; } }

        /// <summary>
        /// The local position is kept, unlike Unity's SetParent, which by default keeps the world
        /// position. No OnEnable or OnDisable is sent when the new parent's active state differs,
        /// as Unity does.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Siblings.Remove(this);
            parent = newParent;
            Siblings.Add(this);
        }

        public void SetAsLastSibling()
        {
            Siblings.Remove(this);
            Siblings.Add(this);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
