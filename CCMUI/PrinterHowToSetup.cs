/*
 * Shows a printer-setup help form whose Configure button opens the printer setup wizard. The
 * cached "PID" value, read as a string, changes which text and bullets show, whether the button is
 * enabled, and which host screen the wizard opens in. Clicking Configure first writes "104"
 * through SystemMatrixWriter, then hands a new wizard to the matching host's main page.
 */
using System;

using System.Windows.Forms;

using CCMUI.UILibrary;
using CCMBusiness.SystemMatrixBO;
using System.Drawing.Drawing2D;



namespace CCMUI
{
    public partial class PrinterHowToSetup : CCMForm
    {
        SystemMatrixBO SystemMatrixBOObject = new SystemMatrixBO();

        public PrinterHowToSetup()
        {
            InitializeComponent();

            // With "5", the step-1 text is replaced by a resource string. With "10", the two
            // service labels and bullets 5 and 6 are hidden. Any other value keeps the designer
            // text.
            switch (GaldaRio.Cache.GetFromCache("PID").ToString())
            {
                case "5":
                    FT_Step1CheckPrintersText.Text = ApplicationSettings.GetResourceString("Step1CheckPrinterC2R");
                    break;

                case "10":
                    FT_AServiceRepresentsAnythingOtherThanText.Visible = false;
                    FT_OnceYouHaveCreatedServiceText.Visible = false;
                    lblBullet5.Visible = false;
                    lblBullet6.Visible = false;
                    break;
            }
            SetButtonPermission();
            // All seven bullets get their glyph here, after InitializeComponent, so this text
            // replaces whatever the resources set.
            lblBullet1.Text = lblBullet2.Text = lblBullet3.Text = lblBullet4.Text = lblBullet5.Text = lblBullet6.Text = lblBullet7.Text = "•";
        }



        private void HowToSetupPrintManagerPanel_Paint(object sender, PaintEventArgs e)
        {
            // Colours are reapplied on every panel paint, so they replace the designer's grey
            // header.
            HeadingLabel.BackColor = ColorManager.HeaderBackColor();
            HeadingLabel.ForeColor = ColorManager.HeaderForeColor();
        }

        private void ConfigureButton_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("104");
            PrinterSetupWizard2 objPrinterSetupWizard2 = new PrinterSetupWizard2();

            #region Open The form on the current active window

            // The wizard is shown only for PID "10" or "5", and only when that host and its
            // MainPageObject are non-null. Otherwise it is created but never opened.
            switch (GaldaRio.Cache.GetFromCache("PID").ToString())
            {
                case "10":
                    ViewTerminals ViewTerminalsObject = ViewTerminals.GetObject();
                    if (ViewTerminalsObject != null)
                        if (ViewTerminalsObject.MainPageObject != null)
                        {
                            ViewTerminalsObject.MainPageObject.OpenForm(objPrinterSetupWizard2);
                        }
                    break;

                case "5":
                    SessionScreen_Mini sessionScreen_MiniObject = SessionScreen_Mini.GetObject();
                    if (sessionScreen_MiniObject != null)
                        if (sessionScreen_MiniObject.MainPageObject != null)
                        {
                            sessionScreen_MiniObject.MainPageObject.OpenForm(objPrinterSetupWizard2);
                        }
                    break;
            }

            #endregion
        }
        private void SetButtonPermission()
        {
            // Both sides are upper-cased, so the name check ignores case. That account always gets
            // an enabled button.
            if (ServerLogin.UserName.ToUpper() != "supportteam".ToUpper())
            {

                if (CCMUI.UILibrary.CommonClass.SetUserPermission(CCMUI.UILibrary.CommonClass.PrinterSetupLauncherFormId) || GaldaRio.Cache.GetFromCache("PID").ToString() == "5")
                {
                    ConfigureButton.Enabled = true;
                }
                else
                {
                    ConfigureButton.Enabled = false;
                }

            }
            else
            {
                ConfigureButton.Enabled = true;
            }

        }

      
    }
}
