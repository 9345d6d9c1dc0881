using System;
using System.Data;
using GaldaRio;
using GaldaRio.DataType;

namespace GaldaRio.Data
{
    /// <summary>
    /// Summary description for DBUtils.
    /// </summary>
    public static class CDBUtils
    {
        /// <summary>
        /// Selects the target type for convertDBTo; each member has its own case there.
        /// </summary>
        public enum DataType
        {
            Integer,
            String,
            Float,
            Boolean,
            DateTime,
            Double,
            Decimal,
            Long,
            // The names the other parts use for the same types.
            INT = Integer, INTEGER = Integer, Int32 = Integer, Tinyint = Integer, eINT_TYPE = Integer,
            STRING = String, TEXT = String, Text = String, eSTRING_TYPE = String, Single = Double,
            BOOL = Boolean, BOOLEAN = Boolean, Bool = Boolean, DATE = DateTime, Date = DateTime, DATETIME = DateTime,
            DOUBLE = Double, DECIMAL = Decimal
        };

        /// <summary>
        /// Reads a loosely typed database value as the requested type. A failed parse leaves the
        /// type's MinValue. The convert...ToDBString methods write that same value back as Null, so
        /// "abc" read as Integer gives Int32.MinValue, and convertIntegerToDBString then gives
        /// "Null". A type not listed in the switch returns null.
        /// </summary>
        public static object convertDBTo(object a_oSource, DataType a_enmConvertTo)
        {
            object l_oController = null;
            switch (a_enmConvertTo)
            {
                case DataType.DateTime:
                    {
                        // Stays MinValue when the source cannot be read as a date;
                        // convertDateToDBString turns that into Null.
                        DateTime l_dtControl = System.DateTime.MinValue;
                        try
                        {
                            l_dtControl = StringUtils.ObjectToDateTime(a_oSource);
                        }
                        catch
                        {
                        }
                        l_oController = l_dtControl;
                        break;
                    }

                case DataType.String:
                    {
                        // Convert.ToString gives an empty string for null and DBNull, which
                        // convertTextToDBString turns into Null.
                        l_oController = Convert.ToString(a_oSource);
                        break;
                    }

                case DataType.Float:
                    {
                        // Float, Double, Decimal and Long parse with the current culture, so the
                        // source text is read in that culture's number format.
                        Single l_fControl = Single.MinValue;
                        try
                        {
                            l_fControl = Single.Parse(a_oSource.ToString());
                        }
                        catch
                        {
                        }
                        l_oController = l_fControl;
                        break;
                    }

                case DataType.Integer:
                    {
                        l_oController = 0;
                        int l_iControl = Int32.MinValue;

                        // Extra Check added for "answer" fields in violation database. Those fields were origianlly boolean fields, 
                        // later they were changed to integer fields and this check keeps it backward compatible. Otherwise
                        // will give type cast error.

                        bool l_blnCompareValue = false;
                        if (a_oSource.GetType() == typeof(System.Boolean))
                        {
                            l_blnCompareValue = (Boolean)(a_oSource);
                            l_iControl = 0;
                            if (l_blnCompareValue == true)
                            {
                                l_iControl = 1;
                            }
                        }
                        else
                        {
                            try
                            {
                                l_iControl = Int32.Parse(a_oSource.ToString());
                            }
                            catch
                            {
                            }
                        }
                        l_oController = l_iControl;
                        break;
                    }

                case DataType.Boolean:
                    {
                        // bool.TryParse accepts only "True" or "False" text, ignoring case and
                        // surrounding white space; any other text leaves false.
                        Boolean l_blnControl = true;
                        bool.TryParse(a_oSource.ToString(), out l_blnControl);
                        l_oController = l_blnControl;
                        break;
                    }

                case DataType.Double:
                    {
                        Double l_dblControl = Double.MinValue;
                        try
                        {
                            l_dblControl = Double.Parse(a_oSource.ToString());
                        }
                        catch
                        {
                        }
                        l_oController = l_dblControl;
                        break;
                    }

                case DataType.Decimal:
                    {
                        Decimal l_decControl = Decimal.MinValue;
                        try
                        {
                            l_decControl = Decimal.Parse(a_oSource.ToString());
                        }
                        catch
                        {
                        }
                        l_oController = l_decControl;
                        break;
                    }

                case DataType.Long:
                    {
                        Int64 l_iControl = Int64.MinValue;
                        try
                        {
                            l_iControl = Int64.Parse(a_oSource.ToString());
                        }
                        catch
                        {
                        }
                        l_oController = l_iControl;
                        break;
                    }
            }
            return l_oController;
        }

