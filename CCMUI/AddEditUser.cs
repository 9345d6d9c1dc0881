/*
 * Builds its fields in code and fills them on Load, so UserID must be set before the dialog is
 * shown. PopulateControls loads the user types and the security groups, and for an existing user
 * it also loads the stored values. Save writes tUser through UserBO and then rebuilds the user's
 * permissions from the ticked groups. The group list is filled in the row order of groupTable, and
 * Save relies on that order to map list index i back to group row i.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CCMBusiness;
using CCMEntities;
using GaldaRio;
using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Adds an employee (tUser: name, password, type, active) or, with UserID set, edits one, and gives the
    /// employee the permissions of the security groups ticked (tUserSecurityPermission), which ServerLogin reads
    /// at login. InsertedUserID holds the new user's id; addNewCancelClicked tells the employees tab that nothing
    /// was saved.
    /// </summary>
    public class AddEditUser : CCMDialog
    {
        /// <summary>
        /// Zero or less means a new user; a positive id switches PopulateControls and Save to
        /// editing that user.
        /// </summary>
        public int UserID;
        public int InsertedUserID;
        /// <summary>
        /// Starts true and turns false only at the end of a save that passed validation.
        /// </summary>
        public bool addNewCancelClicked = true;
        private TextBox NameTextBox = new TextBox();
        private TextBox PasswordTextBox = new TextBox { UseSystemPasswordChar = true };
        private ComboBox UserTypeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private CheckBox ActiveCheckBox = new CheckBox { Checked = true, AutoSize = true };
        private CheckedListBox SecurityGroupListBox = new CheckedListBox { CheckOnClick = true };
        private Button SaveButton = new Button();
        private Button CancelDialogButton = new Button();
        private DataTable groupTable;

        public AddEditUser()
        {
            Text = ApplicationSettings.GetResourceString("AddEditUser") ?? "User";
            ClientSize = new System.Drawing.Size(360, 330);
            AddRow("UserName", NameTextBox, 12);
            AddRow("Password", PasswordTextBox, 42);
            AddRow("UserType", UserTypeComboBox, 72);
            AddRow("Active", ActiveCheckBox, 102);
            AddRow("SecurityGroup", SecurityGroupListBox, 132);
            // Taller than the 22 pixels AddRow gives, so several groups show; it ends at 272,
            // above the buttons at 290.
            SecurityGroupListBox.Height = 140;
            SaveButton.SetBounds(168, 290, 85, 25);
            CancelDialogButton.SetBounds(262, 290, 85, 25);
            SaveButton.Text = ApplicationSettings.GetResourceString("Save") ?? "Save";
            CancelDialogButton.Text = ApplicationSettings.GetResourceString("Cancel") ?? "Cancel";
            SaveButton.Click += delegate { Save(); };
            CancelDialogButton.Click += delegate { Close(); };
            Controls.Add(SaveButton);
            Controls.Add(CancelDialogButton);
            AcceptButton = SaveButton;
            CancelButton = CancelDialogButton;
            Load += delegate { PopulateControls(); };
        }

        private void AddRow(string xiLabelKey, Control xiControl, int xiTop)
        {
            // The label sits 3 pixels below its control's top so their text lines up. The key
            // itself becomes the label text when no resource exists.
            Controls.Add(new Label { Text = ApplicationSettings.GetResourceString(xiLabelKey) ?? xiLabelKey, AutoSize = true, Location = new System.Drawing.Point(12, xiTop + 3) });
            xiControl.SetBounds(130, xiTop, 217, 22);
            xiControl.Name = xiLabelKey;
            Controls.Add(xiControl);
        }

        private void PopulateControls()
        {
            DataTable typeTable;
            UserTypeBO.selectEntities(out typeTable);
            typeTable = ApplicationSettings.MasterpopulateKeyValues("UserType", "UserType", typeTable);
            UserTypeComboBox.DataSource = typeTable;
            UserTypeComboBox.DisplayMember = "UserType";
            UserTypeComboBox.ValueMember = "UserTypeId";
            SecurityGroupBO.GetSecurityGroupList("1", out groupTable);
            // A null table becomes an empty one, so this loop and Save's loop run over no rows
            // instead of failing.
            groupTable = groupTable ?? new DataTable();
            ArrayList userGroups = UserID > 0 ? SecurityGroupBO.GetSecurityGroupData(UserID) : new ArrayList();
            foreach (DataRow row in groupTable.Rows)
            {
                // A new user starts with every group ticked. An existing one gets only the groups
                // whose id, as a string, is in the list GetSecurityGroupData returns.
                SecurityGroupListBox.Items.Add(row[SecurityGroupBO.Column_SecurityGroupName],
                    UserID <= 0 || userGroups.Contains(row[SecurityGroupBO.Column_SecurityGroupId].ToString()));
            }
            if (UserID > 0)
            {
                // The filter is built from the integer UserID, so it holds only digits.
                DataTable userTable = UserBO.GetUserDataList(string.Format("tUser.UId = {0}", UserID));
                if (userTable != null && userTable.Rows.Count > 0)
                {
                    NameTextBox.Text = StringUtils.objectToString(userTable.Rows[0]["Name"]);
                    PasswordTextBox.Text = StringUtils.objectToString(userTable.Rows[0]["Pwd"]);
                    UserTypeComboBox.SelectedValue = StringUtils.ObjectToInteger(userTable.Rows[0]["UserTypeId"]);
                    ActiveCheckBox.Checked = StringUtils.ObjectToBool(userTable.Rows[0]["Active"]);
                }
            }
        }

        private void Save()
        {
            string name = NameTextBox.Text.Trim();
            // The name is trimmed but the password is taken as typed. Either one empty shows the
            // message and leaves the dialog open with nothing written.
            if (name == string.Empty || PasswordTextBox.Text == string.Empty)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            UserEntity user = new UserEntity();
            user.UId = UserID;
            user.Name = name;
            user.Pwd = PasswordTextBox.Text;
            user.UserTypeId = StringUtils.ObjectToInteger(UserTypeComboBox.SelectedValue);
            user.Active = ActiveCheckBox.Checked;
            user.SubmitDt = DateTime.Now;
            if (UserID > 0)
            {
                UserBO.update(user);
            }
            else
            {
                UserBO.insert(user);
                // The permissions below use user.UId, which for a new user is read after
                // UserBO.insert.
                InsertedUserID = user.UId;
            }
            // Every stored permission of the user goes first, so unticking a group drops its
            // permissions and the ticked groups are written afresh.
            UserSecurityPermissionBO.Delete(user.UId);
            for (int i = 0; i < groupTable.Rows.Count; i++)
            {
                DataTable permissionTable;
                if (!SecurityGroupListBox.GetItemChecked(i))
                {
                    continue;
                }
                // Each ticked group expands into its permission groups, and each of those becomes
                // one active permission row for this user.
                SecurityPermissionGroupBO.getSecurityPermissionGroupList(StringUtils.ObjectToInteger(groupTable.Rows[i][SecurityGroupBO.Column_SecurityGroupId]), out permissionTable);
                foreach (DataRow row in (permissionTable ?? new DataTable()).Rows)
                {
                    UserSecurityPermission permission = new UserSecurityPermission();
                    permission.UId = user.UId;
                    permission.SecurityPermissionGroupId = StringUtils.ObjectToInteger(row[SecurityPermissionGroupBO.Column_SecurityPermissionGroupId]);
                    permission.Active = true;
                    UserSecurityPermissionBO.Insert(permission);
                }
            }
            addNewCancelClicked = false;
            Close();
        }
    }
}
