/*
 * Holds one printer's settings as a data object. It stores names, the ColorItemId, BWItemId and
 * DuplexItemId item ids, flags for pausing jobs, selection, activity and billing, a submit date,
 * an attributes value and a price per page. Every setter only stores its value in the backing
 * field, and every getter returns it unchanged. PrimaryKey and PrinterDetailsId share one field,
 * so the class exposes its id under both names.
 */
using System;
using System.ComponentModel;
using GaldaRio;

namespace CCMBusiness
{
    public class PrinterDetails : CEntityBase, INotifyPropertyChanged
    {
        #region Private Fields
        /// <summary>
        /// int.MinValue marks an id that has not been assigned. The item ids and attributes below
        /// start the same way, so callers can tell an unset value from a real zero.
        /// </summary>
        private int printerDetailsId = int.MinValue;
        private string printerName = String.Empty;
        private string displayPrinterName = String.Empty;
        private string driverName = String.Empty;
        private int colorItemId = Int32.MinValue;
        private int bWItemId = Int32.MinValue;
        private int duplexItemId = Int32.MinValue;
        private bool pauseJob = false;
        private bool selected = false;
        /// <summary>
        /// A new printer starts active, while the pause, selection and billing flags start false.
        /// </summary>
        private bool active = true;
        private bool addToBill = false;
        /// <summary>
        /// A new object carries DateTime.MinValue here until a submit date is assigned.
        /// </summary>
        private DateTime submitDate = DateTime.MinValue;
        private int attributes = int.MinValue;
        /// <summary>
        /// Unlike the ids, the price has no sentinel and starts at 0, so an unset price reads the
        /// same as a zero price.
        /// </summary>
        private double pricePerPage = 0;
        #endregion

        #region Public Properties
        
        public int PrinterDetailsId
        {
            get { return printerDetailsId; }
            set { printerDetailsId = value; }
        }
       
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }
        public string DisplayPrinterName
        {
            get { return displayPrinterName; }
            set { displayPrinterName = value; }
        }
        public string DriverName
        {
            get { return driverName; }
            set { driverName = value; }
        }

       
        public int ColorItemId
        {
            get { return colorItemId; }
            set { colorItemId = value; }
        }
       
       
        public int BWItemId
        {
            get { return bWItemId; }
            set { bWItemId = value; }
        }

        public int DuplexItemId
        {
            get { return duplexItemId; }
            set { duplexItemId = value; }
        }

        public bool PauseJob
        {
            get { return pauseJob; }
            set { pauseJob = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public bool AddToBill
        {
            get { return addToBill; }
            set { addToBill = value; }
        }
      
       
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public DateTime SubmitDate
        {
            get { return submitDate; }
            set { submitDate = value; }
        }
        
        /// <summary>
        /// Reads and writes the same field as PrinterDetailsId, so the two can never differ. For
        /// example, setting PrimaryKey to 7 makes PrinterDetailsId return 7.
        /// </summary>
        public int PrimaryKey
        {
            get { return printerDetailsId; }
            set { printerDetailsId = value; }
        }

        /// <summary>
        /// Stored and returned unchanged, with no range check. It holds int.MinValue until a caller
        /// sets it.
        /// </summary>
        public int Attributes
        {
            get
            {
                return attributes;
            }
            set
            {
                attributes = value;
            }
        }

        public double PricePerPage
        {
            get { return pricePerPage; }
            set { pricePerPage = value; }
        }

        #endregion
    }
}
