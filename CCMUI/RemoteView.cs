/*
 * Hosts a Remote Desktop ActiveX control in a form that connects to one remote terminal when it
 * loads and closes itself soon after a disconnect. The caller must set objRemoteTerminalEntity
 * before the form loads. A successful login stores the user name and sets a flag. Closing while
 * still connected disconnects and, if that flag is set, reopens the login dialog for the same
 * terminal. Every close removes the terminal's key from the shared CommonClass.objHashTable.
 */
using AxMSTSCLib;
using CCMBusiness;
using CCMEntities;
using CCMUI.UILibrary;
using GaldaRio;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CCMUI
{
    public class RemoteView : CCMForm
    {
        /// <summary>
        /// Must be set before the form is shown. If it is null, ConnectRemoteMachine does nothing,
        /// and the null access in FormClosing is caught and logged.
        /// </summary>
        public CCMEntities.RemoteTerminalEntity objRemoteTerminalEntity;
        /// <summary>
        /// Set by OnLoginComplete and cleared by OpenLoginForm, so each successful login reopens
        /// the login dialog at most once.
        /// </summary>
        bool LoggedinSuccess = false;

        private System.ComponentModel.IContainer components;
        private AxMSTSCLib.AxMsTscAxNotSafeForScripting rdp;
        private System.Windows.Forms.Timer timerFormClose;

        public RemoteView()
        {
            InitializeComponent();
        }

        private void RemoteView_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ConnectRemoteMachine();
            Cursor = Cursors.Default;
        }

        //On Remote machine is disconnected, this event is raised
        private void rdp_OnDisconnected(object sender, IMsTscAxEvents_OnDisconnectedEvent e)
        {
            try
            {
                // Reason codes 1, 2 and 3 close the form quietly. Any other code hides the form
                // first and shows the failure message.
                if (e.discReason != 1 && e.discReason != 2 && e.discReason != 3)
                {
                    Hide();
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ML_RemoteLoginNotSent"), ApplicationSettings.GetResourceString("ML_RemoteView"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // In both branches the form closes on the timer tick 500 ms later, outside this
                // control event.
                timerFormClose.Start();
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
        }

        //On Remote login successfull, this event is raised
        private void rdp_OnLoginComplete(object sender, EventArgs e)
        {
            LoggedinSuccess = true;
            // Copies the user name the control logged in with onto the shared entity, which
            // OpenLoginForm passes to the next login dialog.
            objRemoteTerminalEntity.UserName = rdp.UserName;
        }

        private void RemoteView_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a session that is still connected is disconnected here, and only then can
                // the login dialog reopen.
                if (rdp.Connected == 1)
                {
                    rdp.Disconnect();

                    //If login was successfull, open the remote login form again
                    if (LoggedinSuccess)
                        OpenLoginForm();
                }
                // Runs whether or not a session existed, so the terminal's key is always dropped
                // on close unless an earlier step threw.
                if (CommonClass.objHashTable.ContainsKey(objRemoteTerminalEntity.RemoteTerminalName))
                    CommonClass.objHashTable.Remove(objRemoteTerminalEntity.RemoteTerminalName);
            }
            catch (Exception ex)
            {
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
        }

        //On Remote machine is Connected,this event is raised
        private void rdp_OnConnected(object sender, EventArgs e)
        {
        }

        //Closing from from by timer
        private void timerFormClose_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick fire only once.
            timerFormClose.Stop();
            Close();
        }

        //Connects to remote machine
        private void ConnectRemoteMachine()
        {
            try
            {
                if (objRemoteTerminalEntity != null)
                {
                    rdp.Server = RemoteTerminalBO.GetIPAddress(objRemoteTerminalEntity.RemoteTerminalName);
                    // Appends the terminal name to the caption loaded from resources.
                    this.Text = String.Format("{0} {1}", this.Text, objRemoteTerminalEntity.RemoteTerminalName);
                    this.rdp.Width = 1024;
                    this.rdp.Height = 768;
                    rdp.Connect();
                }
                
            }
            catch (Exception ex)
            {
                // Any failure in the address lookup or in Connect shows the same message as an
                // abnormal disconnect. The form stays open.
                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ML_RemoteLoginNotSent"), ApplicationSettings.GetResourceString("ML_RemoteView"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Log.WriteLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
        }

        //Opens Remote Login form
        private void OpenLoginForm()
        {
            LoggedinSuccess = false;
            Hide();
            RemoteLogin frmRemoteLogin = new RemoteLogin();
            frmRemoteLogin.objRemoteTerminalEntity = objRemoteTerminalEntity;
            frmRemoteLogin.BringToFront();
            // ShowDialog blocks the closing handler until the login dialog is dismissed, while
            // this view stays hidden.
            frmRemoteLogin.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the three control events and the close timer, and restores the control's saved
        /// OcxState from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteView));
            this.rdp = new AxMSTSCLib.AxMsTscAxNotSafeForScripting();
            this.timerFormClose = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rdp)).BeginInit();
            this.SuspendLayout();
            // 
            // rdp
            // 
            this.rdp.AccessibleDescription = null;
            this.rdp.AccessibleName = null;
            this.rdp.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            resources.ApplyResources(this.rdp, "rdp");
            this.rdp.Font = null;
            this.rdp.Name = "rdp";
            this.rdp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("rdp.OcxState")));
            this.rdp.OnConnected += new System.EventHandler(this.rdp_OnConnected);
            this.rdp.OnLoginComplete += new System.EventHandler(this.rdp_OnLoginComplete);
            this.rdp.OnDisconnected += new AxMSTSCLib.IMsTscAxEvents_OnDisconnectedEventHandler(this.rdp_OnDisconnected);
            // 
            // timerFormClose
            // 
            this.timerFormClose.Interval = 500;
            this.timerFormClose.Tick += new System.EventHandler(this.timerFormClose_Tick);
            // 
            // RemoteView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = true;
            this.Controls.Add(this.rdp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = true;
            this.Name = "RemoteView";
            this.Load += new System.EventHandler(this.RemoteView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemoteView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.rdp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
