using System;
using System.Data;
using System.Threading;

using GaldaRio;
using GaldaRio.DataType;
using CCMDAL;
using CCMEntities;
using CCMService.UserData;
using CCMService.ValueTypeClasses;
using Zalrodex.Business.C2R;

namespace CCMBusiness
{
    /// <summary>
    /// Customers of the cafe (tCustomer with their logins in tCustomerLogin) over CustomerDAL;
    /// what the small edition's MCustomerBO already does is taken from it.
    /// </summary>
    public static class CustomerBO
    {
        public const string TableName = MCustomerBO.TableName;
        public const string Column_CustomerId = MCustomerBO.Column_CustomerId;
        public const string Column_Email = MCustomerBO.Column_Email;
        public const string Column_Gender = MCustomerBO.Column_Gender;
        public const string Column_Phone = MCustomerBO.Column_Mobile;
        public const string Column_IsVerified = "IsVerified";

        private const int CUSTOMERTYPE_WALKIN = 3;
        private const int SYNC_UPDATECUSTOMER = 101;
        private const int SYNC_UPDATECUSTOMERPHOTO = 103;

        private const string QUERY_CUSTOMERSCREEN = "SELECT tCustomer.CustomerId, tCustomer.CustomerName, tCustomerLogin.UserId, tCustomerLogin.SubmitDt, tCustomer.Phone, tCustomer.Email, " +
            "tCustomer.Gender, tCustomer.IsBlockCustomer, tCustomer.IsVerified, tCustomer.CustomerTypeId, tMCustomerType.CustomerType, tCredit.CreditAmount " +
            "FROM ((tCustomer LEFT JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) LEFT JOIN tMCustomerType ON tCustomer.CustomerTypeId = tMCustomerType.CustomerTypeId) " +
            "LEFT JOIN (SELECT CustomerId, CreditAmount FROM tCredit WHERE IsActive = True) AS tCredit ON tCustomer.CustomerId = tCredit.CustomerId " +
            "WHERE tCustomer.Active = True ORDER BY tCustomer.CustomerName";
        private const string QUERY_CUSTOMERLIST = "SELECT tCustomer.CustomerId, tCustomer.CustomerName FROM tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId WHERE ";
        private const string QUERY_PREPAIDMEMBERLIST = "SELECT tc.CustomerId, tc.CustomerName, tcp.CustomerRatePlanId, tcp.PlanName, tcp.Price AS AmountPaid, tcp.SubmitDt, tcp.DateOfExpiry, " +
            "tcp.DateOfExpiry AS ValidityDate, tcp.ExpiryDays, tcp.MinuteCarryForward AS CarryForwardTime, tcp.TotalMinuteGranted AS TotalTime, tcp.TotalMinutesConsumed " +
            "FROM (tCustomer AS tc INNER JOIN tCustomerPlan AS tcp ON tc.CustomerId = tcp.CustomerId) LEFT JOIN tMMemberRatePlan AS mrp ON tcp.MemberRatePlanId = mrp.MemberRatePlanId WHERE ";
        private const string QUERY_PREPAIDMEMBERHISTORY = "SELECT cs.CustomerSessionId, cs.FromDt, cs.ToDt, rp.Minutes, cp.PlanName, cp.TotalMinuteGranted, cp.TotalMinutesConsumed, cp.DateOfExpiry " +
            "FROM ((SELECT * FROM tCustomerSession WHERE {0}) AS cs INNER JOIN tCustomerSessionRatePlan AS rp ON cs.CustomerSessionId = rp.CustomerSessionId) " +
            "LEFT JOIN tCustomerPlan AS cp ON rp.CustomerPlanRateId = cp.CustomerRatePlanId WHERE DateValue(cs.FromDt) BETWEEN {1} AND {2} ORDER BY cs.FromDt";

