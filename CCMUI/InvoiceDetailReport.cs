/*
 * Takes an invoice number from a text box, checks it, and shows that invoice's detail report in a
 * local report viewer. The show button, or Enter through AcceptButton, runs the check and then
 * ShowInvoiceDetailReport. That method loads a settings table and the invoice rows. When rows
 * exist, it reshapes them, merges both tables into a typed dataset, points the viewer at the rdlc
 * file, binds two named data sources, sets the caption parameters from GetParameterList and
 * renders. Without rows it counts matching invoices and shows the no-data label instead. Both the
 * click handler and the report method log their exceptions.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using GaldaRio;
using CCMUI.UILibrary;

using CCMBusiness;
using GaldaRio.DataType;
using CCMUI.CCMDataSet;
using Microsoft.Reporting.WinForms;


namespace CCMUI
{
    /// <summary>
    /// Staff form that validates an invoice number and shows its detail report in Arabic, or the
    /// no-data label when the invoice has no rows.
    /// </summary>
    public class InvoiceDetailReport : CCMForm
    {

        #region "Constants"
        /// <summary>
        /// Pairs with DataTableName_InvoiceDetailReport. ShowInvoiceDetailReport binds the typed
        /// table of that name under this dataset name, so both must stay in step with the rdlc file
        /// and the typed dataset.
        /// </summary>
        private const string ReportDataSourceName_InvoiceDetailReport = "InvoiceDetailReportDataSet_InvoiceDetailReport";
        /// <summary>
        /// Also used as the local report's DisplayName.
        /// </summary>
        private const string DataTableName_InvoiceDetailReport = "InvoiceDetailReport";
        private const string InvoiceDateReportParameter = "InvoiceDate";
        /// <summary>
        /// Used only as a parameter name in GetParameterList.
        /// </summary>
        private const string ItemNameReportParameter = "ItemName";
        /// <summary>
        /// Pairs with DataTableName_ApplicationSettings for the second data source. Its rows come
        /// from GetCafeNameAddressForInvoiceDetailReport.
        /// </summary>
        private const string ReportDataSourceName_ApplicationSettings = "InvoiceDetailReportDataSet_ApplicationSettings";
        private const string DataTableName_ApplicationSettings = "ApplicationSettings";
        #endregion

        #region "Designer"
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel ReportPanelCollection;
        private CCMUI.Controls.CCMButton ShowInvoiceDetailReportButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFromDate;
        /// <summary>
        /// ShowInvoiceDetailReport makes the viewer visible only when invoice rows are found, and
        /// hides it again if that method throws.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer InvoiceDetailReportViewer;
        /// <summary>
        /// Shown when the form loads and when the lookup returns no rows. Resize keeps it centered.
        /// </summary>
        private System.Windows.Forms.Label lblNoData;
        /// <summary>
        /// Its trimmed text is validated, then used as the lookup key and as the filter value in
        /// the count query.
        /// </summary>
        private System.Windows.Forms.TextBox InvoiceNumberTextBox;
        private CCMUI.Controls.CCMLine ccmTopLine;
        private CCMUI.Controls.CCMButton InvoiceDetailBackButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Takes most layout and text from the form's resource file through ApplyResources. The
        /// input controls sit inside ReportPanelCollection, while the viewer, no-data label and
        /// line sit on the form itself. Load, Resize and both button Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceDetailReport));
            this.ReportPanelCollection = new System.Windows.Forms.Panel();
            this.InvoiceDetailBackButton = new CCMUI.Controls.CCMButton();
            this.InvoiceNumberTextBox = new System.Windows.Forms.TextBox();
            this.ShowInvoiceDetailReportButton = new CCMUI.Controls.CCMButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.InvoiceDetailReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMUI.Controls.CCMLine();
            this.ReportPanelCollection.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelCollection
            // 
            this.ReportPanelCollection.AccessibleDescription = null;
            this.ReportPanelCollection.AccessibleName = null;
            resources.ApplyResources(this.ReportPanelCollection, "ReportPanelCollection");
            this.ReportPanelCollection.BackgroundImage = null;
            this.ReportPanelCollection.Controls.Add(this.InvoiceDetailBackButton);
            this.ReportPanelCollection.Controls.Add(this.InvoiceNumberTextBox);
            this.ReportPanelCollection.Controls.Add(this.ShowInvoiceDetailReportButton);
            this.ReportPanelCollection.Controls.Add(this.label1);
            this.ReportPanelCollection.Controls.Add(this.lblFromDate);
            this.ReportPanelCollection.Name = "ReportPanelCollection";
            // 
            // InvoiceDetailBackButton
            // 
            this.InvoiceDetailBackButton.AccessibleDescription = null;
            this.InvoiceDetailBackButton.AccessibleName = null;
            resources.ApplyResources(this.InvoiceDetailBackButton, "InvoiceDetailBackButton");
            this.InvoiceDetailBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.InvoiceDetailBackButton.BackgroundImage = null;
            this.InvoiceDetailBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.InvoiceDetailBackButton.Font = null;
            this.InvoiceDetailBackButton.Name = "InvoiceDetailBackButton";
            this.InvoiceDetailBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.InvoiceDetailBackButton.Click += new System.EventHandler(this.InvoiceDetailBackButton_Click);
            // 
            // InvoiceNumberTextBox
            // 
            this.InvoiceNumberTextBox.AccessibleDescription = null;
            this.InvoiceNumberTextBox.AccessibleName = null;
            resources.ApplyResources(this.InvoiceNumberTextBox, "InvoiceNumberTextBox");
            this.InvoiceNumberTextBox.BackgroundImage = null;
            this.InvoiceNumberTextBox.Font = null;
            this.InvoiceNumberTextBox.Name = "InvoiceNumberTextBox";
            // 
            // ShowInvoiceDetailReportButton
            // 
            this.ShowInvoiceDetailReportButton.AccessibleDescription = null;
            this.ShowInvoiceDetailReportButton.AccessibleName = null;
            resources.ApplyResources(this.ShowInvoiceDetailReportButton, "ShowInvoiceDetailReportButton");
            this.ShowInvoiceDetailReportButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.ShowInvoiceDetailReportButton.BackgroundImage = null;
            this.ShowInvoiceDetailReportButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ShowInvoiceDetailReportButton.Font = null;
            this.ShowInvoiceDetailReportButton.Name = "ShowInvoiceDetailReportButton";
            this.ShowInvoiceDetailReportButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.ShowInvoiceDetailReportButton.Click += new System.EventHandler(this.btnShowInvoiceDetailReport_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label1.Name = "label1";
            // 
            // lblFromDate
            // 
            this.lblFromDate.AccessibleDescription = null;
            this.lblFromDate.AccessibleName = null;
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // InvoiceDetailReportViewer
            // 
            this.InvoiceDetailReportViewer.AccessibleDescription = null;
            this.InvoiceDetailReportViewer.AccessibleName = null;
            resources.ApplyResources(this.InvoiceDetailReportViewer, "InvoiceDetailReportViewer");
            this.InvoiceDetailReportViewer.BackgroundImage = null;
            this.InvoiceDetailReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InvoiceDetailReportViewer.Font = null;
            this.InvoiceDetailReportViewer.Name = "InvoiceDetailReportViewer";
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
            // InvoiceDetailReport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.InvoiceDetailReportViewer);
            this.Controls.Add(this.ReportPanelCollection);
            this.Font = null;
            this.Icon = null;
            this.Name = "InvoiceDetailReport";
            this.Load += new System.EventHandler(this.InvoiceDetailReport_Load);
            this.Resize += new System.EventHandler(this.InvoiceDetailReport_Resize);
            this.ReportPanelCollection.ResumeLayout(false);
            this.ReportPanelCollection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region "Initialise"
        public InvoiceDetailReport() : base()
        {
            InitializeComponent();
        }
        #endregion

        #region "EventHandlers"
        /// <summary>
        /// Sets the starting state once: focus in the invoice box, Enter bound to the show button,
        /// the no-record label in place of the viewer, and the top line hidden.
        /// </summary>
        private void InvoiceDetailReport_Load(System.Object sender, System.EventArgs e)
        {
            InvoiceNumberTextBox.Focus();
            // Pressing Enter in the text box runs the same validation and report as the button.
            AcceptButton = ShowInvoiceDetailReportButton;
            // The form opens with the no-record label instead of an empty report.
            CommonClass.ShowNoRecordLabel(lblNoData, InvoiceDetailReportViewer);
            ccmTopLine.Visible = false;
        }
        /// <summary>
        /// Builds the report only after the trimmed invoice number passes the check. A failed check
        /// shows the message and returns focus to the text box so the user can retype.
        /// </summary>
        private void btnShowInvoiceDetailReport_Click(System.Object sender, System.EventArgs e)
        {
            string ErrorMessage = string.Empty;
            try
            {

                System.Collections.Hashtable ErrorMessageArgs = new System.Collections.Hashtable();
                ErrorMessageArgs.Add(1, ApplicationSettings.GetResourceString("SelectInvoiceNumber"));
                ErrorMessageArgs.Add(12, ApplicationSettings.GetResourceString("InvoiceNumberNumeric"));
                ErrorMessageArgs.Add(16, ApplicationSettings.GetResourceString("InvoiceNumberGreaterThanZero"));
                
                // The keys are the codes the validator picks its message by. An empty result means
                // the text passed.
                ErrorMessage = UtilityClass.ValidateNumberField(ErrorMessageArgs, InvoiceNumberTextBox.Text.Trim(), 99);
                // The message table is used only for this one validation.
                ErrorMessageArgs.Clear();
                if (!string.IsNullOrEmpty(ErrorMessage))
                {
                    // The caption is the localized report title resource.
                    ZalrodexConstants.ShowMessageBox(ErrorMessage, ApplicationSettings.GetResourceString("InvoiceDetailReports"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    InvoiceNumberTextBox.Focus();
                    return;
                }
                // ShowInvoiceDetailReport catches its own exceptions, so the catch below mostly
                // sees failures from the validation and resource lookups above.
                ShowInvoiceDetailReport();
            }
            catch (Exception Ex)
            {
                // Failures are only written to the error log. No message box is shown here.
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, Ex.Message);
            }
        }
        /// <summary>
        /// Runs on every resize, so the label stays centered while no report is shown.
        /// </summary>
        private void InvoiceDetailReport_Resize(System.Object sender, System.EventArgs e)
        {
            // Centers the label horizontally and puts its bottom edge at mid-height. For example,
            // an 800x600 form with a 200x20 label places it at (300, 280).
            lblNoData.Location = new Point(Size.Width / 2 - lblNoData.Width / 2, Size.Height / 2 - lblNoData.Height);
        }
        private void InvoiceDetailBackButton_Click(System.Object sender, System.EventArgs e)
        {
            // Navigation is left to CommonClass. Nothing on this form is reset here, so its last
            // state remains.
            CommonClass.ShowAllReportsButtonForm();
        }

        #endregion

        #region "ReportMethods"
        /// <summary>
        /// Loads both tables, then either binds and renders the report or falls back to the no-data
        /// label. Each call starts from a new typed dataset and cleared data sources, so repeated
        /// clicks replace the previous report instead of adding to it.
        /// </summary>
        private void ShowInvoiceDetailReport()
        {
            try
            {
                DataTable InvoiceDetailDatatable = new DataTable();
                DataTable ApplicationSettingDatatable = new DataTable();
                InvoiceDetailReportDataSet InvoiceDetailReportDataSet = new InvoiceDetailReportDataSet();
                InvoiceDetailReportDataSet.InvoiceDetailReport.Clear();
                InvoiceDetailReportDataSet.ApplicationSettings.Clear();
                // Without this, each click would add another pair of data sources to the same
                // local report.
                InvoiceDetailReportViewer.LocalReport.DataSources.Clear();


                // Fetched on every call, whether or not invoice rows exist. It is used only in the
                // rows-found branch.
                ApplicationSettingBO.GetCafeNameAddressForInvoiceDetailReport(out ApplicationSettingDatatable);
                // The same trimmed text that passed validation is the lookup key.
                InvoiceDetailBO.GetDataForInvoiceDetailReport(out InvoiceDetailDatatable, new string[] { InvoiceNumberTextBox.Text.Trim() });
				// A null or empty result takes the no-data path.
				if (InvoiceDetailDatatable != null && InvoiceDetailDatatable.Rows.Count > 0)
                {
                   // InvoiceDateReportParameter serves here as a column name and later as a report
                   // parameter name. Renaming it changes both.
                   InvoiceDetailDatatable = GaldaRio.Data.CDBUtils.ConvertToHijriTable(InvoiceDetailDatatable, new string[] { InvoiceDateReportParameter }, false);
                   // Runs after the date conversion and reassigns the table, so the merge below
                   // sees the output of both steps in that order.
                   InvoiceDetailDatatable = ApplicationSettings.MasterpopulateKeyValues("Item", "Item", InvoiceDetailDatatable);
                   // The visibility flags are set before the report is built. If a later step
                   // throws, the viewer is shown at first and then hidden again by the catch
                   // below.
                   lblNoData.Visible = false;
                   InvoiceDetailReportViewer.Visible = true;
                   // Merging copies the rows into the typed dataset tables the report is bound to.
                   // The settings table is merged only when invoice rows exist.
                   InvoiceDetailReportDataSet.InvoiceDetailReport.Merge(InvoiceDetailDatatable);
                   InvoiceDetailReportDataSet.ApplicationSettings.Merge(ApplicationSettingDatatable);
                   // The file name is appended directly to CCMReportPath.ReportPath with no
                   // separator, so that path must end in one. For example, "Reports\" gives
                   // "Reports\InvoiceDetailReport.rdlc".
                   InvoiceDetailReportViewer.LocalReport.ReportPath = string.Format("{0}{1}", CCMReportPath.ReportPath, "InvoiceDetailReport.rdlc");
                   // This runs on the local report after ReportPath is set and before data sources
                   // and parameters are added.
                   ReportGenerator.GeneratReportAsArabic(InvoiceDetailReportViewer.LocalReport);
                   
				   // These data source names must match the dataset names in the rdlc file. The
				   // table names must match the typed dataset's tables, or the lookup returns no
				   // table.
				   Microsoft.Reporting.WinForms.ReportDataSource ReportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource(ReportDataSourceName_InvoiceDetailReport, InvoiceDetailReportDataSet.Tables[DataTableName_InvoiceDetailReport]);
                   Microsoft.Reporting.WinForms.ReportDataSource ReportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource(ReportDataSourceName_ApplicationSettings, InvoiceDetailReportDataSet.Tables[DataTableName_ApplicationSettings]);
                   InvoiceDetailReportViewer.LocalReport.DataSources.Add(ReportDataSource1);
                   InvoiceDetailReportViewer.LocalReport.DataSources.Add(ReportDataSource2);
                   // Set the parameters for the ReportViewer control.
                   InvoiceDetailReportViewer.LocalReport.SetParameters(GetParameterList());
                   // The viewer uses the display name as the default name for exported files.
                   InvoiceDetailReportViewer.LocalReport.DisplayName = DataTableName_InvoiceDetailReport;
                   // Renders the report from the data sources and parameters set above.
                   InvoiceDetailReportViewer.RefreshReport();
                }
                else
                {
                    string WhereClause = string.Empty;
                    // Counts invoices with this number that are complete and have Active set to
                    // false. The number goes through convertTextToDBString before it enters the
                    // filter text.
                    WhereClause = string.Format("{0}={1} AND {2}={3} AND {4}={5}", "Active", false, "InvoiceComplete", true, "InvoiceNumber", GaldaRio.Data.CDBUtils.convertTextToDBString(InvoiceNumberTextBox.Text.Trim()));

                    // A count of 1 or more means an invoice with this number matches those flags,
                    // even though the detail lookup returned no rows.
                    Int32 CountRecord = InvoiceBO.getCount(WhereClause);
                    CommonClass.ShowNoRecordLabel(lblNoData, InvoiceDetailReportViewer);
                    // The label's text is replaced only when such an invoice is counted. Otherwise
                    // the label keeps what ShowNoRecordLabel set.
                    if (CountRecord != 0)
                    {
                        // For example, a count of 2 swaps in the lblNoData resource string, while
                        // a count of 0 skips this line.
                        lblNoData.Text = ApplicationSettings.GetResourceString("lblNoData");
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any failure while loading data or building the report ends here, is logged and
                // hides the viewer. The label keeps its previous state.
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, Ex.Message);
                InvoiceDetailReportViewer.Visible = false;
            }
        }
        /// <summary>
        /// Built fresh for each report, so the culture, resource strings and currency symbols take
        /// their values at click time. Only Re_Discount is trimmed before formatting, so stray
        /// spaces in that one resource string do not widen the gap before its symbol. Language
        /// passes the culture's string form, and the last two entries pass format strings rather
        /// than captions.
        /// </summary>
        private System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter> GetParameterList()
        {
            // Each name must match a parameter defined in InvoiceDetailReport.rdlc, or
            // SetParameters fails. The false argument hides the parameter from the viewer's prompt
            // area. Rate has no space before the currency symbol, while the other money labels do.
            // PreviousBalance, Discount and Credit use the colon-style symbol.
            return new System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter>(){new Microsoft.Reporting.WinForms.ReportParameter("Language", ZalrodexConstants.culture.ToString(), false),
										                                                                new Microsoft.Reporting.WinForms.ReportParameter("InvoiceNo", ApplicationSettings.GetResourceString("Re_InvoiceNoWithColon"), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter(InvoiceDateReportParameter, ApplicationSettings.GetResourceString("Re_InvoiceDate"), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name1"), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter(ItemNameReportParameter, ApplicationSettings.GetResourceString("Re_ItemName"), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("Quantity", ApplicationSettings.GetResourceString("Re_Quantity"), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("Rate", string.Format("{0}{1}", ApplicationSettings.GetResourceString("Re_Rate"), ZalrodexConstants.arARInCurrencySymbol), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("Total", string.Format("{0} {1}", ApplicationSettings.GetResourceString("Re_Total"), ZalrodexConstants.arARInCurrencySymbol), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("PreviousBalance", string.Format("{0} {1}", ApplicationSettings.GetResourceString("Re_PreviousBalance"), ZalrodexConstants.GlobalCurrencySymbolColon), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("Discount", string.Format("{0} {1}", ApplicationSettings.GetResourceString("Re_Discount").Trim(), ZalrodexConstants.GlobalCurrencySymbolColon), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("Credit", string.Format("{0} {1}", ApplicationSettings.GetResourceString("Re_Credit"), ZalrodexConstants.GlobalCurrencySymbolColon), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("TotalFooter", string.Format("{0} {1}", ApplicationSettings.GetResourceString("Re_Total"), ZalrodexConstants.arARInCurrencySymbol), false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false),
                                                                                                        new Microsoft.Reporting.WinForms.ReportParameter("NumberFormat", ZalrodexConstants.NumberFormat, false)};
        }
        #endregion
    }
}
