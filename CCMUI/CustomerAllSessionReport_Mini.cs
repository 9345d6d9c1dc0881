/*
 * Shows a report of every session recorded for one customer, keyed by a numeric id typed into a
 * text box. A button click validates the text, converts it to an int and calls ShowReport.
 * ShowReport fetches the session rows, turns each numeric status into text, attaches thumbnails of
 * the customer photo and the ID card photo to the first row, and binds the table to the local RDLC
 * report. While the report renders, LocalReport_SubreportProcessing feeds the subreport its login
 * rows, filtered again by whatever the text box holds at that moment. When nothing is found or an
 * exception escapes, the viewer is hidden and a "no records" label is shown in its place.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using System.Security.Cryptography;

using Microsoft.Reporting.WinForms;

using CCMBusiness;
using GaldaRio;
using GaldaRio.DataType;
using CCMEntities;

using Zalrodex.Business.C2R;

using CCMUI.MiniCCMDataSet;
using CCMUI.UILibrary;
using CCMUI.Controls;

namespace CCMUI
{
    /// <summary>
    /// A borderless form built on CCMForm that holds the id entry panel, the report viewer and a
    /// centred "no records" label.
    /// </summary>
    public class CustomerAllSessionReport_Mini : CCMForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel ReportPanelViewCustomer;
        private CCMButton btnShowViewCustomerReport;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private Microsoft.Reporting.WinForms.ReportViewer ViewCustomerSessionReportViewer;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.TextBox txtCustomerId;
        private CCMButton BackccmButton;
        private CCMLine ccmTopLine;
        private CCMButton btnFindCutomerSessionReport;

        /// <summary>
        /// Only reads and writes customerID; the report flow in this class takes its id from
        /// txtCustomerId instead.
        /// </summary>
        public int CustomerID
        {
            get
            {
                return customerID;
            }
            set
            {
                customerID = value;
            }
        }

        /// <summary>
        /// Int32.MinValue is the value this field holds until a caller sets CustomerID.
        /// </summary>
        int customerID = Int32.MinValue;
        /// <summary>
        /// Typed dataset reused across searches; ShowReport clears and refills its SearchCustomerID
        /// table on each successful search.
        /// </summary>
        CustomerSessionDetailDataset_Mini objCustomerSessionDataSet = new CustomerSessionDetailDataset_Mini();

        CustomerDataSet objCustDataSet = new CustomerDataSet();
        private string photoPath = CCMConstant.CustomerPhotoPath;
        /// <summary>
        /// Upper bounds for each photo thumbnail, applied to width and height separately, so aspect
        /// ratio is not kept: an 800x600 photo becomes 364x259, and a 200x400 one becomes 200x259.
        /// </summary>
        private int imgWidth = 364;
        private int imgHeight = 259;

        public CustomerAllSessionReport_Mini()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerAllSessionReport_Mini));
            this.ReportPanelViewCustomer = new System.Windows.Forms.Panel();
            this.BackccmButton = new CCMButton();
            this.txtCustomerId = new System.Windows.Forms.TextBox();
            this.btnShowViewCustomerReport = new CCMButton();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.ViewCustomerSessionReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.lblNoData = new System.Windows.Forms.Label();
            this.ccmTopLine = new CCMLine();
            this.ReportPanelViewCustomer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportPanelViewCustomer
            // 
            this.ReportPanelViewCustomer.Controls.Add(this.BackccmButton);
            this.ReportPanelViewCustomer.Controls.Add(this.txtCustomerId);
            this.ReportPanelViewCustomer.Controls.Add(this.btnShowViewCustomerReport);
            this.ReportPanelViewCustomer.Controls.Add(this.label41);
            this.ReportPanelViewCustomer.Controls.Add(this.label42);
            resources.ApplyResources(this.ReportPanelViewCustomer, "ReportPanelViewCustomer");
            this.ReportPanelViewCustomer.Name = "ReportPanelViewCustomer";
            // 
            // BackccmButton
            // 
            this.BackccmButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.BackccmButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.BackccmButton, "BackccmButton");
            this.BackccmButton.Name = "BackccmButton";
            this.BackccmButton.Scheme = CCMButton.Schemes.Blue;
            // 
            // txtCustomerId
            // 
            resources.ApplyResources(this.txtCustomerId, "txtCustomerId");
            this.txtCustomerId.Name = "txtCustomerId";
            this.txtCustomerId.TextChanged += new System.EventHandler(this.custrpt_CustNameTextBox_TextChanged);
            // 
            // btnShowViewCustomerReport
            // 
            this.btnShowViewCustomerReport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnShowViewCustomerReport.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.btnShowViewCustomerReport, "btnShowViewCustomerReport");
            this.btnShowViewCustomerReport.Name = "btnShowViewCustomerReport";
            this.btnShowViewCustomerReport.Scheme = CCMButton.Schemes.Blue;
            this.btnShowViewCustomerReport.Click += new System.EventHandler(this.btnShowViewCustomerReport_Click);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.label42.Name = "label42";
            // 
            // ViewCustomerSessionReportViewer
            // 
            resources.ApplyResources(this.ViewCustomerSessionReportViewer, "ViewCustomerSessionReportViewer");
            this.ViewCustomerSessionReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ViewCustomerSessionReportViewer.LocalReport.DisplayName = "CustomerDetailsReport";
            this.ViewCustomerSessionReportViewer.LocalReport.ReportEmbeddedResource = "CCMUI.MiniReports.CustomerReport_Mini.rdlc";
            this.ViewCustomerSessionReportViewer.Name = "ViewCustomerSessionReportViewer";
            // 
            // lblNoData
            // 
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.ForeColor = System.Drawing.Color.Black;
            this.lblNoData.Name = "lblNoData";
            // 
            // ccmTopLine
            // 
            this.ccmTopLine.LineColor = System.Drawing.Color.Black;
            this.ccmTopLine.LineWidth = 1;
            resources.ApplyResources(this.ccmTopLine, "ccmTopLine");
            this.ccmTopLine.Name = "ccmTopLine";
            this.ccmTopLine.Vertical = false;
            // 
            // CustomerAllSessionReport_Mini
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ccmTopLine);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.ViewCustomerSessionReportViewer);
            this.Controls.Add(this.ReportPanelViewCustomer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CustomerAllSessionReport_Mini";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CustomerAllSessionReport_Mini_Load);
            this.ReportPanelViewCustomer.ResumeLayout(false);
            this.ReportPanelViewCustomer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CustomerAllSessionReport_Mini_Load(object sender, EventArgs e)
        {
            txtCustomerId.Focus();
            // Subscribed on Load so that each subreport request during rendering is answered by
            // the handler below.
            this.ViewCustomerSessionReportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            this.AcceptButton = btnFindCutomerSessionReport;

            // Centres the label horizontally and puts its bottom edge at the form's vertical
            // middle; for an 800x600 form and a 100x20 label the location is (350, 280).
            lblNoData.Location = new System.Drawing.Point(this.Size.Width / 2 - lblNoData.Width / 2, this.Size.Height / 2 - lblNoData.Height);
            lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
            ViewCustomerSessionReportViewer.Visible = false;
            // Stretches the divider across the form, stopping 25 pixels short of its width.
            ccmTopLine.Size = new Size(this.Size.Width - 25, 1);
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            try
            {
                // Reads the text box at render time, not the id passed to ShowReport, so the
                // subreport follows the current text; a non-numeric value throws here, is logged,
                // and the subreport gets no data source.
                int CustomerId = Convert.ToInt32(this.txtCustomerId.Text);
                // Builds a filter such as "CustomerId = 42" for the business layer.
                String strFilterExpression = String.Format(@"{0} = {1}", "CustomerId", CustomerId);

                DataTable dtSubReportCustomerSession = new DataTable();
                CProcessingStatus status = MCustomerBO.GetFilterDataForSubReportSearchSessionCustomerIDReport(strFilterExpression, out dtSubReportCustomerSession);
                // A data source is added only when the query succeeds with at least one row;
                // otherwise the subreport renders without one.
                if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dtSubReportCustomerSession != null && dtSubReportCustomerSession.Rows.Count > 0)
                {
                    ReportDataSource customerSearchSessionDetails_LoginDetails = new ReportDataSource();
                    // This name has to match the dataset name the subreport expects, or the data
                    // will not bind.
                    customerSearchSessionDetails_LoginDetails.Name = "SearchSessionCustomerID_Mini_LoginDetails";
                    customerSearchSessionDetails_LoginDetails.Value = dtSubReportCustomerSession;
                    e.DataSources.Add(customerSearchSessionDetails_LoginDetails);
                }
            }
            catch (Exception exec)
            {
                EWSBO.SaveError(exec, "LocalReport_SubreportProcessing", "CustomerAllSessionReport_Mini.cs");
            }
        }
        private void btnShowViewCustomerReport_Click(object sender, EventArgs e)
        {
            // DoUIValidations returns true when the input is invalid, so the report runs only when
            // it returns false; any message box has already been shown by then.
            bool validated = DoUIValidations();
            try
            {
                if (validated == false)
                {
                    Cursor = Cursors.WaitCursor;
                    // Digits-only text can still overflow an int, for example "99999999999"; the
                    // exception lands in the catch below, which restores the cursor and shows the
                    // "no records" label.
                    int CustomerId = Convert.ToInt32(txtCustomerId.Text);
                    ShowReport(CustomerId);
                    ViewCustomerSessionReportViewer.Refresh();
                    Cursor = Cursors.Default;
                }
            }
            catch
            {
                Cursor = Cursors.Default;
                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                ViewCustomerSessionReportViewer.Visible = false;
            }
        }

        private bool DoUIValidations()
        {
            bool blnInvalid = false;
            // A blank or spaces-only entry is rejected first, with an early return so that only
            // one message box appears.
            if ((txtCustomerId.Text.Trim() == string.Empty))
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("EnterToken"), "Search Customer Token Numbers", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCustomerId.Focus();
                blnInvalid = true;
            }
            if (blnInvalid)
            {
                return blnInvalid;
            }

            // Matches any character that is not a digit; the text is not trimmed here, so " 12" is
            // rejected, while "0012" passes.
            Regex reg = new Regex("[^0-9]");
            if (reg.IsMatch(txtCustomerId.Text))
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("EnterNumericToken"), "Search Customer Token Numbers", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCustomerId.Focus();
                blnInvalid = true;
            }
            if (blnInvalid)
            {
                return blnInvalid;
            }

            return blnInvalid;
        }

        protected void ViewCustomerReportViewer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
        }

        private void custrpt_CustNameTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        public void ShowReport(int CustomerID)
        {
            try
            {
                lblNoData.Visible = false;
                ViewCustomerSessionReportViewer.Visible = true;
                // Same filter format as the subreport handler, built from the id parameter, for
                // example "CustomerId = 42".
                String strFilterExpression = String.Format(@"{0} = {1}", "CustomerId", CustomerID);

                DataTable dtSearchSessionCustomerIDReport = new DataTable();
                CProcessingStatus status = MCustomerBO.GetFilterDataForSearchSessionCustomerIDReport(strFilterExpression, out dtSearchSessionCustomerIDReport);
                // Renames the numeric status column and adds a string Status column so the report
                // can show text. This runs before the status check, so a null table or one without
                // a Status column throws and ends in the outer catch.
                dtSearchSessionCustomerIDReport.Columns["Status"].ColumnName = "StatusInt";
                dtSearchSessionCustomerIDReport.Columns.Add("Status");

                if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dtSearchSessionCustomerIDReport != null && dtSearchSessionCustomerIDReport.Rows.Count > 0)
                {
                    // Every row gets a status text built from its own StatusInt.
                    foreach (DataRow sessionRow in dtSearchSessionCustomerIDReport.Rows)
                    {
                        // Each row's StatusInt is parsed and passed to GetSessionState, and that
                        // result's text is written into the row.
                        String statusstr = MSessionIDBO.GetSessionState(StringUtils.StringToInteger(sessionRow["StatusInt"].ToString())).ToString();
                        sessionRow["Status"] = statusstr;
                    }

                    string custphotourl = string.Empty;
                    string cardphotourl = string.Empty;

                    // Both photo names are taken from the first row only, and the images below are
                    // stored only on that row; other rows keep DBNull in the image columns.
                    custphotourl = StringUtils.objectToString(dtSearchSessionCustomerIDReport.Rows[0]["PhotoURL"]);
                    cardphotourl = StringUtils.objectToString(dtSearchSessionCustomerIDReport.Rows[0]["IDCardPhotoURL"]);

                    // Byte-array column that receives JPEG bytes for the report's image field.
                    DataColumn Image1 = new DataColumn();
                    CryptoStream decStreamImgOne = null;
                    Image1.DataType = System.Type.GetType("System.Byte[]");
                    Image1.ColumnName = "ImageOne";
                    dtSearchSessionCustomerIDReport.Columns.Add(Image1);

                    FileStream fsImgOne = null;
                    FileStream fsImgTwo = null;

                    // The stored file name is appended straight onto the configured photo folder.
                    if (System.IO.File.Exists(photoPath + custphotourl))
                    {
                        try
                        {
                            fsImgOne = new FileStream(photoPath + custphotourl, FileMode.Open, FileAccess.Read, FileShare.Read);
                            int inFileSize = (int)fsImgOne.Length;
                            // The photo is read through the stream returned by Crypto.DecryptFile,
                            // and the bitmap is built from the decrypted bytes.
                            decStreamImgOne = (CryptoStream)Crypto.DecryptFile(photoPath + custphotourl);
                            Image imgImgOne = new Bitmap(decStreamImgOne);
                            int height = (imgHeight < imgImgOne.Height) ? imgHeight : imgImgOne.Height;
                            int width = (imgWidth < imgImgOne.Width) ? imgWidth : imgImgOne.Width;
                            // Shrinks to the capped size, and re-encoding as JPEG gives the report
                            // a compact byte array.
                            Image thumbnail = imgImgOne.GetThumbnailImage(width, height, null, IntPtr.Zero);
                            MemoryStream microsoft = new MemoryStream();
                            thumbnail.Save(microsoft, ImageFormat.Jpeg);
                            dtSearchSessionCustomerIDReport.Rows[0]["ImageOne"] = microsoft.ToArray();

                        }
                        catch (Exception exec)
                        {
                            // On failure the error is logged and the cell stays DBNull, which
                            // triggers the placeholder image further down.
                            EWSBO.SaveError(exec, "ShowReport", "SearchSessionID_mini.cs");
                        }
                        finally
                        {
                            // Both streams are closed whether or not decoding succeeded, and
                            // errors raised while closing are swallowed.
                            try
                            {
                                if (fsImgOne != null) { fsImgOne.Close(); }
                                if (decStreamImgOne != null) { decStreamImgOne.Close(); }
                            }
                            catch
                            {
                                decStreamImgOne = null;
                            }
                        }
                    }

                    DataColumn Image2 = new DataColumn();
                    CryptoStream decStreamImgTwo = null;
                    Image2.DataType = System.Type.GetType("System.Byte[]");
                    Image2.ColumnName = "ImageTwo";
                    dtSearchSessionCustomerIDReport.Columns.Add(Image2);

                    // The ID card photo goes through the same steps into ImageTwo, with its own
                    // streams.
                    if (System.IO.File.Exists(photoPath + cardphotourl))
                    {
                        try
                        {
                            fsImgTwo = new FileStream(photoPath + cardphotourl, FileMode.Open, FileAccess.Read, FileShare.Read);
                            int inFileSize = (int)fsImgTwo.Length;
                            decStreamImgTwo = (CryptoStream)Crypto.DecryptFile(photoPath + cardphotourl);
                            Image imgImgTwo = new Bitmap(decStreamImgTwo);
                            int height = (imgHeight < imgImgTwo.Height) ? imgHeight : imgImgTwo.Height;
                            int width = (imgWidth < imgImgTwo.Width) ? imgWidth : imgImgTwo.Width;
                            Image thumbnail = imgImgTwo.GetThumbnailImage(width, height, null, IntPtr.Zero);
                            MemoryStream microsoft = new MemoryStream();
                            thumbnail.Save(microsoft, ImageFormat.Jpeg);
                            dtSearchSessionCustomerIDReport.Rows[0]["ImageTwo"] = microsoft.ToArray();

                        }
                        catch (Exception exec)
                        {
                            EWSBO.SaveError(exec, "ShowReport", "SearchSessionID_mini.cs");
                        }
                        finally
                        {
                            try
                            {
                                if (fsImgTwo != null) { fsImgTwo.Close(); }
                                if (decStreamImgTwo != null) { decStreamImgTwo.Close(); }
                            }
                            catch
                            {
                                decStreamImgTwo = null;
                            }
                        }
                    }

                    // If either photo is missing or failed to load, the "NoImage" resource is
                    // encoded once and copied into each empty cell; ToArray returns a separate
                    // array for each cell.
                    if (Convert.IsDBNull(dtSearchSessionCustomerIDReport.Rows[0]["ImageOne"]) || Convert.IsDBNull(dtSearchSessionCustomerIDReport.Rows[0]["ImageTwo"]))
                    {
                        MemoryStream microsoft = new MemoryStream();
                        try
                        {
                            System.Drawing.Image noImg = ZalrodexConstants.GetResourceBitmap("NoImage");
                            if (noImg != null)
                            {
                                noImg.Save(microsoft, System.Drawing.Imaging.ImageFormat.Jpeg);

                                if (Convert.IsDBNull(dtSearchSessionCustomerIDReport.Rows[0]["ImageOne"]))
                                {
                                    dtSearchSessionCustomerIDReport.Rows[0]["ImageOne"] = microsoft.ToArray();
                                }
                                if (Convert.IsDBNull(dtSearchSessionCustomerIDReport.Rows[0]["ImageTwo"]))
                                {
                                    dtSearchSessionCustomerIDReport.Rows[0]["ImageTwo"] = microsoft.ToArray();
                                }
                                noImg = null;
                            }
                        }
                        catch (Exception exec)
                        {
                            EWSBO.SaveError(exec, "ShowViewCustomerReport", "ViewCustomerDetailsReport.cs");
                        }
                        finally
                        {

                            // Closes the placeholder buffer on every path, including when the
                            // resource could not be loaded.
                            if (microsoft != null) { microsoft.Close(); }
                        }
                    }
                    // Clearing before Merge stops rows from an earlier search mixing with the new
                    // ones.
                    objCustomerSessionDataSet.SearchCustomerID.Clear();
                    objCustomerSessionDataSet.SearchCustomerID.Merge(dtSearchSessionCustomerIDReport);
                    ViewCustomerSessionReportViewer.LocalReport.Refresh();
                    ViewCustomerSessionReportViewer.LocalReport.ReportPath = CCMReportPath.ReportPath + @"CustomerAllSessionReport_Mini.rdlc";
                    // "CustomerDataSet" must match the dataset name in the report definition for
                    // the rows to bind.
                    ReportDataSource objReportData = new ReportDataSource("CustomerDataSet", objCustomerSessionDataSet.SearchCustomerID);
                    ViewCustomerSessionReportViewer.LocalReport.DataSources.Add(objReportData);
                    ViewCustomerSessionReportViewer.RefreshReport();
                    // After a report is shown the form has no accept button, so Enter no longer
                    // presses a button through the form.
                    this.AcceptButton = null;
                    return;
                }
                else
                {
                    // Reached when the query fails or returns no rows; the label replaces the
                    // viewer.
                    lblNoData.Visible = true;
                    lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                    ViewCustomerSessionReportViewer.Visible = false;
                }
            }
            catch (Exception exec)
            {
                // Any exception escaping the steps above is logged and shown to the user as the
                // same "no records" view.
                EWSBO.SaveError(exec, "ShowViewCustomerReport", "ViewCustomerDetailsReport.cs");
                lblNoData.Visible = true;
                lblNoData.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
                ViewCustomerSessionReportViewer.Visible = false;
            }
        }
    }
}
