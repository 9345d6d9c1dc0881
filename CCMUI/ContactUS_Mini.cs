/*
 * Builds a Contact Us dialog whose top-docked pnlC2R shows helpline, e-mail, feedback, office and
 * live-support entries, while pnlCCM is created hidden. On Load it looks up the account manager
 * for the current cafe code. A complete answer shows the manager rows and sets
 * isAccountManagerVisible; any other answer shortens the form by 80 px and replaces NameLabel's
 * text. The link and live-support handlers each write a code through one shared SystemMatrixBO
 * before acting. The live-support request is refused unless the Load lookup set that flag.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using CCMUI.UILibrary;
using GaldaRio;
using CCMEntities;
using CCMBusiness;


namespace CCMUI
{
    /// <summary>
    /// Contact Us dialog with two panels. The top one holds helpline, e-mail, feedback, office and
    /// live-support entries, plus account manager details that are shown only when the lookup
    /// returns them.
    /// </summary>
    public class ContactUS_Mini : CCMDialog
    {
        /// <summary>
        /// One instance for the life of the form. All three click handlers call SystemMatrixWriter
        /// on it, each with its own literal code.
        /// </summary>
        CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        /// <summary>
        /// Set true only in the load handler, and only when the name, number and e-mail all came
        /// back non-empty. ContactSupport_Click refuses the callback request while this is false.
        /// </summary>
        public bool isAccountManagerVisible = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label PersonInfomationLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel WebsiteLinkLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private CCMUI.Controls.CCMButton CloseButton;
        private System.Windows.Forms.Button ContactSupport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlCCM;
        private System.Windows.Forms.Panel pnlC2R;
        private System.Windows.Forms.Label AccountManagerContactNumberLabel;
        private System.Windows.Forms.Label labelAccountManager;
        private System.Windows.Forms.Label AccountManagerNameLabel;
        private System.Windows.Forms.PictureBox pictureBoxAccountManager;
        private System.Windows.Forms.PictureBox pictureBoxContactSupport;
        private System.Windows.Forms.Label TechnicalProblem1Label;
        private System.Windows.Forms.Label TechnicalProblem2Label;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.LinkLabel OfficeContactDetailslinkLabel;
        private System.Windows.Forms.Label OfficeContactDetailsLabel;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.LinkLabel CafelinkLabel;
        private System.Windows.Forms.Label OnlineLineFeedbackLabel;
        private System.Windows.Forms.Label MobileHelpline1Label;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label MobileHelpline2Label;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelemailid;
        private System.Windows.Forms.Label AccountManagerEmailIdLabel;
        private CCMUI.Controls.CCMButton CancelButton;
        private CCMUI.Controls.CCMLine C2RBottomLine;
        private CCMUI.Controls.CCMLine ccmLine1;
        private CCMUI.Controls.CCMLine ccmLine2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;

        /// <summary>
        /// Only builds and wires the controls. The account manager lookup runs later, in
        /// ContactUS_Load, which InitializeComponent attaches to the Load event.
        /// </summary>
        public ContactUS_Mini()
        {
            InitializeComponent();
        }

        private void ContactUS_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.CenterParent;
            //As per the Requirement related to AccountManager Details
            string CafeCode = ApplicationSettingBO.CafeCode.ToString();

            // The button's colours are set before the lookup, so they apply on every path,
            // whatever the lookup returns.
            this.ContactSupport.BackColor = ColorManager.ButtonBackColor();
            this.ContactSupport.FlatAppearance.BorderColor = ColorManager.ButtonBackColor();
            this.ContactSupport.FlatAppearance.MouseDownBackColor = ColorManager.ButtonMouseDownBackColor();
            this.ContactSupport.FlatAppearance.MouseOverBackColor = ColorManager.ButtonMouseOverBackColor();

            // With an empty cafe code no lookup is made and the layout is not shrunk. The account
            // manager stays unavailable, so live support is refused.
            if (!string.IsNullOrEmpty(CafeCode))
            {
                CProcessingStatus objProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Successful);
                string AccountManagerName = string.Empty;
                string AccountManagerContactNumber = string.Empty;
                string AccountManagerEmailId = string.Empty;

                // Fills the three out strings and returns a status. The status object created just
                // above is replaced by this result.
                objProcessingStatus = CafeKeyActivationBO.C3MContactUs(CafeCode, out AccountManagerName, out AccountManagerContactNumber, out AccountManagerEmailId);

                // A null status counts as a failed lookup.
                if (objProcessingStatus != null && objProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Successful)
                {
                    // All three details are required. A partial answer is handled the same as no
                    // answer, so the manager labels stay hidden.
                    if (!string.IsNullOrEmpty(AccountManagerName) && !string.IsNullOrEmpty(AccountManagerContactNumber) && !string.IsNullOrEmpty(AccountManagerEmailId))
                    {
                        // Joins the three values with " | " separators. For example, name "A",
                        // number "123" and e-mail "a@b" give "A | 123 | a@b" for
                        // PersonInfomationLabel. The three separate labels below each get one
                        // value.
                        StringBuilder sb = new StringBuilder();
                        sb.Append(AccountManagerName);
                        sb.Append(" | ");
                        sb.Append(AccountManagerContactNumber);
                        sb.Append(" | ");
                        sb.Append(AccountManagerEmailId);

                        this.PersonInfomationLabel.Text = sb.ToString();
                        this.AccountManagerNameLabel.Text = AccountManagerName;
                        this.AccountManagerContactNumberLabel.Text = AccountManagerContactNumber;
                        this.AccountManagerEmailIdLabel.Text = AccountManagerEmailId;

                        // These five controls are created hidden in InitializeComponent. They are
                        // the five 16 px rows that the other paths take off the form height.
                        this.AccountManagerNameLabel.Visible = true;
                        this.AccountManagerContactNumberLabel.Visible = true;
                        this.AccountManagerEmailIdLabel.Visible = true;
                        this.pictureBoxAccountManager.Visible = true;
                        this.labelAccountManager.Visible = true;

                        this.isAccountManagerVisible = true;

                    }
                    else
                    {
                        // Replaces the designer text with a localized resource string. The
                        // failed-lookup branch below uses the same key.
                        NameLabel.Text = ApplicationSettings.GetResourceString("ForTrainingContactUs");
                        // Hides the five 16 px rows of manager details: 5 * 16 = 80 px off the
                        // form height. The Close button moves up by the same 80 px so it stays
                        // inside the shortened form.
                        this.Height = this.Height - (5 * 16);//1 label is 16 px Height - here by 5 labels
                        // Moves the Close button by the same 80 px as the height change. From the
                        // designer position Y 610, it ends up at Y 530.
                        this.CancelButton.Location = new Point(this.CancelButton.Location.X, this.CancelButton.Location.Y - (5 * 16));
                    }
                }
                else
                {
                    // A failed or null status ends up with the same text and the same 80 px shrink
                    // as a partial answer.
                    NameLabel.Text = ApplicationSettings.GetResourceString("ForTrainingContactUs");
                    this.Height = this.Height - (5 * 16);//1 label is 16 px Height - here by 5 labels
                    // On this path the bottom divider line also moves up 80 px, along with the
                    // Close button.
                    this.C2RBottomLine.Location = new Point(this.C2RBottomLine.Location.X, this.C2RBottomLine.Location.Y - (5 * 16));
                    this.CancelButton.Location = new Point(this.CancelButton.Location.X, this.CancelButton.Location.Y - (5 * 16));

                    //Set the form location(center of screen-horizontally and vertically)
                    Location = Location = new Point((Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2), (Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2));

                }
            }
            // The background colour is applied on every path, including an empty cafe code.
            this.BackColor = ColorManager.C3MFormBackGround();
        }
        /// <summary>
        /// Shared by WebsiteLinkLabel and CafelinkLabel.
        /// </summary>
        private void WebsiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The click is recorded before the browser is launched. An exception from either
                // step lands in the catch and shows the URL error.
                SystemMatrixBOObject.SystemMatrixWriter("223");
                //related/additional link
                string sURL = "http://www.ralnovio.example/cafe/feedback.html";
                // A URL string given to Process.Start is opened by the shell in the default
                // browser.
                System.Diagnostics.Process.Start(sURL);
            }
            catch
            {
                // Both the message and the caption come from resource strings, so the wording
                // changes with the loaded resources.
                MessageBox.Show(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shared by linkLabel1 and OfficeContactDetailslinkLabel.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The click is recorded before the wait cursor is set and before the tracking URL
                // is built.
                SystemMatrixBOObject.SystemMatrixWriter("222");

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string sURL = "Owner=546&TerminalID=0&";
                // The query fragment is passed to CommonClass.GetClickTrackingURL, and the string
                // it returns is launched.
                System.Diagnostics.Process.Start(CommonClass.GetClickTrackingURL(sURL));
                // Restores the normal cursor on success. The catch block restores it on failure.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch
            {
                // Resets the cursor here as well, so a failed launch does not leave the wait
                // cursor showing.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // CloseButton also has DialogResult Cancel. Close is called directly, so the form
            // shuts whether it was shown modally or not.
            Close();
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base call comes first, so other KeyPress subscribers still get the event before
            // an Escape closes the form.
            base.OnKeyPress(e);
            // Character 27 is Escape. KeyPreview is on, so the form receives the key even when a
            // child control has focus.
            if (e.KeyChar == 27)//to close the form when escape button is pressed
            {
                // CloseButton_Click ignores its arguments, so a placeholder sender and empty args
                // are enough.
                CloseButton_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Handles both the LIVE SUPPORT button and the live-support picture.
        /// </summary>
        private void ContactSupport_Click(object sender, EventArgs e)
        {
            // The click is recorded before the availability check, so a refused request is still
            // counted.
            SystemMatrixBOObject.SystemMatrixWriter("224");

            // This flag is set only by the Load lookup. Nothing else in this class changes it once
            // the form is open.
            if (this.isAccountManagerVisible == false)
            {
                MessageBox.Show(ApplicationSettings.GetResourceString("SupportCallFail"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Answering No ends the handler with nothing sent, and the form stays open.
            DialogResult ConfirmationResult = MessageBox.Show(ApplicationSettings.GetResourceString("ConfirmationForLiveSupport"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (ConfirmationResult == DialogResult.Yes)
            {
                // The SMS goes out only after the user dismisses this message with OK.
                DialogResult Result = MessageBox.Show(ApplicationSettings.GetResourceString("SupportCallSuccess"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (Result == DialogResult.OK)
                {
                    // The SMS call runs on the UI thread, so the wait cursor shows while it
                    // blocks.
                    this.Cursor = Cursors.WaitCursor;
                    string strSMSResponse = string.Empty;
                    // The response text is not examined. The form closes after the call whatever
                    // the outcome.
                    CCMBusiness.RealTimeSyncBO.RealTimeSyncBO.SendSMSToSupportRequest(ApplicationSettingBO.CafeCode, out strSMSResponse);
                    this.Cursor = Cursors.Default;
                    Close();

                }
            }
        }

        /// <summary>
        /// CancelButton's DialogResult is None, so clicking it does not close the form by itself;
        /// this handler does.
        /// </summary>
        private void CancelCancelButton_Click(object sender, EventArgs e)
        {
            // This is the only way CancelButton closes the form.
            this.Close();
        }

        private void pictureBoxContactSupport_MouseEnter(object sender, EventArgs e)
        {
            // Setting the control's own Cursor shows the hand whenever the pointer is over the
            // picture. The form cursor is not touched, so no MouseLeave handler is needed.
            this.pictureBoxContactSupport.Cursor = Cursors.Hand;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true and the container
            // exists. The base class then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, positions them and wires the Click, LinkClicked and Load
        /// handlers. Layout stays suspended until all controls are added. pnlC2R is docked Top with
        /// height 647. pnlCCM is docked Bottom and starts hidden. KeyPreview is switched on here,
        /// which lets OnKeyPress see Escape from any child control. The manager labels and their
        /// picture start hidden, and only a complete lookup in ContactUS_Load shows them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactUS_Mini));
            this.NameLabel = new System.Windows.Forms.Label();
            this.PersonInfomationLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.WebsiteLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CloseButton = new CCMUI.Controls.CCMButton();
            this.ContactSupport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlCCM = new System.Windows.Forms.Panel();
            this.pnlC2R = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ccmLine2 = new CCMUI.Controls.CCMLine();
            this.ccmLine1 = new CCMUI.Controls.CCMLine();
            this.C2RBottomLine = new CCMUI.Controls.CCMLine();
            this.CancelButton = new CCMUI.Controls.CCMButton();
            this.AccountManagerEmailIdLabel = new System.Windows.Forms.Label();
            this.labelemailid = new System.Windows.Forms.Label();
            this.AccountManagerContactNumberLabel = new System.Windows.Forms.Label();
            this.labelAccountManager = new System.Windows.Forms.Label();
            this.AccountManagerNameLabel = new System.Windows.Forms.Label();
            this.pictureBoxAccountManager = new System.Windows.Forms.PictureBox();
            this.pictureBoxContactSupport = new System.Windows.Forms.PictureBox();
            this.TechnicalProblem1Label = new System.Windows.Forms.Label();
            this.TechnicalProblem2Label = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.OfficeContactDetailslinkLabel = new System.Windows.Forms.LinkLabel();
            this.OfficeContactDetailsLabel = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.CafelinkLabel = new System.Windows.Forms.LinkLabel();
            this.OnlineLineFeedbackLabel = new System.Windows.Forms.Label();
            this.MobileHelpline1Label = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.MobileHelpline2Label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlCCM.SuspendLayout();
            this.pnlC2R.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAccountManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContactSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.NameLabel.Location = new System.Drawing.Point(3, 11);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(374, 39);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "For Training, Installation and Support please contact your Zalrodex Account Manager:";
            // 
            // PersonInfomationLabel
            // 
            this.PersonInfomationLabel.AutoSize = true;
            this.PersonInfomationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PersonInfomationLabel.Location = new System.Drawing.Point(8, 64);
            this.PersonInfomationLabel.Name = "PersonInfomationLabel";
            this.PersonInfomationLabel.Size = new System.Drawing.Size(0, 13);
            this.PersonInfomationLabel.TabIndex = 1;
            this.PersonInfomationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(3, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(211, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Your Online Account can be accessed from";
            // 
            // WebsiteLinkLabel
            // 
            this.WebsiteLinkLabel.AutoSize = true;
            this.WebsiteLinkLabel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 25);
            this.WebsiteLinkLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WebsiteLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.WebsiteLinkLabel.Location = new System.Drawing.Point(3, 203);
            this.WebsiteLinkLabel.Name = "WebsiteLinkLabel";
            this.WebsiteLinkLabel.Size = new System.Drawing.Size(101, 13);
            this.WebsiteLinkLabel.TabIndex = 6;
            this.WebsiteLinkLabel.TabStop = true;
            this.WebsiteLinkLabel.Text = "http://cafe.ralnovio.example";
            this.WebsiteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WebsiteLinkLabel_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.Location = new System.Drawing.Point(3, 232);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(201, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "You may also contact any of our offices.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label3.Location = new System.Drawing.Point(3, 250);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Please";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 25);
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(36, 250);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 13);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Click here";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label4.Location = new System.Drawing.Point(88, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(168, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "to view our office contact details.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Ralnovio_logo1")));
            this.pictureBox1.Location = new System.Drawing.Point(456, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(134, 59);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 7F);
            this.label5.Location = new System.Drawing.Point(3, 281);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(283, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "Copyright © Zalrodex Innovations Pvt. Ltd. All rights reserved.";
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(512, 267);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CloseButton.Size = new System.Drawing.Size(78, 27);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Close";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ContactSupport
            // 
            this.ContactSupport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ContactSupport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContactSupport.ForeColor = System.Drawing.Color.White;
            this.ContactSupport.Location = new System.Drawing.Point(454, 29);
            this.ContactSupport.Name = "ContactSupport";
            this.ContactSupport.Size = new System.Drawing.Size(118, 34);
            this.ContactSupport.TabIndex = 81;
            this.ContactSupport.Text = "LIVE SUPPORT";
            this.ContactSupport.UseVisualStyleBackColor = true;
            this.ContactSupport.Click += new System.EventHandler(this.ContactSupport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ContactSupport);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(587, 84);
            this.groupBox1.TabIndex = 82;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "LIVE SUPPORT";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label6.Location = new System.Drawing.Point(11, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(434, 56);
            this.label6.TabIndex = 83;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // pnlCCM
            // 
            this.pnlCCM.Controls.Add(this.NameLabel);
            this.pnlCCM.Controls.Add(this.groupBox1);
            this.pnlCCM.Controls.Add(this.PersonInfomationLabel);
            this.pnlCCM.Controls.Add(this.CloseButton);
            this.pnlCCM.Controls.Add(this.label1);
            this.pnlCCM.Controls.Add(this.label5);
            this.pnlCCM.Controls.Add(this.WebsiteLinkLabel);
            this.pnlCCM.Controls.Add(this.pictureBox1);
            this.pnlCCM.Controls.Add(this.label2);
            this.pnlCCM.Controls.Add(this.label4);
            this.pnlCCM.Controls.Add(this.label3);
            this.pnlCCM.Controls.Add(this.linkLabel1);
            this.pnlCCM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCCM.Location = new System.Drawing.Point(0, 309);
            this.pnlCCM.Name = "pnlCCM";
            this.pnlCCM.Size = new System.Drawing.Size(587, 334);
            this.pnlCCM.TabIndex = 83;
            this.pnlCCM.Visible = false;
            // 
            // pnlC2R
            // 
            this.pnlC2R.Controls.Add(this.label13);
            this.pnlC2R.Controls.Add(this.label12);
            this.pnlC2R.Controls.Add(this.label11);
            this.pnlC2R.Controls.Add(this.label10);
            this.pnlC2R.Controls.Add(this.label7);
            this.pnlC2R.Controls.Add(this.ccmLine2);
            this.pnlC2R.Controls.Add(this.ccmLine1);
            this.pnlC2R.Controls.Add(this.C2RBottomLine);
            this.pnlC2R.Controls.Add(this.CancelButton);
            this.pnlC2R.Controls.Add(this.AccountManagerEmailIdLabel);
            this.pnlC2R.Controls.Add(this.labelemailid);
            this.pnlC2R.Controls.Add(this.AccountManagerContactNumberLabel);
            this.pnlC2R.Controls.Add(this.labelAccountManager);
            this.pnlC2R.Controls.Add(this.AccountManagerNameLabel);
            this.pnlC2R.Controls.Add(this.pictureBoxAccountManager);
            this.pnlC2R.Controls.Add(this.pictureBoxContactSupport);
            this.pnlC2R.Controls.Add(this.TechnicalProblem1Label);
            this.pnlC2R.Controls.Add(this.TechnicalProblem2Label);
            this.pnlC2R.Controls.Add(this.pictureBox6);
            this.pnlC2R.Controls.Add(this.pictureBox5);
            this.pnlC2R.Controls.Add(this.OfficeContactDetailslinkLabel);
            this.pnlC2R.Controls.Add(this.OfficeContactDetailsLabel);
            this.pnlC2R.Controls.Add(this.pictureBox4);
            this.pnlC2R.Controls.Add(this.CafelinkLabel);
            this.pnlC2R.Controls.Add(this.OnlineLineFeedbackLabel);
            this.pnlC2R.Controls.Add(this.MobileHelpline1Label);
            this.pnlC2R.Controls.Add(this.pictureBox3);
            this.pnlC2R.Controls.Add(this.pictureBox2);
            this.pnlC2R.Controls.Add(this.pictureBox9);
            this.pnlC2R.Controls.Add(this.MobileHelpline2Label);
            this.pnlC2R.Controls.Add(this.label8);
            this.pnlC2R.Controls.Add(this.label9);
            this.pnlC2R.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlC2R.Location = new System.Drawing.Point(0, 0);
            this.pnlC2R.Name = "pnlC2R";
            this.pnlC2R.Size = new System.Drawing.Size(587, 647);
            this.pnlC2R.TabIndex = 84;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.label13.Location = new System.Drawing.Point(256, 217);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 16);
            this.label13.TabIndex = 133;
            this.label13.Text = "to";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(276, 217);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 16);
            this.label12.TabIndex = 132;
            this.label12.Text = "50000";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(166, 217);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 16);
            this.label11.TabIndex = 131;
            this.label11.Text = "<RALNOVIO>";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(362, 178);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 16);
            this.label10.TabIndex = 130;
            this.label10.Text = "1800 000 0000";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.label7.Location = new System.Drawing.Point(134, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 16);
            this.label7.TabIndex = 129;
            this.label7.Text = "SMS";
            // 
            // ccmLine2
            // 
            this.ccmLine2.LineColor = System.Drawing.Color.Black;
            this.ccmLine2.LineWidth = 1;
            this.ccmLine2.Location = new System.Drawing.Point(217, 559);
            this.ccmLine2.Name = "ccmLine2";
            this.ccmLine2.Size = new System.Drawing.Size(2, 10);
            this.ccmLine2.TabIndex = 128;
            this.ccmLine2.Vertical = true;
            // 
            // ccmLine1
            // 
            this.ccmLine1.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.ccmLine1.LineWidth = 1;
            this.ccmLine1.Location = new System.Drawing.Point(7, 57);
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.Size = new System.Drawing.Size(572, 1);
            this.ccmLine1.TabIndex = 127;
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            // 
            // C2RBottomLine
            // 
            this.C2RBottomLine.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.C2RBottomLine.LineWidth = 1;
            this.C2RBottomLine.Location = new System.Drawing.Point(7, 601);
            this.C2RBottomLine.Name = "C2RBottomLine";
            this.C2RBottomLine.Size = new System.Drawing.Size(572, 1);
            this.C2RBottomLine.TabIndex = 85;
            this.C2RBottomLine.TabStop = false;
            this.C2RBottomLine.Vertical = false;
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CancelButton.Location = new System.Drawing.Point(515, 610);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
            this.CancelButton.Size = new System.Drawing.Size(65, 27);
            this.CancelButton.TabIndex = 0;
            this.CancelButton.Text = "&Close";
            this.CancelButton.Click += new System.EventHandler(this.CancelCancelButton_Click);
            // 
            // AccountManagerEmailIdLabel
            // 
            this.AccountManagerEmailIdLabel.AutoSize = true;
            this.AccountManagerEmailIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Underline);
            this.AccountManagerEmailIdLabel.ForeColor = System.Drawing.Color.Blue;
            this.AccountManagerEmailIdLabel.Location = new System.Drawing.Point(220, 555);
            this.AccountManagerEmailIdLabel.Name = "AccountManagerEmailIdLabel";
            this.AccountManagerEmailIdLabel.Size = new System.Drawing.Size(148, 16);
            this.AccountManagerEmailIdLabel.TabIndex = 126;
            this.AccountManagerEmailIdLabel.Text = "account.manager@mail.example";
            this.AccountManagerEmailIdLabel.Visible = false;
            // 
            // labelemailid
            // 
            this.labelemailid.AutoSize = true;
            this.labelemailid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Underline);
            this.labelemailid.ForeColor = System.Drawing.Color.Blue;
            this.labelemailid.Location = new System.Drawing.Point(174, 110);
            this.labelemailid.Name = "labelemailid";
            this.labelemailid.Size = new System.Drawing.Size(118, 16);
            this.labelemailid.TabIndex = 125;
            this.labelemailid.Text = "partners@ralnovio.example";
            // 
            // AccountManagerContactNumberLabel
            // 
            this.AccountManagerContactNumberLabel.AutoSize = true;
            this.AccountManagerContactNumberLabel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.AccountManagerContactNumberLabel.Location = new System.Drawing.Point(134, 555);
            this.AccountManagerContactNumberLabel.Name = "AccountManagerContactNumberLabel";
            this.AccountManagerContactNumberLabel.Size = new System.Drawing.Size(85, 16);
            this.AccountManagerContactNumberLabel.TabIndex = 123;
            this.AccountManagerContactNumberLabel.Text = "09000000000";
            this.AccountManagerContactNumberLabel.Visible = false;
            // 
            // labelAccountManager
            // 
            this.labelAccountManager.AutoSize = true;
            this.labelAccountManager.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.labelAccountManager.Location = new System.Drawing.Point(134, 520);
            this.labelAccountManager.Name = "labelAccountManager";
            this.labelAccountManager.Size = new System.Drawing.Size(187, 16);
            this.labelAccountManager.TabIndex = 122;
            this.labelAccountManager.Text = "Your RALNOVIO Account Manager:";
            this.labelAccountManager.Visible = false;
            // 
            // AccountManagerNameLabel
            // 
            this.AccountManagerNameLabel.AutoSize = true;
            this.AccountManagerNameLabel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.AccountManagerNameLabel.Location = new System.Drawing.Point(134, 537);
            this.AccountManagerNameLabel.Name = "AccountManagerNameLabel";
            this.AccountManagerNameLabel.Size = new System.Drawing.Size(99, 16);
            this.AccountManagerNameLabel.TabIndex = 121;
            this.AccountManagerNameLabel.Text = "Alex Sample";
            this.AccountManagerNameLabel.Visible = false;
            // 
            // pictureBoxAccountManager
            // 
            this.pictureBoxAccountManager.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("account_manager")));
            this.pictureBoxAccountManager.Location = new System.Drawing.Point(19, 514);
            this.pictureBoxAccountManager.Name = "pictureBoxAccountManager";
            this.pictureBoxAccountManager.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxAccountManager.TabIndex = 120;
            this.pictureBoxAccountManager.TabStop = false;
            this.pictureBoxAccountManager.Visible = false;
            // 
            // pictureBoxContactSupport
            // 
            this.pictureBoxContactSupport.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("live_support_btn")));
            this.pictureBoxContactSupport.Location = new System.Drawing.Point(479, 429);
            this.pictureBoxContactSupport.Name = "pictureBoxContactSupport";
            this.pictureBoxContactSupport.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxContactSupport.TabIndex = 119;
            this.pictureBoxContactSupport.TabStop = false;
            this.pictureBoxContactSupport.Click += new System.EventHandler(this.ContactSupport_Click);
            this.pictureBoxContactSupport.MouseEnter += new System.EventHandler(this.pictureBoxContactSupport_MouseEnter);
            // 
            // TechnicalProblem1Label
            // 
            this.TechnicalProblem1Label.AutoSize = true;
            this.TechnicalProblem1Label.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.TechnicalProblem1Label.Location = new System.Drawing.Point(134, 441);
            this.TechnicalProblem1Label.Name = "TechnicalProblem1Label";
            this.TechnicalProblem1Label.Size = new System.Drawing.Size(332, 16);
            this.TechnicalProblem1Label.TabIndex = 118;
            this.TechnicalProblem1Label.Text = "For any Technical Problems, you can click on this button.";
            // 
            // TechnicalProblem2Label
            // 
            this.TechnicalProblem2Label.AutoSize = true;
            this.TechnicalProblem2Label.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.TechnicalProblem2Label.Location = new System.Drawing.Point(134, 459);
            this.TechnicalProblem2Label.Name = "TechnicalProblem2Label";
            this.TechnicalProblem2Label.Size = new System.Drawing.Size(342, 16);
            this.TechnicalProblem2Label.TabIndex = 117;
            this.TechnicalProblem2Label.Text = "Our Support Executive will contact you in the next 4 hours.";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("Live_support")));
            this.pictureBox6.Location = new System.Drawing.Point(19, 429);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(64, 64);
            this.pictureBox6.TabIndex = 116;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("C_with_suit_contact_details")));
            this.pictureBox5.Location = new System.Drawing.Point(19, 344);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(64, 64);
            this.pictureBox5.TabIndex = 115;
            this.pictureBox5.TabStop = false;
            // 
            // OfficeContactDetailslinkLabel
            // 
            this.OfficeContactDetailslinkLabel.AutoSize = true;
            this.OfficeContactDetailslinkLabel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 25);
            this.OfficeContactDetailslinkLabel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.OfficeContactDetailslinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.OfficeContactDetailslinkLabel.Location = new System.Drawing.Point(329, 364);
            this.OfficeContactDetailslinkLabel.Name = "OfficeContactDetailslinkLabel";
            this.OfficeContactDetailslinkLabel.Size = new System.Drawing.Size(64, 16);
            this.OfficeContactDetailslinkLabel.TabIndex = 114;
            this.OfficeContactDetailslinkLabel.TabStop = true;
            this.OfficeContactDetailslinkLabel.Text = "Click here";
            this.OfficeContactDetailslinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // OfficeContactDetailsLabel
            // 
            this.OfficeContactDetailsLabel.AutoSize = true;
            this.OfficeContactDetailsLabel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.OfficeContactDetailsLabel.Location = new System.Drawing.Point(134, 364);
            this.OfficeContactDetailsLabel.Name = "OfficeContactDetailsLabel";
            this.OfficeContactDetailsLabel.Size = new System.Drawing.Size(197, 16);
            this.OfficeContactDetailsLabel.TabIndex = 113;
            this.OfficeContactDetailsLabel.Text = "To view our office contact details";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("feedback_page")));
            this.pictureBox4.Location = new System.Drawing.Point(19, 259);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(64, 64);
            this.pictureBox4.TabIndex = 112;
            this.pictureBox4.TabStop = false;
            // 
            // CafelinkLabel
            // 
            this.CafelinkLabel.AutoSize = true;
            this.CafelinkLabel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 25);
            this.CafelinkLabel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.CafelinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.CafelinkLabel.Location = new System.Drawing.Point(279, 280);
            this.CafelinkLabel.Name = "CafelinkLabel";
            this.CafelinkLabel.Size = new System.Drawing.Size(64, 16);
            this.CafelinkLabel.TabIndex = 111;
            this.CafelinkLabel.TabStop = true;
            this.CafelinkLabel.Text = "Click here";
            this.CafelinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WebsiteLinkLabel_LinkClicked);
            // 
            // OnlineLineFeedbackLabel
            // 
            this.OnlineLineFeedbackLabel.AutoSize = true;
            this.OnlineLineFeedbackLabel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.OnlineLineFeedbackLabel.Location = new System.Drawing.Point(134, 279);
            this.OnlineLineFeedbackLabel.Name = "OnlineLineFeedbackLabel";
            this.OnlineLineFeedbackLabel.Size = new System.Drawing.Size(148, 16);
            this.OnlineLineFeedbackLabel.TabIndex = 110;
            this.OnlineLineFeedbackLabel.Text = "To give Online Feedback";
            // 
            // MobileHelpline1Label
            // 
            this.MobileHelpline1Label.AutoSize = true;
            this.MobileHelpline1Label.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.MobileHelpline1Label.Location = new System.Drawing.Point(134, 178);
            this.MobileHelpline1Label.Name = "MobileHelpline1Label";
            this.MobileHelpline1Label.Size = new System.Drawing.Size(240, 16);
            this.MobileHelpline1Label.TabIndex = 109;
            this.MobileHelpline1Label.Text = "Call RALNOVIO Helpline Toll Free Number - ";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("contactus_helpline")));
            this.pictureBox3.Location = new System.Drawing.Point(19, 174);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            this.pictureBox3.TabIndex = 108;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("email")));
            this.pictureBox2.Location = new System.Drawing.Point(19, 89);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 64);
            this.pictureBox2.TabIndex = 107;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(GaldaRio.ZalrodexConstants.GetResourceBitmap("CONTACT_US")));
            this.pictureBox9.Location = new System.Drawing.Point(3, 0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(138, 59);
            this.pictureBox9.TabIndex = 106;
            this.pictureBox9.TabStop = false;
            // 
            // MobileHelpline2Label
            // 
            this.MobileHelpline2Label.AutoSize = true;
            this.MobileHelpline2Label.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.MobileHelpline2Label.Location = new System.Drawing.Point(134, 197);
            this.MobileHelpline2Label.Name = "MobileHelpline2Label";
            this.MobileHelpline2Label.Size = new System.Drawing.Size(211, 16);
            this.MobileHelpline2Label.TabIndex = 105;
            this.MobileHelpline2Label.Text = "Monday to Saturday - 9 AM to 8 PM";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.label8.Location = new System.Drawing.Point(134, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 16);
            this.label8.TabIndex = 103;
            this.label8.Text = "Email - ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label9.Location = new System.Drawing.Point(3, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(569, 17);
            this.label9.TabIndex = 102;
            this.label9.Text = "For Training, Installation and Support please Contact us using any of the modes given below";
            // 
            // ContactUS_Mini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(227, 241, 254);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(587, 643);
            this.Controls.Add(this.pnlC2R);
            this.Controls.Add(this.pnlCCM);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ContactUS_Mini";
            this.ShowInTaskbar = false;
            this.Text = "RALNOVIO Cafe Register - Contact Us";
            this.Load += new System.EventHandler(this.ContactUS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.pnlCCM.ResumeLayout(false);
            this.pnlCCM.PerformLayout();
            this.pnlC2R.ResumeLayout(false);
            this.pnlC2R.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAccountManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContactSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