        /// <summary>
        /// Kinds of customer as the screens show them. The numbers 1-3 are the ids of tMCustomerType; names for the
        /// same kind stand for the same number. 1, the registered user: a non-member whom Customers may convert to a
        /// member, the kind a member without a plan is sent as (NonMembership), a registered customer imported from the
        /// live server (Business), and on the terminal screen one without a plan (Regular, REDIALLERLOGIN). 2, the member
        /// (on the terminal screen one on a plan: RateOrPackage, MERCHANTADMIN). 3, the user whom the server, a walk-in or
        /// a ticket made: Customers offers to register it and may always assign it a terminal, as the customer form does
        /// with the type 3 it gives new customers and with TEMPORARY (WEALTHY, that form's kind before one is set); a
        /// customer of the live server still to be registered (Sole_Trader); on the terminal screen a walk-in (Prospect,
        /// SYSTEMADMIN, ANONYMOUS). AddSale's member rules name the member Monthly.
        /// </summary>
        public enum CustomerType
        {
            None = 0, NONE = None,
            RegisteredUser = 1, NonMember = RegisteredUser, NonMembership = RegisteredUser, Business = RegisteredUser,
            REGISTERED = RegisteredUser, Regular = RegisteredUser, REDIALLERLOGIN = RegisteredUser,
            Member = 2, MEMBER = Member, RateOrPackage = Member, MERCHANTADMIN = Member,
            RegisterUser = 3, Walkin = RegisterUser, TEMPORARY = RegisterUser, WEALTHY = RegisterUser, Sole_Trader = RegisterUser,
            Prospect = RegisterUser, ANONYMOUS = RegisterUser, SYSTEMADMIN = RegisterUser,
            Monthly = Member,
            GENERALCUSTOMER = None
        }

        public delegate void LocalSearchCompletedDelegate(CProcessingStatus xiProcessingStatusObject, DataTable xiDataTableObject);
        public delegate void OnlineSearchCompletedDelegate(CProcessingStatus xiProcessingStatusObject, bool xiServerStatus, DataTable xiDataTableObject);
        public delegate void ServerDisconnectedHandler(string xiTerminalName, string xiMessage);

        public static event LocalSearchCompletedDelegate LocalSearchCompleted;
        public static event OnlineSearchCompletedDelegate OnlineSearchCompleted;

        /// <summary>
        /// A message for the event log of the main screen.
        /// </summary>
        public static event ServerDisconnectedHandler CLINCKServerDisconnected;

        #region Insert, update, delete
        public static CProcessingStatus insert(CustomerEntity xiCustomer)
        {
            return CustomerDAL.insert(xiCustomer);
        }

        /// <summary>
        /// Writes every field of the customer with that CustomerId.
        /// </summary>
        public static CProcessingStatus update(CustomerEntity xiCustomer)
        {
            return update(xiCustomer, string.Format("{0} = {1}", Column_CustomerId, xiCustomer.CustomerId));
        }

        public static CProcessingStatus update(CustomerEntity xiCustomer, string xiCondition, params string[] xiColumnsToUpdate)
        {
            return CustomerDAL.update(xiCustomer, xiCondition, xiColumnsToUpdate);
        }

        public static CProcessingStatus delete(string xiCondition)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                BOCommand.Execute(string.Format("DELETE FROM {0} WHERE {1}", TableName, xiCondition));
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }
        #endregion

