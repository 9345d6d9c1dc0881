/*
 * Inserts ticket plans into tMTicketPlan. GetInsertQuery formats the entity's fields into
 * QUERY_INSERT, and Insert runs that text, asks for the new identity, and writes the id and a
 * submit time back onto the entity. Failures are logged and reported as a FAILED status.
 */
using System;
using GaldaRio;
using GaldaRio.Data;
using System.Reflection;
using CCMEntities;

namespace CCMDAL
{
    /// <summary>
    /// Ticked Plan DAL
    /// </summary>
    public static class TicketPlanDAL
    {
        private const string QUERY_IDENTITY = "Select @@Identity";
        /// <summary>
        /// Ten columns but nine placeholders: SubmitDt is filled by the database's now(). So {5} is
        /// Active, {6} CafeNameRequired, {7} CafeAddressRequired and {8} ThankNote, and
        /// GetInsertQuery must pass its arguments in that order.
        /// </summary>
        private const string QUERY_INSERT = "INSERT INTO tMTicketPlan(TicketCount,Price,GrantedMinutes,ExpiryDate,PasswordRequired,SubmitDt,Active,\r\nCafeNameRequired,CafeAddressRequired,ThankNote)" +
                                                                     "VALUES({0},{1},{2},{3},{4},now(),{5},{6},{7},{8})";
   
        public const string TableName = "tMTicketPlan";
        public const string Column_TicketPlanID = "TicketPlanID";
        public const string Column_TicketCount = "TicketCount";
        public const string Column_Price = "Price";
        public const string Column_GrantedMinutes = "GrantedMinutes";
        public const string Column_ExpiryDate = "ExpiryDate";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";
        public const string Column_PasswordRequired = "PasswordRequired";
        public const string Column_CafeNameRequired = "CafeNameRequired";
        public const string Column_CafeAddressRequired = "CafeAddressRequired";
        public const string Column_ThankNote = "ThankNote";

        /// <summary>
        /// This method is used to insert the specified ticket plan.
        /// </summary>
        /// <param name="xiTicketPlan">The ticket plan.</param>
        /// <returns></returns>
        public static CProcessingStatus Insert(TicketPlanEntity xiTicketPlan)
        {
            CProcessingStatus lStatus = new CProcessingStatus();
            try
            {
                string lQuery = GetInsertQuery(xiTicketPlan);
                COleDbHelper lOleDbHelper = new COleDbHelper();
                // QUERY_IDENTITY is passed so the helper returns the id of the new row, which
                // becomes the entity's TicketPlanId.
                int lTicketPlanId = lOleDbHelper.ExecuteQueryWithIdentity(lQuery, QUERY_IDENTITY);
                xiTicketPlan.TicketPlanId = lTicketPlanId;
                // SubmitDt is set from the client clock after the insert, so it can differ
                // slightly from the now() the database stored. Neither field is set when the
                // insert throws.
                xiTicketPlan.SubmitDt = DateTime.Now;
            }
            catch (Exception ex)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.FAILED;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                             MethodBase.GetCurrentMethod().Name,
                             ex.Message);
            }
            return lStatus;
        }


        private static string GetInsertQuery(TicketPlanEntity xiTicketPlan)
        {
            string lInsertQuery = QUERY_INSERT;
            // The booleans go in through bool.ToString as True or False. Counts, price, expiry
            // date and the note are converted by CDBUtils before formatting.
            string lQuery = string.Format(lInsertQuery,
                                    CDBUtils.convertIntegerToDBString(xiTicketPlan .TicketCount),
                                    CDBUtils.convertDoubleToDBString(xiTicketPlan.Price),
                                    CDBUtils.convertIntegerToDBString(xiTicketPlan .GrantedMinutes ),
                                    CDBUtils.convertDateToDBString(xiTicketPlan.ExpiryDate),
                                    xiTicketPlan .PasswordRequired ,
                                    xiTicketPlan .Active ,
                                    xiTicketPlan.CafeNameRequired,
                                    xiTicketPlan .CafeAddressRequired ,
                    CDBUtils.convertTextToDBString(xiTicketPlan.ThankNote)

                );
            return lQuery;
        }

    
        
    }
}
