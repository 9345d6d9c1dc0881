/*
 * Runs the startup sequence of a splash form in two timer-driven phases, then opens whichever form
 * comes next. Load starts timer1 with a 1 ms interval. Its first tick may back up the database,
 * compacts it once it has grown past a size kept in an ini file, and for cached "PID" "10" writes
 * enabled flags into the system matrix. DoProcess then reloads settings, shows the display version
 * and starts a 1500 ms timer, whose tick runs SplashScreenProcess for the restore re-activation, a
 * passed live-update result, the first-run wizard and the online version check. NextDisplayForm
 * finally picks the login, main, registration or activation form from "PID" and settings.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CCMBusiness;
using CCMBusiness.IniFile;
using CCMUI.UILibrary;
using System.Threading;
using System.IO;
using CCMBusiness.LiveUpdate;
using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;
using Zalrodex.Business.C2R;
using System.Text;
using CCMEntities;

namespace CCMUI
{
    /// <summary>
    /// Splash screen that runs the startup maintenance and decides which form is shown next
    /// </summary>
    public class SplashScreen : System.Windows.Forms.Form
    {
        #region Variables

        //To Define Const string

        private const string ConstLastAutoRepairTime = "LastAutoRepairTime";
        /// <summary>
        /// Keys inside the ini section named by ConstLastAutoRepairTime. Date holds the time of the
        /// last successful compact. NextDBSize holds the size in MB the database must reach before
        /// the next compact. IncreaseBy holds the MB added to the current size to get that
        /// threshold.
        /// </summary>
        private const string ConstDate = "Date";
        private const string ConstNextDBSize = "NextDBSize";
        private const string ConstIncreaseBy = "IncreaseBy";
        /// <summary>
        /// Setting values, compared in lower case, that count as enabled; a match writes
        /// ConstValueOf1 to the system matrix and anything else writes ConstValueOf0.
        /// </summary>
        private const string Consttrue = "true";
        private const string ConstY = "y";
        private const string ConstValueOf1 = "1";
        private const string ConstValueOf0 = "0";
        /// <summary>
        /// Printer filters for InsertPrinterSettingInSystemMatrix; SecondCondition is appended to
        /// FirstCondition, so the second count is taken over a subset of the first.
        /// </summary>
        private const string FirstCondition = "Active = True And Selected = True";
        private const string SecondCondition = " And AddToBill = True";
        /// <summary>
        /// Source name passed along with errors logged from this form.
        /// </summary>
        private const string PageName = "SplashScreen.cs";
        /// <summary>
        /// File names inside the Database folder: the live database, and the copy CheckDBCorrupted
        /// restores from when the DB Version setting reads empty.
        /// </summary>
        private const string ConstDBFileName = "CCM.c3m";
        private const string ConstDBBackFileName = "C3MOriginal.tdc";
        /// <summary>
        /// Set by the caller before the splash runs; SplashScreenProcess then compares the registry
        /// cafe code for re-activation once and clears the flag.
        /// </summary>
        public bool restore;

        /// <summary>
        /// Shared writer used only by InsertPrinterSettingInSystemMatrix; the other system matrix
        /// methods create their own local instance.
        /// </summary>
        CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        /// <summary>
        /// Startup folder from which the Database path is built for sizing and compacting.
        /// </summary>
        string currentDirectoryName = Application.StartupPath;
        /// <summary>
        /// Backing field of argsString; empty means a normal start with no live-update result.
        /// </summary>
        private string m_ArgveString = string.Empty;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts as the designer timer bound to timer1_Tick; DoProcess replaces it with a new
        /// timer bound to timer1_Tick_1.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        
        
        /// <summary>
        /// Accepted values of argsString, matched after trimming; ConstSuccess is also the value
        /// CheckLiveUpdate expects back from the live update service.
        /// </summary>
        private const string ConstFail = "Fail";
        private const string ConstSuccess = "Success";

        
        /// <summary>
        /// Used by CheckLiveUpdate to move a database at 4.100, 4.101 or 4.103 up to 4.200, with
        /// 4.201 as display version, when the running product version is exactly 4.200.
        /// </summary>
        private const string DBVERSION_4_200 = "4.200";
        private const string DBVERSION_4_100 = "4.100";
        private const string DBVERSION_4_101 = "4.101";
        private const string DBVERSION_4_103 = "4.103";
        private const string DISPLAYVERSION_4_2 = "4.201";

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// VersionLabel is filled by DoProcess with the Display Version setting.
        /// </summary>
        private System.Windows.Forms.Label VersionNameLabel;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCopyrightText; 
        

        #endregion

        #region Constructor

        public SplashScreen()
        {
            // The culture is set only when no language is set yet, and before any control or
            // resource of this form is loaded.
            if (GaldaRio.ZalrodexConstants.Language == string.Empty)
            {
                GaldaRio.ZalrodexConstants.SetCulture();
            }

            InitializeComponent();
            // Static state from earlier sessions is reset before the product-specific setup below.
            InitializeThreadAndEvent();

            // The cached "PID" value picks the setup: "5" swaps in the C2R background and resets
            // the MainPage_Mini statics, "10" resets the MainPage statics, and any other value
            // leaves both alone.
            if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
            {
                SetC2RMainPage();
            }
            else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
            {
                SetICMMainPage();
            }
        }

        #endregion

        #region Public Properties
        
        /// <summary>
        /// Result passed in before the splash runs. "Success" or "Fail", after trimming, report a
        /// live update outcome. Any non-empty value, matched or not, makes SplashScreenProcess skip
        /// the wizard and the online check and go straight to NextDisplayForm.
        /// </summary>
        public string argsString
        {
            get{
                return m_ArgveString;
            }
            set
            {
                if (m_ArgveString != value)
                {
                    m_ArgveString = value;
                }
            }
        }
        
        #endregion

        #region Event Handler

        private void SplashScreen_Load(object sender, System.EventArgs e)
        {
            // Only a culture named exactly "ar" matches; "ar-SA", for example, keeps the default
            // background.
            if (GaldaRio.ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
            {
                BackgroundImage = (Image)GaldaRio.ZalrodexConstants.GetResourceBitmap("AboutWindowArabic");
            }

            Cursor = Cursors.WaitCursor;
            // A 1 ms interval moves the heavy startup work out of Load, so it runs from the
            // message loop in timer1_Tick after Load returns.
            timer1.Interval = 1;
            timer1.Start();
        }

        private void SplashScreen_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Alt+F4 combination is marked handled; every other key passes through
            // untouched.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method is used to initialize thread and registered event
        /// </summary>
        private static void InitializeThreadAndEvent()
        {
            //This section is used to stop CCM Server threads
            CCMBusiness.Server.RunThread = false;
            // Clears both RunThread flags, empties the MainScreen and CommunicationObject cache
            // slots, detaches terminal, session and auto-close handlers and zeroes the server
            // login user, so nothing from a previous run stays attached when the next forms
            // register again.
            CCMBusiness.Initialization.RunThread = false;
            GaldaRio.Cache.AddToCache("MainScreen", null);
            GaldaRio.Cache.AddToCache("CommunicationObject", null);
            TerminalBO.UnRegisterEvents();
            TempSessionBO.UnRegisterEvents();
            CCMUI.ServerLogin.serverLoginPrevUserID = 0;
            CCMBusiness.TempSessionBO.UnregisterAutoCloseSessionHandler();
        }

        /// <summary>
        /// Puts the MainPage statics back to their starting values: tracking id int.MinValue,
        /// previous user 0, right-click allowed, no home page, and no EventLog form reference.
        /// </summary>
        private static void SetICMMainPage()
        {
            MainPage.logoutTrackingId = int.MinValue;
            MainPage.prevUserID = 0;
            MainPage.disableRightClickonTerminal = false;
            MainPage.homepage = string.Empty;
            EventLog.objForm = null;
        }

        /// <summary>
        /// Same reset as SetICMMainPage but for MainPage_Mini, plus the C2R background; the
        /// EventLog reference is not touched here.
        /// </summary>
        private void SetC2RMainPage()
        {
            BackgroundImage = (Image)GaldaRio.ZalrodexConstants.GetResourceBitmap("AboutWindow_C2R1");
            MainPage_Mini.logoutTrackingId = int.MinValue;
            MainPage_Mini.prevUserID = 0;
            MainPage_Mini.disableRightClickonTerminal = false;
            MainPage_Mini.homepage = string.Empty;
        }

        /// <summary>
        /// Second phase, run once from timer1_Tick_1. Each path ends by opening another form,
        /// either through NextDisplayForm, the live update page or one of the wizard choices. Every
        /// exception falls back to NextDisplayForm.
        /// </summary>
        private void SplashScreenProcess()
        {
            string newDBVersion = string.Empty;

            try
            {
                // When restore is set, the cafe code stored in the registry is compared with the
                // current one. The cafe is re-activated with the registry code if they differ.
                if (restore)
                {
                    //if restore taking place
                    string cafeStatus = GaldaRio.ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus");
                    if (!(string.IsNullOrEmpty(cafeStatus)))
                    {
                        int intCafeStatus = StringUtils.StringToInteger(cafeStatus);
                        // Only a CafeStatus that converts to 1 goes on. The string compare ignores
                        // case, so registry "AB12" against current "ab12" triggers no
                        // re-activation.
                        if (intCafeStatus == 1)
                        {
                            string registryCCMCode = GaldaRio.ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeCode");
                            string currentCafeCode = CCMBusiness.ApplicationSettingBO.CafeCode;
                            if (!(string.IsNullOrEmpty(registryCCMCode)) && (string.Compare(registryCCMCode, currentCafeCode, true) != 0))
                            {
                                CCMBusiness.CafeKeyActivationBO.ReActivation(registryCCMCode);
                            }
                        }
                    }

                    // Cleared so a later call does not repeat the registry check.
                    restore = false;
                }


                if (!(string.IsNullOrEmpty(argsString)))
                {
                    // Both checks run on the trimmed value; a value that is neither still reaches
                    // Close and NextDisplayForm below.
                    if (argsString.Trim() == ConstSuccess)
                    {
                        UpdateProductVersionAfterLiveUpdate();
                    }
                    if (argsString.Trim() == ConstFail)
                    {
                        string errorMsg = UILibrary.ApplicationSettings.GetResourceString("MSG_ThereHasBeenSomeError") + " " + CCMConstant.ProductName + UILibrary.ApplicationSettings.GetResourceString("MSG_ItWillTryConnect");
                        GaldaRio.ZalrodexConstants.ShowMessageBox(errorMsg, CCMConstant.ProductName + UILibrary.ApplicationSettings.GetResourceString("MSG_LiveUpdateError"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    Close();
                    NextDisplayForm();
                }
                else
                {
                    // The splash is closed before the first-run check; the forms opened below are
                    // created afterwards.
                    Close();
                    // Counts rows whose SettingName is WizardStatus; zero means the setup wizard
                    // has never stored its status.
                    string condition = string.Format("{0} = {1}", "SettingName", CDBUtils.convertTextToDBString("WizardStatus"));
                    int getCount = int.MinValue;
                    CProcessingStatus status = CCMBusiness.ApplicationSettingBO.getCount(condition, out getCount);
                    // A missing or failed count status skips the wizard and the live update check
                    // entirely.
                    if (status == null || status.ProcessingStatus != CProcessingStatus.Status.Success)
                    {
                        //Some exception
                        Close();
                        NextDisplayForm();
                        return;
                    }
                    string currString = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("CafeCode");

                    // Only a culture named en-IN, ignoring case, counts as English here.
                    bool isEnglishCafe = (GaldaRio.ZalrodexConstants.culture.Name.ToLower() == "en-IN".ToLower());

                    bool continueStart = true;
                    // Example: a count of 0 with an empty cafe code enters; a count of 2 with cafe
                    // code " icafe" also enters, because that side is matched upper-cased and
                    // trimmed; a count of 0 with code "AB12" does not.
                    if (((getCount == 0) && string.IsNullOrEmpty(currString)) || currString.ToUpper().Trim() == "iCafe".ToUpper().Trim())
                    {
                        // Only the wizard branches set this back to true. The registration,
                        // activation and server-login choices leave it false, so those forms
                        // replace the live update check and NextDisplayForm.
                        continueStart = false; // the setup wizard, finished or closed, goes on below, as a later start does
                        if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
                        {
                            // For "PID" "10", the sniff ID list is requested asynchronously. The
                            // UI thread then pauses a fixed 3000 ms before the detail call runs
                            // under a wait cursor.
                            CafeKeyActivationBO.AsyncGetSniffIDList();
                            Thread.Sleep(3000);
                            Cursor = Cursors.WaitCursor;
                            CafeKeyActivationBO.InvokeGetSniffDetalis(isEnglishCafe);
                            Cursor = Cursors.Default;

                            // The register form is shown for any language other than en-IN,
                            // compared ignoring case.
                            if (string.Compare(GaldaRio.ZalrodexConstants.Language, "en-IN", true) != 0)
                            {
                                CommonClass.ShowRegisterForm();
                            }
                        }

                        if (isEnglishCafe)
                        {
                            this.Hide();
                            // The chooser result picks the next step. Modes 3 and 4 run the setup
                            // wizard modally and then continue startup.
                            // ApplicationSettings.NumInt2 opens registration and NumInt1 opens
                            // activation. Any other value opens ServerLogin.
                            int StartupFormMode = CommonClass.ShowStartupForm(true);

                            if (StartupFormMode == 3)
                            {
                                SetUpWizards setUp = new SetUpWizards();
                                setUp.ShowDialog();
                                continueStart = true;
                            }
                            else if (StartupFormMode == ApplicationSettings.NumInt2)
                            {
                                CafeRegistration registrationForm = new CafeRegistration(true);
                                registrationForm.Show();
                            }
                            else if (StartupFormMode == ApplicationSettings.NumInt1)
                            {
                                ProductActivation prdctActivationForm = new ProductActivation();
                                prdctActivationForm.Show();
                            }
                            else if (StartupFormMode == 4)
                            {
                                SetUpWizards setUp = new SetUpWizards();
                                // Mode 4 runs the same wizard with dispalyRegLessInfo turned off.
                                setUp.dispalyRegLessInfo = false;
                                setUp.ShowDialog();
                                continueStart = true;
                            }
                            else
                            {
                                ServerLogin serverLoginForm = new ServerLogin();
                                serverLoginForm.Show();
                            }

                            // The splash closes after any chooser outcome, including the modeless
                            // forms opened just above.
                            this.Close();
                        }
                        else
                        {
                            // Outside en-IN the wizard always runs modally and startup continues
                            // afterwards.
                            SetUpWizards setUp = new SetUpWizards();
                            setUp.ShowDialog();
                            continueStart = true;
                        }
                    }
                    if (continueStart)
                    {
                        try
                        {
                            CCMBusiness.IniFile.IniFileBO file = new IniFileBO();
                            // The current cafe code is written into the Info section of the ini
                            // file before the online check.
                            file.IniWriteValue("Info", "CafeCode", CCMBusiness.ApplicationSettingBO.CafeCode);

                            string xoURLTrackingStatus = string.Empty;
                            string xoCafeRevenueStatus = string.Empty;
                            // newDBVersion receives the new DLL version string reported by the
                            // service; the two tracking statuses stay empty if the check never
                            // reaches the service.
                            bool liveURL = CheckLiveUpdate(out newDBVersion, out xoURLTrackingStatus, out xoCafeRevenueStatus);

                            // Runs whether or not an update was found, so empty statuses are
                            // written as well.
                            MaintainDataCollectionTracking(xoURLTrackingStatus, xoCafeRevenueStatus);

                            // The live update page opens only when an update was reported with a
                            // non-empty version; otherwise the normal next form follows.
                            if (liveURL && !string.IsNullOrEmpty(newDBVersion))
                            {
                                this.Hide();
                                SetLiveUpdatePage(newDBVersion);
                            }
                            else
                            {
                                NextDisplayForm();
                            }

                        }
                        catch (Exception)
                        {
                            // Any failure in the online check still moves on to the next form.
                            NextDisplayForm();
                        }
                    }
                }
            }
            catch 
            {
                //Some exception in global try block
                this.Cursor = Cursors.Default;
                // Catches everything from the outer block, including the registry and wizard
                // steps, and still shows a next form.
                Close();
                NextDisplayForm();
            }
        }

        private void SetLiveUpdatePage(string LiveUpdateURL)
        {
            // Both "5" and "10" open the same live update form with the version string as
            // LiveUrlString and close the splash; any other "PID" opens nothing.
            if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
            {
                Zalrodex.C2R.LiveUpdate.CCMLiveUpdate mini_liveUdt
                    = new Zalrodex.C2R.LiveUpdate.CCMLiveUpdate();
                mini_liveUdt.LiveUrlString = LiveUpdateURL;
                mini_liveUdt.Show();
                Close();
            }
            else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
            {
                Zalrodex.C2R.LiveUpdate.CCMLiveUpdate liveUdt = new Zalrodex.C2R.LiveUpdate.CCMLiveUpdate();
                liveUdt.LiveUrlString = LiveUpdateURL;
                liveUdt.Show();
                this.Close();
            }
        }

        private void UpdateProductVersionAfterLiveUpdate()
        {
            try
            {
                // Sends the installed version to the service after a successful update; an empty
                // DB Version setting falls back to Application.ProductVersion.
                string xiDBVersion = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                if (string.IsNullOrEmpty(xiDBVersion))
                {
                    xiDBVersion = CheckDllVersion();
                }
                string xiProductID = GaldaRio.Cache.GetFromCache("PID").ToString();
                string xiCafeCode = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("CafeCode");

                string xoLiveUpdate = string.Empty;
                CCMBusiness.LiveUpdate.CCMLiveUpdate.UpdateVersionAfterLiveUpdate(xiCafeCode, xiDBVersion, xiProductID, out xoLiveUpdate);
            }

            catch (Exception exceptObject)
            {
                // Failures are only logged, so a reporting error does not block startup.
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "UpdateProductVersionAfterLiveUpdate", PageName);
            }
        }

        /// <summary>
        /// This method is used to decide next displayform after splash screen
        /// </summary>
        private void NextDisplayForm()
        {
            string xoEnablePasswordStatus = string.Empty;

            try
            {
                // The notice board check is started first for every product ID, before any form is
                // chosen.
                string proID = GaldaRio.Cache.GetFromCache("PID").ToString();
                ServerApplicationSessionBO.AsyncCheckNoticBoardUpdate(CCMBusiness.ApplicationSettingBO.CafeCode,
                    CCMBusiness.ApplicationSettingBO.ServerID, proID,
                    CCMBusiness.ApplicationSettingBO.CityID, CCMBusiness.ApplicationSettingBO.CountryID);

                if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
                {
                    xoEnablePasswordStatus = MApplicationSettingBO.ReadEnablePasswordStatus();
                    // Matches "y" or "Y", with surrounding spaces ignored, after upper-casing.
                    if (xoEnablePasswordStatus.ToUpper().Trim() == ConstY.ToUpper())
                    {
                        CCMUI.MiniCCMUI.UserLogin mUserLogin = new CCMUI.MiniCCMUI.UserLogin();
                        mUserLogin.Show();
                    }
                    else
                    {
                        string dllVersion = CheckDllVersion();
                        string dbVersion = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                        // Plain string equality, so "4.201" against "4.201.0" counts as a mismatch
                        // and shows the compatibility dialog instead of the main page.
                        if (dllVersion != dbVersion)
                        {
                            VersionCompatibility objVersionCompatibility = new VersionCompatibility();
                            objVersionCompatibility.ShowDialog();
                        }
                        else
                        {
                            MainPage_Mini mini_main = new MainPage_Mini();
                            mini_main.Show();
                        }
                    }
                }
                else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
                {
                    GaldaRio.ZalrodexConstants.CafeStatusExecute = false;
                    string cafeStatus = GaldaRio.ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus");
                    string currenctCafeCode = ApplicationSettingBO.GetApplicationSettingsValue("CafeCode");
                    // string.Compare with a null registry value is non-zero, so a missing
                    // CafeStatus also triggers the synchronous status check whenever a cafe code
                    // exists.
                    if ((string.Compare(cafeStatus, ApplicationSettings.NumInt1.ToString()) != 0) && (!string.IsNullOrEmpty(currenctCafeCode)))
                    {
                        Cursor = Cursors.WaitCursor;
                        CCMBusiness.CafeKeyActivationBO.SyncCheckCafeCodeStatus(currenctCafeCode);
                        Cursor = Cursors.Default;
                    }

                    // Same mapping as the first-run chooser: NumInt2 opens registration, NumInt1
                    // opens activation, and anything else goes through pending sessions to
                    // ServerLogin.
                    int selectedAction = CommonClass.ShowStartupForm(false);

                    if (selectedAction == ApplicationSettings.NumInt2)
                    {
                        CafeRegistration registrationForm = new CafeRegistration(true);
                        registrationForm.Show();
                    }
                    else if (selectedAction == ApplicationSettings.NumInt1)
                    {
                        ProductActivation prdctActivationForm = new ProductActivation();
                        prdctActivationForm.Show();
                    }
                    else
                    {
                        #region Pending Sessions

                        try
                        {
                            CafeKeyActivationBO.SetCountryID();
                            int counter = ApplicationSettings.Number_ZERO;
                            // Counts temp sessions lacking a customer session id or a customer id.
                            // Any such row opens PendingSessions silently and modally. With none,
                            // incomplete invoices are updated instead. Errors here are swallowed
                            // so ServerLogin is still shown.
                            counter = TempSessionBO.getCount(string.Format("{0} IS NULL OR {1} IS NULL", "CustomerSessionId", "CustomerId"));
                            if (counter > ApplicationSettings.Number_ZERO)
                            {
                                PendingSessions pendingSession = new PendingSessions();
                                pendingSession.isSilentExecution = true;
                                pendingSession.ShowDialog();
                            }
                            else
                            {
                                InvoiceBO.UpdateIncompleteInvoice();
                            }
                        }
                        catch
                        {
                        }
                        #endregion

                        ServerLogin serverLoginForm = new ServerLogin();
                        serverLoginForm.Show();
                    }
                }
            }
            catch (Exception exceptObject)
            {
                this.Cursor = Cursors.Default;
                // Only logged; when this fails, no next form has been opened.
                EWSBO.RealTimeSaveErrorAsync(exceptObject, "NextDisplayForm", "SplashScreen");
            }
        }

        /// <summary>
        /// This method is used to get dllVersion from assembly	
        /// </summary>		
        /// <returns> dll version</returns>
        private string CheckDllVersion()
        {
            string dllVersion = string.Empty;
            try
            {
                System.Reflection.Assembly objAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Reflection.AssemblyName AssemblyObj = objAssembly.GetName();
                // Returns Application.ProductVersion, which callers compare as text with the DB
                // Version setting; an exception yields an empty string.
                dllVersion = Application.ProductVersion;
            }
            catch
            {
                dllVersion = string.Empty;
            }

            return dllVersion;
        }

        /// <summary>
        /// Checking live update
        /// </summary>
        /// <returns>True if a newer version is available</returns>
        private bool CheckLiveUpdate(out string xoLiveURL, out string xoURLTrackingStatus, out string xoCafeRevenueStatus)
        {
            string newDBVersion;
            bool bLiveURL = false;

            // All outputs start empty, so callers see empty strings on any early exit or
            // exception.
            xoLiveURL = string.Empty;
            xoURLTrackingStatus = string.Empty;
            xoCafeRevenueStatus = string.Empty;

            try
            {
                System.Reflection.Assembly objAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Reflection.AssemblyName AssemblyObj = objAssembly.GetName();
                Version Ver = AssemblyObj.Version;
                newDBVersion = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                string DllVersion = Application.ProductVersion;
                string CafeCode = CCMBusiness.ApplicationSettingBO.CafeCode;
                string CafeKey = CCMBusiness.ApplicationSettingBO.CafeKey;
                string newDLLVersion = string.Empty;
                string PID = ApplicationSettingBO.PID;
                string newLiveURL = string.Empty;

                //hardcoded for cafe manager v4.101
                if (!string.IsNullOrEmpty(newDBVersion) && !string.IsNullOrEmpty(CafeCode) && !string.IsNullOrEmpty(CafeKey))
                {
                    ArrayList arrVersion = new ArrayList();
                    arrVersion.Add(DBVERSION_4_100);
                    arrVersion.Add(DBVERSION_4_101);
                    arrVersion.Add(DBVERSION_4_103);
                    // Example: product version "4.200" with stored DB Version "4.101" writes DB
                    // Version "4.200". After that write succeeds, Display Version "4.201" is
                    // written too.
                    if (DllVersion == DBVERSION_4_200 && arrVersion.Contains(newDBVersion))
                    {
                        ApplicationSettingEntity component = new ApplicationSettingEntity();
                        component.SettingName = "DB Version";
                        component.SettingValue = DBVERSION_4_200;
                        component.Active = true;
                        CProcessingStatus status = CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(component);
                        if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            // DB Version is read again so the service call receives the migrated
                            // value.
                            newDBVersion = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                            component.SettingName = "Display Version";
                            component.SettingValue = DISPLAYVERSION_4_2;
                            status = CCMBusiness.ApplicationSettingBO.AddApplicationSettingsInDataBase(component);
                        }
                    }

                    CProcessingStatus Status = CCMBusiness.LiveUpdate.CCMLiveUpdate.LiveUpdate(CafeCode, CafeKey, newDBVersion, DllVersion, PID, out newLiveURL, out newDLLVersion, out xoURLTrackingStatus, out xoCafeRevenueStatus);
                    // True only when the call succeeds, newLiveURL equals "Success", and both PID
                    // and newDLLVersion are non-empty.
                    if (Status.ProcessingStatus == CProcessingStatus.Status.Success && !string.IsNullOrEmpty(newLiveURL) && newLiveURL == ConstSuccess && !string.IsNullOrEmpty(PID) && !string.IsNullOrEmpty(newDLLVersion))
                    {
                        // xoLiveURL carries the new DLL version string, which the caller passes on
                        // as the live update form's LiveUrlString.
                        xoLiveURL = newDLLVersion;
                        bLiveURL = true;
                    }
                }
            }
            catch
            {
                bLiveURL = false;
            }

            return bLiveURL;
        }

        /// <summary>
        /// This method is used to do Compact and repair process if required.
        /// </summary>
        private void DoCompactAndRepairProcess(double xiCheckDBSizeForCompact)
        {
            // Sizes Database\CCM.c3m under the startup path. Example: with a 256 MB threshold, a
            // 200 MB file returns without compacting.
            string xiFileName = Path.Combine(currentDirectoryName, "Database");
            if (CheckCCMDatabaseSize(xiFileName) < xiCheckDBSizeForCompact)
            {
                return;
            }

            // The next threshold is stored before compaction starts, using the size measured now.
            AddDBSizeInIniFileForNextCompact();

            try
            {
                COleDbHelper objCOleDB = new COleDbHelper();
                // The connection is released before the file is compacted; a failure here is
                // logged and the compaction still proceeds.
                objCOleDB.ReleaseConnection();
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "DoCompactAndRepairProcess", PageName);
            }

            CompactRepair CompactRepairObject = new CompactRepair();
            // The completion handler records the repair time on success and then runs
            // CheckDBCorrupted in every case.
            CompactRepairObject.RepairCompleted += new CompactRepair.CompletedDelegate(CompactRepairObject_RepairCompleted);
            CompactRepairObject.DeleteLDBFile(xiFileName);
            CompactRepairObject.CompactAndRepairAsyn(COleDbHelper.ConnectionString, xiFileName);
            CompactRepairObject = null;
        }

        private void SaveLastAutoRepairTime()
        {
            try
            {
                IniFileBO objIniBO = new IniFileBO();
                // The time is stored with DateTime.ToString and later read back through
                // StringUtils.ObjectToDate in CheckCompactRepair.
                objIniBO.IniWriteValue(ConstLastAutoRepairTime, ConstDate, System.DateTime.Now.ToString());
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject, "Insert: SaveLastAutoRepairTime", PageName);
            }
        }

        private void AddDBSizeInIniFileForNextCompact()
        {
            try
            {
                double xiIncreaseSize = 0;
                object xiIncreaseSizeFromIni = ReadConpactDatbaseStatus(ConstLastAutoRepairTime, ConstIncreaseBy);
                IniFileBO objIniBO = new IniFileBO();

                xiIncreaseSize = StringUtils.ObjectToDouble(xiIncreaseSizeFromIni);
                // A stored IncreaseBy that converts to a negative number is replaced by 50, both
                // in the ini file and for this run.
                if (xiIncreaseSize < 0)
                {
                    objIniBO.IniWriteValue(ConstLastAutoRepairTime, ConstIncreaseBy, System.Convert.ToString(50));
                    xiIncreaseSize = 50;
                }

                string xiFileName = Path.Combine(currentDirectoryName, "Database");
                // Example: a 300 MB database with IncreaseBy 50 stores 350 as NextDBSize.
                double MBs = CheckCCMDatabaseSize(xiFileName) + xiIncreaseSize;
                objIniBO.IniWriteValue(ConstLastAutoRepairTime, ConstNextDBSize, System.Convert.ToString(MBs));
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "AddDBSizeInIniFileForNextCompact", PageName);
            }
        }

        //Pulic and Private to store all application settings and additional settings value to SystemMatrix Table.
        private void ReadApplicationSettingForSystemMatrix(string xiApplicationSettingName, string xiPageNumber)
        {
            try
            {
                string xoApplicationSettingValue = String.Empty;
                // The value is lowered before matching. "Y" becomes "y" and writes "1", while "no"
                // writes "0". An empty value writes nothing, and errors are swallowed silently.
                xoApplicationSettingValue = CCMBusiness.LiveUpdate.CCMLiveUpdate.ApplicationSettingKeyValue(xiApplicationSettingName);

                if (!(string.IsNullOrEmpty(xoApplicationSettingValue)))
                {
                    CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();

                    string xiPageEnable = string.Empty;
                    xoApplicationSettingValue = xoApplicationSettingValue.ToLower();
                    if ((xoApplicationSettingValue.ToLower() == Consttrue) || (xoApplicationSettingValue.ToLower() == ConstY))
                    {
                        xiPageEnable = ConstValueOf1;
                    }
                    else
                    {
                        xiPageEnable = ConstValueOf0;
                    }
                    SystemMatrixObject.SystemMatrixWriter(xiPageNumber, xiPageEnable);
                }
            }
            catch
            {
            }
        }

        private void InsertAllApplicationSettingInSystemMatrix()
        {
            // Each setting name is paired with a fixed system matrix page number; two of the names
            // come from resource strings rather than literals.
            ReadApplicationSettingForSystemMatrix("AutoLogin", "115");
            ReadApplicationSettingForSystemMatrix("AutoCloseSession", "116");
            ReadApplicationSettingForSystemMatrix("SetSessionTimeEnable", "117");
            ReadApplicationSettingForSystemMatrix(UILibrary.ApplicationSettings.GetResourceString("NetworkLog"), "119");
            ReadApplicationSettingForSystemMatrix(UILibrary.ApplicationSettings.GetResourceString("ClosedWindow"), "118");
            ReadApplicationSettingForSystemMatrix("IsAutoBackupSet", "120");
            ReadApplicationSettingForSystemMatrix("IsScheduledBackupSet", "121");
            ReadApplicationSettingForSystemMatrix("DoNotBlinkCCMServerAtTaskbar", "163");

            //Resolution
            try
            {
                CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
                // Stored as width_height of the primary monitor, for example "1366_768".
                string xiResolution = SystemInformation.PrimaryMonitorSize.Width.ToString() + "_" + SystemInformation.PrimaryMonitorSize.Height.ToString();
                SystemMatrixObject.ResolutionSystemMatrixWriter("155", xiResolution);
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "SystemMatrixObject:InsertAllApplicationSettingInSystemMatrix", PageName);
            }
        }

        //For Additional Settings
        private void ReadAdditionalSettingForSystemMatrix(string xiAdditionalSettingName, string xiPageNumber)
        {
            try
            {
                string xoAdditionalSettingValue = string.Empty;
                // Same enabled rule as the application settings version, but failures are logged
                // instead of ignored.
                xoAdditionalSettingValue = CCMBusiness.LiveUpdate.CCMLiveUpdate.AdditionalSettingKeyValue(xiAdditionalSettingName);

                if (!(string.IsNullOrEmpty(xoAdditionalSettingValue)))
                {
                    CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();

                    string xiPageEnable = string.Empty;
                    xoAdditionalSettingValue = xoAdditionalSettingValue.ToLower();

                    if ((xoAdditionalSettingValue.ToLower() == Consttrue) || (xoAdditionalSettingValue.ToLower() == ConstY))
                    {
                        //Enabled
                        xiPageEnable = ConstValueOf1;
                    }
                    else
                    {
                        xiPageEnable = ConstValueOf0;
                    }

                    SystemMatrixObject.SystemMatrixWriter(xiPageNumber, xiPageEnable);
                }
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "ReadAdditionalSettingForSystemMatrix", PageName);
            }
        }

        private void InsertAllAdditionalSettingInSystemMatrix()
        {
            try
            {
                // Each call catches its own errors, so one failing setting does not stop the ones
                // after it.
                ReadAdditionalSettingForSystemMatrix("EnablePulseBaseMembership", "174");
                ReadAdditionalSettingForSystemMatrix("DisplayTime", "175");
                ReadAdditionalSettingForSystemMatrix("EnableUrlTracking", "176");
                ReadAdditionalSettingForSystemMatrix("EnableToken", "340");
                ReadAdditionalSettingForSystemMatrix("EnableTokenPassword", "341");
                ReadAdditionalSettingForSystemMatrix("EnableBandwidth", "366");
                ReadAdditionalSettingForSystemMatrix("EnableDirectLogin", "367");
                ReadAdditionalSettingForSystemMatrix("EnableRegisterLogin", "368");
                ReadAdditionalSettingForSystemMatrix("EnableSMSService", "370");

                ReadAdditionalSettingForSystemMatrix("EnableUrlBlocking", "371"); // EnableUrlBlocking
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "InsertAllAdditionalSettingInSystemMatrix", PageName);
            }
        }

        /// <summary>
        /// This method is used to set printer setting in SystemMatrix table
        /// </summary>
        private void InsertPrinterSettingInSystemMatrix()
        {
            try
            {
                StringBuilder WhereCondition = new StringBuilder();
                WhereCondition.Append(FirstCondition);
                // Example: two active, selected printers with none set to AddToBill write 167 =
                // "1" and 168 = "0"; no matching printers write "0" to both.
                int xiCountForPrinterDetails = CCMBusiness.PrinterDetailsBO.GetCount(WhereCondition.ToString());
                if (xiCountForPrinterDetails > 0)
                {
                    SystemMatrixObject.SystemMatrixWriter("167", ConstValueOf1);
                    WhereCondition.Append(SecondCondition);
                    int xiCountForAddInvoice = CCMBusiness.PrinterDetailsBO.GetCount(WhereCondition.ToString());

                    if (xiCountForAddInvoice > 0)
                    {
                        SystemMatrixObject.SystemMatrixWriter("168", ConstValueOf1);
                    }
                    else
                    {
                        SystemMatrixObject.SystemMatrixWriter("168", ConstValueOf0);
                    }
                }
                else
                {
                    SystemMatrixObject.SystemMatrixWriter("167", ConstValueOf0);
                    SystemMatrixObject.SystemMatrixWriter("168", ConstValueOf0);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method is used to do DB operation after compact process
        /// </summary>
        private void DBOperationsAfterCompactDatabase()
        {
            try
            {
                //Get ApplicationSettings details
                CCMBusiness.ApplicationSettingBO.GetCafeInformation();
                // Reloads settings, URLs and service configuration after the compact step, before
                // DoProcess reads the display version.
                CCMBusiness.ApplicationSettingBO.GetAutoFeatureInformation();

                //Get AdditionalSetting details
                CCMBusiness.AdditionalSettingBO.GetAdditionalSettingFromDatabase();

                //Getting ClientLiveUpdate Ini Static Variables
                CCMBusiness.ClientLiveUpdateBO.GetClientLiveUpdateInformation();

                //Getting iCM Urls
                CCMBusiness.GetServicesURL.GetURLWithBuildStatus(string.Empty);
                CCMBusiness.GetServicesURL.GetClientURL();

                //To find count of service from configuration table and add missing services on Load Event.
                ServicesConfigurationBO.CheckServciesConfiguration(CCMBusiness.ApplicationSettingBO.ServicesFlag);

                #region AutoBackup for iCM
                if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
                {
                    CCMBusiness.DatabaseBackup.DataBaseBackupBO.GetDataForScheduleBackup();
                }
                #endregion

                //Network Log
                string currentStatus = CCMBusiness.ApplicationSettingBO.GetApplicationSettingsValue("NetworkLog");
                // Reset to false first, so network logging turns on only when the setting equals
                // "true", ignoring case.
                GaldaRio.Log.WriteNetworkLog = false;
                if (string.Compare(currentStatus, Consttrue, true) == ApplicationSettings.Number_ZERO)
                {
                    GaldaRio.Log.WriteNetworkLog = true;
                }
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "DBOperationsAfterCompactDatabase", PageName);
            }
        }

        private static object ReadConpactDatbaseStatus(string xiSection, string xiKey)
        {
            // Returns an empty string when the ini read throws.
            object xoIniValue = string.Empty;
            try
            {
                IniFileBO iniFile = new IniFileBO();
                xoIniValue = iniFile.IniReadValue(xiSection, xiKey);
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "ReadConpactDatbaseStatus", PageName);
            }
            return xoIniValue;
        }

        private double CheckCCMDatabaseSize(string xiFileName)
        {
            double dbSize = 0;

            try
            {
                xiFileName = Path.Combine(xiFileName, ConstDBFileName);

                if (File.Exists(xiFileName))
                {
                    FileInfo ccmDatabaseFile = new FileInfo(xiFileName);
                    // Bytes divided twice by 1024 give MB. Example: 268435456 bytes give 256.0. A
                    // missing file or an error gives 0.
                    dbSize = (float)ccmDatabaseFile.Length / 1024.0F / 1024.0F;
                }
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "CheckCCMDatabaseSize", PageName);
            }
           
            return dbSize;
        }

        private void CheckDBCorrupted()
        {
            try
            {
                string xiNewDBVersion = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");
                // A non-empty DB Version is taken as a readable database and nothing is touched.
                if (!string.IsNullOrEmpty(xiNewDBVersion))
                {
                    return;
                }
                else
                {
                    string dstDataBasePath = Path.Combine(currentDirectoryName, CCMUI.UILibrary.ApplicationSettings.GetResourceString("Database"));
                    string currentDBPath = Path.Combine(dstDataBasePath, ConstDBFileName);
                    string backupDbPath = Path.Combine(dstDataBasePath, ConstDBBackFileName);
                    // The live file is deleted only when a backup exists to replace it; attributes
                    // are reset first so read-only files can be removed.
                    if (File.Exists(currentDBPath) && File.Exists(backupDbPath))
                    {
                        File.SetAttributes(currentDBPath, FileAttributes.Normal);
                        File.Delete(currentDBPath);
                    }
                    // If the backup file is absent, the database is left in place and nothing is
                    // restored.
                    if (File.Exists(backupDbPath))
                    {
                        File.SetAttributes(backupDbPath, FileAttributes.Normal);
                        File.Copy(backupDbPath, currentDBPath);
                    }
                }
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex.Message, "CheckDBCorrupted", PageName);
            }
        }

        private void MaintainDataCollectionTracking(string xiURLTrackingStatus, string xiCafeRevenueStatus)
        {
            string xoStatus = string.Empty;
            try
            {
                CCMBusiness.IniFile.IniFileBO file = new IniFileBO();
                // Values come from CheckLiveUpdate and may be empty.
                file.IniWriteValue("DataCollection", "URLTrackingStatus", xiURLTrackingStatus);
                file.IniWriteValue("DataCollection", "CafeRevenueStatus", xiCafeRevenueStatus);
                AdditionalSetting objAddSetting = new AdditionalSetting();
                // The URL tracking status is also stored as the Top20LiveServerStatus additional
                // setting.
                objAddSetting.AdditionalSettingName = "Top20LiveServerStatus";
                objAddSetting.AdditionalSettingValue = xiURLTrackingStatus;

                CCMBusiness.AdditionalSettingBO.AddAdditionalSettingInDataBase(objAddSetting);
            }
            catch (Exception ex)
            {
                // This path logs synchronously with SaveError instead of the asynchronous logger
                // used elsewhere.
                CCMBusiness.EWSBO.SaveError(ex.Message, "MaintainDataCollectionTracking", "SpalsScreen.cs");
            }
        }

        /// <summary>
        /// This function is used to check condition for Compact and Repair
        /// </summary>
        private void CheckCompactRepair()
        {
            DateTime xiLastAutoRepairTime = DateTime.MinValue;
            // Both values come from the LastAutoRepairTime ini section; NextDBSize is raised to
            // ApplicationSettings.Number_256 when it is lower.
            xiLastAutoRepairTime = StringUtils.ObjectToDate(ReadConpactDatbaseStatus(ConstLastAutoRepairTime, ConstDate));
            double xiCheckDBSizeForCompact = StringUtils.ObjectToDouble(ReadConpactDatbaseStatus(ConstLastAutoRepairTime, ConstNextDBSize));

            if (xiCheckDBSizeForCompact < ApplicationSettings.Number_256)
            {
                xiCheckDBSizeForCompact = ApplicationSettings.Number_256;
            }

            // With no stored repair time the size check runs at once. Otherwise it runs only when
            // more than ApplicationSettings.Number_ZERO days have passed since the last successful
            // repair.
            if (xiLastAutoRepairTime == DateTime.MinValue)
            {
                //First time
                DoCompactAndRepairProcess(xiCheckDBSizeForCompact);
            }
            else
            {
                // For existing user
                double totalDaysDifference = StringUtils.ObjectToDate(System.DateTime.Now).Subtract(xiLastAutoRepairTime).TotalDays;
                if (totalDaysDifference > ApplicationSettings.Number_ZERO)
                {
                    DoCompactAndRepairProcess(xiCheckDBSizeForCompact);
                }
            }
        }

        /// <summary>
        /// This function is used to do auto backup processing on screen load.
        /// </summary>
        private static void AutoDBBackupProcess()
        {
            try
            {
                // The destination folder is created when missing, before ExecuteAutoBackup copies
                // the database.
                if (!(Directory.Exists(CCMConstant.dstDataBasePath)))
                {
                    Directory.CreateDirectory(CCMConstant.dstDataBasePath);
                }

                #region AutoBackup

                //Take Auto-DB backup without compaction
                CCMBusiness.DatabaseBackup.DataBaseBackupBO.ExecuteAutoBackup(CCMConstant.srcDataBasePath, CCMConstant.dstDataBasePath, true);

                #endregion
            }
            catch (Exception exceptObject)
            {
                EWSBO.RealTimeSaveErrorAsync(exceptObject.Message, "AutoDBBackupProcess", PageName);
            }
        }

        private void CheckProductConditionForDBBackup()
        {
            // Nothing is backed up when the source path is empty. For "5" a backup always runs.
            // For "10" it runs only when IsAutoBackupSet is false.
            if (!(string.IsNullOrEmpty(CCMConstant.srcDataBasePath)))
            {
                if (GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
                {
                    AutoDBBackupProcess();
                }
                else if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
                {
                    // Read here: DoProcess loads the backup settings only after this tick's copy.
                    CCMBusiness.DatabaseBackup.DataBaseBackupBO.GetDataForScheduleBackup();
                    if (!(CCMBusiness.DatabaseBackup.DataBaseBackupBO.IsAutoBackupSet))
                    {
                        AutoDBBackupProcess();
                    }
                }
            }
        }

        #endregion
        
        #region Event Handler Extra

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Stopped first so the 1 ms timer cannot fire again while the long startup work runs.
            timer1.Stop();
            // The backup runs before CheckCompactRepair can start the asynchronous compact.
            CheckProductConditionForDBBackup();
            CheckCompactRepair();

            if (GaldaRio.Cache.GetFromCache("PID").ToString() == "10")
            {
                // System matrix flags are written only for "PID" "10".
                InsertAllApplicationSettingInSystemMatrix();
                InsertPrinterSettingInSystemMatrix();
                InsertAllAdditionalSettingInSystemMatrix();
            }

            DoProcess();
        }

        private void timer1_Tick_1(object sender, System.EventArgs e)
        {
            // The 1500 ms timer fires once: it is stopped before SplashScreenProcess runs.
            timer1.Stop();
            SplashScreenProcess();
        }
        private void CompactRepairObject_RepairCompleted(CProcessingStatus xiProcessingStatusObject)
        {
            // The repair time is saved only after a successful compact; CheckDBCorrupted runs
            // either way.
            if (xiProcessingStatusObject.ProcessingStatus == GaldaRio.CProcessingStatus.Status.Success)
            {
                SaveLastAutoRepairTime();
            }      
            
            CheckDBCorrupted();
        }

        #endregion

        #region Windows process
        private void DoProcess()
        {
            // When called off the form's thread, the method reposts itself with BeginInvoke and
            // returns, so the label and the new timer are set up on the thread that owns the form.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(DoProcess));
                return;
            }

            Cursor = Cursors.Default;
            DBOperationsAfterCompactDatabase();
            string dispVer = CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("Display Version");
            VersionLabel.Text = dispVer;
            // A fresh timer bound to timer1_Tick_1 keeps the version visible for 1500 ms before
            // SplashScreenProcess starts.
            timer1 = new System.Windows.Forms.Timer();
            timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            timer1.Interval = 1500;
            timer1.Start();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here when disposing is true; the base form
            // then releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>		
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.VersionNameLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCopyrightText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(25)))));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            this.label1.UseWaitCursor = true;
            // 
            // VersionNameLabel
            // 
            this.VersionNameLabel.AccessibleDescription = null;
            this.VersionNameLabel.AccessibleName = null;
            resources.ApplyResources(this.VersionNameLabel, "VersionNameLabel");
            this.VersionNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(25)))));
            this.VersionNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.VersionNameLabel.Name = "VersionNameLabel";
            this.VersionNameLabel.UseCompatibleTextRendering = true;
            this.VersionNameLabel.UseWaitCursor = true;
            // 
            // VersionLabel
            // 
            this.VersionLabel.AccessibleDescription = null;
            this.VersionLabel.AccessibleName = null;
            resources.ApplyResources(this.VersionLabel, "VersionLabel");
            this.VersionLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(25)))));
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.UseCompatibleTextRendering = true;
            this.VersionLabel.UseWaitCursor = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            this.label2.UseCompatibleTextRendering = true;
            this.label2.UseWaitCursor = true;
            // 
            // labelCopyrightText
            // 
            this.labelCopyrightText.AccessibleDescription = null;
            this.labelCopyrightText.AccessibleName = null;
            resources.ApplyResources(this.labelCopyrightText, "labelCopyrightText");
            this.labelCopyrightText.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyrightText.Name = "labelCopyrightText";
            this.labelCopyrightText.UseCompatibleTextRendering = true;
            this.labelCopyrightText.UseWaitCursor = true;
            // 
            // SplashScreen
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = (System.Drawing.Image)GaldaRio.ZalrodexConstants.GetResourceBitmap("AboutWindow");
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelCopyrightText);
            this.Controls.Add(this.VersionNameLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SplashScreen_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