        /// <summary>
        /// This function takes a DateTime object as input and returns it as a quoted string for a database query
        /// </summary>
        /// <param name="a_dtDate">DateTime object</param>
        /// <returns>quoted date string, or Null for an empty date</returns>
        public static string convertDateToDBString(DateTime a_dtDate)
        {
            // MinValue stands for an empty date and is written as the keyword Null without quotes.
            if (a_dtDate == System.DateTime.MinValue || a_dtDate.Date.ToString() == "1/1/0001 12:00:00 AM")
            {
                return "Null";
            }
            else
            {
                // Outside the Gregorian calendar, the fixed system format with invariant info
                // keeps the text independent of the current culture. The Gregorian path uses the
                // current culture's default date text.
                if (!ZalrodexConstants.isGregorianCalendar)
                    return "'" + a_dtDate.ToString(ZalrodexConstants.SystemDateTimeFormat, System.Globalization.DateTimeFormatInfo.InvariantInfo) + "'";
                else
                    return "'" + a_dtDate + "'";
            }
        }

        /// <summary>
        /// Converts date to search sting
        /// </summary>
        /// <param name="xiDate">Date</param>
        /// <returns>return string</returns>
        public static string convertDateToSearchString(string xiDate)
        {
            DateTime l_dtDate;
            // Tries the current culture first, then the invariant culture; null or text that
            // neither accepts throws FormatException.
            if (!DateTime.TryParse(xiDate, out l_dtDate) &&
                !DateTime.TryParse(xiDate, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out l_dtDate))
            {
                throw new FormatException("String was not recognized as a valid date.");
            }
            // The caller's text is wrapped as given, not the parsed value, so its format reaches
            // the query unchanged.
            return "#" + xiDate + "#";
        }

        /// <summary>
        /// Converts date to searcg string
        /// </summary>
        /// <param name="xiDate">Date</param>
        /// <returns>Return sting</returns>
        public static string convertDateToSearchString(DateTime xiDate)
        {
            // Uses the short date text of the current culture; the time part is dropped.
            return "#" + xiDate.ToShortDateString() + "#";
        }

        /// <summary>
        /// Converts Int32 to database string
        /// </summary>
        /// <param name="xiInt">32 bit integer</param>
        /// <returns>String to append in query to store integer in database</returns>
        public static string convertIntegerToDBString(Int32 xiInt)
        {
            // Int32.MinValue is reserved for Null, so that value itself cannot be written. Other
            // numbers go out unquoted.
            if (xiInt == System.Int32.MinValue)
            {
                return "Null";
            }
            return xiInt.ToString();
        }

        /// <summary>
        /// Converts a decimal value to DB string.
        /// </summary>
        /// <param name="xiDecimal">Decimal to be converted.</param>
        /// <returns>Returns a string.</returns>
        public static string convertDecimalToDBString(decimal xiDecimal)
        {
            // Decimal.MinValue means Null; other values are quoted, unlike the integer forms.
            if (xiDecimal == System.Decimal.MinValue)
            {
                return "Null";
            }
            return "'" + xiDecimal + "'";
        }

        /// <summary>
        /// Converts Int64 to database string
        /// </summary>
        /// <param name="xiLong">64 bit signed integer</param>
        /// <returns>String to append in query to store 64 bit integer in database</returns>
        public static string convertLongToDBString(Int64 xiLong)
        {
            // Int64.MinValue means Null; other values go out unquoted.
            if (xiLong == System.Int64.MinValue)
            {
                return "Null";
            }
            return xiLong.ToString();
        }

        /// <summary>
        /// Converts Double to database string
        /// </summary>
        /// <param name="xiDouble">Double value to convert</param>
        /// <returns>String that can be appended to insert doble value into database</returns>
        public static string convertDoubleToDBString(Double xiDouble)
        {
            // Double.MinValue means Null, matching what convertDBTo leaves on a failed Double
            // parse.
            if (xiDouble == Double.MinValue)
            {
                return "Null";
            }
            return "'" + xiDouble + "'";
        }

