/*
 * Business layer for prepaid login tickets: it generates ticket rows for a ticket plan, looks
 * tickets up, checks a ticket login and builds report and assignment tables. Every read and write
 * is delegated to TicketDAL, and methods here only build the WHERE text from the condition
 * templates below. Those templates use Access-style SQL, with DateValue and #date# literals. A
 * ticket row moves through the Status values, which are stored as integers. Read methods turn
 * those integers into localized labels with GetTicketType before returning tables. Login checks
 * pass through GetTicketDetail, and then through either isTicketUser or TicketValidation.
 */
using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;

using CCMEntities;
using CCMDAL;
using CCMCommunication.SerializeClass;


namespace CCMBusiness
{
    /// <summary>
    /// Static helpers only, so there is no instance state. The only mutable shared values are
    /// LogFileName and the in-memory ticket-number table that GenerateTickets builds for a single
    /// call.
    /// </summary>
    public static class TicketBO
    {
        /// <summary>
        /// Selects tickets still in Printed state (Status 0) whose plan is active. It is used as
        /// the base filter when listing tickets that can still be handed out.
        /// </summary>
        const string CONDTION_PRINTED_TICKET = "Status = 0 AND " + TicketPlanTableName + ".Active = True";
        const string CONDTION_AND_GRANTEDMINUTES = " AND " + Column_GrantedMinutes + " = {0}";
        const string CONDTION_AND_PRICE = " AND " + Column_Price + " = {0}";
        /// <summary>
        /// DateValue drops the time part, so the expiry filter matches a whole calendar day
        /// whatever time is stored.
        /// </summary>
        const string CONDTION_AND_EXPIRYDATE = " AND DateValue(" + TicketPlanTableName + "." + Column_ExpiryDate + ") = #{0}#";
        /// <summary>
        /// Keeps tickets whose plan expiry is today or later. DateValue(now()) is midnight of the
        /// current day, so a ticket expiring today still passes.
        /// </summary>
        const string CONDITION_NON_EXPIRED_TICKET = " AND " + TicketPlanTableName + "." + Column_ExpiryDate + " >= DateValue(now())";
        /// <summary>
        /// Placed after a WHERE condition. The column put into it must come from the allow-list in
        /// GetTicketDetailsForAssignTicket, because it is inserted into the SQL text unescaped.
        /// </summary>
        const string ORDERBY_ASC = " Order by {0} Asc ";
        /// <summary>
        /// Select expression that strips the time from the expiry date and aliases it back to the
        /// same column name, so callers read ExpiryDate as usual.
        /// </summary>
        const string COLOUMN_EXPIRYDATE = "DateValue(" + Column_ExpiryDate + ") AS " + Column_ExpiryDate;
 
        /// <summary>
        /// Filters on the exact day a ticket was submitted and the exact day its plan expires. Both
        /// are compared as dates only.
        /// </summary>
        const string CONDITION_SUBMITDT_AND_EXPIRYDATE = " DATEVALUE(" + TicketPlanTableName + "." + TicketBO.Column_SubmitDt + ") = #{0}#" +
                                                              " AND DATEVALUE(" + TicketPlanTableName + "." + TicketBO.Column_ExpiryDate + ") = #{1}#";
        const string CONDTION_TICKETNUMBER = Column_TicketNumber + " = {0}";
        const string CONDTION_AND_STATUS = " AND Status = {0} ";
        /// <summary>
        /// Finds a ticket by number while leaving out tickets still in Printed state, so an unsold
        /// ticket cannot be used to log in.
        /// </summary>
        const string CONDTION_AND_TICKETNUMBER_STATUS_NOT_PRINTED = Column_TicketNumber + " = {0} AND " + Column_Status + " <> 0";
        /// <summary>
        /// BETWEEN includes both ends, so a from date and a to date on the same day select that
        /// single day.
        /// </summary>
        const string CONDTION_SUBMITD_BETWEEN = " DATEVALUE(" + TicketPlanTableName + "." + Column_SubmitDt + ") BETWEEN #{0}# AND #{1}#";
        const string CONDTION_TICKETPLANID = TableName + "." + Column_TicketPlanID + " = {0} AND " + Column_Active + " = True";
        const string CONDTION_TICKETDETAILID = " TicketDetailID = {0} ";
        /// <summary>
        /// Aggregate expression passed to DataTable.Compute to count in-memory rows that match a
        /// ticket number.
        /// </summary>
        const string COUNT_TICKETNUMBER = "COUNT(" + Column_TicketNumber + ")";
        /// <summary>
        /// Prefix put before every generated ticket number, so numbers are "TK" followed by six
        /// random characters, eight characters in all.
        /// </summary>
        const string TICKET_STARTWITH = "TK";
        const string CONDTION_CUSTOMERID_AND_LIGINTYPE_TICKET = "CustomerId = {0} AND LoginType = 1";
        /// <summary>
        /// Alphabet for random ticket numbers and passwords: the 26 upper-case letters, then the
        /// digits 1 to 9, then 0.
        /// </summary>
        const string TICKET_VALID_CHARACTERS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890";
        const int usernamelength = 8;
        const int passwordlength = 4; 

