/*
 * Reads, inserts and deletes rows of the tGuestRatePlanDetail table by building SQL text from
 * string constants and passing it to COleDbHelper. Conditions arrive as raw SQL fragments and are
 * appended after a WHERE keyword. An insert formats the entity's fields into the VALUES list,
 * reads back the generated identity, then reselects that row so the caller's object holds what the
 * database stored. Every public method reports its outcome through a CProcessingStatus that starts
 * as Success and is switched to Failure when an exception is caught and logged, so callers check
 * the status instead of catching exceptions.
 */
using System;
using System.Text;
using System.Data;

using GaldaRio;
using GaldaRio.Data;

namespace CCMBusiness
{
    public static class RatePlanDetailBO
    {
        #region Generated - Sql queries

        /// <summary>
        /// Run by ExecuteQueryWithIdentity right after the insert, to read back the key the
        /// database generated for the new row.
        /// </summary>
        private const string QUERY_IDENTITY = "Select @@Identity";
        /// <summary>
        /// The column list matches the names read in createEntity(DataRow). The leading space lets
        /// WHERE and ORDER BY text be appended directly.
        /// </summary>
        private const string QUERY_SELECT = " SELECT GuestRatePlanDetailId, FromMin, ToMin, Price, Active, SubmitDt, RatePlanId " + " FROM tGuestRatePlanDetail";
        /// <summary>
        /// With no condition appended, this removes every row of the table.
        /// </summary>
        private const string QUERY_DELETE = " DELETE FROM tGuestRatePlanDetail";
        /// <summary>
        /// getInsertQuery fills placeholders {0} to {5} by position, so the column order here, with
        /// SubmitDt before Active, must match its argument order. GuestRatePlanDetailId is left out
        /// so the database assigns it.
        /// </summary>
        private const string QUERY_INSERT = "INSERT INTO tGuestRatePlanDetail(" +
                                            "FromMin," +
                                            "ToMin," +
                                            "Price," +
                                            "SubmitDt," +
                                            "Active," +
                                            "RatePlanId" +
                                             ")" +
                                             "VALUES(" +
                                            "{0}," +
                                            "{1}," +
                                            "{2}," +
                                            "{3}," +
                                            "{4}," +
                                            "{5}" +
                                            ")";

        #endregion

        #region Clauses

        /// <summary>
        /// Padded with spaces so it can be concatenated straight onto the base queries.
        /// </summary>
        private const string WhereClause = " WHERE ";
        /// <summary>
        /// Builds an equality test such as GuestRatePlanDetailId = 42. The value is written with
        /// its default string form and no quotes.
        /// </summary>
        private const string ParameterCondition = "{0} = {1}";
        /// <summary>
        /// Only the DataTable overload of selectEntities appends this, so those rows come back
        /// sorted by ToMin ascending.
        /// </summary>
        private const string OrderByClause = " Order By ToMin";
        #endregion

        private const string TableName = "tGuestRatePlanDetail";
        /// <summary>
        /// Private, unlike the other column names, and read only when filling an entity from a row.
        /// </summary>
        private const string Column_SubmitDt = "SubmitDt";

        /// <summary>
        /// These public names let callers build conditions for selectEntities and delete, and read
        /// columns from the returned tables.
        /// </summary>
        public const string Column_GuestRatePlanDetailId = "GuestRatePlanDetailId";
        public const string Column_FromMin = "FromMin";
        public const string Column_ToMin = "ToMin";
        public const string Column_Price = "Price";
        public const string Column_Active = "Active";
        public const string Column_GuestRatePlanId = "RatePlanId";
        public const string Column_GuestRateDurationTo = "guestRateDurationTo";

        #region Insert

        /// <summary>
        /// This method inserts the record in the database.
        /// </summary>       
        public static CProcessingStatus insert(RatePlanDetail xiRatePlanDetail)
        {
            // Starts as Success. Only the catch block or the status returned by createEntity can
            // change it.
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // Identity string for internal access            
                // Get query to save the entity
                string queryIdentity = QUERY_IDENTITY;
                // getInsertQuery turns the entity's values into SQL literals. SubmitDt is sent as
                // the caller set it.
                string query = getInsertQuery(xiRatePlanDetail);

                COleDbHelper dbHelper = new COleDbHelper();
                // For example, if the new row gets id 17, the reselect below uses the condition
                // GuestRatePlanDetailId = 17.
                int lastIncrementedCode = dbHelper.ExecuteQueryWithIdentity(query, queryIdentity);

                // Select query to get the saved entity
                string condition = string.Format(ParameterCondition, Column_GuestRatePlanDetailId, lastIncrementedCode);
                query = string.Empty;
                // Reloads the stored row so the entity receives its generated id and primary key,
                // plus any values the database converted.
                query = getSelectQuery(condition);
                DataSet dataSet = dbHelper.ExecuteDataset(query);
                // The status from createEntity replaces the one above. If no row is found, the
                // entity keeps the values it was sent with and the status stays Success.
                status = createEntity(dataSet, xiRatePlanDetail);
            }
            catch (Exception exception)
            {
                // The status stays Failure whether the insert, the identity read or the reselect
                // threw, so a row may exist even when Failure is returned.
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return status;
        }

