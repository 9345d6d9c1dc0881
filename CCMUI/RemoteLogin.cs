using System.Windows.Forms;
using CCMEntities;

namespace CCMUI
{
    /// <summary>
    /// Shown when a remote view of a terminal ends after its Windows logon: the terminal is left at the logon
    /// screen, so the staff are told to log it in again with the account the remote view used.
    /// </summary>
    public class RemoteLogin : CCMDialog
    {
        public RemoteTerminalEntity objRemoteTerminalEntity;

        public RemoteLogin()
        {
            Text = ApplicationSettings.GetResourceString("ML_RemoteView");
            ClientSize = new System.Drawing.Size(340, 110);
            Label messageLabel = new Label { Bounds = new System.Drawing.Rectangle(12, 12, 316, 50) };
            Button okButton = new Button { Bounds = new System.Drawing.Rectangle(242, 72, 86, 25), Text = "OK", DialogResult = DialogResult.OK };
            Load += delegate
            {
                if (objRemoteTerminalEntity != null)
                {
                    messageLabel.Text = string.Format("{0}: {1}", objRemoteTerminalEntity.RemoteTerminalName, objRemoteTerminalEntity.UserName);
                }
            };
            Controls.Add(messageLabel);
            Controls.Add(okButton);
            AcceptButton = CancelButton = okButton;
        }
    }
}
