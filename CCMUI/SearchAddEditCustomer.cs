/*
 * Runs a Windows Forms dialog that adds a new customer or edits a stored one. It holds name,
 * gender, mobile, address, ID card, login and other-info fields, plus two picture boxes filled
 * from a camera device or an image file, a block flag and an optional terminal to assign. The Load
 * handler fills the terminal and ID-type lists, then picks add mode when CustomerID is still
 * int.MinValue and otherwise loads the record into the controls, keeping a copy in
 * tempCustomerObject. Finish runs DoValidation, which returns true on the first failure, then
 * FillandSaveCustomer and SaveCustomerData write the customer, its login row, encrypted photo
 * files, sync queue rows and a terminal-assign message. A second path, keyed to a live customer id
 * and driven by outside calls, uses PopulateControls with an entity, AddCustomerToSync and
 * SaveDataToLocalDB; shared flags record whether text changed and whether each picture box holds a
 * capture or a browsed file.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using System.Web;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;

using System.IO;
using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;
using CCMUI.Controls;
using CCMUI.UILibrary;
using CCMBusiness;
using CCMBusiness.SystemMatrixBO;

namespace CCMUI
{
    /// <summary>
    /// Callers set CustomerID, and for the outside path FromOnlineSearch, CustomerType and
    /// TerminalName, before the form loads, because AddCustomer_Load reads them once.
    /// </summary>
    public class SearchAddEditCustomer : CCMDialog
    {        
        #region Constants

        /// <summary>
        /// Name of the boolean column that fillTerminalList adds to the terminal table and sets to
        /// true on every row.
        /// </summary>
        private const string Column_Idle = "Idle";

        /// <summary>
        /// Module name passed to the error log by the capture handlers and by the catch blocks of
        /// FillandSaveCustomer and SaveCustomerData.
        /// </summary>
        private const string MODULENAME = "AddEditCustomer";
        private const string FUNCTIONNAME_CREATEUSERGUID = "CreateUserGUID()";
        /// <summary>
        /// Function labels passed to EWSBO.SaveError by the catch blocks of the two save methods.
        /// </summary>
        private const string FUNCTIONNAME_FILLANDSAVECUSTOMER = "FillandSaveCustomer()";
        private const string FUNCTIONNAME_SAVECUSTOMERDATA = "SaveCustomerData()";
        private const string FUNCTIONNAME_ASYNCCUSTOMERCALL = "AsyncCustomerCall()";

        #endregion Constants

        #region Controls

        private System.Windows.Forms.Label MobileLabel;
        private System.Windows.Forms.TextBox MobileTextBox;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Label AddressLabel;

        private PictureBox PhotoIDPictureBox;
        private Label label8;
        private Label label7;

        private PictureBox WebcamPictureBox;

        private CCMButton FinishButton;
        private CCMButton CancelButton;
        private System.Windows.Forms.Label NameRequiredLabel;

        private TextBox LoginIDTextBox;
        private Label LoginIDLabel;

        private TextBox OtherInfoTextBox;
        private Label OtherInfoLabel;
        private CCMLine ccmLine1;
        private CCMButton PhotoIDCaptureButton;

        private CCMButton PhotoIDBrowseButton;

        private CCMButton PhotoIDStartButton;

        private CCMButton PictureStartButton;
        private CCMButton PictureCaptureButton;
        private CCMButton PictureBrowseButton;
        private TextBox AddressTextBox;
        private Label label2;
        private Label AllFieldsMandatoryLabel;
        private TextBox IDCardTextBox;

        private Label IDCardTypeLabel;

        private ComboBox IDCardTypeDropDownList;
        private Label IDCardNoLabel;

        private Label labelBlockCustomer;

        private System.Windows.Forms.CheckBox checkboxBlockCustomer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label FT_AutomaticCustomerLoginText;
        private System.Windows.Forms.Label TerminalNameLabel;
        private System.Windows.Forms.ComboBox TerminalDropdownList;
        private RadioButton femaleRadioButton;
        private RadioButton maleRadioButton;

        #endregion Controls

        #region Private Declarations
       
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        bool copyLocal;
        /// <summary>
        /// True while the dialog creates a customer. Load sets it when CustomerID is unset, and
        /// FinishButton_Click and FillandSaveCustomer branch on it. SaveDataToLocalDB and
        /// PopulateControls with an entity overwrite it.
        /// </summary>
        bool addMode = false;
        bool fromOnlineSearch;

        bool closeSessionEdit;

        /// <summary>
        /// int.MinValue marks that there is no stored customer, and Load then enters add mode.
        /// After an insert it holds the new id.
        /// </summary>
        private int customerID = int.MinValue;
        /// <summary>
        /// Folder for encrypted customer photos. It is created in the constructor if missing and
        /// prefixed to stored PhotoURL names for display and saving.
        /// </summary>
        private string photoPath = CCMConstant.CustomerPhotoPath;
        /// <summary>
        /// Folder that receives the photos downloaded by PopulateControls with an entity.
        /// </summary>
        private string onlinePhotoPath = CCMConstant.OnlineCustomerPhotoPath;

        /// <summary>
        /// Set when the webcam picture box holds an image meant for saving: a capture, or a browse
        /// in progress. Start clears it while the live preview runs, and the save methods read it
        /// to decide whether to write and how to name the photo.
        /// </summary>
        bool pictureCaptureClicked = false;
        /// <summary>
        /// Same role as pictureCaptureClicked, for the ID-card picture box.
        /// </summary>
        bool photoIDCaptureClicked = false;
        /// <summary>
        /// One device per picture box; each Start button stops the other device, so only one
        /// preview runs at a time.
        /// </summary>
        private Device pictureDevice;
        private Device photoDevice;

        /// <summary>
        /// Reported through isAllPhotoUpdate; SaveDataToLocalDB sets it to true when a
        /// user-supplied photo was written.
        /// </summary>
        private bool updateAllPhoto;
        /// <summary>
        /// Default type, which can be set from outside. SaveDataToLocalDB uses it for new or type-3
        /// records, and Load uses it to decide the terminal list state on the online path.
        /// </summary>
        CCMBusiness.CustomerBO.CustomerType customerType = CCMBusiness.CustomerBO.CustomerType.WEALTHY;
        private string lastEnteredCustomerName = string.Empty;
        /// <summary>
        /// Dirty flag set by edits, browses and captures and cleared after the form is filled.
        /// Cancel asks for confirmation only when it is set, and the edit save path uses it to
        /// queue a sync row.
        /// </summary>
        private bool isTextChanged = false;
        /// <summary>
        /// True only when the user toggled the block check box while it had focus;
        /// FinishButton_Click uses it to record a block or an unblock.
        /// </summary>
        private bool isCheckedChanged = false;
        /// <summary>
        /// Public so a host can tell whether the user confirmed cancelling with unsaved changes.
        /// </summary>
        public bool CancelButtonClicked = false;
        /// <summary>
        /// Holds the AcceptButton while a multi-line box has focus, so that Enter types a newline;
        /// LostFocus puts it back.
        /// </summary>
        private IButtonControl acceptButton;

        /// <summary>
        /// Path of the file chosen by Browse, or of the stored or downloaded photo after loading;
        /// Capture clears it. The save methods treat an empty value as no browsed file.
        /// </summary>
        private string browsedPicturePath = string.Empty;
        private string browsedScannerPath = string.Empty;
        /// <summary>
        /// Copy of the loaded record in edit mode. The save code compares against it to detect a
        /// changed email, ID card or gender, and carries stored values forward from it. In add mode
        /// it stays the empty initial entity.
        /// </summary>
        private CCMEntities.CustomerEntity tempCustomerObject = new CCMEntities.CustomerEntity();

        /// <summary>
        /// Extensions that Browse accepts, compared without regard to case.
        /// </summary>
        private string[] extensionArray = { ".jpg", ".gif", ".bmp", ".png", ".jpeg", ".tif" };
        /// <summary>
        /// True while a picture box shows the built-in no-image picture; SaveDataToLocalDB then
        /// stores a null photo name for that box.
        /// </summary>
        private bool defaultImageInWebCamPictureBox = true;
        private bool defaultImageInPhotoIDPictureBox = true;
        private bool customertypestatus;
        private bool isVerified;
        /// <summary>
        /// Writes codes through SystemMatrixWriter after a terminal assignment, a new-customer save
        /// and block changes.
        /// </summary>
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        private string terminalName = string.Empty;
        private string versionNumber = string.Empty;

        private readonly object lockObject = new object();

        #endregion Private Declarations

        public SearchAddEditCustomer()
            : base()
        {
            InitializeComponent();
            // Enter in any single-line field clicks Finish; the multi-line boxes lift this while
            // they have focus.
            AcceptButton = FinishButton;
            // A failure to create the photo folder is ignored, and the dialog still opens.
            try
            {
                if (!Directory.Exists(photoPath))
                {
                    Directory.CreateDirectory(photoPath);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the camera devices are stopped by
            // Cancel and by FillandSaveCustomer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout. Beyond placement, it wires the handlers the rest of the class
        /// relies on. TextChanged of the name, mobile, address, ID card and other-info boxes and
        /// CheckedChanged of the female button all set the dirty flag. The address and other-info
        /// boxes also get the key filter and the AcceptButton swap, and Load runs AddCustomer_Load.
        /// KeyPreview lets the form see keys before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchAddEditCustomer));
            this.MobileLabel = new System.Windows.Forms.Label();
            this.MobileTextBox = new System.Windows.Forms.TextBox();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.AddressLabel = new System.Windows.Forms.Label();
            this.PhotoIDPictureBox = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.WebcamPictureBox = new System.Windows.Forms.PictureBox();
            this.NameRequiredLabel = new System.Windows.Forms.Label();
            this.LoginIDTextBox = new System.Windows.Forms.TextBox();
            this.LoginIDLabel = new System.Windows.Forms.Label();
            this.OtherInfoTextBox = new System.Windows.Forms.TextBox();
            this.OtherInfoLabel = new System.Windows.Forms.Label();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.FinishButton = new CCMUI.Controls.CCMButton();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.PhotoIDCaptureButton = new CCMUI.Controls.CCMButton();
            this.PhotoIDBrowseButton = new CCMUI.Controls.CCMButton();
            this.PhotoIDStartButton = new CCMUI.Controls.CCMButton();
            this.PictureStartButton = new CCMUI.Controls.CCMButton();
            this.PictureCaptureButton = new CCMUI.Controls.CCMButton();
            this.PictureBrowseButton = new CCMUI.Controls.CCMButton();
            this.AddressTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.femaleRadioButton = new System.Windows.Forms.RadioButton();
            this.maleRadioButton = new System.Windows.Forms.RadioButton();
            this.AllFieldsMandatoryLabel = new System.Windows.Forms.Label();
            this.IDCardTextBox = new System.Windows.Forms.TextBox();
            this.IDCardTypeLabel = new System.Windows.Forms.Label();
            this.IDCardTypeDropDownList = new System.Windows.Forms.ComboBox();
            this.IDCardNoLabel = new System.Windows.Forms.Label();
            this.labelBlockCustomer = new System.Windows.Forms.Label();
            this.checkboxBlockCustomer = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FT_AutomaticCustomerLoginText = new System.Windows.Forms.Label();
            this.TerminalNameLabel = new System.Windows.Forms.Label();
            this.TerminalDropdownList = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.PhotoIDPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebcamPictureBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MobileLabel
            // 
            this.MobileLabel.AccessibleDescription = null;
            this.MobileLabel.AccessibleName = null;
            resources.ApplyResources(this.MobileLabel, "MobileLabel");
            this.MobileLabel.Name = "MobileLabel";
            // 
            // MobileTextBox
            // 
            this.MobileTextBox.AccessibleDescription = null;
            this.MobileTextBox.AccessibleName = null;
            resources.ApplyResources(this.MobileTextBox, "MobileTextBox");
            this.MobileTextBox.BackgroundImage = null;
            this.MobileTextBox.Name = "MobileTextBox";
            this.MobileTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // NameTextBox
            // 
            this.NameTextBox.AccessibleDescription = null;
            this.NameTextBox.AccessibleName = null;
            resources.ApplyResources(this.NameTextBox, "NameTextBox");
            this.NameTextBox.BackgroundImage = null;
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // AddressLabel
            // 
            this.AddressLabel.AccessibleDescription = null;
            this.AddressLabel.AccessibleName = null;
            resources.ApplyResources(this.AddressLabel, "AddressLabel");
            this.AddressLabel.Name = "AddressLabel";
            // 
            // PhotoIDPictureBox
            // 
            this.PhotoIDPictureBox.AccessibleDescription = null;
            this.PhotoIDPictureBox.AccessibleName = null;
            resources.ApplyResources(this.PhotoIDPictureBox, "PhotoIDPictureBox");
            this.PhotoIDPictureBox.BackgroundImage = null;
            this.PhotoIDPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PhotoIDPictureBox.Font = null;
            this.PhotoIDPictureBox.ImageLocation = null;
            this.PhotoIDPictureBox.Name = "PhotoIDPictureBox";
            this.PhotoIDPictureBox.TabStop = false;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // WebcamPictureBox
            // 
            this.WebcamPictureBox.AccessibleDescription = null;
            this.WebcamPictureBox.AccessibleName = null;
            resources.ApplyResources(this.WebcamPictureBox, "WebcamPictureBox");
            this.WebcamPictureBox.BackgroundImage = null;
            this.WebcamPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WebcamPictureBox.Font = null;
            this.WebcamPictureBox.ImageLocation = null;
            this.WebcamPictureBox.Name = "WebcamPictureBox";
            this.WebcamPictureBox.TabStop = false;
            // 
            // NameRequiredLabel
            // 
            this.NameRequiredLabel.AccessibleDescription = null;
            this.NameRequiredLabel.AccessibleName = null;
            resources.ApplyResources(this.NameRequiredLabel, "NameRequiredLabel");
            this.NameRequiredLabel.Name = "NameRequiredLabel";
            // 
            // LoginIDTextBox
            // 
            this.LoginIDTextBox.AccessibleDescription = null;
            this.LoginIDTextBox.AccessibleName = null;
            resources.ApplyResources(this.LoginIDTextBox, "LoginIDTextBox");
            this.LoginIDTextBox.BackgroundImage = null;
            this.LoginIDTextBox.Name = "LoginIDTextBox";
            // 
            // LoginIDLabel
            // 
            this.LoginIDLabel.AccessibleDescription = null;
            this.LoginIDLabel.AccessibleName = null;
            resources.ApplyResources(this.LoginIDLabel, "LoginIDLabel");
            this.LoginIDLabel.Name = "LoginIDLabel";
            // 
            // OtherInfoTextBox
            // 
            this.OtherInfoTextBox.AccessibleDescription = null;
            this.OtherInfoTextBox.AccessibleName = null;
            resources.ApplyResources(this.OtherInfoTextBox, "OtherInfoTextBox");
            this.OtherInfoTextBox.BackgroundImage = null;
            this.OtherInfoTextBox.Name = "OtherInfoTextBox";
            this.OtherInfoTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.OtherInfoTextBox.GotFocus += new System.EventHandler(this.MultiLineTextBox_GotFocus);
            this.OtherInfoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.OtherInfoTextBox.LostFocus += new System.EventHandler(this.MultiLineTextBox_LostFocus);
            // 
            // OtherInfoLabel
            // 
            this.OtherInfoLabel.AccessibleDescription = null;
            this.OtherInfoLabel.AccessibleName = null;
            resources.ApplyResources(this.OtherInfoLabel, "OtherInfoLabel");
            this.OtherInfoLabel.Name = "OtherInfoLabel";
            // 
            // ccmLine1
            // 
            this.ccmLine1.AccessibleDescription = null;
            this.ccmLine1.AccessibleName = null;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.BackgroundImage = null;
            this.ccmLine1.Font = null;
            this.ccmLine1.LineColor = System.Drawing.Color.Silver;
            this.ccmLine1.LineWidth = 1;
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // FinishButton
            // 
            this.FinishButton.AccessibleDescription = null;
            this.FinishButton.AccessibleName = null;
            resources.ApplyResources(this.FinishButton, "FinishButton");
            this.FinishButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.FinishButton.BackgroundImage = null;
            this.FinishButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.FinishButton.Font = null;
            this.FinishButton.Name = "FinishButton";
            this.FinishButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.FinishButton.Click += new System.EventHandler(this.FinishButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CancelButton.Font = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // PhotoIDCaptureButton
            // 
            this.PhotoIDCaptureButton.AccessibleDescription = null;
            this.PhotoIDCaptureButton.AccessibleName = null;
            resources.ApplyResources(this.PhotoIDCaptureButton, "PhotoIDCaptureButton");
            this.PhotoIDCaptureButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.PhotoIDCaptureButton.BackgroundImage = null;
            this.PhotoIDCaptureButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PhotoIDCaptureButton.Font = null;
            this.PhotoIDCaptureButton.Name = "PhotoIDCaptureButton";
            this.PhotoIDCaptureButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PhotoIDCaptureButton.Click += new System.EventHandler(this.PhotoIDCaptureButton_Click);
            // 
            // PhotoIDBrowseButton
            // 
            this.PhotoIDBrowseButton.AccessibleDescription = null;
            this.PhotoIDBrowseButton.AccessibleName = null;
            resources.ApplyResources(this.PhotoIDBrowseButton, "PhotoIDBrowseButton");
            this.PhotoIDBrowseButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.PhotoIDBrowseButton.BackgroundImage = null;
            this.PhotoIDBrowseButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PhotoIDBrowseButton.Font = null;
            this.PhotoIDBrowseButton.Name = "PhotoIDBrowseButton";
            this.PhotoIDBrowseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PhotoIDBrowseButton.Click += new System.EventHandler(this.PhotoIDBrowseButton_Click);
            // 
            // PhotoIDStartButton
            // 
            this.PhotoIDStartButton.AccessibleDescription = null;
            this.PhotoIDStartButton.AccessibleName = null;
            resources.ApplyResources(this.PhotoIDStartButton, "PhotoIDStartButton");
            this.PhotoIDStartButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.PhotoIDStartButton.BackgroundImage = null;
            this.PhotoIDStartButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PhotoIDStartButton.Font = null;
            this.PhotoIDStartButton.Name = "PhotoIDStartButton";
            this.PhotoIDStartButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PhotoIDStartButton.Click += new System.EventHandler(this.PhotoIDStartButton_Click);
            // 
            // PictureStartButton
            // 
            this.PictureStartButton.AccessibleDescription = null;
            this.PictureStartButton.AccessibleName = null;
            resources.ApplyResources(this.PictureStartButton, "PictureStartButton");
            this.PictureStartButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.PictureStartButton.BackgroundImage = null;
            this.PictureStartButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PictureStartButton.Font = null;
            this.PictureStartButton.Name = "PictureStartButton";
            this.PictureStartButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PictureStartButton.Click += new System.EventHandler(this.PictureStartButton_Click);
            // 
            // PictureCaptureButton
            // 
            this.PictureCaptureButton.AccessibleDescription = null;
            this.PictureCaptureButton.AccessibleName = null;
            resources.ApplyResources(this.PictureCaptureButton, "PictureCaptureButton");
            this.PictureCaptureButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.PictureCaptureButton.BackgroundImage = null;
            this.PictureCaptureButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PictureCaptureButton.Font = null;
            this.PictureCaptureButton.Name = "PictureCaptureButton";
            this.PictureCaptureButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PictureCaptureButton.Click += new System.EventHandler(this.PictureCaptureButton_Click);
            // 
            // PictureBrowseButton
            // 
            this.PictureBrowseButton.AccessibleDescription = null;
            this.PictureBrowseButton.AccessibleName = null;
            resources.ApplyResources(this.PictureBrowseButton, "PictureBrowseButton");
            this.PictureBrowseButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
            this.PictureBrowseButton.BackgroundImage = null;
            this.PictureBrowseButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PictureBrowseButton.Font = null;
            this.PictureBrowseButton.Name = "PictureBrowseButton";
            this.PictureBrowseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PictureBrowseButton.Click += new System.EventHandler(this.PictureBrowseButton_Click);
            // 
            // AddressTextBox
            // 
            this.AddressTextBox.AccessibleDescription = null;
            this.AddressTextBox.AccessibleName = null;
            resources.ApplyResources(this.AddressTextBox, "AddressTextBox");
            this.AddressTextBox.BackgroundImage = null;
            this.AddressTextBox.Name = "AddressTextBox";
            this.AddressTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.AddressTextBox.GotFocus += new System.EventHandler(this.MultiLineTextBox_GotFocus);
            this.AddressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.AddressTextBox.LostFocus += new System.EventHandler(this.MultiLineTextBox_LostFocus);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // femaleRadioButton
            // 
            this.femaleRadioButton.AccessibleDescription = null;
            this.femaleRadioButton.AccessibleName = null;
            resources.ApplyResources(this.femaleRadioButton, "femaleRadioButton");
            this.femaleRadioButton.BackgroundImage = null;
            this.femaleRadioButton.Font = null;
            this.femaleRadioButton.Name = "femaleRadioButton";
            this.femaleRadioButton.TabStop = true;
            this.femaleRadioButton.UseVisualStyleBackColor = true;
            this.femaleRadioButton.CheckedChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // maleRadioButton
            // 
            this.maleRadioButton.AccessibleDescription = null;
            this.maleRadioButton.AccessibleName = null;
            resources.ApplyResources(this.maleRadioButton, "maleRadioButton");
            this.maleRadioButton.BackgroundImage = null;
            this.maleRadioButton.Font = null;
            this.maleRadioButton.Name = "maleRadioButton";
            this.maleRadioButton.TabStop = true;
            this.maleRadioButton.UseVisualStyleBackColor = true;
            // 
            // AllFieldsMandatoryLabel
            // 
            this.AllFieldsMandatoryLabel.AccessibleDescription = null;
            this.AllFieldsMandatoryLabel.AccessibleName = null;
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            // 
            // IDCardTextBox
            // 
            this.IDCardTextBox.AccessibleDescription = null;
            this.IDCardTextBox.AccessibleName = null;
            resources.ApplyResources(this.IDCardTextBox, "IDCardTextBox");
            this.IDCardTextBox.BackgroundImage = null;
            this.IDCardTextBox.Name = "IDCardTextBox";
            this.IDCardTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // IDCardTypeLabel
            // 
            this.IDCardTypeLabel.AccessibleDescription = null;
            this.IDCardTypeLabel.AccessibleName = null;
            resources.ApplyResources(this.IDCardTypeLabel, "IDCardTypeLabel");
            this.IDCardTypeLabel.Name = "IDCardTypeLabel";
            // 
            // IDCardTypeDropDownList
            // 
            this.IDCardTypeDropDownList.AccessibleDescription = null;
            this.IDCardTypeDropDownList.AccessibleName = null;
            resources.ApplyResources(this.IDCardTypeDropDownList, "IDCardTypeDropDownList");
            this.IDCardTypeDropDownList.BackgroundImage = null;
            this.IDCardTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IDCardTypeDropDownList.Font = null;
            this.IDCardTypeDropDownList.FormattingEnabled = true;
            this.IDCardTypeDropDownList.Name = "IDCardTypeDropDownList";
            this.IDCardTypeDropDownList.SelectedIndexChanged += new System.EventHandler(this.IDCardTypeDropDownList_SelectedIndexChanged);
            // 
            // IDCardNoLabel
            // 
            this.IDCardNoLabel.AccessibleDescription = null;
            this.IDCardNoLabel.AccessibleName = null;
            resources.ApplyResources(this.IDCardNoLabel, "IDCardNoLabel");
            this.IDCardNoLabel.Name = "IDCardNoLabel";
            // 
            // labelBlockCustomer
            // 
            this.labelBlockCustomer.AccessibleDescription = null;
            this.labelBlockCustomer.AccessibleName = null;
            resources.ApplyResources(this.labelBlockCustomer, "labelBlockCustomer");
            this.labelBlockCustomer.Name = "labelBlockCustomer";
            // 
            // checkboxBlockCustomer
            // 
            this.checkboxBlockCustomer.AccessibleDescription = null;
            this.checkboxBlockCustomer.AccessibleName = null;
            resources.ApplyResources(this.checkboxBlockCustomer, "checkboxBlockCustomer");
            this.checkboxBlockCustomer.BackgroundImage = null;
            this.checkboxBlockCustomer.Font = null;
            this.checkboxBlockCustomer.Name = "checkboxBlockCustomer";
            this.checkboxBlockCustomer.UseVisualStyleBackColor = true;
            this.checkboxBlockCustomer.CheckedChanged += new System.EventHandler(this.checkboxBlockCustomer_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.FT_AutomaticCustomerLoginText);
            this.groupBox1.Controls.Add(this.TerminalNameLabel);
            this.groupBox1.Controls.Add(this.TerminalDropdownList);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FT_AutomaticCustomerLoginText
            // 
            this.FT_AutomaticCustomerLoginText.AccessibleDescription = null;
            this.FT_AutomaticCustomerLoginText.AccessibleName = null;
            resources.ApplyResources(this.FT_AutomaticCustomerLoginText, "FT_AutomaticCustomerLoginText");
            this.FT_AutomaticCustomerLoginText.Name = "FT_AutomaticCustomerLoginText";
            // 
            // TerminalNameLabel
            // 
            this.TerminalNameLabel.AccessibleDescription = null;
            this.TerminalNameLabel.AccessibleName = null;
            resources.ApplyResources(this.TerminalNameLabel, "TerminalNameLabel");
            this.TerminalNameLabel.Name = "TerminalNameLabel";
            // 
            // TerminalDropdownList
            // 
            this.TerminalDropdownList.AccessibleDescription = null;
            this.TerminalDropdownList.AccessibleName = null;
            resources.ApplyResources(this.TerminalDropdownList, "TerminalDropdownList");
            this.TerminalDropdownList.BackgroundImage = null;
            this.TerminalDropdownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TerminalDropdownList.Font = null;
            this.TerminalDropdownList.FormattingEnabled = true;
            this.TerminalDropdownList.Name = "TerminalDropdownList";
            // 
            // SearchAddEditCustomer
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkboxBlockCustomer);
            this.Controls.Add(this.labelBlockCustomer);
            this.Controls.Add(this.IDCardNoLabel);
            this.Controls.Add(this.IDCardTypeDropDownList);
            this.Controls.Add(this.IDCardTextBox);
            this.Controls.Add(this.IDCardTypeLabel);
            this.Controls.Add(this.AllFieldsMandatoryLabel);
            this.Controls.Add(this.maleRadioButton);
            this.Controls.Add(this.femaleRadioButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AddressTextBox);
            this.Controls.Add(this.PictureStartButton);
            this.Controls.Add(this.PictureCaptureButton);
            this.Controls.Add(this.PictureBrowseButton);
            this.Controls.Add(this.PhotoIDStartButton);
            this.Controls.Add(this.PhotoIDCaptureButton);
            this.Controls.Add(this.PhotoIDBrowseButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.FinishButton);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.OtherInfoTextBox);
            this.Controls.Add(this.OtherInfoLabel);
            this.Controls.Add(this.LoginIDLabel);
            this.Controls.Add(this.LoginIDTextBox);
            this.Controls.Add(this.NameRequiredLabel);
            this.Controls.Add(this.PhotoIDPictureBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.WebcamPictureBox);
            this.Controls.Add(this.MobileTextBox);
            this.Controls.Add(this.MobileLabel);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.AddressLabel);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "SearchAddEditCustomer";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddCustomer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PhotoIDPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebcamPictureBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Initialize and Populate Controls

        /// <summary>
        /// Fills the controls from the stored record for CustomerID. Load calls it after
        /// fillTerminalList and LoadDevices, so that setting the ID-type text and terminal
        /// SelectedIndex 0 finds items already bound. The loaded entity is kept in
        /// tempCustomerObject for the save code.
        /// </summary>
        private void PopulateControls()
        {
            GaldaRio.CProcessingStatus processingStatus;
            CCMEntities.CustomerEntity customerObject = new CCMEntities.CustomerEntity();
            // Success decides whether the fields are filled; the photo lines at the end run either
            // way.
            processingStatus = CustomerBO.selectEntity(CustomerID, customerObject);
            if (processingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
            {
                tempCustomerObject = customerObject;

                NameTextBox.Text = customerObject.CustomerName;
                // The name cannot be changed once the customer exists.
                NameTextBox.ReadOnly = true;
                if (customerObject.Gender == "M")
                {
                    maleRadioButton.Checked = true;
                }
                else if (customerObject.Gender == "F")
                {
                    femaleRadioButton.Checked = true;
                }

                MobileTextBox.Text = customerObject.MobileNo;
                // Stored text is turned back into multi-line form for display; the save code
                // stores the trimmed box text.
                AddressTextBox.Text = StringUtils.StringToMultiLineString(customerObject.Address1);
                lastEnteredCustomerName = customerObject.CustomerName;
                IDCardTextBox.Text = customerObject.IDCardNo;
                OtherInfoTextBox.Text = StringUtils.StringToMultiLineString(customerObject.OtherInformation);
                IDCardTypeDropDownList.Text = customerObject.IDCardType;

                // A blocked customer gets the terminal list reset to the placeholder at index 0
                // and disabled. Checking the box also raises checkboxBlockCustomer_CheckedChanged,
                // but without focus, so isCheckedChanged stays false.
                if (customerObject.IsBlockCustomer)
                {
                    checkboxBlockCustomer.Checked = true;
                    if (TerminalDropdownList.Items.Count > 0)
                    {
                        TerminalDropdownList.SelectedIndex = 0;
                    }
                    TerminalDropdownList.Enabled = false;
                }
                else
                {
                    checkboxBlockCustomer.Checked = false;
                }

                CCMEntities.CustomerLoginEntity CustomerLoginObject = new CCMEntities.CustomerLoginEntity();
                // Example: CustomerID 57 gives the condition CustomerId=57.
                string condition = string.Format("{0}={1}", "CustomerId", this.CustomerID);

                processingStatus = CCMBusiness.CustomerLoginBO.selectEntity(condition, CustomerLoginObject);

                if (processingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {
                    // A registered customer with no login id yet may type one; otherwise the
                    // stored login id is shown read-only. If no login row is found, the box keeps
                    // its designer state.
                    if (customerObject.CustomerTypeStatus && CustomerLoginObject.LoginId == string.Empty)
                    {
                        LoginIDTextBox.ReadOnly = false;
                    }
                    else
                    {
                        LoginIDTextBox.ReadOnly = true;
                        LoginIDTextBox.Text = CustomerLoginObject.LoginId;
                    }
                }
            }

            // ShowPhoto decrypts only paths containing .jpg, so a record with no photo name shows
            // the no-image picture and sets the default flag.
            ShowPhoto(WebcamPictureBox, photoPath + customerObject.PhotoURL, ref defaultImageInWebCamPictureBox);
            ShowPhoto(PhotoIDPictureBox, photoPath + customerObject.IDCardPhotoURL, ref defaultImageInPhotoIDPictureBox);
            // The stored file paths stand in as browsed paths, so the save code treats the
            // existing photos as present files.
            browsedPicturePath = photoPath + customerObject.PhotoURL;
            browsedScannerPath = photoPath + customerObject.IDCardPhotoURL;
            // Filling the boxes raised TextChanged; clearing the flag here means only later user
            // edits count as changes.
            isTextChanged = false;
        }

        #endregion Initialize and Populate Controls

        #region Properties

        /// <summary>
        /// varaible
        /// </summary>
        public int CustomerID
        {
            // Read by Load: int.MinValue opens the dialog in add mode, and any other value loads
            // that record. The save code writes the new id back after an insert.
            get { return customerID; }
            set { customerID = value; }
        }


        /// <summary>
        /// varaible
        /// </summary>
        public bool CopyLocal
        {
            get { return copyLocal; }
            set { copyLocal = value; }
        }

        /// <summary>
        /// varaible
        /// </summary>
        public bool FromOnlineSearch
        {
            get { return fromOnlineSearch; }
            set { fromOnlineSearch = value; }
        }



        public CustomerBO.CustomerType CustomerType
        {
            // Cast to int for CustomerTypeId on new and type-3 records, and compared with
            // TEMPORARY for first-time-update and terminal rules.
            get { return customerType; }
            set { customerType = value; }
        }

        public bool isAllPhotoUpdate
        {
            // Set to true by SaveDataToLocalDB after a user-supplied photo was saved; nothing in
            // the dialog clears it.
            get { return updateAllPhoto; }
            set { updateAllPhoto = value; }
        }

        public bool CloseSessionEdit
        {
            get { return closeSessionEdit; }
            set { closeSessionEdit = value; }
        }

        public string TerminalName
        {
            // Applied to the terminal list by Load after the list is filled, selecting the
            // terminal of that name.
            get { return terminalName; }
            set { terminalName = value; }
        }

        public string VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }

        public bool CustomerTypeStatus
        {
            // ORed with the xiRegisterUser argument in SaveDataToLocalDB to decide whether the
            // customer is registered.
            get { return customertypestatus; }
            set { customertypestatus = value; }
        }

        public bool IsVerified
        {
            // When true, SaveDataToLocalDB stores the given password and clears FirstTimeUpdate.
            get { return isVerified; }
            set { isVerified = value; }
        }

        #endregion Properties

        /// <summary>
        /// Checks the form in a fixed order and returns true on the first failure, after showing a
        /// message and, for most checks, focusing the field; false means every check passed. The
        /// order is: name, login email format, duplicate email, address characters, mobile number,
        /// ID card type and number pairing, ID card and other-info characters, and whether the
        /// chosen terminal is still active.
        /// </summary>
        private bool DoValidation()
        {
            bool error = false;

            if (NameTextBox.Text.Trim().Length == 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerName"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                NameTextBox.Focus();
                return true;
            }
            else
            {
                // ValidateCustomerName shows its own message, so its true result is returned as it
                // is.
                error = ValidateCustomerName(NameTextBox.Text.Trim());
                if (error)
                    return error;
            }


            // The email format is checked only when the login box is editable and not empty; an
            // empty login passes.
            if (LoginIDTextBox.Text.Trim().Length > 0 && LoginIDTextBox.Enabled && !LoginIDTextBox.ReadOnly)
            {
                if (!ValidateEmail(LoginIDTextBox.Text.Trim()))
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("RegistrationEmailValidation"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LoginIDTextBox.Focus();
                    return true;
                }
            }
            // When the login text differs from the email of the loaded record, any active customer
            // already holding that email blocks the save.
            if (!LoginIDTextBox.ReadOnly)
            {
                if (tempCustomerObject != null)
                {
                    if (StringUtils.objectToString(tempCustomerObject.Email) != StringUtils.objectToString(LoginIDTextBox.Text))
                    {
                        string condition = string.Format("{0}={1} AND {2} = True", "Email", CDBUtils.convertTextToDBString(LoginIDTextBox.Text.Trim()), "Active");
                        int result = CustomerBO.getCount(condition);
                        if (result > 0)
                        {
                            ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_AlreadyExistisEmail"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return true;
                        }
                    }
                }
            }
            if (AddressTextBox.Text.Trim() != string.Empty)
            {
                if (!isCharacterAllowed(AddressTextBox.Text.Trim()))
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerAddress"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    AddressTextBox.Focus();
                    return true;
                }

            }
            if (MobileTextBox.Text.Trim() != string.Empty)
            {
                // Indian numbers must parse as a non-negative long, have at least 10 characters
                // and start with 0, 9, 8 or 7. For example, 9876543210 passes, 12345 fails on
                // length and 5876543210 fails on its first digit. GetCountryName sets MaxLength to
                // 11 in this mode.
                if (ApplicationSettingBO.isIndia)
                {
                    long mobileNo = StringUtils.StringToLong(MobileTextBox.Text.Trim());
                    // long.MinValue is the value treated as not parsable.
                    if (mobileNo == long.MinValue)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerContactNoNumericOnly"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        MobileTextBox.Focus();
                        return true;
                    }
                    if (mobileNo < 0)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerPhoneLength"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        MobileTextBox.Focus();
                        return true;
                    }

                    if (MobileTextBox.Text.Trim().Length < 10)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerPhoneLength"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        MobileTextBox.Focus();
                        return true;
                    }
                    if (!MobileTextBox.Text.Trim().StartsWith("0") && !MobileTextBox.Text.Trim().StartsWith("9") && !MobileTextBox.Text.Trim().StartsWith("8") && !MobileTextBox.Text.Trim().StartsWith("7"))
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerStartingContactNo"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        MobileTextBox.Focus();
                        return true;
                    }
                }
                else
                {
                    // Other countries use isValidInternationalContactNumber, and this message uses
                    // the form title as its caption.
                    if (!isValidInternationalContactNumber(MobileTextBox.Text.Trim()))
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerContactNumber"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        MobileTextBox.Focus();
                        return true;
                    }
                }
            }

            // Index 0 is taken as no type chosen: a chosen type needs a number, and a typed number
            // needs a type.
            if (IDCardTypeDropDownList.SelectedIndex > 0 && IDCardTextBox.Text.Trim().Length == 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditIdCardNumber"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                IDCardTextBox.Focus();
                return true;
            }

            if (IDCardTypeDropDownList.SelectedIndex == 0 && IDCardTextBox.Text.Trim().Length > 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditIdCardType"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                IDCardTypeDropDownList.Focus();
                return true;
            }
            if (IDCardTextBox.Text.Trim() != string.Empty)
            {
                if (!isCharacterAllowed(IDCardTextBox.Text.Trim()))
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerIDCardType"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    IDCardTextBox.Focus();
                    return true;
                }

            }
            if (OtherInfoTextBox.Text.Trim() != string.Empty)
            {
                if (!isCharacterAllowed(OtherInfoTextBox.Text.Trim()))
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerOtherInfo"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    OtherInfoTextBox.Focus();
                    return true;
                }

            }
            // The list on screen may be older than the terminal table, so the chosen name is
            // counted in a freshly fetched active list; for example, T1 gives the filter
            // TerminalName='T1'. If the name is gone, the list is refilled and the save stops.
            if (TerminalDropdownList.SelectedIndex > 0)
            {
                DataTable terminalsTable = ViewTerminals.GetTerminalList(CCMBusiness.TerminalBO.TerminalStatus.Active);

                if (terminalsTable != null)
                {
                    string condition = string.Format("{0}='{1}'", "TerminalName", TerminalDropdownList.Text);
                    int resultrows = StringUtils.ObjectToInteger(terminalsTable.Compute("Count(tTerminalId)", condition));
                    if (resultrows == 0)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CustomerLoginTerminalNotIdle"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.fillTerminalList();
                        return true;
                    }
                }
            }
            // error is still false here, because every failing check returned early.
            return error;
        }

        /// <summary>
        /// Requires at least 3 characters, only letters, digits, space, dot, hyphen and underscore,
        /// and no leading dot, underscore, hyphen or apostrophe. For example, ab fails on length
        /// and A&amp;B fails the character check. Returns true on failure after showing a message.
        /// </summary>
        private bool ValidateCustomerName(string xiName)
        {
            bool error = false;
            if (xiName.Length < 3)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CustomerNameMinLength"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                NameTextBox.Focus();
                error = true;
            }
            if (error)
            {
                return error;
            }

            // Stops at the first disallowed character, so only one message is shown.
            char[] name = xiName.ToCharArray();
            for (int i = 0; i < name.Length; i++)
            {
                if (Char.IsLetterOrDigit(name[i]) || (name[i]) == ' ' || (name[i]) == '.' || (name[i]) == '-' || (name[i]) == '_')
                {
                    error = false;
                }
                else
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddEditCustomerNameValidation"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    NameTextBox.Focus();
                    error = true;
                    break;
                }
            }
            if (error)
            {
                return error;
            }

            // This test reads NameTextBox again rather than xiName; from DoValidation both hold
            // the same trimmed text.
            if (NameTextBox.Text.Trim().StartsWith(".") || NameTextBox.Text.Trim().StartsWith("_") || NameTextBox.Text.Trim().StartsWith("-") || NameTextBox.Text.Trim().StartsWith("'"))
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("NameCanNotStartWithSpecialChar"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                error = true;
            }
            return error;
        }

        /// <summary>
        /// Decrypts a stored photo file and shows it in the box, shrunk to at most the box size.
        /// Paths that do not contain .jpg, in any letter case, show the built-in no-image picture
        /// instead. The ref flag tells the save code which of the two is showing.
        /// </summary>
        private void ShowPhoto(PictureBox xiPicBox, string xiPath, ref bool xiShowDefaultImage)
        {
            Stream inStream = null;
            try
            {
                xiPath = xiPath.Trim();
                if (xiPicBox != null && xiPath.ToLower().Contains(".jpg"))
                {
                    inStream = Crypto.DecryptFile(xiPath);
                    Image i = new Bitmap(inStream);

                    // Each dimension is capped separately, so the aspect ratio is not kept. A
                    // 640x480 image in a 200x200 box becomes 200x200, and a 100x80 image stays
                    // 100x80.
                    int targetHeight = (xiPicBox.Height < i.Height) ? xiPicBox.Height : i.Height;
                    int targetWidth = (xiPicBox.Width < i.Width) ? xiPicBox.Width : i.Width;
                    i = i.GetThumbnailImage(targetWidth, targetHeight, null, new IntPtr());
                    xiPicBox.Image = i;

                    xiShowDefaultImage = false;
                }
                else
                {
                    xiShowDefaultImage = true;
                    xiPicBox.Image = CCMUI.Properties.Resources.WebCamNoImage;
                }
            }
            catch (Exception e)
            {
                // A decrypt or decode failure is logged and leaves the box and the flag as they
                // were.
                EWSBO.RealTimeSaveErrorAsync(e.Message, "ShowPhoto()", "SearchAddEditCustomer.cs");
            }
            finally
            {
                // Closing the stream is tried on every path, and a failure while closing is
                // swallowed.
                try
                {
                    if (inStream != null)
                    {
                        inStream.Close();
                    }
                }
                catch
                {
                    inStream = null;
                }
            }
        }

        /// <summary>
        /// Writes the picture box image as an encrypted file named xiPath under photoPath. The
        /// image is first saved as a JPEG to a randomly named temp file in the startup folder. Any
        /// existing target is deleted, Crypto.EncryptFile writes the target from the temp file, and
        /// the temp file is removed. Returns true only when the image was written and no later step
        /// threw. A null xiPath throws at Trim and returns false without touching any file.
        /// </summary>
        private bool SavePhoto(PictureBox xiPicBox, string xiPath, string xiBrowsedPath, bool xiPhotoCaptured)
        {
            bool success = false;
            try
            {
                xiPath = xiPath.Trim();
                if (xiPicBox != null)
                {
                    string imgPath = new Random().Next().ToString() + ".jpg";
                    imgPath = Path.Combine(Application.StartupPath, imgPath);

                    // The image is saved only for a capture or for a browsed or loaded file;
                    // otherwise success stays false.
                    if (xiPhotoCaptured || xiBrowsedPath.Length > 0)
                    {
                        xiPicBox.Image.Save(imgPath, ImageFormat.Jpeg);
                        success = true;
                    }

                    string path = Path.Combine(photoPath, xiPath);
                    if (File.Exists(path))
                    {
                        // Attributes are reset first so that a read-only file can still be
                        // deleted.
                        File.SetAttributes(path, FileAttributes.Normal);
                        File.Delete(path);
                    }
                    Crypto.EncryptFile(imgPath, path);

                    File.Delete(imgPath);
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// It keeps picture on picture box and property is fixed.
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        private static System.Drawing.Image FixedSize(System.Drawing.Image imgPhoto, int Width, int Height)
        {
            // Scales the image by the smaller of the two ratios so it fits inside Width x Height
            // with its aspect ratio kept, and centres it on a canvas cleared to the form
            // background. Example: 100x400 into 100x120 gives ratios 1.0 and 0.3, so the scale is
            // 0.3 and the image is drawn at 30x120 with destX 35.
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;

            float ImageRatio = 0;
            float widthRatio = 0;
            float heightRatio = 0;
            Graphics grPhoto = null;
            Bitmap bmPhoto = null;

            try
            {
                widthRatio = (float)Width / (float)sourceWidth;
                heightRatio = (float)Height / (float)sourceHeight;

                if (heightRatio < widthRatio)
                {
                    ImageRatio = heightRatio;
                    // Height limits the scale, so the spare width is split into left and right
                    // margins.
                    destX = (int)((Width - (sourceWidth * ImageRatio)) / 2);
                }
                else
                {
                    ImageRatio = widthRatio;
                    // Width limits the scale, or both ratios are equal, so the spare height
                    // becomes top and bottom margins. For 640x480 into 320x320, the scale is 0.5
                    // and destY is 40.
                    destY = (int)((Height - (sourceHeight * ImageRatio)) / 2);
                }
                int destWidth = (int)(sourceWidth * ImageRatio);
                int destHeight = (int)(sourceHeight * ImageRatio);

                // The canvas has the requested size, and uncovered margins keep the cleared
                // colour.
                bmPhoto = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
                // A JPEG that holds no resolution reads as 0, which SetResolution refuses.
                if (imgPhoto.HorizontalResolution > 0 && imgPhoto.VerticalResolution > 0)
                    bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
                grPhoto = Graphics.FromImage(bmPhoto);
                grPhoto.Clear(ColorManager.FormBackColor());
                grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                grPhoto.DrawImage(imgPhoto,
                    new Rectangle(destX, destY, destWidth, destHeight),
                    new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                    GraphicsUnit.Pixel);
            }
            catch (Exception e)
            {
                // Errors are logged, and the method then returns whatever bitmap had been created,
                // or null if the failure came before it.
                EWSBO.SaveError(e.Message, "FixedSize()", "SearchAddEditCustomer.cs");
            }
            finally
            {
                // The Graphics object is disposed, and the bitmap is handed to the caller.
                if (grPhoto != null)
                {
                    grPhoto.Dispose();
                }
            }
            return bmPhoto;
        }

        /// <summary>
        /// Returns true when the temp session table has any row for this customer, which
        /// FinishButton_Click treats as an open session that prevents blocking. A null table or any
        /// exception returns false.
        /// </summary>
        private bool CheckUserSessionBeforeBlock(int xiCustomerId)
        {
            try
            {
                DataTable DataTableObject;
                string condition = string.Format("{0}={1}", "CustomerId", xiCustomerId);

                CCMBusiness.TempSessionBO.selectEntities(condition, out DataTableObject);
                if (DataTableObject != null)
                {
                    if (DataTableObject.Rows.Count == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string message = e.Message;
                return false;
            }

        }

        /// <summary>
        /// Binds the terminal list to the active terminals with a placeholder row at index 0.
        /// SelectedIndex 0 therefore means no terminal, and every index above 0 is a real terminal.
        /// DoValidation calls this method again to refresh the list.
        /// </summary>
        private void fillTerminalList()
        {
            DataTable terminalsTable = ViewTerminals.GetTerminalList(CCMBusiness.TerminalBO.TerminalStatus.Active);
            terminalsTable.Columns.Add(Column_Idle, typeof(Boolean));
            if (terminalsTable != null && terminalsTable.Rows.Count > 0)
            {
                foreach (DataRow tableRow in terminalsTable.Rows)
                {
                    // Every fetched terminal is marked idle; the list is not filtered on this
                    // column here.
                    tableRow[Column_Idle] = true;

                }
            }
            DataRow rowSelectTerminal = terminalsTable.NewRow();
            // The placeholder display text goes into column index 1; its other columns, including
            // tTerminalId, stay empty.
            rowSelectTerminal[1] = ApplicationSettings.GetResourceString("SelectDropDown");
            terminalsTable.Rows.InsertAt(rowSelectTerminal, 0);
            TerminalDropdownList.DataSource = terminalsTable;
            TerminalDropdownList.DisplayMember = "TerminalName";
            TerminalDropdownList.ValueMember = "tTerminalId";
        }

        /// <summary>
        /// Sets the mobile box length limit: 11 characters when isIndia is true, 20 otherwise. Any
        /// exception is ignored.
        /// </summary>
        private void GetCountryName()
        {
            try
            {
                if (CCMBusiness.ApplicationSettingBO.isIndia == false)
                {
                    MobileTextBox.MaxLength = 20;
                } 
                else
                {
                    MobileTextBox.MaxLength = 11;
                }

            }
            catch { }
        }

        /// <summary>
        /// Fills the form from a customer entity supplied by the caller, for a customer with a live
        /// id. Finish and Cancel are disabled, so the host drives saving through SaveDataToLocalDB.
        /// Both photos are downloaded from the entity URLs into onlinePhotoPath, named by the live
        /// id; for example, live id 42 gives 42.jpg and 42_1.jpg. They are then shown and recorded
        /// as browsed paths.
        /// </summary>
        public void PopulateControls(CCMEntities.CustomerEntity xiCustomerObject, string xiLoginId, int xiLiveCustomerID)
        {
            addMode = false;
            //Remove the Accelerator key'&' from the controls.
            FinishButton.Text = FinishButton.Text.Replace("&", "");
            CancelButton.Text = CancelButton.Text.Replace("&", "");
            // The host does the saving, so the dialog's own buttons are turned off.
            FinishButton.Enabled = false;
            CancelButton.Enabled = false;

            NameTextBox.Text = xiCustomerObject.CustomerName.Trim();
            NameTextBox.ReadOnly = true;
            AddressTextBox.Text = StringUtils.StringToMultiLineString(xiCustomerObject.Address1.Trim());
            lastEnteredCustomerName = xiCustomerObject.CustomerName.Trim();

            if (xiCustomerObject.Gender == "M")
            {
                maleRadioButton.Checked = true;
            }
            else if (xiCustomerObject.Gender == "F")
            {
                femaleRadioButton.Checked = true;
            }

            MobileTextBox.Text = xiCustomerObject.MobileNo.Trim();
            IDCardTextBox.Text = xiCustomerObject.IDCardNo;
            OtherInfoTextBox.Text = StringUtils.StringToMultiLineString(xiCustomerObject.OtherInformation.Trim());
            IDCardTypeDropDownList.Text = xiCustomerObject.IDCardType;
            LoginIDTextBox.Text = xiLoginId.Trim();
            // An existing login id cannot be changed; an empty one stays editable.
            if (!string.IsNullOrEmpty(xiLoginId))
            {
                LoginIDTextBox.ReadOnly = true;
            }

            try
            {
                if (!Directory.Exists(onlinePhotoPath))
                {
                    Directory.CreateDirectory(onlinePhotoPath);
                }

                // Both boxes are cleared first, so a failed download ends with the no-image
                // picture set by its catch rather than an older image.
                WebcamPictureBox.Image = null;
                PhotoIDPictureBox.Image = null;
                WebClient wc = new WebClient();
                // Each download has its own try, so a failed photo download does not stop the
                // ID-card download.
                try
                {
                    wc.DownloadFile(xiCustomerObject.PhotoURL, onlinePhotoPath
                        + StringUtils.IntegerToString(xiLiveCustomerID).Trim() + ".jpg");
                    ShowPhoto(WebcamPictureBox, onlinePhotoPath
                        + StringUtils.IntegerToString(xiLiveCustomerID).Trim() + ".jpg", ref defaultImageInWebCamPictureBox);
                    // A downloaded file counts as browsed, which lets SaveDataToLocalDB copy it
                    // into the local photo store.
                    browsedPicturePath = onlinePhotoPath
                        + StringUtils.IntegerToString(xiLiveCustomerID).Trim() + ".jpg";
                }
                catch
                {
                    WebcamPictureBox.Image = CCMUI.Properties.Resources.WebCamNoImage;
                }
                try
                {
                    wc.DownloadFile(xiCustomerObject.IDCardPhotoURL, onlinePhotoPath
                        + StringUtils.IntegerToString(xiLiveCustomerID).Trim() + "_1.jpg");
                    ShowPhoto(PhotoIDPictureBox, onlinePhotoPath
                        + StringUtils.IntegerToString(xiLiveCustomerID).Trim() + "_1.jpg", ref defaultImageInPhotoIDPictureBox);
                    browsedScannerPath = onlinePhotoPath
                        + StringUtils.IntegerToString(xiLiveCustomerID).Trim() + "_1.jpg";
                }
                catch
                {
                    PhotoIDPictureBox.Image = CCMUI.Properties.Resources.WebCamNoImage;
                }
            }
            catch { }
        }


        /// <summary>
        /// Saves the form into the local database for a customer with a live id and returns false
        /// on success and true on failure, following DoValidation. It looks for a local login by
        /// login id or live id. An active match asks whether to update that customer, an inactive
        /// one is reused and reactivated, and no match inserts a new customer. Answering No returns
        /// false with xiCustomerExistsDoNotSave set, so callers must read that flag to tell this
        /// case from success.
        /// </summary>
        public bool SaveDataToLocalDB(int xiLiveCustomerID, string xiPwd, string xiQuestion, string xiAnswer, string xiEmail, string xiGender, bool xiIsEMailSend, bool xiRegisterUser, out bool xiCustomerExistsDoNotSave)
        {
            bool returnvalue = DoValidation();
            bool active = false;
            xiCustomerExistsDoNotSave = false;
            if (!returnvalue)
            {
                CCMEntities.CustomerEntity customerObj = new CCMEntities.CustomerEntity();
                CCMEntities.CustomerLoginEntity LoginObj = new CCMEntities.CustomerLoginEntity();
                // Example: live id 42 gives UserId = <login> OR (LiveCustomerID = 42 AND
                // LiveCustomerID > 0). With live id 0 the second part never matches, so only the
                // login id can find a row.
                string conditionLogin = string.Format("{0} = {1} OR ({2} = {3} AND {2} > 0 )", "UserId",
                    CDBUtils.convertTextToDBString(LoginIDTextBox.Text.Trim()), "LiveCustomerID",
                    CDBUtils.convertIntegerToDBString(xiLiveCustomerID));
                CCMBusiness.CustomerLoginBO.selectEntity(conditionLogin, LoginObj);
                // int.MinValue in CustomerLoginId means no row was found.
                if (LoginObj.CustomerLoginId != int.MinValue)
                {
                    addMode = false;
                    if (LoginObj.Active)
                    {
                        DialogResult result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CustomerExistsLocally"),
                            ApplicationSettings.GetResourceString("SearchCustomerOnline"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                        if (result == DialogResult.Yes)
                        {
                            string conditionCustomer = string.Format("{0} = {1}", "CustomerId", LoginObj.CustomerId);
                            conditionCustomer = conditionCustomer + " AND " + string.Format("{0} = {1}", "Active", true);
                            // Yes loads the existing active customer, so fields not taken from the
                            // form keep their stored values.
                            CCMBusiness.CustomerBO.selectEntity(conditionCustomer, customerObj);
                        }
                        else
                        {
                            returnvalue = false;
                            xiCustomerExistsDoNotSave = true;
                            return returnvalue;
                        }
                    }
                    else
                    {
                        // The flag marks an inactive existing login: its customer id is reused
                        // below, and the login gets a new SubmitDt.
                        active = true; // written to identify in-active user
                    }

                }
                else
                {
                    addMode = true;
                }
                // Snapshot of the mode chosen above, used for the rest of the save.
                bool addMode1 = addMode;
                GaldaRio.CProcessingStatus processStatus = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);

                if (active)
                {
                    customerObj.CustomerId = LoginObj.CustomerId;
                }

                customerObj.CustomerName = NameTextBox.Text.Trim();
                customerObj.Address1 = AddressTextBox.Text.Trim();
                customerObj.Active = true;
                // The customer counts as registered when either the dialog property or the caller
                // says so. This decides the login GUID, the live id and how the photos are named.
                customerObj.CustomerTypeStatus = CustomerTypeStatus || xiRegisterUser;
                LoginObj.IsEmailSend = xiIsEMailSend;
                customerObj.MobileNo = MobileTextBox.Text;
                if (maleRadioButton.Checked)
                {
                    customerObj.Gender = "M";
                }
                else if (femaleRadioButton.Checked)
                {
                    customerObj.Gender = "F";
                }

                // No selection, or the placeholder text, stores a null ID type.
                if (IDCardTypeDropDownList.SelectedIndex != -1 && IDCardTypeDropDownList.Text != ApplicationSettings.GetResourceString("SelectDropDown").ToString())
                {
                    customerObj.IDCardType = IDCardTypeDropDownList.Text;
                }
                else
                {
                    customerObj.IDCardType = null;
                }
                customerObj.IDCardNo = IDCardTextBox.Text.Trim();
                customerObj.OtherInformation = OtherInfoTextBox.Text.Trim();
                customerObj.Email = xiEmail;

                // New records take the dialog's type. Existing ones keep theirs unless it is 3,
                // which is also replaced.
                if (addMode1)
                {
                    customerObj.CustomerTypeId = (int)CustomerType;
                }
                else
                    if (customerObj.CustomerTypeId == 3)
                    {
                        customerObj.CustomerTypeId = (int)CustomerType;
                    }
                customerObj.CustomerStatusId = 1;

                // A GUID is created every time, but it is used only for new registered logins or
                // registered logins that lack one.
                string guid = CCMBusiness.CustomerLoginBO.CreateUserGUID();
                customerObj.IsVerified = IsVerified;
                if (addMode1)
                {
                    processStatus = CustomerBO.insert(customerObj);
                    // The id read back after the insert is kept in CustomerID and put on the login
                    // row below.
                    CustomerID = customerObj.CustomerId;
                }
                else
                {
                    processStatus = CustomerBO.update(customerObj);
                }
                if (processStatus != null && processStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {


                    LoginObj.CustomerId = customerObj.CustomerId;


                    LoginObj.LoginId = LoginIDTextBox.Text.Trim();
                    LoginObj.PwdReset = false;
                    LoginObj.Active = true;
                    LoginObj.SecretQuestion = xiQuestion;
                    LoginObj.SecretAnswer = xiAnswer;

                    if (customerObj.CustomerTypeStatus)
                    {
                        LoginObj.LiveCustomerID = xiLiveCustomerID;
                    }

                    // New logins: a verified customer gets the given password and no first-time
                    // update. Otherwise TEMPORARY customers skip the first-time update and all
                    // others require it.
                    if (addMode1)
                    {
                        if (IsVerified)
                        {
                            LoginObj.Pwd = xiPwd;
                            LoginObj.FirstTimeUpdate = false;
                        }
                        else
                        {
                            if (this.CustomerType == CCMBusiness.CustomerBO.CustomerType.TEMPORARY)
                            {
                                LoginObj.FirstTimeUpdate = false;
                            }
                            else
                            {
                                LoginObj.FirstTimeUpdate = true;
                            }
                        }
                        if (customerObj.CustomerTypeStatus)
                        {
                            LoginObj.UserGUID = guid;
                        }

                        LoginObj.SubmitDt = DateTime.Now;

                        processStatus = CCMBusiness.CustomerLoginBO.insert(LoginObj);
                    }
                    else
                    {
                        // Existing logins change their password only when verified, and get a GUID
                        // only if they have none and are registered.
                        if (IsVerified)
                        {
                            LoginObj.Pwd = xiPwd;
                            LoginObj.FirstTimeUpdate = false;
                        }

                        if (string.IsNullOrEmpty(LoginObj.UserGUID) && customerObj.CustomerTypeStatus)
                        {
                            LoginObj.UserGUID = guid;
                        }
                        if (active)
                        {
                            LoginObj.SubmitDt = DateTime.Now;
                        }

                        LoginObj.UpdateDatetime = DateTime.Now;

                        processStatus = CCMBusiness.CustomerLoginBO.update(LoginObj);
                    }

                    if (processStatus != null && processStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                    {
                        bool p1 = false;
                        // p1 remembers whether the user captured or browsed a picture before this
                        // save, because the flag itself may be changed below.
                        if (pictureCaptureClicked) // checked
                        {
                            p1 = true;
                        }

                        if (!customerObj.CustomerTypeStatus)
                        {
                            // Photos of non-registered customers are named after the login id and
                            // those of registered ones after the GUID; for example, GUID g gives
                            // g.jpg. A box showing the no-image picture gets a null name, which
                            // makes SavePhoto return false without writing.
                            customerObj.PhotoURL = WebcamPictureBox.Image != null && defaultImageInWebCamPictureBox == false ? LoginObj.LoginId + ".jpg" : null;
                        }
                        else
                        {
                            customerObj.PhotoURL = WebcamPictureBox.Image != null && defaultImageInWebCamPictureBox == false ? LoginObj.UserGUID + ".jpg" : null;
                        }
                        // With no browsed or loaded file, the box image is treated as captured, so
                        // SavePhoto writes it.
                        if (browsedPicturePath.Length == 0) //non browsed
                        {
                            pictureCaptureClicked = true;
                        }
                        bool result1 = SavePhoto(WebcamPictureBox, customerObj.PhotoURL
                            , browsedPicturePath, pictureCaptureClicked);

                        // Only the PhotoURL column is updated, by customer id, whether or not the
                        // file was written.
                        string[] fields1 = { "PhotoURL" };
                        StringBuilder strCondition1 = new StringBuilder();
                        strCondition1.Append(string.Format(" {0} = {1} ", "CustomerId", customerObj.CustomerId));
                        CCMBusiness.CustomerBO.update(customerObj, strCondition1.ToString(), fields1);
                        fields1[0] = string.Empty;
                        strCondition1 = null;

                        // p1 ends true only when the user supplied a picture and it was saved.
                        if (p1)
                        {
                            p1 = result1;
                        }

                        bool p2 = false;
                        if (photoIDCaptureClicked) // checked
                        {
                            p2 = true;
                        }
                        if (customerObj.CustomerTypeStatus == false)
                        {
                            customerObj.IDCardPhotoURL = PhotoIDPictureBox.Image != null && defaultImageInPhotoIDPictureBox == false ? LoginObj.LoginId + "_1.jpg" : null;
                        }
                        else
                        {
                            customerObj.IDCardPhotoURL = PhotoIDPictureBox.Image != null && defaultImageInPhotoIDPictureBox == false ? LoginObj.UserGUID + "_1.jpg" : null;
                        }

                        if (browsedScannerPath.Length == 0) //non browsed
                        {
                            photoIDCaptureClicked = true;
                        }
                        bool result2 = SavePhoto(PhotoIDPictureBox, customerObj.IDCardPhotoURL
                        , browsedScannerPath, photoIDCaptureClicked);
                        string[] fields2 = { "IDCardPhotoURL" };
                        StringBuilder strCondition2 = new StringBuilder();
                        strCondition2.Append(string.Format(" {0} = {1} ", "CustomerId", customerObj.CustomerId));
                        CCMBusiness.CustomerBO.update(customerObj, strCondition2.ToString(), fields2);
                        fields2[0] = string.Empty;
                        strCondition2 = null;
                        if (p2)
                        {
                            p2 = result2;
                        }
                        // isAllPhotoUpdate is raised if either user-supplied photo was written; it
                        // is never lowered here.
                        if (p1 || p2)
                        {
                            isAllPhotoUpdate = true;
                        }

                        // false is the success result from here on, even when the terminal message
                        // below is not sent.
                        returnvalue = false;

                        if (TerminalDropdownList.SelectedIndex > 0)
                        {
                            // IsBlockCustomer comes from the loaded record on the Yes path; this
                            // method does not read the form's block check box.
                            if (customerObj.IsBlockCustomer == false)
                            {
                                // The version is looked up in a fresh active list; an unknown name
                                // sends an empty version.
                                string terminalVersion = GetTerminalVersion(TerminalDropdownList.Text);
                                string exceptionCause = string.Empty;

                                bool isSent = CustomerLoginBO.SendAssignTerminalMessageToClient(customerObj.CustomerId
                                                            , customerObj.CustomerName, LoginObj.LoginId
                                                            , customerObj.CustomerTypeId, TerminalDropdownList.Text
                                                            , terminalVersion, out exceptionCause);

                                if (!String.IsNullOrEmpty(exceptionCause))
                                {
                                    ZalrodexConstants.ShowMessageBox(exceptionCause, ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                                if (!isSent)
                                {
                                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CustomerLoginNotSent"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    // Written only after the message was sent.
                                    SystemMatrixBOObject.SystemMatrixWriter("273");
                                }
                            }
                            else
                            {
                                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_BlockUser"), ApplicationSettings.GetResourceString("SearchCustomerOnline"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // A blocked customer cannot be assigned a terminal, so the list
                                // returns to the placeholder.
                                TerminalDropdownList.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        // The login write failed after the customer row was saved; true reports
                        // the failure.
                        returnvalue = true;
                    }
                }
                else
                {
                    returnvalue = true;
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// Compares a downloaded customer with the form and reports two kinds of difference.
        /// xoaddToSync covers name, gender, address, mobile and other info, and xoIdCardtoSync
        /// covers ID card type and number. Null fields on the passed entity are replaced with empty
        /// strings before comparing, so the caller's object is changed. Each comparison trims both
        /// sides.
        /// </summary>
        public void AddCustomerToSync(CCMEntities.CustomerEntity xiDownloadCustomerObject, out bool xoaddToSync,out bool xoIdCardtoSync)
        {
            xoaddToSync = false;
            xoIdCardtoSync = false;
            xiDownloadCustomerObject.CustomerName = (xiDownloadCustomerObject.CustomerName == null)
                                                    ? string.Empty : xiDownloadCustomerObject.CustomerName;
            if (xiDownloadCustomerObject.CustomerName.Trim() != NameTextBox.Text.Trim())
            {
                xoaddToSync = true; //add  customer to systemobjectsync for update
            }

            // The gender from the form is M, F, or empty when neither button is checked.
            string gendercompair3 = string.Empty;

            if (maleRadioButton.Checked)
            {
                gendercompair3 = "M";
            }
            else if (femaleRadioButton.Checked)
            {
                gendercompair3 = "F";
            }
            xiDownloadCustomerObject.Gender = (xiDownloadCustomerObject.Gender == null) ? string.Empty : xiDownloadCustomerObject.Gender;
            if (xiDownloadCustomerObject.Gender.Trim() != gendercompair3)
            {
                xoaddToSync = true; //add  customer to systemobjectsync for update
            }

            xiDownloadCustomerObject.Address1 = (xiDownloadCustomerObject.Address1 == null) ? string.Empty : xiDownloadCustomerObject.Address1;
            // Line breaks of the form CRLF in the box become LF before comparing, so stored A\nB
            // and shown A\r\nB compare equal. An address difference counts only when the user
            // changed some text.
            if (xiDownloadCustomerObject.Address1.Trim() != AddressTextBox.Text.Trim().Replace("\r\n", "\n")
                && isTextChanged)
            {
                xoaddToSync = true; //add  customer to systemobjectsync for update
            }

            xiDownloadCustomerObject.MobileNo = (xiDownloadCustomerObject.MobileNo == null) ? string.Empty : xiDownloadCustomerObject.MobileNo;
            if (xiDownloadCustomerObject.MobileNo.Trim() != MobileTextBox.Text.Trim())
            {
                xoaddToSync = true; //add  customer to systemobjectsync for update
            }

            xiDownloadCustomerObject.IDCardType = (xiDownloadCustomerObject.IDCardType == null) ? string.Empty : xiDownloadCustomerObject.IDCardType;
            // Index 0, or no selection, compares as an empty type.
            string idcardtypecompair = (IDCardTypeDropDownList.SelectedIndex > 0) ? IDCardTypeDropDownList.Text : string.Empty;
            if (xiDownloadCustomerObject.IDCardType.Trim() != idcardtypecompair.Trim())
            {
                xoIdCardtoSync = true; //add  customer to systemobjectsync for update
            }

            xiDownloadCustomerObject.IDCardNo = (xiDownloadCustomerObject.IDCardNo == null) ? string.Empty : xiDownloadCustomerObject.IDCardNo;
            if (xiDownloadCustomerObject.IDCardNo.Trim() != IDCardTextBox.Text.Trim())
            {
                xoIdCardtoSync = true; //add  customer to systemobjectsync for update
            }

            xiDownloadCustomerObject.OtherInformation = (xiDownloadCustomerObject.OtherInformation == null) ? string.Empty : xiDownloadCustomerObject.OtherInformation;
            if (xiDownloadCustomerObject.OtherInformation.Trim() != OtherInfoTextBox.Text.Trim())
            {
                xoaddToSync = true; //add  customer to systemobjectsync for update
            }
        }

        /// <summary>
        /// Creates one device object per picture box and binds the ID-type list. The capture
        /// buttons start disabled, and Start enables them once a device connects.
        /// </summary>
        private void LoadDevices()
        {
            photoDevice = Device.GetObject();
            pictureDevice = Device.GetObject();

            PhotoIDCaptureButton.Enabled = false;
            PictureCaptureButton.Enabled = false;
            try
            {
                // A failure to load ID types is ignored.
                IDCardTypeDropDownList.DataSource = CustomerBO.FillDropDownForIDCardType();
                IDCardTypeDropDownList.DisplayMember = "IDCardTypeName";
                IDCardTypeDropDownList.ValueMember = "IDCardTypeId";
            }
            catch
            { }
            // Clears the dirty flag before any user edit.
            isTextChanged = false;
        }

        #region Events

        /// <summary>
        /// Order matters here: the terminal list is filled before TerminalName is applied, and
        /// LoadDevices binds the ID types before PopulateControls selects the stored type. Edit
        /// mode shows the block check box and loads the record; add mode hides it and puts the
        /// no-image picture in both boxes. The enabled state of the terminal list then follows the
        /// online CustomerType, type 3 in add mode, or the stored type.
        /// </summary>
        private void AddCustomer_Load(object sender, EventArgs e)
        {
            this.fillTerminalList();
            if (!String.IsNullOrEmpty(this.TerminalName))
            {
                TerminalDropdownList.Text = this.TerminalName;
            }
            AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");

            LoadDevices();

            if (CustomerID != int.MinValue)
            {
                labelBlockCustomer.Visible = true;
                checkboxBlockCustomer.Visible = true;
                PopulateControls();
            }
            else
            {

                addMode = true;
                labelBlockCustomer.Visible = false;
                checkboxBlockCustomer.Visible = false;
                PhotoIDPictureBox.Image = CCMUI.Properties.Resources.WebCamNoImage;
                WebcamPictureBox.Image = CCMUI.Properties.Resources.WebCamNoImage;
            }
            this.Text = ApplicationSettings.GetResourceString("AddEditCustomerForm");
            if (this.FromOnlineSearch)
            {
                EnabelDisableTerminal((int)CustomerType);
            }
            else if (addMode)
            {
                EnabelDisableTerminal(3);
            }
            else if (tempCustomerObject != null)
            {
                EnabelDisableTerminal(tempCustomerObject.CustomerTypeId);
            }
            GetCountryName();
        }


        /// <summary>
        /// Enter in a multi-line box must start a new line, so the form's AcceptButton is saved and
        /// cleared while the box has focus. When the dialog sits two levels inside a
        /// SearchCustomerOnline form, that form's AcceptButton is cleared too.
        /// </summary>
        private void MultiLineTextBox_GotFocus(object sender, EventArgs e)
        {
            acceptButton = this.AcceptButton; this.AcceptButton = null;

            try
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    SearchCustomerOnline p = this.Parent.Parent as SearchCustomerOnline;

                    if (p != null)
                    {
                        p.AcceptButton = null;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Restores the saved button on this form and sets the same button on an enclosing
        /// SearchCustomerOnline form.
        /// </summary>
        private void MultiLineTextBox_LostFocus(object sender, EventArgs e)
        {
            this.AcceptButton = acceptButton;
            try
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    SearchCustomerOnline p = this.Parent.Parent as SearchCustomerOnline;

                    if (p != null)
                    {
                        p.AcceptButton = acceptButton;
                    }
                }
            }
            catch { }
        }

        #region Button Events

        /// <summary>
        /// Programmatic changes, such as PopulateControls checking a blocked customer, happen
        /// without focus and so do not set isCheckedChanged. Blocking disables the terminal list,
        /// and in both cases the selection returns to the placeholder.
        /// </summary>
        private void checkboxBlockCustomer_CheckedChanged(object sender, EventArgs e)
        {
            if (checkboxBlockCustomer.ContainsFocus)
            {
                isCheckedChanged = true;
            }

            TerminalDropdownList.Enabled = !checkboxBlockCustomer.Checked;
            TerminalDropdownList.SelectedIndex = 0;

            bool enRegLog = StringUtils.ObjectToBool(AdditionalSettingBO.GetAdditionalSettingValue("EnableRegisterLogin"));
            // With EnableRegisterLogin off, non-TEMPORARY customers keep the list disabled even
            // when unblocked.
            if (!enRegLog && CustomerType != CCMBusiness.CustomerBO.CustomerType.TEMPORARY)
            {
                TerminalDropdownList.Enabled = enRegLog;
            }
        }

        /// <summary>
        /// In edit mode a customer with an open session cannot be blocked, and the dialog stays
        /// open. Otherwise the form is saved and closed on success. After that, a block or unblock
        /// code goes to the system matrix if the user toggled the box, chosen by its final state;
        /// this step runs whatever the save returned.
        /// </summary>
        private void FinishButton_Click(object sender, System.EventArgs e)
        {
            if (!addMode)
            {
                if (checkboxBlockCustomer.Checked)
                {
                    if (this.CheckUserSessionBeforeBlock(CustomerID))
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("BlockCloseSession"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

            }
            bool success = FillandSaveCustomer();

            if (success)
            {
                this.Close();
            }
            if (isCheckedChanged == true && checkboxBlockCustomer.Checked == true)
            {
                SystemMatrixBOObject.SystemMatrixWriter("171");
            }
            if (isCheckedChanged == true && checkboxBlockCustomer.Checked == false)
            {
                SystemMatrixBOObject.SystemMatrixWriter("172");
            }
        }


        /// <summary>
        /// Unsaved changes need confirmation: Yes stops both devices and closes the dialog, and No
        /// keeps it open. Without changes the dialog closes at once.
        /// </summary>
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            if (isTextChanged == true)
            {
                DialogResult result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CancelButtonClick")
                    , ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                // Exposed through CancelButtonClicked, so the host can see the user's choice.
                CancelButtonClicked = result == DialogResult.Yes ? true : false;
                if (CancelButtonClicked)
                {

                    pictureDevice.Stop();
                    photoDevice.Stop();
                    this.Close();
                    return;
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escape, character 27, acts like Cancel. When FromOnlineSearch is set, the form neither
        /// handles Escape nor passes the key to the base handler.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (this.FromOnlineSearch == false)
            {
                base.OnKeyPress(e);
                if (e.KeyChar == 27)
                {
                    CancelButton_Click(new object(), new EventArgs());
                }
            }
        }

        #endregion Button Events

        #region Image Events

        /// <summary>
        /// Loads an image file into the webcam box after checking its extension and size, and
        /// records the file as the browsed path.
        /// </summary>
        private void PictureBrowseButton_Click(object sender, System.EventArgs e)
        {

            pictureDevice.Stop();
            // Set before the dialog; every early return and catch below puts back the value it had
            // before this Browse, as the box still shows the picture it had.
            bool captured = pictureCaptureClicked;
            pictureCaptureClicked = true;

            OpenFileDialog openpicturefiledialog = new OpenFileDialog();

            openpicturefiledialog.Filter = ApplicationSettings.GetResourceString("ImageFilter");
            // The dialog result is not checked. On cancel FileName is "", new FileInfo("") throws
            // ArgumentException, and the handler below puts the flag back without a message.
            openpicturefiledialog.ShowDialog();

            // Start is enabled and Capture disabled whatever the outcome, because the preview was
            // stopped.
            this.PictureStartButton.Enabled = true;
            this.PictureCaptureButton.Enabled = false;
            FileStream inFile = null;
            try
            {

                FileInfo fileInfo = new FileInfo(openpicturefiledialog.FileName);
                bool extensionmatched = true;
                // extensionmatched ends true only if some entry equals the extension. For
                // photo.JPG the .jpg entry matches; for photo.txt every comparison fails.
                foreach (string extension in extensionArray)
                {
                    if (String.Compare(fileInfo.Extension, extension, true) != 0)
                    {
                        extensionmatched = false;
                    }
                    else
                    {
                        extensionmatched = true;
                        break;
                    }
                }
                if (!extensionmatched)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("SelectOnlyImage"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    pictureCaptureClicked = captured;
                    return;
                }
                inFile = new FileStream(openpicturefiledialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                Image img = Image.FromStream(inFile);

                FileInfo fileInfoSelected = new FileInfo(openpicturefiledialog.FileName);
                string maxSize = ApplicationSettings.GetResourceString("ImageMaximumSize");
                // ImageMaximumSize is read in kilobytes, so a value of 200 allows 204800 bytes. A
                // larger file can still be accepted with OK.
                if (fileInfoSelected.Length > (StringUtils.StringToDouble(maxSize) * 1024))
                {
                    DialogResult no = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ImageSizeLimitation"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (no != DialogResult.OK)
                    {
                        pictureCaptureClicked = captured;
                        return;
                    }
                }
                int targetHeight = (WebcamPictureBox.Height < img.Height) ? WebcamPictureBox.Height : img.Height;
                int targetWidth = (WebcamPictureBox.Width < img.Width) ? WebcamPictureBox.Width : img.Width;
                // The target is the box size capped by the image size, so small images are not
                // enlarged; FixedSize then keeps the aspect ratio inside it.
                img = FixedSize(img, targetWidth, targetHeight);
                WebcamPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                browsedPicturePath = openpicturefiledialog.FileName;
                WebcamPictureBox.Image = img;
                defaultImageInWebCamPictureBox = false;
                isTextChanged = true;
            }
            catch (ArgumentException)
            {
                // This catch covers a cancelled dialog and files that are not valid images; the
                // message is skipped when no file was chosen.
                if (openpicturefiledialog.FileName != "")
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("SelectOnlyImage"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                pictureCaptureClicked = captured;
            }
            catch (Exception)
            {
                // Other failures, such as an unreadable file, restore the flag without a message.
                pictureCaptureClicked = captured;
            }
            finally
            {
                if (inFile != null)
                {
                    inFile.Close();
                }
            }
        }

        /// <summary>
        /// Does the same as PictureBrowseButton_Click for the ID-card box, using its device, flag
        /// and path fields.
        /// </summary>
        private void PhotoIDBrowseButton_Click(object sender, System.EventArgs e)
        {
            photoDevice.Stop();
            bool captured = photoIDCaptureClicked;
            photoIDCaptureClicked = true;

            OpenFileDialog openphotofiledialog = new OpenFileDialog();
            openphotofiledialog.Filter = ApplicationSettings.GetResourceString("ImageFilter");
            openphotofiledialog.ShowDialog();

            this.PhotoIDStartButton.Enabled = true;
            this.PhotoIDCaptureButton.Enabled = false;
            FileStream inFile = null;
            try
            {

                FileInfo fileInfo = new FileInfo(openphotofiledialog.FileName);
                bool extensionmatched = true;
                foreach (string extension in extensionArray)
                {
                    if (String.Compare(fileInfo.Extension, extension, true) != 0)
                    {
                        extensionmatched = false;
                    }
                    else
                    {
                        extensionmatched = true;
                        break;
                    }
                }
                if (!extensionmatched)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("SelectOnlyImage"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    photoIDCaptureClicked = captured;
                    return;
                }
                inFile = new FileStream(openphotofiledialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                Image img = Image.FromStream(inFile);

                FileInfo fileInfoSelected = new FileInfo(openphotofiledialog.FileName);
                string maxSize = ApplicationSettings.GetResourceString("ImageMaximumSize");
                if (fileInfoSelected.Length > (StringUtils.StringToDouble(maxSize) * 1024))
                {
                    DialogResult no = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ImageSizeLimitation"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (no != DialogResult.OK)
                    {
                        photoIDCaptureClicked = captured;
                        return;
                    }
                }
                int targetHeight = (WebcamPictureBox.Height < img.Height) ? WebcamPictureBox.Height : img.Height;
                int targetWidth = (WebcamPictureBox.Width < img.Width) ? WebcamPictureBox.Width : img.Width;
                img = FixedSize(img, targetWidth, targetHeight);
                PhotoIDPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                browsedScannerPath = openphotofiledialog.FileName;
                PhotoIDPictureBox.Image = img;
                defaultImageInPhotoIDPictureBox = false;
                isTextChanged = true;
            }
            catch (ArgumentException)
            {
                if (openphotofiledialog.FileName != "")
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("SelectOnlyImage"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                photoIDCaptureClicked = captured;
            }
            catch (Exception)
            {
                photoIDCaptureClicked = captured;
            }
            finally
            {
                if (inFile != null)
                {
                    inFile.Close();
                }
            }
        }

        /// <summary>
        /// Stops the ID device, starts the live preview in the webcam box and enables the ID Start
        /// button. Only a connected device enables Capture. Clearing the captured flag keeps the
        /// preview from counting as a picture to save until Capture is clicked.
        /// </summary>
        private void PictureStartButton_Click(object sender, System.EventArgs e)
        {
            photoDevice.Stop();
            this.PhotoIDCaptureButton.Enabled = false;
            // The cursor is hidden while the preview window is set up.
            Cursor.Hide();
            pictureDevice.ShowWindow(WebcamPictureBox);
            this.PhotoIDStartButton.Enabled = true;
            Cursor.Show();
            if (pictureDevice.Connected == true)
            {
                this.PictureStartButton.Enabled = false;
                this.PictureCaptureButton.Enabled = true;
                this.PictureCaptureButton.Focus();
                pictureCaptureClicked = false;
            }
            else
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("WebcamConnection"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Mirror of PictureStartButton_Click: stops the webcam device and previews into the
        /// ID-card box, enabling its Capture button only when the device is connected.
        /// </summary>
        private void PhotoIDStartButton_Click(object sender, System.EventArgs e)
        {
            pictureDevice.Stop();
            Cursor.Hide();
            PictureCaptureButton.Enabled = false;
            photoDevice.ShowWindow(PhotoIDPictureBox);

            this.PictureStartButton.Enabled = true;
            Cursor.Show();

            if (photoDevice.Connected == true)
            {
                this.PhotoIDStartButton.Enabled = false;
                this.PhotoIDCaptureButton.Enabled = true;
                this.PhotoIDCaptureButton.Focus();
                photoIDCaptureClicked = false;
            }
            else
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("WebcamConnection"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Takes a frame from the running preview and shows it stretched to the box. On success it
        /// marks the box as holding a capture and the form as changed. On failure it logs, shows a
        /// message and clears the flag.
        /// </summary>
        private void PictureCaptureButton_Click(object sender, System.EventArgs e)
        {
            //Catch exceptions arising if any ActiveMovie control errors (e.g. no camera connected)
            try
            {
                Image img = pictureDevice.Capture();
                WebcamPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                WebcamPictureBox.Image = img;
                pictureCaptureClicked = true;
                defaultImageInWebCamPictureBox = false;
                isTextChanged = true;
            }
            catch (Exception ex)
            {
                pictureCaptureClicked = false;
                EWSBO.RealTimeSaveErrorAsync(ex, "PictureCaptureButton_Click", MODULENAME);
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("WebcamCapture"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Either way the device is ready to start again, and the browsed path is cleared
                // after every capture attempt.
                PictureStartButton.Enabled = true;
                PictureCaptureButton.Enabled = false;
                browsedPicturePath = string.Empty;
            }
        }

        /// <summary>
        /// Mirror of PictureCaptureButton_Click for the ID-card box and its flag and path.
        /// </summary>
        private void PhotoIDCaptureButton_Click(object sender, System.EventArgs e)
        {
            //Catch exceptions arising if any ActiveMovie control errors (e.g. no camera connected)
            try
            {
                Image img = photoDevice.Capture();
                PhotoIDPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                PhotoIDPictureBox.Image = img;
                photoIDCaptureClicked = true;
                defaultImageInPhotoIDPictureBox = false;
                isTextChanged = true;
            }
            catch (Exception ex)
            {
                photoIDCaptureClicked = false;
                EWSBO.RealTimeSaveErrorAsync(ex, "PhotoIDCaptureButton_Click", MODULENAME);
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("WebcamCapture"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                PhotoIDStartButton.Enabled = true;
                PhotoIDCaptureButton.Enabled = false;
                browsedScannerPath = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Sets the dirty flag. It is also wired to femaleRadioButton.CheckedChanged, so a gender
        /// change counts whenever the female button changes state.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            isTextChanged = true;
        }

        /// <summary>
        /// Only user changes count; the selection set by binding and by PopulateControls happens
        /// without focus.
        /// </summary>
        private void IDCardTypeDropDownList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IDCardTypeDropDownList.ContainsFocus)
            {
                isTextChanged = true;
            }
        }

        #endregion Events

        /// <summary>
        /// Drops a typed character from the blocked set in the address and other-info boxes. Pasted
        /// text does not raise KeyPress, so DoValidation checks the whole text again.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isCharacterAllowed(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// True unless the character is one of &lt; &gt; | * &amp; ? ; ' %.
        /// </summary>
        private bool isCharacterAllowed(char xiKeyChar)
        {
            string keyChar = xiKeyChar.ToString();
            string characters = @"<>|*&?;'%";
            if (characters.IndexOf(keyChar) != -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// True when no character of the text is in the same blocked set. An empty string returns
        /// false, so the callers pass only non-empty trimmed text.
        /// </summary>
        private bool isCharacterAllowed(string xiText)
        {
            bool returnvalue = false;
            for (int i = 0; i < xiText.Length; i++)
            {
                string characters = @"<>|*&?;'%";
                if (characters.IndexOf(xiText[i]) != -1)
                {
                    returnvalue = false;
                    break;
                }
                else
                {
                    returnvalue = true;
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Finish path: validates, stops both devices, builds a customer entity from the form and
        /// passes it to SaveCustomerData with the current mode. Returns true only when saving
        /// succeeded. A validation failure returns false, and so does an exception, after it is
        /// logged.
        /// </summary>
        private bool FillandSaveCustomer()
        {
            bool succeed = false;
            try
            {
                bool succeed1 = DoValidation();
                if (!succeed1)
                {
                    pictureDevice.Stop();
                    photoDevice.Stop();
                    CCMEntities.CustomerEntity customerObject = new CCMEntities.CustomerEntity();
                    customerObject.CustomerName = NameTextBox.Text.Trim();

                    // In edit mode the stored photo names, type, email and registered flag are
                    // copied from the loaded record. This keeps them when the matching form fields
                    // are not changed; a stored type 3 takes the dialog's CustomerType, as on the
                    // online path. New customers are always registered and get type 3.
                    if (!addMode)
                    {
                        customerObject.CustomerId = CustomerID;
                        if (tempCustomerObject != null)
                        {
                            customerObject.PhotoURL = tempCustomerObject.PhotoURL;
                            customerObject.IDCardPhotoURL = tempCustomerObject.IDCardPhotoURL;
                            customerObject.CustomerTypeId = tempCustomerObject.CustomerTypeId == 3 ? (int)CustomerType : tempCustomerObject.CustomerTypeId;
                            customerObject.Email = tempCustomerObject.Email;
                            customerObject.CustomerTypeStatus = tempCustomerObject.CustomerTypeStatus;
                        }
                    }
                    else
                    {
                        customerObject.CustomerTypeStatus = true;
                        customerObject.CustomerTypeId = 3;
                    }

                    // The login box becomes the email only when it holds a valid address and the
                    // customer is registered; otherwise the email copied from the record is kept.
                    if (ValidateEmail(LoginIDTextBox.Text.Trim()) && customerObject.CustomerTypeStatus)
                    {
                        customerObject.Email = LoginIDTextBox.Text.Trim();
                    }
                    if (maleRadioButton.Checked)
                    {
                        customerObject.Gender = "M";
                    }
                    else if (femaleRadioButton.Checked)
                    {
                        customerObject.Gender = "F";
                    }
                    customerObject.Active = true;
                    customerObject.Address1 = AddressTextBox.Text.Trim();
                    customerObject.MobileNo = MobileTextBox.Text.Trim();
                    if (checkboxBlockCustomer.Checked)
                    {
                        customerObject.IsBlockCustomer = true;

                    }
                    else
                    {
                        customerObject.IsBlockCustomer = false;
                    }

                    // No selection, or the placeholder, stores an empty string here, whereas
                    // SaveDataToLocalDB stores null in the same case.
                    if (IDCardTypeDropDownList.SelectedIndex != -1 && IDCardTypeDropDownList.Text != ApplicationSettings.GetResourceString("SelectDropDown").ToString())
                    {
                        customerObject.IDCardType = IDCardTypeDropDownList.Text;
                    }
                    else
                    {
                        customerObject.IDCardType = string.Empty;
                    }
                    customerObject.IDCardNo = IDCardTextBox.Text.Trim();
                    customerObject.OtherInformation = OtherInfoTextBox.Text.Trim();
                    customerObject.CustomerStatusId = 1;

                    succeed = SaveCustomerData(customerObject, addMode);
                }
            }
            catch (Exception e)
            {
                EWSBO.SaveError(e.Message, FUNCTIONNAME_FILLANDSAVECUSTOMER, MODULENAME);
            }

            return succeed;
        }

        /// <summary>
        /// Writes the entity built by FillandSaveCustomer and returns true on success. A new
        /// customer gets a GUID, customer and login rows, any supplied photos and an async call. An
        /// existing one has the listed columns updated, its login id changed if it differs, photos
        /// rewritten and sync rows queued. A chosen terminal is then assigned, and that result
        /// decides the return value.
        /// </summary>
        private bool SaveCustomerData(CCMEntities.CustomerEntity xiCustomer, bool isNewUser)
        {
            bool successSaving = false;
            try
            {
                CCMEntities.CustomerLoginEntity login = new CCMEntities.CustomerLoginEntity();
                if (isNewUser)
                {
                    string guid = CCMBusiness.CustomerLoginBO.CreateUserGUID();
                    // A photo name is set only when the box holds a capture or browse and a path
                    // is known; GUID g gives g.jpg and g_1.jpg, otherwise the name is empty.
                    if (pictureCaptureClicked && !String.IsNullOrEmpty(browsedPicturePath))
                    {
                        xiCustomer.PhotoURL = guid + ".jpg";
                    }
                    else
                    {
                        xiCustomer.PhotoURL = string.Empty;
                    }

                    if (photoIDCaptureClicked && !String.IsNullOrEmpty(browsedScannerPath))
                    {
                        xiCustomer.IDCardPhotoURL = guid + "_1.jpg";
                    }
                    else
                    {
                        xiCustomer.IDCardPhotoURL = string.Empty;
                    }
                    xiCustomer.CustomerTypeStatus = true;
                    GaldaRio.CProcessingStatus processingStatus = CCMBusiness.CustomerBO.insert(xiCustomer);
                    CustomerID = xiCustomer.CustomerId;
                    if (processingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                    {
                        login.UpdateDatetime = DateTime.Now;
                        login.CustomerId = xiCustomer.CustomerId;
                        // The login id is the email, which FillandSaveCustomer takes from the
                        // login box only when that box holds a valid address.
                        login.LoginId = xiCustomer.Email;
                        login.Pwd = string.Empty; // removed from UI hence entered default
                        login.PwdReset = false;
                        login.Active = true;
                        login.SubmitDt = DateTime.Now;
                        login.FirstTimeUpdate = true;
                        login.UserGUID = guid;

                        processingStatus = CCMBusiness.CustomerLoginBO.insert(login);
                        if (processingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                        {
                            // Photos are written only after both rows exist, and only where a path
                            // was recorded.
                            if (!String.IsNullOrEmpty(browsedPicturePath))
                            {
                                SavePhoto(WebcamPictureBox, xiCustomer.PhotoURL, browsedPicturePath, pictureCaptureClicked);
                            }
                            if (!String.IsNullOrEmpty(browsedScannerPath))
                            {
                                SavePhoto(PhotoIDPictureBox, xiCustomer.IDCardPhotoURL, browsedScannerPath, photoIDCaptureClicked);
                            }
                            SystemMatrixBOObject.SystemMatrixWriter("277");
                            // Passes the flags and paths as they are after saving.
                            CCMBusiness.CustomerLoginBO.AsyncCustomerCall(xiCustomer, login, pictureCaptureClicked,
                                 browsedPicturePath, photoIDCaptureClicked, browsedScannerPath);

                        }
                    }
                    // Set only when both inserts succeeded.
                    if (processingStatus.ProcessingStatus != GaldaRio.CProcessingStatus.Status.Success)
                    {
                        return false;
                    }
                    successSaving = true;
                }
                else
                {
                    // If a pending sync row already exists for this customer with this request id,
                    // no new sync rows are queued below.
                    string conditionSystemObjectsync = string.Format("{0}='{1}' AND {2} = {3}", "SystemObjectID", xiCustomer.CustomerId, "ServiceRequstID", (int)CCMEntities.SystemObjectSync.EditServiceRequestID.SendCustomerSynchronizationData_IronRequest);
                    bool sosfound = CCMBusiness.SystemObjectSyncBO.getCount(conditionSystemObjectsync) > 0 ? true : false;
                    string condition = string.Format("{0}={1}", "CustomerId", xiCustomer.CustomerId);
                    // Only these columns are written by the update below.
                    string[] fields = { "Address1", "Gender", "Phone",
                                        "CustomerName", "IDCardType", "IDCardNo",
                                        "OtherInformation", "IDCardPhotoURL",
                                        "PhotoURL", "IsBlockCustomer", "Email", "CustomerTypeId" };
                    DataSet dsObject = null;
                    CCMBusiness.CustomerLoginBO.selectEntities(condition, out dsObject);
                    string oldGUID = string.Empty;
                    if (dsObject != null)
                    {
                        // The existing login row supplies the GUID and login id used to name
                        // rewritten photos: registered customers use the GUID, and others the
                        // login id.
                        CCMBusiness.CustomerLoginBO.createEntity(dsObject, login);
                        oldGUID = login.UserGUID;
                        if (pictureCaptureClicked && !String.IsNullOrEmpty(browsedPicturePath))
                        {
                            if (xiCustomer.CustomerTypeStatus)
                            {
                                xiCustomer.PhotoURL = oldGUID + ".jpg";
                            }
                            else
                            {
                                xiCustomer.PhotoURL = login.LoginId + ".jpg";
                            }
                            SavePhoto(WebcamPictureBox, xiCustomer.PhotoURL, browsedPicturePath, pictureCaptureClicked);

                        }

                        if (photoIDCaptureClicked && !String.IsNullOrEmpty(browsedScannerPath))
                        {
                            if (xiCustomer.CustomerTypeStatus)
                            {
                                xiCustomer.IDCardPhotoURL = oldGUID + "_1.jpg";
                            }
                            else
                            {
                                xiCustomer.IDCardPhotoURL = login.LoginId + "_1.jpg";
                            }
                            SavePhoto(PhotoIDPictureBox, xiCustomer.IDCardPhotoURL, browsedScannerPath, photoIDCaptureClicked);
                        }
                    }

                    GaldaRio.CProcessingStatus processingStatus = CCMBusiness.CustomerBO.update(xiCustomer, condition, fields);
                    // The login id is changed only after a successful update, and only when the
                    // box text differs from the loaded email.
                    if (processingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success
                        && tempCustomerObject.Email != LoginIDTextBox.Text)
                    {
                        string[] fieldss = { "UserId" };
                        login.LoginId = LoginIDTextBox.Text;
                        CCMBusiness.CustomerLoginBO.update(login, condition, fieldss);

                    }
                    if (processingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                    {
                        if (!sosfound)
                        {
                            // A data sync row is queued when the user changed text, or when the ID
                            // card, email or gender differ from the loaded record. Its request id
                            // depends on whether the customer is registered.
                            if (isTextChanged || (tempCustomerObject != null && (tempCustomerObject.IDCardNo != xiCustomer.IDCardNo || tempCustomerObject.IDCardType != xiCustomer.IDCardType || tempCustomerObject.Email != xiCustomer.Email || tempCustomerObject.Gender != xiCustomer.Gender)))
                            {
                                CCMEntities.SystemObjectSync systemObjectSync = new CCMEntities.SystemObjectSync();
                                systemObjectSync.Active = true;
                                systemObjectSync.CreationDt = systemObjectSync.SumitDt = DateTime.Now;
                                if (xiCustomer.CustomerTypeStatus)
                                {
                                    systemObjectSync.ServiceRequstID = (int)CCMEntities.SystemObjectSync.EditServiceRequestID.SendRegisteredClientData_IronRequest;
                                }
                                else if (isTextChanged && !xiCustomer.CustomerTypeStatus)
                                {
                                    systemObjectSync.ServiceRequstID = (int)CCMEntities.SystemObjectSync.EditServiceRequestID.SendNonRegisteredClientData_IronRequest;

                                }

                                systemObjectSync.SystemObjectID = xiCustomer.CustomerId.ToString();
                                CCMBusiness.SystemObjectSyncBO.insert(systemObjectSync);
                            }
                            // An image sync row is queued when either photo was replaced, or when
                            // the ID card type or number changed for a non-registered customer.
                            if (processingStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success && (pictureCaptureClicked && !String.IsNullOrEmpty(browsedPicturePath))
                                || (photoIDCaptureClicked && !String.IsNullOrEmpty(browsedScannerPath)) || ((tempCustomerObject != null && (tempCustomerObject.IDCardNo != xiCustomer.IDCardNo || tempCustomerObject.IDCardType != xiCustomer.IDCardType) && !xiCustomer.CustomerTypeStatus)))
                            {
                                CCMEntities.SystemObjectSync systemObjectSync = new CCMEntities.SystemObjectSync();
                                systemObjectSync.Active = true;
                                systemObjectSync.CreationDt = systemObjectSync.SumitDt = DateTime.Now;
                                systemObjectSync.ServiceRequstID = (int)CCMEntities.SystemObjectSync.EditServiceRequestID.SendNonRegisteredClientImages_IronRequest;
                                systemObjectSync.SystemObjectID = xiCustomer.CustomerId.ToString();
                                CCMBusiness.SystemObjectSyncBO.insert(systemObjectSync);
                            }
                        }
                    }
                    successSaving = true;
                }

                // Runs in both modes. The send result replaces successSaving, so an unsent message
                // makes the save report failure after the rows are already written.
                if (TerminalDropdownList.SelectedIndex > 0)
                {
                    string terminalVersion = GetTerminalVersion(TerminalDropdownList.Text);
                    string exceptionCause = string.Empty;
                    successSaving = CustomerLoginBO.SendAssignTerminalMessageToClient(xiCustomer.CustomerId
                                                , xiCustomer.CustomerName, login.LoginId
                                                , xiCustomer.CustomerTypeId, TerminalDropdownList.Text
                                                , terminalVersion, out exceptionCause);

                    if (!String.IsNullOrEmpty(exceptionCause))
                    {
                        ZalrodexConstants.ShowMessageBox(exceptionCause, ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // A reported cause returns false straight away, without the not-sent
                        // message.
                        return false;
                    }

                    if (!successSaving)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CustomerLoginNotSent"), ApplicationSettings.GetResourceString("AddEditCustomerForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        SystemMatrixBOObject.SystemMatrixWriter("273");
                    }
                }

            }
            catch (Exception e)
            {
                EWSBO.SaveError(e.Message, FUNCTIONNAME_SAVECUSTOMERDATA, MODULENAME);
            }

            return successSaving;
        }

        /// <summary>
        /// Fetches the active terminals again and returns the Version of the first row whose
        /// TerminalName equals the name exactly, or an empty string when none does.
        /// </summary>
        private string GetTerminalVersion(string terminalName)
        {
            DataTable terminalsTable = ViewTerminals.GetTerminalList(CCMBusiness.TerminalBO.TerminalStatus.Active);
            string terminalVersion = string.Empty;
            if (terminalsTable != null && terminalsTable.Rows.Count > 0)
            {
                foreach (DataRow tablerow in terminalsTable.Rows)
                {
                    if (Convert.ToString(tablerow["TerminalName"]) == terminalName)
                    {
                        return terminalVersion = Convert.ToString(tablerow["Version"]);
                    }
                }
            }
            return terminalVersion;
        }

        /// <summary>
        /// For any type other than 3, the list is enabled exactly when EnableRegisterLogin is on;
        /// type 3 leaves the current state. A disabled list is reset to the placeholder. Example:
        /// type 3 with the list enabled stays enabled, while type 1 with the setting off becomes
        /// disabled and shows the placeholder.
        /// </summary>
        private void EnabelDisableTerminal(int CustomerType)
        {
            bool enRegLog = StringUtils.ObjectToBool(AdditionalSettingBO.GetAdditionalSettingValue("EnableRegisterLogin"));
            if (CustomerType != 3)
            {
                TerminalDropdownList.Enabled = enRegLog;
            }

            if (!TerminalDropdownList.Enabled)
            {
                TerminalDropdownList.SelectedIndex = 0;
            }
        }
    }
}
