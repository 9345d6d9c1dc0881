/*
 * Reads and writes rows of tPrinterDetails by formatting SQL text and running it on a new
 * COleDbHelper for each call. Insert and Update build their statements through GetInsertQuery and
 * GetUpdateQuery. The SelectEntities overloads and GetCount build SELECT text with an optional
 * WHERE fragment supplied by the caller. SavePrinterDetails combines a lookup with Insert or
 * Update as an upsert keyed on PrinterDetailsId, and two helpers format driver and network printer
 * names. Exceptions are caught and logged, then turned into a Faild status or a default return
 * value rather than rethrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Reflection;

using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;

namespace CCMBusiness
{
    public static class PrinterDetailsBO
    {
        #region PrinterDetails Columns

        public const string TableName                           =   "tPrinterDetails";
        public const string Column_PrinterDetailsId             =   "PrinterDetailsId";
        public const string Column_PrinterName                  =   "PrinterName";
        public const string Column_DisplayPrinterName           =   "DisplayPrinterName";
        public const string Column_DriverName                   =   "DriverName";
        public const string Column_ColorItemId                  =   "ColorItemId";
        public const string Column_BWItemId                     =   "BWItemId";
        public const string Column_DuplexItemId                 =   "DuplexItemId";
        public const string Column_PauseJob                     =   "PauseJob";
        public const string Column_AddToBill                    =   "AddToBill";
        public const string Column_Selected                     =   "Selected";
        public const string Column_SubmitDt                     =   "SubmitDt";
        public const string Column_Active                       =   "Active";
        public const string Column_Attributes                   =   "Attributes";

        #endregion

        #region Queries

        /// <summary>
        /// There are eleven placeholders for twelve columns because SubmitDt always comes from the
        /// database's now(). Every argument must already be a formatted SQL literal.
        /// </summary>
        private const string QUERY_INSERT = @"INSERT INTO tPrinterDetails(ColorItemId,PrinterName,DisplayPrinterName,DriverName,BWItemId,DuplexItemId,Selected,PauseJob,AddToBill,Active,SubmitDt,Attributes) 
                                              VALUES ({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},now(),{10})";
        private const string QUERY_SELECT = " SELECT * FROM tPrinterDetails ";
        private const string QUERY_COLUMN_SELECT = " SELECT {0} FROM tPrinterDetails ";
        /// <summary>
        /// {0} is a complete statement and {1} is raw condition text inserted unchanged after
        /// WHERE. All query builders in this class share it.
        /// </summary>
        private const string QUERY_APPEND_WHERE = " {0} WHERE {1} ";
        private const string QUERY_COUNT_COLUMN_SELECT = " SELECT COUNT(1) FROM tPrinterDetails ";
        private const string QUERY_UPDATE = " UPDATE tPrinterDetails SET ";
        /// <summary>
        /// This separator is used between SET assignments in updates and between column names in
        /// SELECT lists.
        /// </summary>
        private const string COMMASEAPARATOR = " , ";
        /// <summary>
        /// {0} is the separator, empty for the first assignment, {1} is the column name and {2} is
        /// the value literal.
        /// </summary>
        private const string FORMAT_UPDATE = " {0} {1} = {2} ";

        #endregion
      
      #region Functions

       /// <summary>
       /// The status becomes Faild only when an exception is caught. The bool returned by
       /// ExecuteQuery has no effect on the status.
       /// </summary>
       public static CProcessingStatus Insert(PrinterDetails xiPrinterDetails)
       {
           CProcessingStatus oCStatus   =   new CProcessingStatus(CProcessingStatus.Status.OK);

           try
           {
               string strQuery          =   GetInsertQuery(xiPrinterDetails);

               COleDbHelper oleDbHelper =   new COleDbHelper();

               bool result              =   oleDbHelper.ExecuteQuery(strQuery);
           }
           catch (System.Exception ex)
           {
               // Only the exception message is logged. The caller receives nothing but the Faild
               // status.
               oCStatus.ProcessingStatus                    =   CProcessingStatus.Status.Faild;

               GaldaRio.Log.ErrorLog(
                   MethodBase.GetCurrentMethod().ReflectedType.Name,// class name 
                   MethodBase.GetCurrentMethod().Name,              // method name 
                   ex.Message, 
                   GaldaRio.Log.LogType.Error);                // exception
           }

           return oCStatus;
       }

       /// <summary>
       /// xiColumnsToUpdate chooses which columns go into the SET list; passing none updates all
       /// twelve. An empty xiCondition produces an UPDATE with no WHERE, which applies to every
       /// row.
       /// </summary>
       public static CProcessingStatus Update(PrinterDetails xiPrinterDetails, string xiCondition, params string[] xiColumnsToUpdate)
       {
           CProcessingStatus oCStatus   =   new CProcessingStatus(CProcessingStatus.Status.OK);

           try
           {
               string strQuery          =   GetUpdateQuery(xiPrinterDetails, xiCondition, xiColumnsToUpdate);

               COleDbHelper oleDbHelper =   new COleDbHelper();

               bool result              =   oleDbHelper.ExecuteQuery(strQuery);
           }
           catch (System.Exception ex)
           {
               oCStatus.ProcessingStatus        =   CProcessingStatus.Status.Faild;

               GaldaRio.Log.ErrorLog(
                   MethodBase.GetCurrentMethod().ReflectedType.Name,// class name 
                   MethodBase.GetCurrentMethod().Name,              // method name 
                   ex.Message, 
                   GaldaRio.Log.LogType.Error);                // exception
           }

           return oCStatus;
       }

       private static string GetInsertQuery(PrinterDetails xiPrinterDetails)
       {
           // Text fields go through convertTextToDBString and ids through
           // convertIntegerToDBString. Selected, PauseJob, AddToBill and Active are inserted with
           // their default string formatting.
           string strQuery  =   string.Format(QUERY_INSERT,
               CDBUtils.convertIntegerToDBString(xiPrinterDetails.ColorItemId),
               CDBUtils.convertTextToDBString(xiPrinterDetails.PrinterName),
               CDBUtils.convertTextToDBString(xiPrinterDetails.DisplayPrinterName),
               CDBUtils.convertTextToDBString(xiPrinterDetails.DriverName),
               CDBUtils.convertIntegerToDBString(xiPrinterDetails.BWItemId),
               CDBUtils.convertIntegerToDBString(xiPrinterDetails.DuplexItemId),
               xiPrinterDetails.Selected,
               xiPrinterDetails.PauseJob,
               xiPrinterDetails.AddToBill,
               xiPrinterDetails.Active,
               CDBUtils.convertIntegerToDBString(xiPrinterDetails.Attributes)
               );

           return strQuery;
       }

       /// <summary>
       /// Appends one "column = value" assignment for each selected column, always in the fixed
       /// order below. sSeparator starts empty and becomes " , " after the first assignment, so
       /// there is never a leading comma. For example, columns {"PrinterName","Active"} give "
       /// UPDATE tPrinterDetails SET   PrinterName = &lt;text&gt;  ,  Active = &lt;flag&gt; ".
       /// PrinterDetailsId is never written.
       /// </summary>
       private static string GetUpdateQuery(PrinterDetails xiPrinterDetails, string xiCondition, params string[] xiColumnsToUpdate)
       {
           string sSeparator                    =   string.Empty;

           string sColumnNames                  =   string.Empty;

           // When the array is null, sColumnNames stays empty and the update-all flag below is
           // true. The per-column checks then short-circuit before they touch the array.
           if (xiColumnsToUpdate != null)
           {
               sColumnNames                     =   string.Join(COMMASEAPARATOR, xiColumnsToUpdate);
           }

           // A null array and an empty array both mean that every column is updated.
           bool bUpdateAllCoulmns               =   xiColumnsToUpdate == null || xiColumnsToUpdate.Length == 0;

           StringBuilder sb                     =   new StringBuilder();

           sb.Append(QUERY_UPDATE);

           // Most columns are matched by a substring test on the joined list. A requested name
           // that merely contains a column name therefore also selects that column.
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_ColorItemId))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_ColorItemId, CDBUtils.convertIntegerToDBString(xiPrinterDetails.ColorItemId)));
               sSeparator                       =   COMMASEAPARATOR;
           }
           // PrinterName is matched exactly against the array rather than by substring. Without
           // this, requesting DisplayPrinterName, which contains "PrinterName", would also update
           // PrinterName.
           if (bUpdateAllCoulmns || xiColumnsToUpdate.Contains(Column_PrinterName))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_PrinterName, CDBUtils.convertTextToDBString(xiPrinterDetails.PrinterName)));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_DisplayPrinterName))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_DisplayPrinterName, CDBUtils.convertTextToDBString(xiPrinterDetails.DisplayPrinterName)));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_DriverName))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_DriverName, CDBUtils.convertTextToDBString(xiPrinterDetails.DriverName)));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_BWItemId))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_BWItemId, CDBUtils.convertIntegerToDBString(xiPrinterDetails.BWItemId)));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_DuplexItemId))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_DuplexItemId, CDBUtils.convertIntegerToDBString(xiPrinterDetails.DuplexItemId)));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_SubmitDt))
           {
               // Insert stamps now(), but Update writes the object's SubmitDate. A full update
               // therefore overwrites the stored date with whatever the object carries.
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_SubmitDt, CDBUtils.convertDateToDBString(xiPrinterDetails.SubmitDate)));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_Selected))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_Selected, xiPrinterDetails.Selected));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_PauseJob))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_PauseJob, xiPrinterDetails.PauseJob));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_AddToBill))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_AddToBill, xiPrinterDetails.AddToBill));
               sSeparator                       =   COMMASEAPARATOR;
           }
           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_Active))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_Active, xiPrinterDetails.Active));
               sSeparator                       =   COMMASEAPARATOR;
           }

           if (bUpdateAllCoulmns || sColumnNames.Contains(Column_Attributes))
           {
               sb.Append(string.Format(FORMAT_UPDATE, sSeparator, Column_Attributes, CDBUtils.convertIntegerToDBString(xiPrinterDetails.Attributes)));
               sSeparator = COMMASEAPARATOR;
           }
           
           string strResultQuery            =   sb.ToString();

           // The WHERE clause is added only when a condition is given. Otherwise the statement
           // returned is the bare UPDATE for the whole table.
           if (!UtilityClass.isNullOrEmpty(xiCondition, true))
           {
               strResultQuery               =   string.Format(QUERY_APPEND_WHERE, strResultQuery, xiCondition);
           }

           return strResultQuery;
       }

       /// <summary>
       /// Builds a SELECT over the listed columns, or falls back to SELECT * when the column array
       /// is empty.
       /// </summary>
       private static string GetSelectQuery(string xiCondition, params string[] xiColumnNames)
       {
           if(xiColumnNames.Length == 0)
           {
               // Overload resolution picks the one-argument version here, so this call is not
               // recursive.
               return GetSelectQuery(xiCondition);
           }

           // For example, {"PrinterName"} gives " SELECT PrinterName FROM tPrinterDetails ", and
           // condition "PrinterDetailsId = 3" then adds " WHERE PrinterDetailsId = 3 ".
           string strQuery                  =   string.Format(QUERY_COLUMN_SELECT, string.Join(COMMASEAPARATOR, xiColumnNames));

           if (!StringUtils.isNullOrEmpty(xiCondition, true))
           {
               strQuery                     =   string.Format(QUERY_APPEND_WHERE, strQuery, xiCondition);
           }

           return strQuery;
       }

       private static string GetSelectQuery(string xiCondition)
       {
           // A null or empty condition returns the plain SELECT * over every row.
           if (string.IsNullOrEmpty(xiCondition))
               return QUERY_SELECT;

           return string.Format(QUERY_APPEND_WHERE, QUERY_SELECT, xiCondition);
       }

       /// <summary>
       /// Returns 0 both when no rows match and when the query throws. The two cases cannot be told
       /// apart from the return value.
       /// </summary>
       public static int GetCount(string xiCondition)
       {
           int iCount                           =   0;

           try
           {
               string strQuery                  =   QUERY_COUNT_COLUMN_SELECT;

               if (!StringUtils.isNullOrEmpty(xiCondition, true))
               {
                   strQuery                     =   string.Format(QUERY_APPEND_WHERE, QUERY_COUNT_COLUMN_SELECT, xiCondition);
               }

               COleDbHelper oleDbHelper         =   new COleDbHelper();

               // COUNT(1) comes back as a single scalar, which is converted to int.
               iCount                           =   Convert.ToInt32(oleDbHelper.ExecuteScaler(strQuery));
           }
           catch (System.Exception ex)
           {
               GaldaRio.Log.ErrorLog(
                   MethodBase.GetCurrentMethod().ReflectedType.Name,// class name 
                   MethodBase.GetCurrentMethod().Name,              // method name 
                   ex.Message, 
                   GaldaRio.Log.LogType.Error);                // exception
           }

           return iCount;
       }

       /// <summary>
       /// Selects every column. On failure xodtResult stays null and the status is Faild, so check
       /// the status before using the table.
       /// </summary>
       public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult)
       {
           CProcessingStatus oCStatus   =   new CProcessingStatus(CProcessingStatus.Status.OK);

           xodtResult                   =   null;

           try
           {
               string strQuery          =   GetSelectQuery(xiCondition);

               COleDbHelper oleDbHelper =   new COleDbHelper();

               xodtResult               =   oleDbHelper.ExecuteDataTable(strQuery);
           }
           catch (System.Exception ex)
           {
               oCStatus.ProcessingStatus    =   CProcessingStatus.Status.Faild;

               GaldaRio.Log.ErrorLog(
                   MethodBase.GetCurrentMethod().ReflectedType.Name,// class name 
                   MethodBase.GetCurrentMethod().Name,              // method name 
                   ex.Message, 
                   GaldaRio.Log.LogType.Error);                // exception
           }

           return oCStatus;
       }

       /// <summary>
       /// Same as the overload above, but limited to xiColumnNames. An empty list behaves like
       /// SELECT *.
       /// </summary>
       public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
       {
           CProcessingStatus oCStatus       =   new CProcessingStatus(CProcessingStatus.Status.OK);

           xodtResult                       =   null;

           try
           {
               string strQuery              =   GetSelectQuery(xiCondition, xiColumnNames);

               COleDbHelper oleDbHelper     =   new COleDbHelper();

               xodtResult                   =   oleDbHelper.ExecuteDataTable(strQuery);
           }
           catch (System.Exception ex)
           {
               oCStatus.ProcessingStatus    =   CProcessingStatus.Status.Faild;

               GaldaRio.Log.ErrorLog(
                   MethodBase.GetCurrentMethod().ReflectedType.Name,// class name 
                   MethodBase.GetCurrentMethod().Name,              // method name 
                   ex.Message,
                   GaldaRio.Log.LogType.Error);                // exception
           }

           return oCStatus;
       }

       /// <summary>
       /// Upsert keyed on PrinterDetailsId. It first reads the stored PrinterName for that id, then
       /// inserts when no row comes back or updates every column of the matching row. If the stored
       /// name differs from the new one, the old name is removed from PrinterJobBO's selected
       /// printer list first. Nothing is returned; failures are only logged.
       /// </summary>
       public static void SavePrinterDetails(PrinterDetails xiDetailsObject)
       {
           try
           {
               // The id is formatted without quoting, so the condition is numeric, for example
               // "PrinterDetailsId = 5".
               string whereCondition    =   string.Format("{0} = {1}",
                       Column_PrinterDetailsId,
                       xiDetailsObject.PrinterDetailsId);

               DataTable dtPrinterDetails   =   null;

               // The status of this lookup is not examined. A failed select leaves the table null
               // and so takes the insert path.
               PrinterDetailsBO.SelectEntities(whereCondition, out dtPrinterDetails, new string[]{ Column_PrinterName});

               CProcessingStatus oCStatus   =   new CProcessingStatus(CProcessingStatus.Status.OK);

               if (dtPrinterDetails == null || dtPrinterDetails.Rows.Count == 0)
               {
                   // The INSERT text takes SubmitDt from now(). This assignment only sets the
                   // value carried on the object.
                   xiDetailsObject.SubmitDate   =   System.DateTime.Now;

                   oCStatus                     =   PrinterDetailsBO.Insert(
                           xiPrinterDetails: xiDetailsObject
                           );
               }
               else
               {
                   string sPrinterName      =   StringUtils.objectToString(dtPrinterDetails.Rows[0][Column_PrinterName]);

                   // The comparison is case-sensitive, so a rename that changes only letter case
                   // still removes the old name from the selected list.
                   if (string.Compare(sPrinterName, xiDetailsObject.PrinterName, false) != 0)
                   {
                       PrinterJobBO.RemoveFromSelectedPrinterList(sPrinterName);
                   }

                   // update 

                   oCStatus                     =   PrinterDetailsBO.Update(
                           xiPrinterDetails     :   xiDetailsObject,
                           xiCondition          :   whereCondition
                           );
               }
               if (oCStatus.ProcessingStatus == CProcessingStatus.Status.Faild)
               {
                   // handle error 
                   GaldaRio.Log.ErrorLog(
                       MethodBase.GetCurrentMethod().ReflectedType.Name,        // class name 
                       MethodBase.GetCurrentMethod().Name,                      // method name 
                       oCStatus.Exception.Message,
                       GaldaRio.Log.LogType.Error);                        // exception
               }

           }
           catch (System.Exception ex)
           {
               GaldaRio.Log.ErrorLog(
                   MethodBase.GetCurrentMethod().ReflectedType.Name,            // class name 
                   MethodBase.GetCurrentMethod().Name,                          // method name 
                   ex.Message, 
                   GaldaRio.Log.LogType.Error);                            // exception
           }
       }

       /// <summary>
       /// Joins the driver with either the printer or the server name. With no server the result is
       /// driver_printer, for example ("Drv", "", "Lab1") gives "Drv_Lab1". With a server, every
       /// backslash is removed and the result is driver_server, for example ("Drv", "\\srv",
       /// "Lab1") gives "Drv_srv".
       /// </summary>
       public static string CreateDriverName(string xiDriverName, string xiServerName, string xiPrinterName)
       {
           string sDriverName   =   string.Empty;

           if (xiServerName == null || xiServerName.Length == 0)
           {
               sDriverName          =   string.Format("{0}_{1}", xiDriverName, xiPrinterName);
           }
           else
           {
               xiServerName         =   xiServerName.Replace(@"\", string.Empty);

               sDriverName          =   string.Format("{0}_{1}", xiDriverName, xiServerName);
           }

           return sDriverName;

       }

       /// <summary>
       /// Turns a network path into "name on server". For "\\srv\Lab1", removing every double
       /// backslash leaves "srv\Lab1", and splitting at the first backslash gives "Lab1 on srv".
       /// Null or empty input, or a name with no remaining backslash, returns an empty string.
       /// </summary>
       public static string GetNetworkPrinterName(string xiPrinterName)
       {
           string sPrinterName      =   string.Empty;

           try
           {
               if (xiPrinterName != null && xiPrinterName.Length > 0)
               {
                   string sPrinter  =   xiPrinterName.Replace(@"\\", string.Empty);

                   int iBeginIndex  =   sPrinter.IndexOf(@"\");

                   if (iBeginIndex > -1)
                   {
                       string sServer       =   sPrinter.Substring(0, iBeginIndex);

                       string sName         =   sPrinter.Substring(iBeginIndex + 1);

                       sPrinter             =   string.Format("{0} on {1}", sName, sServer);

                       sPrinterName         =   sPrinter;
                   }
               }
           }
           catch (System.Exception ex)
           {
               GaldaRio.Log.ErrorLog(
                   MethodBase.GetCurrentMethod().ReflectedType.Name,            // class name 
                   MethodBase.GetCurrentMethod().Name,                          // method name 
                   ex.Message, 
                   GaldaRio.Log.LogType.Error);         // exception
           }

           return sPrinterName;
       }

       #endregion

    }

}
