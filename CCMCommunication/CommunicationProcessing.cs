using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

using CCMNetwork;
using CCMCommunication.SerializeClass;

namespace CCMCommunication
{
    /// <summary>
    /// The server's side of the terminal protocol, over CCMNetwork. Terminals connect to TCPListen; the UDP socket
    /// listens on UDPListen and the startup message is broadcast to UDPSend. A terminal is known by the TerminalName
    /// of its handshake. Every message is the XML of one CCMMessage class, its root element naming the class.
    /// Incoming messages go, one at a time and in order, to the handler ClassMap maps to them, and the handler's
    /// answer is sent back to the terminal. A send-and-wait takes as the reply the next message of the same class
    /// and Command from that terminal.
    /// </summary>
    public class CommunicationProcessing
    {
        public static int TCPListen;
        public static int UDPListen;
        public static int UDPSend;

        /// <summary>
        /// Milliseconds a send-and-wait waits for the terminal's reply when the caller gives none.
        /// </summary>
        public const int DefaultTimeout = 10000;

        private const string LogFileName = "CommunicationProcessing";

        private static CommunicationProcessing communicationObject = null;
        private static object syncRoot = new object();
        private static Dictionary<string, Type> messageTypes = null;
        private static Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

        private CCMSocket tcpSocket = null;
        private CCMUDPSocket udpSocket = null;
        // Terminal name -> "ip:port" of its connection.
        private Hashtable terminalAddresses = Hashtable.Synchronized(new Hashtable(StringComparer.OrdinalIgnoreCase));
        // "ip:port" -> the reply a send-and-wait is waiting for.
        private Hashtable pendingReplies = Hashtable.Synchronized(new Hashtable());
        private BlockingCollection<KeyValuePair<CCMMessage, string>> incomingMessages = new BlockingCollection<KeyValuePair<CCMMessage, string>>();
        private object asynSendLock = new object();

        /// <summary>
        /// While true (the server is being stopped), incoming messages and disconnections are not handled.
        /// </summary>
        public bool ServerClosing;

        /// <summary>
        /// The reply to the last SendAsynSerializeObjectToClient that got one.
        /// </summary>
        public object AsynCallbackResult;

        private class PendingReply
        {
            public CCMMessage Request;
            public CCMMessage Reply;
            public ManualResetEvent Received = new ManualResetEvent(false);
        }

        private CommunicationProcessing()
        {
            Thread dispatchThread = new Thread(DispatchMessages);
            dispatchThread.IsBackground = true;
            dispatchThread.Start();
        }

        public static CommunicationProcessing GetObject()
        {
            lock (syncRoot)
            {
                if (communicationObject == null)
                    communicationObject = new CommunicationProcessing();
                return communicationObject;
            }
        }

        #region Messages

        /// <summary>
        /// The XML of a message as it goes on the wire: no declaration, no indentation.
        /// </summary>
        public static string Serialize(CCMMessage xiMessage)
        {
            StringWriter writer = new StringWriter();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
            {
                GetSerializer(xiMessage.GetType()).Serialize(xmlWriter, xiMessage);
            }
            return writer.ToString();
        }