        /// <summary>
        /// Converts Text to Ary Text, Null, when input is Empty, Text, when its not.
        /// </summary>
        /// <param name="a_sTemp">Text that needs to be converted to Ary" Format</param>
        /// <returns>Null, if temp is Empty, 'Temp', if temp is not empty, Single quotes in temp will be replaced</returns>
        public static string convertAryTextToDBString(string a_sTemp)
        {
            String l_sTemp;
            // Only null and "" become Null. White space alone trims to an empty quoted string, so
            // "  " gives "''".
            if (string.IsNullOrEmpty(a_sTemp))
            {
                l_sTemp = "Null";
            }
            else l_sTemp = "'" + replaceSingleQuotes(a_sTemp.Trim()) + "'";

            return l_sTemp;
        }

        /// <summary>
        /// Converts Null, when input is Empty, Text, when its not.
        /// </summary>
        /// <param name="a_sTemp">Text that needs to be converted</param>
        /// <returns>Null, if temp is Empty, 'Temp', if temp is not empty, Single quotes in temp will be replaced</returns>
        public static string convertTextToDBString(this string a_sTemp)
        {
            String l_sTemp;
            // Same rule as convertAryTextToDBString: " it's " gives "'it''s'", and "" or null
            // gives Null.
            if (string.IsNullOrEmpty(a_sTemp))
                l_sTemp = "Null";
            else
                l_sTemp = "'" + replaceSingleQuotes(a_sTemp.Trim()) + "'";

            return l_sTemp;
        }

        /// <summary>
        /// Replaces Single Quotes adds another one for the database
        /// </summary>
        /// <param name="a_sOriginal">String to format without Single Quotes</param>
        /// <returns>String with Single quotes</returns>
        private static string replaceSingleQuotes(string a_sOriginal)
        {
            // Doubling each single quote keeps the text inside one SQL string literal: it's
            // becomes it''s.
            string l_sTemp = a_sOriginal.Replace("'", "''");
            string l_sTemp1 = l_sTemp.Trim();
            return l_sTemp1;
        }


        /// <summary>
        /// Function that accepts a DateTime object and returns a Date that can
        /// be inserted into a database
        /// </summary>
        /// <param name="a_sDBType">Type of the database</param>
        /// <param name="a_sDate">A System.DateTime object</param>
        /// <returns>Date in DMS Database friendly format i.e. MM/dd/yyyy</returns>
        /// <remarks>Modified don't use this method.</remarks>
        public static string formatDBDate(string a_sDBType, DateTime a_sDate)
        {
            String l_sDate;
            // Type names are compared exactly and case-sensitively; anything other than "SQL
            // SERVER" gets the # delimiters.
            if (a_sDBType == "Access")
                l_sDate = "#" + a_sDate.ToString("MM/dd/yyyy") + "#";
            else
                if (a_sDBType == "SQL SERVER")
                    l_sDate = a_sDate.ToString("MM/dd/yyyy");
                else
                    l_sDate = "#" + a_sDate.ToString("MM/dd/yyyy") + "#";

            return l_sDate;
        }

        /// <summary>
        /// Function that accepts a DateTime object and returns a DateTime that can
        /// be inserted into a database
        /// </summary>
        /// <param name="a_sDBType">Type of the database</param>
        /// <param name="a_sDate">A System.DateTime object</param>
        /// <returns>Date in DMS Database friendly format i.e. MM/dd/yyyy</returns>
        /// <remarks>Modified don't use this method.</remarks>
        public static string formatDBDateTime(string a_sDBType, DateTime a_sDate)
        {
            String l_sDateTime = "";
            // Access is tested first, so it always gets a date-only # literal. For other types, a
            // TO_DATE call with the time is built only when the current culture's default text
            // contains "AM" or "PM". Otherwise only the date is kept, bare for SQL SERVER and # delimited
            // for the rest.
            if (a_sDBType == "Access")
                l_sDateTime = "#" + a_sDate.ToString("MM/dd/yyyy") + "#";
            else
                if (a_sDate.ToString().LastIndexOf("AM") >= 0 || a_sDate.ToString().LastIndexOf("PM") >= 0)
                    l_sDateTime = "TO_DATE('" + a_sDate.ToString("yyyyMMdd:hh:mm:ss tt") + "','YYYYMMDD:HH:MI:SSAM')";
                else
                    if (a_sDBType == "SQL SERVER")
                        l_sDateTime = a_sDate.ToString("MM/dd/yyyy");
                    else
                        l_sDateTime = "#" + a_sDate.ToString("MM/dd/yyyy") + "#";

            return l_sDateTime;
        }

