using System.Drawing;

namespace CCMUI.UILibrary
{
    /// <summary>
    /// Every member returns a fixed value, so all screens read one shared palette. A change here
    /// shows wherever that method is called.
    /// </summary>
    public static class ColorManager
    {
        /// <summary>
        /// Hex strings in #RRGGBB form, parsed on each call. #7F7F7F gives (127, 127, 127), one
        /// step per channel from SessionCloseColor's (128, 128, 128).
        /// </summary>
        private const string GrayColor = "#7F7F7F";
        /// <summary>
        /// #FF9900 gives (255, 153, 0).
        /// </summary>
        private const string OrangeColor = "#FF9900";
        /// <summary>
        /// Shared by IdleColor, BusyColor and MemberColor, so those three markers look alike and
        /// change together.
        /// </summary>
        private const string BlueColor = "#0000FF"; 
        /// <summary>
        /// Shared by AbnormalOffColor and UserColor, so those two markers change together.
        /// </summary>
        private const string RedColor = "#FF0000";
        private const string GreenColor = "#00B050";

        /// <summary>
        /// Same value as ICMHelpControlTopPanelBackColor, but kept separate, so changing one does
        /// not change the other.
        /// </summary>
        public static Color QuiickHelpHeaderPane()
        {
            return Color.FromArgb(64, 129, 185);
        }

        /// <summary>
        /// Same value as ICMHelpControlMiddlePanelBackColor, kept separate in the same way.
        /// </summary>
        public static Color QuickHelpMiddlePanel()
        {
            return Color.FromArgb(204, 234, 245);
        }

        #region C2R Colors
        /// <summary>
        /// All the background color of the button
        /// </summary>
        public static Color ButtonBackColor()
        {
            return Color.FromArgb(165, 43, 42);
        }

        /// <summary>
        /// Normal, pressed and hover states all return the same colour, so a button shows no colour
        /// change between them. Only the disabled state differs.
        /// </summary>
        public static Color ButtonMouseDownBackColor()
        {
            return Color.FromArgb(165, 43, 42);
        }

        public static Color ButtonMouseOverBackColor()
        {
            return Color.FromArgb(165, 43, 42);
        }

        public static Color ButtonDisabelBackColor()
        {
            return Color.FromArgb(245, 244, 234);
        }

        /// <summary>
        /// The color of the all standared form
        /// </summary>
        public static Color FormBackColor()
        {
            // Same grey as C3MFormBackGround. Each must be edited on its own to keep them matched.
            return Color.FromArgb(225, 225, 225);
        }

        /// <summary>
        /// The left panel background color of the main page form
        /// </summary>
        public static Color MainPageLeftPanelBackColor()
        {
            return Color.White;
        }

        /// <summary>
        /// The top panel background color of the main page form
        /// </summary>
        public static Color MainPageTopPanelBackColor()
        {
            return Color.White;
        }

        /// <summary>
        /// The top panel back color of main page form logo part
        /// </summary>
        public static Color MainPageTopLogoPanelBackColor()
        {
            return Color.White;
        }

        /// <summary>
        /// Datagrid view outer borde color
        /// </summary>
        public static Color DataGridViewBorderColor()
        {
            // Same as CCMLineColor and BorderColorCloseButton. Each must be edited on its own to
            // keep them matched.
            return Color.FromArgb(202, 198, 175);
        }

        /// <summary>
        /// Datagrid inner border color
        /// </summary>
        public static Color DataGridViewGridColor()
        {
            // Same as C3MGridColor.
            return Color.FromArgb(150, 150, 150);
        }

        /// <summary>
        /// Back color of the application settings panel
        /// </summary>
        public static Color ApplicationSettingPanelBackColor()
        {
            return Color.White;
        }

        /// <summary>
        /// Border color of the application settings panel
        /// </summary>
        public static Color ApplicationSettingPanelBorderColor()
        {
            return Color.White;
        }

        /// <summary>
        /// The forEcolor of in active label
        /// </summary>
        public static Color LabelInActive()
        {
            return Color.FromArgb(132, 149, 185);
        }

        /// <summary>
        /// Header BackColor of Grid
        /// </summary>
        public static Color HeaderBackColor()
        {
            return Color.FromArgb(119, 175, 64);

        }

        /// <summary>
        /// Header ForeColor of grid
        /// </summary>
        public static Color HeaderForeColor()
        {
            return Color.White;
        }

        /// <summary>
        /// Session active color
        /// </summary>
        public static Color SessionActiveColor()
        {
            // Three-argument FromArgb gives full opacity, alpha 255.
            return Color.FromArgb(57, 198, 68);
        }

        /// <summary>
        /// Session open Color
        /// </summary>
        public static Color SessionOpenColor()
        {
            // (255, 0, 0) matches the ARGB of RedColor without sharing the constant, so editing
            // RedColor leaves this unchanged.
            return Color.FromArgb(255, 0, 0);
        }

        /// <summary>
        /// Session pause color
        /// </summary>
        public static Color SessionPauseColor()
        {
            // Matches the ARGB of BlueColor, also without sharing the constant.
            return Color.FromArgb(0, 0, 255);
        }

        /// <summary>
        /// Session close color
        /// </summary>
        public static Color SessionCloseColor()
        {
            return Color.FromArgb(128, 128, 128);
        }
        #endregion

