/*
 * Runs the server login dialog, which checks a typed user name and password against stored user
 * data, records login and logout times, and then either opens a new main page or hands control
 * back to one that is already running. On load it sets up an evaluation reminder from registry
 * values, adjusts its layout for new or existing installations, and starts a background thread
 * that deletes old URL tracking files. Static fields carry the logged-in user's id, name and
 * permissions, and MainPage reads and writes them. The Close button, the FormClosing event and the
 * reminder link work together through restartAfteReg and LoginClicked to decide whether closing
 * the dialog exits the application.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CCMBusiness.IniFile;
using CCMUI.UILibrary;
using GaldaRio;
using GaldaRio.DataType;
using CCMEntities;
using CCMBusiness;
using CCMBusiness.LiveUpdate;
using CCMUI.Controls;

namespace CCMUI
{
	public class ServerLogin : CCMDialog
	{
		#region Public variables
		/// <summary>
		/// Permission groups of the last user who logged in, reloaded from
		/// SecurityPermissionGroupBO on each successful login.
		/// </summary>
		public static Hashtable Permission = new Hashtable();
		public static string UserName = String.Empty;
		/// <summary>
		/// Stays at Int32.MinValue until a login succeeds, then holds the UId column of the matched
		/// user row.
		/// </summary>
		public static int UId = Int32.MinValue;
		/// <summary>
		/// User id of the last login tracking record written by SaveLoginTracking, compared with
		/// the next user so that logging in again as the same user opens no new record.
		/// </summary>
		public static int serverLoginPrevUserID = 0;
		public static bool isCloseClickAfterReLogin = false;
		public static bool isCloseClickAfterSwitchUser = false;
		#endregion

		#region Private variables
		/// <summary>
		/// Set only on a successful login while the main page is up, so that FormClosing can tell a
		/// login from a plain close.
		/// </summary>
		bool LoginClicked = false;
		public const string mainPage = "MainPage";
		/// <summary>
		/// Main page to show again after a relogin; when set, it is cast to MainPage.
		/// </summary>
		public CCMForm ReLoginForm;
		public const string userLoginTrackingId = "UserLoginTrackingId";
		public int UserLoginTrackId;
		private DataTable dtVerifyUser = new DataTable();
		/// <summary>
		/// Name of the last user who logged in, used to restore UserName after a failed lookup.
		/// </summary>
		public static string name = String.Empty;
		public bool CancelEvent = false;
		/// <summary>
		/// Condition template for the BO queries, for example "UserLoginTrackId = 42".
		/// </summary>
		public const string strFormatCondition = "{0} = {1}";
		public const string Whitelist = "Whitelist";
		public const string WhiteListValue = "WhiteListDate";
		/// <summary>
		/// Two file patterns separated by ';' that the cleanup thread splits and searches one at a
		/// time.
		/// </summary>
		private const string strFilter = "URLData_*.csv;*.zip";
		private const string NO = "NO";
		private const string DAYSREMAINING = "DaysRemaining";
		private const string REGISTER = "register";
		private const string ACTIVATE = "activate";
		#endregion

		#region Designer variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox txtLoginName;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label FT_ServerLoginTitle;
		private CCMButton LoginButton;
		private CCMButton CloseButton;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblPassword;
		private CCMLine ccmLine1;
		private CCMLine ccmLine2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label UserIDLabel;
		private System.Windows.Forms.Label PasswordLabel;
		private System.Windows.Forms.Label FT_DefaultPwdText;
		private System.Windows.Forms.Label AdminLabel;
		private System.Windows.Forms.Label PWDlabel;
		private System.Windows.Forms.Label VersionLabel;
		private System.Windows.Forms.Label VersionNameLabel;
		private System.Windows.Forms.GroupBox grpReminder;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		#endregion

		#region Constructor

		public ServerLogin()
		{
			InitializeComponent();
		}
		#endregion Constructor
		#region Private Event Handlers
		/// <summary>
		/// Load order: reminder, layout, images, then the cleanup thread. IsBackground keeps the
		/// file scan from holding the process open after the UI exits.
		/// </summary>
		private void ServerLogin_Load(object sender, EventArgs e)
		{
			DispalayRemainder();
			
			PopulateServerLogin();
			pictureBox1.Image = ZalrodexConstants.GetResourceBitmap("Password_key_image");
			pictureBox2.Image = ZalrodexConstants.GetResourceBitmap("Clinck_logo1");
			Thread urltrackingthread = new Thread(new ThreadStart(SetUrlTrackingFileDataCleanUpActivity));
			urltrackingthread.IsBackground = true;
			urltrackingthread.Start();
		}


		/// <summary>
		/// Shows the evaluation reminder only when the language is en-IN. A missing CafeStatus
		/// value shows the box with its designer text, and a CafeStatus of 1 keeps it hidden.
		/// </summary>
		private void DispalayRemainder()
		{
			try
			{
				grpReminder.Visible = false;
				if (String.Compare(ZalrodexConstants.Language, "en-IN", true) == 0)
				{
					string cafeStatus = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\zalrodex\iCafe Manager\1.00.0000", "CafeStatus");
				
					//if it is not already registered then only show reminder
					if (!string.IsNullOrEmpty(cafeStatus))
					{
						int status = StringUtils.StringToInteger(cafeStatus);
						if (status != 1)
						{
							string isEmailActivationStr = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\zalrodex\iCafe Manager\1.00.0000", "IsEmailActivation");
							if (!string.IsNullOrEmpty(isEmailActivationStr))
							{
								int isEmailActivation = StringUtils.StringToInteger(isEmailActivationStr);
								string timeRemainingstr = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\zalrodex\iCafe Manager\1.00.0000", DAYSREMAINING);
								int timeRemaining = StringUtils.StringToInteger(timeRemainingstr);
								// Values at or below zero are shown as 0. The format below pads to
								// two digits, so 7 becomes "07" and the title reads "Only 07 days
								// left".
								if (timeRemaining <= 0)
									timeRemainingstr = "0";
								grpReminder.Visible = true;
								timeRemainingstr = string.Format("{0:00}", StringUtils.StringToInteger(timeRemainingstr));
								grpReminder.Text = @"Reminder - Only " + timeRemainingstr + @" days left for Evaluation.";
								// Swaps one word in label3 so the link text matches the next step.
								// Replace is case-sensitive, so nothing changes if the word is
								// missing.
								if (isEmailActivation == 0)//email not send
								{
									label3.Text = label3.Text.Replace(ACTIVATE, REGISTER); 
								}
								else if (isEmailActivation == 1)//email sent
								{
									label3.Text = label3.Text.Replace(REGISTER, ACTIVATE); 
								}
							}
						}
					}					
					else
					{
						grpReminder.Visible = true;
					}

				}
			}
			catch (Exception ex)
			{
				Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
			}
		}
		
		/// <summary>
		/// DoValidation returns true on failure, so the lookup runs only when both fields pass. The
		/// name is lowercased and trimmed for the lookup, and the returned Pwd is then compared
		/// case-sensitively with the password as typed.
		/// </summary>
		private void LoginButton_Click(System.Object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			UserLoginTrackingEntity xoUserLoginTrackingEntity = new UserLoginTrackingEntity();
			if (!DoValidation())
			{
				UserBO.VerifyUserData(txtLoginName.Text.ToLower().Trim(), txtPassword.Text.Trim(), out dtVerifyUser);                    
                // UserName is set before the user is known to exist and is put back to name when
                // the lookup finds no row.
                UserName = txtLoginName.Text.Trim();
				
				if (dtVerifyUser != null && dtVerifyUser.Rows.Count > 0)
				{
					if (String.Compare(dtVerifyUser.Rows[0]["Pwd"].ToString(), txtPassword.Text, false) == 0)
					{
                        if (!CompareVersions())
                        {
                            VersionCompatibility versionCompatibility = new VersionCompatibility();
                            versionCompatibility.ShowDialog();
                            return;
                        }
                        UId = StringUtils.StringToInteger(dtVerifyUser.Rows[0]["UId"].ToString());
						name = UserName;
						ShowInTaskbar = false;
						// A modal dialog closes through DialogResult OK, which FormClosing lets
						// through. A modeless one is only hidden.
						if (Modal) DialogResult = DialogResult.OK; else this.Hide();

						

						ServerLogin.Permission = SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(UId);

                        // The main page is already up, as with a switch user or relogin. Logging
                        // in again as the same user reuses the open tracking record. A different
                        // user closes the old record and opens a new one.
                        if (MainPage.homepage == mainPage)
						{
                            if (MainPage.prevUserID == UId || ServerLogin.serverLoginPrevUserID == UId)//previously server login and mainpage user is same
							{
								MainPage.prevUserID = 0;
							}
							else
							{
                               

								// Must run before SaveLoginTracking, because it finds the old
								// record through MainPage.logoutTrackingId, which
								// SaveLoginTracking overwrites.
								UpdateUserLoginTracking();
                                
								SaveLoginTracking(UId);
                                
                                ServerLogin.isCloseClickAfterSwitchUser = true;
							}
							ServerLogin.isCloseClickAfterReLogin = false;
							LoginClicked = true;
						}
						else//set when relogin is clicked
						{
							if (ReLoginForm != null)
							{
								(ReLoginForm as MainPage).SaveLoginTracking(UId);
								(ReLoginForm as MainPage).Show();
							}
							else
							{
								// First login of the run: refresh the URL whitelist when its saved
								// date is before today, start the live update check and the
								// session warning, then open a new main page.
								IniFileBO ini = new IniFileBO();
								string whiteListDate = ini.IniReadValue(Whitelist, WhiteListValue);
								DateTime lastupdated = StringUtils.ObjectToDateTime(whiteListDate);
								if (lastupdated.Date < DateTime.Now.Date)
								{
									URLBlockingBO.SaveURLWhiteListThread();
								}
								ClientLiveUpdateBO.AsyncCheckLiveUpdate();
                                ShowUserSessionMessage();
								MainPage xoMainPage = new MainPage();
								xoMainPage.SaveLoginTracking(UId);
								xoMainPage.Show();
							}
						}
					}
					else
					{
						CommonClass.ShowMessage("InvalidPassword", "ServerLogin", this.txtPassword);
						txtPassword.Text = string.Empty;
					}
				}
				else
				{
					CommonClass.ShowMessage("NoSuchUser", "ServerLogin", this.txtLoginName);
					txtLoginName.Text = String.Empty;
					txtPassword.Text = String.Empty;
					UserName = name;
				}
			}
			this.Cursor = Cursors.Default;
		}

        /// <summary>
        /// Display's Active UserSession Message on ServerLogin screen.
        /// </summary>
        private void ShowUserSessionMessage()
        {
            // Counts sessions whose TransferSession is False and stores the count as a DWord in
            // the registry. It warns only when the registry's UpdateStatus is "1" and the stored
            // count is above zero. Errors are logged and never reach the login.
            try
            {                
                if (ZalrodexConstants.CheckNComputingSystem())
                {
                    //Checking the sessions active count and writing to the registry.
                    string condition = string.Format(strFormatCondition, "TransferSession", false);
                    int count = TempSessionBO.getCount(condition);
                    // A count below zero is never written, so the registry keeps its earlier
                    // value.
                    if (count >= 0)
                    {
                        ZalrodexConstants.WriteRegistry(Microsoft.Win32.Registry.LocalMachine, Microsoft.Win32.RegistryValueKind.DWord, @"SOFTWARE\zalrodex\Clinck v3", "IsSessionRunning", count.ToString());
                    }

                    //Displaying the Session Message.
                    string strUpdateStatus = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\zalrodex\Clinck v3", "UpdateStatus");
                    if (!string.IsNullOrEmpty(strUpdateStatus))
                    {
                        if (strUpdateStatus == 1.ToString())
                        {
                            string strSession = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\zalrodex\Clinck v3", "IsSessionRunning");
                            if (!string.IsNullOrEmpty(strSession))
                            {
                                if (StringUtils.StringToInteger(strSession) > 0)
                                {                                    
                                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MS_UserSessionMsg"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }                     
            }
            catch (Exception ex)
            {
                Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
        }

		/// <summary>
		/// When the main page is up, closing only sets the relogin flags and the main page keeps
		/// running. Otherwise the whole application exits.
		/// </summary>
		private void CloseButton_Click(System.Object sender, System.EventArgs e)
		{
			CancelEvent = true;			

            if (MainPage.homepage == mainPage)
            {
                //This event is executed at clicking the server login screen close button after user relogin.
                ServerLogin.isCloseClickAfterReLogin = true;
                ServerLogin.isCloseClickAfterSwitchUser = false;
                MainPage.disableRightClickonTerminal = true;
            }
            else
            {
                Application.Exit();
            }
		}

		/// <summary>
		/// Alt+F4 reaches this handler because KeyPreview is on, and it takes the same path as the
		/// Close button.
		/// </summary>
		private void ServerLogin_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Alt == true && e.KeyCode == Keys.F4)
			{
				CloseButton_Click(new Object(), new EventArgs());
			}
		}

		/// <summary>
		/// restartAfteReg lets the reminder link close the form without ending the application, and
		/// the flag is cleared so a later close acts normally. A DialogResult of OK means a login
		/// succeeded.
		/// </summary>
		private void ServerLogin_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (restartAfteReg)
			{
				restartAfteReg = false;
				return;
			}
			if (DialogResult == DialogResult.OK) return;
			CancelEvent = true;

            if (MainPage.homepage != ServerLogin.mainPage)
            {
                // Mono's Application.Exit, unlike Windows', does not ignore a call made while it runs.
                if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
                return;
            }

			// Closing while the main page is up, without a successful login, marks the relogin as
			// abandoned in the same way as CloseButton_Click.
			if (!LoginClicked)
			{
				//This event is executed at clicking the server login screen close button after user relogin.
				ServerLogin.isCloseClickAfterReLogin = true;
				ServerLogin.isCloseClickAfterSwitchUser = false;
				MainPage.disableRightClickonTerminal = true;				
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Performs validation on the mandatory fields
		/// Login Name and Password
		/// </summary>
		/// <returns>True if validation failed and False if success</returns>
		private bool DoValidation()
		{
			// The login name is checked with the bounds 0 and 55 and the password with 0 and 15.
			// The first field that fails shows its message and takes the focus. An exception is
			// logged and also counts as a failure.
			string sError = string.Empty;
			Hashtable xoHashtable = new Hashtable();
			try
			{
				xoHashtable.Add(1, ApplicationSettings.GetResourceString("ServerLoginUserNameText"));
				sError = UtilityClass.ValidateStringField(xoHashtable, txtLoginName.Text, 0, 55);
				xoHashtable.Clear();
				if (!String.IsNullOrEmpty(sError))
				{
					ZalrodexConstants.ShowMessageBox(sError, ApplicationSettings.GetResourceString("ServerLogin"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtLoginName.Focus();
					return true;
				}

				xoHashtable.Add(1, ApplicationSettings.GetResourceString("ServerLoginPassword"));
				sError = UtilityClass.ValidateStringField(xoHashtable, txtPassword.Text, 0, 15);
				xoHashtable.Clear();
				if (!String.IsNullOrEmpty(sError))
				{
					ZalrodexConstants.ShowMessageBox(sError, ApplicationSettings.GetResourceString("ServerLogin"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtPassword.Focus();
					return true;
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
				return true;
			}
			return false;
		}
        #endregion Public Methods
        
		#region UserLoginTracking
		/// <summary>
		/// This method updates the user login tracking record with the last time of servicing the server
		/// </summary>
		/// <returns></returns>
		public CProcessingStatus UpdateUserLoginTracking()
		{
			// Sets only LogOutTime, to now, on the record whose id is MainPage.logoutTrackingId.
			CProcessingStatus xoProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

			string[] FieldsToBeUpdated = new string[1];
			FieldsToBeUpdated[0] = "LogOutTime";
			
			UserLoginTrackingEntity xoLoginTrackingEntity = new UserLoginTrackingEntity();
			xoLoginTrackingEntity.LogOutTime = DateTime.Now;

			string condition = string.Format(strFormatCondition, "UserLoginTrackId", MainPage.logoutTrackingId);

			xoProcessingStatus = UserLoginTrackingBO.update(xoLoginTrackingEntity, condition, FieldsToBeUpdated);
			
			return xoProcessingStatus;
		}
		#endregion

		#region Insert Login Time
		/// <summary>
		/// This method inserts a new UserLoginTrackingEntity
		/// </summary>
        public void SaveLoginTracking(int xiUserId)
		{
			// The new record starts with equal login and logout times, and UpdateUserLoginTracking
			// later moves LogOutTime forward. The id read from the entity after the insert becomes
			// the record for the next logout, for MainPage and for the cache key
			// UserLoginTrackingId.
			UserLoginTrackingEntity xoUserLoginTrackingEntity = new UserLoginTrackingEntity();
			
			xoUserLoginTrackingEntity.UId = xiUserId;
			xoUserLoginTrackingEntity.LoginTime = DateTime.Now;
			xoUserLoginTrackingEntity.LogOutTime = DateTime.Now;
			
			UserLoginTrackingBO.insert(xoUserLoginTrackingEntity);
			MainPage.logoutTrackingId = xoUserLoginTrackingEntity.UserLoginTrackId;
            MainPage.prevUserID = xiUserId;
            ServerLogin.serverLoginPrevUserID = xiUserId;

            Cache.AddToCache(userLoginTrackingId, xoUserLoginTrackingEntity.UserLoginTrackId);
		}
		#endregion

		#region Helper functions

		/// <summary>
		/// The new installation flag is matched against "TRUE" in either case. When it is set, the
		/// default credential labels are shown and the thanks page opens minimized, with any
		/// failure to start it ignored.
		/// </summary>
		private void PopulateServerLogin()
		{
			DataTable query = new DataTable();
			CProcessingStatus xoProcessingStatus = ApplicationSettingBO.GetNewInstallationInfo(out query);
			VersionLabel.Text = CCMLiveUpdate.VersionNumber("Display Version");
			if (xoProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && query.Rows.Count > 0)
			{
				if (query.Rows[0]["KeyValue"].ToString().ToUpper() == Convert.ToBoolean(true).ToString().ToUpper())
				{//To check the new cafe is registerd or not.
					CommonClass.ControlsVisibility(new Control[5] { UserIDLabel, AdminLabel, PWDlabel, PasswordLabel, FT_DefaultPwdText }, true);
					string finalCode = string.Empty;
					if (!string.IsNullOrEmpty(ApplicationSettingBO.CafeCode))
					{
						finalCode = ApplicationSettingBO.CafeCode;
					}
					else if (!string.IsNullOrEmpty(ApplicationSettingBO.TempCafeCode))
					{
						finalCode = ApplicationSettingBO.TempCafeCode;
					}				
					
					try
					{
						var queryString = "cafecode=" + ApplicationSettingBO.CafeCode + "&CountryID=" + ApplicationSettingBO.CountryID + "&LanguageId=" + ZalrodexConstants.Language;
						// The query string goes through EnryptString, so it is Base64-encoded and
						// then percent-escaped before it is added after the '?'.
						var url = CCMLiveUpdate.GetThanksPage() + "?" + EnryptString(queryString);
						System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized });
					}
					catch
					{
					}
				}
				else
				{
					CommonClass.ControlsVisibility(new Control[5] { UserIDLabel, AdminLabel, PWDlabel, PasswordLabel, FT_DefaultPwdText }, false);
					// Without the credential labels, the form shrinks and the buttons are pinned
					// to the bottom right. For a 75x23 Close button: X = 481 - 85 = 396, Y = 263 -
					// 31 = 232, and Login sits 10 pixels to its left.
					ClientSize = new System.Drawing.Size(481, 263);
					ccmLine1.Location = new Point(6, 220);
					CloseButton.Location = new Point(this.ClientSize.Width - (CloseButton.Width + 10), this.ClientSize.Height - (CloseButton.Height + 8));
					LoginButton.Location = new Point(CloseButton.Location.X - (LoginButton.Width + 10), this.ClientSize.Height - (LoginButton.Height + 8));
					this.lblPassword.Location = new Point(this.lblUserName.Location.X, 187);
					this.txtPassword.Location = new Point(this.txtLoginName.Location.X, this.lblPassword.Location.Y);
				}
			}
		}

        /// <summary>
        /// Turns the text into ASCII bytes, so any non-ASCII character becomes '?', then
        /// Base64-encodes them. An encoding error leaves the result empty.
        /// </summary>
        public static string EnryptString(string strEncrypted)
        {
            String result = string.Empty;
            try
            {
                byte[] encbuff = System.Text.Encoding.ASCII.GetBytes(strEncrypted);
                result = Convert.ToBase64String(encbuff);
            }
            catch
            {
            }
            return SearchEncode(result);
        }

        /// <summary>
        /// '%' is replaced first so that the '%' of later escapes is not escaped again. Base64 text
        /// only ever holds '+' and '/' from this list, so "ab+/=" becomes "ab%2B%2F=" and '=' stays
        /// as it is.
        /// </summary>
        private static string SearchEncode(string query)
        {
            try
            {
                if (!string.IsNullOrEmpty(query))
                {
                    query = query.Replace("%", "%25");
                    query = query.Replace("$", "%24");                    
                    query = query.Replace("-", "%2D");
                    query = query.Replace("_", "%5F");
                    query = query.Replace(".", "%2E");
                    query = query.Replace("+", "%2B");
                    query = query.Replace("!", "%21");
                    query = query.Replace("\"", "%22");
                    query = query.Replace("'", "%27");
                    query = query.Replace("(", "%28");
                    query = query.Replace(")", "%29");
                    query = query.Replace(";", "%3B");
                    query = query.Replace("/", "%2F");
                    query = query.Replace("?", "%3F");
                    query = query.Replace(":", "%3A");
                    query = query.Replace("@", "%40");
                    query = query.Replace("&", "%26");
                    query = query.Replace("|", "%7C");
                    query = query.Replace("#", "%23");
                    query = query.Replace(" ", "%20");                    
                }
            }
            catch
            {
            }
            return query;
        }

        /// <summary>
        /// Login goes on only when the stored DB version string equals Application.ProductVersion
        /// exactly.
        /// </summary>
        private bool CompareVersions()
        {
            string dbVersion = CCMLiveUpdate.VersionNumber("DB Version");
            if (dbVersion == Application.ProductVersion)
            {
                return true;
            }
            return false;
        }

		#endregion

        #region URL Tracking
        /// <summary>
        /// Runs on the background thread from Load. When URL tracking is on and the folder exists,
        /// it deletes files that match either pattern and that CheckFileDate rejects. An error on
        /// one file is logged and the scan goes on with the next. A missing folder is created
        /// instead, and nothing is deleted on that run.
        /// </summary>
        private void SetUrlTrackingFileDataCleanUpActivity()
        {
            try
            {
                string sAttributeValue = AdditionalSettingBO.GetAdditionalSettingValue("EnableUrlTracking");
                if (StringUtils.ObjectToBool(sAttributeValue))
                {                    
                    sAttributeValue = AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFileLimit");
                    int limit = StringUtils.ObjectToInteger(sAttributeValue);

                    string urlPath = AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFilePath");
                    if (!string.IsNullOrEmpty(urlPath) && Directory.Exists(urlPath))
                    {
                        string[] filterList = strFilter.Split(';');
                        string[] files = null;
                        foreach (string filter in filterList)
                        {
                            files = Directory.GetFiles(urlPath, filter);
                            foreach (string file in files)
                            {
                                try
                                {
                                    if (!CheckFileDate(File.GetCreationTime(file)))
                                    {
                                        File.Delete(file);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                                }
                            }
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(urlPath);
                    }
                }                                
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Keeps a file whose creation date is on or after today minus the limit in days. With a
        /// limit of 7 on the 10th, a file made on the 3rd is kept and one made on the 2nd is
        /// deleted. A missing limit becomes 0, which keeps only today's files and keeps the
        /// negation in range.
        /// </summary>
        private bool CheckFileDate(DateTime xiFileCreationTime)
        {
            string sAttributeValue = AdditionalSettingBO.GetAdditionalSettingValue("UrlTrackingFileLimit");
            int limit = StringUtils.ObjectToInteger(sAttributeValue);
            limit = limit == Int32.MinValue ? 0 : limit;

            DateTime StartDate = DateTime.Now.AddDays(-limit).Date;
            DateTime FileDateToCompare = xiFileCreationTime.Date;
            int result = StartDate.CompareTo(FileDateToCompare);
            if (result > 0)
                return false;
            else
                return true;
        }
        #endregion URL Tracking

        #region Reminder box

        private bool restartAfteReg = false;
        /// <summary>
        /// With no IsEmailActivation value, nothing happens. A value of 0 opens the registration
        /// dialog. Any other value closes this form and opens product activation. A Yes result
        /// closes the form and shows the splash screen, and No just closes the form. Every Close
        /// here sets restartAfteReg first so FormClosing does not exit the application.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string isEmailActivationStr = ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\zalrodex\iCafe Manager\1.00.0000", "IsEmailActivation");
			if (!string.IsNullOrEmpty(isEmailActivationStr))
			{
				int isEmailActivation = StringUtils.StringToInteger(isEmailActivationStr);
				var result = DialogResult.None;
				if (isEmailActivation == 0)//email not send
				{
					result = (new CafeRegistration(true) { fromServerLogin = true }).ShowDialog();
				}
				else//email sent
				{
					restartAfteReg = true;
					this.Close();
					ProductActivation activation = new ProductActivation();
					result = activation.ShowDialog();
				}
				if (result == DialogResult.Yes)
				{
					restartAfteReg = true;
					this.Close();
					SplashScreen hh = new SplashScreen();
					hh.ShowDialog();
				}
				else if (result == DialogResult.No)
				{
					restartAfteReg = true;
					this.Close();
				}
			}
		}

		#endregion Reminder box

		#region Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Enter triggers LoginButton through AcceptButton. Escape triggers CloseButton through
		/// CancelButton, and its Cancel DialogResult also closes a modal dialog, which then runs
		/// FormClosing.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerLogin));
			this.txtLoginName = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.FT_ServerLoginTitle = new System.Windows.Forms.Label();
			this.LoginButton = new CCMButton();
			this.CloseButton = new CCMButton();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.ccmLine1 = new CCMLine();
			this.ccmLine2 = new CCMLine();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.UserIDLabel = new System.Windows.Forms.Label();
			this.PasswordLabel = new System.Windows.Forms.Label();
			this.FT_DefaultPwdText = new System.Windows.Forms.Label();
			this.AdminLabel = new System.Windows.Forms.Label();
			this.PWDlabel = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.VersionNameLabel = new System.Windows.Forms.Label();
			this.grpReminder = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.grpReminder.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtLoginName
			// 
			this.txtLoginName.AccessibleDescription = null;
			this.txtLoginName.AccessibleName = null;
			resources.ApplyResources(this.txtLoginName, "txtLoginName");
			this.txtLoginName.BackgroundImage = null;
			this.txtLoginName.Name = "txtLoginName";
			// 
			// txtPassword
			// 
			this.txtPassword.AccessibleDescription = null;
			this.txtPassword.AccessibleName = null;
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.BackgroundImage = null;
			this.txtPassword.Name = "txtPassword";
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// FT_ServerLoginTitle
			// 
			this.FT_ServerLoginTitle.AccessibleDescription = null;
			this.FT_ServerLoginTitle.AccessibleName = null;
			resources.ApplyResources(this.FT_ServerLoginTitle, "FT_ServerLoginTitle");
			this.FT_ServerLoginTitle.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.FT_ServerLoginTitle.Name = "FT_ServerLoginTitle";
			// 
			// LoginButton
			// 
			this.LoginButton.AccessibleDescription = null;
			this.LoginButton.AccessibleName = null;
			resources.ApplyResources(this.LoginButton, "LoginButton");
			this.LoginButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
			this.LoginButton.BackgroundImage = null;
			this.LoginButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.LoginButton.Font = null;
			this.LoginButton.Name = "LoginButton";
			this.LoginButton.Scheme = CCMButton.Schemes.Blue;
			this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.AccessibleDescription = null;
			this.CloseButton.AccessibleName = null;
			resources.ApplyResources(this.CloseButton, "CloseButton");
			this.CloseButton.BackColor = System.Drawing.Color.FromArgb(0, 225, 225, 225);
			this.CloseButton.BackgroundImage = null;
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Font = null;
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Scheme = CCMButton.Schemes.Blue;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// lblUserName
			// 
			this.lblUserName.AccessibleDescription = null;
			this.lblUserName.AccessibleName = null;
			resources.ApplyResources(this.lblUserName, "lblUserName");
			this.lblUserName.Name = "lblUserName";
			// 
			// lblPassword
			// 
			this.lblPassword.AccessibleDescription = null;
			this.lblPassword.AccessibleName = null;
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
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
			// ccmLine2
			// 
			this.ccmLine2.AccessibleDescription = null;
			this.ccmLine2.AccessibleName = null;
			resources.ApplyResources(this.ccmLine2, "ccmLine2");
			this.ccmLine2.BackgroundImage = null;
			this.ccmLine2.Font = null;
			this.ccmLine2.LineColor = System.Drawing.Color.Silver;
			this.ccmLine2.LineWidth = 1;
			this.ccmLine2.Name = "ccmLine2";
			this.ccmLine2.TabStop = false;
			this.ccmLine2.Vertical = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.AccessibleDescription = null;
			this.pictureBox2.AccessibleName = null;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BackgroundImage = null;
			this.pictureBox2.Font = null;
			this.pictureBox2.ImageLocation = null;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// UserIDLabel
			// 
			this.UserIDLabel.AccessibleDescription = null;
			this.UserIDLabel.AccessibleName = null;
			resources.ApplyResources(this.UserIDLabel, "UserIDLabel");
			this.UserIDLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.UserIDLabel.Name = "UserIDLabel";
			// 
			// PasswordLabel
			// 
			this.PasswordLabel.AccessibleDescription = null;
			this.PasswordLabel.AccessibleName = null;
			resources.ApplyResources(this.PasswordLabel, "PasswordLabel");
			this.PasswordLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.PasswordLabel.Name = "PasswordLabel";
			// 
			// FT_DefaultPwdText
			// 
			this.FT_DefaultPwdText.AccessibleDescription = null;
			this.FT_DefaultPwdText.AccessibleName = null;
			resources.ApplyResources(this.FT_DefaultPwdText, "FT_DefaultPwdText");
			this.FT_DefaultPwdText.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.FT_DefaultPwdText.Name = "FT_DefaultPwdText";
			// 
			// AdminLabel
			// 
			this.AdminLabel.AccessibleDescription = null;
			this.AdminLabel.AccessibleName = null;
			resources.ApplyResources(this.AdminLabel, "AdminLabel");
			this.AdminLabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.AdminLabel.Name = "AdminLabel";
			// 
			// PWDlabel
			// 
			this.PWDlabel.AccessibleDescription = null;
			this.PWDlabel.AccessibleName = null;
			resources.ApplyResources(this.PWDlabel, "PWDlabel");
			this.PWDlabel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.PWDlabel.Name = "PWDlabel";
			// 
			// VersionLabel
			// 
			this.VersionLabel.AccessibleDescription = null;
			this.VersionLabel.AccessibleName = null;
			resources.ApplyResources(this.VersionLabel, "VersionLabel");
			this.VersionLabel.Font = null;
			this.VersionLabel.Name = "VersionLabel";
			// 
			// VersionNameLabel
			// 
			this.VersionNameLabel.AccessibleDescription = null;
			this.VersionNameLabel.AccessibleName = null;
			resources.ApplyResources(this.VersionNameLabel, "VersionNameLabel");
			this.VersionNameLabel.Font = null;
			this.VersionNameLabel.Name = "VersionNameLabel";
			// 
			// grpReminder
			// 
			this.grpReminder.AccessibleDescription = null;
			this.grpReminder.AccessibleName = null;
			resources.ApplyResources(this.grpReminder, "grpReminder");
			this.grpReminder.BackgroundImage = null;
			this.grpReminder.Controls.Add(this.label5);
			this.grpReminder.Controls.Add(this.label4);
			this.grpReminder.Controls.Add(this.linkLabel1);
			this.grpReminder.Controls.Add(this.label3);
			this.grpReminder.Name = "grpReminder";
			this.grpReminder.TabStop = false;
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Name = "label5";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Name = "label4";
			// 
			// linkLabel1
			// 
			this.linkLabel1.AccessibleDescription = null;
			this.linkLabel1.AccessibleName = null;
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.label3.Name = "label3";
			// 
			// ServerLogin
			// 
			this.AcceptButton = this.LoginButton;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.CloseButton;
			this.Controls.Add(this.grpReminder);
			this.Controls.Add(this.VersionNameLabel);
			this.Controls.Add(this.VersionLabel);
			this.Controls.Add(this.PWDlabel);
			this.Controls.Add(this.AdminLabel);
			this.Controls.Add(this.FT_DefaultPwdText);
			this.Controls.Add(this.PasswordLabel);
			this.Controls.Add(this.UserIDLabel);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.ccmLine2);
			this.Controls.Add(this.ccmLine1);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.LoginButton);
			this.Controls.Add(this.FT_ServerLoginTitle);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.txtLoginName);
			this.Font = null;
			this.KeyPreview = true;
			this.Name = "ServerLogin";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.ServerLogin_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerLogin_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ServerLogin_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.grpReminder.ResumeLayout(false);
			this.grpReminder.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
