using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CCMEntities;
using CCMBusiness;
using GaldaRio;
using System.Reflection;
using GaldaRio.DataType;
using CCMBusiness.LiveUpdate;


namespace CCMUI
{
    public partial class NoticeBoard : CCMForm
    {

        // Description           :   To redirect to any web page that has to be available for future purpose .
        private string messageBoardUrl = string.Empty;
        private string siteUrlWithCafeCode = string.Empty;
        public bool IsFirstTimeOpening = false;

        public NoticeBoard()
        {
            // The page address is read before the controls are built and is used on Load.
            messageBoardUrl = CCMBusiness.LiveUpdate.CCMLiveUpdate.GetNoticBoardPage();
            InitializeComponent();
        }

        /// <summary>
        /// Method          :   CheckInternetExplorerStatus
        /// Description     :   Reads the given Internet Explorer setting of the current user from the registry
        /// </summary>
        /// <returns>string</returns>
        private string CheckInternetExplorerStatus(string xiKeyName)
        {

            // "0" is the result whenever the key, the value or the read is unavailable, and the
            // caller treats "0" as online.
            string userStatus = "0";
            try
            {
                Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.CurrentUser;
                Microsoft.Win32.RegistryKey skey = rkey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true);
                if (skey != null)
                {
                    // A missing value makes GetValue return null, so ToString throws and is
                    // logged, leaving the result at "0".
                    userStatus = skey.GetValue(xiKeyName.ToUpper()).ToString();
                }

            }
            catch (Exception exception)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return userStatus;
        }

        /// <summary>
        /// Converts string value with '.' into int 
        /// ex : 2.0 to 20
        /// </summary>
        /// <param name="versionNumber">Version Value with '.'</param>
        /// <returns>Version Value with out '.' </returns>
        public int NumericVersionValue(string versionNumber)
        {
            // Null or empty input gives 0.
            if (versionNumber == null || versionNumber.Length == 0)
            {
                return 0;
            }
            int iVersionValue = StringUtils.StringToInteger(versionNumber.Trim().Replace(".", string.Empty)); if (iVersionValue < 0) { iVersionValue = 0; }
            return iVersionValue;
        }


