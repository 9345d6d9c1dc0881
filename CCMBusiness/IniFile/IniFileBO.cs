/*
 * Reads and writes key values in one INI file through the Win32 private-profile functions. The
 * file path is kept in the static InIFilePath, which all instances share and which must be set
 * before either method acts. When it is empty, the call is reported through
 * EWSBO.RealTimeSaveErrorAsync and nothing is read or written.
 */
using System.Text;
using System.Runtime.InteropServices;
using GaldaRio.Data;
using GaldaRio;
namespace CCMBusiness.IniFile
{
    public class IniFileBO
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, //Section names
              string key,     // Keys
              string val,     // Values
              string filePath); // File path

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        public static string InIFilePath = string.Empty;

        public void IniWriteValue(string Section, string Key, string Value)
        {
            if ( !string.IsNullOrEmpty(InIFilePath) )
            {
                WritePrivateProfileString(Section, Key, Value, InIFilePath);
            }
            else
            {
                EWSBO.RealTimeSaveErrorAsync("Ini file path is not found", "IniWriteValue", "IniFileBo.cs");
            }
        }

        public string IniReadValue(string Section, string Key)
        {
            var temp = string.Empty;
            if ( !string.IsNullOrEmpty(InIFilePath) )
            {
                // The buffer holds 255 characters, so the call truncates longer values; a missing
                // key returns the empty default, so the method returns an empty string.
                StringBuilder temp1 = new StringBuilder(255);
                int i = GetPrivateProfileString(Section, Key, "", temp1, 255, InIFilePath);
                temp = temp1.ToString();
            }
            else
            {
                EWSBO.RealTimeSaveErrorAsync("Ini file path is not found", "IniReadValue", "IniFileBo.cs");
            }
            return temp;
        }
    }
}