        /// <summary>
        /// The message a text holds, by the class its root element names; null for any other text.
        /// </summary>
        public static CCMMessage Deserialize(string xiData)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xiData)))
            {
                reader.MoveToContent();
                Type messageType;
                if (!GetMessageTypes().TryGetValue(reader.LocalName, out messageType))
                    return null;
                return (CCMMessage)GetSerializer(messageType).Deserialize(reader);
            }
        }

        private static Dictionary<string, Type> GetMessageTypes()
        {
            lock (syncRoot)
            {
                if (messageTypes == null)
                {
                    messageTypes = new Dictionary<string, Type>();
                    foreach (Type type in typeof(CCMMessage).Assembly.GetTypes())
                    {
                        if (type.IsSubclassOf(typeof(CCMMessage)) && !type.IsAbstract)
                            messageTypes[type.Name] = type;
                    }
                }
                return messageTypes;
            }
        }

        private static XmlSerializer GetSerializer(Type xiType)
        {
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(xiType, out serializer))
                {
                    serializer = new XmlSerializer(xiType);
                    serializers[xiType] = serializer;
                }
                return serializer;
            }
        }

        #endregion

        #region Server

        public void StartServer()
        {
            ServerClosing = false;
            tcpSocket = new CCMSocket(TCPListen);
            tcpSocket.DataReceived += new CCMSocket.DataReceiveEventHandler(TCPDataReceived);
            tcpSocket.Disconnected += new CCMSocket.DisconnectEventHandler(TCPDisconnected);
        }

        public void StopServer()
        {
            if (tcpSocket != null)
            {
                tcpSocket.StopServer();
                tcpSocket = null;
            }
            terminalAddresses.Clear();
        }

        public void OpenUDPSocket()
        {
            udpSocket = new CCMUDPSocket();
            udpSocket.DataReceived += new CCMUDPSocket.DataReceiveEventHandler(UDPDataReceived);
            udpSocket.Open(UDPListen);
        }

        public void CloseUDPSocket()
        {
            if (udpSocket != null)
            {
                udpSocket.DataReceived -= new CCMUDPSocket.DataReceiveEventHandler(UDPDataReceived);
                udpSocket.Close();
                udpSocket = null;
            }
        }

        /// <summary>
        /// Broadcasts on UDPSend that the server is up, so that the terminals connect (again).
        /// </summary>
        public void SendStartupMessage()
        {
            SerializeHandshake startupMessage = new SerializeHandshake();
            startupMessage.Command = ServerCommands.SERVERIPSEEK.ToString();
            startupMessage.TerminalName = Environment.MachineName;
            (udpSocket ?? new CCMUDPSocket()).Broadcast(UDPSend, Serialize(startupMessage));
        }

        #endregion

        #region Sending

        public bool SendSerializeObjectToClient(CCMMessage xiMessage, string xiTerminalName)
        {
            string address = GetAddress(xiTerminalName);
            CCMSocket socket = tcpSocket;
            return address != null && socket != null && socket.SendDataToClient(address, Serialize(xiMessage));
        }

        public bool SendAsynSerializeObjectToClient(CCMMessage xiMessage, string xiTerminalName)
        {
            return SendAsynSerializeObjectToClient(xiMessage, xiTerminalName, DefaultTimeout);
        }

        /// <summary>
        /// Sends the message and waits up to xiTimeout milliseconds for the terminal's reply, which is left in
        /// AsynCallbackResult. True only when the reply came.
        /// </summary>
        public bool SendAsynSerializeObjectToClient(CCMMessage xiMessage, string xiTerminalName, int xiTimeout)
        {
            lock (asynSendLock)
            {
                AsynCallbackResult = null;
                string address = GetAddress(xiTerminalName);
                CCMSocket socket = tcpSocket;
                if (address == null || socket == null)
                    return false;

                PendingReply pending = new PendingReply();
                pending.Request = xiMessage;
                pendingReplies[address] = pending;
                try
                {
                    if (!socket.SendDataToClient(address, Serialize(xiMessage)) || !pending.Received.WaitOne(xiTimeout))
                        return false;
                    AsynCallbackResult = pending.Reply;
                    return true;
                }
                finally
                {
                    pendingReplies.Remove(address);
                }
            }
        }

        public void BroadcastUsingTCP(CCMMessage xiMessage)
        {
            CCMSocket socket = tcpSocket;
            if (socket != null)
                socket.BroadcastUsingTCP(Serialize(xiMessage));
        }

        public void CloseClient(string xiTerminalName)
        {
            string address = GetAddress(xiTerminalName);
            CCMSocket socket = tcpSocket;
            if (address != null && socket != null)
                socket.CloseClient(address);
        }

        private string GetAddress(string xiTerminalName)
        {
            return xiTerminalName == null ? null : (string)terminalAddresses[xiTerminalName];
        }

        #endregion

        #region Receiving

        private void TCPDataReceived(string xiData, string xiIPAddress)
        {
            CCMMessage message = null;
            try
            {
                message = Deserialize(xiData);
            }
            catch (Exception ex)
            {
                GaldaRio.Log.WriteLog(LogFileName, xiIPAddress, ex.Message);
            }
            if (message == null)
                return;

            SerializeHandshake handshake = message as SerializeHandshake;
            if (handshake != null && !string.IsNullOrEmpty(handshake.TerminalName))
                terminalAddresses[handshake.TerminalName] = xiIPAddress;

            PendingReply pending = (PendingReply)pendingReplies[xiIPAddress];
            if (pending != null && pending.Request.GetType() == message.GetType()
                && string.Compare(pending.Request.Command, message.Command, true) == 0)
            {
                pending.Reply = message;
                pending.Received.Set();
                return;
            }

            if (!ServerClosing)
                incomingMessages.Add(new KeyValuePair<CCMMessage, string>(message, xiIPAddress));
        }

        private void TCPDisconnected(string xiIPAddress)
        {
            foreach (DictionaryEntry entry in new Hashtable(terminalAddresses))
            {
                if ((string)entry.Value == xiIPAddress)
                {
                    terminalAddresses.Remove(entry.Key);
                    if (!ServerClosing)
                        ClassMap.TerminalDisconnected((string)entry.Key);
                }
            }
        }

        /// <summary>
        /// A terminal that looks for the server (SERVERIPSEEK) gets the startup message again.
        /// </summary>
        private void UDPDataReceived(string xiData, string xiIPAddress)
        {
            try
            {
                CCMMessage message = Deserialize(xiData);
                if (message != null && message.Command == ServerCommands.SERVERIPSEEK.ToString())
                    SendStartupMessage();
            }
            catch (Exception ex)
            {
                GaldaRio.Log.WriteLog(LogFileName, ex.Message);
            }
        }

        private void DispatchMessages()
        {
            foreach (KeyValuePair<CCMMessage, string> item in incomingMessages.GetConsumingEnumerable())
            {
                try
                {
                    CCMMessage reply = ClassMap.Dispatch(item.Key, item.Value);
                    CCMSocket socket = tcpSocket;
                    if (reply != null && socket != null)
                    {
                        // The answer goes with the request's command and terminal unless the handler gave its own.
                        if (reply.Command == null)
                            reply.Command = item.Key.Command;
                        if (reply.TerminalName == null)
                            reply.TerminalName = item.Key.TerminalName;
                        // Live-update answers carry the client's files and so a 7-digit length header.
                        if (reply is SerializeClientLiveUpdate)
                            socket.SendLiveUpdateToClient(item.Value, Serialize(reply));
                        else
                            socket.SendDataToClient(item.Value, Serialize(reply));
                    }
                }
                catch (Exception ex)
                {
                    GaldaRio.Log.WriteLog(LogFileName, item.Value, ex.ToString());
                }
            }
        }

        #endregion
    }
}