        #region C3M
        /// <summary>
        /// C3M form back ground color
        /// </summary>
        public static Color C3MFormBackGround()
        {
            return Color.FromArgb(225, 225, 225);
        }

        /// <summary>
        /// This is the C3M third coloumn grid border color
        /// </summary>
        public static Color C3MGridBorderColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Quick help back color of all help control forms
        /// </summary>
        public static Color C2RQuickHelpInnerPanel()
        {
            return Color.FromArgb(79, 129, 189);
        }

        /// <summary>
        /// The QuichHelp expand state back color
        /// </summary>
        public static Color C2RQuickHelpBody()
        {
            return Color.FromArgb(208, 216, 232);
        }

        /// <summary>
        /// Specifies the default cell style for alternating rows.
        /// </summary>
        public static Color C3MGridAlternatingRowsDefaultCellBackColor()
        {
            return Color.FromArgb(240, 240, 240);
        }

        /// <summary>
        /// Specifies the color of the cell border lines. 
        /// </summary>
        public static Color C3MGridColor()
        {
            return Color.FromArgb(150, 150, 150);
        }

        /// <summary>
        /// Specifies the back color of column header cells.
        /// </summary>
        public static Color C3MGridColumnHeadersBackColor()
        {
            return Color.FromArgb(192, 192, 192);
        }

        /// <summary>
        /// Sets the back color of the selected grid row
        /// </summary>
        public static Color C2RGridSelectedRowBackColor()
        {
            return Color.FromArgb(52, 70, 244);
        }

        /// <summary>
        /// Sets the Expan Collapse Lable Color
        /// </summary>
        public static Color C2RExpanCollapseLabelColor()
        {
            return Color.FromArgb(253, 242, 212);
        }

        #endregion
        /// <summary>
        /// Sets the SelectionBackColor of the ICMGrid control 
        /// </summary>
        public static Color ICMGridSelectedRowBackColor()
        {
            return Color.FromArgb(194, 226, 255);
        }

        /// <summary>
        /// Sets the SelectionForeColor of the ICMGrid control 
        /// </summary>
        public static Color ICMGridSelectedRowForeColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Sets the Backcolor of the middle panel for icafe help controls
        /// </summary>
        public static Color ICMHelpControlMiddlePanelBackColor()
        {
            return Color.FromArgb(204, 234, 245);
        }

        /// <summary>
        /// Sets the Backcolor of the top panel for icafe help controls
        /// </summary>
        public static Color ICMHelpControlTopPanelBackColor()
        {
            return Color.FromArgb(64, 129, 185);
        }

        /// <summary>
        /// Sets the Foreecolor of the ICM Help Control text
        /// </summary>
        public static Color ICMHelpControlForeColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Sets the Color of the ccmLines
        /// </summary>
        public static Color CCMLineColor()
        {
            return Color.FromArgb(202, 198, 175);
        }

        public static Color BandwidthBlue()
        {
            return Color.FromArgb(153, 204, 204);
        }
        public static Color BandwidthOrange()
        {
            return Color.FromArgb(255, 204, 102);
        }
        public static Color BandwidthRed()
        {
            return Color.FromArgb(255, 61, 61);
        }
        /// <summary>
        /// Each dark bandwidth colour has the same hue as the light one above it. For example, (68,
        /// 136, 136) pairs with (153, 204, 204).
        /// </summary>
        public static Color BandwidthDarkBlue()
        {
            return Color.FromArgb(68, 136, 136);
        }
        public static Color BandwidthDarkOrange()
        {
            return Color.FromArgb(209, 139, 0);
        }
        public static Color BandwidthDarkRed()
        {
            return Color.FromArgb(194, 0, 0);
        }

        #region Close button
        public static Color BorderColorCloseButton()
        {
            return Color.FromArgb(202, 198, 175);
        }
        #endregion

        /// <summary>
        /// Used for Start Mode
        /// </summary>
        public static Color SwitchOffColor()
        {
            // FromHtml returns an unnamed colour. Compare these results with ToArgb(), since ==
            // against Color.Red or Color.Blue is false even when the channels match.
            return ColorTranslator.FromHtml(GrayColor);
        }

        /// <summary>
        /// Used for Restart After Mode
        /// </summary>
        public static Color RestartAfterOffColor()
        {
            return ColorTranslator.FromHtml(OrangeColor);
        }
        
        /// <summary>
        /// Used for Idle PC
        /// </summary>
        public static Color IdleColor()
        {
            return ColorTranslator.FromHtml(BlueColor);
        }

        /// <summary>
        /// Used for Error On SHutdown.
        /// </summary>
        public static Color AbnormalOffColor()
        {
            return ColorTranslator.FromHtml(RedColor);
        }

        /// <summary>
        /// Used for PC In Use.
        /// </summary>
        public static Color BusyColor()
        {
            return ColorTranslator.FromHtml(BlueColor);
        }

        /// <summary>
        /// Used for Guest Login.
        /// </summary>
        public static Color UserColor()
        {
            return ColorTranslator.FromHtml(RedColor);
        }

        /// <summary>
        /// Used for Registered User.
        /// </summary>
        public static Color RegisterUserColor()
        {
            return ColorTranslator.FromHtml(GreenColor);
        }

        /// <summary>
        /// Used for Member Login.
        /// </summary>
        public static Color MemberColor()
        {
            return ColorTranslator.FromHtml(BlueColor);
        }
    }
}
