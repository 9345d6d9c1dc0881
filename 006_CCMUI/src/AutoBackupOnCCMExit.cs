using System;
using System.Windows.Forms;
using CCMBusiness.DatabaseBackup;
using GaldaRio;

namespace CCMUI
{
    /// <summary>
    /// Asked on leaving the server: shut the server down (Yes), with a backup of the database first when automatic
    /// backup is set, or stay (No / Cancel). MainPage reads which button was pressed.
    /// </summary>
    public class AutoBackupOnCCMExit : CCMDialog
    {
        public bool ShutDownServerYes;
        public bool ShutDownServerNo;
        public bool IsCancelButtonPressed;

        public AutoBackupOnCCMExit()
        {
            Text = ApplicationSettings.GetResourceString("ExitCCM") ?? "Exit";
            ClientSize = new System.Drawing.Size(360, 110);
            Label question = new Label { AutoSize = false, Bounds = new System.Drawing.Rectangle(12, 12, 336, 44),
                Text = ApplicationSettings.GetResourceString("MSG_ShutDownServer") ?? "Shut down the server?" };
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
        /// With automatic backup set, the database is backed up to the backup folder before the server stops.
        /// </summary>
        private void TakeBackup()
        {
            if (!DataBaseBackupBO.IsAutoBackupSet)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                DataBaseBackupBO.GetDataForScheduleBackup();
                DataBaseBackupBO.ScheduledAutoBackup(DataBaseBackupBO.DatabaseSourcePath, DataBaseBackupBO.ScheduleBackupPath);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(GetType().Name, "TakeBackup", ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
