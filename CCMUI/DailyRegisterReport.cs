/*
 * Shows the daily register of customer sessions between two picked dates. ShowReport builds a text
 * filter for active sessions, customers and session terminals submitted in that range, then
 * fetches the rows and converts the Date column. It numbers each row in a SrNo column and loads
 * the result, with the caption parameters from GetParameterList, into the report viewer. Empty or
 * null results swap the viewer for a centred no-data label; the show button reruns the report
 * after date validation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CCMBusiness;
using CCMUI.CCMDataSet;
using CCMUI.Controls;
using CCMUI.UILibrary;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using Microsoft.Reporting.WinForms;

namespace CCMUI
{
    public partial class DailyRegisterReport : CCMForm
    {
        #region Constants
        /// <summary>
        /// Resolves to "DailyRegisterReportDataset_DailyRegisterReport"; DATATABLENAME also serves
        /// as the table lookup name, the title parameter name and the last LoadReportViewer
        /// argument.
        /// </summary>
        private const string REPORTDATASOURCENAME = "DailyRegisterReportDataset_" + DATATABLENAME;
        private const string DATATABLENAME = "DailyRegisterReport";
        private const string CONTACTNUMBER = "ContactNumber";
        private const string SRNO = "SrNo";
        private const string SELECTEDDATE = "SelectedDate";
        #endregion

        #region Fields
        /// <summary>
        /// Read once on load to set the back button's visibility; as a bool field it is false
        /// unless assigned.
        /// </summary>
        private bool isBackButtonEnable;
        #endregion

        #region Constructor
        public DailyRegisterReport()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        #region FormLoad
        /// <summary>
        /// Daily Register Report Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DailyRegisterReport_Load(object sender, EventArgs e)
        {
            AcceptButton = ShowButton;
            DailyRegBackButton.Visible = isBackButtonEnable;
            // The first report uses the pickers' load-time values, without validation and before
            // their format is set.
            ShowReport();
            CommonClass.SetDatePickerFormat(DatePicker, dateTimePickerToDate);
            ccmTopLine.Visible = false;
        }

        #endregion

        #region Show Button Event Handler
        /// <summary>
        /// On Click Of Show Button Display Report For Selected Dates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowButton_Click(object sender, System.EventArgs e)
        {
            // ShowReport runs only when validation returns false.
            if (!CommonClass.DoFromDateAndToDateValidation(dateTimePickerToDate, DatePicker, "DailyRegisterReports"))
            {
                ShowReport();
            }
        }
        /// <summary>
        /// Size Change Of Main Menu Form Resize The Report Control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DailyRegisterReport_Resize(object sender, EventArgs e)
        {
            // The label is centred horizontally, with its bottom edge at the form's vertical
            // midpoint.
            lblNoData.Location = new System.Drawing.Point(this.Size.Width / 2 - lblNoData.Width / 2, (this.Size.Height / 2) - (lblNoData.Height));
        }

        /// <summary>
        /// On Back Button Click Display All The Reports Button Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DailyRegBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }
        /// <summary>
        /// Function To Get/Set The Parameter
        /// </summary>
        /// <returns></returns>
        private List<ReportParameter> GetParameterList()
        {
            List<ReportParameter> ParameterList = new List<ReportParameter>();
            ParameterList.Add(new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false));
            // Only the from date reaches the report as the selected date; the to date is used in
            // the filter but is not passed as a parameter.
            ParameterList.Add(new ReportParameter(SELECTEDDATE, StringUtils.DateToString(DatePicker.Value, true), false));
            ParameterList.Add(new ReportParameter(DATATABLENAME, ApplicationSettings.GetResourceString("Re_DailyRegisterReport"), false));
            ParameterList.Add(new ReportParameter("Date", ApplicationSettings.GetResourceString("Re_Date"), false));
            ParameterList.Add(new ReportParameter(SRNO, ApplicationSettings.GetResourceString("Re_SrNo"), false));
            ParameterList.Add(new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name"), false));
            ParameterList.Add(new ReportParameter("Address", ApplicationSettings.GetResourceString("Re_Address"), false));
            ParameterList.Add(new ReportParameter(CONTACTNUMBER, ApplicationSettings.GetResourceString("Re_ContactNumber"), false));
            ParameterList.Add(new ReportParameter("IDCardType", ApplicationSettings.GetResourceString("Re_IDCardType"), false));
            ParameterList.Add(new ReportParameter("IDCardNo", ApplicationSettings.GetResourceString("Re_IDCardNo"), false));
            ParameterList.Add(new ReportParameter("TerminalName", ApplicationSettings.GetResourceString("Re_TerminalName"), false));
            ParameterList.Add(new ReportParameter("TimeIn", ApplicationSettings.GetResourceString("Re_TimeIn"), false));
            ParameterList.Add(new ReportParameter("TimeOut", ApplicationSettings.GetResourceString("Re_TimeOut"), false));
            ParameterList.Add(new ReportParameter("EmployeeName", ApplicationSettings.GetResourceString("Re_EmployeeName"), false));
            // Language and DateFormat carry settings rather than captions; the false argument
            // hides every parameter from the viewer's prompt.
            ParameterList.Add(new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false));
            ParameterList.Add(new ReportParameter("LoginType", ApplicationSettings.GetResourceString("Re_LoginType"), false));
            return ParameterList;
        }
        #endregion

        #region Show Report
        /// <summary>
        /// This Function Will Display All The Report On The Form.
        /// </summary>
        private void ShowReport()
        {
            DailyRegisterReportDataset objDailyRegisterReportDataset = new DailyRegisterReportDataset();
            objDailyRegisterReportDataset.DailyRegisterReport.Clear();
            DataTable objDataTable = new DataTable();
            try
            {
                // The true arguments format as True, giving for example "tCustomerSession.Active =
                // True AND tCustomer.Active = True AND tCustomerSessionTerminal.Active = True AND
                // DateValue(tCustomerSession.SubmitDt) BETWEEN #from# AND #to#". In Access SQL,
                // DateValue drops the time of day and BETWEEN includes both ends, so sessions on
                // the last picked day are kept.
                string condition = String.Format(@"{0}.{1} = {2} AND {3}.{4} = {5} AND {6}.{7} = {8} " +
                                        "AND DateValue({9}.{10}) BETWEEN #{11}# AND #{12}#", "tCustomerSession", "Active",
                                        true, "tCustomer", "Active",
                                        true, "tCustomerSessionTerminal", "Active",
                                        true, "tCustomerSession", "SubmitDt",
                                       StringUtils.DateToString(DatePicker.Value), StringUtils.DateToString(dateTimePickerToDate.Value));
                // The out table replaces the empty one made above and may be null, which is
                // checked next.
                CustomerLoginBO.GetDailyRegisteredUSerData(condition, out objDataTable);

                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    // Conversion runs before numbering, so serial numbers follow the row order the
                    // fetch returned.
                    objDataTable = CDBUtils.ConvertToHijriTable(objDataTable, new string[] { "Date" }, true);
                    int intSNo = 0;
                    // The column is added with no DataType, so it holds strings; if the fetched
                    // table already had a SrNo column, Add throws and the catch below logs it and
                    // hides the viewer.
                    DataColumn dcSno = new DataColumn();
                    dcSno.ColumnName = SRNO;
                    objDataTable.Columns.Add(dcSno);
                    if (objDataTable.Columns.Contains(SRNO))
                    {
                        // Rows are numbered from 1 in table order, so three rows get 1, 2 and 3.
                        foreach (DataRow row in objDataTable.Rows)
                        {
                            row.BeginEdit();
                            intSNo++;
                            row[SRNO] = intSNo;
                            row.EndEdit();
                        }
                    }
                    // Merge copies the rows into the typed table, which is then fetched again by
                    // DATATABLENAME for the viewer.
                    objDailyRegisterReportDataset.DailyRegisterReport.Merge(objDataTable);
                    CommonClass.LoadReportViewer(DailyRegisterReportViewer,
                        string.Format(@"{0}{1}", CCMReportPath.ReportPath, @"DailyRegisterReport.rdlc"),
                        REPORTDATASOURCENAME, objDailyRegisterReportDataset.Tables[DATATABLENAME], this.GetParameterList(), DATATABLENAME);
                    // Hidden explicitly because an earlier empty run may have left the label
                    // visible.
                    lblNoData.Visible = false;
                    DailyRegisterReportViewer.Visible = true;
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, DailyRegisterReportViewer);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the viewer is hidden. Nothing is shown to the user, and
                // the notice keeps its previous state.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
                DailyRegisterReportViewer.Visible = false;
            }
        }
        #endregion

        #endregion

    }
}
