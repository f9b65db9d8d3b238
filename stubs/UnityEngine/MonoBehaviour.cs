// Stand-in for the engine's MonoBehaviour and its yield instructions: coroutines stepped once a frame
// on the simulated clock (null, WaitForSeconds, nested IEnumerator, Coroutine, custom waits), and
// Invoke/InvokeRepeating by method name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Each coroutine is a Coroutine holding a stack of enumerators. Step runs the top one to its
    /// next yield and pushes any nested IEnumerator. Any other yielded value is stored with the
    /// clock time and frame, and Ready checks it before the next step. YieldInstruction subclasses
    /// decide through KeepWaiting, and null or other values wait for a later frame.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            Host.StartRoutine(c);
            return c;
        }

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            Coroutine c = StartCoroutine((IEnumerator)m.Invoke(this, args));
            if (c != null) c.m_MethodName = methodName;
            return c;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.m_Owner == this) routine.Stop();
        }

        public void StopCoroutine(IEnumerator routine) => Host.StopRoutines(this, c => c.m_Root == routine);

        public void StopCoroutine(string methodName) => Host.StopRoutines(this, c => c.m_MethodName == methodName);

        public void StopAllCoroutines() => Host.StopRoutines(this, c => true);

        public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.AddInvoke(this, methodName, time, repeatRate);

        public void CancelInvoke() => Host.CancelInvokes(this, null);

        public void CancelInvoke(string methodName) => Host.CancelInvokes(this, methodName);

        public bool IsInvoking(string methodName) => Host.IsInvoking(this, methodName);

        internal static MethodInfo FindMethod(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1) return m;
            }
            return null;
        }
    }

    public class YieldInstruction
    {
        /// <summary>True while the routine that yielded this must wait; started is the clock time of the yield.</summary>
        internal virtual bool KeepWaiting(float started, int frame) => false;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
        // A tenth of a millisecond of slack absorbs the float sums of frame times.
        internal override bool KeepWaiting(float started, int frame) => Time.time - started < m_Seconds - 1e-4f;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
        internal override bool KeepWaiting(float started, int frame) => false;
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float m_Until;
        public WaitForSecondsRealtime(float time) { m_Until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting => Time.realtimeSinceStartup < m_Until;
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Progress jumps from 0 straight to 1 here and ignores allowSceneActivation, while Unity
        /// reports values in between and holds at 0.9 while activation is disallowed.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public bool allowSceneActivation { get; set; } = true;
        internal override bool KeepWaiting(float started, int frame) => !isDone;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        internal string m_MethodName;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        float m_WaitStarted;
        int m_WaitFrame;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Root = routine;
            m_Stack.Push(routine);
        }

        internal override bool KeepWaiting(float started, int frame) => !m_Done;

        internal void Stop() => m_Done = true;

        internal bool Ready()
        {
            if (m_Done) return false;
            if (m_Wait == null) return Time.frameCount > m_WaitFrame;
            if (m_Wait is YieldInstruction y) return !y.KeepWaiting(m_WaitStarted, m_WaitFrame);
            return Time.frameCount > m_WaitFrame;
        }

        /// <summary>Runs the routine up to its next yield; marks it done when it ends or throws.</summary>
        internal void Step()
        {
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_Done = true;
                    return;
                }
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) m_Done = true;
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Wait = current;
                m_WaitStarted = Time.time;
                m_WaitFrame = Time.frameCount;
                return;
            }
        }
    }
}
