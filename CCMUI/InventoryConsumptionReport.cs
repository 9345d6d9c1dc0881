/*
 * Builds the inventory consumption report for a date range and an optional single item, and shows
 * it in the embedded report viewer. On load the item drop-down is filled first, with an "All" row
 * at index 0, and only then is the report built, because ShowReport reads the drop-down's selected
 * index. ShowReport turns the pickers and the drop-down into a filter string on tInvoiceDetail and
 * fetches a DataTable through InvoiceDetailBO. It then merges that table into the typed dataset,
 * stamps the range and item caption on the first row, and hands the table and localized parameters
 * to the viewer. An empty result shows the no-data label instead of the viewer.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using CCMBusiness;
using CCMUI.CCMDataSet;
using CCMUI.Controls;
using CCMUI.UILibrary;

using GaldaRio.DataType;
using GaldaRio;

#endregion

namespace CCMUI
{
    public partial class InventoryConsumptionReport : CCMForm
    {
        #region Constants
        /// <summary>
        /// Data source name handed to the viewer with the table; the .rdlc file has to declare a
        /// dataset under this exact name.
        /// </summary>
        private const string REPORTDATASOURCENAME = "InventoryConsumptionReportDataset_InventoryConsumptionReport";
        /// <summary>
        /// Names the typed table used for the merge and the row stamping; it is also passed to the
        /// date validation call.
        /// </summary>
        private const string DATATABLENAME = "InventoryConsumptionReport";
        private const string PRODUCTANDSERVICECONSUMPTIONREPORT = "ProductAndServiceConsumptionReport";
        private const string QUANTITYBALANCE = "QuantityBalance";
        private const string QUANTITYSOLD = "QuantitySold";
        private const string PRODUCTSERVICES = "ProductServices";
        private const string COLUMN_FROMDT = "FromDt";
        private const string COLUMN_TODT = "ToDt";
        private const string COLUMN_PRODUCTANDSERVICE = "ProductAndService";

        #endregion

        /// <summary>
        /// Read only once, in the Load handler, to show or hide the back button, so it has to be
        /// set before the form loads.
        /// </summary>
        public bool isBackButtonEnable;

        #region Constructor
        public InventoryConsumptionReport()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void InventoryConsumptionReport_Load(object sender, EventArgs e)
        {
            // Makes the Enter key run the report button's click handler, so it goes through the
            // same date validation.
            this.AcceptButton = btnInventoryReport;
            FillItemsListDropDown();
            ShowReport();
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { FromDatePicker, ToDatePicker });
            InventoryConsumeBackButton.Visible = isBackButtonEnable;
            ccmTopLine.Visible = false;
        }
        #endregion

        #region ButtonClickEvents
        private void btnInventoryReport_Click(object sender, EventArgs e)
        {
            // The report is rebuilt only when this call returns false; when it returns true, the
            // viewer keeps its last report.
            if (!CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, DATATABLENAME))
            {
                ShowReport();
            }
        }

        private void InventoryConsumptionReport_Resize(object sender, EventArgs e)
        {
            // Centers the label horizontally and puts its bottom edge on the vertical midpoint,
            // e.g. a size of 800x600 with a 100x20 label gives (350, 280).
            lblNoData.Location = new Point(Size.Width / 2 - lblNoData.Width / 2, Size.Height / 2 - lblNoData.Height);
        }

        private void InventoryConsumeBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }
        #endregion

        #region Methods
        private void ShowReport()
        {
            InventoryConsumptionReportDataset _reportDataSet = new InventoryConsumptionReportDataset();
            _reportDataSet.Clear();            
            DataTable _dtItemReport = new DataTable();
            try
            {

                // Yields e.g. "tInvoiceDetail.Active = True AND DateValue(tInvoiceDetail.SubmitDt)
                // BETWEEN #from# AND #to#". DateValue drops the time of day and BETWEEN includes
                // both ends, so the whole to-date counts.
                String _condition = String.Format("{0}.{1} = {2} AND DateValue({3}.{4}) BETWEEN #{5}# AND #{6}#", "tInvoiceDetail", "Active", true, "tInvoiceDetail", "SubmitDt",
                StringUtils.DateToString(FromDatePicker.Value), StringUtils.DateToString(ToDatePicker.Value));
                // Index 0 is the "All" row inserted by FillItemsListDropDown; any other row
                // narrows the filter to its ItemId.
                if(cmbProduct.SelectedIndex != 0)
                {
                    _condition = String.Format("{0} AND {1}.{2} = {3}", _condition, "tInvoiceDetail", "ItemId", cmbProduct.SelectedValue);
                }
                InvoiceDetailBO.GetDataForInventoryConsumptionReport(_condition, out _dtItemReport);
                // A null table and a table with no rows both lead to the no-record label.
                if (_dtItemReport != null && _dtItemReport.Rows.Count > 0)
                {
                    _reportDataSet.InventoryConsumptionReport.Merge(_dtItemReport);
                    // Only the first row gets the date range and item caption; the other rows
                    // leave those columns unset.
                    _reportDataSet.Tables[DATATABLENAME].Rows[0][COLUMN_FROMDT] = FromDatePicker.Value;
                    _reportDataSet.Tables[DATATABLENAME].Rows[0][COLUMN_TODT] = ToDatePicker.Value;
                    // The caption is the selected item's display text, or the localized "All" text
                    // when no single item is chosen.
                    if (cmbProduct.SelectedIndex != 0)
                    {
                        _reportDataSet.Tables[DATATABLENAME].Rows[0][COLUMN_PRODUCTANDSERVICE] = cmbProduct.Text;
                    }
                    else
                    {
                        _reportDataSet.Tables[DATATABLENAME].Rows[0][COLUMN_PRODUCTANDSERVICE] = ApplicationSettings.GetResourceString("Re_All");
                    }
                    // The report file path is the configured report folder with the file name
                    // appended directly, so the folder value has to end with a separator.
                    CommonClass.LoadReportViewer(InventoryConsumptionReportViewer, String.Format("{0}{1}", CCMReportPath.ReportPath, "InventoryConsumptionReport.rdlc"), REPORTDATASOURCENAME,
                       _reportDataSet.Tables[DATATABLENAME], GetParameterList());
                    lblNoData.Visible = false;
                    InventoryConsumptionReportViewer.Visible = true;
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, InventoryConsumptionReportViewer);
                }
            }
            catch (Exception _ex)
            {
                // Failures are logged and the viewer is hidden; the label keeps its previous state.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, _ex.Message);
                InventoryConsumptionReportViewer.Visible = false;
            }
        }

        private List<ReportParameter> GetParameterList()
        {
            // Supplies localized captions and formats for the report layout; Rate puts the
            // currency symbol right after the caption, while Total puts a space between them.
            List<ReportParameter> _reportList = new List<ReportParameter>()
                {
                    //PARAMETERS
                    new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false),
                    new ReportParameter(PRODUCTANDSERVICECONSUMPTIONREPORT, ApplicationSettings.GetResourceString("Re_ProductandServiceConsumptionReport"), false),
                    new ReportParameter("FromDate", ApplicationSettings.GetResourceString("Re_Fromdate"), false),
                    new ReportParameter("ToDate", ApplicationSettings.GetResourceString("Re_ToDate"), false),
                    new ReportParameter(PRODUCTSERVICES, ApplicationSettings.GetResourceString("Re_ProductsServices"), false),
                    new ReportParameter("Item", ApplicationSettings.GetResourceString("Re_Item"), false),
                    new ReportParameter(QUANTITYSOLD, ApplicationSettings.GetResourceString("Re_QuantitySold"), false),
                    new ReportParameter("Rate", String.Format("{0}{1}", ApplicationSettings.GetResourceString("Re_Rate"), ZalrodexConstants.arARInCurrencySymbol), false),
                    new ReportParameter("Total", String.Format("{0} {1}", ApplicationSettings.GetResourceString("Re_Total"), ZalrodexConstants.arARInCurrencySymbol), false),
                    new ReportParameter(QUANTITYBALANCE, ApplicationSettings.GetResourceString("Re_QuantityBalance"), false),
                    new ReportParameter("TotalFooter", ApplicationSettings.GetResourceString("Re_Total"), false),
                    new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false),
                    new ReportParameter("NumberFormat", ZalrodexConstants.NumberFormat, false)
                };
            return _reportList;
        }

        private void FillItemsListDropDown()
        {
            try
            {
                // ItemName is shown, and ItemId is the SelectedValue used in the report filter; the "All" row at index 0 takes every item.
                DataTable items = ProductServicesBO.GetItemNameList();
                // The "All" row goes in at position 0, which matches the SelectedIndex != 0 checks
                // in ShowReport.
                CommonClass.InsertDataRow(items, "ItemName", ApplicationSettings.GetResourceString("ML_AllDropDown"), 0);
                CommonClass.BindDataSource(cmbProduct, items, "ItemName", "ItemId");
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        #endregion
    }
}
