/*
 * A Windows Forms screen that shows collection records for a date range, optionally narrowed by
 * customer type and logout staff, in an RDLC report hosted by a ReportViewer. On load it fills
 * both dropdowns, each with a "select" row at index 0, and builds the report once from the
 * pickers' starting dates. ShowReport fetches rows from InvoiceDetailBO, transforms the Date and
 * Type columns, and filters the rows with a DataTable.Select expression built from the dropdowns.
 * It then merges the surviving rows into a new typed dataset that is handed to the viewer, or
 * shows the no-data label instead. The show button runs ShowReport again only when
 * CommonClass.DoFromDateAndToDateValidation returns false, and most failures are logged rather
 * than rethrown.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Data;
using GaldaRio.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using CCMBusiness;
using GaldaRio;
using GaldaRio.DataType;
using CCMUI.UILibrary;
using CCMEntities;
using CCMUI.Controls;
using Microsoft.Reporting.WinForms;
using System.Linq;
#endregion  Using Directives

namespace CCMUI
{
    public class CollectionReport : CCMForm
    {
        // We store column names into constants to avoid the dependency on the actual column names
        // from the code that is independent of what the containing building block does.
        private const string STRINVACTIVE = "InvActive";
        /// <summary>
        /// Column compared against the displayed text of the staff dropdown when a staff member is
        /// chosen.
        /// </summary>
        private const string STRLOGOUTSTAFF = "LogoutStaff";
        /// <summary>
        /// Data source name passed to CommonClass.LoadReportViewer together with the typed table.
        /// </summary>
        private const string REPORTDATASOURCENAME = "CollectionReportDataSet_CollectionReport";
        /// <summary>
        /// Used both to pick the typed table out of the dataset and as the last argument to
        /// LoadReportViewer.
        /// </summary>
        private const string DATATABLENAME = "CollectionReport";
        /// <summary>
        /// Read only in the Load handler, so it must be set before the form loads to change the
        /// back button's visibility.
        /// </summary>
        public bool isBackButtonEnable = false;

        /// <summary>
        /// Disposed in Dispose when the form is disposed with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel ReportPanelCollection;
        private System.Windows.Forms.DateTimePicker ToDatePicker;
        private System.Windows.Forms.DateTimePicker FromDatePicker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblFromDate;
        private CCMUI.Controls.CCMButton btnShowCollectionReport;
        private Microsoft.Reporting.WinForms.ReportViewer CollectionReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.ComboBox cmbOutStaffName;
        private System.Windows.Forms.Label label2;
        private CCMUI.Controls.CCMButton CollectionBackButton;

        /// <summary>
        /// constructor for a CollectionReport
        /// </summary>
        public CollectionReport()
        {
            // Creates the controls and wires the Load and Resize handlers, so the dropdowns and
            // first report are built on Load.
            InitializeComponent();
        }

        #region User defined function

        /// <summary>
        /// Filling the Type dropdown with values
        /// </summary>
        private void FillTypeDropdown()
        {
            // Any exception is logged and swallowed, which leaves the Type dropdown unbound.
            try
            {
                // The empty table is replaced by the out parameter of GetCustomerType, so the null
                // check below tests what the business call returned.
                DataTable TempTable = new DataTable();
                //get Data from business classes
                MCustomerTypeBO.GetCustomerType(out TempTable);
                if (TempTable != null)
                {
                    //populate datasource with respective values and keys
                    TempTable = ApplicationSettings.MasterpopulateKeyValues("MS_CustomerType", "MS_CustomerType", TempTable);
                    // The select row goes at position 0, and ShowReport treats index 0 as "no type
                    // filter".
                    CommonClass.InsertDataRow(TempTable, "MS_CustomerType", CCMResources.GetMessage("SelectDropDown"), 0);
                    // MS_CustomerType is displayed and CustomerTypeId is the value, but ShowReport
                    // filters on the displayed Text, not the value.
                    CommonClass.BindDataSource(this.cmbType, TempTable, "MS_CustomerType", "CustomerTypeId");
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.ToString(), MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Filling the Staff Name dropdown with values
        /// </summary>
        private void FillStaffNameDropdown()
        {
            // Same pattern as FillTypeDropdown: failures are logged and the staff dropdown stays
            // unbound.
            try
            {
                DataTable TempTable = new DataTable();
                UserBO.GetStaffList(out TempTable);
                if (TempTable != null)
                {
                    // Position 0 holds the select row, which ShowReport reads as "no staff
                    // filter".
                    CommonClass.InsertDataRow(TempTable, "Name", ApplicationSettings.GetResourceString("SelectDropDown"), 0);
                    // Name is shown and UId is the value; ShowReport compares the shown Name with
                    // the LogoutStaff column.
                    CommonClass.BindDataSource(this.cmbOutStaffName, TempTable, "Name", "UId");
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.ToString(), MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

        }

        /// <summary>
        /// To Load report
        /// </summary>
        private void ShowReport()
        {
            // A new typed dataset per call keeps rows from an earlier run out of the current
            // report.
            CCMUI.CCMDataSet.CollectionReportDataSet collectionReportDataSet = new CCMUI.CCMDataSet.CollectionReportDataSet();
            collectionReportDataSet.CollectionReport.Clear();

            DataTable TempDT = new DataTable();
            // This fetch sits outside the try block, so an exception from it reaches the caller
            // (Load or the show button) instead of this method's handler.
            InvoiceDetailBO.GetDataForCollectionReport(out TempDT, StringUtils.DateToString(FromDatePicker.Value), StringUtils.DateToString(ToDatePicker.Value));
            try
            {
                if (null != TempDT && TempDT.Rows.Count > 0)
                {
                    TempDT = CDBUtils.ConvertToHijriTable(TempDT, new string[] { "Date" }, true);
                    TempDT = ApplicationSettings.MasterpopulateKeyValuesForTables(TempDT, "Type");

                    // A bool formats as "True", so the base expression reads "InvActive = True",
                    // which DataTable.Select accepts as a boolean literal.
                    string FilterConditions = string.Format("{0} = {1}", STRINVACTIVE, true);

                    // Index 0 is the select row; any other choice appends a Type clause, for
                    // example "InvActive = True AND Type = " followed by whatever
                    // convertTextToDBString returns for the chosen text.
                    if (this.cmbType.SelectedIndex != 0)
                    {
                        // The comparison uses cmbType.Text, so it only matches when the Type
                        // column, after the transform on the earlier line, holds the same display
                        // text as the dropdown.
                        FilterConditions = string.Format("{0} AND {1} = {2}", FilterConditions, "Type"
                            , CDBUtils.convertTextToDBString(this.cmbType.Text));
                    }

                    // With both dropdowns set, the expression ends up as the InvActive clause AND
                    // the Type clause AND the LogoutStaff clause.
                    if (this.cmbOutStaffName.SelectedIndex != 0)
                    {
                        FilterConditions = string.Format("{0} AND {1} = {2}",
                            FilterConditions,
                            STRLOGOUTSTAFF,
                            CDBUtils.convertTextToDBString(this.cmbOutStaffName.Text));
                    }


                    // Select returns only the matching rows; the table is then rebuilt from them.
                    DataRow[] DataRows = TempDT.Select(FilterConditions);
                    // Clone copies the schema without rows, giving an empty table with the same
                    // columns to reload the matches into.
                    TempDT = TempDT.Clone();
                    foreach (DataRow drows in DataRows)
                    {
                        // Passing false leaves the loaded rows unaccepted; if nothing matched, the
                        // table stays empty and the no-data branch below runs.
                        TempDT.LoadDataRow(drows.ItemArray, false);
                    }
                }

                // Reached when the fetch returned null, returned no rows, or the filter removed
                // every row.
                if (null != TempDT && TempDT.Rows.Count > 0)
                {

                    lblNoData.Visible = false;
                    CollectionReportViewer.Visible = true;
                    // Merge copies the filtered rows into the typed CollectionReport table,
                    // matching columns by name.
                    collectionReportDataSet.CollectionReport.Merge(TempDT);

                    // The report path is plain concatenation of CCMReportPath.ReportPath and the
                    // file name, with no separator added between them.
                    CommonClass.LoadReportViewer(this.CollectionReportViewer, string.Format("{0}{1}", CCMReportPath.ReportPath, "CollectionReport.rdlc"),
                        REPORTDATASOURCENAME, collectionReportDataSet.Tables[DATATABLENAME], GetParameterList(), DATATABLENAME);
                }
                else
                {
                    // An empty result swaps the viewer for the no-data label instead of rendering
                    // an empty report.
                    CommonClass.ShowNoRecordLabel(lblNoData, CollectionReportViewer);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.ToString(), MethodInfo.GetCurrentMethod().Name, ex.Message);
                // After a failure the viewer is hidden so a partly loaded report is not shown.
                CollectionReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// Get the parameters value
        /// </summary>
        /// <returns>parameters</returns>
        private List<ReportParameter> GetParameterList()
        {
            // Each ReportParameter is built with visible set to false, and most values are
            // localized captions; the money captions add the currency symbol, some with a space
            // before it and some without.
            return new List<ReportParameter>
            {
             new ReportParameter("Language", ZalrodexConstants.culture.ToString(),false),
             new ReportParameter("CollectionReport",ApplicationSettings.GetResourceString("Re_CollectionReport"),false),
             new ReportParameter("Date",ApplicationSettings.GetResourceString("Re_Date"),false),
             new ReportParameter("TimeIn",ApplicationSettings.GetResourceString("Re_TimeIn"),false),
             new ReportParameter("TimeOut",ApplicationSettings.GetResourceString("Re_TimeOut"),false),
             new ReportParameter("Duration",ApplicationSettings.GetResourceString("Re_Duration"),false),
             new ReportParameter("Type",ApplicationSettings.GetResourceString("Re_UserType"),false),
             new ReportParameter("Name",ApplicationSettings.GetResourceString("Re_Name"),false),
             new ReportParameter("InternetUsage",ApplicationSettings.GetResourceString("Re_InternetUsage") + ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("PrePaidRatePlan",ApplicationSettings.GetResourceString("Re_PrePaidRatePlan") + ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("ProductService",ApplicationSettings.GetResourceString("Re_ProductService") + " "+ ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("PreviousBalance",ApplicationSettings.GetResourceString("Re_PreviousBalance") + ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("Discount",ApplicationSettings.GetResourceString("Re_Discount") +ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("Credit",ApplicationSettings.GetResourceString("Re_Credit") + ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("TotalAmount",ApplicationSettings.GetResourceString("Re_TotalAmount") + " "+ ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("EmployeeName",ApplicationSettings.GetResourceString("Re_EmployeeName"),false),
             new ReportParameter("Total", ApplicationSettings.GetResourceString("Re_Total") + " "+ ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("DateFormat",ZalrodexConstants.ShortDateFormat,false),
             new ReportParameter("TicketAmount",ApplicationSettings.GetResourceString("Re_TicketAmount") +" "+ZalrodexConstants.arARInCurrencySymbol,false),
             new ReportParameter("NumberFormat",ZalrodexConstants.NumberFormat,false)
            };
        }
        #endregion

        #region Event Control

        /// <summary>
        /// Load event of the collection report
        /// </summary>
        /// <param name="sender">sender reference</param>
        /// <param name="e">EventArgs reference</param>
        private void CollectionReport_Load(object sender, EventArgs e)
        {
            // Pressing Enter on the form clicks the show button, which goes through the same date
            // check.
            AcceptButton = this.btnShowCollectionReport;
            // The back button appears only if the caller set isBackButtonEnable before showing the
            // form.
            CollectionBackButton.Visible = isBackButtonEnable;

            FillTypeDropdown();
            FillStaffNameDropdown();
            // The first report uses the pickers' starting values without running the date
            // validation done by the button.
            ShowReport();

            // Applied after the first report; ShowReport reads the pickers' Value rather than
            // their text, so this order does not change the data.
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { ToDatePicker, FromDatePicker });
        }

        /// <summary>
        /// Click Event of the btnShowCollectionReport
        /// </summary>
        /// <param name="sender">sender reference</param>
        /// <param name="e">EventArgs reference</param>
        private void btnShowCollectionReport_Click(object sender, EventArgs e)
        {
            // ShowReport runs only when DoFromDateAndToDateValidation returns false; otherwise the
            // current report stays as it is.
            if (!CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, "CollectionReports"))
            {
                ShowReport();
            }
        }

        /// <summary>
        /// Resize the collection report
        /// </summary>
        /// <param name="sender">sender reference</param>
        /// <param name="e">EventArgs reference</param>
        private void CollectionReport_Resize(object sender, EventArgs e)
        {
            //align no data label to center
            lblNoData.Location = new System.Drawing.Point((this.Size.Width / 2) - (lblNoData.Width / 2), (this.Size.Height / 2) - (lblNoData.Height));


        }
        #endregion

        /// <summary>
        /// To return to all reports
        /// </summary>
        /// <param name="sender"> sender Reference</param>
        /// <param name="e">e EventArgs</param>
        private void CollectionBackButton_Click(object sender, EventArgs e)
        {
            // Hands navigation to CommonClass.ShowAllReportsButtonForm; this form does nothing
            // more itself.
            CommonClass.ShowAllReportsButtonForm();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-tracked components are disposed here, and only on an explicit dispose,
            // before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: positions, sizes and text come from the form's resources through
        /// ApplyResources, and layout is suspended while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionReport));
            this.ReportPanelCollection = new System.Windows.Forms.Panel();
            this.CollectionBackButton = new CCMUI.Controls.CCMButton();
            this.cmbOutStaffName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnShowCollectionReport = new CCMUI.Controls.CCMButton();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.CollectionReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ReportPanelCollection.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelCollection
            // 
            this.ReportPanelCollection.Controls.Add(this.CollectionBackButton);
            this.ReportPanelCollection.Controls.Add(this.cmbOutStaffName);
            this.ReportPanelCollection.Controls.Add(this.label2);
            this.ReportPanelCollection.Controls.Add(this.btnShowCollectionReport);
            this.ReportPanelCollection.Controls.Add(this.ToDatePicker);
            this.ReportPanelCollection.Controls.Add(this.FromDatePicker);
            this.ReportPanelCollection.Controls.Add(this.label1);
            this.ReportPanelCollection.Controls.Add(this.cmbType);
            this.ReportPanelCollection.Controls.Add(this.lblType);
            this.ReportPanelCollection.Controls.Add(this.lblToDate);
            this.ReportPanelCollection.Controls.Add(this.lblFromDate);
            resources.ApplyResources(this.ReportPanelCollection, "ReportPanelCollection");
            this.ReportPanelCollection.Name = "ReportPanelCollection";
            // 
            // CollectionBackButton
            // 
            this.CollectionBackButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.CollectionBackButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.CollectionBackButton, "CollectionBackButton");
            this.CollectionBackButton.Name = "CollectionBackButton";
            this.CollectionBackButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CollectionBackButton.Click += new System.EventHandler(this.CollectionBackButton_Click);
            // 
            // cmbOutStaffName
            // 
            this.cmbOutStaffName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbOutStaffName, "cmbOutStaffName");
            this.cmbOutStaffName.FormattingEnabled = true;
            this.cmbOutStaffName.Name = "cmbOutStaffName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // btnShowCollectionReport
            // 
            this.btnShowCollectionReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnShowCollectionReport.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnShowCollectionReport, "btnShowCollectionReport");
            this.btnShowCollectionReport.Name = "btnShowCollectionReport";
            this.btnShowCollectionReport.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.btnShowCollectionReport.Click += new System.EventHandler(this.btnShowCollectionReport_Click);
            // 
            // ToDatePicker
            // 
            resources.ApplyResources(this.ToDatePicker, "ToDatePicker");
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ToDatePicker.Name = "ToDatePicker";
            // 
            // FromDatePicker
            // 
            resources.ApplyResources(this.FromDatePicker, "FromDatePicker");
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FromDatePicker.Name = "FromDatePicker";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label1.Name = "label1";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Name = "cmbType";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            this.lblType.UseCompatibleTextRendering = true;
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.UseCompatibleTextRendering = true;
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.UseCompatibleTextRendering = true;
            // 
            // CollectionReportViewer
            // 
            resources.ApplyResources(this.CollectionReportViewer, "CollectionReportViewer");
            this.CollectionReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CollectionReportViewer.Name = "CollectionReportViewer";
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // CollectionReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.CollectionReportViewer);
            this.Controls.Add(this.ReportPanelCollection);
            this.Name = "CollectionReport";
            this.Load += new System.EventHandler(this.CollectionReport_Load);
            this.Resize += new System.EventHandler(this.CollectionReport_Resize);
            this.ReportPanelCollection.ResumeLayout(false);
            this.ReportPanelCollection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