        private void NoticeBoard_Load(object sender, EventArgs e)
        {
            if (Cache.GetFromCache("PID").ToString() == "10")
            {
                LowerLabel.Text = UILibrary.ApplicationSettings.GetResourceString("LowerLabelforICM");
            }
            else  if (Cache.GetFromCache("PID").ToString() == "5")
            {
                LowerLabel.Text = UILibrary.ApplicationSettings.GetResourceString("LowerLabelforC2R");
            }
            Assembly Asm = Assembly.GetExecutingAssembly();
            AssemblyName Name = Asm.GetName();
            Version ver = Name.Version;
            string XsStrOwnerVersionNumber = (ver == null) ? string.Empty : ver.ToString();
            NumericVersionValue(XsStrOwnerVersionNumber);
            string pid = CCMBusiness.ApplicationSettingBO.PID; 
           
           
            int browUrlheight = webBrowserObject.Height;
            
                siteUrlWithCafeCode = messageBoardUrl + "?PID=" + pid + "&City=" + CCMBusiness.ApplicationSettingBO.CityID + "&CafeCode="
                                       + CCMBusiness.ApplicationSettingBO.CafeCode + "&ServerId=" + CCMBusiness.ApplicationSettingBO.ServerID + "&CountryId="
                                       + CCMBusiness.ApplicationSettingBO.CountryID + "&LanguageId=" + ZalrodexConstants.Language;
            

            string userStatus = CheckInternetExplorerStatus("GlobalUserOffline");
            // Only an exact "0" navigates; any other stored value shows the offline labels
            // instead, as does Mono, whose WebBrowser has no engine (it shows an empty page, or throws on navigating,
            // showing, hiding and the refresh a dialog's disabling makes), so it is disposed.
            if (userStatus == "0" && Type.GetType("Mono.Runtime") == null)
            {
                webBrowserObject.Url = new System.Uri(siteUrlWithCafeCode, UriKind.Absolute);
            }
            else if (userStatus == "0")
            {
                userStatus = "1";
                webBrowserObject.Dispose();
            }
            if (userStatus != "0")
            {
                this.BackColor = Color.White;
                UpperLabel.Visible = true;
                LowerLabel.Visible = true;
                webBrowserObject.Visible = false;
                waitPictureBox.Visible = false;
            }
            this.Focus();

        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// this event shows the offline message when the browser has left the notice board page
        /// </summary>
        /// <param name="sender">the target on which the event is raised</param>
        /// <param name="e">eventhandler arguments</param>
        private void webBrowserObject_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                if (webBrowserObject.Document.Url != null)
                {
                    // The browser's current address is read here; the field keeps the
                    // configured board page.
                    string currentUrl = webBrowserObject.Url.ToString();
                    String Urlscheme = webBrowserObject.Document.Url.Scheme;
                    String UrlHost = webBrowserObject.Document.Url.Host;
                    String UrlPath = webBrowserObject.Document.Url.LocalPath;
                    StringBuilder sbuilder = new StringBuilder();
                    sbuilder.Append(Urlscheme);
                    sbuilder.Append("://");
                    sbuilder.Append(UrlHost);
                    sbuilder.Append(UrlPath);

                    if (!messageBoardUrl.Contains(sbuilder.ToString()))
                    {
                        this.BackColor = Color.White;
                        UpperLabel.Visible = true;
                        LowerLabel.Visible = true;
                        webBrowserObject.Visible = false;
                        waitPictureBox.Visible = false;
                    }
                    else
                    {
                        waitPictureBox.Visible = false;
                    }
                }
            }
            catch
            {
                this.BackColor = Color.White;
                UpperLabel.Visible = true;
                LowerLabel.Visible = true;
                webBrowserObject.Visible = false;
                waitPictureBox.Visible = false;
            }
        }

        /// <summary>
        /// Wnd proc.
        /// </summary>
        /// <param name="m">a Message, passed by reference, that represents the window message to process.</param>
        protected override void WndProc(ref Message m)
        {
            // To disable move from the system menu
            try
            {
                // 0x112 is WM_SYSCOMMAND and 61456 (0xF010) is SC_MOVE, so the system menu's Move
                // command is dropped and never reaches the base handler.
                if (m.Msg == 0x112)
                {
                    IntPtr wParam = m.WParam;
                    if (wParam.ToInt32() == 61456)
                    {
                        return;
                    }
                }
                // To disable move functionality    
                if (m.Msg == 0xA1)
                {
                    // With WM_NCLBUTTONDOWN (0xA1), a wParam of 2 is HTCAPTION, so a press on the
                    // title bar is swallowed and cannot start a drag.
                    if (m.WParam.ToInt32() == 0x2)
                        return;
                }
                base.WndProc(ref m);
            }
            catch
            {
            }
        }

        private void NoticeBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set by the caller; when false, closing records nothing.
            if (IsFirstTimeOpening)
            {
                ApplicationSettingEntity XoRelease = new ApplicationSettingEntity();
                XoRelease.UserId = ServerLogin.UId;
                // The row is inserted only when this user has none, so closing again does not add
                // a duplicate.
                int releaseno = ApplicationSettingBO.getCountForReleaseTable(ServerLogin.UId);
                if (releaseno == 0)
                {

                    ApplicationSettingBO.insertIntoRelease(XoRelease);
                }
            }
        }

        private void NoticeBoard_Resize(object sender, EventArgs e)
        {
            // Every resize pins the form to the screen's top-left corner.
            this.Location = new System.Drawing.Point(0, 0);
            // The browser is kept 5 px shorter and 4 px narrower than the form.
            webBrowserObject.Height = this.Height - 5;
            webBrowserObject.Width = this.Width - 4;

        }




    }
}
