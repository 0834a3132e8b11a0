// Stand-in for NGUI's EventDelegate (not NGUI itself): a callback, or a method of a script found by
// name, kept in the lists that widgets execute (UIButton.onClick, UITweener.onFinished, ...).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    MonoBehaviour mTarget;
    string mMethodName;
    Callback mCallback;
    MethodInfo mMethod;

    // Removed from its list after it has run once.
    public bool oneShot;

    public EventDelegate(Callback call) { mCallback = call; }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    bool Matches(Callback call) { return mCallback != null && mCallback.Equals(call); }

    bool Matches(EventDelegate del)
    {
        if (del.mCallback != null) return Matches(del.mCallback);
        return mCallback == null && mTarget == del.mTarget && mMethodName == del.mMethodName;
    }

    // Runs the callback, or the target's method by name (parameters, if it has any, get their
    // default values, as NGUI passes unset parameters); false if there is nothing to run.
    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        if (mMethod == null)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = mTarget.GetType(); t != null && mMethod == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(flags | BindingFlags.DeclaredOnly))
                    if (m.Name == mMethodName && !m.IsGenericMethodDefinition) { mMethod = m; break; }
            if (mMethod == null)
            {
                Debug.LogError("Could not find method '" + mMethodName + "' on " + mTarget.GetType());
                return false;
            }
        }
        ParameterInfo[] ps = mMethod.GetParameters();
        object[] args = new object[ps.Length];
        for (int i = 0; i < ps.Length; i++)
            args[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue
                : ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
        try { mMethod.Invoke(mTarget, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
        return true;
    }

    // Runs every delegate of the list; one that throws is logged and the others still run.
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del != null)
            {
                try { del.Execute(); }
                catch (Exception e) { Debug.LogException(e); }
                if (i >= list.Count) break;
                if (list[i] != del) continue;
                if (del.oneShot) { list.RemoveAt(i); continue; }
            }
            ++i;
        }
    }

    // Adds the callback unless the list already has it; returns the list's delegate for it.
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        if (list == null) { Debug.LogWarning("Attempting to add a callback to a list that's null"); return null; }
        foreach (EventDelegate del in list)
            if (del != null && del.Matches(callback)) return del;
        var ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null) { Debug.LogWarning("Attempting to add a callback to a list that's null"); return; }
        foreach (EventDelegate del in list)
            if (del != null && del.Matches(ev)) return;
        list.Add(ev);
    }

    // Makes the callback the only one of the list.
    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        var del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        list.Add(del);
    }
}
