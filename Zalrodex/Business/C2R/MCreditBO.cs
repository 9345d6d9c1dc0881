/*
 * Business rules for customer credits kept in tCredit: credits are inserted, read and deactivated
 * through CreditDAL using condition strings built from the column constants below. A credit counts
 * as open while IsActive is true. UpdateStatus and UpdateCreditStatus close credits by writing
 * only IsActive and OutUId, and GetCreditAmount reads the open amount. DeleteFromCredit adds a
 * credit's amount back onto its invoice through MInvoiceBO before closing the credit with
 * UpdateCreditStatus.
 */
using System;
using GaldaRio;
using GaldaRio.DataType;
using System.Data;

using CCMEntities;
using CCMDAL;




namespace Zalrodex.Business.C2R
{
    public static class MCreditBO
    {
        // List Of Entity Properities
        public const string TableName = "tCredit";

        /// <summary>
        /// Database column names for tCredit; the active flag's column here is IsActive, while the
        /// customer and session tables in this namespace use Active.
        /// </summary>
        public const string Column_CreditId = "CreditId";
        public const string Column_InvoiceId = "InvoiceId";
        public const string Column_CustomerId = "CustomerId";
        public const string Column_SessionId = "SessionId";
        public const string Column_CreditAmount = "CreditAmount";
        public const string Column_InUId = "InUId";
        public const string Column_OutUId = "OutUId";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "IsActive";


        public static CProcessingStatus InsertCredit(CreditEntity xiCredit)
        {
            return CreditDAL.Insert(xiCredit);
        }

        public static CProcessingStatus UpdateStatus(CreditEntity xiCredit)
        {
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);

            // Formatting a bool yields True, so for customer 7 the condition reads IsActive=True
            // AND CustomerId=7, matching every open credit of that customer.
            string iSqlCon = string.Format("{0}={1} AND {2}={3}", Column_Active, true, Column_CustomerId, xiCredit.CustomerId);

            // Only these two columns are written from xiCredit, so its other properties play no
            // part in the update.
            string[] iColumns = new string[] { Column_Active, Column_OutUId };

            iProcessingStatus = CreditDAL.Update(xiCredit, iSqlCon, iColumns);

            return iProcessingStatus;

        }

        public static CProcessingStatus UpdateCreditStatus(int xiCreditID, int xiOutUid)
        {
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);

            string iSqlCon = string.Format("{0}={1} AND {2}={3}", Column_Active, true, Column_CreditId, xiCreditID);

            string[] iColumns = new string[] { Column_Active, Column_OutUId };

            // The entity carries Active=false and the caller's OutUId, so the open credit with
            // this id becomes closed; a credit that is already closed matches no row.
            iProcessingStatus = CreditDAL.Update(new CreditEntity() { OutUId=xiOutUid,
                Active=false,CreditId=xiCreditID}, iSqlCon, iColumns);

            return iProcessingStatus;

        }

        public static double GetCreditAmount(int customerID)
        {
            string Credit_Condition = string.Format("{0}={1} AND {2}={3}", Column_Active, true, Column_CustomerId, customerID);

            return GetCreditAmount(Credit_Condition);
        }


        /// <summary>
        /// Selects only CreditAmount under the given condition and returns the first row's value;
        /// further matching rows are ignored, and no row or a non-Ok status yields 0.
        /// </summary>
        public static double GetCreditAmount(string xiCondition)
        {
            double dClosingBalance = 0;

            CProcessingStatus icProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
            string[] columns = new string[] { Column_CreditAmount};

            DataTable dtResult = null;

            icProcessingStatus = CreditDAL.SelectEntities(xiCondition, out dtResult, columns);
            if (icProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Ok)
            {
                if (dtResult != null && dtResult.Rows.Count > 0)
                    dClosingBalance = StringUtils.ObjectToDouble(dtResult.Rows[0][Column_CreditAmount]);
            }
            return dClosingBalance;
        }
        public static CProcessingStatus GetDataForCreditReport(out DataTable  oDataTable,string xiCondition)
        {
           return CreditDAL.GetDataForCreditReport(out oDataTable,xiCondition); 
        }

        /// <summary>
        /// Reverses a credit: with a credit of 20 against an invoice whose TotalAmount is 100, the
        /// invoice is set to 120 and the credit is then marked inactive.
        /// </summary>
        public static void DeleteFromCredit(int CreditID)
        {
            CProcessingStatus iProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Ok);
            DataTable dtCreditData = null;
            try
            {
                // Only a non-empty table lets the reversal go ahead; any exception is logged and
                // not rethrown, so callers get no result either way.
                iProcessingStatus = CreditDAL.GetFilteredDataForCredit(CreditID, out dtCreditData);

                if (dtCreditData != null && dtCreditData.Rows.Count > 0)
                {
                    CreditEntity iCreditEntity = new CreditEntity();
                    iCreditEntity.CreditId = CreditID;
                    iCreditEntity.InvoiceId = StringUtils.ObjectToInteger(dtCreditData.Rows[0][Column_InvoiceId]);
                    iCreditEntity.CustomerId = StringUtils.ObjectToInteger(dtCreditData.Rows[0][Column_CustomerId].ToString());
                    iCreditEntity.CreditAmount = StringUtils.ObjectToDouble(dtCreditData.Rows[0][Column_CreditAmount].ToString());
                    double InvoiceAmount = StringUtils.ObjectToDouble(dtCreditData.Rows[0]["TotalAmount"].ToString());

                    double TotalAmountToUpdate = iCreditEntity.CreditAmount + InvoiceAmount;
                    MInvoiceBO.UpdateInvoiceAmount(iCreditEntity.InvoiceId,TotalAmountToUpdate);

                    UpdateCreditStatus(CreditID, iCreditEntity.OutUId);
                }


            }
            catch (Exception exp)
            {
                iProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }
    }
}
