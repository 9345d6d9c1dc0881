/*
 * Translates a key into text for the current culture by looking it up in a per-culture XML file
 * under the application's startup folder. Loaded documents are kept in a static dictionary keyed
 * by culture name, so later lookups for that culture reuse them. A blank key, a missing file or a
 * missing phrase returns the key itself, and exceptions inside the lookup are swallowed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using GaldaRio;

namespace CCMUI
{
    /// <summary>
    /// Class helper for phrase handling
    /// </summary>
    public class Linguist
    {
        /// <summary>
        /// Internal cache for language
        /// </summary>
        private static Dictionary<string, XmlDocument> languageCache = new Dictionary<string, XmlDocument>();
        #region Constants
        private const string LocalizationPath = "\\Localization\\Languages\\";
        private const string ExtensionXml = ".xml";
        private const string PhraseID = "//phrases//phrase[@id='";
        private const string Bracket = "']";
        #endregion

        /// <summary>
        /// Lookup phrase
        /// </summary>
        /// <param name="keyName">Key-phrase</param>
        /// <returns>Text in current language</returns>
        public static string Phrase(string keyName)
        {

            string returnValue = keyName;
            if (keyName.Trim() == "") return returnValue;
            try
            {
                string language = ZalrodexConstants.culture.ToString();
                XmlDocument document = new XmlDocument();

                if (languageCache.ContainsKey(language))
                {
                    document = languageCache[language];
                }
                else
                {
                    // For culture "fr-FR" this gives StartupPath +
                    // "\Localization\Languages\fr-FR.xml".
                    string path = Application.StartupPath + LocalizationPath + language + ExtensionXml;
                    if (File.Exists(path))
                    {
                        document.Load(path);
                        // Only a successfully loaded file is cached, so a missing file is checked
                        // again on each call.
                        languageCache.Add(language, document);
                    }
                    else
                    {
                        return keyName;
                    }
                }
                StringBuilder sb = new StringBuilder();
                sb.Append(PhraseID);
                sb.Append(keyName);
                sb.Append(Bracket);
                // The key "Save" yields the query //phrases//phrase[@id='Save'], matching the
                // first phrase element with that id.
                XmlNode node = document.SelectSingleNode(sb.ToString());
                if (node != null)
                {
                    returnValue = node.InnerText;
                }

                // An empty phrase element also falls back to the key.
                if (returnValue == "")
                {
                    returnValue = keyName;
                }
            }
            catch (Exception)
            {
            }
            return returnValue;
        }
      

    }
}
