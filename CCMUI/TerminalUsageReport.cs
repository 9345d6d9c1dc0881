/*
 * Shows terminal usage sessions, filtered by date range, terminal and customer type, in an RDLC
 * report inside a ReportViewer. On Load the two dropdowns are filled, each with a placeholder row
 * at index 0, and then a first report runs with the pickers' starting values. The Show button
 * reruns it after date validation. ShowReport builds a query condition from the controls, fetches
 * rows through CustomerSessionTerminalBO, converts type keys and start dates, and merges the rows
 * into the typed dataset table that feeds the viewer. When there are no rows, a centred no-data
 * label is shown instead.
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
    public class TerminalUsageReport : CCMForm
    {
        #region Constants

        /// <summary>
        /// Passed to LoadReportViewer as the report data source name that the PCUsageReport table
        /// is bound under.
        /// </summary>
        private const string REPORTDATASOURCENAME = "PCUsageReportDataset_PCUsageReport";

        /// <summary>
        /// Selects the table from the typed dataset and is also passed to the date validation
        /// helper.
        /// </summary>
        private const string DATATABLENAME = "PCUsageReport";

        /// <summary>
        /// Serves as the form's Name, as a report parameter name and as the last argument to
        /// LoadReportViewer.
        /// </summary>
        private const string TERMINALUSAGEREPORT = "TerminalUsageReport";

        // Column Name
        private const string COLUMN_CUSTOMERTYPEWHENLOGIN = "CustomerTypeWhenLogin";
        private const string COLUMN_STARTDATETIME = "StartDateTime";

        #endregion

        #region Public Variables

        /// <summary>
        /// Read only in the Load handler, so it must be set before the form loads to take effect.
        /// </summary>
        public bool isBackButtonEnable;

        #endregion Public Variables

        #region Controls

        private System.ComponentModel.IContainer components;
        private Panel ReportPanelPCUsage;
        private DateTimePicker FromDatePicker;
        private Label label26;
        private Label lblFromDate;
        private ReportViewer PCUsageReportViewer;
        private Label lblNoData;
        private DateTimePicker ToDatePicker;
        private Label lblToDate;
        private CCMButton btnShowPCUsageReport;
        private ComboBox cmbType;
        private Label lblType;
        private ComboBox cmbPCName;
        private Label lblPCName;
        private CCMButton TerminalUsageBackButton;

        #endregion Controls

        #region C'tor

        public TerminalUsageReport()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The dropdowns are filled before ShowReport because ShowReport reads their SelectedIndex
        /// to decide which filters to add.
        /// </summary>
        void PCUsageReportViewer_Load(object sender, EventArgs e)
        {
            AcceptButton = btnShowPCUsageReport;
            TerminalUsageBackButton.Visible = isBackButtonEnable;
            FillTerminalNameDropdown();
            FillUserTypeDropdown();
            ShowReport();
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { ToDatePicker, FromDatePicker });
        }

        private void btnShowPCUsageReport_Click(object sender, EventArgs e)
        {
            // The report is rebuilt only when the validation helper returns false.
            if (!CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, DATATABLENAME))
            {
                ShowReport();
            }
        }

        private void TerminalUsageReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at mid height; e.g. a form
            // of 800x600 with a 200x20 label gives (300, 280).
            lblNoData.Location = new System.Drawing.Point(Size.Width / 2 - lblNoData.Width / 2, Size.Height / 2 - lblNoData.Height);
        }

        private void TerminalUsageBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }

        /// <summary>
        /// Fill TerminalName dropdowns
        /// </summary>
        private void FillTerminalNameDropdown()
        {
            DataTable dtTerminalName = new DataTable();
            try
            {
                //Select the active Terminal names
                string whereClause = string.Format("{0} = {1} ORDER BY {2} ASC ", "Active", true, "TerminalName");
                string[] selectColumns = { "tTerminalId", "TerminalName" };
                TerminalBO.selectEntities(whereClause, out dtTerminalName, selectColumns);
                if (dtTerminalName != null)
                {
                    // The placeholder row goes in at position 0, which ShowReport reads as "no
                    // terminal filter". A null table leaves the combo unbound.
                    CommonClass.InsertDataRow(dtTerminalName, "TerminalName", ApplicationSettings.GetResourceString("SelectDropDown"), 0);
                    CommonClass.BindDataSource(cmbPCName, dtTerminalName, "TerminalName", "tTerminalId");
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the combo stays empty.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.ToString(), MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void FillUserTypeDropdown()
        {
            DataTable dtCustomerType = new DataTable();
            try
            {
                MCustomerTypeBO.GetCustomerType(out dtCustomerType);
                // An empty table skips binding, so no placeholder row is added in that case.
                if (dtCustomerType != null && dtCustomerType.Rows.Count > 0)
                {
                    dtCustomerType = ApplicationSettings.MasterpopulateKeyValues("MS_CustomerType", "MS_CustomerType", dtCustomerType);
                    CommonClass.InsertDataRow(dtCustomerType, "MS_CustomerType", CCMBusiness.CCMResources.GetMessage("SelectDropDown"), 0);
                    CommonClass.BindDataSource(cmbType, dtCustomerType, "MS_CustomerType", "CustomerTypeId");
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.ToString(), MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Mostly localized column captions for the report, plus the culture and short date format.
        /// With ReportViewer, each name must match a parameter declared in the .rdlc.
        /// </summary>
        List<ReportParameter> GetParameterList()
        {
            return new List<ReportParameter>
            {
                new ReportParameter("Language",ZalrodexConstants.culture.ToString(), false),
                new ReportParameter(TERMINALUSAGEREPORT, ApplicationSettings.GetResourceString("Re_TerminalUsageReport"), false),
                new ReportParameter("Date", ApplicationSettings.GetResourceString("Re_Date"), false),
                new ReportParameter("TerminalName", ApplicationSettings.GetResourceString("Re_TerminalName"), false),
                new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name"), false),
                new ReportParameter("Type", ApplicationSettings.GetResourceString("Re_Type"), false),
                new ReportParameter("TimeIn", ApplicationSettings.GetResourceString("Re_TimeIn"), false),
                new ReportParameter("TimeOut", ApplicationSettings.GetResourceString("Re_TimeOut"), false),
                new ReportParameter("Duration", ApplicationSettings.GetResourceString("Re_Duration"), false),
                new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false),
                 new ReportParameter("LoginType", ApplicationSettings.GetResourceString("Re_LoginType"), false)
             };
        }

        private void ShowReport()
        {
            CCMDataSet.PCUsageReportDataset pcUsageReportDataset = new PCUsageReportDataset();
            pcUsageReportDataset.PCUsageReport.Clear();
            DataTable PCUsageReportDataTable = new DataTable();
            try
            {
                //Build the Where clause.
                string strCondition = string.Format("{0}.{1} = {2} " +
                                                    "AND DateValue({3}.{4}) BETWEEN #{5}# AND #{6}# ",
                                                       "tCustomerSessionTerminal", "Active", true,
                                                       "tCustomerSessionTerminal", "SubmitDt",
                                                       StringUtils.DateToString(FromDatePicker.Value), StringUtils.DateToString(ToDatePicker.Value));

                // Index 0 is the placeholder, so any other choice filters by the displayed
                // terminal name, which convertTextToDBString turns into a database string.
                if (cmbPCName.SelectedIndex != 0)
                {
                    strCondition = string.Format("{0} AND {1}.{2}={3}", strCondition, "tCustomerSessionTerminal",
                                                    "TerminalName", CDBUtils.convertTextToDBString(cmbPCName.Text));
                }
                if (cmbType.SelectedIndex != 0)
                {
                    // The type id is taken from the first column of the selected bound row and
                    // then converted to an integer for the condition.
                    string customerTypeId = ((DataRowView)cmbType.SelectedItem).Row.ItemArray[0].ToString();
                    strCondition = string.Format("{0} AND {1}.{2} = {3}", strCondition, "tCustomer",
                                                    "CustomerTypeId", StringUtils.StringToInteger(customerTypeId));
                }
                // ORDER BY is appended after all filters so the clause stays valid, listing the
                // newest sessions first.
                strCondition = string.Format("{0} ORDER BY {1}.{2} DESC ", strCondition, "tCustomerSessionTerminal", "SubmitDt");

                CustomerSessionTerminalBO.GetPCUsageDataReport(strCondition, out PCUsageReportDataTable);
                // A null or empty result falls through to the no-record label.
                if (PCUsageReportDataTable != null && PCUsageReportDataTable.Rows.Count > 0)
                {
                    // Passes the result through MasterpopulateKeyValuesForTables for the
                    // CustomerTypeWhenLogin column before display.
                    PCUsageReportDataTable = ApplicationSettings.MasterpopulateKeyValuesForTables(PCUsageReportDataTable, COLUMN_CUSTOMERTYPEWHENLOGIN);
                    // Converts the StartDateTime column through ConvertToHijriTable.
                    PCUsageReportDataTable = CDBUtils.ConvertToHijriTable(PCUsageReportDataTable, new string[] { COLUMN_STARTDATETIME }, true);
                    // Merge matches columns by name, so only columns matching the typed
                    // PCUsageReport schema reach the report.
                    pcUsageReportDataset.PCUsageReport.Merge(PCUsageReportDataTable);
                    // The report path is a plain concatenation, so ReportPath must already end
                    // with a path separator.
                    CommonClass.LoadReportViewer(PCUsageReportViewer, string.Format("{0}{1}", CCMReportPath.ReportPath, "TerminalUsageReport.rdlc"), REPORTDATASOURCENAME, pcUsageReportDataset.Tables[DATATABLENAME], GetParameterList(), TERMINALUSAGEREPORT);
                    lblNoData.Visible = false;
                    PCUsageReportViewer.Visible = true;
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, PCUsageReportViewer);
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and the viewer is hidden.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.ToString(), MethodInfo.GetCurrentMethod().Name, exception.Message);
                // Only the viewer is hidden here, and lblNoData keeps whatever visibility it had.
                PCUsageReportViewer.Visible = false;
            }

        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources loads localized text, size and position for each control from the form's
        /// resources. The Load and Resize handlers are attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalUsageReport));
            this.ReportPanelPCUsage = new Panel();
            this.TerminalUsageBackButton = new CCMButton();
            this.btnShowPCUsageReport = new CCMButton();
            this.cmbType = new ComboBox();
            this.lblType = new Label();
            this.cmbPCName = new ComboBox();
            this.lblPCName = new Label();
            this.ToDatePicker = new DateTimePicker();
            this.lblToDate = new Label();
            this.FromDatePicker = new DateTimePicker();
            this.label26 = new Label();
            this.lblFromDate = new Label();
            this.PCUsageReportViewer = new ReportViewer();
            this.lblNoData = new Label();
            this.ReportPanelPCUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPCUsage
            // 
            resources.ApplyResources(this.ReportPanelPCUsage, "ReportPanelPCUsage");
            this.ReportPanelPCUsage.Controls.Add(this.TerminalUsageBackButton);
            this.ReportPanelPCUsage.Controls.Add(this.btnShowPCUsageReport);
            this.ReportPanelPCUsage.Controls.Add(this.cmbType);
            this.ReportPanelPCUsage.Controls.Add(this.lblType);
            this.ReportPanelPCUsage.Controls.Add(this.cmbPCName);
            this.ReportPanelPCUsage.Controls.Add(this.lblPCName);
            this.ReportPanelPCUsage.Controls.Add(this.ToDatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.lblToDate);
            this.ReportPanelPCUsage.Controls.Add(this.FromDatePicker);
            this.ReportPanelPCUsage.Controls.Add(this.label26);
            this.ReportPanelPCUsage.Controls.Add(this.lblFromDate);
            this.ReportPanelPCUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPCUsage.Name = "ReportPanelPCUsage";
            // 
            // TerminalUsageBackButton
            // 
            this.TerminalUsageBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.TerminalUsageBackButton.DialogResult = DialogResult.None;
            resources.ApplyResources(this.TerminalUsageBackButton, "TerminalUsageBackButton");
            this.TerminalUsageBackButton.Name = "TerminalUsageBackButton";
            this.TerminalUsageBackButton.Scheme = CCMButton.Schemes.Blue;
            this.TerminalUsageBackButton.Click += new EventHandler(this.TerminalUsageBackButton_Click);
            // 
            // btnShowPCUsageReport
            // 
            this.btnShowPCUsageReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnShowPCUsageReport.DialogResult = DialogResult.None;
            resources.ApplyResources(this.btnShowPCUsageReport, "btnShowPCUsageReport");
            this.btnShowPCUsageReport.Name = "btnShowPCUsageReport";
            this.btnShowPCUsageReport.Scheme = CCMButton.Schemes.Blue;
            this.btnShowPCUsageReport.Click += new EventHandler(this.btnShowPCUsageReport_Click);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.Name = "cmbType";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.ForeColor = System.Drawing.Color.Black;
            this.lblType.Name = "lblType";
            // 
            // cmbPCName
            // 
            this.cmbPCName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPCName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPCName, "cmbPCName");
            this.cmbPCName.Name = "cmbPCName";
            // 
            // lblPCName
            // 
            resources.ApplyResources(this.lblPCName, "lblPCName");
            this.lblPCName.ForeColor = System.Drawing.Color.Black;
            this.lblPCName.Name = "lblPCName";
            // 
            // ToDatePicker
            // 
            resources.ApplyResources(this.ToDatePicker, "ToDatePicker");
            this.ToDatePicker.Format = DateTimePickerFormat.Custom;
            this.ToDatePicker.Name = "ToDatePicker";
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.ForeColor = System.Drawing.Color.Black;
            this.lblToDate.Name = "lblToDate";
            // 
            // FromDatePicker
            // 
            resources.ApplyResources(this.FromDatePicker, "FromDatePicker");
            this.FromDatePicker.Format = DateTimePickerFormat.Custom;
            this.FromDatePicker.Name = "FromDatePicker";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label26.Name = "label26";
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.ForeColor = System.Drawing.Color.Black;
            this.lblFromDate.Name = "lblFromDate";
            // 
            // PCUsageReportViewer
            // 
            resources.ApplyResources(this.PCUsageReportViewer, "PCUsageReportViewer");
            this.PCUsageReportViewer.BorderStyle = BorderStyle.None;
            this.PCUsageReportViewer.Name = "PCUsageReportViewer";
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // TerminalUsageReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.PCUsageReportViewer);
            this.Controls.Add(this.ReportPanelPCUsage);
            this.Name = TERMINALUSAGEREPORT;
            this.Load += new EventHandler(this.PCUsageReportViewer_Load);
            this.Resize += new EventHandler(this.TerminalUsageReport_Resize);
            this.ReportPanelPCUsage.ResumeLayout(false);
            this.ReportPanelPCUsage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
