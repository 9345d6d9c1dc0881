namespace CCMUI
{
    /// <summary>
    /// The small edition's guest rate plan: ViewRatePlan shown as a dialog.
    /// </summary>
    public class GuestRatePlan : ViewRatePlan
    {
        public GuestRatePlan()
        {
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 360);
        }
    }
}
