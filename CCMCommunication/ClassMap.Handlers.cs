using System;

using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMBusiness;
using CCMEntities;
using CCMCommunication.SerializeClass;
using Zalrodex.Business.C2R;

namespace CCMCommunication
{
    /// <summary>
    /// The business handler of each message a terminal sends. The requests and their commands:
    /// SerializeHandshake HANDSHAKE / SESSIONHANDSHAKE (with CustomerId and the minutes: the time sync) / LOGOFFHANDSHAKE;
    /// SerializeCustomerLogin LOGIN (LoginId, Pwd), SESSION (SessionIDS, small edition), WALKINLOGIN or REGISTRATION
    /// (CustomerName), then LOGINCONFIRMED with the login the server answered, which opens the session;
    /// SerializeCustomerLogout LOGOUT; SerializeChangePassword CHANGEPASSWORD; SerializeForgotPassword FORGOTPASSWORD
    /// (LoginId alone asks for the secret question, with QuestionText and AnswerText it checks the answer);
    /// SerializeResetPassword RESETPASSWORD; CCMList LIST (with LoginId: the free login ids, else the secret questions);
    /// SerializeCCMAppTool EXITCLIENT; SerializeClientLiveUpdate LIVEUPDATE; SerializeUrlBlocking URLBLOCKING,
    /// SerializeBandwidth BANDWIDTH and SerializeTerminalSpecificSetting TERMINALSETTINGS ask for those settings.
    /// </summary>
    public static partial class ClassMap
    {
        private const string COMMAND_LOGINCONFIRMED = "LOGINCONFIRMED";

        static partial void MapHandlers()
        {
            Map<SerializeHandshake>(null, Handshake);
            Map<SerializeCustomerLogin>(Communication.COMMAND_LOGIN, CustomerLogin);
            Map<SerializeCustomerLogin>("SESSION", (message, address) => MSessionIDBO.SessionAuthentication(Login(message).SessionIDS, message.TerminalName));
            Map<SerializeCustomerLogin>("WALKINLOGIN", WalkInLogin);
            Map<SerializeCustomerLogin>(CCMCommand.REGISTRATION, Registration);
            Map<SerializeCustomerLogin>(COMMAND_LOGINCONFIRMED, LoginConfirmed);
            Map<SerializeCustomerLogout>("LOGOUT", Logout);
            Map<SerializeChangePassword>(null, (message, address) => CustomerLoginBO.ChangePassword((SerializeChangePassword)message));
            Map<SerializeForgotPassword>(null, ForgotPassword);
            Map<SerializeResetPassword>(null, (message, address) => CustomerLoginBO.ResetPassword((SerializeResetPassword)message));
            Map<CCMList>(null, (message, address) => string.IsNullOrEmpty(((CCMList)message).LoginId)
                ? SecretQuestionBO.GetSecretQuestionList((CCMList)message)
                : CustomerLoginBO.GetAvailableLoginIdList((CCMList)message));
            Map<SerializeCCMAppTool>("EXITCLIENT", ExitClient);
            Map<SerializeClientLiveUpdate>(null, LiveUpdate);
            Map<SerializeUrlBlocking>(null, (message, address) => SendSettings(() => URLBlockingBO.SendUrlBlockingListToClients(message.TerminalName)));
            Map<SerializeBandwidth>(null, (message, address) => SendSettings(() => BandwidthBO.SendBandwidthSettingsToClients(message.TerminalName)));
            Map<SerializeTerminalSpecificSetting>(null, (message, address) =>
                SendSettings(() => TerminalSpecificSettingBO.SendTermainalSpecificSettingMsgToTerminal(message.TerminalName)));
        }

        /// <summary>
        /// A terminal that drops during a session shows as Home's first load shows a busy terminal without a connection
        /// (ABNORMALEXIT, keeping its customer, whose session is then closed from Home); any other, and any in the small
        /// edition (whose screen knows no such state), turns switched off.
        /// </summary>
        static partial void OnTerminalDisconnected(string xiTerminalName)
        {
            bool busy = !IsMiniEdition() && TempSessionBO.getCount(string.Format(CustomerLoginBO.conditionTerminalNameANDTransferSession, CDBUtils.convertTextToDBString(xiTerminalName))) > 0;
            TerminalBO.ChangeTerminalStatusOnUI(xiTerminalName, busy ? TerminalBO.TerminalStatus.ABNORMALEXIT : TerminalBO.TerminalStatus.SwitchedOff, string.Empty, string.Empty);
        }

        private static SerializeCustomerLogin Login(CCMMessage xiMessage)
        {
            return (SerializeCustomerLogin)xiMessage;
        }

