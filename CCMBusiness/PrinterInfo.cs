/*
 * Holds a printer's name, driver name and server name as public fields, each starting as an empty
 * string rather than null, with no behaviour of its own.
 */
using System.Windows.Forms;

using GaldaRio;
using CCMEntities;
using CCMBusiness;
using CCMService;
using CCMDAL;
using GarriVan;

namespace CCMBusiness
{
    /// <summary>
    /// provide properties to assign printer setting
    /// </summary>
    public class PrinterInfo
    {
        public string PrinterName = string.Empty;
        public string DriverName = string.Empty;
        public string ServerName = string.Empty;

        public PrinterInfo()
        {
        }
    }
}