        public const string strBlock = "Block";

        public const string strStatusValue = "StatusValue";
       
        /// <summary>
        /// Placeholder text for an empty cell. SelectTickets writes the same "-" literal into blank
        /// customer names.
        /// </summary>
        public const string strBlank = "-"; 
         
        /// <summary>
        /// Stored ticket state. The values run from 0 (Printed) to 6 (Deleted). Issued and
        /// Available are aliases that share the integers of Sold (1) and InUse (2), so they never
        /// reach GetTicketType as values of their own.
        /// </summary>
        public enum Status
        {
            Printed,
            Sold,
            InUse,
            Used,
            Expired,
            Blocked,
            Deleted,
            Issued = Sold,
            Available = InUse
        }

        public const string TableName = "tTicketDetail";
        public const string TicketPlanTableName = "tMTicketPlan";

        public const string Column_TicketDetailID = "TicketDetailID";
        public const string Column_TicketNumber = "TicketNumber";
        public const string Column_Password = "Pwd";
        public const string Column_Price = "Price";
        public const string Column_ConsumedMinutes = "ConsumedMinutes";
        public const string Column_Status = "Status";
        public const string Column_CustomerId = "CustomerID";
        public const string Column_Discount = "Discount";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";
        public const string Column_TicketPlanID = "TicketPlanID";
        public const string Column_GrantedMinutes = "GrantedMinutes";
        public const string Column_ExpiryDate = "ExpiryDate";
        public const string Column_PasswordRequired = "PasswordRequired";
        public const string Column_CafeNameRequired = "CafeNameRequired";
        public const string Column_CafeAddressRequired = "CafeAddressRequired";
        public const string Column_ThankNote = "ThankNote";
        /// <summary>
        /// Copied from TicketDAL once, when the type is initialized. A later change to
        /// TicketDAL.LogFileName does not show here unless this field is set again.
        /// </summary>
        public static string LogFileName = TicketDAL.LogFileName;

        /// <summary>
        /// Inserts the plan row and nothing else; ticket rows are made separately by
        /// GenerateTickets. Only after a successful insert is the global flag set that says tickets
        /// exist. A failed insert leaves that flag untouched and returns the DAL status.
        /// </summary>
        public static CProcessingStatus Insert(TicketPlanEntity xiTicketPlan)
        {
          CProcessingStatus processingStatus = TicketPlanDAL.Insert(xiTicketPlan);
          if (processingStatus.ProcessingStatus==CProcessingStatus.Status.Success)
          {
            AdditionalSettingBO.TicketsPresentValue = true;
          }
          return processingStatus;
        }

        /// <summary>
        /// Passes straight to the DAL. Only the named columns of the entity are written, for rows
        /// matching the raw condition text.
        /// </summary>
        public static CProcessingStatus Update(TicketDetailEntity xiTicketDetail, string xiCondition, params string[] xiColumnsToUpdate)
        {
            return TicketDAL.Update(xiTicketDetail, xiCondition, xiColumnsToUpdate);
        }

        public static CProcessingStatus SelectEntities(string xiCondition, out DataTable xidtResult, params string[] xiColumnNames)
        {
            return TicketDAL.SelectEntities(xiCondition,out xidtResult,xiColumnNames);
        }

