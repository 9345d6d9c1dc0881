/*
 * Shows a monthly collection report for a chosen month and year range in an embedded ReportViewer.
 * Load fills the four range dropdowns and builds a first report. The show button runs DoValidation
 * and then ShowMonthlyCollectionReport. That method fetches rows from InvoiceDetailBO, rewrites
 * the Month column through ConvertMonthFromResources and merges the rows into the typed dataset.
 * It then hands the table and the captions from GetParameterList to CommonClass.LoadReportViewer.
 * The dropdown selections are the state shared by validation and report building, and lblNoData
 * takes the viewer's place whenever no rows come back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using CCMBusiness;
using CCMEntities;
using GaldaRio;
using CCMUI.Controls;
using CCMUI.CCMDataSet;
using CCMUI.UILibrary;
using Microsoft.Reporting.WinForms;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Summary description for MonthlyCollectionReport.
    /// </summary>
    public class MonthlyCollectionReport : CCMForm
    {

        #region "constants" 
        /// <summary>
        /// Passed to CommonClass.LoadReportViewer as the report data source name, together with the
        /// typed table.
        /// </summary>
        const string REPORTDATASOURCENAME = "MonthlyCollectionReportDataSet_MonthlyCollectionReport";
        /// <summary>
        /// Serves twice: as the key that picks the typed table out of ds.Tables, and as the name of
        /// a report parameter whose value is the Re_MonthlyCollectionReport resource text.
        /// </summary>
        const string DATATABLENAME = "MonthlyCollectionReport";
        /// <summary>
        /// Used only as a report parameter name in GetParameterList.
        /// </summary>
        const string TOTALSALES = "TotalSales";
        /// <summary>
        /// Names both the column rewritten by ConvertMonthFromResources and a report parameter
        /// carrying the Re_Month caption.
        /// </summary>
        const string COLUMN_MONTH = "Month";
        #endregion


        #region "controls"
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the range selectors and both buttons, and sits on the form beside the viewer.
        /// </summary>
        private System.Windows.Forms.Panel ReportPanelMonthlyCollection;
        /// <summary>
        /// The month combos are read through SelectedValue. The year combos are read through Text
        /// in DoValidation but through SelectedValue when the query parameters are built.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbToYear;
        private System.Windows.Forms.ComboBox cmbToMonth;
        private System.Windows.Forms.Label lblToMonth;
        private System.Windows.Forms.ComboBox cmbFromYear;
        private System.Windows.Forms.ComboBox cmbFromMonth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblFromYear;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label lblToYear;
        private CCMButton btnShowMonthlyCollectionReport;
        /// <summary>
        /// Shown in place of the viewer when the query returns no rows, and re-centred on every
        /// Resize.
        /// </summary>
        private System.Windows.Forms.Label lblNoData;
        private Microsoft.Reporting.WinForms.ReportViewer MonthlyCollectionReportViewer;
        /// <summary>
        /// Hidden once the first report has been built during Load.
        /// </summary>
        private CCMLine ccmTopLine;
        private CCMButton MonthlyCollBackButton;
        /// <summary>
        /// Defaults to false, so the back button stays hidden unless a caller opts in.
        /// </summary>
        public bool isBackButtonEnable = false;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Only builds the controls; the dropdowns are filled and the first report is built in
        /// Load.
        /// </summary>
        public MonthlyCollectionReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, and components stays null when
            // the designer added none.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyCollectionReport));
            this.ReportPanelMonthlyCollection = new System.Windows.Forms.Panel();
            this.MonthlyCollBackButton = new CCMUI.Controls.CCMButton();
            this.btnShowMonthlyCollectionReport = new CCMUI.Controls.CCMButton();
            this.lblToYear = new System.Windows.Forms.Label();
            this.cmbToYear = new System.Windows.Forms.ComboBox();
            this.cmbToMonth = new System.Windows.Forms.ComboBox();
            this.lblToMonth = new System.Windows.Forms.Label();
            this.cmbFromYear = new System.Windows.Forms.ComboBox();
            this.cmbFromMonth = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblFromYear = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.MonthlyCollectionReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelMonthlyCollection.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelMonthlyCollection
            // 
            this.ReportPanelMonthlyCollection.AccessibleDescription = null;
            this.ReportPanelMonthlyCollection.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelMonthlyCollection, "ReportPanelMonthlyCollection");
            this.ReportPanelMonthlyCollection.BackgroundImage = null;
            this.ReportPanelMonthlyCollection.Controls.Add(this.MonthlyCollBackButton);
            this.ReportPanelMonthlyCollection.Controls.Add(this.btnShowMonthlyCollectionReport);
            this.ReportPanelMonthlyCollection.Controls.Add(this.lblToYear);
            this.ReportPanelMonthlyCollection.Controls.Add(this.cmbToYear);
            this.ReportPanelMonthlyCollection.Controls.Add(this.cmbToMonth);
            this.ReportPanelMonthlyCollection.Controls.Add(this.lblToMonth);
            this.ReportPanelMonthlyCollection.Controls.Add(this.cmbFromYear);
            this.ReportPanelMonthlyCollection.Controls.Add(this.cmbFromMonth);
            this.ReportPanelMonthlyCollection.Controls.Add(this.label5);
            this.ReportPanelMonthlyCollection.Controls.Add(this.lblFromYear);
            this.ReportPanelMonthlyCollection.Controls.Add(this.lblMonth);
            this.ReportPanelMonthlyCollection.Name = "ReportPanelMonthlyCollection";
            // 
            // MonthlyCollBackButton
            // 
            this.MonthlyCollBackButton.AccessibleDescription = null;
            this.MonthlyCollBackButton.AccessibleName = null;
            resources.ApplyResources(this.MonthlyCollBackButton, "MonthlyCollBackButton");
            this.MonthlyCollBackButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.MonthlyCollBackButton.BackgroundImage = null;
            this.MonthlyCollBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.MonthlyCollBackButton.Font = null;
            this.MonthlyCollBackButton.Name = "MonthlyCollBackButton";
            this.MonthlyCollBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.MonthlyCollBackButton.Click += new System.EventHandler(this.MonthlyCollBackButton_Click);
            // 
            // btnShowMonthlyCollectionReport
            // 
            this.btnShowMonthlyCollectionReport.AccessibleDescription = null;
            this.btnShowMonthlyCollectionReport.AccessibleName = null;
            resources.ApplyResources(this.btnShowMonthlyCollectionReport, "btnShowMonthlyCollectionReport");
            this.btnShowMonthlyCollectionReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnShowMonthlyCollectionReport.BackgroundImage = null;
            this.btnShowMonthlyCollectionReport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnShowMonthlyCollectionReport.Font = null;
            this.btnShowMonthlyCollectionReport.Name = "btnShowMonthlyCollectionReport";
            this.btnShowMonthlyCollectionReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnShowMonthlyCollectionReport.Click += new System.EventHandler(this.btnShowMonthlyCollectionReport_Click);
            // 
            // lblToYear
            // 
            this.lblToYear.AccessibleDescription = null;
            this.lblToYear.AccessibleName = null;
            resources.ApplyResources(this.lblToYear, "lblToYear");
            this.lblToYear.Name = "lblToYear";
            // 
            // cmbToYear
            // 
            this.cmbToYear.AccessibleDescription = null;
            this.cmbToYear.AccessibleName = null;
            resources.ApplyResources(this.cmbToYear, "cmbToYear");
            this.cmbToYear.BackgroundImage = null;
            this.cmbToYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToYear.Font = null;
            this.cmbToYear.FormattingEnabled = true;
            this.cmbToYear.Name = "cmbToYear";
            // 
            // cmbToMonth
            // 
            this.cmbToMonth.AccessibleDescription = null;
            this.cmbToMonth.AccessibleName = null;
            resources.ApplyResources(this.cmbToMonth, "cmbToMonth");
            this.cmbToMonth.BackgroundImage = null;
            this.cmbToMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToMonth.Font = null;
            this.cmbToMonth.FormattingEnabled = true;
            this.cmbToMonth.Name = "cmbToMonth";
            // 
            // lblToMonth
            // 
            this.lblToMonth.AccessibleDescription = null;
            this.lblToMonth.AccessibleName = null;
            resources.ApplyResources(this.lblToMonth, "lblToMonth");
            this.lblToMonth.Name = "lblToMonth";
            // 
            // cmbFromYear
            // 
            this.cmbFromYear.AccessibleDescription = null;
            this.cmbFromYear.AccessibleName = null;
            resources.ApplyResources(this.cmbFromYear, "cmbFromYear");
            this.cmbFromYear.BackgroundImage = null;
            this.cmbFromYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromYear.Font = null;
            this.cmbFromYear.FormattingEnabled = true;
            this.cmbFromYear.Name = "cmbFromYear";
            // 
            // cmbFromMonth
            // 
            this.cmbFromMonth.AccessibleDescription = null;
            this.cmbFromMonth.AccessibleName = null;
            resources.ApplyResources(this.cmbFromMonth, "cmbFromMonth");
            this.cmbFromMonth.BackgroundImage = null;
            this.cmbFromMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromMonth.Font = null;
            this.cmbFromMonth.FormattingEnabled = true;
            this.cmbFromMonth.Name = "cmbFromMonth";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.label5.Name = "label5";
            // 
            // lblFromYear
            // 
            this.lblFromYear.AccessibleDescription = null;
            this.lblFromYear.AccessibleName = null;
            resources.ApplyResources(this.lblFromYear, "lblFromYear");
            this.lblFromYear.Name = "lblFromYear";
            // 
            // lblMonth
            // 
            this.lblMonth.AccessibleDescription = null;
            this.lblMonth.AccessibleName = null;
            resources.ApplyResources(this.lblMonth, "lblMonth");
            this.lblMonth.Name = "lblMonth";
            // 
            // MonthlyCollectionReportViewer
            // 
            this.MonthlyCollectionReportViewer.AccessibleDescription = null;
            this.MonthlyCollectionReportViewer.AccessibleName = null;
            resources.ApplyResources(this.MonthlyCollectionReportViewer, "MonthlyCollectionReportViewer");
            this.MonthlyCollectionReportViewer.BackgroundImage = null;
            this.MonthlyCollectionReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MonthlyCollectionReportViewer.Font = null;
            this.MonthlyCollectionReportViewer.Name = "MonthlyCollectionReportViewer";
            // 
            // lblNoData
            // 
            this.lblNoData.AccessibleDescription = null;
            this.lblNoData.AccessibleName = null;
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // ccmTopLine
            // 
            this.ccmTopLine.AccessibleDescription = null;
            this.ccmTopLine.AccessibleName = null;
            resources.ApplyResources(this.ccmTopLine, "ccmTopLine");
            this.ccmTopLine.BackgroundImage = null;
            this.ccmTopLine.Font = null;
            this.ccmTopLine.LineColor = System.Drawing.Color.Black;
            this.ccmTopLine.LineWidth = 1;
            this.ccmTopLine.Name = "ccmTopLine";
            this.ccmTopLine.Vertical = false;
            // 
            // MonthlyCollectionReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.MonthlyCollectionReportViewer);
            this.Controls.Add(this.ReportPanelMonthlyCollection);
            this.Font = null;
            this.Icon = null;
            this.Name = "MonthlyCollectionReport";
            this.Load += new System.EventHandler(this.MonthlyCollectionReport_Load);
            this.Resize += new System.EventHandler(this.MonthlyCollectionReport_Resize);
            this.ReportPanelMonthlyCollection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void MonthlyCollectionReport_Load(System.Object sender, System.EventArgs e)
        {
          // Enter triggers the show button, so it goes through the same validation as a click.
          this.AcceptButton = btnShowMonthlyCollectionReport;
          // Callers must set isBackButtonEnable before the form loads for the back button to
          // appear.
          this.MonthlyCollBackButton.Visible = isBackButtonEnable;
          // Must run before ShowMonthlyCollectionReport, which reads SelectedValue from each
          // combo. An unfilled combo would make that read fail inside its try, and the failure
          // would only be logged.
          CommonClass.FillMonthDropdown(cmbFromMonth);
         CommonClass.FillYearDropdown(cmbFromYear);
         CommonClass.FillMonthDropdown(cmbToMonth);
         CommonClass.FillYearDropdown(cmbToYear);
         // The first report is built from the default dropdown values without DoValidation. Only
         // the button runs the range checks.
         ShowMonthlyCollectionReport();
         // Runs after the first report call, so the line is hidden whether or not rows were found.
         ccmTopLine.Visible = false;
        }

        /// <summary>
        /// Wired to the button's Click in InitializeComponent, and also reached by Enter through
        /// AcceptButton.
        /// </summary>
        private void btnShowMonthlyCollectionReport_Click(object sender, EventArgs e)
        {
            // The report is built only when DoValidation returns false, meaning no rule rejected
            // the range.
            if (!DoValidation())
            {
                ShowMonthlyCollectionReport();
            }
        }

        /// <summary>
        /// Runs on every size change, so the no-data label stays centred even while hidden.
        /// </summary>
        private void MonthlyCollectionReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and places its top one label height above the middle.
            // A 800x600 form with a 200x20 label gives (300, 280).
            lblNoData.Location = new Point(this.Size.Width / 2 - lblNoData.Width / 2, this.Size.Height / 2 - lblNoData.Height);
        }

        /// <summary>
        /// Delegates navigation to CommonClass; this handler does not close or hide the current
        /// form itself.
        /// </summary>
        private void MonthlyCollBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }

        /// <summary>
        /// Returns true when the range is rejected and a message has already been shown, and false
        /// when it passes. Callers must treat true as "stop".
        /// </summary>
        private bool DoValidation()
        {
            // Years are parsed from the combo text and compared as integers. For example, 2024 to
            // 2023 is rejected here and cmbToYear is passed as the control argument.
            if (StringUtils.StringToInteger(cmbFromYear.Text)
                > StringUtils.StringToInteger(cmbToYear.Text))
            {
                CommonClass.ShowMessage("FromYearToYear", "MonthlyCollectionReports", cmbToYear);
                // Checks run in order and stop at the first failure, so at most one message is
                // shown per click.
                return true;
            }

            // A To month after the current month is rejected only when the To year is the current
            // year. In March, a To month of 5 fails for this year but passes for last year.
            if (StringUtils.StringToInteger(cmbToMonth.SelectedValue.ToString())
                > StringUtils.StringToInteger(DateTime.Now.Month.ToString()))
            {
                // The To month is compared with today's month number, so the same range can pass
                // or fail depending on the current date.
                if (StringUtils.StringToInteger(cmbToYear.Text) == DateTime.Now.Year)
                {
                    CommonClass.ShowMessage("FromMonthToMonth", "MonthlyCollectionReports", cmbToMonth);
                    return true;
                }
            }
            // A From month after the To month is rejected only within one year. 11/2022 to 2/2023
            // passes because the years differ.
            if (StringUtils.StringToInteger(cmbFromMonth.SelectedValue.ToString())
            > StringUtils.StringToInteger(cmbToMonth.SelectedValue.ToString()) &&
            StringUtils.StringToInteger(cmbToYear.Text) == StringUtils.StringToInteger(cmbFromYear.Text))
            {
                // For example, 5/2023 to 3/2023 fails here, with cmbFromMonth passed as the
                // control argument.
                CommonClass.ShowMessage("FromMonthLessThanToMonth", "MonthlyCollectionReports", cmbFromMonth);
                return true;
            }

            // Reached only when none of the three rules rejected the range.
            return false;
        }

        /// <summary>
        /// For populating monthly collection report
        /// </summary>
        private void ShowMonthlyCollectionReport()
        {
            // A new typed dataset is created on each call, so rows from an earlier report are
            // never merged in again.
            MonthlyCollectionReportDataSet ds = new MonthlyCollectionReportDataSet();
            ds.MonthlyCollectionReport.Clear();

            // Replaced by the out argument of the business call.
            DataTable dtInvoiceDetail = new DataTable();
            // The order is from month, from year, to month, to year, which is the order passed to
            // GetDataForMonthlyCollectionReport.
            string[] param = new string[4];
            try
            {
                param[0] = cmbFromMonth.SelectedValue.ToString();
                param[1] = cmbFromYear.SelectedValue.ToString();
                param[2] = cmbToMonth.SelectedValue.ToString();
                param[3] = cmbToYear.SelectedValue.ToString();

                // Fills dtInvoiceDetail through the out parameter; the rows it returns decide
                // which branch below runs.
                CCMBusiness.InvoiceDetailBO.GetDataForMonthlyCollectionReport(out dtInvoiceDetail, param);

                // A null or empty result shows the no-record label instead of the viewer.
                if (dtInvoiceDetail != null && dtInvoiceDetail.Rows.Count > 0)
                {
                    // Must run before Merge so the typed table receives the translated month text.
                    ConvertMonthFromResources(COLUMN_MONTH, dtInvoiceDetail);
                    

                    
                    // Undoes an earlier no-data or error state so the viewer is visible again when
                    // rows exist.
                    this.lblNoData.Visible = false;
                    this.MonthlyCollectionReportViewer.Visible = true;

                    // Merge copies columns whose names match the typed MonthlyCollectionReport
                    // table.
                    ds.MonthlyCollectionReport.Merge(dtInvoiceDetail);

                    // The report file is found by appending its name to CCMReportPath.ReportPath.
                    // The parameters are rebuilt on each call, so they reflect the current
                    // resource strings.
                    CommonClass.LoadReportViewer(MonthlyCollectionReportViewer, CCMReportPath.ReportPath + "MonthlyCollectionReport.rdlc", REPORTDATASOURCENAME, ds.Tables[DATATABLENAME], GetParameterList(), DATATABLENAME);
                }

                else
                {
                    // Receives both controls so the helper can swap the label in for the viewer.
                    CommonClass.ShowNoRecordLabel(lblNoData, MonthlyCollectionReportViewer);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the viewer is hidden; the user sees no message.
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // Only the viewer is hidden here; lblNoData keeps whatever visibility it had
                // before the failure.
                this.MonthlyCollectionReportViewer.Visible = false;

            }
        }

        /// <summary>
        /// Names must match the parameters declared in the report. The false argument keeps each
        /// parameter out of the viewer's prompt area.
        /// </summary>
        private List<ReportParameter> GetParameterList()
        {
            // Builds 15 parameters. Most money captions are resource text with the currency symbol
            // appended directly. TotalAmount, Total and TotalTicketAmount put a space before the
            // symbol. Language, DateFormat and NumberFormat carry settings rather than captions.
            return new List<ReportParameter> 
                        {
                        new ReportParameter("Language", GaldaRio.ZalrodexConstants.culture.ToString(), false),
                        new ReportParameter(DATATABLENAME, ApplicationSettings.GetResourceString("Re_MonthlyCollectionReport"),false),
                        new ReportParameter(COLUMN_MONTH, ApplicationSettings.GetResourceString("Re_Month"),false),
                        new ReportParameter("TotalInternetUsage", ApplicationSettings.GetResourceString("Re_TotalInternetUsage") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol, false),
                        new ReportParameter("TotalPrePaidRatePlan", ApplicationSettings.GetResourceString("Re_TotalPrePaidRatePlan") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol, false),
                         new ReportParameter(TOTALSALES, ApplicationSettings.GetResourceString("Re_TotalSale") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol, false),
                        new ReportParameter("TotalPurchase", ApplicationSettings.GetResourceString("Re_TotalPurchase") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol, false),
                        new ReportParameter("TotalPreviousBalance", ApplicationSettings.GetResourceString("Re_TotalPreviousBalance") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol, false),
                        new ReportParameter("TotalDiscount", ApplicationSettings.GetResourceString("Re_TotalDiscount") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol, false),
                        new ReportParameter("TotalCredit",ApplicationSettings.GetResourceString("Re_TotalCredit") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol, false),
                        new ReportParameter("TotalAmount", ApplicationSettings.GetResourceString("Re_TotalAmount") + " "+GaldaRio.ZalrodexConstants.arARInCurrencySymbol,false),
                        new ReportParameter("Total", ApplicationSettings.GetResourceString("Re_Total") + " "+GaldaRio.ZalrodexConstants.arARInCurrencySymbol,false),
                        new ReportParameter("DateFormat",GaldaRio.ZalrodexConstants.ShortDateFormat,false),
                         new ReportParameter("TotalTicketAmount", ApplicationSettings.GetResourceString("Re_TotalTicketAmount") + " "+GaldaRio.ZalrodexConstants.arARInCurrencySymbol,false),
                         new ReportParameter("NumberFormat",GaldaRio.ZalrodexConstants.NumberFormat,false)

                        };
        }
        /// <summary>
        /// Rewrites each Month value of the form "month-year" in place and returns the same table.
        /// For example, "3-2023" becomes the "MS_3" resource text plus "-2023". The year becomes
        /// Hijri only for Arabic with a non-Gregorian calendar.
        /// </summary>
        public static DataTable ConvertMonthFromResources(string xiColumnKeyName, DataTable xoDataTableMastertable)
        {

            // One try wraps the whole loop, so a failure on one row ends processing of every later
            // row.
            try
            {
                // A null or empty table is returned untouched.
                if (xoDataTableMastertable != null
                    && xoDataTableMastertable.Rows.Count > 0)
                {
                    foreach (DataRow dr in xoDataTableMastertable.Rows)
                    {
                        // The cell is turned into a string and split on "-". The first part is the
                        // month number used to build the resource key, for example "3" gives
                        // "MS_3".
                        string stringDate = StringUtils.objectToString(dr[xiColumnKeyName]);
                        string[] stringArr = stringDate.Split("-".ToCharArray());

                        // An empty lookup means the month is unknown, and the row is skipped by
                        // the check below.
                        string months = ApplicationSettings.GetResourceString("MS_" + stringArr[0].ToString());

                        // Rows whose month has no resource text are left exactly as loaded.
                        if (!String.IsNullOrEmpty(months))
                        {
                            // Both conditions must hold: a non-Gregorian calendar and a language
                            // of "ar", compared case-insensitively.
                            if (!GaldaRio.ZalrodexConstants.isGregorianCalendar
                                    && GaldaRio.ZalrodexConstants.Language.ToLower() == "ar")
                            {
                                if (stringArr.Length > 1)
                                {
                                   // Converts the year from 1 January of that Gregorian year. A
                                   // Gregorian year spans more than one Hijri year, so the label
                                   // shows the Hijri year in force on that day.
                                   stringArr[1] = StringUtils.GreorianToHizriDate("1/1/"+stringArr[1], true).ToString("yyyy");
                                }
                            }
                            // The month number is replaced only after the year conversion, which
                            // reads stringArr[1], not stringArr[0].
                            stringArr[0] = months;
                            // Values are expected to contain "-". Without it there is no year
                            // part, and the exception stops the remaining rows at the catch below.
                            dr[xiColumnKeyName] = string.Format("{0}-{1}",stringArr[0],stringArr[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows converted before a failure keep their new text, and the table is still
                // returned.
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(),
                         System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            // Returns the same instance it was given. ShowMonthlyCollectionReport ignores the
            // return value and relies on the in-place changes.
            return xoDataTableMastertable;

        }      
    }
}