        private static bool IsMiniEdition()
        {
            return StringUtils.objectToString(Cache.GetFromCache("PID")) == "5";
        }

        /// <summary>
        /// A terminal that (re)connects or reports its session: the terminal row and the session's minutes are
        /// updated, the screens learn the terminal's state and a client's start is stamped on its close entries. The time sync of a session the server no longer holds
        /// on that terminal (closed, or moved to another terminal) goes to TempSessionBO's time sync, which ends it
        /// there with KILLSESSION.
        /// </summary>
        private static CCMMessage Handshake(CCMMessage xiMessage, string xiIPAddress)
        {
            SerializeHandshake handshake = (SerializeHandshake)xiMessage;
            // HandshakeBO puts its own figure in PendingTickTime; the time sync takes the terminal's.
            int pendingTickTime = handshake.PendingTickTime;
            CCMMessage answer = HandshakeBO.ChangeTerminalStatus(handshake);
            if (answer is SerializeHandshake)
                TerminalBO.ChangeTerminalStatusOnUI(handshake.TerminalName, TerminalBO.TerminalStatus.Idle, handshake.Command, handshake.VersionNumber);
            // A client that starts again ends the close entries left open for its terminal.
            if (handshake.Command == CCMCommand.HANDSHAKE)
                CloseCafeClientBO.SetStartTime(handshake.TerminalName);
            if (handshake.Command == CCMCommand.SESSIONHANDSHAKE && handshake.CustomerId != int.MinValue && TempSessionBO.getCount(string.Format(
                CustomerLoginBO.conditionTerminalNameANDCustomerId, CDBUtils.convertTextToDBString(handshake.TerminalName), handshake.CustomerId)) == 0)
            {
                if (StringUtils.objectToString(Cache.GetFromCache("PID")) == "10")
                    TempSessionBO.SynchronizeClientTime(handshake.CustomerId, handshake.TerminalName, pendingTickTime, handshake.TotalTickTime,
                        handshake.Download, handshake.Upload, handshake.BandWidth, handshake.ClinckDownload, handshake.ClinckUpload, handshake.ClinckBandWidth);
                else
                    TempSessionBO.SynchronizeClientTime(handshake.CustomerId, handshake.TerminalName, pendingTickTime, handshake.TotalTickTime);
            }
            return answer;
        }

        /// <summary>
        /// Login with id and password; as the server's own login (SendLoginMessageToClient), GetLastSessionData refuses a
        /// terminal that holds another customer's session (one logged out and not yet paid) and fills in a resumed one.
        /// </summary>
        private static CCMMessage CustomerLogin(CCMMessage xiMessage, string xiIPAddress)
        {
            CCMMessage answer = CustomerLoginBO.CustomerAuthentication(Login(xiMessage).LoginId, Login(xiMessage).Pwd, xiMessage.TerminalName);
            SerializeCustomerLogin login = answer as SerializeCustomerLogin;
            if (login == null)
                return answer;
            login.TerminalName = xiMessage.TerminalName;
            return TempSessionBO.GetLastSessionData(login, login.CType)
                ? new SerializeCCMError { ErrorMessage = CCMResources.GetMessage("BCustomerSessionPending") } : answer;
        }

        private static CCMMessage WalkInLogin(CCMMessage xiMessage, string xiIPAddress)
        {
            bool isCustomerCreationError;
            CCMMessage answer = CustomerLoginBO.UserLogin(Login(xiMessage).CustomerName, new CustomerLoginEntity(), xiMessage.TerminalName, out isCustomerCreationError);
            return answer ?? new SerializeCCMError();
        }

        /// <summary>
        /// Self-registration at a terminal (CustomerName, and LoginId, Pwd, Email and a secret question and answer when the
        /// customer gives them): the customer and its login are made and logged in as for a walk-in, become a registered
        /// user (tMCustomerType 1) with those, and are registered with the live server (UpdateRegistration). A login id
        /// another customer holds is refused before any customer is made.
        /// </summary>
        private static CCMMessage Registration(CCMMessage xiMessage, string xiIPAddress)
        {
            SerializeCustomerLogin registration = Login(xiMessage);
            if (!string.IsNullOrEmpty(registration.LoginId) && CustomerLoginBO.getCount(MCustomerBO.getCustomerLogin(registration.LoginId)) > 0)
                return new SerializeCCMError { ErrorMessage = CCMResources.GetMessage("BLoginIdNotAvailable") };
            CCMMessage answer = WalkInLogin(xiMessage, xiIPAddress);
            SerializeCustomerLogin login = answer as SerializeCustomerLogin;
            if (login == null)
                return answer;
            string customerCondition = string.Format(CustomerLoginBO.CustomerIDCondition, login.CustomerId);
            if (!string.IsNullOrEmpty(registration.LoginId))
                login.LoginId = registration.LoginId;
            CustomerBO.update(new CustomerEntity { CustomerTypeId = (int)CustomerTypes.Guest, Email = registration.Email },
                customerCondition, "CustomerTypeId", CustomerBO.Column_Email);
            bool isEmailSend;
            CustomerLoginBO.UpdateRegistration(login.CustomerName, login.LoginId, registration.Email, int.MinValue, out isEmailSend);
            CustomerLoginBO.update(new CustomerLoginEntity { LoginId = login.LoginId, Pwd = registration.Pwd ?? string.Empty, IsEmailSend = isEmailSend,
                SecretQuestion = registration.QuestionText, SecretAnswer = registration.AnswerText }, customerCondition, CustomerLoginBO.Column_LoginId,
                CustomerLoginBO.Column_Pwd, CustomerLoginBO.Column_IsEmailSend, "SecretQuestion", "SecretAnswer");
            login.CType = (int)CustomerTypes.Guest;
            login.Email = registration.Email;
            return login;
        }

