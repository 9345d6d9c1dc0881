using GaldaRio.DataType;

namespace CCMUI
{
    /// <summary>
    /// Keys of the validation table handed to GaldaRio.DataType.UtilityClass: each names the rule whose message it
    /// maps to.
    /// </summary>
    public static class UtilityInterface
    {
        public const int MandatoryValidation = UtilityClass.E_NULLOREMPTY;
        public const int CountLessThanNum = UtilityClass.E_MINLENGTH;
        public const int InvNameStartCharacter = UtilityClass.E_INVALIDNAMESTART;
        public const int SplCharNotAllowed = UtilityClass.E_NOSPECIALCHARATSTRINGSTART;
        public const int OnlyNumeric = UtilityClass.E_NUMBER;
        public const int LessThanMaxValue = UtilityClass.E_MAXNUMBER;
        public const int NumberFieldMaxStringLength = UtilityClass.E_TWODIGITSAFTERDECIMAL;
    }
}
