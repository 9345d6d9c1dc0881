/*
 * Handles the grid view and remote view of terminals. It colors terminal grid cells by status and
 * customer type, restores the chosen row after a sort, and refreshes the views on a timer. Buttons
 * forward their clicks to context-menu handlers. It also switches a terminal's type, and opens or
 * reuses remote-view windows kept in a shared table keyed by terminal name. Callers set
 * selectedTerminalItem from getCCMListViewItemByLayout before the remote-view and terminal-type
 * code reads it.
 */
using System;
using CCMUI.UILibrary;
using System.Windows.Forms;
using System.Drawing;
using GaldaRio.DataType;
using GaldaRio;
using System.Reflection;
using CCMEntities;
using CCMUI.Controls;
using System.Data;
using Microsoft.Win32;
using System.Diagnostics;
using System.Web;




namespace CCMUI
{
    public partial class ViewTerminals : CCMForm
    {
        #region TerminalInfoGridView events
        /// <summary>
        /// Returns two colors through out parameters. Terminal cells get a color chosen by status.
        /// The status is upper-cased and trimmed, then compared with each upper-cased localized
        /// resource string. For example, " idle " becomes "IDLE" and gets the idle color when the
        /// resource text upper-cases to "IDLE". A status that matches none of them gets the busy
        /// color. A null status throws at the ToUpper call, and nothing here catches it.
        /// </summary>
        private void TerminalGridCellColor(string TerminalStatus, string CustomerType, out Color TerminalInfoCellColor, out Color UserInfoCellColor)
        {
            // Out parameters must be set on every path, so defaults are set first; the branches
            // below always overwrite both.
            TerminalInfoCellColor = ColorManager.BusyColor();
            UserInfoCellColor = ColorManager.RegisterUserColor();

            TerminalStatus = TerminalStatus.ToUpper().Trim();
            if (TerminalStatus == ApplicationSettings.GetResourceString("ML_TerminalStateSwitchedOff").ToUpper())
            {
                TerminalInfoCellColor = ColorManager.SwitchOffColor();
            }
            else if (TerminalStatus == ApplicationSettings.GetResourceString("ML_TerminalStateRestartAfterOff").ToUpper())
            {
                TerminalInfoCellColor = ColorManager.RestartAfterOffColor();
            }
            else if (TerminalStatus == ApplicationSettings.GetResourceString("ML_TerminalStateIdle").ToUpper())
            {
                TerminalInfoCellColor = ColorManager.IdleColor();
            }
            else if (TerminalStatus == ApplicationSettings.GetResourceString("ML_TerminalStateAbnormalOff").ToUpper())
            {
                TerminalInfoCellColor = ColorManager.AbnormalOffColor();
            }
            else
            {
                TerminalInfoCellColor = ColorManager.BusyColor();
            }

            // Customer type uses exact, case-sensitive string equality. A null or unknown type
            // gets the registered-user color.
            if (CustomerType == CCMBusiness.CustomerBO.GetCustomerType(CCMBusiness.CustomerBO.CustomerType.RegisteredUser))
            {
                UserInfoCellColor = ColorManager.UserColor();
            }
            else if (CustomerType == CCMBusiness.CustomerBO.GetCustomerType(CCMBusiness.CustomerBO.CustomerType.Member))
            {
                UserInfoCellColor = ColorManager.MemberColor();
            }
            else
            {
                UserInfoCellColor = ColorManager.RegisterUserColor();
            }
        }

        /// <summary>
        /// Sorting reorders rows, so SetGrid runs again first. The remembered terminal is then
        /// reselected by name. Nothing is reselected when the grid is empty or no name is stored.
        /// </summary>
        private void TerminalListGrid_Sorted(object sender, EventArgs e)
        {
            SetGrid();            
            if (TerminalListGrid.Rows.Count == 0 || String.IsNullOrEmpty(SelectedTerminalName))
            {
                return;
            }
            else
            {
                GridSelectedRow(SelectedTerminalName);
            }
        }
        #endregion

        #region MyRegion
        private void SetSessionButton_Click(object sender, EventArgs e)
        {
            // Depends on the item at index 7 of the context menu being the extend/logout entry.
            // The Tag must be copied before the handler runs so it acts on the button's terminal.
            if(RightClickMenu != null && RightClickMenu.Items.Count>7)
            {
                // The count check makes sure index 7 exists; with fewer items the button click
                // does nothing.
                ToolStripItem ExtendLogoutMenuItem = RightClickMenu.Items[7];
                ExtendLogoutMenuItem.Tag = SetSessionButton.Tag;
                ExtendLogoutMenuItem_Click(ExtendLogoutMenuItem, e);
            }
            
        }
        #endregion

