using System.Linq;
using System.Windows.Forms;
using CCMUI;
using Xunit;

namespace CCMUI.Tests
{
    /// <summary>The Application Settings screen as MainPage opens it.</summary>
    public class SettingsTests
    {
        [Fact]
        public void ApplicationSettings_DockedFromTheBandwidthMenu_ShowsTheBandwidthMonitorTab()
        {
            if (GaldaRio.ZalrodexConstants.culture == null)
            {
                GaldaRio.ZalrodexConstants.SetCulture();
            }
            TestDatabase.Open();
            ServerLogin.UserName = "Admin";
            ServerLogin.UId = 6;
            ServerLogin.Permission = CCMBusiness.SecurityPermissionGroupBO.getHashTableSecurityPermissionGroup(ServerLogin.UId);

            using (Form host = new Form { Width = 1024, Height = 600 })
            using (ApplicationSettings settings = new ApplicationSettings(true))
            {
                host.Show();
                // MainPage.setApplicationSetting(true), then MainPage.SetCurrentForm docking it.
                settings.BandwidthCall = true;
                settings.setPanelToShow();
                settings.TopLevel = false;
                settings.FormBorderStyle = FormBorderStyle.None;
                settings.Dock = DockStyle.Fill;
                host.Controls.Add(settings);
                settings.SuspendLayout();
                settings.Show();
                settings.ResumeLayout();
                Application.DoEvents();

                ListView tabs = (ListView)settings.Controls.Find("listViewSettingTabs", true).Single();
                Panel bandwidth = (Panel)settings.Controls.Find("PanelBandwidthMonitor", true).Single();
                Assert.Equal("Bandwidth Monitor", tabs.SelectedItems.Cast<ListViewItem>().Single().Name);
                Assert.True(bandwidth.Visible);
                // The holder of the tab panels fills PanelBackground once the docked form is laid out, not
                // the zero width of the unfinished layout the second Load saw.
                Assert.Equal(bandwidth.Parent.Parent.Width, bandwidth.Parent.Width);
            }
        }
    }
}
