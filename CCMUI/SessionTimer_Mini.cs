using System;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using GaldaRio.DataType;
using Zalrodex.Business.C2R;

namespace CCMUI
{
    /// <summary>
    /// Sets a token's session timer: the minutes after which the token's terminal is logged out, kept as its customer
    /// session's GuestLogoutTime (minutes used so far plus the timer) that MCustomerSessionBO.GetGuestLogOutTime reads
    /// back and the token's next login sends; a running terminal is sent the timer at once.
    /// </summary>
    public class SessionTimer_Mini : CCMDialog
    {
        public int SessionID;
        public string CustomerName = string.Empty;
        private NumericUpDown MinutesUpDown = new NumericUpDown { Minimum = 1, Maximum = 1440, Value = 60 };

        public SessionTimer_Mini()
        {
            Text = ApplicationSettings.GetResourceString("SetSession_Mini");
            ClientSize = new System.Drawing.Size(300, 100);
            Label customerLabel = new Label { Bounds = new System.Drawing.Rectangle(12, 12, 276, 20) };
            MinutesUpDown.SetBounds(12, 40, 100, 22);
            // The box's unit: the timer is in minutes.
            Label minutesLabel = new Label { Bounds = new System.Drawing.Rectangle(120, 43, 168, 20), Text = ApplicationSettings.GetResourceString("Re_DurationMins") };
            Button setButton = new Button { Bounds = new System.Drawing.Rectangle(200, 64, 88, 25), Text = ApplicationSettings.GetResourceString("Save") ?? "Save" };
            setButton.Click += delegate { SetTimer(); };
            Load += delegate { customerLabel.Text = string.Format("{0} - {1}", SessionID, CustomerName); };
            Controls.AddRange(new Control[] { customerLabel, MinutesUpDown, minutesLabel, setButton });
            AcceptButton = setButton;
        }

        private void SetTimer()
        {
            DataTable session, terminal;
            CustomerSessionBO.selectEntities(string.Format("SessionId = {0}", SessionID), out session, "CustomerSessionId", "CustomerId", "Minutes");
            if (session != null && session.Rows.Count > 0)
            {
                int minutes = (int)MinutesUpDown.Value, logoutMinutes;
                int used = Math.Max(0, StringUtils.ObjectToInteger(session.Rows[0]["Minutes"])) + MTempSessionBO.GetTotalSessionTimeforMini(SessionID);
                CustomerSessionBO.UpdateGuestAutoLogoutTime(StringUtils.ObjectToInteger(session.Rows[0]["CustomerSessionId"]), used, minutes);
                TempSessionBO.selectEntities(string.Format("SessionId = {0}", SessionID), out terminal, "TerminalName");
                if (terminal != null && terminal.Rows.Count > 0)
                {
                    CustomerSessionBO.SendUpdatedMinutesToClient(StringUtils.ObjectToInteger(session.Rows[0]["CustomerId"]), StringUtils.objectToString(terminal.Rows[0]["TerminalName"]), minutes, out logoutMinutes);
                }
            }
            Close();
        }
    }
}
