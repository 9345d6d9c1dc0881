/*
 * Handles customer logins on the server. It checks credentials against the joined tCustomer and
 * tCustomerLogin tables, asks the live user-data service when a typed password differs from the
 * stored one, and builds the SerializeCustomerLogin messages that CommunicationProcessing sends to
 * client terminals. Before a login or assign-terminal message goes out, the same guards run in a
 * fixed order: blocked customer, a session already open on another terminal, pending invoices, and
 * an open temporary session. GetLoginDataSendToClient then attaches ticket, guest or member plan
 * data. Password change, forgot and reset flows update tCustomerLogin and queue a sync row for the
 * live server, while registration with the live server runs on background threads that share one
 * lock.
 */
using CCMBusiness.SystemMatrixBO;
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMDAL;
using CCMEntities;
using CCMService.UserData;
using CCMService.ValueTypeClasses;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using System;
using System.Data;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;

namespace CCMBusiness
{
    /// <summary>
    /// All methods are static and share no state except the CheckBillPending event and the lock
    /// used by AsyncCustomerCall. Results come back in one of three forms: a CProcessingStatus from
    /// the DAL wrappers, a bool with an out error text for the terminal senders, or a CCMMessage. A
    /// CCMMessage is a SerializeCCMError carrying a resource message whenever something was
    /// refused.
    /// </summary>
    public static class CustomerLoginBO
    {
        /// <summary>
        /// Code passed to SystemMatrixWriter when UserLogin has created a new customer for a direct
        /// login.
        /// </summary>
        private const string DIRECTLOGIN_SystemMatrix = "275";
        /// <summary>
        /// Written through SystemMatrixWriter after a complete login in the three-argument
        /// CustomerAuthentication; first-time returns do not write it.
        /// </summary>
        public static string LOGINFROMCLIENT_SYSTEMMATRIX = "276";
        /// <summary>
        /// Written after ForgotPassword has matched the secret question and answer of a customer
        /// who is not blocked.
        /// </summary>
        public static string SECREATANS_SUCCESS_SYSTEMMATRIX = "335";
        /// <summary>
        /// Written after ResetPassword has stored the new password.
        /// </summary>
        public static string PWDRESET_SUCCESS_SYSTEMMATRIX = "336";
        /// <summary>
        /// Written after ChangePassword has stored the new password.
        /// </summary>
        public static string CHANGEPWD_SUCCESS_SYSTEMMATRIX = "337";
        /// <summary>
        /// Shared by every AsyncCustomerCall worker thread, so only one live-server registration
        /// and its local updates run at a time.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// This enum is used to hold the type of logins.
        /// </summary>
        public enum LoginType
        {
            /// <summary>
            /// Stored in the LoginType column of sessions and sent in
            /// SerializeCustomerLogin.LoginType. Normal is the ordinary login by user id or email.
            /// </summary>
            Normal = 0,
            /// <summary>
            /// Set when a customer logs in with a ticket number. GetLoginDataSendToClient and
            /// SendReLoginMessageToClient branch on this value before they look at the customer
            /// type.
            /// </summary>
            Ticket = 1,
            Token = 2,
            TEMP_LOGIN = 3,
            // A ticket's minutes are paid when it is sold (Assign Ticket), so its session is the prepaid login.
            Prepaid = Ticket,
            Absolute = 5,
            Night = 6,
            PINLESSDIAL = 7,
            CustomerProfileLogin = 8
        }

        #region Constants
        /// <summary>
        /// Table that links a customer to a user id, password, secret question and sync flags. The
        /// Column_ constants below are its column names as used in DAL conditions and DataRow
        /// lookups.
        /// </summary>
        public const string TableName = "tCustomerLogin";
        public const string Column_CustomerLoginId = "CustomerLoginId";
        public const string Column_CustomerId = "CustomerId";
        public const string Column_LoginId = "UserId";
        public const string Column_Pwd = "Pwd";
        public const string Column_Active = "Active";
        public const string Column_SubmitDate = "SubmitDt";
        public const string Column_PwdReset = "PwdReset";
        public const string Column_SecretQuestion = "SecretQuestion";
        public const string Column_SecretAnswer = "SecretAnswer";
        public const string Column_UpdateDatetime = "UpdateDatetime";
        public const string Column_FirstTimeUpdate = "FirstTimeUpdate";
        public const string Column_ServerUpdate = "ServerUpdate";
        public const string Column_UserGUID = "UserGUID";
        public const string Column_LiveCustomerID = "LiveCustomerID";
        public const string Column_IsEmailSend = "IsEmailSend";
        public const string Column_LoginType = "LoginType";
        /// <summary>
        /// Logged as the error text when a login-id lookup fails without an exception.
        /// </summary>
        public const string LoginIdNotFound = "LoginIdNotFound";
        public const string InvalidParameter = "InvalidParameter";
        /// <summary>
        /// Condition templates. Each {n} takes a value already turned into SQL text, either a
        /// quoted string from CDBUtils.convertTextToDBString or a plain integer. Callers join the
        /// finished pieces with AND into one WHERE fragment.
        /// </summary>
        public const string tCustomerLoginCustomerId = "tCustomerLogin.CustomerId = {0}";
        /// <summary>
        /// Wraps another condition, for example a filled UserIDCondition, so that only active login
        /// rows match.
        /// </summary>
        public const string tCustomerLoginActiveTrue = "( {0} AND tCustomerLogin.Active = True )";
        public const string CustomerIdANDtCustomerLogin = "(CustomerId = {0} AND tCustomerLogin.Active = True)";
        /// <summary>
        /// Appended to a CustomerId condition in CheckBlockCustomer. A customer row matching both
        /// means the customer is blocked.
        /// </summary>
        public const string IsBlockCustomerTrue = "IsBlockCustomer = True";
        public const string ANDActiveTrueAND = " AND Active = True AND ";
        public const string ActiveTrue = " Active = true ";
        public const string PwdCondition = " Pwd = {0}";
        public const string UserIdCondition = " UserId = {0}";
        public const string CustomerLoginId = "CustomerLoginId = ";
        public const string CustomerIDCondition = " CustomerId = {0}";
        public const string tCustomerLoginCondition = " tCustomerLogin.CustomerId = {0}";
        public const string UserIDCondition = " UserId  = {0}";
        public const string TransferSessionFalse = " TransferSession = false ";
        public const string TerminalNameCondition = " TerminalName = {0}";
        public const string CustomerSessionCondition = " CustomerSessionId = {0}";
        public const string UserGUIDCondition = " UserGUID = {0}";
        public const string conditiontCustomerCustomerId = "tCustomer.CustomerId = ";
        /// <summary>
        /// Counts non-transferred temporary sessions of a customer on any other terminal. A count
        /// above zero is reported as already logged in.
        /// </summary>
        public const string conditionTerminalNameNotEqualTo = "CustomerId = {0} AND TerminalName <> {1} AND TransferSession = False";
        /// <summary>
        /// The same filter on the requesting terminal itself. It is used to find an existing
        /// session there whose customer session may already be closed.
        /// </summary>
        public const string conditionTerminalNameEqualTo = "CustomerId = {0} AND TerminalName = {1} AND TransferSession = False";
        /// <summary>
        /// Matches a customer session that has an end time. The authentication methods treat this
        /// as an unpaid previous bill for non-token customers.
        /// </summary>
        public const string conditionToDtIsNotNull = "CustomerSessionId = {0} AND ToDt IS NOT NULL";
        public const string conditionTerminalNameANDTransferSession = "TerminalName = {0} AND TransferSession = False";
        public const string conditionTerminalNameANDCustomerId = "TerminalName = {0} AND CustomerId = {1} AND TransferSession = False";
        /// <summary>
        /// Three placeholders: the excluded customer type id, then the login text twice. The text
        /// then matches either the user id or, for customers whose type status and email flag are
        /// set, the email address.
        /// </summary>
        public const string conditionCustomerTypeIdUserId = "tCustomer.CustomerTypeId <> {0} AND (UserId = {1} OR (Email = {2} AND CustomerTypeStatus = true AND IsEmailSend = true))";
        /// <summary>
        /// Placeholders are the customer id and two ticket status values. Only tickets whose
        /// consumed minutes are still below the plan's granted minutes match.
        /// </summary>
        public const string conditiontTicketDetail = "CustomerID={0} AND Status IN ({1},{2}) AND tTicketDetail.ConsumedMinutes< tMTicketPlan.GrantedMinutes";
        public const string conditiontUserId = " UserId = {0}";
        public const string UserCouldNotBeCreated = "User could not be created";
        public const string conditiontCustomerId = " CustomerId = {0}";
        public const string conditiontTerminalName = " TerminalName <> {0}";
        public const string ToDtISNOTNULL = " ToDt IS NOT NULL ";
        #endregion

        #region Events
        /// <summary>
        /// Signature for the CheckBillPending event: it receives a customer id and a terminal name
        /// and returns a string.
        /// </summary>
        public delegate string CheckBillPendingHadler(int xiCustomerId, string xiTerminalName);
        /// <summary>
        /// Static event, so subscribed objects stay referenced for the life of the process until
        /// ReleaseEventHandler clears the invocation list.
        /// </summary>
        public static event CheckBillPendingHadler CheckBillPending;
        #endregion

        #region Common Functions Area

        /// <summary>
        /// Resets the entity's fields through the DAL initialization routine.
        /// </summary>
        public static void clear(CustomerLoginEntity xiCustomerLogin)
        {
            initialization(xiCustomerLogin);
        }

        public static CProcessingStatus insert(CustomerLoginEntity xiCustomerLogin)
        {
            // Inserts a new login row through the DAL. The returned status reports success or
            // failure; it does not indicate which row was written.
            return CustomerLoginDAL.insert(xiCustomerLogin);
        }

        public static CProcessingStatus update(CustomerLoginEntity xiCustomerLogin)
        {
            // Passes no condition and no column list to the DAL.
            return CustomerLoginDAL.update(xiCustomerLogin, null);
        }

        /// <summary>
        /// xiCondition is a raw SQL WHERE fragment built from the constants above.
        /// xiColumnsToUpdate limits which entity fields are written, so callers can set only Pwd
        /// and UpdateDatetime without overwriting the rest of the row.
        /// </summary>
        public static CProcessingStatus update(CustomerLoginEntity xiCustomerLogin, string xiCondition, params string[] xiColumnsToUpdate)
        {
            return CustomerLoginDAL.update(xiCustomerLogin, xiCondition, xiColumnsToUpdate);
        }

        public static CProcessingStatus delete(string xiCondition)
        {
            // Deletes every row that matches the raw condition text.
            return CustomerLoginDAL.delete(xiCondition);
        }

        public static CProcessingStatus createEntity(DataSet xidsResultSet, CustomerLoginEntity xiCustomerLogin)
        {
            // Fills the passed entity from a result set returned by one of the select methods.
            return CustomerLoginDAL.createEntity(xidsResultSet, xiCustomerLogin);
        }

        public static CProcessingStatus createEntity(DataRow xidrRow, CustomerLoginEntity xiCustomerLogin)
        {
            // Fills the passed entity from a single row. AsyncCustomerCall uses this after
            // selecting by customer id.
            return CustomerLoginDAL.createEntity(xidrRow, xiCustomerLogin);
        }

        public static int getCount(string xiCondition)
        {
            // Counts rows that match the raw condition. CreateUserGUID calls the DAL equivalent
            // directly to test whether a generated value is already taken.
            return CustomerLoginDAL.getCount(xiCondition);
        }

        public static CProcessingStatus selectEntity(int xiCustomerLoginId, CustomerLoginEntity xiCustomerLogin)
        {
            // Loads one login row by its primary key into the passed entity.
            return CustomerLoginDAL.selectEntity(xiCustomerLoginId, xiCustomerLogin);
        }

        public static CProcessingStatus selectEntity(string xiCondition, CustomerLoginEntity xiCustomerLogin)
        {
            // Loads the row matched by a raw condition into the passed entity.
            return CustomerLoginDAL.selectEntity(xiCondition, xiCustomerLogin);
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult)
        {
            // Returns the matching rows as a DataSet through the out parameter. The status reports
            // whether the query ran, not whether any row came back, so callers check both.
            return CustomerLoginDAL.selectEntities(xiCondition, out xodsResult);
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            // The column names restrict the select, so callers must read only those columns from
            // the returned table.
            return CustomerLoginDAL.selectEntities(xiCondition, out xodtResult, xiColumnNames);
        }


        private static void initialization(CustomerLoginEntity xiCustomerLogin)
        {
            CustomerLoginDAL.initialization(xiCustomerLogin);
        }

        /// <summary>
        /// Attaches the plan data the client needs to the login object in place, and returns null
        /// on success or the first error. The ticket test comes first, so a ticket login gets
        /// ticket plans whatever xiCustomerType says. Guest and token types share the guest price
        /// table, and members get their single active package. Any other customer type leaves the
        /// object untouched and returns null.
        /// </summary>
        public static SerializeCCMError GetLoginDataSendToClient(SerializeCustomerLogin xiLoginObject, int xiCustomerType)
        {
            SerializeCCMError _CCMError = null;
            CProcessingStatus xoStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            if (xiLoginObject.LoginType == (int)CustomerLoginBO.LoginType.Ticket)
            {
                // TicketBO reads the ticket from the same login object and fills in its plans.
                _CCMError = TicketBO.GetTicketRatePlanList(xiLoginObject);
                if (_CCMError != null)
                    return _CCMError;
            }
            else if (xiCustomerType == (int)CustomerTypes.Guest || xiCustomerType == (int)CustomerTypes.Token)
            {
                // Token customers use the same guest price table, so both types need active rate
                // plans before they can log in.
                _CCMError = GetGuestRatePlanList(xiLoginObject);
                if (_CCMError != null)
                    return _CCMError;
            }
            else if (xiCustomerType == (int)CustomerTypes.Member)
            {
                // A member with an expired, used-up or missing package gets that error back here,
                // which stops the login.
                _CCMError = GetMemberRatePlanList(xiLoginObject);
                if (_CCMError != null)
                    return _CCMError;
            }
            return _CCMError;
        }

