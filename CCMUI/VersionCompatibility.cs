/*
 * Fills the restart-server text from a resource picked by the cached "PID" value, shows the cafe
 * manager link only when the region flag is off, and exits the whole application when OK is
 * pressed or the form closes. The click-here link opens a tracking URL, reporting failures in a
 * message box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using CCMBusiness;
using CCMUI.UILibrary;
using GaldaRio;

namespace CCMUI
{
    public partial class VersionCompatibility : CCMDialog
    {
        public VersionCompatibility()
        {
            InitializeComponent();

            // Any PID other than "10" or "5" keeps the designer text.
            switch (Cache.GetFromCache("PID").ToString())
            {
                case "10":
                    FT_RestartServerText.Text = ApplicationSettings.GetResourceString("VersionCompatibiltyCCM");
                    break;
                case "5":
                    // Only the "5" case centres the dialog on screen.
                    this.StartPosition = FormStartPosition.CenterScreen;
                    FT_RestartServerText.Text = ApplicationSettings.GetResourceString("VersionCompatibiltyC2R");
                    break;
            }

            if (ApplicationSettingBO.isIndia)
            {
                CafeManagerLinkLabel.Visible = false;
            }
            else
            {
                CafeManagerLinkLabel.Visible = true;
            }

            // Enter now presses OK, which exits the application.
            this.AcceptButton = OKButton;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void ClickHereLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(CommonClass.GetClickTrackingURL("Owner=555&TerminalID=0&"));
            }
            catch (Exception)
            {
                // Any exception from building or launching the URL ends here, not in the caller.
                ZalrodexConstants.ShowMessageBox(
                    ApplicationSettings.GetResourceString("AboutWindowUrlError"),
                    ApplicationSettings.GetResourceString("VersionCompatibility"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        private void VersionCompatibility_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }
    }
}
