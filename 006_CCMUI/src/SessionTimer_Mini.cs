using System;
using System.Windows.Forms;
using CCMEntities;
using Zalrodex.Business.C2R;

namespace CCMUI
{
    /// <summary>
    /// Sets a token's session timer: the minutes after which the token's terminal is logged out. They are kept as the
    /// token's slot (tSession) and as the logout time of its sessions, which MCustomerSessionBO.GetGuestLogOutTime
    /// reads back and the terminal is sent at login; a terminal the token runs on is told at once.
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
            Button setButton = new Button { Bounds = new System.Drawing.Rectangle(200, 64, 88, 25), Text = ApplicationSettings.GetResourceString("Save") ?? "Save" };
            setButton.Click += delegate { SetTimer(); };
            Load += delegate { customerLabel.Text = string.Format("{0} - {1}", SessionID, CustomerName); };
            Controls.AddRange(new Control[] { customerLabel, MinutesUpDown, setButton });
            AcceptButton = setButton;
        }

        private void SetTimer()
        {
            SessionIDEntity token = new SessionIDEntity();
            token.SessionIDS = SessionID;
            token.SlotTime = (int)MinutesUpDown.Value + MTempSessionBO.GetTotalSessionTimeforMini(SessionID);
            MSessionIDBO.updateTimeSlot(token);
            CustomerSessionEntity session = new CustomerSessionEntity();
            session.GuestLogoutTime = token.SlotTime;
            CCMBusiness.CustomerSessionBO.update(session, string.Format("SessionId = {0}", SessionID), CCMBusiness.CustomerSessionBO.Column_GuestLogoutTime);
            System.Data.DataTable running;
            CCMBusiness.TempSessionBO.selectEntities(string.Format("SessionId = {0}", SessionID), out running, "CustomerId", "TerminalName");
            if (running != null && running.Rows.Count > 0)
            {
                int logoutTime;
                CCMBusiness.CustomerSessionBO.SendUpdatedMinutesToClient(Convert.ToInt32(running.Rows[0]["CustomerId"]), Convert.ToString(running.Rows[0]["TerminalName"]), (int)MinutesUpDown.Value, out logoutTime);
            }
            Close();
        }
    }
}