        /// <summary>
        /// Copies every active rate-plan row into RatePlanList as a minute range with a price. An
        /// empty table and a failed query both yield BRatePlanNotSet, so no guest or token can log
        /// in until at least one active rate plan exists.
        /// </summary>
        private static SerializeCCMError GetGuestRatePlanList(SerializeCustomerLogin xiLoginObject)
        {
            SerializeCCMError _CCMError = null;
            DataTable xodtResult = null;
            // ActiveTrue is the whole condition, so every active rate plan is returned and none is
            // tied to a customer.
            CProcessingStatus xoStatus = RatePlanDetailBO.selectEntities(CustomerLoginBO.ActiveTrue, out xodtResult);
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodtResult != null && xodtResult.Rows.Count > 0)
            {
                // The array is sized to the row count, so the client gets exactly one entry per
                // active plan, in the order the query returned them.
                xiLoginObject.RatePlanList = new SerializeGuestPlan[xodtResult.Rows.Count];
                for (int intRatePlanCount = 0; intRatePlanCount < xodtResult.Rows.Count; intRatePlanCount++)
                {
                    DataRow drRatePlan = xodtResult.Rows[intRatePlanCount];
                    SerializeGuestPlan newGuestPlan = new SerializeGuestPlan();
                    newGuestPlan.FromMin = StringUtils.ObjectToInteger(drRatePlan["FromMin"]);
                    newGuestPlan.ToMin = StringUtils.ObjectToInteger(drRatePlan["ToMin"]);
                    newGuestPlan.Price = StringUtils.ObjectToDecimal(drRatePlan["Price"]);
                    xiLoginObject.RatePlanList[intRatePlanCount] = newGuestPlan;
                }
            }
            else
            {
                _CCMError = new SerializeCCMError();
                _CCMError.ErrorMessage = CCMResources.GetMessage("BRatePlanNotSet");
            }
            return _CCMError;
        }

