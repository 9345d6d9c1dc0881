/*
 * Main-window navigation: a menu button click highlights that button, shows the matching left-side
 * panel and embeds a form in the first pane of the main split container.
 * ShowStartupFormOnMenuClicked maps a button name, minus the label prefix, to a form. Several
 * sections reuse cached instances, and OpenForm disposes the previous uncached form before
 * SetCurrentForm embeds the new one. ShowForm and ShowReport route sub-menu commands to dialogs,
 * terminal commands or report forms, and most branches write a numbered entry through
 * SystemMatrixWriter. Startup and shutdown helpers cover notice board days, backup prompts, cafe
 * code display, stopping the server and killing CSM processes, with m_CurrentForm and
 * currentToolStripButton as shared state.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CCMEntities;
using GaldaRio;
using GaldaRio.Data;
using System.Security.Cryptography;
using GaldaRio.DataType;
using CCMUI.UILibrary;
using System.Reflection;
using Microsoft.Win32;
using CCMBusiness.IniFile;
using static CCMBusiness.CCMAppToolBO;
using CCMBusiness.DatabaseBackup;
using CCMBusiness;

namespace CCMUI
{
	public partial class MainPage : CCMForm
	{
		/// <summary>
		/// Resets the previous button to black before currentToolStripButton is replaced; assigning
		/// it earlier would leave the old button green. The panel and form are shown between these
		/// two steps.
		/// </summary>
		private void DesignMenuOnClick(System.Windows.Forms.ToolStripButton xiMenuLabel, CCMForm xiFormObject)
		{
			try
			{
				currentToolStripButton.ForeColor = Color.Black;
				xiMenuLabel.ForeColor = Color.FromArgb(119, 175, 64);
				ShowLeftSidePanels(xiMenuLabel.Name);
				ShowStartupFormOnMenuClicked(xiMenuLabel.Name, xiFormObject);

				currentToolStripButton = xiMenuLabel;

				// Both sides drop line breaks and are trimmed, so a caption split over two lines
				// still matches the localized home text. Reaching home stops the blink timer and
				// clears the home button's background.
				if (xiMenuLabel.Text.Replace(Environment.NewLine, string.Empty).Trim() == ApplicationSettings.GetResourceString("ML_Home").Replace(Environment.NewLine, string.Empty).Trim())
				{
					BlinkTimer.Stop();
					labelHome.BackColor = Color.Transparent;
				}

				// Only when the lock-server flag is set and the how-to-start button has just
				// become current is the lock-server label reset to black.
				if (isLockServer && currentToolStripButton == labelHowToStart)
				{
					labelLockServer.ForeColor = Color.Black;
				}
			}
			catch (Exception ex)
			{
				// Failures are logged, not rethrown. An exception midway can leave the old button
				// reset while currentToolStripButton still points to it.
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
		}

		/// <summary>
		/// Returns the whole days between today and the date stored under
		/// NoticeBoard/NoticeBoardDate in the INI file. It returns int.MinValue when the file is
		/// missing, the value is empty or parsing throws.
		/// </summary>
		private static int CheckDayOfNoticeBoard()
		{
			int checkDay = int.MinValue;
			try
			{
				CultureInfo enUS = new CultureInfo("en-US");
				// The round trip through a short date string drops the time of day. A stored 23:00
				// three days ago, checked at 01:00 today, counts as 3 rather than 2.
				string deviceDt = DateTime.Now.ToShortDateString().ToString(enUS);
				DateTime deviceDate = Convert.ToDateTime(deviceDt);

				string dt = string.Empty;

				if (File.Exists(IniFileBO.InIFilePath))
				{
					dt = ReadNoticeBoardStatus("NoticeBoard", "NoticeBoardDate").ToString();
				}
				if (!string.IsNullOrEmpty(dt))
				{
					// A new DateTimeFormatInfo is culture-independent, so the stored date is
					// parsed with invariant formats, not the machine culture.
					DateTimeFormatInfo provider = new DateTimeFormatInfo();
					DateTime installedDt = System.DateTime.Parse(dt, provider);

					string installDate = installedDt.ToShortDateString().ToString(enUS);
					DateTime installDateTime = Convert.ToDateTime(installDate);

					// Days truncates toward zero. A stored date later than today gives a negative
					// count, which NoticBoardProcess treats as out of range.
					TimeSpan timeDiff = deviceDate.Subtract(installDateTime);

					checkDay = timeDiff.Days;
				}
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
			return checkDay;
		}
		/// <summary>
		/// Finds how far into the notice window the cafe is. For en-IN it uses the INI date; for
		/// other cultures it uses the registry trial counter. Counts 0 to 4 turn the button orange,
		/// and anything else, including the -1 default and int.MinValue, clears it.
		/// </summary>
		private void NoticBoardProcess()
		{
			try
			{
				int checkDay = -1;

				// Both sides are lower-cased, so the culture match ignores case.
				bool isIndianCulture = ZalrodexConstants.culture.Name.ToLower() == "en-IN".ToLower();

				if (isIndianCulture)
				{
					checkDay = CheckDayOfNoticeBoard();
				}
				else
				{
					// A non-trial or missing status leaves checkDay at -1, so no highlight
					// happens.
					string cafeStatus = ZalrodexConstants.ReadRegistry(Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus");
					if (!string.IsNullOrEmpty(cafeStatus))
					{
						int cafeStatusId = StringUtils.StringToInteger(cafeStatus);
						if (cafeStatusId == (int)CafeStatus.Trial)
						{
							string daysRemaining = ZalrodexConstants.ReadRegistry(Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "DaysRemaining");
							if (!string.IsNullOrEmpty(daysRemaining))
							{
								// Days used equals 30 minus the days remaining. With 27 remaining
								// this gives 3, which is highlighted and opened; with 25 remaining
								// it gives 5, which falls outside the range.
								checkDay = 30 - StringUtils.StringToInteger(daysRemaining);
							}
						}
					}
				}

				if (checkDay >= 0 && checkDay < 5)
				{
					labelNoticeBoard.BackColor = Color.Orange;
					// Equivalent to "not en-IN, or en-IN on day 0". Under en-IN, days 1 to 4 only
					// highlight, while other cultures auto-open the notice board on every
					// highlighted day.
					if ((checkDay == 0 && isIndianCulture != false) || !isIndianCulture)
					{
						DesignMenuOnClick(labelNoticeBoard);
						ShowLeftSidePanels(labelNoticeBoard.Name);
						ShowStartupFormOnMenuClicked(labelNoticeBoard.Name, null);
					}
				}
				else
				{
					labelNoticeBoard.BackColor = Color.Transparent;
				}
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
		}
		/// <summary>
		/// Returns the INI value, or an empty string when the read throws. The caller calls
		/// ToString on the result and treats empty as no date.
		/// </summary>
		private static object ReadNoticeBoardStatus(string xiSection, string xiKey)
		{
			object valueToRead = string.Empty;
			try
			{
				IniFileBO iniFileBo = new IniFileBO();
				valueToRead = iniFileBo.IniReadValue(xiSection, xiKey);
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
			return valueToRead;
		}
		/// <summary>
		/// Builds the LeftSidePanels cache once from the direct Panel children of SubLeftPanel and
		/// skips other controls. Later calls reuse the cached array, so panels added afterwards are
		/// not seen.
		/// </summary>
		private void GetLeftSidePanels()
		{
			if (LeftSidePanels == null || LeftSidePanels.Length == 0)
			{
				ArrayList arrpanels = new ArrayList();

				foreach (Control ctrl in SubLeftPanel.Controls)
				{
					Panel pnl = ctrl as Panel;
					if (pnl != null)
					{
						arrpanels.Add(pnl);
					}
				}
				LeftSidePanels = (Panel[])arrpanels.ToArray(typeof(Panel));
				arrpanels = null;
			}
		}
		public void ShowLeftSidePanels(string xiMenuLabelID)
		{
			if (LeftSidePanels == null || LeftSidePanels.Length == 0)
			{
				GetLeftSidePanels();
			}
			// The panel name comes from the button name by replacing the text in label with the
			// text in panels. Notice board borrows the how-to-start panel, and bandwidth and URL
			// blocking share the settings panel.
			string panelToShow = xiMenuLabelID.Replace(label, panels);

			if (xiMenuLabelID == labelNoticeBoard.Name)
			{
				panelToShow = panelsHowToStart.Name;
			}
			else if (xiMenuLabelID == labelBandwidth.Name || xiMenuLabelID == labelUrlBlocking.Name)
			{
				panelToShow = panelsSettings.Name;
			}

			foreach (Panel pnl in LeftSidePanels)
			{
				// The name match ignores case. Only the matching panel becomes visible, and every
				// other cached panel is hidden.
				if (string.Compare(pnl.Name, panelToShow, true) == 0)
				{
					pnl.Visible = true;
					// Each child of the shown panel must be a ToolStrip, because the foreach casts
					// every control. If there are several, the last ToolStrip decides where the
					// help group sits.
					foreach (ToolStrip tl in pnl.Controls)
					{
						int tripCount = 0; ;
						foreach (ToolStripItem toolItems in tl.Items)
						{
							if (toolItems is ToolStripButton)
							{
								tripCount++;
							}
						}
						// Docking is cleared so Location takes effect. The group moves to 55
						// pixels per button: 4 buttons place it at y 220, one pixel right of the
						// panel's left edge.
						panelSearchHelpGroup.Dock = DockStyle.None;
						panelSearchHelpGroup.Location = new Point(pnl.Location.X + 1, tripCount * 55);
						panelSearchHelpGroup.BringToFront();
					}
				}
				else
				{
					pnl.Visible = false;
				}
			}
		}

		/// <summary>
		/// Embeds a form as the current page. Re-opening how-to-start while it is already current
		/// returns early; every other request, even the same form again, rebuilds the pane.
		/// </summary>
		public void OpenForm(CCMForm xiFormObject)
		{
			try
			{
				if (m_CurrentForm != null)
				{
					if (m_CurrentForm.Name == xiFormObject.Name && xiFormObject.Name.ToUpper() == HOWTOSTART)
					{
						return;
					}
				}

				m_CurrentForm = xiFormObject;
				// With exactly one hosted control, an uncached form is disposed and the static
				// isChange and HeaderString are reset first. A cached form is only removed, so the
				// Open* helpers can show it again.
				if (splitContainerMain.Panel1.Controls.Count == 1)
				{
					CCMForm oForm = splitContainerMain.Panel1.Controls[0] as CCMForm;
					if (oForm != null && !oForm.Cached)
					{
						CCMForm.isChange = false;
						CCMForm.HeaderString = string.Empty;
						oForm.Dispose();
					}
					splitContainerMain.Panel1.Controls.Clear();
				}
				SetCurrentForm(xiFormObject);

				#region Context Help
				// Help points at the CHM beside the executable and is registered for the new form
				// with topic navigation on every open.
				CCMhelpProvider.HelpNamespace = @Application.StartupPath + @"\Help\CLINCK Help.chm";
				CCMhelpProvider.SetHelpNavigator(m_CurrentForm, HelpNavigator.Topic);
				#endregion
			}
			catch (Exception ex)
			{
				// Only report viewer errors produce a message; any other exception here is
				// swallowed without a log.
				ShowReportErrorMessage(ex);
			}
		}
		/// <summary>
		/// Relies on OpenForm having already set m_CurrentForm to xiFormObject, so both names refer
		/// to one form. TopLevel must be false before a Form can be added to another control's
		/// Controls.
		/// </summary>
		private void SetCurrentForm(CCMForm xiFormObject)
		{
			xiFormObject.DropWindow();
			m_CurrentForm.TopLevel = false;
			m_CurrentForm.Height = splitContainerMain.Panel1.Height;
			m_CurrentForm.Width = splitContainerMain.Panel1.Width;
			m_CurrentForm.FormBorderStyle = FormBorderStyle.None;
			xiFormObject.Dock = DockStyle.Fill;
			splitContainerMain.Panel1.Controls.Add(m_CurrentForm);
			// Layout is suspended around Show, so the docked, borderless form lays out once at
			// panel size before it takes focus.
			m_CurrentForm.SuspendLayout();
			m_CurrentForm.Show();
			m_CurrentForm.ResumeLayout();
			m_CurrentForm.Focus();
		}
		/// <summary>
		/// Sets Enabled to flag on the top menu items whose name starts with label and whose text
		/// is non-empty, on home, on every texted item in the left-panel toolstrips except the help
		/// toolstrip, and on settings.
		/// </summary>
		public void EnableDisableHomePageControls(bool flag)
		{
			foreach (ToolStripItem item in ToolStripMenu.Items)
			{
				if (!string.IsNullOrEmpty(item.Text))
				{
					if (item.Name.StartsWith(label)) { item.Enabled = flag; }
				}
			}

			#region Home
			labelHome.Enabled = flag;
			#endregion

			#region TopControl
			foreach (Control ctrl in SubLeftPanel.Controls)
			{
				if (!string.IsNullOrEmpty(ctrl.Name))
				{
					// As in ShowLeftSidePanels, each child of a named left panel is cast to
					// ToolStrip by the foreach.
					foreach (ToolStrip tl in ctrl.Controls)
					{
						if (!string.IsNullOrEmpty(tl.Name) && tl.Name != ToolStripHelp.Name)
						{
							foreach (ToolStripItem item in tl.Items)
							{
								if (!string.IsNullOrEmpty(item.Text))
								{
									item.Enabled = flag;
								}
							}
						}
					}
				}
			}
			#endregion

			#region Macro
			// These are set to true whatever flag is, so how-to-start and lock server are never
			// disabled here.
			labelHowToStart.Enabled = true;
			labelLockServer.Enabled = true;
			labelHowToStart.Enabled = true;
			#endregion

			#region Settings
			labelSettings.Enabled = flag;
			#endregion
		}

		/// <summary>
		/// Passing a prepared form makes OpenRatePlan use it instead of the cached rate plan page.
		/// </summary>
		public void ShowUsersToPrepaid(CCMForm xiobjManageMembershipPackages)
		{
			DesignMenuOnClick(labelRatePlan, xiobjManageMembershipPackages);
		}
		/// <summary>
		/// The given form replaces the cached customers page through OpenCustomer.
		/// </summary>
		public void ShowBuyPackageToUsers(CCMForm xiobjViewCust)
		{
			DesignMenuOnClick(labelCustomers, xiobjViewCust);
		}
		/// <summary>
		/// The form is passed along, but the HOME branch always uses ViewTerminals.GetObject, so
		/// xiobjViewTermminal is not what gets shown.
		/// </summary>
		public void ShowHomePage(CCMForm xiobjViewTermminal)
		{
			DesignMenuOnClick(labelHome, xiobjViewTermminal);
		}
		/// <summary>
		/// Starts the home blink unless auto-close is on with the do-not-blink check off, or the
		/// current page is already ViewTerminals. Clicking home stops it in DesignMenuOnClick.
		/// </summary>
		public void BlinkHomeTab()
		{
			try
			{
				if (ApplicationSettingBO.AutoCloseSession && !ApplicationSettingBO.DoNotBlinkCCMServerAtTaskbarCheck) return;

				if (m_CurrentForm != null)
				{
					if (m_CurrentForm.GetType() == typeof(ViewTerminals)) return;
				}
				BlinkTimer.Start();
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
		}
		/// <summary>
		/// Prompts only when no scheduled backup exists, the days since the latest backup exceed
		/// BackupDateDifference, the user is supportuser (any case) or holds Preferences, and the
		/// backup date is not MinValue. With a limit of 7, a backup 10 days old prompts, and one
		/// exactly 7 days old does not.
		/// </summary>
		private void PromptForBackup()
		{
			if (!DataBaseBackupBO.IsScheduledBackupSet)
			{
				DateTime currentDate = StringUtils.ObjectToDate(DateTime.Now);
				DateTime backupDate = StringUtils.ObjectToDate(DataBaseBackupBO.LatestBackupDate);
				int timeInterval = currentDate.Subtract(backupDate).Days;

				if (timeInterval > DataBaseBackupBO.BackupDateDifference)
				{
					if (ServerLogin.UserName.ToUpper() == "supportuser".ToUpper() || ServerLogin.Permission.ContainsValue((int)Permission.Preferences))
					{
						if (backupDate != DateTime.MinValue)
						{
							ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ML_LastBackupTakenOn") + " " + StringUtils.DateToString(backupDate, true) + ApplicationSettings.GetResourceString("ML_PleaseTakeBackup"), (ApplicationSettings.GetResourceString("CyberCafeManager")), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
			}
		}

		/// <summary>
		/// Logout tracking is saved first. Only on success are the RunThread flags cleared, the
		/// server stopped, the session updated and the connection released, with release errors
		/// ignored. CSM processes are killed whatever the tracking result, with mode 1 so failures
		/// are logged.
		/// </summary>
		public static void ClosingServerProcess()
		{
			try
			{
				CProcessingStatus itemStatus = ServerApplicationSessionBO.UpdateUserLoginTracking(logoutTrackingId);
				if (itemStatus.ProcessingStatus == CProcessingStatus.Status.SavedSuccessfully)
				{
					CCMBusiness.Server.RunThread = false;
					CCMBusiness.Initialization.RunThread = false;
					CCMBusiness.Server oServer = new CCMBusiness.Server();
					oServer.StopServer(true);
					ServerApplicationSessionBO.UpdateServerApplicationSession();
					try
					{
						COleDbHelper dbHelper = new COleDbHelper();
						dbHelper.ReleaseConnection();
					}
					catch
					{ }
				}
				closeClinckSpeedManager(1);
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
		}
		/// <summary>
		/// Kills every process named CSM. ivalue picks how a failure is reported: 1 logs it, 2
		/// shows a message box, and any other value is silent. One failing Kill ends the loop,
		/// because the try wraps all of it.
		/// </summary>
		public static void closeClinckSpeedManager(int ivalue)
		{
			try
			{
				System.Diagnostics.Process[] csm = System.Diagnostics.Process.GetProcessesByName("CSM");
				if (csm.Length > 0)
				{
					for (int j = 0; j < csm.Length; j++)
					{
						csm[j].Kill();
					}
				}
			}
			catch (Exception ex)
			{
				if (ivalue == 1)
				{
					Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
				}
				else if (ivalue == 2)
				{
					ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CSMopenerror"), ApplicationSettings.GetResourceString("CSMMessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Shows the cafe code in upper case along with the name. Under en-IN with a CafeStatus
		/// value present, the real code is kept only for Released, and TempCafeCode is shown
		/// otherwise. Exceptions are swallowed, leaving whatever labels were set by then.
		/// </summary>
		public void SetCafeDetails()
		{
			try
			{
				CafeCodeLabel.Text = ApplicationSettingBO.CafeCode.ToUpper();
				CafeName.Text = ApplicationSettingBO.CafeName;

				if (string.Compare(ZalrodexConstants.culture.Name, "en-IN", true) == 0)
				{
					string cafeStatus = ZalrodexConstants.ReadRegistry(Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus");

					if (!string.IsNullOrEmpty(cafeStatus))
					{
						int cafeStatusId = StringUtils.StringToInteger(cafeStatus);

						if (cafeStatusId == (int)CafeStatus.Released)
						{
							CafeCodeLabel.Text = ApplicationSettingBO.CafeCode.ToUpper();
						}
						else
						{
							CafeCodeLabel.Text = ApplicationSettingBO.TempCafeCode.ToUpper();
						}
					}
				}
			}
			catch
			{ }
		}
		private void DeleteOrginalDatabseBackUpFile()
		{
			try
			{
				string orginalFilePath = Application.StartupPath + OriginalDBPath;
				if (File.Exists(orginalFilePath))
				{
					// Attributes are reset to Normal first, because File.Delete throws on a
					// read-only file.
					File.SetAttributes(orginalFilePath, FileAttributes.Normal);
					File.Delete(orginalFilePath);
				}
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
		}
		/// <summary>
		/// Drops the first 10 characters of LabelID to get the command, which is then upper-cased.
		/// A LabelID shorter than 10 characters throws and is only logged. Unmatched commands are
		/// treated as report names.
		/// </summary>
		public void ShowForm(string LabelID)
		{
			try
			{
				string commandString = LabelID.Substring(10, LabelID.Length - 10);

				switch (commandString.ToUpper())
				{
					case ADDCUSTOMER:
						using (SearchAddEditCustomer oAddEditCustomer = new SearchAddEditCustomer())
						{
							SystemMatrixBOObject.SystemMatrixWriter("1");
							oAddEditCustomer.ShowDialog();
						}
						break;
					case ADDNEWSERVICE:
						SystemMatrixBOObject.SystemMatrixWriter("62");
						using (AddNewService oAddNewService = new AddNewService())
						{
							oAddNewService.Insert = true;
							oAddNewService.ShowDialog();

							// After the dialog closes, an open ProductsServices page is
							// repopulated and the newly inserted item is selected, so the new row
							// is visible without reopening it.
							if (m_CurrentForm != null)
							{
								ProductsServices oProductsServices = m_CurrentForm as ProductsServices;
								if (oProductsServices != null)
								{
									oProductsServices.PopulateControls();
									oProductsServices.SelectRow(oAddNewService.InsertedItemID);
								}
							}
						}
						break;
					case SHUTDOWNALLTERMINALS:
						SystemMatrixBOObject.SystemMatrixWriter("7");
						// Both terminal commands go through the ViewTerminals object from
						// GetObject to every terminal, without a confirmation step.
						ManageTerminal(AppCommand.Shutdown);
						break;
					case RESTARTALLTERMINALS:
						SystemMatrixBOObject.SystemMatrixWriter("8");
						ManageTerminal(AppCommand.Restart);
						break;
					case RECONNECTALLTERMINALS:
						SystemMatrixBOObject.SystemMatrixWriter("9");
						DialogResult result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ReconnectAllTerminal"), ApplicationSettings.GetResourceString("ManageTerminals"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
						if (result == DialogResult.Yes)
						{
							// The wait cursor covers only sending the startup message after the
							// user confirms with Yes.
							Cursor = Cursors.WaitCursor;
							CCMBusiness.Server oServer = new CCMBusiness.Server();
							oServer.SendStartupMessage();
							Cursor = Cursors.Default;
						}
						break;
					default:
						ShowReport(commandString);
						break;
				}
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
		}
		/// <summary>
		/// Sends the given command to all terminals through the ViewTerminals object returned by
		/// GetObject.
		/// </summary>
		private static void ManageTerminal(AppCommand AppCommand)
		{
			ViewTerminals oViewTerminals = ViewTerminals.GetObject();
			oViewTerminals.SendSystemToolToAllTerminals(AppCommand);
		}
		/// <summary>
		/// The name is upper-cased and must equal one list entry exactly, since IndexOf uses
		/// Equals. Names in neither list are logged with the name as the message.
		/// </summary>
		private void ShowReport(string ReportName)
		{
			try
			{
				ArrayList alFinacialReports = new ArrayList() { VIEWPURCHASEREPORT, VIEWINVENTORYREPORT, VIEWCOLLECTIONREPORT, PRODUCTSERVICECONSUMPTIONREPORT };
				ArrayList alUserReports = new ArrayList() { RELATEDDAILYREGISTERREPORT, VIEWCUSTOMERLISTREPORT, VIEWCUSTOMERHISTORYREPORT, RELATEDMEMBERHISTORYREPORT, VIEWMEMBERHISTORYREPORT, RELATEDMEMBERLISTREPORT, VIEWMEMBERLISTREPORT };

				ReportName = ReportName.ToUpper();
				if (alFinacialReports.IndexOf(ReportName, 0) >= 0) //Financial Reports
				{
					ShowFinacialReport(ReportName);
				}
				else if (alUserReports.IndexOf(ReportName, 0) >= 0) //User Reports
				{
					ShowUserReport(ReportName);
				}
				else
				{
					Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ReportName);
				}
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
		}
		/// <summary>
		/// Each case opens a new report form under the reports button. DesignMenuOnClick then
		/// reaches the REPORTS branch with a non-null form, which opens it directly.
		/// </summary>
		private void ShowFinacialReport(string ReportName)
		{
			try
			{
				switch (ReportName)
				{
					case VIEWPURCHASEREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("65");
						DesignMenuOnClick(labelReports, new PurchaseReport());
						break;
					case VIEWINVENTORYREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("64");
						DesignMenuOnClick(labelReports, new InventoryReport());
						break;
					case VIEWCOLLECTIONREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("5");
						DesignMenuOnClick(labelReports, new CollectionReport());
						break;
					case PRODUCTSERVICECONSUMPTIONREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("66");
						DesignMenuOnClick(labelReports, new InventoryConsumptionReport());
						break;
					default:
						Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ReportName);
						break;
				}
			}
			catch (Exception ex)
			{
				ShowReportErrorMessage(ex);
			}
		}
		/// <summary>
		/// The two member-history cases open the same form type, as do the two member-list cases.
		/// Only the entry written differs.
		/// </summary>
		private void ShowUserReport(string ReportName)
		{
			try
			{
				switch (ReportName)
				{
					case RELATEDDAILYREGISTERREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("40");
						DesignMenuOnClick(labelReports, new DailyRegisterReport());
						break;
					case VIEWCUSTOMERLISTREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("41");
						DesignMenuOnClick(labelReports, new CustomerListReport());
						break;
					case VIEWCUSTOMERHISTORYREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("42");
						DesignMenuOnClick(labelReports, new CustomerHistoryReport());
						break;
					case RELATEDMEMBERHISTORYREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("57");
						DesignMenuOnClick(labelReports, new PrePaidMemberHistoryReport());
						break;
					case VIEWMEMBERHISTORYREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("44");
						DesignMenuOnClick(labelReports, new PrePaidMemberHistoryReport());
						break;
					case RELATEDMEMBERLISTREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("56");
						DesignMenuOnClick(labelReports, new PrePaidMemberReport());
						break;
					case VIEWMEMBERLISTREPORT:
						SystemMatrixBOObject.SystemMatrixWriter("43");
						DesignMenuOnClick(labelReports, new PrePaidMemberReport());
						break;
					default:
						Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ReportName);
						break;
				}
			}
			catch (Exception ex)
			{
				ShowReportErrorMessage(ex);
			}
		}
		/// <summary>
		/// Shows the install message only when the exception text contains ReportViewerError; any
		/// other exception gets no message.
		/// </summary>
		private static void ShowReportErrorMessage(Exception e)
		{
			if (e.Message.Contains(ReportViewerError))
			{
				ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_INSTALL_RPT_VIEWER"), ApplicationSettings.GetResourceString("CyberCafeManager"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// Strips label from the button name and switches on the upper-cased rest. An unmatched
		/// name leaves oForm null, so no form opens, but Panel2 is still collapsed.
		/// </summary>
		public void ShowStartupFormOnMenuClicked(string xiMenuLabelID, CCMForm xiFormObject)
		{
			try
			{
				xiMenuLabelID = xiMenuLabelID.Replace(label, string.Empty);

				CCMForm oForm = null;
				switch (xiMenuLabelID.ToUpper())
				{
					case INVENTORY:
						oForm = OpenInventory();
						break;

					case RATEPLAN:
						oForm = OpenRatePlan(xiFormObject);
						break;

					case PRINT:
						oForm = OpenPrint();
						break;

					// Ignores xiFormObject. It uses the ViewTerminals object from GetObject, gives
					// it a back-reference to this page, and refreshes its download column and
					// buttons before showing it.
					case HOME:
						ViewTerminals oViewTerminals = ViewTerminals.GetObject();
						SystemMatrixBOObject.SystemMatrixWriter("130");
						oViewTerminals.MainPageObject = this;
						oForm = oViewTerminals;
						oViewTerminals.SetVisibulityOfDownloadColumn();
						oViewTerminals.getButtonEnableDisable();
						break;
					case CUSTOMERS:
						oForm = OpenCustomer(xiFormObject);
						break;
					// Cached page: the first visit creates it and later visits refresh it. Cached
					// true keeps OpenForm from disposing it, and a fresh uncached instance is used
					// if creation or refresh throws.
					case HOWTOSTART:
						try
						{
							if (oHowToStart == null)
							{
								oHowToStart = new HowToStart();
							}
							else
							{
								oHowToStart.RefreshControl();
							}
							oHowToStart.Cached = true;
							oForm = oHowToStart;
						}
						catch
						{
							oForm = new HowToStart();
						}
						SystemMatrixBOObject.SystemMatrixWriter("138");
						break;
					case REPORTS:
						try
						{
							// Without a form, a remembered report label is replayed through
							// ShowForm. That call re-enters this method with a form and opens it,
							// so oForm stays null here. With no label, the daily register opens.
							if (xiFormObject == null)
							{
								SystemMatrixBOObject.SystemMatrixWriter("136");
								if (currentReportLabel == null || currentReportLabel.Length == 0)
								{
									oForm = new DailyRegisterReport();
								}
								else
								{
									ShowForm(currentReportLabel);
								}
							}
							else
							{
								oForm = xiFormObject;
							}
						}
						catch (Exception ex)
						{
							if (ex.Message.Contains(ReportViewerError))
							{
								ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_INSTALL_RPT_VIEWER"), ApplicationSettings.GetResourceString("CyberCafeManager"), MessageBoxButtons.OK, MessageBoxIcon.Information);
								// On a report viewer error, the page switches to home but the
								// reports button is marked and kept as the current button.
								DesignMenuOnClick(labelHome);
								labelReports.BackColor = Color.FromArgb(132, 149, 185);
								currentToolStripButton = labelReports;
							}
						}
						break;
					case SETTINGS:
						SystemMatrixBOObject.SystemMatrixWriter("318");
						try
						{
							// Settings passes false and bandwidth passes true to
							// setApplicationSetting, and both show oApplicationSettings. If it
							// throws, settings falls back to a new ApplicationSettings, while
							// bandwidth opens nothing.
							setApplicationSetting(false);
							oForm = oApplicationSettings;
						}
						catch
						{
							oForm = new ApplicationSettings();
						}
						break;
					case NOTICEBOARD:
						// Notice board, URL blocking and tickets are new uncached forms each time,
						// so OpenForm disposes them on the next navigation.
						oForm = new NoticeBoard();
						SystemMatrixBOObject.SystemMatrixWriter("257");
						break;
					case URLBLOCKING:
						oForm = new BlockWebsites();
						SystemMatrixBOObject.SystemMatrixWriter("319");
						break;
					case BANDWIDTH:
						SystemMatrixBOObject.SystemMatrixWriter("373");
						try
						{
							setApplicationSetting(true);
							oForm = oApplicationSettings;
						}
						catch
						{ }
						break;
					case TICKETS:
						oForm = new SearchTicket();
						SystemMatrixBOObject.SystemMatrixWriter("345");
						break;
				}

				splitContainerMain.Panel2Collapsed = true;

				if (oForm != null)
				{
					OpenForm(oForm);
				}
			}
			catch (Exception ex)
			{
				Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
			}
		}
		/// <summary>
		/// An explicit form wins. Otherwise the cached customers page is created or refreshed and
		/// marked Cached, and only this path writes its entry.
		/// </summary>
		private CCMForm OpenCustomer(CCMForm xiFormObject)
		{
			CCMForm oForm = null;
			if (xiFormObject == null)
			{
				try
				{
					if (oViewCustomers == null)
					{
						oViewCustomers = new ViewCustomers();
					}
					else
					{
						oViewCustomers.RefreshControls();
					}
					oViewCustomers.Cached = true;
					oForm = oViewCustomers;
				}
				catch
				{
					oForm = new ViewCustomers();
				}
				SystemMatrixBOObject.SystemMatrixWriter("131");
			}
			else
			{
				oForm = xiFormObject;
			}
			return oForm;
		}
		/// <summary>
		/// Returns null when IsPrinterEnable reports a selected printer, because printer settings
		/// were started instead. Otherwise it returns the cached setup guide. The entry is written
		/// in both cases.
		/// </summary>
		private CCMForm OpenPrint()
		{
			CCMForm oForm = null;
			if (IsPrinterEnable())
			{
				try
				{
					if (oPrinterHowToSetup == null)
					{
						oPrinterHowToSetup = new PrinterHowToSetup();
					}
					oPrinterHowToSetup.Cached = true;
					oForm = oPrinterHowToSetup;
				}
				catch
				{
					oForm = new PrinterHowToSetup();
				}
			}
			SystemMatrixBOObject.SystemMatrixWriter("135");
			return oForm;
		}
		/// <summary>
		/// Loads printer details and looks for rows with Selected = true. Finding one starts
		/// printer settings and returns false; true means no printer is selected.
		/// </summary>
		private bool IsPrinterEnable()
		{
			DataTable dtPrinterList = null;
			PrinterDetailsBO.SelectEntities(null, out dtPrinterList);

			DataRow[] drPrinterCount = dtPrinterList.Select("Selected = true");
			if (drPrinterCount != null && drPrinterCount.Length > 0)
			{
				StartPrinterSettings();
				return false;
			}
			return true;
		}

		/// <summary>
		/// After Confirmation, opens a new uncached setup guide only when no printer is selected.
		/// Otherwise IsPrinterEnable has already started printer settings.
		/// </summary>
		private void buttonPrinterSettings_Click(object sender, EventArgs e)
		{
			if (Confirmation())
			{
				SystemMatrixBOObject.SystemMatrixWriter("105");
				if (IsPrinterEnable())
				{
					OpenForm(new PrinterHowToSetup());
				}
			}
		}

		private CCMForm OpenRatePlan(CCMForm xiFormObject)
		{
			CCMForm oForm = null;
			if (xiFormObject == null)
			{
				try
				{
					if (oViewRatePlan == null)
					{
						oViewRatePlan = new ViewRatePlan();
					}
					// Unlike the other cached pages, this one repopulates guest rate plans and
					// clears its text on every visit, the first included.
					oViewRatePlan.Cached = true;
					oViewRatePlan.PopulateGuestRatePlan();
					oViewRatePlan.ClearText();
					oForm = oViewRatePlan;
				}
				catch
				{
					oForm = new ViewRatePlan();
				}
				SystemMatrixBOObject.SystemMatrixWriter("132");
			}
			else
			{
				oForm = xiFormObject;
			}

			return oForm;
		}
		/// <summary>
		/// Always uses the cached ProductsServices page, repopulated on later visits. ShowForm's
		/// add-service path refreshes this same instance when it is current.
		/// </summary>
		private CCMForm OpenInventory()
		{
			CCMForm oForm = null;
			try
			{
				if (oProductsServices == null)
				{
					oProductsServices = new ProductsServices();
				}
				else
				{
					oProductsServices.PopulateControls();
				}
				oProductsServices.Cached = true;
				oForm = oProductsServices;
			}
			catch
			{
				oForm = new ProductsServices();
			}
			SystemMatrixBOObject.SystemMatrixWriter("133");
			return oForm;
		}
	}
}
