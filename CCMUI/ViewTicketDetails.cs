/*
 * Shows one ticket as read-only labels. On load it sets the ticket number font, adds the currency
 * symbol to the price caption, then queries tickets by TicketDetailID and fills the value labels
 * from the first row returned. The button and the Escape key both close through btnClose_Click.
 * KeyPreview lets the form see the key before the focused control does. Load reads TicketDetailID,
 * so the caller must set it before showing the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Data;


using GaldaRio.DataType;
using CCMBusiness;
using CCMUI.UILibrary;


namespace CCMUI
{
    /// <summary>
    /// A dialog box for viewing the ticket details for a particular ticketdetailid.
    /// </summary>
    public partial class ViewTicketDetails : CCMDialog
    {
        /// <summary>
        /// When true, btnClose_Click asks for Yes/No confirmation before closing; when false it
        /// closes at once.
        /// </summary>
        private bool isTextChanged = false;
        
        /// <summary>
        /// The caller's ID goes straight into the query filter; if it is never set, this default
        /// value is used there unchanged.
        /// </summary>
        private int ticketDetailID = int.MinValue;
        /// <summary>
        /// Get or set ticketDetailID.
        /// </summary>
        public int TicketDetailID
        {
            get
            {
                return ticketDetailID;
            }
            set
            {
                ticketDetailID = value;
            }
        }

        /// <summary>
        /// Default Construtor.
        /// </summary>
        public ViewTicketDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Populate Details.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewTicketDetails_Load(object sender, EventArgs e)
        {
            txtTicketNo.Font = CCMConstant.SetTicketNumberFont();

            // Each ':' in the caption becomes a space plus the currency symbol text, so "Price:"
            // becomes "Price " followed by that symbol text.
            lblPrice.Text = lblPrice.Text.Replace(":", " " + GaldaRio.ZalrodexConstants.GlobalCurrencySymbolColon);
            PopulateTicketDetails();
        }


        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Escape goes through the same close path, so the confirmation rule applies to it too.
            if (e.KeyChar == (char)Keys.Escape)
            {
                btnClose_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Closes dialog on Close Click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (isTextChanged)
            {
                DialogResult Dr = CommonClass.ShowMessage("CancelButtonClick", "ML_ViewTicketDetails", MessageBoxButtons.YesNo);
                // Any answer other than Yes leaves the dialog open.
                if (Dr == DialogResult.Yes)
                {
                    this.Close();
                    return;
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Populates the ticket Details.
        /// </summary>
        private void PopulateTicketDetails()
        {
            try
            {
                DataTable dtTickets = null;
                // Only placeholders {2} and {3} appear in the format, so an ID of 42 gives the
                // filter " TicketDetailID = 42".
                string strFilter = string.Format(" {2} = {3}", "Active", true, "TicketDetailID", TicketDetailID);
                TicketBO.SelectTickets(strFilter, out dtTickets);
                // A null table or an empty result leaves every value label at its resource text.
                if (dtTickets != null)
                {
                    if (dtTickets.Rows.Count > 0)
                    {
                        txtTicketNo.Text = StringUtils.objectToString(dtTickets.Rows[0]["TicketNumber"]);
                        txtExpiryDate.Text = StringUtils.DateToString(StringUtils.ObjectToDateTime(dtTickets.Rows[0]["ExpiryDate"]), true);
                        txtPrice.Text = StringUtils.ObjectToDouble(dtTickets.Rows[0]["Price"]).ToString(GaldaRio.ZalrodexConstants.NumberFormat);
                        txtDuration.Text = StringUtils.objectToString(dtTickets.Rows[0]["GrantedMinutes"]);
                        txtUsedMin.Text = StringUtils.objectToString(dtTickets.Rows[0]["ConsumedMinutes"]);
                        txtAssignTo.Text = StringUtils.objectToString(dtTickets.Rows[0]["CustomerName"]);

                        // A customer name of "-" shows "-" for the date of sale instead of reading
                        // SubmitDt.
                        if (txtAssignTo.Text == "-")
                        {
                            txtDtofSale.Text = "-";
                        }
                        else
                        {
                            txtDtofSale.Text = StringUtils.DateToString(StringUtils.ObjectToDateTime(dtTickets.Rows[0]["SubmitDt"]), true);
                        }

                        txtStatus.Text = StringUtils.objectToString(dtTickets.Rows[0]["Status"]);
                        // Balance is parsed back from the label text: 120 granted minus 45
                        // consumed shows 75.
                        int balmin = StringUtils.StringToInteger(txtDuration.Text.Trim()) - StringUtils.StringToInteger(txtUsedMin.Text.Trim());
                        txtBalanceMin.Text = balmin.ToString();
                    }
                }
            }
            catch(Exception exp)
            {
                // The error is only logged; labels filled before the failure keep their values and
                // the dialog stays open.
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }
    }
}
