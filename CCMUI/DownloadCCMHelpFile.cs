/*
 * Downloads a help file from the address in HelpLiveUrlString into a Help\Temp folder under the
 * startup path, then moves it into Help and removes Temp once the download completes. Load must
 * run before the Download button is clicked, because it sets FileName, the download target. The
 * button recreates an empty Temp folder and starts an asynchronous WebClient download. The
 * WebClientObject field is non-null only while a download runs, and FormClosing uses that to
 * decide whether to cancel. The cached "IsDownloadPageOpened" flag is set to TRUE on load and back
 * to FALSE on completion, failure or closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GaldaRio;
using CCMUI.UILibrary;
using CCMUI.Controls;
using System.Net;
using System.Threading;
using System.IO;
using System.Net.Cache;
using CCMBusiness;
using CCMBusiness.SystemMatrixBO;
using ICSharpCode.SharpZipLib.Zip;



namespace CCMUI
{
    public partial class DownloadCCMHelpFile : CCMDialog
    {
        private WebClient WebClientObject;
        private string HelpDirPath;
        private string TempHelpDirPath;
        public string HelpLiveUrlString
        {
            get { return m_HelpLiveUrlString;}
            set
            {
                if (m_HelpLiveUrlString != value)
                {
                    m_HelpLiveUrlString = value;
                }
            }
        }
        string m_HelpLiveUrlString;

        #region Variable declaration

        string FilePath = string.Empty;
        string FileName = string.Empty;
        SystemMatrixBO SystemMatrixBOObject = new SystemMatrixBO();
        #endregion
        #region Constructor
        public DownloadCCMHelpFile()
        {
            // The UI culture is set before InitializeComponent so the resource lookups there load
            // texts for that culture.
            Thread.CurrentThread.CurrentUICulture = GaldaRio.ZalrodexConstants.culture;
            InitializeComponent();
         }
        #endregion

        #region Form Load Event
        private void DownloadCCMHelpFile_Load(object sender, EventArgs e)
        {
            Cache.AddToCache("IsDownloadPageOpened", "TRUE");
            // The download target lives in Help\Temp. Its file name must match the one the
            // completion callback moves.
            FileName = Application.StartupPath + @"\Help\Temp\CLINCK Help.CHM";
            BackColor = ColorManager.FormBackColor();
        }
        #endregion

        #region Control Events
        private void DownloadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes code "179" through SystemMatrixBO on every click; FormClosing writes
                // "180" only when it cancels a running download.
                SystemMatrixBOObject.SystemMatrixWriter("179");
                HelpDirPath = Application.StartupPath + @"\Help";
                TempHelpDirPath = Application.StartupPath + @"\Help\Temp";
                
                //Directory info of the help folders
                DirectoryInfo HelpDirPathName = new DirectoryInfo(HelpDirPath);
                DirectoryInfo TempHelpDirPathName = new DirectoryInfo(TempHelpDirPath);
                // When Help exists, any leftover Temp folder has its attributes cleared by
                // CCMLiveUpdate.ClearAttributes, is deleted with its contents, and is recreated
                // empty; on either path both folders exist and Temp is empty before the download
                // starts.
                if (Directory.Exists(HelpDirPath))
                {
                    if (Directory.Exists(TempHelpDirPath))
                    {
                        Zalrodex.C2R.LiveUpdate.CCMLiveUpdate.ClearAttributes(TempHelpDirPath);
                        Directory.Delete(TempHelpDirPath, true);
                    }
                    TempHelpDirPathName.Create();
                }
                // Reached only when Help was missing, since the branch above never deletes Help.
                if (!Directory.Exists(HelpDirPath))
                {
                    HelpDirPathName.Create();
                    TempHelpDirPathName.Create();
                }
                // A null or malformed URL makes the Uri constructor in GetFile throw, and GetFile
                // reports that to the user itself.
                GetFile(HelpLiveUrlString, FileName);
            }
            catch (Exception exception)
            {
                // A folder failure is logged, the progress image is hidden and the flag is reset,
                // but the form stays open.
                EWSBO.RealTimeSaveErrorAsync(exception, "DownloadButton_Click", "DownloadCCMHelpFile.cs");
                pictureBoxProgressBar.Visible = false;
                Cache.AddToCache("IsDownloadPageOpened", "FALSE");
            }
        }

        private void DownloadCCMHelpFile_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in InitializeComponent, so the form sees these keys first and
            // marks Escape and Alt+F4 as handled.
            if (e.KeyCode == Keys.Escape || (e.Alt && e.KeyCode == Keys.F4))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Download Methods
        private void GetFile(string xiPassedURL, string xiFileName)
        {
            try
            {
                WebClientObject = new WebClient();
                // NoCacheNoStore makes each request go to the server rather than being answered
                // from a cache.
                WebClientObject.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                Uri newUri = new Uri(xiPassedURL);
                pictureBoxProgressBar.Visible = true;
                WebClientObject.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCallBack);
                WebClientObject.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallback);
                // Returns at once, and the result arrives in DownloadFileCallBack. The button is
                // disabled only after this call succeeds, so a failure leaves it clickable for
                // another try.
                WebClientObject.DownloadFileAsync(newUri, xiFileName);
                DownloadButton.Enabled = false;
            }
            catch (Exception)
            {
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ML_ErrorWhileDownloading"), ApplicationSettings.GetResourceString("DownloadingProblem"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                pictureBoxProgressBar.Visible = false;
                Cache.AddToCache("IsDownloadPageOpened", "FALSE");
            }
        }

        /// <summary>
        /// Handles completion of the download
        /// </summary>
        private void DownloadFileCallBack(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // The flag is reset and the progress image hidden before the outcome is checked,
                // so both happen on success, error and cancel.
                Cache.AddToCache("IsDownloadPageOpened", "FALSE");
                pictureBoxProgressBar.Visible = false;
                if (e.Cancelled || e.Error != null)
                {
                    string Errormessage = string.Empty;
                    // Only an error shows a message to the user; a cancel is only logged.
                    if (e.Error != null)
                    {
                        Errormessage = e.Error.Message;
                        GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CheckInternetConnection"), ApplicationSettings.GetResourceString("DownloadingProblem"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    else
                        Errormessage = "Asynchronous downloading operation has been canceled.";
                    EWSBO.SaveError(Errormessage,"DownloadFileCallBack()","DownloadCCMHelpFile.cs");
                    if (WebClientObject != null)
                    {
                        WebClientObject.CancelAsync();
                        WebClientObject = null;
                    }
                }
                else
                {
                    WebClientObject = null;
                    // The client has released the file, so it can now replace any earlier help file.
                    if (File.Exists(HelpDirPath + @"\" + "CLINCK Help.CHM"))
                        File.Delete(HelpDirPath + @"\" + "CLINCK Help.CHM");
                    // File.Move throws when the destination already exists, which is why the old
                    // file is deleted just above. The source name must match the one FileName set
                    // in Load.
                    File.Move(TempHelpDirPath + @"\" + "CLINCK Help.CHM", HelpDirPath + @"\" + "CLINCK Help.CHM");
                    Directory.Delete(TempHelpDirPath, true);
                }
                // Close runs after either branch, but an exception during the move skips it and
                // leaves the form open. WebClientObject is already null here, so FormClosing
                // writes no "180".
                Close();
            }
            catch (Exception exception)
            {
                EWSBO.SaveError(exception, "DownloadFileCallBack()", "DownloadCCMHelpFile.cs");
            }

        }

        /// <summary>
        /// Handles download progress; the help file is moved by the completion handler
        /// </summary>
        private void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // The move to Help and the removal of the temp folder happen in the completion
                // handler, once the client has closed the target file.
            }
            catch (Exception exception)
            {
                EWSBO.SaveError(exception, "DownloadProgressCallback", "DownloadCCMHelpFile.cs");
            }
        }
        #endregion

        private void DownloadCCMHelpFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // it will be used to cancel asynchronous downloading operation
            try
            {
                // A non-null client means a download is still running. It is cancelled, which ends
                // it through DownloadFileCallBack with a cancelled result, and code "180" is
                // written.
                if (WebClientObject != null)
                {
                    WebClientObject.CancelAsync();
                    WebClientObject = null;
                    SystemMatrixBOObject.SystemMatrixWriter("180");
                }
                Cache.AddToCache("IsDownloadPageOpened", "FALSE");
            }
            catch (Exception exception)
            {
                EWSBO.SaveError(exception, "DownloadCCMHelpFile_FormClosing", "DownloadCCMHelpFile.cs");
            }
        }
   }
}
