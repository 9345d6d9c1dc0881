/*
 * Pushes a locally saved customer and its login to a live server, then brings local data into line
 * with the login id the server hands back. asyncCustomerCall drives the whole path: it calls
 * MCustomerBO.SaveDataToLiveServer, and on success with a changed id it rewrites the login row
 * (UpdateCustomerLogin), then the customer's photo columns, then renames the photo files on disk
 * (RenamePhotoIDFileNames), each step running only if the one before succeeded. Sync records are
 * queued through SystemObjectSyncBO.insert, with one request id on failure and another when photo
 * or ID card data changed. Callers must fill LoginObject, CustomerObject and the flag properties
 * before the call, and calls on one instance are serialized by a shared lock.
 */
using System;


using System.Linq;

using System.Text;

using CCMEntities;

using CCMBusiness;

using Zalrodex.Business.C2R;

namespace CCMUI.MiniCCMUI
{
    class AsyncCallForCustomer
    {
        #region Variables
        private bool p_bPerformInsertAction;
        private GaldaRio.CProcessingStatus p_CustomerAddtoSyncStatus;
        private CCMEntities.CustomerEntity p_tempCustomerObject;
        private CCMEntities.CustomerLoginEntity p_LoginObject;
        private String p_RealTimeSyncLoginId;
        private CCMEntities.CustomerEntity p_CustomerObject;
        private bool p_flagOtherUpdatesDone;
        private string p_customerloginid;
        private int p_CustomerID;
        /// <summary>
        /// One lock per instance, so two calls on the same object run one after another but calls
        /// on separate instances can overlap.
        /// </summary>
        private readonly object lockObject = new Object();
        private GaldaRio.CProcessingStatus p_customerSaveStatus;
        /// <summary>
        /// These four flags are set by the caller and read by asyncCustomerCall to decide which
        /// photo names to rewrite and whether to queue the photo/ID sync record.
        /// </summary>
        private bool p_pictureCaptureClicked;
        private bool p_photoIDCaptureClicked;
        private bool p_error;
        private bool p_flagIDCardNoChanged;
        private bool p_flagIDCardTypeChanged;
        #endregion

        #region
        public bool bPerformInsertAction
        {
            get { return p_bPerformInsertAction; }
            set { p_bPerformInsertAction = value; }
        }
        public GaldaRio.CProcessingStatus CustomerAddtoSyncStatus
        {
            get { return p_CustomerAddtoSyncStatus; }
            set { p_CustomerAddtoSyncStatus = value; }
        }
        public CCMEntities.CustomerEntity tempCustomerObject
        {
            get { return p_tempCustomerObject; }
            set { p_tempCustomerObject = value; }
        }
        public CCMEntities.CustomerLoginEntity LoginObject
        {
            get { return p_LoginObject; }
            set { p_LoginObject = value; }
        }
        public String RealTimeSyncLoginId
        {
            get { return p_RealTimeSyncLoginId; }
            set { p_RealTimeSyncLoginId = value; }
        }
        public CCMEntities.CustomerEntity CustomerObject
        {
            get { return p_CustomerObject; }
            set { p_CustomerObject = value; }
        }

        public bool flagOtherUpdatesDone
        {
            get { return p_flagOtherUpdatesDone; }
            set { p_flagOtherUpdatesDone = value; }
        }

        public string customerloginid
        {
            get { return p_customerloginid; }
            set { p_customerloginid = value; }
        }

        public int CustomerID
        {
            get { return p_CustomerID; }
            set { p_CustomerID = value; }
        }


        public GaldaRio.CProcessingStatus customerSaveStatus
        {
            get { return p_customerSaveStatus; }
            set { p_customerSaveStatus = value; }
        }

        public Boolean pictureCaptureClicked
        {
            get { return p_pictureCaptureClicked;}
            set { p_pictureCaptureClicked = value;}
        }



       public Boolean photoIDCaptureClicked
        {
            get { return p_photoIDCaptureClicked;}
            set { p_photoIDCaptureClicked = value;}
        }



       public Boolean error
        {
            get { return p_error;}
            set { p_error = value;}
        }
       public Boolean flagIDCardNoChanged
       {
           get { return p_flagIDCardNoChanged; }
           set { p_flagIDCardNoChanged = value; }
       }
       public Boolean flagIDCardTypeChanged
       {
           get { return p_flagIDCardTypeChanged; }
           set { p_flagIDCardTypeChanged = value; }
       }

       #endregion

        #region Custome Methods


