namespace CCMUI {
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;

    /// <summary>
    /// static Window For event logs to display event loggings at textbox
    /// </summary>
    public static class CCMEventLogs
    {
        /// <summary>
        /// Display received msg as an event to Default FormName=EventLogs
        /// </summary>
        /// <param name="xiLogMessage"></param>
        public static void Show(String xiLogMessage, String xiTerminalName)
        {
            // Reuses the single form held in EventLog.objForm, creating it on first use, so all
            // messages go to one log window.
            EventLog objEvents = null;
            if (EventLog.objForm == null)
            {
                objEvents = new EventLog();
                EventLog.objForm = objEvents;
            }
            else
                objEvents = EventLog.objForm;

            // Appends the message with its terminal name to the shared window.
            objEvents.BindData(xiLogMessage, xiTerminalName);
        }

        /// <summary>
        /// Display received customer session as an event to Default FormName=EventLogs
        /// </summary>
        /// <param name="xiCustomerId"></param>
        /// <param name="xiCustomerSessionId"></param>
        public static void Show(int xiCustomerId, int xiCustomerSessionId, String xiTerminalName)
        {
            // Same lazy creation as the message overload, so both overloads share the one form.
            EventLog objEvents = null;
            if (EventLog.objForm == null)
            {
                objEvents = new EventLog();
                EventLog.objForm = objEvents;
            }
            else
                objEvents = EventLog.objForm;

            // Logs a customer session event by customer and session ID for the given terminal.
            objEvents.BindData(xiCustomerId, xiCustomerSessionId, xiTerminalName);
        }
    }
}