        /// <summary>
        /// Checks the customer's active package and, when it is usable, puts a one-element
        /// MemberPlanList on the login object. Several callers use it only as a validity check,
        /// looking just at whether an error came back and which message it carries.
        /// </summary>
        private static SerializeCCMError GetMemberRatePlanList(SerializeCustomerLogin xiLoginObject)
        {
            SerializeCCMError _CCMError = null;
            CustomerPlan xiCustomerPlan = new CustomerPlan();
            string[] xiColumns = { CustomerPlanBO.Column_CustomerRatePlanId, CustomerPlanBO.Column_TotalMinuteGranted, CustomerPlanBO.Column_TotalMinutesConsumed, CustomerPlanBO.Column_DateOfExpiry };
            string condition = string.Format(CustomerLoginBO.CustomerIDCondition, xiLoginObject.CustomerId);
            // selectEntity leaves CustomerRatePlanId at int.MinValue when no row matched. That is
            // why this value is tested next, not only the status.
            CProcessingStatus xoStatus = CustomerPlanBO.selectEntity(condition + " AND " + CustomerLoginBO.ActiveTrue, xiCustomerPlan);
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && xiCustomerPlan.CustomerRatePlanId != int.MinValue)
            {
                // Both dates go through the same StringUtils conversion, so they are compared in
                // the same form. A Compare result below zero means the expiry lies before now.
                DateTime dteDateOfExpiry = StringUtils.ObjectToDate(xiCustomerPlan.DateOfExpiry);
                DateTime dtenow = StringUtils.ObjectToDate(DateTime.Now);

                if (DateTime.Compare(dteDateOfExpiry, dtenow) < 0)
                {
                    _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BPackageExpired");
                    return _CCMError;
                }

                // A package whose consumed minutes have reached the granted minutes is refused
                // even when it has not expired; equal counts as used up.
                if (xiCustomerPlan.TotalMinutesConsumed >= xiCustomerPlan.TotalMinuteGranted)
                {
                    _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BPackageHoursExpired");
                    return _CCMError;
                }
                SerializeMemberPlan newPlan = new SerializeMemberPlan();
                newPlan.TotalMinuteGranted = xiCustomerPlan.TotalMinuteGranted;
                // The balance sent to the client: for example, 600 granted and 450 consumed gives
                // 150.
                newPlan.TotalMinutesBalance = xiCustomerPlan.TotalMinuteGranted - xiCustomerPlan.TotalMinutesConsumed;
                newPlan.DateOfExpiry = StringUtils.ObjectToDateString(xiCustomerPlan.DateOfExpiry);
                xiLoginObject.MemberPlanList = new SerializeMemberPlan[1];
                xiLoginObject.MemberPlanList[0] = newPlan;
            }
            else
            {
                // No active row for this customer. Callers compare against this BNoActivePackage
                // text to tell it apart from the expired and used-up cases.
                _CCMError = new SerializeCCMError();
                _CCMError.ErrorMessage = CCMResources.GetMessage("BNoActivePackage");
                return _CCMError;
            }
            return _CCMError;
        }

        /// <summary>
        /// Accepts the login id or, for customers with email login enabled, the email address. It
        /// succeeds only when the old password matches an active login. On success it queues the
        /// change for the live server and returns an empty SerializeChangePassword. Every failure
        /// returns a SerializeCCMError with a resource message.
        /// </summary>
        public static CCMMessage ChangePassword(SerializeChangePassword xiPasswordObject)
        {
            CCMMessage _Obj = null;
            // Matching by email needs both CustomerTypeStatus and IsEmailSend to be true; matching
            // by UserId has no such restriction. The old password is part of the same WHERE
            // clause.
            string xoLogin = " SELECT tCustomerLogin.UserId,tCustomer.IsVerified FROM (tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) WHERE (tCustomerLogin.UserId = " +
                             CDBUtils.convertTextToDBString(xiPasswordObject.LoginId) + " OR (tCustomer.Email = " + CDBUtils.convertTextToDBString(xiPasswordObject.LoginId) + " AND tCustomer.CustomerTypeStatus = true AND tCustomerLogin.IsEmailSend = true)) AND tCustomerLogin.Active = true AND Pwd =" +
                             CDBUtils.convertTextToDBString(xiPasswordObject.OldPwd) + " ";
            DataTable xodtResult = null;
            COleDbHelper dbHelper = new COleDbHelper();
            xodtResult = dbHelper.ExecuteDataTable(xoLogin.ToString());
            dbHelper = null;
            if (xodtResult != null && xodtResult.Rows.Count > 0)
            {
                // The stored UserId is read back, so a request made by email still updates by the
                // real user id.
                string userId = StringUtils.objectToString(xodtResult.Rows[0][CustomerLoginBO.Column_LoginId]);
                bool IsVerified = StringUtils.ObjectToBool(xodtResult.Rows[0]["IsVerified"]);
                string condition = string.Format(CustomerLoginBO.UserIdCondition, CDBUtils.convertTextToDBString(userId));
                string passConChange = string.Format(CustomerLoginBO.PwdCondition, CDBUtils.convertTextToDBString(xiPasswordObject.OldPwd));
                // The update condition repeats the user id, the active flag and the old password,
                // so only a row that still holds the old password is written.
                string condition1 = condition + CustomerLoginBO.ANDActiveTrueAND + passConChange;
                string[] xiColumns = { CustomerLoginBO.Column_Pwd, CustomerLoginBO.Column_UpdateDatetime };
                // Only Pwd and UpdateDatetime are written.
                CProcessingStatus xoStatus = update(new CustomerLoginEntity { Pwd = xiPasswordObject.NewPwd, UpdateDatetime = DateTime.Now }, condition1, xiColumns);
                if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // Queues the new password for the live server. This happens only after the
                    // local update reported success.
                    UpdatePasswordInCLINCKServer(userId);
                    _Obj = new SerializeChangePassword();
                    SystemMatrixBO.SystemMatrixBO obj = new SystemMatrixBO.SystemMatrixBO();
                    obj.SystemMatrixWriter(CustomerLoginBO.CHANGEPWD_SUCCESS_SYSTEMMATRIX);
                }
                else
                {

                    SerializeCCMError _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BErrorInPasswordUpdation");
                    _Obj = _CCMError;
                }
            }
            else
            {
                SerializeCCMError _CCMError = new SerializeCCMError();
                // A wrong id, an inactive login and a wrong old password all give this same
                // message.
                _CCMError.ErrorMessage = CCMResources.GetMessage("BExistingPasswordNotFound");
                _Obj = _CCMError;
            }
            return _Obj;
        }

        /// <summary>
        /// Verifies the secret question and answer for a login id or email and returns an empty
        /// SerializeForgotPassword as proof. No password is changed here; ResetPassword does that
        /// afterwards. A blocked customer gets BUnAuthorizedLogin even with a correct answer. Any
        /// mismatch returns BIncorrectAnswer without saying which part was wrong.
        /// </summary>
        public static CCMMessage ForgotPassword(SerializeForgotPassword xiPasswordObject)
        {
            CCMMessage _Obj = null;

            string condition = CustomerLoginBO.IsBlockCustomerTrue;
            string xoLogin = " SELECT tCustomer.CustomerId FROM (tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId" +
                             " = tCustomerLogin.CustomerId) WHERE (tCustomerLogin.UserId = " + CDBUtils.convertTextToDBString(xiPasswordObject.LoginId) + " OR " +
                             "(tCustomer.Email = " + CDBUtils.convertTextToDBString(xiPasswordObject.LoginId) + " AND tCustomer.CustomerTypeStatus = true AND tCustomerLogin.IsEmailSend = true)) " +
                             "AND tCustomerLogin.Active = True AND SecretQuestion  = " + CDBUtils.convertTextToDBString(xiPasswordObject.QuestionText) + " " +
                             "AND SecretAnswer = " + CDBUtils.convertTextToDBString(xiPasswordObject.AnswerText);
            DataTable xodtResult = null;
            COleDbHelper dbHelper = new COleDbHelper();
            xodtResult = dbHelper.ExecuteDataTable(xoLogin);
            dbHelper = null;
            if (xodtResult != null && xodtResult.Rows.Count > 0)
            {
                // The customer id from the first matching row drives the block check through
                // tCustomerLogin.
                int customerId = StringUtils.ObjectToInteger(xodtResult.Rows[0][CustomerLoginBO.Column_CustomerId]);
                string loginIdCondition = string.Format(CustomerLoginBO.tCustomerLoginCondition, customerId);
                // The arguments are the login-table condition first and the block condition
                // second. A non-null result is returned as is.
                _Obj = CheckBlockCustomer(loginIdCondition, condition);
                if (_Obj != null)
                {
                    return _Obj;
                }
                _Obj = new SerializeForgotPassword();
                SystemMatrixBO.SystemMatrixBO obj = new SystemMatrixBO.SystemMatrixBO();
                obj.SystemMatrixWriter(CustomerLoginBO.SECREATANS_SUCCESS_SYSTEMMATRIX);
            }
            else
            {
                SerializeCCMError _CCMError = new SerializeCCMError();
                _CCMError.ErrorMessage = CCMResources.GetMessage("BIncorrectAnswer");
                _Obj = _CCMError;
            }
            return _Obj;
        }

        /// <summary>
        /// Sets a new password for a login id or email without asking for the old one, after
        /// checking that the customer is not blocked. The lookup query only requires an active
        /// login, so the caller must already have verified the person, for example through
        /// ForgotPassword.
        /// </summary>
        public static CCMMessage ResetPassword(SerializeResetPassword xiPasswordObject)
        {
            CCMMessage _Obj = null;
            string loginId = string.Format(CustomerLoginBO.UserIDCondition, CDBUtils.convertTextToDBString(xiPasswordObject.LoginId));
            string condition = CustomerLoginBO.IsBlockCustomerTrue;
            string txtNameCondition = string.Format(CustomerLoginBO.tCustomerLoginActiveTrue, loginId);
            string[] xiColumns = { CustomerLoginBO.Column_Pwd, CustomerLoginBO.Column_UpdateDatetime };
            string xoLogin = " SELECT tCustomer.CustomerId, tCustomerLogin.UserId, tCustomer.IsVerified  FROM (tCustomer INNER JOIN tCustomerLogin " +
                             "ON tCustomer.CustomerId = tCustomerLogin.CustomerId)WHERE (tCustomerLogin.UserId =" + CDBUtils.convertTextToDBString(xiPasswordObject.LoginId) +
                             " OR (tCustomer.Email = " + CDBUtils.convertTextToDBString(xiPasswordObject.LoginId) + " AND tCustomer.CustomerTypeStatus = true AND tCustomerLogin.IsEmailSend = true)) AND tCustomerLogin.Active = True";
            DataTable xodtResult = null;
            COleDbHelper dbHelper = new COleDbHelper();
            xodtResult = dbHelper.ExecuteDataTable(xoLogin);
            dbHelper = null;
            if (xodtResult != null && xodtResult.Rows.Count > 0)
            {
                // The customer id comes from the first matching row, which resolves an email login
                // to its customer.
                int customerId = StringUtils.ObjectToInteger(xodtResult.Rows[0][CustomerLoginBO.Column_CustomerId]);
                string customerCondition = string.Format(CustomerLoginBO.tCustomerLoginCustomerId, customerId);
                //check block customer
                _Obj = CheckBlockCustomer(customerCondition, condition);
                if (_Obj != null)
                {
                    return _Obj;
                }
                //check block customer end
                CustomerLoginEntity xiCustomerLogin = new CustomerLoginEntity();
                xiCustomerLogin.Pwd = xiPasswordObject.NewPwd;
                xiCustomerLogin.UpdateDatetime = DateTime.Now;
                // Rebuilt from the UserId stored in the row, so a request made by email updates
                // the real login row.
                txtNameCondition = string.Format(CustomerLoginBO.tCustomerLoginActiveTrue, string.Format(CustomerLoginBO.UserIDCondition, CDBUtils.convertTextToDBString(StringUtils.objectToString(xodtResult.Rows[0][CustomerLoginBO.Column_LoginId]))));
                // When isIndia is false the condition switches to every active login of the
                // customer id, so all of that customer's active logins get the new password.
                if (!ApplicationSettingBO.isIndia)
                    txtNameCondition = string.Format(CustomerLoginBO.CustomerIdANDtCustomerLogin, CDBUtils.convertIntegerToDBString(customerId));
                // Only Pwd and UpdateDatetime are written, as in ChangePassword.
                CProcessingStatus xoStatus = update(xiCustomerLogin, txtNameCondition, xiColumns);
                if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    string LoginId = StringUtils.objectToString(xodtResult.Rows[0][CustomerLoginBO.Column_LoginId]);
                    // Queues the stored user id, not the text the caller typed, for the
                    // live-server password sync.
                    UpdatePasswordInCLINCKServer(LoginId);
                    _Obj = new SerializeResetPassword();
                    SystemMatrixBO.SystemMatrixBO obj = new SystemMatrixBO.SystemMatrixBO();
                    obj.SystemMatrixWriter(CustomerLoginBO.PWDRESET_SUCCESS_SYSTEMMATRIX);

                }
                else
                {
                    SerializeCCMError _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BErrorInPasswordResetting");
                    _Obj = _CCMError;
                }
            }
            else
            {
                SerializeCCMError _CCMError = new SerializeCCMError();
                // No active login matched either the user id or an enabled email.
                _CCMError.ErrorMessage = CCMResources.GetMessage("BLoginIdNotExists");
                _Obj = _CCMError;
            }
            return _Obj;
        }

        /// <summary>
        /// Asks the live user-data service whether the requested login id is free and turns its
        /// status word into a message. The words are compared ignoring case. "Invalid Parameter"
        /// and a failed call both post a connection-down note to the terminal's event log and
        /// return BCLINCKReg. "Success" means the id is free, and "Exist" with rows returns
        /// suggested ids. A successful call with any other word, or "Exist" with a null table,
        /// returns null.
        /// </summary>
        public static CCMMessage GetAvailableLoginIdList(CCMList xiListObject)
        {
            CCMMessage _Obj = null;

            DataTable xiDetails = null;
            string _SPStatus = null;
            // Sends this installation's identifiers from ApplicationSettingBO with the requested
            // id, date of birth and name. The service fills a table of suggestions and a status
            // word.
            CProcessingStatus xoStatusClinck = UserDataDetailsService.CheckLoginIDAvalibility(new CheckLoginIDAvalibilityParmeter()
               {
                   CafeCode = ApplicationSettingBO.CafeCode,
                   PID = ApplicationSettingBO.PID,
                   CafeKey = ApplicationSettingBO.CafeKey,
                   ServerID = ApplicationSettingBO.ServerID,
                   CityID = ApplicationSettingBO.CityID,
                   LoginID = xiListObject.LoginId,
                   DOB = xiListObject.DOB,
                   CustomerName = xiListObject.CustomerName
               }, out xiDetails, out _SPStatus);
            // Checked before the call status, so this answer wins even when the call itself
            // reported success.
            if (string.Compare(_SPStatus, "Invalid Parameter", true) == 0)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, CustomerLoginBO.InvalidParameter);
                string strInternetConnection = CCMResources.GetMessage("BInternetConnectionDown");
                // The connection-down text goes to the CCM event log for the requesting terminal,
                // while the caller gets the separate BCLINCKReg message.
                CustomerBO.ShowMessageInCCMEventLog(xiListObject.TerminalName, strInternetConnection);
                SerializeCCMError _CCMError = new SerializeCCMError();
                _CCMError.ErrorMessage = CCMResources.GetMessage("BCLINCKReg");
                return _CCMError;
            }

            else if (xoStatusClinck.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                if (string.Compare(_SPStatus, "Success", true) == 0)
                {
                    SerializeCCMError _CCMError = new SerializeCCMError();
                    // A free id is still returned as a SerializeCCMError; only its message,
                    // BLoginIDAvailable, tells it apart from a failure.
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BLoginIDAvailable");
                    _Obj = _CCMError;
                }
                else if ((xiDetails != null) && (string.Compare(_SPStatus, "Exist", true) == 0))
                {
                    // An "Exist" answer with no suggestions is handled like a connection problem.
                    if (xiDetails.Rows.Count == 0)
                    {
                        string strInternetConnection = CCMResources.GetMessage("BInternetConnectionDown");
                        CustomerBO.ShowMessageInCCMEventLog(xiListObject.TerminalName, strInternetConnection);
                        SerializeCCMError _CCMError = new SerializeCCMError();
                        _CCMError.ErrorMessage = CCMResources.GetMessage("BCLINCKReg");
                        _Obj = _CCMError;
                    }
                    else
                    {
                        // Ids longer than 11 characters get BLoginIdNotAvailable instead of the
                        // suggestion list.
                        if (xiListObject.LoginId != null && xiListObject.LoginId.Length > 11)
                        {
                            var _CCMError = new SerializeCCMError();
                            _CCMError.ErrorMessage = CCMResources.GetMessage("BLoginIdNotAvailable");
                            return _CCMError;
                        }

                        // The array is sized to the suggestion rows, and each entry takes the
                        // service's ITM_Text column as its login id.
                        xiListObject.AvailableLoginList = new SerializeAvailableLogin[xiDetails.Rows.Count];
                        for (int intLoop = 0; intLoop < xiDetails.Rows.Count; intLoop++)
                        {
                            DataRow dataRow = xiDetails.Rows[intLoop];
                            SerializeAvailableLogin infoAvailableLogin = new SerializeAvailableLogin();
                            infoAvailableLogin.LoginId = StringUtils.objectToString(xiDetails.Rows[intLoop]["ITM_Text"]);
                            xiListObject.AvailableLoginList[intLoop] = infoAvailableLogin;
                        }
                        // The request object itself is returned, now carrying AvailableLoginList.
                        _Obj = xiListObject;
                    }
                }
            }
            else
            {
                string strInternetConnection = CCMResources.GetMessage("BInternetConnectionDown");
                CustomerBO.ShowMessageInCCMEventLog(xiListObject.TerminalName, strInternetConnection);
                SerializeCCMError _CCMError = new SerializeCCMError();
                _CCMError.ErrorMessage = CCMResources.GetMessage("BCLINCKReg");
                _Obj = _CCMError;
            }
            return _Obj;
        }

        /// <summary>
        /// Returns BUnAuthorizedLogin when the customer found by xiLoginIdCondition also matches
        /// xiBlockCondition in tCustomer. It returns null otherwise, including when no login row
        /// matches at all. Only the CustomerId of the first matching login row is checked.
        /// </summary>
        private static CCMMessage CheckBlockCustomer(string xiLoginIdCondition, string xiBlockCondition)
        {
            CCMMessage _Obj = null;
            DataTable dtResult = new DataTable();
            // Only CustomerId is selected, so the condition must work on tCustomerLogin alone.
            CProcessingStatus xoStatus = selectEntities(xiLoginIdCondition, out dtResult, CustomerLoginBO.Column_CustomerId);
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtResult != null && dtResult.Rows.Count > 0)
            {
                DataTable dtResut = new DataTable();
                string CustomerIdCondition = string.Format(CustomerLoginBO.CustomerIDCondition, StringUtils.objectToString(dtResult.Rows[0][CustomerLoginBO.Column_CustomerId]));
                // CustomerIDCondition is applied to the customer table here, so a row comes back
                // only for a customer that has this id and is blocked.
                CProcessingStatus BlcokCustomer = CustomerBO.selectEntities(CustomerIdCondition + " AND " + xiBlockCondition, out dtResut);
                if (BlcokCustomer.ProcessingStatus == CProcessingStatus.Status.Success && dtResut != null && dtResut.Rows.Count > 0)
                {
                    SerializeCCMError _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BUnAuthorizedLogin");
                    _Obj = _CCMError;
                    return _CCMError;
                }
            }
            return _Obj;
        }

        /// <summary>
        /// This function is used to queue the password update of a login for the live server.
        /// </summary>
        /// <param name="xiLoginId">LoginId to set the password for.</param>
        public static void UpdatePasswordInCLINCKServer(string xiLoginId)
        {
            // Nothing is sent directly. A SystemObjectSync row with ServiceRequstID 100 and the
            // login id as object id is inserted, and its status is not passed back to callers.
            CProcessingStatus xoStatus = SystemObjectSyncBO.insert(new SystemObjectSync { Active = true, CreationDt = DateTime.Now, SumitDt = DateTime.Now, ServiceRequstID = 100, SystemObjectID = xiLoginId });
        }

        /// <summary>
        /// This function is used to release the event handler declared.
        /// </summary>
        public static void ReleaseEventHandler()
        {
            // Clearing the invocation list lets subscribed objects be collected. Handlers must
            // subscribe again before the event is used.
            CheckBillPending = null;
        }

        /// <summary>
        /// This function is used to send the login data to the client asynchronously.
        /// </summary>
        /// <param name="xiLoginId">Login Id.</param>
        /// <param name="xiPassword">Password.</param>
        /// <param name="xiCustomerType">Customer type.</param>
        /// <param name="xiTerminalName">Name of the terminal.</param>
        /// <param name="xiCommand">Command.</param>
        /// <param name="xiGuestLogoutTime">The guest logout time.</param>
        /// <param name="xoErrorMessage">Error message.</param>
        /// <returns>True if the data is sent, otherwise false.</returns>
        public static bool SendLoginMessageToClient(string xiLoginId, string xiPassword, int xiCustomerType, string xiTerminalName, string xiCommand, int xiGuestLogoutTime, out string xoErrorMessage)
        {
            bool blnStatus = true;
            xoErrorMessage = string.Empty;
            // Full authentication runs first with the given credentials, so the block,
            // already-logged-in and pending-bill checks all apply before anything is sent.
            CCMMessage xiMessage = CustomerAuthentication(xiLoginId, xiPassword, xiCustomerType, xiTerminalName);
            SerializeCustomerLogin xiLoginObject = xiMessage as SerializeCustomerLogin;
            if (xiLoginObject != null && xiLoginObject.Status == (int)CustomerLoginMessageStatus.Success)
            {
                xiLoginObject.LoginId = xiLoginId;
                xiLoginObject.Pwd = xiPassword;
                // CType is always sent as Guest here, whatever xiCustomerType was used for
                // authentication.
                xiLoginObject.CType = (int)CustomerTypes.Guest;
                xiLoginObject.TerminalName = xiTerminalName;
                xiLoginObject.Command = xiCommand;
                xiLoginObject.GuestLogoutTime = xiGuestLogoutTime;
                // A COMMAND_TEMPLOGIN send marks the login as first-time, which skips loading rate
                // plans below.
                xiLoginObject.FirstTimeUpdate = (xiCommand == Communication.COMMAND_TEMPLOGIN) ? true : false;
                xiLoginObject.Status = (int)CustomerLoginMessageStatus.Success;
                xiLoginObject.ServerTime = StringUtils.ServerDateTimeToClientDateTime(DateTime.Now);
                xiLoginObject.NeedConfirmation = false;
                if (!xiLoginObject.FirstTimeUpdate)
                {
                    SerializeCCMError xiErroMessage = GetLoginDataSendToClient(xiLoginObject, (int)CustomerTypes.Guest);
                    if (xiErroMessage != null)
                    {
                        xoErrorMessage = xiErroMessage.ErrorMessage;
                        blnStatus = false;
                        xiErroMessage = null;
                        return blnStatus;
                    }
                }
                //Pending Session check then process goes further
                bool blnCheckOpenSession = false;
                // GetLastSessionData returns true when an earlier session of this customer is
                // still open; the message is then not sent.
                blnCheckOpenSession = TempSessionBO.GetLastSessionData(xiLoginObject, xiCustomerType);
                if (blnCheckOpenSession)
                {
                    xoErrorMessage = CCMResources.GetMessage("BCustomerSessionPending");
                    blnStatus = false;
                    xiLoginObject = null;
                    return blnStatus;
                }
                CommunicationProcessing xiCommunication = CommunicationProcessing.GetObject();
                // The bool from the asynchronous send, with the default timeout, becomes the
                // method result.
                blnStatus = xiCommunication.SendAsynSerializeObjectToClient(xiLoginObject, xiTerminalName, CommunicationProcessing.DefaultTimeout);
            }
            else
            {
                // If the authentication result is neither a successful login object nor an error
                // object, blnStatus stays true and the error text stays empty.
                SerializeCCMError xiErrorMessage = xiMessage as SerializeCCMError;
                if (xiErrorMessage != null)
                {
                    xoErrorMessage = xiErrorMessage.ErrorMessage;
                    blnStatus = false;
                    xiErrorMessage = null;
                    return blnStatus;
                }
            }

            return blnStatus;
        }

        /// <summary>
        /// This function is used to relogin the user in case of client restart.
        /// </summary>
        /// <param name="xiCustomerId">CustomerID of the user.</param>
        /// <param name="xiTerminalName">TerminalName of the client where customer is logged in.</param>
        /// <returns>True if successfully send.</returns>
        public static bool SendReLoginMessageToClient(int xiCustomerId, string xiTerminalName, out string xoErrorMessage)
        {
            xoErrorMessage = null;

            string xoLoginId = string.Empty;
            int xoCustomerType = -1;
            string xoLoginIdCondition = string.Format(CustomerLoginBO.CustomerIDCondition, xiCustomerId);
            DataTable xodtCustomerLogin = null;
            string Empty = xoLoginIdCondition;
            // Only the first login row's UserId is used. If none is found the failure is logged
            // and the relogin continues with an empty login id.
            CProcessingStatus xoStatus = CustomerLoginBO.selectEntities(Empty, out xodtCustomerLogin, CustomerLoginBO.Column_LoginId);
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodtCustomerLogin != null && xodtCustomerLogin.Rows.Count > 0)
            {
                xoLoginId = StringUtils.objectToString(xodtCustomerLogin.Rows[0][CustomerLoginBO.Column_LoginId]);
            }
            else
            {
                string xoErrorText = (xoStatus.Exception != null) ? xoStatus.Exception.Message : CustomerLoginBO.LoginIdNotFound;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, xoErrorText);
            }
            xodtCustomerLogin = null;

            string xoTerminalNameCondition = string.Format(CustomerLoginBO.TerminalNameCondition, CDBUtils.convertTextToDBString(xiTerminalName));
            string xoCustomerIdCondtion = string.Format(CustomerLoginBO.CustomerIDCondition, xiCustomerId);
            // Finds the customer's non-transferred temporary session on this terminal. That row
            // decides the customer type and whether the relogin is allowed.
            string xoCondition = xoTerminalNameCondition + " AND " + CustomerLoginBO.TransferSessionFalse + " AND " + xoCustomerIdCondtion;
            DataTable xodtTempSession = null;
            string conditionTempSession = xoCondition;
            // Also reads LoginType, TicketDetailID and SessionStatus, so the ticket branch needs
            // no second session query.
            xoStatus = TempSessionBO.selectEntities(conditionTempSession, out xodtTempSession, CustomerSessionBO.Column_CustomerSessionId, CustomerRatePlanBO.Column_CustomerRatePlanId, CustomerLoginBO.Column_LoginType, "TicketDetailID", CustomerSessionBO.Column_SessionStatus);
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodtTempSession != null && xodtTempSession.Rows.Count > 0)
            {
                int xiSessionId = StringUtils.ObjectToInteger(xodtTempSession.Rows[0][CustomerSessionBO.Column_CustomerSessionId]);
                // A negative session id is retried through PendingSessionBO. If that is negative
                // too, the relogin is abandoned with false and no error text.
                if (xiSessionId < 0)
                {
                    xiSessionId = PendingSessionBO.GetCustomerSessionIDOnCSPIssue(xiCustomerId);
                }
                if (xiSessionId < 0)
                    return false;
                int intcustomerPlanRateId = StringUtils.ObjectToInteger(xodtTempSession.Rows[0][CustomerRatePlanBO.Column_CustomerRatePlanId]);
                // A rate plan id above zero marks a member session; zero or negative means guest.
                xoCustomerType = (intcustomerPlanRateId > 0) ? (int)CustomerTypes.Member : (int)CustomerTypes.Guest;
                TicketDetailEntity xiTicketDetail = null;
                int xiLoginType = StringUtils.ObjectToInteger(xodtTempSession.Rows[0][CustomerLoginBO.Column_LoginType]);
                int xiTicketID = StringUtils.ObjectToInteger(xodtTempSession.Rows[0]["TicketDetailID"]);
                // A ticket session must still pass TicketValidation, and the relogin is then sent
                // with the ticket number in place of the user id.
                if (xiLoginType == (int)CustomerLoginBO.LoginType.Ticket && xiTicketID > 0)
                {
                    xiTicketDetail = TicketBO.getTicketDetail(xiTicketID);
                    SerializeCCMError serCCMError = TicketBO.TicketValidation(xiTicketDetail);
                    if (serCCMError != null)
                    {
                        xoErrorMessage = CCMResources.GetMessage("TicketNotRelogin");
                        serCCMError = null;
                        return false;
                    }
                    xoLoginId = xiTicketDetail.TicketNumber;
                    string xiSessionStatus = StringUtils.objectToString(xodtTempSession.Rows[0][CustomerSessionBO.Column_SessionStatus]);
                    if (string.Compare(xiSessionStatus, TempSessionBO.SessionStatus.Login.ToString(), true) == 0)
                    {
                        // Applies only while the session status is Login. Remaining ticket minutes
                        // minus the session time so far must stay above zero: 120 granted, 30
                        // consumed and 90 in session gives 0, so the relogin is refused.
                        int xiTotalTicketMinutes = xiTicketDetail.GrantedMinutes - xiTicketDetail.ConsumedMinutes;
                        int xiTotalSessionTime = TempSessionBO.GetTotalSessionTime(xiCustomerId);
                        if (xiTotalTicketMinutes - xiTotalSessionTime <= 0)
                        {
                            xoErrorMessage = CCMResources.GetMessage("TicketNotRelogin");
                            return false;
                        }
                    }
                }
                else
                {
                    if (intcustomerPlanRateId > 0)
                    {
                        // member relogin
                        SerializeCustomerLogin xiLoginObj = new SerializeCustomerLogin();
                        xiLoginObj.CustomerId = xiCustomerId;
                        xiLoginObj.TerminalName = xiTerminalName;
                        // Used only as a check: a throwaway login object collects the plan, and an
                        // expired, used-up or missing package refuses the relogin.
                        SerializeCCMError ccmError = CustomerLoginBO.GetMemberRatePlanList(xiLoginObj);
                        xiLoginObj = null;
                        if (ccmError != null)
                        {
                            ccmError = null;
                            xoErrorMessage = CCMResources.GetMessage("BMemberNotReLogin");
                            return false;
                        }
                    }
                    else
                    {
                        //guest and token relogin
                        xodtCustomerLogin = null;
                        string xoSessionIdCondition = string.Format(CustomerLoginBO.CustomerSessionCondition, xiSessionId);
                        string finalCondition = xoSessionIdCondition;
                        // The guest logout limit is read from the customer session that the
                        // temporary session points to.
                        xoStatus = CustomerSessionBO.selectEntities(finalCondition, out xodtCustomerLogin, CustomerSessionBO.Column_GuestLogoutTime);
                        if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodtCustomerLogin != null && xodtCustomerLogin.Rows.Count > 0)
                        {
                            int customerLogoutTime = StringUtils.ObjectToInteger(xodtCustomerLogin.Rows[0][CustomerSessionBO.Column_GuestLogoutTime]);
                            // Negative stored values are clamped to 0. A limit of 0 means no
                            // logout limit, so the time check is skipped.
                            customerLogoutTime = (customerLogoutTime < 0) ? 0 : customerLogoutTime;
                            if (customerLogoutTime > 0)
                            {

                                int totalSessionTime = TempSessionBO.GetTotalSessionTime(xiCustomerId);
                                // For example, a limit of 60 with 45 already used leaves 15 and
                                // allows the relogin; with 60 used it leaves 0 and refuses.
                                if (customerLogoutTime - totalSessionTime <= 0)
                                {
                                    xoErrorMessage = CCMResources.GetMessage("BGuestNotReLogin");
                                    return false;
                                }
                            }
                        }

                    }
                }
            }
            else
            {
                // With no temporary session the failure is only logged, and the relogin below is
                // still sent with CType left at -1.
                string xoErrorText = (xoStatus.Exception != null) ? xoStatus.Exception.Message : CustomerLoginBO.LoginIdNotFound;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, xoErrorText);
            }
            // SerializeReLogin carries only login id, customer type, terminal and the
            // COMMAND_RELOGIN command.
            SerializeReLogin xiLoginObj1 = new SerializeReLogin();
            xiLoginObj1.LoginId = xoLoginId;
            xiLoginObj1.CType = xoCustomerType;
            xiLoginObj1.TerminalName = xiTerminalName;
            xiLoginObj1.Command = Communication.COMMAND_RELOGIN;
            CommunicationProcessing xiCommunication = CommunicationProcessing.GetObject();
            // Sent without the DefaultTimeout argument that the other senders pass.
            bool blnStatus = xiCommunication.SendAsynSerializeObjectToClient(xiLoginObj1, xiTerminalName);
            return blnStatus;
        }

        public static CProcessingStatus GetDailyRegisteredUSerData(string xiCondition, out DataTable oDatatable)
        {
            CProcessingStatus objProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            oDatatable = null;
            try
            {
                // The DAL builds the report query from xiCondition, and it is run directly through
                // COleDbHelper rather than through a select wrapper.
                string query = CustomerLoginDAL.getSelectQueryForDailyRegisteredUserCCM(xiCondition);
                var oDbHelper = new COleDbHelper();
                oDatatable = oDbHelper.ExecuteDataTable(query);
                if ((oDatatable.Rows.Count > 0) && (oDatatable != null))
                {
                    int loginType = int.MinValue;
                    for (int intCount = 0; intCount < oDatatable.Rows.Count; intCount++)
                    {
                        // Each numeric LoginType is replaced in place with whatever
                        // CustomerSessionBO.GetLoginType returns for it. Callers therefore get
                        // display values in that column, not the stored numbers.
                        loginType = StringUtils.ObjectToInteger(oDatatable.Rows[intCount][CustomerLoginBO.Column_LoginType]);
                        oDatatable.Rows[intCount][CustomerLoginBO.Column_LoginType] = CustomerSessionBO.GetLoginType(loginType);

                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception, including one thrown while rewriting rows, yields Failure.
                // oDatatable may then already hold rows, some of them converted.
                objProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);
            }
            return objProcessingStatus;


        }

        public static string CreateUserGUID()
        {
            string strUserGUID = string.Empty;
            try
            {
                // Eight bytes from the cryptographic generator give 16 hex characters.
                // BitConverter renders them as dash-separated pairs such as 0A-FF-…, and Replace
                // removes the dashes.
                byte[] _byteArray = new byte[8];
                using (RNGCryptoServiceProvider _Random = new RNGCryptoServiceProvider())
                {
                    _Random.GetBytes(_byteArray);
                }
                strUserGUID = BitConverter.ToString(_byteArray).Replace("-", string.Empty);
                string xoUserGUIDCondition = string.Format(CustomerLoginBO.UserGUIDCondition, CDBUtils.convertTextToDBString(strUserGUID));
                // If any login row already has this UserGUID, a fresh value is generated
                // recursively until one comes back unused.
                int totalGuidCount = CustomerLoginDAL.getCount(xoUserGUIDCondition);
                if (totalGuidCount > 0)
                    strUserGUID = CreateUserGUID();
            }
            catch (Exception Ex)
            {
                // On an exception the last value assigned is returned. That is empty if the
                // failure came before the first value was formed.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message);

            }
            return strUserGUID;
        }

        /// <summary>
        /// This function is used to check the login id with the live server.
        /// </summary>
        /// <param name="xiLoginId">Login id.</param>
        /// <param name="xiCustomerName">Name of the customer.</param>
        /// <param name="XiEmail">Email.</param>
        /// <param name="xiDatatableAvailableLogins">Available logins returned by the server.</param>
        /// <returns>True if the server answered with success or an existing login.</returns>
        public static bool GetAvailableLoginIdList(string xiLoginId, string xiCustomerName, string XiEmail, out DataTable xiDatatableAvailableLogins)
        {
            bool xiIsExist = false;
            xiDatatableAvailableLogins = null;
            string spStatus = null;
            // Sends the email as well, where the CCMList overload sends the date of birth.
            CProcessingStatus xoStatus = UserDataDetailsService.CheckLoginIDAvalibility(new CheckLoginIDAvalibilityParmeter()
               {
                   CafeCode = ApplicationSettingBO.CafeCode,
                   PID = ApplicationSettingBO.PID,
                   CafeKey = ApplicationSettingBO.CafeKey,
                   ServerID = ApplicationSettingBO.ServerID,
                   CityID = ApplicationSettingBO.CityID,
                   LoginID = xiLoginId,
                   Email = XiEmail,
                   CustomerName = xiCustomerName
               }, out xiDatatableAvailableLogins, out spStatus);
            // && binds tighter than ||. The result is true for a successful call with a table and
            // the status "Success", or for the status "Exist" alone whatever the call status or
            // table.
            if ((xoStatus.ProcessingStatus == CProcessingStatus.Status.Success) && (xiDatatableAvailableLogins != null) && string.Compare(spStatus, "Success", true) == 0 || string.Compare(spStatus, "Exist", true) == 0)
            {
                xiIsExist = true;
            }
            else
            {
                xiIsExist = false;
            }
            return xiIsExist;
        }

        /// <summary>
        /// This function is used to authenticate the user login for the requested customer type.
        /// </summary>
        /// <param name="xiLoginId">Login Id.</param>
        /// <param name="xiPassword">Password.</param>
        /// <param name="xiCustomerType">Requested customer type.</param>
        /// <param name="xiTerminalName">Name of the terminal.</param>
        /// <returns>The login message or an error message.</returns>
        public static CCMMessage CustomerAuthentication(string xiLoginId, string xiPassword, int xiCustomerType, string xiTerminalName)
        {
            CCMMessage _CCMMessage = null;
            // Matches only by UserId, with both the customer and the login active. Email logins
            // and tickets go through the three-argument overload.
            string xoLogin = string.Format(" SELECT tCustomer.CustomerId , CustomerName , Address1 , CustomerTypeId , FirstTimeUpdate , Pwd , IsBlockCustomer FROM (tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) WHERE tCustomer.Active = true AND tCustomerLogin.Active = true AND UserId = {0}", CDBUtils.convertTextToDBString(xiLoginId));
            CProcessingStatus xoStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                COleDbHelper dbHelper = new COleDbHelper();
                DataTable xodtResult = dbHelper.ExecuteDataTable(xoLogin.ToString());
                dbHelper = null;
                // No active login with this user id.
                if (xodtResult.Rows.Count == 0)
                {
                    SerializeCCMError _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BInvalidLogin");
                    _CCMMessage = _CCMError;
                }
                else
                {
                    // Blocked customers are rejected before any password check.
                    if (StringUtils.ObjectToBool(xodtResult.Rows[0]["IsBlockCustomer"]))
                    {
                        SerializeCCMError _CCMError = new SerializeCCMError();
                        _CCMError.ErrorMessage = CCMResources.GetMessage("BUnAuthorizedLogin");
                        _CCMMessage = _CCMError;
                        return _CCMError;
                    }
                    int _CustomerTypeId = StringUtils.ObjectToInteger(xodtResult.Rows[0]["CustomerTypeId"]);
                    // A stored guest asking for a member login is refused. A stored member asking
                    // for a guest login is allowed and handled through NeedConfirmation below.
                    if (_CustomerTypeId == (int)CustomerTypes.Guest && xiCustomerType == (int)CustomerTypes.Member)
                    {
                        SerializeCCMError _CCMError = new SerializeCCMError();
                        _CCMError.ErrorMessage = CCMResources.GetMessage("BNoMembershipPackage");
                        _CCMMessage = _CCMError;
                    }
                    else
                    {
                        string _Password = StringUtils.objectToString(xodtResult.Rows[0][CustomerLoginBO.Column_Pwd]);
                        // When FirstTimeUpdate is set the comparison ignores case; otherwise it is
                        // case-sensitive.
                        bool _IsFirstTimeUpdate = Convert.ToBoolean(xodtResult.Rows[0][CustomerLoginBO.Column_FirstTimeUpdate]);
                        if (string.Compare(_Password, xiPassword, _IsFirstTimeUpdate) != 0)
                        {
                            string xoStatusMessage = null;
                            // A local mismatch is not final: the live service is asked to verify
                            // the password with this installation's identifiers.
                            xoStatus = UserDataDetailsService.PasswordVerification(new PasswordVerificationParameter()
                              {
                                  CafeCode = ApplicationSettingBO.CafeCode,
                                  PID = ApplicationSettingBO.PID,
                                  CafeKey = ApplicationSettingBO.CafeKey,
                                  ServerID = ApplicationSettingBO.ServerID,
                                  CityID = ApplicationSettingBO.CityID,
                                  LoginID = xiLoginId,
                                  Password = xiPassword
                              }, out xoStatusMessage);
                            // A failed call, an empty reply, "Fail" or "Invalid Parameter" all end
                            // the login with BErrorConnectingCLINCK.
                            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Failure || xoStatusMessage == null || xoStatusMessage == string.Empty || string.Compare(xoStatusMessage, "Fail", true) == 0 || string.Compare(xoStatusMessage, "Invalid Parameter", true) == 0)
                            {
                                SerializeCCMError _CCMError = new SerializeCCMError();
                                _CCMError.ErrorMessage = CCMResources.GetMessage("BErrorConnectingCLINCK");
                                _CCMMessage = _CCMError;
                                return _CCMMessage;
                            }
                            // "Success" stores the typed password locally by user id, so the next
                            // login matches without the service. A reply other than Success or
                            // PasswordNotFound falls through, and the login continues.
                            if (string.Compare(xoStatusMessage, "Success", true) == 0)
                            {
                                string[] xiColumns = { CustomerLoginBO.Column_Pwd };
                                string txtLoginId = string.Format(CustomerLoginBO.UserIdCondition, CDBUtils.convertTextToDBString(xiLoginId));
                                xoStatus = update(new CustomerLoginEntity { Pwd = xiPassword }, txtLoginId, xiColumns);
                            }
                            else if (string.Compare(xoStatusMessage, "PasswordNotFound", true) == 0)
                            {
                                SerializeCCMError _CCMError = new SerializeCCMError();
                                _CCMError.ErrorMessage = CCMResources.GetMessage("BInvalidLogin");
                                _CCMMessage = _CCMError;
                                return _CCMMessage;
                            }
                        }
                        int _CustomerId = StringUtils.ObjectToInteger(xodtResult.Rows[0][CustomerLoginBO.Column_CustomerId]);
                        // Any non-transferred temporary session of this customer on a different
                        // terminal blocks the login.
                        string countCondition = string.Format(CustomerLoginBO.conditionTerminalNameNotEqualTo, _CustomerId, CDBUtils.convertTextToDBString(xiTerminalName));
                        int recordCount = TempSessionBO.getCount(countCondition);
                        if (recordCount > 0)
                        {
                            SerializeCCMError _CCMError = new SerializeCCMError();
                            _CCMError.ErrorMessage = CCMResources.GetMessage("BAlreadyLoggedIn");
                            return _CCMError;
                        }
                        string xiPreviousBillPending = null;
                        // Customer-wide unpaid invoices are checked first. Only when there are
                        // none is the terminal checked, by passing int.MinValue with the terminal
                        // name, so at most one of the two messages is set.
                        DataTable xodtPreviousBillPending = InvoiceBO.GetPendingInvoice(_CustomerId, null);
                        if (xodtPreviousBillPending != null && xodtPreviousBillPending.Rows.Count > 0)
                        {
                            xiPreviousBillPending = CCMResources.GetMessage("BPreviousBillPending");
                        }
                        else
                        {
                            xodtPreviousBillPending = InvoiceBO.GetPendingInvoice(int.MinValue, xiTerminalName);
                            if (xodtPreviousBillPending != null && xodtPreviousBillPending.Rows.Count > 0)
                            {
                                xiPreviousBillPending = CCMResources.GetMessage("BBillPendingOnTerminal");
                            }
                        }
                        DataTable xodsResult = null;
                        string sessionCondition = string.Format(CustomerLoginBO.conditionTerminalNameEqualTo, _CustomerId, CDBUtils.convertTextToDBString(xiTerminalName));
                        string[] xiColumns1 = { "CustomerSessionId" };
                        CProcessingStatus xoSessionStatus = TempSessionBO.selectEntities(sessionCondition, out xodsResult, xiColumns1);
                        // If a session for this customer already exists on this terminal and its
                        // customer session has an end time, a bill was left open. Token logins are
                        // exempt from this check.
                        if (xoSessionStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodsResult != null && xodsResult.Rows.Count > 0)
                        {
                            int xiSessionId = StringUtils.ObjectToInteger(xodsResult.Rows[0]["CustomerSessionId"]);
                            string xoSessionIdCondition = string.Format(CustomerLoginBO.conditionToDtIsNotNull, xiSessionId);
                            int recordCountDate = CustomerSessionBO.getCount(xoSessionIdCondition);
                            if (recordCountDate > 0 && xiCustomerType != (int)CustomerTypes.Token)
                                xiPreviousBillPending = CCMResources.GetMessage("BPreviousBillPending");
                        }
                        if (xiPreviousBillPending != null)
                        {
                            SerializeCCMError _CCMError = new SerializeCCMError();
                            _CCMError.ErrorMessage = xiPreviousBillPending;
                            return _CCMError;
                        }
                        // From here the login has passed every check. The object carries the
                        // requested customer type, not the stored one.
                        SerializeCustomerLogin _ObjSerializeCustomerLogin = new SerializeCustomerLogin();
                        _ObjSerializeCustomerLogin.CustomerId = _CustomerId;
                        _ObjSerializeCustomerLogin.CType = xiCustomerType;
                        _ObjSerializeCustomerLogin.CustomerName = StringUtils.objectToString(xodtResult.Rows[0]["CustomerName"]);
                        _ObjSerializeCustomerLogin.Address = StringUtils.objectToString(xodtResult.Rows[0]["Address1"]);
                        _ObjSerializeCustomerLogin.FirstTimeUpdate = Convert.ToBoolean(xodtResult.Rows[0][CustomerLoginBO.Column_FirstTimeUpdate]);
                        _ObjSerializeCustomerLogin.Status = (int)CustomerLoginMessageStatus.Success;
                        _ObjSerializeCustomerLogin.ServerTime = StringUtils.ServerDateTimeToClientDateTime(DateTime.Now);
                        // Pulse minutes are sent only for member logins, and only when pulse-based
                        // membership is enabled.
                        if (xiCustomerType == (int)CustomerTypes.Member && AdditionalSettingBO.EnablePulseBaseMembership)
                            _ObjSerializeCustomerLogin.Pulse = StringUtils.ObjectToInteger(AdditionalSettingBO.PulseMinutes);
                        // First-time users get the object back without any plans attached.
                        if (_ObjSerializeCustomerLogin.FirstTimeUpdate)
                        {
                            _CCMMessage = _ObjSerializeCustomerLogin;
                        }
                        else
                        {
                            // Plans are loaded for the requested type, so a guest login by a
                            // member gets the guest price table.
                            SerializeCCMError xiCCMErr = CustomerLoginBO.GetLoginDataSendToClient(_ObjSerializeCustomerLogin, xiCustomerType);
                            if (xiCCMErr == null)
                            {
                                // Confirmation is asked when a stored member logs in as guest. The
                                // member-plan check then clears it for expired or used-up
                                // packages. It stays set when the package is valid or missing,
                                // because only the BNoActivePackage text is let through.
                                _ObjSerializeCustomerLogin.NeedConfirmation = _CustomerTypeId == (int)CustomerTypes.Member && xiCustomerType == (int)CustomerTypes.Guest;
                                if (_ObjSerializeCustomerLogin.NeedConfirmation)
                                {
                                    SerializeCCMError xiCCMError = CustomerLoginBO.GetMemberRatePlanList(_ObjSerializeCustomerLogin);
                                    string strNoActivePackageText = CCMResources.GetMessage("BNoActivePackage");
                                    if (xiCCMError != null && string.Compare(xiCCMError.ErrorMessage, strNoActivePackageText, true) != 0)
                                    {
                                        _ObjSerializeCustomerLogin.NeedConfirmation = false;
                                    }
                                    xiCCMError = null;
                                }
                                _CCMMessage = _ObjSerializeCustomerLogin;
                            }
                            else
                            {
                                _CCMMessage = xiCCMErr;
                            }
                        }
                    }
                }
            }
            catch (Exception xiException)
            {
                // Any exception returns an error object with no message and is logged to file.
                _CCMMessage = new SerializeCCMError();
                xoStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, xiException.Message, Log.LogType.FILE);
            }
            return _CCMMessage;
        }

        /// <summary>
        /// This function is used to authenticate the user login.
        /// </summary>
        /// <param name="xiLoginId">Login Id.</param>
        /// <param name="xiPassword">Password.</param>
        /// <param name="xiTerminalName">Name of the terminal.</param>
        /// <returns>The login message or an error message.</returns>
        public static CCMMessage CustomerAuthentication(string xiLoginId, string xiPassword, string xiTerminalName)
        {
            CCMMessage _CCMMessage = null;
            // The select list also returns email, phone, gender and verification fields. The WHERE
            // clause is completed below, depending on whether this is a ticket or a normal login.
            string xoLogin = " SELECT tCustomer.CustomerId , CustomerName , Address1 , CustomerTypeId , FirstTimeUpdate , Pwd , IsBlockCustomer , Email ,Phone ,Gender, LiveCustomerID ," +
                             " IsVerified , UserId , CustomerTypeStatus FROM (tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) WHERE " +
                             " tCustomer.Active = true AND tCustomerLogin.Active = true AND ";
            TicketDetailEntity xodtTicket = new TicketDetailEntity();
            // A ticket number and password are tried first. A ticket login is then found by its
            // customer id and skips every password check below.
            bool blnIsTicketUser = TicketBO.isTicketUser(xiLoginId, xiPassword, out xodtTicket);
            if (blnIsTicketUser)
            {
                SerializeCCMError xiCCMError = TicketBO.TicketValidation(xodtTicket);
                if (xiCCMError != null)
                    return xiCCMError;
                // Ticket logins are matched by CustomerId only.
                xoLogin = xoLogin + CustomerLoginBO.conditiontCustomerCustomerId + CDBUtils.convertIntegerToDBString(xodtTicket.CustomerId);
            }
            else
            {
                // Normal logins exclude token customers and accept the user id or, when email
                // login is enabled, the email address.
                xoLogin += string.Format(CustomerLoginBO.conditionCustomerTypeIdUserId, (int)CustomerTypes.Token, CDBUtils.convertTextToDBString(xiLoginId), CDBUtils.convertTextToDBString(xiLoginId));
            }
            CProcessingStatus xoStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                COleDbHelper dbHelper = new COleDbHelper();
                DataTable xodtResult = dbHelper.ExecuteDataTable(xoLogin.ToString());
                dbHelper = null;
                if (xodtResult.Rows.Count == 0)
                {
                    SerializeCCMError _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BInvalidLogin");
                    _CCMMessage = _CCMError;
                }
                else
                {
                    // Blocked customers are rejected before any password handling, for ticket and
                    // normal logins alike.
                    if (StringUtils.ObjectToBool(xodtResult.Rows[0]["IsBlockCustomer"]))
                    {
                        SerializeCCMError _CCMError = new SerializeCCMError();
                        _CCMError.ErrorMessage = CCMResources.GetMessage("BUnAuthorizedLogin");
                        _CCMMessage = _CCMError;
                        return _CCMError;
                    }
                    // Every value below is read from the first returned row only.
                    int _CustomerTypeId = StringUtils.ObjectToInteger(xodtResult.Rows[0]["CustomerTypeId"]);
                    int _CustomerId = StringUtils.ObjectToInteger(xodtResult.Rows[0][CustomerLoginBO.Column_CustomerId]);
                    string _Password = StringUtils.objectToString(xodtResult.Rows[0][CustomerLoginBO.Column_Pwd]);
                    string _LoginId = StringUtils.objectToString(xodtResult.Rows[0][CustomerLoginBO.Column_LoginId]);
                    string _Email = StringUtils.objectToString(xodtResult.Rows[0]["Email"]);
                    int _CustomerTypeStatus = StringUtils.ObjectToInteger(xodtResult.Rows[0]["CustomerTypeStatus"]);
                    bool _IsVerifiledUser = StringUtils.ObjectToBool(xodtResult.Rows[0]["IsVerified"]);
                    bool _IsFirstTimeUpdate = StringUtils.ObjectToBool(xodtResult.Rows[0][CustomerLoginBO.Column_FirstTimeUpdate]);


                    if (!blnIsTicketUser)
                    {
                        // A customer whose type status is 0 and who still has FirstTimeUpdate set
                        // cannot log in from a client.
                        if (_CustomerTypeStatus == 0 && _IsFirstTimeUpdate)
                        {
                            SerializeCCMError _CCMError = new SerializeCCMError();
                            _CCMError.ErrorMessage = CCMResources.GetMessage("BInvalidLogin");
                            _CCMMessage = _CCMError;
                            return _CCMError;
                        }
                        // A null password becomes empty, so the comparisons below never see null.
                        if (string.IsNullOrEmpty(xiPassword))
                        {
                            xiPassword = string.Empty;
                        }
                        bool blnPasswordChange = false;
                        // Decides whether the live service must confirm the password. Case 1: the
                        // typed id equals the user id (trimmed, case-insensitive), a non-empty
                        // password differs from the stored one, and the type status is 0. Case 2:
                        // the same, but with type status 1 and the first-time flag cleared.
                        if ((_LoginId.Trim().ToUpper() == xiLoginId.Trim().ToUpper()) && !string.IsNullOrEmpty(xiPassword) && (_Password != xiPassword) && _CustomerTypeStatus == 0)
                            blnPasswordChange = true;
                        else if ((_LoginId.Trim().ToUpper() == xiLoginId.Trim().ToUpper()) && !string.IsNullOrEmpty(xiPassword) && (_Password != xiPassword) && _CustomerTypeStatus == 1 && !_IsFirstTimeUpdate)
                            blnPasswordChange = true;
                        else if ((_Email.Trim().ToUpper() == xiLoginId.Trim().ToUpper()) && _CustomerTypeStatus == 1 && ApplicationSettingBO.isIndia)
                        {
                            if (_Password == string.Empty && xiPassword == string.Empty)
                            {
                                SerializeCCMError _CCMError = new SerializeCCMError();
                                _CCMError.ErrorMessage = CCMResources.GetMessage("BInvalidLogin");
                                _CCMMessage = _CCMError;
                                return _CCMError;
                            }
                            else if (!string.IsNullOrEmpty(xiPassword))
                            {
                                if (!_IsVerifiledUser || (_IsVerifiledUser && (_Password != xiPassword)))
                                    blnPasswordChange = true;
                            }
                        }
                        if (blnPasswordChange)
                        {
                            string xoStatusMessage = null;
                            // Unlike the four-argument overload, this call also sends
                            // LiveCustomerID from the login row.
                            xoStatus = UserDataDetailsService.PasswordVerification(new PasswordVerificationParameter()
                              {
                                  CafeCode = ApplicationSettingBO.CafeCode,
                                  PID = ApplicationSettingBO.PID,
                                  CafeKey = ApplicationSettingBO.CafeKey,
                                  ServerID = ApplicationSettingBO.ServerID,
                                  CityID = ApplicationSettingBO.CityID,
                                  LoginID = xiLoginId,
                                  Password = xiPassword,
                                  LiveCustomerID = StringUtils.ObjectToInteger(xodtResult.Rows[0][CustomerLoginBO.Column_LiveCustomerID])
                              }, out xoStatusMessage);
                            // A failed call, an empty reply, "Fail" or "Invalid Parameter" all end
                            // the login with BErrorConnectingCLINCK.
                            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Failure || xoStatusMessage == null || xoStatusMessage == string.Empty || string.Compare(xoStatusMessage, "Fail", true) == 0 || string.Compare(xoStatusMessage, "Invalid Parameter", true) == 0)
                            {
                                SerializeCCMError _CCMError = new SerializeCCMError();
                                _CCMError.ErrorMessage = CCMResources.GetMessage("BErrorConnectingCLINCK");
                                _CCMMessage = _CCMError;
                                return _CCMMessage;
                            }
                            else if (string.Compare(xoStatusMessage, "Success", true) == 0)
                            {

                                // The confirmed password is written to every login of the
                                // customer, with FirstTimeUpdate cleared. The local copies change
                                // too, so the final check below compares against the new value
                                // even if the write failed.
                                string[] xiColumns = { CustomerLoginBO.Column_Pwd, CustomerLoginBO.Column_FirstTimeUpdate };
                                string txtCustomerId = string.Format(CustomerLoginBO.CustomerIDCondition, _CustomerId);
                                CProcessingStatus xoStatusUpdate = update(new CustomerLoginEntity { Pwd = xiPassword, FirstTimeUpdate = false }, txtCustomerId, xiColumns);
                                _IsFirstTimeUpdate = false;
                                _Password = xiPassword;
                                if (xoStatusUpdate.ProcessingStatus == CProcessingStatus.Status.Success)
                                {
                                    xiColumns = new string[] { "IsVerified" };
                                    string xoCustomerIdConditon = string.Format(CustomerLoginBO.CustomerIDCondition, _CustomerId);
                                    CustomerEntity xiCustomerEntity = new CustomerEntity { CustomerId = _CustomerId };
                                    // blnPasswordChange is always true inside this block, so
                                    // IsVerified is set to true exactly when CustomerTypeStatus is
                                    // 1.
                                    if (_CustomerTypeStatus == 1 && blnPasswordChange)
                                    {
                                        xiCustomerEntity.IsVerified = true;
                                    }
                                    CustomerBO.update(xiCustomerEntity, xoCustomerIdConditon, xiColumns);
                                }
                            }
                            else if (string.Compare(xoStatusMessage, "PasswordNotFound", true) == 0)
                            {
                                SerializeCCMError _CCMError = new SerializeCCMError();
                                _CCMError.ErrorMessage = CCMResources.GetMessage("BInvalidLogin");
                                _CCMMessage = _CCMError;
                                return _CCMMessage;
                            }
                        }
                    }
                    string xoCustomerConditon = string.Format(CustomerLoginBO.CustomerIDCondition, _CustomerId);
                    string txtTmpSession = string.Format(CustomerLoginBO.conditiontTerminalName, CDBUtils.convertTextToDBString(xiTerminalName));
                    // The same already-logged-in rule as the other overload: a non-transferred
                    // session of this customer on any other terminal.
                    int recordCount = TempSessionBO.getCount(xoCustomerConditon + " AND " + txtTmpSession + " AND " + CustomerLoginBO.TransferSessionFalse);
                    if (recordCount > 0)
                    {
                        SerializeCCMError _CCMError = new SerializeCCMError();
                        _CCMError.ErrorMessage = CCMResources.GetMessage("BAlreadyLoggedIn");
                        return _CCMError;
                    }
                    string xiPreviousBillPending = null;
                    // Customer-wide invoices first, then the terminal, so at most one of the two
                    // messages is set.
                    DataTable xodtPreviousBillPending = InvoiceBO.GetPendingInvoice(_CustomerId, null);
                    if (xodtPreviousBillPending != null && xodtPreviousBillPending.Rows.Count > 0)
                    {
                        xiPreviousBillPending = CCMResources.GetMessage("BPreviousBillPending");
                    }
                    else
                    {
                        xodtPreviousBillPending = InvoiceBO.GetPendingInvoice(int.MinValue, xiTerminalName);
                        if (xodtPreviousBillPending != null && xodtPreviousBillPending.Rows.Count > 0)
                        {
                            xiPreviousBillPending = CCMResources.GetMessage("BBillPendingOnTerminal");
                        }
                    }
                    DataTable xodsResult = null;
                    string condition = string.Format(CustomerLoginBO.TerminalNameCondition, CDBUtils.convertTextToDBString(xiTerminalName));
                    string conditionWithCustomerId = xoCustomerConditon + " AND " + condition + " AND " + CustomerLoginBO.TransferSessionFalse;
                    string[] xiColumns1 = { "CustomerSessionId" };
                    CProcessingStatus xoSessionStatus = TempSessionBO.selectEntities(conditionWithCustomerId, out xodsResult, xiColumns1);
                    if (xoSessionStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodsResult != null && xodsResult.Rows.Count > 0)
                    {
                        int xiSessionId = StringUtils.ObjectToInteger(xodsResult.Rows[0]["CustomerSessionId"]);
                        string xoSessionIdCondition = string.Format(CustomerLoginBO.CustomerSessionCondition, xiSessionId);
                        int recordCountDate = CustomerSessionBO.getCount(xoSessionIdCondition + " AND " + CustomerLoginBO.ToDtISNOTNULL);
                        // Here the token exemption uses the stored customer type.
                        if (recordCountDate > 0 && _CustomerTypeId != (int)CustomerTypes.Token)
                            xiPreviousBillPending = CCMResources.GetMessage("BPreviousBillPending");

                    }
                    if (xiPreviousBillPending != null)
                    {
                        SerializeCCMError _CCMError = new SerializeCCMError();
                        _CCMError.ErrorMessage = xiPreviousBillPending;
                        return _CCMError;
                    }
                    SerializeCustomerLogin _ObjSerializeCustomerLogin = new SerializeCustomerLogin();
                    _ObjSerializeCustomerLogin.CustomerId = _CustomerId;
                    _ObjSerializeCustomerLogin.CType = _CustomerTypeId;
                    // Ticket logins report LoginType Ticket with the ticket number and id, and are
                    // never first-time. Normal logins use the typed id and set TicketDetailID to
                    // int.MinValue, meaning no ticket.
                    if (blnIsTicketUser)
                    {
                        _ObjSerializeCustomerLogin.LoginId = _LoginId;
                        _ObjSerializeCustomerLogin.FirstTimeUpdate = false;
                        _ObjSerializeCustomerLogin.LoginType = (int)CustomerLoginBO.LoginType.Ticket;
                        _ObjSerializeCustomerLogin.TicketNumber = xodtTicket.TicketNumber;
                        _ObjSerializeCustomerLogin.TicketDetailID = xodtTicket.TicketDetailID;
                    }
                    else
                    {
                        _ObjSerializeCustomerLogin.LoginId = xiLoginId;
                        _ObjSerializeCustomerLogin.FirstTimeUpdate = _IsFirstTimeUpdate;
                        _ObjSerializeCustomerLogin.LoginId = xiLoginId;
                        _ObjSerializeCustomerLogin.LoginType = (int)CustomerLoginBO.LoginType.Normal;
                        _ObjSerializeCustomerLogin.TicketNumber = string.Empty;
                        _ObjSerializeCustomerLogin.TicketDetailID = int.MinValue;
                    }
                    _ObjSerializeCustomerLogin.CustomerName = StringUtils.objectToString(xodtResult.Rows[0]["CustomerName"]);
                    _ObjSerializeCustomerLogin.Address = StringUtils.objectToString(xodtResult.Rows[0]["Address1"]);
                    _ObjSerializeCustomerLogin.Status = (int)CustomerLoginMessageStatus.Success;
                    _ObjSerializeCustomerLogin.ServerTime = StringUtils.ServerDateTimeToClientDateTime(DateTime.Now);
                    _ObjSerializeCustomerLogin.Email = StringUtils.objectToString(xodtResult.Rows[0]["Email"]);
                    _ObjSerializeCustomerLogin.Gender = StringUtils.objectToString(xodtResult.Rows[0]["Gender"]);
                    _ObjSerializeCustomerLogin.Mobile = StringUtils.objectToString(xodtResult.Rows[0]["Phone"]);
                    // First-time accounts are returned at this point, before the stored-password
                    // comparison and plan loading that follow.
                    if (_ObjSerializeCustomerLogin.FirstTimeUpdate)
                    {
                        _CCMMessage = _ObjSerializeCustomerLogin;
                    }
                    else
                    {
                        if (!blnIsTicketUser)
                        {
                            // Final password check for normal logins. It compares against the
                            // stored value, or against the value just confirmed by the live
                            // service.
                            if (string.IsNullOrEmpty(xiPassword) || (_Password != xiPassword))
                            {
                                SerializeCCMError _CCMError = new SerializeCCMError();
                                _CCMError.ErrorMessage = CCMResources.GetMessage("BInvalidLogin");
                                _CCMMessage = _CCMError;
                                return _CCMError;
                            }
                            // For non-token customers the type actually used comes from the rate
                            // plan on this terminal's temporary session, when one exists: a plan
                            // id of 0 or less means guest, otherwise member.
                            if (_CustomerTypeId != (int)CustomerTypes.Token)
                            {
                                txtTmpSession = string.Format(CustomerLoginBO.TerminalNameCondition, CDBUtils.convertTextToDBString(xiTerminalName));
                                string xoCondtion = xoCustomerConditon + " AND " + txtTmpSession + " AND " + CustomerLoginBO.TransferSessionFalse;
                                string[] xiColumns2 = { CustomerLoginBO.Column_CustomerId, CustomerRatePlanBO.Column_CustomerRatePlanId };
                                xodtResult = null;
                                xoStatus = TempSessionBO.selectEntities(xoCondtion, out xodtResult, xiColumns2);
                                // rather than getting from customerplan table, It is better to get from TempSessionBO.
                                if (xodtResult != null && xodtResult.Rows.Count > 0)
                                {
                                    int xiPlanId = StringUtils.ObjectToInteger(xodtResult.Rows[0][CustomerRatePlanBO.Column_CustomerRatePlanId]);
                                    _CustomerTypeId = (xiPlanId <= 0) ? (int)CustomerTypes.Guest : (int)CustomerTypes.Member;
                                    _ObjSerializeCustomerLogin.CType = _CustomerTypeId;
                                }
                            }
                            // A member's package is checked before plans are attached, so the type
                            // can still change to guest.
                            if (_CustomerTypeId == (int)CustomerTypes.Member)
                            {
                                SerializeCCMError xiCCMError = CustomerLoginBO.GetMemberRatePlanList(_ObjSerializeCustomerLogin);
                                string strNoActivePackageText = CCMResources.GetMessage("BNoActivePackage");
                                // this condition is checked to send the error messages other than no active package.
                                if (xiCCMError != null && string.Compare(xiCCMError.ErrorMessage, strNoActivePackageText, true) != 0)
                                {
                                    // A member whose package is expired or used up is downgraded
                                    // to guest for this login. A missing package keeps the member
                                    // type, and GetLoginDataSendToClient below then fails with
                                    // BNoActivePackage.
                                    _CustomerTypeId = (int)CustomerTypes.Guest;
                                    _ObjSerializeCustomerLogin.CType = _CustomerTypeId;
                                }
                                xiCCMError = null;
                            }
                            if (_CustomerTypeId == (int)CustomerTypes.Member && (AdditionalSettingBO.EnablePulseBaseMembership))
                                _ObjSerializeCustomerLogin.Pulse = StringUtils.ObjectToInteger(AdditionalSettingBO.PulseMinutes);
                        }
                        // Plans are attached for the final type. Ticket logins take the ticket
                        // branch because their LoginType is Ticket.
                        SerializeCCMError xiCCMErr = CustomerLoginBO.GetLoginDataSendToClient(_ObjSerializeCustomerLogin, _CustomerTypeId);
                        if (xiCCMErr == null)
                        {
                            SystemMatrixBO.SystemMatrixBO obj = new SystemMatrixBO.SystemMatrixBO();
                            obj.SystemMatrixWriter(CustomerLoginBO.LOGINFROMCLIENT_SYSTEMMATRIX);
                            _CCMMessage = _ObjSerializeCustomerLogin;
                        }
                        else
                        {
                            _CCMMessage = xiCCMErr;
                        }
                    }
                }
            }
            catch (Exception xiException)
            {
                _CCMMessage = new SerializeCCMError();
                xoStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, xiException.Message, Log.LogType.FILE);
            }
            return _CCMMessage;
        }

        public static CCMMessage UserLogin(string xiCustomerName, CustomerLoginEntity xiCustomerLoginObject, string xiTerminalName, out bool isCustomerCreationError)
        {
            isCustomerCreationError = false;
            CCMMessage _ObjCCMMessage = null;
            SerializeCCMError _CCMError = null;
            try
            {
                // Refuses when the terminal already has any non-transferred temporary session,
                // whichever customer it belongs to.
                string condition = string.Format(CustomerLoginBO.conditionTerminalNameANDTransferSession, CDBUtils.convertTextToDBString(xiTerminalName));
                int recordCount = TempSessionBO.getCount(condition);
                if (recordCount > 0)
                {
                    _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = CCMResources.GetMessage("BCustomerSessionPending");
                    _CCMError.TerminalName = xiTerminalName;
                    return _CCMError;
                }
                // Only the terminal-wide pending-invoice check applies, since the customer does
                // not exist yet.
                DataTable xoBillPending = InvoiceBO.GetPendingInvoice(int.MinValue, xiTerminalName);
                if (xoBillPending != null && xoBillPending.Rows.Count > 0)
                {
                    string strBillPending = CCMResources.GetMessage("BBillPendingOnTerminal");
                    _CCMError = new SerializeCCMError();
                    _CCMError.ErrorMessage = strBillPending;
                    return _CCMError;
                }
                SerializeCustomerLogin _ObjSerializeCustomerLogin = new SerializeCustomerLogin();
                // A direct login starts as a first-time token customer. After creation the object
                // is sent with FirstTimeUpdate false.
                _ObjSerializeCustomerLogin.CType = (int)CustomerTypes.Token;
                _ObjSerializeCustomerLogin.FirstTimeUpdate = true;
                _ObjSerializeCustomerLogin.CustomerName = xiCustomerName;
                // Guest rate plans are loaded before the customer is created. A missing rate-plan
                // setup therefore fails the login without leaving a new customer behind.
                _CCMError = GetLoginDataSendToClient(_ObjSerializeCustomerLogin, (int)CustomerTypes.Guest);
                if (_CCMError != null)
                {
                    _CCMError.ErrorMessage = _CCMError.ErrorMessage;
                    return _CCMError;
                }
                // The incoming xiCustomerLoginObject is replaced by the out value from
                // CreateCustomer, whose CustomerId and LoginId are sent to the client.
                bool blnCustomerCreate = CustomerBO.CreateCustomer(xiCustomerName, out xiCustomerLoginObject);
                if (blnCustomerCreate)
                {
                    SystemMatrixBO.SystemMatrixBO obj = new SystemMatrixBO.SystemMatrixBO();
                    obj.SystemMatrixWriter(DIRECTLOGIN_SystemMatrix);
                    _ObjSerializeCustomerLogin.CustomerId = xiCustomerLoginObject.CustomerId;
                    _ObjSerializeCustomerLogin.CType = (int)CustomerTypes.Token;
                    _ObjSerializeCustomerLogin.CustomerName = xiCustomerName;
                    _ObjSerializeCustomerLogin.Address = string.Empty;
                    _ObjSerializeCustomerLogin.Email = string.Empty;
                    _ObjSerializeCustomerLogin.FirstTimeUpdate = false;
                    _ObjSerializeCustomerLogin.Status = (int)CustomerLoginMessageStatus.Success;
                    _ObjSerializeCustomerLogin.ServerTime = StringUtils.ServerDateTimeToClientDateTime(DateTime.Now);
                    _ObjSerializeCustomerLogin.LoginId = xiCustomerLoginObject.LoginId;
                    _ObjCCMMessage = _ObjSerializeCustomerLogin;
                }
                else
                {
                    // If creation fails, the method returns null with isCustomerCreationError set,
                    // not an error object.
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, CustomerLoginBO.UserCouldNotBeCreated, Log.LogType.FILE);
                    isCustomerCreationError = true;
                }
            }
            catch (Exception Ex)
            {
                // Exceptions return an error object without a message and leave
                // isCustomerCreationError false.
                _ObjCCMMessage = new SerializeCCMError();
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, Ex.Message, Log.LogType.FILE);
            }
            return _ObjCCMMessage;
        }

        /// <summary>
        /// This function is used to send the customer login Datas to the client when assign terminal.
        /// </summary>
        /// <param name="xiCustomerId">Customer Id.</param>
        /// <param name="xiCustomerName">Customer Name.</param>
        /// <param name="xiloginId">Login id</param>
        /// <param name="xiCustomerTypeID">Customer Type.</param>
        /// <param name="xiTerminalName">Terminal name.</param>
        /// <returns>True if message is successfully send.</returns>
        public static bool SendAssignTerminalMessageToClient(int xiCustomerId, string xiCustomerName, string xiloginId, int xiCustomerTypeID, string xiTerminalName, string xiTerminalVersion, out string xoErrorMessage)
        {
            // Same as the full overload, with 0 as guest logout time, meaning no limit.
            return SendAssignTerminalMessageToClient(xiCustomerId, xiCustomerName, xiloginId, xiCustomerTypeID, xiTerminalName, xiTerminalVersion, 0, out xoErrorMessage);
        }

        /// <summary>
        /// This function is used to send the customer login Datas to the client when assign terminal.
        /// </summary>
        /// <param name="xiCustomerId">Customer Id.</param>
        /// <param name="xiCustomerName">Customer Name.</param>
        /// <param name="xiloginId">Login id</param>
        /// <param name="xiCustomerTypeID">Customer Type.</param>
        /// <param name="xiTerminalName">Terminal name.</param>
        /// <returns>True if message is successfully send.</returns>
        public static bool SendAssignTerminalMessageToClient(int xiCustomerId, string xiCustomerName, string xiloginId, int xiCustomerTypeID, string xiTerminalName, string xiTerminalVersion, int xiGuestLogoutTime, out string xoErrorMessage)
        {
            xoErrorMessage = null;
            // The terminal must have no non-transferred temporary session of anyone; otherwise it
            // is reported as not idle.
            string conditionAssignTerminal = string.Format(CustomerLoginBO.conditionTerminalNameANDTransferSession, CDBUtils.convertTextToDBString(xiTerminalName));
            int recordCount = TempSessionBO.getCount(conditionAssignTerminal);
            if (recordCount > 0)
            {

                xoErrorMessage = CCMResources.GetMessage("CustomerLoginTerminalNotIdle");
                return false;
            }
            SerializeCustomerLogin xiLoginObject = new SerializeCustomerLogin();
            xiLoginObject.CustomerId = xiCustomerId;
            xiLoginObject.CType = xiCustomerTypeID;
            xiLoginObject.CustomerName = xiCustomerName;
            xiLoginObject.Address = string.Empty;
            xiLoginObject.GuestLogoutTime = xiGuestLogoutTime;
            // Email starts as the login id and is replaced by the customer's stored email when the
            // customer row is found.
            xiLoginObject.Email = xiloginId;
            xiLoginObject.FirstTimeUpdate = false;
            xiLoginObject.Status = (int)CustomerLoginMessageStatus.Success;
            xiLoginObject.ServerTime = StringUtils.ServerDateTimeToClientDateTime(DateTime.Now);
            xiLoginObject.LoginId = xiloginId;
            xiLoginObject.TerminalName = xiTerminalName;
            TicketDetailEntity xiTicketDetail = null;
            // Tickets are looked up only when the terminal's client version supports them. An
            // issued or available ticket with minutes left then turns this into a ticket login.
            if (TicketBO.isClientSupportTicket(xiTerminalVersion))
            {
                //TicketDetail.Status = Issued, TicketDetail.Available = remaining Minutes > 0
                string xiTicketCondition = string.Format(CustomerLoginBO.conditiontTicketDetail, CDBUtils.convertIntegerToDBString(xiCustomerId), (int)TicketBO.Status.Issued, (int)TicketBO.Status.Available);
                xiTicketDetail = TicketBO.GetTicketDetail(xiTicketCondition);
            }
            if ((xiTicketDetail != null) && xiTicketDetail.TicketDetailID > 0)
            {
                // Only the local login id becomes the ticket number; xiLoginObject.LoginId keeps
                // the original id. The ticket number is what the assign-terminal message carries.
                xiloginId = xiTicketDetail.TicketNumber;
                xiLoginObject.LoginType = (int)CustomerLoginBO.LoginType.Ticket;
            }
            else
            {
                xiLoginObject.LoginType = (int)CustomerLoginBO.LoginType.Normal;
            }

            DataTable xodtTable = null;
            string xoCustomerIdCondition = string.Format("{0} = {1}", CustomerLoginBO.Column_CustomerId, xiCustomerId);
            string conditionAssignCustomer = xoCustomerIdCondition;


            CustomerBO.selectEntities(conditionAssignCustomer, out xodtTable, CustomerBO.Column_IsVerified, CustomerBO.Column_Gender, CustomerBO.Column_Phone, CustomerBO.Column_Email);
            // Defaults to verified, so without a customer row the temporary-login branch below is
            // not taken.
            bool IsVerifiledUser = true;
            if (xodtTable != null && xodtTable.Rows.Count > 0)
            {

                xiLoginObject.Email = StringUtils.objectToString(xodtTable.Rows[0]["Email"]);
                xiLoginObject.Gender = StringUtils.objectToString(xodtTable.Rows[0]["Gender"]);
                xiLoginObject.Mobile = StringUtils.objectToString(xodtTable.Rows[0]["Phone"]);
                IsVerifiledUser = StringUtils.ObjectToBool(xodtTable.Rows[0][CustomerBO.Column_IsVerified]);
            }
            if (xiLoginObject.LoginType == (int)CustomerLoginBO.LoginType.Normal)
            {
                //Temporary Login
                if (xiCustomerTypeID != (int)CustomerTypes.Token)
                {
                    xodtTable = null;
                    string[] columns = { CustomerLoginBO.Column_FirstTimeUpdate, CustomerLoginBO.Column_Pwd };
                    // Reads the first-time flag and stored password of the customer's login row.
                    CustomerLoginBO.selectEntities(conditionAssignCustomer, out xodtTable, columns);
                    if (xodtTable != null && xodtTable.Rows.Count > 0)
                    {
                        bool blnFirstTime = StringUtils.ObjectToBool(xodtTable.Rows[0][CustomerLoginBO.Column_FirstTimeUpdate]);
                        string xiPassword = StringUtils.objectToString(xodtTable.Rows[0][CustomerLoginBO.Column_Pwd]);
                        bool blnAssignTerminal = false;
                        // Unverified first-time non-token customers are handed to
                        // SendLoginMessageToClient with their stored password and
                        // COMMAND_TEMPLOGIN, and its result is returned. The remaining checks here
                        // are skipped for them.
                        if (blnFirstTime && !IsVerifiledUser)
                        {
                            blnAssignTerminal = SendLoginMessageToClient(xiloginId, xiPassword, xiCustomerTypeID, xiTerminalName, Communication.COMMAND_TEMPLOGIN, xiGuestLogoutTime, out xoErrorMessage);
                            return blnAssignTerminal;
                        }
                    }
                }
                // FirstTimeUpdate was set to false above, so normal logins always load guest rate
                // plans here.
                if (!xiLoginObject.FirstTimeUpdate)
                {
                    SerializeCCMError xiErroMessage = GetLoginDataSendToClient(xiLoginObject, (int)CustomerTypes.Guest);
                    if (xiErroMessage != null)
                    {
                        xoErrorMessage = xiErroMessage.ErrorMessage;
                        xiErroMessage = null;
                        return false;
                    }
                }
            }

            //Pending Session check then process goes further
            bool blnCheckOpenSession = false;
            // Checked with the object's CType, which is the caller's customer type.
            blnCheckOpenSession = TempSessionBO.GetLastSessionData(xiLoginObject, xiLoginObject.CType);
            if (blnCheckOpenSession)
            {
                xoErrorMessage = CCMResources.GetMessage("MSG_UserSessionPending");
                return false;
            }
            // Refused when the customer already has a session on another terminal.
            string countCondition = string.Format(CustomerLoginBO.conditionTerminalNameNotEqualTo, xiCustomerId, CDBUtils.convertTextToDBString(xiTerminalName));
            int recordCountAssignTerminal = TempSessionBO.getCount(countCondition);
            if (recordCountAssignTerminal > 0)
            {
                xoErrorMessage = CCMResources.GetMessage("MSG_AlredayLoginUser");
                return false;
            }
            bool xiStatus = false;
            CommunicationProcessing xiCommunication = CommunicationProcessing.GetObject();
            // Token customers without a ticket are logged in directly: the login message goes out
            // and the session is created on the server. Everyone else gets an assign-terminal
            // message and logs in from the client.
            if (xiCustomerTypeID == (int)CustomerTypes.Token && xiLoginObject.LoginType != (int)CustomerLoginBO.LoginType.Ticket)
            {
                xiLoginObject.Command = Communication.COMMAND_LOGIN;
                xiStatus = xiCommunication.SendAsynSerializeObjectToClient(xiLoginObject, xiTerminalName);
                if (xiStatus)
                {
                    // If creating the session reports false, the terminal is shown as Busy on the
                    // UI.
                    bool blnResult = TempSessionBO.CreateCustomerSesion(xiLoginObject.CustomerId, xiTerminalName, false, xiGuestLogoutTime);
                    if (!blnResult)
                        TerminalBO.ChangeTerminalStatusOnUI(xiTerminalName, TerminalBO.TerminalStatus.Busy, Communication.COMMAND_LOGIN, xiTerminalVersion);
                }
            }
            else
            {
                SerializeAssignTerminal xiAssignTerminalObject = new SerializeAssignTerminal();
                xiAssignTerminalObject.LoginId = xiloginId;
                xiAssignTerminalObject.CType = xiCustomerTypeID;
                xiAssignTerminalObject.TerminalName = xiTerminalName;
                xiAssignTerminalObject.Command = Communication.COMMAND_ASSIGNTERMINAL;
                xiStatus = xiCommunication.SendAsynSerializeObjectToClient(xiAssignTerminalObject, xiTerminalName);
                if (xiStatus)
                {
                    // After a successful send the terminal is shown as awaiting login.
                    TerminalBO.ChangeTerminalStatusOnUI(xiTerminalName, TerminalBO.TerminalStatus.AwaitingLogin, Communication.COMMAND_ASSIGNTERMINAL, xiTerminalVersion);
                }
            }
            return xiStatus;
        }

        /// <summary>
        /// This function is used to send user login to Client.
        /// </summary>
        /// <param name="xiCustomerId">Customer Id.</param>
        /// <param name="xiTerminalName">Terminal Name.</param>
        /// <param name="xoErrorMessage">Return Error if any.</param>
        public static bool SendUserLoginMessageToClient(int xiCustomerId, string xiTerminalName, string CCMComand, out string xoErrorMessage)
        {
            bool blnStatus = false;
            xoErrorMessage = string.Empty;
            string xoLoginId = string.Empty;
            // Looks up this customer's non-transferred session on this terminal only to enforce
            // the guest logout limit before the actual send.
            string xoConditon = string.Format(CustomerLoginBO.conditionTerminalNameANDCustomerId, CDBUtils.convertTextToDBString(xiTerminalName), xiCustomerId);
            DataTable xodtCustomerSession = null;
            CProcessingStatus xoStatus = TempSessionBO.selectEntities(xoConditon, out xodtCustomerSession, CustomerSessionBO.Column_CustomerSessionId);
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodtCustomerSession != null && xodtCustomerSession.Rows.Count > 0)
            {
                DataTable xodtCustomerSession2 = null;
                int xoSessionId = StringUtils.ObjectToInteger(xodtCustomerSession.Rows[0]["CustomerSessionId"]);
                // The same negative-session-id fallback as SendReLoginMessageToClient. A second
                // failure returns false with an empty error text.
                if (xoSessionId < 0)
                {
                    xoSessionId = PendingSessionBO.GetCustomerSessionIDOnCSPIssue(xiCustomerId);
                }
                if (xoSessionId < 0)
                    return false;
                string intervalCondition = string.Format(CustomerLoginBO.CustomerSessionCondition, xoSessionId);
                xoStatus = CustomerSessionBO.selectEntities(intervalCondition, out xodtCustomerSession2, CustomerSessionBO.Column_GuestLogoutTime);
                if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodtCustomerSession2 != null && xodtCustomerSession2.Rows.Count > 0)
                {
                    int customerLogoutTime = StringUtils.ObjectToInteger(xodtCustomerSession2.Rows[0][CustomerSessionBO.Column_GuestLogoutTime]);
                    if (customerLogoutTime > 0)
                    {
                        int totalSessionTime = TempSessionBO.GetTotalSessionTime(xiCustomerId);
                        // Refuses when the session time used has reached the guest logout limit. A
                        // limit of 0 or less skips the check.
                        if (customerLogoutTime - totalSessionTime <= 0)
                        {
                            xoErrorMessage = CCMResources.GetMessage("BGuestNotReLogin");
                            blnStatus = false;
                            xodtCustomerSession2 = null;
                            return blnStatus;
                        }
                    }
                }
                xodtCustomerSession2 = null;
            }
            // The send itself always passes 0 as guest logout time, whatever limit was found
            // above.
            return SendUserLoginMessageToClient(xiCustomerId, xiTerminalName, CCMComand, 0, out xoErrorMessage);
        }

        /// <summary>
        /// This function is used to send user login to Client.
        /// </summary>
        /// <param name="xiCustomerId">Customer Id.</param>
        /// <param name="xiTerminalName">Terminal Name.</param>
        ///  <param name="xiCommand">command.</param>
        /// <param name="xoErrorMessage">Return Error if any.</param>
        public static bool SendUserLoginMessageToClient(int xiCustomerId, string xiTerminalName, string xiCommand, int xiGuestLogoutTime, out string xoErrorMessage)
        {
            bool blnStatus = true;
            xoErrorMessage = string.Empty;
            string xoCustomerName = string.Empty;
            string xoEmail = string.Empty;
            string xoAddress = string.Empty;
            string xoGender = string.Empty;
            string xoMobile = string.Empty;

            string customerIdCondition = string.Format(CustomerLoginBO.CustomerIDCondition, xiCustomerId);
            DataTable xodtCustomer = null;
            bool isBlocked = false;
            // Customer details come from tCustomer. If no row is found the fields stay empty and
            // the send still goes ahead.
            CProcessingStatus xoStatus = CustomerBO.selectEntities(customerIdCondition, out xodtCustomer);
            if (xoStatus.ProcessingStatus == CProcessingStatus.Status.Success && xodtCustomer != null && xodtCustomer.Rows.Count > 0)
            {
                xoCustomerName = StringUtils.objectToString(xodtCustomer.Rows[0]["CustomerName"]);
                isBlocked = StringUtils.ObjectToBool(xodtCustomer.Rows[0]["IsBlockCustomer"]);
                xoEmail = StringUtils.objectToString(xodtCustomer.Rows[0]["Email"]);
                xoAddress = StringUtils.objectToString(xodtCustomer.Rows[0]["Address1"]);
                xoGender = StringUtils.objectToString(xodtCustomer.Rows[0]["Gender"]);
                xoMobile = StringUtils.objectToString(xodtCustomer.Rows[0]["Phone"]);
            }
            // Blocked customers get MSG_BlockUser and nothing is sent.
            if (isBlocked)
            {
                xoErrorMessage = CCMResources.GetMessage("MSG_BlockUser");

                blnStatus = false;
                return blnStatus;
            }

            SerializeCustomerLogin xiLoginObject = new SerializeCustomerLogin();
            xiLoginObject.CustomerName = xoCustomerName;
            xiLoginObject.CustomerId = xiCustomerId;
            xiLoginObject.LoginId = string.Empty;
            xiLoginObject.Pwd = string.Empty;
            xiLoginObject.Email = xoEmail;
            xiLoginObject.Address = xoAddress;
            // Always sent as a token login with empty LoginId and Pwd; the customer is identified
            // by CustomerId alone.
            xiLoginObject.CType = (int)CustomerTypes.Token;
            xiLoginObject.TerminalName = xiTerminalName;
            xiLoginObject.Command = xiCommand;
            xiLoginObject.GuestLogoutTime = xiGuestLogoutTime;
            // COMMAND_TEMPLOGIN marks the login as first-time, as in SendLoginMessageToClient.
            // Unlike there, guest plans below are loaded in either case.
            xiLoginObject.FirstTimeUpdate = (xiCommand == Communication.COMMAND_TEMPLOGIN) ? true : false;
            xiLoginObject.Status = (int)CustomerLoginMessageStatus.Success;
            xiLoginObject.ServerTime = StringUtils.ServerDateTimeToClientDateTime(DateTime.Now);
            xiLoginObject.NeedConfirmation = false;
            xiLoginObject.Gender = xoGender;
            xiLoginObject.Mobile = xoMobile;
            SerializeCCMError xiErroMessage = GetLoginDataSendToClient(xiLoginObject, (int)CustomerTypes.Guest);
            if (xiErroMessage != null)
            {
                xoErrorMessage = xiErroMessage.ErrorMessage;
                blnStatus = false;
                xiErroMessage = null;
                return blnStatus;
            }

            //Pending Session check then process goes further
            bool blnCheckOpenSession = false;
            // The pending-session check uses Token as the customer type.
            blnCheckOpenSession = TempSessionBO.GetLastSessionData(xiLoginObject, (int)CustomerTypes.Token);
            if (blnCheckOpenSession)
            {
                xoErrorMessage = CCMResources.GetMessage("BCustomerSessionPending");
                blnStatus = false;
                xiLoginObject = null;
                return blnStatus;
            }
            CommunicationProcessing xiCommunication = CommunicationProcessing.GetObject();
            blnStatus = xiCommunication.SendAsynSerializeObjectToClient(xiLoginObject, xiTerminalName, CommunicationProcessing.DefaultTimeout);
            return blnStatus;
        }
        #endregion

        /// <summary>
        ///     This function is used to create the customer async.
        /// </summary>
        /// <param name="xiObject">The object.</param>
        private static void AsyncCustomerCall(object xiObject)
        {
            // Serializes concurrent registrations: each call waits until the previous one has
            // finished its live-server call and local updates.
            lock (lockObject)
            {
                try
                {
                    // The ArrayList layout is fixed by the public overload: customer, login,
                    // picture flag, picture path, photo-ID flag, scanner path. Any other layout
                    // fails the casts, which is only logged.
                    var xiList = (System.Collections.ArrayList)xiObject;
                    var xiCustomerEntity = (CustomerEntity)xiList[0];
                    var xiCustomerLogin = (CustomerLoginEntity)xiList[1];

                    var pictureCaptureClicked = (bool)xiList[2];
                    var browsedPicturePath = (string)xiList[3];

                    var photoIDCaptureClicked = (bool)xiList[4];
                    var browsedScannerPath = (string)xiList[5];

                    var isPhotoCaptured = false;
                    // Any capture click or browsed path counts as a captured photo.
                    if (pictureCaptureClicked || !string.IsNullOrEmpty(browsedPicturePath) || photoIDCaptureClicked || !string.IsNullOrEmpty(browsedScannerPath))
                        isPhotoCaptured = true;

                    // Registration with the live server happens only when more than two fields
                    // were filled, a photo exists, or a login id was chosen. Otherwise the call
                    // does nothing.
                    if (CustomerBO.NumberOfFieldsAdded(xiCustomerEntity, xiCustomerLogin, isPhotoCaptured) > 2 || isPhotoCaptured
                        || !string.IsNullOrEmpty(xiCustomerLogin.LoginId))
                    {
                        int loginIdWithServer = 0;
                        string loginId;
                        bool isEmailSend;
                        CProcessingStatus xoStatus = CustomerBO.SaveDataToLiveServer(xiCustomerEntity, xiCustomerLogin,
                            isPhotoCaptured, out loginId, out isEmailSend);
                        // The live server's id comes back as text. Only a value that parses to
                        // above 0 counts as registered.
                        if (!string.IsNullOrEmpty(loginId))
                            loginIdWithServer = StringUtils.ObjectToInteger(loginId);
                        if (loginIdWithServer > 0)
                        {
                            string customerIdCondition = string.Format(CustomerLoginBO.CustomerIDCondition, xiCustomerEntity.CustomerId);
                            DataTable xodtResult = null;
                            CProcessingStatus xoStatusCustomerLogin = CustomerLoginBO.selectEntities(customerIdCondition, out xodtResult);
                            if (xoStatusCustomerLogin.ProcessingStatus == CProcessingStatus.Status.Success && xodtResult != null && xodtResult.Rows.Count > 0)
                            {
                                CustomerLoginEntity xiCustomerLoginEntity = new CustomerLoginEntity();
                                xoStatusCustomerLogin = CustomerLoginBO.createEntity(xodtResult.Rows[0], xiCustomerLoginEntity);
                                if (xoStatusCustomerLogin.ProcessingStatus == CProcessingStatus.Status.Success && xiCustomerLoginEntity != null)
                                {
                                    string[] xcCustomerLoginColumns = { CustomerLoginBO.Column_LiveCustomerID,CustomerLoginBO.Column_IsEmailSend };
                                    xiCustomerLoginEntity.LiveCustomerID = loginIdWithServer;
                                    xiCustomerLoginEntity.IsEmailSend = isEmailSend;
                                    // Stores the live id and whether the email was sent, updating
                                    // every login row of the customer.
                                    xoStatusCustomerLogin = CustomerLoginBO.update(xiCustomerLoginEntity, customerIdCondition, xcCustomerLoginColumns);
                                    // The sync row with ServiceRequstID 103 is queued when the
                                    // update succeeded and a photo exists, or whenever IDCardNo is
                                    // non-empty, regardless of the update result.
                                    if ((xoStatusCustomerLogin.ProcessingStatus == CProcessingStatus.Status.Success && isPhotoCaptured) || !string.IsNullOrEmpty(xiCustomerEntity.IDCardNo))
                                    {
                                        //add Photo ID getting item in syncobject.
                                        var xiSyncObject = new SystemObjectSync();
                                        xiSyncObject.Active = true;
                                        xiSyncObject.CreationDt = xiSyncObject.SumitDt = DateTime.Now;
                                        xiSyncObject.ServiceRequstID = 103;
                                        xiSyncObject.SystemObjectID = xiCustomerEntity.CustomerId.ToString();
                                        CProcessingStatus xoAdditionalStatus = SystemObjectSyncBO.insert(xiSyncObject);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a live id, a sync row with ServiceRequstID 110 and the
                            // customer id is queued instead.
                            var xiSyncObject = new SystemObjectSync();
                            xiSyncObject.Active = true;
                            xiSyncObject.CreationDt = xiSyncObject.SumitDt = DateTime.Now;
                            xiSyncObject.ServiceRequstID = 110;
                            xiSyncObject.SystemObjectID = xiCustomerEntity.CustomerId.ToString();
                            CProcessingStatus xoAdditionalStatus = SystemObjectSyncBO.insert(xiSyncObject);
                        }
                    }
                }
                catch (Exception xiEx)
                {
                    // Exceptions stop here, so none escapes the background thread, where an
                    // unhandled exception would end the process.
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, xiEx.Message, Log.LogType.FILE);
                }
            }// lock ends here.
        }

        /// <summary>
        /// This function is used to create the customer async.
        /// </summary>
        /// <param name="xiCustomer">Customer Entity.</param>
        /// <param name="xiLoginObject">Customer Login.</param>
        public static void AsyncCustomerCall(CustomerEntity xiCustomer, CustomerLoginEntity xiLoginObject, bool pictureCaptureClicked, string browsedPicturePath, bool photoIDCaptureClicked, string browsedScannerPath)
        {
            // Packs the arguments in the exact order the private worker unpacks them.
            System.Collections.ArrayList arrObj = new System.Collections.ArrayList(6);
            arrObj.Add(xiCustomer);
            arrObj.Add(xiLoginObject);
            arrObj.Add(pictureCaptureClicked);
            arrObj.Add(browsedPicturePath);
            arrObj.Add(photoIDCaptureClicked);
            arrObj.Add(browsedScannerPath);
            Thread xiThread = new Thread(new ParameterizedThreadStart(CustomerLoginBO.AsyncCustomerCall));
            // A background thread does not keep the process alive at shutdown. This method returns
            // before registration finishes and reports no result.
            xiThread.IsBackground = true;
            xiThread.Start(arrObj);
        }

        /// <summary>
        /// This function is used to update the registed user into the live server.
        /// </summary>
        /// <param name="xiCustomerName">Name of the customer.</param>
        /// <param name="xiLoginID">xiLoginID.</param>
        /// <param name="xiEmail">xiEmail.</param>
        /// <param name="xiLiveCustomerID">LiveCustomerId.</param>
        /// <param name="isEmailSend">True if email is send to updated customer otherwise false if not send.</param>
        /// <returns>True if updated into live server otherwise false</returns>
        public static bool UpdateRegistration(string xiCustomerName, string xiLoginID, string xiEmail, int xiLiveCustomerID, out bool isEmailSend)
        {
            CProcessingStatus xoStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            string resultMessage = null;
            isEmailSend = false;
            try
            {
                // Sends the customer together with this installation's identifiers from
                // ApplicationSettingBO. isEmailSend is whatever the service returned.
                xoStatus = UserDataDetailsService.UserRegistration(new UserRegistrationParmeter()
               {
                   CafeCode = ApplicationSettingBO.CafeCode,
                   CafeKey = ApplicationSettingBO.CafeKey,
                   CityID = ApplicationSettingBO.CityID,
                   CountryID = ApplicationSettingBO.CountryID,
                   PID = ApplicationSettingBO.PID,
                   ServerID = ApplicationSettingBO.ServerID,
                   CustomerName = xiCustomerName,
                   Email = xiEmail,
                   LiveCustomerID = xiLiveCustomerID,
                   LoginID = xiLoginID
               }, out resultMessage, out isEmailSend);
                // Only a successful call together with the reply "Success", compared ignoring
                // case, counts; anything else returns false.
                if (xoStatus.ProcessingStatus != CProcessingStatus.Status.Success || string.Compare(resultMessage, "Success", true) != 0)
                {
                    return false;
                }
            }
            catch (Exception xiException)
            {
                // Exceptions are logged to file and reported as false.
                xoStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, xiException.Message, Log.LogType.FILE);
                return false;
            }
            return true;
        }
    }
}
