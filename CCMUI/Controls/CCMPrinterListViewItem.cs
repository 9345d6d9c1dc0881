using System.Windows.Forms;

namespace CCMUI
{
    /// <summary>
    /// A printer in the printer setup list, with its settings (those of CCMBusiness.PrinterDetails).
    /// </summary>
    public class CCMPrinterListViewItem : ListViewItem
    {
        public int PrinterDetailId { get; set; }
        public string PrinterName { get; set; }
        public string DriversName { get; set; }
        public string ServerName { get; set; }
        public int Attributes { get; set; }
        public bool MonitorPrinter { get; set; }
        public bool PausedJob { get; set; }
        public bool AddToBill { get; set; }
        public int BWItemId { get; set; }
        public int ColorItemId { get; set; }
        public double PricePerPage { get; set; }
    }
}
