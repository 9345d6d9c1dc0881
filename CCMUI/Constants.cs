namespace CCMUI
{
    /// <summary>
    /// Cache keys and their starting values.
    /// </summary>
    public static class Constants
    {
        public static class CacheWrapper
        {
            /// <summary>MainPage.homepage before any main page has opened (then it holds that page's name).</summary>
            public const string HOMEPAGECHANNEL1 = "HomePageChannel1";
        }
    }

    /// <summary>
    /// Product ids held in the cache key "PID": the UB screens (MainPage, ViewTerminals) run under "10", the CCM
    /// screens (MainPage_Mini, SessionScreen_Mini) under "5".
    /// </summary>
    public static class CCMConstants
    {
        public const string PRODUCT_ID_UB = "10";
        public const string PRODUCT_ID_CCM = "5";
        public const string FT_ACTIVE = "Active";
    }

    /// <summary>Columns of tPrinterDetails.</summary>
    public static class PrinterEntity
    {
        public const string FT_PRINTERDETAILSID = "PrinterDetailsId";
        public const string FT_PRINTERNAME = "PrinterName";
        public const string FT_DRIVERNAME = "DriverName";
        public const string FT_COLORITEMID = "ColorItemId";
        public const string FT_BWITEMID = "BWItemId";
        public const string FT_PAUSEJOB = "PauseJob";
        public const string FT_ADDTOBILL = "AddToBill";
        public const string FT_SELECTED = "Selected";
        public const string FT_ACTIVE = "Active";
    }

    /// <summary>Columns of tItem read for sales.</summary>
    public static class SalesEntity
    {
        public const string FT_SALESPRICE = "SalesPrice";
    }

    /// <summary>Table and column names of tCustomer, and the SQL true.</summary>
    public static class CCMDataBaseConstants
    {
        public const string TCUSTOMER = "tCustomer";
        public const string TCUSTOMER_ACTIVE = "Active";
        public const string TCUSTOMER_NAME = "CustomerName";
        public const string TRUE = "True";
    }

    public static class CustomerSessionDBConstants
    {
        public const string COLUMN_CUSTOMERSESSIONID = "CustomerSessionId";
        public const string COLUMN_GUESTLOGOUTTIME = "GuestLogoutTime";
    }

    public static class TempSessionDBConstants
    {
        public const string COLUMN_CUSTOMERID = "CustomerId";
        public const string COLUMN_CUSTOMERRATEPLANID = "CustomerRatePlanId";
        public const string COLUMN_CUSTOMERSESSIONID = "CustomerSessionId";
        public const string COLUMN_TERMINALNAME = "TerminalName";
        public const string COLUMN_TRANSFERSESSION = "TransferSession";
    }

    public static class InvoiceDBConstants
    {
        public const string COLUMN_INVOICEID = "InvoiceId";
        public const string COLUMN_CUSTOMERID = "CustomerId";
        public const string COLUMN_CUSTOMERNAME = "CustomerName";
        public const string COLUMN_TOTALAMOUNT = "TotalAmount";
        public const string COLUMN_INVOICECOMPLETE = "InvoiceComplete";
        public const string COLUMN_OUTUID = "OutUId";
        public const string COLUMN_EXTRA1 = "Extra1";
        public const string COLUMN_ACTIVE = "Active";
    }

    public static class InvoiceDetailDBConstants
    {
        public const string COLUMN_INVOICEID = "InvoiceId";
        public const string COLUMN_PRICE = "Price";
        public const string COLUMN_ACTIVE = "Active";
    }

    /// <summary>Registry CafeStatus: 1 activated, 2 trial.</summary>
    public enum CafeStatus
    {
        Released = 1,
        Trial = 2
    }

    /// <summary>Customer type of a print job's owner: staff jobs carry none.</summary>
    public enum CustomerType
    {
        Staff = 0
    }

    /// <summary>LoginType of a sale's session: a walk-in's ticket login (CustomerLoginBO.LoginType.Ticket, paid with the
    /// ticket, so not charged for usage at the close), or one made at the server.</summary>
    public enum SystemLogin
    {
        Walkin = 1,
        Server = 3
    }

    public static class CommonConstants
    {
        public static class CCMEnums
        {
            /// <summary>LoginType column of a terminal's live session.</summary>
            public enum LoginType
            {
                NormalLogin = 0,
                AbsoluteLogin = 1
            }
        }
    }

    /// <summary>Ids of tMCustomerType and tMItemType rows, and defaults.</summary>
    public static class CCMSysLib
    {
        public static class Customer
        {
            public enum CustomerType
            {
                RegisteredUser = 1,
                PrepaidMember = 2
            }
        }

        public enum DefaultValue
        {
            Int_Zero = 0
        }
    }

    public static class CProductService
    {
        public enum ProductService
        {
            Product = 1,
            Serivce = 2
        }
    }

    public static class CustomerOrderBO
    {
        public enum ItemTypeEnum
        {
            SoldTicket = 7
        }
    }
}