        #endregion

        #region Delete

        /// <summary>
        /// xiCondition is a raw SQL fragment, such as RatePlanId = 3, placed after WHERE. A null or
        /// empty value deletes every row.
        /// </summary>
        public static CProcessingStatus delete(string xiCondition)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                string deleteQuery = getDeleteQuery(xiCondition);
                COleDbHelper dbHelper = new COleDbHelper();
                // No row count is returned, so a condition that matches nothing still yields
                // Success.
                dbHelper.ExecuteQuery(deleteQuery.ToString());
                dbHelper = null;
            }
            catch (Exception exception)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return status;
        }


        #endregion

        #region CreateEntity

        /// <summary>
        /// Only the first row of the first table is used. When CDBUtils.datasetHasRows reports no
        /// rows, the entity is left untouched and Success is returned.
        /// </summary>
        private static CProcessingStatus createEntity(DataSet xidsResultSet, RatePlanDetail xiRatePlanDetail)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                if (CDBUtils.datasetHasRows(xidsResultSet))
                {
                    status = createEntity(xidsResultSet.Tables[0].Rows[0], xiRatePlanDetail);
                }
            }
            catch (Exception exception)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return status;
        }

        /// <summary>
        /// Fills the caller's object in place. Columns are copied in order, so if one conversion
        /// throws, the properties before it are already set when Failure is returned.
        /// </summary>
        private static CProcessingStatus createEntity(DataRow xidrRow, RatePlanDetail xiRatePlanDetail)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // Assign entity properties with the database values
                xiRatePlanDetail.GuestRatePlanDetailId = (int)CDBUtils.convertDBTo(xidrRow[Column_GuestRatePlanDetailId], CDBUtils.DataType.Integer);
                xiRatePlanDetail.FromMin = (int)CDBUtils.convertDBTo(xidrRow[Column_FromMin], CDBUtils.DataType.Integer);
                xiRatePlanDetail.ToMin = (int)CDBUtils.convertDBTo(xidrRow[Column_ToMin], CDBUtils.DataType.Integer);
                xiRatePlanDetail.Price = (double)CDBUtils.convertDBTo(xidrRow[Column_Price], CDBUtils.DataType.Double);
                xiRatePlanDetail.SubmitDt = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_SubmitDt], CDBUtils.DataType.DateTime);
                xiRatePlanDetail.Active = (bool)CDBUtils.convertDBTo(xidrRow[Column_Active], CDBUtils.DataType.Boolean);
                xiRatePlanDetail.RatePlanId = (int)CDBUtils.convertDBTo(xidrRow[Column_GuestRatePlanId], CDBUtils.DataType.Integer);
                // Assign Primary key
                xiRatePlanDetail.PrimaryKey = xiRatePlanDetail.GuestRatePlanDetailId;
            }
            catch (Exception exception)
            {
                status.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return status;
        }


        #endregion

        #region Generating Query

        #region Insert

        /// <summary>
        /// This method generates the insert query
        /// </summary>        
        private static string getInsertQuery(RatePlanDetail xiRatePlanDetail)
        {
            // Get Query
            string insertQuery = string.Format(QUERY_INSERT,
                                                     CDBUtils.convertIntegerToDBString(xiRatePlanDetail.FromMin),
                                                     CDBUtils.convertIntegerToDBString(xiRatePlanDetail.ToMin),
                                                     CDBUtils.convertToCurrency(xiRatePlanDetail.Price),
                                                     CDBUtils.convertDateToDBString(xiRatePlanDetail.SubmitDt),
                                                     xiRatePlanDetail.Active,
                                                     CDBUtils.convertIntegerToDBString(xiRatePlanDetail.RatePlanId)
                                                );

            // Values appear as SQL literals from CDBUtils helpers. Active is formatted directly by
            // string.Format, giving True or False.
            return insertQuery;
        }

        #endregion

        #region Delete

        /// <summary>
        /// This method generates the delete query.
        /// </summary>
        private static string getDeleteQuery(string xiCondition)
        {
            // The table name is fixed in QUERY_DELETE. Only the WHERE part varies.
            string deleteQuery = QUERY_DELETE;
            // An empty condition adds no WHERE, which leaves a statement that covers the whole
            // table.
            if (!string.IsNullOrEmpty(xiCondition))
            {
                deleteQuery += WhereClause + xiCondition;
            }

            return deleteQuery;
        }
        #endregion

        #region Select

        /// <summary>
        /// Shared by insert and both selectEntities overloads. The result has no ORDER BY, so
        /// callers that need ordering append it after the WHERE part.
        /// </summary>
        private static string getSelectQuery(string xiCondition)
        {
            StringBuilder query = new StringBuilder(QUERY_SELECT);

            try
            {
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    query.Append(WhereClause + xiCondition);
                }
            }
            catch (Exception exception)
            {
                // Any failure goes on to the caller, whose own catch logs it and sets Failure.
                throw exception;
            }
            return query.ToString();
        }
        #endregion        

        #endregion

        #region SelectEntity

        /// <summary>
        /// This method selects the entity for the given primary key value.
        /// </summary>       
        public static CProcessingStatus selectEntity(int xiRatePlanDetailId, RatePlanDetail xiRatePlanDetail)
        {
            // Get status
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);

            // Get Condition
            string condition = string.Format(ParameterCondition, Column_GuestRatePlanDetailId, xiRatePlanDetailId);

            // Initialize dataset
            DataSet dataSet = null;

            // The id is formatted without quotes, giving a condition such as GuestRatePlanDetailId
            // = 5.
            try
            {
                // select entities
                status = selectEntities(condition, out dataSet);
                // The status returned by createEntity is not kept, so the result shows only
                // whether the query ran. An id with no row also returns Success and leaves the
                // entity unchanged.
                if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // create the entity
                    createEntity(dataSet, xiRatePlanDetail);
                }
            }
            catch (Exception exception)
            {
                // set the status
                status.ProcessingStatus = CProcessingStatus.Status.Failure;

                // log the error
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return status;
        }

        #endregion

        #region SelectEntities



        /// <summary>
        /// This method selects the entities based on condition.
        /// </summary>       
        public static CProcessingStatus selectEntities(string xiCondition, out DataSet xodsResult)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            // Set before the try so the out parameter is assigned on every path. It stays null
            // when the query throws, so callers must check the status before using it.
            xodsResult = null;

            try
            {
                // Get Query
                string query = getSelectQuery(xiCondition);

                // Get dataset
                COleDbHelper dbHelper = new COleDbHelper();
                // Returns every matching row. selectEntity relies on this and then takes only the
                // first row.
                xodsResult = dbHelper.ExecuteDataset(query);
                dbHelper = null;
            }
            catch (Exception exception)
            {
                // set the status
                status.ProcessingStatus = CProcessingStatus.Status.Failure;

                // log the error
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return status;
        }


        /// <summary>
        /// This method selects the entities based on condition.
        /// </summary>       
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            // Stays null on failure, just as in the DataSet overload.
            xodtResult = null;

            try
            {
                // Get Query
                string query = getSelectQuery(xiCondition);
                // Appended after getSelectQuery so ORDER BY follows any WHERE clause, as SQL
                // requires.
                query = query + OrderByClause;
                // Get dataset
                COleDbHelper dbHelper = new COleDbHelper();
                // ExecuteDataTable is used instead of ExecuteDataset, so callers get the rows
                // without a DataSet wrapper.
                xodtResult = dbHelper.ExecuteDataTable(query);
                dbHelper = null;
            }
            catch (Exception exception)
            {
                // set the status
                status.ProcessingStatus = CProcessingStatus.Status.Failure;

                // log the error
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return status;
        }
        #endregion

        /// <summary>
        /// Returns every active detail row sorted by ToMin, and through columnCollection the two
        /// column names, ToMin and Price, meant for display.
        /// </summary>
        public static DataTable getRatePlanDetails(out string[] columnCollection)
        {
            string[] tempColumnCollection = new string[] { Column_ToMin, Column_Price };
            columnCollection = tempColumnCollection;
            // The bool is written with its default string form, so the condition reads Active =
            // True.
            string condition = string.Format(ParameterCondition, Column_Active, true);
            DataTable dtRatePlanDetails = new DataTable();
            // The out argument replaces the table created just above, and on failure it is null.
            CProcessingStatus status = selectEntities(condition, out dtRatePlanDetails);
            if (status.ProcessingStatus != CProcessingStatus.Status.Success)
            {
                // Swapping in an empty table with no columns means callers never receive null,
                // even when the query failed.
                dtRatePlanDetails = new DataTable();
            }
            return dtRatePlanDetails;
        }

    }
}
