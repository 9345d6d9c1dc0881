/*
 * Sets the enabled state and labels of the terminal view's right-click menu and toolbar from the
 * selected terminal, runs the close-session flow, and colours the terminal grids.
 * SetContextMenuPermission reads the terminal's status from ImageIndex, along with its session and
 * customer ids, user permissions and a few temp-session and customer-session queries. It hands the
 * login, relogin, terminal-type and remote-view items to helpers, then finishes with
 * getButtonEnableDisable. A close goes from the button handler through getCustomerSessionId and
 * DoValidate into CloseSessionAutoServer, which can reprice usage with UpdateInternetUsage, log
 * the client out, close the session, complete the invoice and set the terminal status on the UI.
 * Several methods act on the item from getCCMListViewItemByLayout, so their result depends on the
 * current selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

// Zalrodex References
using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;

//CCM References
using CCMBusiness;
using CCMUI.UILibrary;
using CCMUI.Controls;
using CCMEntities;
using System.Diagnostics;
using CCMBusiness.SystemMatrixBO;
using System.Collections.Generic;



namespace CCMUI
{
    public partial class ViewTerminals : CCMForm
    {
        /// <summary>
        /// Recomputes each action's state for the selected terminal. A null item skips all item
        /// logic and only reaches getButtonEnableDisable. Status is compared through
        /// item.ImageIndex cast against TerminalStatus, so the list icon index has to match the
        /// enum value for these rules to hold.
        /// </summary>
        private void SetContextMenuPermission(CCMListViewItem item)
        {
            if (item != null)
            {
                // The menu is attached for every non-null item, including the restricted mode
                // below, so right-click still opens even when every item is off.
                TerminalListView.ContextMenuStrip = RightClickMenu;

                // In this mode only the login and close-session buttons get computed rules. The
                // listed menu items are passed with false, and the early return skips the
                // getButtonEnableDisable call at the end of the method.
                if (MainPage.disableRightClickonTerminal)
                {
                    SetCustomerLoginButtonEnable(item);

                    // Close needs a terminal that is neither OFFLINE nor ENABLE, plus the
                    // CLOSE_SESSION permission. The normal branch uses the same rule for the menu
                    // item.
                    CloseSessionButton.Enabled = (item.ImageIndex != (int)TerminalBO.TerminalStatus.OFFLINE
                                                  && item.ImageIndex != (int)TerminalBO.TerminalStatus.ENABLE
                                                  && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.CLOSE_SESSION));

                    // The list includes CustomerLoginMenuItem, which SetCustomerLoginButtonEnable
                    // has just computed. CustomerLoginButton is not in the list and keeps the
                    // value that helper gave it.
                    EnableDisableControls(new ToolStripMenuItem[]
                    {
                        AddSaleMenuItem,
                        CloseSessionMenuItem,
                        TransferMenuItem,
                        ShutdownTerminalMenuItem,
                        TerminalSecurityMenuItem,
                        RestartTerminalMenuItem,
                        ViewCustomerDetailsMenuItem,
                        CloseCafeClientMenuItem,
                        CustomerLoginMenuItem,
                        DeleteTerminalMenuItem,
                        RenewPackageMenuItem,
                        ExtendLogoutMenuItem,
                        ReLoginSessionMenuItem,
                        PowerSavetoolStripMenuItem,
                        RemoteViewMenuItem

                    }, false);

                    // The extend/renew toolbar button is off in this mode as well.
                    SetSessionButton.Enabled = false;
                    return;
                }
                else
                {
                    // Adding a sale needs a customer id above zero, the ADD_SALE permission, and a
                    // status outside the five excluded ones: offline, enable, close pending,
                    // password expired and scratch card not available.
                    AddSaleMenuItem.Enabled = (item.CustomerId > 0 && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.ADD_SALE)
                                               && item.ImageIndex != (int)TerminalBO.TerminalStatus.OFFLINE
                                               && item.ImageIndex != (int)TerminalBO.TerminalStatus.ENABLE
                                               && item.ImageIndex != (int)TerminalBO.TerminalStatus.CLOSE_SESSION_PENDING
                                               && item.ImageIndex != (int)TerminalBO.TerminalStatus.PASSWORD_EXPIRED
                                               && item.ImageIndex != (int)TerminalBO.TerminalStatus.SCRATCHCARD_NOTAVAILABLE);

                    CloseSessionMenuItem.Enabled = (item.ImageIndex != (int)TerminalBO.TerminalStatus.OFFLINE
                                                    && item.ImageIndex != (int)TerminalBO.TerminalStatus.ENABLE
                                                    && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.CLOSE_SESSION));
                    // This branch only turns the toolbar button on. It has no line that turns it
                    // off when the menu item is disabled.
                    if (CloseSessionMenuItem.Enabled)
                    {
                        CloseSessionButton.Enabled = true;
                    }                 

                    // Transfer excludes the same statuses as add sale, plus SESSION_PENDING, and
                    // needs a customer and the TRANSFER_SESSION permission.
                    TransferMenuItem.Enabled = (item.CustomerId > 0 && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.TRANSFER_SESSION)
                                                && item.ImageIndex !=(int)TerminalBO.TerminalStatus.OFFLINE
                                                && item.ImageIndex !=(int)TerminalBO.TerminalStatus.ENABLE
                                                && item.ImageIndex !=(int)TerminalBO.TerminalStatus.PASSWORD_EXPIRED
                                                && item.ImageIndex !=(int)TerminalBO.TerminalStatus.SCRATCHCARD_NOTAVAILABLE
                                                && item.ImageIndex !=(int)TerminalBO.TerminalStatus.CLOSE_SESSION_PENDING
                                                && item.ImageIndex !=(int)TerminalBO.TerminalStatus.SESSION_PENDING);

                    // Shutdown, security, restart, close-client and power save all use the same
                    // base rule: status ENABLE and a TempSessionId of zero or less. Each item then
                    // adds its own permission.
                    ShutdownTerminalMenuItem.Enabled = (item.ImageIndex == (int)TerminalBO.TerminalStatus.ENABLE
                                                        && item.TempSessionId <= 0
                                                        && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.SHUTDOWN_TERMINAL));


                    TerminalSecurityMenuItem.Enabled = (item.ImageIndex == (int)TerminalBO.TerminalStatus.ENABLE
                                                        && item.TempSessionId <= 0
                                                        && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.TERMINAL_SECURITY));

                    RestartTerminalMenuItem.Enabled = (item.ImageIndex == (int)TerminalBO.TerminalStatus.ENABLE
                                                       && item.TempSessionId <= 0
                                                       && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.RESTART_TERMINAL));
                    
                    CloseCafeClientMenuItem.Enabled = (item.ImageIndex == (int)TerminalBO.TerminalStatus.ENABLE
                                                       && item.TempSessionId <= 0
                                                       && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.CLOSE_CAFE_CLIENT));

                    // Delete is the reverse case. It is allowed only for an OFFLINE terminal with
                    // no temp session.
                    DeleteTerminalMenuItem.Enabled = (item.ImageIndex == (int)TerminalBO.TerminalStatus.OFFLINE
                                                      && item.TempSessionId <= 0
                                                      && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.DELETE_TERMINAL));


                    // Viewing details needs only a customer id above zero and a login type other
                    // than NONE. No permission is checked.
                    ViewCustomerDetailsMenuItem.Enabled = (item.CustomerId > 0 && item.CustomerLoginType != CustomerBO.CustomerType.NONE);

                    SetCustomerLoginButtonEnable(item);
                    SetTeminalTypeMenuEnable(item);

                    // This is the first pass for renew: a customer plus a logout, out-of-sync,
                    // rate-plan or print-pending status. The last test reads item.TerminalStatus,
                    // not ImageIndex. Every status that extend logout accepts below is also in
                    // this set.
                    RenewPackageMenuItem.Enabled = (item.CustomerId > 0 &&
                                                 (item.ImageIndex == (int)TerminalBO.TerminalStatus.LOGOUT
                                                  || item.ImageIndex == (int)TerminalBO.TerminalStatus.EXTEND_TIME_OUTOFSYNC
                                                  || item.ImageIndex == (int)TerminalBO.TerminalStatus.CHANGERATEPLAN_THROUGHCSP
                                                  || item.ImageIndex == (int)TerminalBO.TerminalStatus.PRINT_PENDING
                                                  || item.ImageIndex == (int)TerminalBO.TerminalStatus.CHANGE_RATEPLAN_PENDING
                                                   || item.TerminalStatus == TerminalBO.TerminalStatus.CHANGE_RATEPLAN)
                                                 );


                    // result stays -1 when the renew pre-check failed, so the count query never
                    // ran. The extend-logout label branch and the extend rule both read it, and
                    // they treat -1 differently from a count of 0.
                    int result = -1;
                    // Restricts rows to this customer. The same condition is reused for the
                    // guest-logout lookup and passed to SetReloginSessionMenuItemEnable.
                    string condition1 = string.Format("{0} = {1}", TempSessionDBConstants.COLUMN_CUSTOMERID, item.CustomerId);
                    if (RenewPackageMenuItem.Enabled)
                    {
                        // Counts this customer's rows on this terminal that have a rate plan. The
                        // terminal name is turned into a DB string literal first.
                        string condition2 = string.Format("{0} = {1}", TempSessionDBConstants.COLUMN_TERMINALNAME, CDBUtils.convertTextToDBString(item.TerminalName));
                        string condition3 = string.Format("{0} IS NOT NULL", TempSessionDBConstants.COLUMN_CUSTOMERRATEPLANID);
                        result = TempSessionBO.getCount(condition1 + " AND " + condition2 + " AND " + condition3);
                        // Renew stays on only when such a row exists. For example, a count of 2
                        // keeps it on and 0 turns it off. The RENEW_PACKAGE permission is then
                        // applied on top.
                        RenewPackageMenuItem.Enabled = (result >0);
                    }

                    // Permission
                    RenewPackageMenuItem.Enabled = (RenewPackageMenuItem.Enabled && CommonClass.SetUserPermission((int)PermissionBO.Permissions.RENEW_PACKAGE));

                    #region SET EXTENDLOGOUT BUTTON ENABLE

                    //check if the pending ticket for customer then disable the Extend LogOut button
                    if (result == 0)
                    {
                        // With no rate-plan row, the label is chosen in two steps. The customer's
                        // temp session gives the customer session id, and that session's guest
                        // logout time decides the text.
                        DataTable dtTempsession = null;
                        CProcessingStatus status = TempSessionBO.selectEntities(condition1
                            , out dtTempsession
                            , new string[] { TempSessionDBConstants.COLUMN_CUSTOMERSESSIONID });

                        if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dtTempsession != null && dtTempsession.Rows.Count > 0)
                        {
                            // Only the first row is read when several match.
                            int customerSessionId = StringUtils.ObjectToInteger(dtTempsession.Rows[0][TempSessionDBConstants.COLUMN_CUSTOMERSESSIONID]);

                            dtTempsession = null;
                            string condition4 = string.Format("{0} = {1}", CustomerSessionDBConstants.COLUMN_CUSTOMERSESSIONID, customerSessionId);
                            // The second query reuses the same DataTable variable.
                            status = CustomerSessionBO.selectEntities(condition4
                                        , out dtTempsession
                                        , new string[] { CustomerSessionDBConstants.COLUMN_GUESTLOGOUTTIME });
                            if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dtTempsession != null && dtTempsession.Rows.Count > 0)
                            {
                                int customerGuestLogoutTime = StringUtils.ObjectToInteger(dtTempsession.Rows[0][CustomerSessionDBConstants.COLUMN_GUESTLOGOUTTIME]);
                                // A guest logout time above zero gives the renew-time label and
                                // Tag false. Zero or less gives the extend label and Tag true. For
                                // example, 30 gives renew and false. The button copies both and
                                // adds an ampersand so it gets a keyboard mnemonic.
                                ExtendLogoutMenuItem.Text = (customerGuestLogoutTime > 0) ? ApplicationSettings.GetResourceString("ML_RenewSessionTime") : ApplicationSettings.GetResourceString("ExtendLogoutMenuItem");
                                ExtendLogoutMenuItem.Tag = (!(customerGuestLogoutTime > 0));
                                SetSessionButton.Text = "&" + ExtendLogoutMenuItem.Text;
                                SetSessionButton.Tag = ExtendLogoutMenuItem.Tag;
                            }
                            // If either query fails or returns no rows, the label and Tags keep
                            // whatever an earlier selection left.
                            dtTempsession = null;
                        }
                    }
                    else
                    {
                        // Reached when the count was above zero or never ran. The default extend
                        // label comes back with Tag true.
                        ExtendLogoutMenuItem.Text = ApplicationSettings.GetResourceString("ExtendLogoutMenuItem");
                        ExtendLogoutMenuItem.Tag = true;
                        SetSessionButton.Text = "&" + ExtendLogoutMenuItem.Text;
                        SetSessionButton.Tag = ExtendLogoutMenuItem.Tag;
                    }

                    // Extend needs one of the logout-type statuses, a customer id above zero and a
                    // login type other than TEMP_LOGIN. The OR group is in parentheses, so both
                    // trailing conditions apply to every status.
                    ExtendLogoutMenuItem.Enabled = (item.ImageIndex == (int)TerminalBO.TerminalStatus.LOGOUT
                                                || item.ImageIndex == (int)TerminalBO.TerminalStatus.CHANGERATEPLAN_THROUGHCSP
                                                || item.ImageIndex == (int)TerminalBO.TerminalStatus.EXTEND_TIME_OUTOFSYNC
                                                || item.ImageIndex == (int)TerminalBO.TerminalStatus.PRINT_PENDING
                                                || item.TerminalStatus == TerminalBO.TerminalStatus.CHANGE_RATEPLAN)
                                                && item.CustomerId > 0
                                                && item.LoginType != CustomerLoginBO.LoginType.TEMP_LOGIN;

                    // The button follows the menu item, and then both are narrowed by the count.
                    // Any status that passes here with a customer also passed the renew pre-check,
                    // so result holds a real count at that point.
                    SetSessionButton.Enabled = ExtendLogoutMenuItem.Enabled;
                    // If Extend logout is allowed then check for pending scratch card request
                    if (ExtendLogoutMenuItem.Enabled)
                    {
                        // Also allow if pending ticket is not for the customer. 
                        ExtendLogoutMenuItem.Enabled = (result == 0);
                        // Worked case: LOGOUT, customer 12, count 0 keeps extend on and renew off.
                        // Count 1 reverses this: renew is on and extend is off.
                        SetSessionButton.Enabled = (result == 0);
                    }

                    //to check if client version is not null
                    if (ExtendLogoutMenuItem.Enabled)
                    {
                        // A null or empty client version disables extend, and the button follows.
                        if (item.Version == null || item.Version.Length == 0)
                        {
                            ExtendLogoutMenuItem.Enabled = false;
                        }
                        SetSessionButton.Enabled = ExtendLogoutMenuItem.Enabled;
                    }
                    #endregion

                    // Relogin reuses the customer condition built above.
                    SetReloginSessionMenuItemEnable(item, condition1);

                    // Power save uses the same enable-and-no-temp-session rule as shutdown, with
                    // its own permission.
                    PowerSavetoolStripMenuItem.Enabled = ((item.ImageIndex == (int)TerminalBO.TerminalStatus.ENABLE)
                                                            && item.TempSessionId <= 0
                                                            && UILibrary.CommonClass.SetUserPermission((int)PermissionBO.Permissions.POWER_SAVE_TERMINAL));

                    // Remote view is given the enum status and the client version, not ImageIndex.
                    SetRemoteViewVisbility(item.TerminalStatus, item.Version);

                    // When this system check returns true, shutdown and restart are forced off
                    // whatever the rules above decided.
                    if (ZalrodexConstants.CheckNComputingSystem())
                    {
                       ShutdownTerminalMenuItem.Enabled = false;
                       RestartTerminalMenuItem.Enabled = false;
                    }
                }
            }
            // Runs after either outcome of the null check, but not after the restricted-mode
            // return.
            getButtonEnableDisable();
        }

        /// <summary>
        /// Starts from a status and customer-type rule. For four pending-like statuses, a
        /// temp-session query replaces that result. A permission check and a client-version test
        /// then narrow it.
        /// </summary>
        private void SetReloginSessionMenuItemEnable(CCMListViewItem item, string customerIdCondition)
        {

            #region CHECK IF THE TERMINAL IS ONLINE AND HAS BEEN LOGGED IN
            // Allowed statuses are password expired, scratch card unavailable, close pending,
            // service pending, start pending and extend time. The customer must be registered or a
            // member, or the login must be a temp login.
            ReLoginSessionMenuItem.Enabled = ((item.ImageIndex == (int)TerminalBO.TerminalStatus.PASSWORD_EXPIRED
                                              || item.ImageIndex == (int)TerminalBO.TerminalStatus.SCRATCHCARD_NOTAVAILABLE
                                              || item.ImageIndex == (int)TerminalBO.TerminalStatus.CLOSE_SESSION_PENDING
                                              || item.ImageIndex == (int)TerminalBO.TerminalStatus.SERVICE_PENDING
                                              || item.ImageIndex == (int)TerminalBO.TerminalStatus.START_PENDING
                                              || item.ImageIndex == (int)TerminalBO.TerminalStatus.EXTEND_TIME)
                                              && (item.CustomerLoginType == CustomerBO.CustomerType.REGISTERED || item.CustomerLoginType == CustomerBO.CustomerType.MEMBER || item.LoginType == CustomerLoginBO.LoginType.TEMP_LOGIN));

            // If terminal in logout state or session pending state then also allow user for relogin.
            if (item.ImageIndex == (int)TerminalBO.TerminalStatus.SESSION_PENDING
                 || item.ImageIndex == (int)TerminalBO.TerminalStatus.EXTEND_TIME
                 || item.ImageIndex == (int)TerminalBO.TerminalStatus.SERVICE_PENDING
                 || item.ImageIndex == (int)TerminalBO.TerminalStatus.START_PENDING)
            {
                // For these four statuses the earlier result is discarded. Relogin is on only if
                // the first row has session status PENDING and terminal status LOGOUT, compared as
                // enum names. If the query fails or returns nothing, both strings stay empty and
                // relogin is off. So SESSION_PENDING can turn it on here, and EXTEND_TIME can turn
                // it off.
                DataTable dtSessionDetails = null;
                String sessionStatus = string.Empty;
                String terminalStatus = string.Empty;
                
                CProcessingStatus status = TempSessionBO.selectEntities(customerIdCondition, out dtSessionDetails
                    , new string[] {"SessionStatus","TerminalStatus","LoginType"});
                if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dtSessionDetails != null && dtSessionDetails.Rows.Count > 0)
                {
                    sessionStatus = StringUtils.objectToString(dtSessionDetails.Rows[0]["SessionStatus"]);
                    terminalStatus = StringUtils.objectToString(dtSessionDetails.Rows[0]["TerminalStatus"]);
                }
                if ((sessionStatus == TempSessionBO.SessionStatus.PENDING.ToString()) && (terminalStatus == TerminalBO.TerminalStatus.LOGOUT.ToString()))
                {
                    ReLoginSessionMenuItem.Enabled = true;
                }
                else
                {
                    ReLoginSessionMenuItem.Enabled = false;
                }
            }
            #endregion

            if (ReLoginSessionMenuItem.Enabled)
            {
                if (ServerLogin.UserName.ToUpper() != "iiplteam".ToUpper())
                {
                    // The permission id is looked up among the collection's values.
                    ReLoginSessionMenuItem.Enabled = ServerLogin.Permission.ContainsValue((int)PermissionBO.Permissions.RELOGIN_SESSION);
                }
            }

            // fix for vs build ticket ,If member relogin at time of client build , at that time after user login cursor get blocked or will wait to on taskbar
            // because of systemdialog in client when unexpected connection is used , so for version 5.9.0.0 and 5.9.13.X not allow to relogin CSP issued customer
            if (ReLoginSessionMenuItem.Enabled)
            {
                // For a temp login, the final answer comes from TicketBO.isClientSupportTicket on
                // the client version. A version it rejects blocks relogin even after permission
                // passed.
                if (item.LoginType == CustomerLoginBO.LoginType.TEMP_LOGIN)
                {
                    ReLoginSessionMenuItem.Enabled = TicketBO.isClientSupportTicket(item.Version);    
                }
            }               
        }

        /// <summary>
        /// The login item is enabled directly for an idle terminal without a temp session.
        /// Otherwise it may become a walk-in relogin. The method also sets LoginState, and each
        /// branch chooses the item's label.
        /// </summary>
        private void SetCustomerLoginButtonEnable(CCMListViewItem item)
        {
            // For example, ENABLE with TempSessionId 0 enables the item with the add-user label
            // set below.
            CustomerLoginMenuItem.Enabled = (item.ImageIndex == (int)TerminalBO.TerminalStatus.ENABLE
                                              && !(item.TempSessionId > 0));
            if (!CustomerLoginMenuItem.Enabled)
            {
                // include case fo csp issued customer in cafe mode.
                if ((item.LoginType != CustomerLoginBO.LoginType.TEMP_LOGIN) && (item.CustomerLoginType == CustomerBO.CustomerType.ANONYMOUS))
                {
                    // A non-temp anonymous customer in one of these seven statuses turns the item
                    // into a relogin. It is enabled only with a customer id above zero.
                    if (item.ImageIndex == (int)TerminalBO.TerminalStatus.EXTEND_TIME
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.SERVICE_PENDING
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.START_PENDING
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.PASSWORD_EXPIRED
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.SCRATCHCARD_NOTAVAILABLE
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.CLOSE_SESSION_PENDING
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.SESSION_PENDING)
                    {
                        CustomerLoginMenuItem.Enabled = (item.CustomerId > 0);
                        CustomerLoginMenuItem.Text = ApplicationSettings.GetResourceString("ReloginUserText");
                    }
                    else
                    {
                        // Anonymous but in any other status: off, and shown as add user.
                        CustomerLoginMenuItem.Enabled = false;
                        CustomerLoginMenuItem.Text = ApplicationSettings.GetResourceString("AddUserText");
                    }
                }
                else
                {
                    // Registered, member or temp-login customers can't use this item while the
                    // terminal is busy.
                    CustomerLoginMenuItem.Enabled = false;
                    CustomerLoginMenuItem.Text = ApplicationSettings.GetResourceString("AddUserText");
                }

                // LoginState is only assigned inside this disabled-at-first branch. When no
                // condition matches, it keeps its previous value.
                if (item.CustomerLoginType == CustomerBO.CustomerType.ANONYMOUS)
                {
                    if (item.ImageIndex == (int)TerminalBO.TerminalStatus.EXTEND_TIME
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.SERVICE_PENDING
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.START_PENDING)
                    {
                        // For example, an anonymous customer in SERVICE_PENDING gives "LOGIN".
                        LoginState = "LOGIN";
                    }
                }
                if (item.CustomerLoginType == CustomerBO.CustomerType.ANONYMOUS
                    && (item.ImageIndex == (int)TerminalBO.TerminalStatus.PASSWORD_EXPIRED
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.SCRATCHCARD_NOTAVAILABLE
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.CLOSE_SESSION_PENDING
                        || item.ImageIndex == (int)TerminalBO.TerminalStatus.SESSION_PENDING))
                {
                    // This status set does not overlap the one above, so at most one of the two
                    // assignments runs. For example, SESSION_PENDING gives "RELOGINWALKIN".
                    LoginState = "RELOGINWALKIN";
                }
            }
            else
            {
                CustomerLoginMenuItem.Text = ApplicationSettings.GetResourceString("AddUserText");
            }

            // The toolbar button copies the item before the permission and version checks.
            // Permission narrows both together.
            CustomerLoginButton.Enabled = CustomerLoginMenuItem.Enabled;

            if (CustomerLoginMenuItem.Enabled)
            {
                if (ServerLogin.UserName.ToUpper() != "iiplteam".ToUpper())
                {
                    // The permission id is matched against the collection's values.
                    CustomerLoginMenuItem.Enabled = ServerLogin.Permission.ContainsValue((int)PermissionBO.Permissions.LOGIN_TERMINAL);
                    CustomerLoginButton.Enabled = ServerLogin.Permission.ContainsValue((int)PermissionBO.Permissions.LOGIN_TERMINAL);
                }
            }

            //to check if client version is not null
            if (CustomerLoginMenuItem.Enabled)
            {
                // A missing client version disables only the menu item. CustomerLoginButton keeps
                // its state.
                if (item.Version == null || item.Version.Length == 0)
                {
                    CustomerLoginMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enabled only for an idle terminal without a temp session. The label offers the opposite
        /// of the current type: a gaming terminal is offered "user session" and any other is
        /// offered "gaming".
        /// </summary>
        private void SetTeminalTypeMenuEnable(CCMListViewItem item)
        {
            SetGammingTerminalToolStripMenuItem.Enabled = (item.ImageIndex == (int)TerminalBO.TerminalStatus.ENABLE && !(item.TempSessionId > 0));
            // The type lookup runs even when the item is disabled, so the label always reflects
            // the stored type.
            int terminalType = CCMBusiness.TerminalBO.GetTerminalType(item.TerminalName);
            if (terminalType == (int)CCMBusiness.TerminalBO.EnumTerminalType.GAMING)
            {
                SetGammingTerminalToolStripMenuItem.Text = ApplicationSettings.GetResourceString("SetAsUserSessionTerminal");
            }
            else
            {
                SetGammingTerminalToolStripMenuItem.Text = ApplicationSettings.GetResourceString("SetAsGamingTerminal");
            }
        }

        /// <summary>
        /// Requires the REMOTE_TERMINAL_VIEW permission, a client version accepted by
        /// isClientSupportTicket, a status other than LOGOUT or PASSWORD_EXPIRED, and no terminal
        /// server running.
        /// </summary>
        private void SetRemoteViewVisbility(TerminalBO.TerminalStatus xiTerminalStatus, string xiVersion)
        {
            RemoteViewMenuItem.Enabled = (CommonClass.SetUserPermission((int)PermissionBO.Permissions.REMOTE_TERMINAL_VIEW)
                                                    && TicketBO.isClientSupportTicket(xiVersion)
                                                    && xiTerminalStatus != TerminalBO.TerminalStatus.LOGOUT
                                                    && xiTerminalStatus != TerminalBO.TerminalStatus.PASSWORD_EXPIRED
                                                    && !ZalrodexConstants.IsTerminalServerRunning);
        }

        /// <summary>
        /// With both auto close and auto login set, the handler confirms, validates and closes
        /// here. Otherwise it defers to CloseSession. Both paths write the same system-matrix entry
        /// first.
        /// </summary>
        private void CloseSessionButton_Click(object sender, EventArgs e)
        {
            if (ApplicationSettingBO.AutoCloseSession && ApplicationSettingBO.AutoLogin)
            {
                // The session id is read before the prompt, so it reflects the selection at the
                // time of the click.
                int customervisitId = getCustomerSessionId();
                // Button2 makes No the default answer.
                DialogResult result = ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("CloseSessionConfirmation"),
                                                "View Terminal", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                                                MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    SystemMatrixBOObject.SystemMatrixWriter("157");

                    // DoValidate shows its own message when the session is already gone, and the
                    // close is skipped.
                    if (DoValidate(customervisitId))
                    {
                        CloseSessionAutoServer(customervisitId);
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter("157");
                CloseSession();
            }
        }

        /// <summary>
        /// Resolves the customer session of the selected terminal. It returns 0 when nothing is
        /// selected, when no id can be found, or when any step throws.
        /// </summary>
        private int getCustomerSessionId()
        {
            int customerSessionId = 0;
            try
            {
                CCMListViewItem tempListViewItem = getCCMListViewItemByLayout();

                if (tempListViewItem != null)
                {
                    // The condition matches the terminal name and customer id and excludes rows
                    // whose TransferSession is true.
                    string condition = string.Format("{0} = {1} AND {2} = {3} AND {4} = false", TempSessionDBConstants.COLUMN_TERMINALNAME, CDBUtils.convertTextToDBString(tempListViewItem.TerminalName),
                        TempSessionDBConstants.COLUMN_CUSTOMERID, tempListViewItem.CustomerId, TempSessionDBConstants.COLUMN_TRANSFERSESSION);

                    TempSessionEntity tempSessionEntity = new TempSessionEntity();

                    // The entity is filled in place; the return value is not read.
                    TempSessionBO.selectEntity(condition, tempSessionEntity);
                    // A non-positive id is looked up through the pending session instead. Any
                    // exception leaves the result at 0.
                    if (tempSessionEntity != null)
                    {
                        customerSessionId = tempSessionEntity.CustomerSessionId;

                        if (customerSessionId <= 0)
                        {
                            // For example, a temp row holding CustomerSessionId 0 falls back to
                            // the pending-session lookup for that customer.
                            customerSessionId = PendingSessionBO.GetCustomerSessionIDOnCSPIssue(tempListViewItem.CustomerId);
                        }
                    }
                }
            }
            catch
            { }
            return customerSessionId;
        }

        /// <summary>
        /// Counts temp-session rows for the session id. Zero means the session no longer exists, so
        /// a message is shown and false is returned. For example, id 0 with no matching rows fails
        /// here.
        /// </summary>
        private bool DoValidate(int xiCustomerSessionId)
        {
            int result = TempSessionBO.getCount(string.Format("{0} = {1}", TempSessionDBConstants.COLUMN_CUSTOMERSESSIONID, xiCustomerSessionId));
            if (result == 0)
            {
                DialogResult showResult = ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("AutoServerCustomerLogout"),
                                                "View Terminal", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                                MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false when the operator declines a prompt, validation fails, or usage was
        /// repriced. Otherwise it returns true. True doesn't report whether
        /// TempSessionBO.CloseSession succeeded; that result only decides the status set on the UI.
        /// </summary>
        public bool CloseSessionAutoServer(int xiCustomerSessionId)
        {
            bool result = true;
            bool closeSessionResult = false;
            
            try
            {
                CCMListViewItem tempListViewItem = getCCMListViewItemByLayout();

                if (tempListViewItem != null)
                {
                    TempSessionEntity tempSessionEntity = null;
                    // A client whose last update time fails the check triggers a Yes/No prompt
                    // with Yes as the default. Only Yes continues.
                    bool blnTimeResult = TempSessionBO.CheckClientLastUpdatedTime(tempListViewItem.CustomerId, tempListViewItem.TerminalName,out tempSessionEntity);
                    if (!blnTimeResult)
                    {
                        DialogResult TimeOutOfSync = ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("TimeNotSync"),
                                                      "View Terminal", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                                                      MessageBoxDefaultButton.Button1);

                        result = (TimeOutOfSync == DialogResult.Yes);
                    }
                    if (result)
                    {
                        // The session is validated and usage repriced before the client is
                        // contacted. If the grid showed less than the recalculated charge, the
                        // grid is raised and the close stops.
                        if (!DoValidate(xiCustomerSessionId))
                        {
                            return false;
                        }

                        if (UpdateInternetUsage(0)) 
                        {
                            return false;                        
                        }

                        // The wait cursor covers only the client logout call, and the previous
                        // cursor is restored afterwards.
                        Cursor oldCursor = Cursor.Current;

                        Cursor.Current = Cursors.WaitCursor;

                        object clientSyncValue = null;
                        int pendingMinutes = 0;
                        // Asks the client to log out. It returns a sync value for CloseSession and
                        // the pending minutes used in the second repricing.
                        bool clientContacted = TempSessionBO.LogoutClientBeforeCloseSession(tempListViewItem.CustomerId, tempListViewItem.TerminalName, out clientSyncValue, out pendingMinutes);

                        Cursor.Current = oldCursor;

                        if (!clientContacted)
                        {
                            // With no contact, the sync value is dropped and the operator decides
                            // whether to continue. No returns false.
                            clientSyncValue = null;
                            DialogResult showResult = ZalrodexConstants.ShowMessageBox(UILibrary.ApplicationSettings.GetResourceString("TerminalNotContacted"),
                                                          "View Terminal", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                                                          MessageBoxDefaultButton.Button1);
                           
                            result = (showResult == DialogResult.Yes);
                        }
                        if (result)
                        {

                            // Validation and repricing run again, this time adding the pending
                            // minutes returned by the client.
                            if (!DoValidate(xiCustomerSessionId))
                            {
                                return false;
                            }

                            if (UpdateInternetUsage(pendingMinutes)) 
                            {
                                return false;
                            }

                            // The sync value is null here if the client wasn't contacted.
                            closeSessionResult = TempSessionBO.CloseSession(tempListViewItem.CustomerId, tempListViewItem.TerminalName, clientSyncValue,true);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                    // This runs only after the close was attempted. If it failed,
                    // closeSessionResult is still false and the terminal is marked ENABLE below.
                    UpdateInvoice(tempListViewItem);

                    if (!closeSessionResult)
                    {
                        CCMBusiness.TerminalBO.ChangeTerminalStatusOnUI(tempListViewItem.TerminalName, TerminalBO.TerminalStatus.ENABLE, string.Empty, tempListViewItem.Version);
                    }
                    else
                    {
                        // On success the terminal is shown as OFFLINE.
                        CCMBusiness.TerminalBO.ChangeTerminalStatusOnUI(tempListViewItem.TerminalName, TerminalBO.TerminalStatus.OFFLINE, string.Empty, tempListViewItem.Version);
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception is logged with the class and method name, and result is returned
                // with its current value.
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exp.Message);
            }

            return result;
        }

        /// <summary>
        /// Completes the customer's open invoice. It takes the first active, incomplete invoice,
        /// sums its active lines, and writes the completed flag, out-user id, Extra1 of 0, the
        /// total and the customer name.
        /// </summary>
        private static void UpdateInvoice(CCMListViewItem tempListViewItem)
        {
            double totalAmount = 0;

            string custIdCondition = string.Format("{0} = {1}", InvoiceDBConstants.COLUMN_CUSTOMERID, tempListViewItem.CustomerId);
            string invCompletecondition = string.Format("{0} = {1}", InvoiceDBConstants.COLUMN_INVOICECOMPLETE, false);
            string invActiveCondition = string.Format("{0} = {1}", InvoiceDBConstants.COLUMN_ACTIVE, true);

            DataTable dtInvoice = null;
            int invoiceId = 0;
            CProcessingStatus status = InvoiceBO.selectEntities(custIdCondition + " AND " + invCompletecondition + " AND " + invActiveCondition
                                                                    , out dtInvoice
                                                                    , new string[] { InvoiceDBConstants.COLUMN_INVOICEID });

            if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && dtInvoice != null && dtInvoice.Rows.Count > 0)
            {
                // Only the first open invoice is used when several match.
                invoiceId = StringUtils.ObjectToInteger(dtInvoice.Rows[0][InvoiceDBConstants.COLUMN_INVOICEID]);
            }

            // Without an open invoice, invoiceId and the total both stay 0, and the update below
            // runs with InvoiceId 0 in its condition.
            if (invoiceId > 0)
            {
                string condition = string.Format("{0}= {1} AND {2} = True", InvoiceDetailDBConstants.COLUMN_INVOICEID, invoiceId,InvoiceDetailDBConstants.COLUMN_ACTIVE);
                DataTable datatable = null;
                // The quantity column is read by its literal name "Quanity", and the expression
                // below uses the same spelling.
                status = InvoiceDetailBO.selectEntities(condition, out datatable, new string[] { InvoiceDetailDBConstants.COLUMN_PRICE, "Quanity" });
                if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && datatable != null && datatable.Rows.Count > 0)
                {
                    // The total is the sum of the active lines, each its quantity times its unit
                    // price. For example, 20 x 1 and 2 x 3 give 26.
                    datatable.Columns.Add("Amount", typeof(double), "Quanity * " + InvoiceDetailDBConstants.COLUMN_PRICE);
                    // SUM over the computed column gives the invoice total.
                    totalAmount = StringUtils.ObjectToDouble(datatable.Compute("SUM(Amount)", string.Empty));
                }
            }

            // Update Invoice table as invoice completed.
            InvoiceEntity invoiceEntity = new InvoiceEntity();
            invoiceEntity.InvoiceComplete = true;
            // The out-user id is taken from the cache entry keyed by LoggedInUserId.
            invoiceEntity.OutUId = StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache(LoggedInUserId));
            invoiceEntity.Extra1 = 0;
            invoiceEntity.TotalAmount = totalAmount;
            invoiceEntity.InvoiceId = invoiceId;
            invoiceEntity.CustomerName = tempListViewItem.CustomerName;
            string condition1 = string.Format("{0} = {1} AND {2} = {3}", InvoiceDBConstants.COLUMN_CUSTOMERID, tempListViewItem.CustomerId,
                InvoiceDBConstants.COLUMN_INVOICEID, invoiceId);

            // Only the five listed columns are written, on the row that matches both customer and
            // invoice id.
            InvoiceBO.update(invoiceEntity, condition1
                                           , new string[] {InvoiceDBConstants.COLUMN_CUSTOMERNAME
                                               ,InvoiceDBConstants.COLUMN_OUTUID
                                               ,InvoiceDBConstants.COLUMN_EXTRA1
                                               ,InvoiceDBConstants.COLUMN_INVOICECOMPLETE
                                               ,InvoiceDBConstants.COLUMN_TOTALAMOUNT});
        }


        /// <summary>
        /// Recomputes the selected customer's internet charge and raises the grid value if it is
        /// lower. It returns true only when the grid was raised. A null selection throws inside the
        /// try, is logged, and gives false.
        /// </summary>
        private bool UpdateInternetUsage(int xiPendingMinutes)
        {
            bool result = false;

            try
            {
                CCMListViewItem tempListViewItem = getCCMListViewItemByLayout();

                // List data in grid sending charges
                // This charges are sent again since terminal does not get a chance to send them while being logged out
                string condition = string.Format("{0} = {1} AND {2} IS NULL", TempSessionDBConstants.COLUMN_CUSTOMERID,
                    tempListViewItem.CustomerId, TempSessionDBConstants.COLUMN_CUSTOMERRATEPLANID);

                double Rs         = 0.0;
                int    totalMins = 0;

                // With no temp row lacking a rate plan, it returns false without pricing.
                if (TempSessionBO.getCount(condition) > 0)
                {
                    totalMins = TempSessionBO.GetTotalSessionTime(tempListViewItem.CustomerId);
                    totalMins += xiPendingMinutes;
                    // Minutes are the stored session total plus the pending minutes. For example,
                    // 45 plus 5 gives 50, priced from DateTime.MinValue.
                    Rs = CCMBusiness.Calculator.CalculateInternetUsageAmount (DateTime.MinValue, totalMins);                    
                }
                else
                {
                    return result;
                }              

                // Get Grid Data
                DataTable dt = TerminalListGrid.DataSource as DataTable;

                // If data is present and also session is open, we need to update Internet Usage on UI

                if (dt != null && dt.Rows.Count > 0)
                {
                    // Only the row of the terminal whose session is being closed is compared and
                    // updated.
                    DataRow[] filteredRow = dt.Select(String.Format("{0} = {1}", "TerminalName", CDBUtils.convertTextToDBString(tempListViewItem.TerminalName)));
                    if (filteredRow != null && filteredRow.Length > 0)
                    {
                        // Only the first grid row for the terminal is read.
                        double Internetusage = StringUtils.ObjectToDouble(filteredRow[0][Column_InternetUsageRs]);
                        // A grid value equal to double.MinValue is never treated as lower. For
                        // example, grid 10.00 against a calculated 12.50 sets 12.50, shows the
                        // message and returns true; a grid value of 12.50 returns false.
                        if (Internetusage != double.MinValue && Internetusage < Rs)
                        {
                            result = true;

                            filteredRow[0][Column_InternetUsageRs] = Rs;
                            CommonClass.ShowMessage("AutoServerInternetUsageUpdate", "ViewTerminal");
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exp.Message);
            }
            return result;
        }

        /// <summary>
        /// Shows the blank customer-session grid when no terminal is selected, in either the
        /// visible grid or the list view. Exceptions are swallowed.
        /// </summary>
        private void BindCustomerSessionBlankGrid()
        {
            try
            {
                EventLog eventLogObject = GetEvenLogObject();
                if ((TerminalListGrid.Visible && (TerminalListGrid.SelectedRows == null || TerminalListGrid.SelectedRows.Count == 0))
                    || (TerminalListView.SelectedItems.Count == 0))
                {
                    eventLogObject.BindCustomerSessionBlankGrid();
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the bill details for the selected terminal as a modal dialog. IsCloseSession is
        /// false, so the dialog is not part of a close. A system-matrix entry is written first.
        /// </summary>
        private void LoginViewDetailsButton_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("152");
            ViewBillDetail viewBillDetailObject = new ViewBillDetail();
            CCMListViewItem tempListViewItem = getCCMListViewItemByLayout();
            viewBillDetailObject.CustomerID = tempListViewItem.CustomerId;
            viewBillDetailObject.TerminalName = StringUtils.objectToString(tempListViewItem.TerminalName);
            viewBillDetailObject.LoginType = tempListViewItem.LoginType;
            viewBillDetailObject.CustomerType = StringUtils.objectToString(CustomerBO.GetCustomerType(tempListViewItem.CustomerLoginType));
            viewBillDetailObject.IsCloseSession = false;

            viewBillDetailObject.ShowDialog();
        }

        /// <summary>
        /// When the quick-help status for this page is true, the time-in and duration columns are
        /// hidden. The download column shows only when bandwidth is enabled and not hidden. With no
        /// entry for the page, isHide stays false and only the bandwidth setting counts.
        /// </summary>
        public void HideAndShowTerminalGridColumns()
        {
            bool isHide = false;
            if (MainPage.QuickHelpStatus != null && MainPage.QuickHelpStatus.Contains(PageName))
            {
                isHide = StringUtils.ObjectToBool(MainPage.QuickHelpStatus[PageName]);
                TerminalListGrid.Columns[Column_TimeIn].Visible = !isHide;
                TerminalListGrid.Columns[Column_Duration].Visible = !isHide;
            }
            TerminalListGrid.Columns[Column_Download].Visible = CCMBusiness.AdditionalSettingBO.isBandwithEnabled && !isHide;
        }

        public void SetVisibulityOfDownloadColumn()
        {
            // This variant uses the collapsible panel status instead of quick help, then relays
            // out the grid and recolours the download cells.
            TerminalListGrid.Columns[Column_Download].Visible = CCMBusiness.AdditionalSettingBO.isBandwithEnabled && !bColapsablePanelStatus;
            TerminalListGrid.PerformLayout();
            SetBandWidthLimitColor(TerminalListGrid, false);
        }

        //isForEventGrid flag is being used to hadle the color change for both grids;
        public void SetBandWidthLimitColor(DataGridView xiDataGridObject, bool isForEventGrid)
        {
            try
            {
                // Colouring is skipped when bandwidth is off, when the progress display is off,
                // when the grid is null, or for the terminal grid while the panel is collapsed.
                if (!CCMBusiness.AdditionalSettingBO.isBandwithEnabled || (bColapsablePanelStatus && !isForEventGrid) 
                    || !CCMBusiness.BandwidthBO.isShowDownloadProgress || xiDataGridObject == null)
                {
                    return;
                }

                DataGridViewCellStyle defaultFontStyle = new DataGridViewCellStyle();
                defaultFontStyle.Font = new Font(TerminalListGrid.Font, FontStyle.Bold);

                foreach (DataGridViewRow dataGridRow in xiDataGridObject.Rows)
                {
                    double downloadLimit = 0;
                    if(!string.IsNullOrEmpty(StringUtils.objectToString(dataGridRow.Cells[Column_Download].Value)))
                    {
                        // An empty download cell counts as 0.
                        downloadLimit = StringUtils.ObjectToDouble(dataGridRow.Cells[Column_Download].Value);
                    }
                    double percentageLimit = CalculateBandwidthPercentage(downloadLimit, CCMBusiness.BandwidthBO.DownloadLimitValue);

                    DataGridViewCellStyle color = new DataGridViewCellStyle();
                    Color colorChoice = isForEventGrid ? Color.White : Color.Black;                   
                    // Bands: 90 and above is red, 75 and above is orange, 50 and above is blue,
                    // and anything lower keeps white for the event grid or black for the terminal
                    // grid. For example, 80 gives orange.
                    if (percentageLimit >= 90)
                    {
                        colorChoice = isForEventGrid ? CCMUI.UILibrary.ColorManager.BandwidthRed() : CCMUI.UILibrary.ColorManager.BandwidthDarkRed();
                    }
                    else if (percentageLimit >= 75)
                    {
                        colorChoice = isForEventGrid ? CCMUI.UILibrary.ColorManager.BandwidthOrange() : CCMUI.UILibrary.ColorManager.BandwidthDarkOrange();
                    }
                    else if (percentageLimit >= 50)
                    {
                        colorChoice = isForEventGrid ? CCMUI.UILibrary.ColorManager.BandwidthBlue() : CCMUI.UILibrary.ColorManager.BandwidthDarkBlue();
                    }

                    // The event grid colours the whole row background. The terminal grid colours
                    // only the download cell's text, in bold.
                    if (isForEventGrid)
                    {
                        color.BackColor = colorChoice;
                        color.SelectionBackColor = colorChoice;
                        dataGridRow.DefaultCellStyle = color;
                    }
                    else
                    {
                        color.Font = new Font(TerminalListGrid.Font, FontStyle.Bold);
                        color.ForeColor = colorChoice;
                        color.SelectionForeColor = colorChoice;
                        dataGridRow.Cells[Column_Download].Style = color;
                    }
                }
            }
            catch (Exception exp)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }

        /// <summary>
        /// Description:Used set the terminal status color according to terminal status and cutomer name
        /// </summary>
        private void SetTerminalStateColors(DataGridView xiDataGridObject)
        {
            try
            {
                if (xiDataGridObject != null)
                {
                    // Each row is styled independently. A failure stops the loop, and rows styled
                    // before it keep their styles.
                    foreach (DataGridViewRow dataGridRow in xiDataGridObject.Rows)
                    {
                        // The status cell is set to a bold 8.25-point font on every pass.
                        dataGridRow.Cells["TerminalStatus"].Style.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
                        string sTerminalStatus = StringUtils.objectToString(dataGridRow.Cells["TerminalStatus"].Value);
                        string sCustomerType = StringUtils.objectToString(dataGridRow.Cells["CustomerType"].Value);
                        Color TerminalGridcolorChoice = ColorManager.BusyColor();
                        Color CustomerGridcolorChoice = ColorManager.BusyColor();
                        // out arguments have to be assigned by the callee, so the busy-colour
                        // defaults are always replaced. The first colour goes to the status and
                        // name cells, and the second to the customer cells.
                        TerminalGridCellColor(sTerminalStatus,sCustomerType, out TerminalGridcolorChoice, out CustomerGridcolorChoice);

                        dataGridRow.Cells["TerminalStatus"].Style.ForeColor = TerminalGridcolorChoice;
                        dataGridRow.Cells["TerminalName"].Style.ForeColor = TerminalGridcolorChoice;
                        dataGridRow.Cells["TerminalStatus"].Style.SelectionForeColor = TerminalGridcolorChoice;
                        dataGridRow.Cells["TerminalName"].Style.SelectionForeColor = TerminalGridcolorChoice;

                        // The customer cells are coloured only when the row has a customer type.
                        if (!UtilityClass.isNullOrEmpty(sCustomerType, true))
                        {
                            dataGridRow.Cells["CustomerType"].Style.ForeColor = CustomerGridcolorChoice;
                            dataGridRow.Cells["CustomerName"].Style.ForeColor = CustomerGridcolorChoice;
                            dataGridRow.Cells["CustomerType"].Style.SelectionForeColor = CustomerGridcolorChoice;
                            dataGridRow.Cells["CustomerName"].Style.SelectionForeColor = CustomerGridcolorChoice;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }
    }
}
