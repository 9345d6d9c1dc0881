/*
 * Shows the admin session report for one chosen day. The form runs the report once on Load for the
 * picker's starting date, and again on each Show click if the date is not in the future.
 * ShowAdminSessionReport clears the shared dataset and the viewer's data sources, fetches matching
 * rows through MSessionIDBO and merges them into objDataSet. LoadAdminSessionReport then binds
 * that table and the SelectedDate parameter to the RDLC report. When no rows come back, a centred
 * "no records" label replaces the viewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using CCMUI.MiniCCMDataSet;
using CCMUI.UILibrary;
using GaldaRio.DataType;
using Zalrodex.Business.C2R;

namespace CCMUI.MiniCCMUI
{
    public partial class AdminSessionReport_Mini : CCMForm
    {
        #region Private Members

        /// <summary>
        /// Reused on every run; ShowAdminSessionReport clears its AdminSessionReport table first so
        /// rows from an earlier date never pile up.
        /// </summary>
        AdminSessionReportDataSet_Mini objDataSet = new AdminSessionReportDataSet_Mini();

        #endregion

        
        #region Construtor

        /// <summary>
        /// Constructor
        /// </summary>
        public AdminSessionReport_Mini()
        {
            InitializeComponent();
        }
        #endregion
              
        #region Methods

        /// <summary>
        /// Click event handler for ShowButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowButton_Click(object sender, EventArgs e)
        {
            // DoUIValidations returns true when the input is rejected, so the report only runs
            // when the flag is false.
            bool blFlag = DoUIValidations();
            if (!blFlag)
            {
                ShowAdminSessionReport();
            }

        }

        /// <summary>
        /// Load event handler for AdminSessionReport_Mini form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdminSessionReport_Mini_Load(object sender, EventArgs e)
        {
            // Set before the first report run, which clears AcceptButton again if rows are found.
            AcceptButton = ShowButton;
            CommonClass.SetDatePickerFormat(DatePicker);
            ShowAdminSessionReport();
            // Centres the label across the form and places its bottom edge at the vertical middle;
            // a 600x400 form and a 100x20 label give (250, 180).
            lblNoData.Location = new Point((this.Size.Width / 2) - (lblNoData.Width / 2),
                                           (this.Size.Height / 2) - (lblNoData.Height));

            // Stretches the 1-pixel divider to 25 pixels short of the form's width.
            ccmTopLine.Size = new Size(this.Size.Width - 25, 1);
            
        }

        /// <summary>
        /// Valuechanged event handler for DatePicker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            // Restores Enter as a shortcut for Show after a successful run has cleared it, so a
            // new date can be run from the keyboard.
            AcceptButton = ShowButton;
        }
                 
        /// <summary>
        /// To perform all the UI validations.
        /// </summary>
        private bool DoUIValidations()
        {
            bool blFlag = false;

            DateTime dtCurrentDate = StringUtils.ObjectToDate(DateTime.Now);
            DateTime dtReportDate = StringUtils.ObjectToDate(DatePicker.Value);
            // A positive result means the picked date is later than today, which is the only case
            // rejected.
            if (DateTime.Compare(dtReportDate, dtCurrentDate) > 0)
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("CurrentDateMessage"), "Admin Session Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DatePicker.Focus();
                blFlag = true;
            }
            return blFlag;

        }

        /// <summary>
        /// To load AdminSessionReport
        /// </summary>
        private void LoadAdminSessionReport()
        {
            try
            {
                //To set the path for rdlc
               
                AdminSessionReportViewer.LocalReport.ReportPath = CCMReportPath.ReportPath + "AdminSessionReport_Mini.rdlc";
                
                //To give the data source for Main report
                ReportDataSource DataSource1 = new ReportDataSource("AdminSessionReportDataSet_Mini_AdminSessionReport", objDataSet.Tables["AdminSessionReport"]);

                // The name given to ReportDataSource above must match the dataset name inside the
                // RDLC file, or the report has no data to bind.
                AdminSessionReportViewer.LocalReport.DataSources.Add(DataSource1);
                List<ReportParameter> ListReportParameterObject = new List<ReportParameter>();
                // The third argument hides SelectedDate from the viewer's parameter prompt; the
                // report receives the picker's date as text.
                ListReportParameterObject.Add(new ReportParameter("SelectedDate", StringUtils.DateToString(DatePicker.Value, true), false));                
                AdminSessionReportViewer.LocalReport.SetParameters(ListReportParameterObject);

                AdminSessionReportViewer.RefreshReport();

            }
            catch { }

        }

        /// <summary>
        /// To show AdminSessionReport
        /// </summary>
        private void ShowAdminSessionReport()
        {
            lblNoData.Visible = false;
            AdminSessionReportViewer.Visible = true;

            // Both are cleared first so a run with no rows cannot leave the previous date's data
            // in the viewer or the dataset.
            AdminSessionReportViewer.LocalReport.DataSources.Clear();
            objDataSet.AdminSessionReport.Clear();

            GaldaRio.CProcessingStatus ProcessingStatusObject;
            ProcessingStatusObject = new GaldaRio.CProcessingStatus();

            DataTable dt = new DataTable();
            string dtShowDate = StringUtils.DateToString(DatePicker.Value);

            StringBuilder sbCondition = new StringBuilder();
            // Builds an Access-style filter on the date part of SubmitDt and on Active; the bool
            // formats as "True", giving "DateValue(tCloseCafeClient.SubmitDt) = #<date># And
            // tCloseCafeClient.Active = True".
            sbCondition.Append(string.Format("{0} = {1}", "DateValue(tCloseCafeClient.SubmitDt)", "#" + dtShowDate + "# And "));
            sbCondition.Append(string.Format("{0} = {1}", "tCloseCafeClient.Active", true));
                        
            ProcessingStatusObject = MSessionIDBO.GetDataForAdminSessionReport(sbCondition.ToString(), out dt);
            // The report is only bound when the call succeeds and returns at least one row; a
            // failed call, a null table and an empty table all take the no-data branch.
            if (ProcessingStatusObject.ProcessingStatus == GaldaRio.CProcessingStatus.Status.ProcessingSuccessful && dt != null && dt.Rows.Count > 0)
            {
                objDataSet.AdminSessionReport.Merge(dt);
                LoadAdminSessionReport();
                // Clearing AcceptButton stops Enter from re-running the same date until
                // DatePicker_ValueChanged sets it again.
                AcceptButton = null;
            }
            else
            {
                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                AdminSessionReportViewer.Visible = false;
            }

        }

        #endregion

       
    }
}
