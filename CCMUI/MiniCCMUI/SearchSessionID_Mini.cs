/*
 * Looks up one session by the numeric ID typed into the text box and shows its details in a local
 * RDLC report. The find button (or Enter, through AcceptButton) runs DoUIValidations and then
 * ShowReport. ShowReport fetches the filtered row, turns the numeric status into a state name,
 * decrypts and shrinks the photo and ID-card images into byte columns, and binds the table to the
 * viewer through the typed dataset. While the report renders, the subreport handler reads the text
 * box again to load login rows for the same ID. Lookup failures are logged and shown through the
 * "no records" label in place of the viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using CCMUI.Controls;
using CCMUI.UILibrary;
using Zalrodex.Business.C2R;
using GaldaRio;
using GaldaRio.DataType;
using System.Security.Cryptography;
using CCMUI.MiniCCMDataSet;
using CCMBusiness;
using Microsoft.Reporting.WinForms;
using ReportDataSource = Microsoft.Reporting.WinForms.ReportDataSource;
namespace CCMUI.MiniCCMUI
{
    public class SearchSessionID_Mini : CCMForm
    {
        #region Designer Fields

        private System.ComponentModel.IContainer components;
        private CCMButton btnFindInMyCafeDatabaseReport;
        private Label label41;
        private ReportViewer SearchSessionIDReportViewer;
        private Panel ReportPanelViewCustomer;
        private Label label42;
        private Label lblNoData;
        private TextBox txtSearchSessionID;
        private CCMLine ccmTopLine;

        #endregion Designer Fields

        #region Private Fields

        /// <summary>
        /// Typed dataset kept for the life of the form; ShowReport clears its SearchSessionID table
        /// before each merge so rows from an earlier search do not remain.
        /// </summary>
        MiniCCMDataSet.SearchSessionID_Mini objSearchSessionIDDataSet_Mini = new MiniCCMDataSet.SearchSessionID_Mini();
        /// <summary>
        /// Used as a plain string prefix: file names from the row are appended directly, so the
        /// stored path needs its trailing separator.
        /// </summary>
        string photoPath = CCMConstant.CustomerPhotoPath;
        /// <summary>
        /// Upper bounds for the thumbnails. Each axis is clamped on its own and never enlarged, so
        /// 800x600 becomes 364x259 and 200x600 becomes 200x259, which can change the aspect ratio.
        /// </summary>
        int imgWidth = 364;
        int imgHeight = 259;

        #endregion Private Fields
        #region Constructor

        public SearchSessionID_Mini()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Designer Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resource file through ApplyResources;
        /// ShowReport later sets ReportPath on the viewer's LocalReport.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchSessionID_Mini));
            btnFindInMyCafeDatabaseReport = new CCMButton();
            label41 = new Label();
            SearchSessionIDReportViewer = new ReportViewer();
            ReportPanelViewCustomer = new Panel();
            txtSearchSessionID = new TextBox();
            label42 = new Label();
            lblNoData = new Label();
            ccmTopLine = new CCMLine();
            ReportPanelViewCustomer.SuspendLayout();
            SuspendLayout();

            // btnFindInMyCafeDatabaseReport
            btnFindInMyCafeDatabaseReport.BackColor = Color.FromArgb(0, 236, 233, 216);
            btnFindInMyCafeDatabaseReport.DialogResult = DialogResult.OK;
            resources.ApplyResources(btnFindInMyCafeDatabaseReport, "btnFindInMyCafeDatabaseReport");
            btnFindInMyCafeDatabaseReport.Name = "btnFindInMyCafeDatabaseReport";
            btnFindInMyCafeDatabaseReport.Scheme = CCMButton.Schemes.Blue;
            btnFindInMyCafeDatabaseReport.Click += new EventHandler(btnFindInMyCafeDatabaseReport_Click);

            // label41
            resources.ApplyResources(label41, "label41");
            label41.Name = "label41";

            // SearchSessionIDReportViewer
            resources.ApplyResources(SearchSessionIDReportViewer, "SearchSessionIDReportViewer");
            SearchSessionIDReportViewer.BorderStyle = BorderStyle.None;
            SearchSessionIDReportViewer.LocalReport.DisplayName = "SearchTokenNumber";
            SearchSessionIDReportViewer.LocalReport.ReportEmbeddedResource = "CCMUI.MiniReports.CustomerReport_Mini.rdlc";
            SearchSessionIDReportViewer.Name = "SearchSessionIDReportViewer";

            // ReportPanelViewCustomer
            ReportPanelViewCustomer.Controls.Add(txtSearchSessionID);
            ReportPanelViewCustomer.Controls.Add(btnFindInMyCafeDatabaseReport);
            ReportPanelViewCustomer.Controls.Add(label41);
            ReportPanelViewCustomer.Controls.Add(label42);
            resources.ApplyResources(ReportPanelViewCustomer, "ReportPanelViewCustomer");
            ReportPanelViewCustomer.Name = "ReportPanelViewCustomer";

            // txtSearchSessionID
            resources.ApplyResources(txtSearchSessionID, "txtSearchSessionID");
            txtSearchSessionID.Name = "txtSearchSessionID";
            txtSearchSessionID.TextChanged += new EventHandler(txtSearchSessionID_TextChanged);

            // label42
            resources.ApplyResources(label42, "label42");
            label42.ForeColor = Color.FromArgb(0, 84, 227);
            label42.Name = "label42";

            // lblNoData
            resources.ApplyResources(lblNoData, "lblNoData");
            lblNoData.ForeColor = Color.Black;
            lblNoData.Name = "lblNoData";

            // ccmTopLine
            ccmTopLine.LineColor = Color.Black;
            ccmTopLine.LineWidth = 1;
            resources.ApplyResources(ccmTopLine, "ccmTopLine");
            ccmTopLine.Name = "ccmTopLine";
            ccmTopLine.Vertical = false;

            // SearchSessionID_Mini
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(ccmTopLine);
            Controls.Add(lblNoData);
            Controls.Add(SearchSessionIDReportViewer);
            Controls.Add(ReportPanelViewCustomer);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SearchSessionID_Mini";
            Load += new EventHandler(SearchSessionID_Mini_Load);
            ReportPanelViewCustomer.ResumeLayout(false);
            ReportPanelViewCustomer.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Designer Code

        #region Event Handling

        /// <summary>
        /// DoUIValidations returns true when the input is bad, so the report runs only on false.
        /// </summary>
        private void btnFindInMyCafeDatabaseReport_Click(object sender, EventArgs e)
        {
            bool validation = DoUIValidations();
            try
            {
                if (!validation)
                {
                    Cursor = Cursors.WaitCursor;
                    // The text holds only digits here, but a value past the int range such as
                    // "99999999999" throws OverflowException, which the catch below reports as "no
                    // records".
                    int SessionID = System.Convert.ToInt32(txtSearchSessionID.Text);
                    ShowReport(SessionID);
                    SearchSessionIDReportViewer.Refresh();
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                SearchSessionIDReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// Runs once per load, so the subreport handler is attached a single time. The label is
        /// centred horizontally and placed one label height above the middle: on an 800x600 form
        /// with a 200x20 label it lands at (300, 280). The viewer stays hidden until a search
        /// succeeds.
        /// </summary>
        private void SearchSessionID_Mini_Load(object sender, EventArgs e)
        {
            txtSearchSessionID.Focus();
            SearchSessionIDReportViewer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            AcceptButton = btnFindInMyCafeDatabaseReport;
            lblNoData.Location = new Point(Size.Width / 2 - lblNoData.Width / 2, Size.Height / 2 - lblNoData.Height);
            lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
            SearchSessionIDReportViewer.Visible = false;
            ccmTopLine.Size = new Size(Size.Width - 25, 1);
        }

        /// <summary>
        /// Raised by the report engine when it processes a subreport. The session ID is parsed from
        /// the text box again rather than passed in, so it reflects whatever the box holds at
        /// render time. On any failure nothing is added to the data sources and the error is
        /// logged.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            try
            {
                int SessionID = System.Convert.ToInt32(txtSearchSessionID.Text);
                string strFilter = string.Format("{0} = {1}", "SessionId", SessionID);
                DataTable dataTable = new DataTable();
                CProcessingStatus procStatus = MCustomerBO.GetFilterDataForSubReportSearchSessionIDReport(strFilter, out dataTable);
                if (procStatus.ProcessingStatus == CProcessingStatus.Status.Success && dataTable != null)
                {
                    ReportDataSource details = new ReportDataSource();
                    details.Name = "SearchSessionID_Mini_LoginDetails";
                    details.Value = dataTable;
                    // This name has to match the dataset name declared in the subreport
                    // definition, or the subreport gets no data.
                    e.DataSources.Add(details);
                }
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "LocalReport_SubreportProcessing", "SearchSessionID_mini.cs");
            }
        }

        /// <summary>
        /// ShowReport clears AcceptButton after a successful search; editing the text makes Enter
        /// trigger the find button again.
        /// </summary>
        private void txtSearchSessionID_TextChanged(object sender, EventArgs e)
        {
            AcceptButton = btnFindInMyCafeDatabaseReport;
        }

        #endregion Event Handling
        #region Public Methods

        /// <summary>
        /// Builds the report for one session ID, or shows the "no records" label when the lookup
        /// fails or returns no rows. Only the first returned row is enriched with status text and
        /// images.
        /// </summary>
        public void ShowReport(int SessionID)
        {
            try
            {
                lblNoData.Visible = false;
                SearchSessionIDReportViewer.Visible = true;
                // SessionID is an int, so the filter contains only the column name and digits, for
                // example "SessionId = 42".
                string strFilter = string.Format("{0} = {1}", "SessionId", SessionID);
                DataTable dtSearchSessionID;
                CProcessingStatus procStatus = MCustomerBO.GetFilterDataForSearchSessionIDReport(strFilter, out dtSearchSessionID);
                // The numeric code is kept under StatusInt so that Status can be re-created as a
                // text column holding the readable state name that the report shows.
                dtSearchSessionID.Columns["Status"].ColumnName = "StatusInt";
                dtSearchSessionID.Columns.Add("Status");
                if (procStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtSearchSessionID != null && dtSearchSessionID.Rows.Count > 0)
                {
                    // The stored code is read back as a string and converted to an integer before
                    // MSessionIDBO maps it to a session state whose name is written into Status.
                    string status = MSessionIDBO.GetSessionState(StringUtils.StringToInteger(dtSearchSessionID.Rows[0]["StatusInt"].ToString())).ToString();
                    dtSearchSessionID.Rows[0]["Status"] = status;
                    string photoName = string.Empty;
                    string signatureName = string.Empty;
                    photoName = StringUtils.objectToString(dtSearchSessionID.Rows[0]["PhotoURL"]);
                    signatureName = StringUtils.objectToString(dtSearchSessionID.Rows[0]["IDCardPhotoURL"]);

                    // A byte[] column lets the report render the image from raw bytes. Rows start
                    // as DBNull, and that DBNull is what the placeholder check further down tests.
                    DataColumn dataColumnOne = new DataColumn();
                    dataColumnOne.DataType = System.Type.GetType("System.Byte[]");
                    dataColumnOne.ColumnName = "ImageOne";
                    dtSearchSessionID.Columns.Add(dataColumnOne);

                    FileStream streamOne = null;
                    FileStream streamTwo = null;
                    CryptoStream cryptostream = null;
                    
                    #region PhotoProcessing


                    // If the file is absent, ImageOne stays DBNull and later receives the
                    // placeholder image.
                    if (File.Exists(photoPath + photoName))
                    {
                        cryptostream = null;
                        try
                        {
                            streamOne = new FileStream(photoPath + photoName, FileMode.Open, FileAccess.Read, FileShare.Read);
                            int byteCount = (int)streamOne.Length;
                            // The image bytes are read through the decrypting stream that
                            // Crypto.DecryptFile returns.
                            cryptostream = (CryptoStream)Crypto.DecryptFile(photoPath + photoName);

                            Image mytempImg = new Bitmap(cryptostream);

                            int newImgHeight = imgHeight < mytempImg.Height ? imgHeight : mytempImg.Height;
                            int newImgWidth = imgWidth < mytempImg.Width ? imgWidth : mytempImg.Width;

                            // Produces an image at the clamped size from the fields above; the
                            // thumbnail callback is unused, so null and a zero pointer are passed.
                            Image saveimg = mytempImg.GetThumbnailImage(newImgWidth, newImgHeight, null, new System.IntPtr());

                            MemoryStream imgStream = new MemoryStream();
                            saveimg.Save(imgStream, System.Drawing.Imaging.ImageFormat.Jpeg);

                            dtSearchSessionID.Rows[0]["ImageOne"] = imgStream.ToArray();

                        }
                        catch (Exception ex)
                        {
                            EWSBO.SaveError(ex, "ShowReport", "SearchSessionID_mini.cs");
                        }
                        finally
                        {
                            // Errors while closing are swallowed so they cannot replace the result
                            // or the error already logged.
                            try
                            {
                                if (streamOne != null)
                                    streamOne.Close();
                                if (cryptostream != null)
                                    cryptostream.Close();
                            }
                            catch
                            {
                                cryptostream = null;
                            }
                        }
                    }

                    #endregion PhotoProcessing

                    // Added only after the photo step, then filled by the same decrypt, clamp and
                    // JPEG sequence for the ID-card image.
                    DataColumn dataColumnTwo = new DataColumn();
                    dataColumnTwo.DataType = System.Type.GetType("System.Byte[]");
                    dataColumnTwo.ColumnName = "ImageTwo";
                    dtSearchSessionID.Columns.Add(dataColumnTwo);

                    #region SignatureProcessing

                    if (File.Exists(photoPath + signatureName))
                    {
                        cryptostream = null;
                        try
                        {
                            streamTwo = new FileStream(photoPath + signatureName, FileMode.Open, FileAccess.Read, FileShare.Read);
                            int byteCount = (int)streamTwo.Length;
                            cryptostream = (CryptoStream)Crypto.DecryptFile(photoPath + signatureName);

                            Image mytempImg = new Bitmap(cryptostream);

                            int newImgHeight = imgHeight < mytempImg.Height ? imgHeight : mytempImg.Height;
                            int newImgWidth = imgWidth < mytempImg.Width ? imgWidth : mytempImg.Width;

                            Image saveimg = mytempImg.GetThumbnailImage(newImgWidth, newImgHeight, null, new System.IntPtr());

                            MemoryStream imgStream = new MemoryStream();
                            saveimg.Save(imgStream, System.Drawing.Imaging.ImageFormat.Jpeg);

                            dtSearchSessionID.Rows[0]["ImageTwo"] = imgStream.ToArray();
                        }
                        catch (Exception ex)
                        {
                            EWSBO.SaveError(ex, "ShowReport", "SearchSessionID_mini.cs");
                        }
                        finally
                        {
                            try
                            {
                                if (streamTwo != null)
                                    streamTwo.Close();
                                if (cryptostream != null)
                                    cryptostream.Close();
                            }
                            catch
                            {
                                cryptostream = null;
                            }
                        }
                    }

                    #endregion SignatureProcessing

                    // If either image is missing, the "NoImage" resource is encoded once and
                    // copied only into the empty column. If the resource cannot be loaded, both
                    // columns keep DBNull.
                    if (Convert.IsDBNull(dtSearchSessionID.Rows[0]["ImageOne"]) || Convert.IsDBNull(dtSearchSessionID.Rows[0]["ImageTwo"]))
                    {
                        MemoryStream NoImage = new MemoryStream();
                        try
                        {
                            Image imgNoImage = ZalrodexConstants.GetResourceBitmap("NoImage");
                            if (imgNoImage != null)
                            {
                                imgNoImage.Save(NoImage, System.Drawing.Imaging.ImageFormat.Jpeg);
                                if (Convert.IsDBNull(dtSearchSessionID.Rows[0]["ImageOne"]))
                                    dtSearchSessionID.Rows[0]["ImageOne"] = NoImage.ToArray();
                                if (Convert.IsDBNull(dtSearchSessionID.Rows[0]["ImageTwo"]))
                                    dtSearchSessionID.Rows[0]["ImageTwo"] = NoImage.ToArray();
                                imgNoImage = null;
                            }

                        }
                        catch (Exception ex)
                        {
                            EWSBO.SaveError(ex, "ShowViewCustomerReport", "ViewCustomerDetailsReport.cs");
                        }
                        finally
                        {
                            if (NoImage != null)
                                NoImage.Close();
                        }
                    }
                    // Clearing first keeps only the current search's row in the typed table before
                    // the new data is merged in.
                    objSearchSessionIDDataSet_Mini.SearchSessionID.Clear();
                    objSearchSessionIDDataSet_Mini.SearchSessionID.Merge(dtSearchSessionID);
                    SearchSessionIDReportViewer.LocalReport.Refresh();
                    // The report file is loaded from disk under the configured report folder.
                    SearchSessionIDReportViewer.LocalReport.ReportPath = CCMReportPath.ReportPath + "SearchSessionIDReport_Mini.rdlc";

                    // The name must match the dataset name inside SearchSessionIDReport_Mini.rdlc
                    // for the report to bind to the table.
                    ReportDataSource objDataSource1 = new ReportDataSource("SearchSessionID_Mini_SearchSessionID", objSearchSessionIDDataSet_Mini.Tables["SearchSessionID"]);
                    SearchSessionIDReportViewer.LocalReport.DataSources.Add(objDataSource1);
                    SearchSessionIDReportViewer.RefreshReport();
                    // Removing AcceptButton stops Enter from re-running the same search; the
                    // TextChanged handler restores it.
                    AcceptButton = null;
                }
                else
                {
                    // Reached when the business call does not return Success, the table is null,
                    // or no rows match the ID.
                    lblNoData.Visible = true;
                    lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                    SearchSessionIDReportViewer.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including a missing Status column, ends here
                // and is shown as "no records".
                EWSBO.SaveError(ex, "ShowViewCustomerReport", "ViewCustomerDetailsReport.cs");
                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                SearchSessionIDReportViewer.Visible = false;
            }
        }
        #endregion Public Methods
        #region Private Methods

        /// <summary>
        /// Returns true when the input is invalid, the reverse of what the variable name suggests.
        /// It checks for empty input first and then for any non-digit character, showing a message
        /// and refocusing the box on failure.
        /// </summary>
        private bool DoUIValidations()
        {
            bool isValid = false;
            if (txtSearchSessionID.Text.Trim() == string.Empty)
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("EnterToken"), "Search Token Number", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtSearchSessionID.Focus();
                isValid = true;
            }
            if (isValid)
                return isValid;

            // The regex runs on the untrimmed text, so " 42" gets past the empty check but is
            // rejected here, and "-5" is rejected because of its sign.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]");
            if (regex.IsMatch(txtSearchSessionID.Text))
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("EnterNumericToken"), "Search Token Number", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtSearchSessionID.Focus();
                isValid = true;
            }
            if (isValid)
                return isValid;


            return isValid;
        }

        #endregion Private Methods
    }
}
