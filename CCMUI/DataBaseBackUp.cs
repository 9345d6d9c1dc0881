/*
 * Lets the user choose a folder and a file name, then writes a zip backup made from a copy of the
 * database at srcPath plus the program's temp and photo folders. The constructor picks the temp
 * folder and caption from the cached "PID" value ("5" or "10"). Load restores the last chosen
 * folder from the static backupPath and proposes a time-stamped name. Start validates the input,
 * asks before overwriting, copies the database into a temp folder and starts an asynchronous zip.
 * ZipCompleted then records the backup date and path as settings and closes the form. While the
 * zip runs the form shows a wait cursor, and FormClosing refuses to close in that state.
 */
using System;
using System.Runtime.InteropServices;
using System.Management;
using System.Windows.Forms;
using GaldaRio;
using CCMBusiness.DatabaseBackup;
using System.IO ;
using CCMEntities ;
using CCMUI.Controls;
using CCMUI.UILibrary;
using CCMBusiness;
using System.Reflection;
using GaldaRio.DataType;
using System.Collections;


namespace CCMUI
{
  /// <summary>
  /// This is the UI for backup
  /// </summary>
  public partial class DataBaseBackUp : CCMDialog
  {
    #region DataMembers

    /// <summary>
    /// `new` hides an inherited member of the same name. Names the folder that DeleteTempDatabases
    /// removes and that the zip includes along with TEMPDATA1FOLDER and PHOTOFOLDER.
    /// </summary>
    public new const string TEMPDATAFOLDER = "TempData";
    public const string TEMPDATA1FOLDER_CCM = "TempData1";
    public const string PHOTOFOLDER = "Customer Photos";
    /// <summary>
    /// Prefixes of the proposed file name; GetFileName uses the _Mini one when PID is "5".
    /// </summary>
    public const string ZIPFILENAME_Manual = "iCMServerManualBackup";
    public const string ZIPFILENAME_Manual_Mini = "C2RServerManualBackup";

    /// <summary>
    /// The constructor copies one of these into TEMPDATA1FOLDER, depending on PID.
    /// </summary>
    const string C2RTEMPFOLDER = "C2RServerBackup";
    const string CCMTEMPFOLDER = "TempData1";

    /// <summary>
    /// Root under which the temp folders are created and from which the zip collects its files.
    /// </summary>
    private string currentDirectoryName = Application.StartupPath;
    private string backupFilePath = string.Empty;
    /// <summary>
    /// Static, so a folder chosen in one instance is shown by the next instance opened in the same
    /// process; Load restores it.
    /// </summary>
    private static string backupPath = string.Empty;
    private string captionstring = string.Empty;

    public static string srcPath { get { return CCMConstant.srcDataBasePath; } }
    public static string dstPath = string.Empty;

    /// <summary>
    /// Static, so the lock is shared by every instance of the dialog in the process.
    /// </summary>
    private static Object syncLock = new Object();
    const string notValidString = "\\ / : * ? < > | \"";

    /// <summary>
    /// Set by the constructor from PID; it stays null for any other PID.
    /// </summary>
    public string TEMPDATA1FOLDER;
    /// <summary>
    /// Set by the TextChanged handlers of both text boxes and cleared by Load and CloseForm; when
    /// true, FormClosing asks before closing.
    /// </summary>
    private bool isTextChanged; 
    #endregion
    
    /// <summary>
    /// Constructor
    /// </summary>
    public DataBaseBackUp()
    {
      InitializeComponent();
      // Only the values "5" and "10" are handled; only the "5" branch also replaces the form's
      // title, while both set captionstring for message boxes.
      if (Cache.GetFromCache("PID").ToString() == "5")
      {
        TEMPDATA1FOLDER = C2RTEMPFOLDER;
        captionstring = ApplicationSettings.GetResourceString("BackupTitleC2R");
        this.Text = captionstring;
      }
      else if (Cache.GetFromCache("PID").ToString() == "10")
      {
        TEMPDATA1FOLDER = CCMTEMPFOLDER;
        captionstring = ApplicationSettings.GetResourceString("BackupTitleCCM");
      }
    }

