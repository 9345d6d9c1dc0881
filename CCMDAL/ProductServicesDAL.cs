/*
 * Maps rows of the tItem table to ProductServicesEntity objects and back by building SQL text with
 * string formatting and running it through COleDbHelper. Each public method builds one query from
 * the constants at the top, executes it on a new helper, and reports through a CProcessingStatus
 * that starts Successful and becomes Error when an exception is caught and logged, so no exception
 * leaves the class. Reads hand back DataTables through out parameters that are set to null before
 * any work, so a failed read leaves them null. SelectEntity chains Initialization, SelectEntities
 * and CreateEntity so that one row fills an entity the caller supplies. No state is kept between
 * calls.
 */
using System;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMEntities;
using GaldaRio;
using System.Data;
using System.Text;
using System.Reflection;
namespace CCMDAL
{
    
    /// <summary>
    /// Every member is static and each public method creates its own COleDbHelper, so calls do not
    /// depend on each other; the only ordering need is that an inserted item's ItemId is known only
    /// after Insert returns.
    /// </summary>
    public static class ProductServicesDAL
    {
        #region Constants
        
        /// <summary>
        /// Fourteen placeholders fill fifteen columns because SubmitDt is set by the database's
        /// now() rather than from the entity, and ItemId is left out so the database generates it;
        /// GetInsertQuery must pass its arguments in exactly this column order.
        /// </summary>
        private const string QUERY_INSERT ="INSERT INTO tItem(ItemName,ItemDescription,ItemTypeId,SubmitDt,Active,DiscountRate,ImageURL,Warninglevel,Notes,\r\n"
                                 + "PurchasePrice,AvailableQuantity,QuantityInPipeLine,SaleQuantity,SalesPrice,TaxPercentage)\r\n"
                                 + "VALUES({0},{1},{2},now(),{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13})";
        /// <summary>
        /// Carries no WHERE clause of its own; GetUpdateQuery appends one only when a condition is
        /// given, so with an empty condition the statement sets all fifteen columns on every row of
        /// tItem.
        /// </summary>
        private const string QUERY_UPADTE= "UPDATE tItem SET ItemDescription ={0}, ItemTypeId = {1} , ItemName = {2}  , SubmitDt = {3}, Active = {4} , SaleQuantity = {5} ,\r\n"
                                        + "            TaxPercentage = {6}, SalesPrice ={7} , Notes = {8} , Warninglevel = {9} , PurchasePrice = {10}, AvailableQuantity = {11} ,\r\n"
                                        +"QuantityInPipeLine ={12}, ImageURL = {13} , DiscountRate = {14} ";
        /// <summary>
        /// The left join to tPurchaseDetail yields one row per purchase line, and grouping by every
        /// selected column folds those back to one row per active item; items with no purchases
        /// still appear because of the left joins.
        /// </summary>
        private const string QUERY_ITEMDETAIL= "SELECT tItem.ItemId,ItemName,ItemDescription,AvailableQuantity,Warninglevel,SalesPrice,ItemTypeDescription,ItemType\r\n"
                                            +"     FROM (tItem Left Join tPurchaseDetail On tItem.ItemId=tPurchaseDetail.ItemId) Left Join tMItemType On tMItemType.ItemTypeId=tItem.ItemTypeId \r\n"
                                            +"     WHERE tItem.Active = True Group by tItem.ItemId,ItemName,ItemDescription,AvailableQuantity,Warninglevel,SalesPrice,ItemTypeDescription,ItemType";
        /// <summary>
        /// {0} receives a date format wrapped in the escaped double quotes, so PurchaseDt is
        /// returned as text already formatted; {1} sits directly after WHERE and before And, so the
        /// condition must be a non-empty predicate for the statement to parse.
        /// </summary>
        private const string QUERY_PRODUCTDETAILSREPORT = "SELECT  CStr(Format$ (PurchaseDt,\"{0}\")) as PurchaseDt,ItemName,Price,Quanity\r\n"
                                                        +"    FROM (tItem Left Join tPurchaseDetail On tItem.ItemId=tPurchaseDetail.ItemId) Left Join tMItemType On tMItemType.ItemTypeId=tItem.ItemTypeId \r\n"
                                                        +"WHERE {1} And tPurchaseDetail.Active = True Order by PurchaseDt Desc ";
        /// <summary>
        /// AveragePrice is a quantity-weighted mean: purchases of 2 at 10 and 3 at 20 give
        /// (20+60)/5 = 16. QuantitySold is total purchased minus stock on hand, so 5 bought with 2
        /// available gives 3. {0} follows the fixed conditions, so it must be empty or start with
        /// And; the comma join drops items with no active purchase lines.
        /// </summary>
        private const string QUERY_INVENTORY_REPORT = "SELECT ItemName,SalesPrice, (Sum(Price*Quanity)/sum(tPurchaseDetail.Quanity)) as [AveragePrice] ,(Sum(Quanity)-AvailableQuantity) as [QuantitySold], AvailableQuantity as [AvailableQty] \r\n"
                                                    + "                FROM tItem,tPurchaseDetail WHERE tItem.ItemId=tPurchaseDetail.ItemId  And tPurchaseDetail.Active = True And tItem.Active = True {0} Group by ItemName,AvailableQuantity,SalesPrice";
        