        #region Select
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            return BOStatus.Select(TableName, xiCondition, out xodtResult, xiColumnNames);
        }

        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult, params string[] xiColumnNames)
        {
            DataTable table;
            CProcessingStatus status = selectEntities(xiCondition, out table, xiColumnNames);
            xodsResult = null;
            if (table != null)
            {
                xodsResult = new DataSet();
                xodsResult.Tables.Add(table);
            }
            return status;
        }

        public static CProcessingStatus selectEntity(int xiCustomerId, CustomerEntity xoCustomer)
        {
            return MCustomerBO.selectEntity(xiCustomerId, xoCustomer);
        }

        public static void selectEntity(string xiCondition, CustomerEntity xoCustomer)
        {
            DataSet result;
            CustomerDAL.selectEntities(xiCondition, out result);
            if (result != null)
            {
                createEntity(result, xoCustomer);
            }
        }

        /// <summary>
        /// Fills the customer from the first row of the set.
        /// </summary>
        public static void createEntity(DataSet xidsResult, CustomerEntity xoCustomer)
        {
            CustomerDAL.createEntity(xidsResult, xoCustomer);
        }

        public static int getCount(string xiCondition)
        {
            try
            {
                return BOCommand.Count(TableName, xiCondition);
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName);
                return 0;
            }
        }
        #endregion

        #region Lists and reports
        /// <summary>
        /// The active customers of the customer screen with their login, type and open credit.
        /// </summary>
        public static CProcessingStatus GetCustomerList(ref DataTable xoCustomers)
        {
            return Report(QUERY_CUSTOMERSCREEN, out xoCustomers);
        }

        /// <summary>
        /// CustomerId and CustomerName for a condition on tCustomer/tCustomerLogin, after a first "select" row
        /// (no CustomerId): the customer drop-downs take index 0 as no customer chosen.
        /// </summary>
        public static void GetCustomerListForDropDown(string xiCondition, out DataTable xodtResult)
        {
            GetCustomerDetailForComboBox(xiCondition, out xodtResult);
            if (xodtResult != null)
            {
                DataRow selectRow = xodtResult.NewRow();
                selectRow["CustomerName"] = CCMResources.GetMessage(ResourceConstant.ML_SelectDropDown);
                xodtResult.Rows.InsertAt(selectRow, 0);
            }
        }

        public static CProcessingStatus GetCustomerDetailForComboBox(string xiCondition, out DataTable xodtResult)
        {
            return Report(QUERY_CUSTOMERLIST + xiCondition, out xodtResult);
        }

        public static void GetFilterCustomerDataForReport(string xiCondition, out DataTable xodtResult)
        {
            MCustomerBO.GetFilterCustomerDataForReport(xiCondition, out xodtResult);
        }

        /// <summary>
        /// Packages bought, for a condition on tc (tCustomer), tcp (tCustomerPlan) and mrp
        /// (tMMemberRatePlan).
        /// </summary>
        public static void GetPrePaidMemberListDataReport(string xiCondition, out DataTable xodtResult)
        {
            Report(QUERY_PREPAIDMEMBERLIST + xiCondition, out xodtResult);
        }

        /// <summary>
        /// Sessions spent on packages: the condition on tCustomerSession, then the first and the
        /// last day as date literals.
        /// </summary>
        public static void GetPrePaidMemberHistoryDataReport(out DataTable xodtResult, params string[] xiConditions)
        {
            Report(string.Format(QUERY_PREPAIDMEMBERHISTORY, xiConditions[0], xiConditions[1], xiConditions[2]), out xodtResult);
        }

        private static CProcessingStatus Report(string xiQuery, out DataTable xodtResult)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            xodtResult = null;
            try
            {
                xodtResult = BOCommand.Select(xiQuery);
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        public static object FillDropDownForIDCardType()
        {
            return MCustomerBO.FillDropDownForIDCardType();
        }

        /// <summary>
        /// The text of the kind of customer in the language resources (registered user, member, user); no text for
        /// other kinds (None, GENERALCUSTOMER: no customer).
        /// </summary>
        public static string GetCustomerType(CustomerType xiCustomerType)
        {
            switch (xiCustomerType)
            {
                case CustomerType.RegisteredUser:
                    return CCMResources.GetMessage(ResourceConstant.MS_RegisteredUser);
                case CustomerType.Member:
                    return CCMResources.GetMessage(ResourceConstant.MS_Member);
                case CustomerType.RegisterUser:
                    return CCMResources.GetMessage(ResourceConstant.MS_User);
            }
            return string.Empty;
        }

        /// <summary>
        /// The name of the kind of customer.
        /// </summary>
        public static string GetCustomerType(int xiCustomerType, bool xiCustomerTypeStatus)
        {
            return GetCustomerType((CustomerType)xiCustomerType);
        }
        #endregion

        #region Search
        /// <summary>
        /// Searches the local customers on a worker thread and raises LocalSearchCompleted.
        /// </summary>
        public static void LocalSearchCustomersAsyn(CustomerEntity xiCustomer)
        {
            new Thread(delegate()
            {
                // The customers screen gives its login text as both the login id and the e-mail, and a customer is found by
                // either: the search runs with the login id, then with the e-mail (the other criteria in both; the search
                // writes the values over), and the customers found only by the e-mail are added.
                SearchItemEntity[] items = (SearchItemEntity[])xiCustomer.SearchItemCollection.ToArray(typeof(SearchItemEntity));
                string[] values = Array.ConvertAll(items, item => item.Value);
                int email = Array.FindIndex(items, item => item.ColumnName == "Email"), login = Array.FindIndex(items, item => item.ColumnName == "UserId");
                bool either = email >= 0 && login >= 0 && !string.IsNullOrEmpty(values[email]);
                if (either)
                    items[email].Value = null;
                DataTable result, byEmail;
                CProcessingStatus status = MCustomerBO.SearchCustomers(xiCustomer, out result);
                if (either && result != null)
                {
                    for (int i = 0; i < items.Length; i++)
                        items[i].Value = i == login ? null : values[i];
                    MCustomerBO.SearchCustomers(xiCustomer, out byEmail);
                    foreach (DataRow row in byEmail == null ? new DataRow[0] : byEmail.Select())
                        if (result.Select("CustomerId = " + row["CustomerId"]).Length == 0)
                            result.ImportRow(row);
                }
                LocalSearchCompletedDelegate handler = LocalSearchCompleted;
                // Each search answers the screens that asked for it once, as MCustomerBO does: ViewCustomers subscribes on every Find.
                LocalSearchCompleted = null;
                if (handler != null)
                {
                    handler(status, result);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Searches the customers held on the live server on a worker thread and raises OnlineSearchCompleted
        /// once, with the server status false when the live server did not answer. The out values stay empty:
        /// the result comes with the event.
        /// </summary>
        public static void OnlineSearchCustomerAsync(string xiLoginId, string xiEmail, string xiContactNo, string xiCustomerName, out DataTable xodtResult, out bool xoServerStatus)
        {
            xodtResult = null;
            xoServerStatus = false;
            new Thread(delegate()
            {
                DataTable result;
                string answer;
                CProcessingStatus status = UserDataDetailsService.SearchCustomer(LiveIdentity(), xiLoginId, xiEmail, xiContactNo, xiCustomerName, out result, out answer);
                OnlineSearchCompletedDelegate handler = OnlineSearchCompleted;
                OnlineSearchCompleted = null;
                if (handler != null)
                {
                    handler(status, status.ProcessingStatus == CProcessingStatus.Status.Success, result);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Asks the live server whether this cafe may search its customers: Ok with the message "Block" when it
        /// may not, an error with no message when the live server does not answer.
        /// </summary>
        public static CProcessingStatus BlockOnlineCustomerSearch(out string xoMessage)
        {
            string answer;
            CProcessingStatus status = UserDataDetailsService.BlockOnlineCustomerSearch(LiveIdentity(), out answer);
            xoMessage = status.ProcessingStatus == CProcessingStatus.Status.Success ? answer : string.Empty;
            return status;
        }

        /// <summary>
        /// The details and login of one customer of the live server by its live id; the server status is false
        /// when the live server did not answer.
        /// </summary>
        public static void GetCustomerDetailsOnline(int xiCustomerId, out DataTable xodtResult, out bool xoServerStatus)
        {
            string answer;
            CProcessingStatus status = UserDataDetailsService.GetCustomerDetails(LiveIdentity(), xiCustomerId, out xodtResult, out answer);
            xoServerStatus = status.ProcessingStatus == CProcessingStatus.Status.Success;
        }

        private static CommonParameter LiveIdentity()
        {
            return new CommonParameter { CafeCode = ApplicationSettingBO.CafeCode, CafeKey = ApplicationSettingBO.CafeKey, PID = ApplicationSettingBO.PID,
                                         ServerID = ApplicationSettingBO.ServerID, CityID = ApplicationSettingBO.CityID };
        }
        #endregion

        #region Creation and live server
        /// <summary>
        /// A walk-in customer of that name with a login (named after the customer and its id)
        /// made for a token login.
        /// </summary>
        public static bool CreateCustomer(string xiCustomerName, out CustomerLoginEntity xoCustomerLogin)
        {
            CreateCustomer(xiCustomerName, CustomerLoginBO.LoginType.Token, out xoCustomerLogin);
            return xoCustomerLogin != null && xoCustomerLogin.CustomerId > 0;
        }

        public static void CreateCustomer(string xiCustomerName, CustomerLoginBO.LoginType xiLoginType, out CustomerLoginEntity xoCustomerLogin)
        {
            xoCustomerLogin = null;
            CustomerEntity customer = new CustomerEntity();
            customer.CustomerName = xiCustomerName;
            customer.CustomerTypeId = CUSTOMERTYPE_WALKIN;
            customer.CustomerTypeStatus = true;
            customer.Active = true;
            if (insert(customer).ProcessingStatus != CProcessingStatus.Status.Success || customer.CustomerId <= 0)
            {
                return;
            }
            CustomerLoginEntity login = new CustomerLoginEntity();
            login.CustomerId = customer.CustomerId;
            login.LoginId = string.Format("{0}{1}", (xiCustomerName ?? string.Empty).Replace(" ", string.Empty), customer.CustomerId);
            login.Pwd = string.Empty;
            login.LoginType = (int)xiLoginType;
            login.Active = true;
            login.FirstTimeUpdate = false;
            login.SubmitDt = DateTime.Now;
            login.UpdateDatetime = DateTime.Now;
            if (CustomerLoginBO.insert(login).ProcessingStatus == CProcessingStatus.Status.Success)
            {
                xoCustomerLogin = login;
            }
        }

        /// <summary>
        /// How many of the customer's optional details are filled.
        /// </summary>
        public static int NumberOfFieldsAdded(CustomerEntity xiCustomer, CustomerLoginEntity xiCustomerLogin, bool xiIsPhotoCaptured)
        {
            int count = 0;
            foreach (string value in new[] { xiCustomer.Address1, xiCustomer.MobileNo, xiCustomer.Email, xiCustomer.Gender, xiCustomer.IDCardNo, xiCustomer.OtherInformation, xiCustomerLogin.SecretAnswer })
            {
                count += string.IsNullOrEmpty(value) ? 0 : 1;
            }
            count += xiCustomer.DOB > DateTime.MinValue ? 1 : 0;
            count += xiIsPhotoCaptured ? 1 : 0;
            return count;
        }

        /// <summary>
        /// Registers the customer on the live server; the login id it gives is returned, and the
        /// server mails the customer when there is an address.
        /// </summary>
        public static CProcessingStatus SaveDataToLiveServer(CustomerEntity xiCustomer, CustomerLoginEntity xiCustomerLogin, bool xiIsPhotoCaptured, out string xoCustomerLoginId, out bool xoIsEmailSend)
        {
            CProcessingStatus status = MCustomerBO.SaveDataToLiveServer(xiCustomer, xiCustomerLogin, out xoCustomerLoginId);
            xoIsEmailSend = status.ProcessingStatus == CProcessingStatus.Status.Success && !string.IsNullOrEmpty(xiCustomer.Email);
            return status;
        }

        /// <summary>
        /// Queues the customer's details (and photos) for the live server.
        /// </summary>
        public static void AddToSync(int xiCustomerId, bool xiCustomerTypeStatus, string xiPhotoPath, bool xiIsAddCustomerKeyDetailTask, bool xiIsAllPhotoUpdate)
        {
            if (xiIsAddCustomerKeyDetailTask)
            {
                QueueSync(xiCustomerId, SYNC_UPDATECUSTOMER);
            }
            if (xiIsAllPhotoUpdate)
            {
                QueueSync(xiCustomerId, SYNC_UPDATECUSTOMERPHOTO);
            }
        }

        private static void QueueSync(int xiCustomerId, int xiServiceRequestId)
        {
            SystemObjectSyncBO.insert(new SystemObjectSync { Active = true, CreationDt = DateTime.Now, SumitDt = DateTime.Now, ServiceRequstID = xiServiceRequestId, SystemObjectID = xiCustomerId.ToString() });
        }
        #endregion

        #region Event log
        public static bool IsHandleRegistered()
        {
            return CLINCKServerDisconnected != null;
        }

        public static void ShowMessageInCCMEventLog(string xiTerminalName, string xiMessage)
        {
            ServerDisconnectedHandler handler = CLINCKServerDisconnected;
            if (handler != null)
            {
                handler(xiTerminalName, xiMessage);
            }
        }
        #endregion
    }
}
