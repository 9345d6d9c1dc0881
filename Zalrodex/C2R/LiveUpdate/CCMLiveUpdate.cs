/*
 * Runs the forced update on startup: it downloads an update zip, extracts it and hands control to
 * an updater program. Load ticks the Downloading box and starts a timer that fires once and calls
 * CCMLiveUpdateProcess. That method rebuilds the Temp folder and starts an asynchronous download
 * of LiveUrlString. DownloadFileCallBack starts an asynchronous extraction, and
 * ZipUtils_ExtractingCompleted launches the updater and exits the application. On failure the user
 * may retry the whole process, or the form closes and NextDisplayForm opens the next screen.
 * FileName, TempDirPath and PID are shared across these callbacks.
 */
using System;
using CCMUI;

using System.Net;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Zalrodex.Business.C2R;
using GaldaRio;

using Zalrodex.C2R.LiveUpdate;
using CCMUI.UILibrary;
using File = System.IO.File;
using Directory = System.IO.Directory;


namespace Zalrodex.C2R.LiveUpdate
{
    public partial class CCMLiveUpdate : CCMUI.CCMForm
    {
        #region Functions

        #region Private Member Variables
        // Used to hold the value of URL Parameters
        private string m_LiveUrlString;
        // Name of the file
        // Contains zip extension
        private string FileName;
        // Creates the object of Webclient for downloading
        private WebClient WebClientObject;
        // Contains the path of extracting
        private string TempDirPath;
        #endregion

        #region Public Properties
        /// <summary>
        /// Must be set before the timer fires, because GetFile builds its Uri from this value.
        /// </summary>
        public string LiveUrlString
        {
            // To access the value from the form
            set
            {
                if (m_LiveUrlString != value)
                {
                    m_LiveUrlString = value;
                }
            }
            // To update the value to the form
            get
            {
                return m_LiveUrlString;
            }
        }
        #endregion
        #endregion

        #region Public Members
        /// <summary>
        /// Filled from the cache on Load and passed as the last argument to the updater program.
        /// </summary>
        public string PID = string.Empty;
        #endregion        
        #region Constructor

        public CCMLiveUpdate()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void CCMLiveUpdate_Load(object sender, EventArgs e)
        {
            // The cache must already hold a "PID" entry; a missing entry throws here, before the
            // timer starts.
            PID = Cache.GetFromCache("PID").ToString();
            chkDownloading.Checked = true;
            // The timer starts the work only after Load has finished, so the form is already
            // visible before the download begins.
            timer1.Start();
        }

        /// <summary>
        /// CCMLiveUpdateProcess
        /// </summary>
        private void CCMLiveUpdateProcess()
        {
            
            try
            {
                

                FileName = Application.StartupPath + "\\Temp\\CCMUpdate.zip";

                TempDirPath = Application.StartupPath + "\\Temp";

                // Read-only attributes are cleared first because a recursive Directory.Delete
                // fails on read-only files; the folder is then recreated empty for the new
                // download.
                if (Directory.Exists(TempDirPath))
                {
                    ClearAttributes(TempDirPath);
                    Directory.Delete(TempDirPath, true);
                }

                DirectoryInfo Updir = new DirectoryInfo(TempDirPath);

                if (!Directory.Exists(TempDirPath))
                {
                    Updir.Create();
                }

                // Only starts the download and returns; the next step runs in
                // DownloadFileCallBack.
                GetFile(m_LiveUrlString, FileName);
            }

          
            catch (IOException error)
            {
                // Any failure while preparing the folder or starting the download shows the
                // message, logs it, closes this form and moves on to the next screen.
                MessageBox.Show(error.Message.ToString());
                CCMBusiness.EWSBO.RealTimeSaveErrorAsync(error, "CCMLiveUpdateProcess()", "CCMLiveUpdate.cs");
                Close();
                NextDisplayForm();
            }            
            catch (Exception error)
            {
                MessageBox.Show(error.Message.ToString());
                CCMBusiness.EWSBO.RealTimeSaveErrorAsync(error, "CCMLiveUpdateProcess()", "CCMLiveUpdate.cs");
                Close();
                NextDisplayForm();
            }
        }

