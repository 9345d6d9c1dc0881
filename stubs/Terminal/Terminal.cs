// Stand-in for the terminal program (the client on each cafe PC, which is not part of this code and cannot be had
// here): a console program that speaks the server's protocol to it on 127.0.0.1, with the project's own framing
// (a 6-digit length, then the UTF-8 XML; the server's keep-alive answer is a bare KNOCK) and the CCMCommunication
// message classes of CCMUI.exe. It sends the handshake, knocks every 5 s, sends what is typed, answers the server's
// send-and-wait messages and prints every message it receives.
// Run: mono Terminal.exe NAME [port, 9001] [server, 127.0.0.1]; then type "help".
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using CCMCommunication;
using CCMCommunication.SerializeClass;

namespace CCMTerminal
{
    public class Terminal : IDisposable
    {
        public const string Version = "4.1";
        /// <summary>The terminal's code, which the server stores from every handshake.</summary>
        public const string TerminalCode = "0";
        private const string Help = "login ID PWD | walkin NAME | register NAME [LOGINID PWD EMAIL [ANSWER]] | token SESSIONID | logout | sync PENDING TOTAL [DOWNLOAD UPLOAD]\n"
            + "password OLD NEW | forgot ID [ANSWER] | reset ID NEW | list [ID] | exit USER | liveupdate\n"
            + "urlblocking | bandwidth | settings | quit";

        public readonly string Name;
        /// <summary>The customer logged in here (int.MinValue: none).</summary>
        public int CustomerId = int.MinValue;
        public string LoginId;
        /// <summary>The session's minutes not yet reported (counted since the last minute report).</summary>
        public int PendingTickTime
        {
            get { return TotalTickTime - reportedTickTime; }
        }
        private int reportedTickTime;
        /// <summary>The customer who logged out here, whom a RELOGIN takes back.</summary>
        private int loggedOutCustomerId = int.MinValue;
        /// <summary>The session's traffic so far (the terminal counts it from the login on and reports the totals).</summary>
        public double Download, Upload;
        private DateTime loginTime;
        /// <summary>Every message received, in order.</summary>
        public readonly BlockingCollection<CCMMessage> Received = new BlockingCollection<CCMMessage>();

        private TcpClient client;
        private NetworkStream stream;
        private Timer knockTimer;
        private int knocks;
        private object sendLock = new object();
        private bool loginAsked, liveUpdateAsked, loggedOff;
        /// <summary>The first secret question of the last list received (list, forgot ID), for register and forgot.</summary>
        private string question;

        private string ipAddress, macAddress;

        public Terminal(string xiName, string xiServer, int xiPort)
        {
            Name = xiName.ToUpper();
            client = new TcpClient(xiServer, xiPort);
            stream = client.GetStream();
            new Thread(ReceiveMessages) { IsBackground = true }.Start();
            string mac = NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length == 12 && a != "000000000000") ?? "000000000000";
            ipAddress = ((IPEndPoint)client.Client.LocalEndPoint).Address.ToString();
            macAddress = string.Join("-", Enumerable.Range(0, 6).Select(i => mac.Substring(2 * i, 2)));
            Send(new SerializeHandshake { Command = "HANDSHAKE", VersionNumber = Version });
            knockTimer = new Timer(Knock, null, 5000, 5000);
        }

        public int TotalTickTime
        {
            get { return CustomerId == int.MinValue ? 0 : (int)(DateTime.Now - loginTime).TotalMinutes; }
        }

        /// <summary>Frames the message and writes header and body in one write.</summary>
        public void Send(CCMMessage xiMessage)
        {
            if (xiMessage.TerminalName == null)
                xiMessage.TerminalName = Name;
            SerializeHandshake handshake = xiMessage as SerializeHandshake;
            if (handshake != null)
            {
                // HandshakeBO stores the code, IP and MAC address of every handshake.
                handshake.TerminalCode = TerminalCode;
                handshake.IPAddress = ipAddress;
                handshake.MACAddress = macAddress;
            }
            byte[] body = Encoding.UTF8.GetBytes(CommunicationProcessing.Serialize(xiMessage));
            byte[] frame = Encoding.ASCII.GetBytes(body.Length.ToString("D6")).Concat(body).ToArray();
            lock (sendLock)
                stream.Write(frame, 0, frame.Length);
        }

        /// <summary>The next received message with that command, or null when none came within 30 s.</summary>
        public CCMMessage Next(string xiCommand)
        {
            CCMMessage message;
            while (Received.TryTake(out message, 30000))
                if (string.Compare(message.Command, xiCommand, true) == 0)
                    return message;
            return null;
        }

        /// <summary>A KNOCK every 5 s keeps the connection (the server drops it after 15 s of silence); once a minute
        /// an open session reports its minutes (SESSIONHANDSHAKE), and after a logout typed here the terminal reports once
        /// that it is back at its login screen (LOGOFFHANDSHAKE).</summary>
        private void Knock(object xiState)
        {
            try
            {
                if (++knocks % 12 == 0 && CustomerId != int.MinValue)
                {
                    int total = TotalTickTime;
                    SyncTime(total - reportedTickTime, total);
                    reportedTickTime = total;
                }
                else if (knocks % 12 == 0 && loggedOff)
                {
                    loggedOff = false;
                    Send(new SerializeHandshake { Command = "LOGOFFHANDSHAKE", VersionNumber = Version });
                }
                else
                    Send(new SerializeHandshake { Command = "KNOCK" });
            }
            catch (Exception ex)
            {
                Console.WriteLine("send failed: " + ex.Message);
            }
        }

