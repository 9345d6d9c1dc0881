/*
 * Shows a printer job summary report for a date range and, optionally, one printer. On load the
 * form fills the printer list and runs the report once with the pickers' starting values; after
 * that, each Show click runs it again. ShowPrinterSummaryReport builds a filter, fetches rows
 * through PrinterJobBO and merges them into the shared typed dataset. LoadPrinterSummaryReport
 * then binds that dataset's table to the viewer and sets the parameters from GetParameterList.
 * When no rows come back, a no-data label takes the viewer's place.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio.DataType;
using GaldaRio;
using GaldaRio.Data;
using CCMUI.UILibrary;
using System.Reflection;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;

namespace CCMUI
{
    public partial class PrinterSummaryReport : CCMForm
    {
        #region Constant

        /// <summary>
        /// This name must match the data source name in the RDLC layouts, or the report cannot find
        /// its rows.
        /// </summary>
        private const string REPORTDATASOURCENAME = "PrinterSummaryReportDataset_PrinterSummaryReport";
        private const string DATATABLENAME = "PrinterSummaryReport";
        /// <summary>
        /// Alias put in front of every column in the filter condition built by
        /// ShowPrinterSummaryReport.
        /// </summary>
        private const string TABLE_TPRINTERJOB = "tp";
        private const string TODATETEXT = "ToDateText";
        #endregion
        /// <summary>
        /// Shared between ShowPrinterSummaryReport, which clears and refills its
        /// PrinterSummaryReport table, and LoadPrinterSummaryReport, which binds that table to the
        /// viewer.
        /// </summary>
        CCMDataSet.PrinterSummaryReportDataset PrinterSummaryReportDataSetObject = new CCMDataSet.PrinterSummaryReportDataset();
        /// <summary>
        /// Read only in the Load handler, so the caller must set it before the form loads for the
        /// back button's visibility to follow it.
        /// </summary>
        public bool isBackButtonEnable;

        public PrinterSummaryReport()
        {
            InitializeComponent();
        }

        #region Page Event

        private void TerminalPrinterUsageReport_Load(object sender, EventArgs e)
        {
            AcceptButton = ShowButton;
            FillPrinterNameDropdown();
            // Runs before the picker format is set, so the first report uses the pickers' starting
            // values.
            ShowPrinterSummaryReport();
            PrinterSummaryBackButton.Visible = isBackButtonEnable;
            ccmTopLine.Visible = false;
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { ToDatePicker, FromDatePicker });
        }

        private void ShowButton_Click(object sender, EventArgs e)
        {
            // The report runs again only when the validation call returns false; any other result
            // keeps the current report.
            if (CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker,"PrinterSummaryReports") == false)
            {
                ShowPrinterSummaryReport(); 
            }
        }

        private void PrinterSummaryReport_Resize(object sender, EventArgs e)
        {
            // Centres the label across the width and puts its bottom edge at the vertical middle;
            // for an 800x600 form and a 200x20 label the point is (300, 280).
            lblNoData.Location = new System.Drawing.Point(Size.Width / 2 - lblNoData.Width / 2, Size.Height / 2 - lblNoData.Height); 
        }

        private void PrinterSummaryBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }
        #endregion

        #region General Function

        private void FillPrinterNameDropdown()
        {
            try
            {
                DataTable resultDataTable = PrinterJobBO.GetAllPrintersName();

                if (resultDataTable != null)
                {
                    // Puts the placeholder row at index 0, which ShowPrinterSummaryReport treats
                    // as "no printer filter".
                    CommonClass.InsertDataRow(resultDataTable, "PrinterName", ApplicationSettings.GetResourceString("SelectDropDown"), 0);
                    CommonClass.BindDataSource(PrinterNameDropDown, resultDataTable, "PrinterName", "PrinterName");
                }
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        private void LoadPrinterSummaryReport()
        {
            try
            {

                // A cached PID of "5" selects the mini layout; any other value selects the common
                // layout and the Arabic setup. A missing PID throws, and the catch below logs it.
                if (Cache.GetFromCache("PID").ToString() == "5")
                {
                    PrinterSummaryReportViewer.LocalReport.ReportPath = string.Format("{0}{1}", CCMReportPath.ReportPath, "PrinterSummaryReport_Mini.rdlc");
                }
                else
                {
                    PrinterSummaryReportViewer.LocalReport.ReportPath = string.Format("{0}{1}", CCMReportPath.ReportPath_common, "PrinterSummaryReport.rdlc");
                    ReportGenerator.GeneratReportAsArabic(PrinterSummaryReportViewer.LocalReport);
                }
                // Binds the rows already merged by ShowPrinterSummaryReport. DataSources was
                // cleared there, so this Add does not pile up over repeated runs.
                ReportDataSource ReportDataSourceObject = new ReportDataSource(REPORTDATASOURCENAME, PrinterSummaryReportDataSetObject.Tables[DATATABLENAME]);

                PrinterSummaryReportViewer.LocalReport.DataSources.Add(ReportDataSourceObject);
                // Parameters are set after ReportPath, so they must match the parameters declared
                // in whichever layout was chosen.
                PrinterSummaryReportViewer.LocalReport.SetParameters(GetParameterList());
                PrinterSummaryReportViewer.RefreshReport();
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, exception.Message);
            }
        }

        private List<ReportParameter> GetParameterList()
        {
            // The false argument marks each parameter as hidden. Most values are localised label
            // texts, and the amount label gets a space and the currency symbol appended.
            List<ReportParameter> parameterList = new List<ReportParameter>{new ReportParameter("FromDate", StringUtils.DateToString(FromDatePicker.Value, true), false),
                                     new ReportParameter("ToDate", StringUtils.DateToString(ToDatePicker.Value, true), false),
                                     new ReportParameter("PID", StringUtils.objectToString(Cache.GetFromCache("PID")), false),
                                     new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false),
                                     new ReportParameter( "PrinterSummaryReport", ApplicationSettings.GetResourceString("Re_PrinterSummaryReport"), false),
                                     new ReportParameter("PrinterName", ApplicationSettings.GetResourceString("Re_PrinterName"), false),
                                     new ReportParameter("TotalPages", ApplicationSettings.GetResourceString("Re_TotalPages"), false),
                                     new ReportParameter("TotalAmount",ApplicationSettings.GetResourceString("Re_TotalAmount")+ " "+ZalrodexConstants.arARInCurrencySymbol,false),
                                     new ReportParameter("Total", ApplicationSettings.GetResourceString("Re_Total"), false),
                                     new ReportParameter("Date",ApplicationSettings.GetResourceString("Re_Date"),false),
                                     new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false),
                                     new ReportParameter(TODATETEXT, ApplicationSettings.GetResourceString("toDateText"), false),
        new ReportParameter("NumberFormat",ZalrodexConstants.NumberFormat,false)
                                 };
            return parameterList;
        }

        private void ShowPrinterSummaryReport()
        {
            try
            {
                // Clearing both first means a rerun neither stacks data sources nor shows the last
                // run's rows.
                PrinterSummaryReportViewer.LocalReport.DataSources.Clear();
                PrinterSummaryReportDataSetObject.PrinterSummaryReport.Clear();

                DataTable resultDataTable = new DataTable();
                // Builds an Access-style condition, for example "tp.Active = True AND
                // DateValue(tp.SubmitDt) BETWEEN #from# AND #to# AND tp.JobStatus <> 256".
                // DateValue drops the time, so every job on the to-date falls inside the range.
                string condition = string.Format("{0}.{1} = {2} " +
                    "AND DateValue({3}.{4}) " +
                    "BETWEEN #{5}# AND #{6}# " +
                    "AND {7}.{8} <> {9}",
                TABLE_TPRINTERJOB, "Active", true,
                TABLE_TPRINTERJOB, "SubmitDt",
                StringUtils.DateToString(FromDatePicker.Value), StringUtils.DateToString(ToDatePicker.Value),
                TABLE_TPRINTERJOB, "JobStatus", 256);

                // Index 0 is the placeholder row, meaning all printers; any other choice adds a
                // name match quoted through convertTextToDBString.
                if (PrinterNameDropDown.SelectedIndex != 0)
                {
                    condition = string.Format("{0} AND {1}.{2} = {3}", condition,
                        TABLE_TPRINTERJOB, "DisplayPrinterName", CDBUtils.convertTextToDBString(PrinterNameDropDown.Text));
                }

                CCMBusiness.PrinterJobBO.GetTerminalPrinterUsageReport(condition, out resultDataTable);

                // A null table or zero rows both lead to the no-record label instead of the
                // report.
                if ((resultDataTable != null) && (resultDataTable.Rows.Count > 0))
                {
                    PrinterSummaryReportDataSetObject.PrinterSummaryReport.Merge(resultDataTable);
                    LoadPrinterSummaryReport();
                    lblNoData.Visible = false;
                    PrinterSummaryReportViewer.Visible = true;
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, PrinterSummaryReportViewer);
                }
            }
            catch (Exception exception)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, exception.Message);
                // After a failure the viewer is hidden so a partly loaded report is not left on
                // screen.
                PrinterSummaryReportViewer.Visible = false;
            }
        }
        #endregion
    }
}
