using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.IO;

using GaldaRio.DataType;

namespace CCMNetwork
{
    /// <summary>
    /// Summary description for CCMUDPSocket.
    /// </summary>
    public class CCMUDPSocket
    {
        public delegate void DataReceiveEventHandler(string xiData, string xiIPAddress);
        public event DataReceiveEventHandler DataReceived;

        /// <summary>
        /// Static, so broadcasts from every instance are serialized against each other.
        /// </summary>
        static private object syncRoot1 = new Object();

        private Thread receivingThread;
        private int portNumber = 0;
        private IPEndPoint ipLocal = null;
        private UdpClient udpClientObject;

        public void Open(int xiPortNumber) 
        {
            try {
                ipLocal = new IPEndPoint(IPAddress.Any, xiPortNumber);
                // The receive socket binds to the port on all interfaces; on failure nothing is
                // started and the port stays zero.
                udpClientObject = new UdpClient(xiPortNumber);
                receivingThread = new Thread(new ThreadStart(this.ReceiveData));
                receivingThread.IsBackground = true;
                receivingThread.Start();
                portNumber = xiPortNumber;
            } catch (Exception) { }    
        }

        public void Close() { }
		
        /// <summary>
        /// Send data to network via current defined UDP port.
        /// </summary>
        /// <param name="xiDataToSend">UDP data string to send.</param>
        public void Broadcast(string xiDataToSend)
        {
            // Uses the port given to Open.
            Broadcast(portNumber, xiDataToSend);
        }

        /// <summary>
        /// Send data to network via UDP.
        /// </summary>
        /// <param name="xiPortNumber">UDP port to send the data.</param>
        /// <param name="xiDataToSend">UDP data string to send.</param>
        public void Broadcast(int xiPortNumber, string xiDataToSend)
        {
            lock (syncRoot1)
            {
                UdpClient udpSendClientObject = null;
                try {
                    // The send client is not bound to the target port, so any port can be used,
                    // including the one this instance listens on.
                    {
                        // The address is the UDPBroadcastAddress setting, 255.255.255.255 when it is not set.
                        IPEndPoint broadcast = new IPEndPoint(IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["UDPBroadcastAddress"] ?? "255.255.255.255"), xiPortNumber);

                        // A fresh client on a system-chosen local port is created for each send and
                        // closed in the finally block.
                        udpSendClientObject = new UdpClient();

                        string strLength = xiDataToSend.Length.ToString();
                        byte[] rgb = StringUtils.StringToUTF8ByteArray(xiDataToSend);
                        
                        udpSendClientObject.Send(rgb, rgb.Length, broadcast);
                        GaldaRio.Log.WriteLog("UDPSendToClient", xiDataToSend);
                    }

                } catch (Exception) { }
                finally {
                    if (udpSendClientObject != null) udpSendClientObject.Close();
                }
            }
        }

            private void StartAccepting()
            {
            
            }

        private void ReceiveData()
        {
            // The loop never ends, and every exception is ignored so one bad packet does not stop
            // reception.
            while (true)
            {
                string xmlData = "";

                try
                {
                    // Receive blocks until a datagram arrives and overwrites ipLocal with the
                    // sender's endpoint.
                    Byte[] receiveBytes = udpClientObject.Receive(ref ipLocal);
                    if (receiveBytes != null)
                    {
                        xmlData = StringUtils.UTF8ByteArrayToString(receiveBytes);
                        if (!StringUtils.isNullOrEmpty(xmlData, true))
                        {
                            GaldaRio.Log.WriteLog("UDPReceiveFromClient", xmlData);

                            // Raise the DataReceived event and pass the UDP data.
                            if (null != DataReceived)
                            {
                                // The sender address is passed on to the handlers.
                                DataReceived(xmlData, ipLocal.Address.ToString());
                            }
                        }
                        
                    }                    
                }
                catch (IOException) { }
                catch (Exception) { }
            }
        }
    }
}
