/*
 * Shows a contact dialog whose Load handler looks up account manager details for the current cafe
 * code and either reveals the account manager block or shows training text and shrinks the form.
 * The live support button, the office contact link and the website link each first record a click
 * code through one shared SystemMatrixBOObject, then send a support request or open a tracking
 * URL. InitializeComponent must run first, because it creates every control and wires the Load,
 * Click and LinkClicked handlers that the rest of the class relies on. Escape and the close button
 * both end in CloseButton_Click.
 */
namespace CCMUI
{
    using CCMBusiness.RealTimeSyncBO;
    using GaldaRio;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using CCMBusiness;
    using CCMUI.Controls;
    using CCMUI.UILibrary;

    /// <summary>
    /// Contact dialog that shows account manager details for the current cafe code and offers live
    /// support and tracked links.
    /// </summary>
    public class ContactUS : CCMDialog
    {
        // Fields
        private const string pipe = " | ";
        private IContainer components;
        private Label NameLabel;
        private PictureBox pictureBox1;
        private Label PersonInfomationLabel;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label7;
        private CCMLine ccmLine2;
        private CCMLine C2RBottomLine;
        private CCMButton CloseButton;
        private Label AccountManagerEmailIdLabel;
        private Label labelemailid;
        private Label AccountManagerContactNumberLabel;
        private Label labelAccountManager;
        private Label AccountManagerNameLabel;
        private PictureBox pictureBoxAccountManager;
        private PictureBox ContactSupport;
        private Label TechnicalProblem1Label;
        private Label TechnicalProblem2Label;
        private PictureBox pictureBox6;
        private PictureBox pictureBox5;
        private LinkLabel OfficeContactDetailslinkLabel;
        private Label OfficeContactDetailsLabel;
        private PictureBox pictureBox4;
        private LinkLabel CafelinkLabel;
        private Label OnlineLineFeedbackLabel;
        private Label MobileHelpline1Label;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Label MobileHelpline2Label;
        private Label label8;
        private CCMLine ccmLine1;

        /// <summary>
        /// Stays false unless the Load lookup succeeds and returns a name, mobile number and email.
        /// It is public, so other code can read it once the dialog has loaded.
        /// </summary>
        public bool isAccountManagerVisible;

        /// <summary>
        /// One instance is created per dialog and shared by the three click handlers. Each handler
        /// writes its own code: 142 for live support, 143 for the office contact link and 144 for
        /// the website link.
        /// </summary>
        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();

        // Methods
        public ContactUS()
        {
            // Controls exist only after this call; the account manager data is filled in later,
            // when the Load event fires.
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Escape also closes through here, by way of OnKeyPress.
            base.Close();
        }

