/*
 * Lets the user filter and view the ticket history report in a ReportViewer. On load, the status
 * combo box is filled and the report is shown once using the default picker values. After that,
 * the Show button reruns it only when DoUIValidations finds no problem. ShowTicketHistorytReport
 * reads the two date pickers, the minutes text and the selected status. It passes them to
 * TicketBO, converts the two date columns of the rows it gets back, and binds them to the rdlc
 * report together with the localized labels from GetParameterList. When no rows come back, it
 * shows the no-data label instead.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using GaldaRio;
using CCMBusiness;
using CCMUI.UILibrary;
using System.Data;
using GaldaRio.DataType;
using GaldaRio.Data;
using Microsoft.Reporting.WinForms;
using System.Reflection;
using CCMUI.CCMDataSet;

namespace CCMUI
{
    public partial class TicketHistoryReport : CCMForm
    {
        #region "Constants"
        /// <summary>
        /// Passed to LoadReportViewer as the report's data source name; DATATABLENAME picks the
        /// typed table that is bound under it.
        /// </summary>
        const string REPORTDATASOURCENAME = "TicketHistoryReportDataSet_TicketHistoryReport";
        const string DATATABLENAME = "TicketHistoryReport";
        /// <summary>
        /// SUBMITDT, TICKETNUMBER and STATUS are used both as report parameter names and as column
        /// names in the returned data.
        /// </summary>
        const string SUBMITDT = "SubmitDt";
        const string TICKETNUMBER = "TicketNumber";
        const string STATUS = "Status";

        #endregion

        #region "Variables"
        /// <summary>
        /// Read only in the Load handler, so a caller must set it before the form loads for the
        /// Back button to appear.
        /// </summary>
        public bool isBackButtonEnable = false;
        #endregion

        #region "constructor"
        public TicketHistoryReport()
        {
            InitializeComponent();
        }
        #endregion

        #region "EventHandler"

        private void TicketHistoryReport_Load(object sender, EventArgs e)
        {
            AcceptButton = ShowButton;
            TicketHistoryBackButton.Visible = isBackButtonEnable;

            // The status list is bound before the first report run, so the report sees either the
            // "All" row at index 0 or no binding at all; both give an empty status filter.
            FillTicketStatusDropDown();
            // This first run skips DoUIValidations, so it always uses the pickers' initial values
            // and an empty minutes box.
            ShowTicketHistorytReport();            
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { DatePickerPrintedDt, DatePickerExpiryDt });
            txtMinutes.Focus();
        }

        private void FillTicketStatusDropDown()
        {
            try
            {
                DataTable dt = new DataTable();
                TicketBO.GetTicketType(out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Puts the localized "All" entry at position 0; ShowTicketHistorytReport
                    // treats index 0 as no status filter. If the lookup returns no rows, the combo
                    // box stays unbound.
                    CommonClass.InsertDataRow(dt, STATUS, ApplicationSettings.GetResourceString("ML_AllDropDown"), 0);
                    CommonClass.BindDataSource(cmbStatus, dt, STATUS, "StatusValue");
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void ShowButton_Click(object sender, EventArgs e)
        {
            // DoUIValidations returns true when a check failed and its message has already been
            // shown, so the report runs only on false.
            if (!DoUIValidations())
            {
                ShowTicketHistorytReport();
            }
        }

        /// <summary>
        /// TicketHistoryBackButton_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TicketHistoryBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }

        /// <summary>
        /// txtMinutes_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMinutes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control characters such as Backspace, plus digits, and drops every
            // other typed key. Text that does not arrive as a key press is still checked later by
            // DoUIValidations.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #endregion

        #region "Private Functions"

        private void TicketHistoryReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at the vertical middle. For
            // example, a 800x600 form with a 100x20 label gives the point (350, 280).
            lblNoData.Location = new System.Drawing.Point(this.Size.Width / 2 - lblNoData.Width / 2, this.Size.Height / 2 - lblNoData.Height);
        }

        /// <summary>
        /// do the required validations before showing the report
        /// </summary>
        /// <returns></returns>
        private bool DoUIValidations()
        {
            DateTime dtFrom = StringUtils.ObjectToDate(DatePickerPrintedDt.Value);
            DateTime dtTo = StringUtils.ObjectToDate(DatePickerExpiryDt.Value);
            DateTime dtCurrentDate = StringUtils.ObjectToDate(DateTime.Now);
            // The checks stop at the first failure, so only one message is shown. A printed-on
            // date after today is reported even if the expiry date is also earlier than it.
            if (DateTime.Compare(dtFrom, dtCurrentDate) > 0)
            {
                CommonClass.ShowMessage("PrintedOnDateMessage", "Re_TicketDetailReport", DatePickerPrintedDt);
                return true;
            }
            if (DateTime.Compare(dtFrom, dtTo) > 0)
            {
                CommonClass.ShowMessage("MSG_ExpiryGreaterThanPrintedDate", "Re_TicketDetailReport", DatePickerExpiryDt);
                return true;
            }
            // An empty minutes box means no duration filter and needs no validation.
            if (!string.IsNullOrEmpty(txtMinutes.Text.Trim()))
            {
                //validate duration
                string strError = string.Empty;
                Hashtable htErrmsg = new Hashtable();
                try
                {
                    // The messages are keyed by the codes that ValidateNumberField returns. A
                    // non-empty result is the text to show to the user.
                    htErrmsg.Add(12, ApplicationSettings.GetResourceString("EnterNumbersOnlyInDuration"));
                    htErrmsg.Add(16, ApplicationSettings.GetResourceString("MSG_MinutesNotZero"));
                    strError = UtilityClass.ValidateNumberField(htErrmsg, txtMinutes.Text, 999);
                    htErrmsg.Clear();
                    if (!string.IsNullOrEmpty(strError))
                    {
                        ZalrodexConstants.ShowMessageBox(strError, ApplicationSettings.GetResourceString("Re_TicketDetailReport"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtMinutes.Focus();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // An exception here is only logged and execution falls through to return
                    // false, so the report still runs.
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Get list of report parameter
        /// </summary>
        /// <returns></returns>
        private List<ReportParameter> GetParameterList()
        {
            List<ReportParameter> parameterList = new List<ReportParameter>();
            string dispFormat = "{0} {1}";
            // The third argument keeps every parameter hidden from the viewer's prompt area; they
            // carry the culture, formats and localized column captions to the report.
            parameterList.Add(new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false));
            parameterList.Add(new ReportParameter("TicketHistoryReport", ApplicationSettings.GetResourceString("Re_TicketDetailReport"), false));
            parameterList.Add(new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false));
            parameterList.Add(new ReportParameter(SUBMITDT, ApplicationSettings.GetResourceString("Re_PrintedOn"), false));
            parameterList.Add(new ReportParameter(TICKETNUMBER, ApplicationSettings.GetResourceString("Re_TicketNumber"), false));
            parameterList.Add(new ReportParameter("GrantedMinutes", ApplicationSettings.GetResourceString("Re_DurationMins"), false));
            parameterList.Add(new ReportParameter("ExpiryDate", ApplicationSettings.GetResourceString("Re_ExpiryDate"), false));
            parameterList.Add(new ReportParameter(STATUS, ApplicationSettings.GetResourceString("Re_Status"), false));
            // Appends the currency symbol to the price caption, giving the localized word for
            // price, a space, then the symbol.
            parameterList.Add(new ReportParameter("Price", string.Format(dispFormat, ApplicationSettings.GetResourceString("Re_Price"), ZalrodexConstants.arARInCurrencySymbol), false));
            parameterList.Add(new ReportParameter("Total", ApplicationSettings.GetResourceString("Re_TotalWithColon"), false));
            parameterList.Add(new ReportParameter("NumberFormat", ZalrodexConstants.NumberFormat, false));
            return parameterList;
        }

        private void ShowTicketHistorytReport()
        {
            try
            {
                TicketHistoryReportDataSet tblTicketHistoryReport = new TicketHistoryReportDataSet();
                tblTicketHistoryReport.TicketHistoryReport.Clear();
                DataTable dtTicketHistoryReportList = new DataTable();
                string duration = txtMinutes.Text.Trim();
                string status = string.Empty;
                // Index 0 is the "All" row and -1 means nothing is bound; both leave status empty,
                // so no status filter is sent.
                if (cmbStatus.SelectedIndex > 0)
                {
                    status = cmbStatus.SelectedValue.ToString();     
                }
                // Passes the raw picker values and the trimmed minutes text; an empty string means
                // that filter is not applied.
                TicketBO.GetTicketHistoryData(DatePickerPrintedDt.Value, DatePickerExpiryDt.Value, duration, status, out dtTicketHistoryReportList);
                //Show Records
                if (dtTicketHistoryReportList != null && dtTicketHistoryReportList.Rows.Count > 0)
                {
                    // Rewrites the two date columns with ConvertToHijriTable before the rows are
                    // merged into the typed table bound to the report.
                    dtTicketHistoryReportList = CDBUtils.ConvertToHijriTable(dtTicketHistoryReportList, new string[] { SUBMITDT, "ExpiryDate" }, true);
                    tblTicketHistoryReport.TicketHistoryReport.Merge(dtTicketHistoryReportList);
                    CommonClass.LoadReportViewer(TicketHistoryReportViewer, CCMReportPath.ReportPath + "TicketHistoryReport.rdlc", REPORTDATASOURCENAME,
                            tblTicketHistoryReport.Tables[DATATABLENAME], GetParameterList(), "TicketDetailReport");

                    lblNoData.Visible = false;
                    TicketHistoryReportViewer.Visible = true;
                }
                else
                {
                    // Covers both a null result and a table with zero rows.
                    CommonClass.ShowNoRecordLabel(lblNoData, TicketHistoryReportViewer);
                }
                // Makes Enter trigger the Show button again after every run.
                AcceptButton = ShowButton;
            }
            catch (Exception ex)
            {
                // Failures are logged and the viewer is hidden. The no-data label keeps its
                // previous state.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                TicketHistoryReportViewer.Visible = false;
            }
        }
        
        #endregion

    }
}