    /// <summary>
    /// Load the db information like backup path and backup file name
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DataBaseBackUp_Load(object sender, EventArgs e)
    {
      // Start stays disabled until a folder is known, either from an earlier instance or from
      // BrowserButton_Click.
      BackupPathTextBox.Text = backupPath;

      if (string.IsNullOrEmpty(BackupPathTextBox.Text.Trim()))
      {
        StartBackupButton.Enabled = false;
      }
      BackupFileNameTextbox.Text = GetFileName();
      AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
      // Cleared last because the text assignments above have already fired TextBox_TextChanged.
      isTextChanged = false; 
    }

    /// <summary>
    /// Start the backup
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void StartBackupButton_Click(object sender, EventArgs e)
    {
      try
      {
        if (!ValidateFileName())
        {
          return;
        }
      
        // Example: folder "D:\Backups\" and name "MyBackup" give "D:\Backups\MyBackup.zip".
        backupFilePath = System.IO.Path.Combine(BackupPathTextBox.Text, BackupFileNameTextbox.Text);
        backupFilePath = backupFilePath + ".zip";

        // Passing false shows the progress image, sets the wait cursor and disables Start and
        // Cancel until showHideWaitImage is called with true.
        showHideWaitImage(WaitPictureBox, false);
        var fastZipCompress = new FastZipUtils();

        // Subscribed before the zip starts so its completion reaches ZipCompleted.
        fastZipCompress.ZipCompleted += new FastZipUtils.CompletedDelegate(ZipCompleted);

        if (fastZipCompress.BackupFileExists(backupFilePath))
        {
          DialogResult dlgResult = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("BackupFolderExist"), captionstring, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
          if (dlgResult == DialogResult.No)
          {
            // Declining the overwrite restores the controls that were disabled above.
            showHideWaitImage(this, true);
            return; 
          }          
        }

        ProcessBackup(fastZipCompress, backupFilePath);
      }
      catch (Exception exception)
      {
        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exception.Message);
      }
    }

    /// <summary>
    /// Cancel the backup
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CancelCancelButton_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// On form closiong, cancel the databasebackup
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DataBaseBackUp_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The wait cursor marks a running backup, so closing is refused until ZipCompleted or an
      // error restores the cursor.
      if (this.Cursor == Cursors.WaitCursor)
      {
        e.Cancel = true;
        return;
      }

