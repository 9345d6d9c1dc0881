namespace CCMUI
{
    /// <summary>
    /// The small edition's guest rate plan: ViewRatePlan shown as a dialog, which its Close button (or Escape) closes; a save refreshes the session screen.
    /// </summary>
    public class GuestRatePlan : ViewRatePlan
    {
        public GuestRatePlan()
        {
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 360);
            System.Windows.Forms.Button closeButton = new System.Windows.Forms.Button { Dock = System.Windows.Forms.DockStyle.Bottom, Text = ApplicationSettings.GetResourceString("Close") ?? "Close" };
            closeButton.Click += delegate { Close(); };
            Controls.Add(closeButton);
            CancelButton = closeButton;
            // The session screen prices its tokens by the saved plan at once, as Close Token bills them.
            SaveButton.Click += delegate { SessionScreen_Mini.GetObject().ShowAllSessions(); };
        }
    }
}
