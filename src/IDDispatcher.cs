/*
 * Declares an event dispatcher with two channels: raw byte buffers routed by short message ID, and
 * typed EventArgs events routed by their type.
 */
using System;

/// <summary>
/// Handlers receive the message ID as int, while listeners register and dispatch with short IDs.
/// </summary>
public delegate void DataEventHandlerFunction(int msgID, byte[] buffer);
public delegate void EventDelegate<T>(T e) where T : EventArgs;
public interface IDDispatcher
{

    void AddEventListener(short msgID, DataEventHandlerFunction handler);
    void AddEventListener<T>(EventDelegate<T> listener) where T : EventArgs;

    void RemoveEventListener(short msgID, DataEventHandlerFunction handler);
    void RemoveEventListener<T>(EventDelegate<T> listener) where T : EventArgs;
    void RemoveEventAllListener<T>(EventDelegate<T> listener) where T : EventArgs;

    void Dispatch(short msgID);
    void Dispatch(short msgID, byte[] buffer);
    void Dispatch<T>(T e) where T : EventArgs;

    void ClearEvents();
    void ClearEventArgs();

}
