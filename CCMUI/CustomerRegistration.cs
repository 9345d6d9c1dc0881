/*
 * Dialog that lets a user enter an email for one customer, checks it, writes it to the customer
 * and login records, then queues a sync request. The caller sets CustomerID and EmailID before
 * showing it, and Load makes the field editable only when EmailID is empty. The Finish click runs
 * DoValidation and then SaveEmail, which validates again, updates both records and inserts a sync
 * row. On success EmailID takes the typed text, the result is Yes and the form closes. FormClosing
 * asks for confirmation whenever the text differs from EmailID, so a saved or untouched dialog
 * closes without asking.
 */
namespace CCMUI
{
    using CCMBusiness;
    using CCMUI.UILibrary;
    using GaldaRio.DataType;
    using GaldaRio;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class CustomerRegistration : CCMDialog
    {
        private const string FUNCTIONNAME_SENDEMAIL = "SendEmail()";
        private const string MODULENAME = "CustomerRegistration.cs";
        /// <summary>
        /// Starts at int.MinValue, so unless the caller sets CustomerID the where clause in
        /// SaveEmail reads CustomerId=-2147483648.
        /// </summary>
        private int customerID = -2147483648;
        /// <summary>
        /// Holds the email shown on load and, after a successful save, the saved text; FormClosing
        /// compares against it.
        /// </summary>
        private string emailID = string.Empty;

        public CustomerRegistration()
        {
            this.InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void buttonFinishSendRegister_Click(object sender, EventArgs e)
        {
            // Both must succeed; the text is passed untrimmed to SaveEmail, though validation
            // checks the trimmed value.
            if (this.DoValidation() && this.SaveEmail(this.LoginIDTextBox.Text))
            {
                // Setting EmailID first makes it equal the text, so the FormClosing prompt is
                // skipped for this Close.
                this.EmailID = this.LoginIDTextBox.Text;
                base.DialogResult = DialogResult.Yes;
                base.Close();
            }
        }

        private void CustomerRegistration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Differs only while unsaved typing exists; with a prefilled email the box is disabled
            // and holds EmailID, so no prompt appears.
            if (this.EmailID != this.LoginIDTextBox.Text)
            {
                if (ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CancelButtonClick"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    // Answering No keeps the dialog open and returns focus to the field.
                    e.Cancel = true;
                    this.LoginIDTextBox.Focus();
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        private void CustomerRegistration_Load(object sender, EventArgs e)
        {
            this.LoginIDTextBox.Text = this.EmailID;
            // An empty EmailID means the field can be edited; a known email is shown read-only
            // with Finish disabled.
            if (string.IsNullOrEmpty(this.EmailID))
            {
                this.LoginIDTextBox.Enabled = true;
                this.buttonFinishSendRegister.Enabled = true;
                this.LoginIDTextBox.TabIndex = 1;
                this.LoginIDTextBox.Focus();
            }
            else
            {
                this.LoginIDTextBox.Enabled = false;
                this.buttonFinishSendRegister.Enabled = false;
            }
            // Enter triggers Finish, which closes only on success; Escape triggers Cancel, which
            // goes through FormClosing.
            base.AcceptButton = this.buttonFinishSendRegister;
            base.CancelButton = this.buttonCancel;
        }

        private bool DoValidation()
        {
            bool flag = true;
            // A disabled or read-only field skips every check and returns true.
            if (this.LoginIDTextBox.Enabled && !this.LoginIDTextBox.ReadOnly)
            {
                if (string.IsNullOrEmpty(this.LoginIDTextBox.Text.Trim()) || !ValidateEmail(this.LoginIDTextBox.Text.Trim()))
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("RegistrationEmailValidation"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.LoginIDTextBox.Focus();
                    return false;
                }
                // Only an email different from EmailID is checked for duplicates, so re-entering
                // the current one passes.
                if (!this.LoginIDTextBox.ReadOnly && (this.EmailID != StringUtils.objectToString(this.LoginIDTextBox.Text)))
                {
                    string xiWhereClause = ((("Email='" + this.LoginIDTextBox.Text.Trim().Replace("'", "''")) + "'") + " AND ") + "Active = True";
                    // Any active customer already holding this email rejects it.
                    if (CustomerBO.getCount(xiWhereClause) > 0)
                    {
                        ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_AlreadyExistisEmail"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.LoginIDTextBox.Focus();
                        return false;
                    }
                }
            }
            return flag;
        }

        private bool SaveEmail(string xiEmailId)
        {
            bool flag = false;
            try
            {
                // Validation runs again here, so the duplicate query repeats right before writing.
                if (this.DoValidation())
                {
                    CCMEntities.CustomerEntity entity = new CCMEntities.CustomerEntity();
                    // The same CustomerId clause is used to select the customer row, to update the
                    // customer and to update the login.
                    string whereClause = "CustomerId=" + this.CustomerID.ToString();
                    DataSet entities = null;
                    CustomerBO.selectEntities(whereClause, out entities);
                    if (entities != null)
                    {
                        // The entity is filled from the selected rows, then only the Email field
                        // is written back.
                        CustomerBO.createEntity(entities, entity);
                        string[] fieldsToModify = new string[] { "Email" };
                        entity.Email = xiEmailId;
                        GaldaRio.CProcessingStatus status = CustomerBO.update(entity, whereClause, fieldsToModify);
                        if (status.ProcessingStatus == GaldaRio.CProcessingStatus.Status.OK)
                        {
                            CCMEntities.CustomerLoginEntity login = new CCMEntities.CustomerLoginEntity();
                            DataSet set2 = null;
                            CustomerLoginBO.selectEntities(whereClause, out set2);
                            if (entities != null)
                            {
                                fieldsToModify = new string[] { "UserId" };
                                login.LoginId = xiEmailId;
                                // The login update lists only the UserId field; LoginId on a fresh
                                // entity carries the new email.
                                status = CustomerLoginBO.update(login, whereClause, fieldsToModify);
                                string xiWhereClause = (("SystemObjectID='" + entity.CustomerId) + "' AND ") + "ServiceRequstID IN (" + 110 + ", " + 0x6f + ")";
                                // When a queued update, or a queued insert of the customer that
                                // carries the address, exists, the insert is skipped and status
                                // keeps the login update's result.
                                bool flag2 = SystemObjectSyncBO.getCount(xiWhereClause) > 0;
                                // A sync row with request 0x6f is added only when the login update
                                // succeeded.
                                if ((status.ProcessingStatus == GaldaRio.CProcessingStatus.Status.OK) && !flag2)
                                {
                                    CCMEntities.SystemObjectSync sync = new CCMEntities.SystemObjectSync {
                                        Active = true,
                                        CreationDt = DateTime.Now
                                    };
                                    sync.SumitDt = sync.CreationDt;
                                    sync.ServiceRequstID = 0x6f;
                                    sync.SystemObjectID = entity.CustomerId.ToString();
                                    status = SystemObjectSyncBO.insert(sync);
                                }
                                // True only when the last step run, the login update or the sync
                                // insert, returned OK; any earlier failure leaves false.
                                if (status.ProcessingStatus == GaldaRio.CProcessingStatus.Status.OK)
                                {
                                    flag = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged with the function and module names and SaveEmail returns
                // false, so the dialog stays open.
                EWSBO.SaveError(exception.Message, FUNCTIONNAME_SENDEMAIL, MODULENAME);
            }
            return flag;
        }

        public int CustomerID
        {
            get
            {
                return this.customerID;
            }
            set
            {
                this.customerID = value;
            }
        }

        public string EmailID
        {
            get
            {
                return this.emailID;
            }
            set
            {
                this.emailID = value;
            }
        }
    }
}