        /// <summary>
        /// Must list every column that CreateEntity(DataRow) reads, because a column missing from
        /// the result makes the DataRow indexer throw and the entity fill fail.
        /// </summary>
        private const string QUERY_SELECT="SELECT ItemId, ItemName, ItemDescription, ItemTypeId, SubmitDt, Active, DiscountRate, ImageURL, AvailableQuantity, SaleQuantity, Notes, Warninglevel, PurchasePrice, QuantityInPipeLine, SalesPrice, TaxPercentage FROM tItem";
        /// <summary>
        /// Passed to the helper next to the INSERT so the generated key of the new row can be read
        /// back and stored in ItemId.
        /// </summary>
        private const string QUERY_IDENTITY = "Select @@Identity";
        /// <summary>
        /// The leading and trailing spaces in this and the following fragments let them be
        /// concatenated without adding spaces by hand.
        /// </summary>
        private const string QUERY_COLUMN_SELECT = " SELECT {0} FROM tItem ";
        private const string QUERY_APPEND_WHERE = " WHERE {0} ";
        private const string QUERY_UPDATE = " UPDATE tItem SET ";
        /// <summary>
        /// Used both to join caller-supplied column names into one string and as the separator
        /// placed between SET assignments.
        /// </summary>
        private const string COMMASEAPARATOR = " , ";
        /// <summary>
        /// {0} is the separator, which is null for the first assignment and so formats as nothing,
        /// {1} the column and {2} the already-formatted value.
        /// </summary>
        private const string FORMAT_UPDATE = " {0} {1} = {2} ";
        private const string CONDITION_ITEMID = "ItemId = {0}";
        #endregion
        
        #region FieldDefinition
        /// <summary>
        /// The column constants are used as DataRow keys in CreateEntity and as column names in the
        /// SET clause, so they must match tItem exactly, including the lower-case l in
        /// Warninglevel, which differs from the entity's WarningLevel property.
        /// </summary>
        public const string TableName = "tItem";                                          // Table name
        public const string Column_ItemId = "ItemId";                                     //Column name for view data > ItemId
        public const string Column_ItemName = "ItemName";                                 //Column name for view data > ItemName
        public const string Column_ItemDescription = "ItemDescription";                   //Column name for view data > ItemDescription
        public const string Column_ItemTypeId = "ItemTypeId";                             //Column name for view data > ItemTypeId
        public const string Column_SubmitDt = "SubmitDt";                                 //Column name for view data > SubmitDt
        public const string Column_Active = "Active";                                     //Column name for view data > Active
        public const string Column_SalesPrice = "SalesPrice";                             //Column name for view data > SalesPrice
        public const string Column_TaxPercentage = "TaxPercentage";                       //Column name for view data > TaxPercentage
        public const string Column_AvailableQuantity = "AvailableQuantity";               //Column name for view data > AvailableQuantity
        public const string Column_QuantityInPipeLine = "QuantityInPipeLine";             //Column name for view data > QuantityInPipeLine
        public const string Column_WarningLevel = "Warninglevel";                         //Column name for view data > WarningLevel
        public const string Column_PurchasePrice = "PurchasePrice";                       //Column name for view data > PurchasePrice
        public const string Column_DiscountRate = "DiscountRate";                         //Column name for view data > DiscountRate
        public const string Column_ImageURL = "ImageURL";                                 //Column name for view data > ImageURL
        public const string Column_SaleQuantity = "SaleQuantity";                         //Column name for view data > SaleQuantity
        public const string Column_Notes = "Notes";                                       //Column name for view data > Notes 

