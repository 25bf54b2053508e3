// Stand-in for the Unity engine, written for this project (not the real engine): UnityEvent and its
// listener delegates. A listener's exception is logged and the other listeners still run.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();

        protected void Add(Delegate d) => listeners.Add(d);

        protected void Remove(Delegate d)
        {
            int i = listeners.LastIndexOf(d);
            if (i >= 0)
            {
                listeners.RemoveAt(i);
            }
        }

        public void RemoveAllListeners() => listeners.Clear();

        protected void Raise(Action<Delegate> call)
        {
            foreach (Delegate d in listeners.ToArray())
            {
                try
                {
                    call(d);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        // For Instantiate: a copy whose listeners on objects of the cloned hierarchy point at the
        // clones.
        internal UnityEventBase CloneRemapped(Dictionary<Object, Object> map)
        {
            UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (Delegate d in listeners)
            {
                if (d.Target is Object o && map.TryGetValue(o, out Object clone))
                {
                    copy.listeners.Add(Delegate.CreateDelegate(d.GetType(), clone, d.Method));
                }
                else
                {
                    copy.listeners.Add(d);
                }
            }
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);

        public void RemoveListener(UnityAction call) => Remove(call);

        public void Invoke() => Raise(d => ((UnityAction)d)());
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);

        public void RemoveListener(UnityAction<T0> call) => Remove(call);

        public void Invoke(T0 arg0) => Raise(d => ((UnityAction<T0>)d)(arg0));
    }
}
