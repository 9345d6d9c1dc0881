/*
 * Sorts printer items in a ListView by casting both arguments to CCMPrinterListViewItem and
 * comparing their MonitorPrinter values with CompareTo.
 */
using System;
using System.Collections.Generic;
using CCMBusiness;
using System.Collections;
using System.Windows.Forms;

namespace CCMUI
{
    #region CompareClass
    /// <summary>
    /// This is used for sorting printer items in ListView
    /// </summary>
    public class CompareClass : IComparer
    {
        public int Compare(object x, object y)
        {
            int nRetVal = 0;
            try
            {
                CCMPrinterListViewItem xItem = (CCMPrinterListViewItem)x;
                CCMPrinterListViewItem yItem = (CCMPrinterListViewItem)y;
                nRetVal = xItem.MonitorPrinter.CompareTo(yItem.MonitorPrinter);
            }
            catch
            {
                // A failed cast, or a null MonitorPrinter on x, is treated as equal instead of
                // throwing.
                nRetVal = 0;
            }
            return nRetVal;
        }
    }
    #endregion

}
