/*
 * Shows a monthly registration report for a chosen month and year in a local report viewer, or a
 * no-records label when nothing is returned. On load the month and year lists are filled and the
 * report is shown at once for the current month and year. The show button first runs a check that
 * rejects a later month of the current year, then renders again. A successful render clears the
 * accept button, and changing either dropdown sets it back, so Enter re-runs the report only after
 * a new selection. Exceptions are logged through EWSBO.SaveError, not rethrown.
 */
namespace CCMUI.MiniCCMUI
{
    #region NameSpaces

    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using CCMBusiness;
    using CCMUI.MiniCCMDataSet;
    using CCMUI.UILibrary;
    using GaldaRio;
    using GaldaRio.DataType;
    using Microsoft.Reporting.WinForms;
    using Zalrodex.Business.C2R;

    #endregion

    /// <summary>
    /// Page to view Monthly Register Report
    /// </summary>
    public partial class MonthlyRegistrationReport_Mini : CCMForm
    {
        public MonthlyRegistrationReport_Mini()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// load the registration report
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void MonthlyRegistrationReport_Load(object sender, EventArgs e)
        {
            // Both lists must be bound before the report call, because ShowMonthlyCollectionReport
            // reads the month's SelectedValue and the year's Text.
            this.fillMonthDropdown(this.cmbFromMonth);
            fillYearDropdown(this.cmbFromYear);
            // The first render skips doDropdownValidation; the defaults are the current month and
            // year, which can never be in the future.
            this.ShowMonthlyCollectionReport();
            this.AcceptButton = this.btnShowMonthlyRegistrationReport;
            // Centres the label horizontally and puts its bottom edge at mid-height; e.g. a
            // 800x600 form and a 200x20 label give (300, 280).
            this.lblNoData.Location = new Point(this.Size.Width / 2 - this.lblNoData.Width / 2, this.Size.Height / 2 - this.lblNoData.Height);

            this.MonthlyCollectionReportViewer.LocalReport.DisplayName = "MonthlyRegisterReport";

        }

        /// <summary>
        /// Method to display Monthly Register Report
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void btnShowMonthlyRegistrationReport_Click(object sender, EventArgs e)
        {
            
            // On a failed check the report already on screen stays as it is.
            if (!this.doDropdownValidation())
            {
                return;
            }
            this.ShowMonthlyCollectionReport();
        }

        /// <summary>
        /// Changes the index of the ComboBox
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void cmbChangeIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-arms Enter after a successful render set AcceptButton to null.
            this.AcceptButton = this.btnShowMonthlyRegistrationReport;
        }

