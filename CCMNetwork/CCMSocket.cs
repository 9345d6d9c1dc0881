using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;



namespace CCMNetwork
{
    /// <summary>
    /// CCMSocket Object. This provides the socket control for all communications.
    /// </summary>
    public class CCMSocket
    {

        private Socket SocketObject;
        private Thread SocketThreadObject;

        /// <summary>
        /// Static, so every instance shares one collection and each constructor call replaces it.
        /// </summary>
        private static Hashtable CCMClientCollection = null;
        static private object syncRoot1 = new Object();
        static private object syncRoot2 = new Object();


        internal delegate void ConnectEventHandler(string xiIPAddress);
        internal event ConnectEventHandler Connected;
        public delegate void DisconnectEventHandler(string xiIPAddress);
        public event DisconnectEventHandler Disconnected;
        public delegate void DataReceiveEventHandler(string xiData, string xiIPAddress);
        public event DataReceiveEventHandler DataReceived;

        /// <summary>
        /// Number of Clients connected to CCMSocket Server.
        /// </summary>
        public int ClientCount
        {
            get {
                // int.MinValue signals that no collection exists rather than zero clients.
                return (CCMClientCollection == null ? int.MinValue : CCMClientCollection.Count);
            }
        } 

        /// <summary>
        /// Initializes a new instance of the CCMSocket class.
        /// </summary>
        /// <param name="xiPortNumber">TCP port to use for data communication</param>
        public CCMSocket(int xiPortNumber)
        {
              CCMClientCollection = new Hashtable();
            try
            {
                IPEndPoint localIPEndPoint = new IPEndPoint(IPAddress.Any, xiPortNumber);

                SocketObject = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                SocketObject.Bind(localIPEndPoint);
                // Backlog of 1000 pending connections before the operating system refuses new
                // ones.
                SocketObject.Listen(1000);


                SocketThreadObject = new Thread(new ThreadStart(this.StartAcceptingClients));
                SocketThreadObject.IsBackground = true;
                SocketThreadObject.Start();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds a CCMClient object to the valid CCMClient object Collection.
        /// </summary>
        /// <param name="xiCCMClientObject">Valid CCMClient object to add to the CCMClient object Collection.</param>
        private void AddCCMClient(CCMClient xiCCMClientObject)
        {
            lock (syncRoot1)
            {
            if (!CCMClientCollection.Contains(xiCCMClientObject.IPAddress)) {
               CCMClientCollection.Add(xiCCMClientObject.IPAddress, xiCCMClientObject);
            }
            }
        }

        /// <summary>
        /// Removes a CCMClient object from the CCMClient object Collection.
        /// </summary>
        /// <param name="xiIPAddress">Valid CCMClient IPAddress, used to remove from the CCMClient object Collection.</param>
        private void RemoveCCMClient(string xiIPAddress)
        {
            lock (syncRoot1)
            {
            if (CCMClientCollection.Contains(xiIPAddress))
            {
                CCMClientCollection.Remove(xiIPAddress);
            }
            }
        }

        /// <summary>
        /// Listens and accepts when client connects to CCMServer.
        /// </summary>
        public void StartAcceptingClients()
        {
            try
            {
                while (true)
                {
                    Socket acceptedSocket = SocketObject.Accept();
                    try
                    {

                    CCMClient objCCMClient = new CCMClient();
                    // The key is the remote endpoint including its port, so lookups need
                    // "address:port", not a bare IP.
                    objCCMClient.IPAddress = acceptedSocket.RemoteEndPoint.ToString(); 
                    // Reads on a client socket time out after 15 seconds without data.
                    acceptedSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 15000);
                    objCCMClient.SocketObject = acceptedSocket;
                    objCCMClient.CallBackFromCCMClient += new CCMClient.CallBackEventHandler(CCMClientObject_CallBackFromCCMClient);
                    objCCMClient.Status = CCMClientStatus.Connected;
                    // Registration comes before the first callback so handlers of Connected can
                    // already find the client by address.
                    AddCCMClient(objCCMClient);
                    CCMClientObject_CallBackFromCCMClient(objCCMClient);

                    acceptedSocket = null;
                    // WaitForData runs on the accept thread, so if it blocks, no further clients
                    // are accepted until it returns.
                    if (objCCMClient != null)
                        objCCMClient.WaitForData();
                    }
                    catch
                    {
                        if (acceptedSocket != null)
                            acceptedSocket.Close();
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Sending partial data to the client.
        /// </summary>
        /// <param name="xiIPAddress">IP Address of the client the data is destined for.</param>
        /// <param name="xiData">Partial Data to be sent to the client.</param>
        public bool SendDataToClient(string xiIPAddress, string xiData)
        {
            bool blnSent = false;
            CCMClient objCCMClientObject = Search(xiIPAddress);
            if (objCCMClientObject != null) {
                blnSent = objCCMClientObject.SendToClient(xiData);
            }

            return blnSent;
        }

        /// <summary>
        /// Sending partial data to the client.
        /// </summary>
        /// <param name="xiIPAddress">IP Address of the client the data is destined for.</param>
        /// <param name="xiData">Partial Data to be sent to the client.</param>
        public bool SendLiveUpdateToClient(string xiIPAddress, string xiData)
        {
            bool blnSent = false;
            CCMClient objCCMClientObject = Search(xiIPAddress);
            if (objCCMClientObject != null)
            {
                // The extra argument 7 is passed through to the client's send unchanged.
                blnSent = objCCMClientObject.SendToClient(xiData, 7);
            }
            return blnSent;
        }

        /// <summary>
        /// Broadcast data using TCP.
        /// </summary>
        /// <param name="xiData">Partial Data to be sent to the client.</param>

        public void BroadcastUsingTCP(string xiData) {
            // Holds the same lock as the callback and the collection updates, so the collection
            // cannot change during the loop.
            lock (syncRoot1)
            {
                try {
                    if (CCMClientCollection != null) {
                        foreach (CCMClient c in CCMClientCollection.Values) {
                            // A failing client is skipped so the others still receive the data.
                            try {
                                 c.SendToClient(xiData);
                            }
                            catch { }
                        }
                    }
                }
                catch { }
            }
        }

        internal CCMClient Search(string xiIPAddress)
        {
            CCMClient objCCMClientObject = null;
            if (CCMClientCollection.Contains(xiIPAddress))
            {
                objCCMClientObject = (CCMClient)CCMClientCollection[xiIPAddress];
            }
            return objCCMClientObject;
        }

        /// <summary>
        /// Stop listening / Stops CCMSocket.
        /// </summary>
        public void StopServer()
        {
            try
            {
                    if (CCMClientCollection != null)
                    {
                        // Keys are copied first because closing a client may remove it from the
                        // collection during enumeration.
                        List<string> keysToDelete = new List<string>();
                        foreach (DictionaryEntry k in CCMClientCollection)
                        {
                            keysToDelete.Add(k.Key.ToString());
                        }

                        foreach (string s in keysToDelete)
                        {
                            CCMClient c = Search(s);
                            if (c != null) c.CloseServer();
                        }
                    }

                    if (SocketObject != null)
                    {
                        // A listening socket is not connected, so Shutdown is normally skipped and
                        // only Close runs.
                        if (SocketObject.Connected)
                            SocketObject.Shutdown(SocketShutdown.Both);
                        SocketObject.Close();
                        SocketObject = null;
                    }

                    // The accepting thread ends once its socket is closed (under Mono aborting a thread can end the
                    // process).

                // Throws when the collection is null, which the outer catch logs.
                CCMClientCollection.Clear();
            }
            catch (Exception ex)
            {
                 GaldaRio.Log.WriteLog("NetworkLogOnCCMServerClose", ex.Message);
            }
        }

        /// <summary>
        /// Close the CCMClient Object, Based on the Valid IPAddress.
        /// </summary>
        /// <param name="xiIPAddress">Valid IP Address of the CCMClient to close.</param>
        public void CloseClient(string xiIPAddress)
        {
 
            CCMClient objCCMClientObject = Search(xiIPAddress);
            
            if (objCCMClientObject != null)
            {
                objCCMClientObject.Close();
            }

        }

        /// <summary>
        /// Callback received from a CCMClient Object.
        /// </summary>
        /// <param name="xiCCMClientObject">Valid CCMClient object to be referenced.</param>
        private void CCMClientObject_CallBackFromCCMClient(CCMClient xiCCMClientObject) /* IN */
        {
            // Serializes all client callbacks so events are raised one at a time across every
            // client.
            lock (syncRoot1)
            {
           
            string xmlStrData;
            string xmlMessage;
            try
            {
                // Data callbacks with empty client data raise no event.
                if (xiCCMClientObject.Status != CCMClientStatus.DataReceived || !string.IsNullOrEmpty(xiCCMClientObject.ClientData.ToString())) 
                {
                    switch (xiCCMClientObject.Status) 
                    {
                        case CCMClientStatus.Connected: 
                        {
                            if (null != Connected) 
                            {
                                Connected(xiCCMClientObject.IPAddress);
                            }

                          break;
                        }

                        case CCMClientStatus.Disconnected:
                        {
                            string strIPAddress;
                            strIPAddress = xiCCMClientObject.IPAddress;
                            // The client is removed before Disconnected fires, so handlers can no
                            // longer find it by address.
                            RemoveCCMClient(strIPAddress);
                            xiCCMClientObject = null;

                            if (null != Disconnected) 
                            {
                                Disconnected(strIPAddress);
                            }

                            break;
                        }

                        case CCMClientStatus.DataReceived: 
                        {
                            xmlStrData = xiCCMClientObject.ClientData;

                            if (null != DataReceived) {
                                DataReceived(xmlStrData, xiCCMClientObject.IPAddress);
                            }
                            break;
                        }

                        case CCMClientStatus.DataSent: 
                        {
                            break;
                        }

                        case CCMClientStatus.IPConfilict:
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from event handlers are caught and dropped here so a failing handler does
                // not reach the client.
                xmlMessage = ex.Message;
            }
            }
        }
    }
}
