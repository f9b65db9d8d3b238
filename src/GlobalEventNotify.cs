/*
 * Keeps one handler list per integer event id, shared by the int and ENG_KEY methods, which cast
 * the key to int. Adding creates the list on first use, removing drops one matching entry, and
 * dispatch calls the id's handlers with the id and payload.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The lobby's event bus: listeners by event id (a ClientEventCode), called with the event's payload
/// in the order they were added.
/// </summary>
public class GlobalEventNotify : LMMonoSingleton<GlobalEventNotify>
{
    readonly Dictionary<int, List<MessageHandler>> mListeners = new Dictionary<int, List<MessageHandler>>();

    public void AddEventListener(int eventId, MessageHandler handler)
    {
        List<MessageHandler> list;
        if (!mListeners.TryGetValue(eventId, out list))
        {
            list = new List<MessageHandler>();
            mListeners[eventId] = list;
        }
        // Duplicates aren't checked, so a handler added twice runs twice per dispatch and needs
        // two removes.
        list.Add(handler);
    }

    public void AddMessageListener(ENG_KEY key, MessageHandler handler) { AddEventListener((int)key, handler); }

    public void RemoveEventListener(int eventId, MessageHandler handler)
    {
        List<MessageHandler> list;
        if (mListeners.TryGetValue(eventId, out list))
        {
            list.Remove(handler);
        }
    }

    public void RemoveMessageListener(ENG_KEY key, MessageHandler handler) { RemoveEventListener((int)key, handler); }

    public void DispatchEvent(int eventId, object data)
    {
        List<MessageHandler> list;
        if (mListeners.TryGetValue(eventId, out list))
        {
            // Iterates a copy, so a handler that adds or removes listeners during dispatch doesn't
            // throw, and such changes take effect from the next dispatch.
            foreach (MessageHandler handler in list.ToArray())
            {
                handler(eventId, data);
            }
        }
    }
}
