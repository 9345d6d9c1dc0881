// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer: the report viewer control and its local
// report renderer), which is not available under Mono. Plain replacement with the members the screens call:
// the viewer shows the report's parameters and each data source's rows in a grid; Render returns a plain text
// rendering of the same parameters and rows. No .rdlc layout is read, so no report defines a drillthrough link and
// Drillthrough is never raised.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public delegate void DrillthroughEventHandler(object sender, DrillthroughEventArgs e);
    public delegate void BackEventHandler(object sender, BackEventArgs e);
    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public class ReportParameter
    {
        public ReportParameter() { Visible = true; }
        public ReportParameter(string name) : this() { Name = name; }
        public ReportParameter(string name, string value) : this(name, value, true) { }
        public ReportParameter(string name, string value, bool visible) : this(name) { Values.Add(value); Visible = visible; }
        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
        public bool Visible { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public class Warning { }

    public abstract class Report
    {
        public string DisplayName { get; set; }
    }

    public class ServerReport : Report { }

    public class LocalReport : Report
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public bool EnableHyperlinks { get; set; }
        public IList<ReportParameter> OriginalParametersToDrillthrough { get; } = new List<ReportParameter>();
        public event SubreportProcessingEventHandler SubreportProcessing;
        internal event EventHandler Changed;

        /// <summary>
        /// A name the report does not define is kept here, while the library's LocalReport throws
        /// for a parameter that is not defined in the report.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> newParameters)
        {
            foreach (ReportParameter parameter in newParameters)
            {
                parameters.RemoveAll(p => p.Name == parameter.Name);
                parameters.Add(parameter);
            }
        }

        public void SetParameters(ReportParameter parameter) { SetParameters(new[] { parameter }); }

        public IList<ReportParameter> GetParameters() { return parameters.AsReadOnly(); }

        public void LoadReportDefinition(TextReader definition) { definition.ReadToEnd(); }

        public void LoadSubreportDefinition(string name, TextReader definition) { definition.ReadToEnd(); }

        public void Refresh() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Data sources of the subreports, asked for through SubreportProcessing.</summary>
        internal IList<ReportDataSource> SubreportDataSources()
        {
            SubreportProcessingEventArgs e = new SubreportProcessingEventArgs();
            SubreportProcessing?.Invoke(this, e);
            return e.DataSources;
        }

        internal static DataTable TableOf(ReportDataSource source)
        {
            return source.Value as DataTable ?? (source.Value as DataView)?.ToTable();
        }

        /// <summary>Plain text rendering: display name, parameters, then each data source's columns and rows.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // The format and deviceInfo arguments are ignored, so the result is always plain UTF-8
            // text. The library renders the asked-for format, such as PDF or Excel.
            mimeType = "text/plain";
            encoding = Encoding.UTF8.WebName;
            fileNameExtension = "txt";
            streams = new string[0];
            warnings = new Warning[0];
            StringBuilder text = new StringBuilder();
            text.AppendLine(DisplayName ?? ReportPath ?? ReportEmbeddedResource);
            foreach (ReportParameter parameter in parameters)
            {
                text.AppendLine(parameter.Name + ": " + string.Join(", ", new List<string>(Enumerate(parameter.Values)).ToArray()));
            }
            List<ReportDataSource> sources = new List<ReportDataSource>(DataSources);
            sources.AddRange(SubreportDataSources());
            foreach (ReportDataSource source in sources)
            {
                DataTable table = TableOf(source);
                text.AppendLine().AppendLine(source.Name);
                if (table == null) continue;
                List<string> cells = new List<string>();
                foreach (DataColumn column in table.Columns) cells.Add(column.ColumnName);
                text.AppendLine(string.Join("\t", cells.ToArray()));
                foreach (DataRow row in table.Rows)
                {
                    cells.Clear();
                    foreach (object value in row.ItemArray) cells.Add(Convert.ToString(value));
                    text.AppendLine(string.Join("\t", cells.ToArray()));
                }
            }
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        /// <summary>Renders into one stream asked for through the callback.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            string mimeType, encoding, extension;
            string[] streams;
            byte[] bytes = Render(format, deviceInfo, out mimeType, out encoding, out extension, out streams, out warnings);
            createStream(DisplayName, extension, Encoding.UTF8, mimeType, false).Write(bytes, 0, bytes.Length);
        }

        private static IEnumerable<string> Enumerate(StringCollection values)
        {
            foreach (string value in values) yield return value;
        }
    }

    public class DrillthroughEventArgs : EventArgs
    {
        public Report Report { get; set; }
    }

    public class BackEventArgs : EventArgs
    {
        public Report ParentReport { get; set; }
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    /// <summary>The viewer: the report's parameters above, one grid a data source below.</summary>
    public class ReportViewer : UserControl
    {
        private readonly ListBox parameterList = new ListBox { Dock = DockStyle.Top, Height = 80 };
        private readonly TabControl sourceTabs = new TabControl { Dock = DockStyle.Fill };
        private LocalReport localReport;

        public ReportViewer()
        {
            Controls.Add(sourceTabs);
            Controls.Add(parameterList);
            LocalReport = new LocalReport();
        }

        public event DrillthroughEventHandler Drillthrough;
        public event BackEventHandler Back;

        public LocalReport LocalReport
        {
            get { return localReport; }
            private set
            {
                if (localReport != null) localReport.Changed -= LocalReportChanged;
                localReport = value;
                localReport.Changed += LocalReportChanged;
            }
        }

        public ServerReport ServerReport { get; } = new ServerReport();
        /// <summary>
        /// ShowBackButton and ShowContextMenu are only stored; no button or menu is shown or
        /// hidden, unlike the library's viewer.
        /// </summary>
        public bool ShowBackButton { get; set; }
        public bool ShowContextMenu { get; set; }

        private void LocalReportChanged(object sender, EventArgs e) { RefreshReport(); }

        public void RefreshReport()
        {
            parameterList.Items.Clear();
            foreach (ReportParameter parameter in LocalReport.GetParameters())
            {
                foreach (string value in parameter.Values) parameterList.Items.Add(parameter.Name + ": " + value);
            }
            sourceTabs.TabPages.Clear();
            List<ReportDataSource> sources = new List<ReportDataSource>(LocalReport.DataSources);
            sources.AddRange(LocalReport.SubreportDataSources());
            foreach (ReportDataSource source in sources)
            {
                TabPage page = new TabPage(source.Name);
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = LocalReport.TableOf(source) };
                page.Controls.Add(grid);
                sourceTabs.TabPages.Add(page);
            }
        }

        /// <summary>Goes back from a drillthrough report; with no drillthrough there is none to leave.</summary>
        public void PerformBack()
        {
        }

        public void Reset()
        {
            LocalReport = new LocalReport();
            RefreshReport();
        }
    }
}
