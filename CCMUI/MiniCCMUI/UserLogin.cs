/*
 * Shows a password-only login dialog that checks the entered password against the stored record
 * for the fixed user "Admin". If the password matches and the version string the database reports
 * equals the executable's assembly version, it closes itself and opens MainPage_Mini. Closing
 * without logging in ends the whole application, and once text has been typed it asks for
 * confirmation first. The click, key and closing handlers share two flags, istxtPasswordCnaged and
 * iscancelClicked, which decide which of these paths a close takes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CCMUI.UILibrary;
using GaldaRio;


namespace CCMUI.MiniCCMUI
{
	public class UserLogin : CCMDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox2;
		private CCMUI.Controls.CCMLine ccmLine2;
		private CCMUI.Controls.CCMLine ccmLine1;
		private RequiredLabel lblPassword;
		private CCMUI.Controls.CCMButton CloseButton;
		private CCMUI.Controls.CCMButton LoginButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox txtPassword;
		/// <summary>
		/// Set by any text change, including the clearing after a wrong password. It switches
		/// closing from an immediate exit to a Yes/No prompt.
		/// </summary>
		private bool istxtPasswordCnaged = false;
		/// <summary>
		/// Set only after a successful login, so that the Close() call there skips the exit logic
		/// in UserLogin_FormClosing.
		/// </summary>
		private bool iscancelClicked= false;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =new System.ComponentModel.ComponentResourceManager(typeof(UserLogin));
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.ccmLine2 = new CCMUI.Controls.CCMLine();
			this.ccmLine1 = new CCMUI.Controls.CCMLine();
			this.lblPassword = new CCMUI.RequiredLabel();
			this.CloseButton = new CCMUI.Controls.CCMButton();
			this.LoginButton = new CCMUI.Controls.CCMButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(70)), ((System.Byte)(244)));
			this.label3.Name = "label3";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = GaldaRio.ZalrodexConstants.GetResourceBitmap("Password_key_image");
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
			// 
			// ccmLine2
			// 
			this.ccmLine2.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(150)), ((System.Byte)(150)), ((System.Byte)(150)));
			this.ccmLine2.LineWidth = 1;
			resources.ApplyResources(this.ccmLine2, "ccmLine2");
			this.ccmLine2.Name = "ccmLine2";
			this.ccmLine2.TabStop = false;
			this.ccmLine2.Vertical = false;
			// 
			// ccmLine1
			// 
			this.ccmLine1.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(150)), ((System.Byte)(150)), ((System.Byte)(150)));
			this.ccmLine1.LineWidth = 1;
			resources.ApplyResources(this.ccmLine1, "ccmLine1");
			this.ccmLine1.Name = "ccmLine1";
			this.ccmLine1.TabStop = false;
			this.ccmLine1.Vertical = false;
			// 
			// lblPassword
			// 
			this.lblPassword.FieldValue = "Password:";
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.TabStop = false;
			// 
			// CloseButton
			// 
			this.CloseButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(225)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.CloseButton, "CloseButton");
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// LoginButton
			// 
			this.LoginButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(225)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.LoginButton.DialogResult = System.Windows.Forms.DialogResult.None;
			resources.ApplyResources(this.LoginButton, "LoginButton");
			this.LoginButton.Name = "LoginButton";
			this.LoginButton.Scheme = CCMUI.Controls.CCMButton.Schemes.Blue;
			this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
			// 
			// UserLogin
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(225)), ((System.Byte)(225)));
			this.CancelButton = this.CloseButton;
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.ccmLine2);
			this.Controls.Add(this.ccmLine1);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.LoginButton);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.txtPassword);
			this.KeyPreview =true;
			this.Name = "UserLogin";
			this.Load += new System.EventHandler(this.UserLogin_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserLogin_FormClosing);
			this.KeyDown +=new KeyEventHandler(UserLogin_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public UserLogin()
		{
			InitializeComponent();
		}

		private void UserLogin_Load(object sender, System.EventArgs e)
		{ 
			this.AcceptButton=this.LoginButton;
		}

		private void UserLogin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Application.Exit raises FormClosing again with CloseReason.ApplicationExitCall, so
			// this check keeps the handler from prompting or exiting a second time.
			if (!this.iscancelClicked && e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.ApplicationExitCall)
			{
			bool isClosed=false;
			if(this.istxtPasswordCnaged == true)
			{
				DialogResult result = MessageBox.Show("Are you sure want to close this form?","Server Login",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				isClosed=(result == DialogResult.Yes);
				if (isClosed)
				{
					Application.Exit();
				}
				// The close itself is always cancelled here; leaving happens only through
				// Application.Exit on a Yes answer.
				e.Cancel=true;
			}
			else
			{
				Application.Exit();
			}
		}
		}

		private void LoginButton_Click(object sender, System.EventArgs e)
		{
			bool isVal=false;
			this.Cursor=Cursors.WaitCursor;
			DataTable userRolesDt=null;

			// check the form fields are validate and proceed further if its valid
			isVal = DoValidation();

			// DoValidation returns true when the password is blank, so the lookup runs only for a
			// non-empty entry.
			if(!isVal)
			{
				CCMBusiness.UserBO.VerifyUserData("Admin", this.txtPassword.Text.Trim(), out userRolesDt);

				if(userRolesDt != null && userRolesDt.Rows.Count > 0)
				{
					if(string.Compare(userRolesDt.Rows[0]["Pwd"].ToString(), this.txtPassword.Text) != 0)//The entered text is not same as the original password
					{
						MessageBox.Show(ApplicationSettings.GetResourceString("InvalidPassword"),ApplicationSettings.GetResourceString("ServerLogin"),MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtPassword.Text ="";
						this.txtPassword.Focus();
					}
					else		// login successful proceed with the main page
					{
						#region Comparing the  DB Version with Exe Version
						bool isSameVersion=this.CompareVersions();
						if(!isSameVersion)
						{
							VersionCompatibility vc= new VersionCompatibility();
							vc.ShowDialog();
							return;
						}
						#endregion

						// This must be set before Close, or FormClosing would end the application
						// instead of handing over to the main page.
						this.iscancelClicked=true;
						this.Close();
						MainPage_Mini mainpage = new MainPage_Mini();
						mainpage.Show();
					}
				}

			}// end of if(!isVal)

			this.Cursor=Cursors.Default;
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// With typed text, Close routes through the FormClosing prompt; otherwise the
			// application exits at once.
			if (istxtPasswordCnaged == true)
			{
				this.Close();
				
			}
			else
			{
				Application.Exit();
			}
		}

		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
			this.istxtPasswordCnaged = true;
		}

		private void UserLogin_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
			{
				// Escape takes the same path as the Close button.
				CloseButton_Click(new object(),new EventArgs());
			}
		}

		/// <summary>
		/// performs validation on form fields
		/// </summary>
		private bool DoValidation()
		{
			// Despite its name, true means the check failed.
			bool isValID=false;
			if(this.txtPassword.Text.Trim() == string.Empty)
			{
				 MessageBox.Show( ApplicationSettings.GetResourceString("ServerLoginPassword"),"Server Login",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.txtPassword.Focus();
				isValID=true;
			}

			if(isValID)
				return isValID;

			return isValID;
		}


		/// <summary>
		/// Compare Db version of CCM and Exe version of CCM
		/// </summary>
		/// <returns></returns>
		private bool CompareVersions()
		{
			System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			System.Reflection.AssemblyName name=executingAssembly.GetName();
			System.Version exeversionNumber=name.Version;

			string dbVersionNo=CCMBusiness.LiveUpdate.CCMLiveUpdate.VersionNumber("DB Version");

			string exeVersionNumber=exeversionNumber.ToString();
		       
			if(dbVersionNo == exeVersionNumber)
				return true;
			else
				return false;
		}

	}
}
