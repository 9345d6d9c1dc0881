using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

using CCMBusiness;
using CCMEntities;
using CCMDAL;

using GaldaRio;

namespace CCMBusiness
{
    /// <summary>
    /// Stores the per-page on/off setting for quick help in tQuickHelpStatus, keyed by page name.
    /// </summary>
    public class QuickHelpStatusBO
    {
        #region Table and Columns       
        public const string TableName = "tQuickHelpStatus";
        public const string Column_PageName = "PageName";
        public const string Column_Status = "Status";
        #endregion

        #region ModuleName 
        public const string ModuleName = "QuickHelpStatusBO";
        #endregion

        /// <summary>
        /// Clear all variables in QuickHelpStatusEntity
        /// </summary>
        /// <param name="xiQuickHelpStatusEntity"></param>
        public static void clear(QuickHelpStatusEntity xiQuickHelpStatusEntity)
        {
            initialization(xiQuickHelpStatusEntity);
        }

        /// <summary>
        /// Initialize Quick help status
        /// </summary>
        /// <param name="xiQuickHelpStatusEntity"></param>
        private static void initialization(QuickHelpStatusEntity xiQuickHelpStatusEntity)
        {
            xiQuickHelpStatusEntity.QuickHelpStatusId = int.MinValue;
            xiQuickHelpStatusEntity.PageName = string.Empty;
            // Quick help defaults to shown for a new or cleared entity.
            xiQuickHelpStatusEntity.Status = true;
        }

        /// <summary>
        /// Create called to Insert Quick Help Entity Data
        /// </summary>
        /// <param name="xiQuickHelpStatusEntity">Quick Help Status Entity</param>
        /// <returns>Create Status</returns>
        public static CProcessingStatus insert(QuickHelpStatusEntity xiQuickHelpStatusEntity)
        {
            
            return QuickHelpStatusDAL.insert(xiQuickHelpStatusEntity);
        }

        /// <summary>
        /// Saves Quick Help Status
        /// </summary>
        /// <param name="xiQuickHelpStatus">hashtable of quick help status</param>
        /// <returns>Save status </returns>
        public static CProcessingStatus SaveQuickHelpStatus(Hashtable xiQuickHelpStatus)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            foreach (DictionaryEntry dictionaryEntry in xiQuickHelpStatus)
            {
                // Decides between update and insert, so keys must be page names matching those
                // stored in the table.
                int result = GetCount(Convert.ToString(dictionaryEntry.Key));
                QuickHelpStatusEntity item = new QuickHelpStatusEntity();
                item.PageName = Convert.ToString(dictionaryEntry.Key);
                // Convert.ToBoolean throws on values such as non-boolean strings, which aborts the
                // remaining entries.
                item.Status = Convert.ToBoolean(dictionaryEntry.Value);
                if (result > 0)
                {
                    UpdateQuickHelpStatus(item);
                }
                else
                {
                    insert(item);
                }
            }
            return status;            
        }

        /// <summary>
        /// Retrieves Quick Help Status from tQuickHelpStatus in a hashtable
        /// </summary>
        /// <returns>table</returns>
        public static Hashtable getHashTableQuickHelpStatus()
        {           
            return QuickHelpStatusDAL.getHashTableQuickHelpStatus();
        }

        /// <summary>
        /// Retrieves  No. of Quick Help Status from tQuickHelpStatus by pagename
        /// </summary>
        /// <returns>count</returns>
        public static int GetCount(string xiPageName)
        {
            return QuickHelpStatusDAL.getCount(xiPageName);
        }

        /// <summary>
        /// Updates Quick Help Status
        /// </summary>
        /// <param name="xiQuickHelpStatusEntity">Quick Help Status Entity</param>
        public static void UpdateQuickHelpStatus(QuickHelpStatusEntity xiQuickHelpStatusEntity)
        {
            QuickHelpStatusDAL.UpdateQuickHelpStatus(xiQuickHelpStatusEntity);
        }
    }
}
