using System;
using System.Collections.Generic;

using CCMCommunication.SerializeClass;

namespace CCMCommunication
{
    /// <summary>
    /// Maps each message a terminal sends (its class and Command) to the business handler that answers it.
    /// The handlers themselves are mapped in ClassMap.Handlers.cs.
    /// </summary>
    public static partial class ClassMap
    {
        /// <summary>
        /// Handles a message from the terminal at xiIPAddress ("ip:port") and returns the answer to send back, or null.
        /// </summary>
        public delegate CCMMessage MessageHandler(CCMMessage xiMessage, string xiIPAddress);

        private static Dictionary<string, MessageHandler> handlers = new Dictionary<string, MessageHandler>(StringComparer.OrdinalIgnoreCase);

        public static void DoMapping()
        {
            lock (handlers)
            {
                handlers.Clear();
                MapHandlers();
            }
        }

        static partial void MapHandlers();

        static partial void OnTerminalDisconnected(string xiTerminalName);

        /// <summary>
        /// Maps messages of class T with the given Command (null: with any Command not mapped on its own) to a handler.
        /// </summary>
        public static void Map<T>(string xiCommand, MessageHandler xiHandler) where T : CCMMessage
        {
            lock (handlers)
            {
                handlers[typeof(T).Name + "/" + xiCommand] = xiHandler;
            }
        }

        internal static CCMMessage Dispatch(CCMMessage xiMessage, string xiIPAddress)
        {
            MessageHandler handler;
            lock (handlers)
            {
                if (!handlers.TryGetValue(xiMessage.GetType().Name + "/" + xiMessage.Command, out handler))
                    handlers.TryGetValue(xiMessage.GetType().Name + "/", out handler);
            }
            return handler == null ? null : handler(xiMessage, xiIPAddress);
        }

        internal static void TerminalDisconnected(string xiTerminalName)
        {
            OnTerminalDisconnected(xiTerminalName);
        }
    }
}