        /// <summary>
        /// Function that accepts a dataset object and checks whether the first table contains any rows
        /// in the table or not.
        /// </summary>
        /// <param name="a_oDataSet">A dataset object which needs to be checked rows</param>
        /// <returns>Boolean value to check success or failure</returns>
        /// <remarks>By default first table is checked for a dataset, need to call the other overloaded method if need
        /// to check for any other table other than the first.</remarks>
        public static bool datasetHasRows(DataSet a_oDataSet)
        {
            // Each check runs only while the result is still true, so a null set never reaches
            // Tables and an empty Tables collection never reaches Tables[0].
            bool l_bReturnValue = true;
            if (a_oDataSet == null)
                l_bReturnValue = false;
            if (l_bReturnValue && a_oDataSet.Tables.Count == 0)
                l_bReturnValue = false;
            if (l_bReturnValue && a_oDataSet.Tables[0].Rows.Count == 0)
                l_bReturnValue = false;
            return l_bReturnValue;
        }

        /// <summary>
        /// Function that accepts a dataset object and checks whether its tables contain any rows.
        /// </summary>
        /// <param name="a_oDataSet">A dataset object which needs to be checked rows</param>
        /// <param name="a_bCheckForAllTables">A boolean flag which if true checks for rows in all the tables</param>
        /// <returns>Boolean value to check success or failure</returns>
        /// <remarks>By default all the tables are checked for a dataset for empty, need to call the other overloaded 
        /// method if need
        /// to check for any other table other than the specific table.</remarks>
        public static bool datasetHasRows(DataSet a_oDataSet, bool a_bCheckForAllTables)
        {
            bool l_bReturn = true;
            if (a_oDataSet == null)
                l_bReturn = false;
            if (l_bReturn && a_oDataSet.Tables.Count == 0)
                l_bReturn = false;
            // With the flag false, only the null and no-table checks apply, so a set whose tables
            // are all empty still returns true. With it true, one empty table makes the result
            // false.
            if (a_bCheckForAllTables && l_bReturn)
            {
                int l_iTableCount = a_oDataSet.Tables.Count;
                for (int i = 0; i < l_iTableCount; i++)
                {
                    if (a_oDataSet.Tables[i].Rows.Count == 0)
                    {
                        l_bReturn = false;
                        break;
                    }
                }
            }
            return l_bReturn;
        }

        /// <summary>
        /// Function that accepts a dataset object and checks whether the specified table contains any rows
        /// in the table or not.
        /// </summary>
        /// <param name="a_oDataSet">A dataset object which needs to be checked rows</param>
        /// <param name="a_iTableIndex">Index of the table to be checked</param>
        /// <returns>Boolean value to check success or failure</returns>
        public static bool datasetHasRows(DataSet a_oDataSet, int a_iTableIndex)
        {
            bool l_bReturn = true;
            if (a_oDataSet == null)
                l_bReturn = false;
            if (l_bReturn && a_oDataSet.Tables.Count == 0)
                l_bReturn = false;
            if (l_bReturn)
                if (a_iTableIndex >= 0 && a_iTableIndex < a_oDataSet.Tables.Count)
                    if (a_oDataSet.Tables[a_iTableIndex].Rows.Count == 0)
                        l_bReturn = false;

            return l_bReturn;
        }

        /// <summary>
        /// Gets a column's index from a data table. Throws an exception if passed DataTable is not instantiated
        /// </summary>
        /// <param name="a_dtTable">A pointer to the DataTable object</param>
        /// <param name="a_sColumnName">Name of the column whose index is to be fetched</param>
        /// <returns>Index of the column</returns>
        public static int getColumnIndex(DataTable a_dtTable, string a_sColumnName)
        {
            int l_iIndex = -1;
            if (a_dtTable == null)
            {
                throw new Exception("Invalid data table object");
            }

            // IndexOf gives -1 when the column does not exist; no exception is thrown for that
            // case.
            l_iIndex = a_dtTable.Columns.IndexOf(a_sColumnName);
            return l_iIndex;
        }

        /// <summary>
        /// Gets the index of a column from a dataset.
        /// </summary>
        /// <param name="a_dsDataset">Dataset whichs first table's column to be checked.</param>
        /// <param name="a_sColumnName">Name of the column whose index is to be fetched</param>
        /// <returns>Index of the column</returns>
        public static int getColumnIndex(DataSet a_dsDataset, string a_sColumnName)
        {
            int l_iIndex = -1;
            // The first table must also hold at least one row, so a table with columns but no rows
            // throws here.
            if (!datasetHasRows(a_dsDataset))
            {
                throw new Exception("Invalid Dataset or dataset is empty");
            }

            l_iIndex = getColumnIndex(a_dsDataset.Tables[0], a_sColumnName);
            return l_iIndex;
        }

