/*
 * Serves one connected socket peer with length-prefixed UTF-8 text messages: every frame is a run
 * of ASCII decimal digits giving the payload byte count, followed by the payload. WaitForData
 * starts a background thread that calls ReceiveMessage until the socket drops or Close runs.
 * Non-ping messages are stored in ClientData and reported through CallBackFromCCMClient with
 * Status set to DataReceived. A ping message gets a bare reply and is not reported. When the loop
 * ends it reports Disconnected through the same event, so subscribers must read Status to tell the
 * two events apart.
 */
using System;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using GaldaRio.DataType;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Management;
using GaldaRio;

namespace CCMNetwork
{
    class CCMClient
    {
        #region private variables

        private Socket socketObject = null;
        private string ipAddress = string.Empty;
        private string clientData = string.Empty;
        private CCMClientStatus status = CCMClientStatus.Disconnected;
        /// <summary>
        /// Static, so one lock is shared by every CCMClient: sends to different clients are
        /// serialized, not just sends to the same socket.
        /// </summary>
        private static object SynObject = new object();
        string PING = "KNOCK";
        /// <summary>
        /// Reply bytes for a ping, built once per instance in the constructor; a five-byte zero
        /// array is used if the conversion yields null.
        /// </summary>
        byte[] pingArray = null;
        /// <summary>
        /// Written by the SendToClient overload that takes a header length, into the log named by
        /// LogFileName.
        /// </summary>
        const string ClientLiveUpdateLogMessage = "Client Live Update files (ClientUpdate.zip and Config.xml) send to Client ID: ";
        const string LogFileName = "ClientLiveUpdate";
        #endregion

        /// <summary>
        /// Client application modes, passed on as the customer type of a login: LogIn is the token
        /// (session id) login, CustomerTypes.Token.
        /// </summary>
        public static class tCIApplicationModes
        {
            public const int LogIn = 3;
        }

        #region Thread Variables
        /// <summary>
        /// Stays null until WaitForData runs; Close decides on this field who raises the
        /// disconnection callback.
        /// </summary>
        Thread ReceivingThread;
        // Set once the client is closed: a receive that returns while another thread closes the socket leaves
        // Mono's Socket.Connected true, so the receiving loop looks here too.
        volatile bool closed;
        #endregion

        /// <summary>
        /// Raised on data received and on disconnection; the handler receives this instance and
        /// reads Status and ClientData from it.
        /// </summary>
        internal delegate void CallBackEventHandler(CCMClient xiCCMSocketObject);
        internal event CallBackEventHandler CallBackFromCCMClient;

        # region Properties

        public Socket SocketObject
        {
            get { return socketObject; }
            set { socketObject = value; }
        }
        public string IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }
        public string ClientData
        {
            get { return clientData; }
            set { clientData = value; }
        }
        public CCMClientStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        #endregion
        
        #region Constructors
        public CCMClient()
        {
            if (pingArray == null)
            {
                this.pingArray = StringUtils.StringToUTF8ByteArray(PING);
                if (pingArray == null)
                    pingArray = new byte[5];
            }
        }

        /* Private Functions To Be Called When Threading Starts*/

        #region Receiving Thread Function
        private void StartReceivingDataFromClient()
        {
            // Each pass reads one whole frame; any failure inside ReceiveMessage calls Close,
            // which sets closed and ends the loop.
            while (socketObject.Connected && !closed) //For Receiving Data 
            {
                ReceiveMessage();
            }
            Status = CCMClientStatus.Disconnected;
            // Close returns early here because ReceivingThread is set, so the callback below is
            // the only disconnection notice.
            Close();
            if (CallBackFromCCMClient != null)
            {
                CallBackFromCCMClient(this);
            }
        }
        #endregion