        /// <summary>
        /// Fills Month Dropdown for all Months
        /// </summary>
        /// <param name="cmb">ComboBox</param>
        private void fillMonthDropdown(ComboBox cmb)
        {
            try
            {
                DataTable dataTable = new DataTable();
                // Columns added by name only are string typed, so SelectedValue later yields text
                // such as "1" to "12", which doDropdownValidation parses back to integers.
                dataTable.Columns.Add("MonthNumber");
                dataTable.Columns.Add("MonthValue");
                // A DateTimeFormatInfo built with the default constructor is culture-independent,
                // so month names come out in English whatever the current culture.
                DateTimeFormatInfo dateTimeFormat = new DateTimeFormatInfo();

                for (int i = 1; i < 13; i++)
                {
                    DataRow dr = dataTable.NewRow();
                    // The row is added before it is filled; the values set on the same row object
                    // still end up in the table.
                    dataTable.Rows.Add(dr);
                    dr["MonthNumber"] = i;
                    dr["MonthValue"] = dateTimeFormat.GetMonthName(i).ToString();
                }

                cmb.DataSource = dataTable;
                cmb.ValueMember = "MonthNumber";
                cmb.DisplayMember = "MonthValue";
                // Index is the month minus one; e.g. in March index 2 selects the third month.
                cmb.SelectedIndex = (DateTime.Today.Month) - 1;
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex.Message, @"fillMonthDropdown()", @"MonthlyRegistrationReport_Mini");
            }
        }

        /// <summary>
        /// Fills the Dropdown for Year
        /// </summary>
        /// <param name="cmb">ComboBox</param>
        private void fillYearDropdown(ComboBox cmb)
        {
            try
            {

                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("YearNumber");
                dataTable.Columns.Add("YearValue");
                DataRow dr = dataTable.NewRow();
                dataTable.Rows.Add(dr);
                // YearNumber holds only the offsets 0, 1 and 2, not the year itself, which is why
                // the year is read from the combo's Text rather than SelectedValue.
                dr["YearNumber"] = 0;
                dr["YearValue"] = (DateTime.Now.Year.ToString());
               
     
                // Adds the two previous years, so the list holds three entries: this year, last
                // year and the year before.
                for (int i = 1; i < 3; i++)
                {
                    dr = dataTable.NewRow();
                    dataTable.Rows.Add(dr);
                    dr["YearNumber"] = i;
                    dr["YearValue"] = DateTime.Today.AddYears(-i).ToString("yyyy");
                }
                cmb.DataSource = dataTable;
                cmb.ValueMember = "YearNumber";
                cmb.DisplayMember = "YearValue";
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex.Message, @"fillYearDropdown()", @"MonthlyRegistrationReport_Mini");
            }
        }

        /// <summary>
        /// Checks that the selected month is not in the future
        /// </summary>
        /// <returns>true if valid else false</returns>
        private bool doDropdownValidation()
        {
            bool validationResult = true;
            // Only a later month in the current year is rejected; e.g. in April, June of this year
            // fails while June of last year passes.
            if (StringUtils.StringToInteger(this.cmbFromMonth.SelectedValue.ToString()) > StringUtils.StringToInteger(DateTime.Now.Month.ToString()))
            {
                if (StringUtils.StringToInteger(this.cmbFromYear.Text) == DateTime.Now.Year)
                {
                    MessageBox.Show(ApplicationSettings.GetResourceString("MonthYearMemberHistoryReport"), "Monthly Register Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cmbFromMonth.Focus();
                    return validationResult = false;
                }
            }
            return validationResult;
        }

        /// <summary>
        /// To Show Monthly Register Report
        /// </summary>
        private void ShowMonthlyCollectionReport()
        {
            try
            {
                GaldaRio.CProcessingStatus configureReport = new GaldaRio.CProcessingStatus();
                CCMUI.MiniCCMDataSet.MonthlyRegistrationReportDataSet_Mini m_reportDataSet = new CCMUI.MiniCCMDataSet.MonthlyRegistrationReportDataSet_Mini();
                // The dataset is new, so this Clear leaves the typed table empty before the merge.
                m_reportDataSet.MonthlyRegistrationReport.Clear();

                DataTable dtblMonthlyCollectionReport = new DataTable();
                // Month goes as its number text and year as the displayed text, e.g. {"3",
                // "2023"}.
                string[] monthYear = { this.cmbFromMonth.SelectedValue.ToString(), this.cmbFromYear.Text };
                // The business call fills the table through the ref argument and reports success
                // through the returned status.
                configureReport = MInvoiceDetailBO.GetDataForMonthlyRegistrationReport(ref dtblMonthlyCollectionReport, monthYear);

                // A render needs a normal status, a non-null table and at least one row; anything
                // else shows the no-records label.
                if ((configureReport.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Normal) && (dtblMonthlyCollectionReport != null) && (dtblMonthlyCollectionReport.Rows.Count > 0))
                {
                    this.lblNoData.Visible = false;
                    this.MonthlyCollectionReportViewer.Visible = true;

                    // Merge copies the rows into the typed table, whose schema the report
                    // definition is bound to.
                    m_reportDataSet.MonthlyRegistrationReport.Merge(dtblMonthlyCollectionReport);

                    // Reset gives each run a fresh local report, so the data source added below
                    // does not pile up across repeated clicks.
                    this.MonthlyCollectionReportViewer.Reset();
                    this.MonthlyCollectionReportViewer.LocalReport.ReportPath = CCMUI.UILibrary.CCMReportPath.ReportPath + "MonthlyRegistrationReport_Mini.rdlc";
                    // This name must match the dataset name used inside the rdlc file, or the
                    // report finds no data.
                    ReportDataSource reportDataSource = new ReportDataSource("MonthlyRegistrationReportDataSet_Mini_MonthlyRegistrationReport", m_reportDataSet.Tables[0]);
                    this.MonthlyCollectionReportViewer.LocalReport.DataSources.Add(reportDataSource);

                    this.MonthlyCollectionReportViewer.RefreshReport();
                    this.AcceptButton = null;
                }
                else
                {
                    this.lblNoData.Visible = true;
                    this.lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                    this.MonthlyCollectionReportViewer.Visible = false;
                }
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex.Message, @"ShowMonthlyCollectionReport()", @"MonthlyRegistrationReport_Mini");
                // On an exception the viewer is hidden but the no-records label keeps whatever
                // state it had.
                this.MonthlyCollectionReportViewer.Visible = false;
            }
        }

        private void MonthlyCollectionReportViewer_Load(object sender, EventArgs e)
        {
            // Stretches the top line to the form width less 25 pixels at a height of 1; e.g. a
            // width of 800 gives 775.
            this.ccmTopLine.Size = new Size(this.Size.Width - 25, 1);
        }
    }
}
