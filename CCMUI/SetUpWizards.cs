using System;
using System.Windows.Forms;
using CCMBusiness;
using CCMEntities;

namespace CCMUI
{
    /// <summary>
    /// First-run setup, shown as a dialog by the splash screen on the first-run path: the guest rate plan the cafe
    /// charges by (ViewRatePlan), then Finish records WizardStatus and ends the dialog with OK, after which the splash
    /// screen goes on to its next form; closed without Finish, it records nothing (so it shows again at the next start)
    /// and the splash screen goes on the same way.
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
            DialogResult = DialogResult.OK;
        }
    }
}
