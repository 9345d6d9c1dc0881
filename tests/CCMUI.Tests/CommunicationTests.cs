/*
 * Exercises the program's two network paths end to end over loopback. LiveServiceTests opens a
 * one-request HttpListener at the configured LiveServerURL and then calls a service method. It
 * checks both the status parsed from the JSON answer and the path and form body that were posted,
 * and with nothing listening the call reports Failed. CommunicationTests starts the terminal
 * server on a free port through StartServer and drives it with TestTerminal, which frames each
 * serialized message as a six-digit ASCII length followed by UTF-8 text. The server tests open
 * TestDatabase first and stop the server in a finally block, so the next test can start another
 * one.
 */
using System.Configuration;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Linq;

using GaldaRio;
using CCMService.LiveServer;
using CCMService.Service;
using CCMService.UserData;
using CCMService.ValueTypeClasses;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>
    /// The collection name puts these tests in one xUnit collection, so they run one after another;
    /// they all bind the same LiveServerURL prefix, which only one listener can hold at a time.
    /// </summary>
    [Collection("LiveServer")]
    public class LiveServiceTests
    {
        /// <summary>
        /// Binding port 0 makes the OS pick an unused port. The port is read back from the bound
        /// endpoint and then released, so the server can bind it right afterwards.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The terminal server as the program starts it (ClassMap's handlers, the TCP listener), on a free port.</summary>
        internal static CCMCommunication.CommunicationProcessing StartServer()
        {
            // The port goes into the static TCPListen first, so the server started below listens
            // on it; TestTerminal later connects through the same static value.
            CCMCommunication.CommunicationProcessing.TCPListen = FreePort();
            CCMCommunication.CommunicationProcessing communication = CCMCommunication.CommunicationProcessing.GetObject();
            // Handlers are mapped before the listener starts, so a message arriving on the first
            // connection already finds a handler.
            CCMCommunication.ClassMap.DoMapping();
            communication.StartServer();
            return communication;
        }

        /// <summary>
        /// Starts a one-request HTTP listener on loopback that answers with xiAnswer; the task gives the page path
        /// and the posted body.
        /// </summary>
        private static Task<string[]> ServeOnce(string xiAnswer)
        {
            // the test configuration's LiveServerURL setting points every page at this listener
            HttpListener listener = new HttpListener();
            // HttpListener only accepts prefixes that end in a slash, so the setting has to have
            // that form; every service page path is then matched under it.
            listener.Prefixes.Add(ConfigurationManager.AppSettings["LiveServerURL"]);
            // The listener starts before the task is returned, so it is already accepting when the
            // synchronous service call is made.
            listener.Start();
            return Task.Run(() =>
            {
                // GetContext blocks this pool thread until exactly one request arrives; a test
                // that never calls the service would leave the task waiting.
                HttpListenerContext context = listener.GetContext();
                // The whole posted body is read before answering, so the body the test inspects is
                // complete. StreamReader decodes it as UTF-8 by default.
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(xiAnswer);
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                // Closing the response sends the answer. Stopping the listener afterwards frees
                // the prefix for the next ServeOnce, and any second request gets no answer.
                context.Response.Close();
                listener.Stop();
                // Index 0 is the path without its query string and index 1 is the raw body; the
                // tests read them by position.
                return new[] { context.Request.Url.AbsolutePath, body };
            });
        }

        [Fact]
        public async Task PasswordVerificationPostsTheFormAndReadsTheStatus()
        {
            // The listener has to exist before the call, because PasswordVerification is
            // synchronous and would otherwise find nothing listening.
            Task<string[]> served = ServeOnce("{\"Status\":\"PasswordNotFound\"}");
            string status;
            CProcessingStatus result = UserDataDetailsService.PasswordVerification(new PasswordVerificationParameter
            {
                CafeCode = "C1", CafeKey = "K1", PID = "10", ServerID = "7", CityID = "3", LoginID = "guest", Password = "a+b&c"
            }, out status);

            // Success describes the exchange itself; the server's verdict comes back separately in
            // status, here "PasswordNotFound".
            Assert.Equal(CProcessingStatus.Status.Success, result.ProcessingStatus);
            Assert.Equal("PasswordNotFound", status);
            string[] request = await served;
            Assert.Equal("/PasswordVerification.aspx", request[0]);
            string body = request[1];
            // Fields are posted in a fixed order under their form names, where ServerID goes out
            // as ServerId and CityID as City. The "&LoginID=guest&" check shows LoginID sits
            // between other fields.
            Assert.StartsWith("CafeCode=C1&CafeKey=K1&PID=10&ServerId=7&City=3&", body);
            Assert.Contains("&LoginID=guest&", body);
        }

        [Fact]
        public async Task ARefusedActivationIsAFailedCall()
        {
            // A refusal: Status "Fail" with an empty CafeKey in the JSON answer.
            Task<string[]> served = ServeOnce("{\"Status\":\"Fail\",\"CafeKey\":\"\"}");
            string status, cafeKey, serverId;
            // Here the call returns Failed even though the HTTP exchange completed, because a
            // "Fail" status counts as a failed call. This differs from PasswordVerification, where
            // any parsed status gives Success.
            CProcessingStatus result = CustomersSync.CafeKeyActivation("C1", "", "10", "3", "4.1", "", "91", "", out status, out cafeKey, out serverId);

            Assert.Equal(CProcessingStatus.Status.Failed, result.ProcessingStatus);
            Assert.Equal("Fail", status);
            Assert.Equal("/CafeKeyActivation.aspx", (await served)[0]);
        }

        [Fact]
        public void AnUnreachableServiceIsAFailedCall()
        {
            string status;
            // No ServeOnce precedes this call, so nothing listens at LiveServerURL and the request
            // cannot connect. The result is Failed, and status is left as an empty string rather
            // than null.
            CProcessingStatus result = UserDataDetailsService.PasswordVerification(new PasswordVerificationParameter { LoginID = "guest" }, out status);

            Assert.Equal(CProcessingStatus.Status.Failed, result.ProcessingStatus);
            Assert.Equal(string.Empty, status);
        }
    }
}

