/*
 * Business layer for invoices, where most methods pass conditions, entities and output tables
 * straight through to InvoiceDAL. GetUniqueKey works out the next invoice number from the last
 * stored record and keeps it in the static UniqueInvoiceNum. CreateInventoryObject builds an
 * add-sale SerializeInventory message from the customer's product total and login id. The two
 * SendAddSale methods hand that message to CommunicationProcessing, one asynchronously and one
 * synchronously. GenerateInvoiceForPaidCreditAmount chains a credit lookup, an invoice insert, a
 * detail insert and a credit status update, and each later step runs only when the earlier one
 * passed.
 */
using System;
using GaldaRio.Data;
using System.Data;

using GaldaRio;
using CCMEntities;
using CCMDAL;
using Zalrodex.Business.C2R;
using GaldaRio.DataType;
using System.Reflection;
using CCMCommunication.SerializeClass;
using System.Windows.Forms;
using CCMCommunication;

namespace CCMBusiness
{
    public static class InvoiceBO
    {
        public const string TableName = "tInvoice";

        #region Public Variable
        /// <summary>
        /// Holds the number most recently computed by GetUniqueKey. When the DAL lookup does not
        /// pass, GetUniqueKey returns this value unchanged, so it repeats the previous number, or 0
        /// if none has been computed yet.
        /// </summary>
        public static int UniqueInvoiceNum = 0;
        #endregion

        #region NamesOfColumns
        /// <summary>
        /// Column name strings for tInvoice, usable as entries in the params column arrays taken by
        /// update and selectEntities.
        /// </summary>
        public const string Column_InvoiceId = "InvoiceId";
        public const string Column_InvoiceDate = "InvoiceDate";
        public const string Column_CustomerId = "CustomerId";
        public const string Column_TotalAmount = "TotalAmount";
        public const string Column_InvoiceNumber = "InvoiceNumber";
        public const string Column_CustomerName = "CustomerName";
        public const string Column_CustomerAddress = "CustomerAddress";
        public const string Column_AdjustmentAmount = "AdjustmentAmount";
        public const string Column_AdjustmentNote = "AdjustmentNote";
        public const string Column_PreviousBalance = "PreviousBalance";
        public const string Column_InUId = "InUId";
        public const string Column_OutUId = "OutUId";
        public const string Column_InvoiceComplete = "InvoiceComplete";
        public const string Column_Extra1 = "Extra1";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";
        public const string Column_OtherProductPrice = "OtherProductPrice";
        #endregion

        #region Subscription Detail
        /// <summary>
        /// Prefix for the description of a credit recharge detail row; the credit amount as
        /// formatted by StringUtils.DoubleToString is appended directly after it.
        /// </summary>
        public const string strCreditRs = "Credit=Rs.";
        #endregion

        #region CondtionsString
        /// <summary>
        /// Filter templates filled by string.Format. Customer and credit ids are substituted as
        /// numbers, while a terminal name is first passed through CDBUtils.convertTextToDBString.
        /// </summary>
        private const string CONDTION_TINVOICE_CUSTOMERID = "tInvoice.CustomerId = {0}";
        private const string CONDTION_TERMINALNAME = "tCustomerSessionTerminal.TerminalName = {0}";
        private const string APPEND_AND = " AND ";
        private const string CONDTION_CUSTOMERID = "CustomerId = {0}";
        /// <summary>
        /// Matches only active credit records with the given id.
        /// </summary>
        private const string CONDTION_CREDITID = "CreditId = {0} AND IsActive =true";
        #endregion

        #region PublicMethods
        /// <summary>
        /// Inserts the Invoice
        /// </summary>
        /// <param name="xiInvoice">InvoiceEntity object to be inserted</param>
        /// <returns>CProcesstingStatus object stating the status of the operation</returns>
        public static CProcessingStatus insert(InvoiceEntity xiInvoice)
        {
            // GenerateInvoiceForPaidCreditAmount reads InvoiceId back from the entity after this
            // call to link its detail row.
            return InvoiceDAL.Insert(xiInvoice);
        }

        /// <summary>
        /// Update the Invoice
        /// </summary>
        /// <param name="xiInvoice">InvoiceEntity object which contains Invoice data</param>
        /// <param name="xiCondition">Condition</param>
        /// <param name="xiColumnsToUpdate">Object</param>
        /// <returns>CProcesstingStatus object stating the status of the operation</returns>
        public static CProcessingStatus update(InvoiceEntity xiInvoice, string xiCondition, params string[] xiColumnsToUpdate)
        {
            // The condition string and the column list reach the DAL unchanged; an empty params
            // array is passed on as given.
            return InvoiceDAL.Update(xiInvoice, xiCondition, xiColumnsToUpdate);
        }

