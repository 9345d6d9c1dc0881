/*
 * Tracks how client terminals change state in the terminal view and keeps the on-screen list
 * items, event log and counters in step. The status handlers refresh a CCMListViewItem's customer
 * fields from the temp-session table, or clear them, and write a login, logout or disconnect
 * message to CCMEventLogs. When the terminal matches closeSessionTerminalName, they also record in
 * closeSessionTerminalStatus whether that terminal is still busy or has ended its session.
 * IdleTerminalStatusChange returns a corrected status from the handshake command and the session's
 * invoice state. Static helpers read the live list through ViewTerminalsObject to build terminal
 * tables and to move the idle and busy totals on each transition. The remaining handlers drive
 * menus, the splitter lines, the quick-help panel and bulk commands to all terminals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CCMEntities;
using System.Reflection;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using System.Management;
using System.Security.Cryptography;
using CCMUI.UILibrary;
using System.Diagnostics;
using System.Xml.XPath;
using ICSharpCode.SharpZipLib.Zip;
using CCMUI.Controls;

namespace CCMUI
{
    public partial class ViewTerminals : CCMForm
    {
        #region Status change Functions
        /// <summary>
        /// Builds the ClientLogout message from the item's CustomerName and customer-type label and
        /// shows it for the terminal. If the resource string is null, nothing happens at all: no
        /// blink, no flash and no log entry. It reads the item's customer fields, so callers must
        /// call it before clearing them.
        /// </summary>
        private void CloseSessionTerminalStatusChange(string xiTerminalName, CCMListViewItem listItem)
        {
            string tmpCustomerLoggedOutMsg = ApplicationSettings.GetResourceString("ClientLogout");
            if (tmpCustomerLoggedOutMsg != null)
            {
                tmpCustomerLoggedOutMsg = tmpCustomerLoggedOutMsg.Replace(ViewTerminals.USERNAME, listItem.CustomerName);
                tmpCustomerLoggedOutMsg = tmpCustomerLoggedOutMsg.Replace(ViewTerminals.LOGINTYPE, CCMBusiness.CustomerBO.GetCustomerType((int)listItem.CustomerLoginType, listItem.CustomerTypeStatus));
                MainPageObject.BlinkHomeTab();
                // The window flashes unless AutoCloseSession is on and
                // DoNotBlinkCCMServerAtTaskbarCheck is off; only that one combination skips the
                // flash, while the home tab blinks in every case.
                if (CCMBusiness.ApplicationSettingBO.AutoCloseSession && CCMBusiness.ApplicationSettingBO.DoNotBlinkCCMServerAtTaskbarCheck)
                    FlashWindow.Flash(MainPageObject);
                else if (!CCMBusiness.ApplicationSettingBO.AutoCloseSession)
                    FlashWindow.Flash(MainPageObject);
                CCMEventLogs.Show(tmpCustomerLoggedOutMsg, xiTerminalName);
            }
        }

        /// <summary>
        /// This is a case-insensitive equality test, so "handshake" matches "HANDSHAKE". Two nulls
        /// compare equal, and a null against any non-null string does not.
        /// </summary>
        private bool StringCompare(string xiString1, string xiStraing2)
        {
            return (string.Compare(xiString1, xiStraing2, true) == 0);
        }

        /// <summary>
        /// Handles a terminal that dropped off abnormally. If it is the terminal whose session is
        /// being closed, the incoming status is folded into one of two outcomes for
        /// closeSessionTerminalStatus. Statuses outside both groups, such as
        /// WaitingForCustomerPayment, leave closeSessionTerminalStatus as it was.
        /// </summary>
        private void AbnormalOffTerminalStatusChange(string xiTerminalName, CCMBusiness.TerminalBO.TerminalStatus xiTerminalStatus, string xiCommand)
        {
            // The length test stops an empty tracked name from matching, since StringCompare would
            // treat an empty name as equal to an empty terminal name.
            if (closeSessionTerminalName != null && closeSessionTerminalName.Length > 0 && StringCompare(closeSessionTerminalName, xiTerminalName))
            {
                if (xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.Busy ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.ClosingSession ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.Idle ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.LogoutRequestReceived)
                {
                    // Busy, ClosingSession, Idle and LogoutRequestReceived all count as the
                    // terminal still being in use.
                    closeSessionTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.Busy;
                }
                else if (xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.SwitchOff)
                {
                    closeSessionTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived;
                }
            }
            // Unlike StringCompare, this comparison is case-sensitive. A command that differs from
            // StartCommand only in case still logs ClientDisconnected.
            if (string.Compare(xiCommand, StartCommand) != 0)
            {
                CCMEventLogs.Show(ApplicationSettings.GetResourceString("ClientDisconnected"), xiTerminalName);
            }
        }

        /// <summary>
        /// Handles a terminal reported idle and returns the status to show, which is the passed-in
        /// status unless a case below replaces it. The three handshake commands reload the customer
        /// from the temp-session table or the pending-invoice table. Any other command clears the
        /// item's customer fields.
        /// </summary>
        private CCMBusiness.TerminalBO.TerminalStatus IdleTerminalStatusChange(string xiTerminalName, CCMBusiness.TerminalBO.TerminalStatus xiTerminalStatus, string xiCommand, CCMListViewItem listItem)
        {

            if (StringCompare(xiCommand, "HANDSHAKE") || StringCompare(xiCommand, "LOGOFFHANDSHAKE") || StringCompare(xiCommand, "SESSIONHANDSHAKE"))
            {
                // This is the same close-session bookkeeping as in
                // AbnormalOffTerminalStatusChange, applied before the session lookup.
                if (closeSessionTerminalName != null && closeSessionTerminalName.Length > 0 && StringCompare(closeSessionTerminalName, xiTerminalName))
                {
                    if (xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.Busy ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.ClosingSession ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.Idle ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.LogoutRequestReceived)
                    {
                        closeSessionTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.Busy;
                    }
                    else if (xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived ||
                        xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.SwitchOff)
                    {
                        closeSessionTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived;
                    }
                }

                // Only the first row of the temp-session result is used. A null table is treated
                // the same as an empty one.
                DataTable CustomerLoggedInDetail = CCMBusiness.TempSessionBO.GetTempSessionInfo(xiTerminalName);

                if (CustomerLoggedInDetail != null && CustomerLoggedInDetail.Rows.Count > 0)
                {
                    listItem.CustomerId = StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["CustomerId"]);
                    listItem.TempSessionId = StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["TempSessionId"]);
                    listItem.CustomerName = StringUtils.objectToString(CustomerLoggedInDetail.Rows[0]["CustomerName"]);
                    listItem.CustomerTypeStatus = StringUtils.ObjectToBool(CustomerLoggedInDetail.Rows[0]["CustomerTypeStatus"]);
                    listItem.LoginType = (getLoginType(StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["LoginType"])));
                    // The session's own kind, as a login gives it (BusyTerminalStatusChange).
                    listItem.CustomerLoginType = StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["CustomerRatePlanId"]) > 0 ? CCMBusiness.CustomerBO.CustomerType.RateOrPackage
                        : StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["CustomerTypeId"]) == 3 ? CCMBusiness.CustomerBO.CustomerType.Prospect : CCMBusiness.CustomerBO.CustomerType.Regular;

                    // A positive InvoiceId means a bill already exists for the session. In that
                    // case the status also depends on whether the customer session is still open.
                    int InvoiceId = StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["InvoiceId"]);

                    if (InvoiceId > 0)
                    {
                        int CustomerSessionId = StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["CustomerSessionId"]);
                        CustomerSessionEntity oCustomerSessionEntity = new CustomerSessionEntity();
                        CCMBusiness.CustomerSessionBO.selectEntity(CustomerSessionId, oCustomerSessionEntity);
                        // The session counts as open only when it was found (id > 0) and its
                        // ToDate is still DateTime.MinValue. For example, HANDSHAKE on an open
                        // session gives LogoutRequestReceived, while any handshake on a session
                        // with a ToDate set gives WaitingForCustomerPayment.
                        if (oCustomerSessionEntity.CustomerSessionId > 0 && oCustomerSessionEntity.ToDate == DateTime.MinValue)
                        {
                            // ToUpper matches the case-insensitive check above, so every command
                            // reaching here hits one of the three cases.
                            switch (xiCommand.ToUpper())
                            {
                                case "HANDSHAKE":
                                    xiTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.LogoutRequestReceived;
                                    break;
                                case "LOGOFFHANDSHAKE":
                                    xiTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.WaitingForCustomerPayment;
                                    break;
                                case "SESSIONHANDSHAKE":
                                    xiTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.Busy;
                                    break;
                            }
                        }
                        else
                        {
                            xiTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.WaitingForCustomerPayment;
                        }
                        oCustomerSessionEntity = null;
                    }
                    else
                    {
                        // With no invoice, the command alone decides: HANDSHAKE gives
                        // LogoutRequestReceived, LOGOFFHANDSHAKE gives WaitingForCustomerPayment
                        // and SESSIONHANDSHAKE gives Busy.
                        switch (xiCommand.ToUpper())
                        {
                            case "HANDSHAKE":
                                xiTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.LogoutRequestReceived;
                                break;
                            case "LOGOFFHANDSHAKE":
                                xiTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.WaitingForCustomerPayment;
                                break;
                            case "SESSIONHANDSHAKE":
                                xiTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.Busy;
                                break;
                        }
                    }
                }
                else if (listItem.TempSessionId <= 0)
                {
                    if (PendingInvoiceTable != null)
                    {
                        DataRow[] findPendingInvoice;
                        // The terminal name goes through CDBUtils.convertTextToDBString to form
                        // the right side of the DataTable filter "TerminalName = ...". Only the
                        // first matching row is used.
                        findPendingInvoice = PendingInvoiceTable.Select(String.Format("{0} = {1}", "TerminalName", CDBUtils.convertTextToDBString(xiTerminalName)));
                        if (findPendingInvoice != null && findPendingInvoice.Length > 0)
                        {
                            listItem.CustomerId = StringUtils.ObjectToInteger(findPendingInvoice[0]["CustomerId"]);
                            listItem.CustomerName = StringUtils.objectToString(findPendingInvoice[0]["CustomerName"]);
                            listItem.CustomerTypeStatus = StringUtils.ObjectToBool(findPendingInvoice[0]["CustomerTypeStatus"]);
                            // A pending invoice for this terminal means the customer still owes
                            // payment. TempSessionId is left unset here, so it stays at or below
                            // zero.
                            xiTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.WaitingForCustomerPayment;
                        }
                    }
                }
            }
            else
            {
                // The logout message is shown before the fields below are cleared, because it
                // reads CustomerName and CustomerLoginType.
                if (StringCompare(xiCommand, "MEMBERLOGOUTWITHOUTBILL"))
                {
                    CloseSessionTerminalStatusChange(xiTerminalName, listItem);
                }
                // Int32.MinValue marks "no session" and "no customer".
                // SendSystemToolToAllTerminals treats only positive values as an occupied
                // terminal.
                listItem.TempSessionId = Int32.MinValue;
                listItem.CustomerId = Int32.MinValue;
                listItem.CustomerName = String.Empty;
                listItem.CustomerLoginType = CCMBusiness.CustomerBO.CustomerType.None;
            }
            return xiTerminalStatus;
        }

        /// <summary>
        /// Handles a terminal that became busy. It loads the first temp-session row into the item
        /// and logs a ClientLogin message built like the logout one. With no row, the item is left
        /// as it was and nothing is logged.
        /// </summary>
        private void BusyTerminalStatusChange(string xiTerminalName, CCMListViewItem listItem)
        {
            DataTable CustomerLoggedInDetail = CCMBusiness.TempSessionBO.GetTempSessionInfo(xiTerminalName);
            if (CustomerLoggedInDetail != null && CustomerLoggedInDetail.Rows.Count > 0)
            {
                listItem.CustomerId = StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["CustomerId"]);
                listItem.TempSessionId = StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["TempSessionId"]);
                listItem.CustomerName = StringUtils.objectToString(CustomerLoggedInDetail.Rows[0]["CustomerName"]);
                listItem.CustomerTypeStatus = StringUtils.ObjectToBool(CustomerLoggedInDetail.Rows[0]["CustomerTypeStatus"]);
                listItem.LoginType = (getLoginType(StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["LoginType"])));

                // A positive rate plan wins over the type id. For example, rate plan 5 with type 3
                // gives RateOrPackage, rate plan 0 with type 3 gives Prospect, and any other type
                // gives Regular.
                if (StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["CustomerRatePlanId"]) > 0)
                {
                    listItem.CustomerLoginType = CCMBusiness.CustomerBO.CustomerType.RateOrPackage;
                }
                else
                {
                    int CustomerTypeId = StringUtils.ObjectToInteger(CustomerLoggedInDetail.Rows[0]["CustomerTypeId"]);
                    listItem.CustomerLoginType = (CustomerTypeId == 3) ? CCMBusiness.CustomerBO.CustomerType.Prospect : CCMBusiness.CustomerBO.CustomerType.Regular;
                }

                string tmpCustomerLoggedInMsg = ApplicationSettings.GetResourceString("ClientLogin");
                if (tmpCustomerLoggedInMsg != null)
                {
                    tmpCustomerLoggedInMsg = tmpCustomerLoggedInMsg.Replace(ViewTerminals.USERNAME, listItem.CustomerName);
                    tmpCustomerLoggedInMsg = tmpCustomerLoggedInMsg.Replace(ViewTerminals.LOGINTYPE, CCMBusiness.CustomerBO.GetCustomerType((int)listItem.CustomerLoginType, listItem.CustomerTypeStatus));
                    CCMEventLogs.Show(tmpCustomerLoggedInMsg, xiTerminalName);
                }
            }
        }

        /// <summary>
        /// Handles a switched-off terminal. It clears the item's customer fields first, then
        /// applies the same close-session bookkeeping as AbnormalOffTerminalStatusChange. For any
        /// command other than StartCommand, it also removes the terminal from the connected list
        /// after logging the disconnect.
        /// </summary>
        private void SwitchedOffTerminalStausChange(string xiTerminalName, CCMBusiness.TerminalBO.TerminalStatus xiTerminalStatus, string xiCommand, CCMListViewItem listItem)
        {
            listItem.TempSessionId = int.MinValue;
            listItem.CustomerId = int.MinValue;
            listItem.CustomerName = String.Empty;
            listItem.CustomerLoginType = CCMBusiness.CustomerBO.CustomerType.None;

            if (closeSessionTerminalName != null && closeSessionTerminalName.Length > 0 && StringCompare(closeSessionTerminalName, xiTerminalName))
            {
                if (xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.Busy ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.ClosingSession ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.Idle ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.LogoutRequestReceived)
                {
                    closeSessionTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.Busy;
                }
                else if (xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived ||
                    xiTerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.SwitchOff)
                {
                    closeSessionTerminalStatus = CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived;
                }
            }
            // This is a case-sensitive comparison, as in AbnormalOffTerminalStatusChange.
            if (string.Compare(xiCommand, StartCommand) != 0)
            {
                CCMEventLogs.Show(ApplicationSettings.GetResourceString("ClientDisconnected"), xiTerminalName);
                CCMBusiness.TerminalBO.DeleteTerminalFromConnectedList(xiTerminalName);
            }
        }
        #endregion
        /// <summary>
        /// Asks for confirmation of a bulk command, then sends it to every terminal that holds no
        /// session or customer. Any command other than the three handled here leaves result as
        /// None, so nothing is sent. For example, with three terminals where one has CustomerId 12,
        /// two receive the command and one warning is shown.
        /// </summary>
        public void SendSystemToolToAllTerminals(CCMBusiness.CCMAppToolBO.AppCommand xiAppCommand)
        {
            DialogResult result = DialogResult.None;
            switch (xiAppCommand)
            {
                case CCMBusiness.CCMAppToolBO.AppCommand.ShutDown:
                    result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ConfirmShutDownAllTerminals"), ApplicationSettings.GetResourceString("ViewTerminal"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    break;
                case CCMBusiness.CCMAppToolBO.AppCommand.Restart:
                    result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ConfirmRestartAllTerminals"), ApplicationSettings.GetResourceString("ViewTerminal"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    break;
                case CCMBusiness.CCMAppToolBO.AppCommand.CloseCCMClient:
                    result = ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ConfirmCloseAllCaféClientsAllTerminals"), ApplicationSettings.GetResourceString("ViewTerminal"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    break;
            }
            // An empty list sends nothing and shows no warning.
            if (result == DialogResult.Yes && TerminalListView != null && TerminalListView.Items.Count > 0)
            {
                bool isSendToAllTerminalSuccess = true;
                foreach (CCMListViewItem listItem in TerminalListView.Items)
                {
                    // Occupied terminals are skipped rather than interrupted. The flag only
                    // records that at least one was skipped, not which one.
                    if (listItem.TempSessionId > 0 || listItem.CustomerId > 0)
                    {
                        isSendToAllTerminalSuccess = false;
                        continue;
                    }
                    CCMBusiness.CCMAppToolBO.SendAppCommandToClient(xiAppCommand, listItem.TerminalName);
                }
                if (!isSendToAllTerminalSuccess)
                {
                    // Only one summary message is shown, however many terminals were skipped.
                    switch (xiAppCommand)
                    {
                        case CCMBusiness.CCMAppToolBO.AppCommand.ShutDown:
                            CCMUI.UILibrary.CommonClass.ShowMessage("SomeTerminalsCannotShutDown", "ViewTerminal");
                            break;
                        case CCMBusiness.CCMAppToolBO.AppCommand.Restart:
                            CCMUI.UILibrary.CommonClass.ShowMessage("SomeTerminalsCannotRestarted", "ViewTerminal");
                            break;
                        case CCMBusiness.CCMAppToolBO.AppCommand.CloseCCMClient:
                            CCMUI.UILibrary.CommonClass.ShowMessage("SomeTerminalsCannotCloseCaféClient", "ViewTerminal");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the terminals whose current status equals the given one exactly.
        /// </summary>
        public static System.Data.DataTable GetTerminalList(CCMBusiness.TerminalBO.TerminalStatus xiTerminalStatus)
        {
            return GetTerminalList(xiTerminalStatus, false);
        }

        /// <summary>
        /// The Busy argument has no effect here, because the true flag switches the filter to
        /// "neither Idle nor SwitchOff". ClosingSession and WaitingForCustomerPayment terminals are
        /// therefore included.
        /// </summary>
        public static System.Data.DataTable GetTerminalListNotSwitchOffNIdle()
        {
            return GetTerminalList(CCMBusiness.TerminalBO.TerminalStatus.Busy, true);
        }

        /// <summary>
        /// Builds a new three-column table from the live list view, so every call is a fresh
        /// snapshot. If ViewTerminalsObject is null, the table is returned empty but still has its
        /// columns.
        /// </summary>
        private static System.Data.DataTable GetTerminalList(CCMBusiness.TerminalBO.TerminalStatus xiTerminalStatus, bool isTerminalListNotSwitchOffNIdle)
        {
            System.Data.DataTable tableTerminalList;
            tableTerminalList = new System.Data.DataTable();
            tableTerminalList.Columns.Add("tTerminalId", typeof(int));
            tableTerminalList.Columns.Add("TerminalName", typeof(string));
            tableTerminalList.Columns.Add("Version", typeof(string));
            if (ViewTerminalsObject != null)
            {
                bool tInsert = false;
                foreach(CCMListViewItem tListItem in ViewTerminalsObject.TerminalListView.Items)
                {
                    if (isTerminalListNotSwitchOffNIdle)
                    {
                        // Only Idle and SwitchOff are left out. Every other status, including
                        // ABNORMALEXIT and TerminateSessionRequestReceived, is included.
                        tInsert = (!(tListItem.TerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.Idle || tListItem.TerminalStatus == CCMBusiness.TerminalBO.TerminalStatus.SwitchOff));
                    }
                    else
                    {
                        tInsert = (tListItem.TerminalStatus == xiTerminalStatus);
                    }
                    if (tInsert)
                    {
                        DataRow rowTerminal;
                        rowTerminal = tableTerminalList.NewRow();
                        // The row is added before its fields are set, and each field is then
                        // filled in through the row already in the table.
                        tableTerminalList.Rows.Add(rowTerminal);
                        rowTerminal["tTerminalId"] = tListItem.TerminalId;
                        rowTerminal["TerminalName"] = tListItem.TerminalName;
                        rowTerminal["Version"] = tListItem.Version;
                    }
                }
            }
            return tableTerminalList;
        }

        /// <summary>
        /// Moves the idleTerminals and busyTerminals totals for one terminal's transition, then
        /// redraws the counts. Busy, ClosingSession, WaitingForCustomerPayment and
        /// LogoutRequestReceived form the busy group. For example, Idle to
        /// WaitingForCustomerPayment gives idle −1 and busy +1, while Busy to ClosingSession
        /// changes neither total. Pairs not listed below leave both totals unchanged but still
        /// redraw.
        /// </summary>
        public static void UpdateStatusCount(CCMBusiness.TerminalBO.TerminalStatus xiOldStatus, CCMBusiness.TerminalBO.TerminalStatus xiNewStatus)
        {
            if (ViewTerminalsObject != null)
            {
                // An unchanged status returns without redrawing, so repeated reports of the same
                // state cost nothing.
                if (xiOldStatus != xiNewStatus)
                {
                    switch (xiOldStatus)
                    {
                        // Leaving an uncounted state only adds to one total, because nothing was
                        // counted for this terminal before (an abnormal end, shown at start, is not counted either).
                        case CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived:
                        case CCMBusiness.TerminalBO.TerminalStatus.SwitchOff:
                        case CCMBusiness.TerminalBO.TerminalStatus.ABNORMALEXIT:
                            switch (xiNewStatus)
                            {
                                case CCMBusiness.TerminalBO.TerminalStatus.Idle:
                                    ViewTerminalsObject.idleTerminals++;
                                    break;
                                case CCMBusiness.TerminalBO.TerminalStatus.Busy:
                                case CCMBusiness.TerminalBO.TerminalStatus.ClosingSession:
                                case CCMBusiness.TerminalBO.TerminalStatus.WaitingForCustomerPayment:
                                case CCMBusiness.TerminalBO.TerminalStatus.LogoutRequestReceived:
                                    ViewTerminalsObject.busyTerminals++;
                                    break;
                            }
                            break;
                        // Idle to ABNORMALEXIT is not listed here, so that transition leaves the
                        // idle total unchanged.
                        case CCMBusiness.TerminalBO.TerminalStatus.Idle:
                            switch (xiNewStatus)
                            {
                                case CCMBusiness.TerminalBO.TerminalStatus.Busy:
                                case CCMBusiness.TerminalBO.TerminalStatus.ClosingSession:
                                case CCMBusiness.TerminalBO.TerminalStatus.WaitingForCustomerPayment:
                                case CCMBusiness.TerminalBO.TerminalStatus.LogoutRequestReceived:
                                    ViewTerminalsObject.idleTerminals--;
                                    ViewTerminalsObject.busyTerminals++;
                                    break;
                                case CCMBusiness.TerminalBO.TerminalStatus.SwitchOff:
                                case CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived:
                                    ViewTerminalsObject.idleTerminals--;
                                    break;
                            }
                            break;
                        case CCMBusiness.TerminalBO.TerminalStatus.Busy:
                        case CCMBusiness.TerminalBO.TerminalStatus.ClosingSession:
                        case CCMBusiness.TerminalBO.TerminalStatus.WaitingForCustomerPayment:
                        case CCMBusiness.TerminalBO.TerminalStatus.LogoutRequestReceived:
                            switch (xiNewStatus)
                            {
                                case CCMBusiness.TerminalBO.TerminalStatus.Idle:
                                    ViewTerminalsObject.busyTerminals--;
                                    ViewTerminalsObject.idleTerminals++;
                                    break;
                                case CCMBusiness.TerminalBO.TerminalStatus.SwitchOff:
                                case CCMBusiness.TerminalBO.TerminalStatus.TerminateSessionRequestReceived:
                                case CCMBusiness.TerminalBO.TerminalStatus.ABNORMALEXIT:
                                    ViewTerminalsObject.busyTerminals--;
                                    break;
                            }
                            break;
                        }
                    ViewTerminalsObject.ShowCountOnScreen();
                }
            }
        }

        /// <summary>
        /// Locking disables both "click here" labels and unlocking enables them again, before the
        /// base class applies its own lock.
        /// </summary>
        public override void ApplyLock(bool xiLock)
        {
            this.ClickHere1Label.Enabled = !xiLock;
            this.ClickHere2Label.Enabled = !xiLock;

            base.ApplyLock(xiLock);
        }

        /// <summary>
        /// Redraws the two divider lines against the splitter after it moves. For example, with the
        /// splitter rectangle at Y = 200, the bottom line sits at Y = 203 and the upper line at Y =
        /// 199, and both stretch to the container's right edge.
        /// </summary>
        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("173");
            this.CCMSpitBottomLine.Location = new System.Drawing.Point(this.splitContainer.SplitterRectangle.Left, this.splitContainer.SplitterRectangle.Y + 3);
            this.CCMSpitBottomLine.Width = this.splitContainer.Right;
            this.ccmSpitUpperLine.Location = new System.Drawing.Point(this.splitContainer.SplitterRectangle.Left, this.splitContainer.SplitterRectangle.Y - 1);
            this.ccmSpitUpperLine.Width = this.splitContainer.Right;
        }
        /// <summary>
        /// Does nothing unless a terminal is selected in the current layout. It sets the shared
        /// isOnlyPowerSave flag to true before calling ChangeTerminalSetting(false).
        /// </summary>
        private void PowerSavetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectedTerminalItem = getCCMListViewItemByLayout();
            if (selectedTerminalItem != null)
            {
                SystemMatrixBOObject.SystemMatrixWriter("228");
                this.isOnlyPowerSave = true;
                ChangeTerminalSetting(false);
            }
        }
        /// <summary>
        /// Makes the same ChangeTerminalSetting(false) call as the power-save item but with
        /// isOnlyPowerSave false, so the two entries differ only by that flag.
        /// </summary>
        private void TerminalSecurityMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                selectedTerminalItem = getCCMListViewItemByLayout();

                if (selectedTerminalItem != null)
                {
                    SystemMatrixBOObject.SystemMatrixWriter("230");
                    isOnlyPowerSave = false;
                    ChangeTerminalSetting(false);
                }
            }
            catch (Exception exp)
            {
                // On any failure, CSMSynchronizeSettings is reset before the error message and log
                // entry.
                CSMSynchronizeSettings = false;

                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("CSMopenerror"), ApplicationSettings.GetResourceString("CSMMessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }

        /// <summary>
        /// A non-left button on a data row selects that row and opens RightClickMenu at the cursor.
        /// A header has RowIndex −1 and is ignored. Clearing ContextMenuStrip afterwards leaves the
        /// grid with no standing menu, so right-clicks outside a row show nothing.
        /// </summary>
        private void TerminalListGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                if (e.RowIndex >= 0)
                {
                    TerminalListGrid.Rows[e.RowIndex].Selected = true;
                    TerminalListGrid.ContextMenuStrip = RightClickMenu;
                    TerminalListGrid.ContextMenuStrip.Show(TerminalListGrid, TerminalListGrid.PointToClient(Control.MousePosition));
                    TerminalListGrid.ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// Assembles the quick-help panel: nine question titles paired by position with nine
        /// answer-control collections. It then docks the split control, places the left and right
        /// panels and subscribes to its QuickHelpClicked event. Any exception is logged and
        /// swallowed, leaving the panel as far as it got.
        /// </summary>
        public void fillInCollapsiable(object sender)
        {
            try
            {
                Control[] arrQuestionTitle = new Control[] { QH_ClientTerminalsTitle, QH_WalkInCustomersTitle, QH_HowtoAssignTerminalTitle, QH_HowToSetSessionTimeOfCustomerTitle, QH_CloseSessionTitle, QH_TransferSessionTitle, QH_RemoteViewerTitle, QH_AdministrativeTaskTitle, QH_RestrictedTaskTitle };
                // QH_UserTypesText is not the Controls collection of a container, so it is wrapped
                // in a collection owned by a new Form. That gives the second answer entry the same
                // type as the others.
                System.Windows.Forms.Control.ControlCollection controlColPopupButton = new System.Windows.Forms.Control.ControlCollection(new System.Windows.Forms.Form());
                controlColPopupButton.AddRange(new Control[] { QH_UserTypesText });
                Control.ControlCollection[] arrQuestionAnswerText = new Control.ControlCollection[] { QH_ClientTerminalsText.Controls, controlColPopupButton, QH_HowtoAssignTerminalText.Controls, QH_HowToSetSessionTimeOfCustomerText.Controls, QH_CloseSessionText.Controls, QH_TransferSessionText.Controls, QH_RemoteViewerText.Controls, QH_AdministrativeTaskText.Controls, QH_RestrictedTaskText.Controls };
                // Both sides are lowercased, so "en-IN" matches "en-in". For that culture, the
                // help area shows only panelSetCafeCode and no question list is built.
                if (ZalrodexConstants.culture.Name.ToLower() == "en-IN".ToLower())
                {
                    HelpTopPanel.Controls.Clear();
                    HelpTopPanel.Controls.Add(panelSetCafeCode);
                    
                }
                else
                {
                    panelSetCafeCode.Visible = false;
                    expandCollapseSplitContUC1.CreateQuickHelpControl(HelpTopPanel, arrQuestionTitle, arrQuestionAnswerText, 6);
                }
                expandCollapseSplitContUC1.Dock = DockStyle.Fill;
                expandCollapseSplitContUC1.AddControlsTopLeft(this.LeftPanel);
                expandCollapseSplitContUC1.AddControlsBottomRight(this.RightHelpPanel);
                // Each call adds another subscription to QuickHelpClicked.
                expandCollapseSplitContUC1.QuickHelpClicked += new EventHandler(expandCollapseSplitContUC1_SplitControlStatus);
                expandCollapseSplitContUC1.SetQuickHelpMode(sender, PageName);
            }
            catch (Exception exp)
            {
                GaldaRio.Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }

        /// <summary>
        /// The event passes the collapsed state as its sender, so sender is cast to bool. A failed
        /// cast, like any other error here, is swallowed by the empty catch. When the state is
        /// true, the TimeIn and Duration columns are hidden. Download shows only when bandwidth
        /// tracking is on and the state is false.
        /// </summary>
        private void expandCollapseSplitContUC1_SplitControlStatus(object sender, EventArgs e)
        {
            try
            {
                bColapsablePanelStatus = (bool)sender;
                TerminalListGrid.Columns[Column_TimeIn].Visible = !bColapsablePanelStatus;
                TerminalListGrid.Columns[Column_Duration].Visible = !bColapsablePanelStatus;
                TerminalListGrid.Columns[Column_Download].Visible = CCMBusiness.AdditionalSettingBO.isBandwithEnabled && !bColapsablePanelStatus;
                TerminalListGrid.PerformLayout();
                if (ViewTerminalsObject != null)
                {
                    EventLog objEventLog = GetEvenLogObject();
                    objEventLog.ShowTerminalInfoTab(cmbTerminalsLayout.Text, bColapsablePanelStatus);
                    SetBandWidthLimitColor(TerminalListGrid, false);
                }

            }
            catch { }
        }

        /// <summary>
        /// The details dialog is constructed even when nothing is selected, but it is shown only
        /// with a selection. CustomerId is passed as stored, which is Int32.MinValue after a status
        /// handler cleared it.
        /// </summary>
        private void LoginViewCustomerDetailsButton_Click(object sender, EventArgs e)
        {
            SystemMatrixBOObject.SystemMatrixWriter("158");
            MiniCCMUI.ViewCustomerDetails objViewCustomerDetails = new MiniCCMUI.ViewCustomerDetails();
            CCMListViewItem selectedViewItem = this.getCCMListViewItemByLayout();
            if (selectedViewItem != null)
            {
                objViewCustomerDetails.CustomerID = selectedViewItem.CustomerId;
                objViewCustomerDetails.ShowDialog();
            }
        }

        /// <summary>
        /// Acts only in grid layout. It refreshes the menu permissions for the selected item. The
        /// detail views refresh only when the item is not Idle, ClosingSession or SwitchOff. The
        /// info grid is fed GetTerminalListNotSwitchOffNIdle, which does include ClosingSession
        /// terminals.
        /// </summary>
        private void TerminalListGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (cmbTerminalsLayout.Text == CCMConstant.TerminalsLayoutGrid)
            {
                CCMListViewItem viewItem = this.getCCMListViewItemByLayout();
                if (viewItem != null)
                {
                    SetContextMenuPermission(viewItem);
                    if (viewItem.TerminalStatus != CCMBusiness.TerminalBO.TerminalStatus.Idle && viewItem.TerminalStatus != CCMBusiness.TerminalBO.TerminalStatus.ClosingSession && viewItem.TerminalStatus != CCMBusiness.TerminalBO.TerminalStatus.SwitchOff)
                    {
                        UpdateTableView(viewItem);
                        if (ViewTerminalsObject != null)
                        {
                            EventLog objEventLog = GetEvenLogObject();
                            DataTable dtTerminals = GetTerminalListNotSwitchOffNIdle();
                            objEventLog.ShowTerminalInfoGrid(TerminalListGridTable, dtTerminals, PageLayout, bColapsablePanelStatus, viewItem.TerminalName, viewItem, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on any mouse button. It maps the grid selection to its list item before setting the
        /// menu permissions.
        /// </summary>
        private void TerminalListGrid_MouseUp(object sender, MouseEventArgs e)
        {
            CCMListViewItem viewItem = GridRowSelectionToListItemSelection();
            SetContextMenuPermission(viewItem);
        }

        /// <summary>
        /// Sets Enabled on each item in turn; an empty array changes nothing.
        /// </summary>
        private static void EnableDisableControls(ToolStripMenuItem[] xiArrControls, bool xiIsEnable)
        {
            foreach (ToolStripMenuItem tobestrip in xiArrControls)
            {
                tobestrip.Enabled = xiIsEnable;
                
            }
        }
    }
}