namespace CCMUI.Tests
{
    using CCMBusiness;
    using CCMCommunication;
    using CCMEntities;
    using CCMCommunication.SerializeClass;

    /// <summary>
    /// Every test in this collection starts the server on the static TCPListen port and stops it at
    /// the end, so keeping them in one collection stops them from overlapping.
    /// </summary>
    [Collection("CCMSocket")]
    public class CommunicationTests
    {
        /// <summary>
        /// A terminal over loopback speaking the CCMNetwork framing: a 6-digit length, then the UTF-8 XML.
        /// </summary>
        private class TestTerminal : IDisposable
        {
            /// <summary>
            /// The client owns the stream; Dispose closes the client, which ends this terminal's
            /// connection on the server side.
            /// </summary>
            private TcpClient client;
            private NetworkStream stream;

            public TestTerminal(int xiPort)
            {
                // The connection is made at construction, so the server has accepted the terminal
                // before any message is sent.
                client = new TcpClient("127.0.0.1", xiPort);
                stream = client.GetStream();
            }

            public void Send(CCMMessage xiMessage)
            {
                byte[] body = Encoding.UTF8.GetBytes(CommunicationProcessing.Serialize(xiMessage));
                // The header is the body's length in bytes, not characters, written as six
                // zero-padded digits: a 250-byte XML body is sent as "000250" followed by the
                // body. One frame therefore holds at most 999999 bytes.
                byte[] frame = Encoding.ASCII.GetBytes(body.Length.ToString("D6")).Concat(body).ToArray();
                stream.Write(frame, 0, frame.Length);
            }

            public CCMMessage Receive()
            {
                // Reads exactly the six-byte header, parses it, then reads exactly that many body
                // bytes. The object returned is whatever Deserialize produces, so callers cast it
                // to the type they expect.
                int length = int.Parse(Encoding.ASCII.GetString(Read(6)));
                return CommunicationProcessing.Deserialize(Encoding.UTF8.GetString(Read(length)));
            }

