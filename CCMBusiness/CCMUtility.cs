namespace CCMBusiness
{
    /// <summary>
    /// Keys of the validation messages handed to UtilityClass.ValidateNumberField, and the item
    /// types of tMItemType.
    /// </summary>
    public static class CCMUtility
    {
        public enum AddNewCGroup
        {
            FieldEmpty = GaldaRio.DataType.UtilityClass.E_NULLOREMPTY,
            OnlyNumber = GaldaRio.DataType.UtilityClass.E_NUMBER,
            NoOfDigitValidation = GaldaRio.DataType.UtilityClass.E_DECIMAL,
            MinusValue = GaldaRio.DataType.UtilityClass.E_ZERO,
            NumberGreaterThanMinimumValue = GaldaRio.DataType.UtilityClass.E_MAXNUMBER,
            DecimalsMoreThanPoints = GaldaRio.DataType.UtilityClass.E_TWODIGITSAFTERDECIMAL
        }

        public static class Constants
        {
            public enum ItemType
            {
                CreditRecharge = 6
            }
        }
    }

    /// <summary>
    /// Column names of tGuestRatePlanDetail, as RatePlanDetailBO holds them.
    /// </summary>
    public class RatePlanDetailEntity
    {
        public static class Property
        {
            public const string FromMin = RatePlanDetailBO.Column_FromMin;
            public const string ToMin = RatePlanDetailBO.Column_ToMin;
            public const string Price = RatePlanDetailBO.Column_Price;
            public const string Active = RatePlanDetailBO.Column_Active;
        }
    }

    /// <summary>
    /// One run of the server program (tServerApplicationSession).
    /// </summary>
    public class ServerApplicationSession
    {
        public ServerApplicationSession()
        {
            ServerApplicationSessionid = int.MinValue;
        }

        public int ServerApplicationSessionid { get; set; }
        public System.DateTime StartTime { get; set; }
        public System.DateTime EndTime { get; set; }
    }

    /// <summary>
    /// Column names of the customer plan rows referenced from tTempSession.
    /// </summary>
    public static class CustomerRatePlanBO
    {
        public const string Column_CustomerRatePlanId = "CustomerRatePlanId";
    }
}

namespace Zalrodex.Business.C2R
{
    /// <summary>
    /// Live-server request ids queued by the small edition (tSystemObjectType.ServiceRequstID).
    /// </summary>
    public enum RealTimeSyncType
    {
        CCMM_LOGOUT = 108
    }
}
