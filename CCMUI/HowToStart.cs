/*
 * Loads a web page into the embedded browser when the registry reports Internet Explorer as
 * online, and otherwise shows a white panel with an offline notice. Load builds the address and
 * sets the browser's Url, and the Navigated handler later hides the wait animation or falls back
 * to the offline notice. The ContactUsUrl field is shared by both handlers: Load reads it as the
 * base address and Navigated overwrites it with the browser's current address. WndProc drops
 * system move commands and caption clicks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio;

namespace CCMUI
{
    public partial class HowToStart : CCMForm
    {

        #region global declaration
        CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        /// <summary>
        /// The base is followed directly by "owner=", so it must already end in "?" or "&amp;".
        /// Load reads it before the first navigation, so the later overwrite in Navigated does not
        /// change the built address.
        /// </summary>
        string ContactUsUrl = CCMConstant.ClickTrackingURL;
        string siteUrlWithCafeCode = string.Empty;
        string ownerid = "569";
        #endregion

        #region constructor
        public HowToStart()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        /// <summary>
        /// Load event of HowToStart form
        /// </summary>
        private void HowToStart_Load(object sender, EventArgs e)
        {
            string GlobalUserOfflineValue = CheckInternetExplorerStatus("GlobalUserOffline");

            // Only the exact text "0" counts as online; any other value shows the offline notice, as does
            // Mono, whose WebBrowser has no engine (it would show an empty page, and throws on the refresh a
            // dialog's disabling makes), so it is disposed.
            bool mono = Type.GetType("Mono.Runtime") != null;
            if (mono)
                webBrowserObject.Dispose();
            if (GlobalUserOfflineValue == "0" && !mono)
            {
                string OwnerId = ownerid;
                // With a base ending in "?", the result is base +
                // "owner=569&CafeCode=…&CityId=…&CountryId=…&CountryName=…&LanguageId=…", and each
                // setting is appended as it stands.
                siteUrlWithCafeCode = ContactUsUrl
                          + "owner=" + OwnerId
                          + "&CafeCode=" + ApplicationSettingBO.CafeCode
                          + "&CityId=" + ApplicationSettingBO.CityID
                          + "&CountryId=" + ApplicationSettingBO.CountryID
                          + "&CountryName=" + ApplicationSettingBO.CountryName
                          + "&LanguageId=" + ZalrodexConstants.Language;

                // UriKind.Absolute throws if the combined text is not an absolute address, and
                // Load does not catch it.
                webBrowserObject.Url = new Uri(siteUrlWithCafeCode, UriKind.Absolute);
            }
            else
            {
                // This is the same offline fallback that Navigated applies when the loaded address
                // does not match or an error occurs.
                BackColor = Color.White;
                OfflineLabel.Visible = true;
                webBrowserObject.Visible = false;
                waitPictureBox.Visible = false;
            }
            this.Focus();
        }

        private string CheckInternetExplorerStatus(string xiKeyName)
        {
            // This default is returned whenever the key is missing or an exception occurs, so any
            // failure to read the setting counts as online.
            string GlobalUserOfflineValue = "0";
            try
            {
                /*GlobalUserOffline = 0 means online and 1 means offline*/
                Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.CurrentUser;
                string regPath = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
                Microsoft.Win32.RegistryKey keyPath = reg;
                // Opening the key for writing can throw, for example when access is denied. The
                // catch then logs the error and leaves the default in place.
                Microsoft.Win32.RegistryKey dkey = keyPath.OpenSubKey(regPath, true);
                if (dkey != null)
                {
                    // If the value does not exist, GetValue returns null and ToString throws. The
                    // catch logs this and the default "0" is returned.
                    GlobalUserOfflineValue = dkey.GetValue(xiKeyName.ToUpper()).ToString();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name
                                , System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return GlobalUserOfflineValue;
        }

        /// <summary>
        /// Method is responsible for maximize
        /// and normal size of form
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 0x0112) // WM_SYSCOMMAND
                {
                    IntPtr sc = m.WParam;
                    // The comparison is exact, so related codes such as 0xF012 do not match this
                    // test and pass through.
                    if (sc.ToInt32() == 0xF010)
                        //if the system command is a move command
                        //then we return out of the windproc
                        //therefore we do no processing of the
                        //message.
                        return;
                }

                // 0xA1 is a non-client left-button press, and together with the move check above
                // it stops the user from dragging the form by its caption.
                if (m.Msg == 0xA1)
                {
                    if (((int)m.WParam) == 2) // HTCAPTION
                        return;
                }

                // Any exception from base processing is swallowed, so that message is simply left
                // unhandled.
                base.WndProc(ref m);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Method is responsible for refresh 
        /// the existing control
        /// </summary>
        public void RefreshControl()
        {
            try
            {

            }
            catch (Exception)
            {

            }
        }

        private void webBrowserObject_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                // A null document address changes nothing, so the wait animation stays visible.
                if (webBrowserObject.Document.Url != null)
                {
                    ContactUsUrl = webBrowserObject.Url.ToString();

                    string scheme = webBrowserObject.Document.Url.Scheme;
                    string host = webBrowserObject.Document.Url.Host;
                    string path = webBrowserObject.Document.Url.LocalPath;

                    System.Text.StringBuilder expectedUrl = new System.Text.StringBuilder();
                    expectedUrl.Append(scheme);
                    expectedUrl.Append("://");
                    expectedUrl.Append(host);
                    expectedUrl.Append(path);
                    if (!ContactUsUrl.Contains(expectedUrl.ToString()))
                    {
                        BackColor = Color.White;
                        OfflineLabel.Visible = true;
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
                // Reaching this block, for example because Document is null, shows the offline
                // notice instead of the page.
                BackColor = Color.White;
                OfflineLabel.Visible = true;
                webBrowserObject.Visible = false;
                waitPictureBox.Visible = false;
            }
       }
        #endregion
    }
}
