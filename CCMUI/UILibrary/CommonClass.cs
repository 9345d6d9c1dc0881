/*
 * Static helpers shared by the WinForms screens: permission checks, resource-based message boxes
 * and input validators, combo-box and date-picker setup, report-viewer loading, and the start-up
 * and language-restart flow. ShowStartupForm reads status values from the registry, may refresh
 * them through CafeKeyActivationBO, and passes them to FirstTimeCheck or SecondTimeCheck, which
 * map them to a StartupForm member returned as an int. RestartServer and ShowRegisterForm both
 * write the chosen language to the same registry keys and the INI file. The validators show their
 * own message and return true when the input fails, so callers stop on true. Most other helpers
 * log exceptions through GaldaRio.Log rather than rethrowing.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Diagnostics;

using CCMBusiness;
using CCMEntities;
using ZalrodexConstants = GaldaRio.ZalrodexConstants;

using CCMUI.Controls;
using GaldaRio.DataType;
using System.Web;
using Microsoft.Win32;
using GaldaRio;

namespace CCMUI.UILibrary
{
    public static partial class CommonClass
    {
        /// <summary>
        /// The "supportteam" user, compared case-insensitively, always passes, and so does the small edition, which
        /// has no server login to fill the map (as PrinterHowToSetup's own check shows). Everyone else passes
        /// only if the number is among the values of their permission map.
        /// </summary>
        public static bool SetUserPermission(int xiPermissionNumber)
        {
            if (ServerLogin.UserName.ToUpper() == "supportteam".ToUpper() || StringUtils.objectToString(Cache.GetFromCache(ZalrodexConstants.PIDConst)) == ZalrodexConstants.PID_C2R)
                return true;

            // Dictionary.ContainsValue scans the map's values, not its keys, so the permission
            // number must appear as a stored value.
            if (ServerLogin.Permission.ContainsValue(xiPermissionNumber) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the single-argument overload, there is no edition bypass here: support users and
        /// permitted users get xiSetCluture back, so passing false always yields false and the flag
        /// can only narrow the result.
        /// </summary>
        public static bool SetUserPermission(int xiPermissionNumber, bool xiSetCluture)
        {

            if (ServerLogin.UserName.ToUpper() == "supportteam".ToUpper())
                return xiSetCluture;

            if (ServerLogin.Permission.ContainsValue(xiPermissionNumber) == true)
            {
                return xiSetCluture;
            }
            else
            {
                return false;
            }
        }

        public static string GetClickTrackingURL(string xiLink)
        {
            // The placeholder marks where the parameters go. With a base of "B" and a link of "L",
            // the string is "BL##UrlPrameter##" before the replace and "BL" followed by the
            // parameters after it.
            string vlURL = string.Format("{0}{1}{2}", CCMConstant.ClickTrackingURL, xiLink, "##UrlPrameter##");

            // string.Replace with a null replacement removes the placeholder, so an empty or null
            // parameter string leaves just the base and the link.
            vlURL = vlURL.Replace("##UrlPrameter##", ApplicationSettingBO.ClickTrackingParameters());

            return vlURL;
        }

        public static string GetTextForAllFieldsMandatory()
        {


            string vlMessage = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");

            return vlMessage;
        }

        /// <summary>
        /// Both arguments are resource keys, not display text; the third overload resolves them
        /// through ApplicationSettings.GetResourceString.
        /// </summary>
        public static void ShowMessage(string xiMessageConstant, string xiHeaderConstant)
        {
            ShowMessage(xiMessageConstant, xiHeaderConstant, MessageBoxButtons.OK);
        }

        public static void ShowMessage(string xiMessageConstant, string xiHeaderConstant, Control xiFocusControl)
        {
            // The message box is modal, so focus moves to the control only after the user
            // dismisses it.
            ShowMessage(xiMessageConstant, xiHeaderConstant, MessageBoxButtons.OK);
            if (xiFocusControl != null)
            {
                xiFocusControl.Focus();
            }
        }

        public static DialogResult ShowMessage(string xiMessageConstant, string xiHeaderConstant, MessageBoxButtons xiMessageBoxButtons)
        {
            // Every overload funnels through here with the Asterisk icon. Only this overload
            // returns the button the user pressed, so it is the one to use for Yes/No prompts.
            return GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString(xiMessageConstant),
                                                      ApplicationSettings.GetResourceString(xiHeaderConstant), xiMessageBoxButtons, MessageBoxIcon.Asterisk);
        }

        public static void setGridViewSize(int iControlParentHeight, CMSDataGridView oCMSDataGridView, int iRowsForDisplay, int iRowHight, int bottommargin)
        {
            // With few rows, the grid shrinks to fit them plus two extra row heights. For example,
            // 3 rows with a template height of 22 and iRowsForDisplay 10 give (3 + 2) * 22 = 110.
            if (oCMSDataGridView.Rows.Count <= iRowsForDisplay)
            {
                oCMSDataGridView.Height = (oCMSDataGridView.Rows.Count * oCMSDataGridView.RowTemplate.Height) + (2 * oCMSDataGridView.RowTemplate.Height);
            }
            else
            {
                // Above the display limit, a positive parent height fills the parent less the
                // bottom margin; otherwise the height falls back to iRowsForDisplay * iRowHight.
                if (iControlParentHeight > 0)
                {
                    oCMSDataGridView.Height = iControlParentHeight - bottommargin;
                }
                else
                {
                    oCMSDataGridView.Height = iRowsForDisplay * iRowHight;
                }               
            }
        }

        public static bool DoDurationValidation(string DurationText, string MessageCaption)
        {
            Hashtable oErrorParameterHash;
            string strResult;
            // The table maps the numeric codes ValidateNumberField works with to localized
            // messages. Codes 18 and 12 share the same text.
            oErrorParameterHash = new Hashtable();

            oErrorParameterHash.Add(1, ApplicationSettings.GetResourceString("GuestRatePlanEnterMinutes"));
            oErrorParameterHash.Add(18, ApplicationSettings.GetResourceString("EnterNumbersOnlyInDuration"));
            oErrorParameterHash.Add(16, ApplicationSettings.GetResourceString("AddEditRatePlanValidTimeValid"));
            oErrorParameterHash.Add(12, ApplicationSettings.GetResourceString("EnterNumbersOnlyInDuration"));

            // The input is trimmed first, and 999.99 is passed as the upper limit for the duration
            // value.
            strResult = UtilityClass.ValidateNumberField(oErrorParameterHash, DurationText.Trim(), 999.99);
            oErrorParameterHash.Clear();

            // A non-empty result is the error text itself. It is shown, and true signals failure,
            // so callers treat true as "stop".
            if (string.IsNullOrEmpty(strResult) == false)
            {
                GaldaRio.ZalrodexConstants.ShowMessageBox(strResult, MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }

            return false;
        }

        //Price Validation
        public static bool DoPriceValidation(string PriceText, string MessageCaption)
        {
            Hashtable oErrorParameterHash;
            string strPriceText;
            strPriceText = PriceText.Trim();

            string strResult;

            oErrorParameterHash = new Hashtable();
            oErrorParameterHash.Add(1, ApplicationSettings.GetResourceString("GuestRatePlanEnterPrice"));
            oErrorParameterHash.Add(16, ApplicationSettings.GetResourceString("GuestRatePlanGreaterThanZero"));
            // Two of the price messages pass through ReplaceLanguageMessage before use, while the
            // others are taken from resources as they are.
            oErrorParameterHash.Add(19, GaldaRio.ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("AddEditMemberShipTwoDigits")));
            oErrorParameterHash.Add(13, ApplicationSettings.GetResourceString("NumericValueOnly"));
            oErrorParameterHash.Add(17, GaldaRio.ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("GuestRatePlanThreeDigits")));

            // Unlike the duration check, the limit here comes from
            // ZalrodexConstants.MaxDecimalsValue.
            strResult = UtilityClass.ValidateNumberField(oErrorParameterHash, strPriceText, GaldaRio.ZalrodexConstants.MaxDecimalsValue);
            oErrorParameterHash.Clear();

            if (string.IsNullOrEmpty(strResult) == false)
            {
                GaldaRio.ZalrodexConstants.ShowMessageBox(strResult, MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        public static void EnableDisableControls(Control[] xiArrControls, bool xiIsEnable)
        {
            // Every control in the array is set, and a null array throws here, so callers must
            // pass a real array.
            foreach (Control objControl in xiArrControls)
            {
                objControl.Enabled = xiIsEnable;
            }
        }

        public static void ControlsVisibility(Control[] xiArrControls, bool xiIsVisibile)
        {
            foreach (Control objControl in xiArrControls)
            {
                objControl.Visible = xiIsVisibile;
            }
        }

        public static void BindDataSource(ComboBox xiComboBox, DataTable xiDataTable, string xiDisplayMember, string xiValueMember)
        {
            // The data source is assigned before the member names. Setting it first means the
            // combo binds once to the table, and the names then select which columns are shown and
            // returned by SelectedValue.
            xiComboBox.DataSource = xiDataTable;
            xiComboBox.DisplayMember = xiDisplayMember;
            xiComboBox.ValueMember = xiValueMember;
        }

        public static void SetDatePickerFormat(DateTimePicker xiDateTimePicker)
        {
            xiDateTimePicker.CustomFormat = ZalrodexConstants.ShortDateFormat;
            // CustomFormat takes effect only while Format is Custom, so both settings are needed.
            xiDateTimePicker.Format = DateTimePickerFormat.Custom;
        }

        public static void SetDatePickerFormat(DateTimePicker xiFromDateTimePicker, DateTimePicker xiToDateTimePicker)
        {
            // Both pickers are wrapped in an array so they get the same single-picker formatting.
            SetDatePickerFormat(new DateTimePicker[] { xiFromDateTimePicker, xiToDateTimePicker });
        }

        public static void SetDatePickerFormat(DateTimePicker[] xiDateTimePicker)
        {
            foreach (DateTimePicker objdateTimePicker in xiDateTimePicker)
            {
                SetDatePickerFormat(objdateTimePicker);
            }
        }

        /// <summary>
        /// Stops the server and closes its UDP socket before the connection is released. If
        /// releasing the connection throws, the error is logged and the restart continues.
        /// </summary>
        public static void RestartServer(string xiLangString)
        {
            try
            {
                // The order is stop the server, close its UDP socket, then release the database
                // connection, all before the main window closes.
                CCMBusiness.Server oServer = new CCMBusiness.Server();
                oServer.StopServer(true);
                oServer.CloseUDPSocket();
                try
                {
                    GaldaRio.Data.COleDbHelper olduHelp = new GaldaRio.Data.COleDbHelper();
                    olduHelp.ReleaseConnection();
                }
                catch (Exception releaseEx)
                {
                    GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, releaseEx.Message);
                }

                // When no main page is available, the method ends here after stopping the server,
                // and none of the language settings are written.
                ViewTerminals objViewTerminals = ViewTerminals.GetObject();
                MainPage objMainPage = objViewTerminals.MainPageObject;

                if (objMainPage != null)
                {

                    // RestoreApplication is set before Close so the main page's closing logic can
                    // tell a restart from a normal exit.
                    objMainPage.RestoreApplication = true;
                    objMainPage.Close();
                    CCMBusiness.IniFile.IniFileBO objIni = new CCMBusiness.IniFile.IniFileBO();
                    GaldaRio.ZalrodexConstants.Language = String.Empty;
                    // The same language is written to two registry locations and the INI file.
                    // ShowRegisterForm writes the same keys, so any change to this set should be
                    // made in both places.
                    ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "iCMLanguage", xiLangString);
                    objIni.IniWriteValue("Language", "iCMLanguage", xiLangString);

                    // GetCultureInfo throws for an unknown culture name. The outer catch then logs
                    // the error, but the iCMLanguage values written above stay in place. For
                    // "en-US", the three-letter Windows name is "ENU".
                    string langID = System.Globalization.CultureInfo.GetCultureInfo(xiLangString).ThreeLetterWindowsLanguageName;
                    ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\Clinck v3", "LANGID", langID);
                    ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String,
                        "SOFTWARE\\zalrodex\\Clinck v3", "LanguageId", xiLangString);

                    CCMUI.SplashScreen SplashForm = new CCMUI.SplashScreen();
                    // The splash form is shown modally, so this call blocks until the splash
                    // closes.
                    SplashForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name,
                           ex.Message);
            }
        }

        public static int ShowStartupForm(bool SetupWizard)
        {

            try
            {
                // When the register form is not needed, the registry is not read at all and the
                // normal server login screen is returned.
                bool ShowRegister = ShowRegisterForm();
                if (ShowRegister)
                {
                    string cafestatus = GaldaRio.ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus");
                    // An empty CafeStatus value in the registry defaults to 2.
                    int CafeStatus = 2;
                    int EmailActivation = 0;
                    if (string.IsNullOrEmpty(cafestatus))
                    {
                        CafeStatus = 2;
                    }
                    else
                    {
                        CafeStatus = StringUtils.StringToInteger(cafestatus);
                    }
                    // StartupForm.ProductActivation is the enum's second member, so this compares
                    // CafeStatus with 1. Only other statuses trigger the cafe-code check, and an
                    // empty code or "iCafe" skips it.
                    if (CafeStatus != (int)Convert.ToInt16(CCMUI.UILibrary.CommonClass.StartupForm.ProductActivation))
                    {
                        string cafeCode=ApplicationSettingBO.GetApplicationSettingsValue("CafeCode");
                        if (!string.IsNullOrEmpty(cafeCode) && cafeCode != "iCafe")
                        {
                            CafeKeyActivationBO.CheckCafeCodeStatus(cafeCode);
                        }
                    }
                    // The status values are read again after the check, so the decision below uses
                    // the registry as it stands now. If CafeStatus is empty on this second read,
                    // the value from the first read (or the default 2) is kept.
                    cafestatus = GaldaRio.ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "CafeStatus");
                    string RegStatus = GaldaRio.ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "RegistrationStatus");
                    string IsEmailActivationOn = GaldaRio.ZalrodexConstants.ReadRegistry(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "IsEmailActivation");

                    if (!string.IsNullOrEmpty(cafestatus))
                    {
                        CafeStatus = StringUtils.StringToInteger(cafestatus);
                    }
                    if (!string.IsNullOrEmpty(IsEmailActivationOn))
                    {
                        EmailActivation = StringUtils.StringToInteger(IsEmailActivationOn);
                    }
                    // SetupWizard picks between the two mapping tables. Both return StartupForm
                    // ordinals as ints.
                    if (SetupWizard)
                    {
                        return FirstTimeCheck(CafeStatus, EmailActivation, RegStatus);
                    }
                    else
                    {
                        return SecondTimeCheck(CafeStatus, EmailActivation, RegStatus);
                    }
                }
                else
                {
                    return (int)Convert.ToInt16(CCMUI.UILibrary.CommonClass.StartupForm.ServerLogin);
                }

            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name,
                           ex.Message);
                // Any failure during these reads or checks falls back to the server login screen.
                return (int)Convert.ToInt16(StartupForm.ServerLogin);
            }
        }

        /// <summary>
        /// Traced cases: status 1 with email 2 gives RatePlan; status 3 with email 1 gives
        /// ProductActivation; status 2 with email 0 gives RegistrationLessInfo; status 1 with email
        /// 1 matches none of the branches and gives ServerLogin. The branches are tried in order,
        /// so the first match wins.
        /// </summary>
        private static int FirstTimeCheck(int cafeStatus, int emilActivation, string regStatus)
        {
            if (cafeStatus == 1 && emilActivation == 2)
            {
                return (int)Convert.ToInt16(StartupForm.RatePlan);
            }
            else if (cafeStatus != 1 && emilActivation == 1)
            {
                return (int)Convert.ToInt16(StartupForm.ProductActivation);
            }
            else if (cafeStatus == 2 && emilActivation == 0)
            {
                return (int)Convert.ToInt16(StartupForm.RegistrationLessInfo);
            }
            else if (cafeStatus == 3 && emilActivation == 0)
            {
                return (int)Convert.ToInt16(StartupForm.Registration);
            }
            else
            {
                return (int)Convert.ToInt16(StartupForm.ServerLogin);
            }
        }

        /// <summary>
        /// The regStatus comparisons are case-sensitive against "YES" and "NO". Status 1 always
        /// goes to ServerLogin. Status 2 with "NO" goes to ServerLogin for email 0 or 1. Status 2
        /// with "YES", or status 3, goes to Registration for email 0 and ProductActivation for
        /// email 1. Anything else, such as email 2, also gives ServerLogin.
        /// </summary>
        private static int SecondTimeCheck(int cafeStatus, int emilActivation, string regStatus)
        {
            if (cafeStatus == 1 || (cafeStatus == 2 && regStatus == "NO" && emilActivation == 0) || ((cafeStatus == 2 && regStatus == "NO" && emilActivation == 1)))
            {
                return (int)Convert.ToInt16(StartupForm.ServerLogin);
            }
            else if ((cafeStatus == 2 && regStatus == "YES" && emilActivation == 0) || (cafeStatus == 3 && emilActivation == 0))
            {
                return (int)Convert.ToInt16(StartupForm.Registration);
            }
            else if ((cafeStatus == 2 && regStatus == "YES" && emilActivation == 1) || (cafeStatus == 3 && emilActivation == 1))
            {
                return (int)Convert.ToInt16(StartupForm.ProductActivation);
            }
            else
                return (int)Convert.ToInt16(StartupForm.ServerLogin);
        }

        // Check whether the country is India and also default language is en-IN,then show the Register form
        public static bool ShowRegisterForm()
        {
            // When CountryID is "107" but IsTempCafeCode is not true, the first branch does not
            // return and control falls through to the final language check.
            if (ApplicationSettingBO.GetApplicationSettingsValue("CountryID") == "107")
            {
                // The setting is compared case-insensitively with true.ToString(), which is
                // "True", so "true" and "TRUE" also match.
                if (string.Compare(ApplicationSettingBO.GetApplicationSettingsValue("IsTempCafeCode"), true.ToString(), true) == 0)
                {
                    if (string.Compare(GaldaRio.ZalrodexConstants.Language, "en-IN", true) != 0)
                    {
                        // The language switch writes the same registry keys and INI value as
                        // RestartServer and then reapplies the culture. Any failure is swallowed,
                        // and the method still returns true.
                        try
                        {
                            string langid = "en-IN";
                            CCMBusiness.IniFile.IniFileBO objIni = new CCMBusiness.IniFile.IniFileBO();
                            GaldaRio.ZalrodexConstants.Language = String.Empty;
                            ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000",
                                "iCMLanguage", langid);
                            objIni.IniWriteValue("Language", "iCMLanguage", langid);

                            string langID = System.Globalization.CultureInfo.GetCultureInfo(langid).ThreeLetterWindowsLanguageName;
                            ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String, "SOFTWARE\\zalrodex\\Clinck v3", "LANGID", langID);
                            ZalrodexConstants.WriteRegistry(Registry.LocalMachine, RegistryValueKind.String,
                                "SOFTWARE\\zalrodex\\Clinck v3", "LanguageId", langid);
                            ZalrodexConstants.SetCulture();
                        }
                        catch
                        {
                        }

                    }
                    return true;

                }
            }
            else if (string.Compare(GaldaRio.ZalrodexConstants.Language, "en-IN", true) == 0 && ApplicationSettingBO.GetApplicationSettingsValue("CountryID") == "-1")
            {
                if (string.Compare(ApplicationSettingBO.GetApplicationSettingsValue("IsTempCafeCode"), true.ToString(), true) == 0)
                {

                    return true;
                }
            }
            if (string.Compare(GaldaRio.ZalrodexConstants.Language, "en-IN", true) == 0)
            {

                return true;
            }
            return false;
        }

        public static void ShowAllReportsButtonForm()
        {
            try
            {
                ViewTerminals objViewTerminals = ViewTerminals.GetObject();
                // The reports form opens only when both the terminals view and its main page
                // exist; otherwise the call does nothing.
                if (objViewTerminals != null && objViewTerminals.MainPageObject != null)
                {
                    AllReportsButton objRerpotButtonForm = new AllReportsButton();
                    objViewTerminals.MainPageObject.OpenForm(objRerpotButtonForm);
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }

        }
        public static void ShowNoRecordLabel(Label xiNoRecordFoundLabel, ReportViewer xiReportViewer)
        {
            // The label shows the localized "NoRecordsFound" text, and the viewer is hidden so the
            // label takes its place.
            xiNoRecordFoundLabel.Visible = true;
            xiNoRecordFoundLabel.Text = ApplicationSettings.GetResourceString("NoRecordsFound");
            xiReportViewer.Visible = false;
        }
        //This is overload method call of LoadReportViewer
        public static void LoadReportViewer(ReportViewer xiReportViewer, string xiReportPath, string xiReportDataSourceName, DataTable xiDataTable, List<ReportParameter> xiParamList)
        {
            try
            {
                // An empty display name leaves the report's DisplayName unchanged in the full
                // overload.
                LoadReportViewer(xiReportViewer, xiReportPath, xiReportDataSourceName, xiDataTable, xiParamList, string.Empty);
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        
        public static void LoadReportViewer(ReportViewer xiReportViewer, string xiReportPath, string xiReportDataSourceName, DataTable xiDataTable, List<ReportParameter> xiParamList, string xiReportDisplayName)
        {
            try
            {
                // Clearing first stops tables from a previously loaded report from staying bound
                // to the new one.
                xiReportViewer.LocalReport.DataSources.Clear();
                xiReportViewer.LocalReport.ReportPath = xiReportPath;
                // GeneratReportAsArabic works on the LocalReport after ReportPath is set and
                // before the data and parameters are added.
                ReportGenerator.GeneratReportAsArabic(xiReportViewer.LocalReport);
                ReportDataSource ds = new ReportDataSource(xiReportDataSourceName, xiDataTable);
                xiReportViewer.LocalReport.DataSources.Add(ds);
                // SetParameters runs after the data source is added. If it throws, for example on
                // a parameter the report does not define, the error is logged and RefreshReport is
                // never reached.
                xiReportViewer.LocalReport.SetParameters(xiParamList);
                if (string.IsNullOrEmpty(xiReportDisplayName) == false)
                {
                    xiReportViewer.LocalReport.DisplayName = xiReportDisplayName;
                }
                xiReportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }


        }
        // Do Date validation(FromDate and Todate) used to check the to-date should be shoud be greater than from-date
        // and to-date should be shoud be less than or equal to current date.
        public static bool DoFromDateAndToDateValidation(DateTimePicker xiToDatePicker, DateTimePicker xiFromDatePicker,
                                                                                               string xiHeaderConstant)
        {
            //From and To date Validation
            if (DateTime.Compare(StringUtils.ObjectToDate(xiToDatePicker.Value), StringUtils.ObjectToDate(DateTime.Now)) > 0)
            {
                // The to-date is checked against now first. For each failure, the matching message
                // is shown, focus moves to the offending picker, and true is returned. Only the
                // first failure is reported.
                CommonClass.ShowMessage("ToDateLessThanCurrentDate", xiHeaderConstant, xiToDatePicker);
                return true;
            }
            else if (DateTime.Compare(StringUtils.ObjectToDate(xiFromDatePicker.Value), StringUtils.ObjectToDate(xiToDatePicker.Value)) > 0)
            {
                //"'To Date' should not be less than 'From Date'
                CommonClass.ShowMessage("FromDateToDate", xiHeaderConstant, xiFromDatePicker);
                // A from-date later than the to-date fails. Equal dates pass.
                return true;
            }
            return false;
        }

        //Insert DataRow with value at specified position used to insert an empty row with chosen value to dropdown
        public static void InsertDataRow(DataTable xiDataTable, string xiColumnName, string xiValue, int xiRowPosition)
        {
            // Only the named column is set. Other columns stay DBNull, so a display column left
            // unset shows blank.
            DataRow newRow = xiDataTable.NewRow();
            newRow[xiColumnName] = xiValue;
            // Position 0 puts the row at the top, for a "select" entry. DataRowCollection.InsertAt
            // appends the row when the position is past the end.
            xiDataTable.Rows.InsertAt(newRow, xiRowPosition);
        }

        //Fills Months Dropdown
        public static void FillMonthDropdown(ComboBox xiCmbForMonth)
        {
            try
            {
                DataTable dtComboBoxMonth = new DataTable();
                dtComboBoxMonth.Columns.Add("MonthNumber");
                dtComboBoxMonth.Columns.Add("MonthValue");
                // A DateTimeFormatInfo made with new is culture-invariant, so GetMonthName always
                // returns English names. Month 1 becomes the resource key "MS_January", which is
                // then localized.
                System.Globalization.DateTimeFormatInfo objDateTimeformat = new System.Globalization.DateTimeFormatInfo();

                for (int i = 1; i < 13; i++)
                {
                    DataRow dr = dtComboBoxMonth.NewRow();
                    dtComboBoxMonth.Rows.Add(dr);
                    dr["MonthNumber"] = i;
                    dr["MonthValue"] = ApplicationSettings.GetResourceString("MS_" + objDateTimeformat.GetMonthName(i).ToString());
                }
                BindDataSource(xiCmbForMonth, dtComboBoxMonth, "MonthValue", "MonthNumber");
                // SelectedIndex is zero-based, so month 3 selects index 2, the third row.
                xiCmbForMonth.SelectedIndex = System.DateTime.Today.Month - 1;
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        //Fills Years Dropdown
        public static void FillYearDropdown(ComboBox xiCmbYear)
        {
            try
            {
                DataTable dtYear = new DataTable();
                dtYear.Columns.Add("YearNumber");
                dtYear.Columns.Add("YearValue");
                DataRow dr = dtYear.NewRow();
                dtYear.Rows.Add(dr);
                dr["YearNumber"] = DateTime.Now.Year;
                // Only a Language of exactly "ar" (any case) uses the culture-formatted string,
                // not "ar-SA" or similar. A null Language throws here and is logged, leaving the
                // combo unbound.
                if(GaldaRio.ZalrodexConstants.Language.ToLower() == "ar".ToLower())
                {
                    dr["YearValue"] = DateTime.Now.ToString("yyyy");
                }
                else
                {
                    dr["YearValue"] = DateTime.Now.Year;
                }                
                // The loop adds two earlier years after the current one, so the list reads Y, Y-1,
                // Y-2 in descending order.
                for (int iLp = 1; iLp < 3; iLp++)
                {
                    DataRow drTemp = dtYear.NewRow();
                    dtYear.Rows.Add(drTemp);
                    drTemp["YearNumber"] = DateTime.Today.AddYears(-iLp).Year;
                    if (GaldaRio.ZalrodexConstants.Language.ToLower() == "ar".ToLower())
                    {
                        drTemp["YearValue"] = DateTime.Today.AddYears(-iLp).ToString("yyyy");
                    }
                    else
                    {
                        drTemp["YearValue"] = DateTime.Today.AddYears(-iLp).Year;
                    }
                }
                BindDataSource(xiCmbYear, dtYear, "YearValue", "YearNumber");                
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        //This method used to check the to-month and to-year Validation
        public static bool DoToMonthAndToYearValidation(ComboBox xiCmbMonth, int xiYear, string xiHeaderConstant)
        {
            // A month must be selected, since a null SelectedValue throws here and is not caught.
            // The check fails only when the month is after the current month and the year is the
            // current year. For example, in March, picking May of this year fails, while May of
            // last year passes.
            if (StringUtils.StringToInteger(xiCmbMonth.SelectedValue.ToString()) > StringUtils.StringToInteger(DateTime.Now.Month.ToString()))
            {
                if (xiYear == System.DateTime.Now.Year)
                {
                    CommonClass.ShowMessage("MonthYearMemberHistoryReport", xiHeaderConstant, xiCmbMonth);
                    return true;
                }
            }
            return false;
        }

        public static void InsertDataColumn(DataTable xiodtViewCustomer, string xiColumnName, string xiDataTypeOfColumn)
        {
            try
            {
                if (xiodtViewCustomer != null)
                {
                    DataColumn pwdColumn = new DataColumn();
                    // Type.GetType needs a full type name such as "System.String". Errors such as
                    // a duplicate column name are logged, and a null table is silently skipped.
                    pwdColumn.DataType = System.Type.GetType(xiDataTypeOfColumn);
                    pwdColumn.ColumnName = xiColumnName;
                    xiodtViewCustomer.Columns.Add(pwdColumn);
                }
            }
            catch (Exception ex)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }




        public static bool IsProcessInstanceRunning(string processname, bool killProcess)
        {

            bool success = false;
            try
            {
                // GetProcessesByName expects the name without the ".exe" extension.
                Process[] proc = Process.GetProcessesByName(processname);
                if (proc.Length > 0)
                {
                    for (int i = 0; i < proc.Length; i++)
                    {
                        // make sure if application is running
                        Process process = proc[i];
                        // success becomes true as soon as any matching process is found, whether
                        // or not it is killed.
                        success = true;
                        //here we kill the process if present
                        if (killProcess == true)
                            process.Kill();
                    }
                }
            }
            catch (Exception)
            {
                // If Kill or the lookup throws, an error box is shown. The loop stops at that
                // process, and the value of success up to that point is returned.
                GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CSMopenerror"), ApplicationSettings.GetResourceString("CSMMessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return success;
        }


        public static Hashtable objHashTable = new Hashtable();

        /// <summary>
        /// Members are implicitly numbered 0 to 4, and these ints are returned by ShowStartupForm
        /// and compared with registry status values, so reordering the members changes that
        /// behaviour.
        /// </summary>
        public enum StartupForm : int
        {
            ServerLogin,
            ProductActivation,
            Registration,
            RegistrationLessInfo,
            RatePlan
        }

    }
}
