using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using GaldaRio.DataType;
using System.Resources;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace GaldaRio
{
    /// <summary>
    /// Defines General Literal and Logger Constants.
    /// </summary>
    public class ZalrodexConstants
    {
        /// <summary>
        /// Process-wide flag with no synchronization; any thread may read or set it at any time.
        /// </summary>
        public static Boolean CafeStatusExecute=false;//Gets or Sets to mention the processed the cache good data and windows service exits

        public enum UpdateStatus { UpdateNotRequired, UpdateRequired, UpdateInProgress };

        public const String PIDConst = "PID";
        private static String mPID_ConfigurationXML = String.Empty;

        public const String PID_C2R = "5";
        public const String PID_CCM = "10";

        public const String ConfigurationSettingC2R = "ConfigurationSetting";
        private const UInt32 VER_SUITENAME = 0x00000040;
        private const UInt16 VER_SUITE_TERMINAL = 0x00000010;
        private const Byte VER_AND = 6;

        private static Boolean m_IsTerminalServerRunning = false;


        /// <summary>
        /// Sequential layout must match the native OSVERSIONINFOEX field order and sizes, since
        /// VerifyVersionInfo reads the struct by position; reordering or retyping a field shifts
        /// every field after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct OSVERSIONINFOEX
        {
            public Int32 dwOSVersionInfoSize;
            public Int32 dwMajorVersion;
            public Int32 dwMinorVersion;
            public Int32 dwBuildNumber;
            public Int32 dwPlatformId;
            /// <summary>
            /// Fixed 128-character inline buffer as the native struct expects; the marshalled size
            /// feeds dwOSVersionInfoSize.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String szCSDVersion;
            public UInt16 wServicePackMajor;
            public UInt16 wServicePackMinor;
            public UInt16 wSuiteMask;
            public Byte wProductType;
            public Byte wReserved;
        }

        [DllImport("kernel32.dll")]
        private static extern Boolean VerifyVersionInfo(ref OSVERSIONINFOEX osVersionInfo, UInt32 dwTypeBitMask, UInt64 dwlConditionMask);

        [DllImport("kernel32.dll")]
        private static extern UInt64 VerSetConditionMask(UInt64 dwlConditionMask, UInt32 dwTypeBitMask, Byte dwConditionMask);

        public static String PID_ConfigurationXML
        {
            get { return mPID_ConfigurationXML; }
            set { mPID_ConfigurationXML = value; }
        }

        public static Boolean IsTerminalServerRunning
        {
            get { return m_IsTerminalServerRunning; }
            set { m_IsTerminalServerRunning = value; }
        }

        public static ComponentResourceManager oComponentResourceManager = null;

        public static String Language = "en-IN";
        public static String LanguageResourceFileName = "iCafeManager.resources.dll";
        public static String LanguageResourceNameSpace = "CCMUI.Properties.Resources.";

        public static CultureInfo culture;
        public static CultureInfo Invariantculture;

        public static String ServerLCID = "4096";
        public static String LANGIDVALUE = "ENU";

        public static ResourceManager oResourceManager;
        public static ResourceManager oResourceManagerDefault;
        public static String ResourceFilePath;
        public static String ManifestResourceName;

        public static String NumberDecimalSeparatorString = ".";
        public static char NumberDecimalSeparatorChar = '.';

        public static String ShortDateFormat = "dd/MM/yyyy";
        public static String LongTimeFormat = "hh:mm:ss tt";
        public static String ShortTimeFormat = "hh:mm tt";
        public static String SystemDateTimeFormat = "MM/dd/yyyy hh:mm:ss tt";
        public static String CurrencySymbolPosition = "pre";
        public static Boolean isGregorianCalendar = true;

        public static String GlobalCurrencySymbol = String.Empty;
        public static String GlobalCurrencySymbolBrackets = String.Empty;

        public static String GlobalCurrencySymbolColon = String.Empty;
        public static String GlobalCurrencySymbolColonAndStar = String.Empty;
        public static String GlobalCurrencySymbolBarcketsAndStar = String.Empty;
        public static Boolean EwsLogFlag = false;
        public static Boolean FeatureUsageFlag = false;

        public static String NumberFormatWithoutGroupSeperator = "F2";
        public static String NumberFormat = "N2";
        /// <summary>
        /// Upper bound kept below the decimal range so user input can be checked before conversion;
        /// SetPrecisionScale adds the fractional part once the digit count is known.
        /// </summary>
        public static Double MaxDecimalsValue = 9.999999999E+09;//Used to avoid overflow exception as decimal type has min and max values.
        public static Int32 NoOfDigitAfterDecimal = 2;
        public static String arARInCurrencySymbol = String.Empty;

        public const String PIDLicenseKeyRegistryPath = "SOFTWARE\\iCafe Manager";
        public const String CafeDetailsRegistryPath = "SOFTWARE\\zalrodex\\Clinck v3";

        public const String LanguageRegistryPath = @"SOFTWARE\zalrodex\iCafe Manager\1.00.0000";
        public const String LanguageRegistryKey = "iCMLanguage";

        public const String LANGIDKEY = "LANGID";
        public const String ApplicationLocationKey = "ApplicationLocation";

        public const String SupplementalLanguageGroupPath = @"SYSTEM\CurrentControlSet\Control\Nls\Language Groups";
        public const String SupplementalLanguageField1 = "10";
        public const String SupplementalLanguageField2 = "11";
        public const String SupplementalLanguageField3 = "b";
        public const String SupplementalLanguageField4 = "c";
        public const String SupplementalLanguageField5 = "d";
        public const String SupplementalLanguageField6 = "e";
        public const String SupplementalLanguageField7 = "f";


        public const String TerminalIdKey = "TerminalId";
        public const String CountryIdKey = "CountryId";
        public const String CafeCodeKey = "CafeCode";
        public const String CityIdKey = "CityId";
        public const String LanguageIdKey = "LanguageId";//Used in ICM

        //Added for Trial Ware June2007
        public const String CAFESTATUSKEY = "CafeStatus";
        public const String REGISTRATIONSTATUSKEY = "RegistrationStatus";
        public const String DAYSREMAININGKEY = "DaysRemaining";
        public const String ISEMAILACTIVATIONKEY = "IsEmailActivation";

        public const String TrueString = "true";
        public const String FalseString = "false";
        public const String ZeroString = "0";
        public const String OneString = "1";
        public const String YString = "Y";

        public const String NCompRegistryPath = "SOFTWARE\\zalrodex\\iCafe Manager";
        public const String ServerStation = "ServerStation";
        public const String ServerIP = "ServerIP";
        public const String UpdateStatusKey = "UpdateStatus";
        public const String IsSessionRunningKey = "IsSessionRunning";//Added for NComputing.

        public const String NComputingvSpacePath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\NComputing vSpace";
        public const String NComputingvSpaceKey = "DisplayName";

        public const String NComputingNCS_2000_XP_Path = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\NCS-2000-XP";
        public const String NComputing004B776DPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{004B776D-0751-4E95-ABD8-2C037BB81961}";

        public const String iCMServerDesktopShortcut = "iCafe Manager Server.lnk";
        public const String iCMServerShortCutOnlineAccount = "Online Account.url";
        public const String iCMServerShortCutUserManual = "User's Manual.lnk";
        public const String iCMServerShortCutGovernmentRules = "Government Rules for Cyber Cafes.url";
        public const String iCMServerStartMenuFolder = "iCafe Manager";
        public const String iCMServerRunKeyPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        public const String SystemShellFolders = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders";
        public const String CommonDesktopKey = "Common Desktop";
        public const String CommonProgramsKey = "Common Programs";

        //Added for ICM Log...

        public const String INISECTION_LOG = "Log";

        public const String INIKEY_EWSLOG = "EWSLog";
        public const String INIKEY_FEATUREUSAGELOG = "FeatureUsageLog";

        public const String ON = "ON";
        public const String OFF = "OFF";
        /// <summary>
        /// Gives the Resource Language Value
        /// </summary>
        /// <param name="ResourceName"></param>
        /// <returns></returns>
        public static String GetResourceString(String ResourceName)
        {
            String str = String.Empty;
            // Any failure, including a null oResourceManager before SetCulture has run or a
            // missing key, yields an empty string rather than an exception.
            try
            {
                // The explicit culture is used once SetCulture has built it; otherwise the lookup
                // falls back to the thread's UI culture.
                if (culture != null)
                {
                    str = oResourceManager.GetString(ResourceName, culture);
                }
                else
                {
                    str = oResourceManager.GetString(ResourceName);
                }
            }
            catch (Exception)
            {
            }
            return str;
        }

        /// <summary>
        /// Gives the Resource Language Value for Bitmap
        /// </summary>
        /// <param name="ResourceName"></param>
        /// <returns></returns>
        public static Bitmap GetResourceBitmap(String ResourceName)
        {
            // Placeholder 10x10 bitmap is returned if the lookup throws; a missing key yields null
            // instead, because GetObject returns null without throwing.
            Bitmap bitMap = new Bitmap(10, 10);
            try
            {
                // Images always come from the default en-in resource set, whatever the selected
                // language.
                bitMap = (Bitmap)oResourceManagerDefault.GetObject(ResourceName);
            }
            catch (Exception)
            {
            }
            return bitMap;
        }

        /// <summary>
        /// Gives the Resource Language Value for Icon
        /// </summary>
        /// <param name="ResourceName"></param>
        /// <returns></returns>
        public static Icon GetResourceIcon(String ResourceName)
        {
            Icon icon = null;
            // Returns null on any failure, so callers must check before assigning the icon.
            try
            {
                icon = (Icon)oResourceManagerDefault.GetObject(ResourceName);
            }
            catch (Exception)
            {
            }
            return icon;
        }

        /// <summary>
        /// Gives the Resource Language Value
        /// </summary>
        /// <param name="ResourceName"></param>
        /// <returns></returns>
        public static String GetResourceString(String ResourceName, Type oType)
        {
            String str = String.Empty;
            try
            {
                // Both a Missing type and a null name skip the lookup and return an empty string.
                if (!(oType == Type.Missing || ResourceName == null))
                {
                    // Replaces the shared static manager on every call, so the last type used is
                    // the one left in the field.
                    oComponentResourceManager = new ComponentResourceManager(oType);
                    str = oComponentResourceManager.GetString(ResourceName.ToString());
                }
            }
            catch (Exception)
            {
            }
            return str;
        }
        /// <summary>
        /// Writes a given value to the registry
        /// </summary>
        /// <param name="oRegistryKey">Registry.HKeyLocalMachine or Registry.HKeyCurrentUser</param>
        /// <param name="oRegistryValueKind">Registry value kind</param>
        /// <param name="subKeyPath">The registry key path</param>
        /// <param name="KeyName">The registry key name</param>
        /// <param name="KeyValue">The value to be written</param>
        /// <returns></returns>
        public static Boolean WriteRegistry(RegistryKey oRegistryKey, RegistryValueKind oRegistryValueKind, String subKeyPath, String KeyName, String KeyValue)
        {
            Boolean blnReturn = false;
            try
            {
                String subkey = subKeyPath;
                // CreateSubKey creates the path if it is absent; the returned key is not closed
                // here.
                RegistryKey oRKSub = oRegistryKey.CreateSubKey(subkey);
                // KeyValue is passed as a string even for DWord, leaving the registry API to
                // convert it; a non-numeric string fails and the method returns false.
                oRKSub.SetValue(KeyName, KeyValue, oRegistryValueKind);
                blnReturn = true;
            }
            catch (Exception)
            {
                blnReturn = false;
            }
            return blnReturn;
        }

        /// <summary>
        /// Reads a value from registry for the given key
        /// </summary>
        /// <param name="oRegistryKey">Registry.HKeyLocalMachine or Registry.HKeyCurrentUser</param>
        /// <param name="subKeyPath">The registry key path</param>
        /// <param name="KeyName">The registry key name</param>
        /// <returns></returns>
        public static String ReadRegistry(RegistryKey oRegistryKey, String subKeyPath, String KeyName)
        {
            String RegistryValue = String.Empty;
            try
            {
                RegistryKey oRKSub = oRegistryKey.OpenSubKey(subKeyPath, false);
                // A missing key or value makes OpenSubKey or GetValue return null, and the
                // NullReferenceException is swallowed, so absence and an empty value both come
                // back as an empty string.
                RegistryValue = oRKSub.GetValue(KeyName).ToString();
            }
            catch (Exception)
            { }
            return RegistryValue;
        }

        /// <summary>
        /// Deletes the Registry given the key
        /// </summary>
        /// <param name="oRegistryKey">Registry.HKeyLocalMachine or Registry.HKeyCurrentUser</param>
        /// <param name="subKeyPath">The registry key path</param>
        /// <param name="KeyName">The registry key name</param>
        /// <returns></returns>
        public static Boolean DeleteRegistry(RegistryKey oRegistryKey, String subKeyPath, String KeyName)
        {
            Boolean blnreturn = false;
            try
            {
                String subKey = subKeyPath;
                // CreateSubKey is used even for a delete, so a missing path is created before
                // DeleteValue fails on the absent value.
                RegistryKey regkey = oRegistryKey.CreateSubKey(subKey);
                regkey.DeleteValue(KeyName);
                blnreturn = true;
            }
            catch (Exception th)
            {
                blnreturn = false;
                // Only this registry helper logs failures; the read and write helpers fail
                // silently.
                Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + th.Message);
            }
            return blnreturn;
        }

        public const String LanguageValue_EnglishIndia = "en-IN";
        public const String enInCurrencySymbol = "Rs";
        public const Int32 enInCurrencySymbolPosition = 0;
        public const String enInDecimalSeperator = ".";
        public const String enInLongDateFormat = "dddd, MMMM dd, yyyy";
        public const String enInNumberGroupSeperator = ",";
        public const Int32 enInNumberGroupSize = 3;
        public const String enInShortDateFormat = "M/d/yyyy";
        public const String enInTimeFormat = "h:mm:ss tt";

        /// <summary>
        /// Sets the geographical culture information
        /// </summary>
        public static void SetCulture()
        {
            CultureAndRegionInfoBuilder builder;

            try
            {
                // An empty registry value, including an unreadable key, falls back to en-IN below.
                Language = ReadRegistry(Registry.LocalMachine, LanguageRegistryPath, LanguageRegistryKey);
                if (Language == String.Empty)
                {
                    Language = LanguageValue_EnglishIndia;
                }

                // en-IN is rebuilt as a custom culture so its currency, separators and date
                // patterns are fixed regardless of what the OS supplies.
                if (Language == LanguageValue_EnglishIndia)
                {
                    builder = null;
                    try
                    {
                        Invariantculture = new CultureInfo(LanguageValue_EnglishIndia);

                        // Replacement requires en-IN to exist on the machine; if it does not, the
                        // constructor or the culture lookup throws and the catch builds a new
                        // culture from en-US data.
                        builder = new CultureAndRegionInfoBuilder(Language, CultureAndRegionModifiers.Replacement);
                        builder.LoadDataFromCultureInfo(Invariantculture);
                        builder.LoadDataFromRegionInfo(new RegionInfo("IN"));
                    }
                    catch(Exception ex)
                    {
                        Debug.WriteLine("en-IN culture not installed. (" + ex.Message + ")"); 
                        Invariantculture = new CultureInfo("en-US");
                        // None creates a brand-new culture named en-IN, filled with US data and
                        // then overwritten by InitializeEnglishIndiaCulture.
                        builder = new CultureAndRegionInfoBuilder(Language, CultureAndRegionModifiers.None);
                        builder.LoadDataFromCultureInfo(Invariantculture);
                        builder.LoadDataFromRegionInfo(new RegionInfo("US"));
                    }
                    // Registration can require administrative rights; if it throws, the outer
                    // catch is reached and culture stays null.
                    InitializeEnglishIndiaCulture(builder);
                }
                else
                {
                    culture = CultureInfo.GetCultureInfo(Language);
                }

                // Base name for the file-based resource set: the culture picks Resources.fr-FR.resources when
                // Language is fr-FR, and a language with no file of its own falls back to the neutral Resources.resources.
                string filePath = "Resources";


                // If culture is null at this point, this throws and every step below is skipped,
                // leaving the defaults in place.
                if (culture.ToString() == LanguageValue_EnglishIndia)
                {
                    // en-IN appends a dot to the symbol, giving "Rs." from the builder's "Rs".
                    GlobalCurrencySymbol = culture.NumberFormat.CurrencySymbol + ".";
                    NumberDecimalSeparatorString = ".";
                    NumberDecimalSeparatorChar = '.';
                    ShortDateFormat = "dd/MM/yyyy";
                    LongTimeFormat = "hh:mm:ss tt";
                    ShortTimeFormat = "hh:mm tt";
                    CurrencySymbolPosition = "pre";
                }
                else
                {
                    // The non-Indian branch takes formats from the thread's current culture, not
                    // from the selected language; the selected culture is only applied to the UI
                    // culture further down.
                    GlobalCurrencySymbol = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol;
                    NumberDecimalSeparatorString = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    // Convert.ToChar throws if the separator has more than one character, aborting
                    // the rest of setup.
                    NumberDecimalSeparatorChar = Convert.ToChar(NumberDecimalSeparatorString);
                    ShortDateFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    LongTimeFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;
                    ShortTimeFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    // Maps the positive currency pattern to "pre" or "post"; see getPosition.
                    CurrencySymbolPosition = getPosition(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyPositivePattern);
                }
                // Built from the thread culture in both branches; for example "M/d/yyyy h:mm:ss
                // tt" under en-US.
                SystemDateTimeFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;
                NoOfDigitAfterDecimal = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                // Must run after NoOfDigitAfterDecimal is set, since it caps the digits and
                // derives the format strings from it.
                SetPrecisionScale();

                // Compares the calendar's type name case-insensitively, so only the Gregorian
                // calendar type counts as Gregorian.
                if (String.Compare(Thread.CurrentThread.CurrentCulture.Calendar.ToString(), "System.Globalization.GregorianCalendar", true) == 0)
                    isGregorianCalendar = true;
                else
                    isGregorianCalendar = false;

                GlobalCurrencySymbolBrackets = "(" + GlobalCurrencySymbol + ")";
                if (Language.ToLower() == "ar")
                {
                    // Only the bare "ar" code gets padded symbol text instead of brackets;
                    // regional codes such as ar-SA take the bracket form.
                    arARInCurrencySymbol = "   " + GlobalCurrencySymbol + " ";
                }
                else
                {
                    arARInCurrencySymbol = GlobalCurrencySymbolBrackets;
                }
                GlobalCurrencySymbolColon = GlobalCurrencySymbolBrackets + ":";
                GlobalCurrencySymbolColonAndStar = GlobalCurrencySymbolBrackets + "*:";
                GlobalCurrencySymbolBarcketsAndStar = GlobalCurrencySymbolBrackets + "*";

                // Only the UI culture is switched; CurrentCulture, and so number and date parsing
                // on this thread, keeps the OS setting.
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
                ServerLCID = culture.LCID.ToString();
                LANGIDVALUE = culture.ThreeLetterWindowsLanguageName;

                ResourceFilePath = System.IO.Path.Combine(Application.StartupPath, "LanguageResources");

                oResourceManager = ResourceManager.CreateFileBasedResourceManager(filePath, ResourceFilePath, null);
                // Default manager is fixed to the en-in files and backs image and icon lookups.
                oResourceManagerDefault = ResourceManager.CreateFileBasedResourceManager("Resources.en-in", ResourceFilePath, null);
                ManifestResourceName = LanguageResourceNameSpace + Language + ".resources";
                oComponentResourceManager = new ComponentResourceManager();
            }
            catch (Exception th)
            {
                Debug.WriteLine(th);
                Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + th.Message);
                if (oResourceManager == null)
                {
                    ResourceFilePath = System.IO.Path.Combine(Application.StartupPath, "LanguageResources");
                    oResourceManager = ResourceManager.CreateFileBasedResourceManager("Resources." + Language, ResourceFilePath, null);
                    oResourceManagerDefault = ResourceManager.CreateFileBasedResourceManager("Resources.en-in", ResourceFilePath, null);
                }
            }
        }

        /// <summary>
        /// Used to set the maximum value as per the no of digits after decimals
        /// </summary>
        private static void SetPrecisionScale()
        {
            // Caps the digit count at 5.
            if (NoOfDigitAfterDecimal > 5)
                NoOfDigitAfterDecimal = 5;//Made like this because Stock alerts are not visible in UI.

            // For 2 digits: 100, then 99/100 = 0.99, so 9999999999 becomes 9999999999.99.
            Double precisionScale = Math.Pow(10, NoOfDigitAfterDecimal);
            precisionScale = (precisionScale - 1) / precisionScale;
            // Adds to the current field value, so calling SetCulture more than once raises the
            // bound again each time.
            MaxDecimalsValue += precisionScale;

            // For 2 digits: "N2" with group separators and "F2" without.
            NumberFormat = String.Format("N{0}", NoOfDigitAfterDecimal);
            NumberFormatWithoutGroupSeperator = String.Format("F{0}", NoOfDigitAfterDecimal);
        }

        /// <summary>
        /// Used to change the text of the message box where for no of digits and maximum values needs to be replaced
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static String ReplaceLanguageMessage(String message)
        {
            // Placeholder tokens in the text are replaced literally; the maximum uses the thread
            // culture's default double formatting.
            message = message.Replace("DigitAfterDecimal", NoOfDigitAfterDecimal.ToString());
            message = message.Replace("MaxDecimalsValue", MaxDecimalsValue.ToString());
            return message;
        }

        /// <summary>
        /// This method will show the MessageBox throusing the parameters
        /// </summary>
        /// <param name="messagetext">This parameter is used to specify the text to be displayed in the Message Box.</param>
        /// <param name="messagecaption">This parameter is used to specify the text to be displayed in the caption of the Message Box.</param>
        /// <param name="oMessageBoxButtons">This is the enum which tells which Combination of Message Box buttons will be rendered.</param>
        /// <param name="oMessageBoxIcon">This is the enum which tells which Message Box Icon has to be displayed.</param>
        /// <param name="oMessageBoxDefaultButton">This is the enum which tells which Default Message box button has to be focused.</param>
        /// <returns>It returns the DialogResult Enum which tells which Button is Pressed.</returns>
        public static DialogResult ShowMessageBox(string messagetext, string messagecaption, MessageBoxButtons oMessageBoxButtons, MessageBoxIcon oMessageBoxIcon, MessageBoxDefaultButton oMessageBoxDefaultButton)
        {
            DialogResult result;

            // Right-to-left options are applied only for the exact code "ar", matching the
            // currency handling in SetCulture.
            if (Language == "ar")
            {
                MessageBoxOptions options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                result = MessageBox.Show(messagetext, messagecaption, oMessageBoxButtons, oMessageBoxIcon, oMessageBoxDefaultButton, options);
            }
            else
            {
                result = MessageBox.Show(messagetext, messagecaption, oMessageBoxButtons, oMessageBoxIcon, oMessageBoxDefaultButton);
            }
            return result;

        }


        /// <summary>
        /// This method will show the MessageBox throusing the parameters
        /// </summary>
        /// <param name="messagetext">This parameter is used to specify the text to be displayed in the Message Box.</param>
        /// <param name="messagecaption">This parameter is used to specify the text to be displayed in the caption of the Message Box.</param>
        /// <param name="oMessageBoxButtons">This is the enum which tells which Combination of Message Box buttons will be rendered.</param>
        /// <param name="oMessageBoxIcon">This is the enum which tells which Message Box Icon has to be displayed.</param>
        /// <returns>It returns the DialogResult Enum which tells which Button is Pressed.</returns>
        public static DialogResult ShowMessageBox(string messagetext, string messagecaption, MessageBoxButtons oMessageBoxButtons, MessageBoxIcon oMessageBoxIcon)
        {
            DialogResult result;

            if (Language == "ar")
            {
                MessageBoxOptions options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                // RTL options require the full overload, so the default button is fixed to the
                // first button here.
                result = MessageBox.Show(messagetext, messagecaption, oMessageBoxButtons, oMessageBoxIcon, MessageBoxDefaultButton.Button1, options);
            }
            else
            {
                result = MessageBox.Show(messagetext, messagecaption, oMessageBoxButtons, oMessageBoxIcon);
            }

            return result;
        }


        /// <summary>
        /// This method will show the MessageBox throusing the parameters
        /// </summary>
        /// <param name="messagetext">This parameter is used to specify the text to be displayed in the Message Box.</param>
        /// <returns>It returns the DialogResult Enum which tells which Button is Pressed.</returns>
        public static DialogResult ShowMessageBox(string messagetext)
        {
            DialogResult result;

            if (Language == "ar")
            {
                MessageBoxOptions options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                // Empty caption, OK button and no icon mirror the defaults of the one-argument
                // MessageBox.Show.
                result = MessageBox.Show(messagetext, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, options);
            }
            else
            {
                result = MessageBox.Show(messagetext);
            }

            return result;
        }

        /// <summary>
        /// This method will show the MessageBox throusing the parameters
        /// </summary>
        /// <param name="messagetext">This parameter is used to specify the text to be displayed in the Message Box.</param>
        /// <param name="messagecaption">This parameter is used to specify the text to be displayed in the caption of the Message Box.</param>
        /// <returns>It returns the DialogResult Enum which tells which Button is Pressed.</returns>
        public static DialogResult ShowMessageBox(string messagetext, string messagecaption)
        {
            DialogResult result;

            if (Language == "ar")
            {
                MessageBoxOptions options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                // Same defaults as the two-argument MessageBox.Show, with RTL options added.
                result = MessageBox.Show(messagetext, messagecaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, options);
            }
            else
            {
                result = MessageBox.Show(messagetext, messagecaption);
            }

            return result;
        }


        /// <summary>
        /// Initialize the English India Culture or Custom Culture if not available on the Target Platform
        /// </summary>
        /// <param name="builder">Custom Culture builder instance</param>
        private static void InitializeEnglishIndiaCulture(CultureAndRegionInfoBuilder builder)
        {
            builder.CultureEnglishName = "English (India)";
            // Chained assignment gives the native culture name and both region names the same
            // value.
            builder.CultureNativeName = builder.RegionEnglishName = builder.RegionNativeName = "India";

            builder.NumberFormat.CurrencySymbol = enInCurrencySymbol;
            builder.NumberFormat.CurrencyPositivePattern = enInCurrencySymbolPosition;
            builder.NumberFormat.NumberDecimalSeparator = enInDecimalSeperator;
            builder.NumberFormat.NumberGroupSeparator = enInNumberGroupSeperator;
            // Writes only the first group size, so numbers group in threes, for example 1,234,567.
            builder.NumberFormat.NumberGroupSizes[0] = enInNumberGroupSize;

            builder.GregorianDateTimeFormat.LongDatePattern = enInLongDateFormat;
            builder.GregorianDateTimeFormat.ShortDatePattern = enInShortDateFormat;
            // Overrides the short time pattern with a pattern that includes seconds, matching the
            // long time pattern.
            builder.GregorianDateTimeFormat.ShortTimePattern = enInTimeFormat;
            // Registering an already registered custom culture throws, so it is done only once per
            // machine.
            if (IsRegistered(Language) == false)
            {
                builder.Register();
            }
            // Reads back the registered culture by name, so it reflects what was actually
            // registered rather than the builder object.
            culture = CultureInfo.GetCultureInfo(Language);
        }
       
        private static bool IsRegistered(string name)
        {

            bool returnValue = false;

            // Only user custom cultures are searched, so a built-in en-IN never counts as
            // registered.
            CultureInfo[] allCultures = CultureInfo.GetCultures(CultureTypes.UserCustomCulture);

            foreach (CultureInfo ci in allCultures)
            {
                if (ci.Name == name)
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;

        }

        // CurrencyPositivePattern Values
        // ===========
        // Prefix | Suffix
        // -------|--------
        //    0   |    1
        //    2   |    3

        public static String getPosition(int CurrencyPositivePattern)
        {
            // Even patterns place the symbol before the amount and odd ones after it, for example
            // 0 or 2 give "pre" and 1 or 3 give "post".
            if (CurrencyPositivePattern % 2 == 0)
                return "pre";
            else
                return "post";
        }
        /// <summary>
        /// To Check for NComputing System
        /// </summary>
        /// <returns></returns>
        public static Boolean CheckNComputingSystem()
        {
            // Returns only the cached result; it is false until IsRunningOnTerminalServices has
            // run.
            return IsTerminalServerRunning;
        }

        /// <summary>
        /// Sets IsTerminalServerRunning from the OS suite check or any of three known uninstall
        /// entries; on an exception the flag keeps its previous value.
        /// </summary>
        public static void IsRunningOnTerminalServices()
        {
            try
            {
                OSVERSIONINFOEX os;
                os = new OSVERSIONINFOEX();

                // The size must be set before the call or VerifyVersionInfo rejects the struct.
                os.dwOSVersionInfoSize = System.Runtime.InteropServices.Marshal.SizeOf(os);
                os.wSuiteMask = VER_SUITE_TERMINAL;

                ulong dwlConditionMask = 0;
                // AND condition: the check passes when the terminal suite bit is present in the
                // system's suite mask.
                dwlConditionMask = VerSetConditionMask(dwlConditionMask, VER_SUITENAME, VER_AND);

                Boolean bVersion = VerifyVersionInfo(ref os, VER_SUITENAME, dwlConditionMask);

                String NComVspace = ReadRegistry(Registry.LocalMachine, NComputingvSpacePath, NComputingvSpaceKey);
                // The three uninstall entries are tried in order, and the first non-empty display
                // name wins.
                if (String.IsNullOrEmpty(NComVspace))
                    NComVspace = ReadRegistry(Registry.LocalMachine, NComputingNCS_2000_XP_Path, NComputingvSpaceKey);

                if (String.IsNullOrEmpty(NComVspace))
                    NComVspace = ReadRegistry(Registry.LocalMachine, NComputing004B776DPath, NComputingvSpaceKey);

                if (bVersion || !String.IsNullOrEmpty(NComVspace))
                {
                    IsTerminalServerRunning = true;
                }
                else
                {
                    IsTerminalServerRunning = false;
                }
            }
            catch (Exception th)
            {
                Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + th.Message);
            }
        }

        /// <summary>
        /// Adds xiValue, positive or negative, to a session counter stored in the registry; this
        /// runs only on terminal-server systems.
        /// </summary>
        public static void UpdateIsSessionRunningValue(int xiValue)
        {
            try
            {
                if (CheckNComputingSystem())
                {
                    String IsSessionRun = ReadRegistry(Registry.LocalMachine, CafeDetailsRegistryPath, IsSessionRunningKey);
                    // An absent counter is treated as zero.
                    if (string.IsNullOrEmpty(IsSessionRun))
                        IsSessionRun = "0";
                    // The read and the write are separate, so concurrent callers can lose an
                    // update.
                    String Value = StringUtils.IntegerToString(StringUtils.StringToInteger(IsSessionRun) + xiValue);

                    // A result below zero is not written, so the counter stays at its last
                    // non-negative value.
                    if (StringUtils.StringToInteger(Value) > -1)
                        WriteRegistry(Registry.LocalMachine, RegistryValueKind.DWord, CafeDetailsRegistryPath, IsSessionRunningKey, Value);
                }
            }
            catch (Exception th)
            {
                Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + th.Message);
            }

        }
    }
}
