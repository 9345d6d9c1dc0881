/*
 * Provides static helpers for strings and for turning loosely typed values, often straight from
 * data tables, into strings, numbers and dates. The number converters catch every conversion error
 * and return the type's MinValue as a "no value" marker. The matching ...ToString helpers turn
 * that marker back into an empty string, so a value can go to text and back and still read as
 * blank. Date conversion is a chain: ObjectToDateTime parses the value, DateTimeToString renders
 * it as month-first date text plus a 12-hour time, and ConvertToDateTime parses that text again.
 * Date text depends on settings read from ZalrodexConstants, and the private isNull treats
 * DBNull.Value the same as null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GaldaRio;

namespace GaldaRio.DataType
{
    /// <summary>
    /// Several methods take their first parameter with "this", so they can also be called as
    /// extension methods on object, string or double.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// Used only by applyMask: Left fills the mask's '#' slots from the start of the value,
        /// Right fills them from the end.
        /// </summary>
        public enum enmJustification
        {
            Left = 0,
            Right
        };

        public const string STRING_EMPTY = "";

        /// <summary>
        /// This function returns the value comparison for the passed string values 
        /// </summary>
        /// <param name="a_sValue1">String Value1 for Comparison</param>
        /// <param name="a_sValue2">String Value2 for Comparison</param>
        public static bool isEqual(string a_sValue1, string a_sValue2, bool a_bTreatNullAsBlank)
        {
            if (a_bTreatNullAsBlank)
            {
                // Concatenating with + treats null as empty and never yields null, so the second
                // test is true only when both values are null or empty. For example, null and ""
                // give "" and count as equal, while "a" and null give "a" and do not.
                return (a_sValue1 == a_sValue2) || (String.IsNullOrEmpty(a_sValue1 + a_sValue2));
            }
            else
                return (a_sValue1 == a_sValue2);
        }

        /// <summary>
        /// Trimming runs before upper-casing, and both run before the null-as-blank test. With
        /// trimming and null-as-blank on, "  " and null compare equal: "" + null is "". ToUpper
        /// uses the current culture.
        /// </summary>
        public static bool isEqual(string a_sValue1, string a_sValue2, bool a_bTreatNullAsBlank, bool a_bIgnoreCase, bool a_bTrimValues)
        {
            if (a_bTrimValues)
            {
                if (a_sValue1 != null)
                {
                    a_sValue1 = a_sValue1.Trim();
                }

                if (a_sValue2 != null)
                {
                    a_sValue2 = a_sValue2.Trim();
                }
            }

            if (a_bIgnoreCase)
            {
                if (a_sValue1 != null)
                {
                    a_sValue1 = a_sValue1.ToUpper();
                }

                if (a_sValue2 != null)
                {
                    a_sValue2 = a_sValue2.ToUpper();
                }
            }

            if (a_bTreatNullAsBlank)
            {
                return (a_sValue1 == a_sValue2) || (String.IsNullOrEmpty(a_sValue1 + a_sValue2));
            }
            else
                return (a_sValue1 == a_sValue2);
        }

        /// <summary>
        /// This function returns true if the value of argument is null or empty
        /// </summary>
        /// <param name="a_sValueToCheck">string value to be checked</param>         
        public static bool isNullOrEmpty(string a_sValueToCheck, bool a_bTrimValues)
        {
            // With trimming, a string holding only whitespace counts as empty.
            if (a_bTrimValues)
            {
                if (a_sValueToCheck != null)
                {
                    a_sValueToCheck = a_sValueToCheck.Trim();
                }
            }

            return String.IsNullOrEmpty(a_sValueToCheck);
        }

        /// <summary>
        /// Returns true as soon as any character is a Unicode decimal digit. Null, empty and
        /// whitespace-only input return false.
        /// </summary>
        public static bool isDigitContainsInString(string xiStringValue)
        {
            bool retVal = false;
            // The blank check trims only for the test; the loop still walks the original,
            // untrimmed string.
            if (!isNullOrEmpty(xiStringValue, true))
            {
                foreach (char c in xiStringValue)
                {
                    retVal = Char.IsDigit(c);
                    if (retVal == true)
                        break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// checks if the given value contains only letters or only letter or digits and not digits, 
        /// allow space if affirmative.
        /// </summary>
        /// <param name="a_sValue"></param>
        /// <param name="bAllowSpace"></param>
        /// <returns></returns>
        public static bool isDigitOrLetterOnly(String a_sValue, bool bAllowSpace)
        {
            Char[] l_oChar;
            int l_iLength;
            int i;
            // Starts as true, so null, empty or whitespace-only input returns true without any
            // character being checked.
            bool l_bRet = true;
            if (!isNullOrEmpty(a_sValue, true))
            {

                l_oChar = a_sValue.ToCharArray();
                l_iLength = l_oChar.Length;
                for (i = 0; i < l_iLength; i++)
                {
                    if (!(Char.IsLetterOrDigit(l_oChar[i])))
                    {
                        // Only the plain space character is let through when spaces are allowed;
                        // tabs and other whitespace still fail. For example, "ab 12" gives true
                        // with bAllowSpace set and false without it.
                        if (bAllowSpace && l_oChar[i] == ' ')
                        {
                            continue;
                        }
                        else
                        {
                            l_bRet = false;
                            break;
                        }
                    }
                }
            }
            return l_bRet;
        }




        /// <summary>
        /// This function converts the object to string. If the object is null or some exception occurs, it returns an empty string
        /// </summary>
        /// <param name="a_oString"></param>
        /// <returns></returns>
        public static string objectToString(this object a_oString)
        {
            // Extension form: null or DBNull gives "". If the object's own ToString throws, the
            // catch also gives "".
            string l_sRetValue = "";
            try
            {
                if (!isNull(a_oString))
                {
                    l_sRetValue = a_oString.ToString();
                }
            }
            catch (Exception)
            {
                l_sRetValue = "";
            }
            return l_sRetValue;
        }

        public static string objectToString(object a_oString, bool a_bTreatNullAsBlank)
        {
            // Unlike the one-argument overload, this returns null for null or DBNull unless
            // a_bTreatNullAsBlank is set. It also returns null when ToString throws.
            string l_sRetValue = null;
            try
            {
                if (!isNull(a_oString))
                {
                    l_sRetValue = a_oString.ToString();
                }
                else if (a_bTreatNullAsBlank)
                {
                    l_sRetValue = "";
                }
            }
            catch (Exception)
            {
                l_sRetValue = null;
            }
            return l_sRetValue;
        }


        public static string objectToString(object a_oString, bool a_bTreatNullAsBlank, string a_sDefaultValue)
        {
            string l_sRetValue = null;
            try
            {
                if (!isNull(a_oString))
                {
                    l_sRetValue = a_oString.ToString();
                }
                else if (a_bTreatNullAsBlank)
                {
                    l_sRetValue = "";
                }

                // The default replaces any result that is null, empty or whitespace only. For
                // example, an object whose text is "  " gives a_sDefaultValue. A result that is
                // not blank is returned untrimmed.
                if (isNullOrEmpty(l_sRetValue, true))
                {
                    l_sRetValue = a_sDefaultValue;
                }
            }
            catch (Exception)
            {
                // If ToString throws, the caller's default is returned rather than null.
                l_sRetValue = a_sDefaultValue;
            }
            return l_sRetValue;
        }

        /// <summary>
        /// This function returns a separator which can be used for the passed string
        /// </summary> 
        /// <param name="a_sValue"></param>
        /// <returns></returns>
        public static char getSeparator(string a_sValue, string a_sUsedSeprator)
        {
            // Candidates are tried in order '^', '`', 'œ'. Each test checks the candidate chosen
            // so far, so the next one is tried only when the current one occurs in a_sValue.
            char l_enmSeparator = '^';
            if (a_sValue.Contains(l_enmSeparator.ToString()))
            {
                l_enmSeparator = '`';
            }
            if (a_sValue.Contains(l_enmSeparator.ToString()))
            {
                l_enmSeparator = 'œ';
            }
            if (a_sValue.Contains(l_enmSeparator.ToString()))
            {
                l_enmSeparator = 'œ';
            }
            return l_enmSeparator;
        }


        /// <summary>
        /// this function returns a string which contains distinct entries from the passed source string separated by the given separator
        /// </summary>
        /// <param name="a_sSourceString">contains the source string that needs to be converted to  distinct tokens</param>
        /// <param name="a_sSeprator">string seprator</param>
        /// <returns>string containing distinct tokens</returns>
        public static string getDistinctTokens(string a_sSourceString, string a_sSeprator)
        {
            // Split treats each character of a_sSeprator as its own delimiter, so a
            // multi-character separator acts as a set of single-character delimiters.
            string[] l_sTokens = a_sSourceString.Split(a_sSeprator.ToCharArray());
            int l_iTokensCount = l_sTokens.Length;
            StringBuilder l_sDistinctString = new StringBuilder();
            bool l_bRepeated = false;
            // Each token is compared, case-sensitively, with all earlier tokens, so the first
            // occurrence keeps its place and later repeats are skipped. For example, "a,b,a,,c"
            // with "," keeps a, b, "" and c, giving "a,b,,c". The nested scan makes the cost
            // quadratic in the number of tokens.
            for (int i = 0; i < l_iTokensCount; i++)
            {
                l_bRepeated = false;
                for (int j = 0; j < i; j++)
                {
                    if (l_sTokens[i] == l_sTokens[j])
                    {
                        l_bRepeated = true;
                        break;
                    }
                }
                if (!l_bRepeated)
                {
                    l_sDistinctString.Append(l_sTokens[i]);
                    l_sDistinctString.Append(a_sSeprator);
                }
            }
            if (l_sDistinctString.Length > 0)
            {
                // Drops one character from the end. With a one-character separator, that is the
                // separator added after the last kept token. An empty source splits into one empty
                // token, appends one separator, and returns "".
                l_sDistinctString.Remove(l_sDistinctString.Length - 1, 1);
            }
            return l_sDistinctString.ToString();
        }


        /// <summary>
        /// this function returns a string which contains with enclosed string entries from the passed source string
        /// </summary>
        /// <param name="a_sEntries">contains the string that contains entries with comma separator</param>
        /// <param name="a_sSeparator">string seprator</param>
        /// <param name="a_sEnclosingString">string that needs to be enclosed</param>
        /// <returns>string contains entries enclosed</returns>
        public static string encloseStringEntries(string a_sEntries, string a_sSeparator, string a_sEnclosingString)
        {
            // As in getDistinctTokens, each separator character splits on its own, but the full
            // separator string is written back between entries.
            String[] l_sEntriesList = a_sEntries.Split(a_sSeparator.ToCharArray());
            StringBuilder l_oEntriesEnclosed = new StringBuilder();
            foreach (string l_sEntry in l_sEntriesList)
            {
                // Format places the enclosing string on both sides of the entry and then adds the
                // separator. For example, "a,b" with "," and "'" becomes "'a','b',", and the
                // separator after the last entry is removed below.
                l_oEntriesEnclosed.Append(String.Format("{1}{0}{1}{2}", l_sEntry, a_sEnclosingString, a_sSeparator));
            }
            if (l_oEntriesEnclosed.Length > 0)
            {
                // Removes the whole trailing separator. Empty input splits into one empty entry,
                // so the result is just the enclosing string twice, such as "''".
                l_oEntriesEnclosed.Remove(l_oEntriesEnclosed.Length - a_sSeparator.Length, a_sSeparator.Length);
            }
            return l_oEntriesEnclosed.ToString();
        }
        /// <summary>
        /// returns a string, which contains the substring of the passed value, by removing the string from the left
        /// </summary>
        /// <param name="a_sValue">string from which sub string to be removed</param>
        /// <param name="a_sStringToRemove">string to be removed</param>
        /// <returns>sub string</returns> 
        public static string stripCharactersFromLeft(string a_sValue, string a_sStringToRemove)
        {
            // If either argument is null, empty or whitespace only, a_sValue is returned unchanged
            // and untrimmed.
            if (!(isNullOrEmpty(a_sValue, true) || isNullOrEmpty(a_sStringToRemove, true)))
            {
                char[] l_cchars = a_sStringToRemove.ToCharArray();
                a_sValue = a_sValue.Trim();
                // TrimStart removes any leading characters that appear in the set, not the exact
                // substring. For example, "  00123" with "0" becomes "123", and "abcx" with "cab"
                // becomes "x". The value was also trimmed on both sides just before.
                a_sValue = a_sValue.TrimStart(l_cchars);
            }
            return a_sValue;
        }


        /// <summary>
        /// This function applies the passed mask for the given value. If the passed text value is null, 
        /// the function returns the mask with # replaced by white space
        /// </summary>
        /// <param name="a_sValue">string containg the value</param>
        /// <param name="a_sMask">mask</param>
        /// <param name="a_enmJustification">justification indicating the location of the mask</param>
        /// <returns>masked output</returns>
        public static string applyMask(string a_sValue, string a_sMask, enmJustification a_enmJustification)
        {
            int l_iTextLength;
            string l_sMask;
            int i;
            if (!isNullOrEmpty(a_sValue, true))
            {
                a_sValue = a_sValue.Trim();
            }
            else
            {
                // A blank or null value becomes empty, so the mask is returned with every '#'
                // turned into a space.
                a_sValue = string.Empty;
            }
            l_iTextLength = 0;
            l_sMask = a_sMask;
            if (a_enmJustification == enmJustification.Left)
            {
                // Each Insert followed by Remove replaces exactly one character, so the mask keeps
                // its length and index i stays in step with a_sMask. Non-'#' characters are kept
                // as written. Value characters beyond the number of '#' slots are dropped from the
                // end. For example, "###-####" with "12345" gives "123-45  ".
                for (i = 0; i < a_sMask.Length; i++)
                {
                    if (l_sMask[i].ToString() == "#")
                    {
                        if (l_iTextLength < a_sValue.Length)
                        {
                            l_sMask = l_sMask.Insert(i, a_sValue[l_iTextLength].ToString());
                            l_sMask = l_sMask.Remove(i + 1, 1);
                            l_iTextLength++;
                        }
                    }
                }
            }
            else
            {
                // Right justification walks both the mask and the value backwards, so the value's
                // last character lands in the last '#' slot and surplus characters are dropped
                // from the front. For example, "###-####" with "12345" gives "  1-2345".
                l_iTextLength = a_sValue.Length - 1;
                for (i = a_sMask.Length - 1; i >= 0; i--)
                {
                    if (l_sMask[i].ToString() == "#")
                    {
                        if (l_iTextLength >= 0)
                        {
                            l_sMask = l_sMask.Insert(i, a_sValue[l_iTextLength].ToString());
                            l_sMask = l_sMask.Remove(i + 1, 1);
                            l_iTextLength--;
                        }
                    }
                }
            }
            // Unfilled '#' slots become spaces. A '#' that came from the value itself is also
            // turned into a space here.
            l_sMask = l_sMask.Replace("#", " ");
            return l_sMask;
        }


        /// <summary>
        /// this function is used to remove the applied mask from the passed string
        /// </summary>
        /// <param name="a_sValue">string value</param>
        /// <returns>resulting string</returns>
        public static string removeMask(string a_sValue)
        {
            // Walks backwards so that removing a character does not shift the positions still to
            // be visited. Only char.IsNumber characters survive, so "123-45  " becomes "12345".
            // IsNumber also accepts Unicode numeric characters other than 0 to 9.
            for (int i = a_sValue.Length - 1; i >= 0; i--)
            {
                if (!char.IsNumber(a_sValue[i]))
                {
                    a_sValue = a_sValue.Remove(i, 1);
                }
            }
            return a_sValue;
        }

        /// <summary>
        /// this function is used to remove the the passed part string from the passed input
        /// </summary>
        /// <param name="a_sInput">source string</param>
        /// <param name="a_sPartToRemove">string to be removed</param>
        /// <returns>resulting string</returns>
        public static string removePartOfString(string a_sInput, string a_sPartToRemove)
        {
            int iSubStrIndex = 0;
            // Both strings are upper-cased for the search, so matching ignores case. The found
            // index is then used to cut the original input, keeping the input's own casing
            // elsewhere.
            a_sPartToRemove = a_sPartToRemove.ToUpper();
            if (!isNullOrEmpty(a_sInput, true))
            {
                // IndexOf finds only the first occurrence, so only that one is removed. For
                // example, "Hello World" with "world" gives "Hello ".
                iSubStrIndex = a_sInput.ToUpper().IndexOf(a_sPartToRemove);
                if (iSubStrIndex >= 0)
                {
                    a_sInput = a_sInput.Remove(iSubStrIndex, a_sPartToRemove.Length);
                }
            }
            return a_sInput;
        }

        public static string generateString(string a_sInput, int a_iTimes)
        {
            StringBuilder l_sBuilder = new StringBuilder();
            // A zero or negative count returns "".
            for (int i = 0; i < a_iTimes; i++)
            {
                l_sBuilder.Append(a_sInput);
            }
            return l_sBuilder.ToString();

        }

        #region Conversion From UTF8

        /// <summary>
        /// Converts UTF byte array to a string.
        /// </summary>
        /// <param name="xiCharacters">Byte array of UTF 8 characters.</param>
        /// <returns>String for the provided array of UTF 8 characters.</returns>
        public static string UTF8ByteArrayToString(Byte[] xiCharacters)
        {
            // With the default UTF8Encoding, invalid byte sequences become replacement characters
            // instead of throwing.
            UTF8Encoding encoding = new UTF8Encoding();

            String constructedString = encoding.GetString(xiCharacters);
            return constructedString;
        }
        /// <summary>
        /// Coverts the String to UTF8Encoded byte[].
        /// </summary>
        /// <param name="xiXmlString">String to convert.</param>
        /// <returns>byte[] after encoding..</returns>
        public static byte[] StringToUTF8ByteArray(string xiXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(xiXmlString);
            return byteArray;
        }
        #endregion

        // Function to Typecast common database data to specific CLR types which we need at required locations
        // Objects not convertible return Min values which must then be checked for

        #region Convert Objects into different datatypes
        /// <summary>
        /// Convert input ovejct to int
        /// </summary>
        /// <param name="xiObjectValue">input ovject</param>
        public static int ObjectToInteger(this object xiObjectValue)
        {
            // int.MinValue is the failure marker. It is returned for null, DBNull, unconvertible
            // text and overflow alike. Convert.ToInt32 rounds fractional numbers to the nearest
            // even integer, so 2.5 gives 2, but the string "12.5" fails and gives MinValue.
            int IntegerAfterConversion = int.MinValue;
            try
            {
                // this is specific for datatable
                if (!isNull(xiObjectValue))
                    IntegerAfterConversion = System.Convert.ToInt32(xiObjectValue);
            }
            catch
            {
                // Suppress
            }
            return IntegerAfterConversion;
        }
        public static decimal ObjectToDecimal(object xiObjectValue)
        {
            // Same pattern as ObjectToInteger, with decimal.MinValue as the marker.
            decimal decimalAfterConversion = decimal.MinValue;
            try
            {
                // this is specific for datatable
                if (!isNull(xiObjectValue))
                    decimalAfterConversion = System.Convert.ToDecimal(xiObjectValue);
            }
            catch
            {
                // Suppress
            }
            return decimalAfterConversion;
        }
        public static double ObjectToDouble(this object xiObjectValue)
        {
            // Same pattern, with double.MinValue as the marker.
            double doubleAfterConversion = double.MinValue;
            try
            {
                // this is specific for datatable
                if (!isNull(xiObjectValue))
                    doubleAfterConversion = System.Convert.ToDouble(xiObjectValue);
            }
            catch
            {
                // Suppress
            }
            return doubleAfterConversion;
        }
        public static bool ObjectToBool(this object xiObjectValue)
        {
            // Failure gives false, which looks the same as a real false. Convert.ToBoolean accepts
            // "True" or "false" text and nonzero numbers, but the string "1" throws and so gives
            // false.
            bool boolAfterConversion = false;
            try
            {
                // this is specific for datatable
                if (!isNull(xiObjectValue))
                    boolAfterConversion = System.Convert.ToBoolean(xiObjectValue);
            }
            catch
            {
                // Suppress
            }
            return boolAfterConversion;
        }
        #endregion

        #region Convert Strings into different datatypes
        public static int StringToInteger(this string xiStringValue)
        {
            int intAfterConversion = int.MinValue;
            // Null or empty text skips the conversion. Convert.ToInt32 accepts surrounding
            // whitespace, so " 42 " gives 42, while whitespace-only text throws and gives
            // int.MinValue.
            if (!string.IsNullOrEmpty(xiStringValue))
            {
                try
                {
                    intAfterConversion = System.Convert.ToInt32(xiStringValue);
                }
                catch
                {
                    // Suppress
                }
            }
            return intAfterConversion;
        }

        public static string IntegerToString(int xiInt)
        {
            // Inverse of the MinValue marker: int.MinValue prints as blank whether it came from a
            // failed conversion or was a real value.
            return xiInt == int.MinValue ? string.Empty : xiInt.ToString();
        }

        public static long StringToLong(string xiStringValue)
        {
            if (xiStringValue == null)
            {
                // Null is swapped for "" because Convert.ToInt64 returns 0 for a null string.
                // Empty text throws instead, so null ends up as long.MinValue, not 0.
                xiStringValue = string.Empty;
            }
            long longAfterConversion = long.MinValue;
            try
            {
                longAfterConversion = System.Convert.ToInt64(xiStringValue);
            }
            catch
            {
                // Suppress
            }
            return longAfterConversion;
        }

        public static string LongToString(long xiLong)
        {
            // long.MinValue, the failure marker, prints as an empty string.
            return xiLong == long.MinValue ? string.Empty : xiLong.ToString();
        }

        public static double StringToDouble(this string xiStringValue)
        {
            if (xiStringValue == null)
            {
                // Same null-to-empty swap as StringToLong, so null gives double.MinValue and not
                // 0.
                xiStringValue = string.Empty;
            }
            double doubleAfterConversion = double.MinValue;
            try
            {
                doubleAfterConversion = System.Convert.ToDouble(xiStringValue);
            }
            catch
            {
                // Suppress
            }
            return doubleAfterConversion;
        }

        public static string DoubleToString(this double xiDouble)
        {
            // Exact comparison with double.MinValue works because that is the very value the
            // converters assign on failure. Other values print with the current culture.
            return xiDouble == double.MinValue ? string.Empty : xiDouble.ToString();
        }

        public static decimal StringToDecimal(string xiStringValue)
        {
            // Same null-to-empty swap, so null gives decimal.MinValue.
            if (xiStringValue == null)
            {
                xiStringValue = string.Empty;
            }
            decimal decimalAfterConversion = decimal.MinValue;
            try
            {
                decimalAfterConversion = System.Convert.ToDecimal(xiStringValue);
            }
            catch
            {
                // Suppress
            }
            return decimalAfterConversion;
        }

        public static string DecimalToString(decimal xiDecimal)
        {
            // decimal.MinValue prints as blank; other values use the current culture.
            return xiDecimal == decimal.MinValue ? string.Empty : xiDecimal.ToString();
        }

        public static long ObjectToLong(object xiObjectValue)
        {
            if (xiObjectValue == null)
            {
                // Null becomes "" so that Convert.ToInt64 throws and the marker is returned
                // instead of 0. DBNull is not swapped; its conversion throws InvalidCastException,
                // which also ends in long.MinValue.
                xiObjectValue = string.Empty;
            }
            long longAfterConversion = long.MinValue;
            try
            {
                longAfterConversion = System.Convert.ToInt64(xiObjectValue);
            }
            catch
            {
                // Suppress
            }
            return longAfterConversion;
        }

        // Convert Date in String format to Date-Time datatype
        public static System.DateTime StringToDateTime(string xiStringValue)
        {
            System.DateTime convertedDateTime = System.DateTime.MinValue;
            if (xiStringValue == null)
            {
                return convertedDateTime;
            }
            try
            {
                // ObjectToDateTime catches its own errors, so a failed parse comes back as
                // DateTime.MinValue from there.
                return StringUtils.ObjectToDateTime(xiStringValue);
            }
            catch
            {
                return convertedDateTime;
            }
        }

        public static System.DateTime ConvertToDateTime(string xiStringValue)
        {
            System.DateTime convertedDateTime = System.DateTime.MinValue;
            if (xiStringValue == null)
            {
                return convertedDateTime;
            }
            try
            {
                // A newly created DateTimeFormatInfo starts from culture-independent settings. Its
                // short-date pattern is set to the same month-first, 12-hour form that
                // DateTimeToString produces, so that output parses back here. Any parse failure
                // leaves DateTime.MinValue.
                System.Globalization.DateTimeFormatInfo dateTimeInfo = new System.Globalization.DateTimeFormatInfo();
                dateTimeInfo.ShortDatePattern = "MM/dd/yyyy hh:mm:ss tt";
                convertedDateTime = System.Convert.ToDateTime(xiStringValue, dateTimeInfo);
            }
            catch
            {
                // Suppress
            }
            return convertedDateTime;
        }
        #endregion

        #region Convert dates to specific formats
        public static System.DateTime ObjectToDateTime(this object xiObjectValue)
        {
            if (xiObjectValue == null)
            {
                return System.DateTime.MinValue;
            }
            System.DateTime dateAfterConversion = System.DateTime.MinValue;
            try
            {
                // First parse uses the current culture. The value is then rendered by
                // DateTimeToString and parsed again by ConvertToDateTime. The round trip keeps
                // whole seconds only, so any fraction of a second is dropped, and the result's
                // Kind is not kept.
                System.DateTime dateInLocal = System.Convert.ToDateTime(xiObjectValue.ToString());
                string convertedDateTime = DateTimeToString(dateInLocal);
                dateAfterConversion = ConvertToDateTime(convertedDateTime);
            }
            catch
            {
                // Suppress
            }
            return dateAfterConversion;
        }

        /// <summary>
        /// Converts dates to date.
        /// </summary>
        /// <param name="xiObjectValue"></param>
        /// <returns>System.DateTime</returns>
        public static System.DateTime ObjectToDate(object xiObjectValue)
        {
            if (xiObjectValue == null)
            {
                return System.DateTime.MinValue;
            }

            // A default DateTime equals DateTime.MinValue, so failures here return the same marker
            // as ObjectToDateTime.
            System.DateTime dateAfterConversion = new System.DateTime();
            try
            {
                System.DateTime dateInLocal = System.Convert.ToDateTime(xiObjectValue.ToString());
                // Only the date part is rendered, so after the re-parse the time is midnight.
                string convertedDateTime = DateToString(dateInLocal);
                dateAfterConversion = ConvertToDateTime(convertedDateTime);
            }
            catch
            {
                // Suppress
            }
            return dateAfterConversion;
        }

        /// <summary>
        /// Converts Dates to string
        /// </summary>
        /// <param name="xiDateTime"></param>
        /// <returns>string</returns>
        public static string DateToString(System.DateTime xiDateTime)
        {
            return DateToString(xiDateTime, false);
        }
        /// <summary>
        /// Converts Dates to string
        /// </summary>
        /// <param name="xiDateTime"></param>
        /// <param name="xiddMMYYYFormat"></param>
        /// <returns></returns>
        public static string DateToString(System.DateTime xiDateTime, bool xiddMMYYYFormat)
        {
            string stringAfterConversion = string.Empty;
            try
            {
                string dateSpearator = "/";
                string day = xiDateTime.ToString("dd");
                string month = xiDateTime.ToString("MM");
                string year = xiDateTime.ToString("yyyy");
                // Flag set: formats with ZalrodexConstants.ShortDateFormat. Invariant format info
                // is used only when Language is "en-in" (compared case-insensitively), and the
                // current culture otherwise.
                if (xiddMMYYYFormat)
                {
                    if (ZalrodexConstants.Language.ToLower() == "en-in")
                    {
                        stringAfterConversion = xiDateTime.ToString(ZalrodexConstants.ShortDateFormat, System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    }
                    else
                        stringAfterConversion = xiDateTime.ToString(ZalrodexConstants.ShortDateFormat);
                }
                else
                {
                    // Flag clear with a Gregorian setting: joins month, day and year, each
                    // formatted by the current culture, with "/". Otherwise it formats with
                    // invariant info, which gives Gregorian month/day/year numbers whatever the
                    // current culture's calendar is.
                    if (ZalrodexConstants.isGregorianCalendar)
                        stringAfterConversion = month + dateSpearator + day + dateSpearator + year;
                    else
                        stringAfterConversion = xiDateTime.ToString("MM/dd/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }

            }
            catch
            {
                // Suppress
            }
            return stringAfterConversion;
        }
        /// <summary>
        /// Convert Time to string
        /// </summary>
        /// <param name="xiDateTime"></param>
        /// <returns></returns>
        public static string TimeToString(System.DateTime xiDateTime)
        {
            string stringAfterConversion = string.Empty;
            try
            {
                // 12-hour clock with an AM/PM designator from invariant info, so the designator
                // text does not depend on the current culture.
                stringAfterConversion = xiDateTime.ToString("hh:mm:ss tt", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            catch
            {
                // Suppress
            }
            return stringAfterConversion;
        }
        /// <summary>
        /// Converts datetime to String
        /// </summary>
        /// <param name="xiDateTime"></param>
        /// <returns></returns>
        public static string DateTimeToString(System.DateTime xiDateTime)
        {
            return DateTimeToString(xiDateTime, false);
        }
        /// <summary>
        /// Converts datetime to String
        /// </summary>
        /// <param name="xiDateTime"></param>
        /// <param name="xiddMMYYYFormat">ddMMYYYFormat</param>
        /// <returns></returns>
        public static string DateTimeToString(System.DateTime xiDateTime, bool xiddMMYYYFormat)
        {
            try
            {
                // The result is the date text, one space, then the time text. With the flag clear,
                // this is the month-first form that ConvertToDateTime parses back.
                string dd = DateToString(xiDateTime, xiddMMYYYFormat);
                string tt = TimeToString(xiDateTime);
                return dd + " " + tt;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Converts Objects to string
        /// </summary>
        /// <param name="xiObjectValue"></param>
        /// <returns>string</returns>
        public static string ObjectToDateString(object xiObjectValue)
        {
            try
            {
                // ObjectToDate drops the time, so the text always ends in a midnight time. Null
                // input gives the text for DateTime.MinValue, not an empty string.
                System.DateTime time = ObjectToDate(xiObjectValue);
                return DateTimeToString(time);
            }
            catch
            {
                return string.Empty;
            }
        }

        public static string ObjectToDateTimeString(object xiObjectValue)
        {
            try
            {
                // Keeps the time of day, to whole seconds, unlike ObjectToDateString.
                System.DateTime time = ObjectToDateTime(xiObjectValue);
                return DateTimeToString(time);
            }
            catch
            {
                return string.Empty;
            }
        }

        public static string StringToMultiLineString(string xiStringValue)
        {
            string l_sMultiLineString = string.Empty;
            try
            {
                // CRLF is first reduced to LF so that the second Replace does not turn an existing
                // CRLF into CR CR LF. For example, "a\r\nb\nc" becomes "a\r\nb\r\nc". A lone CR is
                // left as it is.
                l_sMultiLineString = xiStringValue.Replace("\r\n", "\n");
                l_sMultiLineString = l_sMultiLineString.Replace("\n", "\r\n");
            }
            catch
            {
                // Reached when the input is null, so null is returned.
                l_sMultiLineString = xiStringValue;
            }
            return l_sMultiLineString;
        }
        #endregion

        #region Null Check

        /// <summary>
        /// This function checks if the passed object is null
        /// </summary>
        /// <param name="xiObject">input object to check null</param>
        /// <returns>true:indicating that the passed object is DBNull or null, false: otherwise</returns>
        private static bool isNull(object xiObject)
        {
            // Data-table cells hold DBNull.Value for missing data, so it is treated the same as a
            // null reference.
            return (xiObject == DBNull.Value || xiObject == null);
        }

        #endregion //Null Check
        #region Service-Web-Namespace DateTime Convert

        public static string ServerDateTimeToClientDateTime(System.DateTime xiDateTime)
        {
            string stringAfterConversion = string.Empty;
            try
            {
                // Always invariant, month-first and 12-hour, whatever the current culture or
                // calendar setting.
                stringAfterConversion = xiDateTime.ToString("MM/dd/yyyy hh:mm:ss tt", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            catch
            {
                // Suppress
            }
            return stringAfterConversion;
        }

        public static string DateToInvarientString(System.DateTime xiDateTime)
        {
            string stringAfterConversion = string.Empty;
            try
            {
                // Date-only invariant form, matching the date part produced by
                // ServerDateTimeToClientDateTime.
                stringAfterConversion = xiDateTime.ToString("MM/dd/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            catch
            {
                // Suppress
            }
            return stringAfterConversion;
        }
        #endregion //Service-Web-Namespace DateTime Convert

        #region Islamic date label

        /// <summary>
        /// This method Converts Greorian date to Hizri date
        /// </summary>
        /// <param name="xiObjectValue">input object to convert into date</param>
        /// <param name="isOnlyDate">specify whether the input object contains date only or date time (true - date only)</param>
        /// <returns>date in hizri</returns>
        public static System.DateTime GreorianToHizriDate(object xiObjectValue, bool isOnlyDate)
        {
            if (xiObjectValue == null)
            {
                return System.DateTime.MinValue;
            }
            System.DateTime dateAfterConversion = System.DateTime.MinValue;

            try
            {
                // Work is done only when the calendar setting is not Gregorian. Otherwise the
                // method returns DateTime.MinValue without parsing.
                if (ZalrodexConstants.isGregorianCalendar == false)
                {
                    string time = string.Empty;
                    if (isOnlyDate == false)
                    {
                        // When the value may hold a time, its text is split on spaces: the first
                        // piece is kept as the date, and the second piece, plus a third such as an
                        // AM/PM designator, is saved as the time.
                        string[] dateTimeArr = xiObjectValue.ToString().Split(' ');
                        if (dateTimeArr.Length > 1)
                        {
                            xiObjectValue = dateTimeArr[0];
                            if (dateTimeArr.Length > 2)
                                time = dateTimeArr[1] + ' ' + dateTimeArr[2];
                            else
                                time = dateTimeArr[1];
                        }
                    }
                    string cultureName = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();

                    // A fresh copy of the current culture is made with its calendar set to
                    // GregorianCalendar, so the exact parse reads the day, month and year digits
                    // as Gregorian. The thread's own culture is not changed.
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(cultureName);

                    System.Globalization.GregorianCalendar GregorianDate = new System.Globalization.GregorianCalendar(System.Globalization.GregorianCalendarTypes.USEnglish);
                    culture.DateTimeFormat.Calendar = GregorianDate;

                    // ParseExact accepts the text if it matches any one of these patterns: the
                    // configured ZalrodexConstants formats and fixed year-first and day-first
                    // forms using '/', '-' or a space.
                    string[] dateTimeFormat = new string[]{
                        ZalrodexConstants.ShortDateFormat,ZalrodexConstants.ShortDateFormat + " " + ZalrodexConstants.LongTimeFormat,
                        ZalrodexConstants.ShortDateFormat+ "hh:mm:ss tt",
                         ZalrodexConstants.SystemDateTimeFormat,
                         ZalrodexConstants.ShortTimeFormat,
                         ZalrodexConstants.LongTimeFormat, ZalrodexConstants.ShortDateFormat + " " + ZalrodexConstants.ShortTimeFormat,"yyyy/MM/dd","yyyy/M/d","dd/MM/yyyy",
                        "d/M/yyyy","dd/M/yyyy","d/MM/yyyy","yyyy-MM-dd","yyyy-M-d",
                        "dd-MM-yyyy","d-M-yyyy","dd-M-yyyy","d-MM-yyyy",
                        "yyyy MM dd","yyyy M d","dd MM yyyy","d M yyyy","dd M yyyy",
                        "d MM yyyy"
                    };
                    // AllowWhiteSpaces tolerates extra whitespace around and inside the text. If
                    // no pattern matches, the exception is caught and DateTime.MinValue is
                    // returned.
                    dateAfterConversion = System.DateTime.ParseExact(xiObjectValue.ToString(), dateTimeFormat, culture.DateTimeFormat, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                    if (isOnlyDate == false)
                    {
                        // The saved time is joined back to the parsed date as text and parsed with
                        // the current culture. If the input had no time piece, the text is the
                        // short date followed by a single space.
                        string xoranjeVariable = dateAfterConversion.ToShortDateString() + " " + time;
                        dateAfterConversion = System.Convert.ToDateTime(xoranjeVariable);
                    }
                }
            }
            catch
            {
                // Suppress
            }
            return dateAfterConversion;
        }
        #endregion

    }
}
