using System.Windows.Forms;
using CCMBusiness;

namespace CCMUI
{
    /// <summary>
    /// A terminal tile in the terminals view, with the terminal's state and its live session.
    /// </summary>
    public class CCMListViewItem : ListViewItem
    {
        private TerminalBO.TerminalStatus terminalStatus;

        public int TerminalId { get; set; }
        public string TerminalName { get; set; }

        /// <summary>
        /// A new status moves the terminal in the screen's idle and busy counts and gives the tile its image; a status
        /// that has none of the seven pictures keeps its own number, which the terminal menus test the image index against.
        /// </summary>
        public TerminalBO.TerminalStatus TerminalStatus
        {
            get { return terminalStatus; }
            set
            {
                ViewTerminals.UpdateStatusCount(terminalStatus, value);
                terminalStatus = value;
                ImageIndex = value > TerminalBO.TerminalStatus.LOGGEDOUT ? (int)value : ViewTerminals.GetImageIndexFromTerminalStatus(value, CustomerLoginType, CreditAmount);
            }
        }
        public string Version { get; set; }
        public int TempSessionId { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public CustomerBO.CustomerType CustomerLoginType { get; set; }
        public bool CustomerTypeStatus { get; set; }
        public CustomerLoginBO.LoginType LoginType { get; set; }
        public double CreditAmount { get; set; }
    }

    /// <summary>
    /// A terminal in the session screen's list.
    /// </summary>
    public class CCMListLabelItem : Label
    {
        private TerminalBO.TerminalStatus terminalStatus;

        public int TerminalId { get; set; }
        public string TerminalName { get; set; }

        /// <summary>
        /// A new status moves the terminal in the session screen's idle and busy counts.
        /// </summary>
        public TerminalBO.TerminalStatus TerminalStatus
        {
            get { return terminalStatus; }
            set
            {
                SessionScreen_Mini.UpdateStatusCount(terminalStatus, value);
                terminalStatus = value;
            }
        }
        public string Version { get; set; }
    }
}
