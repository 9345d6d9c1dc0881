using System;
using System.IO;
using System.Windows.Forms;
using CCMBusiness;
using CCMBusiness.DatabaseBackup;
using CCMEntities;
using CCMUI.UILibrary;
using GaldaRio;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Asked on leaving the server: shut the server down (Yes) or stay (No / Cancel); with backup on exit set, back up
    /// and shut down (Yes), shut down without a backup (No) or stay (Cancel). MainPage reads which button was pressed.
    /// </summary>
    public class AutoBackupOnCCMExit : CCMDialog
    {
        public bool ShutDownServerYes;
        public bool ShutDownServerNo;
        public bool IsCancelButtonPressed;
        private const string ZIPFILENAME_Auto = "iCMServerAutoBackup";

        public AutoBackupOnCCMExit()
        {
            Text = ApplicationSettings.GetResourceString("ExitCCM") ?? "Exit";
            ClientSize = new System.Drawing.Size(360, 110);
            Label question = new Label { AutoSize = false, Bounds = new System.Drawing.Rectangle(12, 12, 336, 44),
                Text = ApplicationSettings.GetResourceString(DataBaseBackupBO.IsAutoBackupSet ? "MSG_ShutDownServerBackup" : "MSG_ShutDownServer") ?? "Shut down the server?" };
            Button yesButton = new Button { Text = "&Yes", Bounds = new System.Drawing.Rectangle(84, 70, 80, 26) };
            Button noButton = new Button { Text = "&No", Bounds = new System.Drawing.Rectangle(172, 70, 80, 26) };
            Button cancelButton = new Button { Text = "&Cancel", Bounds = new System.Drawing.Rectangle(260, 70, 80, 26) };
            yesButton.Click += delegate { ShutDownServerYes = true; TakeBackup(); Close(); };
            noButton.Click += delegate { ShutDownServerNo = true; Close(); };
            cancelButton.Click += delegate { IsCancelButtonPressed = true; Close(); };
            Controls.AddRange(new Control[] { question, yesButton, noButton, cancelButton });
            CancelButton = cancelButton;
        }

        /// <summary>
        /// With backup on exit set (Schedule Backup's "on closing" settings), the database and the customers' photos
        /// are zipped into the auto-backup folder as the other backups zip them, after the older copies there beyond
        /// the number to keep are deleted (as the small edition's exit backup does); the latest backup is recorded and
        /// the dialog says where it went, or that it failed.
        /// </summary>
        private void TakeBackup()
        {
            DataBaseBackupBO.GetDataForScheduleBackup();
            if (!DataBaseBackupBO.IsAutoBackupSet)
            {
                return;
            }
            string startupPath = Application.StartupPath;
            string tempFolder = Path.Combine(startupPath, DataBaseBackUp.TEMPDATA1FOLDER_CCM);
            string message = ApplicationSettings.GetResourceString("MSG_BACKUP_ERROR");
            try
            {
                Cursor = Cursors.WaitCursor;
                Directory.CreateDirectory(DataBaseBackupBO.AutoBackupPath);
                DataBaseBackupBO.DeleteOldDatabaseFiles(DataBaseBackupBO.AutoBackupPath, DataBaseBackupBO.KeepLastAutoBackupCopies, "*" + ZIPFILENAME_Auto + "*.zip");
                Directory.CreateDirectory(tempFolder);
                CProcessingStatus status = DataBaseBackupBO.BackupDatabase(DataBaseBackUp.srcPath, Path.Combine(tempFolder, "CCM" + ConnectionStrings.c3mExtension), true);
                string zipFile = Path.Combine(DataBaseBackupBO.AutoBackupPath, ZIPFILENAME_Auto + "_" + DateTime.Now.ToLongDateString().Replace(",", "").Replace(" ", "")
                    + "_" + DateTime.Now.ToLongTimeString().Replace(":", "").Replace(" ", "") + ".zip");
                if (status.Exception == null)
                {
                    status = new FastZipUtils().ZipFolder(zipFile, startupPath, @".*\.(jpg|mdb|c3m)$",
                        DataBaseBackUp.TEMPDATA1FOLDER_CCM + ";" + DataBaseBackUp.TEMPDATAFOLDER + ";" + DataBaseBackUp.PHOTOFOLDER);
                }
                Directory.Delete(tempFolder, true);
                if (status.Exception == null)
                {
                    message = ApplicationSettings.GetResourceString("BackupCompletion") + Environment.NewLine + zipFile;
                    ApplicationSettingBO.AddApplicationSettingsInDataBase(new ApplicationSettingEntity { SettingName = "LatestBackupDate", SettingValue = StringUtils.ObjectToDate(DateTime.Now).ToString() });
                    ApplicationSettingBO.AddApplicationSettingsInDataBase(new ApplicationSettingEntity { SettingName = "LatestBackupPath", SettingValue = zipFile });
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(GetType().Name, "TakeBackup", ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ZalrodexConstants.ShowMessageBox(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
