/*
 * Looks up message text by resource key through ZalrodexConstants.GetResourceString. The
 * one-argument overload forwards to the two-argument one with a null default message.
 */
using System.Resources;

using GaldaRio;
using GaldaRio.DataType;

namespace CCMBusiness
{
    public class CCMResources
    {
        #region Static Variables
        /// <summary>
        /// Declared but never set or read in these methods; lookups go through ZalrodexConstants
        /// instead.
        /// </summary>
        private static System.Resources.ResourceManager resourceManagerObject = null;
        #endregion


        #region Static Methods
        public static string GetMessage(string xiMessageKey)
        {
            return GetMessage(xiMessageKey, null);
        }
        public static string GetMessage(string ResourceName, string xiDefaultMessage)
        {
            string xoMessageInString = string.Empty;          
            // The result is whatever GetResourceString returns for ResourceName, and it replaces
            // the empty-string starting value.
            xoMessageInString = ZalrodexConstants.GetResourceString(ResourceName);
            return xoMessageInString;
        }
        #endregion


    }
}
