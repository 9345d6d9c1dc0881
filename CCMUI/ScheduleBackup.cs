/*
 * Lets the user configure two database backups, a scheduled one (interval in days, time of day,
 * folder and copies to keep) and one on close (folder and copies to keep). It validates the
 * inputs, writes each value as a named application setting through ApplicationSettingBO, then has
 * DataBaseBackupBO reload them. Load fills the controls from DataBaseBackupBO, and each checkbox
 * enables or disables its own group of controls. Separately, RegisterScheduledEvent hooks
 * ScheduledBackupEvent to DataBaseBackupBO: a run copies the live database into a temp folder
 * under the startup folder and zips it with photos, and ScheduledBackupCompleted logs the result,
 * records the latest backup and removes the temp folders. The scheduledBackupFilePath field
 * carries the zip path from the start of a run to that completion handler.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GaldaRio;
using GaldaRio.DataType;
using CCMBusiness.DatabaseBackup;
using CCMEntities;
using CCMBusiness;
using CCMUI.Controls;
using CCMUI.UILibrary;

namespace CCMUI
{
    /// <summary>
    /// Dialog for both backup settings; it also owns the scheduled-backup run once
    /// RegisterScheduledEvent has been called on an instance.
    /// </summary>
    public class ScheduleBackup : CCMDialog
    {
        #region Variables

        /// <summary>
        /// Root folder for the TempData and TempData1 copies and the folder handed to the zip
        /// routine as its source.
        /// </summary>
        private string currentDirectoryName = System.Windows.Forms.Application.StartupPath;
        private string backupFilePath = string.Empty;
        /// <summary>
        /// Holds the last DoUIValidation result; true means a check failed and nothing was saved.
        /// </summary>
        private bool error;
        /// <summary>
        /// Drives the cancel prompt: set by every input change handler and both checkbox handlers,
        /// and reset once at the end of Load.
        /// </summary>
        private bool isTextChanged;
        /// <summary>
        /// Records the Yes/No answer to the cancel prompt; it is only assigned when there were
        /// changes to discard.
        /// </summary>
        public bool BackupCancelButtonClicked;
        /// <summary>
        /// Set by IsAnyChangeForScheduleBackup. SaveScheduleButton_Click reads it again later to
        /// decide whether to back-date LastScheduledBackupDate.
        /// </summary>
        private bool isScheduleChange;
        /// <summary>
        /// Set by IsAnyChangeForAutoBackup; it gates whether the auto-backup path and copy count
        /// are rewritten.
        /// </summary>
        private bool isAutoBackupChange;
        /// <summary>
        /// Lock object used while preparing the backup
        /// </summary>
        private static object syncLock = new object();
        /// <summary>
        /// Declare Backup Folder location
        /// </summary>
        public static string srcPath = DataBaseBackUp.srcPath;
        
        /// <summary>
        /// Holds the Schedule Backup Path value
        /// </summary>
        private static string scheduleBackupPath = string.Empty;
        /// <summary>
        /// Holds the Auto Backup Path value
        /// </summary>
        private static string autoBackupPath = string.Empty;
        /// <summary>
        /// Full path of the zip for the current scheduled run, ending in .zip. Written in
        /// ScheduledBackupEvent and read in ScheduledBackupCompleted to delete it on failure or to
        /// store it as LatestBackupPath on success.
        /// </summary>
        private string scheduledBackupFilePath = string.Empty;


        #region Constants

        /// <summary>
        /// Appended by AutoBackupBrowserButton_Click to a chosen folder path.
        /// </summary>
        public const string backSlash = "\\";
        /// <summary>
        /// Both browse handlers test for this suffix, so a drive root such as C:\ is left
        /// unchanged.
        /// </summary>
        public const string backSlashWithColon = ":\\";
        /// <summary>
        /// Removed from IOException messages before they go to the event log.
        /// </summary>
        public const string carrigeReturnWithSlash = "\r\n";
        public const string semiColon = ";";
        /// <summary>
        /// This and the next three separators are removed from or inserted into the date and time
        /// parts in GetFileName.
        /// </summary>
        public const string commaSeparator = ",";
        public const string spaceString = " ";
        public const string colonSeperator = ":";
        public const string underScore = "_";
        /// <summary>
        /// This and the following messages are logged when one of the chained setting writes does
        /// not return NoError.
        /// </summary>
        public const string latestBackupPath = "Latest backup path is not inserted in tApplicationSetting table.";
        public const string lastScheduledBackupDate = "Last scheduled backup Date is not update after schedule backup.";
        public const string latestBackupDate = "Latest backup Date is not update after schedule backup.";
        public const string IsScheduleSet = "IsScheduleSet value is not set to false in tApplicationSetting.";
        public const string IsAutoBackupSet = "IsAutoBackupSet value is not set to false in tApplicationSetting.";
        public const string LastScheduledBackupDate = "LastScheduledBackupDate value is not set to minimum date value in tApplicationSetting.";
        #endregion Constants

        /// <summary>
        /// This delegate is define to show the message box.
        /// </summary>
        /// <param name="xiMessage"></param>
        private delegate void MessageBoxDelegate(string xiMessage);


        #region Public members
        public string isScheduledBackupSet = string.Empty;
        public string isAutoBackupSet = string.Empty;
        #endregion
        #endregion Variables

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ScheduleBackup()
        {
            // Creates the controls and wires every handler, including Load, the TextChanged
            // handlers and the KeyPreview the Escape handling depends on.
            InitializeComponent();
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Handles the load event of the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScheduleBackup_Load(object sender, EventArgs e)
        {
            // Runs first because it calls both checkbox handlers, which set isTextChanged;
            // resetting the flag afterwards stops a freshly opened dialog from asking for
            // confirmation on cancel.
            this.PopulateControls();
            // The time picker shows and parses only a short time; the same format is used when the
            // value is saved and when it is compared.
            TimePicker.CustomFormat = ZalrodexConstants.ShortTimeFormat;
            // Cleared after PopulateControls so that only edits made by the user count as changes.
            isTextChanged = false;
            AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
        }

        /// <summary>
        /// Handles the text changed for text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Also wired to TimePicker.ValueChanged and to the read-only path boxes, so a new
            // browse choice or time counts as a change.
            isTextChanged = true;
        }

        /// <summary>
        /// Handling key press
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control does; the base
            // call still raises KeyPress for the form.
            base.OnKeyPress(e);
            // Escape is treated exactly like the Cancel button, including the discard-changes
            // prompt when isTextChanged is set.
            if ((int)e.KeyChar == ((int)Keys.Escape))
            {
                this.CancelButton_Click(new Object(), new EventArgs());
            }
        }

        /// <summary>
        /// This event handles the click event for SaveScheduleButton.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveScheduleButton_Click(object sender, EventArgs e)
        {
              //Do the validation for all UI fields

            error = DoUIValidation();
            // DoUIValidation returns true on failure, so saving happens only when every enabled
            // group passed; on failure the dialog stays open with the message already shown.
            if (!error)
            {
                try
                {
                    // One status per write; each write stores a single named setting through
                    // AddApplicationSettingsInDataBase.
                    CProcessingStatus condition;
                    CProcessingStatus condition1;
                    CProcessingStatus condition2;
                    CProcessingStatus condition3;
                    CProcessingStatus condition4;
                    string latesttime;
                    CProcessingStatus condition5;
                    CProcessingStatus condition6;
                    CProcessingStatus condition7;
                    CProcessingStatus condition8;

                    //if user want to save changes in schedule backup
                    if (CheckBoxForScheduledBackup.Checked)
                    {
                        // One entity is reused for the whole chain, and only its name and value
                        // change between writes.
                        ApplicationSettingEntity applicationSettingEntityObj = new ApplicationSettingEntity();
                        applicationSettingEntityObj.SettingName = "IsScheduledBackupSet";
                        applicationSettingEntityObj.SettingValue = CheckBoxForScheduledBackup.Checked.ToString();
                        // The enabled flag is always written first; later writes run only while
                        // each previous one returns NoError, so a failure silently skips
                        // everything after it in this branch.
                        condition = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);
                        if (condition.ProcessingStatus == CProcessingStatus.Status.NoError)
                        {
                            // The remaining scheduled values are written only if at least one
                            // differs from what DataBaseBackupBO currently holds.
                            isScheduleChange = IsAnyChangeForScheduleBackup();

                            //if changes are there then have to update
                            if (isScheduleChange)
                            {
                                // Rewrites the currently loaded last-run date, or MinValue when
                                // none is set. When isScheduleChange is true, it is overwritten
                                // further down by a back-dated value.
                                applicationSettingEntityObj.SettingName = "LastScheduledBackupDate";
                                applicationSettingEntityObj.SettingValue =
                                   DataBaseBackupBO.LastScheduledBackupDate == DateTime.MinValue ? DateTime.MinValue.ToString() : DataBaseBackupBO.LastScheduledBackupDate.ToString();

                                condition1 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);
                                if (condition1.ProcessingStatus == CProcessingStatus.Status.NoError)
                                {
                                    // Trimmed path as chosen through the browse dialog; validation
                                    // already ensured it exists or was created.
                                    applicationSettingEntityObj.SettingName = "ScheduleBackupPath";
                                    applicationSettingEntityObj.SettingValue = ScheduledBackupPathTextBox.Text.Trim();
                                    condition2 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);

                                    if (condition2.ProcessingStatus == CProcessingStatus.Status.NoError)
                                    {
                                        // Stored as the trimmed text; validation limited it to an
                                        // integer of at most 30.
                                        applicationSettingEntityObj.SettingName = "TakeBackupAfterDays";
                                        applicationSettingEntityObj.SettingValue = BackupAfterDaysTextBox.Text.Trim();
                                        condition3 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);

                                        if (condition3.ProcessingStatus == CProcessingStatus.Status.NoError)
                                        {
                                            latesttime = string.Empty;
                                            // Formatted with the invariant culture and the short
                                            // time format, which is the same string
                                            // IsAnyChangeForScheduleBackup compares against
                                            // TakeBackupBetweenTime.
                                            latesttime = TimePicker.Value.ToString(ZalrodexConstants.ShortTimeFormat, DateTimeFormatInfo.InvariantInfo);
                                            applicationSettingEntityObj.SettingName = "TakeBackupBetweenTime";
                                            applicationSettingEntityObj.SettingValue = latesttime;
                                            condition4 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);

                                            //after the changes in ScheduleBackup the retain value also get into the database
                                            if (condition4.ProcessingStatus == CProcessingStatus.Status.NoError)
                                            {
                                                // Last write in the chain; its status is not
                                                // checked.
                                                applicationSettingEntityObj.SettingName = "KeepLastScheduleBackupCopies";
                                                applicationSettingEntityObj.SettingValue = KeepLastBackupFiles_ScheduleBackupTextBox.Text.Trim();
                                                condition5 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When scheduling is turned off, only the flag is written; the other
                        // scheduled values stay as stored.
                        condition6 = ApplicationSettingBO.AddApplicationSettingsInDataBase(new ApplicationSettingEntity { SettingName = "IsScheduledBackupSet", SettingValue = CheckBoxForScheduledBackup.Checked.ToString() });
                        if (condition6.ProcessingStatus != CProcessingStatus.Status.NoError)
                        {
                            Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, IsScheduleSet);
                        }
                    }

                    //if user want to save changes in IsAutoBackupSet
                    if (CheckBoxForBackupOnCloseCCM.Checked)
                    {
                        // Writes the flag and, if anything changed, the path and copy count, using
                        // the same stop-on-first-failure chain.
                        SaveAutoBackupValuesInApplicationSetting();
                    }
                    else
                    {
                        // Turning the on-close backup off writes only the flag; a failure is
                        // logged, not shown.
                        condition7 = ApplicationSettingBO.AddApplicationSettingsInDataBase(new ApplicationSettingEntity { SettingName = "IsAutoBackupSet", SettingValue = CheckBoxForBackupOnCloseCCM.Checked.ToString() });
                        if (condition7.ProcessingStatus != CProcessingStatus.Status.NoError)
                        {
                            Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, IsAutoBackupSet);
                        }
                    }
                    //if user want to save changes in Change last scheduler backup date.
                    if (CheckBoxForScheduledBackup.Checked && isScheduleChange)
                    {
                        //set the LastScheduledBackupDate back by the backup interval in tApplicationSetting.
                        condition8 = ApplicationSettingBO.AddApplicationSettingsInDataBase(new ApplicationSettingEntity { SettingName = "LastScheduledBackupDate", SettingValue = StringUtils.ObjectToDate(System.DateTime.Now.AddDays(-1 * StringUtils.StringToDouble(this.BackupAfterDaysTextBox.Text.Trim()))).ToString() });
                        // The value just written is DateTime.Now moved back by the days entered,
                        // passed through StringUtils.ObjectToDate; with 7 in the box it is a
                        // moment seven days before now. It replaces the date written earlier in
                        // this click because this step runs after that chain.
                        if (condition8.ProcessingStatus != CProcessingStatus.Status.NoError)
                        {
                            Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, LastScheduledBackupDate);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the writes is only logged; the reload and close below still
                    // run.
                    Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                }
                //Update data for schedule backup.
                DataBaseBackupBO.GetDataForScheduleBackup();
                // Reached after any valid save, even if a write failed or threw, because
                // DataBaseBackupBO reloads whatever is now stored.
                this.Close();
            }
        }

        /// <summary>
        /// This event handles the cancel button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // With no recorded changes the dialog closes at once without asking.
            if (isTextChanged)
            {
                DialogResult dr = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CancelButtonClick"), ApplicationSettings.GetResourceString("ScheduledBackups"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                // Yes confirms discarding the changes; No leaves the dialog open with its edits
                // intact.
                BackupCancelButtonClicked = (dr == DialogResult.Yes) ? true : false;
                if (BackupCancelButtonClicked)
                {
                    // Removes the TempData and TempData1 folders under the startup folder before
                    // closing.
                    DeleteTempDatabases();
                    Close();
                }
            }
            else
            {
                // Closes without touching the temp folders.
                this.Close();
            }
        }


        #region Scheduled Backup

        private void KeepLastBackupFiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the decimal separator is blocked here, with a message; letters and other
            // symbols are let through and rejected later by the integer rule in validation.
            if (e.KeyChar == ZalrodexConstants.NumberDecimalSeparatorChar)
            {
                CommonClass.ShowMessage("ScheduledBackupCopiesCountNoDecimal", "ScheduledBackups");
                e.Handled = true;
            }
        }

        private void CheckBoxForScheduledBackup_CheckedChanged(object sender, EventArgs e)
        {
            // Makes Enter trigger Save after the checkbox is toggled.
            AcceptButton = SaveScheduleButton;

            // Unchecking disables the scheduled controls but keeps their text; the save path then
            // writes only the disabled flag.
            if (CheckBoxForScheduledBackup.Checked == false)
            {
                CommonClass.EnableDisableControls(new Control[] { ScheduledBrowserButton, BackupAfterDaysTextBox, KeepLastBackupFiles_ScheduleBackupTextBox, TimePicker, OpenFolder_ScheduleBackupLinkLabel }, false);
            }
            else
            {
               // Checking reloads the stored values; int.MinValue stands for unset and becomes an
               // empty box.
               this.BackupAfterDaysTextBox.Text = DataBaseBackupBO.TakeBackupAfterDays == int.MinValue ? string.Empty : DataBaseBackupBO.TakeBackupAfterDays.ToString();
               // With no stored time the picker starts at the current time; otherwise the stored
               // short-time string is parsed back.
               this.TimePicker.Value = DataBaseBackupBO.TakeBackupBetweenTime == string.Empty ? DateTime.Now : StringUtils.StringToDateTime(DataBaseBackupBO.TakeBackupBetweenTime);
               this.ScheduledBackupPathTextBox.Text = DataBaseBackupBO.ScheduleBackupPath;
               this.KeepLastBackupFiles_ScheduleBackupTextBox.Text = DataBaseBackupBO.KeepLastScheduleBackupCopies == int.MinValue ? string.Empty : DataBaseBackupBO.KeepLastScheduleBackupCopies.ToString();
               CommonClass.EnableDisableControls(new Control[] { ScheduledBrowserButton, BackupAfterDaysTextBox, KeepLastBackupFiles_ScheduleBackupTextBox, TimePicker, OpenFolder_ScheduleBackupLinkLabel }, true);
            }
            // Any toggle, including the calls from PopulateControls, counts as a change for the
            // cancel prompt.
            isTextChanged = true;
        }

        private void ScheduledBrowserButton_Click(object sender, EventArgs e)
        {
            // Starts the folder browser at the current path; the path box is read-only, so this
            // button and the stored settings are the only ways it changes.
            BackupFolderBrowser.SelectedPath = ScheduledBackupPathTextBox.Text;
            DialogResult result = BackupFolderBrowser.ShowDialog();
            // Cancelling leaves the path and the Save state unchanged.
            if (result == DialogResult.Cancel)
            {
                return;
            }
            string fullPath = BackupFolderBrowser.SelectedPath;

            //if full path is not empty and does not contain back slash (\) at the last index, then add slash in FullPath
            if (fullPath != null && fullPath.Length > 0 && !fullPath.EndsWith(backSlashWithColon))
            {
                // Any folder other than a drive root gets a trailing backslash appended, so
                // C:\Backups becomes C:\Backups\ while C:\ stays as it is.
                fullPath += @"\";
            }
            ScheduledBackupPathTextBox.Text = fullPath;
            // The new path is applied at once and Save is enabled; TextChanged on the box also
            // sets isTextChanged.
            this.SaveScheduleButton.Enabled = true;
        }

        private void BackupAfterDaysTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
			// If "Backup after every" in days, text starts with decimal character.
			if (e.KeyChar == ZalrodexConstants.NumberDecimalSeparatorChar)
			{
                // The same decimal-separator block as for the copy counts, with a days-specific
                // message.
                CommonClass.ShowMessage("ScheduledBackupDaysNoDecimal", "ScheduledBackups");
				e.Handled = true;
			}
        }

        /// <summary>
        /// Delegate for the Schedule Backup Event.
        /// </summary>
        /// <param name="xiBackupPath"></param>
        void ScheduledBackupEvent(string xiBackupPath)
        {
            try
            {
                // The zip goes directly inside the configured folder under a time-stamped name
                // from GetFileName, and .zip is added next; the completion handler reads the
                // result from this field.
                this.scheduledBackupFilePath = System.IO.Path.Combine(xiBackupPath, GetFileName());
                this.scheduledBackupFilePath += ".zip";
                FastZipUtils fastZipObject = new FastZipUtils();
                // A new zipper is created per run, and its completion is routed to
                // ScheduledBackupCompleted.
                fastZipObject.ZipCompleted += new FastZipUtils.CompletedDelegate(ScheduledBackupCompleted);

                // Copies the database and starts the zip; errors from building the path or
                // starting the run are logged, not shown.
                ProcessBackup(fastZipObject, scheduledBackupFilePath);
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, 
                    MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        /// <summary>
        /// Delegate for schedule backup completion
        /// </summary>
        private void ScheduledBackupCompleted(CProcessingStatus xiProcessingStatusObject)
        {
            try
            {
                // Three outcomes: an IOException, any other exception, or success with no
                // exception.
                if (xiProcessingStatusObject.Exception is System.IO.IOException)
                {
                    string strMessage = xiProcessingStatusObject.Exception.Message;

                    // Line breaks are removed so the message reads as one line in the event log
                    // before the resource suffix is added.
                    if (strMessage.Contains(carrigeReturnWithSlash))
                    {
                        strMessage = strMessage.Replace(carrigeReturnWithSlash, string.Empty);
                    }

                    if (strMessage != null)
                    {
                        strMessage += ApplicationSettings.GetResourceString("MSG_AfterSolvingTheProblem");

                        CCMBusiness.CustomerBO.ShowMessageInCCMEventLog(ApplicationSettings.GetResourceString("CLINCKCyberCafeManager"), ApplicationSettings.GetResourceString("MSG_WhileTakingScheduleBackup") + strMessage);

                    }
                    else
                    {
                        CCMBusiness.CustomerBO.ShowMessageInCCMEventLog(ApplicationSettings.GetResourceString("CLINCKCyberCafeManager"), ApplicationSettings.GetResourceString("ML_IOException"));
                    }
                    // On either failure branch the partial zip is removed and isAccessToPath is
                    // cleared on DataBaseBackupBO; the temp folders are deleted only on the
                    // success branch.
                    FastZipUtils fileDelete = new FastZipUtils();
                    fileDelete.DeleteBackupFile(scheduledBackupFilePath);
                    DataBaseBackupBO.isAccessToPath = false;
                }
                else if (xiProcessingStatusObject.Exception != null)
                {
                    // Non-IO failures get a generic message instead of the exception text.
                    CCMBusiness.CustomerBO.ShowMessageInCCMEventLog(ApplicationSettings.GetResourceString("CLINCKCyberCafeManager"), ApplicationSettings.GetResourceString("ML_UnknownError"));
                    FastZipUtils fileDelete = new FastZipUtils();
                    fileDelete.DeleteBackupFile(scheduledBackupFilePath);
                    DataBaseBackupBO.isAccessToPath = false;
                }
                else
                {
                    // Success is reported to the event log before anything is recorded.
                    CCMBusiness.CustomerBO.ShowMessageInCCMEventLog(ApplicationSettings.GetResourceString("CLINCKCyberCafeManager"), ApplicationSettings.GetResourceString("ML_BackupSuccess"));
                    // Deletes the temporary database copies made by CreateTempDatabase now that
                    // the zip exists.
                    DeleteTempDatabases();

                    ApplicationSettingEntity applicationSettingEntityObj = new ApplicationSettingEntity();
                    // LatestBackupDate, then LastScheduledBackupDate, then LatestBackupPath are
                    // written in order; each runs only if the previous returned NoError, and the
                    // first one that fails logs its own constant.
                    applicationSettingEntityObj.SettingName = "LatestBackupDate";
                    applicationSettingEntityObj.SettingValue = StringUtils.ObjectToDate(DateTime.Now).ToString();
                    CProcessingStatus condition = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);

                    if (condition.ProcessingStatus == CProcessingStatus.Status.NoError)
                    {
                        applicationSettingEntityObj.SettingName = "LastScheduledBackupDate";
                        applicationSettingEntityObj.SettingValue = StringUtils.ObjectToDate(DateTime.Now).ToString();
                        CProcessingStatus condition1 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);

                        if (condition1.ProcessingStatus == CProcessingStatus.Status.NoError)
                        {
                            // A fresh entity is used for the path write, which stores the full zip
                            // path of this run.
                            applicationSettingEntityObj = new ApplicationSettingEntity();
                            applicationSettingEntityObj.SettingName = "LatestBackupPath";
                            applicationSettingEntityObj.SettingValue = scheduledBackupFilePath;
                            CProcessingStatus condition2 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);
                            if (condition2.ProcessingStatus == CProcessingStatus.Status.Error)
                            {
                                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, latestBackupPath);
                            }
                        }
                        else
                        {
                            Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, lastScheduledBackupDate);
                        }
                    }
                    else
                    {
                        Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, latestBackupDate);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, 
                    MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void OpenFolder_ScheduleBackupLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The wait cursor covers folder creation and the shell launch and is restored after
            // either outcome.
            Cursor = Cursors.WaitCursor;
            try
            {
                // A missing folder is created first, so opening a newly chosen path still works.
                if (!Directory.Exists(this.ScheduledBackupPathTextBox.Text.Trim()))
                {
                    Directory.CreateDirectory(this.ScheduledBackupPathTextBox.Text.Trim());
                }
                // Opening a directory path through Process.Start shows it in the system file
                // browser.
                System.Diagnostics.Process.Start(this.ScheduledBackupPathTextBox.Text.Trim());
            }
            catch
            {
                // An empty or invalid path, or no access, ends here with a message, and focus
                // moves to the browse button.
                CommonClass.ShowMessage("BackupPathNotExist", "ScheduledBackups");
                ScheduledBrowserButton.Focus();
            }
            Cursor = Cursors.Default;
        }

        public void RegisterScheduledEvent()
        {
            //Register scheduled backup event
            if (!DataBaseBackupBO.IsEventHandleRegistered())
            {
                // Subscribes only when DataBaseBackupBO reports no handler yet, so repeated calls
                // do not add duplicate handlers for a run.
                DataBaseBackupBO.ScheduledBackupEvent += this.ScheduledBackupEvent;
            }
        }

        #endregion

        #region Auto Backup

        private void CheckBoxForBackupOnCloseCCM_CheckedChanged(object sender, EventArgs e)
        {
            // The same pattern as the scheduled checkbox: Enter saves, unchecking disables the
            // controls, checking reloads stored values.
            AcceptButton = SaveScheduleButton;
            if (CheckBoxForBackupOnCloseCCM.Checked == false)
            {
                CommonClass.EnableDisableControls(new Control[] { AutoBackupBrowserButton, KeepLastBackupFiles_OnCloseCCMTextBox, OpenFolder_OnCCMCloseLinkLabel}, false);
            }
            else
            {
                // int.MinValue means no stored count and gives an empty box; the path box receives
                // the stored auto-backup path.
                this.KeepLastBackupFiles_OnCloseCCMTextBox.Text = DataBaseBackupBO.KeepLastAutoBackupCopies == int.MinValue ? string.Empty : DataBaseBackupBO.KeepLastAutoBackupCopies.ToString();
                this.AutoBackupPathOnCloseCCMTextBox.Text = DataBaseBackupBO.AutoBackupPath;
               CommonClass.EnableDisableControls(new Control[] { AutoBackupBrowserButton, KeepLastBackupFiles_OnCloseCCMTextBox, OpenFolder_OnCCMCloseLinkLabel }, true);
            }
            isTextChanged = true;
        }

        private void AutoBackupBrowserButton_Click(object sender, EventArgs e)
        {
            // Same behaviour as ScheduledBrowserButton_Click: Cancel changes nothing, drive roots
            // stay as they are, other paths get a trailing backslash.
            BackupFolderBrowser.SelectedPath = AutoBackupPathOnCloseCCMTextBox.Text;
            DialogResult result = BackupFolderBrowser.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                return;
            }

            string fullPath = BackupFolderBrowser.SelectedPath;

            //if full path is not empty and does not contain back slash (\) at the last index, then add slash in FullPath
            if (fullPath != null && fullPath.Length > 0 && !fullPath.EndsWith(backSlashWithColon))
            {
                fullPath += backSlash;
            }

            AutoBackupPathOnCloseCCMTextBox.Text = fullPath;
            this.SaveScheduleButton.Enabled = true;
        }

        private void OpenFolder_OnCCMCloseLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                if (!Directory.Exists(this.AutoBackupPathOnCloseCCMTextBox.Text.Trim()))
                {
                    Directory.CreateDirectory(this.AutoBackupPathOnCloseCCMTextBox.Text.Trim());
                }
                System.Diagnostics.Process.Start(this.AutoBackupPathOnCloseCCMTextBox.Text.Trim());
            }
            catch
            {
                CommonClass.ShowMessage("BackupPathNotExist", "ScheduledBackups", AutoBackupBrowserButton);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes IsAutoBackupSet, and then, only if IsAnyChangeForAutoBackup finds a difference,
        /// AutoBackupPath and KeepLastAutoBackupCopies, each write depending on the previous one
        /// returning NoError.
        /// </summary>
        private void SaveAutoBackupValuesInApplicationSetting()
        {
            ApplicationSettingEntity applicationSettingEntityObj = new ApplicationSettingEntity();
            applicationSettingEntityObj.SettingName = "IsAutoBackupSet";
            applicationSettingEntityObj.SettingValue = CheckBoxForBackupOnCloseCCM.Checked.ToString();
            CProcessingStatus condition = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);
            if (condition.ProcessingStatus == CProcessingStatus.Status.NoError)
            {
                // Compares the stored path and count with the trimmed text in the two boxes.
                isAutoBackupChange = IsAnyChangeForAutoBackup();

                //if changes are there then have to update
                if (isAutoBackupChange)
                {
                    // The path and count are written only as a pair, path first; the count's
                    // status is not checked.
                    applicationSettingEntityObj.SettingName = "AutoBackupPath";
                    applicationSettingEntityObj.SettingValue = AutoBackupPathOnCloseCCMTextBox.Text.Trim();
                    CProcessingStatus condition1 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);

                    if (condition1.ProcessingStatus == CProcessingStatus.Status.NoError)
                    {
                        applicationSettingEntityObj.SettingName = "KeepLastAutoBackupCopies";
                        applicationSettingEntityObj.SettingValue = KeepLastBackupFiles_OnCloseCCMTextBox.Text.Trim();
                        CProcessingStatus condition2 = ApplicationSettingBO.AddApplicationSettingsInDataBase(applicationSettingEntityObj);
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Show backup information
        /// </summary>
        private void PopulateControls()
        {
            try
            {
                // This is an assignment: the stored flag, converted to bool, sets the checkbox and
                // also decides whether the scheduled fields are filled.
                if (CheckBoxForScheduledBackup.Checked = StringUtils.ObjectToBool(DataBaseBackupBO.IsScheduledBackupSet))
                {
                    this.BackupAfterDaysTextBox.Text = DataBaseBackupBO.TakeBackupAfterDays.ToString();
                    this.TimePicker.Value = StringUtils.StringToDateTime(DataBaseBackupBO.TakeBackupBetweenTime);
                    this.ScheduledBackupPathTextBox.Text = DataBaseBackupBO.ScheduleBackupPath;
                    this.KeepLastBackupFiles_ScheduleBackupTextBox.Text = StringUtils.objectToString(DataBaseBackupBO.KeepLastScheduleBackupCopies);
                }
                // The same assignment-as-test for the on-close checkbox; only the copy count is
                // set here, and the path box is filled by the checkbox handler.
                if (CheckBoxForBackupOnCloseCCM.Checked = StringUtils.ObjectToBool(DataBaseBackupBO.IsAutoBackupSet))
                {
                    this.KeepLastBackupFiles_OnCloseCCMTextBox.Text = StringUtils.objectToString(DataBaseBackupBO.KeepLastAutoBackupCopies);
                }
                // Called explicitly because setting Checked raises CheckedChanged only when the
                // value actually changes, and both handlers are needed to apply the enabled state
                // either way.
                CheckBoxForScheduledBackup_CheckedChanged(new Object(), new EventArgs());
                CheckBoxForBackupOnCloseCCM_CheckedChanged(new Object(), new EventArgs());
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Validation for Schedule Backup
        /// </summary>
        /// <returns></returns>
        private bool DoUIValidation()
        {
            // Returns true when a check fails, after showing its message and focusing the field
            // concerned. The on-close group is checked first, then the scheduled group; an
            // exception also counts as failure.
            string errorMessage = string.Empty;
            Hashtable validationRules = new Hashtable();

            try
            {
                if (CheckBoxForBackupOnCloseCCM.Checked) //if user want to change the value of Auto Backup.
                {
                    //Validate for Backup Path
                    validationRules.Add(UtilityClass.EmptyErrMsgKey, ApplicationSettings.GetResourceString("BackupPathBlank"));
                    validationRules.Add(UtilityClass.LengthErrMsgKey, ApplicationSettings.GetResourceString("BackupPathLength"));
                    // The path must pass the empty and length rules, with 1 and 150 passed as the
                    // bounds.
                    errorMessage = UtilityClass.ValidateStringField(validationRules, AutoBackupPathOnCloseCCMTextBox.Text, 1, 150);
                    validationRules.Clear();

                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        ZalrodexConstants.ShowMessageBox(errorMessage, ApplicationSettings.GetResourceString("ScheduledBackups"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        AutoBackupBrowserButton.Focus();
                        return true;
                    }
                    try
                    {
                        // Validation has a side effect: a missing backup folder is created here,
                        // even if a later check fails.
                        if (!Directory.Exists(this.AutoBackupPathOnCloseCCMTextBox.Text.Trim()))
                        {
                            Directory.CreateDirectory(this.AutoBackupPathOnCloseCCMTextBox.Text.Trim());
                        }
                    }
                    catch
                    {
                        CommonClass.ShowMessage("BackupPathNotExist", "ScheduledBackups");
                        AutoBackupBrowserButton.Focus();
                        return true;
                    }
                    //Validate for Keep Last Backup File
                    validationRules.Add(UtilityClass.EmptyErrMsgKey, ApplicationSettings.GetResourceString("ScheduledBackupKeepFilesCountNotEmpty"));
                    validationRules.Add(UtilityClass.IntegerErrMsgKey, ApplicationSettings.GetResourceString("ScheduledBackupKeepFilesCountNumeric"));

                    // The copy count must be non-empty and an integer.
                    errorMessage = UtilityClass.ValidateStringField(validationRules, KeepLastBackupFiles_OnCloseCCMTextBox.Text, 1, 99);
                    validationRules.Clear();

                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        ZalrodexConstants.ShowMessageBox(errorMessage, ApplicationSettings.GetResourceString("ScheduledBackups"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        KeepLastBackupFiles_OnCloseCCMTextBox.Focus();
                        return true;
                    }

                    // At least 3 copies are required, so 2 or less is rejected; for example 2
                    // fails and 3 passes.
                    if (StringUtils.StringToInteger(KeepLastBackupFiles_OnCloseCCMTextBox.Text.Trim()) <= 2)
                    {
                        CommonClass.ShowMessage("ScheduledBackupKeepFiles", "ScheduledBackups");
                        KeepLastBackupFiles_OnCloseCCMTextBox.Focus();
                        return true;
                    }
                }

                // Reached only when the on-close group passed or is off; the scheduled result
                // becomes the overall result.
                if (CheckBoxForScheduledBackup.Checked)
                {
                    return checkForScheduledBackupValidation();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                // An unexpected error blocks the save just like a failed check.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Check for schedule backup validation
        /// </summary>
        /// <returns></returns>
        private bool checkForScheduledBackupValidation()
        {
            // Same true-means-failure contract as DoUIValidation. Checks run in order: days, then
            // path, then copy count, and stop at the first failure.
            string errorMessage = string.Empty;
            Hashtable validationRules = new Hashtable();

            if (CheckBoxForScheduledBackup.Checked)
            {
                //Validate For the value of BackupAfter days
                validationRules.Add(UtilityClass.EmptyErrMsgKey, ApplicationSettings.GetResourceString("ScheduledBackupDaysNotEmpty"));
                validationRules.Add(UtilityClass.IntegerErrMsgKey, ApplicationSettings.GetResourceString("ScheduledBackupDaysNumeric"));
                validationRules.Add(UtilityClass.GreaterThanErrMsgKey, ApplicationSettings.GetResourceString("ScheduledBackupDays"));
                validationRules.Add(UtilityClass.LengthErrMsgKey, ApplicationSettings.GetResourceString("ScheduledBackupDays"));

                // Days must be non-empty, an integer and pass the greater-than and length rules;
                // two of those rules share the ScheduledBackupDays message.
                errorMessage = UtilityClass.ValidateStringField(validationRules, BackupAfterDaysTextBox.Text, 1, 99);
                validationRules.Clear();

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    ZalrodexConstants.ShowMessageBox(errorMessage, ApplicationSettings.GetResourceString("ScheduledBackups"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    BackupAfterDaysTextBox.Focus();
                    return true;
                }

                // An upper bound of 30 days is applied separately: 30 passes and 31 is rejected
                // with the same ScheduledBackupDays message.
                if (StringUtils.StringToInteger(BackupAfterDaysTextBox.Text.Trim()) > 30)
                {
                    CommonClass.ShowMessage("ScheduledBackupDays", "ScheduledBackups");
                    BackupAfterDaysTextBox.Focus();
                    return true;
                }

                //Validate for Backup Path
                validationRules.Add(UtilityClass.EmptyErrMsgKey, ApplicationSettings.GetResourceString("BackupPathBlank"));
                validationRules.Add(UtilityClass.LengthErrMsgKey, ApplicationSettings.GetResourceString("BackupPathLength"));

                // The path uses the same empty and length rules, with bounds 1 and 150, as the
                // on-close path.
                errorMessage = UtilityClass.ValidateStringField(validationRules, ScheduledBackupPathTextBox.Text, 1, 150);
                validationRules.Clear();

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    ZalrodexConstants.ShowMessageBox(errorMessage, ApplicationSettings.GetResourceString("ScheduledBackups"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ScheduledBrowserButton.Focus();
                    return true;
                }

                //try to create directory
                try
                {
                    // Creates the folder if it is missing; any failure shows a message, focuses
                    // the browse button and rejects the save.
                    if (!Directory.Exists(this.ScheduledBackupPathTextBox.Text.Trim()))
                    {
                        Directory.CreateDirectory(this.ScheduledBackupPathTextBox.Text.Trim());
                    }
                }
                catch
                {
                    CommonClass.ShowMessage("BackupPathNotExist", "ScheduledBackups", ScheduledBrowserButton);
                    return true;
                }
                //Validate for Keep Last Backup File
                validationRules.Add(UtilityClass.EmptyErrMsgKey, ApplicationSettings.GetResourceString("ScheduledBackupKeepFilesCountNotEmpty"));
                validationRules.Add(UtilityClass.IntegerErrMsgKey, ApplicationSettings.GetResourceString("ScheduledBackupKeepFilesCountNumeric"));

                errorMessage = UtilityClass.ValidateStringField(validationRules, KeepLastBackupFiles_ScheduleBackupTextBox.Text, 1, 99);
                validationRules.Clear();

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    ZalrodexConstants.ShowMessageBox(errorMessage, ApplicationSettings.GetResourceString("ScheduledBackups"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    KeepLastBackupFiles_ScheduleBackupTextBox.Focus();
                    return true;
                }

                // Same minimum of 3 kept copies as the on-close group.
                if (StringUtils.StringToInteger(KeepLastBackupFiles_ScheduleBackupTextBox.Text.Trim()) <= 2)
                {
                    CommonClass.ShowMessage("ScheduledBackupKeepFiles", "ScheduledBackups");
                    KeepLastBackupFiles_ScheduleBackupTextBox.Focus();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Bakuup process performed
        /// </summary>
        /// <param name="xiFastZipObject"></param>
        /// <param name="xiBackupFile"></param>
        private void ProcessBackup(FastZipUtils xiFastZipObject, string xiBackupFile)
        {
            // Makes a fresh copy of the database in TempData1, then hands the startup folder to
            // the zipper; a failed copy shows an error and no zip is started.
            try
            {
                CProcessingStatus conditionToCreateTempData;
                // The static lock covers all instances; it is held only while the copy is made and
                // ZipFolderAsyn is called, and the result arrives later through ZipCompleted.
                lock (syncLock)
                {
                    // The copy is named CCM plus the configured extension inside TempData1 under
                    // the startup folder.
                    conditionToCreateTempData = this.CreateTempDatabase("TempData1", ConnectionStrings.c3mExtension);
                    if (conditionToCreateTempData.ProcessingStatus == CProcessingStatus.Status.Error)
                    {
                        CommonClass.ShowMessage("MSG_BACKUP_ERROR", "MSG_BACKUP_ERROR");
                        return;
                    }

                    // The filter keeps files whose names end in .jpg, .mdb or .c3m; the last
                    // argument joins three folder names with semicolons.
                    xiFastZipObject.ZipFolderAsyn(xiBackupFile, this.currentDirectoryName, ".*\\.(jpg|mdb|c3m)$", "TempData1" + semiColon + "TempData" + semiColon + "Customer Photos");
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Creates the temp database when Scheduled backup event gets called.program will copy the current database to a temp location to avoid 
        /// the data consistency problem.
        /// </summary>
        /// <param name="xiTempDataFolder">temp folder name where the current database will exist for db backups proposes</param>
        /// <param name="xiExtension">database extension, ie ".mdb" / ".c3m"</param>
        /// <returns>It return a status object of type CProcessingStatus</returns>
        private CProcessingStatus CreateTempDatabase(string xiTempDataFolder, string xiExtension)
        {
            // Ensures the temp folder exists, builds the destination file path inside it, and
            // returns the status of DataBaseBackupBO.BackupDatabase copying srcPath there.
            string backupFilePath = String.Empty;
            try
            {
                //Add a back slash to the given address for directory traversal using Path.commbine function
                string tempDataFolderPath = System.IO.Path.Combine(currentDirectoryName, xiTempDataFolder);
                //Create a folder with .TempData folder name to get a copy of Cybercafe data file.
                if (!Directory.Exists(tempDataFolderPath))
                {
                    //Creates all the directories and subdirectories in the specified path.
                    Directory.CreateDirectory(tempDataFolderPath);
                }

                // Gives startup folder\TempData1\CCM followed by xiExtension, for example CCM.c3m
                // when the extension is .c3m.
                backupFilePath = System.IO.Path.Combine(tempDataFolderPath, ("CCM" // Database file name with the given extension.
                    + xiExtension));
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                   MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            //Copy the current database to the temp location.
            return DataBaseBackupBO.BackupDatabase(srcPath, backupFilePath, true);
        }

        /// <summary>
        /// This function is use to delete the temp databases and folder after the scheduled backup event gets called.
        /// </summary>
        private void DeleteTempDatabases()
        {
            // Removes both temp folders under the startup folder; it is called after a successful
            // run and when a cancel with changes is confirmed.
            try
            {
                //delete if there is any empty temp data file folder which was created for fast zip backup 
                string tempFolder = Path.Combine(currentDirectoryName, "TempData");
                DeleteFolder(tempFolder);

                //delete the temp data folder created for asynchronous db backup 
                string tempFolder1 = Path.Combine(currentDirectoryName, "TempData1");
                DeleteFolder(tempFolder1);
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Delete folder
        /// </summary>
        /// <param name="xiFolderPath">Folder path</param>
        private void DeleteFolder(string xiFolderPath)
        {
            try
            {
                // Null, empty or missing paths are skipped; otherwise the folder and all its
                // contents are deleted, and any error is logged, not thrown.
                if (xiFolderPath != null && xiFolderPath.Length > 0 && Directory.Exists(xiFolderPath))
                {
                    Directory.Delete(xiFolderPath, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                    MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private string GetFileName()
        {
            // Builds a name from a fixed prefix, the long date with commas and spaces removed, and
            // the long time with colons and spaces removed, joined by underscores. Both parts
            // follow the current culture; for example a time shown as 10:05:30 AM becomes
            // 100530AM.
            DateTime dt = DateTime.Now;
            string date = dt.ToLongDateString();
            string time = dt.ToLongTimeString();
            date = date.Replace(commaSeparator, string.Empty);
            date = date.Replace(spaceString, string.Empty);
            time = time.Replace(colonSeperator, string.Empty);
            time = time.Replace(spaceString, string.Empty);

            string fileName = "iCMServerScheduleBackup" + underScore + date + underScore + time;

            return fileName;
        }

        /// <summary>
        /// This method shows the Custom MessageBox
        /// </summary>
        /// <param name="xiMessage">Message to be displayed</param>
        private void ShowMessageBox(string xiMessage)
        {
            ZalrodexConstants.ShowMessageBox(xiMessage, ApplicationSettings.GetResourceString("ScheduledBackups"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region Check for Changes

        /// <summary>
        /// check any change in field's value for Schedule Backup
        /// </summary>
        /// <returns></returns>
        private bool IsAnyChangeForScheduleBackup()
        {
            // Sets the shared field, not a local, and only ever to true; so the result is true if
            // the days, path, copy count or time differ from DataBaseBackupBO, or if the field was
            // already true from an earlier save in this dialog.
            if (DataBaseBackupBO.TakeBackupAfterDays != StringUtils.StringToInteger(BackupAfterDaysTextBox.Text.Trim()))
            {
                isScheduleChange = true;
            }
            if (DataBaseBackupBO.ScheduleBackupPath != ScheduledBackupPathTextBox.Text.Trim())
            {
                isScheduleChange = true;
            }
            if (DataBaseBackupBO.KeepLastScheduleBackupCopies != StringUtils.StringToInteger(KeepLastBackupFiles_ScheduleBackupTextBox.Text.Trim()))
            {
                isScheduleChange = true;
            }

            // Compares strings in the invariant short-time format, the same format used when the
            // time is saved.
            if (DataBaseBackupBO.TakeBackupBetweenTime != TimePicker.Value.ToString(ZalrodexConstants.ShortTimeFormat, DateTimeFormatInfo.InvariantInfo))
            {
                isScheduleChange = true;
            }
            return isScheduleChange;
        }
        /// <summary>
        /// check any change in field's value for Auto Backup
        /// </summary>
        /// <returns></returns>
        private bool IsAnyChangeForAutoBackup()
        {
            // Same pattern as IsAnyChangeForScheduleBackup for the copy count and path; the field
            // is only ever set to true here.
            if (DataBaseBackupBO.KeepLastAutoBackupCopies != StringUtils.StringToInteger(KeepLastBackupFiles_OnCloseCCMTextBox.Text.Trim()))
            {
                isAutoBackupChange = true;
            }
            if (DataBaseBackupBO.AutoBackupPath != AutoBackupPathOnCloseCCMTextBox.Text.Trim())
            {
                isAutoBackupChange = true;
            }
            return isAutoBackupChange;
        }

        #endregion

        #endregion

        #endregion Methods

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Label AllFieldsMandatoryLabel;
        private Label FT_ScheduleBackupText;
        private Panel panel1;
        private Label label4;
        private TextBox KeepLastBackupFiles_ScheduleBackupTextBox;
        private Label label6;
        private DateTimePicker TimePicker;
        private Label label2;
        private CCMButton SaveScheduleButton;
        private Label DayLabel;
        private TextBox BackupAfterDaysTextBox;
        private Label BackupAfterEveryLabel;
        private CCMButton ScheduledBrowserButton;
        private Label label3;
        /// <summary>
        /// Read-only and not a tab stop, so the text comes only from stored settings or the browse
        /// button.
        /// </summary>
        private TextBox ScheduledBackupPathTextBox;
        private CheckBox CheckBoxForScheduledBackup;
        private CheckBox CheckBoxForBackupOnCloseCCM;
        private Label label7;
        private TextBox KeepLastBackupFiles_OnCloseCCMTextBox;
        private Label label8;
        private CCMButton AutoBackupBrowserButton;
        private Label label9;
        /// <summary>
        /// Read-only like the scheduled path box; it is changed through
        /// AutoBackupBrowserButton_Click or filled when the checkbox is checked.
        /// </summary>
        private TextBox AutoBackupPathOnCloseCCMTextBox;
        private CCMButton CancelButton;
        private LinkLabel OpenFolder_ScheduleBackupLinkLabel;
        private LinkLabel OpenFolder_OnCCMCloseLinkLabel;
        private FolderBrowserDialog BackupFolderBrowser;
        private Label label10;
        private CCMLine ccmLine4;
        private Label labelSafetyBackup;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base
            // dialog release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies layout and text from the form's resources, sets KeyPreview for the Escape
        /// handling, makes both path boxes read-only, and wires every input's change event to
        /// TextBox_TextChanged, the TimePicker through ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleBackup));
            this.AllFieldsMandatoryLabel = new Label();
            this.FT_ScheduleBackupText = new Label();
            this.panel1 = new Panel();
            this.ccmLine4 = new CCMLine();
            this.OpenFolder_ScheduleBackupLinkLabel = new LinkLabel();
            this.OpenFolder_OnCCMCloseLinkLabel = new LinkLabel();
            this.label7 = new Label();
            this.KeepLastBackupFiles_OnCloseCCMTextBox = new TextBox();
            this.label8 = new Label();
            this.AutoBackupBrowserButton = new CCMButton();
            this.label9 = new Label();
            this.AutoBackupPathOnCloseCCMTextBox = new TextBox();
            this.CheckBoxForBackupOnCloseCCM = new CheckBox();
            this.label4 = new Label();
            this.KeepLastBackupFiles_ScheduleBackupTextBox = new TextBox();
            this.label6 = new Label();
            this.TimePicker = new DateTimePicker();
            this.label2 = new Label();
            this.DayLabel = new Label();
            this.BackupAfterDaysTextBox = new TextBox();
            this.BackupAfterEveryLabel = new Label();
            this.ScheduledBrowserButton = new CCMButton();
            this.label3 = new Label();
            this.ScheduledBackupPathTextBox = new TextBox();
            this.CheckBoxForScheduledBackup = new CheckBox();
            this.SaveScheduleButton = new CCMButton();
            this.CancelButton = new CCMButton();
            this.BackupFolderBrowser = new FolderBrowserDialog();
            this.label10 = new Label();
            this.labelSafetyBackup = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AllFieldsMandatoryLabel
            // 
            this.AllFieldsMandatoryLabel.AccessibleDescription = null;
            this.AllFieldsMandatoryLabel.AccessibleName = null;
            resources.ApplyResources(this.AllFieldsMandatoryLabel, "AllFieldsMandatoryLabel");
            this.AllFieldsMandatoryLabel.ForeColor = Color.FromArgb(0, 84, 227);
            this.AllFieldsMandatoryLabel.Name = "AllFieldsMandatoryLabel";
            // 
            // FT_ScheduleBackupText
            // 
            this.FT_ScheduleBackupText.AccessibleDescription = null;
            this.FT_ScheduleBackupText.AccessibleName = null;
            resources.ApplyResources(this.FT_ScheduleBackupText, "FT_ScheduleBackupText");
            this.FT_ScheduleBackupText.Name = "FT_ScheduleBackupText";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ccmLine4);
            this.panel1.Controls.Add(this.OpenFolder_ScheduleBackupLinkLabel);
            this.panel1.Controls.Add(this.OpenFolder_OnCCMCloseLinkLabel);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.KeepLastBackupFiles_OnCloseCCMTextBox);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.AutoBackupBrowserButton);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.AutoBackupPathOnCloseCCMTextBox);
            this.panel1.Controls.Add(this.CheckBoxForBackupOnCloseCCM);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.KeepLastBackupFiles_ScheduleBackupTextBox);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.TimePicker);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.DayLabel);
            this.panel1.Controls.Add(this.BackupAfterDaysTextBox);
            this.panel1.Controls.Add(this.BackupAfterEveryLabel);
            this.panel1.Controls.Add(this.ScheduledBrowserButton);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.ScheduledBackupPathTextBox);
            this.panel1.Controls.Add(this.CheckBoxForScheduledBackup);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // ccmLine4
            // 
            this.ccmLine4.AccessibleDescription = null;
            this.ccmLine4.AccessibleName = null;
            resources.ApplyResources(this.ccmLine4, "ccmLine4");
            this.ccmLine4.BackgroundImage = null;
            this.ccmLine4.Font = null;
            this.ccmLine4.LineColor = Color.SkyBlue;
            this.ccmLine4.LineWidth = 1;
            this.ccmLine4.Name = "ccmLine4";
            this.ccmLine4.TabStop = false;
            this.ccmLine4.Vertical = true;
            // 
            // OpenFolder_ScheduleBackupLinkLabel
            // 
            this.OpenFolder_ScheduleBackupLinkLabel.AccessibleDescription = null;
            this.OpenFolder_ScheduleBackupLinkLabel.AccessibleName = null;
            resources.ApplyResources(this.OpenFolder_ScheduleBackupLinkLabel, "OpenFolder_ScheduleBackupLinkLabel");
            this.OpenFolder_ScheduleBackupLinkLabel.Font = null;
            this.OpenFolder_ScheduleBackupLinkLabel.Name = "OpenFolder_ScheduleBackupLinkLabel";
            this.OpenFolder_ScheduleBackupLinkLabel.TabStop = true;
            this.OpenFolder_ScheduleBackupLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenFolder_ScheduleBackupLinkLabel_LinkClicked);
            // 
            // OpenFolder_OnCCMCloseLinkLabel
            // 
            this.OpenFolder_OnCCMCloseLinkLabel.AccessibleDescription = null;
            this.OpenFolder_OnCCMCloseLinkLabel.AccessibleName = null;
            resources.ApplyResources(this.OpenFolder_OnCCMCloseLinkLabel, "OpenFolder_OnCCMCloseLinkLabel");
            this.OpenFolder_OnCCMCloseLinkLabel.Font = null;
            this.OpenFolder_OnCCMCloseLinkLabel.Name = "OpenFolder_OnCCMCloseLinkLabel";
            this.OpenFolder_OnCCMCloseLinkLabel.TabStop = true;
            this.OpenFolder_OnCCMCloseLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenFolder_OnCCMCloseLinkLabel_LinkClicked);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // KeepLastBackupFiles_OnCloseCCMTextBox
            // 
            this.KeepLastBackupFiles_OnCloseCCMTextBox.AccessibleDescription = null;
            this.KeepLastBackupFiles_OnCloseCCMTextBox.AccessibleName = null;
            resources.ApplyResources(this.KeepLastBackupFiles_OnCloseCCMTextBox, "KeepLastBackupFiles_OnCloseCCMTextBox");
            this.KeepLastBackupFiles_OnCloseCCMTextBox.BackgroundImage = null;
            this.KeepLastBackupFiles_OnCloseCCMTextBox.Name = "KeepLastBackupFiles_OnCloseCCMTextBox";
            this.KeepLastBackupFiles_OnCloseCCMTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.KeepLastBackupFiles_OnCloseCCMTextBox.KeyPress += new KeyPressEventHandler(this.KeepLastBackupFiles_KeyPress);
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // AutoBackupBrowserButton
            // 
            this.AutoBackupBrowserButton.AccessibleDescription = null;
            this.AutoBackupBrowserButton.AccessibleName = null;
            resources.ApplyResources(this.AutoBackupBrowserButton, "AutoBackupBrowserButton");
            this.AutoBackupBrowserButton.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.AutoBackupBrowserButton.BackgroundImage = null;
            this.AutoBackupBrowserButton.DialogResult = DialogResult.None;
            this.AutoBackupBrowserButton.Font = null;
            this.AutoBackupBrowserButton.Name = "AutoBackupBrowserButton";
            this.AutoBackupBrowserButton.Scheme = CCMButton.Schemes.Blue;
            this.AutoBackupBrowserButton.Click += new EventHandler(this.AutoBackupBrowserButton_Click);
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // AutoBackupPathOnCloseCCMTextBox
            // 
            this.AutoBackupPathOnCloseCCMTextBox.AccessibleDescription = null;
            this.AutoBackupPathOnCloseCCMTextBox.AccessibleName = null;
            resources.ApplyResources(this.AutoBackupPathOnCloseCCMTextBox, "AutoBackupPathOnCloseCCMTextBox");
            this.AutoBackupPathOnCloseCCMTextBox.BackgroundImage = null;
            this.AutoBackupPathOnCloseCCMTextBox.Name = "AutoBackupPathOnCloseCCMTextBox";
            this.AutoBackupPathOnCloseCCMTextBox.ReadOnly = true;
            this.AutoBackupPathOnCloseCCMTextBox.TabStop = false;
            this.AutoBackupPathOnCloseCCMTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            // 
            // CheckBoxForBackupOnCloseCCM
            // 
            this.CheckBoxForBackupOnCloseCCM.AccessibleDescription = null;
            this.CheckBoxForBackupOnCloseCCM.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxForBackupOnCloseCCM, "CheckBoxForBackupOnCloseCCM");
            this.CheckBoxForBackupOnCloseCCM.BackgroundImage = null;
            this.CheckBoxForBackupOnCloseCCM.Font = null;
            this.CheckBoxForBackupOnCloseCCM.Name = "CheckBoxForBackupOnCloseCCM";
            this.CheckBoxForBackupOnCloseCCM.UseVisualStyleBackColor = true;
            this.CheckBoxForBackupOnCloseCCM.CheckedChanged += new EventHandler(this.CheckBoxForBackupOnCloseCCM_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // KeepLastBackupFiles_ScheduleBackupTextBox
            // 
            this.KeepLastBackupFiles_ScheduleBackupTextBox.AccessibleDescription = null;
            this.KeepLastBackupFiles_ScheduleBackupTextBox.AccessibleName = null;
            resources.ApplyResources(this.KeepLastBackupFiles_ScheduleBackupTextBox, "KeepLastBackupFiles_ScheduleBackupTextBox");
            this.KeepLastBackupFiles_ScheduleBackupTextBox.BackgroundImage = null;
            this.KeepLastBackupFiles_ScheduleBackupTextBox.Name = "KeepLastBackupFiles_ScheduleBackupTextBox";
            this.KeepLastBackupFiles_ScheduleBackupTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.KeepLastBackupFiles_ScheduleBackupTextBox.KeyPress += new KeyPressEventHandler(this.KeepLastBackupFiles_KeyPress);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // TimePicker
            // 
            this.TimePicker.AccessibleDescription = null;
            this.TimePicker.AccessibleName = null;
            resources.ApplyResources(this.TimePicker, "TimePicker");
            this.TimePicker.BackgroundImage = null;
            this.TimePicker.CalendarFont = null;
            this.TimePicker.Font = null;
            this.TimePicker.Format = DateTimePickerFormat.Custom;
            this.TimePicker.Name = "TimePicker";
            this.TimePicker.ShowUpDown = true;
            this.TimePicker.ValueChanged += new EventHandler(this.TextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DayLabel
            // 
            this.DayLabel.AccessibleDescription = null;
            this.DayLabel.AccessibleName = null;
            resources.ApplyResources(this.DayLabel, "DayLabel");
            this.DayLabel.Name = "DayLabel";
            // 
            // BackupAfterDaysTextBox
            // 
            this.BackupAfterDaysTextBox.AccessibleDescription = null;
            this.BackupAfterDaysTextBox.AccessibleName = null;
            resources.ApplyResources(this.BackupAfterDaysTextBox, "BackupAfterDaysTextBox");
            this.BackupAfterDaysTextBox.BackgroundImage = null;
            this.BackupAfterDaysTextBox.Name = "BackupAfterDaysTextBox";
            this.BackupAfterDaysTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            this.BackupAfterDaysTextBox.KeyPress += new KeyPressEventHandler(this.BackupAfterDaysTextBox_KeyPress);
            // 
            // BackupAfterEveryLabel
            // 
            this.BackupAfterEveryLabel.AccessibleDescription = null;
            this.BackupAfterEveryLabel.AccessibleName = null;
            resources.ApplyResources(this.BackupAfterEveryLabel, "BackupAfterEveryLabel");
            this.BackupAfterEveryLabel.Name = "BackupAfterEveryLabel";
            // 
            // ScheduledBrowserButton
            // 
            this.ScheduledBrowserButton.AccessibleDescription = null;
            this.ScheduledBrowserButton.AccessibleName = null;
            resources.ApplyResources(this.ScheduledBrowserButton, "ScheduledBrowserButton");
            this.ScheduledBrowserButton.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.ScheduledBrowserButton.BackgroundImage = null;
            this.ScheduledBrowserButton.DialogResult = DialogResult.None;
            this.ScheduledBrowserButton.Font = null;
            this.ScheduledBrowserButton.Name = "ScheduledBrowserButton";
            this.ScheduledBrowserButton.Scheme = CCMButton.Schemes.Blue;
            this.ScheduledBrowserButton.Click += new EventHandler(this.ScheduledBrowserButton_Click);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ScheduledBackupPathTextBox
            // 
            this.ScheduledBackupPathTextBox.AccessibleDescription = null;
            this.ScheduledBackupPathTextBox.AccessibleName = null;
            resources.ApplyResources(this.ScheduledBackupPathTextBox, "ScheduledBackupPathTextBox");
            this.ScheduledBackupPathTextBox.BackgroundImage = null;
            this.ScheduledBackupPathTextBox.Name = "ScheduledBackupPathTextBox";
            this.ScheduledBackupPathTextBox.ReadOnly = true;
            this.ScheduledBackupPathTextBox.TabStop = false;
            this.ScheduledBackupPathTextBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            // 
            // CheckBoxForScheduledBackup
            // 
            this.CheckBoxForScheduledBackup.AccessibleDescription = null;
            this.CheckBoxForScheduledBackup.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxForScheduledBackup, "CheckBoxForScheduledBackup");
            this.CheckBoxForScheduledBackup.BackgroundImage = null;
            this.CheckBoxForScheduledBackup.Font = null;
            this.CheckBoxForScheduledBackup.Name = "CheckBoxForScheduledBackup";
            this.CheckBoxForScheduledBackup.UseVisualStyleBackColor = true;
            this.CheckBoxForScheduledBackup.CheckedChanged += new EventHandler(this.CheckBoxForScheduledBackup_CheckedChanged);
            // 
            // SaveScheduleButton
            // 
            this.SaveScheduleButton.AccessibleDescription = null;
            this.SaveScheduleButton.AccessibleName = null;
            resources.ApplyResources(this.SaveScheduleButton, "SaveScheduleButton");
            this.SaveScheduleButton.BackColor = Color.FromArgb(0, 225, 225, 225);
            this.SaveScheduleButton.BackgroundImage = null;
            this.SaveScheduleButton.DialogResult = DialogResult.None;
            this.SaveScheduleButton.Font = null;
            this.SaveScheduleButton.Name = "SaveScheduleButton";
            this.SaveScheduleButton.Scheme = CCMButton.Schemes.Blue;
            this.SaveScheduleButton.Click += new EventHandler(this.SaveScheduleButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackColor = Color.FromArgb(0, 225, 225, 225);
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.DialogResult = DialogResult.None;
            this.CancelButton.Font = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMButton.Schemes.Blue;
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // BackupFolderBrowser
            // 
            resources.ApplyResources(this.BackupFolderBrowser, "BackupFolderBrowser");
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = Color.FromArgb(192, 0, 0);
            this.label10.Name = "label10";
            // 
            // labelSafetyBackup
            // 
            this.labelSafetyBackup.AccessibleDescription = null;
            this.labelSafetyBackup.AccessibleName = null;
            resources.ApplyResources(this.labelSafetyBackup, "labelSafetyBackup");
            this.labelSafetyBackup.ForeColor = Color.FromArgb(0, 84, 227);
            this.labelSafetyBackup.Name = "labelSafetyBackup";
            // 
            // ScheduleBackup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.labelSafetyBackup);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FT_ScheduleBackupText);
            this.Controls.Add(this.AllFieldsMandatoryLabel);
            this.Controls.Add(this.SaveScheduleButton);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "ScheduleBackup";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.ScheduleBackup_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
