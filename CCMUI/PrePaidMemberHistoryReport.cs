/*
 * Lets the user pick an active prepaid customer and a month, then shows that customer's usage
 * history for the month in a local report. Loading the form fills the customer, month and year
 * lists. Choosing a customer shows the first active plan's name, price and minutes. The show
 * button checks the choices, fetches history rows for the first to last day of the month and
 * merges them into objDataSet. That table and the localized parameters go to the report viewer.
 * The dataset is shared between clicks, so every path clears it before new data or an empty report
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using GaldaRio.Data;
using GaldaRio.DataType;
using GaldaRio;
using CCMBusiness;
using CCMUI.UILibrary;
#pragma warning disable 1591

namespace CCMUI
{
    /// <summary>
    /// Report form showing the usage history of a prepaid member for a selected month.
    /// </summary>
    public partial class PrePaidMemberHistoryReport : CCMForm
    {
        /// <summary>
        /// Name under which the dataset table is handed to LoadReportViewer together with the table
        /// itself.
        /// </summary>
        private const string REPORTDATASOURCENAME = "PrePaidMemberHistoryDataSet_PrePaidMemberHistory";
        /// <summary>
        /// Key of the table inside objDataSet, also passed as the second argument to ShowMessage
        /// and to the month and year validation.
        /// </summary>
        private const string DATATABLENAME = "PrePaidMemberHistory";
        private const string TIMELEFT = "TimeLeft";
        private const string TIMEBALANCE = "TimeBalance";
        private const string MEMBERHISTORYREPORT = "MemberHistoryReport";
        private const string SELECTEDMEMBER = "SelectedMember";

        /// <summary>
        /// Shows the back button when set before the form is loaded.
        /// </summary>
        public bool isBackButtonEnable;

        private System.Windows.Forms.Panel ReportPanelPrePaidMemberHistory;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblPakageName;
        private System.Windows.Forms.ComboBox prepaidHistory_cmbCustomer;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label label28;
        private CCMUI.Controls.CCMButton btnShowPrePaidMemberHistory;
        private Microsoft.Reporting.WinForms.ReportViewer PrePaidMemberHistoryReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.Label lblPackageName;
        private System.Windows.Forms.Label lblPackagePrice;
        private System.Windows.Forms.Label PakageLabel;
        private System.Windows.Forms.Label lblTotalMinutes;
        private System.Windows.Forms.Label lblToYear;
        private System.Windows.Forms.ComboBox cmbToYear;
        private System.Windows.Forms.ComboBox cmbToMonth;
        private System.Windows.Forms.Label lblToMonth;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton MemberHistoryBackButton;

        /// <summary>
        /// Kept for the life of the form; ShowReport and the no-customer branch clear it, so rows
        /// from an earlier customer or month never reach the report.
        /// </summary>
        private CCMDataSet.PrePaidMemberHistoryDataSet objDataSet = new CCMDataSet.PrePaidMemberHistoryDataSet();

        public PrePaidMemberHistoryReport()
        {
            InitializeComponent();
        }

        private void PrePaidMemberHistoryReport_Load(object sender, EventArgs e)
        {
            // Pressing Enter anywhere on the form acts like clicking the show button.
            AcceptButton = btnShowPrePaidMemberHistory;
            MemberHistoryBackButton.Visible = isBackButtonEnable;
            // Starts with the no-data label instead of an empty viewer until a report has been
            // loaded.
            CommonClass.ShowNoRecordLabel(lblNoData, PrePaidMemberHistoryReportViewer);
            FillMemberListDropDown();
            CommonClass.FillMonthDropdown(cmbToMonth);
            CommonClass.FillYearDropdown(cmbToYear);
            // Strips every trailing colon from the designer caption and appends the currency
            // symbol constant, so a caption "Price:" becomes "Price" followed by a space and that
            // constant.
            lblPrice.Text = string.Format("{0} {1}", lblPrice.Text.TrimEnd(':'), ZalrodexConstants.GlobalCurrencySymbolColon);
            ccmTopLine.Visible = false;
        }

        private void prepaidHistory_cmbCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is treated as no customer chosen, so the three package labels return to the
            // resource placeholder text.
            if (prepaidHistory_cmbCustomer.SelectedIndex == 0)
            {
                lblPackageName.Text = lblPackagePrice.Text = lblTotalMinutes.Text = ApplicationSettings.GetResourceString("lblPackageName");
                return;
            }
            // SelectedValue holds the CustomerId column that FillMemberListDropDown passes as the
            // value member.
            FillPackageDetails(Convert.ToInt32(prepaidHistory_cmbCustomer.SelectedValue));
        }

        private void btnShowPrePaidMemberHistory_Click(object sender, EventArgs e)
        {
            if (prepaidHistory_cmbCustomer.SelectedIndex == 0)
            {
                CommonClass.ShowMessage("SelectCustomerNameMessage", DATATABLENAME, prepaidHistory_cmbCustomer);
                // Clearing the dataset before the refresh keeps the previous customer's rows from
                // staying visible.
                objDataSet.PrePaidMemberHistory.Clear();
                PrePaidMemberHistoryReportViewer.RefreshReport();
                CommonClass.ShowNoRecordLabel(lblNoData, PrePaidMemberHistoryReportViewer);
                return;
            }
            // The year text is turned into a number first; the report is built only when this
            // check returns false.
            if (!CommonClass.DoToMonthAndToYearValidation(cmbToMonth, StringUtils.StringToInteger(cmbToYear.Text), DATATABLENAME))
            {
                ShowReport();
            }
        }

        private void PrePaidMemberHistoryReport_Resize(object sender, EventArgs e)
        {
            // Centers the label horizontally and puts its bottom edge at half the form height; an
            // 800 by 600 form with a 200 by 20 label gives (300, 280).
            lblNoData.Location = new Point(Size.Width / 2 - lblNoData.Width / 2, Size.Height / 2 - lblNoData.Height);
        }

        private void MemberHistoryBackButton_Click(object sender, EventArgs e)
        {
            // Goes back to the form listing all reports; the button is visible only when
            // isBackButtonEnable was set before loading.
            CommonClass.ShowAllReportsButtonForm();
        }

        /// <summary>
        /// Fills the customer drop down with the active prepaid customers.
        /// </summary>
        private void FillMemberListDropDown()
        {
            DataTable customerTable = new DataTable();
            try
            {
                // The boolean formats as True, giving "tCustomer.Active = True AND CustomerTypeId
                // = 2 ORDER BY CustomerName ASC" with a trailing space.
                string filter = string.Format("{0}.{1} = {2} AND {3} = {4} ORDER BY {5} ASC ",
                    "tCustomer", "Active", true, "CustomerTypeId", 2, "CustomerName");
                CustomerBO.GetCustomerListForDropDown(filter, out customerTable);
                // On a null or empty result the dropdown is left unbound.
                if (customerTable != null && customerTable.Rows.Count > 0)
                {
                    CommonClass.BindDataSource(prepaidHistory_cmbCustomer, customerTable, "CustomerName", "CustomerId");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the form still opens with an empty
                // customer list.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Shows the active plan of the given customer.
        /// </summary>
        private void FillPackageDetails(int CustomerId)
        {
            DataTable planTable = new DataTable();
            try
            {
                // For customer 42 this gives "Active = True AND CustomerId = 42".
                string filter = string.Format("{0} = {1} AND {2} = {3}", "Active", true, "CustomerId", CustomerId);
                CustomerPlanBO.selectEntities(filter, out planTable);
                // Only the first active plan row is shown. If there is none, the labels show the
                // placeholder text.
                if (planTable != null && planTable.Rows.Count > 0)
                {
                    lblPackageName.Text = planTable.Rows[0]["PlanName"].ToString();
                    // The price is formatted with the shared number format before display.
                    lblPackagePrice.Text = StringUtils.ObjectToDouble(planTable.Rows[0]["Price"]).ToString(ZalrodexConstants.NumberFormat);
                    double totalMinutes = StringUtils.StringToDouble(planTable.Rows[0]["TotalMinuteGranted"].ToString());
                    // The cast truncates the minutes, so 90.7 granted minutes shows as 90.
                    lblTotalMinutes.Text = StringUtils.IntegerToString((int)totalMinutes);
                }
                else
                {
                    lblPackageName.Text = lblPackagePrice.Text = lblTotalMinutes.Text = ApplicationSettings.GetResourceString("lblPackageName");
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged; the labels keep whatever text they had before.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Builds the parameters passed to the report.
        /// </summary>
        private List<ReportParameter> GetParameterList()
        {
            List<ReportParameter> parameters = new List<ReportParameter>();
            // The third argument of each parameter is false, so none of them is shown as a prompt
            // in the viewer.
            parameters.Add(new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false));
            // The member name comes from the dropdown's display text, not from the database.
            parameters.Add(new ReportParameter(SELECTEDMEMBER, prepaidHistory_cmbCustomer.Text, false));
            // Most of the following values are localized column captions read from the application
            // resources.
            parameters.Add(new ReportParameter(MEMBERHISTORYREPORT, ApplicationSettings.GetResourceString("Re_MemberHistoryReport"), false));
            parameters.Add(new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name1"), false));
            parameters.Add(new ReportParameter("Date", ApplicationSettings.GetResourceString("Re_Date"), false));
            parameters.Add(new ReportParameter("TimeIn", ApplicationSettings.GetResourceString("Re_TimeIn"), false));
            parameters.Add(new ReportParameter("TimeOut", ApplicationSettings.GetResourceString("Re_TimeOut"), false));
            parameters.Add(new ReportParameter("Duration", ApplicationSettings.GetResourceString("Re_Duration"), false));
            parameters.Add(new ReportParameter("TimeUsed", ApplicationSettings.GetResourceString("Re_TimeUsed"), false));
            parameters.Add(new ReportParameter("PurchaseDate", ApplicationSettings.GetResourceString("Re_PurchaseDate"), false));
            parameters.Add(new ReportParameter("PrePaidRatePlanName", ApplicationSettings.GetResourceString("Re_PrePaidRatePlanName"), false));
            parameters.Add(new ReportParameter("DaysLeft", ApplicationSettings.GetResourceString("Re_DaysLeft"), false));
            parameters.Add(new ReportParameter(TIMELEFT, ApplicationSettings.GetResourceString("Re_TimeLeft"), false));
            parameters.Add(new ReportParameter(TIMEBALANCE, ApplicationSettings.GetResourceString("Re_TimeBalance"), false));
            // Passes the shared short date format to the report for its date fields.
            parameters.Add(new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false));
            return parameters;
        }

        /// <summary>
        /// Loads the history of the selected member for the selected month into the report viewer.
        /// </summary>
        private void ShowReport()
        {
            try
            {
                // Convert.ToInt32 throws on a non-numeric year or a missing month value; the catch
                // below handles that.
                DateTime fromDate = new DateTime(Convert.ToInt32(cmbToYear.Text), Convert.ToInt32(cmbToMonth.SelectedValue), 1);
                // One month ahead minus one day gives the last day of the month, so month 2 of a
                // leap year spans day 1 to day 29.
                DateTime toDate = fromDate.AddMonths(1).AddDays(-1d);
                objDataSet.PrePaidMemberHistory.Clear();
                DataTable historyTable = new DataTable();
                // The customer filter comes first, then both dates wrapped in # marks in from, to
                // order.
                string[] conditions = new string[]
                {
                    string.Format("{0} = {1}", "CustomerId", prepaidHistory_cmbCustomer.SelectedValue),
                    string.Format("#{0}#", StringUtils.DateToString(fromDate)),
                    string.Format("#{0}#", StringUtils.DateToString(toDate))
                };
                CustomerBO.GetPrePaidMemberHistoryDataReport(out historyTable, conditions);
                if (historyTable != null && historyTable.Rows.Count > 0)
                {
                    // Only the FromDt column is passed to ConvertToHijriTable before merging.
                    historyTable = CDBUtils.ConvertToHijriTable(historyTable, new string[] { "FromDt" }, true);
                    // Merge copies the rows into the typed table that the report reads.
                    objDataSet.PrePaidMemberHistory.Merge(historyTable);
                    // The report file is found by joining the shared report folder path with the
                    // file name.
                    CommonClass.LoadReportViewer(PrePaidMemberHistoryReportViewer,
                        string.Format("{0}{1}", CCMReportPath.ReportPath, "PrePaidMemberHistoryReport.rdlc"),
                        REPORTDATASOURCENAME, objDataSet.Tables[DATATABLENAME], GetParameterList());
                    lblNoData.Visible = false;
                    PrePaidMemberHistoryReportViewer.Visible = true;
                }
                else
                {
                    // An empty result hides the viewer behind the no-data label and leaves the
                    // dataset cleared.
                    CommonClass.ShowNoRecordLabel(lblNoData, PrePaidMemberHistoryReportViewer);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
                // After a failure the viewer is hidden, while lblNoData keeps its current
                // visibility.
                PrePaidMemberHistoryReportViewer.Visible = false;
            }
        }
    }
}
#pragma warning restore 1591
