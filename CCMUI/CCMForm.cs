using System;
using System.Windows.Forms;
using GaldaRio;

namespace CCMUI
{
    /// <summary>
    /// Base of the screens that MainPage hosts in its split panel. The screen on show sets isChange while it holds
    /// unsaved edits and HeaderString to its title; both are shared, as one screen is shown at a time.
    /// </summary>
    public class CCMForm : Form
    {
        public static bool isChange;
        public static string HeaderString = string.Empty;

        /// <summary>
        /// A cached screen is kept for reuse when another takes its place; any other is disposed.
        /// </summary>
        public bool Cached { get; set; }

        private bool loaded;

        /// <summary>
        /// Shows only the grid's given columns, each under the language text of its caption key (the same place in the lists).
        /// </summary>
        internal static void ShowColumns(DataGridView xiGrid, string[] xiColumns, string[] xiCaptionKeys)
        {
            foreach (DataGridViewColumn column in xiGrid.Columns)
            {
                int index = Array.IndexOf(xiColumns, column.Name);
                column.Visible = index >= 0;
                if (index >= 0) column.HeaderText = ApplicationSettings.GetResourceString(xiCaptionKeys[index]);
            }
        }

        /// <summary>
        /// Load runs until the screen has loaded where it is docked, then no more, as on Windows where it runs once:
        /// Mono raises it again each time MainPage docks a kept screen again (adding the form to a panel makes a new
        /// handle), which would fill the screen afresh and lose its live state. A screen that was first shown on its
        /// own (ApplicationSettings.setPanelToShow) loads again when it is docked, at its docked size.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!loaded)
            {
                loaded = !TopLevel;
                base.OnLoad(e);
            }
        }

        /// <summary>
        /// Drops the window of a kept screen before MainPage docks it again: Mono re-creates a docked form's window in
        /// place, and leaves the old windows of the scroll bars its grids showed standing in the new grids (a second bar
        /// at a grid's old right edge once the grid widens, as when Quick Help closes); from no window it builds all anew.
        /// </summary>
        internal void DropWindow()
        {
            if (IsHandleCreated) DestroyHandle();
        }

        /// <summary>
        /// Locks the screen while the server is locked, and unlocks it.
        /// </summary>
        public virtual void ApplyLock(bool xiLock)
        {
            Enabled = !xiLock;
        }

        /// <summary>
        /// With unsaved changes, asks under HeaderString whether to leave them; Yes drops them. True when the screen
        /// may be left.
        /// </summary>
        public static bool CloseConfirmation()
        {
            if (!isChange)
            {
                return true;
            }
            bool leave = ZalrodexConstants.ShowMessageBox(ZalrodexConstants.GetResourceString("MSG_CONFIRM_CLOSE"), HeaderString,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            if (leave)
            {
                isChange = false;
            }
            return leave;
        }
    }
}
