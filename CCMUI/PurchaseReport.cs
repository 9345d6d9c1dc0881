/*
 * The form lets a user pick a date range and a product, fetches purchase rows from the business
 * layer, and shows them in a report viewer or in a no-data label. On load it moves the from-date
 * to the first of the month, fills the product list, and builds the report once. After that, the
 * report button rebuilds it only when the date check returns false. ShowReport converts the
 * PurchaseDt column, merges the rows into a typed dataset table, and hands that table to the
 * viewer together with the localized texts from GetParameterList.
 */
using CCMUI.CCMDataSet;
using CCMUI.UILibrary;
using GaldaRio.Data;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

// This file define the class PurchaseReport which set the PurchaseReport Layout

namespace CCMUI
{
    public partial class PurchaseReport : CCMForm
    {
        #region Fields

        /// <summary>
        /// Passed to LoadReportViewer as the report's data source name, together with the table
        /// that DATATABLENAME selects from the typed dataset.
        /// </summary>
        private const string REPORTDATASOURCENAME = "PurchaseReportDataset_PurchaseReport";
        /// <summary>
        /// Used three ways: to pick the dataset table, as the table name given to LoadReportViewer,
        /// and as the name of the title parameter.
        /// </summary>
        private const string DATATABLENAME = "PurchaseReport";
        /// <summary>
        /// Read only in the Load handler, so a caller has to set it before the form loads for the
        /// back button to appear.
        /// </summary>
        public bool isBackButtonEnable = false;

        #endregion Fields

        #region Constructor

        public PurchaseReport()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Load event of Purchase Report Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PurchaseReport_Load(object sender, EventArgs e)
        {
            // Pressing Enter clicks the report button. The from-date and the product list are set
            // up before ShowReport, because it reads FromDatePicker.Value and
            // cmbItemName.SelectedValue.
            AcceptButton = btnPurchaseReport;
            SetFirstDateOfMonth();
            FillProductNameDropdown();
            ShowReport();
            PurchaseBackButton.Visible = isBackButtonEnable;
            // Runs after the first ShowReport; the format changes how the pickers display dates,
            // not their Value.
            CommonClass.SetDatePickerFormat(FromDatePicker, ToDatePicker);
            ccmTopLine.Visible = false;
        }

        /// <summary>
        /// Viewing Report Based On FromDate and ToDate Selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPurchaseReport_Click(object sender, EventArgs e)
        {
            // The report is rebuilt only when this call returns false; otherwise the current view
            // stays as it is.
            if (!CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, "PurchaseReports"))
            {
                ShowReport();

            }
        }

        /// <summary>
        /// To Change Size And Location Of No Data Label When Form is Resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PurchaseReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at mid-height. For example,
            // a form of 800x600 and a label of 200x20 give the point (300, 280).
            lblNoData.Location = new Point((Size.Width / 2) - lblNoData.Width / 2, (Size.Height / 2) - lblNoData.Height);
        }
        private void PurchaseBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }
        #endregion Events

        #region Private Methods

        /// <summary>
        /// Setting From Date to First Day of Current Month
        /// </summary>
        private void SetFirstDateOfMonth()
        {
            // Subtracts Day-1 days and keeps the time of day. For example, the 17th becomes the
            // 1st after AddDays(-16).
            FromDatePicker.Value = FromDatePicker.Value.AddDays((-1) * (FromDatePicker.Value.Day - 1));
        }

        /// <summary>
        /// Fill Product Name Dropdown
        /// </summary>
        private void FillProductNameDropdown()
        {
            try
            {
                DataTable dtProductDetails = new DataTable();
                // The out table replaces the empty one created above. The ItemName and ItemId
                // columns are bound to the combo below.
                CCMBusiness.ProductServicesBO.GetProductList(1, out dtProductDetails);
                // The "All" row at index 0 (no ItemId) takes the purchases of every product.
                CommonClass.InsertDataRow(dtProductDetails, "ItemName", ApplicationSettings.GetResourceString("ML_AllDropDown"), 0);
                CommonClass.BindDataSource(cmbItemName, dtProductDetails, "ItemName", "ItemId");
            }
            catch (Exception ex)
            {
                // On failure the combo stays unbound, and ShowReport still runs with whatever
                // SelectedValue then holds.
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Showing Report Based on Selection
        /// </summary>
        private void ShowReport()
        {
            PurchaseReportDataset dataset = new PurchaseReportDataset();
            dataset.PurchaseReport.Clear();

            try
            {
                DataTable dtProductTransactions = new DataTable();
                // The selected ItemId is passed as a string, together with both picker values
                // including their time of day.
                CCMBusiness.ProductServicesBO.GetProductDetailsForPurchaseReport(FromDatePicker.Value, ToDatePicker.Value, Convert.ToString(cmbItemName.SelectedValue), out dtProductTransactions);

                // A null or empty result shows the no-record label in place of the viewer.
                if (dtProductTransactions != null && dtProductTransactions.Rows.Count > 0)
                {
                    lblNoData.Visible = false;
                    PurchaseReportViewer.Visible = true;
                    // Convert AD to Hijri
                    dtProductTransactions = CDBUtils.ConvertToHijriTable(dtProductTransactions, new[] { "PurchaseDt" }, true);
                    // Merge matches columns by name, so the converted table has to keep the typed
                    // table's column names.
                    dataset.PurchaseReport.Merge(dtProductTransactions);

                    // The report file path is plain concatenation, so CCMReportPath.ReportPath has
                    // to end with a path separator.
                    CommonClass.LoadReportViewer(PurchaseReportViewer, string.Format("{0}{1}", CCMReportPath.ReportPath, "PurchaseReport.rdlc"), REPORTDATASOURCENAME, dataset.Tables[DATATABLENAME], GetParameterList(), DATATABLENAME);
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, PurchaseReportViewer);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the viewer is hidden. The label keeps whatever state it
                // had before.
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
                PurchaseReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// Getting the Resource String For Report Parameters
        /// </summary>
        /// <returns></returns>
        private List<ReportParameter> GetParameterList()
        {
            // Each name has to match a parameter declared in PurchaseReport.rdlc. The values are
            // localized header texts, with the currency symbol appended to the rate and total
            // texts, plus the culture and the date and number formats.
            return new List<ReportParameter>{
                               new ReportParameter("Language",GaldaRio.ZalrodexConstants.culture.ToString()),
                              new ReportParameter(DATATABLENAME, ApplicationSettings.GetResourceString("Re_PurchaseReport")),
                              new ReportParameter("PurchaseDate",ApplicationSettings.GetResourceString("Re_PurchaseDate")),
                              new ReportParameter("ProductName",ApplicationSettings.GetResourceString("Re_ProductName")),
                              new ReportParameter("Rate",ApplicationSettings.GetResourceString("Re_Rate") + GaldaRio.ZalrodexConstants.arARInCurrencySymbol),
                              new ReportParameter("Quantity",ApplicationSettings.GetResourceString("Re_Quantity")),
                              new ReportParameter("Total",ApplicationSettings.GetResourceString("Re_Total") + " " + GaldaRio.ZalrodexConstants.arARInCurrencySymbol),
                              new ReportParameter("TotalFooter",ApplicationSettings.GetResourceString("Re_Total") + " " + GaldaRio.ZalrodexConstants.arARInCurrencySymbol),
                              new ReportParameter("DateFormat",GaldaRio.ZalrodexConstants.ShortDateFormat),
                              new ReportParameter("NumberFormat",GaldaRio.ZalrodexConstants.NumberFormat)
        };
        }
        #endregion Private Methods

    }
}