        /// <summary>
        /// Get the count of Invoices
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>Count of Invoices</returns>
        public static int getCount(string xiCondition)
        {
            return InvoiceDAL.GetCount(xiCondition);
        }

        /// <summary>
        /// Get Invoce Number
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>Invoice Number</returns>
        public static string GetInvoiceNumber(string xiCondition)
        {
            return InvoiceDAL.GetInvoiceNumber(xiCondition);
        }

        /// <summary>
        /// Return Invoice Id
        /// </summary>
        /// <param name="CustomerID">CustomerID</param>
        /// <returns>InvoiceId</returns>
        public static double GetInvoiceID(int CustomerID)
        {
            // Returns the id as a double, exactly as InvoiceDAL provides it.
            return InvoiceDAL.GetInvoiceID(CustomerID);
        }

        /// <summary>
        /// Selects Invoice
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <param name="xidtResult">DataTable</param>
        /// <param name="xiColumnNames">Object</param>
        /// <returns>CProcesstingStatus object stating the status of the operation</returns>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            return InvoiceDAL.SelectEntities(xiCondition, out xidtResult, xiColumnNames);
        }

        /// <summary>
        /// Selectes Customers who are availing discount
        /// </summary>
        /// <param name="oAdjustmentTable">DataTable</param>
        /// <returns>CProcesstingStatus object stating the status of the operation</returns>
        public static CProcessingStatus GetCustomersHavingDiscount(out DataTable oAdjustmentTable)
        {
            return InvoiceDAL.GetCustomersHavingDiscount(out oAdjustmentTable);
        }

        /// <summary>
        /// Get Unique Key from the database
        /// </summary>
        /// <returns>the Vlaue of the key</returns>
        public static string GetUniqueKey()
        {
            int xiValueInInt = 0;
            string xoInvoiceNum;
            // xoInvoiceNum receives the invoice number of the last stored record, and the returned
            // status decides whether UniqueInvoiceNum is recomputed at all.
            CProcessingStatus xoProcessingStatus = InvoiceDAL.GetLastInvoiceRecord(out xoInvoiceNum);
            if (xoProcessingStatus.ProcessingStatus == CProcessingStatus.Status.DBOperationPassed)
            {
                if (!string.IsNullOrEmpty(xoInvoiceNum))
                {
                    // For example, a last invoice number of "41" converts to 41, giving
                    // UniqueInvoiceNum 42.
                    xiValueInInt = StringUtils.StringToInteger(xoInvoiceNum);
                    UniqueInvoiceNum = xiValueInInt + 1;
                }
                else
                {
                    // With no previous invoice, numbering starts at 1.
                    UniqueInvoiceNum = xiValueInInt + 1;
                }
            }

            // The number is returned as decimal text; on a failed lookup this is the stale static
            // value.
            return UniqueInvoiceNum.ToString();
        }

        /// <summary>
        /// Get Data for Adjustment Report
        /// </summary>
        /// <param name="CustomerID">Customer ID</param>
        /// <param name="EmployeeID">Employee ID</param>
        /// <param name="FromDate">From Date</param>
        /// <param name="ToDate">To Date</param>
        /// <param name="oAdjustmentTable">DataTable</param>
        /// <returns>CProcesstingStatus object stating the status of the operation</returns>
        public static CProcessingStatus GetDataForAdjustmentReport(string CustomerID, string EmployeeID, string FromDate, string ToDate, out DataTable oAdjustmentTable)
        {
            return InvoiceDAL.GetDataForAdjustmentReport(CustomerID, EmployeeID, FromDate, ToDate, out oAdjustmentTable);
        }

        /// <summary>
        ///  To get the InvoiceDetail information of a customer
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <param name="xoDataTableObject">DataTable</param>
        /// <returns>CProcesstingStatus object stating the status of the operation</returns>
        public static CProcessingStatus GetInvoiceDetails(string xiCondition, out DataTable xoDataTableObject)
        {
            return InvoiceDAL.GetInvoiceDetails(xiCondition, out xoDataTableObject);
        }

