// Stand-in for the game engine (not the engine itself): Component and Behaviour, the parts of a
// GameObject; what a component has to tell on the screen dump comes from Describe().
using System;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Component : Object
    {
        [ThreadStatic] static GameObject s_PendingOwner;
        internal GameObject m_GameObject;
        internal bool m_Awoken;

        public Component() { m_GameObject = s_PendingOwner; }

        // Makes a component of the given type for the object, so that its constructor already sees it.
        internal static Component Create(Type type, GameObject owner)
        {
            GameObject saved = s_PendingOwner;
            s_PendingOwner = owner;
            try
            {
                var c = (Component)Activator.CreateInstance(type, true);
                c.m_GameObject = owner;
                return c;
            }
            catch (System.Reflection.TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            finally { s_PendingOwner = saved; }
        }

        public GameObject gameObject { get { return m_GameObject; } }

        public Transform transform { get { return m_GameObject?.transform; } }

        public override string name { get { return m_GameObject?.name; } set { m_GameObject.name = value; } }

        // The engine's old shortcut to the object's active state.
        public bool active { get { return m_GameObject.active; } set { m_GameObject.SetActive(value); } }

        // The engine's old shortcut to the object's Camera.
        public Camera camera { get { return m_GameObject.GetComponent<Camera>(); } }

        // The engine's old shortcut to the object's Collider.
        public Collider collider { get { return m_GameObject.GetComponent<Collider>(); } }

        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

        // What this component shows on the screen dump (EngineHost.Describe); null: nothing.
        public virtual string Describe() { return null; }

        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }

        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }

        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }

        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }


        // The object became active in the hierarchy (or the component was added to an active one):
        // the first time, the fields that the editor would have wired are filled, then Awake runs.
        internal virtual void Activate()
        {
            if (m_Awoken) return;
            m_Awoken = true;
            Cloner.FillUnsetFields(this);
            Messages.Call(this, "Awake");
        }

        internal virtual void Deactivate() { }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            if (this is Transform) { m_GameObject.DestroyNow(); return; }
            Deactivate();
            if (m_Awoken) Messages.Call(this, "OnDestroy");
            m_Destroyed = true;
            m_GameObject.m_Components.Remove(this);
            EngineHost.Unregister(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;
        internal bool m_EnableSent;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (value) { if (m_Awoken && m_GameObject.activeInHierarchy) SendEnable(); }
                else if (m_EnableSent) { m_EnableSent = false; Messages.Call(this, "OnDisable"); }
            }
        }

        void SendEnable()
        {
            if (m_EnableSent) return;
            m_EnableSent = true;
            Messages.Call(this, "OnEnable");
        }

        internal override void Activate()
        {
            base.Activate();
            if (m_Enabled && !m_Destroyed && m_GameObject.activeInHierarchy) SendEnable();
        }

        internal override void Deactivate()
        {
            if (m_EnableSent) { m_EnableSent = false; Messages.Call(this, "OnDisable"); }
        }
    }
}
