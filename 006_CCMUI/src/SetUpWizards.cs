using System;
using System.Windows.Forms;
using CCMBusiness;
using CCMEntities;

namespace CCMUI
{
    /// <summary>
    /// First-run setup, opened by the splash screen while no WizardStatus setting exists: the guest rate plan the
    /// cafe charges by (ViewRatePlan), then Finish records WizardStatus and opens the login of the edition (the small
    /// edition asks for its password only when EnablePassword is Y, as the splash screen does).
    /// dispalyRegLessInfo shows the note that the install runs unregistered.
    /// </summary>
    public class SetUpWizards : CCMDialog
    {
        public bool dispalyRegLessInfo = true;
        private ViewRatePlan RatePlan = new ViewRatePlan();
        private Label RegLessInfoLabel = new Label();

        public SetUpWizards()
        {
            Text = ApplicationSettings.GetResourceString("SetUpWizard") ?? "Setup";
            Size = new System.Drawing.Size(520, 420);
            RegLessInfoLabel.Dock = DockStyle.Top;
            RegLessInfoLabel.Text = ApplicationSettings.GetResourceString("RegistrationLessInfo");
            RatePlan.TopLevel = false;
            RatePlan.FormBorderStyle = FormBorderStyle.None;
            RatePlan.Dock = DockStyle.Fill;
            Button finishButton = new Button { Dock = DockStyle.Bottom, Text = ApplicationSettings.GetResourceString("Finish") ?? "Finish" };
            finishButton.Click += delegate { Finish(); };
            Controls.Add(RatePlan);
            Controls.Add(RegLessInfoLabel);
            Controls.Add(finishButton);
            Load += delegate { RegLessInfoLabel.Visible = dispalyRegLessInfo; RatePlan.Show(); };
        }

        private void Finish()
        {
            if (!RatePlan.SaveRatePlan())
            {
                return;
            }
            ApplicationSettingEntity wizardStatus = new ApplicationSettingEntity();
            wizardStatus.SettingName = "WizardStatus";
            wizardStatus.SettingValue = "1";
            ApplicationSettingBO.AddApplicationSettingsInDataBase(wizardStatus);
            Hide();
            if (Convert.ToString(GaldaRio.Cache.GetFromCache("PID")) != "5")
            {
                new ServerLogin().Show();
            }
            else if (Zalrodex.Business.C2R.MApplicationSettingBO.ReadEnablePasswordStatus().ToUpper().Trim() == "Y")
            {
                new MiniCCMUI.UserLogin().Show();
            }
            else
            {
                new MainPage_Mini().Show();
            }
            Close();
        }
    }
}
