// Stand-in for Unity's engine (UnityEngine), not Unity's code: the objects, game objects and
// components that the game's scripts use, kept in memory. Host.cs runs their lifecycle messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Destroys at once; a destroyed object compares equal to null, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            // Unity puts off the actual destruction until after the current Update loop, but here
            // the object is gone and compares equal to null right away.
            if (obj != null)
                obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // The flag is set even on a child object, but LoadScene checks it only on roots, so a
            // marked child still goes with its root; Unity applies DontDestroyOnLoad only to root
            // objects.
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.keptOnLoad = true;
        }

        /// <summary>The first live component of the type on an active game object.</summary>
        public static Object FindObjectOfType(Type type)
        {
            return GameObject.live.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = (object)a == null || a.destroyed;
            bool bIsNull = (object)b == null || b.destroyed;
            return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        /// <summary>Every live game object, in the order they were made.</summary>
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool isActive = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            live.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject => this;

        public bool activeSelf => isActive;

        public bool activeInHierarchy => isActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            // Deactivating sends nothing here, whereas Unity sends OnDisable to each enabled
            // script under the object.
            isActive = value;
            if (!wasActive && activeInHierarchy)
                Host.Activate(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            Host.Added(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        /// <summary>Calls the method on every script of this object, disabled ones included.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy)
                return;
            bool received = false;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                received |= !script.destroyed && Host.Call(script, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>An active object by name, or by a path such as "A/B/C" from a root.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/', 2);
            if (path.Length == 1)
                return live.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
            Transform found = live.Where(go => go.transform.parent == null && go.name == path[0] && go.activeSelf)
                .Select(root => root.transform.Find(path[1])).FirstOrDefault(t => t != null);
            return found != null && found.gameObject.activeInHierarchy ? found.gameObject : null;
        }

        /// <summary>
        /// Unlike Unity, destroying sends no OnDisable or OnDestroy to the object's scripts or its
        /// children's.
        /// </summary>
        internal override void DestroyNow()
        {
            for (int i = transform.childCount - 1; i >= 0; i--)
                transform.GetChild(i).gameObject.DestroyNow();
            transform.SetParent(null);
            foreach (Component component in components)
                component.destroyed = true;
            destroyed = true;
            live.Remove(this);
        }
    }
}