        #endregion
        
        #region Methods

        #region InsertEntity
        /// <summary>
        /// Insert the ItemDetails in the database
        /// </summary>
        /// <param name="xiProductServices">ItemDetails Entity</param>
        /// <returns>Status</returns>
        public static CProcessingStatus Insert(ProductServicesEntity xiProductServices)
        {
            // Starts as Successful and is changed only by the catch block, so any exception raised
            // while building or running the statement becomes an Error status.
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            try
            {
                // The insert text is built in full from the entity's current values before any
                // database work begins.
                string sQuery = GetInsertQuery(xiProductServices);
                COleDbHelper dbHelper = new COleDbHelper();
                // The helper runs the INSERT and then QUERY_IDENTITY, and the returned key is
                // written back to the caller's entity; if anything throws, ItemId keeps whatever
                // value it had before.
                int itemId =dbHelper.ExecuteQueryWithIdentity(sQuery, QUERY_IDENTITY);
                xiProductServices.ItemId = itemId;
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                // The class and method names come from reflection, so the log names the failing
                // method without hard-coded strings.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message,Log.LogType.ERROR);
            }
            return pStatus;
        }
        #endregion

        #region UpdataEntity
        /// <summary>
        /// Update the ItemDetails Entity in the database
        /// </summary>
        /// <param name="xiProductServices">ItemDetails Entity</param>
        /// <param name="xiCondition">condition</param>
        /// <param name="xiColumnsToUpdate">columnstoupdate</param>
        /// <returns>ricstatus</returns>
        public static CProcessingStatus Update(ProductServicesEntity xiProductServices, String xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            try
            {
                // An empty xiColumnsToUpdate yields the full fifteen-column update; otherwise only
                // the named columns are set. In both cases xiCondition alone decides which rows
                // change.
                string sQuery = GetUpdateQuery(xiProductServices, xiCondition, xiColumnsToUpdate);
                COleDbHelper dbHelper = new COleDbHelper();
                // No row count is checked, so an update that matches no rows still returns
                // Successful.
                dbHelper.ExecuteQuery(sQuery);
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.ERROR);
            }
            return pStatus;
        }

        #endregion