        /// <summary>
        /// Builds a random string of the requested length from TICKET_VALID_CHARACTERS using the
        /// cryptographic RNG. Each non-zero byte b (1 to 255) picks the character at b % 35. For
        /// example, b = 37 gives index 2, which is 'C'. An exception ends generation and returns
        /// whatever characters were appended so far, which can be an empty string.
        /// </summary>
        public static string GetUniqueKey(int ximaxLength)
        {
            StringBuilder oStringBuilder = new StringBuilder(ximaxLength);
            try
            {
                char[] valid_chars = TICKET_VALID_CHARACTERS.ToCharArray();

                byte[] buff = new byte[1];
                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                rng.GetNonZeroBytes(buff);

                buff = new byte[ximaxLength];
                rng.GetNonZeroBytes(buff);

                foreach (byte b in buff)
                {
                    oStringBuilder.Append(valid_chars[b % (valid_chars.Length - 1)]);
                }
            }
            catch { }
             
          return oStringBuilder.ToString();
        }

        /// <summary>
        /// Creates TicketCount ticket rows for a plan. It loads every existing ticket number once
        /// into a DataTable, then keeps drawing candidate numbers until one is absent from that
        /// table. Each ticket is inserted with Printed status and copies of the plan's price,
        /// minutes and expiry. If the initial select fails or returns no table, nothing is
        /// generated and that status is returned.
        /// </summary>
        public static CProcessingStatus GenerateTickets(TicketPlanEntity xiTicketPlan)
        {
            CProcessingStatus oProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                DataTable dtTickets = null;
                // An empty condition selects ticket numbers from all rows, so uniqueness is
                // checked against the whole table and not just this plan.
                oProcessingStatus = TicketDAL.SelectEntities(string.Empty, out dtTickets, new[] { Column_TicketNumber });

                if (oProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtTickets != null)
                {
                    // One entity object is reused for every insert. Only TicketNumber and Password
                    // change between iterations, so the plan fields are set once here.
                    TicketDetailEntity oTicketDetailEntity = new TicketDetailEntity();
                    oTicketDetailEntity.ConsumedMinutes = 0;
                    oTicketDetailEntity.TicketPlanId = xiTicketPlan.TicketPlanId;
                    oTicketDetailEntity.Active = true;
                    oTicketDetailEntity.Price = xiTicketPlan.Price;
                    oTicketDetailEntity.Status = (int)Status.Printed;
                    oTicketDetailEntity.GrantedMinutes = xiTicketPlan.GrantedMinutes;
                    oTicketDetailEntity.ExpiryDate = xiTicketPlan.ExpiryDate;

                    string lTNumber = string.Empty;
                    string lTPassword = string.Empty;
                    string strWhereCondition = string.Empty;
                    object objCount=0;

                    for (int i = 0; i < xiTicketPlan.TicketCount; i++)
                    {
                        // Retries until the in-memory count for the candidate number is zero, so a
                        // number already in the table or drawn earlier in this batch is rejected
                        // and drawn again.
                        do
                        {
                            lTNumber = TICKET_STARTWITH + GetUniqueKey(6);
                            strWhereCondition = String.Format(CONDTION_TICKETNUMBER, CDBUtils.convertAryTextToDBString(lTNumber));
                            objCount=dtTickets.Compute(COUNT_TICKETNUMBER, strWhereCondition);
                        } while (Convert.ToInt32(objCount) != 0);

                        // When the plan needs no password, lTPassword keeps its initial empty
                        // string. When it does, a fresh four-character password is drawn for each
                        // ticket.
                        if (xiTicketPlan.PasswordRequired)
                            lTPassword = GetUniqueKey(4);

                        oTicketDetailEntity.TicketNumber = lTNumber;
                        oTicketDetailEntity.Password = lTPassword;

                        // Each insert overwrites oProcessingStatus. A failed insert does not stop
                        // the loop, so the value returned reflects the last insert attempt.
                        oProcessingStatus = TicketDAL.Insert(oTicketDetailEntity);
                        if (oProcessingStatus.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            // The new number is added to the lookup table only after a successful
                            // insert, which keeps later draws in this batch from reusing it. The
                            // table has the single TicketNumber column selected above, so a
                            // one-element array fills the row.
                            dtTickets.Rows.Add(new[] { lTNumber});
                            dtTickets.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                oProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, oException.Message);
            }
            return oProcessingStatus;
        }

        /// <summary>
        /// Returns the active tickets of one plan, or whatever table the DAL produced. The DAL
        /// status is not checked, so the result can be null on failure.
        /// </summary>
        public static DataTable GetTickets(int xiTicketPlanID, params string[] xiColumnNames)
        {
            DataTable dtTickets = null;
            String strWhereCondition = string.Format(CONDTION_TICKETPLANID, xiTicketPlanID);
            TicketDAL.SelectEntities(strWhereCondition, out dtTickets, xiColumnNames);
            return dtTickets;
        }

        /// <summary>
        /// Looks up a single ticket by its detail ID. As with GetTickets, the DAL status is ignored
        /// and a null table is passed back as is.
        /// </summary>
        public static DataTable GetTicket(int xiTicketDetailID, params string[] xiColumnNames)
        {
            DataTable dtTicket = null;
            String strWhereCondition = string.Format(CONDTION_TICKETDETAILID, CDBUtils.convertIntegerToDBString(xiTicketDetailID));
            TicketDAL.SelectEntities(strWhereCondition, out dtTicket, xiColumnNames);
            return dtTicket;
        }

        /// <summary>
        /// The dates go through StringUtils.DateToString into the #...# literals, and the filter
        /// compares only the date part of SubmitDt, inclusive at both ends.
        /// </summary>
        public static CProcessingStatus GetTicketSummaryDataReport(DateTime xiFromDate, DateTime xiToDate, out DataTable oDatatable)
        {
            string strWhereCondition = string.Format(CONDTION_SUBMITD_BETWEEN,
               StringUtils.DateToString(xiFromDate),
               StringUtils.DateToString(xiToDate));
            return TicketDAL.GetTicketSummaryDataReport(strWhereCondition, out oDatatable);  
        }

        /// <summary>
        /// Filters on the exact printed (submit) day and expiry day. Minutes and status are added
        /// as filters only when given. Numeric status codes in the result are then replaced with
        /// their localized labels.
        /// </summary>
        public static CProcessingStatus GetTicketHistoryData(DateTime xiPrintedDate,DateTime xiExpiryDate, string xiMinutes, string xiStatus, out DataTable oDatatable)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            oDatatable = null;
            try
            {

                string strWhereCondition = string.Format(CONDITION_SUBMITDT_AND_EXPIRYDATE,
                                  StringUtils.DateToString(xiPrintedDate),
                                  StringUtils.DateToString(xiExpiryDate));

                if (!string.IsNullOrEmpty(xiMinutes))
                {
                    // Non-numeric minutes or status text makes int.Parse throw. The catch below
                    // turns that into a Failure status with oDatatable still null.
                    strWhereCondition += string.Format(CONDTION_AND_GRANTEDMINUTES, int.Parse(xiMinutes, CultureInfo.InvariantCulture));
                }

                if (!string.IsNullOrEmpty(xiStatus))
                {
                    strWhereCondition += string.Format(CONDTION_AND_STATUS, int.Parse(xiStatus, CultureInfo.InvariantCulture));
                }
                
                oCProcessingStatus = TicketDAL.GetTicketHistoryData(strWhereCondition, out oDatatable);

                if (oDatatable != null && oDatatable.Rows.Count > 0)
                {
                    int lineStatus = int.MinValue;
                  
                    // Rewrites each Status cell in place from its integer code to display text.
                    // For example, 4 becomes the "ML_Expired" message, and codes outside 0 to 6
                    // become an empty string.
                    for (int i = 0; i < oDatatable.Rows.Count; i++)
                    {
                       
                        lineStatus = StringUtils.ObjectToInteger(oDatatable.Rows[i][TicketBO.Column_Status]);
                        oDatatable.Rows[i][TicketBO.Column_Status] = GetTicketType(lineStatus);
                    }
                }
            }
            catch (Exception oException)
            {
                oCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, oException.Message);
            }
            return oCProcessingStatus;

        } 

