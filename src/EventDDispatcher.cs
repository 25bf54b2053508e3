/*
 * Routes events through one lazily created shared instance that has two registries. Handlers keyed
 * by a short message ID receive the ID and an optional byte buffer, and multicast delegates keyed
 * by an EventArgs type receive the event object. Each add, remove or dispatch touches only the
 * registry that matches the overload used, and each Clear method empties one registry.
 */
using System;
using System.Collections.Generic;

public class EventDDispatcher : IDDispatcher
{
    private static EventDDispatcher instance = null;

    /// <summary>
    /// Each ID maps to a list kept in subscription order, and a list is removed once it is empty,
    /// so a key that is present has at least one handler.
    /// </summary>
    private Dictionary<short, List<DataEventHandlerFunction>> dataListners = new Dictionary<short, List<DataEventHandlerFunction>>();
    private Dictionary<Type, Delegate> eventListners = new Dictionary<Type, Delegate>();

    public static EventDDispatcher Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new EventDDispatcher();
            }
            return instance;
        }
    }

    #region function
    public void AddEventListener(short msgID, DataEventHandlerFunction handler)
    {
        if (dataListners.ContainsKey(msgID))
        {
            // The same handler added twice is stored twice and called twice on each dispatch.
            dataListners[msgID].Add(handler);
        }
        else
        {
            List<DataEventHandlerFunction> lis = new List<DataEventHandlerFunction>();
            lis.Add(handler);
            dataListners.Add(msgID, lis);
        }
    }

    public void AddEventListener<T>(EventDelegate<T> listener) where T : EventArgs
    {
        Delegate d;
        Type eventType = typeof(T);

        if (eventListners.TryGetValue(eventType, out d))
        {
            // Delegate.Combine appends the listener, so listeners fire in the order they were
            // added.
            eventListners[eventType] = Delegate.Combine(d, listener);
        }
        else
        {
            eventListners[eventType] = listener;
        }
    }

    public void RemoveEventListener(short msgID, DataEventHandlerFunction handler)
    {
        if (dataListners.ContainsKey(msgID))
        {
            List<DataEventHandlerFunction> lis = dataListners[msgID];
            // List.Remove drops only the first matching entry, so a handler added twice needs two
            // removals.
            lis.Remove(handler);

            if (lis.Count == 0)
            {
                dataListners.Remove(msgID);
            }
        }
    }

    public void RemoveEventListener<T>(EventDelegate<T> listener) where T : EventArgs
    {
        Delegate d;
        Type eventType = typeof(T);

        if (eventListners.TryGetValue(eventType, out d))
        {
            // Delegate.Remove takes out the last occurrence of the listener. A null result means
            // none remain, so the type key is dropped.
            Delegate currentDel = Delegate.Remove(d, listener);

            if (currentDel != null)
            {
                eventListners[eventType] = currentDel;
            }
            else
            {
                eventListners.Remove(eventType);
            }
        }
    }

    public void RemoveEventAllListener<T>(EventDelegate<T> listener) where T : EventArgs
    {
        Delegate d;
        Type eventType = typeof(T);

        if (eventListners.TryGetValue(eventType, out d))
        {
            Delegate currentDel = Delegate.RemoveAll(d, listener);

            if (currentDel != null)
            {
                eventListners[eventType] = currentDel;
            }
            else
            {
                eventListners.Remove(eventType);
            }
        }
    }

    public void Dispatch(short msgID)
    {
        // Handlers reached through this overload receive a null buffer.
        Dispatch(msgID, null);
    }

    public void Dispatch(short msgID, byte[] buffer)
    {
        if (dataListners.ContainsKey(msgID))
        {
            List<DataEventHandlerFunction> lis = dataListners[msgID];

            if (lis != null)
            {
                for (int i = 0; i < lis.Count; ++i)
                {
                    if (lis[i] != null)
                    {
                        lis[i](msgID, buffer);
                    }
                }
            }
        }
    }

    public void Dispatch<T>(T e) where T : EventArgs
    {
        if (e == null)
        {
            throw new ArgumentNullException("Dispatch Error! e is null! ");
        }

        Delegate d;
        // The lookup uses the compile-time T, so an event held in a variable of a base type
        // reaches that base type's listeners, not the listeners of its runtime type.
        if (eventListners.TryGetValue(typeof(T), out d))
        {
            EventDelegate<T> cb = d as EventDelegate<T>;
            if (cb != null)
            {
                cb(e);
            }
        }

    }

    public void ClearEvents()
    {
        dataListners.Clear();
    }

    public void ClearEventArgs()
    {
        eventListners.Clear();
    }
    #endregion
}