        /// <summary>
        /// Function that checks the dataset for records.
        /// </summary>
        /// <param name="a_oDataSet">A dataset object</param>
        /// <param name="a_iTableIndex">a zero based table index</param>
        /// <returns>Integer value depicting record count for the specified table</returns>
        public static int recordCount(DataSet a_oDataSet, int a_iTableIndex)
        {
            int l_iCount = 0;
            // Returns 0 when the set is null, has no tables, the index is out of range or the requested table is empty.
            if (datasetHasRows(a_oDataSet, a_iTableIndex) && a_iTableIndex >= 0 && a_iTableIndex < a_oDataSet.Tables.Count)
            {
                l_iCount = a_oDataSet.Tables[a_iTableIndex].Rows.Count;
            }
            return l_iCount;
        }

        /// <summary>
        /// Function that checks the dataset for records.
        /// </summary>
        /// <param name="a_oDataSet">A dataset object</param>
        /// <returns>Integer value depicting record count for the first table</returns>
        public static int recordCount(DataSet a_oDataSet)
        {
            return recordCount(a_oDataSet, 0);
        }



        /// <summary>
        /// Gives the value as plain number text with no group separators and '.' as the decimal
        /// mark, whatever the current culture. For example, where the decimal separator is ",",
        /// 1234.5 prints as "1234,5" and comes back as "1234.5".
        /// </summary>
        public static string convertToCurrency(double xiValue)
        {
            string strNumberGroupSeparator = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.LCID).NumberFormat.NumberGroupSeparator;
            string strNumberDecimalSeparator = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.LCID).NumberFormat.NumberDecimalSeparator;
            string l_sValue = xiValue.ToString().Replace(strNumberGroupSeparator, "");
            l_sValue = l_sValue.Replace(strNumberDecimalSeparator, ".");
            return l_sValue;
        }

        /// <summary>
        /// Same conversion for decimal values.
        /// </summary>
        public static string convertToCurrency(decimal xiValue)
        {
            string strNumberGroupSeparator = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.LCID).NumberFormat.NumberGroupSeparator;
            string strNumberDecimalSeparator = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.LCID).NumberFormat.NumberDecimalSeparator;
            string l_sValue = xiValue.ToString().Replace(strNumberGroupSeparator, "");
            l_sValue = l_sValue.Replace(strNumberDecimalSeparator, ".");
            return l_sValue;
        }

        /// <summary>
        /// This method converts the greg date to hijri date.
        /// It converts the given columns of the DataTable to hijri dates and returns the same DataTable.
        /// </summary>
        public static DataTable ConvertToHijriTable(DataTable xiDataTable, string[] ColumnNames, Boolean isOnlyDate)
        {
            // Only Arabic users outside the Gregorian calendar get converted; everyone else gets
            // the table untouched. Cells are replaced in place and the same instance is returned.
            // Any exception ends the loops silently, keeping the cells already converted.
            try
            {
                if (!ZalrodexConstants.isGregorianCalendar && ZalrodexConstants.Language.ToLower() == "ar")
                {
                    if (xiDataTable != null && xiDataTable.Rows.Count>0)
                    {
                        foreach (string columnName in ColumnNames)
                        {
                            // Names missing from the table are skipped rather than raising an
                            // error.
                            if (xiDataTable.Columns.Contains(columnName))
                            {
                                foreach (DataRow dataRow in xiDataTable.Rows)
                                {
                                    if ((dataRow[columnName] != null && !string.IsNullOrEmpty(StringUtils.objectToString(dataRow[columnName]))))
                                    {
                                        // When isOnlyDate is true, only the short date format is
                                        // written; when false, the long time format is appended
                                        // after a space.
                                        if(isOnlyDate)
                                            dataRow[columnName] = StringUtils.GreorianToHizriDate(dataRow[columnName], true).ToString(ZalrodexConstants.ShortDateFormat);
                                        else
                                            dataRow[columnName] = StringUtils.GreorianToHizriDate(dataRow[columnName], false).ToString(ZalrodexConstants.ShortDateFormat +" "+ ZalrodexConstants.LongTimeFormat);
                                    }
                                    }
                                }
                            }
                        }
                    }
                }
            catch { }

            return xiDataTable;
        }
    }
}