      if (isTextChanged == true)
      {        
        DialogResult dlgResult = System.Windows.Forms.DialogResult.None;

        
        // For any other PID no prompt is shown and dlgResult stays None, so the close is
        // cancelled.
        if (Cache.GetFromCache("PID").ToString() == "10")
        {

          dlgResult = CommonClass.ShowMessage("CancelButtonClick", "BackupTitleCCM", MessageBoxButtons.YesNo);

        }
        else if (Cache.GetFromCache("PID").ToString() == "5")
        {

          dlgResult = CommonClass.ShowMessage("CancelButtonClick", "BackupTitleC2R", MessageBoxButtons.YesNo);

        }
         
       
        if (dlgResult == DialogResult.Yes)
        {
          // Temp folders are removed on every close that goes ahead.
          DeleteTempDatabases();
          e.Cancel = false;
        }
        else
        {
          e.Cancel = true;
        }
      }
      else
      {
        DeleteTempDatabases();
        e.Cancel = false;
      }

    }
    
    /// <summary>
    /// Directory selection for backup
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BrowserButton_Click(object sender, EventArgs e)
    {
      // Opens the folder dialog at the current folder.
      BackupFolderBrowser.SelectedPath = BackupPathTextBox.Text;

      DialogResult dlgResult = BackupFolderBrowser.ShowDialog();

      if (dlgResult == DialogResult.Cancel)
      {
        return;
      }

      // After a folder is picked, Enter triggers Start instead of Browse.
      StartBackupButton.Enabled = true;
      StartBackupButton.Focus();
      this.AcceptButton = StartBackupButton;
                
      string strTempBackupPath = BackupFolderBrowser.SelectedPath;

      if ((strTempBackupPath != null) && (strTempBackupPath.Length > 0))
      {
        // Example: "D:\Backups" becomes "D:\Backups\", while a drive root such as "D:\" already
        // ends in ":\" and is left as is.
        if (!strTempBackupPath.EndsWith(@":\"))
        {
          strTempBackupPath = strTempBackupPath + @"\";
        }
      }
      
      BackupPathTextBox.Text = strTempBackupPath;
      // Kept in the static field so the next instance opens with this folder. Setting the text
      // also fires TextChanged, which marks the form as changed.
      backupPath = strTempBackupPath;            
      BackupPathTextBox.Text = BackupPathTextBox.Text.Trim();

    }

    /// <summary>
    /// To press escape.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      base.OnKeyPress(e);
      // The designer sets KeyPreview, so the form sees Escape before its controls and routes it
      // through Close and FormClosing.
      if (e.KeyChar == (char)(Keys.Escape))
      {
        CancelCancelButton_Click(new Object(), new EventArgs());
      }

    }


    #region PrivateMethods    
    private void TextBox_TextChanged(object sender, EventArgs e)
    {
        this.isTextChanged = true;  
    }
    /// <summary>
    /// Check the filename validation for backup filename.
    /// </summary>
    /// <returns></returns>
    private bool ValidateFileName()
    {
        string strErrorMessage = string.Empty;
        Hashtable htCollection = new Hashtable();

        // Messages for the blank and invalid-character cases are passed to
        // UtilityClass.ValidateStringField with the name, the numbers 1 and 150, and a pattern
        // that matches any of \ / : * ? < > | ". A non-empty result is shown to the user.
        htCollection.Add(1, ApplicationSettings.GetResourceString("BackupFileBlank"));
        htCollection.Add(23, ApplicationSettings.GetResourceString("BackupValidFileName") + " \\ / : * ? < > | \"");

        strErrorMessage = UtilityClass.ValidateStringField(htCollection, this.BackupFileNameTextbox.Text, 1, 150, @"[\\/:*?<>|\""]", true);

        htCollection.Clear();

        if (!string.IsNullOrEmpty(strErrorMessage))
        {
            ShowMessageBox(strErrorMessage);
            this.BackupFileNameTextbox.Focus();
            return false;
        }
        else if (this.BackupPathTextBox.Text.Length > 150)
        {
            ShowMessageBox(ApplicationSettings.GetResourceString("BackupPathLength"));
            this.BackupPathTextBox.Focus();
            return false;
        }

      return true;
    }

    /// <summary>
    /// Gets the backup file name.
    /// </summary>
    /// <returns></returns>
    private string GetFileName()
    {
      DateTime InvokingTime = DateTime.Now;
      string InvokingDateString = InvokingTime.ToLongDateString();
      string InvokingSystemTime = InvokingTime.ToLongTimeString();
      // Removing commas, spaces and colons keeps the stamp usable in a file name; the exact text
      // follows the current culture, e.g. a long time "10:05:07 AM" becomes "100507AM".
      InvokingDateString = InvokingDateString.Replace(",", string.Empty);
      InvokingDateString = InvokingDateString.Replace(" ", string.Empty);
      InvokingSystemTime = InvokingSystemTime.Replace(":", string.Empty);
      InvokingSystemTime = InvokingSystemTime.Replace(" ", string.Empty);

      //using the zipfilename different mini and full version
      if (Cache.GetFromCache("PID").ToString() == "5")
      {
        // Result has the form prefix_date_time.
        return ZIPFILENAME_Manual_Mini + "_" + InvokingDateString + "_" + InvokingSystemTime;
      }
      else
      {
       return ZIPFILENAME_Manual + "_" + InvokingDateString + "_" + InvokingSystemTime;
      }    

    }


    /// <summary>
    /// Creates temp database.
    /// </summary>
    /// <returns></returns>
    private CProcessingStatus CreateTempDatabase(string xiTempDataFolder, string xiExtension)
    {
      string strTempDatabasePath = string.Empty;
      try
      {
        // Creates the startup-relative temp folder if needed; the copy is named "CCM" plus the
        // given extension.
        string strTempDataPath = System.IO.Path.Combine(currentDirectoryName, xiTempDataFolder);
        if (!Directory.Exists(strTempDataPath))
        {
          Directory.CreateDirectory(strTempDataPath);
        }
        strTempDatabasePath = System.IO.Path.Combine(strTempDataPath, "CCM" + xiExtension);
      }
      catch(Exception ex)
      {
        // If building the path fails, strTempDatabasePath stays empty and BackupDatabase is still
        // called; its returned status decides the outcome.
        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);  
      }
      return CCMBusiness.DatabaseBackup.DataBaseBackupBO.BackupDatabase(srcPath, strTempDatabasePath, true);       
    }

    /// <summary>
    /// Deletes the tempdata and tempdata1 folders
    /// </summary>
    private void DeleteTempDatabases()
    {
      try
      {
        // Each folder goes through DeleteFolder, which logs its own errors, so a failure on the
        // first folder does not stop the second.
        string strTempDataPath = System.IO.Path.Combine(currentDirectoryName, TEMPDATAFOLDER);
        DeleteFolder(strTempDataPath);
        string strTempData1Path = System.IO.Path.Combine(currentDirectoryName, TEMPDATA1FOLDER);
        DeleteFolder(strTempData1Path);
      }
      catch (Exception ex)
      {
        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message); 
      }
    }

    /// <summary>
    /// Deletethe folder
    /// </summary>
    /// <param name="xiFolderPath"></param>
    private void DeleteFolder(string xiFolderPath)
    {
      try
      {
        // Null, empty and missing paths are ignored; an existing folder is deleted with all its
        // contents.
        if ((xiFolderPath != null) && (xiFolderPath.Length > 0))
        {
          if (Directory.Exists(xiFolderPath))
          {
            Directory.Delete(xiFolderPath, true);
          }
        }
      }
      catch (Exception ex)
      {
        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);  
      }
    }


    /// <summary>
    /// Process the database backup
    /// </summary>
    /// <param name="xiFastZipObject"></param>
    /// <param name="xiBackupFile"></param>
    private void ProcessBackup(FastZipUtils xiFastZipObject, string xiBackupFile)
    {
      try
      {
        CProcessingStatus processingStatus;
        // The static lock stops two dialogs from copying into the same temp folder at the same
        // moment.
        lock (syncLock)
        {
          processingStatus = CreateTempDatabase(TEMPDATA1FOLDER, CCMBusiness.ConnectionStrings.c3mExtension);
          
          if (processingStatus.ProcessingStatus == CProcessingStatus.Status.Unsucessful)
          {
            string strMsg = string.Empty;
            if (processingStatus.Exception != null)
            {
              strMsg = processingStatus.Exception.Message;
            }
            // On a failed copy the user is told and the controls are restored, so no zip is
            // started.
            ShowMessageBox(ApplicationSettings.GetResourceString("BackupErrorDBCopy"));
            showHideWaitImage(this, true);
          }
          else
          {
            // Zips from the startup folder the files whose extension is jpg, mdb or c3m, passing
            // the three folder names joined by ";"; the result arrives later through ZipCompleted.
            xiFastZipObject.ZipFolderAsyn(xiBackupFile, currentDirectoryName, ".*\\.(jpg|mdb|c3m)$", TEMPDATA1FOLDER + ";" + TEMPDATAFOLDER + ";" + PHOTOFOLDER);
          }
        }
      }
      catch (Exception ex)
      {
        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
        // Any error restores the controls so the user can try again.
        ShowMessageBox(ApplicationSettings.GetResourceString("BackupUnknownError"));
        showHideWaitImage(this, true);
      }
    }

    /// <summary>
    /// Show and hide the progressbar
    /// </summary>
    /// <param name="xiControl"></param>
    /// <param name="xiVisibility"></param>
    private delegate void showHideWaitPicture(Control xiControl, bool xiVisibility);
    private void showHideWaitImage(Control xiControl, bool xiVisibility)
    {
      try
      {
        // The control is used only to test the thread; the call is marshalled to this form's UI
        // thread and, when run there, always acts on this form's controls.
        if (xiControl.InvokeRequired)
        {
          this.BeginInvoke(new showHideWaitPicture(showHideWaitImage), new object[] { xiControl, xiVisibility });
        }
        else
        {
            ControlVisibleEnable(xiVisibility);
        }
      }
      catch (Exception ex)
      {
        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
      }
    }

    /// <summary>
    /// To enable or disable controls in the form
    /// </summary>
    /// <param name="xiEnable"></param>
    private void ControlVisibleEnable(bool xiEnable)
    {
        // False shows the wait state and disables Start and Cancel; true reverses it. The wait
        // cursor also serves as the busy flag that FormClosing checks.
        this.Cursor = (xiEnable == true) ? Cursors.Default : Cursors.WaitCursor;
        this.WaitPictureBox.Visible = (xiEnable == true) ? false : true;
        this.StartBackupButton.Enabled = xiEnable;
        this.CancelCancelButton.Enabled = xiEnable;
    }

    /// <summary>
    /// Close the form
    /// </summary>
    private void CloseForm()
    {
      // ZipCompleted may run off the UI thread, so the close is posted to the form's thread.
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new MethodInvoker(CloseForm));
      }
      else
      {
        // Clearing the flag lets FormClosing skip the prompt and just delete the temp folders.
        this.isTextChanged = false;
        CancelCancelButton_Click(new Object(), new EventArgs());
      }
    }

    /// <summary>
    /// Show the blank error message
    /// </summary>
    /// <param name="xiMessage"></param>
    private delegate void MessageBoxDelegate(string xiMessage);
    private void ShowMessageBox(string xiMessage)
    {
      // captionstring stays empty when PID is neither "5" nor "10".
      ZalrodexConstants.ShowMessageBox(xiMessage, captionstring, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    
    /// <summary>
    /// Zip the completed function
    /// Sets the backup path and backup filename in database settings Table.
    /// </summary>
    /// <param name="xiProcessingObject"></param>
    private void ZipCompleted(CProcessingStatus xiProcessingObject)
    {
      try
      {
        if (xiProcessingObject.ProcessingStatus == CProcessingStatus.Status.Sucessful)
        {
          // Restoring the cursor first matters: both this and CloseForm post to the UI thread in
          // this order, so the cursor is back to normal before FormClosing checks it.
          showHideWaitImage(this, true);
          DeleteTempDatabases();
          // Invoke blocks this callback until the user dismisses the message.
          this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] { ApplicationSettings.GetResourceString("BackupCompletion") });
          ApplicationSettingEntity appSettings = new ApplicationSettingEntity();
          appSettings.SettingName = "LatestBackupDate";
          appSettings.SettingValue = StringUtils.ObjectToDate(DateTime.Now).ToString();

          // The path setting is written only if the date setting was saved; a failure on the path
          // is only logged. Both writes reuse the same entity object.
          CProcessingStatus result = ApplicationSettingBO.AddApplicationSettingsInDataBase(appSettings);

          if (result.ProcessingStatus == CProcessingStatus.Status.Sucessful)
          {
            appSettings.SettingName = "LatestBackupPath";
            appSettings.SettingValue = backupFilePath;

            CProcessingStatus backupResult = ApplicationSettingBO.AddApplicationSettingsInDataBase(appSettings);
            if (backupResult.ProcessingStatus == CProcessingStatus.Status.Unsucessful)
            {
              Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, "Latest backup path is not inserted in tApplicationSetting table.");

            }
          }
          CloseForm();
        }

        else
        {
          // An ArgumentNullException gets the blank-source message and any other exception the
          // generic one; a failure without an exception shows no message.
          if (xiProcessingObject.Exception != null)
          {
            if (xiProcessingObject.Exception is System.ArgumentNullException)
            {
              this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] { ApplicationSettings.GetResourceString("BackupSourceBlanck") });
            }
            else
            {
              this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] { ApplicationSettings.GetResourceString("BackupUnknownError") });
            }
          }
         
          FastZipUtils Ziputil = new FastZipUtils();

          // Removes the partly written zip before the controls are restored.
          Ziputil.DeleteBackupFile(backupFilePath);
          
          showHideWaitImage(this, true);
        }
      }
      catch (Exception ex)
      {
        Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
      }
    }
    #endregion
  }
}
