/*
 * Writes changes to terminal-stint rows. Update turns the entity into thirteen values in the order
 * of COLUMNS and passes them to ParameterQuery.Update together with the caller's condition and
 * column names. The joins in CustomerSessionDAL read these rows.
 */
using System;
using System.Reflection;
using GaldaRio;
using CCMEntities;

namespace CCMDAL
{
    /// <summary>
    /// Data access for tCustomerSessionTerminal, one row per terminal stint of a customer session.
    /// </summary>
    public static class CustomerSessionTerminalDAL
    {
        #region Columns
        public const string TableName = "tCustomerSessionTerminal";
        /// <summary>
        /// No key column is listed, so rows are reached only through xiCondition.
        /// </summary>
        private static readonly string[] COLUMNS = { "FromDt", "ToDt", "CustomerSessionId", "TerminalName", "Minutes", "SubmitDt", "Active",
                                                     "Download", "Upload", "BandWidth", "ClinckDownload", "ClinckUpload", "ClinckBandWidth" };
        #endregion

        #region Update
        public static CProcessingStatus Update(CustomerSessionTerminalEntity xiCustomerSessionTerminal, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus lStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                // The values follow COLUMNS by position, so a column added there needs its value
                // at the same index here. An exception makes the status Error and is logged.
                ParameterQuery.Update(TableName, COLUMNS, new object[] { xiCustomerSessionTerminal.FromDate, xiCustomerSessionTerminal.ToDate,
                    xiCustomerSessionTerminal.CustomerSessionId, xiCustomerSessionTerminal.TerminalName, xiCustomerSessionTerminal.Minutes,
                    xiCustomerSessionTerminal.SubmitDate, xiCustomerSessionTerminal.Active, xiCustomerSessionTerminal.Download,
                    xiCustomerSessionTerminal.Upload, xiCustomerSessionTerminal.BandWidth, xiCustomerSessionTerminal.ClinckDownload,
                    xiCustomerSessionTerminal.ClinckUpload, xiCustomerSessionTerminal.ClinckBandWidth }, xiCondition, xiColumnsToUpdate);
            }
            catch (Exception lException)
            {
                lStatus.ProcessingStatus = CProcessingStatus.Status.Error;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, lException.Message);
            }
            return lStatus;
        }
        #endregion
    }
}
