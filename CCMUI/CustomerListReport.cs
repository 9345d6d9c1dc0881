/*
 * Shows a report of active customers whose login submission date falls in a chosen from/to range,
 * with an optional customer type filter. On load the form fills the type dropdown and renders the
 * report once from the pickers' current values. After that, the report button re-renders it only
 * when CommonClass's date validation passes. ShowReport builds a text filter, fetches rows through
 * CustomerBO, converts SubmitDt to Hijri and merges the rows into the typed dataset. It then hands
 * that table and the captions from GetParameterList to the ReportViewer, or shows lblNoData when
 * no rows come back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMBusiness;
using CCMUI.CCMDataSet;
using CCMUI.UILibrary;
using Microsoft.Reporting.WinForms;

namespace CCMUI
{
    /// <summary>
    /// Description:Provide report for displaying  Existing Customer Details(eg: Customer List)
    /// </summary>
    public partial class CustomerListReport : CCMForm
    {
        #region -- private variable declaration --
        /// <summary>
        /// The name under which the table is registered with the ReportViewer; it must match the
        /// data source the report definition reads.
        /// </summary>
        private const string REPORTDATASOURCENAME = "CustomerListReportDataset_CustomerListReport";
        /// <summary>
        /// Name of the typed table in CustomerListReportDataset, read back through rptDS.Tables
        /// when the viewer is loaded.
        /// </summary>
        private const string DATATABLENAME = "CustomerListReport";

        /// <summary>
        /// The caller sets this before the form loads, because Load copies it to the back button's
        /// Visible only once.
        /// </summary>
        public bool isBackButtonEnable = false;

        #endregion

        #region -- Constructor --
        public CustomerListReport()
        {
            InitializeComponent();
        }
        #endregion

        #region -- Form events --

        /// <summary>
        /// The Load event of the CustomerListReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CustomerListReport_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.btnCustomerListReport;
            CustomerListBackButton.Visible = isBackButtonEnable;
            // The dropdown is filled before ShowReport, because ShowReport reads
            // cmbType.SelectedIndex to decide whether to add a type clause.
            this.FillCustomerListTypeDropdown();
            this.ShowReport();
            ccmTopLine.Visible = false;
            CommonClass.SetDatePickerFormat(custRpt_FromDatePicker, custRpt_ToDatePicker);
        }

        /// <summary>
        /// Handles the Click event of the btnCustomerListReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCustomerListReport_Click(object sender, EventArgs e)
        {
            // The report is rebuilt only when the validation call returns false; a true result
            // leaves the report already shown unchanged.
            if (!CommonClass.DoFromDateAndToDateValidation(custRpt_ToDatePicker, custRpt_FromDatePicker, "CustomerList"))
            {
                this.ShowReport();
            }
        }

        /// <summary>
        /// Handles the Resize event of the CustomerListReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CustomerListReport_Resize(object sender, System.EventArgs e)
        {

            //reposition label NoData
            lblNoData.Location = new Point(this.Size.Width / 2 - lblNoData.Width / 2, this.Size.Height / 2 - lblNoData.Height);
        }

        private void CustomerListBackButton_Click(object sender, System.EventArgs e)
        {
            // Hands navigation back to the all-reports form through CommonClass.
            CommonClass.ShowAllReportsButtonForm();
        }
        #endregion

        #region -- Private Methods --

        /// <summary>
        /// Fills the CustomerList Type dropdown.
        /// </summary>
        private void FillCustomerListTypeDropdown()
        {
            try
            {
                DataTable customerTypeTable = new DataTable();
                MCustomerTypeBO.GetCustomerType(out customerTypeTable);
                // A null or empty lookup leaves the dropdown unbound, with no prompt row.
                if (customerTypeTable != null && customerTypeTable.Rows.Count > 0)
                {
                    customerTypeTable = ApplicationSettings.MasterpopulateKeyValues("MS_CustomerType", "MS_CustomerType", customerTypeTable);
                    // Puts the localized select prompt row into the table before binding;
                    // ShowReport treats index 0 as no type filter.
                    CommonClass.InsertDataRow(customerTypeTable, "MS_CustomerType", CCMResources.GetMessage("SelectDropDown"), 0);
                    CommonClass.BindDataSource(this.cmbType, customerTypeTable, "MS_CustomerType", "CustomerTypeId");
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged with the class and method name and are not rethrown, so
                // the form still loads.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Shows the report.
        /// </summary>
        private void ShowReport()
        {
            CustomerListReportDataset rptDS = new CustomerListReportDataset();
            rptDS.CustomerListReport.Clear();

            DataTable customerTable = new DataTable();

            try
            {
                // The filter uses #-delimited date literals and DateValue (Access/Jet SQL syntax)
                // and requires Active = True. It spans from midnight of the from date to 23:59:59
                // of the to date, so choosing the same day in both pickers covers that whole day.
                string condition = string.Format("{0}.{1} = {2} AND DateValue({3}.{4}) BETWEEN # {5} 00:00:00 AM # AND # {6} 23:59:59#",
                                    "tCustomer",
                                    "Active",
                                    true,
                                    "tCustomerLogin",
                                    "SubmitDt",
                                    StringUtils.DateToString(this.custRpt_FromDatePicker.Value),
                                    StringUtils.DateToString(this.custRpt_ToDatePicker.Value));

                // Index 0 is the prompt row, so only a real type choice appends a clause, with
                // SelectedValue written straight into the condition text.
                if (cmbType.SelectedIndex != 0)
                {
                    condition = string.Format("{0} AND {1}.{2} = {3}", condition, "tCustomer", "CustomerTypeId", cmbType.SelectedValue);
                }
                CustomerBO.GetFilterCustomerDataForReport(condition, out customerTable);

                if (customerTable != null && customerTable.Rows.Count > 0)
                {
                    lblNoData.Visible = false;
                    CustomerListReportViewer.Visible = true; //show report
                    // Runs the CustomerType column through the application's master key/value
                    // lookup before the data reaches the report.
                    customerTable = ApplicationSettings.MasterpopulateKeyValuesForTables(customerTable, "CustomerType");

                    // convert to Hijri date
                    customerTable = CDBUtils.ConvertToHijriTable(customerTable, new string[] { "SubmitDt" }, true);

                    // Merge copies the fetched rows into the typed table by matching column names;
                    // columns the typed table lacks may be added, but only its known columns feed
                    // the report.
                    rptDS.CustomerListReport.Merge(customerTable);

                    // The .rdlc path is CCMReportPath.ReportPath followed by the file name, and
                    // "UserListReport" matches the display name set on the viewer in the designer.
                    CommonClass.LoadReportViewer(CustomerListReportViewer, string.Format("{0}{1}", CCMReportPath.ReportPath, "CustomerListReport.rdlc"),
                        REPORTDATASOURCENAME, rptDS.Tables[DATATABLENAME], this.GetParameterList(), "UserListReport");

                }
                else   //if no data is present then show the no-data label
                {
                    // For an empty result the helper takes care of showing the no-data label in
                    // place of the viewer.
                    CommonClass.ShowNoRecordLabel(lblNoData, CustomerListReportViewer);
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // Any failure hides the viewer but leaves lblNoData as it was.
                CustomerListReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// Gets the parameter list.
        /// </summary>
        /// <returns></returns>
        private List<ReportParameter> GetParameterList()
        {
            // Each parameter is created with visible set to false. Language and DateFormat come
            // from global constants, and the rest are localized captions looked up by resource
            // key; every name must match a parameter declared in the report.
            List<ReportParameter> parameterList = new List<ReportParameter>();
            parameterList.Add(new ReportParameter("Language", GaldaRio.ZalrodexConstants.culture.ToString(), false));
            parameterList.Add(new ReportParameter("DateFormat", GaldaRio.ZalrodexConstants.ShortDateFormat, false));
            parameterList.Add(new ReportParameter("UserListReport", ApplicationSettings.GetResourceString("Re_UserListReport"), false));
            parameterList.Add(new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name"), false));
            parameterList.Add(new ReportParameter("RegistrationDate", ApplicationSettings.GetResourceString("Re_RegistrationDate"), false));
            parameterList.Add(new ReportParameter("LoginID", ApplicationSettings.GetResourceString("Re_LoginID"), false));
            parameterList.Add(new ReportParameter("Type", ApplicationSettings.GetResourceString("Re_Type"), false));
            return parameterList;
        }
        #endregion

    }
}