        /// <summary>
        /// Create Inventory Object
        /// </summary>
        /// <param name="xiCustomerId">CustomerID</param>
        /// <param name="xiTerminalName">TerminalName</param>
        /// <returns>Inventory Object</returns>
        public static SerializeInventory CreateInventoryObject(int xiCustomerId, string xiTerminalName)
        {
            SerializeInventory xiInventoryObj = new SerializeInventory();
            xiInventoryObj.CustomerId = xiCustomerId;
            // Marks the message as an add-sale command for the receiving terminal.
            xiInventoryObj.Command = SerializeInventory.ADDSALE;
            // The total counts only the customer's product rows that are not tied to a session, as
            // summed by GetTotalProduceServiceAmount.
            xiInventoryObj.TotalProductAmount = GetTotalProduceServiceAmount(xiCustomerId);

            // For customer 7 this produces the filter "CustomerId = 7".
            string _strCustomerCondition = string.Format(CONDTION_CUSTOMERID, xiCustomerId);
            DataTable xoCustomerLogin = null;
            CProcessingStatus xoProcessingStatus = CustomerLoginBO.selectEntities(_strCustomerCondition, out xoCustomerLogin, CustomerLoginEntity.Column_CustomerLoginId);
            // If the lookup fails or finds no row, LoginId stays at the SerializeInventory
            // default.
            if (xoProcessingStatus.ProcessingStatus == CProcessingStatus.Status.DBOperationPassed && xoCustomerLogin != null && xoCustomerLogin.Rows.Count > 0)
            {
                // Only the first matching login row is used.
                xiInventoryObj.LoginId = StringUtils.objectToString(xoCustomerLogin.Rows[0][CustomerLoginEntity.Column_CustomerLoginId]);
            }
            return xiInventoryObj;
        }

        /// <summary>
        /// Send Add Sale to Client
        /// </summary>
        /// <param name="xiCustomerId">CustomerID</param>
        /// <param name="xiTerminalName">TerminalName</param>
        /// <returns>True or False</returns>
        public static bool SendAddSaleToClient(int xiCustomerId, string xiTerminalName)
        {
            SerializeInventory xiInventoryObj = CreateInventoryObject(xiCustomerId, xiTerminalName);
            CommunicationProcessing xoCommunicationProcessingObj = CommunicationProcessing.GetObject();
            // The returned flag is whatever SendAsynSerializeObjectToClient reports to this
            // method; delivery itself runs asynchronously.
            bool xoSuccessfullyProcessed = xoCommunicationProcessingObj.SendAsynSerializeObjectToClient(xiInventoryObj, xiTerminalName);
            return xoSuccessfullyProcessed;
        }