        /// <summary>
        /// ZipUtils_ExtractingCompleted
        /// </summary>
        /// <param name="xiProcessingStatusObject"></param>
        void ZipUtils_ExtractingCompleted(GaldaRio.CProcessingStatus xiProcessingStatusObject)
        {
            if (xiProcessingStatusObject.ProcessingStatus == GaldaRio.CProcessingStatus.Status.ProcessingSuccessful)
            {
                // The zip must unpack to a CCMUpdate folder containing CCMUpdate.exe inside Temp.
                if (File.Exists(Application.StartupPath + "\\Temp\\CCMUpdate\\CCMUpdate.exe"))
                {
                    string DBVersion = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                    // The startup path is wrapped in quotes so that a path with spaces reaches the
                    // updater as one argument, followed by the DB version and the PID.
                    Process.Start(Application.StartupPath + "\\Temp\\CCMUpdate\\CCMUpdate.exe",
                        "\"" + Application.StartupPath + "\" " + DBVersion + " " + PID);
                    Application.Exit();
                }
            }

            else
            {
                // Choosing Yes reruns the whole process, which deletes Temp and downloads the zip
                // again from the start.
                DialogResult dialogResult = MessageBox.Show("There is some internet problem, do you want continue.", "Downloading problem ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dialogResult == DialogResult.Yes)
                {
                    CCMLiveUpdateProcess();
                }
                else
                {
                    Close();
                    NextDisplayForm();
                }
            }
        }

        /// <summary>
        /// GetFile
        /// </summary>
        /// <param name="xiPassedURL"></param>
        /// <param name="xiFileName"></param>
        private void GetFile(string xiPassedURL, string xiFileName)
        {
            try
            {
                WebClientObject = new WebClient();
                // Stops any cached copy of the zip being served, so each attempt fetches the file
                // from the server.
                WebClientObject.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                Uri url = new Uri(xiPassedURL);

                // The handler is attached before the download starts so that the completion event
                // cannot be missed.
                WebClientObject.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadFileCallBack);
                WebClientObject.DownloadFileAsync(url, xiFileName);
            }
            catch (Exception error)
            {
                CCMBusiness.EWSBO.RealTimeSaveErrorAsync(error, "GetFile()", "CCMLiveUpdate.cs");
            }

        }

