/*
 * Static string helpers for null-tolerant comparison and emptiness checks, object-to-string
 * conversion with fallbacks, splitting and rejoining separated token lists, mask fill and removal,
 * UTF-8 conversion, and checks on numeric text against the decimal separator from the shared
 * constants. The methods keep no state and can be called in any order. Several build on one
 * another: isNullOrEmpty gates the character, strip and mask helpers, and IsNumeric does the digit
 * test for checkNumericValue. Changes such as Trim and ToUpper work on new strings, so callers'
 * strings are never altered.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GaldaRio.DataType
{
    public static class CString
    {
        #region properties
        /// <summary>
        /// Chooses which end of the mask applyMask fills from. Left puts the value's first
        /// character in the first placeholder; Right puts its last character in the last
        /// placeholder.
        /// </summary>
        public enum enmJustification
        {
            Left,
            Right
        }

        #endregion

        #region "Member Functions"
        /// <summary>
        /// Ordinal equality, optionally widened so that null and empty match each other. Joining
        /// the two values gives an empty string only when both are null or empty, because null + ""
        /// is "". So (null, "") returns true, while (null, "a") falls to the == test and returns
        /// false.
        /// </summary>
        public static bool isEqual(string a_sValue1, string a_sValue2, bool a_bTreatNullAsBlank)
        {
            if (a_bTreatNullAsBlank)
            {
                return (a_sValue1 == a_sValue2 || string.IsNullOrEmpty(a_sValue1 + a_sValue2));
            }
            else
                return (a_sValue1 == a_sValue2);

        }

        /// <summary>
        /// Normalizes copies before comparing: it trims first, then upper-cases with the current
        /// culture, then applies the same null-as-blank rule as the three-argument overload. With
        /// all flags on, " abc " equals "ABC", and "  " matches null because trimming leaves an
        /// empty string.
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
                return (a_sValue1 == a_sValue2 || string.IsNullOrEmpty(a_sValue1 + a_sValue2));
            }
            else
                return (a_sValue1 == a_sValue2);

        }
        /// <summary>
        /// With trimming on, whitespace-only text counts as empty, so "   " returns true; without
        /// trimming, only null and "" do.
        /// </summary>
        public static bool isNullOrEmpty(string a_sValueToCheck, bool a_bTrimValues)
        {
            if (a_bTrimValues)
            {
                if (a_sValueToCheck != null)
                {
                    a_sValueToCheck = a_sValueToCheck.Trim();
                }
            }
            return (string.IsNullOrEmpty(a_sValueToCheck));

        }

        /// <summary>
        /// Returns true for null, empty or whitespace-only input, because the scan only runs when
        /// the trimmed value is not blank. The untrimmed string is what gets scanned, so leading
        /// spaces fail unless bAllowSpace is set. char.IsLetterOrDigit accepts any Unicode letter
        /// or digit, not only ASCII.
        /// </summary>
        public static bool isDigitOrLetterOnly(string a_sValue, bool bAllowSpace)
        {
            char[] arrChar;
            bool bResult = true;
            if (!isNullOrEmpty(a_sValue, true))
            {

                arrChar = a_sValue.ToCharArray();
                int len = arrChar.Length;
                for (int i = 0; i < len; i++)
                {
                    if (!char.IsLetterOrDigit(arrChar[i]))
                    {
                        // A space keeps the result true and scanning continues; any other
                        // non-alphanumeric character sets false and stops the loop.
                        if (bAllowSpace && arrChar[i] == ' ')
                        {
                            bResult = true;
                        }
                        else
                        {
                            bResult = false;
                            break;
                        }
                    }
                }
            }
            return bResult;

        }

        /// <summary>
        /// Null becomes "", and a ToString call that throws is also reported as "".
        /// </summary>
        public static string objectToString(object a_oString)
        {

            string sString = "";
            try
            {
                if (a_oString != null)
                {
                    sString = a_oString.ToString();
                }
            }
            catch (Exception)
            {
                sString = "";
            }

            return sString;
        }

        /// <summary>
        /// Unlike the one-argument overload, null stays null unless a_bTreatNullAsBlank is set, and
        /// a ToString call that throws gives null.
        /// </summary>
        public static string objectToString(object a_oString, bool a_bTreatNullAsBlank)
        {

            string sString = null;
            try
            {
                if (a_oString != null)
                {
                    sString = a_oString.ToString();
                }
                else if (a_bTreatNullAsBlank)
                {
                    sString = "";
                }

            }
            catch (Exception)
            {
                sString = null;
            }

            return sString;
        }
        /// <summary>
        /// Any result that is null, empty or whitespace-only is replaced by a_sDefaultValue, as is
        /// a ToString call that throws. For example, "  " returns the default, while " x " comes
        /// back as " x ".
        /// </summary>
        public static string objectToString(object a_oString, bool a_bTreatNullAsBlank, string a_sDefaultValue)
        {

            string sString = null;
            try
            {
                if (a_oString != null)
                {
                    sString = a_oString.ToString();
                }
                else if (a_bTreatNullAsBlank)
                {
                    sString = "";
                }

                // Trimming applies only to this test; text that is not blank is returned with its
                // whitespace intact.
                if(isNullOrEmpty(sString,true))
                {
                    sString = a_sDefaultValue;
                }

            }
            catch (Exception)
            {
                sString = a_sDefaultValue;
            }

            return sString;
        }

        /// <summary>
        /// Picks a delimiter for a_sValue, trying '^' first, then '`' if the value holds '^', then
        /// 'œ' if it also holds '`'. A null a_sValue throws on Contains.
        /// </summary>
        public static char getSeparator(string a_sValue,string a_sUsedSeprator)
        {
            char cSeprator = '^';
            if (a_sValue.Contains(cSeprator.ToString()))
            {
                cSeprator = '`';
            }
            if (a_sValue.Contains(cSeprator.ToString()))
            {
                cSeprator = 'œ';
            }
            if (a_sValue.Contains(cSeprator.ToString()))
            {
                cSeprator = 'œ';
            }
            return cSeprator;
        }
        /// <summary>
        /// Keeps the first occurrence of each token, in original order, and rejoins the kept tokens
        /// with a_sSeprator. Each character of a_sSeprator is a separate split point, and
        /// comparison is ordinal and case-sensitive. Each token is checked against all earlier
        /// tokens, so work grows with the square of the token count. Example: "a,b,a,c" with ","
        /// gives "a,b,c".
        /// </summary>
        public static string getDistinctTokens(string a_sSourceString, string a_sSeprator)
        {
            string[] arrToken = a_sSourceString.Split(a_sSeprator.ToCharArray());
            int iCountToken = arrToken.Length;
            StringBuilder sbResult = new StringBuilder();

            bool bFlag = false;

            for (int i = 0; i < iCountToken; i++)
            {
                bFlag = false;

                for (int j = 0; j < i; j++)
                {
                    if (arrToken[i] == arrToken[j])
                    {

                        bFlag = true;
                        break;
                    }



                }

                if (!bFlag)
                {
                    sbResult.Append(arrToken[i]);
                    sbResult.Append(a_sSeprator);
                }


            }
            // Drops one character, the separator appended after the last kept token.
            if(sbResult.Length >0)
            sbResult.Remove(sbResult.Length - 1, 1);

            return sbResult.ToString();

        }

        /// <summary>
        /// Wraps every entry in a_sEnclosingString and rejoins the entries with a_sSeparator: "a,b"
        /// with "," and "'" gives "'a','b'". Empty entries are wrapped too, so "a,,b" gives
        /// "'a','','b'".
        /// </summary>
        public static string encloseStringEntries(string a_sEntries, string a_sSeparator,string a_sEnclosingString)
        {
            string[] arrEntries = a_sEntries.Split(a_sSeparator.ToCharArray());
            StringBuilder sbResult = new StringBuilder();
            foreach (string sEntry in arrEntries)
            {
                sbResult.Append(string.Format("{1}{0}{1}{2}",sEntry,a_sEnclosingString,a_sSeparator));
            }
            // Removes the copy of a_sSeparator left after the last entry.
            if( sbResult.Length > 0)
            sbResult.Remove(sbResult.Length - a_sSeparator.Length, a_sSeparator.Length);
            return sbResult.ToString();
        }
        /// <summary>
        /// Trims whitespace from both ends, then strips every leading character that appears
        /// anywhere in a_sStringToRemove, in any order. (" 0012 ", "0") gives "12", and ("abcx",
        /// "ba") gives "cx". A blank value or a blank removal set returns the input unchanged and
        /// untrimmed.
        /// </summary>
        public static string stripCharactersFromLeft(string a_sValue, string a_sStringToRemove)
        {
            if (!isNullOrEmpty(a_sValue, true) && !isNullOrEmpty(a_sStringToRemove, true))
            {
                char[] chars = a_sStringToRemove.ToCharArray();
                a_sValue = a_sValue.Trim();
                a_sValue = a_sValue.TrimStart(chars);
            }
            return a_sValue;

        }
        /// <summary>
        /// Fills each '#' in a_sMask with one character of the trimmed value and leaves the other
        /// mask characters in place. Placeholders left over become spaces, and value characters
        /// beyond the number of placeholders are dropped. Example: value "12345" with mask
        /// "###-####" gives "123-45  " for Left and "  1-2345" for Right. A '#' inside the value
        /// also becomes a space in the final Replace.
        /// </summary>
        public static string applyMask(string a_sValue, string a_sMask, enmJustification a_enmJustification)
        {
            int idxChar;
            string sMask;
            if (!isNullOrEmpty(a_sValue, true))
                a_sValue = a_sValue.Trim();
            idxChar = 0;
            sMask = a_sMask;
            if (a_enmJustification == enmJustification.Left)
            {
                for (int i = 0; i < a_sMask.Length; i++)
                {
                    if (sMask[i].ToString() == "#")
                    {
                        if (idxChar < a_sValue.Length)
                        {
                            // Insert followed by Remove swaps the placeholder at i for one
                            // character, so the mask length and every later index stay the same.
                            sMask = sMask.Insert(i, a_sValue[idxChar].ToString());
                            sMask = sMask.Remove(i + 1, 1);
                            idxChar++;
                        }
                    }
                }
            }
            else
            {
                // Walks both strings backward, so the value's last character lands in the mask's
                // last placeholder.
                idxChar = a_sValue.Length - 1;
                for (int i = a_sMask.Length - 1; i >= 0; i--)
                {
                    if (sMask[i].ToString() == "#")
                    {
                        if (idxChar >= 0)
                        {
                            sMask = sMask.Insert(i, a_sValue[idxChar].ToString());
                            sMask = sMask.Remove(i + 1, 1);
                            idxChar--;
                        }
                    }
                }
            }
            // replace any remaining placeholders with spaces
            sMask = sMask.Replace("#", " ");
            return sMask;

        }

        /// <summary>
        /// Keeps only characters for which char.IsNumber is true, so "  1-2345" gives "12345".
        /// Walking from the end means each Remove shifts only characters already checked. IsNumber
        /// also accepts Unicode numeric characters beyond 0-9.
        /// </summary>
        public static string removeMask(string a_sValue)
        {

            for (int i = a_sValue.Length - 1; i >= 0; i--)
            {
                if (!char.IsNumber(a_sValue[i]))
                {
                    a_sValue = a_sValue.Remove(i,1);

                }
            }
            return a_sValue;
        }

        /// <summary>
        /// Removes only the first case-insensitive match and keeps the original casing of the rest:
        /// ("Net Total", "total") gives "Net ". Blank input is returned as it is.
        /// </summary>
        public static string removePartOfString(string a_sInput, string a_sPartToRemove)
        {
            int i = 0;
            a_sPartToRemove = a_sPartToRemove.ToUpper();
            if (!isNullOrEmpty(a_sInput, true))
            {
                i = a_sInput.ToUpper().IndexOf(a_sPartToRemove);
                if (i >= 0)
                {
                    a_sInput = a_sInput.Remove(i, a_sPartToRemove.Length);
                }
            }
            return a_sInput;
        }



        /// <summary>
        /// Repeats a_sInput a_iTimes times; a count of zero or less gives an empty string.
        /// </summary>
        public static string generateString(string a_sInput, int a_iTimes)
        {
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < a_iTimes; i++)
            {
                strBuilder.Append(a_sInput);
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// The default UTF8Encoding replaces invalid byte sequences with U+FFFD instead of
        /// throwing.
        /// </summary>
        public static string UTF8ByteArrayToString(Byte[] xiCharacters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            string constructedString = encoding.GetString(xiCharacters);
            return constructedString;

        }
        /// <summary>
        /// GetBytes never emits a byte order mark, so the array holds only the encoded characters.
        /// </summary>
        public static Byte[] StringToUTF8ByteArray(string xiXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(xiXmlString);
            return byteArray;
        }

        /// <summary>
        /// Returns true only when the text after the first decimal separator is longer than two
        /// characters, so with '.' as the separator, "12.345" is true and "12.34" is false. Text
        /// after a second separator is ignored. Int32.Parse only serves to detect a fraction that
        /// is not an integer or that overflows; such a fraction is handled in the catch.
        /// </summary>
        public static bool onlyTwoDigitsAfterDecimal(string inputString)
        {
            string[] splitString = inputString.Split(GaldaRio.ZalrodexConstants.NumberDecimalSeparatorChar);
            try
            {
                // A trailing separator leaves an empty fraction, which counts as "00" so that
                // "12." passes. With no separator at all, there are no decimals and false is
                // returned.
                if (splitString.Length < 2)
                    return false;
                if (splitString[1].Trim() == string.Empty)
                    splitString[1] = "00";
                // Parse accepts surrounding whitespace and a sign, so "+5" passes here and is then
                // judged by length like any other fraction.
                Int32.Parse(splitString[1]);
            }
            catch (Exception)
            {
                // A fraction that does not parse is judged by its length alone.
                return splitString[1].Length > 2;
            }

            if (splitString[1].Length > 2)
            {
                return true; //more than 2 digits after decimal
            }
            else
            {
                return false; //at most 2 digits
            }
        }

        /// <summary>
        /// Requires at least one ASCII digit and nothing else, so signs, spaces and separators
        /// fail. A null input makes Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        public static bool IsNumeric(string inputString)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(inputString, "^[0-9]+$");
        }

        /// <summary>
        /// Accepts unsigned decimal text with at most one separator. With '.' as the separator,
        /// "12", "12.5", ".5" and "5." pass, while "-1" and "1,000" fail.
        /// </summary>
        public static bool checkNumericValue(string txt)
        {
            if (txt.Trim().Contains(GaldaRio.ZalrodexConstants.NumberDecimalSeparatorString))
            {
                // More than one separator is rejected, so "1.2.x" fails.
                string[] parts = txt.Split(GaldaRio.ZalrodexConstants.NumberDecimalSeparatorChar);
                if (parts.Length != 2 || (parts[0] == "" && parts[1] == ""))
                {
                    return false;
                }

                // An empty side counts as zero, so ".5" and "5." both pass, but "." alone is
                // rejected above.
                if (parts[0] == "")
                    parts[0] = "0";
                if (!IsNumeric(parts[0]))
                {
                    return false;
                }

                if (parts[1] == "")
                    parts[1] = "0";
                if (!IsNumeric(parts[1]))
                {
                    return false;
                }
            }
            else
            {
                // Without a separator, the whole trimmed text must be digits, so an empty or blank
                // string fails.
                if (!IsNumeric(txt.Trim()))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
