/*
 * Shows a daily bandwidth consumption report for a date range picked with two date pickers. On
 * load, and on each show click that passes date validation, ShowReport fetches rows for the range
 * when bandwidth tracking is on. It converts the FromDt column, copies the rows into a typed
 * dataset, and hands that table and the caption parameters from GetParameterList to the report
 * viewer. When no rows come back, a no-data label takes the viewer's place, and the resize handler
 * keeps that label centred.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
    public partial class DailyBandwidthConsumptionReport : CCMForm
    {
        #region Constructor

        public DailyBandwidthConsumptionReport()
        {
            InitializeComponent();
        }

        #endregion
        #region Constant
        /// <summary>
        /// C# constants may refer to ones declared later, so this resolves to
        /// "DailyBandwidthConsumptionReportDataset_BandwidthConsumptionReport", the data source
        /// name passed with the table to LoadReportViewer.
        /// </summary>
        private const string REPORTDATASOURCENAME = "DailyBandwidthConsumptionReportDataset_" + DATATABLENAME;
        private const string DATATABLENAME = "BandwidthConsumptionReport";
        private const string DAILYBANDWIDTHCONSUMPTIONREPORT = "DailyBandwidthConsumptionReport";
        private const string TOTALDOWNLOAD = "TotalDownload";
        private const string CONSUMED = "Consumed";
        #endregion
        # region Events

        /// <summary>
        /// On Load Of The Form Display Filtered Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DailyBandwidthConsumptionReport_Load(object sender, EventArgs e)
        {
            // Pressing Enter on the form clicks the show button, so the keyboard path also goes
            // through date validation.
            AcceptButton = btnBandwidthConsumptionReport;
            // The first report uses whatever the pickers hold at load, without validation, and
            // before the next line sets their display format.
            ShowReport();
            CommonClass.SetDatePickerFormat(bandwithRpt_ToDatePicket, bandwidthRpt_FromDatePicker);
        }
        /// <summary>
        /// On Show Report Button Is Clicked Display Report For Selected Date
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBandwidthConsumptionReport_Click(object sender, EventArgs e)
        {

            // ShowReport runs only when this call returns false; a true result leaves the current
            // report or notice unchanged.
            if (!CommonClass.DoFromDateAndToDateValidation(bandwithRpt_ToDatePicket, bandwidthRpt_FromDatePicker, "Re_DailyBandwidthConsumptionReport"))
            {
                ShowReport();
            }
        }

        /// <summary>
        /// On Back Button Click Display All The Show reports Button Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BandwidthTmBackButton_Click(object sender, System.EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }
        /// <summary>
        /// Size Change Of Main Menu Form Resize The Report Control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DailyBandwidthConsumptionReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at the vertical middle: for
            // an 800 by 600 form and a 200 by 20 label, x = 400 - 100 = 300 and y = 300 - 20 =
            // 280.
            lblNoData.Location = new System.Drawing.Point(this.Size.Width / 2 - lblNoData.Width / 2, (this.Size.Height / 2) - (lblNoData.Height));
        }
        #endregion
        #region Methods
        /// <summary>
        /// Function To Get/Set The Parameter
        /// </summary>
        /// <returns></returns>
        private List<ReportParameter> GetParameterList()
        {
            List<ReportParameter> ParameterList = new List<ReportParameter>();

            // The third ReportParameter argument is visibility, so none of these appear in the
            // viewer's parameter prompt; these first two pass culture and date format, the rest
            // localized captions.
            ParameterList.Add(new ReportParameter("Language", ZalrodexConstants.culture.ToString(), false));
            ParameterList.Add(new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false));
            ParameterList.Add(new ReportParameter(DAILYBANDWIDTHCONSUMPTIONREPORT, ApplicationSettings.GetResourceString("Re_DailyBandwidthConsumptionReport"), false));
            ParameterList.Add(new ReportParameter("Date", ApplicationSettings.GetResourceString("Re_Date"), false));
            ParameterList.Add(new ReportParameter("Total", ApplicationSettings.GetResourceString("Re_Total"), false));
            ParameterList.Add(new ReportParameter("TerminalName", ApplicationSettings.GetResourceString("Re_TerminalName"), false));
            ParameterList.Add(new ReportParameter(TOTALDOWNLOAD, ApplicationSettings.GetResourceString("Re_TotalDownload"), false));
            ParameterList.Add(new ReportParameter(CONSUMED, ApplicationSettings.GetResourceString("Re_Consumed"), false));
            return ParameterList;
        }

        /// <summary>
        /// This Function Will Display All The Report On The Form.
        /// </summary>
        private void ShowReport()
        {
            try
            {
                DailyBandwidthConsumptionReportDataset objDailyBandwidthConsumptionReportDataset = new DailyBandwidthConsumptionReportDataset();
                objDailyBandwidthConsumptionReportDataset.BandwidthConsumptionReport.Clear();

                DataTable objDataTable = new DataTable();
                // With bandwidth tracking off, the table stays the empty one made above, so the
                // no-record branch runs.
                if (AdditionalSettingBO.isBandwithEnabled)
                {
                    BandwidthBO.GetFilterBandwidthConsumptionReport(bandwidthRpt_FromDatePicker.Value, bandwithRpt_ToDatePicket.Value, out objDataTable);
                }
                // The out call may hand back null, and null takes the same no-data path as zero
                // rows.
                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    objDataTable = CDBUtils.ConvertToHijriTable(objDataTable, new string[] { "FromDt" }, true);
                    objDailyBandwidthConsumptionReportDataset.BandwidthConsumptionReport.Merge(objDataTable);
                    // The report path is the configured report folder and the file name joined
                    // with no separator added here.
                    CommonClass.LoadReportViewer(BandwidthConsumptionReportViewer,
                        string.Format(@"{0}{1}", CCMReportPath.ReportPath, @"DailyBandwidthConsumptionReport.rdlc"),
                        REPORTDATASOURCENAME, objDailyBandwidthConsumptionReportDataset.Tables[DATATABLENAME], this.GetParameterList(),
                        DAILYBANDWIDTHCONSUMPTIONREPORT);
                    // Hidden explicitly because an earlier empty run may have left the label
                    // visible.
                    lblNoData.Visible = false;
                    BandwidthConsumptionReportViewer.Visible = true;
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, BandwidthConsumptionReportViewer);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged without telling the user, and the viewer is hidden.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
                BandwidthConsumptionReportViewer.Visible = false;
            }
        }
        #endregion
    }
}
