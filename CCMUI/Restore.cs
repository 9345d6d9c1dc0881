/*
 * Restores the program's data from a backup zip. The user picks a file or accepts the last backup
 * path and confirms against the file's creation time. The dialog then stops the server, releases
 * the database connection and extracts the archive asynchronously into a folder beside the
 * program. When extraction ends, ExtractingCompleted checks the extracted folders, copies or moves
 * the database and customer photo folders over the program's own, and deletes the extract folder.
 * The cached PID chooses the database folder name expected inside the archive, the caption and the
 * message texts, so SetFolderName has to run before any restore step. Three check boxes are ticked
 * as the server stop, the connection release and the restore finish, and on success the opener's
 * main page is closed and a splash screen starts the program again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Reflection;
using CCMUI.UILibrary;

namespace CCMUI
{
    public class Restore : CCMDialog
    {

        #region"Inner Class WRAP contstants"

        /// <summary>
        /// Destination folder under the startup folder that receives the restored database files.
        /// </summary>
        private const string DATAFOLDER = "Database";
        /// <summary>
        /// Archive folder used when the PID's folder is absent; a database taken from it is
        /// converted by MakeDatabaseCompatiableWithNewVersion after the move.
        /// </summary>
        private const string TEMPDATAFOLDER = "TempData";
        /// <summary>
        /// The database folder name expected inside the archive for PID "10".
        /// </summary>
        private const string TEMPDATAFOLDER1 = "TempData1";
        /// <summary>
        /// Name of the database folder looked for inside the extracted archive. Only SetFolderName
        /// assigns it, so it stays empty for a PID other than "5" or "10".
        /// </summary>
        public string TEMPDATA1FOLDER
        {
            get {
                return m_TEMPDATA1FOLDER;
            }  
            set {
                if (m_TEMPDATA1FOLDER != value)
                {
                    m_TEMPDATA1FOLDER = value;
                }
            }
        }
        private string m_TEMPDATA1FOLDER = string.Empty;
        /// <summary>
        /// The same name serves as the folder inside the archive and as the destination beside the
        /// program, which is why RestoreDirectory is called with a null source for it.
        /// </summary>
        private const string PHOTOFOLDER = "Customer Photos";

        /// <summary>
        /// The archive is extracted into this folder under the startup folder. The same name is
        /// listed when that folder is missing.
        /// </summary>
        private const string ZIPFILENAME = "CCMServerBackup";
        /// <summary>
        /// The database folder name expected inside the archive for PID "5".
        /// </summary>
        private const string C2RTEMPFOLDER = "C2RServerBackup";


        /// <summary>
        /// Compared case-insensitively against the chosen file's extension, so ".ZIP" passes as
        /// well.
        /// </summary>
        private const string ZIPEXTENSION = ".zip";
        /// <summary>
        /// Base name of the database file; the .mdb and c3m extensions from ConnectionStrings are
        /// appended to it.
        /// </summary>
        private const string DBNAME = "CCM";

        /// <summary>
        /// Jet SQL statement prefix that changes the password of the open database file.
        /// </summary>
        private const string ALTERDBPWD = "ALTER DATABASE PASSWORD";
        /// <summary>
        /// Jet 4.0 OLE DB provider prefix; the database file path follows it directly in the
        /// connection string.
        /// </summary>
        private const string DBPROVIDER = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";
        /// <summary>
        /// Appended after the file path when the connection string is built in
        /// MakeDatabaseCompatiableWithNewVersion.
        /// </summary>
        private const string DBMODE = "Mode=12";

        #endregion""

        #region"extractFolderPath"

        /// <summary>
        /// Where the archive is extracted. BrowserButton_Click and RestoreButton_Click set it;
        /// before either runs it is empty, and DeleteTempRestoreFolder then does nothing.
        /// </summary>
        private string extractFolderPath = string.Empty;

        #endregion

        /// <summary>
        /// The program folder. Both the extract folder and every restore destination are built
        /// under it.
        /// </summary>
        private string currentDirectoryName = Application.StartupPath;
        /// <summary>
        /// Caption of every message box; it stays empty unless the PID is "5" or "10".
        /// </summary>
        private string captionstring = string.Empty;
        

        #region Public Functions
        /// <summary>
        /// SetFolderName runs before anything reads TEMPDATA1FOLDER or captionstring.
        /// SetLabelHeaderColor runs after InitializeComponent, so its title is set after the
        /// designer's settings.
        /// </summary>
        public Restore()
        {
            InitializeComponent();
            SetFolderName();
            SetLabelHeaderColor();
        }

        /// <summary>
        /// PID "5" selects C2RServerBackup and the C2R caption. PID "10" selects TempData1 and the
        /// CCM caption. For any other PID, both keep their empty defaults.
        /// </summary>
        private void SetFolderName()
        {
            // The cached PID is read with ToString, so the cache must hold a "PID" entry before
            // this dialog is created.
            if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
            {
                TEMPDATA1FOLDER = C2RTEMPFOLDER;
                captionstring = ApplicationSettings.GetResourceString("RestoreTitleC2R");
            }
            else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
            {
                TEMPDATA1FOLDER = TEMPDATAFOLDER1;
                captionstring = ApplicationSettings.GetResourceString("RestoreTitleCCM");
            }
        }
       

        /// <summary>
        /// Prefills the last backup path. Restore is enabled only when that setting is non-empty,
        /// and a failed lookup is only logged.
        /// </summary>
        private void Restore_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the path saved under LatestBackupPath, so the last backup can be restored
                // without browsing.
                string LatestBackupPath = CCMBusiness.ApplicationSettingBO.GetApplicationSettingsValue
                    (
                        "LatestBackupPath"
                    );
                RestorePathTextBox.Text = LatestBackupPath;
                if (LatestBackupPath.Length != 0)
                {
                    RestoreButton.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                MethodBase.GetCurrentMethod().Name,
                                                ex.Message);
            }
        }

        private void RestoreButton_Click(object sender, EventArgs e)
        {
            try
            {
                //1. Check whether the file exists.
                FileInfo LocalFileInfo = new FileInfo(RestorePathTextBox.Text);
                //for Indian Culture date time issue
                string LocalBackupdate=string.Empty;
                // Both sides are lowered, so the culture name matches in any case. For this
                // culture the pattern is applied with invariant format info, so its date and time
                // separators are written literally instead of from the current culture.
                if (GaldaRio.ZalrodexConstants.Language.ToLower() == "en-IN".ToLower())
                {
                    LocalBackupdate = ((DateTime)LocalFileInfo.CreationTime).ToString(string.Format("{0} {1}", GaldaRio.ZalrodexConstants.ShortDateFormat, GaldaRio.ZalrodexConstants.ShortTimeFormat), DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    // Other cultures format the creation time with the current culture's format
                    // info, using the same short date and time patterns.
                    LocalBackupdate = LocalFileInfo.CreationTime.ToString(string.Format("{0} {1}", GaldaRio.ZalrodexConstants.ShortDateFormat, GaldaRio.ZalrodexConstants.ShortTimeFormat));
                }

                // Only a file that exists and ends in ".zip" (any case) reaches the confirmation
                // prompt. The prompt shows the file's creation time.
                if ((!LocalFileInfo.Exists))
                {
                    ShowMessageBox(ApplicationSettings.GetResourceString("RestoreFileNotFound"));
                    return;
                }

                //2. Check it is zip file.
                if (string.Compare(ZIPEXTENSION, LocalFileInfo.Extension, true) != 0)
                {
                    // For a PID other than "5" or "10", GetMessageText returns an empty string, so
                    // the box shows no text.
                    string LocalMessageText = GetMessageText("RestoreValidBackupFileCCM",
                        "RestoreValidBackupFileC2R");
                    ShowMessageBox(LocalMessageText);
                    return;
                }
                LocalFileInfo = null;
                // Answering No returns before the server or the database connection has been
                // touched.
                DialogResult LocalResult = GaldaRio.ZalrodexConstants.ShowMessageBox(
                    (ApplicationSettings.GetResourceString("RestoreBackupFilecreation1") + " "
                    + LocalBackupdate + ApplicationSettings.GetResourceString("RestoreBackupFilecreation2")),
                    captionstring,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information);
                if (LocalResult == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // This runs on the UI thread, so the three buttons, Cancel included, are disabled
                // at once and stay so until HideWaitImage runs.
                ShowWaitImage();
                

                //3. Stop Server
               
                CCMBusiness.Server server = new CCMBusiness.Server();
                // The server is stopped and its UDP socket closed before the database connection
                // is released.
                server.StopServer(true);
                //added to close UDPSocket
                server.CloseUDPSocket(); 
                // Ticks the first progress box. The second is ticked after the connection is
                // released, and the third by DoUIChanges.
                StopServerBox.Checked = true;

                //4. Close database connection
                try
                {
                    // If releasing fails, the restore stops here and the wait image is hidden
                    // again.
                    new GaldaRio.Data.COleDbHelper().ReleaseConnection();
                    CloseConnectionBox.Checked = true;
                }
                catch
                {
                    string localMessageText = GetMessageText("RestoreIncorrectFileCCM",
                        "RestoreIncorrectFileC2R");
                    this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] { localMessageText });
                    HideWaitImage();
                    return;
                }

                //5. Extract the backup archive.

                this.extractFolderPath = Path.Combine(currentDirectoryName, ZIPFILENAME);
                // The extractor reports its end through ExtractingCompleted with a
                // CProcessingStatus. The handler is attached before extraction starts.
                FastZipUtils o_fastZip = new FastZipUtils();
                o_fastZip.ExtractingCompleted += new FastZipUtils.CompletedDelegate(ExtractingCompleted);
                // The handler returns once extraction starts. The result is handled in
                // ExtractingCompleted, so the outer catch only covers failures while starting.
                o_fastZip.ExtractZipFolderAsyn(RestorePathTextBox.Text, extractFolderPath);

            }
            catch 
            {

                // Any exception thrown before extraction starts ends here with the corrupt-file
                // message. This covers the file checks, the server stop and starting the
                // extractor.
                ShowMessageBox(ApplicationSettings.GetResourceString("RestoreCorruptFile"));
                return;
            }
        }

        /// <summary>
        /// Cancelling the file dialog leaves the previous path and button state unchanged. After a
        /// choice, Enter triggers Restore instead of Browse.
        /// </summary>
        private void BrowserButton_Click(object sender, EventArgs e)
        {
            DialogResult res = OpenFileDialogBox.ShowDialog();
            if (res == DialogResult.Cancel)
            {
                return;
            }
            RestoreButton.Enabled = true;
            RestoreButton.Focus();
            this.AcceptButton = RestoreButton;
            RestorePathTextBox.Text = OpenFileDialogBox.FileName;
            // The trimmed path is the one RestoreButton_Click reads back from the box.
            RestorePathTextBox.Text = RestorePathTextBox.Text.Trim();
            // This is the same folder RestoreButton_Click extracts into, so
            // DeleteTempRestoreFolder can remove it even if no restore was started.
            this.extractFolderPath = Path.Combine(currentDirectoryName, ZIPFILENAME);
        }

        /// <summary>
        /// cancelEvent lets the caller tell a cancel apart from a finished restore through
        /// CancelEvent.
        /// </summary>
        private void CancelCancelButton_Click(object sender, EventArgs e)
        {
            this.cancelEvent = true;
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape cancels from any control on the dialog.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base handler runs first, so KeyPress subscribers still see the key.
            base.OnKeyPress(e);
            if (e.KeyChar == (char)Keys.Escape)
            {
                CancelCancelButton_Click(new object(), new EventArgs());
            }
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// This is raised when extraction ends, so every message box goes through Invoke and every
        /// UI change goes through the BeginInvoke-aware helpers. A failed folder check removes the
        /// extract folder. The restart happens only when RestoreFiles reports Success.
        /// </summary>
        private void ExtractingCompleted(GaldaRio.CProcessingStatus xiProcessingObject)
        {
            try
            {
                // A failed extraction skips all folder checks and shows the corrupt-file message,
                // whether or not an exception is attached.
                if (xiProcessingObject.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                {
                    if (!this.CheckSourceFolders(this.extractFolderPath))
                    {
                        DeleteTempRestoreFolder();
                        HideWaitImage();
                        return;
                    }
                    // This runs only when the folder check passed or the user chose to continue
                    // past missing folders.
                    bool isValidDatabase = this.IsValidDBBackup(extractFolderPath);
                    if (isValidDatabase)
                    {
                        // The extraction status is replaced by the restore status, so the check
                        // below reports on the file copy, not the extraction.
                        xiProcessingObject = this.RestoreFiles(this.extractFolderPath);
                    }
                    else
                    {
                        string localMessageText = GetMessageText("RestoreIncorrectFileCCM",
                        "RestoreIncorrectFileC2R");
                        // A backup without the expected database folder is rejected before any
                        // file is copied over the program's folders.
                        this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] { localMessageText });
                        HideWaitImage();
                        return;
                    }

                    if (xiProcessingObject.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
                    {
                        DoUIChanges();
                    }
                    else
                    {
                        // A failed restore with no exception attached shows no message. An
                        // ArgumentNullException gets the blank-source message, and any other
                        // exception gets the corrupt-file message.
                        if (xiProcessingObject.Exception != null)
                        {
                            if (xiProcessingObject.Exception is ArgumentNullException)
                            {
                                this.Invoke(new MessageBoxDelegate(ShowMessageBox)
                                            , new object[] {
                                    CCMUI.UILibrary.ApplicationSettings.GetResourceString("BackupSourceBlanck")});
                            }
                            else
                            {
                                this.Invoke(new MessageBoxDelegate(ShowMessageBox)
                                            , new object[] {
                                    CCMUI.UILibrary.ApplicationSettings.GetResourceString("RestoreCorruptFile")});
                            }
                        }
                    }
                }
                else
                {
                    string localExceptionMessage = string.Empty;
                    if (xiProcessingObject.Exception != null)
                    {
                        localExceptionMessage = xiProcessingObject.Exception.Message;
                    }
                    this.Invoke(new MessageBoxDelegate(ShowMessageBox)
                                            , new object[] {
                                    CCMUI.UILibrary.ApplicationSettings.GetResourceString("RestoreCorruptFile")});
                }
                // This runs after a successful restore as well as after a failed one.
                HideWaitImage();
            }
            catch(Exception ex)
            {
                // Errors raised while handling the result are only logged; no message is shown.
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                MethodBase.GetCurrentMethod().Name,
                                                ex.Message);
            }
        }

        /// <summary>
        /// The archive counts as a database backup only if it holds the folder named by
        /// TEMPDATA1FOLDER. When PID is neither "5" nor "10" that name stays empty, Path.Combine
        /// returns the extract folder itself, and the check passes whenever extraction produced
        /// that folder.
        /// </summary>
        private bool IsValidDBBackup(string xiSourceFolderPath)
        {
            // This stays false if the path check throws; the exception is only logged.
            bool returnvalue = false;
            try 
            {
                string LocalTempDbFolder = Path.Combine(xiSourceFolderPath, TEMPDATA1FOLDER);
                if (Directory.Exists(LocalTempDbFolder))
                {
                    returnvalue = true;
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                MethodBase.GetCurrentMethod().Name,
                                                ex.Message);
            }

            return returnvalue;
        }

        /// <summary>
        /// The database comes from TEMPDATA1FOLDER when present. Otherwise TempData is used and the
        /// restored file is then converted. Photos are restored in both cases. The extract folder
        /// is deleted in finally, so it is gone whether or not an error occurred, and any error is
        /// returned as an Error status instead of being thrown.
        /// </summary>
        private GaldaRio.CProcessingStatus RestoreFiles(string xiSourceFolderPath)
        {
            // It starts as Success, and only a thrown exception turns it into Error. With neither
            // database folder present in the archive, it still reports Success with at most the
            // photos restored.
            GaldaRio.CProcessingStatus LocalProcessingObject =
                new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.Success);

            
            try
            {
                string LocalTempDbFolder = Path.Combine(xiSourceFolderPath, TEMPDATA1FOLDER);
                // For PID "10" the archive's TempData1 folder is looked for. With an empty
                // TEMPDATA1FOLDER the combined path is the extract folder itself, which exists, so
                // the else branch restores from the archive's Database folder.
                if (!Directory.Exists(LocalTempDbFolder))
                {
                    string localTmpData = Path.Combine(xiSourceFolderPath, TEMPDATAFOLDER);
                    if (Directory.Exists(localTmpData))
                    {
                        this.RestoreDirectory(xiSourceFolderPath, TEMPDATAFOLDER, DATAFOLDER);
                        // This must run after TempData has been moved into Database, because it
                        // works on the files in the application's Database folder.
                        this.MakeDatabaseCompatiableWithNewVersion();
                    }
                }
                else
                {
                    this.RestoreDirectory(xiSourceFolderPath, TEMPDATA1FOLDER, DATAFOLDER);
                }

                // A null source name makes RestoreDirectory take Customer Photos from the archive
                // into Customer Photos beside the program.
                this.RestoreDirectory(xiSourceFolderPath, null, PHOTOFOLDER);
            }
            catch(Exception ex)
            {
                LocalProcessingObject.Exception = ex;
                LocalProcessingObject.ProcessingStatus = GaldaRio.CProcessingStatus.Status.Error;
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                MethodBase.GetCurrentMethod().Name,
                                                ex.Message);
            }
            finally
            {
                DeleteTempRestoreFolder();
            }

            return LocalProcessingObject;
        }

        // copy all the files & Replaces any files with the same name
        private void RestoreDirectory(string xiBaseDirectoryPath, string xiSourceDirectoryName, string xiDestinationDirectoryName)
        {
            // A null or empty source name means the folder has the same name as the destination,
            // as with Customer Photos.
            if ((xiSourceDirectoryName == null) || (xiSourceDirectoryName.Length == 0))
            {
                xiSourceDirectoryName = xiDestinationDirectoryName;
            }

            // For example, with the extract folder as base, source TempData1 and destination
            // Database, files go from <startup>\CCMServerBackup\TempData1 to <startup>\Database.
            string localSourceFolder = Path.Combine(xiBaseDirectoryPath, xiSourceDirectoryName);
            string localDestinationFolder = Path.Combine(currentDirectoryName, xiDestinationDirectoryName);

            // A missing source folder is skipped without error.
            if (!Directory.Exists(localSourceFolder))
            {
                return;
            }
            try
            {
                // When the destination exists, its other files are kept and only same-named files
                // are replaced.
                if (Directory.Exists(localDestinationFolder))
                {
                    //copy all the files & Replaces any files with the same name
                    DirectoryInfo LocalFiles = new DirectoryInfo(localSourceFolder);
                   
                    // Only top-level files are handled here. Subfolders of the source are left
                    // behind and deleted with the extract folder.
                    foreach (FileInfo LocalFile in LocalFiles.GetFiles())
                    {
                        string LocalPath = Path.Combine(localDestinationFolder, LocalFile.Name);

                        if (File.Exists(LocalPath))
                        {
                            // Resetting the attributes lets an overwrite succeed on a read-only
                            // file.
                            File.SetAttributes(LocalPath, FileAttributes.Normal);
                            // The source file stays in place and is removed later with the extract
                            // folder.
                            File.Copy(LocalFile.FullName,
                                        LocalPath,
                                        true);
                        }
                        else
                        {
                            File.Move(LocalFile.FullName, LocalPath);
                        }
                    }
                }

                else
                {
                    //Move the whole folder under the destination name
                    Directory.Move(localSourceFolder, localDestinationFolder);
                }
            }
            catch
            {
                // The exception is rethrown unchanged, so RestoreFiles turns it into an Error
                // status.
                throw;
            }
        }

        /// <summary>
        /// Lists every missing folder, numbered only for the ones missing. For example, with the
        /// data and photo folders absent the message ends "1 - Database" then "2 - Customer
        /// Photos". The data entry is reported under the name "Database" although the folder
        /// checked is TEMPDATA1FOLDER. Answering Yes continues the restore despite the missing
        /// folders.
        /// </summary>
        private bool CheckSourceFolders(string xiBaseDirectoryPath)
        {
            bool success = true;
            try
            {
                string errorMessage = ApplicationSettings.GetResourceString("RestoreInvalidFolder");
                int i = 1;
                // If the extract folder itself is missing, the two folders under it are missing
                // too. All three entries then appear: 1 - CCMServerBackup, 2 - Database, 3 -
                // Customer Photos.
                if (!Directory.Exists(xiBaseDirectoryPath))
                {
                    errorMessage += string.Format("\n\n     {0} - {1}" , (i++).ToString(), ZIPFILENAME);
                    success = false;
                }

                if (!Directory.Exists(Path.Combine(xiBaseDirectoryPath, TEMPDATA1FOLDER)))
                {
                    errorMessage += string.Format("\n\n     {0} - {1}", (i++).ToString(), DATAFOLDER);
                    success = false;
                }

                if (!Directory.Exists(Path.Combine(xiBaseDirectoryPath, PHOTOFOLDER)))
                {
                    errorMessage += string.Format("\n\n     {0} - {1}", (i++).ToString(), PHOTOFOLDER);
                    success = false;
                }

                if (!success)
                {
                    errorMessage += string.Format("\n\n {0}", ApplicationSettings.GetResourceString("RestoreInvalidFolder1"));


                    // Invoke waits until the user answers, so success holds the reply before it is
                    // returned.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        
                        DialogResult result = GaldaRio.ZalrodexConstants.ShowMessageBox(errorMessage, captionstring, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        success = (result == DialogResult.Yes);
                       
                    }));
                }
            }
            catch
            {
                // Any exception counts as a failed check, so ExtractingCompleted deletes the
                // extract folder and stops.
                success = false;
            }

            return success;
        }
        /// <summary>
        /// Deletes the whole extract folder recursively. Failures are ignored, so cleanup never
        /// stops a restore or an error message.
        /// </summary>
        private void DeleteTempRestoreFolder()
        {
            try
            {
                if ((this.extractFolderPath != null) && (this.extractFolderPath.Length > 0))
                {
                    if (Directory.Exists(this.extractFolderPath))
                    {
                        Directory.Delete(this.extractFolderPath, true);
                    }
                }
            }
            catch
            {
            }
        }

        // this will clear the database password, so that we can copy it into the new database file
        private void MakeDatabaseCompatiableWithNewVersion()
        {
            try
            {
                // Without a Database folder there is nothing to convert, so the method returns
                // without error.
                string LocalDatabaseFolder = Path.Combine(this.currentDirectoryName, DATAFOLDER);
                if (!Directory.Exists(LocalDatabaseFolder))
                {
                    return;
                }

                // The file name is CCM followed by the .mdb extension constant. The converted file
                // keeps the same base name with the c3m extension.
                string LocalDatabaseFile = Path.Combine(LocalDatabaseFolder,
                    string.Format("{0}{1}", DBNAME, CCMBusiness.ConnectionStrings.mdbExtension));

                if (File.Exists(LocalDatabaseFile))
                {
                    // If opening the file or changing the password fails, the error is only logged
                    // and the file is still renamed below.
                    OleDbConnection connection = null;
                    try
                    {
                        // The connection string joins the provider prefix, the .mdb path and the
                        // mode setting, separated by semicolons.
                        connection = new OleDbConnection(
                            string.Format("{0}{1}; {2};", DBPROVIDER, LocalDatabaseFile, DBMODE));
                        connection.Open();
                        OleDbCommand command = connection.CreateCommand();
                        // Jet's ALTER DATABASE PASSWORD takes the new password first and the old
                        // one second. Empty brackets stand for no password.
                        command.CommandText = string.Format("{0} [{1}] []",
                             ALTERDBPWD, CCMBusiness.ConnectionStrings.Password);
                        command.ExecuteNonQuery();
                    }
                    catch(Exception ex)
                    {
                        GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                MethodBase.GetCurrentMethod().Name,
                                                ex.Message);
                    }
                    finally
                    {
                        // The connection is closed in finally whether or not the password change
                        // succeeded.
                        if ((connection != null) && (connection.State.ToString()!="Closed"))
                        {
                            connection.Close();
                            connection = null;
                        }
                    }
                }

                // The .mdb ends up under the c3m extension, either copied over an existing file or
                // moved. If the .mdb is missing, the Copy or Move throws and RestoreFiles reports
                // an Error status.
                string LocalBackupDatabase = Path.Combine(LocalDatabaseFolder,
                    string.Format("{0}{1}", DBNAME, CCMBusiness.ConnectionStrings.c3mExtension));
                if (File.Exists(LocalBackupDatabase))
                {
                    // File.Copy with overwrite fails on a read-only target, so the attributes are
                    // reset first.
                    File.SetAttributes(LocalBackupDatabase, FileAttributes.Normal);
                    File.Copy(LocalDatabaseFile, LocalBackupDatabase, true);
                    try
                    {
                        File.SetAttributes(LocalDatabaseFile, FileAttributes.Normal);
                        // If deleting the .mdb fails, it stays beside the c3m copy.
                        File.Delete(LocalDatabaseFile);
                    }
                    catch
                    {
                        //not important
                    }
                }
                else
                {
                    File.Move(LocalDatabaseFile, LocalBackupDatabase);
                }

            }
            catch
            {
                // Rethrown so RestoreFiles records the failure as an Error status.
                throw;
            }
        }

        /// <summary>
        /// For PID "5" the window title becomes the C2R restore title; any other PID keeps the
        /// title from the form's resources.
        /// </summary>
        private void SetLabelHeaderColor()
        {
            if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
            {
                this.Text = ApplicationSettings.GetResourceString("RestoreTitleC2R");
            }
        }

        /// <summary>
        /// Picks the CCM key for PID "10" and the C2R key for PID "5". Any other PID returns an
        /// empty string.
        /// </summary>
        private string GetMessageText(string xiiCMMessageKey,string xiC2RMessageKey)
        {
            string localMessageText = string.Empty;
            if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
            {
                localMessageText = ApplicationSettings.GetResourceString(xiiCMMessageKey);
            }
            else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
            {
                localMessageText = ApplicationSettings.GetResourceString(xiC2RMessageKey);
            }
            return localMessageText;
        }

        /// <summary>
        /// This checks the picture box and posts itself with BeginInvoke when called off the UI
        /// thread, so from a worker thread the change happens later. It also disables all three
        /// buttons until HideWaitImage runs.
        /// </summary>
        private void ShowWaitImage() 
        {
            try
            {
                if (this.WaitPictureBox.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(ShowWaitImage));
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.WaitPictureBox.Visible = true;
                    UILibrary.CommonClass.EnableDisableControls(new Control[] { BrowserButton, RestoreButton,
                       CancelCancelButton }, false);
                }
            }
            catch(Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                MethodBase.GetCurrentMethod().Name,
                                                ex.Message);
            }
        }

        /// <summary>
        /// Re-enables the buttons that ShowWaitImage disabled.
        /// </summary>
        private void HideWaitImage()
        {
            try
            {
                // The form's own InvokeRequired is checked here, while ShowWaitImage checks the
                // picture box's.
                if ((this.InvokeRequired))
                {
                    this.BeginInvoke(new MethodInvoker(HideWaitImage));
                }
                else
                {
                    // Restores the default cursor that ShowWaitImage replaced with the wait
                    // cursor.
                    this.Cursor = Cursors.Default;
                    this.WaitPictureBox.Visible = false;
                    UILibrary.CommonClass.EnableDisableControls(new Control[] { BrowserButton, RestoreButton,
                       CancelCancelButton }, true);

                }
            }
            catch(Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                MethodBase.GetCurrentMethod().Name,
                                                ex.Message);
            }
        }

        /// <summary>
        /// On success the owning main page is closed and a splash screen is shown modally. For PID
        /// "10" the splash is also flagged as a restore. Nothing is closed if the matching page
        /// reference was never set.
        /// </summary>
        private void DoUIChanges()
        {

            try
            {
                if (this.InvokeRequired)
                {
                    // Posted to the UI thread because it closes forms and shows the splash screen,
                    // which has to happen on the thread that owns them.
                    this.BeginInvoke(new MethodInvoker(DoUIChanges));
                }
                else
                {
                    // Ticks the last progress box before the success message appears.
                    this.RestoreBox.Checked = true;
                    this.WaitPictureBox.Visible = false;
                    this.Cursor = Cursors.Default;

                    if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
                    {
                        // DoUIChanges is already on the UI thread here, so Invoke runs the message
                        // box directly and returns after it closes.
                        this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] {
                                                            ApplicationSettings.GetResourceString("RestoreSuccessC2R")});

                        // Without a main page reference the success message is still shown, but
                        // this dialog stays open and no splash screen starts.
                        if (mainPageObject_Mini != null)
                        {
                            mainPageObject_Mini.RestoreApplication = true;
                            mainPageObject_Mini.Close();
                            mainPageObject_Mini.Dispose(); // Mono ignores Close while a modal form is active
                            Close(); // as Windows ends this dialog with its owner
                            // ShowDialog blocks here until the splash screen closes.
                            SplashScreen splashScreen = new SplashScreen();
                            splashScreen.ShowDialog();
                        }
                    }
                    else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
                    {
                        this.Invoke(new MessageBoxDelegate(ShowMessageBox), new object[] {
                                                            ApplicationSettings.GetResourceString("RestoreSuccessCCM")});
                        if (mainPageObject != null)
                        {
                            mainPageObject.RestoreApplication = true;
                            mainPageObject.Close();
                            mainPageObject.Dispose(); // Mono ignores Close while a modal form is active
                            Close(); // as Windows ends this dialog with its owner
                            SplashScreen splashScreen = new SplashScreen();
                            splashScreen.restore = true;
                            splashScreen.ShowDialog();
                        }
                    }
                
                }
            }
            catch(Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                MethodBase.GetCurrentMethod().Name,
                                                ex.Message);
            }
        }

        /// <summary>
        /// Lets ShowMessageBox be passed to Invoke from the extraction completion path.
        /// </summary>
        private delegate void MessageBoxDelegate(string xiMessage);

        /// <summary>
        /// Every message uses captionstring and a single OK button.
        /// </summary>
        private void ShowMessageBox(string xiMessage)
        {
            GaldaRio.ZalrodexConstants.ShowMessageBox(xiMessage, captionstring,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Public Property

        /// <summary>
        /// Read by the opener after the dialog closes; it is true after Cancel or Escape.
        /// </summary>
        public bool CancelEvent
        {
            get
            {
                return this.cancelEvent;
            }
        }

        /// <summary>
        /// Set by the opener. DoUIChanges closes this page for PID "5" and mainPageObject for PID
        /// "10".
        /// </summary>
        public MainPage_Mini mainPageObject_Mini;
        public MainPage mainPageObject;
        /// <summary>
        /// Backing value of CancelEvent; only CancelCancelButton_Click sets it in this class.
        /// </summary>
        public bool cancelEvent;

        #endregion

        #region Clean up any resources being used.
        
        /// <summary>
        /// InitializeComponent never assigns components, so only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Restore));
            this.StopServerBox = new System.Windows.Forms.CheckBox();
            this.StopServerLabel = new System.Windows.Forms.Label();
            this.CloseDatabaseConnectionLabel = new System.Windows.Forms.Label();
            this.CloseConnectionBox = new System.Windows.Forms.CheckBox();
            this.RestoreLabel = new System.Windows.Forms.Label();
            this.RestoreBox = new System.Windows.Forms.CheckBox();
            this.WaitPictureBox = new System.Windows.Forms.PictureBox();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.CancelCancelButton = new CCMUI.Controls.CCMButton();
            this.RestoreButton = new CCMUI.Controls.CCMButton();
            this.BrowserButton = new CCMUI.Controls.CCMButton();
            this.RestoreFolderLabel = new System.Windows.Forms.Label();
            this.RestorePathTextBox = new System.Windows.Forms.TextBox();
            this.OpenFileDialogBox = new System.Windows.Forms.OpenFileDialog();
            this.labelRestoreFile = new System.Windows.Forms.Label();
            this.labelRestoreData = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // StopServerBox
            // 
            this.StopServerBox.AccessibleDescription = null;
            this.StopServerBox.AccessibleName = null;
            resources.ApplyResources(this.StopServerBox, "StopServerBox");
            this.StopServerBox.BackgroundImage = null;
            this.StopServerBox.Name = "StopServerBox";
            this.StopServerBox.TabStop = false;
            this.StopServerBox.UseVisualStyleBackColor = true;
            // 
            // StopServerLabel
            // 
            this.StopServerLabel.AccessibleDescription = null;
            this.StopServerLabel.AccessibleName = null;
            resources.ApplyResources(this.StopServerLabel, "StopServerLabel");
            this.StopServerLabel.Name = "StopServerLabel";
            // 
            // CloseDatabaseConnectionLabel
            // 
            this.CloseDatabaseConnectionLabel.AccessibleDescription = null;
            this.CloseDatabaseConnectionLabel.AccessibleName = null;
            resources.ApplyResources(this.CloseDatabaseConnectionLabel, "CloseDatabaseConnectionLabel");
            this.CloseDatabaseConnectionLabel.Name = "CloseDatabaseConnectionLabel";
            // 
            // CloseConnectionBox
            // 
            this.CloseConnectionBox.AccessibleDescription = null;
            this.CloseConnectionBox.AccessibleName = null;
            resources.ApplyResources(this.CloseConnectionBox, "CloseConnectionBox");
            this.CloseConnectionBox.BackgroundImage = null;
            this.CloseConnectionBox.Name = "CloseConnectionBox";
            this.CloseConnectionBox.TabStop = false;
            this.CloseConnectionBox.UseVisualStyleBackColor = true;
            // 
            // RestoreLabel
            // 
            this.RestoreLabel.AccessibleDescription = null;
            this.RestoreLabel.AccessibleName = null;
            resources.ApplyResources(this.RestoreLabel, "RestoreLabel");
            this.RestoreLabel.Name = "RestoreLabel";
            // 
            // RestoreBox
            // 
            this.RestoreBox.AccessibleDescription = null;
            this.RestoreBox.AccessibleName = null;
            resources.ApplyResources(this.RestoreBox, "RestoreBox");
            this.RestoreBox.BackgroundImage = null;
            this.RestoreBox.Name = "RestoreBox";
            this.RestoreBox.TabStop = false;
            this.RestoreBox.UseVisualStyleBackColor = true;
            // 
            // WaitPictureBox
            // 
            this.WaitPictureBox.AccessibleDescription = null;
            this.WaitPictureBox.AccessibleName = null;
            resources.ApplyResources(this.WaitPictureBox, "WaitPictureBox");
            this.WaitPictureBox.BackgroundImage = null;
            this.WaitPictureBox.Font = null;
            this.WaitPictureBox.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("ProgressBar")));
            this.WaitPictureBox.ImageLocation = null;
            this.WaitPictureBox.Name = "WaitPictureBox";
            this.WaitPictureBox.TabStop = false;
            this.WaitPictureBox.UseWaitCursor = true;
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
            // CancelCancelButton
            // 
            this.CancelCancelButton.AccessibleDescription = null;
            this.CancelCancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelCancelButton, "CancelCancelButton");
            this.CancelCancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.CancelCancelButton.BackgroundImage = null;
            this.CancelCancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CancelCancelButton.Font = null;
            this.CancelCancelButton.Name = "CancelCancelButton";
            this.CancelCancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelCancelButton.Click += new System.EventHandler(this.CancelCancelButton_Click);
            // 
            // RestoreButton
            // 
            this.RestoreButton.AccessibleDescription = null;
            this.RestoreButton.AccessibleName = null;
            resources.ApplyResources(this.RestoreButton, "RestoreButton");
            this.RestoreButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.RestoreButton.BackgroundImage = null;
            this.RestoreButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RestoreButton.Font = null;
            this.RestoreButton.Name = "RestoreButton";
            this.RestoreButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.RestoreButton.Click += new System.EventHandler(this.RestoreButton_Click);
            // 
            // BrowserButton
            // 
            this.BrowserButton.AccessibleDescription = null;
            this.BrowserButton.AccessibleName = null;
            resources.ApplyResources(this.BrowserButton, "BrowserButton");
            this.BrowserButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.BrowserButton.BackgroundImage = null;
            this.BrowserButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BrowserButton.Font = null;
            this.BrowserButton.Name = "BrowserButton";
            this.BrowserButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.BrowserButton.Click += new System.EventHandler(this.BrowserButton_Click);
            // 
            // RestoreFolderLabel
            // 
            this.RestoreFolderLabel.AccessibleDescription = null;
            this.RestoreFolderLabel.AccessibleName = null;
            resources.ApplyResources(this.RestoreFolderLabel, "RestoreFolderLabel");
            this.RestoreFolderLabel.Name = "RestoreFolderLabel";
            // 
            // RestorePathTextBox
            // 
            this.RestorePathTextBox.AccessibleDescription = null;
            this.RestorePathTextBox.AccessibleName = null;
            resources.ApplyResources(this.RestorePathTextBox, "RestorePathTextBox");
            this.RestorePathTextBox.BackgroundImage = null;
            this.RestorePathTextBox.Name = "RestorePathTextBox";
            this.RestorePathTextBox.ReadOnly = true;
            this.RestorePathTextBox.TabStop = false;
            // 
            // OpenFileDialogBox
            // 
            resources.ApplyResources(this.OpenFileDialogBox, "OpenFileDialogBox");
            // 
            // labelRestoreFile
            // 
            this.labelRestoreFile.AccessibleDescription = null;
            this.labelRestoreFile.AccessibleName = null;
            resources.ApplyResources(this.labelRestoreFile, "labelRestoreFile");
            this.labelRestoreFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.labelRestoreFile.Name = "labelRestoreFile";
            // 
            // labelRestoreData
            // 
            this.labelRestoreData.AccessibleDescription = null;
            this.labelRestoreData.AccessibleName = null;
            resources.ApplyResources(this.labelRestoreData, "labelRestoreData");
            this.labelRestoreData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.labelRestoreData.Name = "labelRestoreData";
            // 
            // Restore
            // 
            this.AcceptButton = this.BrowserButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.labelRestoreData);
            this.Controls.Add(this.labelRestoreFile);
            this.Controls.Add(this.BrowserButton);
            this.Controls.Add(this.RestoreFolderLabel);
            this.Controls.Add(this.RestorePathTextBox);
            this.Controls.Add(this.ccmLine1);
            this.Controls.Add(this.CancelCancelButton);
            this.Controls.Add(this.RestoreButton);
            this.Controls.Add(this.WaitPictureBox);
            this.Controls.Add(this.RestoreLabel);
            this.Controls.Add(this.RestoreBox);
            this.Controls.Add(this.CloseDatabaseConnectionLabel);
            this.Controls.Add(this.CloseConnectionBox);
            this.Controls.Add(this.StopServerLabel);
            this.Controls.Add(this.StopServerBox);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "Restore";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Restore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WaitPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Progress check boxes, ticked in order as the server stops, the connection is released
        /// and the restore finishes. None of them takes focus.
        /// </summary>
        private CheckBox StopServerBox;
        private Label StopServerLabel;
        private Label CloseDatabaseConnectionLabel;
        private CheckBox CloseConnectionBox;
        private Label RestoreLabel;
        private CheckBox RestoreBox;
        /// <summary>
        /// Shows the ProgressBar bitmap while a restore runs; ShowWaitImage and HideWaitImage
        /// toggle it.
        /// </summary>
        private PictureBox WaitPictureBox;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMButton CancelCancelButton;
        private CCMUI.Controls.CCMButton RestoreButton;
        /// <summary>
        /// The form's initial AcceptButton; BrowserButton_Click hands Enter over to RestoreButton.
        /// </summary>
        private CCMUI.Controls.CCMButton BrowserButton;
        private Label RestoreFolderLabel;
        /// <summary>
        /// Read-only, so its path comes only from the saved LatestBackupPath setting or from the
        /// file dialog.
        /// </summary>
        private TextBox RestorePathTextBox;
        /// <summary>
        /// Its settings are applied from the form's resources.
        /// </summary>
        private OpenFileDialog OpenFileDialogBox;
        private Label labelRestoreFile;
        private Label labelRestoreData;
    }
}
