using System.Windows.Forms;
using CCMBusiness;

namespace CCMUI
{
    /// <summary>
    /// A terminal tile in the terminals view, with the terminal's state and its live session.
    /// </summary>
    public class CCMListViewItem : ListViewItem
    {
        public int TerminalId { get; set; }
        public string TerminalName { get; set; }
        public TerminalBO.TerminalStatus TerminalStatus { get; set; }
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
        public int TerminalId { get; set; }
        public string TerminalName { get; set; }
        public TerminalBO.TerminalStatus TerminalStatus { get; set; }
        public string Version { get; set; }
    }
}
