#region USING DIRECTIVES

using System;
using System.Data;
using System.Windows.Forms;
using GaldaRio.DataType;
using Microsoft.Reporting.WinForms;
using CCMUI.UILibrary;
using CCMBusiness;
using GaldaRio;
using ICSharpCode.SharpZipLib.Zip;

#endregion

namespace CCMUI
{
    public partial class ViewTerminals : CCMForm
    {
        #region VARIABLE DECLARATION

        /// <summary>
        /// singleton instance of ViewTerminals class.
        /// </summary>
        private static ViewTerminals ViewTerminalsObject = null;

        /// <summary>
        /// object of event log form.
        /// </summary>
        public static EventLog EventLogObjectGrid = null;

        /// <summary>
        /// A lock is used to protect operations on one thread, while allowing other threads to continue
        /// </summary>
        private static object syncRoot1 = new Object();

        /// <summary>
        /// table to store requested data
        /// </summary>
        public static DataTable TerminalListGridTable = null;

        /// <summary>
        /// Page name where it has been called
        /// </summary>
        public static string PageLayout = string.Empty;

        /// <summary>
        /// Status of the collapsable panel
        /// </summary>
        public static bool bColapsablePanelStatus = true;

        /// <summary>
        /// Variable for terminal info
        /// </summary>
        public static bool CheckValueForTerminalInfo = false;

        #region BANDWIDTH LIMT ENUM

        /// <summary>
        /// Each member has an explicit underlying value, so a cast to int gives 50, 75 or 90 rather
        /// than 0, 1 or 2. Changing a value changes the meaning of any integer stored or compared
        /// against it.
        /// </summary>
        public enum BandwidthLimt
        {
            Low = 50,
            Medium = 75,
            High = 90
        }

        #endregion

        #region DELEGATE DECLARATIONS

        /// <summary>
        /// Delegate for adding or deleting terminal record onto list view for all users.
        /// </summary>
        public delegate void AddDeleteTerminalDelegate();

        /// <summary>
        /// Delegate for Change status
        /// </summary>
        /// <param name="xiTerminal">Terminal name</param>
        /// <param name="xiTerminalStatus">Terminal Status</param>
        /// <param name="xiCommand">Command to be executed</param>
        public delegate void ChangeStatusDelegate(string xiTerminal, TerminalBO.TerminalStatus xiTerminalStatus, string xiCommand, string xiVersion);

        /// <summary>
        /// Callback signature for applying one power-save type and one CSM setting string across
        /// all terminals. A bound method must take an int and then a string, in that order.
        /// </summary>
        public delegate void ChangeAllTerminalSettingDelegate(int PowerSaveType, string CSMSetting);

        /// <summary>
        /// Delegate for Change Terminal Message
        /// </summary>
        /// <param name="xiTerminalName">Terminal Name</param>
        public delegate void TerminalMessageDelegate(string xiTerminalName);

        #endregion // DELEGAE DECLARATIONS

        #endregion

    }
}
