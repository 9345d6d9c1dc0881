using System;
using System.Data;
using System.Windows.Forms;
using GaldaRio;
using Microsoft.Reporting.WinForms;

namespace CCMUI
{
    /// <summary>
    /// Base of the date-range reports that the report menu opens (summary collection, adjustment, close-cafe-client,
    /// inventory, URL blocking): From/To pickers, a View button and the report viewer the other reports use.
    /// A report fills GetData; the rows go to the viewer under the report's DataSetName, or "No records found" shows;
    /// View checks the dates first as the other reports do (CommonClass.DoFromDateAndToDateValidation). Back returns to More Reports;
    /// it shows when the opener sets isBackButtonEnable, and always on the reports that only More Reports opens.
    /// </summary>
    public class ReportForm : CCMForm
    {
        public bool isBackButtonEnable;
        protected DateTimePicker FromDatePicker = new DateTimePicker();
        protected DateTimePicker ToDatePicker = new DateTimePicker();
        protected Label FromDateLabel = new Label();
        protected Label ToDateLabel = new Label();
        protected Label NoRecordLabel = new Label();
        protected Button ViewButton = new Button();
        protected Button BackButton = new Button();
        protected ReportViewer ReportViewerControl = new ReportViewer();
        protected Panel TopPanel = new Panel();
        protected string DataSetName;

        public ReportForm(string xiTitleKey, string xiDataSetName, bool xiDateRange)
        {
            DataSetName = xiDataSetName;
            Text = HeaderString = ApplicationSettings.GetResourceString(xiTitleKey);
            TopPanel.Dock = DockStyle.Top;
            TopPanel.Height = 36;
            FromDateLabel.SetBounds(8, 11, 72, 20);
            FromDateLabel.Text = ApplicationSettings.GetResourceString("Re_Fromdate") + ":";
            FromDatePicker.SetBounds(80, 8, 110, 22);
            ToDateLabel.SetBounds(198, 11, 58, 20);
            ToDateLabel.Text = ApplicationSettings.GetResourceString("Re_ToDate") + ":";
            ToDatePicker.SetBounds(256, 8, 110, 22);
            FromDatePicker.Visible = ToDatePicker.Visible = FromDateLabel.Visible = ToDateLabel.Visible = xiDateRange;
            FromDatePicker.Format = ToDatePicker.Format = DateTimePickerFormat.Custom;
            FromDatePicker.CustomFormat = ToDatePicker.CustomFormat = ZalrodexConstants.ShortDateFormat;
            FromDatePicker.Value = DateTime.Today;
            ViewButton.SetBounds(xiDateRange ? 374 : 8, 7, 90, 24);
            ViewButton.Text = ApplicationSettings.GetResourceString("ViewReport") ?? "View";
            ViewButton.Click += delegate { if (!xiDateRange || !UILibrary.CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, xiTitleKey)) { ShowReport(); } };
            BackButton.SetBounds(xiDateRange ? 472 : 106, 7, 90, 24);
            BackButton.Text = ApplicationSettings.GetResourceString("Back") ?? "Back";
            BackButton.Click += delegate { UILibrary.CommonClass.ShowAllReportsButtonForm(); };
            TopPanel.Controls.AddRange(new Control[] { FromDateLabel, FromDatePicker, ToDateLabel, ToDatePicker, ViewButton, BackButton });
            ReportViewerControl.Dock = NoRecordLabel.Dock = DockStyle.Fill;
            NoRecordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            NoRecordLabel.Visible = false;
            Controls.Add(ReportViewerControl);
            Controls.Add(NoRecordLabel);
            Controls.Add(TopPanel);
            Load += delegate { BackButton.Visible = isBackButtonEnable; ShowReport(); };
        }

        /// <summary>
        /// The report's rows for the chosen dates.
        /// </summary>
        protected virtual DataTable GetData(DateTime xiFromDate, DateTime xiToDate)
        {
            return new DataTable();
        }

        public void ShowReport()
        {
            try
            {
                DataTable reportTable = GetData(FromDatePicker.Value.Date, ToDatePicker.Value.Date) ?? new DataTable();
                if (reportTable.Rows.Count == 0)
                {
                    UILibrary.CommonClass.ShowNoRecordLabel(NoRecordLabel, ReportViewerControl);
                    return;
                }
                NoRecordLabel.Visible = false;
                ReportViewerControl.Visible = true;
                ReportViewerControl.LocalReport.DataSources.Clear();
                ReportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(DataSetName, reportTable));
                ReportViewerControl.LocalReport.SetParameters(new[] { new ReportParameter("Language", Convert.ToString(ZalrodexConstants.culture)) });
                ReportViewerControl.RefreshReport();
            }
            catch (Exception ex)
            {
                Log.ErrorLog(GetType().Name, "ShowReport", ex.Message);
                ReportViewerControl.Visible = false;
            }
        }
    }
}
