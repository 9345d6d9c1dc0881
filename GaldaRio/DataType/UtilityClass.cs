/*
 * Checks user input against rules the caller picks through a Hashtable that maps error codes to
 * message texts; each code present in the table turns on one check. The Validate methods first
 * call CheckPreCondition, which stops at blank input or a failed number-format test. They then
 * walk the table and add the message of each failing check, one per line, so an empty result means
 * the input passed. Most helpers return true when the input breaks a rule, and isValidString can
 * invert isMatch so that a pattern may describe either allowed or forbidden text. The class also
 * holds date comparison and UTF-8 conversion helpers.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using GaldaRio;

namespace GaldaRio.DataType
{
    public static class UtilityClass
    {
        #region ValidationErrorCode
        /// <summary>
        /// Codes 1 to 24 are the Hashtable keys the Validate methods read, and the value stored
        /// under a code is the message returned when that check fails. Keys must be boxed int,
        /// because every loop casts the key with (int).
        /// </summary>
        public const int E_NULLOREMPTY = 1;
        public const int E_MINLENGTH = 2;
        public const int E_MAXLENGTH = 3;
        public const int E_SPECIALCHAR = 4;
        public const int E_CONTAINSPACE = 5;
        public const int E_EMAIL = 6;
        public const int E_INVALIDNAMECHAR = 7;
        public const int E_INVALIDNAMESTART = 8;
        public const int E_LOGINID = 9;
        public const int E_INDIANMOBILE = 10;
        public const int E_INTERNATIONALCONTACTNUMBER = 11;
        public const int E_NUMBER = 12;
        public const int E_DECIMAL = 13;
        public const int E_SIGNEDINTEGER = 14;
        public const int E_SIGNEDDECIMAL = 15;
        public const int E_ZERO = 16;
        public const int E_MAXNUMBER = 17;
        public const int E_DECIMALSEPARATOR = 18;
        public const int E_TWODIGITSAFTERDECIMAL = 19;
        public const int E_COMPAREDATE = 20;
        public const int E_NOSPECIALCHARATSTRINGSTART = 21;
        public const int E_PRODUCTNAME = 22;
        public const int E_UNLISTERROR = 23;
        public const int E_IDCARDNUM = 24;

        // The names the screens use for the codes above, as Hashtable keys.
        public const int EmptyErrMsgKey = E_NULLOREMPTY;
        public const int LengthErrMsgKey = E_MAXLENGTH;
        public const int IntegerErrMsgKey = E_NUMBER;
        public const int GreaterThanErrMsgKey = E_ZERO;

        /// <summary>
        /// Both nested classes only rename codes. An alias and its original are the same key, so a
        /// table cannot hold separate messages for REQUIRED and E_NULLOREMPTY.
        /// </summary>
        public static class ValidationType
        {
            public const int REQUIRED = E_NULLOREMPTY;
            public const int MIN_LENGTH = E_MINLENGTH;
            public const int AS_INPUT_PATTERN = E_INVALIDNAMECHAR;
            public const int IS_INTEGER = E_NUMBER;
            public const int IS_NUMBER = E_DECIMAL;
            public const int NO_ZERO_VALUE = E_ZERO;
            public const int MAX_DIGIT = E_MAXNUMBER;
            public const int MAX_VALUE_WITH_SEPERATOR = E_TWODIGITSAFTERDECIMAL;
        }

        public static class ValidationTypes
        {
            public const int BLANK = E_NULLOREMPTY;
            public const int INVALIDNUMBER_WITHOUTDECIMALS = E_NUMBER;
            public const int INVALIDNUMBER = E_DECIMAL;
            public const int ZERONUMBER = E_ZERO;
            public const int EXCEEDMAXLENGTH = E_MAXNUMBER;
            public const int INVALIDDECIMAL = E_TWODIGITSAFTERDECIMAL;
        }
        #endregion
        #region regular expressions
        /// <summary>
        /// Allows one or more letters, digits, whitespace, dots, underscores or hyphens from start
        /// to end.
        /// </summary>
        public const string Regex_ValidNameChar = @"^[\p{L}\p{N}\s._\-]+$";
        /// <summary>
        /// Only the first character is tested, so "9abc" matches.
        /// </summary>
        public const string Regex_ValidMobileNumberStart = @"^[0987]";
        /// <summary>
        /// Matches when any one forbidden character, whitespace included, appears anywhere; callers
        /// treat a match as the error.
        /// </summary>
        public const string Regex_InValidLoginIdChars = @"[<>|*&?;'\/%\s]";
        public const string Regex_InValidNameStart = @"^[._\-']";
        /// <summary>
        /// A negated class: it matches any character other than digits, brackets, plus, minus,
        /// backslash, comma, dot, colon or whitespace, so a match marks an invalid number.
        /// </summary>
        public const string Regex_InValidInternationalContactNumber = @"[^0-9\)\+\-\(\\,.:\s]";
        /// <summary>
        /// The part before the @ allows letters, digits, underscore, hyphen and dot. It is followed
        /// by either a bracketed three-part numeric prefix or dotted labels, and it ends in 2 to 4
        /// letters or 1 to 3 digits with an optional closing bracket.
        /// </summary>
        public const string Regex_ValidEmail = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        public const string Regex_WholeNumbers_Unsigned = "^[0-9]+$";
        /// <summary>
        /// With "." as the separator, "12", "12." and "12.5" match, while ".5" and "-1" do not,
        /// because a digit must come first and no sign is allowed.
        /// </summary>
        public static readonly string Regex_DecimalNumbers_Unsigned = "^[0-9]+[" + ZalrodexConstants.NumberDecimalSeparatorString + "]?[0-9]*$";
        public const string Regex_IntNumbers = @"^[\+\-]?[0-9]+$";
        /// <summary>
        /// The same shape with an optional leading sign, so "-12.5" matches.
        /// </summary>
        public static readonly string Regex_DecimalNumbers = @"^[\+\-]?[0-9]+[" + ZalrodexConstants.NumberDecimalSeparatorString + "]?[0-9]*$";
        public const string Regex_AlphaNumberic = "/^[a-zA-Z0-9]+$/";
        public const string Regex_AlphaNumbericDot = "[A-Za-z0-9.]";
        public const string Regex_ContainSpace = @"\s";
        public const string Regex_LetterOrDigit = @"^[\p{L}\p{N}]+$";
        /// <summary>
        /// Only the first character is tested, and it must be a letter or digit.
        /// </summary>
        public const string Regex_NoSpecialCharAtStringStart = @"^[\p{L}\p{N}]";
        public const string Regex_ProductName = @"^[\p{L}\p{N}\s._\-\&'\/]+$";
        /// <summary>
        /// The number of digits allowed after the separator comes from ZalrodexConstants. For
        /// example, with 2 allowed, "12.34" matches and "12.345" does not.
        /// </summary>
        public static readonly string Regex_TwoDigitAfterDecimal = @"^[\+\-]?[0-9]+[" + ZalrodexConstants.NumberDecimalSeparatorString + "]?[0-9]{0," + ZalrodexConstants.NoOfDigitAfterDecimal + @"}$";
        public const string Regex_InValidIdCardNumChars = @"[<>|*&?;'\/%]";
        #endregion
        public enum enmJustification { Left, Right };

        #region Validate
        /// <summary>
        /// The input must not be null, because it is trimmed first. When CheckPreCondition reports
        /// blank input or a bad number format, its single message is returned and the range checks
        /// never run. Hashtable enumeration does not follow insertion order, so the order of
        /// messages may differ from the order in which codes were added.
        /// </summary>
        public static string ValidateNumberField(Hashtable xiHashtableObject, string xiInputString, double xiAllowedMaxNumber)
        {
            xiInputString = xiInputString.Trim();
            string lStrErrorMessage = string.Empty;
            bool lBoolStatus = false;
            if (CheckPreCondition(xiHashtableObject, xiInputString, out lStrErrorMessage))
                return lStrErrorMessage;

            foreach (DictionaryEntry lDictEntry in xiHashtableObject)
            {
                // Reset for each entry so that one failure does not add the next entry's message.
                // Codes with no case below, such as E_NULLOREMPTY or E_NUMBER, leave it false
                // because CheckPreCondition already handled them.
                lBoolStatus = false;

                switch ((int)lDictEntry.Key)
                {
                    case E_DECIMALSEPARATOR:
                        lBoolStatus = ContainsDecimalOperator(xiInputString);
                        break;

                    case E_TWODIGITSAFTERDECIMAL:
                        // True when more digits follow the separator than
                        // ZalrodexConstants.NoOfDigitAfterDecimal allows, or when the text is not
                        // a number of that shape at all.
                        lBoolStatus = onlyTwoDigitsAfterDecimal(xiInputString);
                        break;

                    case E_ZERO:
                        lBoolStatus = (IsZero(xiInputString));
                        break;

                    case E_MAXNUMBER:
                        // isAllowedNumber is true for values at or below the limit, so it is
                        // negated to mark an error. With a limit of 100, "150" adds the message
                        // and "100" does not.
                        lBoolStatus = !isAllowedNumber(xiInputString, xiAllowedMaxNumber);
                        break;
                }

                if (lBoolStatus)
                {
                    lStrErrorMessage += lDictEntry.Value + Environment.NewLine;
                }
            }

            return lStrErrorMessage;
        }

        /// <summary>
        /// Runs the plain overload first. The caller's pattern is applied only when that found
        /// nothing and the table has an E_UNLISTERROR message. With xiShouldMatchPattren true a
        /// match is the error, and with false a mismatch is; for example, pattern "^[0-9]+$" with
        /// false makes "12.5" add the E_UNLISTERROR message.
        /// </summary>
        public static string ValidateNumberField(Hashtable xiHashtableObject, string xiInputString, double xiAllowedMaxNumber, string xiRegexPattern, bool xiShouldMatchPattren)
        {
            xiInputString = xiInputString.Trim();
            string lStrErrorMessage = ValidateNumberField(xiHashtableObject, xiInputString, xiAllowedMaxNumber);

            if ((string.IsNullOrEmpty(lStrErrorMessage))
                && (xiHashtableObject.Contains(E_UNLISTERROR) && isValidString(xiInputString, xiRegexPattern, xiShouldMatchPattren)))
            {
                lStrErrorMessage += xiHashtableObject[E_UNLISTERROR] + Environment.NewLine;
            }

            return lStrErrorMessage;
        }

        /// <summary>
        /// Each entry is first tried by ValidateString, which covers length, spaces, e-mail,
        /// login-id and id-card checks. The switch below runs the name, phone and product checks
        /// only when ValidateString reports no error. Lengths are measured on the trimmed text:
        /// with a minimum of 3, "  ab " becomes "ab" of length 2 and adds the E_MINLENGTH message.
        /// </summary>
        public static string ValidateStringField(Hashtable xiHashtableObject, string xiInputString, int xiMinLength, int xiMaxLength)
        {
            xiInputString = xiInputString.Trim();
            string lStrErrorMessage = string.Empty;
            bool lBoolStatus = false;
            if (CheckPreCondition(xiHashtableObject, xiInputString, out lStrErrorMessage))
                return lStrErrorMessage;

            foreach (DictionaryEntry lDictEntry in xiHashtableObject)
            {
                lBoolStatus = ValidateString((int)lDictEntry.Key, xiInputString, xiMinLength, xiMaxLength);

                if (!lBoolStatus)
                {
                    switch ((int)lDictEntry.Key)
                    {
                        case E_INVALIDNAMECHAR:
                            // Not matching the allowed-name pattern is the error, so "abc#" fails
                            // and "abc-1" passes.
                            lBoolStatus = isValidString(xiInputString, Regex_ValidNameChar, false);
                            break;

                        case E_INVALIDNAMESTART:
                            // Here a match is the error: a name that starts with a dot,
                            // underscore, hyphen or apostrophe fails.
                            lBoolStatus = isValidString(xiInputString, Regex_InValidNameStart, true);
                            break;

                        case E_INDIANMOBILE:
                            // Error when the first character is not 0, 9, 8 or 7.
                            lBoolStatus = isValidString(xiInputString, Regex_ValidMobileNumberStart, false);
                            break;

                        case E_INTERNATIONALCONTACTNUMBER:
                            lBoolStatus = isValidString(xiInputString, Regex_InValidInternationalContactNumber, true);
                            break;

                        case E_NOSPECIALCHARATSTRINGSTART:
                            lBoolStatus = isValidString(xiInputString, Regex_NoSpecialCharAtStringStart, false);
                            break;
                        case E_PRODUCTNAME:
                            lBoolStatus = isValidString(xiInputString, Regex_ProductName, false);
                            break;
                        // Falls to default and leaves lBoolStatus unchanged; the login-id check
                        // for this code already ran in ValidateString.
                        case E_LOGINID:
                        default:
                            break;
                    }
                }

                if (lBoolStatus)
                {
                    lStrErrorMessage += lDictEntry.Value + Environment.NewLine;
                }
            }

            return lStrErrorMessage;
        }

        /// <summary>
        /// Adds the same pattern step as the number overload, applied only after every string check
        /// has passed.
        /// </summary>
        public static string ValidateStringField(Hashtable xiHashtableObject, string xiInputString, int xiMinLength, int xiMaxLength, string xiRegexPattern, bool xiShouldMatchPattren)
        {
            xiInputString = xiInputString.Trim();
            string lStrErrorMessage = ValidateStringField(xiHashtableObject, xiInputString, xiMinLength, xiMaxLength);

            if ((string.IsNullOrEmpty(lStrErrorMessage))
                && (xiHashtableObject.Contains(E_UNLISTERROR) && isValidString(xiInputString, xiRegexPattern, xiShouldMatchPattren)))
            {
                lStrErrorMessage += xiHashtableObject[E_UNLISTERROR] + Environment.NewLine;
            }

            return lStrErrorMessage;
        }

        /// <summary>
        /// Unlike the other Validate methods, there is no precondition, and only E_COMPAREDATE sets
        /// the status. The comparator names the relation that counts as an error: with LessThan,
        /// the message is added when xiDateA falls on an earlier day than xiDateB.
        /// </summary>
        public static string ValidateDateField(Hashtable xiHashtableObject, DateTime xiDateA, DateTime xiDateB, DateCheckComparator xiCheckComparator)
        {
            string lStrErrorMessage = string.Empty;
            bool lBoolStatus = false;

            foreach (DictionaryEntry lDictEntry in xiHashtableObject)
            {
                switch ((int)lDictEntry.Key)
                {
                    case E_COMPAREDATE:
                        lBoolStatus = CompareDate(xiDateA, xiDateB, xiCheckComparator);
                        break;
                }

                if (lBoolStatus)
                {
                    lStrErrorMessage += lDictEntry.Value + Environment.NewLine;
                }
            }

            return lStrErrorMessage;
        }
        #endregion

        /// <summary>
        /// Returns true to tell the caller to stop and return xoErrorMsg as it stands. Blank or
        /// whitespace-only input always stops here, and if the table has no E_NULLOREMPTY entry the
        /// message stays empty, so blank input then passes. Otherwise the format checks run in the
        /// order shown, and only the first failing one is reported.
        /// </summary>
        public static bool CheckPreCondition(Hashtable xiHashtableObject, string xiInputString, out string xoErrorMsg)
        {
            xiInputString = xiInputString.Trim();
            xoErrorMsg = string.Empty;

            if (isNullOrEmpty(xiInputString))
            {
                if (xiHashtableObject.Contains(E_NULLOREMPTY))
                    xoErrorMsg = xiHashtableObject[E_NULLOREMPTY] + Environment.NewLine;

                if (xiHashtableObject.Contains(E_CONTAINSPACE) && xiInputString.Length > 0)
                    xoErrorMsg = xiHashtableObject[E_CONTAINSPACE] + Environment.NewLine;

                return true;
            }

            // E_NUMBER accepts only unsigned whole digits, so "-5" and "1.5" stop here.
            if (xiHashtableObject.Contains(E_NUMBER) && !IsNumeric(xiInputString))
            {
                xoErrorMsg = xiHashtableObject[E_NUMBER] + Environment.NewLine;
                return true;
            }

            if (xiHashtableObject.Contains(E_DECIMAL) && !checkNumericValue(xiInputString))
            {
                xoErrorMsg = xiHashtableObject[E_DECIMAL] + Environment.NewLine;
                return true;
            }

            // With false, isValidString is true when the text does not match, so "+42" passes and
            // "4.2" stops with the E_SIGNEDINTEGER message.
            if (xiHashtableObject.Contains(E_SIGNEDINTEGER) && isValidString(xiInputString, Regex_IntNumbers, false))
            {
                xoErrorMsg = xiHashtableObject[E_SIGNEDINTEGER] + Environment.NewLine;
                return true;
            }

            if (xiHashtableObject.Contains(E_SIGNEDDECIMAL) && isValidString(xiInputString, Regex_DecimalNumbers, false))
            {
                xoErrorMsg = xiHashtableObject[E_SIGNEDDECIMAL] + Environment.NewLine;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the input breaks the rule named by entryKey. It returns false both for
        /// a pass and for codes it does not handle, which lets ValidateStringField go on to its own
        /// switch.
        /// </summary>
        private static bool ValidateString(int entryKey, string xiInputString, int xiMinLength, int xiMaxLength)
        {
            #region Check Other validations
           
                xiInputString = xiInputString.Trim();
           
            #endregion

            bool lBoolStatus = false;

            switch (entryKey)
            {
                case E_NULLOREMPTY:
                    lBoolStatus = isNullOrEmpty(xiInputString);
                    break;

                case E_CONTAINSPACE:
                    // Whitespace left after trimming lies inside the text and is an error, so "a
                    // b" fails.
                    lBoolStatus = isValidString(xiInputString, Regex_ContainSpace, true);
                    break;

                case E_EMAIL:
                    // Text that does not match the e-mail pattern is the error.
                    lBoolStatus = isValidString(xiInputString, Regex_ValidEmail, false);
                    break;

                case E_LOGINID:
                    lBoolStatus = isValidString(xiInputString, Regex_InValidLoginIdChars, true);
                    break;

                case E_SPECIALCHAR:
                    // Flags any character that is not a letter or digit, inner spaces included.
                    lBoolStatus = isValidString(xiInputString, Regex_LetterOrDigit, false);
                    break;

                case E_MINLENGTH:
                    // IsValidMinLength and IsValidMaxLength both return true when the length falls
                    // outside the limit.
                    lBoolStatus = IsValidMinLength(xiInputString, xiMinLength);
                    break;

                case E_MAXLENGTH:
                    lBoolStatus = IsValidMaxLength(xiInputString, xiMaxLength);
                    break;

                case E_IDCARDNUM:
                    lBoolStatus = isValidString(xiInputString, Regex_InValidIdCardNumChars, true);
                    break;

                case E_INVALIDNAMECHAR:
                case E_INVALIDNAMESTART:
                default:
                    break;
            }

            return lBoolStatus;
        }

        public enum DateCheckComparator { Equal, NotEqual, EqualOrGreaterThan, EqualOrLessThan, GreaterThan, LessThan, LessThanCurrentDate = LessThan, degreater = GreaterThan };
        /// <summary>
        /// Only the calendar day counts, because .Date drops the time: two values on the same day
        /// at 09:00 and 14:00 compare as equal. LessThanCurrentDate and degreater share the values
        /// of LessThan and GreaterThan, so they take those cases.
        /// </summary>
        public static bool CompareDate(DateTime xiDateA, DateTime xiDateB, DateCheckComparator xiCheckComparator)
        {
            bool lBoolReturnType = false;
            int lIntCheckResult = xiDateA.Date.CompareTo(xiDateB.Date);
            switch (xiCheckComparator)
            {
                case DateCheckComparator.Equal:
                    if (lIntCheckResult == 0) lBoolReturnType = true;
                    break;

                case DateCheckComparator.NotEqual:
                    if (lIntCheckResult != 0) lBoolReturnType = true;
                    break;

                case DateCheckComparator.EqualOrGreaterThan:
                    if (lIntCheckResult >= 0) lBoolReturnType = true;
                    break;

                case DateCheckComparator.EqualOrLessThan:
                    if (lIntCheckResult <= 0) lBoolReturnType = true;
                    break;

                case DateCheckComparator.GreaterThan:
                    if (lIntCheckResult > 0) lBoolReturnType = true;
                    break;

                case DateCheckComparator.LessThan:
                    if (lIntCheckResult < 0) lBoolReturnType = true;
                    break;
            }

            return lBoolReturnType;
        }

        public static bool isAllowedNumber(string xiInputString, double xiMaxNumber)
        {
            // The comparison is "at most", so a value equal to the limit is allowed.
            return (StringUtils.StringToDouble(xiInputString) <= xiMaxNumber);
        }

        /// <summary>
        /// With a_bTrimValues true, whitespace-only text counts as empty. Null is tested before
        /// trimming, so null returns true instead of throwing.
        /// </summary>
        public static bool isNullOrEmpty(string xiInputString, bool a_bTrimValues)
        {
            if (a_bTrimValues)
            {
                if (xiInputString != null)
                {
                    xiInputString = xiInputString.Trim();
                }
            }

            return string.IsNullOrEmpty(xiInputString);
        }

        public static bool isNullOrEmpty(string xiInputString)
        {
            // This overload always trims, so a null input throws NullReferenceException.
            return (string.IsNullOrEmpty(xiInputString.Trim()));
        }

        public static bool IsNumeric(string xiInputString)
        {
            return (isMatch(xiInputString.Trim(), Regex_WholeNumbers_Unsigned));
        }

        public static bool IsZero(string xiInputString)
        {
            // Compares the value returned by StringUtils.StringToDouble with 0, not the text
            // itself.
            return (StringUtils.StringToDouble(xiInputString) == 0);
        }

        public static bool ContainsDecimalOperator(string xiInputString)
        {
            // A plain substring test for the separator string; it does not check that the rest of
            // the text is numeric.
            return (xiInputString.Contains(ZalrodexConstants.NumberDecimalSeparatorString));
        }

        public static bool IsValidMinLength(string xiInputString, int validMinlength)
        {
            // True when the text is too short: with a minimum of 3, "ab" gives true.
            return (xiInputString.Length < validMinlength);
        }

        public static bool IsValidMaxLength(string xiInputString, int validMaxlength)
        {
            return (xiInputString.Length > validMaxlength);
        }

        public static string UTF8ByteArrayToString(Byte[] xiCharacters)
        {

            UTF8Encoding lEncoding = new UTF8Encoding();
            // A UTF8Encoding created this way does not throw on invalid bytes and replaces them
            // with replacement characters.
            String lStrConstructedString = lEncoding.GetString(xiCharacters);
            return (lStrConstructedString);
        }



        public static Byte[] StringToUTF8ByteArray(string xiXmlString)
        {
            UTF8Encoding lEncoding = new UTF8Encoding();
            Byte[] lByteArray = lEncoding.GetBytes(xiXmlString);
            return lByteArray;
        }


        public static bool onlyTwoDigitsAfterDecimal(string xiInputString)
        {
            // Negated, so true means the text fails Regex_TwoDigitAfterDecimal.
            return (!isMatch(xiInputString.Trim(), Regex_TwoDigitAfterDecimal));
        }

        public static bool checkNumericValue(string xiInputString)
        {
            return (isMatch(xiInputString.Trim(), Regex_DecimalNumbers_Unsigned));
        }

        /// <summary>
        /// Returns true when the match cannot run. An invalid pattern or a null input lands in the
        /// catch, is logged under this class's name, and keeps the default of true. isValidString
        /// therefore reads such a failure as an error when xiShouldMatchPattern is true and as a
        /// pass when it is false.
        /// </summary>
        public static bool isMatch(string xiInputString, string xiRegex_Pattern)
        {
            bool lBoolReturnType = true;
            try
            {
                lBoolReturnType = Regex.IsMatch(xiInputString.Trim(), xiRegex_Pattern);
            }
            catch (Exception ex)
            {
                
                Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,string.Format("{0} {1}", xiRegex_Pattern, ex.Message));
            }
            return lBoolReturnType;
        }


        /// <summary>
        /// With xiShouldMatchPattern true, a match returns true; with false, the result is inverted
        /// so that a mismatch returns true. Callers read true as a broken rule, so the flag decides
        /// whether the pattern describes forbidden or allowed text.
        /// </summary>
        public static bool isValidString(string xiInputString, string xiRegex_Pattern, bool xiShouldMatchPattern)
        {
            if (xiShouldMatchPattern)
                return isMatch(xiInputString, xiRegex_Pattern);
            else
                return (!isMatch(xiInputString, xiRegex_Pattern));
        }
    }
}
