/*
 * Shows a report of print jobs read from tPrinterJob: active rows with a fixed JobStatus value
 * whose submit day falls in the chosen date range, optionally narrowed by printer, customer,
 * terminal and employee. On load the four combo boxes are filled, each with a "select" placeholder
 * row at index 0, and the report runs once with the date range alone. The Show button validates
 * the dates, sets ShowButtonClicked, and reruns the query with the filters. Results are merged
 * into the shared typed dataset and bound to the ReportViewer with localized captions; an empty
 * result hides the viewer and shows lblNoData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using CCMBusiness;
using GaldaRio.Data;
using GaldaRio;
using CCMUI.Controls;
using CCMUI.UILibrary;
using CCMUI.CCMDataSet;
using CCMEntities;
using GaldaRio.DataType;
using CCMUI;
using System.Threading;

namespace CCMUI
{
    public partial class DeletedPrintJobsReport : CCMForm
    {
        /// <summary>
        /// Shared between the query and the binding: ShowDeletedPrintJobsReport clears and refills
        /// its DeletedPrintJobsReport table, and LoadDeletedPrintJobsReport binds that same table
        /// to the viewer.
        /// </summary>
        private DeletedPrintJobsReportDataSet DeletedPrintJobsReportDataSetObject = new DeletedPrintJobsReportDataSet();
        /// <summary>
        /// While false, combo box selections are ignored, so the report built on load filters by
        /// date only; ShowButton_Click sets it and nothing here resets it.
        /// </summary>
        Boolean ShowButtonClicked = false;

        public DeletedPrintJobsReport()
        {
            // Set before InitializeComponent so that resources.ApplyResources, which reads the
            // current UI culture, picks up the localized text and layout.
            Thread.CurrentThread.CurrentUICulture = ZalrodexConstants.culture;
            InitializeComponent();
        }
        
        /// <summary>
        /// load the report page
        /// </summary>
        private void DeletedPrintJobsReport_Load(object sender, EventArgs e)
        {
            // Pressing Enter on the form triggers the Show button.
            this.AcceptButton = ShowButton;
            fillCustomerListDropDown();
            fillTerminalNameDropdown();
            fillEmployeeNameDropdown();
            fillPrinterNameDropdown();
            // Runs with ShowButtonClicked still false, so this first report uses only the date
            // pickers' initial values.
            ShowDeletedPrintJobsReport();
        }

        /// <summary>
        /// method to load the customer name drop down field
        /// </summary>
        private void fillCustomerListDropDown()
        {
            CProcessingStatus processingReturn;
            DataTable dt = new DataTable();

            System.Text.StringBuilder SearchCommand = new System.Text.StringBuilder();

            // Formatting a bool gives "True" or "False", so the clause reads "tCustomer.Active =
            // True".
            SearchCommand.Append(String.Format("{0} = {1}", "tCustomer.Active", true));
            SearchCommand.Append(" AND " + String.Format("{0} = {1}", "tCustomerLogin.FirstTimeUpdate", false));

            SearchCommand.Append(" order by CustomerName Asc");

            processingReturn = CustomerBO.GetCustomerDetailForComboBox(SearchCommand.ToString(), out dt);

            if (processingReturn.ProcessingStatus == CProcessingStatus.Status.Success && dt != null)
            {

                // The loop edits the DataTable in place before binding, so the display text
                // carries the suffix.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //if user is not staff, append the user id with the name
                    if (StringUtils.StringToInteger(dt.Rows[i]["CustomerTypeId"].ToString()) != Convert.ToInt32(CustomerType.Staff))
                    {
                        // For a non-staff row named N with UserId 42, the shown text becomes "N
                        // (42)"; staff names stay unchanged.
                        dt.Rows[i]["CustomerName"] = dt.Rows[i]["CustomerName"] + " (" + dt.Rows[i]["UserId"] + ")";
                    }
                }

                // The placeholder's text goes in column index 1, so that column is expected to
                // hold CustomerName; its CustomerId stays empty, and ShowDeletedPrintJobsReport
                // treats index 0 as "no filter", which relies on this row being first.
                DataRow dtr = dt.NewRow();
                dtr[1] = ApplicationSettings.GetResourceString("SelectDropDown");
                dt.Rows.InsertAt(dtr, 0);

                this.CustomerNameDropDown.DataSource = dt;
                this.CustomerNameDropDown.DisplayMember = "CustomerName";
                this.CustomerNameDropDown.ValueMember = "CustomerId";
            }

        }

        /// <summary>
        /// method to load the Terminal name drop down field
        /// </summary>
        private void fillTerminalNameDropdown()
        {
            DataTable dt = new DataTable();
            dt = PrinterJobBO.GetAllTerminalsName();

            // The combo box is only bound when at least one terminal comes back; otherwise it
            // keeps no data source.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dtr = dt.NewRow();
                // Here the placeholder goes in column 0, the TerminalName column used for both
                // display and value.
                dtr[0] = ApplicationSettings.GetResourceString("SelectDropDown");
                dt.Rows.InsertAt(dtr, 0);
                this.TerminalNameDropDown.DataSource = dt;
                this.TerminalNameDropDown.DisplayMember = "TerminalName";
                this.TerminalNameDropDown.ValueMember = "TerminalName";
            }
        }

        /// <summary>
        /// Fills the employee filter from the staff list; as with customers, the placeholder text
        /// is written to column 1 and the selected value is the UId column.
        /// </summary>
        private void fillEmployeeNameDropdown()
        {
            CProcessingStatus processingReturn;
            DataTable dt = new DataTable();

            processingReturn = UserBO.GetStaffList(out dt);

            if (processingReturn.ProcessingStatus == CProcessingStatus.Status.Success && dt != null)
            {
                DataRow dtr = dt.NewRow();
                dtr[1] = ApplicationSettings.GetResourceString("SelectDropDown");
                dt.Rows.InsertAt(dtr, 0);
                this.EmployeeNameDropDown.DataSource = dt;
                this.EmployeeNameDropDown.DisplayMember = "Name";
                this.EmployeeNameDropDown.ValueMember = "UId";
            }
        }

        /// <summary>
        /// method to load the Printer name drop down field
        /// </summary>
        private void fillPrinterNameDropdown()
        {
            DataTable dt = PrinterJobBO.GetAllPrintersName();

            // Unlike the terminal list, the printers are bound even when the table is empty,
            // leaving only the placeholder row.
            if (dt != null)
            {
                DataRow dtr = dt.NewRow();
                dtr[0] = ApplicationSettings.GetResourceString("SelectDropDown");
                dt.Rows.InsertAt(dtr, 0);
                this.PrintersNameDropDown.DataSource = dt;
                this.PrintersNameDropDown.DisplayMember = "PrinterName";
                this.PrintersNameDropDown.ValueMember = "PrinterName";
            }
        }

        /// <summary>
        /// load the deleted print jobs data to the report  
        /// </summary>
        private void LoadDeletedPrintJobsReport()
        {
            try
            {
                // to load data to the report
                DeletedPrintJobsReportViewer.LocalReport.ReportPath = CCMReportPath.ReportPath + "DeletedPrintJobsReport.rdlc";
                // The first argument must match the dataset name used inside
                // DeletedPrintJobsReport.rdlc, or the report finds no data for its table.
                ReportDataSource reportDataSource = new ReportDataSource("DeletedPrintJobsReportDataSet_DeletedPrintJobsReport", DeletedPrintJobsReportDataSetObject.Tables["DeletedPrintJobsReport"]);
                // DataSources is cleared in ShowDeletedPrintJobsReport before each call, so only
                // one source is present per run.
                DeletedPrintJobsReportViewer.LocalReport.DataSources.Add(reportDataSource);

                // add report parameters
                List<ReportParameter> parameters = new List<ReportParameter>();

                // The first parameter passes the culture name; the others are captions for report
                // labels taken from resources, with TotalPagesFooter reusing the Re_TotalPages
                // text.
                parameters.Add(new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false));
                parameters.Add(new ReportParameter("DeletedPrintJobsReport", ApplicationSettings.GetResourceString("Re_DeletedPrintJobsReport"), false));
                parameters.Add(new ReportParameter("Date", ApplicationSettings.GetResourceString("Re_Date"), false));
                parameters.Add(new ReportParameter("PrinterName", ApplicationSettings.GetResourceString("Re_PrinterName"), false));
                parameters.Add(new ReportParameter("TerminalName", ApplicationSettings.GetResourceString("Re_TerminalName"), false));
                parameters.Add(new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name"), false));
                parameters.Add(new ReportParameter("EmployeeName", ApplicationSettings.GetResourceString("Re_EmployeeName"), false));
                parameters.Add(new ReportParameter("DocumentName", ApplicationSettings.GetResourceString("Re_DocumentName"), false));
                parameters.Add(new ReportParameter("TotalPages", ApplicationSettings.GetResourceString("Re_TotalPages"), false));
                parameters.Add(new ReportParameter("PrintType", ApplicationSettings.GetResourceString("Re_PrintType"), false));
                parameters.Add(new ReportParameter("TotalPagesFooter", ApplicationSettings.GetResourceString("Re_TotalPages"), false));
                parameters.Add(new ReportParameter("TotalJobs", ApplicationSettings.GetResourceString("Re_TotalJobs"), false)); 

                // Parameters are set after ReportPath, since they are checked against the loaded
                // report definition.
                DeletedPrintJobsReportViewer.LocalReport.SetParameters(parameters);
                DeletedPrintJobsReportViewer.RefreshReport();
            }
            catch (Exception exception)
            {
                // Errors are only logged; the viewer stays visible and the user sees no message.
                EWSBO.SaveError(exception, "LoadDeletedPrintJobsReport()", "DeletedPrintJobsReport.cs");
            }
        }

        /// <summary>
        /// Do validation and return value
        /// </summary>
        /// <returns></returns>
        private Boolean DoUIValidations()
        {
            Boolean hasValidationError = false;
            // Both pickers and the current time go through the same ObjectToDate conversion, so
            // the comparisons below work on like values.
            DateTime fromDate = StringUtils.ObjectToDate(FromDatePicker.Value);
            DateTime toDate = StringUtils.ObjectToDate(ToDatePicker.Value);
            DateTime compareCurrentDate = StringUtils.ObjectToDate(DateTime.Now);
            
            // check for "From Date" & "To Date"
            if (DateTime.Compare(fromDate, toDate) > 0)
            {
                // A From date after the To date shows a message, moves focus to the From picker
                // and marks the input invalid.
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("FromDateToDate"),
                                                      ApplicationSettings.GetResourceString("DeletedPrintJobsReport"), MessageBoxButtons.OK,
                                                      MessageBoxIcon.Asterisk);
                FromDatePicker.Focus();
                hasValidationError = true;
            }

            // Returns at once so that only one message is shown; the To date check runs only when
            // the range is in order.
            if (hasValidationError)
            {
                return hasValidationError;
            }
            // A To date later than now is rejected too. The return value is true when there is an
            // error, so callers proceed only on false.
            if (DateTime.Compare(toDate, compareCurrentDate) > 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ToDateLessThanCurrentDate"),
                                                      ApplicationSettings.GetResourceString("DeletedPrintJobsReport"),
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Asterisk);
                ToDatePicker.Focus();
                hasValidationError = true;
            }
            return hasValidationError;
        }

        /// <summary>
        /// Show The Deleted Print Job Report
        /// </summary>
        private void ShowDeletedPrintJobsReport()
        {
            try
            {
                lblNoData.Visible = false;  
                DeletedPrintJobsReportViewer.Visible = true;
                // Both the viewer's sources and the dataset table are emptied first; otherwise
                // Merge would add this run's rows to those of the previous run.
                DeletedPrintJobsReportViewer.LocalReport.DataSources.Clear();
                DeletedPrintJobsReportDataSetObject.DeletedPrintJobsReport.Clear();
                CProcessingStatus processingReturn;
                DataTable printJobsList = new DataTable();
                //write where command to get the print jobs 
                string fromDate = StringUtils.DateToString(FromDatePicker.Value);
                string toDate = StringUtils.DateToString(ToDatePicker.Value);
                
                // get data from tPrinterJob table
                string searchCommand = string.Format("{0} = {1}", "tPrinterJob.Active", true);
                // Uses Access-style SQL: DateValue drops the time of SubmitDt and the dates sit
                // between # signs, so when both pickers show the same day, every job submitted at
                // any time on that day matches.
                string dateComitions = " AND DateValue(tPrinterJob.SubmitDt)" +
                                                        " BETWEEN  #" + fromDate + "#" +
                                                        "  AND  #" + toDate + "#";
                // Only jobs with this fixed JobStatus value are included.
                string jobStatus = " AND " + String.Format("{0} = {1}", "tPrinterJob.JobStatus", 256);
                string combaindedwhereValue = searchCommand + dateComitions + jobStatus;

                // Each filter is added only when its combo box is off the placeholder at index 0,
                // and only once Show has been clicked.
                if ( ShowButtonClicked == true )
                {
                    if (PrintersNameDropDown.SelectedIndex != 0)
                    {
                        combaindedwhereValue = combaindedwhereValue + " AND ";
                        // Printer and terminal names come from the combo box text through
                        // CDBUtils.convertTextToDBString, while customer and employee filters use
                        // SelectedValue, the CustomerId or UId column.
                        combaindedwhereValue = combaindedwhereValue + String.Format("{0} = {1}", "tPrinterJob.DisplayPrinterName", CDBUtils.convertTextToDBString(PrintersNameDropDown.Text));
                    }
                    if (CustomerNameDropDown.SelectedIndex != 0)
                    {
                        combaindedwhereValue = combaindedwhereValue + " AND ";
                        combaindedwhereValue = combaindedwhereValue + String.Format("{0} = {1}", "tPrinterJob.CustomerId", CustomerNameDropDown.SelectedValue);
                        
                    }
                    if (TerminalNameDropDown.SelectedIndex != 0)
                    {
                        combaindedwhereValue = combaindedwhereValue + " AND ";
                        combaindedwhereValue = combaindedwhereValue + String.Format("{0} = {1}", "tPrinterJob.TerminalName", CDBUtils.convertTextToDBString(TerminalNameDropDown.Text));
                    }
                    if (EmployeeNameDropDown.SelectedIndex != 0)
                    {
                        combaindedwhereValue = combaindedwhereValue + " AND ";
                        combaindedwhereValue = combaindedwhereValue + String.Format("{0} = {1}", "tPrinterJob.UId", EmployeeNameDropDown.SelectedValue);
                    }
                }
                else
                {
                    // Without a Show click the clause is rebuilt from the same three base parts,
                    // ignoring all combo boxes.
                    combaindedwhereValue = searchCommand +
                                           dateComitions + jobStatus;
                }

                // The ordering must be appended last, after every WHERE condition, so the newest
                // submissions come first.
                combaindedwhereValue = combaindedwhereValue + " Order by tPrinterJob.SubmitDt desc";
                // to get data from tPrinterJob table
                processingReturn = PrinterJobBO.GetPrinterUsageReport(combaindedwhereValue.ToString(), out printJobsList);
                // A failed call, a null table and zero rows all end in the no-data branch.
                if (processingReturn.ProcessingStatus == CProcessingStatus.Status.Success && printJobsList != null && printJobsList.Rows.Count > 0)
                {
                    //for DeletedPrintJobsReport (DataSet)
                    DeletedPrintJobsReportDataSetObject.DeletedPrintJobsReport.Merge(printJobsList);
                    // Binding happens only after the merge, so the report reads the freshly filled
                    // table.
                    LoadDeletedPrintJobsReport();
                }
                else
                {
                    // The viewer is hidden and the label shows the localized "no records" text in
                    // its place.
                    lblNoData.Visible = true;
                    lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                    DeletedPrintJobsReportViewer.Visible = false;
                }
            }
            catch (Exception exception)
            {
                // On any exception the error is logged and the viewer hidden; lblNoData remains
                // hidden, so the area stays blank.
                EWSBO.SaveError(exception, "ShowDeletedPrintJobsReport()", "DeletedPrintJobsReport.cs");
                DeletedPrintJobsReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// ShowButton Click Event
        /// This method first validates the input data and then shows the deleted print jobs report
        /// </summary>
        /// <param name="sender"> Sender object</param>
        /// <param name="e">EventArgs object</param>
        private void ShowButton_Click(object sender, EventArgs e)
        {
            // Ui validation
            Boolean hasValidationError = DoUIValidations();
            // On a validation error nothing is rerun and the previous report stays on screen.
            if (!hasValidationError)
            {
                // The flag must be set before the call so that this and every later run applies
                // the combo box filters.
                ShowButtonClicked = true;
                ShowDeletedPrintJobsReport();
            }
        }

        private void DeletedPrintJobBackButton_Click(object sender, EventArgs e)
        {
            // Navigation goes through the object from ViewTerminals.GetObject; if it or its
            // MainPageObject is null, the click does nothing.
            ViewTerminals viewTerminal = ViewTerminals.GetObject();
            if (viewTerminal != null)
            {
                if (viewTerminal.MainPageObject!=null)
                {
                    // A new AllReportsButton is created on each click and handed to OpenForm on
                    // the main page.
                    AllReportsButton allreportsButton = new AllReportsButton();
                    viewTerminal.MainPageObject.OpenForm(allreportsButton);
                }
            }
        }
    }
}