            private byte[] Read(int xiCount)
            {
                byte[] buffer = new byte[xiCount];
                // A single NetworkStream.Read can return fewer bytes than asked for, so the loop
                // keeps reading until the buffer is full.
                for (int read = 0; read < xiCount; )
                {
                    int count = stream.Read(buffer, read, xiCount - read);
                    // Read returns 0 once the server has closed the connection; throwing turns
                    // that into a test failure instead of an endless loop.
                    if (count <= 0)
                        throw new IOException("connection closed");
                    read += count;
                }
                return buffer;
            }

            public void Dispose()
            {
                client.Close();
            }
        }

        [Fact]
        public async Task AHandshakeReachesHandshakeBOAndASendAndWaitGetsTheTerminalsReplyOrTimesOut()
        {
            // The database is opened before the server starts because the handshake stores the
            // terminal row, which is read back below through TerminalBO.
            TestDatabase.Open();
            CommunicationProcessing communication = LiveServiceTests.StartServer();
            string statusCommand = null;
            // Only this terminal's name is recorded, so events from other terminals cannot
            // overwrite the captured command. The event is static, so the finally block removes
            // the handler.
            TerminalBO.TerminalStatusChangedHandler statusChanged = (name, status, command, version) => { if (name == "COMM-T1") statusCommand = command; };
            TerminalBO.TerminalStatusChanged += statusChanged;
            try
            {
                using (TestTerminal terminal = new TestTerminal(CommunicationProcessing.TCPListen))
                {
                    terminal.Send(new SerializeHandshake { Command = "HANDSHAKE", TerminalName = "COMM-T1", IPAddress = "127.0.0.1", MACAddress = "00-11", VersionNumber = "4.1", TerminalCode = "7" });
                    SerializeHandshake answer = (SerializeHandshake)terminal.Receive();
                    Assert.Equal(0, answer.SessionStatus);
                    Assert.Equal("HANDSHAKE", answer.Command);
                    TerminalEntity stored = new TerminalEntity();
                    // Only the active row with this name is read, and its MAC address matches the
                    // one sent, which shows the handshake stored the terminal.
                    TerminalBO.selectEntity("TerminalName = 'COMM-T1' AND Active = True", stored);
                    Assert.Equal("00-11", stored.MACAddress);
                    Assert.Equal("HANDSHAKE", statusCommand);

                    // SendAsynSerializeObjectToClient blocks until the terminal replies, so it
                    // runs on another task while this thread plays the terminal.
                    Task<bool> logout = Task.Run(() => communication.SendAsynSerializeObjectToClient(
                        new SerializeCustomerLogout { Command = "CLOSESESSIONLOGOUT", LoginId = "guest", CloseSession = true }, "COMM-T1"));
                    SerializeCustomerLogout request = (SerializeCustomerLogout)terminal.Receive();
                    Assert.Equal("guest", request.LoginId);
                    // The reply repeats the request's command. The true result, together with
                    // AsynCallbackResult carrying PendingTickTime 12, shows the reply object
                    // became the call's result.
                    terminal.Send(new SerializeCustomerLogout { Command = request.Command, CustomerId = 5, PendingTickTime = 12, TotalTickTime = 30 });
                    Assert.True(await logout);
                    Assert.Equal(12, ((SerializeCustomerLogout)communication.AsynCallbackResult).PendingTickTime);

                    // The third argument limits the wait. The terminal receives KILLSESSION but
                    // never answers, so the send returns false and AsynCallbackResult is null.
                    Task<bool> kill = Task.Run(() => communication.SendAsynSerializeObjectToClient(
                        new SerializeKillSession { Command = "KILLSESSION", LoginId = "guest" }, "COMM-T1", 500));
                    Assert.Equal("KILLSESSION", terminal.Receive().Command);
                    Assert.False(await kill);
                    Assert.Null(communication.AsynCallbackResult);
                }
                // After the using block the terminal is gone. A send to a name the server never
                // saw returns false rather than throwing.
                Assert.False(communication.SendSerializeObjectToClient(new SerializeKillSession(), "UNKNOWN"));
            }
            finally
            {
                TerminalBO.TerminalStatusChanged -= statusChanged;
                // Stopping in finally frees the listener and port even when an assertion fails, so
                // the next server test can start.
                communication.StopServer();
            }
        }

