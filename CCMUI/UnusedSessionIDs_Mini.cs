/*
 * Lists the unused tokens in a read-only grid when the dialog loads, and deletes the one in the
 * current row. After a delete, the grid is read again and the session screen is told to show all
 * its sessions, so both stop counting the token.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GaldaRio;
using GaldaRio.DataType;
using Zalrodex.Business.C2R;

namespace CCMUI
{
    /// <summary>
    /// The tokens issued and never used (MSessionIDBO.GetAllUnUsedSessionIDs); the selected one can be deleted, and the
    /// session screen then counts it no more.
    /// </summary>
    public class UnusedSessionIDs_Mini : CCMDialog
    {
        private DataGridView SessionGrid = new DataGridView();

        public UnusedSessionIDs_Mini()
        {
            Text = ApplicationSettings.GetResourceString("ShowAllUnusedSessionIDs") ?? "Unused tokens";
            Size = new System.Drawing.Size(480, 320);
            SessionGrid.Dock = DockStyle.Fill;
            SessionGrid.ReadOnly = true;
            SessionGrid.AllowUserToAddRows = false;
            SessionGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SessionGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The token, its customer and the day it was issued under captions, the day written as the program writes dates.
            SessionGrid.DataBindingComplete += delegate
            {
                // Only these three columns are shown, each paired with the caption key in the same
                // position of the second array.
                CCMForm.ShowColumns(SessionGrid, new[] { "SessionId", "CustomerName", "SubmitDT" }, new[] { "ML_Token", "lblCustomer", "Re_Date" });
                // The issue time is shown with the program's short date and short time formats
                // joined by a space.
                SessionGrid.Columns["SubmitDT"].DefaultCellStyle.Format = ZalrodexConstants.ShortDateFormat + " " + ZalrodexConstants.ShortTimeFormat;
            };
            Button deleteButton = new Button { Name = "DeleteButton", Dock = DockStyle.Bottom, Text = ApplicationSettings.GetResourceString("Delete") ?? "Delete" };
            deleteButton.Click += delegate { DeleteSessionID(); };
            Button closeButton = new Button { Dock = DockStyle.Bottom, Text = ApplicationSettings.GetResourceString("Close") ?? "Close" };
            closeButton.Click += delegate { Close(); };
            Controls.Add(SessionGrid);
            Controls.Add(deleteButton);
            // Because it is added last, the close button docks below the delete button, at the
            // very bottom.
            Controls.Add(closeButton);
            // Pressing Escape closes the dialog through this button.
            CancelButton = closeButton;
            Load += delegate { PopulateSessionIDs(); };
        }

        private void PopulateSessionIDs()
        {
            DataTable sessionTable;
            MSessionIDBO.GetAllUnUsedSessionIDs(out sessionTable);
            SessionGrid.DataSource = sessionTable;
        }

        private void DeleteSessionID()
        {
            // Nothing happens when there is no current row, or before the grid is bound and has
            // its SessionId column.
            if (SessionGrid.CurrentRow != null && SessionGrid.Columns.Contains("SessionId"))
            {
                MSessionIDBO.DeleteUnUsedSessionIDs(StringUtils.ObjectToInteger(SessionGrid.CurrentRow.Cells["SessionId"].Value));
                PopulateSessionIDs();
                SessionScreen_Mini.GetObject().ShowAllSessions();
            }
        }
    }
}
