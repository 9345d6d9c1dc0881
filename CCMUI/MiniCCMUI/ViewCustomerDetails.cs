/*
 * Shows one customer's details in a read-only dialog and can export the same details to a PDF
 * file. When the form loads, PopulateControls fetches the customer record and its login record
 * through the business layer and fills the labels. It then passes the stored photo file names to
 * PopulateCustomerPhoto, which decrypts each file under the photo folder and shrinks it to fit its
 * picture box. SaveAsPDF runs a separate report query for the same customer and adds two
 * byte-array columns holding decrypted, resized JPEG copies of those photos, or a fallback bitmap.
 * It then binds the row to an RDLC local report and hands the report to Export, which renders and
 * writes the PDF. CustomerID must be set before the form is shown or exported, since both paths
 * read it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using GaldaRio.DataType;
using Microsoft.Reporting.WinForms;
using System.Drawing;
using System.Drawing.Imaging;

namespace CCMUI.MiniCCMUI
{
    /// <summary>
    /// Dialog built on CCMDialog that a caller opens after setting CustomerID; it keeps no state
    /// beyond the three property fields and the photo folder.
    /// </summary>
    public class ViewCustomerDetails : CCMDialog
    {
        /// <summary>
        /// int.MinValue marks an unset ID; if it is never assigned, the lookups and the report
        /// filter run with that value.
        /// </summary>
        private int customerID = int.MinValue;
        private string customername = String.Empty;
        private int sessionid = int.MinValue;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox PhotoIDPictureBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox WebcamPictureBox;
        private System.Windows.Forms.Label OtherInfoTextBox;
        private System.Windows.Forms.Label OtherInfoLabel;
        private System.Windows.Forms.Label LoginIDLabel;
        private System.Windows.Forms.Label LoginIDTextBox;
        private System.Windows.Forms.Label MobileTextBox;
        private System.Windows.Forms.Label MobileLabel;
        private System.Windows.Forms.Label NameTextBox;
        private System.Windows.Forms.Label AddressTextBox;
        private System.Windows.Forms.Label AddressLabel;
        private System.Windows.Forms.Label CustomerNameLabel;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMButton CancelCancelButton;
        private Label label1;
        private Label GenderTextBox;
        private Label EmailIDTextBox;
        private Label IDCardTypeTextBox;
        private Label IDCardTypeLabel;
        private Label IDCardTextBox;
        private Label IDCardNoLabel;
        private Label EmailIDLabel;
        private CCMUI.Controls.CCMButton SaveAsPDFButton;
        /// <summary>
        /// Prefix joined to each stored photo file name by plain string concatenation, with no
        /// separator inserted between them.
        /// </summary>
        private string photoPath = CCMConstant.CustomerPhotoPath;

        public CCMUI.Controls.CCMButton AssignSessionIDButton_InSearch = new CCMUI.Controls.CCMButton();

        public ViewCustomerDetails()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call, not from the
        /// finalizer; the base form then releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewCustomerDetails));
            this.PhotoIDPictureBox = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.WebcamPictureBox = new System.Windows.Forms.PictureBox();
            this.OtherInfoTextBox = new System.Windows.Forms.Label();
            this.OtherInfoLabel = new System.Windows.Forms.Label();
            this.LoginIDLabel = new System.Windows.Forms.Label();
            this.LoginIDTextBox = new System.Windows.Forms.Label();
            this.MobileTextBox = new System.Windows.Forms.Label();
            this.MobileLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.Label();
            this.AddressTextBox = new System.Windows.Forms.Label();
            this.AddressLabel = new System.Windows.Forms.Label();
            this.CustomerNameLabel = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.CancelCancelButton = new CCMUI.Controls.CCMButton();
            this.label1 = new System.Windows.Forms.Label();
            this.GenderTextBox = new System.Windows.Forms.Label();
            this.EmailIDTextBox = new System.Windows.Forms.Label();
            this.IDCardTypeTextBox = new System.Windows.Forms.Label();
            this.IDCardTypeLabel = new System.Windows.Forms.Label();
            this.IDCardTextBox = new System.Windows.Forms.Label();
            this.IDCardNoLabel = new System.Windows.Forms.Label();
            this.EmailIDLabel = new System.Windows.Forms.Label();
            this.SaveAsPDFButton = new CCMUI.Controls.CCMButton();
            ((System.ComponentModel.ISupportInitialize)(this.PhotoIDPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebcamPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // PhotoIDPictureBox
            // 
            this.PhotoIDPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.PhotoIDPictureBox, "PhotoIDPictureBox");
            this.PhotoIDPictureBox.Name = "PhotoIDPictureBox";
            this.PhotoIDPictureBox.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // WebcamPictureBox
            // 
            this.WebcamPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.WebcamPictureBox, "WebcamPictureBox");
            this.WebcamPictureBox.Name = "WebcamPictureBox";
            this.WebcamPictureBox.TabStop = false;
            // 
            // OtherInfoTextBox
            // 
            resources.ApplyResources(this.OtherInfoTextBox, "OtherInfoTextBox");
            this.OtherInfoTextBox.Name = "OtherInfoTextBox";
            // 
            // OtherInfoLabel
            // 
            resources.ApplyResources(this.OtherInfoLabel, "OtherInfoLabel");
            this.OtherInfoLabel.Name = "OtherInfoLabel";
            // 
            // LoginIDLabel
            // 
            resources.ApplyResources(this.LoginIDLabel, "LoginIDLabel");
            this.LoginIDLabel.Name = "LoginIDLabel";
            // 
            // LoginIDTextBox
            // 
            resources.ApplyResources(this.LoginIDTextBox, "LoginIDTextBox");
            this.LoginIDTextBox.Name = "LoginIDTextBox";
            // 
            // MobileTextBox
            // 
            resources.ApplyResources(this.MobileTextBox, "MobileTextBox");
            this.MobileTextBox.Name = "MobileTextBox";
            // 
            // MobileLabel
            // 
            resources.ApplyResources(this.MobileLabel, "MobileLabel");
            this.MobileLabel.Name = "MobileLabel";
            // 
            // NameTextBox
            // 
            resources.ApplyResources(this.NameTextBox, "NameTextBox");
            this.NameTextBox.Name = "NameTextBox";
            // 
            // AddressTextBox
            // 
            resources.ApplyResources(this.AddressTextBox, "AddressTextBox");
            this.AddressTextBox.Name = "AddressTextBox";
            // 
            // AddressLabel
            // 
            resources.ApplyResources(this.AddressLabel, "AddressLabel");
            this.AddressLabel.Name = "AddressLabel";
            // 
            // CustomerNameLabel
            // 
            resources.ApplyResources(this.CustomerNameLabel, "CustomerNameLabel");
            this.CustomerNameLabel.Name = "CustomerNameLabel";
            // 
            // ccmLine1
            // 
            this.ccmLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.ccmLine1.LineWidth = 1;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.Vertical = false;
            // 
            // CancelCancelButton
            // 
            this.CancelCancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CancelCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelCancelButton, "CancelCancelButton");
            this.CancelCancelButton.Name = "CancelCancelButton";
            this.CancelCancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelCancelButton.Click += new System.EventHandler(this.CancelCancelButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // GenderTextBox
            // 
            resources.ApplyResources(this.GenderTextBox, "GenderTextBox");
            this.GenderTextBox.Name = "GenderTextBox";
            // 
            // EmailIDTextBox
            // 
            resources.ApplyResources(this.EmailIDTextBox, "EmailIDTextBox");
            this.EmailIDTextBox.Name = "EmailIDTextBox";
            // 
            // IDCardTypeTextBox
            // 
            resources.ApplyResources(this.IDCardTypeTextBox, "IDCardTypeTextBox");
            this.IDCardTypeTextBox.Name = "IDCardTypeTextBox";
            // 
            // IDCardTypeLabel
            // 
            resources.ApplyResources(this.IDCardTypeLabel, "IDCardTypeLabel");
            this.IDCardTypeLabel.Name = "IDCardTypeLabel";
            // 
            // IDCardTextBox
            // 
            resources.ApplyResources(this.IDCardTextBox, "IDCardTextBox");
            this.IDCardTextBox.Name = "IDCardTextBox";
            // 
            // IDCardNoLabel
            // 
            resources.ApplyResources(this.IDCardNoLabel, "IDCardNoLabel");
            this.IDCardNoLabel.Name = "IDCardNoLabel";
            // 
            // EmailIDLabel
            // 
            resources.ApplyResources(this.EmailIDLabel, "EmailIDLabel");
            this.EmailIDLabel.Name = "EmailIDLabel";
            // 
            // SaveAsPDFButton
            // 
            this.SaveAsPDFButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.SaveAsPDFButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.SaveAsPDFButton, "SaveAsPDFButton");
            this.SaveAsPDFButton.Name = "SaveAsPDFButton";
            this.SaveAsPDFButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.SaveAsPDFButton.Click += new System.EventHandler(this.SaveAsPDF_Click);
            // 
            // ViewCustomerDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Controls.Add(this.SaveAsPDFButton);
            this.Controls.Add(this.EmailIDLabel);
            this.Controls.Add(this.IDCardTextBox);
            this.Controls.Add(this.IDCardNoLabel);
            this.Controls.Add(this.EmailIDTextBox);
            this.Controls.Add(this.IDCardTypeTextBox);
            this.Controls.Add(this.IDCardTypeLabel);
            this.Controls.Add(this.GenderTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CancelCancelButton);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.CustomerNameLabel);
            this.Controls.Add(this.OtherInfoTextBox);
            this.Controls.Add(this.OtherInfoLabel);
            this.Controls.Add(this.LoginIDLabel);
            this.Controls.Add(this.LoginIDTextBox);
            this.Controls.Add(this.MobileTextBox);
            this.Controls.Add(this.MobileLabel);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.AddressTextBox);
            this.Controls.Add(this.AddressLabel);
            this.Controls.Add(this.PhotoIDPictureBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.WebcamPictureBox);
            this.KeyPreview = true;
            this.Name = "ViewCustomerDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ViewCustomerDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PhotoIDPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebcamPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        #region Properties

        /// <summary>
        /// Key read by PopulateControls for the customer and login lookups, and by SaveAsPDF for
        /// the report filter and the CustomerID report parameter.
        /// </summary>
        public int CustomerID
        {
            get { return customerID; }
            set { customerID = value; }
        }

        public string CustomerName
        {
            get { return customername; }
            set { customername = value; }
        }


        public int SessionID
        {
            get { return sessionid; }
            set { sessionid = value; }
        }

        #endregion


        #region Private Methods

        private void PopulateControls()
        {
            // Enter is mapped to the close button, so the dialog's only default action is to
            // close.
            this.AcceptButton = this.CancelCancelButton;
            CCMEntities.CustomerEntity entity = new CCMEntities.CustomerEntity();
            GaldaRio.CProcessingStatus processingSts;
            // selectEntity fills the passed entity in place and returns a status; labels are
            // written only when that status is Success, otherwise they keep their designer text.
            processingSts = CCMBusiness.CustomerBO.selectEntity(this.CustomerID, entity);

            if (processingSts.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
            {
                NameTextBox.Text = entity.CustomerName;
                // Gender codes other than "M" or "F", including null, leave the gender label
                // unchanged.
                if (entity.Gender == "M")
                {
                    GenderTextBox.Text = "Male";
                }
                else if (entity.Gender == "F")
                {
                    GenderTextBox.Text = "Female";
                }
                AddressTextBox.Text = entity.Address1;
                MobileTextBox.Text = entity.MobileNo;
                EmailIDTextBox.Text = entity.Email;
                IDCardTextBox.Text = entity.IDCardNo;
                IDCardTypeTextBox.Text = entity.IDCardType;
                OtherInfoTextBox.Text = entity.OtherInformation;
                CCMEntities.CustomerLoginEntity custlogin = new CCMEntities.CustomerLoginEntity();
                // For customer 42 this builds the raw condition "CustomerId=42", which the login
                // lookup receives as is.
                string cond = String.Format("{0}={1}", "CustomerId", this.CustomerID);
                processingSts = CCMBusiness.CustomerLoginBO.selectEntity(cond, custlogin);
                // If no login record is found, both login labels keep their designer text while
                // the other fields stay filled.
                if (processingSts.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {
                    // FirstTimeUpdate true gives the caption "Temporary Login ID:"; false gives
                    // "Login ID:".
                    if (!custlogin.FirstTimeUpdate)
                    {
                        LoginIDLabel.Text = "Login ID:";
                    }
                    else
                    {
                        LoginIDLabel.Text = "Temporary Login ID:";
                    }
                    LoginIDTextBox.Text = custlogin.LoginId;
                }
            }
            // Runs even when the customer lookup failed, using whatever photo fields the new
            // entity holds; a null name makes Trim throw inside PopulateCustomerPhoto, and the box
            // keeps its current image.
            PopulateCustomerPhoto(WebcamPictureBox, entity.PhotoURL);
            PopulateCustomerPhoto(PhotoIDPictureBox, entity.IDCardPhotoURL);
        }

        /// <summary>
        /// Decrypts the named file under photoPath into a bitmap sized to the box. If DecryptFile
        /// returns null, a built-in placeholder bitmap is shown instead. Any exception is swallowed
        /// and leaves the box unchanged; the decrypted stream is closed in every case.
        /// </summary>
        private void PopulateCustomerPhoto(PictureBox xiPicBox, string xiFileName)
        {
            Stream decryptedStream = null;
            
            try
            {
                xiFileName = xiFileName.Trim();
                decryptedStream = UILibrary.Crypto.DecryptFile(this.photoPath + xiFileName);

                if (decryptedStream != null)
                {
                    Image image = new Bitmap(decryptedStream);
                    // Each side is capped on its own, so aspect ratio is not kept: a 640x480 image
                    // in a 150-wide, 200-high box becomes 150x200, while a 100x80 image stays
                    // 100x80.
                    int Height = xiPicBox.Height < image.Height ? xiPicBox.Height : image.Height;
                    int Width = xiPicBox.Width < image.Width ? xiPicBox.Width : image.Width;
                    image = image.GetThumbnailImage(Width, Height, null, IntPtr.Zero);
                    xiPicBox.Image = image;
                }
                else
                {
                    xiPicBox.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("NoImage");
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Errors while closing the stream are swallowed so they cannot escape the finally
                // block.
                try
                {
                    if (decryptedStream != null)
                    {
                        decryptedStream.Close();
                    }
                }
                catch
                {
                    decryptedStream = null;
                }
            }
        }

        
        #endregion

        #region Form Events

        /// <summary>
        /// Fills the controls first, then sets focus so the close button receives the first key
        /// press.
        /// </summary>
        private void ViewCustomerDetails_Load(object sender, System.EventArgs e)
        {
            PopulateControls();
            this.AcceptButton = this.CancelCancelButton;
            CancelCancelButton.Focus();
        }

        private void CancelCancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Form KeyPress Overrides
        /// <summary>
        /// KeyPreview is enabled in InitializeComponent, so the form sees key presses before child
        /// controls; the Escape character takes the same path as clicking the close button.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.CancelCancelButton_Click(new Object(), new EventArgs());
            }
        }

        #endregion

        #region Save As PDF Button Event

        private void SaveAsPDF_Click(object sender, EventArgs e)
        {
            SaveAsPDF();
        }

        /// <summary>
        /// Public so callers can export without the button. Every failure is logged and reported
        /// with a message box; nothing is thrown to the caller.
        /// </summary>
        public void SaveAsPDF()
        {
            try
            {
                String[] TableNames = { "tCustomer", "tCustomerLogin" };
                // For customer 42 the filter becomes "tCustomer.Active = True And
                // tCustomer.CustomerId = 42", because a formatted bool prints as True.
                string strfilterCondition = string.Format("{0} = {1}", TableNames[0] + ".Active", true);
                strfilterCondition = strfilterCondition + " And " + string.Format("{0} = {1}", TableNames[0] + ".CustomerId", CustomerID);
                DataTable dt = new DataTable();
                GaldaRio.CProcessingStatus tempProcessingStatus = Zalrodex.Business.C2R.MCustomerBO.GetFilterCustomerDataForReport(strfilterCondition, out dt);
                // Only the first returned row is used; a failed status, a null table or zero rows
                // goes to the error branch below.
                if (tempProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success && dt != null && dt.Rows.Count > 0)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    // Suggests the application's startup folder plus the customer name; DefaultExt
                    // adds .pdf when the user types no extension.
                    saveFileDialog.FileName = Application.StartupPath + "\\" + dt.Rows[0]["CustomerName"].ToString();

                    // Set filter options and filter index.
                    saveFileDialog.Filter = "pdf (*.pdf)|*.pdf";
                    saveFileDialog.DefaultExt = "pdf";

                    DialogResult saveResult = saveFileDialog.ShowDialog();
                    // Cancelling the save dialog ends the export silently, with no message.
                    if (DialogResult.OK == saveResult)
                    {
                        CCMUI.MiniCCMDataSet.ViewCustomerDetailsReportDataset myReportDS = new CCMUI.MiniCCMDataSet.ViewCustomerDetailsReportDataset();
                        CCMUI.MiniCCMDataSet.CustomerDataSet myReportDS_Test = new CCMUI.MiniCCMDataSet.CustomerDataSet();

                        // Pixel limits for each embedded image, capped per side as on screen: a
                        // 1024x768 photo becomes 364x259, while a 300x200 photo is kept as is.
                        int imgWidth = 364;
                        int imgHeight = 259;

                        LocalReport report = new LocalReport();
                        report.DisplayName = "CustomerDetailsReport";


                        if (tempProcessingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success && dt != null && dt.Rows.Count > 0)
                        {
                            String imgOneFilename = String.Empty;
                            String imgTwoFilename = String.Empty;
                            imgOneFilename = GaldaRio.DataType.StringUtils.objectToString(dt.Rows[0]["PhotoURL"]);
                            imgTwoFilename = GaldaRio.DataType.StringUtils.objectToString(dt.Rows[0]["IDCardPhotoURL"]);
                            // Adds a byte-array column to the returned table so the image bytes
                            // travel with the row into the report dataset.
                            DataColumn aoArray = new DataColumn();
                            aoArray.DataType = System.Type.GetType("System.Byte[]");
                            aoArray.ColumnName = "ImageOne";
                            dt.Columns.Add(aoArray);
                            FileStream tmpImgOne = null;
                            FileStream tmpImgTwo = null;
                            // If the file is missing, ImageOne stays DBNull and is filled by the
                            // placeholder step further down.
                            if (File.Exists(this.photoPath + imgOneFilename))
                            {
                                CryptoStream decryptedStream = null;
                                try
                                {
                                    tmpImgOne = new FileStream(this.photoPath + imgOneFilename, FileMode.Open, FileAccess.Read, FileShare.Read);
                                    Int64 ilFileSize = tmpImgOne.Length;

                                    // The decrypted stream is cast to CryptoStream; a null or
                                    // different stream makes the following lines throw, which is
                                    // logged below and leaves ImageOne as DBNull.
                                    decryptedStream = (CryptoStream)UILibrary.Crypto.DecryptFile(this.photoPath + imgOneFilename);
                                    Image img = new Bitmap(decryptedStream);
                                    int height = imgHeight < img.Height ? imgHeight : img.Height;
                                    int width = imgWidth < img.Width ? imgWidth : img.Width;
                                    Image resizedImg = img.GetThumbnailImage(width, height, null, IntPtr.Zero);
                                    MemoryStream memoryStream = new MemoryStream();
                                    // Re-encodes the resized image as JPEG bytes, the form stored
                                    // in the column.
                                    resizedImg.Save(memoryStream, ImageFormat.Jpeg);
                                    dt.Rows[0]["ImageOne"] = memoryStream.ToArray();
                                }
                                catch (Exception ex)
                                {
                                    CCMBusiness.EWSBO.SaveError(ex, "SaveAsPDF", "ViewCustomerDetails_Mini.cs");
                                }
                                finally
                                {
                                    try
                                    {
                                        if (tmpImgOne != null)
                                        {
                                            tmpImgOne.Close();
                                        }

                                        if (decryptedStream != null)
                                        {
                                            decryptedStream.Close();
                                        }
                                    }
                                    catch
                                    {
                                        decryptedStream = null;
                                    }
                                }
                            }
                            // ImageTwo is added whether or not ImageOne succeeded, so both columns
                            // always exist before the merge.
                            DataColumn aoArray1 = new DataColumn();
                            aoArray1.DataType = System.Type.GetType("System.Byte[]");
                            aoArray1.ColumnName = "ImageTwo";
                            dt.Columns.Add(aoArray1);
                            if (File.Exists(this.photoPath + imgTwoFilename))
                            {
                                CryptoStream decryptedStream = null;
                                try
                                {
                                    tmpImgTwo = new FileStream(this.photoPath + imgTwoFilename, FileMode.Open, FileAccess.Read, FileShare.Read);
                                    Int64 ilFileSize = tmpImgTwo.Length;

                                    decryptedStream = (CryptoStream)UILibrary.Crypto.DecryptFile(this.photoPath + imgTwoFilename);
                                    Image img = new Bitmap(decryptedStream);
                                    int height = imgHeight < img.Height ? imgHeight : img.Height;
                                    int width = imgWidth < img.Width ? imgWidth : img.Width;
                                    Image resizedImg = img.GetThumbnailImage(width, height, null, IntPtr.Zero);
                                    MemoryStream memoryStream = new MemoryStream();
                                    resizedImg.Save(memoryStream, ImageFormat.Jpeg);
                                    dt.Rows[0]["ImageTwo"] = memoryStream.ToArray();
                                }

                                catch (Exception ex)
                                {
                                    CCMBusiness.EWSBO.SaveError(ex, "SaveAsPDF", "ViewCustomerDetails_Mini.cs");
                                }
                                finally
                                {
                                    try
                                    {
                                        if (tmpImgTwo != null)
                                        {
                                            tmpImgTwo.Close();
                                        }
                                        if (decryptedStream != null)
                                        {
                                            decryptedStream.Close();
                                        }
                                    }
                                    catch
                                    {
                                        decryptedStream = null;
                                    }


                                }
                            }
                            // The placeholder is encoded once and the same bytes go into whichever
                            // column is still DBNull; if the resource returns null, those columns
                            // stay DBNull.
                            if (Convert.IsDBNull(dt.Rows[0]["ImageOne"]) || Convert.IsDBNull(dt.Rows[0]["ImageTwo"]))
                            {
                                MemoryStream noImagememoryStream = new MemoryStream();
                                try
                                {
                                    Image noImage = GaldaRio.ZalrodexConstants.GetResourceBitmap("NoImage");
                                    if (noImage != null)
                                    {
                                        noImage.Save(noImagememoryStream, ImageFormat.Jpeg);
                                        if (Convert.IsDBNull(dt.Rows[0]["ImageOne"]))
                                        {
                                            dt.Rows[0]["ImageOne"] = noImagememoryStream.ToArray();
                                        }

                                        if (Convert.IsDBNull(dt.Rows[0]["ImageTwo"]))
                                        {
                                            dt.Rows[0]["ImageTwo"] = noImagememoryStream.ToArray();
                                        }

                                        noImage = null;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CCMBusiness.EWSBO.SaveError(ex, "SaveAsPDF", "ViewCustomerDetails_Mini.cs");
                                }
                                finally
                                {
                                    if (noImagememoryStream != null)
                                    {
                                        noImagememoryStream.Close();
                                    }
                                }
                            }

                            // Clearing first ensures the typed CustomerListReport table holds only
                            // this customer's row after the merge copies it in.
                            myReportDS_Test.CustomerListReport.Clear();
                            myReportDS_Test.CustomerListReport.Merge(dt);

                            report.ReportPath = CCMUI.UILibrary.CCMReportPath.ReportPath + "ViewCustomerDetailsReport_Mini.rdlc";
                            // The data source name must match the dataset name declared in the
                            // RDLC file, or the report finds no data.
                            ReportDataSource myReportDataSource = new ReportDataSource("CustomerDataSet_CustomerListReport", myReportDS_Test.Tables["CustomerListReport"]);
                            ReportParameter[] params1 = new ReportParameter[1];
                            // The name must match a parameter defined in the report file; its
                            // value comes from customerID, the same value used in the filter.
                            params1[0] = new ReportParameter("CustomerID", customerID.ToString());
                            report.SetParameters(params1);
                            report.DataSources.Add(myReportDataSource);
                            report.Refresh();

                            // Export rethrows on failure, so the outer catch runs and the success
                            // message appears only after the file has been written.
                            Export(report, saveFileDialog.FileName.ToString());
                            MessageBox.Show("Successfully saved customer details in PDF at location " + saveFileDialog.FileName.ToString(), "Save as PDF", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    // Reached when the report query fails or returns no rows; the failure is
                    // logged and the user is told, with no file created.
                    CCMBusiness.EWSBO.SaveError("Error in SaveAsPDF", "SaveAsPDF", "ViewCustomerDetails_Mini.cs");
                    MessageBox.Show("There was an problem while saving customer details to PDF. Please try again.", "Save as PDF", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch(Exception ex)
            {
                CCMBusiness.EWSBO.SaveError(ex, "SaveAsPDF", "ViewCustomerDetails_Mini.cs");
                MessageBox.Show("There was an problem while saving customer details to PDF. Please try again.", "Save as PDF", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Renders the report in the PDF format and writes the bytes to the file, replacing an
        /// existing file at that path; any error goes back to SaveAsPDF.
        /// </summary>
        private void Export(LocalReport report, String filename)
        {
            try
            {
                Warning[] warnings;
                string[] streams;
                string mimeType;
                string encoding;
                string extension;
                // Render returns the whole document as one byte array; the MIME type, encoding,
                // extension, stream and warning outputs are not used.
                byte[] bytes = report.Render("pdf".ToUpper(), null, out mimeType, out encoding, out extension, out streams, out warnings);

                using (FileStream fs = new FileStream(filename, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