        /// <summary>
        /// Reads one frame: a six-byte length header, then exactly that many payload bytes, decoded
        /// as UTF-8 into ClientData.
        /// </summary>
        private void ReceiveMessage()
        {
            string message = "";
            MemoryStream memoryStreamObject = new MemoryStream();

            try
            {
                NetworkStream networkStreamObject = new NetworkStream(socketObject);
                byte[] headerTempBytes = new byte[6];
                int readBytesForHeader = networkStreamObject.Read(headerTempBytes, 0, headerTempBytes.Length);
                // Read may return fewer bytes than asked; e.g. a first read of 4 bytes is followed
                // by a read of the remaining 2 at offset 4. A zero or negative read resets the
                // count to 0, which takes the disconnection branch below.
                while (readBytesForHeader > 0 && readBytesForHeader < headerTempBytes.Length)
                {
                    int readBytes = networkStreamObject.Read(headerTempBytes, readBytesForHeader, headerTempBytes.Length - readBytesForHeader);
                    readBytesForHeader = readBytes <= 0 ? 0 : readBytesForHeader + readBytes;
                }
                if (readBytesForHeader > 0)
                {
                    string headerData = StringUtils.UTF8ByteArrayToString(headerTempBytes);
                    // A header that is not a number throws here and is handled by the general
                    // catch, which logs and closes.
                    int bytesToRead = int.Parse(headerData); // now message is with header
                    byte[] tempBytes = null;

                    // Loops until the declared count is consumed; each pass allocates a buffer
                    // sized to what is still missing and appends the bytes actually read.
                    while (bytesToRead > 0)
                    {
                        tempBytes = new byte[bytesToRead];
                        int readBytes = networkStreamObject.Read(tempBytes, 0, tempBytes.Length);
                        if (readBytes <= 0)
                        {
                            Status = CCMClientStatus.Disconnected;
                            Close();
                            return;
                        }
                        memoryStreamObject.Write(tempBytes, 0, readBytes);
                        bytesToRead = bytesToRead - readBytes;
                    }
                    message = StringUtils.UTF8ByteArrayToString(memoryStreamObject.ToArray());
                    memoryStreamObject.Flush();
                    ClientData = message;
                    if (!StringUtils.isNullOrEmpty(ClientData, true))
                    {
                        // A ping is recognised by substring, so the command tag may appear
                        // anywhere in the message.
                        if (ClientData.IndexOf("<Command>KNOCK</Command>") > -1)
                        {
                            try
                            {
                                // The reply is the raw ping bytes with no length header, unlike
                                // frames sent by SendToClient.
                                networkStreamObject.Write(pingArray, 0, pingArray.Length);
                                networkStreamObject.Flush();
                            }
                            catch
                            {
                                Close();
                            }
                        }
                        else
                        {
                            // Reported only when a handler is attached; with none, the message
                            // stays in ClientData and is neither logged nor announced.
                            Status = CCMClientStatus.DataReceived;
                            if (CallBackFromCCMClient != null)
                            {
                                Log.WriteLog("ReadFromClient", this.IPAddress, this.ClientData);
                                CallBackFromCCMClient.Invoke(this);
                            }
                        }
                    }
                }
                else
                {
                    // Header read hit end of stream, meaning the peer closed the connection.
                    networkStreamObject.Flush();
                    Status = CCMClientStatus.Disconnected;
                    Close();
                }
            }
            catch (IOException ex)
            {
                Log.WriteLog("ReadFromClient", this.IPAddress, ex.Message);
                Status = CCMClientStatus.Disconnected;
                Close();
            }
            catch (Exception ex)
            {
                Log.WriteLog("ReadFromClient", this.IPAddress, ex.Message);
                Close();
            }
        }
        #endregion

        #region Functions Responsible For Initializing Threading

        /// <summary>
        /// Must be called after SocketObject is set; the thread is named after IPAddress and runs
        /// as a background thread, so it does not keep the process alive.
        /// </summary>
        public void WaitForData()
        {
            ReceivingThread = new Thread(new ThreadStart(StartReceivingDataFromClient));
            ReceivingThread.Name = IPAddress;
            ReceivingThread.IsBackground = true;
            ReceivingThread.Start();
        }
        #endregion

        #region Functions for Sending Messages to Client