        /// <summary>The time sync of a session the server no longer holds on that terminal ends it there: the terminal is sent
        /// KILLSESSION and answers it before the sync's own answer.</summary>
        [Fact]
        public void ATimeSyncOfASessionNotHeldOnTheTerminalIsKilled()
        {
            TestDatabase.Open();
            CustomerLoginEntity login;
            // The new login's CustomerId is then reported in SESSIONHANDSHAKE from COMM-T3, a
            // terminal holding no session for it.
            Assert.True(CustomerBO.CreateCustomer("Killed Session", out login));
            CommunicationProcessing communication = LiveServiceTests.StartServer();
            try
            {
                using (TestTerminal terminal = new TestTerminal(CommunicationProcessing.TCPListen))
                {
                    // A plain handshake first registers the terminal, and its answer is read
                    // before the session handshake so the two replies cannot be mixed up.
                    terminal.Send(new SerializeHandshake { Command = "HANDSHAKE", TerminalName = "COMM-T3", IPAddress = "127.0.0.1", VersionNumber = "4.1", TerminalCode = "9" });
                    Assert.IsType<SerializeHandshake>(terminal.Receive());

                    // The server answers this sync with KILLSESSION for the customer's LoginId
                    // first. The test echoes it back, and only then does the SerializeHandshake
                    // answer to the sync arrive.
                    terminal.Send(new SerializeHandshake { Command = "SESSIONHANDSHAKE", TerminalName = "COMM-T3", CustomerId = login.CustomerId, PendingTickTime = 3, TotalTickTime = 3, VersionNumber = "4.1" });
                    SerializeKillSession kill = Assert.IsType<SerializeKillSession>(terminal.Receive());
                    Assert.Equal(login.LoginId, kill.LoginId);
                    terminal.Send(kill);
                    Assert.Equal(0, Assert.IsType<SerializeHandshake>(terminal.Receive()).SessionStatus);
                }
            }
            finally
            {
                communication.StopServer();
            }
        }

        /// <summary>Shut down / restart all terminals sends each idle terminal the command once; the terminal's reply ends the exchange.</summary>
        [Fact]
        public void AnAppToolCommandIsSentOnceAndItsReplyStartsNoOther()
        {
            TestDatabase.Open();
            CommunicationProcessing communication = LiveServiceTests.StartServer();
            try
            {
                using (TestTerminal terminal = new TestTerminal(CommunicationProcessing.TCPListen))
                {
                    SerializeHandshake handshake = new SerializeHandshake { Command = "HANDSHAKE", TerminalName = "COMM-T2", IPAddress = "127.0.0.1", VersionNumber = "4.1", TerminalCode = "8" };
                    terminal.Send(handshake);
                    Assert.IsType<SerializeHandshake>(terminal.Receive());

                    // The command is sent from the test thread. The terminal receives a
                    // SerializeCCMAppTool whose AppCommand holds the enum's int value.
                    CCMAppToolBO.SendAppCommandToClient(CCMAppToolBO.AppCommand.Restart, "COMM-T2");
                    SerializeCCMAppTool tool = Assert.IsType<SerializeCCMAppTool>(terminal.Receive());
                    Assert.Equal((int)CCMAppToolBO.AppCommand.Restart, tool.AppCommand);
                    // Echoing the tool message is the terminal's reply. Had the server taken it as
                    // a new command, the next message read would be another SerializeCCMAppTool
                    // instead of the handshake answer.
                    terminal.Send(tool);
                    // The reply is taken in order before the next handshake: the next message is the handshake's answer.
                    terminal.Send(handshake);
                    Assert.IsType<SerializeHandshake>(terminal.Receive());
                }
            }
            finally
            {
                communication.StopServer();
            }
        }
    }
}
