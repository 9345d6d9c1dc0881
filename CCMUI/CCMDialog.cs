using System;
using System.Windows.Forms;
using GaldaRio.DataType;
using System.Text.RegularExpressions;
using CCMUI.UILibrary;
using GaldaRio;
#pragma warning disable 1591

namespace CCMUI
{
    /// <summary>
    /// Base class for general purpose modal dialog commonly shown as a part of the core UI for CCM.
    /// </summary>
    public class CCMDialog : Form
    {
        /// <summary>
        /// Image folder path cache name
        /// </summary>
        public const string imageFolderPathCache = "ImageFolderPath";
        public const string cCMDialogName = "CCMDialog";
        /// <summary>
        /// String "$this" constant
        /// </summary>
        public const string thisName = "$this";
        /// <summary>
        /// Matches any character other than digits, parentheses, plus, minus, comma, period, colon
        /// and whitespace. One match makes a number invalid.
        /// </summary>
        public const string specialCharRegsx = @"[^0-9\)\+\-\(\,\.\:\s]";
        /// <summary>
        /// Verbatim literal holding a single backslash.
        /// </summary>
        public const string doubleSlash = @"\";

        /// <summary>
        /// String variable to hold image folder path
        /// </summary>
        public string ImageFolderPath = string.Empty;

        /// <summary>
        /// CCMDialog constructor for creating CCMDialog
        /// </summary>
        public CCMDialog()
            : base()
        {
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = true;
            ShowIcon = false;
            this.BackColor = ColorManager.FormBackColor();
            // Convert.ToString turns a missing cache entry (null) into an empty string.
            ImageFolderPath = Convert.ToString(global::GaldaRio.Cache.GetFromCache(imageFolderPathCache)); 
        }
        /// <summary>
        /// This method is used to Validate Email Address
        /// </summary>
        /// <param name="xiEmail">Email String parameter</param>
        /// <returns>This method return true, if the valid email id format else false.</returns>
        public bool ValidateEmail(string xiEmail)
        {
            string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\." +
                @"[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))" +
                @"([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            Regex re = new Regex(strRegex);
            return re.IsMatch(xiEmail);
        }

        /// <summary>
        /// Empty or all-space text passes. "+1 (200) 555-0100" passes, and any letter fails. Null
        /// throws.
        /// </summary>
        public bool isValidInternationalContactNumber(string xiText)
        {
            if (xiText.Contains(doubleSlash))
            {
                return false;
            }
            Regex re = new Regex(specialCharRegsx);
            return !re.IsMatch(xiText.Trim());
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCMDialog));
            this.SuspendLayout();
            // 
            // CCMDialog
            // 
            resources.ApplyResources(this, thisName);
            this.Name = cCMDialogName;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#pragma warning restore 1591
