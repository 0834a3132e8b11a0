// Stand-in for the game engine (not the engine itself): finds the engine's messages (Awake, Start,
// Update, OnClick, ...) on a script by name, as the engine does: private ones and those of base
// classes too; an exception thrown by one is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            if (s_Cache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(object) && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Flags))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == paramCount) { found = m; break; }
            s_Cache[key] = found;
            return found;
        }

        // Calls a message without arguments; an IEnumerator that it returns runs as a coroutine.
        internal static bool Call(object target, string name)
        {
            MethodInfo m = Find(target.GetType(), name, 0);
            if (m == null) return false;
            Invoke(target, m, null);
            return true;
        }

        static void Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                object r = m.Invoke(target, args);
                if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        // SendMessage to every script on the object; true if any had the method. A method that takes
        // one argument gets its default value.
        internal static bool SendToObject(GameObject go, string name)
        {
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
                Type t = c.GetType();
                MethodInfo m = Find(t, name, 0) ?? Find(t, name, 1);
                if (m == null) continue;
                any = true;
                object[] args = null;
                if (m.GetParameters().Length == 1)
                {
                    Type p = m.GetParameters()[0].ParameterType;
                    args = new[] { p.IsValueType ? Activator.CreateInstance(p) : null };
                }
                Invoke(c, m, args);
            }
            return any;
        }
    }
}
