/*
 * Dispatches server messages in two steps: Receive only queues a name and its parameter, and
 * Update later drains the queue. Update runs each message through its handler, then through the
 * done hooks registered for that name. Handlers are found once by reflection on first use. Hooks
 * are kept per message name and per id.
 */
using System;
using System.Collections.Generic;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    /// <summary>
    /// The server messages: every MsgHandler of the program is registered by its name. Update hands
    /// each received message to its handler, then runs the done hooks registered for that name.
    /// </summary>
    public static class MsgM
    {
        public delegate void DoneHook(string cmd, LPCValue para);

        /// <summary>
        /// Left null until the first lookup, when the Handlers getter fills it.
        /// </summary>
        static Dictionary<string, MsgHandler> handlers;
        static Dictionary<string, Dictionary<string, DoneHook>> doneHooks = new Dictionary<string, Dictionary<string, DoneHook>>();
        static Queue<KeyValuePair<string, LPCValue>> messages = new Queue<KeyValuePair<string, LPCValue>>();
        /// <summary>
        /// A table loaded again under the same name replaces the earlier one.
        /// </summary>
        public static Dictionary<string, string[]> messageFiles = new Dictionary<string, string[]>();

        static Dictionary<string, MsgHandler> Handlers
        {
            get
            {
                if (handlers == null)
                {
                    handlers = new Dictionary<string, MsgHandler>();
                    // Scans only the assembly that declares MsgHandler, so handlers need to live
                    // there.
                    foreach (Type t in typeof(MsgHandler).Assembly.GetTypes())
                    {
                        if (typeof(MsgHandler).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface)
                        {
                            // Each handler needs a public parameterless constructor; if two types
                            // give the same name, the one met later replaces the earlier.
                            MsgHandler h = (MsgHandler)Activator.CreateInstance(t);
                            handlers[h.GetName()] = h;
                        }
                    }
                }
                return handlers;
            }
        }

        /// <summary>
        /// Queues a message that arrived, for the next Update.
        /// </summary>
        public static void Receive(string name, LPCValue para)
        {
            messages.Enqueue(new KeyValuePair<string, LPCValue>(name, para));
        }

        public static void Update()
        {
            // Messages that a handler receives during Update are handled in the same call, because
            // the loop checks Count again each time.
            while (messages.Count > 0)
            {
                KeyValuePair<string, LPCValue> msg = messages.Dequeue();
                MsgHandler handler;
                if (!Handlers.TryGetValue(msg.Key, out handler))
                {
                    Debug.LogWarning("no handler for message " + msg.Key);
                }
                else
                {
                    try
                    {
                        handler.Go(msg.Value);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and the loop goes on, so one failing handler does
                        // not hold up the rest of the queue.
                        Debug.LogError(msg.Key + ": " + ex);
                    }
                }
                Dictionary<string, DoneHook> hooks;
                // Hooks run even when no handler was found or the handler threw.
                if (doneHooks.TryGetValue(msg.Key, out hooks))
                {
                    // Iterating over a copy lets a hook register or remove hooks without breaking
                    // the enumeration.
                    foreach (DoneHook hook in new List<DoneHook>(hooks.Values))
                    {
                        // An exception from a hook is not caught here; it leaves Update, and the
                        // messages still in the queue wait for the next call.
                        hook(msg.Key, msg.Value);
                    }
                }
            }
        }

        public static void RegisterDoneHook(string msgName, string id, DoneHook cb)
        {
            if (!doneHooks.ContainsKey(msgName))
            {
                doneHooks[msgName] = new Dictionary<string, DoneHook>();
            }
            // Registering again with the same id replaces the earlier callback.
            doneHooks[msgName][id] = cb;
        }

        public static void RemoveDoneHook(string msgName, string id)
        {
            // An unknown name or id does nothing; a name's dictionary stays in place when it
            // becomes empty.
            if (doneHooks.ContainsKey(msgName))
            {
                doneHooks[msgName].Remove(id);
            }
        }

        /// <summary>
        /// Keeps a message table the server sent, by name.
        /// </summary>
        public static void LoadMessageFile(string name, string[] lines)
        {
            messageFiles[name] = lines;
        }
    }
}
