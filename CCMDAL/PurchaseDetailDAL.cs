/*
 * Writes one purchase-detail row into tPurchaseDetail. Insert asks GetInsertQuery to fill
 * QUERY_INSERT's nine placeholders with values from a PurchaseDetailEntity, each turned into SQL
 * literal text by a CDBUtils converter, then runs the finished text through a new COleDbHelper.
 * Any exception while building or running the statement is logged with the class and method name
 * and reported as false, so no exception leaves Insert. The public column constants name the same
 * columns the insert text uses, so renaming a column means changing both.
 */
#region USING DIRECTIVES

using System;
using System.Reflection;
using GaldaRio;
using CCMEntities;
using GaldaRio.Data;

#endregion USING DIRECTIVES

namespace CCMDAL
{
    /// <summary>
    /// Purchasedetaildal class
    /// </summary>
    public static class PurchaseDetailDAL
    {
        #region Private Constant

        /// <summary>
        /// Query insert
        /// </summary>
        private const string QUERY_INSERT = @"INSERT INTO tPurchaseDetail (ItemId,Price, PurchaseId,SubmitDt,Active,PurchaseFrom,PurchaseDt,Quanity,Notes) 
                                             Values ({0},{1},{2},{3},{4},{5},{6},{7},{8})";


        /// <summary>
        /// Query select
        /// </summary>
        private const string QUERY_SELECT = @"Select tPurchaseDetailId,ItemId,Price, PurchaseId,SubmitDt,Active,PurchaseFrom,PurchaseDt,Quanity,Notes 
                                             From tPurchaseDetail ";

        #endregion Private Constant


        #region Public Constant

        /// <summary>
        /// Table Name
        /// </summary>
        public const string TableName = "tPurchaseDetail";

        /// <summary>
        /// Column Purchase Detail Id
        /// </summary>
        public const string Column_tPurchaseDetailId = "tPurchaseDetailId";

        /// <summary>
        /// Column PDItemId 
        /// </summary>
        public const string Column_PDItemId = "ItemId";

        /// <summary>
        /// Column Price 
        /// </summary>
        public const string Column_Price = "Price";

        /// <summary>
        /// Column Purchase Id
        /// </summary>
        public const string Column_PurchaseId = "PurchaseId";

        /// <summary>
        /// Column SubmitDt
        /// </summary>
        public const string Column_PDSubmitDt = "SubmitDt";

        /// <summary>
        /// Column Active
        /// </summary>
        public const string Column_PDActive = "Active";

        /// <summary>
        /// Column Purchase From
        /// </summary>
        public const string Column_PurchaseFrom = "PurchaseFrom";

        /// <summary>
        /// Column Purchase Date
        /// </summary>
        public const string Column_PurchaseDt = "PurchaseDt";

        /// <summary>
        /// Column Notes
        /// </summary>
        public const string Column_PDNotes = "Notes";

        /// <summary>
        /// Column Quantity
        /// </summary>
        public const string Column_Quantity = "Quanity";

        #endregion Public Constant

        #region Public Methods

        #region  Insert

        /// <summary>
        /// To Insert Puchase Details
        /// </summary>
        /// <param name="xiPurchaseDetail">Purchase Details</param>
        /// <returns>True if Insert Success</returns>
        public static bool Insert(PurchaseDetailEntity xiPurchaseDetail)
        {
            // Query building sits inside the try as well, so an exception thrown while reading or
            // converting the entity's values is caught and reported as false, the same as a
            // database error.
            try
            {
                // A new helper is made on every call, and nothing is kept between inserts.
                COleDbHelper loDb = new COleDbHelper();
                loDb.ExecuteQuery(GetInsertQuery(xiPurchaseDetail));
            }
            catch (Exception loEx)
            {
                // Only the exception message is logged, under this class's name and the method
                // name Insert; the stack trace is not kept.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, loEx.Message);
                return false;
            }
            // Reached only when ExecuteQuery returned without throwing; any value it returns is
            // not inspected.
            return true;
        }

        #endregion Insert

        #endregion Public Methods

        #region Private Methods
   
        /// <summary>
        /// To Get Insert Query for Purchase Details
        /// </summary>
        /// <param name="xiPurchaseDetail">Data to Insert</param>
        /// <returns>Query string for Insert</returns>
        private static string GetInsertQuery(PurchaseDetailEntity xiPurchaseDetail)
        {
            string lsQuery = QUERY_INSERT;
            // Arguments follow the column order of QUERY_INSERT: ItemId {0}, Price {1}, PurchaseId
            // {2}, SubmitDt {3}, Active {4}, PurchaseFrom {5}, PurchaseDt {6}, Quanity {7}, Notes
            // {8}, so adding or moving a column means changing both lists together. Active is the
            // one value passed without a CDBUtils conversion, so its own string form goes into the
            // SQL as it is.
            string lsFinalQuery = string.Format(lsQuery,
                                                CDBUtils.convertIntegerToDBString(xiPurchaseDetail.ItemId),
                                                CDBUtils.convertDecimalToDBString(xiPurchaseDetail.Price),
                                                CDBUtils.convertIntegerToDBString(xiPurchaseDetail.PurchaseId),
                                                CDBUtils.convertDateToDBString(xiPurchaseDetail.SubmitDt),
                                                xiPurchaseDetail.Active,
                                                CDBUtils.convertTextToDBString(xiPurchaseDetail.PurchaseFrom),
                                                CDBUtils.convertDateToDBString(xiPurchaseDetail.PurchaseDt),
                                                CDBUtils.convertIntegerToDBString(xiPurchaseDetail.Quantity),
                                                 CDBUtils.convertTextToDBString(xiPurchaseDetail.Notes));
            // The result is complete SQL text with every value inlined as a literal; no parameters
            // are attached.
            return lsFinalQuery;
        }

        #endregion Private Methods
    }
}
