// Stand-in for the game engine (not the engine itself): MonoBehaviour with its coroutines
// (StartCoroutine/StopCoroutine, run by EngineHost.Frame) and its Invoke timers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// StartCoroutine adds a Coroutine to EngineHost.s_Coroutines and steps it at once up to its
    /// first yield. Step keeps a stack, so a yielded IEnumerator runs nested. It records the frame,
    /// time, end-of-frame flag or coroutine to wait for, and leaves the list when the stack empties
    /// or MoveNext throws. Invoke and InvokeRepeating add EngineHost timers due at s_Time plus the
    /// delay. CancelInvoke and destroying the script remove those timers.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;

        public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

        internal Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine, methodName);
            EngineHost.s_Coroutines.Add(co);
            co.Step();
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Messages.Find(GetType(), methodName, 0);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return StartCoroutine(m.Invoke(this, null) as IEnumerator, methodName);
        }

        public void StopCoroutine(IEnumerator routine) { StopWhere(c => c.m_Routine == routine); }

        public void StopCoroutine(string methodName) { StopWhere(c => c.m_MethodName == methodName); }

        void StopWhere(Predicate<Coroutine> match)
        {
            foreach (Coroutine c in EngineHost.s_Coroutines)
                if (c.m_Owner == this && match(c)) c.m_Done = true;
            EngineHost.s_Coroutines.RemoveAll(c => c.m_Done);
        }

        public void Invoke(string methodName, float time) { AddTimer(methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { AddTimer(methodName, time, repeatRate); }

        void AddTimer(string methodName, float time, float rate)
        {
            EngineHost.s_Timers.Add(new EngineHost.Timer { owner = this, method = methodName, due = EngineHost.s_Time + time, rate = rate });
        }

        public void CancelInvoke() { EngineHost.s_Timers.RemoveAll(t => t.owner == this); }

        public void CancelInvoke(string methodName) { EngineHost.s_Timers.RemoveAll(t => t.owner == this && t.method == methodName); }

        public bool IsInvoking(string methodName) { return EngineHost.s_Timers.Exists(t => t.owner == this && t.method == methodName); }

        internal override void Deactivate()
        {
            base.Deactivate();
            StopWhere(c => true);
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            CancelInvoke();
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal readonly string m_MethodName;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal bool m_EndOfFrame;
        int m_ResumeFrame;
        double m_ResumeTime;
        Coroutine m_WaitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }

        internal bool Ready(bool endOfFrame)
        {
            if (m_Done || m_EndOfFrame != endOfFrame) return false;
            if (m_WaitFor != null) return m_WaitFor.m_Done;
            return EngineHost.s_FrameCount >= m_ResumeFrame && EngineHost.s_Time >= m_ResumeTime;
        }

        internal void Step()
        {
            m_WaitFor = null;
            m_EndOfFrame = false;
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); m_Done = true; break; }
                if (m_Done) break;
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) m_Done = true;
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator nested) { m_Stack.Push(nested); continue; }
                m_ResumeFrame = EngineHost.s_FrameCount + 1;
                m_ResumeTime = 0;
                if (cur is WaitForSeconds w) m_ResumeTime = EngineHost.s_Time + w.m_Seconds;
                else if (cur is WaitForEndOfFrame) { m_EndOfFrame = true; m_ResumeFrame = EngineHost.s_FrameCount; }
                else if (cur is Coroutine c && !c.m_Done) m_WaitFor = c;
                return;
            }
            EngineHost.s_Coroutines.Remove(this);
        }
    }
}