        /// <summary>
        /// DownloadFileCallBack
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="c"></param>
        private void DownloadFileCallBack(object sender, System.ComponentModel.AsyncCompletedEventArgs c)
        {
            // A cancelled or failed download offers no retry; the form closes and the next screen
            // opens.
            if (c.Cancelled == true || c.Error != null)
            {
                MessageBox.Show("There is some internet problem.", "Downloading problem ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                NextDisplayForm();
            }
                
            else
            {
                chkExtracting.Checked = true;
                

                // The download can report success without the file being present; that case offers
                // the same retry choice as a failed extraction.
                if (File.Exists(FileName))
                {
                    if ((File.GetAttributes(FileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly && (File.GetAttributes(FileName) & FileAttributes.ReadOnly) == FileAttributes.Archive)
                    {
                        File.SetAttributes(FileName, FileAttributes.Normal);
                    }

                    FastZipUtils _zipUtils = new FastZipUtils();
                    // Extraction runs asynchronously into TempDirPath, and the completion handler
                    // decides whether to launch the updater or offer a retry.
                    _zipUtils.ExtractingCompleted += new FastZipUtils.CompletedDelegate(ZipUtils_ExtractingCompleted);

                    _zipUtils.ExtractZipFolderAsyn(FileName, TempDirPath);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("There is some internet problem, do you want continue.", "Downloading problem ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dialogResult == DialogResult.Yes)
                    {
                        CCMLiveUpdateProcess();
                    }
                    else
                    {
                        Close();
                        NextDisplayForm();
                    }
                }
            }
        }

        /// <summary>
        /// timer1_Tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped before the work begins so the tick fires only once and the update process
            // cannot start twice.
            timer1.Stop();
            CCMLiveUpdateProcess();
        }

        /// <summary>
        /// CCMLiveUpdate_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCMLiveUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            //To disable alt+F4
            if (e.Alt == true && e.KeyCode == Keys.F4)
            {
                // These handlers take effect because KeyPreview is set on the form, which gives it
                // the key events before any child control.
                e.Handled = true;
            }
            //To disalble the Esc key
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// ClearAttributes
        /// </summary>
        /// <param name="currentDir"></param>
        public static void ClearAttributes(string currentDir)
        {
            // Walks the tree depth first, clearing attributes on every file in each subfolder
            // before those in the current folder; a missing folder does nothing.
            if (Directory.Exists(currentDir))
            {
                string[] subDirs;

                subDirs = Directory.GetDirectories(currentDir);

                foreach (string dir in subDirs)
                {
                    ClearAttributes(dir);
                }
                string[] files;
                files = files = Directory.GetFiles(currentDir);

                foreach (string file in files)
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                }
            }
        }

        /// <summary>
        /// NextDisplayForm
        /// </summary>
        private void NextDisplayForm()
        {
            string blTool = string.Empty;
            try
            {

                string PID = Cache.GetFromCache("PID").ToString();
                // The notice board check is fired off for every PID before the PID-specific screen
                // choice.
                CCMBusiness.ServerApplicationSessionBO.AsyncCheckNoticBoardUpdate(CCMBusiness.ApplicationSettingBO.CafeCode,
                                                                         CCMBusiness.ApplicationSettingBO.ServerID,
                                                                         PID,
                                                                         CCMBusiness.ApplicationSettingBO.CityID,
                                                                         CCMBusiness.ApplicationSettingBO.CountryID
                                                              );

                // A next screen is only opened when the cached PID is "5"; for any other PID this
                // method opens nothing.
                if (Cache.GetFromCache("PID").ToString() == "5")
                {

                    blTool = MApplicationSettingBO.ReadEnablePasswordStatus();

                    if (blTool.ToUpper().Trim() == "Y")
                    {
                        CCMUI.MiniCCMUI.UserLogin userloginform = new CCMUI.MiniCCMUI.UserLogin();
                        userloginform.Show();
                    }
                    else
                    {
                        String _CheckDllVersion = CheckDllVersion();
                        string _VersionNumber = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");

                        // Compares this assembly's version text with the stored DB version; any
                        // difference shows the VersionCompatibility dialog instead of the main
                        // page.
                        if (_CheckDllVersion != _VersionNumber)
                        {
                            VersionCompatibility SalesSummaryObject = new VersionCompatibility();
                            SalesSummaryObject.ShowDialog();
                        }
                        else
                        {
                            MainPage_Mini mainpageform = new MainPage_Mini();
                            mainpageform.Show();
                        }
                    }
                }

            }
            catch (Exception error)
            {
                CCMBusiness.EWSBO.RealTimeSaveErrorAsync(error, "NextDisplayForm", "CCMUpdate-C2R");
            }
        }

        /// <summary>
        /// CheckDllVersion
        /// </summary>
        /// <returns></returns>
        private string CheckDllVersion()
        {
            string _VersionNumber = string.Empty;
            try
            {
                System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Reflection.AssemblyName assemblyName = executingAssembly.GetName();
                Version version = assemblyName.Version;

                _VersionNumber = version.ToString();

            }
            catch (Exception error)
            {
                CCMBusiness.EWSBO.RealTimeSaveErrorAsync(error, "CheckDllVersion", "SplashScreen.cs");
            }

            // Empty when the version could not be read, which then never matches a non-empty DB
            // version.
            return _VersionNumber;

        }
        #endregion

      
    }
}
