/*
 * Dialog shown before closing that lets the user cancel, close without a backup, or first zip the
 * application data into a timestamped backup. The backup path copies the database into a temporary
 * folder, then starts a FastZipUtils zip of matching files under the startup folder. ZipCompleted
 * receives the outcome, and the UI helpers marshal through BeginInvoke or Invoke when called off
 * the UI thread. On success it removes the temporary folders, records the backup date and path as
 * application settings, ends running CSM processes and closes with DialogResult.Yes. On failure it
 * deletes the zip file and re-enables the buttons.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using CCMBusiness;
using CCMBusiness.DatabaseBackup;
using CCMUI.UILibrary;

namespace CCMUI.MiniCCMUI
{
    /// <summary>
    /// Offers to back up the data before closing.
    /// </summary>
    public partial class OpenBaseForm_Mini : CCMDialog
    {
        /// <summary>
        /// Base of every auto-backup zip name; GetFileName starts names with it, and old copies are
        /// matched with the pattern *C2RServerAutoBackup*.zip.
        /// </summary>
        private const string ZIPFILENAME_Auto = "C2RServerAutoBackup";
        /// <summary>
        /// Full path of the zip being written; set in TakeBackupAndCloseButton_Click and read later
        /// by ZipCompleted to store it as a setting or delete the file.
        /// </summary>
        string backupFilePath = string.Empty;
        /// <summary>
        /// Startup folder of the application; it is the zip source and the parent of the backup and
        /// temporary folders.
        /// </summary>
        string currentDirectoryName = Application.StartupPath;
        private const string FolderName = "C2RDATABACKUP";
        /// <summary>
        /// Folder under the startup path that receives the temporary database copy;
        /// DeleteTempDatabases removes it after a successful zip.
        /// </summary>
        private const string TEMPDATA1FOLDER = "C2RServerBackup";
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();

        public OpenBaseForm_Mini()
        {
            InitializeComponent();
        }

        #region Event Handlers

        /// <summary>
        /// When the Cancel button is clicked the form is closed without performing any backup.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Cancel yields DialogResult.Cancel, while CloseForm yields Yes, so the caller can
            // tell an aborted close from a completed one.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// When the user clicks the Skip Backup and Close button. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SkipBackupAndCloseButton_Click(object sender, EventArgs e)
        {
            // Writes a code to the system matrix before closing without a backup; the backup
            // button writes a different code.
            SystemMatrixBOObject.SystemMatrixWriter("221");
            CloseForm();
        }

        private void TakeBackupAndCloseButton_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("220");

            try
            {
                DataBaseBackupBO.GetDataForScheduleBackup();

                // Finished zips go to C2RDATABACKUP under the startup folder, the same path shown
                // in MyDataBackupPathLabel on load.
                string backupPath = currentDirectoryName + @"\" + FolderName;

                try
                {
                    if (!Directory.Exists(backupPath))
                    {
                        Directory.CreateDirectory(backupPath);
                    }

                    // Prunes older auto-backup zips, keeping
                    // DataBaseBackupBO.KeepLastAutoBackupCopies of them; errors from folder
                    // creation or pruning are swallowed so the backup still proceeds.
                    DataBaseBackupBO.DeleteOldDatabaseFiles(backupPath, DataBaseBackupBO.KeepLastAutoBackupCopies, '*' + ZIPFILENAME_Auto + "*.zip");
                }
                catch
                {
                }

                backupFilePath = Path.Combine(backupPath, GetFileName());
                // The extension is appended here because GetFileName returns a bare name.
                backupFilePath += ".zip";

                // From here the buttons are disabled; HideWaitImage turns them back on when the
                // backup fails or finishes.
                ShowWaitImage();

                CCMUI.UILibrary.FastZipUtils objFastZip = new CCMUI.UILibrary.FastZipUtils();
                // The handler is attached before ProcessBackup starts the zip so its completion
                // reaches ZipCompleted.
                objFastZip.ZipCompleted += new CCMUI.UILibrary.FastZipUtils.CompletedDelegate(ZipCompleted);
                ProcessBackup(objFastZip, backupFilePath);
            }
            catch (Exception exception)
            {

                EWSBO.SaveError(exception, "TakeBackupAndCloseButton_Click", "OpenBaseForm_Mini.cs");
            }
        }

        private void OpenBaseForm_Mini_Load(object sender, EventArgs e)
        {
            // Centres the dialog on the primary screen's working area.
            Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2);
            MyDataBackupPathLabel.Text = currentDirectoryName + @"\" + FolderName;

        }




        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Escape acts like Cancel only while Cancel is enabled, so it has no effect during a
            // running backup; KeyPreview lets the form see the key first.
            if (e.KeyChar == (char)Keys.Escape && CancelButton.Enabled)
            {
                CancelButton_Click(new object(), new EventArgs());
            }
        }


        /// <summary>
        /// Builds C2RServerAutoBackup_date_time from the current culture's long date and time
        /// strings with commas, spaces and colons removed; a long time of 10:05:30 AM becomes
        /// 100530AM.
        /// </summary>
        private string GetFileName()
        {
            DateTime currDate = DateTime.Now;
            string dateVal = currDate.ToLongDateString();
            string timeVal = currDate.ToLongTimeString();

            dateVal = dateVal.Replace(",", "");
            dateVal = dateVal.Replace(" ", "");

            timeVal = timeVal.Replace(":", "");
            timeVal = timeVal.Replace(" ", "");


            string FileName = ZIPFILENAME_Auto + "_" + dateVal + "_" + timeVal;

            return FileName;
        }


        #endregion

        #region Private Methods

        private void ProcessBackup(CCMUI.UILibrary.FastZipUtils xiFastZipObject, string xiBackupFile)
        {
            try
            {
                GaldaRio.CProcessingStatus statusObj;

                // The static lock serialises the temporary copy and the start of the zip across
                // all instances of this dialog.
                lock (syncLock)
                {
                    statusObj = CreateTempDatabase(TEMPDATA1FOLDER, CCMBusiness.ConnectionStrings.c3mExtension);

                    // A failed database copy stops the backup before any zip starts: the user sees
                    // a message and the buttons are re-enabled.
                    if (statusObj.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Failure)
                    {
                        System.Exception exception = statusObj.Exception;
                        string errorMsg = string.Empty;

                        if (exception != null)
                        {
                            errorMsg = exception.Message;
                        }

                        MessageBox.Show(this, ApplicationSettings.GetResourceString("BackupErrorDBCopy"), "CLINCK Cafe Register - Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        HideWaitImage();
                        return;
                    }

                    // Zips files ending in .jpg, .mdb or .c3m from the startup folder, passing
                    // three semicolon-separated folder names; the outcome is reported through
                    // ZipCompleted.
                    xiFastZipObject.ZipFolderAsyn(xiBackupFile, currentDirectoryName, @".*\.(jpg|mdb|c3m)$", "C2RServerBackup;TempData;Customer Photos");
                }
            }
            catch (Exception exception)
            {
                // Any exception while copying or starting the zip is logged, reported to the user,
                // and the buttons are restored.
                EWSBO.SaveError(exception, "ProcessBackup()", "CCMUI.DataBaseBackUp.cs");
                ShowMessageBox(ApplicationSettings.GetResourceString("BackupUnknownError"));
                HideWaitImage();
            }
        }

        /// <summary>
        /// Copies the database at srcPath to CCM plus the given extension inside a folder under the
        /// startup path, creating that folder if needed, and returns the copy status.
        /// </summary>
        private GaldaRio.CProcessingStatus CreateTempDatabase(string xiTempDataFolder, string xiExtension)
        {
            string backupPath = string.Empty;

            try
            {
                string backupFolder = Path.Combine(currentDirectoryName, xiTempDataFolder);

                if (!Directory.Exists(backupFolder))
                {
                    Directory.CreateDirectory(backupFolder);
                }
                backupPath = Path.Combine(backupFolder, "CCM" + xiExtension);
            }
            catch
            {
            }

            return DataBaseBackupBO.BackupDatabase(OpenBaseForm_Mini.srcPath, backupPath, true);
        }
        private void DeleteTempDatabases()
        {
            try
            {
                // Both TempData and the temporary database folder are removed; DeleteFolder
                // ignores its own errors, so a failure on the first does not stop the second.
                string tempDataFolderPath = Path.Combine(currentDirectoryName, "TempData");
                DeleteFolder(tempDataFolderPath);

                string tempDataFolderPath1 = Path.Combine(currentDirectoryName, TEMPDATA1FOLDER);
                DeleteFolder(tempDataFolderPath1);
            }
            catch
            {
            }
        }

        private void DeleteFolder(string xiFolderPath)
        {
            if (xiFolderPath != null && xiFolderPath.Length > 0)
            {
                try
                {
                    // Recursive delete; any exception, for example a missing folder, is ignored.
                    Directory.Delete(xiFolderPath, true);
                }
                catch
                {
                }
            }
        }


        private void ShowWaitImage()
        {
            try
            {
                // Called off the UI thread, it re-posts itself there; BeginInvoke returns without
                // waiting for it to run.
                if (WaitPictureBox.InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(ShowWaitImage));
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    WaitPictureBox.Visible = true;
                    SkipBackupAndCloseButton.Enabled = false;
                    TakeBackupAndCloseButton.Enabled = false;
                    CancelButton.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                EWSBO.SaveError(exception, "ShowWaitImage()", "DatabaseBackUp.cs");
            }
        }

        private void HideWaitImage()
        {
            try
            {
                // Same marshalling as ShowWaitImage, but it checks the form's InvokeRequired
                // rather than the picture box's.
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(HideWaitImage));
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    WaitPictureBox.Visible = false;
                    SkipBackupAndCloseButton.Enabled = true;
                    TakeBackupAndCloseButton.Enabled = true;
                    CancelButton.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                EWSBO.SaveError(exception, "HideWaitImage()", "DatabaseBackUp.cs");
            }
        }


        private void CloseForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(CloseForm));
            }
            else
            {

                // Running CSM processes are ended before the dialog reports Yes to its caller.
                CheckAndExitPreviousCSMInstance();
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        public void CheckAndExitPreviousCSMInstance()
        {
            try
            {
                // Every process named CSM is killed in turn; an exception shows an error box and
                // ends the loop.
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("CSM");

                if (processes.Length > 0)
                {
                    for (int index = 0; index < processes.Length; index++)
                    {
                        System.Diagnostics.Process process = ((System.Diagnostics.Process)processes[index]);
                        process.Kill();
                    }
                }

            }
            catch (Exception)
            {

                MessageBox.Show(ApplicationSettings.GetResourceString("CSMopenerror"), ApplicationSettings.GetResourceString("CSMMessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowMessageBox(string xiMessage)
        {
            MessageBox.Show(this, xiMessage, ApplicationSettings.GetResourceString("MSG_CLINCKCafeRegisterBackup"), MessageBoxButtons.OK, MessageBoxIcon.Information);

        }


        /// <summary>
        /// Delegate type that lets ZipCompleted call ShowMessageBox through Invoke.
        /// </summary>
        private delegate void MessageBoxDelegate(string xiMessage);

        /// <summary>
        /// Handles the completion of the zip operation.
        /// </summary>
        /// <param name="xiProcessingObject"></param>
        private void ZipCompleted(GaldaRio.CProcessingStatus xiProcessingObject)
        {
            try
            {
                // On success the order is: restore the UI, delete the temporary folders, show a
                // message, save the settings, then close.
                if (xiProcessingObject.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {
                    //Hide the images...
                    HideWaitImage();
                    DeleteTempDatabases();
                    // Invoke waits until the message box is dismissed, so the settings are written
                    // only afterwards.
                    this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] { "The backup has been successfully completed." });

                    CCMEntities.ApplicationSettingEntity objAppSettingEntity = new CCMEntities.ApplicationSettingEntity();

                    objAppSettingEntity.SettingName = "LatestBackupDate";
                    objAppSettingEntity.SettingValue = GaldaRio.DataType.StringUtils.ObjectToDate(DateTime.Now).ToString();
                    GaldaRio.CProcessingStatus statusObj = CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(objAppSettingEntity);

                    if (statusObj.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                    {
                        // The path is saved only if the date insert succeeded, reusing the same
                        // entity with a new name and value.
                        objAppSettingEntity.SettingName = "LatestBackupPath";
                        objAppSettingEntity.SettingValue = backupFilePath;
                        GaldaRio.CProcessingStatus objStatus = CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(objAppSettingEntity);

                        if (objStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Failure)
                        {
                            CCMBusiness.EWSBO.SaveError("Latest backup path is not inserted in tApplicationSetting table.", "ZipCompleted()", "DataBaseBackUp.cs");
                        }
                    }
                    // CloseForm runs even when the settings could not be saved.
                    CloseForm();

                }
                else
                {
                    //An error has occured while compressing the file...
                    if (xiProcessingObject.Exception != null)
                    {
                        // An ArgumentNullException is reported as a missing source, any other
                        // exception gets a generic message, and a failure without an exception
                        // shows no message.
                        if (xiProcessingObject.Exception is ArgumentNullException)
                        {
                            //The source folder was not found...
                            this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] { "The source file could not be found. Please check the source file path." });
                        }
                        else
                        {
                            //An unknown error has occured...
                            this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] { "An unknown error has occurred while compressing the backup files. \n\n Please try to take the backup again." });
                        }
                    }

                    //Delete the backup file thats created...
                    new CCMUI.UILibrary.FastZipUtils().DeleteBackupFile(backupFilePath);

                    //Hide the images...
                    HideWaitImage();
                }
            }
            catch (Exception exception)
            {
                EWSBO.SaveError(exception, "ZipCompleted()", "OpenBaseForm_mini.cs");
            }
        }
        #endregion
        /// <summary>
        /// Static, so the lock in ProcessBackup spans every instance of the dialog.
        /// </summary>
        private static Object syncLock = new object();
        /// <summary>
        /// Source database path used by CreateTempDatabase, read from DataBaseBackUp.srcPath when
        /// this type initialises.
        /// </summary>
        public static string srcPath = DataBaseBackUp.srcPath;

    }
}