        private void ContactSupport_Click(object sender, EventArgs e)
        {
            // The click is recorded before the label check and the confirmation, so refused and
            // declined requests are counted too.
            SystemMatrixBOObject.SystemMatrixWriter("142");
            // PersonInfomationLabel is only ever filled from the form's resources, so an empty
            // resource text refuses every live-support request here.
            if (PersonInfomationLabel.Text.Length == 0)
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("SupportCallFail"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Answering No, or dismissing this box, leaves the dialog open and sends nothing.
            DialogResult result2 = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ConfirmationForLiveSupport"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result2 == DialogResult.Yes)
            {
                // The success message is shown before anything is sent; the message goes out only
                // after the user presses OK, and the dialog then closes.
                DialogResult result3 = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("SupportCallSuccess"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (result3 == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    string LiveSupportResponse = string.Empty;
                    // The request is keyed only by the cafe code, and the dialog closes whatever
                    // the out response holds.
                    CCMBusiness.RealTimeSyncBO.RealTimeSyncBO.SendSMSToSupportRequest(ApplicationSettingBO.CafeCode, out LiveSupportResponse);
                    Cursor = Cursors.Default;
                    Close();
                }
            }
        }

        private void ContactUS_Load(object sender, EventArgs e)
        {
            StartPosition = FormStartPosition.CenterParent;
            // This string is the key for the account manager lookup below.
            string s = ApplicationSettingBO.CafeCode.ToString();
            // Runs on every load, whether or not a cafe code is present.
            this.ContactSupport.BackColor = ColorManager.ButtonBackColor();
            // With no cafe code, no server lookup is made and the layout keeps its resource
            // defaults.
            if (!string.IsNullOrEmpty(s))
            {
                CProcessingStatus stat = new CProcessingStatus(CProcessingStatus.Status.Success);
                string aMName = string.Empty;
                string aMMobileNo = string.Empty;
                string aMEmail = string.Empty;
                // The status created above is replaced by the lookup's result, and the three out
                // values start empty.
                stat = CafeKeyActivationBO.C3MContactUs(s, out aMName, out aMMobileNo, out aMEmail);
                // A null status is treated the same as a failed lookup.
                if ((stat != null) && (stat.ProcessingStatus == CProcessingStatus.Status.Success))
                {
                    // The account manager block is shown only when all three values are present;
                    // any empty value falls back to the training text.
                    if ((!string.IsNullOrEmpty(aMName) && !string.IsNullOrEmpty(aMMobileNo)) && !string.IsNullOrEmpty(aMEmail))
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.Append(aMName);
                        builder.Append(" | ");
                        builder.Append(aMMobileNo);
                        builder.Append(" | ");
                        builder.Append(aMEmail);
                        // Each value goes into its own label; the labels start hidden and are made
                        // visible just below.
                        this.AccountManagerNameLabel.Text = aMName;
                        this.AccountManagerContactNumberLabel.Text = aMMobileNo;
                        this.AccountManagerEmailIdLabel.Text = aMEmail;
                        this.AccountManagerNameLabel.Visible = true;
                        this.AccountManagerContactNumberLabel.Visible = true;
                        this.AccountManagerEmailIdLabel.Visible = true;
                        this.pictureBoxAccountManager.Visible = true;
                        this.labelAccountManager.Visible = true;
                        this.isAccountManagerVisible = true;
                    }
                    else
                    {
                        // In this branch the lookup succeeded but at least one value was empty.
                        // C2RBottomLine is not moved and the form is not recentred, unlike the
                        // failed-lookup branch.
                        this.NameLabel.Text = ApplicationSettings.GetResourceString("ForTrainingContactUs");
                        // The dialog shrinks by 80 pixels and the close button moves up by the
                        // same amount, so the button stays inside the form.
                        base.Height -= 80;
                        this.CloseButton.Location = new Point(this.CloseButton.Location.X, this.CloseButton.Location.Y - 80);
                    }
                }
                else
                {
                    // In this branch the lookup failed or returned null. The bottom line and the
                    // close button both move up 80 pixels to match the shorter form.
                    this.NameLabel.Text = ApplicationSettings.GetResourceString("ForTrainingContactUs");
                    base.Height -= 80;
                    this.C2RBottomLine.Location = new Point(this.C2RBottomLine.Location.X, this.C2RBottomLine.Location.Y - 80);
                    this.CloseButton.Location = new Point(this.CloseButton.Location.X, this.CloseButton.Location.Y - 80);
                    // Recentres on the primary screen's working area after the height change. For
                    // example, a 1920x1040 working area and a 600x320 form give (660, 360).
                    base.Location = base.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width / 2) - (base.Width / 2), (Screen.PrimaryScreen.WorkingArea.Height / 2) - (base.Height / 2));
                }
            }
            // Applied after both branches, replacing the colour set in InitializeComponent.
            base.BackColor = ColorManager.C3MFormBackGround();
        }

        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned in this class, so it can be null here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the form's resources through ComponentResourceManager, and the
        /// images come from ZalrodexConstants.GetResourceBitmap. The picture boxes are wrapped in
        /// BeginInit/EndInit and the whole form in SuspendLayout/ResumeLayout, so properties are
        /// applied in one batch before layout runs. The Load handler is attached near the end, so
        /// ContactUS_Load runs only once the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ContactUS));
            this.NameLabel = new Label();
            this.pictureBox1 = new PictureBox();
            this.PersonInfomationLabel = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label7 = new Label();
            this.ccmLine2 = new CCMLine();
            this.C2RBottomLine = new CCMLine();
            this.CloseButton = new CCMButton();
            this.AccountManagerEmailIdLabel = new Label();
            this.labelemailid = new Label();
            this.AccountManagerContactNumberLabel = new Label();
            this.labelAccountManager = new Label();
            this.AccountManagerNameLabel = new Label();
            this.pictureBoxAccountManager = new PictureBox();
            this.ContactSupport = new PictureBox();
            this.TechnicalProblem1Label = new Label();
            this.TechnicalProblem2Label = new Label();
            this.pictureBox6 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.OfficeContactDetailslinkLabel = new LinkLabel();
            this.OfficeContactDetailsLabel = new Label();
            this.pictureBox4 = new PictureBox();
            this.CafelinkLabel = new LinkLabel();
            this.OnlineLineFeedbackLabel = new Label();
            this.MobileHelpline1Label = new Label();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.MobileHelpline2Label = new Label();
            this.label8 = new Label();
            this.ccmLine1 = new CCMLine();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pictureBoxAccountManager).BeginInit();
            ((ISupportInitialize)this.ContactSupport).BeginInit();
            ((ISupportInitialize)this.pictureBox6).BeginInit();
            ((ISupportInitialize)this.pictureBox5).BeginInit();
            ((ISupportInitialize)this.pictureBox4).BeginInit();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            base.SuspendLayout();
            this.NameLabel.AccessibleDescription = null;
            this.NameLabel.AccessibleName = null;
            manager.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            manager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = ZalrodexConstants.GetResourceBitmap("Clinck_logo1");
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.PersonInfomationLabel.AccessibleDescription = null;
            this.PersonInfomationLabel.AccessibleName = null;
            manager.ApplyResources(this.PersonInfomationLabel, "PersonInfomationLabel");
            this.PersonInfomationLabel.Name = "PersonInfomationLabel";
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            manager.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            manager.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            manager.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            manager.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            manager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.ccmLine2.AccessibleDescription = null;
            this.ccmLine2.AccessibleName = null;
            manager.ApplyResources(this.ccmLine2, "ccmLine2");
            this.ccmLine2.BackgroundImage = null;
            this.ccmLine2.Font = null;
            this.ccmLine2.LineColor = Color.Black;
            this.ccmLine2.LineWidth = 1;
            this.ccmLine2.Name = "ccmLine2";
            this.ccmLine2.Vertical = true;
            this.C2RBottomLine.AccessibleDescription = null;
            this.C2RBottomLine.AccessibleName = null;
            manager.ApplyResources(this.C2RBottomLine, "C2RBottomLine");
            this.C2RBottomLine.BackgroundImage = null;
            this.C2RBottomLine.Font = null;
            this.C2RBottomLine.LineColor = Color.FromArgb(150, 150, 150);
            this.C2RBottomLine.LineWidth = 1;
            this.C2RBottomLine.Name = "C2RBottomLine";
            this.C2RBottomLine.TabStop = false;
            this.C2RBottomLine.Vertical = false;
            this.CloseButton.AccessibleDescription = null;
            this.CloseButton.AccessibleName = null;
            manager.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.BackColor = Color.FromArgb(0, 0xe1, 0xe1, 0xe1);
            this.CloseButton.BackgroundImage = null;
            this.CloseButton.DialogResult = DialogResult.None;
            this.CloseButton.Font = null;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Scheme = CCMButton.Schemes.Blue;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            this.AccountManagerEmailIdLabel.AccessibleDescription = null;
            this.AccountManagerEmailIdLabel.AccessibleName = null;
            manager.ApplyResources(this.AccountManagerEmailIdLabel, "AccountManagerEmailIdLabel");
            this.AccountManagerEmailIdLabel.ForeColor = Color.Blue;
            this.AccountManagerEmailIdLabel.Name = "AccountManagerEmailIdLabel";
            this.labelemailid.AccessibleDescription = null;
            this.labelemailid.AccessibleName = null;
            manager.ApplyResources(this.labelemailid, "labelemailid");
            this.labelemailid.ForeColor = Color.Blue;
            this.labelemailid.Name = "labelemailid";
            this.AccountManagerContactNumberLabel.AccessibleDescription = null;
            this.AccountManagerContactNumberLabel.AccessibleName = null;
            manager.ApplyResources(this.AccountManagerContactNumberLabel, "AccountManagerContactNumberLabel");
            this.AccountManagerContactNumberLabel.Name = "AccountManagerContactNumberLabel";
            this.labelAccountManager.AccessibleDescription = null;
            this.labelAccountManager.AccessibleName = null;
            manager.ApplyResources(this.labelAccountManager, "labelAccountManager");
            this.labelAccountManager.Name = "labelAccountManager";
            this.AccountManagerNameLabel.AccessibleDescription = null;
            this.AccountManagerNameLabel.AccessibleName = null;
            manager.ApplyResources(this.AccountManagerNameLabel, "AccountManagerNameLabel");
            this.AccountManagerNameLabel.Name = "AccountManagerNameLabel";
            this.pictureBoxAccountManager.AccessibleDescription = null;
            this.pictureBoxAccountManager.AccessibleName = null;
            manager.ApplyResources(this.pictureBoxAccountManager, "pictureBoxAccountManager");
            this.pictureBoxAccountManager.BackgroundImage = null;
            this.pictureBoxAccountManager.Font = null;
            this.pictureBoxAccountManager.Image = ZalrodexConstants.GetResourceBitmap("account_manager");
            this.pictureBoxAccountManager.ImageLocation = null;
            this.pictureBoxAccountManager.Name = "pictureBoxAccountManager";
            this.pictureBoxAccountManager.TabStop = false;
            this.ContactSupport.AccessibleDescription = null;
            this.ContactSupport.AccessibleName = null;
            manager.ApplyResources(this.ContactSupport, "ContactSupport");
            this.ContactSupport.BackgroundImage = null;
            this.ContactSupport.Image = ZalrodexConstants.GetResourceBitmap("live_support_btn");
            this.ContactSupport.ImageLocation = null;
            this.ContactSupport.Name = "ContactSupport";
            this.ContactSupport.TabStop = false;
            this.ContactSupport.Click += new EventHandler(this.ContactSupport_Click);
            this.TechnicalProblem1Label.AccessibleDescription = null;
            this.TechnicalProblem1Label.AccessibleName = null;
            manager.ApplyResources(this.TechnicalProblem1Label, "TechnicalProblem1Label");
            this.TechnicalProblem1Label.Name = "TechnicalProblem1Label";
            this.TechnicalProblem2Label.AccessibleDescription = null;
            this.TechnicalProblem2Label.AccessibleName = null;
            manager.ApplyResources(this.TechnicalProblem2Label, "TechnicalProblem2Label");
            this.TechnicalProblem2Label.Name = "TechnicalProblem2Label";
            this.pictureBox6.AccessibleDescription = null;
            this.pictureBox6.AccessibleName = null;
            manager.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.BackgroundImage = null;
            this.pictureBox6.Font = null;
            this.pictureBox6.Image = ZalrodexConstants.GetResourceBitmap("Live_support");
            this.pictureBox6.ImageLocation = null;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            this.pictureBox5.AccessibleDescription = null;
            this.pictureBox5.AccessibleName = null;
            manager.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackgroundImage = null;
            this.pictureBox5.Font = null;
            this.pictureBox5.Image = ZalrodexConstants.GetResourceBitmap("C_with_suit_contact_details");
            this.pictureBox5.ImageLocation = null;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            this.OfficeContactDetailslinkLabel.AccessibleDescription = null;
            this.OfficeContactDetailslinkLabel.AccessibleName = null;
            manager.ApplyResources(this.OfficeContactDetailslinkLabel, "OfficeContactDetailslinkLabel");
            this.OfficeContactDetailslinkLabel.BackColor = Color.FromArgb(0, 0, 0, 0x19);
            this.OfficeContactDetailslinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.OfficeContactDetailslinkLabel.Name = "OfficeContactDetailslinkLabel";
            this.OfficeContactDetailslinkLabel.TabStop = true;
            this.OfficeContactDetailslinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.OfficeContactDetailsLabel.AccessibleDescription = null;
            this.OfficeContactDetailsLabel.AccessibleName = null;
            manager.ApplyResources(this.OfficeContactDetailsLabel, "OfficeContactDetailsLabel");
            this.OfficeContactDetailsLabel.Name = "OfficeContactDetailsLabel";
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            manager.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackgroundImage = null;
            this.pictureBox4.Font = null;
            this.pictureBox4.Image = ZalrodexConstants.GetResourceBitmap("feedback_page");
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.CafelinkLabel.AccessibleDescription = null;
            this.CafelinkLabel.AccessibleName = null;
            manager.ApplyResources(this.CafelinkLabel, "CafelinkLabel");
            this.CafelinkLabel.BackColor = Color.FromArgb(0, 0, 0, 0x19);
            this.CafelinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.CafelinkLabel.Name = "CafelinkLabel";
            this.CafelinkLabel.TabStop = true;
            this.CafelinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WebsiteLinkLabel_LinkClicked);
            this.OnlineLineFeedbackLabel.AccessibleDescription = null;
            this.OnlineLineFeedbackLabel.AccessibleName = null;
            manager.ApplyResources(this.OnlineLineFeedbackLabel, "OnlineLineFeedbackLabel");
            this.OnlineLineFeedbackLabel.Name = "OnlineLineFeedbackLabel";
            this.MobileHelpline1Label.AccessibleDescription = null;
            this.MobileHelpline1Label.AccessibleName = null;
            manager.ApplyResources(this.MobileHelpline1Label, "MobileHelpline1Label");
            this.MobileHelpline1Label.Name = "MobileHelpline1Label";
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            manager.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackgroundImage = null;
            this.pictureBox3.Font = null;
            this.pictureBox3.Image = ZalrodexConstants.GetResourceBitmap("contactus_helpline");
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            manager.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.Image = ZalrodexConstants.GetResourceBitmap("email");
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.MobileHelpline2Label.AccessibleDescription = null;
            this.MobileHelpline2Label.AccessibleName = null;
            manager.ApplyResources(this.MobileHelpline2Label, "MobileHelpline2Label");
            this.MobileHelpline2Label.Name = "MobileHelpline2Label";
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            manager.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.ccmLine1.AccessibleDescription = null;
            this.ccmLine1.AccessibleName = null;
            manager.ApplyResources(this.ccmLine1, "ccmLine1");
            this.ccmLine1.BackgroundImage = null;
            this.ccmLine1.Font = null;
            this.ccmLine1.LineColor = Color.FromArgb(150, 150, 150);
            this.ccmLine1.LineWidth = 1;
            this.ccmLine1.Name = "ccmLine1";
            this.ccmLine1.TabStop = false;
            this.ccmLine1.Vertical = false;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xe1, 0xe1, 0xe1);
            this.BackgroundImage = null;
            base.Controls.Add(this.ccmLine1);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.ccmLine2);
            base.Controls.Add(this.C2RBottomLine);
            base.Controls.Add(this.CloseButton);
            base.Controls.Add(this.AccountManagerEmailIdLabel);
            base.Controls.Add(this.labelemailid);
            base.Controls.Add(this.AccountManagerContactNumberLabel);
            base.Controls.Add(this.labelAccountManager);
            base.Controls.Add(this.AccountManagerNameLabel);
            base.Controls.Add(this.pictureBoxAccountManager);
            base.Controls.Add(this.ContactSupport);
            base.Controls.Add(this.TechnicalProblem1Label);
            base.Controls.Add(this.TechnicalProblem2Label);
            base.Controls.Add(this.pictureBox6);
            base.Controls.Add(this.pictureBox5);
            base.Controls.Add(this.OfficeContactDetailslinkLabel);
            base.Controls.Add(this.OfficeContactDetailsLabel);
            base.Controls.Add(this.pictureBox4);
            base.Controls.Add(this.CafelinkLabel);
            base.Controls.Add(this.OnlineLineFeedbackLabel);
            base.Controls.Add(this.MobileHelpline1Label);
            base.Controls.Add(this.pictureBox3);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.MobileHelpline2Label);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.PersonInfomationLabel);
            base.Controls.Add(this.NameLabel);
            this.Font = null;
            base.KeyPreview = true;
            base.Name = "ContactUS";
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.ContactUS_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pictureBoxAccountManager).EndInit();
            ((ISupportInitialize)this.ContactSupport).EndInit();
            ((ISupportInitialize)this.pictureBox6).EndInit();
            ((ISupportInitialize)this.pictureBox5).EndInit();
            ((ISupportInitialize)this.pictureBox4).EndInit();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base handler runs first, so other KeyPress subscribers still see every key,
            // Escape included.
            base.OnKeyPress(e);
            // KeyPreview is set in InitializeComponent, so Escape reaches the form even when a
            // child control has focus.
            if (e.KeyChar == '\x001b')
            {
                // CloseButton_Click ignores both arguments, so placeholder values are enough.
                this.CloseButton_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Handles CafelinkLabel. Only the Owner value in the query fragment differs from the
        /// office contact handler below.
        /// </summary>
        private void WebsiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The click is recorded before the browser launch, so a failed launch still
                // counts. Any exception in this block shows the URL error.
                this.SystemMatrixBOObject.SystemMatrixWriter("144");
                // GetClickTrackingURL builds the full address from the fragment, and Process.Start
                // opens it with the shell's default handler for that address.
                Process.Start(CommonClass.GetClickTrackingURL("Owner=545&TerminalID=0&"));
            }
            catch
            {
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Handles OfficeContactDetailslinkLabel. It records code 143 and opens the tracking URL
        /// built from Owner=546, showing a wait cursor while the launch runs.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.SystemMatrixBOObject.SystemMatrixWriter("143");
                this.Cursor = Cursors.WaitCursor;
                string BOSite = "Owner=546&TerminalID=0&";
                Process.Start(CommonClass.GetClickTrackingURL(BOSite));
                // Reached only when the launch does not throw; the catch block restores the cursor
                // otherwise.
                this.Cursor = Cursors.Default;
            }
            catch
            {
                // Restores the cursor on the failure path as well.
                this.Cursor = Cursors.Default;
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("AboutWindowUrlError"), ApplicationSettings.GetResourceString("ContactUs"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