        #region GetCount
        /// <summary>
        /// For get count of condition
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>count</returns>
        public static int GetCount(string xiCondition)
        {
            int _count = 0;
            try
            {
                // Produces " SELECT Count(*) FROM tItem ", and the WHERE fragment is added only
                // when a condition is supplied.
                string _query = String.Format(QUERY_COLUMN_SELECT, "Count(*)");

                if (!StringUtils.isNullOrEmpty(xiCondition, true))
                    _query += String.Format(QUERY_APPEND_WHERE, xiCondition);
                COleDbHelper pDbHelper = new COleDbHelper();
                // The scalar result is converted to an int through StringUtils rather than cast,
                // because the provider's boxed type for Count(*) is not fixed here.
                _count = StringUtils.ObjectToInteger(pDbHelper.ExecuteScaler(_query));
            }
            catch (Exception ex)
            {
                // No status is returned, so a failed count yields 0 and callers cannot tell a
                // failure from an empty result.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return _count;
        }

        #endregion

        #region CreateEntity
        /// <summary>
        /// To Create Entity 
        /// </summary>
        /// <param name="xidsResultSet">xidsResultSet</param>
        /// <param name="xiProductServices">Entity</param>
        /// <returns>Status</returns>
        private static CProcessingStatus CreateEntity(DataTable xidsResultSet, ProductServicesEntity xiProductServices)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            try
            {
                // Only the first row is used. A null or empty table leaves the entity as it was
                // and still returns Successful, which SelectEntity relies on so that a miss shows
                // up as the sentinel values from Initialization.
                if ((null != xidsResultSet) && (0 < xidsResultSet.Rows.Count))
                    pStatus = CreateEntity(xidsResultSet.Rows[0], xiProductServices);
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return pStatus;
        }
        /// <summary>
        /// To Create Entity 
        /// </summary>
        /// <param name="xidrRow">xidrRow</param>
        /// <param name="xiProductServices">Entity</param>
        private static CProcessingStatus CreateEntity(DataRow xidrRow, ProductServicesEntity xiProductServices)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            try
            {
                // Each value goes through convertDBTo and is then cast, so the DataType requested
                // must match the cast type, or an InvalidCastException turns the whole fill into
                // an Error status.
                xiProductServices.ItemId = (int)CDBUtils.convertDBTo(xidrRow[Column_ItemId], CDBUtils.DataType.INTEGER);
                xiProductServices.ItemDescription = (string)CDBUtils.convertDBTo(xidrRow[Column_ItemDescription], CDBUtils.DataType.TEXT);
                xiProductServices.ItemTypeId = (int)CDBUtils.convertDBTo(xidrRow[Column_ItemTypeId], CDBUtils.DataType.INTEGER);
                xiProductServices.ItemName = (string)CDBUtils.convertDBTo(xidrRow[Column_ItemName], CDBUtils.DataType.TEXT);
                // If any property assignment throws, the properties before it are already set, so
                // after an Error the entity may be partly filled.
                xiProductServices.SubmitDt = (DateTime)CDBUtils.convertDBTo(xidrRow[Column_SubmitDt], CDBUtils.DataType.DATE);
                xiProductServices.Active = (bool)CDBUtils.convertDBTo(xidrRow[Column_Active], CDBUtils.DataType.BOOLEAN);
                xiProductServices.WarningLevel = (int)CDBUtils.convertDBTo(xidrRow[Column_WarningLevel], CDBUtils.DataType.INTEGER);
                xiProductServices.SalesPrice = (decimal)CDBUtils.convertDBTo(xidrRow[Column_SalesPrice], CDBUtils.DataType.DECIMAL);
                xiProductServices.PurchasePrice = (decimal)CDBUtils.convertDBTo(xidrRow[Column_PurchasePrice], CDBUtils.DataType.DECIMAL);
                xiProductServices.AvailableQuantity = (int)CDBUtils.convertDBTo(xidrRow[Column_AvailableQuantity], CDBUtils.DataType.INTEGER);
                xiProductServices.QuantityInPipeLine = (int)CDBUtils.convertDBTo(xidrRow[Column_QuantityInPipeLine], CDBUtils.DataType.INTEGER);
                xiProductServices.Notes = (string)CDBUtils.convertDBTo(xidrRow[Column_Notes], CDBUtils.DataType.TEXT);
                xiProductServices.TaxPercentage = (decimal)CDBUtils.convertDBTo(xidrRow[Column_TaxPercentage], CDBUtils.DataType.DECIMAL);
                xiProductServices.ImageURL = (string)CDBUtils.convertDBTo(xidrRow[Column_ImageURL], CDBUtils.DataType.TEXT);
                xiProductServices.DiscountRate = (decimal)CDBUtils.convertDBTo(xidrRow[Column_DiscountRate], CDBUtils.DataType.DECIMAL);
                xiProductServices.SaleQuantity = (int)CDBUtils.convertDBTo(xidrRow[Column_SaleQuantity], CDBUtils.DataType.INTEGER);
                // PrimaryKey is kept equal to ItemId so the entity's generic key matches the row
                // it was read from.
                xiProductServices.PrimaryKey = xiProductServices.ItemId;
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return pStatus;
        }

        #endregion

        #region SelectEntities

        /// <summary>
        /// For Selectng Entities
        /// </summary>
        /// <param name="xiCondition">condition</param>
        /// <param name="xodtResult">Status of datatable</param>
        /// <returns>ricStatus</returns>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            // Set before the try so the out parameter is definitely assigned even when building or
            // running the query fails.
            xodtResult = null;
            try
            {
                // With one argument this resolves to the non-params GetSelectQuery overload, which
                // returns every column in QUERY_SELECT.
                string sQuery = GetSelectQuery(xiCondition);
                COleDbHelper dbHelper = new COleDbHelper();
                // The table holds every matching row; SelectEntities does not limit the count.
                xodtResult = dbHelper.ExecuteDataTable(sQuery);
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return pStatus;
        }
        #endregion

        #region SelectEntity
        /// <summary>
        /// For Selectng Entity
        /// </summary>
        /// <param name="xiCondition">condition</param>
        /// <param name="xoProductServices">ProductServices Entity</param>
        /// <returns>ricStatus</returns>
        public static CProcessingStatus SelectEntity(string xiCondition, ProductServicesEntity xoProductServices)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            DataTable dtResult = null;
            try
            {
                // Resets the entity to sentinel values first, so a condition that matches no row
                // leaves ItemId at int.MinValue rather than any earlier data.
                Initialization(xoProductServices);
                // The two-argument call binds to the overload without column names, so the result
                // has all the columns CreateEntity needs.
                pStatus = SelectEntities(xiCondition, out dtResult);
                if (pStatus.ProcessingStatus == CProcessingStatus.Status.Successful)
                {
                    // Runs only after a successful select, and its status replaces the select's
                    // status, so a failure in either step is reported.
                    pStatus = CreateEntity(dtResult, xoProductServices);
                }
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return pStatus;
        }
        #endregion

        #region GetProductServicesDetails
        /// <summary>
        /// to get ProductServices details
        /// </summary>
        /// <param name="oDatatable">datatable to get ProductServices details</param>
        /// <returns>ricStatus</returns>
        public static CProcessingStatus GetProductServicesList(out System.Data.DataTable oDatatable)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            oDatatable = null;
            try
            {
                // The query takes no parameters; the active-item filter is fixed in
                // QUERY_ITEMDETAIL.
                string _query = QUERY_ITEMDETAIL;
                COleDbHelper pDbHelper = new COleDbHelper();
                oDatatable = pDbHelper.ExecuteDataTable(_query);
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return pStatus;
        }
        #endregion

        #region GetProductDetailsForPurchaseReport
        /// <summary>
        /// To get Purchase details  
        /// </summary>
        /// <param name="xiCondition">For Get Purchase Details</param>
        /// <param name="oDataTable">To get purchase details</param>
        /// <returns>ricStatus</returns>
        public static CProcessingStatus GetProductDetailsForPurchaseReport(string xiCondition, out DataTable oDataTable)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            oDataTable = null;
            try
            {
                // Fills the date format first and the caller's condition second, matching the {0}
                // and {1} order in QUERY_PRODUCTDETAILSREPORT.
                string _query = String.Format(QUERY_PRODUCTDETAILSREPORT, ZalrodexConstants.ShortDateFormat, xiCondition);
                COleDbHelper pDbHelper = new COleDbHelper();                
                // Returns one row per active purchase line, newest PurchaseDt first.
                oDataTable = pDbHelper.ExecuteDataTable(_query.ToString());
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return pStatus;
        }

        #endregion

        #region GetInventoryDetailsForInventoryReport
        /// <summary>
        /// To get All details for Inventory report  
        /// </summary>
        /// <param name="oDataTable">To get inventory details</param>
        /// <param name="xiCondtion">For Inventory Details</param>
        /// <returns>ricStatus</returns>
        public static CProcessingStatus GetInventoryDetailsForInventoryReport(out DataTable oDataTable, string xiCondtion)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            oDataTable = null;
            try
            {
                // The caller's text is inserted after the fixed active filters and before GROUP
                // BY, so a null or empty value gives the unfiltered report.
                string _query = String.Format(QUERY_INVENTORY_REPORT, xiCondtion);
                COleDbHelper pDbHelper = new COleDbHelper();
                // Each row holds one item name with its sales price, average purchase price,
                // quantity sold and quantity available.
                oDataTable = pDbHelper.ExecuteDataTable(_query.ToString());
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, GaldaRio.Log.LogType.INFO);
            }
            return pStatus;
        }


        #endregion

        #region SelectEntitiesForColumnName
        /// <summary>
        /// For Selectng Entities
        /// </summary>
        /// <param name="xiCondition">condition</param>
        /// <param name="xodtResult">Status of datatable</param>
        /// <param name="xiColumnNames">for retrieve only selected column</param>
        /// <returns>ricStatus</returns>
        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            CProcessingStatus pStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
            xodtResult = null;
            try
            {
                // Passing column names returns only those columns. That table cannot be given to
                // CreateEntity unless it holds every column CreateEntity reads.
                string sQuery = GetSelectQuery(xiCondition, xiColumnNames);
                COleDbHelper dbHelper = new COleDbHelper();
                xodtResult = dbHelper.ExecuteDataTable(sQuery);
            }
            catch (Exception ex)
            {
                pStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.ERROR);
            }
            return pStatus;
        }

        #endregion

        #region GetInsertQuery
       /// <summary>
       /// To Get Insert Query
       /// </summary>
       /// <param name="xiProductServices">Entity</param>
       /// <returns>query</returns>
        private static string GetInsertQuery(ProductServicesEntity xiProductServices)
        {
            // The argument order below must follow the placeholders of QUERY_INSERT; Active is
            // passed as a bool and so formats as True or False.
            string sQuery = QUERY_INSERT;

            // Text values go through convertTextToDBString and numbers through the integer or
            // decimal converters, so each value appears in the SQL as a literal of its column's
            // type.
            sQuery = string.Format(sQuery,
                        CDBUtils.convertTextToDBString(xiProductServices.ItemName),
                        CDBUtils.convertTextToDBString(xiProductServices.ItemDescription),
                        CDBUtils.convertIntegerToDBString(xiProductServices.ItemTypeId),
                        xiProductServices.Active,
                        CDBUtils.convertDecimalToDBString(xiProductServices.DiscountRate),
                        CDBUtils.convertTextToDBString(xiProductServices.ImageURL),
                        CDBUtils.convertIntegerToDBString(xiProductServices.WarningLevel),
                        CDBUtils.convertTextToDBString(xiProductServices.Notes),
                        CDBUtils.convertDecimalToDBString(xiProductServices.PurchasePrice),
                        CDBUtils.convertDecimalToDBString(xiProductServices.AvailableQuantity),
                        CDBUtils.convertIntegerToDBString(xiProductServices.QuantityInPipeLine),
                        CDBUtils.convertIntegerToDBString(xiProductServices.SaleQuantity),
                        CDBUtils.convertDecimalToDBString(xiProductServices.SalesPrice),
                        CDBUtils.convertDecimalToDBString(xiProductServices.TaxPercentage)
                        );
            // The text still has its line breaks, which the statement accepts as whitespace.
            return sQuery;
        }
        #endregion

        #region GetUpdateQuery

        /// <summary>
        /// To Get Update Query
        /// </summary>
        /// <param name="xiProductServices">Entity</param>
        /// <param name="xiCondition">condition</param>
        /// <param name="xiColumnsToUpdate">column to update</param>
        /// <returns>query</returns>
        private static string GetUpdateQuery(ProductServicesEntity xiProductServices, string xiCondition, params string[] xiColumnsToUpdate)
        {
            string sColumnsToUpdate = null;
            StringBuilder sbQuery = new StringBuilder();
            string spSeparator = null;
            // A params array is never null when the caller passes no values, so zero length is the
            // only "no columns" case; an explicit null would throw here and surface as an Error
            // status from Update.
            if (0 == xiColumnsToUpdate.Length)
            {
                // The two-argument call binds to the non-params overload below rather than back to
                // this method, so this does not recurse.
                sbQuery.Append(GetUpdateQuery(xiProductServices, xiCondition));
            }
            else
            {
                // Column names are joined into one string and each known column is then looked for
                // with Contains, so membership is tested by substring rather than by exact match.
                sColumnsToUpdate = string.Join(COMMASEAPARATOR, xiColumnsToUpdate);
                sbQuery.Append(QUERY_UPDATE);
                // The SET clause is written in the fixed order of these checks, not in the order
                // the caller gave. For ItemName and Active it gives " UPDATE tItem SET  ItemName =
                // 'x'  ,  Active = True ".
                if (sColumnsToUpdate.Contains(Column_ItemName))
                {
                    // spSeparator is null for the first column written and COMMASEAPARATOR
                    // afterwards, which keeps a comma from appearing before the first assignment.
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_ItemName, CDBUtils.convertTextToDBString(xiProductServices.ItemName));
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_ItemDescription))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_ItemDescription, CDBUtils.convertTextToDBString(xiProductServices.ItemDescription));
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_ImageURL))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_ImageURL, CDBUtils.convertTextToDBString(xiProductServices.ImageURL));
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_SaleQuantity))
                {
                    // Numeric values from here on are formatted with their own ToString rather
                    // than a CDBUtils converter; only text and date columns are converted.
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_SaleQuantity, xiProductServices.SaleQuantity);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_DiscountRate))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_DiscountRate, xiProductServices.DiscountRate);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_SalesPrice))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_SalesPrice, xiProductServices.SalesPrice);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_TaxPercentage))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_TaxPercentage, xiProductServices.TaxPercentage);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_PurchasePrice))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_PurchasePrice, xiProductServices.PurchasePrice);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_WarningLevel))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_WarningLevel, xiProductServices.WarningLevel);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_ItemTypeId))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_ItemTypeId, xiProductServices.ItemTypeId);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_QuantityInPipeLine))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_QuantityInPipeLine, xiProductServices.QuantityInPipeLine);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_AvailableQuantity))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_AvailableQuantity, xiProductServices.AvailableQuantity);
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_Notes))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_Notes, CDBUtils.convertTextToDBString(xiProductServices.Notes));
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_SubmitDt))
                {
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_SubmitDt, CDBUtils.convertDateToDBString(xiProductServices.SubmitDt));
                    spSeparator = COMMASEAPARATOR;
                }
                if (sColumnsToUpdate.Contains(Column_Active))
                {
                    // A bool formats as True or False, which the statement takes as a boolean
                    // literal.
                    sbQuery.AppendFormat(FORMAT_UPDATE, spSeparator, Column_Active, xiProductServices.Active);
                    spSeparator = COMMASEAPARATOR;
                }

                // With no condition, the selected columns are set on every row of tItem.
                if (!UtilityClass.isNullOrEmpty(xiCondition, true))
                {
                    sbQuery.AppendFormat(QUERY_APPEND_WHERE, xiCondition);
                }
            }
            return sbQuery.ToString();
        }
       /// <summary>
       /// To Get Update Query
       /// </summary>
       /// <param name="xiProductServices">Entity</param>
       /// <param name="xiCondition">condition</param>
       /// <returns>query</returns>
        private static string GetUpdateQuery(ProductServicesEntity xiProductServices, string xiCondition)
        {
            // Argument order below must follow the placeholders {0} to {14} of QUERY_UPADTE.
            // Unlike the insert, SubmitDt is taken from the entity here.
            string sQuery = QUERY_UPADTE;

            // Every column except ItemId is overwritten, so any entity property left at a sentinel
            // from Initialization is written to the row as that value.
            sQuery = string.Format(sQuery,
                        CDBUtils.convertTextToDBString(xiProductServices.ItemDescription),
                        CDBUtils.convertIntegerToDBString(xiProductServices.ItemTypeId),
                        CDBUtils.convertTextToDBString(xiProductServices.ItemName),
                        CDBUtils.convertDateToDBString(xiProductServices.SubmitDt),
                        xiProductServices.Active,
                        CDBUtils.convertIntegerToDBString(xiProductServices.SaleQuantity),
                        CDBUtils.convertDecimalToDBString(xiProductServices.TaxPercentage),
                        CDBUtils.convertDecimalToDBString(xiProductServices.SalesPrice),
                        CDBUtils.convertTextToDBString(xiProductServices.Notes),
                        CDBUtils.convertIntegerToDBString(xiProductServices.WarningLevel),
                        CDBUtils.convertDecimalToDBString(xiProductServices.PurchasePrice),
                        CDBUtils.convertIntegerToDBString(xiProductServices.AvailableQuantity),
                        CDBUtils.convertIntegerToDBString(xiProductServices.QuantityInPipeLine),
                        CDBUtils.convertTextToDBString(xiProductServices.ImageURL),
                        CDBUtils.convertDecimalToDBString(xiProductServices.DiscountRate)
                       );

            // WHERE condition
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
                sQuery += string.Format(QUERY_APPEND_WHERE, xiCondition);
            // Callers get the full SET list followed, when a condition was supplied, by the WHERE
            // fragment.
            return sQuery;
        }

       /// <summary>
       /// To Get Select Query
       /// </summary>
       /// <param name="xiCondition">condition</param>
       /// <param name="xiColumnNames">column to get</param>
       /// <returns>query</returns>
        private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
        {
            string sColumnNames = string.Empty;
            // An empty column list falls back to the full QUERY_SELECT list.
            if (0 == xiColumnNames.Length)
                sColumnNames = QUERY_SELECT;
            else
                sColumnNames = String.Format(QUERY_COLUMN_SELECT, String.Join(COMMASEAPARATOR, xiColumnNames));

            // The WHERE fragment is appended only when the StringUtils check says the condition
            // has content.
            if (!StringUtils.isNullOrEmpty(xiCondition, true))
                sColumnNames += String.Format(QUERY_APPEND_WHERE, xiCondition);
            return sColumnNames.ToString();
        }
        /// <summary>
        /// To Get Select Query
        /// </summary>
        /// <param name="xiCondition">Condition</param>
        /// <returns>query</returns>
        private static string GetSelectQuery(string xiCondition)
        {
            string sColumnNames = QUERY_SELECT;

            // string.IsNullOrEmpty does not treat whitespace as empty, so a condition of only
            // spaces still appends a WHERE fragment, unlike the StringUtils check in the other
            // overload.
            if (!string.IsNullOrEmpty(xiCondition))
                sColumnNames += String.Format(QUERY_APPEND_WHERE, xiCondition);
            return sColumnNames.ToString();
        }
       /// <summary>
       /// To Initialize
       /// </summary>
       /// <param name="xiProductServices">Entity to initialize</param>
        private static void Initialization(ProductServicesEntity xiProductServices)
        {
            // References become null, integer fields int.MinValue and decimal fields -1, so after
            // a lookup with no match each property holds a value a real row is not expected to
            // hold.
            xiProductServices.ImageURL = null;
            xiProductServices.ItemDescription = null;
            xiProductServices.ItemId = int.MinValue;
            xiProductServices.ItemName = null;
            xiProductServices.ItemTypeId = int.MinValue;
            xiProductServices.Notes = null;
            xiProductServices.WarningLevel =  int.MinValue;
            xiProductServices.PurchasePrice = -1;
            xiProductServices.QuantityInPipeLine =  int.MinValue;
            // SubmitDt is a non-nullable DateTime with no sentinel, so it is set to the current
            // time instead; a miss cannot be detected from this field.
            xiProductServices.SubmitDt = DateTime.Now;
            xiProductServices.TaxPercentage = -1;
            xiProductServices.SaleQuantity = int.MinValue;
            xiProductServices.AvailableQuantity = int.MinValue;
            xiProductServices.SalesPrice = -1;
            xiProductServices.DiscountRate = -1;
            // Active defaults to true, so it cannot show whether a row was found; ItemId is the
            // field to test.
            xiProductServices.Active = true;
        }

        #endregion

        #endregion

    }
}
