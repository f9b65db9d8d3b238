// Stand-in for the engine's UnityEvent and UnityAction: listeners added at run time, called in order.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        internal readonly List<System.Delegate> m_Calls = new List<System.Delegate>();

        public void RemoveAllListeners() => m_Calls.Clear();
    }

    [System.Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => m_Calls.Add(call);
        public void RemoveListener(UnityAction call) => m_Calls.Remove(call);

        /// <summary>
        /// Only listeners added at run time are called. Unity's Invoke also calls the persistent
        /// listeners set in the Inspector.
        /// </summary>
        public void Invoke()
        {
            foreach (System.Delegate d in m_Calls.ToArray()) ((UnityAction)d)();
        }
    }

    [System.Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => m_Calls.Add(call);
        public void RemoveListener(UnityAction<T0> call) => m_Calls.Remove(call);

        public void Invoke(T0 arg0)
        {
            foreach (System.Delegate d in m_Calls.ToArray()) ((UnityAction<T0>)d)(arg0);
        }
    }
}
