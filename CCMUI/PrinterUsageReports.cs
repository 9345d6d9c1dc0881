/*
 * Builds a printer usage report. On load it fills the customer, terminal, employee and printer
 * filter drop-downs, then shows the first report. ShowPrinterUsageReport turns the date range and
 * any chosen filters into one filter string and fetches the matching printer jobs through
 * PrinterJobBO. It merges them into a typed dataset, and LoadTerminalPrinterUsageReport binds that
 * dataset to the local ReportViewer along with localized captions as parameters. The cached "PID"
 * value picks the report definition and decides whether the employee filter is shown. Each step
 * catches and logs its own exceptions, so a failing list stays empty while the rest of the form
 * still loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using GaldaRio.DataType;
using Microsoft.Reporting.WinForms;
using CCMBusiness;
using CCMUI.UILibrary;
using GaldaRio.Data;
using GaldaRio;

namespace CCMUI
{
    public partial class PrinterUsageReport : CCMForm
    {
        #region Properties
        /// <summary>
        /// Name under which the data table is handed to the report viewer; the report definition's
        /// dataset must carry this same name for the rows to bind.
        /// </summary>
        private const string ReportDataSourceName = "PrinterUsageReportDataset_PrinterUsageReport";
        /// <summary>
        /// Used both as the key of the typed dataset's table that feeds the report and as the name
        /// of the report-title parameter.
        /// </summary>
        private const string DataTableName = "PrinterUsageReport";
        private const string DiscountNameReportParameter = "DiscountName";
        private const string TotalPagesFooterReportParameter = "TotalPagesFooter";
        private const string TotalJobsReportParameter = "TotalJobs";
        private const string PidOfiCafeReportParameter = "PidOfiCafe";
        /// <summary>
        /// Shared between ShowPrinterUsageReport, which clears and refills its PrinterUsageReport
        /// table, and LoadTerminalPrinterUsageReport, which passes that table to the viewer.
        /// </summary>
        private CCMDataSet.PrinterUsageReportDataset PrinterUsageReportDatasetObject = new CCMDataSet.PrinterUsageReportDataset();
        /// <summary>
        /// Read only in the load handler, so the caller must set it before the form loads for the
        /// back button to appear.
        /// </summary>
        public bool isBackButtonEnable;
        #endregion
        #region Constructor
        public PrinterUsageReport()
        {
            InitializeComponent();
        }
        #endregion
        #region Methods
        #region Methods_Events Handler
        /// <summary>
        /// The drop-downs are filled before ShowPrinterUsageReport runs because that method reads
        /// their SelectedIndex to decide which filters to add.
        /// </summary>
        private void PrinterUsageReport_Load(object sender, System.EventArgs e)
        {
            //Key press of Enter
            this.AcceptButton = ShowButton;
            PrinterUsageBackButton.Visible = isBackButtonEnable;
            //fill Customername drop down
            FillCustomerListDropDown();

            //Fill Terminal name drop down
            FillTerminalNameDropdown();

            //Fill Employee name drop down
            FillEmployeeNameDropdown();

            // Method for Printer name drop down
            FillPrinterNameDropdown();

            // Method for printer Usage report.
            ShowPrinterUsageReport();
            // Same cached PID test as in LoadTerminalPrinterUsageReport: when it equals "5" the
            // employee filter is hidden, otherwise it is shown.
            if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
            {
                CommonClass.ControlsVisibility(new Control[] { EmployeeNameLabel, EmployeeNameDropDown }, false);
            }
            else
            {
                CommonClass.ControlsVisibility(new Control[] { EmployeeNameLabel, EmployeeNameDropDown }, true);
            }

            ccmTopLine.Visible = false;

            // Culture setting for the date pickers.
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { ToDatePicker, FromDatePicker });


        }

        /// <summary>
        /// The report is rebuilt only when the validation helper returns false; a true result
        /// leaves the currently shown report unchanged.
        /// </summary>
        private void ShowButton_Click(object sender, EventArgs e)
        {
            if (!CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, "PrinterUsageReports"))
            {
                ShowPrinterUsageReport();
            }
        }

        private void PrinterUsageReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at half the form height; for
            // an 800x600 form and a 200x20 label it lands at (300, 280).
            lblNoData.Location = new System.Drawing.Point((this.Size.Width / 2) - (lblNoData.Width / 2), (this.Size.Height / 2) - lblNoData.Height);

        }
        private void PrinterUsageBackButton_Click(object sender, System.EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }
        #endregion

        #region Methods_Internal
        //Method to fill Customer List
        private void FillCustomerListDropDown()
        {
            DataTable CustomerTable = new DataTable();
            try
            {
                // With string.Format the booleans print as True and False, giving
                // "tCustomer.Active = True AND tCustomerLogin.FirstTimeUpdate = False ORDER BY
                // CustomerName ASC".
                string selString = string.Format("{0}.{1} = {2} AND {3}.{4} = {5} ORDER BY {6} ASC",
                                    "tCustomer", "Active", true,
                                    "tCustomerLogin", "FirstTimeUpdate", false, "CustomerName");

                // The out parameter replaces the table created above, so the check below tests
                // what the business call returned.
                CustomerBO.GetCustomerListForDropDown(selString, out CustomerTable);
                // Binding happens only when customers exist, and no select row is inserted into
                // this list.
                if (CustomerTable != null && CustomerTable.Rows.Count > 0)
                {
                    CommonClass.BindDataSource(this.CustomerNameDropDown, CustomerTable, "CustomerName", "CustomerId");
                }
            }
            catch (Exception ex)
            {
                //Insert Error Log in log table 
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(),
                                System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        //Method to fill Terminal Name Drop down
        private void FillTerminalNameDropdown()
        {
            try
            {
                // Binding happens only when at least one terminal is returned; an empty result
                // leaves the drop-down unbound.
                DataTable TerminalNameDataTable = PrinterJobBO.GetAllTerminalsName();
                if (TerminalNameDataTable != null && TerminalNameDataTable.Rows.Count > 0)
                {
                    // Insert select text.
                    CommonClass.InsertDataRow(TerminalNameDataTable, "TerminalName", ApplicationSettings.GetResourceString("SelectDropDown"), 0);
                    // Bind Name dropdown.
                    CommonClass.BindDataSource(this.TerminalNameDropDown, TerminalNameDataTable, "TerminalName", "TerminalName");
                }
            }
            catch (Exception ex)
            {
                //Insert Error Log in log table 
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(),
                                System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        //Method to fill Employee Name Drop down
        private void FillEmployeeNameDropdown()
        {
            try
            {
                DataTable EmployeeNameDataTable = new DataTable();
                UserBO.GetStaffList(out EmployeeNameDataTable);
                // Only null is checked here, so an empty staff table still gets the select row and
                // is bound with that single entry.
                if (EmployeeNameDataTable != null)
                {
                    // Insert select text.
                    CommonClass.InsertDataRow(EmployeeNameDataTable, "Name", ApplicationSettings.GetResourceString("SelectDropDown"), 0);
                    // Bind Name dropdown.
                    CommonClass.BindDataSource(this.EmployeeNameDropDown, EmployeeNameDataTable, "Name", "UId");
                }
            }
            catch (Exception ex)
            {
                //Insert Error Log in log table 
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(),
                                System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        //Method to fill Printer Name Dropdown.
        private void FillPrinterNameDropdown()
        {
            try
            {
                DataTable PrinterNameDataTable = PrinterJobBO.GetAllPrintersName();
                // As with employees, an empty but non-null table is still bound with just the
                // select row.
                if (PrinterNameDataTable != null)
                {
                    // Insert select text.
                    CommonClass.InsertDataRow(PrinterNameDataTable, "PrinterName", ApplicationSettings.GetResourceString("SelectDropDown"), 0);
                    // Bind Name dropdown.
                    CommonClass.BindDataSource(this.PrintersNameDropDown, PrinterNameDataTable, "PrinterName", "PrinterName");
                }
            }
            catch (Exception ex)
            {
                //Insert Error Log in log table 
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(),
                                System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        //Method to load Printer Usage report.
        private void LoadTerminalPrinterUsageReport()
        {
            try
            {
                // PID "5" loads the mini report from ReportPath without the Arabic step; every
                // other value loads the common report and runs GeneratReportAsArabic before the
                // data and parameters are set.
                if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
                {
                    PrinterUsageReportViewer.LocalReport.ReportPath = string.Format("{0}{1}", CCMReportPath.ReportPath, "PrinterUsageReport_Mini.rdlc");
                }
                else
                {
                    PrinterUsageReportViewer.LocalReport.ReportPath = string.Format("{0}{1}", CCMReportPath.ReportPath_common, "PrinterUsageReport.rdlc");
                    ReportGenerator.GeneratReportAsArabic(PrinterUsageReportViewer.LocalReport);
                }
                // Binds the table that ShowPrinterUsageReport has just filled; the viewer's data
                // sources were cleared there, so only this one is present.
                ReportDataSource printerUsageReport = new ReportDataSource(ReportDataSourceName, PrinterUsageReportDatasetObject.Tables[DataTableName]);
                PrinterUsageReportViewer.LocalReport.DataSources.Add(printerUsageReport);
                // Apart from PID, Language, DateFormat and the PidOfiCafe value, these parameters
                // carry localized caption text from resources rather than report data.
                List<ReportParameter> parameters = new List<ReportParameter>();
                string PidOfIcafe = StringUtils.objectToString(GaldaRio.Cache.GetFromCache("PID"));
                parameters.Add(new ReportParameter("PID", PidOfIcafe, false));
                parameters.Add(new ReportParameter("Language", GaldaRio.ZalrodexConstants.culture.ToString(), false));
                parameters.Add(new ReportParameter(DataTableName, ApplicationSettings.GetResourceString("Re_PrinterUsageReport"), false));
                parameters.Add(new ReportParameter("Date", ApplicationSettings.GetResourceString("Re_Date"), false));
                parameters.Add(new ReportParameter("PrinterName", ApplicationSettings.GetResourceString("Re_PrinterName"), false));
                parameters.Add(new ReportParameter("TerminalName", ApplicationSettings.GetResourceString("Re_TerminalName"), false));
                parameters.Add(new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name"), false));
                parameters.Add(new ReportParameter("EmployeeName", ApplicationSettings.GetResourceString("Re_EmployeeName"), false));
                // The DiscountName parameter receives the document-name caption.
                parameters.Add(new ReportParameter(DiscountNameReportParameter, ApplicationSettings.GetResourceString("Re_DocumentName"), false));
                parameters.Add(new ReportParameter("TotalPages", ApplicationSettings.GetResourceString("Re_TotalPages"), false));
                parameters.Add(new ReportParameter(TotalPagesFooterReportParameter, ApplicationSettings.GetResourceString("Re_TotalPages"), false));
                parameters.Add(new ReportParameter(TotalJobsReportParameter, ApplicationSettings.GetResourceString("Re_TotalJobs"), false));
                parameters.Add(new ReportParameter(PidOfiCafeReportParameter, "10", false));
                parameters.Add(new ReportParameter("DateFormat", GaldaRio.ZalrodexConstants.ShortDateFormat, false));
                
                // Parameters are set after the report path and data source are in place, and the
                // report is refreshed only once they are all set.
                PrinterUsageReportViewer.LocalReport.SetParameters(parameters);

                PrinterUsageReportViewer.RefreshReport();

            }
            catch (Exception ex)
            {
                //Insert Error Log in log table 
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(),
                                System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }


        // Method to Show Printer Usage Report.
        private void ShowPrinterUsageReport()
        {
            try
            {
                // Both are cleared first because LoadTerminalPrinterUsageReport adds a new data
                // source on each run and Merge adds rows to the table, so rows and sources from
                // the previous run would otherwise pile up.
                PrinterUsageReportViewer.LocalReport.DataSources.Clear();
                PrinterUsageReportDatasetObject.PrinterUsageReport.Clear();
                DataTable PrinterUsageTable = new DataTable();
                // The base filter keeps active jobs with JobStatus 128 whose SubmitDt date falls
                // between the two picker dates, each formatted by StringUtils.DateToString.
                string strFilter = string.Format("{0}.{1}= {2} AND DateValue({3}.{4}) BETWEEN #{5}# AND #{6}# AND {7}.{8} = {9}", "tPrinterJob", "Active",
                   true, "tPrinterJob", "SubmitDt",
                   StringUtils.DateToString(FromDatePicker.Value), StringUtils.DateToString(ToDatePicker.Value), "tPrinterJob", "JobStatus", 128);
                // Each optional condition is added only when an entry past index 0 is chosen.
                // Printer and terminal are matched by their display text, passed through
                // convertTextToDBString, while customer and employee are matched by their bound
                // SelectedValue id.
                if (PrintersNameDropDown.SelectedIndex > 0)
                {
                    strFilter = string.Format("{0} AND {1}.{2} = {3}",
                            strFilter, "tPrinterJob", "DisplayPrinterName",
                                                CDBUtils.convertTextToDBString(PrintersNameDropDown.Text));
                }
                if (CustomerNameDropDown.SelectedIndex > 0)
                {
                    strFilter = string.Format("{0} AND {1}.{2} = {3}",
                            strFilter, "tPrinterJob", "CustomerId", CustomerNameDropDown.SelectedValue);
                }
                if (TerminalNameDropDown.SelectedIndex > 0)
                {
                    strFilter = string.Format("{0} AND {1}.{2} = {3}",
                            strFilter, "tPrinterJob", "TerminalName",
                                                 CDBUtils.convertTextToDBString(TerminalNameDropDown.Text));
                }
                if (EmployeeNameDropDown.SelectedIndex > 0)
                {
                    strFilter = string.Format("{0} AND {1}.{2} = {3}",
                            strFilter, "tPrinterJob", "UId", EmployeeNameDropDown.SelectedValue);
                }
                // ORDER BY must come last, after every AND condition has been added; it lists the
                // newest submissions first.
                strFilter = string.Format("{0} ORDER BY {1}.{2} DESC", strFilter, "tPrinterJob", "SubmitDt");
                PrinterJobBO.GetPrinterUsageReport(strFilter, out PrinterUsageTable);

                if (PrinterUsageTable != null && PrinterUsageTable.Rows.Count > 0)
                {
                    // The SubmitDt column goes through ConvertToHijriTable before the rows are
                    // merged into the typed dataset.
                    PrinterUsageTable = CDBUtils.ConvertToHijriTable(PrinterUsageTable, new string[] { "SubmitDt" }, true);
                    PrinterUsageReportDatasetObject.PrinterUsageReport.Merge(PrinterUsageTable);
                    // The report is loaded only when rows were found, so an empty result never
                    // reaches the viewer.
                    LoadTerminalPrinterUsageReport();
                    lblNoData.Visible = false;
                    PrinterUsageReportViewer.Visible = true;
                }
                else
                {
                    // Both a null table and an empty table end up here, and the helper gets both
                    // the label and the viewer to switch between them.
                    CommonClass.ShowNoRecordLabel(lblNoData, PrinterUsageReportViewer);
                }
            }
            catch (Exception ex)
            {
                //Insert Error Log in log table 
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(),
                                System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // On failure the viewer is hidden, while the no-data label keeps whatever
                // visibility it had.
                PrinterUsageReportViewer.Visible = false;
            }
        }
        #endregion
        #endregion
    }
}
