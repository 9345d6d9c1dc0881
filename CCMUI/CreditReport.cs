/*
 * Shows a monthly credit report in a ReportViewer and lets the user act on a single credit row
 * through a drillthrough link. Load fills the month and year dropdowns, then ShowReport builds a
 * date-range filter from them and fetches rows through MCreditBO.GetDataForCreditReport. When rows
 * come back, ShowReport copies them into the shared objDataSet and calls LoadReport to bind the
 * definition, data source and parameters. The Show button repeats that reload for a newly chosen
 * month. A drillthrough click asks for confirmation, runs an action chosen by the cached PID on
 * that credit, and reloads the report it came from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Zalrodex.Business.C2R;
using CCMUI.MiniCCMDataSet;
using System.ComponentModel;
using GaldaRio.Data;
using CCMUI.UILibrary;
using CCMUI.Controls;
using GaldaRio.DataType;
namespace CCMUI
{
    public class CreditReport : CCMForm
    {
        #region Constants
        /// <summary>
        /// One dataset is reused by every reload: ShowReport clears its CreditReport table before
        /// merging new rows, and LoadReport binds the table named by DataTableName.
        /// </summary>
        CreditReportDataSet_Mini objDataSet = new CreditReportDataSet_Mini();
        /// <summary>
        /// A local report matches data sources to its datasets by name, so this must equal the
        /// dataset name inside CreditReport.rdlc.
        /// </summary>
        private const string ReportDataSourceName = "CreditReportDataSet_Mini_CreditReport";
        private const string DataTableName = "CreditReport";
        private const string CreditIDReportParameter = "CreditID";
        private const string CustomerIDReportParameter = "CustomerID";
        private const string NameHeaderReportParameter = "NameHeader";
        private const string CreditAmountReportParameter = "CreditAmount";
        private const string DeleteReportParameter = "Delete";
        #endregion
        
        #region Constructor
        public CreditReport()
        {
            InitializeComponent();
        }
        #endregion

        #region Control_Events
        /// <summary>
        /// The dropdowns must be filled before ShowReport runs, because it reads their
        /// SelectedValue to build the filter.
        /// </summary>
        private void CreditReport_Mini_Load(object sender, EventArgs e)
        {
            #region Calendar
            CommonClass.FillMonthDropdown(cmbFromMonth);
            CommonClass.FillYearDropdown(cmbFromYear);
            #endregion
            localReport = CredittReportViewer.LocalReport;
            ShowReport(localReport);
            CredittReportViewer.LocalReport.EnableHyperlinks = true;
            // Attached once per load, so each hyperlink click in the rendered report reaches
            // CreditReportViewer_Drillthrough.
            CredittReportViewer.Drillthrough += new Microsoft.Reporting.WinForms.DrillthroughEventHandler(CreditReportViewer_Drillthrough);
            // Centers the no-data label horizontally and puts its bottom edge at the vertical
            // middle; an 800x600 form and a 200x20 label give (400-100, 300-20) = (300, 280).
            lblNoData.Location = new System.Drawing.Point(this.Size.Width / 2 - lblNoData.Width / 2, this.Size.Height / 2 - lblNoData.Height);
            CredittReportViewer.RefreshReport();
            ccmTopLine.Size = new System.Drawing.Size(this.Size.Width - 25, 1);
            ccmTopLine.Visible = false;
            // The small edition opens it from its own reports menu: no reports page to go back to (ShowAllReportsButtonForm
            // would make the full edition's terminals screen, with a second terminal server).
            CreditReportBackButton.Visible = GaldaRio.Cache.GetFromCache(GaldaRio.ZalrodexConstants.PIDConst) as string != GaldaRio.ZalrodexConstants.PID_C2R;
        }

        /// <summary>
        /// Reload Report according to the filter given
        /// </summary>
       private void ShowButton_Click(object sender, EventArgs e)
        {
            // When the validation helper returns true the reload is skipped; otherwise the
            // viewer's LocalReport is rebound for the chosen month and year.
            if (CommonClass.DoToMonthAndToYearValidation(cmbFromMonth, StringUtils.StringToInteger(cmbFromYear.Text), "MSG_CREDIT_REPORT")) return;
            localReport = CredittReportViewer.LocalReport;
            ShowReport(localReport);
        }
       /// <summary>
       /// Invoked when drill through report button clicked
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void CreditReportViewer_Drillthrough(object sender, Microsoft.Reporting.WinForms.DrillthroughEventArgs e)
       {
           try
           {
               // Only a local report carries the parameters read below; a server report is
               // ignored.
               if (e.Report is Microsoft.Reporting.WinForms.ServerReport) return;

               Microsoft.Reporting.WinForms.LocalReport report = (Microsoft.Reporting.WinForms.LocalReport)e.Report;
               int CreditID = 0;
               string Name = string.Empty;
               int CustomerID = 0;
               IList<Microsoft.Reporting.WinForms.ReportParameter> parameters = report.OriginalParametersToDrillthrough;
               // With fewer than three passed parameters the ids stay 0 and Name stays empty, and
               // the confirmation is still shown.
               if (parameters != null && parameters.Count >= 3)
               {
                   // Values are read by position, not by name: index 0 is the credit id, 1 the
                   // customer id, 2 the name.
                   CreditID = StringUtils.ObjectToInteger(parameters[0].Values[0]);
                   CustomerID = StringUtils.ObjectToInteger(parameters[1].Values[0]);
                   Name = StringUtils.objectToString(parameters[2].Values[0]);
               }

               string strMessage1 = ApplicationSettings.GetResourceString("Pre_ConfirmDeleteCreditAmount");
               string strMessage2 = ApplicationSettings.GetResourceString("Post_ConfirmDeleteCreditAmount");
               string ConfirmMessage = string.Format("{0} '{1}'. {2}", strMessage1, Name.ToUpper(), strMessage2);
               string ConfirmMessageCaption = ApplicationSettings.GetResourceString("MSG_CREDIT_REPORT");

               DialogResult dlgResult = GaldaRio.ZalrodexConstants.ShowMessageBox(ConfirmMessage, ConfirmMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

               // Only a Yes answer acts, and the cached PID picks the action: "10" generates an
               // invoice for the paid credit amount with the logged-in user's id, "5" deletes the
               // credit, and any other value does nothing.
               if (dlgResult == DialogResult.Yes)
               {
                   if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
                       CCMBusiness.InvoiceBO.GenerateInvoiceForPaidCreditAmount(CreditID, CustomerID, Name, ServerLogin.UId);
                   else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
                       MCreditBO.DeleteFromCredit(CreditID);
               }
               // Runs whatever the answer, so the drillthrough target is rebound with fresh data
               // and parameters for the currently selected month.
               ShowReport(report);
           } catch(Exception ex)
           {
               GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
           }
       }
        #endregion

        #region Events Propagation
        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            AcceptButton = ShowButton;
        }
        /// <summary>
        /// Invoked when back button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreditReportBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        } 
        #endregion

        #region ReportMethod
        /// <summary>
        /// To bind Data with report
        /// </summary>
        private void ShowReport(Microsoft.Reporting.WinForms.LocalReport xiLocalReport)
        {
            try
            {
                // Clearing first means LoadReport adds the only data source each time, rather than
                // one more per reload.
                xiLocalReport.DataSources.Clear();

                #region Populate values
                // Emptying the table keeps rows from the previously shown month out of the Merge
                // below.
                objDataSet.CreditReport.Clear();
   
                DataTable chatDataSourceObj = new DataTable();
                // Filters tCredit.SubmitDt from day 1 of the selected month to its last day at
                // 23:59:59, using the same month and year for both ends. For month 2 of a non-leap
                // year, DateSerial(year,2,1) is day 1, and DateSerial(year,3,1) minus one day is
                // day 28, with ' 23:59:59' appended so that whole day is included.
                string strWhereClause = string.Format("{0}.{1} BETWEEN DateSerial({2},{3}, 1) AND DATEADD(\"d\",-1,DateSerial({4},{5}+1, 1)) & ' 23:59:59'", "tCredit", "SubmitDt", cmbFromYear.SelectedValue.ToString(), cmbFromMonth.SelectedValue.ToString(), cmbFromYear.SelectedValue.ToString(), cmbFromMonth.SelectedValue.ToString());
                MCreditBO.GetDataForCreditReport(out chatDataSourceObj, strWhereClause);

                // A null table or zero rows skips LoadReport entirely and hands both the label and
                // the viewer to CommonClass.ShowNoRecordLabel.
                if (chatDataSourceObj != null && chatDataSourceObj.Rows.Count > 0)
                {
                    lblNoData.Visible = false;
                    CredittReportViewer.Visible = true;
                    // The Date column goes through CDBUtils.ConvertToHijriTable before the merge,
                    // so the report receives the converted values.
                    chatDataSourceObj = CDBUtils.ConvertToHijriTable(chatDataSourceObj, new string[] { "Date" }, true);
                    objDataSet.CreditReport.Merge(chatDataSourceObj);
                    LoadReport(xiLocalReport);
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, CredittReportViewer);
                }
                #endregion

                AcceptButton = ShowButton;
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // On any failure the viewer is hidden; lblNoData is left as it was.
                CredittReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// Loads the report definition, data source and parameters
        /// </summary>
        private void LoadReport(Microsoft.Reporting.WinForms.LocalReport xiLocalReport)
        {
            try
            {
                #region Reports & Data Source
                // The definition path is set on every call and GeneratReportAsArabic runs on it
                // before the data source and parameters are attached.
                xiLocalReport.ReportPath = string.Format("{0}{1}", CCMReportPath.ReportPath_common, "CreditReport.rdlc");

                ReportGenerator.GeneratReportAsArabic(xiLocalReport);
                
                Microsoft.Reporting.WinForms.ReportDataSource reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource(ReportDataSourceName, objDataSet.Tables[DataTableName]);

                xiLocalReport.DataSources.Add(reportDataSource);
                #endregion

                #region Parameters
                //intializing the parameter
                List<Microsoft.Reporting.WinForms.ReportParameter> reportParams = new List<Microsoft.Reporting.WinForms.ReportParameter>();
                // These three get placeholder "0" values; the drillthrough handler reads the
                // passed values at the same positions 0, 1 and 2.
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter(CreditIDReportParameter, "0", false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter(CustomerIDReportParameter, "0", false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter("Name", "0", false));
                // The cached PID goes to the report as a string, the same value the drillthrough
                // handler compares against "10" and "5".
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter("PID", GaldaRio.Cache.GetFromCache("PID").ToString(), false));
                // -- Report-specific Parameter ------------------------------------
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter("Language", GaldaRio.ZalrodexConstants.culture.ToString(), false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter(DataTableName, ApplicationSettings.GetResourceString("Re_CreditReport"), false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter("Date", ApplicationSettings.GetResourceString("Re_Date"), false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter(NameHeaderReportParameter, ApplicationSettings.GetResourceString("Re_Name"), false));
                // The currency symbol is appended straight onto the localized caption with no
                // separator.
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter(CreditAmountReportParameter, ApplicationSettings.GetResourceString("Re_CreditAmount") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol, false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter(DeleteReportParameter, ApplicationSettings.GetResourceString("Re_Delete"), false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter("Total", ApplicationSettings.GetResourceString("Re_TotalWithColon") + " ", false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter("DateFormat", GaldaRio.ZalrodexConstants.ShortDateFormat, false));
                reportParams.Add(new Microsoft.Reporting.WinForms.ReportParameter("NumberFormat", GaldaRio.ZalrodexConstants.NumberFormat, false));

                // pass parameters to report ------------------------------------
                xiLocalReport.SetParameters(reportParams);

                #endregion

                #region Refresh the report
                // Reached only when every step above succeeded; an exception from any of them,
                // including SetParameters rejecting a name the definition lacks, is logged by the
                // catch and the viewer is not refreshed.
                CredittReportViewer.RefreshReport();
                #endregion
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private Panel ReportPanelPCUsage;
        private Label label1;
        private CCMButton ShowButton;
        private Label label26;
        private Microsoft.Reporting.WinForms.ReportViewer CredittReportViewer;
        private Label lblNoData;
        private ComboBox cmbFromYear;
        private Label label2;
        private ComboBox cmbFromMonth;
        private CCMLine ccmTopLine;
        private CCMButton CreditReportBackButton;
        /// <summary>
        /// Holds the viewer's LocalReport; Load and the Show button both set it before calling
        /// ShowReport.
        /// </summary>
        private Microsoft.Reporting.WinForms.LocalReport localReport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from localized resources and wires the Load, Show and Back handlers;
        /// the Drillthrough handler is attached in Load instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditReport));
            this.ReportPanelPCUsage = new Panel();
            this.CreditReportBackButton = new CCMButton();
            this.cmbFromYear = new ComboBox();
            this.cmbFromMonth = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.ShowButton = new CCMButton();
            this.label26 = new Label();
            this.CredittReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new Label();
            this.ccmTopLine = new CCMLine();
            this.ReportPanelPCUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelPCUsage
            // 
            this.ReportPanelPCUsage.AccessibleDescription = null;
            this.ReportPanelPCUsage.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelPCUsage, "ReportPanelPCUsage");
            this.ReportPanelPCUsage.BackgroundImage = null;
            this.ReportPanelPCUsage.Controls.Add(this.CreditReportBackButton);
            this.ReportPanelPCUsage.Controls.Add(this.cmbFromYear);
            this.ReportPanelPCUsage.Controls.Add(this.cmbFromMonth);
            this.ReportPanelPCUsage.Controls.Add(this.label2);
            this.ReportPanelPCUsage.Controls.Add(this.label1);
            this.ReportPanelPCUsage.Controls.Add(this.ShowButton);
            this.ReportPanelPCUsage.Controls.Add(this.label26);
            this.ReportPanelPCUsage.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ReportPanelPCUsage.Name = "ReportPanelPCUsage";
            // 
            // CreditReportBackButton
            // 
            this.CreditReportBackButton.AccessibleDescription = null;
            this.CreditReportBackButton.AccessibleName = null;
            resources.ApplyResources(this.CreditReportBackButton, "CreditReportBackButton");
            this.CreditReportBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.CreditReportBackButton.BackgroundImage = null;
            this.CreditReportBackButton.DialogResult = DialogResult.None;
            this.CreditReportBackButton.Font = null;
            this.CreditReportBackButton.Name = "CreditReportBackButton";
            this.CreditReportBackButton.Scheme = CCMButton.Schemes.Blue;
            this.CreditReportBackButton.Click += new EventHandler(this.CreditReportBackButton_Click);
            // 
            // cmbFromYear
            // 
            this.cmbFromYear.AccessibleDescription = null;
            this.cmbFromYear.AccessibleName = null;
            resources.ApplyResources(this.cmbFromYear, "cmbFromYear");
            this.cmbFromYear.BackgroundImage = null;
            this.cmbFromYear.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.cmbFromMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFromMonth.Font = null;
            this.cmbFromMonth.FormattingEnabled = true;
            this.cmbFromMonth.Name = "cmbFromMonth";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // ShowButton
            // 
            this.ShowButton.AccessibleDescription = null;
            this.ShowButton.AccessibleName = null;
            resources.ApplyResources(this.ShowButton, "ShowButton");
            this.ShowButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.ShowButton.BackgroundImage = null;
            this.ShowButton.DialogResult = DialogResult.None;
            this.ShowButton.Font = null;
            this.ShowButton.Name = "ShowButton";
            this.ShowButton.Scheme = CCMButton.Schemes.Blue;
            this.ShowButton.Click += new EventHandler(this.ShowButton_Click);
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label26.Name = "label26";
            // 
            // CredittReportViewer
            // 
            this.CredittReportViewer.AccessibleDescription = null;
            this.CredittReportViewer.AccessibleName = null;
            resources.ApplyResources(this.CredittReportViewer, "CredittReportViewer");
            this.CredittReportViewer.BackgroundImage = null;
            this.CredittReportViewer.BorderStyle = BorderStyle.None;
            this.CredittReportViewer.Font = null;
            this.CredittReportViewer.LocalReport.DisplayName = "CreditReport";
            this.CredittReportViewer.Name = "CredittReportViewer";
            this.CredittReportViewer.ShowBackButton = false;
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
            // CreditReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.ReportPanelPCUsage);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.CredittReportViewer);
            this.Font = null;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = null;
            this.Name = "CreditReport";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.CreditReport_Mini_Load);
            this.ReportPanelPCUsage.ResumeLayout(false);
            this.ReportPanelPCUsage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
