/*
 * Builds a fixed-size dialog in code, holding one label and one OK button.
 */
using System.Windows.Forms;

namespace CCMUI
{
    /// <summary>
    /// About box of the small edition: the edition's product name and the installed version.
    /// </summary>
    public class AboutWindow : CCMDialog
    {
        public AboutWindow()
        {
            Text = ApplicationSettings.GetResourceString("AboutUs") ?? "About";
            ClientSize = new System.Drawing.Size(320, 110);
            Label versionLabel = new Label { Bounds = new System.Drawing.Rectangle(12, 12, 296, 50),
                Text = CCMConstant.ProductName + " " + CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("Display Version") };
            Button okButton = new Button { Bounds = new System.Drawing.Rectangle(222, 72, 86, 25), Text = "OK", DialogResult = DialogResult.OK };
            Controls.Add(versionLabel);
            Controls.Add(okButton);
            // OK is both the accept and the cancel button, so Enter and Esc each close the dialog
            // with DialogResult.OK.
            AcceptButton = CancelButton = okButton;
        }
    }
}