        public void SyncTime(int xiPending, int xiTotal)
        {
            Send(new SerializeHandshake { Command = "SESSIONHANDSHAKE", CustomerId = CustomerId, PendingTickTime = xiPending, TotalTickTime = xiTotal, VersionNumber = Version,
                Download = Download, Upload = Upload, BandWidth = Download + Upload });
        }

        public void Login(string xiCommand, SerializeCustomerLogin xiLogin)
        {
            xiLogin.Command = xiCommand;
            loginAsked = true;
            Send(xiLogin);
        }

        public void Logout()
        {
            Send(LogoutMessage("LOGOUT"));
            reportedTickTime = TotalTickTime;
            loggedOutCustomerId = CustomerId;
            CustomerId = int.MinValue;
            loggedOff = true;
        }

        /// <summary>The session's minutes and traffic, as a logout reports them.</summary>
        private SerializeCustomerLogout LogoutMessage(string xiCommand)
        {
            return new SerializeCustomerLogout { Command = xiCommand, CustomerId = CustomerId, LoginId = LoginId, PendingTickTime = PendingTickTime, TotalTickTime = TotalTickTime,
                VersionNumber = Version, Download = Download, Upload = Upload, BandWidth = Download + Upload };
        }

        #region Receiving
        private void ReceiveMessages()
        {
            try
            {
                while (true)
                {
                    // A bare KNOCK answers the keep-alive; anything else is a length (7 digits for the live update).
                    byte[] head = Read(5);
                    if (Encoding.ASCII.GetString(head) == "KNOCK")
                        continue;
                    head = head.Concat(Read(liveUpdateAsked ? 2 : 1)).ToArray();
                    string body = Encoding.UTF8.GetString(Read(int.Parse(Encoding.ASCII.GetString(head))));
                    CCMMessage message = CommunicationProcessing.Deserialize(body);
                    Console.WriteLine("<< " + body);
                    if (message == null)
                        continue;
                    if (message is SerializeClientLiveUpdate)
                        liveUpdateAsked = false;
                    CCMList list = message as CCMList;
                    if (list != null && list.SecretQuestionList != null && list.SecretQuestionList.Length > 0)
                        question = list.SecretQuestionList[0].QuestionText;
                    Answer(message);
                    Received.Add(message);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("connection closed: " + ex.Message);
                knockTimer.Dispose();
                Received.CompleteAdding();
            }
        }

        private byte[] Read(int xiCount)
        {
            byte[] buffer = new byte[xiCount];
            for (int read = 0; read < xiCount; )
            {
                int count = stream.Read(buffer, read, xiCount - read);
                if (count <= 0)
                    throw new IOException("the server closed the connection");
                read += count;
            }
            return buffer;
        }

        /// <summary>The answer to a login this terminal asked for is confirmed (LOGINCONFIRMED opens the session); the
        /// server's send-and-wait messages get their reply, of the same class and command.</summary>
        private void Answer(CCMMessage xiMessage)
        {
            SerializeCustomerLogin login = xiMessage as SerializeCustomerLogin;
            if (login != null && login.CustomerId > 0)
            {
                CustomerId = login.CustomerId;
                LoginId = login.LoginId;
                loginTime = DateTime.Now;
                reportedTickTime = 0;
                Download = login.Download;
                Upload = login.Upload;
            }
            if (xiMessage is SerializeCCMError)
                loginAsked = false;
            if (login != null && loginAsked && string.Compare(login.Command, "LOGINCONFIRMED", true) != 0)
            {
                loginAsked = false;
                SerializeCustomerLogin confirm = (SerializeCustomerLogin)CommunicationProcessing.Deserialize(CommunicationProcessing.Serialize(login));
                confirm.Command = "LOGINCONFIRMED";
                confirm.TerminalName = Name;
                Send(confirm);
                return;
            }
            switch ((xiMessage.Command ?? string.Empty).ToUpper())
            {
                case "LOGINCONFIRMED":
                    Console.WriteLine("session open for " + LoginId);
                    break;
                case "CLOSESESSIONLOGOUT":
                    Send(LogoutMessage(xiMessage.Command));
                    CustomerId = int.MinValue;
                    break;
                case "GUESTAUTOLOGOUT":
                    Console.WriteLine("guest logout time now " + ((SerializeGuestLogout)xiMessage).GuestLogoutTime);
                    Send(xiMessage);
                    break;
                case "RENEWPACKAGE":
                    SerializeMemberPlan plan = ((SerializeCustomerLogin)xiMessage).MemberPlanList[0];
                    Console.WriteLine("package renewed: " + plan.TotalMinutesBalance + " of " + plan.TotalMinuteGranted + " min left, expires " + plan.DateOfExpiry);
                    Send(xiMessage);
                    break;
                case "LOGOUT":
                    CustomerId = int.MinValue;
                    break;
                case "SESSIONHANDSHAKE":
                    // SessionStatus 0: the server holds no session on this terminal (it was moved or closed there).
                    SerializeHandshake handshake = xiMessage as SerializeHandshake;
                    if (handshake != null && handshake.SessionStatus == 0 && CustomerId != int.MinValue)
                    {
                        Console.WriteLine("no session on the server for this terminal: session ended");
                        CustomerId = int.MinValue;
                    }
                    break;
                case "KILLSESSION":
                    CustomerId = int.MinValue;
                    Send(xiMessage);
                    break;
                case "SYSTEMTOOL":
                    Send(xiMessage);
                    Console.WriteLine("system tool " + ((SerializeCCMAppTool)xiMessage).AppCommand + " (1 shut down, 2 restart, 3 close the client)");
                    break;
                case "RELOGIN":
                    // The customer who logged out here goes on with the session from the minutes counted at the logout.
                    CustomerId = loggedOutCustomerId;
                    loginTime = DateTime.Now.AddMinutes(-reportedTickTime);
                    goto case "LOGIN";
                case "LOGIN": case "TEMPLOGIN": case "ASSIGNTERMINAL": case "RELOGINWALKIN": case "TRANSFERSESSION": case "ADDSALE":
                    loggedOff = false;
                    Send(xiMessage);
                    break;
            }
        }
        #endregion

        public void Dispose()
        {
            knockTimer.Dispose();
            client.Close();
        }

        #region Console
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: Terminal.exe NAME [port] [server]");
                return;
            }
            using (Terminal terminal = new Terminal(args[0], args.Length > 2 ? args[2] : "127.0.0.1", args.Length > 1 ? int.Parse(args[1]) : 9001))
            {
                Console.WriteLine(Help);
                string line;
                while ((line = Console.ReadLine()) != null && !terminal.Received.IsAddingCompleted)
                {
                    string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0)
                        continue;
                    if (words[0] == "quit")
                        break;
                    try
                    {
                        terminal.Command(words);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message + "\n" + Help);
                    }
                }
            }
        }

        private void Command(string[] xiWords)
        {
            string first = xiWords.Length > 1 ? xiWords[1] : null, second = xiWords.Length > 2 ? xiWords[2] : null;
            string rest = string.Join(" ", xiWords.Skip(1));
            switch (xiWords[0])
            {
                case "login": Login(Communication.COMMAND_LOGIN, new SerializeCustomerLogin { LoginId = first, Pwd = second }); break;
                case "walkin": Login("WALKINLOGIN", new SerializeCustomerLogin { CustomerName = rest }); break;
                case "register":
                    // register NAME, or register NAME LOGINID PWD EMAIL [ANSWER] (a one-word name then; the answer is to the
                    // first question of the last list)
                    Login("REGISTRATION", xiWords.Length > 4
                        ? new SerializeCustomerLogin { CustomerName = first, LoginId = second, Pwd = xiWords[3], Email = xiWords[4],
                            QuestionText = xiWords.Length > 5 ? question : null, AnswerText = xiWords.Length > 5 ? xiWords[5] : null }
                        : new SerializeCustomerLogin { CustomerName = rest });
                    break;
                case "token": Login("SESSION", new SerializeCustomerLogin { SessionIDS = int.Parse(first) }); break;
                case "logout": Logout(); break;
                case "sync":
                    if (xiWords.Length > 4)
                    {
                        Download = double.Parse(xiWords[3]);
                        Upload = double.Parse(xiWords[4]);
                    }
                    SyncTime(int.Parse(first), int.Parse(second));
                    break;
                case "password": Send(new SerializeChangePassword { Command = "CHANGEPASSWORD", LoginId = LoginId, OldPwd = first, NewPwd = second }); break;
                // forgot ID asks for the login's secret question; forgot ID ANSWER answers it
                case "forgot": Send(new SerializeForgotPassword { Command = "FORGOTPASSWORD", LoginId = first, QuestionText = second == null ? null : question, AnswerText = second }); break;
                case "reset": Send(new SerializeResetPassword { Command = "RESETPASSWORD", LoginId = first, NewPwd = second }); break;
                case "list": Send(new CCMList { Command = "LIST", LoginId = first }); break;
                // The client closes now: the server stamps the close, and the start when the client connects again.
                case "exit": Send(new SerializeCCMAppTool { Command = "EXITCLIENT", UserName = first }); break;
                case "liveupdate": liveUpdateAsked = true; Send(new SerializeClientLiveUpdate { Command = "LIVEUPDATE", CurrentVersion = Version }); break;
                case "urlblocking": Send(new SerializeUrlBlocking { Command = "URLBLOCKING" }); break;
                case "bandwidth": Send(new SerializeBandwidth { Command = "BANDWIDTH" }); break;
                case "settings": Send(new SerializeTerminalSpecificSetting { Command = "TERMINALSETTINGS" }); break;
                default: Console.WriteLine(Help); break;
            }
        }
        #endregion
    }
}
