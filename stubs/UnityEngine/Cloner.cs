// Stand-in for the game engine (not the engine itself): Object.Instantiate (a prefab from the
// prefab table is built afresh; another object is copied with its children and components and
// their serialized fields, the references inside the copied hierarchy pointing at the copies),
// and the filling of fields that the editor would have wired (public or [SerializeField] fields
// of engine or [StandIn] types).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject clone;
            var map = new Dictionary<Object, Object>();
            if (source.m_PrefabBuilder != null)
            {
                EngineHost.s_CreatingAsset = false;
                clone = source.m_PrefabBuilder();
                clone.name = source.name + "(Clone)";
            }
            else
            {
                clone = Copy(source, map);
                clone.name = source.name + "(Clone)";
                CopyFields(map);
                clone.m_IsAsset = false;
                if (clone.activeInHierarchy) clone.HierarchyActiveChanged(true);
            }
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            if (original is Component oc)
                return map.TryGetValue(oc, out Object mc) ? mc : clone.GetComponent(original.GetType());
            return clone;
        }

        // Makes the objects and components of the copy (no messages yet: the root is held back).
        static GameObject Copy(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name);
            go.m_IsAsset = true;
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component n = Component.Create(c.GetType(), go);
                if (c is Behaviour b) ((Behaviour)n).m_Enabled = b.m_Enabled;
                go.m_Components.Add(n);
                EngineHost.Register(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.m_Children)
            {
                GameObject cc = Copy(child.m_GameObject, map);
                cc.m_IsAsset = false;
                cc.transform.SetParentRaw(go.transform);
            }
            return go;
        }

        static void CopyFields(Dictionary<Object, Object> map)
        {
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (!(pair.Key is Component) || pair.Key is Transform) continue;
                for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                {
                    bool standIn = IsStandInDeclared(t);
                    foreach (FieldInfo f in t.GetFields(Fields))
                        if (standIn || Serialized(f)) f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
                }
            }
        }

        // The engine copies what it serializes: for the project's classes, public or [SerializeField]
        // fields that are not readonly, delegates or dictionaries; the rest keep their initial values.
        // A stand-in's fields are its whole state, and are all copied.
        static bool Serialized(FieldInfo f)
        {
            Type ft = f.FieldType;
            return (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)
                && !typeof(Delegate).IsAssignableFrom(ft) && !(ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(Dictionary<,>));
        }

        static bool IsStandInDeclared(Type t)
        {
            return t.IsDefined(typeof(StandInAttribute), false) || (t.Namespace ?? "").StartsWith("UnityEngine", StringComparison.Ordinal);
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (value is Array a && !a.GetType().GetElementType().IsPrimitive)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        // The first object named name below t (the scene table's deeper children), else null.
        static Transform Named(Transform t, string name)
        {
            for (int i = 0; i < t.childCount; i++)
            {
                Transform child = t.GetChild(i);
                Transform found = child.name == name ? child : Named(child, name);
                if (found != null) return found;
            }
            return null;
        }

        // Fields that the editor wired and the absent scene lacks: the object below named after the
        // field, else a new child of that name,
        // with the component added; a field of a project class's type gets the component the scene
        // table put on the object named after it. Only the project's own classes are filled.
        internal static void FillUnsetFields(Component c)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            {
                if (IsStandInDeclared(t)) continue;
                foreach (FieldInfo f in t.GetFields(Fields))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsInitOnly || f.IsDefined(typeof(HideInInspector), false)
                        || f.IsDefined(typeof(NonSerializedAttribute), false) || f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    Transform held = typeof(Component).IsAssignableFrom(ft) && !GameObject.IsStandIn(ft) ? Named(c.transform, f.Name) : null;
                    if (held != null && held.GetComponent(ft) != null) f.SetValue(c, held.GetComponent(ft));
                    if (ft != typeof(GameObject) && ft != typeof(Transform) && !GameObject.IsStandIn(ft)) continue;
                    Transform child = Named(c.transform, f.Name) ?? c.transform.Find(f.Name);
                    f.SetValue(c, ft == typeof(GameObject) ? child.gameObject : ft == typeof(Transform) ? (object)child : child.gameObject.GetComponent(ft));
                }
            }
        }
    }
}
