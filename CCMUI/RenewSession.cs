/*
 * Shows one customer's terminal session and lets the operator either set a session time for the
 * first time or extend an existing one, depending on FirstTimeSet. The caller must set CustomerId,
 * TerminalName, CustomerLoggedOut and FirstTimeSet before the form loads, because the Load handler
 * reads them to pick captions and to query the customer name, the open temporary session and its
 * stored guest logout time. Those queries leave customerSessionId, existingSessionDuration and
 * messageCaption in fields that validation and the Renew handler later rely on. Renew first
 * validates, then pushes the extra minutes to the client, and writes the new logout time to the
 * database only if that push succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CCMUI.UILibrary;
using CCMEntities;
using System.Collections;
using GaldaRio;
using System.Reflection;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMUI.Controls;

namespace CCMUI
{
    public partial class RenewSession : CCMDialog
    {
        #region Constants

        /// <summary>
        /// Filter fragments are joined by plain string concatenation; for example, strFormat0and1
        /// with a column name and 42 gives "column = 42", and strAND joins two such pieces.
        /// </summary>
        public const string strFormat0and1 = "{0} = {1}";
        public const string strIsNull = "{0} IS NULL";
        public const string strAND = " AND ";
        public const string updateLogoutTime = "Update Logout Time";

        #endregion
        #region Private Attributes
        private string terminalName = string.Empty;
        /// <summary>
        /// Stays int.MinValue unless PopulateControls finds a matching temporary session row, and
        /// validation still queries with whatever value it holds.
        /// </summary>
        private int customerSessionId = int.MinValue;
        private bool isTextChanged = false;
        /// <summary>
        /// Guest logout time read at load, clamped to zero or more, where zero is treated as no
        /// existing limit; it is later passed to UpdateGuestAutoLogoutTime.
        /// </summary>
        private int existingSessionDuration = 0;
        /// <summary>
        /// Set by SetControlProperties during Load and used as the caption of every message box the
        /// dialog shows.
        /// </summary>
        string messageCaption = string.Empty;
        #endregion

        #region Public Attributes
        public int CustomerId;
        public string TerminalName;
        /// <summary>
        /// When true, validation always rejects the entry as logged out.
        /// </summary>
        public bool CustomerLoggedOut;
        /// <summary>
        /// If true, then it is set else it is renew
        /// </summary>
        public bool FirstTimeSet = false;
        #endregion

        #region Constructor
        public RenewSession()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void ExtendAutologoutTime_Load(object sender, EventArgs e)
        {
            // SetControlProperties must run first so that messageCaption is set before any later
            // message box uses it.
            SetControlProperties();
            PopulateControls();
            AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            // Pressing Enter anywhere in the form runs the Renew click path, including validation.
            this.AcceptButton = RenewButton;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // KeyPreview is enabled, so the form sees Escape before the focused control does and
            // sends it through the same change-confirmation logic as the Cancel button.
            if (e.KeyChar == (char)Keys.Escape)
            {
                CancelCancelButton_Click(new Object(), new EventArgs());
            }
        }

        private void DataChanged(Object sender, EventArgs e)
        {
            // Wired only to ExtendedTimeTextBox and never reset, so any edit, even one typed back
            // to the original, makes Cancel ask for confirmation.
            isTextChanged = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// set the controls properties
        /// </summary>
        private void SetControlProperties()
        {
            // The early return keeps the renew captions below from overwriting the first-time
            // captions.
            if (FirstTimeSet)
            {
                this.Text = ApplicationSettings.GetResourceString("SetSession");
                ExtendedTimeLabel.Text = ApplicationSettings.GetResourceString("ML_SetSessionTimeCompulsory");
                RenewButton.Text = ApplicationSettings.GetResourceString("SaveButton");
                messageCaption = ApplicationSettings.GetResourceString("SetSession");
                return;
            }
            this.Text = ApplicationSettings.GetResourceString("RenewSession");
            ExtendedTimeLabel.Text = ApplicationSettings.GetResourceString("ExtendedTimeLabel");
            RenewButton.Text = ApplicationSettings.GetResourceString("RenewButton");
            messageCaption = ApplicationSettings.GetResourceString("RenewSession");
        }

        /// <summary>
        /// Populate the controls
        /// </summary>
        private void PopulateControls()
        {
            TerminalNameTextBox.Text = TerminalName;
            int TotalSessionTime = CCMBusiness.TempSessionBO.GetTotalSessionTime(CustomerId);
            TotalSessionDurationTextBox.Text = TotalSessionTime.ToString();

            DataTable dt = null;
            string whereClause = string.Format(strFormat0and1, CustomerEntity.ColumnNames.CustomerId, CustomerId);
            // Only the CustomerName column is requested and only the first row is used; on failure
            // or no rows, the text box keeps its previous text.
            CProcessingStatus status = CCMBusiness.CustomerBO.selectEntities(whereClause, out dt, new string[] { CustomerEntity.ColumnNames.CustomerName});
            if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dt != null && dt.Rows.Count > 0)
            {
                   CustomerNameTextBox.Text = GaldaRio.DataType.StringUtils.objectToString(dt.Rows[0][CustomerEntity.ColumnNames.CustomerName]);
            }

            dt = null;
            string strCustId = string.Format(strFormat0and1, TempSessionEntity.ColumnNames.CustomerId, CustomerId);
            string strTerminalName = string.Format(strFormat0and1, TempSessionEntity.ColumnNames.TerminalName, CDBUtils.convertTextToDBString(TerminalName));
            // string.Format renders false as "False", so the filter only matches sessions that are
            // not transfers.
            string strTransfer = string.Format(strFormat0and1, TempSessionEntity.ColumnNames.TransferSession, false);
            string whereSearchFilter = (strCustId + strAND + strTerminalName + strAND + strTransfer);
            status = CCMBusiness.TempSessionBO.selectEntities(whereSearchFilter, out dt, new string[] { TempSessionEntity.ColumnNames.CustomerSessionId });
            if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dt != null && dt.Rows.Count > 0)
            {
                // The later logout-time lookup runs only when a matching session exists; otherwise
                // the time-remaining box stays empty.
                customerSessionId = StringUtils.ObjectToInteger(dt.Rows[0][TempSessionEntity.ColumnNames.CustomerSessionId]);
             

                dt = null;
                string whereAutoLogoutFilter = string.Format(strFormat0and1, CustomerSessionEntity.ColumnNames.CustomerSessionId, customerSessionId);
                status = CCMBusiness.CustomerSessionBO.selectEntities(whereAutoLogoutFilter, out dt, new string[] { CustomerSessionEntity.ColumnNames.GuestLogoutTime });
                if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dt != null && dt.Rows.Count > 0)
                {
                    existingSessionDuration = StringUtils.ObjectToInteger (dt.Rows[0][CustomerSessionEntity.ColumnNames.GuestLogoutTime]);
                    existingSessionDuration = (existingSessionDuration < 0 ? 0 : existingSessionDuration);
                    if (existingSessionDuration > 0)
                    {
                        // Remaining time is the stored logout time minus the time already used;
                        // for example, 120 and 45 show 75.
                        TimeRemainingTextBox.Text = (existingSessionDuration - TotalSessionTime).ToString ();
                    }
                    else
                    {
                        // A zero or negative stored value shows resource text instead of a number.
                        TimeRemainingTextBox.Text = ApplicationSettings.GetResourceString("TotalMinutesLabel");
                    }
                }
            }
        }

        /// <summary>
        /// This function validates the entered extended time.
        /// </summary>
        /// <returns>Return true if validation fails else return false.</returns>
        private bool DoValidation()
        {
            // Returns true when validation fails. The checks run in order: number format, open
            // session, first-time value above used time, zero minutes left, and a fresh
            // remaining-time check.
            string errorMessage = string.Empty;
            Hashtable testConditions = new Hashtable();
            try
            {
                // These keys select the checks that UtilityClass.ValidateNumberField applies to
                // the text, each paired with the message shown when that check fails.
                testConditions.Add(1, ApplicationSettings.GetResourceString("RenewSessionRequired"));
                testConditions.Add(12, ApplicationSettings.GetResourceString("RenewSessionNumeric"));
                testConditions.Add(16, ApplicationSettings.GetResourceString("RenewSessionGreaterThanZero"));
                errorMessage = UtilityClass.ValidateNumberField(testConditions, ExtendedTimeTextBox.Text, 9999);
                testConditions.Clear();
                if (!String.IsNullOrEmpty(errorMessage))
                {
                    GaldaRio.ZalrodexConstants.ShowMessageBox(errorMessage, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ExtendedTimeTextBox.Focus();
                    return true;
                }

                string strCustomerSessionId = string.Format(strFormat0and1, CustomerSessionEntity.ColumnNames.CustomerSessionId, customerSessionId);
                string strToDt = string.Format(strIsNull, CustomerSessionEntity.ColumnNames.ToDt);
                // Counts session rows with this id that have no ToDt; a count of zero means the
                // session has already ended.
                int openSessionCount = CCMBusiness.CustomerSessionBO.getCount(strCustomerSessionId + strAND + strToDt);
                if ((CustomerLoggedOut) || openSessionCount == 0)
                {
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString ("RenewSessionLoggedOut"), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }

                int totalSessionTime = CCMBusiness.TempSessionBO.GetTotalSessionTime(CustomerId);
                // For a first-time set, the entered total must exceed the time already used; with
                // 30 minutes used, 30 is rejected and 31 passes.
                if (FirstTimeSet && StringUtils.StringToInteger(ExtendedTimeTextBox.Text.Trim()) <= totalSessionTime)
                {
                    TotalSessionDurationTextBox.Text = totalSessionTime.ToString();
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("RenewSessionGreaterThanTotal"), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ExtendedTimeTextBox.Focus();
                    return true;
                }

                // Compares the displayed text with the literal "0", so this catches the value
                // shown at load, not a recalculated one.
                if (String.Compare(TimeRemainingTextBox.Text.Trim(), "0", true) == 0)
                {
                    GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("RenewSessionZeroMinLeft"), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                
                if (existingSessionDuration > 0)
                {
                    // Recalculated with the latest used time, because time may have passed since
                    // load; for example, a stored 60 with 60 now used gives 0 and is rejected.
                    if (existingSessionDuration - totalSessionTime <= 0)
                    {
                        TimeRemainingTextBox.Text = ApplicationSettings.GetResourceString("TimeRemainingTextBox");
                        GaldaRio.ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("RenewSessionZeroMinLeft"), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                }
                else
                {
                    existingSessionDuration = 0;
                }
            }
            catch (Exception except)
            {
                // Any exception is only written to the log and treated as a failed validation,
                // with no message shown to the user.
                GaldaRio.Log.WriteLog(CCMBusiness.TicketBO.LogFileName, except.Message);
                return true;
            }
            return false;
        }
        #endregion

        #region Renew button
        private void RenewButton_Click(object sender, EventArgs e)
        {
            if (DoValidation())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            int extendedTime = StringUtils.StringToInteger(ExtendedTimeTextBox.Text.Trim());
            int newLogoutMinutes = 0;
            // The database update below depends on this call succeeding, so a failed send leaves
            // the stored logout time unchanged.
            bool result = CCMBusiness.CustomerSessionBO.SendUpdatedMinutesToClient(CustomerId, TerminalName, extendedTime, out newLogoutMinutes);
            Cursor.Current = Cursors.Arrow;
            if (result)
            {
                // A true result signals an error, which is only logged; the dialog still closes
                // because the client has already received the update.
                var isError = CCMBusiness.CustomerSessionBO.UpdateGuestAutoLogoutTime(customerSessionId, existingSessionDuration, extendedTime);
                if (isError)
                {
                    GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, updateLogoutTime);
                }
                this.Close();
                return;
            }

            // When sending fails, the dialog stays open so the operator can retry, and the message
            // wording depends on whether this is a first-time set.
            string message = FirstTimeSet ? ApplicationSettings.GetResourceString("RenewSessionSetMessageNotSent") : ApplicationSettings.GetResourceString("RenewSessionMessageNotSent");
            GaldaRio.ZalrodexConstants.ShowMessageBox(message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Cancel Button
        private void CancelCancelButton_Click(object sender, EventArgs e)
        {
            // With no edits the dialog closes at once; after an edit, only a Yes answer closes it.
            if (isTextChanged)
            {
                DialogResult rst = CommonClass.ShowMessage("CancelButtonClick", messageCaption, MessageBoxButtons.YesNo);
                if (rst == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
            return;
        }
        #endregion
    }
}
