/*
 * Reads the active security categories from tSecurityCategory as a DataTable. GetCategoryList
 * builds a condition on Active and a two-column list. SelectEntities turns these into a SELECT
 * through the GetSelectQuery overloads and runs it through a new COleDbHelper. It reports the
 * outcome as a CProcessingStatus rather than throwing. No state is kept between calls.
 */
namespace CCMBusiness
{
    using System;
    using GaldaRio;
    using GaldaRio.Data;
    using GaldaRio.DataType;
    using System.Reflection;
    using System.Data;

    public static class SecurityCategoryBO
    {
        #region Constant Declarations

        private const string QUERY_SELECT = "SELECT * FROM tSecurityCategory";
        /// <summary>
        /// The spaces on both sides of the WHERE fragment let it be appended directly after either
        /// SELECT text.
        /// </summary>
        private const string QUERY_WHERE_APPEND = " WHERE {0} ";
        private const string QUERY_COLUMN_SELECT = "SELECT {0} FROM tSecurityCategory";
        private const string COMMASEAPARATOR = " , ";

        public const string TableName = "tSecurityCategory";
        public const string Column_SecurityCategoryId = "SecurityCategoryId";
        public const string Column_SecurityCategoryName = "SecurityCategoryName";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";

        #endregion Constant Declarations

        /// <summary>
        /// The status starts as Success and xidtResult is set to null before the query, so after
        /// any exception the caller gets a null table and Exception status; the error is logged
        /// with class and method names, not rethrown.
        /// </summary>
        private static CProcessingStatus SelectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            CProcessingStatus oStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xidtResult = null;
            try
            {
                string strSelectQuery = GetSelectQuery(xiCondition, xiColumnNames);
                COleDbHelper oleDbHelper = new COleDbHelper();
                xidtResult = oleDbHelper.ExecuteDataTable(strSelectQuery);
            }
            catch (Exception ex)
            {
                oStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
                GaldaRio.Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.Log);
            }
            return oStatus;
        }

        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string strQuery = string.Empty;
            // An empty column list falls back to the one-argument overload, which selects every
            // column with SELECT *.
            if (xiColumnNames.Length == 0)
            {
                strQuery = GetSelectQuery(xiCondition);
            }
            else
            {
                // Columns are joined with " , ", so {"A","B"} gives "SELECT A , B FROM
                // tSecurityCategory".
                strQuery = string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));
                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                {
                    strQuery += string.Format(QUERY_WHERE_APPEND, xiCondition);
                }
            }
            return strQuery;
        }

        private static string GetSelectQuery(string xiCondition)
        {
            string strQuery = QUERY_SELECT;
            // This overload skips only a null or empty condition; the other one uses
            // StringUtils.isNullOrEmpty with an extra true argument.
            if (!string.IsNullOrEmpty(xiCondition))
            {
                strQuery += string.Format(QUERY_WHERE_APPEND, xiCondition);
            }
            return strQuery;
        }

        /// <summary>
        /// Purpose : Get CategoryList
        /// </summary>
        /// <param name="oDatatable"></param>
        public static CProcessingStatus GetCategoryList(out DataTable oDatatable)
        {
            string[] columnNames = { Column_SecurityCategoryId, Column_SecurityCategoryName };
            // Formatting the boolean gives the text "Active = True", which goes into the WHERE
            // clause unquoted.
            string condition = string.Format("{0} = {1}", Column_Active, true);
            oDatatable = null;
            CProcessingStatus oStatus = SelectEntities(condition, out oDatatable, columnNames);
            return oStatus;
        }
    }
}
