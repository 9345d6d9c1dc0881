/*
 * Reads the whole tMUserType table with one fixed query. Its column names are exposed as constants
 * for callers that read the returned rows.
 */
using System;

using GaldaRio;
using GaldaRio.Data;
using System.Data;
using System.Reflection;

namespace CCMBusiness
{
    public static class UserTypeBO
    {
        #region Private Const String

        /// <summary>
        /// There is no WHERE clause, so inactive user types are returned along with active ones.
        /// </summary>
        private const string QUERY_SELECT =   @"SELECT * FROM tMUserType";

        #endregion

        #region Public Const String

        public const string TableName           =   "tMUserType";
        public const string Column_UserTypeId   =   "UserTypeId";
        public const string Column_UserType     =   "UserType";
        public const string Column_Active       =   "Active";
        public const string Column_SubmitDt     =   "SubmitDt";

        #endregion

        #region Functions

        /// <summary>
        /// this method will select all data.
        /// </summary>
        /// <param name="xidtResult"></param>
        /// <returns></returns>
        public static CProcessingStatus selectEntities(out DataTable xidtResult)
        {
            // Starts OK and becomes Faild only if the query throws. In that case xidtResult stays
            // null and the message is logged without a log type.
            CProcessingStatus oCStatus  =   new CProcessingStatus(CProcessingStatus.Status.OK);

            xidtResult                  =   null;

            try
            {
                COleDbHelper oleDbHelper    =   new COleDbHelper();

                xidtResult              =   oleDbHelper.ExecuteDataTable(QUERY_SELECT);
            }
            catch (System.Exception ex)
            {
                oCStatus.ProcessingStatus   =   CProcessingStatus.Status.Faild;

                GaldaRio.Log.ErrorLog(
                    MethodBase.GetCurrentMethod().ReflectedType.Name,   // class name 
                    MethodBase.GetCurrentMethod().Name,                 // method name 
                    ex.Message);                                        // exception
            }

            return oCStatus;
        }

        #endregion
    }

}
