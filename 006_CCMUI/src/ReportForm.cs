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
    /// A report fills GetData; the rows go to the viewer under the report's DataSetName. Back returns to More Reports;
    /// it shows when the opener sets isBackButtonEnable, and always on the reports that only More Reports opens.
    /// </summary>
    public class ReportForm : CCMForm
    {
        public bool isBackButtonEnable;
        protected DateTimePicker FromDatePicker = new DateTimePicker();
        protected DateTimePicker ToDatePicker = new DateTimePicker();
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
            FromDatePicker.SetBounds(8, 8, 110, 22);
            ToDatePicker.SetBounds(126, 8, 110, 22);
            FromDatePicker.Visible = ToDatePicker.Visible = xiDateRange;
            FromDatePicker.Format = ToDatePicker.Format = DateTimePickerFormat.Custom;
            FromDatePicker.CustomFormat = ToDatePicker.CustomFormat = ZalrodexConstants.ShortDateFormat;
            FromDatePicker.Value = DateTime.Today;
            ViewButton.SetBounds(244, 7, 90, 24);
            ViewButton.Text = ApplicationSettings.GetResourceString("ViewReport") ?? "View";
            ViewButton.Click += delegate { ShowReport(); };
            BackButton.SetBounds(342, 7, 90, 24);
            BackButton.Text = ApplicationSettings.GetResourceString("Back") ?? "Back";
            BackButton.Click += delegate { UILibrary.CommonClass.ShowAllReportsButtonForm(); };
            TopPanel.Controls.AddRange(new Control[] { FromDatePicker, ToDatePicker, ViewButton, BackButton });
            ReportViewerControl.Dock = DockStyle.Fill;
            Controls.Add(ReportViewerControl);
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
                ReportViewerControl.LocalReport.DataSources.Clear();
                ReportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(DataSetName, reportTable));
                ReportViewerControl.LocalReport.SetParameters(new[] { new ReportParameter("Language", Convert.ToString(ZalrodexConstants.culture)) });
                ReportViewerControl.RefreshReport();
            }
            catch (Exception ex)
            {
                Log.ErrorLog(GetType().Name, "ShowReport", ex.Message);
            }
        }
    }
}
