using System;
using System.IO;
using System.Windows.Forms;
using CCMBusiness;
using CCMBusiness.DatabaseBackup;
using CCMBusiness.IniFile;
using CCMUI.UILibrary;
using GaldaRio;
using GaldaRio.Data;

namespace CCMUI
{
    static class Program
    {
        /// <summary>
        /// Sets what the code reads and nothing else sets (the database, the INI file, the folders beside the
        /// program, the edition and the culture), then shows the splash screen, which opens the next forms itself.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string startupPath = Application.StartupPath;
            COleDbHelper.ConnectionString = ConnectionStrings.ConnectionString;
            IniFileBO.InIFilePath = Path.Combine(startupPath, "CCM.ini");
            CCMConstant.srcDataBasePath = DataBaseBackupBO.DatabaseSourcePath = Path.Combine(startupPath, Path.Combine(ConnectionStrings.newDataFolderName, ConnectionStrings.dataNameWithoutExtension + ConnectionStrings.c3mExtension));
            CCMConstant.dstDataBasePath = Path.Combine(startupPath, "Backup") + Path.DirectorySeparatorChar;
            CCMConstant.CustomerPhotoPath = Path.Combine(startupPath, DataBaseBackUp.PHOTOFOLDER) + Path.DirectorySeparatorChar;
            CCMConstant.OnlineCustomerPhotoPath = Path.Combine(startupPath, "OnlineCustomerPhoto") + Path.DirectorySeparatorChar;
            // The edition is the database setting PID: 10 the full edition, 5 the small one.
            string pid = ApplicationSettingBO.GetApplicationSettingsValue(ZalrodexConstants.PIDConst);
            Cache.AddToCache(ZalrodexConstants.PIDConst, pid == ZalrodexConstants.PID_C2R ? ZalrodexConstants.PID_C2R : ZalrodexConstants.PID_CCM);
            CCMReportPath.ReportPath_common = Path.Combine(startupPath, "Reports") + Path.DirectorySeparatorChar;
            CCMReportPath.ReportPath = CCMReportPath.ReportPath_common + (pid == ZalrodexConstants.PID_C2R ? CCMConstant.C2RReportFolder : CCMConstant.C3MReportFolder);
            ZalrodexConstants.SetCulture();
            new SplashScreen { argsString = string.Join(" ", args) }.Show();
            Application.Run();
        }
    }
}