        /// <summary>
        /// Get Total Produce Service Amount
        /// </summary>
        /// <param name="xiCustomerId">CustomerID</param>
        /// <returns>Total Produce cost</returns>
        public static double GetTotalProduceServiceAmount(int xiCustomerId)
        {
            double xoTotalAmount = 0.0;
            try
            {
                // Each returned row carries CustomerSessionId, Quanity and Price, and those exact
                // column names are read below.
                DataTable xoDataTableCustomer = InvoiceDAL.GetProduceServices(xiCustomerId);
                if (xoDataTableCustomer != null)
                {
                    int quantity;
                    double amount;
                    foreach (DataRow xoDataRow in xoDataTableCustomer.Rows)
                    {
                        // Only rows whose CustomerSessionId converts to the int.MinValue sentinel
                        // are summed; rows with a readable session id are skipped.
                        if (StringUtils.ObjectToInteger(xoDataRow["CustomerSessionId"]) == int.MinValue)
                        {
                            quantity = StringUtils.ObjectToInteger(xoDataRow["Quanity"]);
                            amount = StringUtils.ObjectToDouble(xoDataRow["Price"]);

                            // A quantity or price that converts to its MinValue sentinel
                            // contributes 0. For example, rows (qty 2, price 10.5) and (qty
                            // sentinel, price 4) give a total of 21 + 0 = 21.
                            if (quantity == int.MinValue || amount == double.MinValue)
                                amount = 0.0;
                            else
                                amount = amount * quantity;

                            xoTotalAmount += amount;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. The caller receives the total accumulated
                // before the exception, which is 0.0 if it happened before the loop.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return xoTotalAmount;
        }

        /// <summary>
        /// Send Add Sale to Client
        /// </summary>
        /// <param name="xiCustomerId">CustomerID</param>
        /// <param name="xiTerminalName">TerminalName</param> 
        public static void SendSyncAddSaleToClient(int xiCustomerId, string xiTerminalName)
        {
            SerializeInventory xiInventoryObj = CreateInventoryObject(xiCustomerId, xiTerminalName);
            CommunicationProcessing xoCommunicationProcessingObj = CommunicationProcessing.GetObject();
            // Blocking counterpart of SendAddSaleToClient that gives the caller no success result.
            xoCommunicationProcessingObj.SendSerializeObjectToClient(xiInventoryObj, xiTerminalName);
        }

        /// <summary>
        /// Get Pending Invoices
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetPendingInvoices()
        {
            // A null condition asks the DAL for pending invoices with no filter.
            return InvoiceDAL.GetPendingInvoices(null);
        }

        /// <summary>
        /// Get Pending Invoice based on CustomerId and TerminalName
        /// </summary>
        /// <param name="xiCustomerId">CustomerId</param>
        /// <param name="xiTerminalName">TerminalName</param>
        /// <returns>DataTable</returns>
        public static DataTable GetPendingInvoice(int xiCustomerId, string xiTerminalName)
        {
            // Builds a filter from whichever inputs are set. For example, customer 5 and terminal
            // "T1" give "tInvoice.CustomerId = 5 AND tCustomerSessionTerminal.TerminalName = "
            // followed by the converted name. With neither set, an empty string is passed to the
            // DAL rather than null.
            string _strCondition = string.Empty;
            if (xiCustomerId > 0)
                _strCondition = string.Format(CONDTION_TINVOICE_CUSTOMERID, xiCustomerId);
            if (xiTerminalName != null && xiTerminalName.Length > 0)
            {
                // AND is added only when a customer clause already exists, so a terminal-only
                // filter has no leading AND.
                if (_strCondition.Length > 0)
                    _strCondition += APPEND_AND;
                _strCondition += string.Format(CONDTION_TERMINALNAME, CDBUtils.convertTextToDBString(xiTerminalName));
            }
            return InvoiceDAL.GetPendingInvoices(_strCondition);
        }
        /// <summary>
        /// GenerateInvoiceForPaidCreditAmount
        /// </summary>
        /// <param name="xiCreditID">CreditID.</param>
        /// <param name="xiCustomerID">CustomerID.</param>
        /// <param name="xiCustomerName">CustomerName.</param>
        /// <param name="xiServerLoginUId">ServerLoginUId.</param>
        public static void GenerateInvoiceForPaidCreditAmount(int xiCreditID, int xiCustomerID, string xiCustomerName, int xiServerLoginUId)
        {
            string _strCreditCondition = string.Format(CONDTION_CREDITID, xiCreditID);
            try
            {
                double _dblCreditAmount = MCreditBO.GetCreditAmount(_strCreditCondition);
                // A negative credit amount is clamped to 0.0, so both the invoice total and the
                // detail price are never negative.
                _dblCreditAmount = _dblCreditAmount < 0.0 ? 0.0 : _dblCreditAmount;

                InvoiceEntity _oInvoiceEntity = new InvoiceEntity();
                _oInvoiceEntity.PreviousBalance = 0.0;
                // Calling GetUniqueKey here also overwrites the shared UniqueInvoiceNum.
                _oInvoiceEntity.InvoiceNumber = GetUniqueKey();
                _oInvoiceEntity.CustomerId = xiCustomerID;
                _oInvoiceEntity.AdjustmentAmount = 0.0;
                _oInvoiceEntity.AdjustmentNote = string.Empty;
                _oInvoiceEntity.CustomerName = xiCustomerName;
                // The same server login id is recorded as both the in and out user.
                _oInvoiceEntity.InUId = xiServerLoginUId;
                _oInvoiceEntity.OutUId = xiServerLoginUId;
                _oInvoiceEntity.TotalAmount = _dblCreditAmount;
                _oInvoiceEntity.SubmitDt = DateTime.Now;
                _oInvoiceEntity.InvoiceDate = DateTime.Now;
                _oInvoiceEntity.Active = true;
                // The invoice is stored already complete and active, with no adjustment and a zero
                // previous balance.
                _oInvoiceEntity.InvoiceComplete = true;
                CProcessingStatus _oProcessingStatus = InvoiceBO.insert(_oInvoiceEntity);
                if (_oProcessingStatus.ProcessingStatus == CProcessingStatus.Status.DBOperationPassed)
                {
                    // The single detail row has quantity 1, is priced at the full credit amount,
                    // and is typed as a credit recharge.
                    _oProcessingStatus = InvoiceDetailBO.insert(new InvoiceDetailEntity { InvoiceId = _oInvoiceEntity.InvoiceId, 
                                                                                          ItemTypeId = (int)CCMUtility.Constants.ItemType.CreditRecharge,
                                                                                          Price = _dblCreditAmount,
                                                                                          Quanity = 1,
                                                                                          SubmitDt = DateTime.Now,
                                                                                          InvoiceDetailDesc = string.Format("{0}{1}", strCreditRs, StringUtils.DoubleToString(_dblCreditAmount)),
                                                                                          Active = true});
                }
                // Here the status holds the detail insert result if the invoice insert passed, and
                // otherwise the failed invoice status. The credit is therefore marked only when
                // both inserts passed.
                if (_oProcessingStatus.ProcessingStatus == CProcessingStatus.Status.DBOperationPassed)
                {
                    MCreditBO.UpdateCreditStatus(xiCreditID, xiServerLoginUId);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step are logged under the full type name and swallowed, so
                // the caller cannot tell whether the invoice or the credit update happened.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        public static void UpdateIncompleteInvoice()
        {
            // Delegates entirely to the DAL and returns no status.
            InvoiceDAL.UpdateIncompleteInvoice();
        }
        #endregion
    }
}
