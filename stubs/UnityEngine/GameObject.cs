// Stand-in for the game engine (not the engine itself): GameObject with its components, active
// state, tag and layer, GetComponent* (a missing engine or [StandIn] component is added, as the
// absent prefab would have held it), AddComponent, SendMessage and GameObject.Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;          // a prefab asset, or a clone still being built: no messages
        internal bool m_DontDestroy;
        internal Func<GameObject> m_PrefabBuilder;
        readonly Transform m_Transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            m_Name = name;
            m_IsAsset = EngineHost.s_CreatingAsset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            EngineHost.s_Objects.Add(this);
        }

        public Transform transform { get { return m_Transform; } }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, whose setter throws for a
        /// tag that is not defined in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public int layer { get; set; }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return !m_Transform.root.m_GameObject.m_IsAsset;
            }
        }

        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            if (activeInHierarchy != was) HierarchyActiveChanged(!was);
        }

        // Sends Awake/OnEnable or OnDisable to this object and to the children that follow it.
        internal void HierarchyActiveChanged(bool nowActive)
        {
            foreach (Component c in m_Components.ToArray())
            {
                if (nowActive && !activeInHierarchy) return;   // an Awake or OnEnable switched it off again
                if (!c.m_Destroyed) { if (nowActive) c.Activate(); else c.Deactivate(); }
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
                if (child.m_GameObject.m_ActiveSelf && !child.m_Destroyed) child.m_GameObject.HierarchyActiveChanged(nowActive);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                GameObject go = EngineHost.Find(name.TrimStart('/'));
                if (go == null && !name.StartsWith("/"))
                {
                    // A path without a leading "/" may start below the roots: the object whose
                    // parents' names end the path.
                    string[] parts = name.Split('/');
                    foreach (GameObject o in EngineHost.SceneObjects(false))
                    {
                        Transform t = o.transform;
                        int i = parts.Length - 1;
                        while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
                        if (i < 0 && o.activeInHierarchy) return o;
                    }
                }
                return go != null && go.activeInHierarchy ? go : null;
            }
            foreach (GameObject go in EngineHost.SceneObjects(false))
                if (go.name == name) return go;
            return null;
        }

        // Components that GetComponent adds when the object lacks them: engine component types and
        // classes marked [StandIn]; never the project's own classes or interfaces.
        static readonly Dictionary<Type, bool> s_StandIn = new Dictionary<Type, bool>();

        internal static bool IsStandIn(Type t)
        {
            if (!s_StandIn.TryGetValue(t, out bool yes)) s_StandIn[t] = yes = IsStandInType(t);
            return yes;
        }

        static bool IsStandInType(Type t)
        {
            if (!t.IsClass || t.IsAbstract || !typeof(Component).IsAssignableFrom(t)) return false;
            if (t.IsDefined(typeof(StandInAttribute), false)) return true;
            return t.Namespace != null && t.Namespace.StartsWith("UnityEngine", StringComparison.Ordinal)
                && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Transform);
        }

        internal Component Lookup(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public Component GetComponent(Type type)
        {
            Component c = Lookup(type);
            // When no live component of the type is found, this stub adds and returns an engine
            // component type or a class marked [StandIn] (unless the object is destroyed), unlike
            // Unity, which returns null.
            if (c == null && IsStandIn(type) && !m_Destroyed) c = AddComponent(type);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        Component[] GetComponents(Type type)
        {
            var list = new List<Component>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }

        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }

        internal void Collect(Type type, bool includeInactive, bool down, List<Component> into, bool firstOnly)
        {
            for (GameObject go = this; go != null; go = go.m_Transform.m_Parent?.m_GameObject)
            {
                if (includeInactive || go.activeInHierarchy)
                    foreach (Component c in go.m_Components)
                        if (!c.m_Destroyed && type.IsInstanceOfType(c)) { into.Add(c); if (firstOnly) return; }
                if (down)
                {
                    foreach (Transform child in go.m_Transform.m_Children)
                    {
                        child.m_GameObject.Collect(type, includeInactive, true, into, firstOnly);
                        if (firstOnly && into.Count > 0) return;
                    }
                    return;
                }
            }
        }

        Component GetComponentInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            Collect(type, includeInactive, true, list, true);
            // As in GetComponent, this stub adds a missing engine or [StandIn] component to this
            // object itself when the search finds nothing and the object is active or inactive
            // ones are asked for, whereas Unity returns null.
            if (list.Count == 0 && IsStandIn(type) && (includeInactive || activeInHierarchy)) return AddComponent(type);
            return list.Count > 0 ? list[0] : null;
        }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }

        Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            Collect(type, includeInactive, true, list, false);
            return list.ToArray();
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c);
        }

        public T GetComponentInParent<T>()
        {
            var list = new List<Component>();
            Collect(typeof(T), false, false, list, true);
            return list.Count > 0 ? (T)(object)list[0] : default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return m_Transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && Lookup(req) == null) AddComponent(req);
            Component c = Component.Create(type, this);
            m_Components.Add(c);
            EngineHost.Register(c);
            if (activeInHierarchy) c.Activate();
            return c;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, SendMessageOptions.RequireReceiver); }

        // Calls the method on every script of the object (none if it is inactive); a click is SendMessage("OnClick").
        public void SendMessage(string methodName, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            if (!Messages.SendToObject(this, methodName) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            if (activeInHierarchy) HierarchyActiveChanged(false);
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.m_GameObject.DestroyNow();
            foreach (Component c in m_Components.ToArray())
                if (c != m_Transform) c.DestroyNow();
            m_Transform.SetParentRaw(null);
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
            EngineHost.s_Objects.Remove(this);
        }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
}
