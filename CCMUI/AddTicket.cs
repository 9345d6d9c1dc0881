/*
 * Collects a ticket plan and prints the tickets generated for it. The inputs are ticket count,
 * price, minutes, expiry date, password, cafe name and address flags, and bottom text, and each
 * edit is mirrored straight away into a sample ticket panel. On Load the form places its panels in
 * the collapsible help container, applies formats and resource texts, records the sample labels'
 * design positions, and lays out the preview for the unchecked password state. Every change
 * handler sets the shared static CCMForm.isChange only when its own control has focus, so values
 * set from code while focus is elsewhere do not count as user edits. The save button runs
 * ValidateForm, then TicketBO Insert, GenerateTickets and GetTickets, then PrintTicket and
 * ResetForm. Each step runs only if the one before it reported NORMALCOMPLETION.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CCMUI.UILibrary;
using CCMEntities;
using CCMBusiness;

using GaldaRio;
using GaldaRio.DataType;

namespace CCMUI
{
    public partial class AddTicket : CCMForm 
    {       
        public AddTicket()
        {
            InitializeComponent();
        }

        #region "FORM EVENTS"

        private void AddTicket_Load(object sender, EventArgs e)
        {   
            txtNumberOfTickets.Focus();
            // Docks the split container and moves pnlLeft and HelpPanel into it, so the designer
            // layout of those panels is replaced from here on.
            FillCollapsibleControl(sender);            
            SetControlFormat();
            UpdateControlText();            
            // Must run before any SetControlLocationInSampleTicket call, because afterwards the
            // Top values of the minutes, price and expiry labels are no longer their design
            // positions.
            GetInitailLocationsInSampleTicket();            
            // Starts with the password row hidden and every row below it moved up one slot. For
            // example, with password at 40, minutes at 60, price at 80 and expiry at 100, the rows
            // land at 40, 60 and 80.
            SetControlLocationInSampleTicket(chkPasswordRequired.Checked, lblSamplePassword.Top, yLocationLblSampleMinutes, yLocationLblSamplePrice);
        }

        #endregion
        
        #region Generate Button Click Event 

        private void btnSavePrint_Click(object sender, EventArgs e)
        {
            // Runs on every click, before validation and outside the try block, so an exception
            // thrown here is not caught by this handler.
            SystemMatrixBOObject.SystemMatrixWriter("364");
            try
            {                
                // ValidateForm returns true when a check fails, so false here means every field
                // passed.
                if (ValidateForm() == false)
                {
                    TicketPlanEntity objTicketPlan = new TicketPlanEntity();                    

                    objTicketPlan.Active = true;
                    // The text boxes are parsed only after ValidateForm has rejected blank, zero
                    // and non-numeric values for count, price and minutes.
                    objTicketPlan.Price = GaldaRio.DataType.StringUtils.StringToDouble(txtPrice.Text.Trim());
                    objTicketPlan.ExpiryDate = datePickerExpiry.Value;
                    objTicketPlan.GrantedMinutes = GaldaRio.DataType.StringUtils.StringToInteger(txtMinutes.Text.Trim());
                    objTicketPlan.TicketCount = GaldaRio.DataType.StringUtils.StringToInteger(txtNumberOfTickets.Text.Trim());
                    objTicketPlan.PasswordRequired = chkPasswordRequired.Checked;
                    objTicketPlan.ThankNote = txtBottomText.Text.Trim();
                    objTicketPlan.CafeNameRequired = chkAddCafeName.Checked;
                    objTicketPlan.CafeAddressRequired = chkAddCafeAddress.Checked;

                    // If any status is not NORMALCOMPLETION the chain stops silently: nothing is
                    // printed, no message is shown, and the form keeps its values.
                    GaldaRio.CProcessingStatus objStatus = TicketBO.Insert(objTicketPlan);
                    if (objStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.NORMALCOMPLETION)
                    {
                        objStatus = TicketBO.GenerateTickets(objTicketPlan);
                        if (objStatus.ProcessingStatus == GaldaRio.CProcessingStatus.Status.NORMALCOMPLETION)
                        {
                            // Fetches the generated tickets by objTicketPlan.TicketPlanId, read
                            // from the same object that Insert and GenerateTickets received. Only
                            // the listed columns are passed on to printing.
                            DataTable dtbTicketDetail = TicketBO.GetTickets(objTicketPlan.TicketPlanId, new string[] { "TicketDetailID", "TicketNumber", "Pwd", "Price", "GrantedMinutes", "ExpiryDate" });
                            // PrintTicket rethrows after showing its own error, so a print failure
                            // jumps to the catch below and ResetForm is skipped.
                            PrintTicket(dtbTicketDetail);
                            
                            ResetForm();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged here, with no message box, and the form is left
                // unchanged.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                
            }
        }
        private void ResetForm()
        {
            // Cleared first. While focus is on the button, the programmatic changes below do not
            // pass the ContainsFocus checks and so do not set it again.
            CCMForm.isChange = false;
            txtNumberOfTickets.Text = string.Empty;
            txtPrice.Text = string.Empty;
            txtMinutes.Text = string.Empty;
            // If the box was checked, this fires chkPasswordRequired_CheckedChanged, which hides
            // the password row and moves the preview rows up again.
            chkPasswordRequired.Checked = false;
            chkAddCafeAddress.Checked = false;
            chkAddCafeName.Checked = false;
            // Fires datePickerExpiry_ValueChanged, which refreshes the sample expiry label.
            datePickerExpiry.Value = DateTime.Now;
            // Clearing txtMinutes and txtPrice has just set these labels to empty through
            // TextChanged, so they are set to a hyphen afterwards.
            lblSampleMinutesValue.Text = hyphen;
            lblSamplePriceValue.Text = hyphen;
            // The bottom text is kept rather than cleared. Only a remaining @CafeName placeholder
            // is replaced with the configured cafe name.
            txtBottomText.Text = txtBottomText.Text.Replace(sCafeName, CCMBusiness.ApplicationSettingBO.CafeName); 
            txtNumberOfTickets.Focus();
        }

        #endregion

        #region Text Box Events

        #region Price Text Box
        /// <summary>
        /// Allows control keys, digits and the culture's decimal separator. A second separator is
        /// refused once the text already holds one, so "12" plus the separator is accepted but
        /// another separator after it is not. Pasted text does not pass through KeyPress, so
        /// ValidateForm still checks the value.
        /// </summary>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false && char.IsDigit(e.KeyChar) == false && e.KeyChar != ZalrodexConstants.NumberDecimalSeparatorChar)
            {
                e.Handled = true;
            }            
            if (e.KeyChar == ZalrodexConstants.NumberDecimalSeparatorChar && (sender as TextBox).Text.IndexOf(ZalrodexConstants.NumberDecimalSeparatorChar) > -1)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Number of Ticket Text Box
        /// <summary>
        /// Digits and control keys only, so the count cannot take a sign or a decimal point.
        /// </summary>
        private void txtNumberOfTickets_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false && char.IsDigit(e.KeyChar) == false)
            {
                e.Handled = true;
            }            
        }
        #endregion

        #region Minutes Text Box
        /// <summary>
        /// Same digits-only filter as the ticket count.
        /// </summary>
        private void txtMinutes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false && char.IsDigit(e.KeyChar) == false)
            {
                e.Handled = true;
            }            
        }
        #endregion

        #endregion

        #region Value Changed Events

        /// <summary>
        /// The preview shows the raw text, including a trailing separator or an empty string.
        /// </summary>
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            lblSamplePriceValue.Text = txtPrice.Text;
            if (txtPrice.ContainsFocus == true)
            {
                CCMForm.isChange = true;                
            }
        }

        private void txtMinutes_TextChanged(object sender, EventArgs e)
        {
            lblSampleMinutesValue.Text = txtMinutes.Text;
            if (txtMinutes.ContainsFocus == true)
            {
                CCMForm.isChange = true;                
            }
        }
        
        private void datePickerExpiry_ValueChanged(object sender, EventArgs e)
        {
            // The preview uses the fixed pattern dd-MMM-yyyy, not the ShortDateFormat that
            // SetControlFormat gives the picker itself.
            lblSampleExpiryDateValue.Text = datePickerExpiry.Value.ToString("dd-MMM-yyyy");
            if (datePickerExpiry.ContainsFocus == true)
            {
                CCMForm.isChange = true;
            }            
        }
        
        private void chkAddCafeName_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAddCafeName.ContainsFocus == true)
            {
                CCMForm.isChange = true;
            }  

            // The sample cafe name line is visible exactly when the box is checked.
            if (chkAddCafeName.Checked == true)
            {
                lblSampleCafeName.Visible = true;                
            }
            else
            {
                lblSampleCafeName.Visible = false;                
            }
        }

        private void chkAddCafeAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAddCafeAddress.ContainsFocus == true)
            {
                CCMForm.isChange = true;
            }            

            // The sample cafe address line is visible exactly when the box is checked.
            if (chkAddCafeAddress.Checked == true)
            {
                lblSampleCafeAddress.Visible = true;                
            }
            else
            {
                lblSampleCafeAddress.Visible = false;                
            }
        }

        private void txtBottomText_TextChanged(object sender, EventArgs e)
        {
            lblSampleBottomText.Text = txtBottomText.Text;
            if (txtBottomText.ContainsFocus == true)
            {
                CCMForm.isChange = true;                
            }
        }
        private void chkPasswordRequired_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPasswordRequired.ContainsFocus == true)
            {
                CCMForm.isChange = true;
            }

            // Checked restores the three rows to the positions captured on Load. Unchecked moves
            // minutes into the password slot, price into the old minutes slot and expiry into the
            // old price slot. lblSamplePassword is never moved, so its Top stays the top slot.
            if (chkPasswordRequired.Checked == true)
            {
                SetControlLocationInSampleTicket(chkPasswordRequired.Checked, yLocationLblSampleMinutes, yLocationLblSamplePrice, yLocationLblSampleExpiryDate);
            }
            else
            {
                SetControlLocationInSampleTicket(chkPasswordRequired.Checked, lblSamplePassword.Top, yLocationLblSampleMinutes, yLocationLblSamplePrice);                
            }         
        }
        #endregion

        #region Set CheckBox Properties

        #region "SetControlFormat"
        private void SetControlFormat()
        {
            // The designer already sets the format to Custom; the culture-specific pattern is
            // supplied here.
            datePickerExpiry.CustomFormat = ZalrodexConstants.ShortDateFormat;
            datePickerExpiry.Format = DateTimePickerFormat.Custom;  
 
            GenerateTicketHeaderLabel.BackColor = ColorManager.HeaderBackColor();
            GenerateTicketHeaderLabel.ForeColor = ColorManager.HeaderForeColor();            
            HelpPanel.BackColor = ColorManager.QuickHelpMiddlePanel();
            // Only the sample user name value gets the ticket number font.
            lblSampleUserNameValue.Font = CCMConstant.SetTicketNumberFont();
        }
        #endregion

        #region "Update Control Text"
        private void UpdateControlText()
        {
            AllFieldsMandatoryLabel.Text = ApplicationSettings.GetResourceString("AllFieldsMandatoryMessage");
            lblSampleCafeName.Text = CCMBusiness.ApplicationSettingBO.CafeName;
            lblSampleCafeAddress.Text = CCMBusiness.ApplicationSettingBO.CafeAddress;            
            // The date and time are captured once at Load and are not refreshed while the form
            // stays open.
            lblSampleCurrentDate.Text = ApplicationSettings.GetResourceString("Re_Date") + colonspace + DateTime.Now.ToString(ZalrodexConstants.ShortDateFormat + space + ZalrodexConstants.ShortTimeFormat);  
                    
            lblSampleExpiryDateValue.Text = datePickerExpiry.Value.ToString("dd-MMM-yyyy");

            // Inserts a space and the bracketed currency symbol before the asterisk. The result
            // still contains the asterisk, so calling this method a second time would insert the
            // symbol again; it must run only once.
            lblPrice.Text = lblPrice.Text.Replace(star, space + ZalrodexConstants.GlobalCurrencySymbolBrackets + star);
            txtBottomText.Text = txtBottomText.Text.Replace(sCafeName, CCMBusiness.ApplicationSettingBO.CafeName);
            
            // The help text is expected to contain the literal "(Rs.)"; if it does not, the text
            // is left unchanged.
            QH_HowToGenerateTicketText.Text = QH_HowToGenerateTicketText.Text.Replace("(Rs.)", ZalrodexConstants.GlobalCurrencySymbolBrackets);
            HeaderString = ApplicationSettings.GetResourceString("MS_GenerateTicket");            
        }        
        #endregion

        #endregion

        #region Validation
        /// <summary>
        /// validate all the fields in the UI
        /// </summary>
        private bool ValidateForm()
        {
            // Returns true when a field is invalid. Fields are checked in the order count, price,
            // minutes, expiry. The first failure shows a message, focuses that field and returns
            // at once.
            bool bCheckStatus = false;

            try
            {
                #region Number Of Tickets
                string errMsg = string.Empty;
                // Maps each validation type to the message shown if that check fails.
                // ValidateNumberField returns one message, or an empty string when the value
                // passes.
                System.Collections.Hashtable htCriteria = new System.Collections.Hashtable();
                
                htCriteria.Add(UtilityClass.ValidationTypes.INVALIDNUMBER_WITHOUTDECIMALS, ApplicationSettings.GetResourceString("MSG_NumberofTicketsNumericValueOnly"));               
                htCriteria.Add(UtilityClass.ValidationTypes.ZERONUMBER, ApplicationSettings.GetResourceString("MSG_NumberofTicketsGreaterThanZero"));
                htCriteria.Add(UtilityClass.ValidationTypes.BLANK, ApplicationSettings.GetResourceString("MSG_NumberofTicketsNotBlank"));                

                // The third argument differs per field: 99 for ticket count, 999 for minutes and
                // ZalrodexConstants.MaxDecimalsValue for price.
                errMsg = UtilityClass.ValidateNumberField(htCriteria, txtNumberOfTickets.Text.Trim(), 99d);
                // Cleared after each field because ZERONUMBER and BLANK are reused as keys, and
                // Hashtable.Add throws on a key that is already present.
                htCriteria.Clear();
                if (!string.IsNullOrEmpty(errMsg))
                {
                    ZalrodexConstants.ShowMessageBox(errMsg, ApplicationSettings.GetResourceString("MS_GenerateTicket"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    txtNumberOfTickets.Focus();
                    return true;
                }
                #endregion

                #region Price
                // Price is the only field that also checks decimal places and maximum length.
                htCriteria.Add(UtilityClass.ValidationTypes.INVALIDDECIMAL, ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("MSG_PriceTwoDigitsAfterDecimal")));
                htCriteria.Add(UtilityClass.ValidationTypes.EXCEEDMAXLENGTH, ZalrodexConstants.ReplaceLanguageMessage(ApplicationSettings.GetResourceString("MSG_PriceTenDigits")));
                htCriteria.Add(UtilityClass.ValidationTypes.INVALIDNUMBER, ApplicationSettings.GetResourceString("MSG_PriceNumericValueOnly"));                
                htCriteria.Add(UtilityClass.ValidationTypes.ZERONUMBER, ApplicationSettings.GetResourceString("MSG_PriceGreaterThanZero"));
                htCriteria.Add(UtilityClass.ValidationTypes.BLANK, ApplicationSettings.GetResourceString("MSG_PriceNotBlank"));
                errMsg = UtilityClass.ValidateNumberField(htCriteria, txtPrice.Text.Trim(), ZalrodexConstants.MaxDecimalsValue);
                htCriteria.Clear();
                if (!string.IsNullOrEmpty(errMsg))
                {
                    ZalrodexConstants.ShowMessageBox(errMsg, ApplicationSettings.GetResourceString("MS_GenerateTicket"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    txtPrice.Focus();
                    return true;
                }
                #endregion

                #region Minutes
                htCriteria.Add(UtilityClass.ValidationTypes.INVALIDNUMBER_WITHOUTDECIMALS, ApplicationSettings.GetResourceString("EnterNumbersOnlyInMinutes"));                
                htCriteria.Add(UtilityClass.ValidationTypes.ZERONUMBER, ApplicationSettings.GetResourceString("MSG_MinutesNotZero"));
                htCriteria.Add(UtilityClass.ValidationTypes.BLANK, ApplicationSettings.GetResourceString("MSG_MinutesNotBlank"));
                errMsg = UtilityClass.ValidateNumberField(htCriteria, txtMinutes.Text.Trim(), 999d);
                htCriteria.Clear();
                if (!string.IsNullOrEmpty(errMsg))
                {
                    ZalrodexConstants.ShowMessageBox(errMsg, ApplicationSettings.GetResourceString("MS_GenerateTicket"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    txtMinutes.Focus();
                    return true;
                }                
                #endregion

                // Rejects an expiry that compares as earlier than the current moment, under the
                // LessThanCurrentDate comparator.
                if (UtilityClass.CompareDate(StringUtils.ObjectToDate(datePickerExpiry.Value), DateTime.Now, UtilityClass.DateCheckComparator.LessThanCurrentDate))
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AddMemberShipEnteredDate"), ApplicationSettings.GetResourceString("MS_GenerateTicket"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    datePickerExpiry.Focus();
                    return true;
                }

            }
            catch (Exception ex)
            {   
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                
                // An exception during validation counts as a failure, so the caller saves nothing.
                bCheckStatus = true;
            }
            return bCheckStatus;
        }
        #endregion

        #region Private Methods

        #region Print Ticket  
        /// <summary>
        /// Passes the ticket rows together with the bottom text and both cafe flags as they stand
        /// at print time.
        /// </summary>
        private void PrintTicket(DataTable xiTicketDetail)
        {
            try
            {
                PrintReport objprintreport = new PrintReport();
                
                objprintreport.PrintTicket(xiTicketDetail, txtBottomText.Text.Trim(), chkAddCafeName.Checked, chkAddCafeAddress.Checked);                                
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);                
                ZalrodexConstants.ShowMessageBox(ex.Message, ApplicationSettings.GetResourceString("MS_GenerateTicket"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown so that btnSavePrint_Click skips ResetForm after a failed print.
                throw;
            }
        }
        #endregion

        #region Set and Get initial label location

        /// <summary>
        /// Shows or hides the password label and value together, then places each remaining row's
        /// label and value at the same Y coordinate.
        /// </summary>
        private void SetControlLocationInSampleTicket(bool xiFlag, int xiyLocationLblSampleMinutes, int xiyLocationLblSamplePrice, int xiyLocationLblSampleExpiryDate)
        {
            lblSamplePassword.Visible = lblSamplePasswordValue.Visible = xiFlag;

            lblSampleMinutes.Top = lblSampleMinutesValue.Top = xiyLocationLblSampleMinutes;
            lblSamplePrice.Top = lblSamplePriceValue.Top = xiyLocationLblSamplePrice;
            lblSampleExpiryDate.Top = lblSampleExpiryDateValue.Top = xiyLocationLblSampleExpiryDate;            
        }
        /// <summary>
        /// Stores the design-time Y positions used to put the rows back when a password is
        /// required.
        /// </summary>
        private void GetInitailLocationsInSampleTicket()
        {
            yLocationLblSampleMinutes = lblSampleMinutes.Top;
            yLocationLblSamplePrice = lblSamplePrice.Top;
            yLocationLblSampleExpiryDate = lblSampleExpiryDate.Top;            
        }
        #endregion

        #region Filling panel content in ExpandCollapseSplitContUC 
        /// <summary>
        /// Filling panel content in ExpandCollapseSplitContUC 
        /// </summary>
        private void FillCollapsibleControl(object sender)
        {
            expandCollapseSplitContUCGenerateTicket.Dock = DockStyle.Fill;
            expandCollapseSplitContUCGenerateTicket.AddControlsTopLeft(pnlLeft);
            expandCollapseSplitContUCGenerateTicket.AddControlsBottomRight(HelpPanel);
            // Passes the Load sender and this form's page name so the container can choose its
            // quick help mode.
            expandCollapseSplitContUCGenerateTicket.SetQuickHelpMode(sender, PageName);
        }
        #endregion

        /// <summary>
        /// Only marks the form dirty; the ticket count has no line in the sample ticket.
        /// </summary>
        private void txtNumberOfTickets_TextChanged(object sender, EventArgs e)
        {
            if (txtNumberOfTickets.ContainsFocus == true)
            {
                CCMForm.isChange = true;
            }
            
        }

        #region Resize Event

        private void pnlLeft_Resize(object sender, EventArgs e)
        {
            // Keeps the button 8 pixels below the separator line on every resize, whatever the
            // culture.
            btnSavePrint.Top = CCMLineObject.Bottom + 8;
            // Matches only when the culture string is exactly "ar"; a region-specific name such as
            // "ar-SA" leaves the left-to-right layout in place.
            if (ZalrodexConstants.culture.ToString() == "ar".ToLower())
            {
                #region RightToLeft Formatting Related.
                // Mirrors the layout. Labels sit 20 pixels from the right edge, and inputs sit 40
                // pixels left of lblNumerofTickets, offset by txtNumberOfTickets' width. For
                // example, with a panel 600 wide, a label 100 wide and a text box 150 wide, the
                // label lands at X 480 and the input at 480 - 150 - 40 = 290.
                AllFieldsMandatoryLabel.Location = new System.Drawing.Point(pnlLeft.Width - AllFieldsMandatoryLabel.Width - 20, AllFieldsMandatoryLabel.Location.Y);
                lblNumerofTickets.Location = new System.Drawing.Point(pnlLeft.Width - lblNumerofTickets.Width - 20, lblNumerofTickets.Location.Y);
                txtNumberOfTickets.Location = new System.Drawing.Point(lblNumerofTickets.Location.X - txtNumberOfTickets.Width - 40, txtNumberOfTickets.Location.Y);
                lblPrice.Location = new System.Drawing.Point(pnlLeft.Width - lblPrice.Width - 20, lblPrice.Location.Y);
                txtPrice.Location = new System.Drawing.Point(lblNumerofTickets.Location.X - txtNumberOfTickets.Width - 40, txtPrice.Location.Y);
                lblMinutes.Location = new System.Drawing.Point(pnlLeft.Width - lblMinutes.Width - 20, lblMinutes.Location.Y);
                txtMinutes.Location = new System.Drawing.Point(lblNumerofTickets.Location.X - txtNumberOfTickets.Width - 40, txtMinutes.Location.Y);
                lblExpiryDate.Location = new System.Drawing.Point(pnlLeft.Width - lblExpiryDate.Width - 20, lblExpiryDate.Location.Y);
                datePickerExpiry.Location = new System.Drawing.Point(lblNumerofTickets.Location.X - txtNumberOfTickets.Width - 40, datePickerExpiry.Location.Y);
                lblPasswordRequired.Location = new System.Drawing.Point(pnlLeft.Width - lblPasswordRequired.Width - 20, lblPasswordRequired.Location.Y);
                // Check boxes are placed a fixed 55 pixels left of the ticket count label instead
                // of using a text box width.
                chkPasswordRequired.Location = new System.Drawing.Point(lblNumerofTickets.Location.X - 55, chkPasswordRequired.Location.Y);
                lblAddCafeName.Location = new System.Drawing.Point(pnlLeft.Width - lblAddCafeName.Width - 20, lblAddCafeName.Location.Y);
                chkAddCafeName.Location = new System.Drawing.Point(lblNumerofTickets.Location.X - 55, chkAddCafeName.Location.Y);
                lblAddCafeAddress.Location = new System.Drawing.Point(pnlLeft.Width - lblAddCafeAddress.Width - 20, lblAddCafeAddress.Location.Y);
                chkAddCafeAddress.Location = new System.Drawing.Point(lblNumerofTickets.Location.X - 55, chkAddCafeAddress.Location.Y);
                lblBottomText.Location = new System.Drawing.Point(pnlLeft.Width - lblBottomText.Width - 20, lblBottomText.Location.Y);
                txtBottomText.Location = new System.Drawing.Point(lblNumerofTickets.Location.X - txtNumberOfTickets.Width - 40, txtBottomText.Location.Y);
                lblSampleTicket.Location = new System.Drawing.Point(pnlLeft.Width - lblSampleTicket.Width - 20, lblSampleTicket.Location.Y);
                panel1.Location = new System.Drawing.Point(pnlLeft.Width - txtNumberOfTickets.Width - panel1.Width + 85, panel1.Location.Y);
                btnSavePrint.Location = new System.Drawing.Point(pnlLeft.Width - panel1.Width - btnSavePrint.Width + 30, btnSavePrint.Location.Y);
                #endregion
            }
        }

        #endregion

        #endregion    
    }
}