        /// <summary>
        /// Frames the text with a six-digit byte-count header and writes it in one call; returns
        /// false and closes the client on any failure.
        /// </summary>
        public bool SendToClient(string xiDataToSend)
        {
            lock (SynObject)
            {
                bool success = false;
                try
                {
                    NetworkStream networkStreamObject = new NetworkStream(socketObject);
                    MemoryStream memoryStreamObject = new MemoryStream();

                    byte[] bytesToSend = StringUtils.StringToUTF8ByteArray(xiDataToSend);
                    // The header counts the UTF-8 bytes of the original text, and the payload is
                    // re-encoded from this decoded copy.
                    String sendString = StringUtils.UTF8ByteArrayToString(bytesToSend);
                    string iStrLen = bytesToSend.Length.ToString();

                    // Left-pads with zeros; e.g. "abc" is 3 bytes, giving header "000003" and
                    // frame "000003abc". A length of seven or more digits is left unpadded and
                    // longer than six.
                    while (iStrLen.Length < 6)
                    {
                        iStrLen = "0" + iStrLen;
                    }

                    sendString = iStrLen + sendString; // append header bytes before message

                    byte[] sendTempBytes = StringUtils.StringToUTF8ByteArray(sendString);// after appending header bytes with whole message


                    memoryStreamObject.Write(sendTempBytes, 0, sendTempBytes.Length);
                    memoryStreamObject.WriteTo(networkStreamObject);
                    networkStreamObject.Flush();

                    Log.WriteLog("SendToClient", ipAddress, StringUtils.UTF8ByteArrayToString(sendTempBytes));
                    success = true;
                }
                catch (Exception ex)
                {
                    Log.WriteLog("SendToClient", ipAddress, ex.Message);
                    success = false;
                    Close();
                }
                return success;
            }
        }
          
        /// <summary>
        /// Same framing, but the header is padded to HeaderLength digits, and a fixed live-update
        /// message is logged instead of the payload.
        /// </summary>
        public bool SendToClient(string xiDataToSend,int HeaderLength)
        {
            lock (SynObject)
            {
                bool success = false;
                try
                {
                    NetworkStream networkStreamObject = new NetworkStream(socketObject);
                    MemoryStream memoryStreamObject = new MemoryStream();

                    byte[] bytesToSend = StringUtils.StringToUTF8ByteArray(xiDataToSend);
                    String sendString = StringUtils.UTF8ByteArrayToString(bytesToSend);
                    string iStrLen = bytesToSend.Length.ToString();

                    // Only pads: a count with more digits than HeaderLength is sent at its full
                    // length.
                    while (iStrLen.Length < HeaderLength)
                    {
                        iStrLen = "0" + iStrLen;
                    }

                    sendString = iStrLen + sendString; // append header bytes before message

                    byte[] sendTempBytes = StringUtils.StringToUTF8ByteArray(sendString);// after appending header bytes with whole message


                    memoryStreamObject.Write(sendTempBytes, 0, sendTempBytes.Length);
                    memoryStreamObject.WriteTo(networkStreamObject);
                    networkStreamObject.Flush();

                    Log.WriteLog(LogFileName, ipAddress, ClientLiveUpdateLogMessage + ipAddress);
                    success = true;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(LogFileName, ipAddress, ex.Message);
                    success = false;
                    Close();
                }
                return success;
            }
        }

        /// <summary>
        /// Safe to call more than once: the shutdown runs only while the socket reports connected.
        /// </summary>
        public void Close()
        {
            closed = true;
            if (socketObject.Connected)
            {
                // Another thread may close the socket between the test and the shutdown.
                try { socketObject.Shutdown(SocketShutdown.Both); } catch (ObjectDisposedException) { }
                socketObject.Close();
            }
            try
            {
                // Under Mono aborting a thread can end the process or leave a lock held; the receiving thread
                // leaves its loop once the socket is closed, and reports the disconnection there.
                if (ReceivingThread != null) return;
            }
            catch { }
            // Reached only when WaitForData was never called; sets the field directly and notifies
            // once.
            if (CallBackFromCCMClient != null)
            {
                status = CCMClientStatus.Disconnected;
                CallBackFromCCMClient.Invoke(this);
            }
        }

        /// <summary>
        /// Closes the connection without raising CallBackFromCCMClient from here and without
        /// changing Status.
        /// </summary>
        public void CloseServer()
        {
            closed = true;
            if (socketObject.Connected)
            {
                try { socketObject.Shutdown(SocketShutdown.Both); } catch (ObjectDisposedException) { }
                socketObject.Close();
            }
            // The receiving thread leaves its loop once the socket is closed (it is not aborted, see Close).
        }

        #endregion
    }
}