        /// <summary>
        /// Wraps an ID lookup as a condition and reuses GetTicketDetail, so it returns null when no
        /// row matches.
        /// </summary>
        public static TicketDetailEntity getTicketDetail(int xiTicketDeatilId)
        {
            String strWhereCondition = string.Format(CONDTION_TICKETDETAILID, CDBUtils.convertIntegerToDBString(xiTicketDeatilId));
            return GetTicketDetail(strWhereCondition);
        }

        /// <summary>
        /// Purpose             : This Method is return Ticket Detail
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <returns></returns>
        public static TicketDetailEntity GetTicketDetail(string xiCondition)
        {
            TicketDetailEntity voTicket = null;
            CProcessingStatus oCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            DataTable dtTicket = null;
            try
            {
                string[] selectedColumns = new string[]{    Column_TicketDetailID,
                                                            Column_TicketNumber,
                                                            Column_Password,
                                                            Column_CustomerId,
                                                            Column_ConsumedMinutes,
                                                            Column_GrantedMinutes,
                                                            Column_Status,
                                                            Column_ExpiryDate,
                                                            Column_Price,
                                                            Column_PasswordRequired
                                                        };
                oCProcessingStatus = TicketDAL.SelectEntities(xiCondition, out dtTicket, selectedColumns);

                if (dtTicket.Rows.Count > 0)
                {
                    voTicket = new TicketDetailEntity();
                    voTicket.CustomerId = StringUtils.ObjectToInteger(dtTicket.Rows[0][Column_CustomerId]);
                    voTicket.TicketDetailID = StringUtils.ObjectToInteger(dtTicket.Rows[0][Column_TicketDetailID]);
                    voTicket.TicketNumber = StringUtils.objectToString(dtTicket.Rows[0][Column_TicketNumber]);
                    voTicket.Price = StringUtils.ObjectToDouble(dtTicket.Rows[0][Column_Price]);
                    voTicket.ConsumedMinutes = StringUtils.ObjectToInteger(dtTicket.Rows[0][Column_ConsumedMinutes]);
                    voTicket.GrantedMinutes = StringUtils.ObjectToInteger(dtTicket.Rows[0][Column_GrantedMinutes]);
                    voTicket.ExpiryDate = StringUtils.ObjectToDate(dtTicket.Rows[0][Column_ExpiryDate]);
                    voTicket.Status = StringUtils.ObjectToInteger(dtTicket.Rows[0][Column_Status]);
                    voTicket.Password = StringUtils.objectToString(dtTicket.Rows[0][Column_Password]);
                    voTicket.PasswordRequired = StringUtils.ObjectToBool(dtTicket.Rows[0][Column_PasswordRequired]);
                }
            }
            catch (Exception oException)
            {
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, oException.Message);
            }
            return voTicket;
        }
       
        /// <summary>
        /// Accepts a ticket login only for a ticket that has left Printed state and has a customer
        /// assigned (CustomerId &gt; 0). The ticket is always returned through the out parameter,
        /// even when the result is false.
        /// </summary>
        public static Boolean isTicketUser(string xiLoginId, string xiPassword, out TicketDetailEntity TicketDetail)
        {
           Boolean blnStatus = false; 
           string strWhereCondition = string.Format(CONDTION_AND_TICKETNUMBER_STATUS_NOT_PRINTED, CDBUtils.convertTextToDBString(xiLoginId));
            TicketDetail = GetTicketDetail(strWhereCondition);
            if (TicketDetail != null && TicketDetail.CustomerId > 0)
            {
                // The stored number is compared again with string.Compare, which is
                // case-sensitive. A row that the database matched under different letter case is
                // therefore refused.
                if (string.Compare(xiLoginId, TicketDetail.TicketNumber) != 0)
                {
                    blnStatus = false;
                }
                else
                {
                    // A wrong password fails only when the ticket requires one. For a ticket
                    // without a password, any password text is accepted.
                    if (string.Compare(xiPassword, TicketDetail.Password) != 0 && TicketDetail.PasswordRequired)
                        blnStatus = false;
                    else
                        blnStatus = true;
                }

            }
            return blnStatus;

        }

        /// <summary>
        /// Maps a status code to its localized resource text. The aliases Issued and Available need
        /// no cases of their own because they share values with Sold and InUse. Any unknown code
        /// returns an empty string.
        /// </summary>
        public static string GetTicketType(int xiTicketType)
        {
            string TicketType = string.Empty;

            switch (xiTicketType)
            {

                case (int)Status.Printed:
                    TicketType = CCMResources.GetMessage("ML_Printed");
                    break;
                case (int)Status.Sold:
                    TicketType = CCMResources.GetMessage("ML_Sold");
                    break;
                case (int)Status.InUse:
                    TicketType = CCMResources.GetMessage("ML_InUse");
                    break;
                case (int)Status.Used:
                    TicketType = CCMResources.GetMessage("ML_Used");
                    break;
                case (int)Status.Expired:
                    TicketType = CCMResources.GetMessage("ML_Expired");
                    break;
                case (int)Status.Blocked:
                    TicketType = CCMResources.GetMessage("ML_Blocked");
                    break;
                case (int)Status.Deleted:
                    TicketType = CCMResources.GetMessage("ML_Deleted");
                    break;
            }
            return TicketType;
        }

        /// <summary>
        /// Counts tickets that can still be handed out: Printed, plan active, and expiry today or
        /// later. It is the same filter as CONDTION_PRINTED_TICKET plus
        /// CONDITION_NON_EXPIRED_TICKET.
        /// </summary>
        public static int GetCurrentPrintedTicketCount()
        {
            String strWhereCondition = CONDTION_PRINTED_TICKET + " AND " + TicketPlanTableName + "." + Column_ExpiryDate + " >= DateValue(now())";
            return TicketDAL.GetCount(strWhereCondition);
        }

        public static int getCount(String xiCondition)
        {
            return TicketDAL.GetCount(xiCondition);
        }
        /// <summary>
        /// Builds a two-column table of status labels and their numeric values for pick lists. It
        /// always reports Success.
        /// </summary>
        public static CProcessingStatus GetTicketType(out DataTable odtTicketStatus)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

            DataTable dtTicketStatus = new DataTable();
            dtTicketStatus.Columns.Add(Column_Status);
            dtTicketStatus.Columns.Add(strStatusValue);
            int i = 0;
            // The counter i stands in for the enum value, so this relies on Status having
            // consecutive values starting at 0, as it is declared. Deleted is left out of the
            // list, and so are the names after it (Issued and Available repeat Sold and InUse).
            foreach (string loParameter in System.Enum.GetNames(typeof(Status)))
            {
                DataRow oCRow = dtTicketStatus.NewRow();
                oCRow[Column_Status] = GetTicketType(i);
                oCRow[strStatusValue] = i;
                if (i < (int)Status.Deleted)
                dtTicketStatus.Rows.Add(oCRow);
                i++;
            }
            odtTicketStatus = dtTicketStatus;
            return oCProcessingStatus;
        }

        /// <summary>
        /// Purpose             : This method is used for select Tickets
        /// </summary>
        /// <param name="xiCondition"></param>
        /// <param name="xidtResult"></param>
        /// <returns></returns>
        public static CProcessingStatus SelectTickets(string xiCondition, out DataTable xidtResult)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
 
            oCProcessingStatus = TicketDAL.SelectTickets(xiCondition, out xidtResult);

            if (xidtResult != null && xidtResult.Rows.Count > 0)
            {
                int lineStatus = int.MinValue;
                string strCustomerName = string.Empty;
                for (int i = 0; i < xidtResult.Rows.Count; i++)
                {
                    lineStatus = StringUtils.ObjectToInteger(xidtResult.Rows[i][TicketBO.Column_Status]);
                    xidtResult.Rows[i][TicketBO.Column_Status] = TicketBO.GetTicketType(lineStatus);
                    strCustomerName = StringUtils.objectToString(xidtResult.Rows[i]["CustomerName"]);
                    if (strCustomerName == string.Empty)
                    {
                        xidtResult.Rows[i]["CustomerName"] = "-";
                    }
                }

            }

            return oCProcessingStatus;
           
        }

        /// <summary>
        /// Purpose             : This method is to Update Expired Ticket
        /// </summary>
        public static void UpdateExpiryStatus()
        {
            TicketDAL.UpdateExpiryStatus();
        }
        /// <summary>
        /// Purpose             : This method is to check wether the customer is loggedin with ticket or not
        /// Input Params        : Customer id 
        /// </summary>
        public static bool CheckTicketSession(int xiCustomerId)
        {
            String strWhereCondition = string.Format(CONDTION_CUSTOMERID_AND_LIGINTYPE_TICKET, xiCustomerId);
            return TempSessionBO.getCount(strWhereCondition) > 0;
        }
        
        /// <summary>
        /// Purpose             : This method is to check Tickets are supported by particular client
        /// Input Params        : clientversion 
        /// </summary>
        public static bool isClientSupportTicket(string xiVersion)
        {
            return ApplicationSettingBO.ChangeVersionToNumber(xiVersion) > 4000;
        }


        /// <summary>
        /// Purpose             : This method is to GetTickets for Login
        /// Input Params        : login object 
        /// </summary>
        public static SerializeCCMError GetTicketRatePlanList(SerializeCustomerLogin xiLoginObject)
        {
            SerializeCCMError objSerializeCCMError = null;
            try
            {
                string strWhereCondition = string.Format(CONDTION_TICKETNUMBER, CDBUtils.convertTextToDBString(xiLoginObject.TicketNumber));
                TicketDetailEntity TicketDetail = GetTicketDetail(strWhereCondition);
                if (TicketDetail != null && TicketDetail.CustomerId > 0)
                {
                    objSerializeCCMError = TicketValidation(TicketDetail);
                    if(objSerializeCCMError==null)
                    {
                        SerializeMemberPlan oSerializeLoginPlan = new SerializeMemberPlan();
                        oSerializeLoginPlan.TotalMinuteGranted = TicketDetail.GrantedMinutes;
                        // A negative tick time is clamped to zero and written back to the login
                        // object, so later readers of TotalTickTime see the clamped value.
                        xiLoginObject.TotalTickTime = (xiLoginObject.TotalTickTime < 0) ? 0 : xiLoginObject.TotalTickTime;
                        // Remaining balance: granted minus (consumed + current session ticks). For
                        // example, 120 granted, 30 consumed and 15 ticked gives 75. The value is
                        // not clamped, so it can go negative.
                        oSerializeLoginPlan.TotalMinutesBalance = (TicketDetail.GrantedMinutes - (TicketDetail.ConsumedMinutes + xiLoginObject.TotalTickTime)); //Read Remaining Logout Minutes
                        oSerializeLoginPlan.DateOfExpiry = StringUtils.ObjectToDateString(TicketDetail.ExpiryDate);
                        xiLoginObject.MemberPlanList = new[] { oSerializeLoginPlan };
                    }
                }
                else
                {
                    objSerializeCCMError = new SerializeCCMError();
                    objSerializeCCMError.ErrorMessage = CCMResources.GetMessage("NoActiveTicket");
                }
            }
            catch
            {
                objSerializeCCMError = new SerializeCCMError();
                objSerializeCCMError.ErrorMessage = CCMResources.GetMessage("NoActiveTicket");
            }
            return objSerializeCCMError;
        }
        /// <summary>
        /// Purpose             : This method is to TicketValidation
        /// Input Params        : TicketDetail 
        /// </summary>
        public static SerializeCCMError TicketValidation(TicketDetailEntity xiTicketDetail)
        {
            SerializeCCMError objSerializeCCMError = null;
            if (xiTicketDetail!=null && xiTicketDetail.CustomerId>0)
            {
                if (xiTicketDetail.Status == (int)Status.Blocked)
                {
                    objSerializeCCMError = new SerializeCCMError();
                    objSerializeCCMError.ErrorMessage = CCMResources.GetMessage("UnAuthorizedTicket");
                    return objSerializeCCMError;
                }

                DateTime lExpdate = StringUtils.ObjectToDate(xiTicketDetail.ExpiryDate);
                DateTime lCurrDate = StringUtils.ObjectToDate(DateTime.Now);
                int loTotTime = StringUtils.ObjectToInteger(xiTicketDetail.GrantedMinutes);
                int loemp = StringUtils.ObjectToInteger(xiTicketDetail.ConsumedMinutes);

                // Only an expiry strictly before the current date fails, so the time portion of
                // both values also affects the comparison.
                if(DateTime.Compare(lExpdate,lCurrDate)<0)
                {
                    objSerializeCCMError = new SerializeCCMError();
                    objSerializeCCMError.ErrorMessage = CCMResources.GetMessage("ML_TicketExpired");
                    return objSerializeCCMError;
                }

                else if (loemp >= loTotTime)
                {
                    objSerializeCCMError = new SerializeCCMError();
                    objSerializeCCMError.ErrorMessage = CCMResources.GetMessage("ML_TickethoursExpired");
                    return objSerializeCCMError;
                }
                else if (xiTicketDetail.Status == (int)Status.Expired)
                {
                    objSerializeCCMError = new SerializeCCMError();
                    objSerializeCCMError.ErrorMessage = CCMResources.GetMessage("BUnAuthorizedLogin");
                    return objSerializeCCMError;
                }
            }
            else
            {
                objSerializeCCMError = new SerializeCCMError();
                objSerializeCCMError.ErrorMessage = CCMResources.GetMessage("NoActiveTicket");
            }
            return objSerializeCCMError;
        }
        /// <summary>
        /// Purpose             : This method is to get printed ticket details for assigning
        /// </summary>
        public static CProcessingStatus GetTicketDetailsForAssignTicket(string xiGrantedMinutes,string xiPrice,string xiExpiryDate, string xiOrderByColumn, out DataTable xoTicket)
        {
            CProcessingStatus oCProcessingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
            xoTicket = null;
            try
            {
                string strWhereCondition = CONDTION_PRINTED_TICKET;
                if (!string.IsNullOrEmpty(xiGrantedMinutes))
                {
                    strWhereCondition += string.Format(CONDTION_AND_GRANTEDMINUTES, int.Parse(xiGrantedMinutes, CultureInfo.InvariantCulture));
                }
                if (!string.IsNullOrEmpty(xiPrice))
                {
                    // The locale's decimal separator is swapped for a dot, and the value is parsed
                    // and printed again in the invariant culture. For example, "2,50" under a
                    // comma separator becomes "2.5", so the SQL literal is always dot-decimal.
                    xiPrice = xiPrice.Replace(ZalrodexConstants.NumberDecimalSeparatorString, ".");
                    xiPrice = double.Parse(xiPrice, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                    strWhereCondition += string.Format(CONDTION_AND_PRICE, xiPrice);
                }
                // With no expiry date given, tickets are limited to unexpired ones. With a date
                // given, they must expire on that exact day instead, even if that day is already
                // past.
                if (string.IsNullOrEmpty(xiExpiryDate))
                {
                    strWhereCondition += CONDITION_NON_EXPIRED_TICKET;
                }
                else
                {
                    DateTime lExpiryDate = DateTime.Parse(xiExpiryDate, CultureInfo.InvariantCulture);
                    strWhereCondition += string.Format(CONDTION_AND_EXPIRYDATE, StringUtils.DateToString(lExpiryDate));
                }
                string[] aryOrderByColumns = new string[]
                                                {
                                                     Column_TicketDetailID,
                                                     Column_TicketNumber,
                                                     Column_GrantedMinutes,
                                                     Column_Price,
                                                     Column_ExpiryDate
                                                 };
                // The requested sort column is matched case-insensitively against a fixed list.
                // The stored spelling from the list, not the caller's text, is what goes into the
                // ORDER BY.
                string strOrderByColumn = Array.Find(aryOrderByColumns, c => string.Equals(c, xiOrderByColumn, StringComparison.OrdinalIgnoreCase));
                if (strOrderByColumn == null)
                {
                    throw new ArgumentException("Unknown order by column.", "xiOrderByColumn");
                }
                // The ORDER BY clause is appended to the condition string, so the DAL receives
                // filter and ordering together as one piece of text.
                strWhereCondition += string.Format(ORDERBY_ASC,strOrderByColumn);
                string[] arySelectedColumoun = new string[]
                                                {
                                                     Column_TicketDetailID,
                                                     Column_TicketNumber,
                                                     Column_GrantedMinutes,
                                                     Column_Price,
                                                     COLOUMN_EXPIRYDATE

                                                 };
                // The expiry column is selected through COLOUMN_EXPIRYDATE, so returned expiry
                // values carry no time part.
                oCProcessingStatus = TicketDAL.SelectEntities(strWhereCondition, out xoTicket,arySelectedColumoun);           
            }
            catch (Exception oException)
            {
                oCProcessingStatus.ProcessingStatus = CProcessingStatus.Status.Failure;
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name, oException.Message);
            }
            return oCProcessingStatus;
        }
    }
     
}
