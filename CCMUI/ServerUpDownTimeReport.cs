/*
 * Shows server application sessions whose start date falls between the two date pickers. Load runs
 * ShowReport once, and the show button reruns it after the date check passes. ShowReport builds a
 * filter string and fetches a table from the business layer. It then converts two columns,
 * re-sorts the rows by session id, blanks one end time and merges the rows into a new typed
 * dataset. That dataset's table goes to the report viewer, and an empty result shows the no-data
 * label instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    /// <summary>
    /// Lists server start and close times for a date range, newest start date first.
    /// </summary>
    public class ServerUpDownTimeReport : CCMForm
    {
        #region Constants

        /// <summary>
        /// Data source name handed to LoadReportViewer together with the typed ServerDownReport
        /// table.
        /// </summary>
        private const string REPORTDATASOURCENAME = "ServerUpDownTimeReportDataset_ServerDownReport";

        /// <summary>
        /// Used as a report parameter name and passed to LoadReportViewer. The form's Name is set
        /// separately to "ServerUpDownTimeReport".
        /// </summary>
        private const string SERVERUPTIMEREPORT = "ServerUpTimeReport";

        private const string DATATABLENAME = "ServerDownReport";

        /// <summary>
        /// Converted by ConvertToHijriTable together with COLUMN_ENDTIMEWITHDATE.
        /// </summary>
        private const string COLUMN_DATETIMEFORMAT = "DateTimeFormat";

        /// <summary>
        /// Besides the conversion, this column is emptied on the first row after sorting.
        /// </summary>
        private const string COLUMN_ENDTIMEWITHDATE = "EndTimeWithDate";

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private Panel ReportPanelServerDown;
        private DateTimePicker servDwnRpt_ToDatePicket;
        private DateTimePicker servDwnRpt_FromDatePicker;
        private Label label37;
        private Label label38;
        private Label label39;
        private CCMButton btnShowServerDownReport;
        private ReportViewer ServerUpDownTimeReportViewer;
        private Label lblNoData;
        private CCMButton ServerUpTmBackButton;

        #endregion Controls

        #region C'tor

        public ServerUpDownTimeReport()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// There are no dropdowns here, and ShowReport reads only the two date pickers.
        /// </summary>
        void ServerUpDownTimeReport_Load(object sender, EventArgs e)
        {
            // Enter on the form presses the show button.
            AcceptButton = btnShowServerDownReport;
            // The first report uses whatever the pickers hold at load; the picker format is
            // applied only afterwards.
            ShowReport();
            
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { servDwnRpt_ToDatePicket, servDwnRpt_FromDatePicker });
        }

        private void btnShowServerDownReport_Click(object sender, EventArgs e)
        {
            // The validation key is the literal form name, not DATATABLENAME.
            if (!CommonClass.DoFromDateAndToDateValidation(servDwnRpt_ToDatePicket, servDwnRpt_FromDatePicker, "ServerUpDownTimeReport"))
            {
                // Runs only when the validation call returns false.
                ShowReport();
            }
        }

        /// <summary>
        /// Integer division truncates, so a 1024x768 form and a 200x30 label give (412, 354).
        /// </summary>
        private void ServerUpDownTimeReport_Resize(object sender, EventArgs e)
        {
            // Same centring as the usage report: the bottom of the label sits at mid-height.
            lblNoData.Location = new System.Drawing.Point(Size.Width / 2 - lblNoData.Width / 2, Size.Height / 2 - lblNoData.Height);
        }

        private void ServerUpTmBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }

        /// <summary>
        /// Labels come from resource strings, while language and date format come from
        /// ZalrodexConstants; false keeps each parameter out of the viewer's parameter area.
        /// </summary>
        List<ReportParameter> GetParameterList()
        {
            return new List<ReportParameter>
            {
                new ReportParameter("Language",ZalrodexConstants.culture.ToString(), false),
                new ReportParameter(SERVERUPTIMEREPORT, ApplicationSettings.GetResourceString("Re_ServerUpTimeReport"), false),
                new ReportParameter("CloseTime", ApplicationSettings.GetResourceString("Re_CloseTime"), false),
                new ReportParameter("StartTime", ApplicationSettings.GetResourceString("Re_StartTime"), false),
                new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false)
            };
        }

        private void ShowReport()
        {
            CCMDataSet.ServerUpDownTimeReportDataset serverDownReportDataset = new ServerUpDownTimeReportDataset();
            serverDownReportDataset.ServerDownReport.Clear();
            DataTable dataTable = new DataTable();
            try
            {
                // IIF replaces a null StartTime with 01/01/1900 before DateValue is applied. Such
                // rows appear only when the range covers that date. Ordering is by date only, so
                // rows on the same day have no order set here.
                string strCondition = string.Format("DateValue(IIF({0}.{1} IS NULL, '01/01/1900',{2}.{3})) BETWEEN  #{4}# " +
                                                "AND #{5}# ORDER BY DateValue({6}) DESC ",
                                                "tServerApplicationSession", "StartTime",
                                                "tServerApplicationSession", "StartTime",
                                                StringUtils.DateToString(servDwnRpt_FromDatePicker.Value),
                                                StringUtils.DateToString(servDwnRpt_ToDatePicket.Value),
                                                "StartTime");

                // The out argument replaces the empty table created above.
                ServerApplicationSessionBO.GeFilteredServerDownReport(strCondition, out dataTable);
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // Conversion happens before sorting, so the sorted copy already carries the
                    // converted values.
                    dataTable = CDBUtils.ConvertToHijriTable(dataTable, new string[] { COLUMN_DATETIMEFORMAT, COLUMN_ENDTIMEWITHDATE }, false);
                    // Rows of one day come in no set order: the latest session (the highest id) goes first, and
                    // its end time is always shown blank.
                    dataTable.DefaultView.Sort = "ServerApplicationSessionid DESC";
                    // Setting DefaultView.Sort does not reorder Rows, so ToTable builds the sorted
                    // copy that Rows[0] below relies on.
                    dataTable = dataTable.DefaultView.ToTable();
                    // The Count check above guarantees a row 0; it is the highest session id after
                    // the sort.
                    dataTable.Rows[0][COLUMN_ENDTIMEWITHDATE] = string.Empty;
                    // Merge fills the typed table by column name; that table is the one read back
                    // as Tables[DATATABLENAME].
                    serverDownReportDataset.ServerDownReport.Merge(dataTable);
                    lblNoData.Visible = false;
                    ServerUpDownTimeReportViewer.Visible = true;
                    // The report file is CCMReportPath.ReportPath followed by
                    // ServerUpTimeReport.rdlc.
                    CommonClass.LoadReportViewer(ServerUpDownTimeReportViewer, string.Format("{0}{1}", CCMReportPath.ReportPath, "ServerUpTimeReport.rdlc"), REPORTDATASOURCENAME, serverDownReportDataset.Tables[DATATABLENAME], GetParameterList(),SERVERUPTIMEREPORT);
                }
                else
                {
                   // Covers both a null table and an empty one.
                   CommonClass.ShowNoRecordLabel(lblNoData, ServerUpDownTimeReportViewer);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the viewer is hidden.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.ToString(), MethodInfo.GetCurrentMethod().Name, ex.Message);
                // The no-data label is not touched here, so it keeps its earlier visibility.
                ServerUpDownTimeReportViewer.Visible = false;
            }
        }
        #endregion Methods

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions and texts come from the resource file through ApplyResources. The Load, Resize
        /// and both Click handlers are attached here, so the report only appears on opening because
        /// Load is wired.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerUpDownTimeReport));
            this.ReportPanelServerDown = new Panel();
            this.ServerUpTmBackButton = new CCMButton();
            this.btnShowServerDownReport = new CCMButton();
            this.servDwnRpt_ToDatePicket = new DateTimePicker();
            this.servDwnRpt_FromDatePicker = new DateTimePicker();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.ServerUpDownTimeReportViewer = new ReportViewer();
            this.lblNoData = new Label();
            this.ReportPanelServerDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelServerDown
            // 
            this.ReportPanelServerDown.Controls.Add(this.ServerUpTmBackButton);
            this.ReportPanelServerDown.Controls.Add(this.btnShowServerDownReport);
            this.ReportPanelServerDown.Controls.Add(this.servDwnRpt_ToDatePicket);
            this.ReportPanelServerDown.Controls.Add(this.servDwnRpt_FromDatePicker);
            this.ReportPanelServerDown.Controls.Add(this.label37);
            this.ReportPanelServerDown.Controls.Add(this.label38);
            this.ReportPanelServerDown.Controls.Add(this.label39);
            resources.ApplyResources(this.ReportPanelServerDown, "ReportPanelServerDown");
            this.ReportPanelServerDown.Name = "ReportPanelServerDown";
            // 
            // ServerUpTmBackButton
            // 
            this.ServerUpTmBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.ServerUpTmBackButton.DialogResult = DialogResult.None;
            resources.ApplyResources(this.ServerUpTmBackButton, "ServerUpTmBackButton");
            this.ServerUpTmBackButton.Name = "ServerUpTmBackButton";
            this.ServerUpTmBackButton.Scheme = CCMButton.Schemes.Blue;
            this.ServerUpTmBackButton.Click += new EventHandler(this.ServerUpTmBackButton_Click);
            // 
            // btnShowServerDownReport
            // 
            this.btnShowServerDownReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnShowServerDownReport.DialogResult = DialogResult.None;
            resources.ApplyResources(this.btnShowServerDownReport, "btnShowServerDownReport");
            this.btnShowServerDownReport.Name = "btnShowServerDownReport";
            this.btnShowServerDownReport.Scheme = CCMButton.Schemes.Blue;
            this.btnShowServerDownReport.Click += new EventHandler(this.btnShowServerDownReport_Click);
            // 
            // servDwnRpt_ToDatePicket
            // 
            resources.ApplyResources(this.servDwnRpt_ToDatePicket, "servDwnRpt_ToDatePicket");
            this.servDwnRpt_ToDatePicket.Format = DateTimePickerFormat.Custom;
            this.servDwnRpt_ToDatePicket.Name = "servDwnRpt_ToDatePicket";
            // 
            // servDwnRpt_FromDatePicker
            // 
            resources.ApplyResources(this.servDwnRpt_FromDatePicker, "servDwnRpt_FromDatePicker");
            this.servDwnRpt_FromDatePicker.Format = DateTimePickerFormat.Custom;
            this.servDwnRpt_FromDatePicker.Name = "servDwnRpt_FromDatePicker";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // ServerUpDownTimeReportViewer
            // 
            resources.ApplyResources(this.ServerUpDownTimeReportViewer, "ServerUpDownTimeReportViewer");
            this.ServerUpDownTimeReportViewer.BorderStyle = BorderStyle.None;
            this.ServerUpDownTimeReportViewer.Cursor = Cursors.Default;
            this.ServerUpDownTimeReportViewer.Name = "ServerUpDownTimeReportViewer";
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // ServerUpDownTimeReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.ServerUpDownTimeReportViewer);
            this.Controls.Add(this.ReportPanelServerDown);
            this.Name = "ServerUpDownTimeReport";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.ServerUpDownTimeReport_Load);
            this.Resize += new EventHandler(this.ServerUpDownTimeReport_Resize);
            this.ReportPanelServerDown.ResumeLayout(false);
            this.ReportPanelServerDown.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