        /// <summary>
        /// The terminal accepted the login it was answered: the session is opened and the screens show the terminal busy.
        /// </summary>
        private static CCMMessage LoginConfirmed(CCMMessage xiMessage, string xiIPAddress)
        {
            SerializeCustomerLogin login = Login(xiMessage);
            bool isError = IsMiniEdition()
                ? MSessionIDBO.CreateCustomerSesionMini(login.SessionIDS, login.TerminalName)
                : TempSessionBO.CreateCustomerSesion(login, login.CType == (int)CustomerTypes.Member);
            if (isError)
                return new SerializeCCMError();
            TerminalBO.ChangeTerminalStatusOnUI(login.TerminalName, TerminalBO.TerminalStatus.Busy, Communication.COMMAND_LOGIN, string.Empty);
            login.Status = (int)CustomerLoginMessageStatus.Success;
            return login;
        }

        /// <summary>
        /// The customer logged out (or the time ran out) at the terminal: the session is billed. A session the logout leaves
        /// for the operator is closed at once when the Auto Close Session setting (auto logoff) is on; CloseSession then
        /// tells the terminal.
        /// </summary>
        private static CCMMessage Logout(CCMMessage xiMessage, string xiIPAddress)
        {
            SerializeCustomerLogout logout = (SerializeCustomerLogout)xiMessage;
            if (IsMiniEdition())
                return MSessionIDBO.LogoutCustomerMini(logout);
            CCMMessage answer = TempSessionBO.LogoutCustomer(logout);
            SerializeCustomerLogout loggedOut = answer as SerializeCustomerLogout;
            if (loggedOut == null || loggedOut.CloseSession || !ApplicationSettingBO.AutoCloseSession)
                return answer;
            TempSessionBO.CloseSession(logout.TerminalName, logout.VersionNumber);
            return null;
        }

        private static CCMMessage ForgotPassword(CCMMessage xiMessage, string xiIPAddress)
        {
            SerializeForgotPassword forgotPassword = (SerializeForgotPassword)xiMessage;
            if (string.IsNullOrEmpty(forgotPassword.AnswerText))
                return SecretQuestionBO.GetSecretQuestion(forgotPassword.LoginId, forgotPassword.TerminalName);
            return CustomerLoginBO.ForgotPassword(forgotPassword);
        }

        private static CCMMessage ExitClient(CCMMessage xiMessage, string xiIPAddress)
        {
            CCMMessage answer = CloseCafeClientBO.CreateCloseEntry((SerializeCCMAppTool)xiMessage);
            // Shown as its drop is: a terminal that holds a session keeps its customer (Abnormal Off), whose session is closed from Home.
            OnTerminalDisconnected(xiMessage.TerminalName);
            return answer;
        }

        /// <summary>
        /// The answer carries the client package and its configuration as base64 text in place of their file paths.
        /// </summary>
        private static CCMMessage LiveUpdate(CCMMessage xiMessage, string xiIPAddress)
        {
            SerializeClientLiveUpdate liveUpdate = ClientLiveUpdateBO.GetSettingObject((SerializeClientLiveUpdate)xiMessage);
            liveUpdate.UpdateFileData = ClientLiveUpdateBO.EncodeClientZipFile(liveUpdate.UpdateFileData);
            liveUpdate.ConfigFileData = ClientLiveUpdateBO.EncodeClientZipFile(liveUpdate.ConfigFileData);
            return liveUpdate;
        }

        /// <summary>
        /// The business object sends the settings to the terminal itself; there is no other answer.
        /// </summary>
        private static CCMMessage SendSettings(Action xiSend)
        {
            xiSend();
            return null;
        }
    }
}
