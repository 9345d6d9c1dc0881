/*
 * Keeps objects under string keys in the current AppDomain's data slots, so code in one domain
 * using a key shares its value.
 */
using System;
using System.Xml.Serialization;
using GaldaRio.DataType;

namespace GaldaRio
{
    public class Cache
    {


        public static void AddToCache(string xiKey, object xiObject)
        {
            try
            {
                // Any failure, such as a null key, is swallowed unreported.
                AppDomain.CurrentDomain.SetData(xiKey, xiObject);
            }
            catch
            {
            }

        }
        public static object GetFromCache(string xiKey)
        {
            // Stays null when the key is absent or lookup throws.
            object lcObject = null;
            try
            {
                lcObject = AppDomain.CurrentDomain.GetData(xiKey);
            }
            catch
            {
            }
            return lcObject;
        }

    } // end of Cache class
} // end of namespace
