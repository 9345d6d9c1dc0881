namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A customer login: the terminal's request (LoginId, Pwd) and the server's answer with the plans and times.
    /// </summary>
    public class SerializeCustomerLogin : CCMMessage
    {
        public int CustomerId;
        public int CType;
        public int GuestLogoutTime;
        public int LoginType;
        public int TicketDetailID;
        public int Pulse;
        public int TotalTickTime;
        public int SessionIDS;
        public string LoginId;
        public string Pwd;
        public string CustomerName;
        public string Address;
        public string Email;
        public string Gender;
        public string Mobile;
        public string ServerTime;
        public string OldSessionStartTime;
        public string TicketNumber;
        /// <summary>The secret question (one of the LIST the server gives) and its answer, chosen at a registration.</summary>
        public string QuestionText;
        public string AnswerText;
        public bool FirstTimeUpdate;
        public bool NeedConfirmation;
        public decimal TotalProductAmount;
        public double Download;
        public double Upload;
        public double BandWidth;
        public double ClinckDownload;
        public double ClinckUpload;
        public double ClinckBandWidth;
        public SerializeGuestPlan[] RatePlanList;
        public SerializeMemberPlan[] MemberPlanList;
    }
}