        /// <summary>
        /// Returns used as a percentage of the limit. For example, 250 used with limit 1000 gives
        /// 25. The result is not capped, so 1500 of 1000 gives 150. A limit of zero or less returns
        /// 0, and so does any caught exception.
        /// </summary>
        private double CalculateBandwidthPercentage(double xiBandwidthUsed, int xiLimit)
        {

            double calculatedPercentage = 0;
            try
            {
                if (xiLimit > 0)
                {
                    calculatedPercentage = xiBandwidthUsed  * 100 / xiLimit;
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return calculatedPercentage;
        }

        /// <summary>
        /// Shows a hand cursor on hover. A sender that is not a Label is left unchanged.
        /// </summary>
        private void ClickHereLabel_MouseEnter(object sender, EventArgs e)
        {
            Label labelClickHere = sender as Label;
            if (labelClickHere != null)
            {
                labelClickHere.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Reuses the customer-login menu handler with the same sender and arguments.
        /// </summary>
        private void CustomerLoginButton_Click(object sender, EventArgs e)
        {
           
                CustomerLoginMenuItem_Click(sender, e);
            
        }
        /// <summary>
        /// Passes the bandwidth flag on to the split-container control, which does the expanding or
        /// collapsing.
        /// </summary>
        public void ExpandCollapse(bool isBandwidthEnable)
        {
            expandCollapseSplitContUC1.ExpandCollapse(isBandwidthEnable);
        }

        /// <summary>
        /// Moves the current cell to the row whose TerminalName matches, ignoring case. Every row
        /// is scanned, so with duplicate names the last match wins. Any exception, including one
        /// from a null name, is swallowed, and the selection stays as it was.
        /// </summary>
        private void GridSelectedRow(string xiTerminalName)
        {
            if (TerminalListGrid.Rows.Count == 0)
            {
                return;
            }
            else
            {
                try
                {
                    foreach(DataGridViewRow row in TerminalListGrid.Rows)
                    {
                        // objectToString turns the cell value into a string before the
                        // case-insensitive compare.
                        string TerminalName = StringUtils.objectToString(row.Cells["TerminalName"].Value);
                        if (xiTerminalName.ToUpper() == TerminalName.ToUpper())
                        {
                            TerminalListGrid.CurrentCell = TerminalListGrid["TerminalName", row.Index];
                        }
                    }
                    
                    
                }
                catch
                {
                }
                
            }
        }

        /// <summary>
        /// The table view updates only when the layout combo shows the grid layout and the sender
        /// is non-null, so a call with a null sender skips it. The info grid is refreshed whenever
        /// ViewTerminalsObject exists.
        /// </summary>
        private void TerminalInfoTimer_Tick(object sender, EventArgs e)
        {
            
            if (cmbTerminalsLayout.Text == CCMConstant.TerminalsLayoutGrid && sender != null)
            {
                UpdateTableView(null);
            }

            if (ViewTerminalsObject != null)
            {
                EventLog objEventLog = GetEvenLogObject();
                DataTable objDataTable = GetTerminalListNotSwitchOffNIdle();
                objEventLog.ShowTerminalInfoGrid(TerminalListGridTable, objDataTable,
                    PageLayout, bColapsablePanelStatus, SelectTerminalName, null, true); 
            }
        }

        /// <summary>
        /// Returns true at the first list item whose status is not SwitchOff. Returns false when
        /// there is no view object, the list is empty, or every item is switched off.
        /// </summary>
        public bool GetStatusNotSwitchOff()
        {
            if (ViewTerminalsObject != null)
            {
                foreach (CCMListViewItem objCCMListViewItem in ViewTerminalsObject.TerminalListView.Items)
                {
                    if (objCCMListViewItem.TerminalStatus != CCMBusiness.TerminalBO.TerminalStatus.SwitchOff)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Absolute and normal login ids map to their business values. Every other id, unknown ones
        /// included, maps to Night.
        /// </summary>
        public CCMBusiness.CustomerLoginBO.LoginType getLoginType(int LoginTypeId)
        {
            CCMBusiness.CustomerLoginBO.LoginType LoginType = CCMBusiness.CustomerLoginBO.LoginType.Night;

            switch (LoginTypeId)
            {
                case ((int)CommonConstants.CCMEnums.LoginType.AbsoluteLogin):
                    LoginType = CCMBusiness.CustomerLoginBO.LoginType.Absolute;
                    break;
                case ((int)CommonConstants.CCMEnums.LoginType.NormalLogin):
                    LoginType = CCMBusiness.CustomerLoginBO.LoginType.Normal;
                    break;
                default:
                    LoginType = CCMBusiness.CustomerLoginBO.LoginType.Night;
                    break;
            }
            return LoginType;
        }

        //To open the remote view of provided terminal
        private void RemoteViewMenuItem_Click(object sender, EventArgs e)
        {
            // The cursor reset sits after the catch, so the default cursor comes back even when
            // opening fails.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SystemMatrixBOObject.SystemMatrixWriter("372");
                // This must be set before OpenRemoteViewOfTerminal runs, because a new window
                // takes its terminal name from this item. A null item means no window is opened.
                selectedTerminalItem = getCCMListViewItemByLayout();
                if (selectedTerminalItem != null)
                {
                    OpenRemoteViewOfTerminal(selectedTerminalItem.TerminalName);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// After a Yes, the stored type is flipped: 0 becomes 1 and 1 becomes 0. The menu text
        /// changes with it. status starts as Success, so any other stored type still sends the
        /// settings message without updating anything. A failed update skips the message.
        /// </summary>
        private void SetGammingTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dlgCurrency = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ML_SetTerminalType"), ApplicationSettings.GetResourceString("ViewTerminal"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dlgCurrency == DialogResult.Yes)
                {
                    selectedTerminalItem = getCCMListViewItemByLayout();
                    int Type = CCMBusiness.TerminalBO.GetTerminalType(selectedTerminalItem.TerminalName);
                    var status = new CProcessingStatus(CProcessingStatus.Status.Success);
                    if (Type == 0)
                    {
                        status = CCMBusiness.TerminalBO.updateTerminalType(1, selectedListViewItem.TerminalId);
                        SetGammingTerminalToolStripMenuItem.Text = ApplicationSettings.GetResourceString("SetAsGamingTerminal");

                    }
                    else if (Type == 1)
                    {
                        status = CCMBusiness.TerminalBO.updateTerminalType(0, selectedListViewItem.TerminalId);
                        SetGammingTerminalToolStripMenuItem.Text = ApplicationSettings.GetResourceString("SetAsUserSessionTerminal");
                    }

                    if (status.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        CCMBusiness.SetTerminalTypeBO.SendTermainalSpecificSettingMsgToTerminal(selectedTerminalItem.TerminalName);
                    }

                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        //To open or remote view or to bring to front if its opened
        private void OpenRemoteViewOfTerminal(string xiTerminalName)
        {
            // The shared table holds one RemoteView per terminal name. A missing entry gets a new
            // window, which is stored before it is shown. An existing window is brought to front
            // and shown again. A null entry is removed and nothing is shown, so the next call
            // creates a fresh window.
            try
            {
                if (!CCMUI.UILibrary.CommonClass.objHashTable.ContainsKey(xiTerminalName))
                {                    
                    objRemoteView = null;
                    RemoteTerminalEntity objRemoteTerminalEntity = new RemoteTerminalEntity();
                    // The name comes from selectedTerminalItem, not from the parameter, so callers
                    // must set that field to the same terminal first.
                    objRemoteTerminalEntity.RemoteTerminalName = selectedTerminalItem.TerminalName;
                    objRemoteTerminalEntity.UserName=string.Empty;
                    objRemoteView = new RemoteView();
                    objRemoteView.objRemoteTerminalEntity = objRemoteTerminalEntity;
                    CCMUI.UILibrary.CommonClass.objHashTable.Add(xiTerminalName, objRemoteView);
                }
                else
                {
                    objRemoteView = (RemoteView)CCMUI.UILibrary.CommonClass.objHashTable[xiTerminalName];
                    if (objRemoteView != null)
                    {
                        objRemoteView.BringToFront();
                    }
                    else
                    {
                        CCMUI.UILibrary.CommonClass.objHashTable.Remove(xiTerminalName);
                    }
                }
                if (objRemoteView != null)
                {
                    objRemoteView.Show();
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // An empty or missing registry value means no dialog opens.
            string EmailActive = ZalrodexConstants.ReadRegistry(Registry.LocalMachine, "SOFTWARE\\zalrodex\\iCafe Manager\\1.00.0000", "IsEmailActivation");
            if (!String.IsNullOrEmpty(EmailActive))
            {
                int EmailActiveValue=StringUtils.StringToInteger(EmailActive); 
                DialogResult EmailActivationResult=DialogResult.None;             
                // A value of 0 opens cafe registration in view-terminal mode. Any other number
                // opens product activation. Either way, a Yes result restarts the server with the
                // given culture name.
                if(EmailActiveValue==0)
                {                    
                    CafeRegistration objCafeRegistration = new CafeRegistration(true);
                    objCafeRegistration.fromViewTerminal = true;
                    EmailActivationResult = objCafeRegistration.ShowDialog();
                }
                else
                {
                    ProductActivation objProductActivation = new ProductActivation();
                    objProductActivation.fromViewTerminal = true;
                    EmailActivationResult = objProductActivation.ShowDialog();
                }
                if (EmailActivationResult == DialogResult.Yes)
                {
                    CCMUI.UILibrary.CommonClass.RestartServer("en-IN");
                }
            }
        }

        /// <summary>
        /// Designer components are disposed only on explicit disposal. The base Dispose always
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