        /// <summary>
        /// The argument is not read; all input comes from the instance properties set beforehand.
        /// Any exception inside is logged and swallowed, so the caller cannot tell failure from
        /// success except by reading customerSaveStatus-style properties or flagOtherUpdatesDone
        /// afterwards.
        /// </summary>
        public void asyncCustomerCall(object xiObject)
        {
                lock (lockObject)
                {
                    try
                    {
                        //finding the old photoURL and idCardPhotoURL

                        string loginObjectNewID =LoginObject.LoginId;
                        // The old file names are captured before CustomerObject is changed below,
                        // because RenamePhotoIDFileNames needs both the old and the new names to
                        // move files on disk.
                        String oldPhotoURL = CustomerObject.PhotoURL;
                        String oldIDCardPhotoURL = CustomerObject.IDCardPhotoURL;
                        tempCustomerObject = CustomerObject;
                        // The out argument writes straight into the field behind
                        // RealTimeSyncLoginId, so the property holds the server's id as soon as
                        // this call returns.
                        CustomerAddtoSyncStatus = MCustomerBO.SaveDataToLiveServer(
                                                                        tempCustomerObject,
                                                                        LoginObject,
                                                                        out p_RealTimeSyncLoginId);

                        RealTimeSyncLoginId = p_RealTimeSyncLoginId;

                        // Both an id and a Success status are required; a returned id with a
                        // failed status, or a Success with an empty id, takes the else branch and
                        // queues a retry record instead.
                        if (!String.IsNullOrEmpty(RealTimeSyncLoginId) && CustomerAddtoSyncStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                        {

                            // The password is set to the same value as the login id, matching what
                            // UpdateCustomerLogin writes to the database.
                            LoginObject.LoginId = RealTimeSyncLoginId;
                            LoginObject.Pwd = RealTimeSyncLoginId;
                            customerloginid = RealTimeSyncLoginId;

                            // Example: if the login was sent as "A1" and the server returns "B7",
                            // the ids differ and the login, photo columns and files are all
                            // renamed; if the server returns "A1", this block is skipped.
                            if (loginObjectNewID != RealTimeSyncLoginId)//if there is change in loginID only then update related entries in all other dependent tables
                            {
                                // The two slots have fixed meanings, 0 for PhotoURL and 1 for
                                // IDCardPhotoURL, and stay empty strings when that photo was not
                                // captured; the array is passed as the column list to
                                // UpdateCustomerData.
                                String[] xiColumnChanged = new String[2];
                                xiColumnChanged[0] = xiColumnChanged[1] = String.Empty;
                                if (pictureCaptureClicked)
                                {
                                    // Example: with id "B7" the photo becomes "B7.jpg" and, below,
                                    // the ID card photo becomes "B7_1.jpg".
                                    CustomerObject.PhotoURL = RealTimeSyncLoginId + ".jpg";
                                    xiColumnChanged[0] = "PhotoURL";
                                }


                                if (photoIDCaptureClicked)
                                {
                                    CustomerObject.IDCardPhotoURL = RealTimeSyncLoginId + "_1.jpg";
                                    xiColumnChanged[1] = "IDCardPhotoURL";
                                }


                                // The login row must be updated first; if it fails, the customer
                                // columns and files keep their old names so they stay consistent
                                // with the old login.
                                flagOtherUpdatesDone = UpdateCustomerLogin(
                                                           CustomerObject.CustomerId,
                                                           RealTimeSyncLoginId);

                                if (flagOtherUpdatesDone)
                                {
                                    // Example: with CustomerId 42 the clause is " CustomerId = 42
                                    // ".
                                    StringBuilder whereClause = new StringBuilder();
                                    whereClause.Append(
                                            String.Format(" {0} = {1} ",
                                                    "CustomerId",
                                                    CustomerObject.CustomerId));

                                    GaldaRio.CProcessingStatus xiCustomerDataStatus =
                                         MCustomerBO.UpdateCustomerData(CustomerObject,
                                                                    whereClause.ToString(),
                                                                    xiColumnChanged);
                                    // Files are renamed only after the database holds the new
                                    // names, so a failed update leaves disk names matching the
                                    // stored ones.
                                    if (xiCustomerDataStatus != null && xiCustomerDataStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                                    {
                                        RenamePhotoIDFileNames(oldPhotoURL, oldIDCardPhotoURL, CustomerObject);
                                    }
                                }
                            }

                            // Runs whether or not the login id changed, as long as the server save
                            // succeeded and any photo or ID card field was touched.
                            if (pictureCaptureClicked || photoIDCaptureClicked || flagIDCardNoChanged || flagIDCardTypeChanged)
                            {
                                CCMEntities.SystemObjectSync xiSystemObjectSync = new SystemObjectSync();
                                xiSystemObjectSync.Active = true;
                                // Creation and submit times get the same single DateTime.Now
                                // value.
                                xiSystemObjectSync.CreationDt = xiSystemObjectSync.SumitDt = DateTime.Now;
                                xiSystemObjectSync.ServiceRequstID = 103; // 103-- Upload Customer PhotoWith ID Card - Select the Photo from File
                                xiSystemObjectSync.SystemObjectID = CustomerObject.CustomerId.ToString();
                                SystemObjectSyncBO.insert(xiSystemObjectSync);
                            }
                        }
                        else
                        {
                            // Reached when the live save failed or returned no id; the customer is
                            // queued so the insert can be sent later.
                            CCMEntities.SystemObjectSync xiSystemObjectSync = new SystemObjectSync();
                            xiSystemObjectSync.Active = true;
                            xiSystemObjectSync.CreationDt = xiSystemObjectSync.SumitDt = DateTime.Now;
                            xiSystemObjectSync.ServiceRequstID = 110; // 110--Insert Customer
                            xiSystemObjectSync.SystemObjectID = CustomerObject.CustomerId.ToString();
                            SystemObjectSyncBO.insert(xiSystemObjectSync);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors at any step are logged with this method's name; steps already
                        // done, such as a changed login row, are not rolled back.
                        EWSBO.SaveError(ex, "asyncCustomerCall()", "AsyncCallorCustomer.cs");
                    }
                }
        }
        /// <summary>
       /// rENAME THE FILES AFTER SYNC 
       /// </summary>
       /// <param name="oldPhotoURL"></param>
       /// <param name="oldIDCardPhotoURL"></param>
       /// <param name="CustomerObject"></param>
       public void  RenamePhotoIDFileNames(String oldPhotoURL,String oldIDCardPhotoURL, CustomerEntity CustomerObject)
        {
            // Both moves share one try, so an exception on the photo move skips the ID card move
            // and is only logged.
            try{
                // Each file is moved only if a file with the old name exists under
                // CCMConstant.CustomerPhotoPath; the target name is read from CustomerObject,
                // which asyncCustomerCall has already updated.
                if (System.IO.File.Exists(CCMConstant.CustomerPhotoPath + oldPhotoURL))
                {
                    // Attributes are reset to Normal before the move, clearing flags such as
                    // read-only on the file.
                    System.IO.File.SetAttributes(CCMConstant.CustomerPhotoPath + oldPhotoURL, System.IO.FileAttributes.Normal);
                    System.IO.File.Move(CCMConstant.CustomerPhotoPath + oldPhotoURL, CCMConstant.CustomerPhotoPath + CustomerObject.PhotoURL);
                }
                if (System.IO.File.Exists(CCMConstant.CustomerPhotoPath + oldIDCardPhotoURL))
                {
                    System.IO.File.SetAttributes(CCMConstant.CustomerPhotoPath + oldIDCardPhotoURL, System.IO.FileAttributes.Normal);
                    System.IO.File.Move(CCMConstant.CustomerPhotoPath + oldIDCardPhotoURL, CCMConstant.CustomerPhotoPath + CustomerObject.IDCardPhotoURL);
                }
            }
            catch(Exception ex){
                 EWSBO.SaveError(ex, "RenamePhotoIDFileNames()", "AsyncCallorCustomer.cs");
            }
        }
        #region UpdateCustomerLogin
        /// <summary>
        /// Updates the customerloginid  and password for the given customerid
        /// </summary>
        /// <param name="xiCustomerID"></param>
        /// <param name="xiCustomerLoginId"></param>
        public static bool UpdateCustomerLogin(int xiCustomerID, string xiCustomerLoginId)
        {
            bool isupdated = false;
            GaldaRio.CProcessingStatus status = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);
            try
            {
                // Example: customer 42 gives the clause "CustomerID = 42".
                String whereClause = String.Format("{0} = {1}",
                                                    "CustomerID",
                                                    xiCustomerID);
                CCMEntities.CustomerLoginEntity xiCustomerLogin = new CCMEntities.CustomerLoginEntity();
                xiCustomerLogin.LoginId = xiCustomerLoginId;
                xiCustomerLogin.Pwd = xiCustomerLoginId;

                status = null;
                // Only the columns named in the array are written; the entity's LoginId and Pwd
                // carry the values.
                status = CCMBusiness.CustomerLoginBO.update(
                                                    xiCustomerLogin,
                                                    whereClause,
                                                    new string[] { "UserId", "Pwd" });

                // A null status from the update is treated the same as a failure.
                if (status != null && status.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {
                    isupdated = true;
                }
            }
            catch (Exception ex)
            {
                EWSBO.SaveError(ex, "UpdateCustomerLogin()", "AsyncCallorCustomer.cs");
            }
            return isupdated;
        }
        #endregion UpdateCustomerLogin
        #endregion



    }
}
