/*
 * Runs a WinForms dialog that adds a new customer or edits an existing one. It has two image
 * slots, each filled from a camera or a file: a picture in WebcamPictureBox and an ID photo in
 * PhotoIDPictureBox. AddCustomer_Load picks the mode from CustomerID: int.MinValue means add, and
 * any other value loads the record through PopulateControls and keeps a snapshot in
 * tempCustomerObject. Finish runs FinishButton_Click, which in edit mode first calls
 * RePopulateCustomerData; ProcessSave then validates, builds the entities, saves them, stores
 * encrypted photos through doPhotoIdSaveChanges and queues sync work. The dirty flag isTextChanged
 * and the CancelButtonClicked and FinishButtonClicked flags together decide whether closing asks
 * to discard changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Zalrodex.Business.C2R;
using GaldaRio;
using GaldaRio.DataType;
using CCMUI.UILibrary;
using CCMBusiness;
using CCMEntities;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;

namespace CCMUI.MiniCCMUI
{
    /// <summary>
    /// Summary description for AddCustomer.
    /// </summary>
    public class AddEditCustomer_Mini : CCMDialog
    {
        #region Private Data

        /// <summary>
        /// Sentinel int.MinValue means no customer is loaded, and AddCustomer_Load treats that as
        /// add mode. After a successful save doPhotoIdSaveChanges overwrites it with the id held by
        /// the saved CustomerObject, which isCustomerServiceAlreadyPresentInDB and the background
        /// call then read.
        /// </summary>
        private int customerID = int.MinValue;
        /// <summary>
        /// Stays int.MinValue unless the add-mode session prompt in FinishButton_Click inserts a
        /// session, which stores the new session number here.
        /// </summary>
        private int sessionId = int.MinValue;
        /// <summary>
        /// Set only in AddCustomer_Load; it selects insert or update in ProcessSave and decides
        /// which branch FinishButton_Click follows after saving.
        /// </summary>
        private bool addMode;
        /// <summary>
        /// Folder that holds the encrypted customer images. The constructor creates it, ShowPhoto
        /// reads from it by prefixing stored file names, and SavePhoto writes into it.
        /// </summary>
        private string photoPath = CCMConstant.CustomerPhotoPath;
        private string onlinePhotoPath = CCMConstant.OnlineCustomerPhotoPath;
        /// <summary>
        /// True after a camera capture or an accepted browse for the picture slot. SavePhoto writes
        /// the image when it is true, and it also triggers the photo sync row and the flag copied
        /// into the background call. Starting the camera resets it to false.
        /// </summary>
        private bool pictureCaptureClicked = false;
        /// <summary>
        /// Same role as pictureCaptureClicked, for the ID photo slot and PhotoIDPictureBox.
        /// </summary>
        private bool photoIDCaptureClicked = false;
        private MCustomerBO.CustomerType customerType = MCustomerBO.CustomerType.Default;
        private string lastEnteredCustomerName = string.Empty;
        /// <summary>
        /// Set by IDCardTextBox_TextChanged and cleared by ProcessSave when the saved number is
        /// empty. Together with flagIDCardTypeChanged it makes doPhotoIdSaveChanges queue the
        /// photo-ID sync row in edit mode.
        /// </summary>
        private bool flagIDCardNoChanged;
        private bool flagIDCardTypeChanged;
        /// <summary>
        /// Recomputed by Check_If_Customer_NeedToSend_ForSync. It is true when name, gender,
        /// address, mobile, email or other information differ from the loaded snapshot, and in edit
        /// mode ProcessSave then queues a contact sync row.
        /// </summary>
        private bool flagOtherUpdatesDone;
        private bool flagPhotoIDUpdatesDone;
        /// <summary>
        /// Two camera handles obtained in LoadDevices: pictureDevice previews into WebcamPictureBox
        /// and photoDevice into PhotoIDPictureBox. Each start handler stops the other device, and
        /// the save, cancel and close paths stop both.
        /// </summary>
        private Device pictureDevice;
        private Device photoDevice;
        /// <summary>
        /// Source of the picture slot image: the chosen file after a browse, the stored file path
        /// after PopulateControls, and empty after a capture. SavePhoto treats any non-empty value
        /// as a reason to write the picture box image.
        /// </summary>
        private string browsedPicturePath = string.Empty;
        private string browsedScannerPath = string.Empty;
        /// <summary>
        /// Accepted file extensions for both browse buttons, matched case-insensitively, so
        /// "photo.PNG" passes through the ".png" entry.
        /// </summary>
        private string[] extensionArray = { ".jpg", ".gif", ".bmp", ".png", ".jpeg", ".tif" };
        /// <summary>
        /// True while the slot shows the placeholder bitmap rather than a real image. ShowPhoto
        /// sets it through its ref parameter, and doPhotoIdSaveChanges assigns a PhotoURL only when
        /// it is false.
        /// </summary>
        private bool defaultImageInWebCamPictureBox = true;
        private bool defaultImageInPhotoIDPictureBox = true;
        /// <summary>
        /// Snapshot of the customer as loaded by PopulateControls. In add mode it stays a fresh
        /// CustomerEntity, so every non-empty field counts as changed in
        /// Check_If_Customer_NeedToSend_ForSync, which also replaces its null fields with empty
        /// strings.
        /// </summary>
        private CustomerEntity tempCustomerObject = new CustomerEntity();
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        /// <summary>
        /// Backing value of isAllPhotoUpdate; ProcessSave raises it to true when the ID card type
        /// or number differ from the snapshot and never lowers it.
        /// </summary>
        private bool updateAllPhoto;
        /// <summary>
        /// Dirty flag raised by the text, radio, drop-down, capture and browse handlers; Cancel and
        /// FormClosing ask before discarding only when it is true. Programmatic fills reset it
        /// afterwards, because setting control text fires the same handlers.
        /// </summary>
        private bool isTextChanged;
        private bool isCheckedChanged;
        /// <summary>
        /// Public so the caller can tell how the dialog ended; either flag being true makes
        /// AddEditCustomer_Mini_FormClosing skip its discard prompt.
        /// </summary>
        public bool CancelButtonClicked;
        public bool FinishButtonClicked;
        /// <summary>
        /// Holds the form's AcceptButton while a multiline box has focus, so Enter adds a line
        /// break there instead of pressing Finish.
        /// </summary>
        private System.Windows.Forms.IButtonControl acceptButton;
        private CCMUI.Controls.CCMButton PictureStartButton;

        # endregion

        #region Public Data

        /// <summary>
        /// Set by the caller before the form loads to open an existing customer; left at
        /// int.MinValue, it opens the form in add mode.
        /// </summary>
        public int CustomerID
        {
            get { return this.customerID; }
            set { this.customerID = value; }
        }

        public int SessionID
        {
            get { return this.sessionId; }
            set { this.sessionId = value; }
        }

        public MCustomerBO.CustomerType CustomerType
        {
            get { return this.customerType; }
            set { this.customerType = value; }
        }

        /// <summary>
        /// Read by the caller after the dialog closes; ProcessSave sets it to true when ID card
        /// details changed.
        /// </summary>
        public bool isAllPhotoUpdate
        {
            get { return updateAllPhoto; }
            set { updateAllPhoto = value; }
        }

        # endregion

        #region Public Constructor

        /// <summary>
        /// Makes Finish the default button so Enter saves, then creates the photo folder if it is
        /// absent. Any failure while creating the folder is swallowed.
        /// </summary>
        public AddEditCustomer_Mini()
        {
            InitializeComponent();
            this.AcceptButton = (IButtonControl)FinishButton;

            try
            {
                if (!System.IO.Directory.Exists(this.photoPath))
                {
                    System.IO.Directory.CreateDirectory(this.photoPath);
                }
            }
            catch
            {
            }
        }
        # endregion
        
        #region Populate Data
        /// <summary>
        /// Loads the customer by CustomerID into the controls and into tempCustomerObject, then
        /// loads the login row to fill the login ID. The images are shown and the browsed paths set
        /// even when the customer select fails; in that case the file names come from an empty
        /// entity.
        /// </summary>
        private void PopulateControls()
        {
            CustomerEntity xiCustomerObject = new CustomerEntity();
            // selectEntity fills the entity passed in and reports the outcome through the returned
            // status; only Success copies the values into the form.
            CProcessingStatus processingStatus = MCustomerBO.selectEntity(CustomerID, xiCustomerObject);

            if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                this.tempCustomerObject = xiCustomerObject;

                NameTextBox.Text = xiCustomerObject.CustomerName;

                // Any gender value other than "M" or "F" leaves both radio buttons unchecked.
                if (xiCustomerObject.Gender == "M")
                {
                    this.maleRadioButton.Checked = true;
                }
                else if (xiCustomerObject.Gender == "F")
                {
                    this.femaleRadioButton.Checked = true;
                }

                MobileTextBox.Text = xiCustomerObject.MobileNo;
                AddressTextBox.Text = StringUtils.StringToMultiLineString(xiCustomerObject.Address1);
                lastEnteredCustomerName = xiCustomerObject.CustomerName;
                this.IDCardTextBox.Text = xiCustomerObject.IDCardNo;
                this.OtherInfoTextBox.Text = StringUtils.StringToMultiLineString(xiCustomerObject.OtherInformation);
                this.IDCardTypeDropDownList.Text = xiCustomerObject.IDCardType;

                CustomerLoginEntity LoginObject = new CustomerLoginEntity();
                // For CustomerID 42 the filter reads "CustomerId=42".
                string whereClause = string.Format("{0}={1}", "CustomerId", CustomerID);
                processingStatus = CCMBusiness.CustomerLoginBO.selectEntity(whereClause, LoginObject);

                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // The label wording follows FirstTimeUpdate: false shows the plain login ID
                    // label and true shows the temporary one.
                    if (LoginObject.FirstTimeUpdate == false)
                    {
                        this.LoginIDLabel.Text = "Login ID:";
                    }
                    else
                    {
                        this.LoginIDLabel.Text = "Temporary Login ID:";
                    }
                    this.LoginIDTextBox.Text = LoginObject.LoginId;
                }
            }

            // ShowPhoto decrypts only names containing ".jpg", so an empty PhotoURL leaves just
            // the folder path and the placeholder is shown.
            ShowPhoto(this.WebcamPictureBox, this.photoPath + xiCustomerObject.PhotoURL, ref defaultImageInWebCamPictureBox);
            ShowPhoto(this.PhotoIDPictureBox, this.photoPath + xiCustomerObject.IDCardPhotoURL, ref defaultImageInPhotoIDPictureBox);
            // Both paths are set to the stored files, so SavePhoto sees a non-empty browsed path
            // on the next save.
            this.browsedPicturePath = this.photoPath + xiCustomerObject.PhotoURL;
            this.browsedScannerPath = this.photoPath + xiCustomerObject.IDCardPhotoURL;

            this.EmailIDTextBox.Text = xiCustomerObject.Email;
            // Filling the controls above raised TextChanged, so the dirty flag is cleared to keep
            // an untouched form from prompting on close.
            this.isTextChanged = false;
        }

       /// <summary>
       /// To refill information in Customer form when we click in Edit button
       /// </summary>
        private bool RePopulateCustomerData()
        {
            // Returns true only when the stored login ID differs from the one shown, meaning it
            // changed elsewhere after the form loaded. FinishButton_Click then stops the save and
            // asks the user to review the refreshed values.
            bool isNewLoginIdAssigned = false;

            CustomerLoginEntity customerLoginObject = new CustomerLoginEntity();
            string whereClause = string.Format("{0}={1}", "CustomerId", CustomerID);
            CProcessingStatus processingStatus = CCMBusiness.CustomerLoginBO.selectEntity(whereClause, customerLoginObject);
            // The customer record is reloaded only when the login IDs differ; if the login select
            // fails, nothing changes and false is returned.
            if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success && LoginIDTextBox.Text.Trim() != customerLoginObject.LoginId)
            {
                CustomerEntity latestCustomerObject = new CustomerEntity();
                processingStatus = CCMBusiness.CustomerBO.selectEntity(CustomerID, latestCustomerObject);
                
                if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                {
                    // Address merge: a typed value is kept when the stored one is empty; otherwise
                    // the stored value wins. For typed "X", stored "" keeps "X" and stored "Y"
                    // gives "Y"; typed "" with stored "Y" gives "Y"; both empty leaves the box as
                    // it is.
                    if (AddressTextBox.Text.Trim() != string.Empty && latestCustomerObject.Address1 == string.Empty)
                    {
                        //ignore
                    }
                    else if (AddressTextBox.Text.Trim() != string.Empty && latestCustomerObject.Address1 != string.Empty)
                    {
                        //replace with the latest values
                        AddressTextBox.Text = latestCustomerObject.Address1;
                    }
                    else if (AddressTextBox.Text.Trim() == string.Empty && latestCustomerObject.Address1 != string.Empty)
                    {
                        //replace with the latest values
                        AddressTextBox.Text = latestCustomerObject.Address1;
                    }
                    
                    // Same merge rule as the address, applied to the mobile number.
                    if (MobileTextBox.Text.Trim() != string.Empty && latestCustomerObject.MobileNo == string.Empty)
                    {
                        //ignore
                    }
                    else if (MobileTextBox.Text.Trim() != string.Empty && latestCustomerObject.MobileNo != string.Empty)
                    {
                        //replace with the latest values
                        MobileTextBox.Text = latestCustomerObject.MobileNo;
                    }
                    else if (MobileTextBox.Text.Trim() == string.Empty && latestCustomerObject.MobileNo != string.Empty)
                    {
                        //replace with the latest values
                        MobileTextBox.Text = latestCustomerObject.MobileNo;
                    }

                    // Gender is taken from the stored record only when it is set; an unknown code
                    // unchecks both buttons.
                    if (latestCustomerObject.Gender != null && latestCustomerObject.Gender != string.Empty)
                    {
                        maleRadioButton.Checked = latestCustomerObject.Gender == "M";
                        femaleRadioButton.Checked = latestCustomerObject.Gender == "F";
                    }
                }
                
                // Label and login ID are refreshed with the same rule PopulateControls uses, so
                // the next Finish finds them equal and goes on to save.
                if (customerLoginObject.FirstTimeUpdate == false)
                {
                    this.LoginIDLabel.Text = "Login ID:";
                }
                else
                {
                    this.LoginIDLabel.Text = "Temporary Login ID:";
                }
                this.LoginIDTextBox.Text = customerLoginObject.LoginId;

                isNewLoginIdAssigned = true; //Flag true for matching with system
            }

            return isNewLoginIdAssigned;
        }
        #endregion

        #region Save Data

        /// <summary>
        /// Runs the whole save and returns true on failure, which covers validation errors and an
        /// empty login ID. On success the customer row is inserted or updated and the photos are
        /// saved through doPhotoIdSaveChanges, which also closes the form. Sync work is then
        /// queued: a background thread in add mode, sync rows in edit mode.
        /// </summary>
        private bool ProcessSave()
        {
            bool photoStatus_Edit = false;
            bool iDCardStatus_Edit = false;
            bool err = this.DoValidation();//if encountered an error while saving then true

            bool updatePhotoOnClinkServer = false;
            bool UpdateIDPhotoOnClinkServer = false;

            if (!err)
            {
                // Both camera previews are stopped before the picture boxes are read for saving.
                this.pictureDevice.Stop();
                this.photoDevice.Stop();

                bool bPerformInsertAction = addMode;

                string customerloginid = string.Empty;
                // New customers get a generated login ID; edits reuse the one shown in the
                // read-only LoginIDTextBox.
                if (bPerformInsertAction)
                {
                    customerloginid = CreateCustomerLogionId(this.NameTextBox.Text.Trim());
                }
                else
                {
                    customerloginid = this.LoginIDTextBox.Text.Trim();
                }

                // CreateCustomerLogionId returns empty when the name is shorter than three
                // characters or generation throws; that path skips saving and reports failure.
                if (!string.IsNullOrEmpty(customerloginid))
                {
                    CustomerEntity CustomerObject = new CustomerEntity();
                    CustomerLoginEntity LoginObject = new CustomerLoginEntity();

                    CustomerObject.CustomerName = this.NameTextBox.Text.Trim();
                    if (this.maleRadioButton.Checked)
                    {
                        CustomerObject.Gender = "M";
                    }
                    else if (this.femaleRadioButton.Checked)
                    {
                        CustomerObject.Gender = "F";
                    }

                    CustomerObject.Active = true;
                    CustomerObject.Address1 = this.AddressTextBox.Text.Trim();
                    CustomerObject.MobileNo = MobileTextBox.Text.Trim();
                    CustomerObject.IsBlockCustomer = false;

                    // A type is stored only when an item is selected and its text is not the
                    // SelectDropDown resource placeholder; otherwise IDCardType is null.
                    if (IDCardTypeDropDownList.SelectedIndex != -1 && IDCardTypeDropDownList.Text != (String)UILibrary.ApplicationSettings.GetResourceString("SelectDropDown"))
                    {
                        CustomerObject.IDCardType = IDCardTypeDropDownList.Text;
                    }
                    else
                    {
                        CustomerObject.IDCardType = null;
                    }

                    // An empty ID card type or number clears its change flag, so emptying a field
                    // does not by itself trigger the photo-ID sync row in doPhotoIdSaveChanges.
                    if (CustomerObject.IDCardType == null || CustomerObject.IDCardType == string.Empty)
                    {
                        flagIDCardTypeChanged = false;
                    }

                    CustomerObject.IDCardNo = this.IDCardTextBox.Text.Trim();
                    if (CustomerObject.IDCardNo == null || CustomerObject.IDCardNo == string.Empty)
                    {
                        flagIDCardNoChanged = false;
                    }

                    CustomerObject.OtherInformation = this.OtherInfoTextBox.Text.Trim();
                    // The CustomerType property, which defaults to Default, is stored as its
                    // integer value.
                    CustomerObject.CustomerTypeId = (int)this.CustomerType;
                    CustomerObject.CustomerStatusId = 1;

                    CustomerObject.Email = EmailIDTextBox.Text.Trim();

                    LoginObject.UpdateDatetime = DateTime.Now;
                    LoginObject.LoginId = customerloginid;
                    // The initial password equals the login ID.
                    LoginObject.Pwd = customerloginid;
                    LoginObject.PwdReset = false;
                    LoginObject.Active = true;
                    LoginObject.SubmitDt = DateTime.Now;
                    LoginObject.FirstTimeUpdate = false;

                    CProcessingStatus customerSaveStatus = null;

                    customerSaveStatus = new CProcessingStatus(CProcessingStatus.Status.UnknownError);

                    bool bSendCustomerToAddSync = false;
                    bool bSendCustomerToIdCardTypeSync = false;

                    // Compares the loaded snapshot with the controls and recomputes
                    // flagOtherUpdatesDone, which the edit-mode branch below reads. It has to run
                    // before the save so it compares against the values as they were loaded.
                    Check_If_Customer_NeedToSend_ForSync(this.tempCustomerObject, out bSendCustomerToAddSync, out bSendCustomerToIdCardTypeSync);
                    string RealTimeSyncLoginId = string.Empty;
                    CProcessingStatus CustomerAddtoSyncStatus = new CProcessingStatus(CProcessingStatus.Status.UnknownError);

                    // Only the ID card result feeds isAllPhotoUpdate; once true, it stays true.
                    if (this.isAllPhotoUpdate == false)
                        this.isAllPhotoUpdate = bSendCustomerToIdCardTypeSync;

                    //save to local db

                    InsertOrUpdateToLocalDB(bPerformInsertAction, out customerSaveStatus, CustomerObject, LoginObject);

                    // Does its work only when customerSaveStatus is Success, and then copies the
                    // saved customer id into CustomerID, which the thread setup below reads.
                    doPhotoIdSaveChanges(bPerformInsertAction, CustomerAddtoSyncStatus, customerSaveStatus,
                    CustomerObject, photoStatus_Edit, iDCardStatus_Edit, UpdateIDPhotoOnClinkServer, updatePhotoOnClinkServer,
                    customerloginid, err);

                        // The background call gets the entities, flags and login ID as they stand
                        // after saving, so it sees the CustomerID and photo file names set by
                        // doPhotoIdSaveChanges. RealTimeSyncLoginId is passed as the empty string
                        // it was initialised to.
                        if (bPerformInsertAction == true)
                        {
                            AsyncCallForCustomer obj = new AsyncCallForCustomer();
                            obj.CustomerID = this.CustomerID;
                            obj.bPerformInsertAction = bPerformInsertAction;
                            obj.tempCustomerObject = this.tempCustomerObject;
                            obj.LoginObject = LoginObject;
                            obj.RealTimeSyncLoginId = RealTimeSyncLoginId;
                            obj.CustomerObject = CustomerObject;
                            obj.flagOtherUpdatesDone = this.flagOtherUpdatesDone;
                            obj.customerloginid = customerloginid;
                            obj.customerSaveStatus = customerSaveStatus;
                            obj.pictureCaptureClicked = pictureCaptureClicked;
                            obj.photoIDCaptureClicked = photoIDCaptureClicked;
                            obj.error = err;
                            obj.flagIDCardNoChanged = flagIDCardNoChanged;
                            obj.flagIDCardTypeChanged = flagIDCardTypeChanged;
                            Thread WResponse = new Thread(new ParameterizedThreadStart(obj.asyncCustomerCall));
                            // A background thread does not keep the process running once all
                            // foreground threads have ended.
                            WResponse.IsBackground = true;
                            WResponse.Start();//send to clinklive
                        }

                    if (bPerformInsertAction == false)
                    {
                        // In edit mode a contact sync row is queued only when contact fields
                        // changed and the existence check for the given service id finds no row
                        // for this customer.
                        if (this.flagOtherUpdatesDone == true)
                        {
                            //this if condition is to check whether the service is already present 
                            //in db to sync with the cafe when we edit it for the second time before
                            //the syncservice is run in cafe - this is handled by using the 
                            //a seperate tblsynctable in the customer side

                            string ServiceRequestID_CustomerContactWithoutPhoto = (110).ToString();
                            if (this.isCustomerServiceAlreadyPresentInDB(ServiceRequestID_CustomerContactWithoutPhoto) == false)
                            {
                                SystemObjectSync obj_SystemSync_Customer = new SystemObjectSync();
                                obj_SystemSync_Customer.Active = true;
                                // CreationDt and SumitDt share one timestamp through the chained
                                // assignment.
                                obj_SystemSync_Customer.CreationDt = obj_SystemSync_Customer.SumitDt = DateTime.Now;
                                obj_SystemSync_Customer.ServiceRequstID = 107;
                                obj_SystemSync_Customer.SystemObjectID = CustomerObject.CustomerId.ToString();
                                CProcessingStatus _CustomerAddtoSyncStatus = SystemObjectSyncBO.insert(obj_SystemSync_Customer);
                            }
                        }
                    }
                }
                else
                {
                    // Reached when no login ID could be produced; nothing has been saved at this
                    // point.
                    err = true;
                }
            }
            return err;
        }
        # endregion
        /// <summary>
        /// After a successful customer save, stores each image slot as an encrypted file named
        /// after the login ID, writes its file name into the customer row one field at a time,
        /// queues the photo-ID sync row in edit mode, then closes the form. Its bool parameters are
        /// value copies, so assignments to them stay inside this method.
        /// </summary>
        public void doPhotoIdSaveChanges(bool bPerformInsertAction, CProcessingStatus CustomerAddtoSyncStatus, CProcessingStatus customerSaveStatus,
                    CustomerEntity CustomerObject, bool photoStatus_Edit, bool iDCardStatus_Edit, bool UpdateIDPhotoOnClinkServer,
                    bool updatePhotoOnClinkServer, string customerloginid, bool error)
        {

            if (customerSaveStatus != null && customerSaveStatus.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                this.CustomerID = CustomerObject.CustomerId;//BAD OPERATION FOR ASYNCH
                bool pic_cap = this.pictureCaptureClicked;//BAD OPERATION FOR ASYNCH
                if (this.WebcamPictureBox.Image != null && defaultImageInWebCamPictureBox != true)
                {
                    // The picture file name is the login ID plus ".jpg", so login "K7Abc4" gives
                    // "K7Abc4.jpg". While the placeholder is still shown, PhotoURL keeps its
                    // earlier value; a null name makes SavePhoto return false through its catch.
                    CustomerObject.PhotoURL = customerloginid + ".jpg";
                }

                // SavePhoto returns true when it wrote a new file or when the named file already
                // exists, so a picture already on disk still has its file name written again.
                photoStatus_Edit = this.SavePhoto(this.WebcamPictureBox, CustomerObject.PhotoURL, this.browsedPicturePath, pictureCaptureClicked);
                string[] set_Fields = new string[1];
                set_Fields[0] = "PhotoURL";
                StringBuilder WhereClause = new StringBuilder();
                // For customer 42 the where clause reads " CustomerId = 42 ", and set_Fields
                // limits the update to the single PhotoURL column.
                WhereClause.Append(" " + "CustomerId" + " = " + CustomerObject.CustomerId + " ");

                if (photoStatus_Edit == true)
                {
                    CProcessingStatus performPhotoUpdateStatus = MCustomerBO.UpdateCustomerData(CustomerObject, WhereClause.ToString(), set_Fields);
                    if (performPhotoUpdateStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        //inserting empty string as we are updating the photo url only at a single time if web cam and
                        //id card photo are update in the db at times a new customer sync object needs to be created
                        if (pictureCaptureClicked == true)
                        {
                            // Only a capture or an accepted browse marks the picture for upload;
                            // writing an existing file again does not.
                            updatePhotoOnClinkServer = true;
                        }
                    }
                    set_Fields[0] = "";
                    WhereClause = null;
                }

                bool id_card_cap = this.photoIDCaptureClicked;//BAD OPERATION FOR ASYNCH
                if (this.PhotoIDPictureBox.Image != null && defaultImageInPhotoIDPictureBox != true)
                {
                    // The ID photo uses the login ID plus "_1.jpg", giving "K7Abc4_1.jpg", so both
                    // images share one prefix.
                    CustomerObject.IDCardPhotoURL = customerloginid + "_1.jpg";
                }
                iDCardStatus_Edit = this.SavePhoto(this.PhotoIDPictureBox, CustomerObject.IDCardPhotoURL, this.browsedScannerPath, this.photoIDCaptureClicked);

                set_Fields[0] = "IDCardPhotoURL";
                WhereClause = new StringBuilder();
                WhereClause.Append(" " + "CustomerId" + " = " + CustomerObject.CustomerId + " ");

                if (iDCardStatus_Edit == true)
                {
                    CProcessingStatus performPhotoIdUpdateStatus = MCustomerBO.UpdateCustomerData(CustomerObject, WhereClause.ToString(), set_Fields);
                    if (performPhotoIdUpdateStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        //inserting empty string as we are updating the photo url only at a single time if web cam and
                        //id card photo are update in the db at times a new customer sync object needs to be created
                        if (photoIDCaptureClicked == true)
                        {
                            UpdateIDPhotoOnClinkServer = true;
                        }
                    }
                    set_Fields[0] = "";
                    WhereClause = null;
                }

                // Any new image or ID card change queues one photo-ID sync row, but only for edits
                // and only when the existence check finds no row for this customer.
                if (pictureCaptureClicked || photoIDCaptureClicked || this.flagIDCardNoChanged == true || this.flagIDCardTypeChanged == true)
                {
                    if (bPerformInsertAction == false)
                    {
                        string ServiceRequestID_CustomerPhotoIdWithPhoto = (110).ToString();
                        if (this.isCustomerServiceAlreadyPresentInDB(ServiceRequestID_CustomerPhotoIdWithPhoto) == false)
                        {
                            SystemObjectSync obj_SystemSync_Customer = new SystemObjectSync();
                            obj_SystemSync_Customer.Active = true;
                            obj_SystemSync_Customer.CreationDt = obj_SystemSync_Customer.SumitDt = DateTime.Now;
                            obj_SystemSync_Customer.ServiceRequstID = 103;
                            obj_SystemSync_Customer.SystemObjectID = CustomerObject.CustomerId.ToString();
                            CProcessingStatus _CustomerAddtoSyncStatus = SystemObjectSyncBO.insert(obj_SystemSync_Customer);
                        }
                    }
                }

                // FinishButtonClicked is set before Close so that AddEditCustomer_Mini_FormClosing
                // does not ask to discard changes.
                this.FinishButtonClicked = true; //Whether finish button is clicked or not to check whether the form has been changed
                this.Close();
            }
            else
            {
                error = true;
            }
        }

        /// <summary>
        /// Counts sync rows for the current CustomerID and the given service id through the query
        /// MCustomerBO builds, and returns true for any non-zero count. It reads the CustomerID
        /// field, so in ProcessSave it must run after doPhotoIdSaveChanges has set that field.
        /// </summary>
        public bool isCustomerServiceAlreadyPresentInDB(string serviceRequestID)
        {
            if (SystemObjectSyncBO.getCount(MCustomerBO.getSystemObjectSyncSelectQuery(CustomerID.ToString(), serviceRequestID)) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// Add mode inserts the customer together with its login row in one AddCustomer call. Edit
        /// mode copies CustomerID into the entity and updates only the listed columns of the row
        /// matching "CustomerId=N".
        /// </summary>
        private void InsertOrUpdateToLocalDB(bool bPerformInsertAction, out CProcessingStatus customerSaveStatus, CustomerEntity CustomerObject, CustomerLoginEntity LoginObject)
        {            
            if (bPerformInsertAction == true) //If I am in Add Mode then insert data into tables else update data into tables
            {
                customerSaveStatus = MCustomerBO.AddCustomer(CustomerObject,LoginObject);
            }
            else
            {
                CustomerObject.CustomerId = this.CustomerID;
                string whereClause = string.Format("{0}={1}", "CustomerId", CustomerID);
                string[] fieldNames = {"Address1", "Gender", "Phone", "CustomerName", "IDCardType", "IDCardNo", 
                                              "OtherInformation", "IDCardPhotoURL", "PhotoURL","IsBlockCustomer",
                                                "Email"};

                
                customerSaveStatus = MCustomerBO.update(CustomerObject, whereClause, fieldNames);
            }
        }

        #region Validation

        /// <summary>
        /// Checks the fields in form order and returns true at the first group that fails, after
        /// showing that group's message and focusing its control; false means every check passed.
        /// Only the name is required; empty optional fields are skipped.
        /// </summary>
        private bool DoValidation()
        {
            bool isValidationFailed = false;

            //Validate customer name
            if (this.NameTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerName"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.NameTextBox.Focus();
                isValidationFailed = true;
            }
            else
            {
                // ValidateCustomerName also returns true on failure and shows its own message.
                isValidationFailed = ValidateCustomerName(NameTextBox.Text.Trim());
            }

            if (isValidationFailed)
            {
                return isValidationFailed;
            }

            //Validate customer address
            if (AddressTextBox.Text.Trim() != string.Empty)
            {
                //By checking the special characters
                if (!isCharacterAllowed(AddressTextBox.Text.Trim()))
                {
                    MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerAddress"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.AddressTextBox.Focus();
                    isValidationFailed = true;
                }
                else
                {
                    isValidationFailed = false;
                }
            }

            if (isValidationFailed)
            {
                return isValidationFailed;
            }

            //Validate customer mobile number
            if (MobileTextBox.Text.Trim() != string.Empty)
            {
                // Text that StringToLong cannot parse comes back as long.MinValue, which is
                // treated as non-numeric.
                long value = StringUtils.StringToLong(MobileTextBox.Text.Trim());
                //By checking the values
                if (value == long.MinValue)
                {
                    MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerContactNoNumericOnly"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.MobileTextBox.Focus();
                    isValidationFailed = true;
                }
                else
                {
                    // The sign check and the length check both run, so a negative number shorter
                    // than ten characters shows both messages before returning.
                    if (value < 0)
                    {
                        MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerPhoneLength"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.MobileTextBox.Focus();
                        isValidationFailed = true;
                    }
                    //10 digits number only
                    if (MobileTextBox.Text.Trim().Length < 10)
                    {
                        MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerPhoneLength"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.MobileTextBox.Focus();
                        isValidationFailed = true;
                    }

                    if (isValidationFailed)
                    {
                        return isValidationFailed;
                    }

                    //Starting number check for India
                    if (!MobileTextBox.Text.Trim().StartsWith("0") && !MobileTextBox.Text.Trim().StartsWith("9")
                        && !MobileTextBox.Text.Trim().StartsWith("8") && !MobileTextBox.Text.Trim().StartsWith("7"))
                    {
                        // Reached for a number that starts with any digit other than 0, 7, 8 or 9,
                        // for example "5876543210"; "9876543210" passes.
                        MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerStartingContactNo"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.MobileTextBox.Focus();
                        isValidationFailed = true;
                    }

                    if (isValidationFailed)
                    {
                        return isValidationFailed;
                    }
                }

            }

            if (isValidationFailed)
            {
                return isValidationFailed;
            }

            // Index 0 is treated as the no-selection entry: a real type needs a number, and a
            // number needs a real type. With no item selected at all (index -1), a number goes
            // straight to the character check.
            if (IDCardTypeDropDownList.SelectedIndex > 0 && IDCardTextBox.Text.Trim().Length == 0)
            {
                //The ID card number should not be empty validation
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditIdCardNumber"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.IDCardTextBox.Focus();
                isValidationFailed = true;
            }
            else if (IDCardTypeDropDownList.SelectedIndex == 0 && IDCardTextBox.Text.Trim().Length > 0)
            {
                //User should select the ID card type corresponding to ID card number also User should not enter ID card type only
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditIdCardType"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.IDCardTypeDropDownList.Focus();
                isValidationFailed = true;
            }
            else if (IDCardTextBox.Text.Trim() != string.Empty)
            {
                //By checking the special characters
                if (!isCharacterAllowed(this.IDCardTextBox.Text.Trim()))
                {
                    MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerIDCardType"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.IDCardTextBox.Focus();
                    isValidationFailed = true;
                }
                else
                {
                    isValidationFailed = false;
                }
            }

            if (isValidationFailed)
            {
                return isValidationFailed;
            }

            //Validate other information
            if (OtherInfoTextBox.Text.Trim() != string.Empty)
            {
                if (!isCharacterAllowed(OtherInfoTextBox.Text.Trim()))
                {
                    MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerOtherInfo"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.OtherInfoTextBox.Focus();
                    isValidationFailed = true;
                }
                 else
                {
                    isValidationFailed = false;
                }
            }

            if (isValidationFailed)
            {
                return isValidationFailed;
            }

            // Only a non-empty email is validated; FinishButton_Click has already trimmed and
            // lowercased it.
            if (this.EmailIDTextBox.Text.Trim().Length > 0)
            {
                if (ValidateEmail((this.EmailIDTextBox.Text.Trim())) == false)
                {
                    MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerEmailInValid"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.EmailIDTextBox.Focus();
                    isValidationFailed = true;
                }
                else
                {
                    isValidationFailed = false;
                }
            }

            if (isValidationFailed)
            {
                return isValidationFailed;
            }

            return isValidationFailed;
        }

        /// <summary>
        /// This function is to validate customer name
        /// </summary>
        /// <param name="xiName">Enter the customer name to validate</param>
        /// <returns>true if validation fails, otherwise false</returns>
        private bool ValidateCustomerName(string xiName)
        {
            // Despite its name, isValidName holds true on failure, matching the return convention
            // of DoValidation.
            bool isValidName = false;

            //Entered name should not be less than 3 characters     
            if (xiName.Length < 3)
            {
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("CustomerNameMinLength"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.NameTextBox.Focus();
                isValidName = true;
            }

            if (isValidName)
            {
                return isValidName;
            }

            //Not to allow special characters
            char[] nameLetters = xiName.ToCharArray();
            // Every character must be a letter, digit, space, dot, hyphen or underscore, and the
            // first other character shows the message and stops the loop. "Abc D." passes; "Abc@D"
            // fails at '@'.
            for (int i = 0; i < nameLetters.Length; i++)
            {
                if (char.IsLetterOrDigit(nameLetters[i]) || nameLetters[i] == ' ' || nameLetters[i] == '.'
                    || nameLetters[i] == '-' || nameLetters[i] == '_')
                {

                    isValidName = false;
                }
                else
                {
                    MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerNameValidation"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    NameTextBox.Focus();
                    isValidName = true;
                    break;
                }
            }

            if (isValidName)
            {
                return isValidName;
            }

            //First letter can not be dot(.)/hyphen(-)/underscore(_)
            if (NameTextBox.Text.Trim().StartsWith(".") || NameTextBox.Text.Trim().StartsWith("_")
                    || NameTextBox.Text.Trim().StartsWith("-") || NameTextBox.Text.Trim().StartsWith("'"))
            {
                // "_abc" gets through the character loop but is rejected here because of its first
                // character.
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("NameCanNotStartWithSpecialChar"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isValidName = true;
            }

            return isValidName;
        }
        #endregion

        # region Photo Processing
        /// <summary>
        /// Shows a stored encrypted image in the given box, or the placeholder bitmap when the path
        /// names no ".jpg" file, and reports through xiShowDefaultImage which of the two it showed.
        /// An exception is logged rather than thrown, and the decrypted stream is closed in
        /// finally.
        /// </summary>
        private void ShowPhoto(PictureBox xiPicBox, string xiPath, ref bool xiShowDefaultImage)
        {
            Stream photoFileStream = null;
            try
            {
                xiPath = xiPath.Trim();
                if (xiPicBox != null && (xiPath.ToLower().Contains(".jpg")))
                {
                    photoFileStream = UILibrary.Crypto.DecryptFile(xiPath);
                    Image newImage = new Bitmap(photoFileStream);
                    // Each side is clamped to the box separately: a 640x480 image in a 200x150 box
                    // becomes 200x150, a 100x80 image stays 100x80, and a 300x100 image becomes
                    // 200x100.
                    int aspectHeight = xiPicBox.Height < newImage.Height ? xiPicBox.Height : newImage.Height;
                    int aspectWidth = xiPicBox.Width < newImage.Width ? xiPicBox.Width : newImage.Width;
                    newImage = newImage.GetThumbnailImage(aspectWidth, aspectHeight, null, IntPtr.Zero);
                    xiPicBox.Image = newImage;
                    xiShowDefaultImage = false;
                }
                else
                {
                    xiShowDefaultImage = true;
                    xiPicBox.Image = (Image)ZalrodexConstants.GetResourceBitmap("WebCamNoImage");
                }
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "ShowPhoto()", "AddEditCustomer_Mini.cs");
            }
            finally
            {
                try
                {
                    if (photoFileStream != null)
                    {
                        photoFileStream.Close();
                    }
                }
                catch
                {
                    photoFileStream = null;
                }
            }
        }

        /// <summary>
        /// Returns true when the slot's file under photoPath is present afterwards: either the
        /// image was written because it was captured or browsed, or nothing new was written and the
        /// file already exists. Any exception, including a null xiPath failing Trim, yields false.
        /// </summary>
        public bool SavePhoto(PictureBox xiPicBox, string xiPath, string xiBrowsedPath, bool xiPhotoCaptured)
        {
            bool savedSuccessfull = false;
            try
            {
                xiPath = xiPath.Trim();
               
                if (xiPicBox != null)
                {
                    // The image is first saved as a plain JPEG under a random name in the
                    // application folder, then encrypted into place, and the temporary copy is
                    // deleted.
                    string tempPath = ((new Random()).Next()).ToString() + ".jpg";
                    tempPath = System.IO.Path.Combine(Application.StartupPath, tempPath);

                    if (xiPhotoCaptured || xiBrowsedPath.Length > 0)
                    {
                        xiPicBox.Image.Save(tempPath, ImageFormat.Jpeg);
                        savedSuccessfull = true;
                    }

                    string savePath = System.IO.Path.Combine(photoPath, xiPath);

                    if (savedSuccessfull)
                    {
                        if (File.Exists(savePath))
                        {
                            // Clearing the attributes first lets a read-only file be deleted
                            // before the encrypted copy replaces it.
                            File.SetAttributes(savePath, FileAttributes.Normal);
                            File.Delete(savePath);
                        }

                        Crypto.EncryptFile(tempPath, savePath);
                        File.Delete(tempPath);
                    }
                    else
                    {
                        savedSuccessfull = File.Exists(savePath);
                    }
                }
            }
            catch
            {
                savedSuccessfull = false;
            }
            return savedSuccessfull;
        }

        /// <summary>
        /// Scales imgPhoto to fit a Width x Height canvas without distortion, centres it, and fills
        /// the margins with a light background colour. For 640x480 into 320x320, nPercentW is 0.5
        /// and nPercentH about 0.667, so the scale is 0.5, the image is drawn at 320x240 and destY
        /// is (320-240)/2 = 40. On error it logs and returns bmPhoto as far as it got, which may be
        /// null.
        /// </summary>
        private static Image FixedSize(Image imgPhoto, int Width, int Height)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;
            System.Drawing.Graphics grPhoto = null;
            Bitmap bmPhoto = null;
            try
            {
                nPercentW = ((float)Width / (float)sourceWidth);
                nPercentH = ((float)Height / (float)sourceHeight);
                // The smaller ratio wins so the whole image fits, and the axis with spare room
                // gets the centring offset.
                if (nPercentH < nPercentW)
                {
                    nPercent = nPercentH;
                    destX = (int)((Width - (sourceWidth * nPercent)) / 2);
                }
                else
                {
                    nPercent = nPercentW;
                    destY = (int)((Height - (sourceHeight * nPercent)) / 2);
                }

                int destWidth = (int)(sourceWidth * nPercent);
                int destHeight = (int)(sourceHeight * nPercent);

                bmPhoto = new Bitmap(Width, Height,
                                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                // A JPEG that holds no resolution reads as 0, which SetResolution refuses.
                if (imgPhoto.HorizontalResolution > 0 && imgPhoto.VerticalResolution > 0)
                    bmPhoto.SetResolution(imgPhoto.HorizontalResolution,
                                        imgPhoto.VerticalResolution);

                grPhoto = System.Drawing.Graphics.FromImage(bmPhoto);
                grPhoto.Clear(Color.FromArgb(227, 241, 254));
                grPhoto.InterpolationMode =
                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                grPhoto.DrawImage(imgPhoto,
                    new Rectangle(destX, destY, destWidth, destHeight),
                    new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                    GraphicsUnit.Pixel);
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "FixedSize()", "AddEditCustomer_Mini.cs");
            }
            finally
            {
                if (grPhoto != null)
                {
                    grPhoto.Dispose();
                }
            }
            return bmPhoto;
        }
        #endregion

        #region AddEditCustomer_Load()

        /// <summary>
        /// Compares the customer loaded into the form with the values now entered
        /// and reports which kind of changes need to be synchronised.
        /// </summary>
        /// <param name="xiDownloadCustomerObject">Customerobject gathered from the database when the form is loaded</param>
        /// <param name="xoaddToSync">True when customer contact fields have changed</param>
        /// <param name="xoIdCardtoSync">True when ID card fields have changed</param>
        public void Check_If_Customer_NeedToSend_ForSync(CustomerEntity xiDownloadCustomerObject, out bool xoaddToSync, out bool xoIdCardtoSync)
        {
            // Both change flags and both outputs start false, so each call reports only the
            // differences found now.
            flagOtherUpdatesDone = false;
            flagPhotoIDUpdatesDone = false;
            xoaddToSync = false;
            xoIdCardtoSync = false;

            // Null fields of the snapshot are replaced with empty strings in place, so an empty
            // box and a missing value compare equal.
            xiDownloadCustomerObject.CustomerName = (xiDownloadCustomerObject.CustomerName == null) ? string.Empty : xiDownloadCustomerObject.CustomerName;
            if (xiDownloadCustomerObject.CustomerName.Trim() != NameTextBox.Text.Trim())
            {
                xoaddToSync = true;
                flagOtherUpdatesDone = true;
            }

            string gender = string.Empty;

            // With neither radio button checked, the gender compares as empty.
            if (maleRadioButton.Checked == true)
            {
                gender = "M";
            }
            else if (femaleRadioButton.Checked == true)
            {
                gender = "F";
            }

            xiDownloadCustomerObject.Gender = (xiDownloadCustomerObject.Gender == null) ? string.Empty : xiDownloadCustomerObject.Gender;
            if (xiDownloadCustomerObject.Gender.Trim() != gender)
            {
                xoaddToSync = true;
                flagOtherUpdatesDone = true;
            }

            xiDownloadCustomerObject.Address1 = (xiDownloadCustomerObject.Address1 == null) ? string.Empty : xiDownloadCustomerObject.Address1;
            // Windows line breaks in the box are turned into single newlines before comparing, and
            // an address difference counts only when isTextChanged is true.
            if (xiDownloadCustomerObject.Address1.Trim() != AddressTextBox.Text.Trim().Replace("\r\n", "\n") && isTextChanged == true)
            {
                xoaddToSync = true;
                flagOtherUpdatesDone = true;
            }

            xiDownloadCustomerObject.MobileNo = (xiDownloadCustomerObject.MobileNo == null) ? string.Empty : xiDownloadCustomerObject.MobileNo;
            if (xiDownloadCustomerObject.MobileNo.Trim() != MobileTextBox.Text.Trim())
            {
                xoaddToSync = true;
                flagOtherUpdatesDone = true;
            }

            xiDownloadCustomerObject.Email = (xiDownloadCustomerObject.Email == null) ? string.Empty : xiDownloadCustomerObject.Email;
            if (xiDownloadCustomerObject.Email.Trim() != EmailIDTextBox.Text.Trim())
            {
                xoaddToSync = true;
                flagOtherUpdatesDone = true;
            }

            xiDownloadCustomerObject.IDCardType = (xiDownloadCustomerObject.IDCardType == null) ? string.Empty : xiDownloadCustomerObject.IDCardType;
            // Index 0 and no selection both compare as an empty type, so choosing the placeholder
            // item shows up as a change only when a type was stored.
            string cardTypeName = (this.IDCardTypeDropDownList.SelectedIndex > 0) ? this.IDCardTypeDropDownList.Text : string.Empty;
            if (xiDownloadCustomerObject.IDCardType.Trim() != cardTypeName.Trim())
            {
                xoIdCardtoSync = true;
                flagPhotoIDUpdatesDone = false;
            }

            xiDownloadCustomerObject.IDCardNo = (xiDownloadCustomerObject.IDCardNo == null) ? string.Empty : xiDownloadCustomerObject.IDCardNo;
            if (xiDownloadCustomerObject.IDCardNo.Trim() != this.IDCardTextBox.Text.Trim())
            {
                xoIdCardtoSync = true;
                flagPhotoIDUpdatesDone = false;
            }

            xiDownloadCustomerObject.OtherInformation = (xiDownloadCustomerObject.OtherInformation == null) ? string.Empty : xiDownloadCustomerObject.OtherInformation;
            if (xiDownloadCustomerObject.OtherInformation.Trim() != this.OtherInfoTextBox.Text.Trim())
            {
                xoaddToSync = true;
                flagOtherUpdatesDone = true;
            }
        }

        /// <summary>
        /// This function is to load webcam devices into local variable
        /// </summary>
        private void LoadDevices()
        {
            // The devices are fetched here, before PopulateControls or any button can use them.
            this.photoDevice = Device.GetObject();
            this.pictureDevice = Device.GetObject();

            // Capture buttons stay disabled until a camera is started
            this.PhotoIDCaptureButton.Enabled = false;
            this.PictureCaptureButton.Enabled = false;

            try
            {
                // Assign data source to IDCardTypeDropDownList
                IDCardTypeDropDownList.DataSource = MCustomerBO.FillDropDownForIDCardType();
                IDCardTypeDropDownList.DisplayMember = "IDCardTypeName";
                IDCardTypeDropDownList.ValueMember = "IDCardTypeId";
            }
            catch
            {
            }

            // Binding the data source can raise SelectedIndexChanged, whose handler sets
            // isTextChanged, so the flag is cleared again.
            this.isTextChanged = false;
        }

        private void AddCustomer_Load(object sender, EventArgs e)
        {
            // LoadDevices runs first so the ID card type list is bound before PopulateControls
            // sets its text.
            LoadDevices();

            if (CustomerID != int.MinValue)
            {
                this.PopulateControls();
            }
            else
            {
                // Add mode starts with placeholder images; the defaultImage flags already start
                // true to match them.
                this.addMode = true;//Setting the form to Add mode

                PhotoIDPictureBox.Image = (Image)ZalrodexConstants.GetResourceBitmap("WebCamNoImage");
                WebcamPictureBox.Image = (Image)ZalrodexConstants.GetResourceBitmap("WebCamNoImage");
            }
        }
        #endregion
        #region NameTextBox_LostFocus()

        private void NameTextBox_LostFocus(object sender, EventArgs e)
        {
        }
        #endregion

        #region MultiLineTextBox_GotFocus() & MultiLine_LostFocus()

        private void MultiLineTextBox_GotFocus(object sender, EventArgs e)
        {
            // The current AcceptButton is saved and removed so Enter in the address or
            // other-information box is not taken as Finish; LostFocus puts it back.
            this.acceptButton = this.AcceptButton;
            this.AcceptButton = null;
        }

        private void MultiLineTextBox_LostFocus(object sender, EventArgs e)
        {
            this.AcceptButton = acceptButton;
        }
        
        #endregion

        #region Controls Events

        private void FinishButton_Click(object sender, EventArgs e)
        {
            try
            {
                // An edit first compares the login ID with the stored one. If it changed
                // elsewhere, the refreshed values are shown and the save stops so the user can
                // press Finish again.
                if (addMode == false)
                {
                    if (this.RePopulateCustomerData() == true)
                    {
                        MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("RePopulateCustomerData"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                if (this.EmailIDTextBox.Text.Trim().Length > 0)
                {
                    // The email is lowercased before saving, so the snapshot comparison and the
                    // stored value both use the lowercased form.
                    this.EmailIDTextBox.Text = this.EmailIDTextBox.Text.Trim().ToLower();
                }

                // ProcessSave returns true on failure, so false here means the customer was saved.
                bool processingStatus = this.ProcessSave();

                SessionScreen_Mini sessionScreen_Mini = SessionScreen_Mini.GetObject();

                // After a failed save, or when no session screen is returned, nothing further
                // happens here.
                if ((!processingStatus) && (sessionScreen_Mini != null))
                {
                    if (addMode)
                    {
                        DialogResult result = MessageBox.Show(
                                              "'" + NameTextBox.Text.Trim().ToUpper() + "'" + UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerRegisteredCustomer1")
                                              + Environment.NewLine + UILibrary.ApplicationSettings.GetResourceString("AddEditCustomerRegisteredCustomer2")
                                              + "'" + NameTextBox.Text.Trim().ToUpper() + "'?",
                                              UILibrary.ApplicationSettings.GetResourceString("AssignSessionID"),
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DialogResult.Yes == result)
                        {
                            CCMBusiness.IniFile.IniFileBO iniFileObj = new CCMBusiness.IniFile.IniFileBO();
                            // The last issued session number is kept in the INI file, and a
                            // missing value counts as 0. For a stored "41", if GetMaxSessionID
                            // returns 41, the INI is updated to "42" and session 42 is created.
                            string maxSessionIDText = iniFileObj.IniReadValue("LiveServerSID", "SessionID");
                            int maxSessionID = 0;
                            if (!string.IsNullOrEmpty(maxSessionIDText))
                            {
                                maxSessionID = StringUtils.StringToInteger(maxSessionIDText);
                            }

                            int nextSessionID = MSessionIDBO.GetMaxSessionID(maxSessionID);
                            // The INI is advanced before the insert, so the number is used up even
                            // if the insert below does not succeed.
                            iniFileObj.IniWriteValue("LiveServerSID", "SessionID", StringUtils.IntegerToString(nextSessionID + 1));

                            SessionIDEntity sessionObj = new SessionIDEntity();

                            sessionObj.CustomerId = CustomerID;
                            sessionObj.SessionIDS = nextSessionID + 1;
                            sessionObj.SessionStatus = MSessionIDBO.GetSessionState(MSessionIDBO.SessionStatus.Unused);
                            sessionObj.SlotTime = -1;
                            sessionObj.SubmitDT = DateTime.Now.ToString();
                            // The session number also serves as the primary key.
                            sessionObj.PrimaryKey = sessionObj.SessionIDS;

                            CProcessingStatus insertStatus = MSessionIDBO.insert(sessionObj);
                            if (insertStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                            {
                                // Only a positive session number is reported to the user and
                                // refreshes the session list.
                                if (sessionObj.SessionIDS > 0)
                                {
                                    this.SessionID = sessionObj.SessionIDS;//To be used in sales screen for direct sale

                                    MessageBox.Show(
                                                    "'" + NameTextBox.Text.Trim().ToUpper() + UILibrary.ApplicationSettings.GetResourceString("MSG_HasBeenAssigned")
                                                    + SessionID.ToString() + UILibrary.ApplicationSettings.GetResourceString("MSG_TokenNumber") + Environment.NewLine
                                                    + UILibrary.ApplicationSettings.GetResourceString("MSG_PleaseAsk") + NameTextBox.Text.Trim().ToUpper()
                                                    + UILibrary.ApplicationSettings.GetResourceString("MSG_ToEnter") + SessionID.ToString()
                                                    + UILibrary.ApplicationSettings.GetResourceString("MSG_TerminalStartSession"),
                                                    UILibrary.ApplicationSettings.GetResourceString("TokenNumberAssigned"),
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    sessionScreen_Mini.ShowAllSessions();
                                    FinishButtonClicked = true;
                                    this.Close();
                                }
                            }
                        }
                        else
                        {
                            // Declining the session prompt still closes the form as saved.
                            FinishButtonClicked = true;
                            this.Close();
                        }
                    }
                    // Edits refresh the session list and close without any session prompt.
                    if (!addMode)
                    {
                        sessionScreen_Mini.ShowAllSessions();
                        FinishButtonClicked = true;
                        this.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Without edits the form closes at once, and FormClosing finds isTextChanged false and
        /// does not ask. With edits, answering Yes sets CancelButtonClicked before Close so
        /// FormClosing does not ask a second time; No leaves the form open.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (isTextChanged == true)
            {
                DialogResult result = MessageBox.Show(((String)UILibrary.ApplicationSettings.GetResourceString("CancelButtonClick")), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                this.CancelButtonClicked = (result == DialogResult.Yes) ? true : false;
                if (this.CancelButtonClicked)
                {
                    pictureDevice.Stop();
                    photoDevice.Stop();
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // KeyPreview is enabled in InitializeComponent, so Escape reaches the form from any
            // control and follows the Cancel path.
            if (e.KeyChar == (char)Keys.Escape)
            {
                CancelButton_Click(new object(), new EventArgs());
                return;
            }
        }

        #endregion

        #region Button-Click-Events

        /// <summary>
        /// Stops the picture preview, lets the user pick an image file, checks its extension and
        /// size, and shows a resized copy in WebcamPictureBox. The capture flag is set before the
        /// checks and is restored to its earlier value only when the size prompt is cancelled.
        /// </summary>
        private void PictureBrowseButton_Click(object sender, EventArgs e)
        {
            pictureDevice.Stop();
            OpenFileDialog newOpenFileDlg = new OpenFileDialog();
            newOpenFileDlg.Filter = UILibrary.ApplicationSettings.GetResourceString("ImageFilter");
            DialogResult Result = newOpenFileDlg.ShowDialog();

            if (DialogResult.OK == Result)
            {
                bool captured = pictureCaptureClicked;
                pictureCaptureClicked = true;
                PictureStartButton.Enabled = true;
                // Browsing stops the camera, so Capture is disabled and Start is enabled again.
                PictureCaptureButton.Enabled = false;
                FileStream photoFileStream = null;
                try
                {
                    FileInfo fInfo = new FileInfo(newOpenFileDlg.FileName);

                    //To check, The Selected format(file type) has to be either .JPG, .GIF, .BMP, .PNG or .TIF
                    bool isValid = true;
                    // The loop stops at the first matching extension; a file with no match leaves
                    // isValid false.
                    foreach (string checkExtenstion in extensionArray)
                    {
                        if (string.Compare(fInfo.Extension, checkExtenstion, true) != 0)
                        {
                            isValid = false;
                        }
                        else
                        {
                            isValid = true;
                            break;
                        }
                    }
                    if (!isValid)
                    {
                        MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("SelectOnlyImage"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    photoFileStream = new FileStream(newOpenFileDlg.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    Image photoImage = Image.FromStream(photoFileStream);
                    FileInfo imageSize = new FileInfo(newOpenFileDlg.FileName);

                    //Checking image size
                    String sizeLimit = UILibrary.ApplicationSettings.GetResourceString("ImageMaximumSize");
                    // ImageMaximumSize is read as kilobytes: a value of "500" allows 512000 bytes,
                    // and a larger file asks whether to continue.
                    if (imageSize.Length > ((StringUtils.StringToDouble(sizeLimit)) * 1024d))
                    {
                        DialogResult cancelButtonCheck = MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("ImageSizeLimitation"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (cancelButtonCheck != DialogResult.OK)
                        {
                            this.pictureCaptureClicked = captured;
                            return;
                        }
                    }

                    int aspectHeight = WebcamPictureBox.Height < photoImage.Height ? WebcamPictureBox.Height : photoImage.Height;
                    int aspectWidth = WebcamPictureBox.Width < photoImage.Width ? WebcamPictureBox.Width : photoImage.Width;
                    // FixedSize draws into a new bitmap, so the image shown no longer depends on
                    // photoFileStream, which the finally block closes.
                    photoImage = FixedSize(photoImage, aspectWidth, aspectHeight);
                    WebcamPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    // Remembering the chosen file makes SavePhoto write this image on save.
                    this.browsedPicturePath = newOpenFileDlg.FileName;
                    WebcamPictureBox.Image = photoImage;

                    this.defaultImageInWebCamPictureBox = false;
                    this.isTextChanged = true;
                }
                catch (ArgumentException)
                {
                    // Image.FromStream throws ArgumentException for a file that is not a readable
                    // image.
                    if (newOpenFileDlg.FileName != "")
                    {
                        MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("SelectOnlyImage"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    EWSBO.RealTimeSaveErrorAsync(ex, "PictureBrowseButton_Click", "AddEditCustomer_Mini.cs");
                }
                finally
                {
                    if (photoFileStream != null)
                    {
                        photoFileStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors PictureBrowseButton_Click for the ID photo slot, using photoDevice,
        /// photoIDCaptureClicked, browsedScannerPath and PhotoIDPictureBox.
        /// </summary>
        private void PhotoIDBrowseButton_Click(object sender, EventArgs e)
        {
            photoDevice.Stop();
            OpenFileDialog newOpenFileDlg = new OpenFileDialog();
            newOpenFileDlg.Filter = UILibrary.ApplicationSettings.GetResourceString("ImageFilter");
            DialogResult Result = newOpenFileDlg.ShowDialog();
            if (DialogResult.OK == Result)
            {
                bool captured = photoIDCaptureClicked;
                photoIDCaptureClicked = true;
                PhotoIDStartButton.Enabled = true;
                PhotoIDCaptureButton.Enabled = false;
                FileStream photoFileStream = null;
                try
                {
                    FileInfo fInfo = new FileInfo(newOpenFileDlg.FileName);

                    //To check, The Selected format(file type) has to be either .JPG, .GIF, .BMP, .PNG or .TIF
                    bool isValid = true;
                    foreach (string checkExtenstion in extensionArray)
                    {
                        if (string.Compare(fInfo.Extension, checkExtenstion, true) != 0)
                        {
                            isValid = false;
                        }
                        else
                        {
                            isValid = true;
                            break;
                        }
                    }
                    if (!isValid)
                    {
                        MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("SelectOnlyImage"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    photoFileStream = new FileStream(newOpenFileDlg.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    Image photoImage = Image.FromStream(photoFileStream);
                    FileInfo imageSize = new FileInfo(newOpenFileDlg.FileName);

                    //Checking image size
                    String sizeLimit = UILibrary.ApplicationSettings.GetResourceString("ImageMaximumSize");
                    if (imageSize.Length > ((StringUtils.StringToDouble(sizeLimit)) * 1024d))
                    {
                        DialogResult cancelButtonCheck = MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("ImageSizeLimitation"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (cancelButtonCheck != DialogResult.OK)
                        {
                            // Cancelling at the size prompt restores the capture flag, so an
                            // earlier capture still counts.
                            this.photoIDCaptureClicked = captured;
                            return;
                        }
                    }
                    int aspectHeight = WebcamPictureBox.Height < photoImage.Height ? WebcamPictureBox.Height : photoImage.Height;
                    int aspectWidth = WebcamPictureBox.Width < photoImage.Width ? WebcamPictureBox.Width : photoImage.Width;
                    photoImage = FixedSize(photoImage, aspectWidth, aspectHeight);
                    PhotoIDPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.browsedScannerPath = newOpenFileDlg.FileName;
                    PhotoIDPictureBox.Image = photoImage;

                    this.defaultImageInPhotoIDPictureBox = false;
                    this.isTextChanged = true;
                }
                catch (ArgumentException)
                {
                    if (newOpenFileDlg.FileName != "")
                    {
                        MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("SelectOnlyImage"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    EWSBO.RealTimeSaveErrorAsync(ex, "PhotoIDBrowseButton_Click", "AddEditCustomer_Mini.cs");
                }
                finally
                {
                    if (photoFileStream != null)
                    {
                        photoFileStream.Close();
                    }
                }
            }
        }
           
      
        /// <summary>
        /// Stops the ID preview and disables its capture button so that only one camera preview
        /// runs, then starts the picture preview inside WebcamPictureBox. Capture is enabled only
        /// when the device reports it is connected. Starting resets pictureCaptureClicked, so an
        /// image counts again only after Capture or a browse.
        /// </summary>
        private void PictureStartButton_Click(object sender, EventArgs e)
        {
            this.photoDevice.Stop();
            this.PhotoIDCaptureButton.Enabled = false;
            Cursor.Hide();
            this.pictureDevice.ShowWindow(this.WebcamPictureBox);
            this.PhotoIDStartButton.Enabled = true;
            Cursor.Show();

            if (this.pictureDevice.Connected)
            {
                this.PictureStartButton.Enabled = false; //start button is disabled when webcam is in operation
                this.PictureCaptureButton.Enabled = true; //capture button is enabled when webcam is in operation

                this.PictureCaptureButton.Focus();
                this.pictureCaptureClicked = false;
            }
            else
            {
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("WebcamConnection"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        /// <summary>
        /// Mirrors PictureStartButton_Click: stops the picture preview and starts photoDevice
        /// inside PhotoIDPictureBox.
        /// </summary>
        private void PhotoIDStartButton_Click(object sender, EventArgs e)
        {
            pictureDevice.Stop();
            this.PictureCaptureButton.Enabled = false;
            Cursor.Hide();
            this.photoDevice.ShowWindow(this.PhotoIDPictureBox);
            this.PictureStartButton.Enabled = true;
            Cursor.Show();

            if (this.photoDevice.Connected)
            {
                this.PhotoIDStartButton.Enabled = false; //start button is disabled when webcam is in operation
                this.PhotoIDCaptureButton.Enabled = true; //capture button is enabled when webcam is in operation

                this.PhotoIDCaptureButton.Focus();
                this.photoIDCaptureClicked = false;
            }
            else
            {
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("WebcamConnection"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        /// <summary>
        /// Takes a frame from the running picture preview into WebcamPictureBox and marks it as
        /// captured; on failure the flag is cleared and a message is shown. Either way the buttons
        /// return to the stopped state and browsedPicturePath is cleared, so SavePhoto relies on
        /// the capture flag alone.
        /// </summary>
        private void PictureCaptureButton_Click(object sender, EventArgs e)
        {
            try
            {
                Image capturedImage = pictureDevice.Capture();
                this.WebcamPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                this.WebcamPictureBox.Image = capturedImage;
                this.pictureCaptureClicked = true;

                this.defaultImageInWebCamPictureBox = false;
                this.isTextChanged = true;
            }
            catch (Exception ex)
            {
                pictureCaptureClicked = false;
                EWSBO.RealTimeSaveErrorAsync(ex, "PictureCaptureButton_Click", "AddEditCustomer");
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("WebcamCapture"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                PictureStartButton.Enabled = true;
                PictureCaptureButton.Enabled = false;

                browsedPicturePath = string.Empty;
            }
        }

        /// <summary>
        /// Mirrors PictureCaptureButton_Click for the ID photo slot, clearing browsedScannerPath in
        /// the same way.
        /// </summary>
        private void PhotoIDCaptureButton_Click(object sender, EventArgs e)
        {
            try
            {
                Image capturedImage = photoDevice.Capture();
                this.PhotoIDPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                this.PhotoIDPictureBox.Image = capturedImage;
                this.photoIDCaptureClicked = true;

                this.defaultImageInPhotoIDPictureBox = false;
                this.isTextChanged = true;
            }
            catch (Exception ex)
            {
                photoIDCaptureClicked = false;
                EWSBO.RealTimeSaveErrorAsync(ex, "PhotoIDCaptureButton_Click", "AddEditCustomer");
                MessageBox.Show((String)UILibrary.ApplicationSettings.GetResourceString("WebcamCapture"), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                PhotoIDStartButton.Enabled = true;
                PhotoIDCaptureButton.Enabled = false;

                browsedScannerPath = string.Empty;
            }
        }

        /// <summary>
        /// Shared dirty handler for the name, mobile, address and other-information boxes and for
        /// the CheckedChanged event of femaleRadioButton. Switching between the two radio buttons
        /// changes femaleRadioButton in either direction.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            this.isTextChanged = true;
        }

        /// <summary>
        /// Besides marking the form dirty, the flag set here feeds the photo-ID sync decision in
        /// doPhotoIdSaveChanges.
        /// </summary>
        private void IDCardTypeDropDownList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.isTextChanged = true;
            this.flagIDCardTypeChanged = true;
        }

        /// <summary>
        /// Wired to the address and other-information boxes; a forbidden key is marked handled so
        /// it never reaches the text. Text that arrives without key presses, such as a paste, is
        /// checked again by DoValidation on save.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isCharacterAllowed(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;

            }
        }

        /// <summary>
        /// Returns false when the single character is one of the nine characters in
        /// specialCharText.
        /// </summary>
        private bool isCharacterAllowed(char xiKeyChar)
        {
            
            string keyChar=xiKeyChar.ToString();
            string specialCharText=("<>|*&?;'%");
            if (specialCharText.IndexOf(keyChar)!=-1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false at the first forbidden character: "12 Main St" gives true, and "A&amp;B"
        /// stops at '&amp;'. An empty string gives false because the loop never runs, so callers
        /// test for empty text first.
        /// </summary>
        private bool isCharacterAllowed(string xiText)
        {
            bool isValueValid = false;
            for (int i = 0; i < xiText.Length; i++)
            {
                string specialCharText = ("<>|*&?;'%");
                if (specialCharText.IndexOf(xiText[i]) !=-1)
                {
                    isValueValid = false;
                    break;
                }
                else
                {
                    isValueValid = true;
                }

            }

            return isValueValid;
        }
        /// <summary>
        /// Builds a new login ID from the cafe code, the first three characters of the trimmed name
        /// and the next free number. With cafe code "K7" and name "Abc D" the prefix is "K7Abc",
        /// and if getCustomerCount returns "3" the ID is "K7Abc4". Names shorter than three
        /// characters, or any exception, give an empty string, which ProcessSave treats as failure.
        /// </summary>
        private string CreateCustomerLogionId(string xiCustomerName)
        {
            string newCustomerLoginId = string.Empty;
            try
            {
                //if Character is more than or equal to 3
                if (xiCustomerName.Length >= 3)
                {
                    string characters = xiCustomerName.Trim();
                    // Spaces count as characters, so "Al B" yields the prefix "Al ".
                    string cafecodecustomer3chars = characters[0] + characters[1].ToString() + characters[2];
                    string cafeCode = getCafeCode();
                    string customercount = getCustomerCount(cafeCode + cafecodecustomer3chars);

                    string loginid = cafeCode + cafecodecustomer3chars + (Convert.ToInt32(customercount) + 1).ToString();
                    newCustomerLoginId = loginid;


                }
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveError(ex.Message, "CreateCustomerLogionId", "AddEditCustomer_Mini.cs");
            }
            return newCustomerLoginId;
        }

        /// <summary>
        /// Reads the cafe code from the Info section of the INI file, falls back to the application
        /// setting when that is empty, and strips hyphens, so "K-7" becomes "K7". On an exception
        /// the error is logged and whatever value was read so far is returned.
        /// </summary>
        private string getCafeCode()
        {
            string cafeCode = string.Empty;

            try
            {
                CCMBusiness.IniFile.IniFileBO iniFileObj = new CCMBusiness.IniFile.IniFileBO();
                cafeCode = iniFileObj.IniReadValue("Info", "CafeCode");
                if (cafeCode == string.Empty)
                {
                    cafeCode = CCMBusiness.ApplicationSettingBO.CafeCode.ToString();
                }
                if (cafeCode.Contains("-"))
                {
                    cafeCode = cafeCode.Replace("-", "");//sending by removing hyphen
                }
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveError(ex.Message, "getCafeCode", "AddEditCustomer_Mini.cs");
            }
            return cafeCode;
        }

        /// <summary>
        /// Returns one less than the first free number for the prefix, so the caller's +1 gives an
        /// unused login ID. It starts from the count of logins matching the pattern and probes
        /// upward until an exact ID is not found. With a count of 2, where "K7Abc3" exists and
        /// "K7Abc4" does not, the loop stops at 4 and returns "3".
        /// </summary>
        private string getCustomerCount(string cafecodecustomer3chars)
        {
            string count = CCMBusiness.CustomerLoginBO
                            .getCount(MCustomerBO.getCustomerLoginCountbyPattern(cafecodecustomer3chars))
                            .ToString();

            int rows = -1;

            // rows starts at -1 so the loop runs at least once, stepping past numbers that are
            // already taken.
            while (rows != 0)
            {
                count = (Convert.ToInt32(count) + 1).ToString();

                rows = CCMBusiness.CustomerLoginBO
                .getCount(MCustomerBO.getCustomerLogin(cafecodecustomer3chars + count.ToString()));
            }

            count = (Convert.ToInt32(count) - 1).ToString();

            return count;
        }

        private void EmailIDTextBox_TextChanged(object sender, EventArgs e)
        {
            this.isTextChanged = true;
        }

        /// <summary>
        /// Also marks the ID number as changed for the photo-ID sync decision; ProcessSave clears
        /// that mark when the number ends up empty.
        /// </summary>
        private void IDCardTextBox_TextChanged(object sender, EventArgs e)
        {
            this.isTextChanged = true;
            this.flagIDCardNoChanged = true;
        }
        # endregion

        /// <summary>
        /// Closing by the title bar or any other route with unsaved edits asks whether to discard
        /// them: No cancels the close, and Yes stops both camera previews. When Cancel or Finish
        /// has already decided, the close goes through without asking.
        /// </summary>
        private void AddEditCustomer_Mini_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isTextChanged == true && !CancelButtonClicked && !FinishButtonClicked)
            {
                DialogResult result = MessageBox.Show(((String)UILibrary.ApplicationSettings.GetResourceString("CancelButtonClick")), (String)UILibrary.ApplicationSettings.GetResourceString("AddEditCustomer"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                this.CancelButtonClicked = (result == DialogResult.Yes) ? true : false;
                if (this.CancelButtonClicked)
                {
                    pictureDevice.Stop();
                    photoDevice.Stop();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is declared but never assigned in InitializeComponent, so it stays
                // null and this check prevents a NullReferenceException.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditCustomer_Mini));
            this.EmailIDTextBox = new System.Windows.Forms.TextBox();
            this.EmailIDLabel = new System.Windows.Forms.Label();
            this.IDCardNoLabel = new System.Windows.Forms.Label();
            this.IDCardTypeDropDownList = new System.Windows.Forms.ComboBox();
            this.IDCardTextBox = new System.Windows.Forms.TextBox();
            this.IDCardTypeLabel = new System.Windows.Forms.Label();
            this.maleRadioButton = new System.Windows.Forms.RadioButton();
            this.femaleRadioButton = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.AddressTextBox = new System.Windows.Forms.TextBox();
            this.PictureCaptureButton = new CCMUI.Controls.CCMButton();
            this.PictureBrowseButton = new CCMUI.Controls.CCMButton();
            this.PhotoIDStartButton = new CCMUI.Controls.CCMButton();
            this.PhotoIDCaptureButton = new CCMUI.Controls.CCMButton();
            this.PhotoIDBrowseButton = new CCMUI.Controls.CCMButton();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.FinishButton = new CCMUI.Controls.CCMButton();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.OtherInfoLabel = new System.Windows.Forms.Label();
            this.LoginIDLabel = new System.Windows.Forms.Label();
            this.LoginIDTextBox = new System.Windows.Forms.TextBox();
            this.NameRequiredLabel = new CCMUI.RequiredLabel();
            this.PhotoIDPictureBox = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.WebcamPictureBox = new System.Windows.Forms.PictureBox();
            this.MobileTextBox = new System.Windows.Forms.TextBox();
            this.MobileLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.AddressLabel = new System.Windows.Forms.Label();
            this.OtherInfoTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.PictureStartButton = new CCMUI.Controls.CCMButton(); 
            ((System.ComponentModel.ISupportInitialize)(this.PhotoIDPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebcamPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // EmailIDTextBox
            // 
            resources.ApplyResources(this.EmailIDTextBox, "EmailIDTextBox");
            this.EmailIDTextBox.Name = "EmailIDTextBox";
            this.EmailIDTextBox.TextChanged += new System.EventHandler(this.EmailIDTextBox_TextChanged);
            // 
            // EmailIDLabel
            // 
            resources.ApplyResources(this.EmailIDLabel, "EmailIDLabel");
            this.EmailIDLabel.Name = "EmailIDLabel";
            // 
            // IDCardNoLabel
            // 
            resources.ApplyResources(this.IDCardNoLabel, "IDCardNoLabel");
            this.IDCardNoLabel.Name = "IDCardNoLabel";
            // 
            // IDCardTypeDropDownList
            // 
            this.IDCardTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IDCardTypeDropDownList.FormattingEnabled = true;
            resources.ApplyResources(this.IDCardTypeDropDownList, "IDCardTypeDropDownList");
            this.IDCardTypeDropDownList.Name = "IDCardTypeDropDownList";
            this.IDCardTypeDropDownList.SelectedIndexChanged += new System.EventHandler(this.IDCardTypeDropDownList_SelectedIndexChanged);
            // 
            // IDCardTextBox
            // 
            resources.ApplyResources(this.IDCardTextBox, "IDCardTextBox");
            this.IDCardTextBox.Name = "IDCardTextBox";
            this.IDCardTextBox.TextChanged += new System.EventHandler(this.IDCardTextBox_TextChanged);
            // 
            // IDCardTypeLabel
            // 
            resources.ApplyResources(this.IDCardTypeLabel, "IDCardTypeLabel");
            this.IDCardTypeLabel.Name = "IDCardTypeLabel";
            // 
            // maleRadioButton
            // 
            resources.ApplyResources(this.maleRadioButton, "maleRadioButton");
            this.maleRadioButton.Name = "maleRadioButton";
            this.maleRadioButton.TabStop = true;
            this.maleRadioButton.UseVisualStyleBackColor = true;
            // 
            // femaleRadioButton
            // 
            resources.ApplyResources(this.femaleRadioButton, "femaleRadioButton");
            this.femaleRadioButton.Name = "femaleRadioButton";
            this.femaleRadioButton.TabStop = true;
            this.femaleRadioButton.UseVisualStyleBackColor = true;
            this.femaleRadioButton.CheckedChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // AddressTextBox
            // 
            resources.ApplyResources(this.AddressTextBox, "AddressTextBox");
            this.AddressTextBox.Name = "AddressTextBox";
            this.AddressTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.AddressTextBox.GotFocus += new System.EventHandler(this.MultiLineTextBox_GotFocus);
            this.AddressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.AddressTextBox.LostFocus += new System.EventHandler(this.MultiLineTextBox_LostFocus);
            // 
            // PictureStartButton
            // 
            this.PictureStartButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.PictureStartButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PictureStartButton, "PictureStartButton");
            this.PictureStartButton.Name = "PictureStartButton";
            this.PictureStartButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PictureStartButton.Click += new System.EventHandler(this.PictureStartButton_Click);
            // 
            // PictureCaptureButton
            // 
            this.PictureCaptureButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.PictureCaptureButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PictureCaptureButton, "PictureCaptureButton");
            this.PictureCaptureButton.Name = "PictureCaptureButton";
            this.PictureCaptureButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PictureCaptureButton.Click += new System.EventHandler(this.PictureCaptureButton_Click);
            // 
            // PictureBrowseButton
            // 
            this.PictureBrowseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.PictureBrowseButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PictureBrowseButton, "PictureBrowseButton");
            this.PictureBrowseButton.Name = "PictureBrowseButton";
            this.PictureBrowseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PictureBrowseButton.Click += new System.EventHandler(this.PictureBrowseButton_Click);
            // 
            // PhotoIDStartButton
            // 
            this.PhotoIDStartButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.PhotoIDStartButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PhotoIDStartButton, "PhotoIDStartButton");
            this.PhotoIDStartButton.Name = "PhotoIDStartButton";
            this.PhotoIDStartButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PhotoIDStartButton.Click += new System.EventHandler(this.PhotoIDStartButton_Click);
            // 
            // PhotoIDCaptureButton
            // 
            this.PhotoIDCaptureButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.PhotoIDCaptureButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PhotoIDCaptureButton, "PhotoIDCaptureButton");
            this.PhotoIDCaptureButton.Name = "PhotoIDCaptureButton";
            this.PhotoIDCaptureButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PhotoIDCaptureButton.Click += new System.EventHandler(this.PhotoIDCaptureButton_Click);
            // 
            // PhotoIDBrowseButton
            // 
            this.PhotoIDBrowseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.PhotoIDBrowseButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.PhotoIDBrowseButton, "PhotoIDBrowseButton");
            this.PhotoIDBrowseButton.Name = "PhotoIDBrowseButton";
            this.PhotoIDBrowseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.PhotoIDBrowseButton.Click += new System.EventHandler(this.PhotoIDBrowseButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // FinishButton
            // 
            this.FinishButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.FinishButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.FinishButton, "FinishButton");
            this.FinishButton.Name = "FinishButton";
            this.FinishButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.FinishButton.Click += new System.EventHandler(this.FinishButton_Click);
            // 
            // ccmLine1
            // 
            this.ccmLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.ccmLine1.LineWidth = 1;
            resources.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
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
            this.LoginIDTextBox.ReadOnly = true;
            this.LoginIDTextBox.TabStop = false;
            // 
            // NameRequiredLabel
            // 
            this.NameRequiredLabel.FieldValue = "Customer Name*:";
            resources.ApplyResources(this.NameRequiredLabel, "NameRequiredLabel");
            this.NameRequiredLabel.Name = "NameRequiredLabel";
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
            // MobileTextBox
            // 
            resources.ApplyResources(this.MobileTextBox, "MobileTextBox");
            this.MobileTextBox.Name = "MobileTextBox";
            this.MobileTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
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
            this.NameTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.NameTextBox.LostFocus += new System.EventHandler(this.NameTextBox_LostFocus);
            // 
            // AddressLabel
            // 
            resources.ApplyResources(this.AddressLabel, "AddressLabel");
            this.AddressLabel.Name = "AddressLabel";
            // 
            // OtherInfoTextBox
            // 
            resources.ApplyResources(this.OtherInfoTextBox, "OtherInfoTextBox");
            this.OtherInfoTextBox.Name = "OtherInfoTextBox";
            this.OtherInfoTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.OtherInfoTextBox.GotFocus += new System.EventHandler(this.MultiLineTextBox_GotFocus);
            this.OtherInfoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.OtherInfoTextBox.LostFocus += new System.EventHandler(this.MultiLineTextBox_LostFocus);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(70)))), ((int)(((byte)(244)))));
            this.label14.Name = "label14";
            // 
            // AddEditCustomer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Controls.Add(this.label14);
            this.Controls.Add(this.EmailIDTextBox);
            this.Controls.Add(this.EmailIDLabel);
            this.Controls.Add(this.IDCardNoLabel);
            this.Controls.Add(this.IDCardTypeDropDownList);
            this.Controls.Add(this.IDCardTextBox);
            this.Controls.Add(this.IDCardTypeLabel);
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
            this.KeyPreview = true;
            this.Name = "AddEditCustomer_Mini";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddCustomer_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddEditCustomer_Mini_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PhotoIDPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebcamPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox EmailIDTextBox;
        private System.Windows.Forms.Label EmailIDLabel;
        private System.Windows.Forms.Label IDCardNoLabel;
        /// <summary>
        /// Bound in LoadDevices to the ID card type list, showing IDCardTypeName with IDCardTypeId
        /// as the value; the code throughout treats index 0 as no selection.
        /// </summary>
        private System.Windows.Forms.ComboBox IDCardTypeDropDownList;
        private System.Windows.Forms.TextBox IDCardTextBox;
        private System.Windows.Forms.Label IDCardTypeLabel;
        private System.Windows.Forms.RadioButton maleRadioButton;
        private System.Windows.Forms.RadioButton femaleRadioButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox AddressTextBox;
        private CCMUI.Controls.CCMButton PictureCaptureButton;
        private CCMUI.Controls.CCMButton PictureBrowseButton;
        private CCMUI.Controls.CCMButton PhotoIDStartButton;
        private CCMUI.Controls.CCMButton PhotoIDCaptureButton;
        private CCMUI.Controls.CCMButton PhotoIDBrowseButton;
        private CCMUI.Controls.CCMButton CancelButton;
        private CCMUI.Controls.CCMButton FinishButton;
        private CCMUI.Controls.CCMLine ccmLine1;
        private Label OtherInfoLabel;
        private Label LoginIDLabel;
        /// <summary>
        /// Read-only; filled from the login row in edit mode and used as the login ID when an edit
        /// is saved.
        /// </summary>
        private TextBox LoginIDTextBox;
        private RequiredLabel NameRequiredLabel;
        private PictureBox PhotoIDPictureBox;
        private Label label8;
        private Label label7;
        private TextBox MobileTextBox;
        private Label MobileLabel;
        private TextBox NameTextBox;
        private Label AddressLabel;
        private TextBox OtherInfoTextBox;
        private Label label14;
        /// <summary>
        /// Public, unlike the other controls, and shared by the picture preview, captures, browses
        /// and SavePhoto.
        /// </summary>
        public PictureBox WebcamPictureBox;
        #endregion
    }
}
