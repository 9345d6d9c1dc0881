/*
 * Creates or extends the customer's open invoice when a session is billed, and lets a discount
 * overwrite an invoice total. GenerateInvoice looks for an active, incomplete invoice for the
 * customer, narrowed to the invoice already linked to the session when there is one. If one is
 * found, its stored total is merged into the new amount and the invoice is updated, and detail
 * lines without a session are attached to this session. Otherwise a new invoice is inserted with a
 * fresh number.
 */
using System;
using System.Data;
using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;
using CCMDAL;
using CCMEntities;
using CCMBusiness;
using CCMCommunication;
using CCMCommunication.SerializeClass;


namespace Zalrodex.Business.C2R
{
    /// <summary>
    /// manages  Invoice related business 
    /// </summary>
    public static class MInvoiceBO
    {

        private const string CONDITION_INCOMPLETEINVOICE = " tInvoice.Active = True AND tInvoice.CustomerId = {0} AND tInvoice.InvoiceComplete = False";
        private const string CONDITION_AND_INVOICEID = " AND tInvoice.InvoiceId = {0}";
        /// <summary>
        /// Returns FAILED, with the error logged, if any step throws; otherwise it returns the
        /// status of the update or insert.
        /// </summary>
        public static CProcessingStatus GenerateInvoice(int xiCustomerSessionID, InvoiceEntity xiInvoice)
        {
            CProcessingStatus processStatus = new CProcessingStatus();
            processStatus.ProcessingStatus = CProcessingStatus.Status.SUCCESS;
            try
            {
                //get invoice id from invoice detail
                int InvoiceID = InvoiceDetailBO.GetInvoiceID(xiCustomerSessionID);
                string condition = string.Format(CONDITION_INCOMPLETEINVOICE, xiInvoice.CustomerId);
                // An id above zero from the session's invoice details restricts the search to that
                // invoice; otherwise any open invoice of the customer qualifies.
                if (InvoiceID > 0)
                {
                    condition += string.Format(CONDITION_AND_INVOICEID, InvoiceID);
                }

                int invid = int.MinValue;
                int c = InvoiceDAL.GetCount(condition);
                DataTable dt = new DataTable();
                string[] fieldList = new string[] { "InvoiceDate", "TotalAmount", "SubmitDt", "InvoiceId", "InUId", "InvoiceNumber" };
                if (c > 0)
                {

                    double updatedamt = xiInvoice.TotalAmount;
                    double amt = xiInvoice.TotalAmount;
                    CProcessingStatus ps = InvoiceDAL.SelectEntities(condition.ToString(), out dt, fieldList);
                    if (ps.ProcessingStatus == CProcessingStatus.Status.SUCCESS)
                    {

                        // Only the first returned row is used when several open invoices match.
                        invid = StringUtils.ObjectToInteger(dt.Rows[0]["InvoiceId"]);
                        //minimum balance amount
                        if (StringUtils.ObjectToDouble(dt.Rows[0]["TotalAmount"]) > 0)
                            amt += StringUtils.ObjectToDouble(dt.Rows[0]["TotalAmount"]);
                        // It holds what was sold during the session (pages printed): the session's other products.
                        xiInvoice.OtherProductPrice = Math.Max(0, StringUtils.ObjectToDouble(dt.Rows[0]["TotalAmount"]));
                        // The number, submit date and creating user are carried over from the
                        // stored invoice so that the update does not replace them.
                        xiInvoice.InvoiceNumber = StringUtils.objectToString(dt.Rows[0]["InvoiceNumber"]);
                        xiInvoice.SubmitDt = StringUtils.ObjectToDateTime(dt.Rows[0]["SubmitDt"]);
                        xiInvoice.InUId = StringUtils.ObjectToInteger(dt.Rows[0]["InUId"]);
                    }
                    xiInvoice.TotalAmount = amt;
                    xiInvoice.InvoiceDate = DateTime.Now;
                    xiInvoice.InvoiceId = invid;
                    string condition2 = string.Format("InvoiceId = {0}", invid);
                    processStatus = InvoiceBO.update(xiInvoice, condition2, new string[] { });
                    // Its lines without a session are the session's (the Other Products report finds them by it).
                    BOCommand.Execute("UPDATE tInvoiceDetail SET CustomerSessionId = ? WHERE InvoiceId = ? AND CustomerSessionId IS NULL", xiCustomerSessionID, invid);
                }
                else
                {
                    // A new invoice gets a number from InvoiceBO.GetUniqueKey. invid is read back
                    // from the entity after the insert.
                    xiInvoice.InvoiceNumber = InvoiceBO.GetUniqueKey();
                    processStatus = InvoiceBO.insert(xiInvoice);
                    invid = xiInvoice.InvoiceId;

                }
            }
            catch (Exception ex)
            {
                processStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return processStatus;
        }

      

        /// <summary>
        /// Update the invoice with the discounted amount
        /// </summary>
        /// <param name="xiInvoiceID">invoice id</param>
        /// <param name="xiUpdatedAmount">new total amount</param>
        /// <returns>CProcessingStatus</returns>
        public static CProcessingStatus UpdateInvoiceAmount(int xiInvoiceID, double xiUpdatedAmount)
        {
            // Only TotalAmount is named in the field list, so the update is limited to that column
            // of the single invoice. There is no try/catch, so anything InvoiceDAL.Update throws
            // reaches the caller.
            string invCondition = string.Format("InvoiceId = {0}", CDBUtils.convertIntegerToDBString(xiInvoiceID));

            InvoiceEntity invoiceEntity = new InvoiceEntity();
            invoiceEntity.TotalAmount = xiUpdatedAmount;
            invoiceEntity.InvoiceId = xiInvoiceID;
            CProcessingStatus processStatus = InvoiceDAL.Update(invoiceEntity, invCondition, new string[] { "TotalAmount" });
            return processStatus;
        }

       
    }

}
