/*
 * Wraps caller content in two nested SplitContainers and adds a collapsible help pane whose layout
 * depends on the chosen orientation. On Load, AddingSplitContainer builds the outer navigation
 * container and the inner expand/collapse container once, and then colors and localized images are
 * applied. Hosts must set the UC_ properties before Load and fill the panels through
 * AddControlsTopLeft and AddControlsBottomRight. In the horizontal layout a header strip collapses
 * or restores the top panel; in the vertical layout arrow labels swap between a side help pane and
 * a narrow strip. Each toggle records its state per page name in the shared
 * MainPage.QuickHelpStatus table, and SetQuickHelpMode and SetHorizontalQuickHelpStatus replay
 * that stored state.
 */
using System;
using System.Windows.Forms;
using CCMUI.UILibrary;
using GaldaRio;
using CCMBusiness;
using System.Drawing;
using System.Collections;

namespace CCMUI.Controls
{
    /// <summary>
    /// Control to Use a QuickHelp Panel as a split panel
    /// </summary>
    public partial class ExpandCollapseSplitContUC : UserControl
    {
        #region Declaration Section

        /// <summary>
        /// Values match System.Windows.Forms.Orientation (Horizontal 0, Vertical 1), so
        /// SetPropertiesSplitContainer casts directly. With SplitContainer, Horizontal stacks the
        /// panels top and bottom, and Vertical places them side by side.
        /// </summary>
        public enum enum_Orientiation
        {
            Horizontal = 0,
            Vertical = 1
        }

        /// <summary>
        /// Tag values used on HorizontalExpandlbl and on quick-help titles; on the header, SHOW
        /// means the next click expands the top panel.
        /// </summary>
        private const string SHOW = "Show";
        private const string HIDE = "Hide";
        /// <summary>
        /// Page names that decide which id of a pair TicketQuickHelpSystemMatrix writes and which
        /// header text AddingSplitContainer looks up.
        /// </summary>
        private const string VIEWTICKET_QUICKHELP = "ViewTicketQuickHelp";
        private const string VIEWTICKET_FINDATICKET = "ViewTicketFindATicket";

        #region Panels In UserControl

        /// <summary>
        /// Outer container, added to this control's Controls only at the end of
        /// AddingSplitContainer; Load checks for it to know the layout already exists. In the
        /// vertical layout its Panel2 holds the narrow strip shown while the help pane is hidden.
        /// </summary>
        public SplitContainer objNavigationSplitContainer = new SplitContainer();
        /// <summary>
        /// Inner container: Panel1 always holds TopLeftPanel. Panel2 holds BottomRightPanel in the
        /// horizontal layout or QuickHelpPanel in the vertical one.
        /// </summary>
        private SplitContainer objExpandCollapseSplitContainer = new SplitContainer();

        private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
        
        /// <summary>
        /// Host content goes into these two panels, which AddingSplitContainer docks into the inner
        /// container, so controls added before or after Load both end up in place.
        /// </summary>
        public Panel TopLeftPanel = new Panel();
        public Panel BottomRightPanel = new Panel();
        #endregion

        #region Quick Help Constants
        /// <summary>
        /// Compared in QuickHelpSystemMatrix against the Name of the control four parents above
        /// LeftArrowLabel, to pick the pair of ids to write.
        /// </summary>
        const string EXPANDCOLLAPSESPLITCONTUC1 = "expandCollapseSplitContUC1";
        const string EXPANDCOLLAPSESPLITCONTUCOUTER = "expandCollapseSplitContUCOuter";
        const string EXPANDCOLLAPSESPLITCONTUCRATEPLAN = "expandCollapseSplitContUCRatePlan";
        const string EXPANDCOLLAPSESPLITCONTMANAGEPACKAGE = "expandCollapseSplitContManagePackage";
        const string EXPANDCOLLAPSESPLITCONTUCINVENTRY = "expandCollapseSplitContUCInventry";
        const string EXPANDCOLLAPSESPLITCONTUCADDSALE = "expandCollapseSplitContUCAddSale";
        const string EXPANDCOLLAPSESPLITCONTUCPRINTMANAGER = "expandCollapseSplitContUCPrintManager";
        const string EXPANDCOLLAPSESPLITCONTUCPRINT = "expandCollapseSplitContUCPrint";
        const string EXPANDCOLLAPSESPLITCONTUCFORSETTINGS = "expandCollapseSplitContUCForSettings";
        const string EXPANDCOLLAPSESPLITCONTUCBLOCKWEBSITES = "expandCollapseSplitContUCBlockWebsites";
        const string EXPANDCOLLAPSESPLITCONTUCOUTERTICKET = "expandCollapseSplitContUCOuterTicket";
        const string EXPANDCOLLAPSESPLITCONTUCGENERATETICKET = "expandCollapseSplitContUCGenerateTicket";
        #endregion
        
        /// <summary>
        /// Target width in pixels for QuickHelpPanel, applied by SetQuickHelpFixedWidth after each
        /// arrow toggle.
        /// </summary>
        private int iQuickHelpFixedWidth = 255;


        #endregion

        #region Public Properties

        /// <summary>
        /// Applied to both containers in SetPropertiesSplitContainer. Like the other layout
        /// properties it is read only during the first Load, so later changes do not reach the
        /// layout.
        /// </summary>
        public BorderStyle UC_SplitContBorderStyle
        {
            get { return p_SplitContBorderStyle; }
            set { p_SplitContBorderStyle = value; }
        }

        /// <summary>
        /// Must be set before Load; it decides which layout AddingSplitContainer builds and where
        /// BottomRightPanel is placed.
        /// </summary>
        public enum_Orientiation UC_SplitOrientiation
        {
            get { return p_SplitOrientiation; }
            set { p_SplitOrientiation = value; }
        }

        /// <summary>
        /// Becomes the inner container's SplitterDistance at the end of layout. A value outside
        /// that container's allowed range makes the setter throw, which is logged and leaves the
        /// whole layout unadded.
        /// </summary>
        public int UC_SplitDistance
        {
            get { return p_SplitDistance; }
            set { p_SplitDistance = value; }
        }

        public bool UC_IsSplitFixed
        {
            get { return p_IsSplitFixed; }
            set { p_IsSplitFixed = value; }
        }

        public string UC_HorizontalLblText
        {
            get { return p_HorizontalLblText; }
            set { p_HorizontalLblText = value; }
        }

        public string UC_Verticallbl1Text
        {
            get { return p_Verticallbl1Text; }
            set { p_Verticallbl1Text = value; }
        }

        public string UC_Vertical2lblText
        {
            get { return p_Vertical2lblText; }
            set { p_Vertical2lblText = value; }
        }

        public bool UC_IsExpanded
        {
            get { return p_IsExpanded; }
            set { p_IsExpanded = value; }
        }

        /// <summary>
        /// Key into MainPage.QuickHelpStatus for this instance, also compared with the ViewTicket
        /// constants. When it is null, QuickHelpStatusChanged stores nothing.
        /// </summary>
        public string UC_PageName
        {
            get { return p_PageName; }
            set { p_PageName = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public ExpandCollapseSplitContUC()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Fires after QuickHelpPanel is expanded
        /// </summary>
        public event EventHandler QuickHelpClicked;

        /// <summary>
        /// Load for ExpandCollapseSplitContUC
        /// </summary>
        private void ExpandCollapseSplitContUC_Load(object sender, EventArgs e)
        {
            // Layout runs first, then colors and images, so the ColorManager colors replace those
            // set in the designer. Mono raises Load again when the hosting screen is docked again (its handle is
            // made anew); the split containers are laid out once, as on Windows. Mono reads a hidden
            // SplitterPanel's width as 0, so a screen resized while hidden has its fixed help pane
            // pushed past the right edge: the inner container is laid out again once shown.
            if (Controls.Contains(objNavigationSplitContainer)) { objExpandCollapseSplitContainer.PerformLayout(); return; }
            // The outer container is added to Controls only as the last step of
            // AddingSplitContainer, so the Contains check above sees it only after a completed
            // layout. If that method throws earlier, the next Load runs the layout again.
            AddingSplitContainer(objNavigationSplitContainer);
            SetControlsColor();
            setQuickHelpImages();
        }


        #endregion

        #region Methods

        /// <summary>
        /// To Set the Colors for Controls
        /// </summary>
        private void SetControlsColor()
        {
            // ColorManager colors overwrite the designer's fixed colors; the header panel and its
            // label share the header foreground color.
            HorizontalPanel.BackColor = ColorManager.HeaderBackColor();
            HorizontalPanel.ForeColor = ColorManager.HeaderForeColor();
            HorizontalLbl.ForeColor = ColorManager.HeaderForeColor();

            VerticalPanel.BackColor = ColorManager.ICMHelpControlMiddlePanelBackColor();

            // Transparent backgrounds let VerticalPanel's color show behind the vertical caption
            // image and the arrow image.
            Vertical2lbl.BackColor = Color.Transparent;
            Vertical2lbl.ForeColor = ColorManager.ICMHelpControlForeColor();
            LeftArrowLabel.BackColor = Color.Transparent;

            QuickHelpPanel.BackColor = ColorManager.ICMHelpControlTopPanelBackColor();
        }

        /// <summary>
        /// Quick Help Images are set on the basis of Culture
        /// </summary>
        private void setQuickHelpImages()
        {
            // With no culture set, the designer images remain. Otherwise the default images are
            // loaded first and then replaced when the lowercased culture name equals one of the
            // two-letter codes. A specific culture name such as "pt-BR" matches none of them and
            // keeps the defaults.
            if (ZalrodexConstants.culture != null)
            {
                LeftArrowLabel.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("LeftArrowLabel")));
                Vertical2lbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Vertical2lbl")));
                if (ZalrodexConstants.culture.Name.ToLower() == "id".ToLower())
                {
                    LeftArrowLabel.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("LeftArrow_Indonesian"));
                    Vertical2lbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Vertical2lbl_Indonesian")));
                }
                else if (ZalrodexConstants.culture.Name.ToLower() == "pt".ToLower())
                {
                    LeftArrowLabel.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("LeftArrowLabel_Portugal"));
                    Vertical2lbl.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Vertical2lbl_Portugal"));
                }
                else if (ZalrodexConstants.culture.Name.ToLower() == "es".ToLower())
                {
                    LeftArrowLabel.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("LeftArrowLabel_Spanish"));
                    Vertical2lbl.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Vertical2lbl_Spanish"));
                }
                else if (ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
                {
                    LeftArrowLabel.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("LeftArrowLabel_Arabic"));
                    Vertical2lbl.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Vertical2lbl_Arabic"));
                }
                else if (ZalrodexConstants.culture.Name.ToLower() == "ru".ToLower())
                {
                    LeftArrowLabel.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("LeftArrowLabel_Russia"));
                    Vertical2lbl.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Vertical2lbl_Russia"));
                }
                else
                {
                    LeftArrowLabel.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("LeftArrowLabel"));
                    Vertical2lbl.Image = (System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("Vertical2lbl"));
                }
            }
        }

        /// <summary>
        /// To Add Split Container
        /// </summary>
        private void AddingSplitContainer(SplitContainer splitCont)
        {
            // Any exception is logged and swallowed. Every step after the failing one is skipped,
            // including adding the outer container to this control.
            try
            {
                // Sets both minimum panel sizes to 5 before the branch below adjusts them.
                // SplitContainer rejects a SplitterDistance that leaves a panel smaller than its
                // minimum, so the order of these settings matters.
                SetPropertiesSplitContainer(splitCont);
                if (UC_SplitOrientiation == enum_Orientiation.Horizontal)
                {
                    ControlVisibilty(true);
                    // Must come before the next line: while the minimum is still 5, a
                    // SplitterDistance of 4 would be rejected with an exception.
                    splitCont.Panel1MinSize = 1;
                    splitCont.SplitterDistance = 4;

                    splitCont.Panel1.Controls.Add(HorizontalPanel);
                    HorizontalPanel.Dock = DockStyle.Fill;

                    splitCont.Panel2.Controls.Add(objExpandCollapseSplitContainer);
                    SetPropertiesSplitContainer(objExpandCollapseSplitContainer);

                    HorizontalExpandlbl.Text = string.Empty;
                    HorizontalExpandlbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("UpArrowNew")));
                    HorizontalExpandlbl.Tag = SHOW;
                }
                else
                {
                    // Vertical layout: the outer Panel2 becomes a 5-pixel strip on the right
                    // holding VerticalPanel, and the inner container fills the rest and shows the
                    // help in its Panel2. Width here is the container's own size, because the
                    // container is not yet added to this control.
                    ControlVisibilty(false);
                    splitCont.Panel2MinSize = 5;
                    splitCont.SplitterDistance = splitCont.Width - 5;

                    splitCont.Panel2.Controls.Add(VerticalPanel);
                    VerticalPanel.Dock = DockStyle.Fill;

                    splitCont.Panel1.Controls.Add(objExpandCollapseSplitContainer);
                    SetPropertiesSplitContainer(objExpandCollapseSplitContainer);

                    objExpandCollapseSplitContainer.Panel2.Controls.Add(QuickHelpPanel);
                    QuickHelpPanel.Dock = DockStyle.Fill;

                    // The strip starts hidden; the arrow handlers and VerticalPanel_Click switch
                    // between the strip and the help pane.
                    splitCont.Panel2Collapsed = true;
                }
               
                // Users cannot drag the outer splitter, so its distance changes only through the
                // code above.
                objNavigationSplitContainer.IsSplitterFixed = true;


                // BringToFront moves the panel to the front of the z-order. Docked controls are
                // laid out from the back, so the front control docks last and fills whatever space
                // its siblings leave.
                objExpandCollapseSplitContainer.Panel1.Controls.Add(TopLeftPanel);
                TopLeftPanel.Dock = DockStyle.Fill;
                TopLeftPanel.BringToFront();

                // In the vertical layout BottomRightPanel goes inside panel1, the white area
                // within QuickHelpPanel, so host content placed there appears as the body of the
                // help pane.
                if (UC_SplitOrientiation == enum_Orientiation.Horizontal)
                {
                    objExpandCollapseSplitContainer.Panel2.Controls.Add(BottomRightPanel);
                }
                else
                {
                    panel1.Controls.Add(BottomRightPanel);
                }
                BottomRightPanel.Dock = DockStyle.Fill;
                BottomRightPanel.BringToFront();

                objExpandCollapseSplitContainer.SplitterDistance = UC_SplitDistance;

                // Header and help caption texts are looked up by resource key each time layout
                // runs; only the ViewTicketFindATicket page gets the search caption.
                if (UC_PageName == VIEWTICKET_FINDATICKET)
                {
                    HorizontalLbl.Text = ApplicationSettings.GetResourceString("ML_SearchTicket");
                }
                else
                {
                    HorizontalLbl.Text = ApplicationSettings.GetResourceString("FindAUser");
                }
                Verticallbl1.Text = ApplicationSettings.GetResourceString("ML_QuickHelpText");
                // Added last, so the early return in Load finds the container only after every
                // step above has succeeded.
                this.Controls.Add(splitCont);

                    
            }
            catch(Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// true shows only the horizontal header; false hides the header and shows the vertical
        /// strip and the help pane instead.
        /// </summary>
        private void ControlVisibilty(bool IsVisible)
        {
            HorizontalPanel.Visible = IsVisible;
            VerticalPanel.Visible = !IsVisible;
            QuickHelpPanel.Visible = !IsVisible;

        }
        /// <summary>
        /// Applied to both containers. The orientation cast relies on enum_Orientiation having the
        /// same values as Orientation, and both minimums start at 5 pixels before
        /// AddingSplitContainer adjusts them for each layout.
        /// </summary>
        private void SetPropertiesSplitContainer(SplitContainer splitCont)
        {
            splitCont.Dock = DockStyle.Fill;
            splitCont.SplitterWidth = 1;
            splitCont.Orientation = (System.Windows.Forms.Orientation)UC_SplitOrientiation;
            splitCont.BorderStyle = UC_SplitContBorderStyle;
            splitCont.Panel1MinSize = 5;
            splitCont.Panel2MinSize = 5;
        }

        /// <summary>
        /// Toggles the top panel of the horizontal layout based on the Tag: SHOW expands and flips
        /// the Tag to HIDE, HIDE collapses and flips it to SHOW. Each branch writes an id and
        /// stores the new state under UC_PageName. The handler is wired to the header panel, its
        /// label and the arrow label, so a click on any of them toggles.
        /// </summary>
        private void HorizontalExpandlbl_Click(object sender, EventArgs e)
        {
            try
            {
                // One-shot path used by SetHorizontalQuickHelpStatus: the stored state is turned
                // into a Tag before the toggle, so a stored true ends expanded and a stored false
                // ends collapsed, instead of flipping the current state. The flag is cleared so
                // that later user clicks toggle normally.
                if (bExplicitlyCalled && MainPage.QuickHelpStatus.Contains(UC_PageName))
                {
                    bHorizontalQuickHelpStatus = Convert.ToBoolean(MainPage.QuickHelpStatus[UC_PageName]);
                    if (bHorizontalQuickHelpStatus)
                    {
                        HorizontalExpandlbl.Tag = SHOW;
                    }
                    else
                    {
                        HorizontalExpandlbl.Tag = HIDE;
                    }
                    bExplicitlyCalled = false;
                }
                
                // The Tag is first set in the horizontal branch of AddingSplitContainer. If no Tag
                // has been set, the call below throws and the exception is logged.
                if (HorizontalExpandlbl.Tag.ToString() == SHOW)
                {
                    objExpandCollapseSplitContainer.Panel1Collapsed = false;
                    HorizontalExpandlbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("UpArrowNew")));
                    HorizontalExpandlbl.Tag = HIDE;

                    TicketQuickHelpSystemMatrix("362", "255");

                    QuickHelpStatusChanged(UC_PageName, true);
                }
                else
                {
                    objExpandCollapseSplitContainer.Panel1Collapsed = true;

                    HorizontalExpandlbl.Image = ((System.Drawing.Image)(ZalrodexConstants.GetResourceBitmap("DownArrowNew")));
                    HorizontalExpandlbl.Tag = SHOW; 

                    TicketQuickHelpSystemMatrix("363", "256");

                    QuickHelpStatusChanged(UC_PageName, false);
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Writes the first id when the page is ViewTicketQuickHelp and the second id for any other
        /// page name, including null.
        /// </summary>
        private void TicketQuickHelpSystemMatrix(String xiSystemMatrix1, String xiSystemMatrix2)
        {
            if (UC_PageName == VIEWTICKET_QUICKHELP)
            {
                SystemMatrixBOObject.SystemMatrixWriter(xiSystemMatrix1);
            }
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter(xiSystemMatrix2);
            }
        }

        /// <summary>
        /// The right arrow hides the help pane (isLeft false): the inner Panel2 collapses and the
        /// outer strip reappears.
        /// </summary>
        private void RightArrowLabel_Click(object sender, EventArgs e)
        {
            QuickHelpSystemMatrix(false);
        }

        /// <summary>
        /// Shared by both arrows and by SetQuickHelpMode: isLeft true shows the help pane and hides
        /// the strip, and false does the reverse. The state is stored and the event raised before
        /// the panels change, so handlers still see the previous layout. Subscribers receive isLeft
        /// as a boxed bool in the sender argument.
        /// </summary>
        private void QuickHelpSystemMatrix(bool isLeft)
        {
            try
            {
                QuickHelpStatusChanged(UC_PageName, isLeft);
                if (QuickHelpClicked != null)
                {
                    QuickHelpClicked(isLeft, new EventArgs());
                }

                objExpandCollapseSplitContainer.Panel2Collapsed = !isLeft;
                objNavigationSplitContainer.Panel2Collapsed = isLeft;

                // Fixing Panel2 keeps the help pane's width steady when the control is resized;
                // SetQuickHelpFixedWidth then moves the splitter so that width matches the target.
                objExpandCollapseSplitContainer.FixedPanel = FixedPanel.Panel2;
                SetQuickHelpFixedWidth();

                // In the vertical layout, LeftArrowLabel sits in VerticalPanel, which sits in the
                // outer Panel2, in the outer container, in this control. The fourth parent is
                // therefore this control, and its Name is the one the host form gave it. A missing
                // parent along the chain throws and is logged, and an empty name skips the write.
                if (LeftArrowLabel.Parent.Parent.Parent.Parent.Name != string.Empty)
                {
                    String xiName = LeftArrowLabel.Parent.Parent.Parent.Parent.Name;

                    switch (xiName)
                    {
                        case EXPANDCOLLAPSESPLITCONTUC1:
                            SetSystemMatrix(isLeft, "237", "246");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCOUTER:
                            SetSystemMatrix(isLeft, "238", "247");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCRATEPLAN:
                            SetSystemMatrix(isLeft, "239", "248");
                            break;
                        case EXPANDCOLLAPSESPLITCONTMANAGEPACKAGE:
                            SetSystemMatrix(isLeft, "240", "249");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCINVENTRY:
                            SetSystemMatrix(isLeft, "241", "250");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCADDSALE:
                            SetSystemMatrix(isLeft, "242", "251");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCPRINTMANAGER:
                            SetSystemMatrix(isLeft, "243", "252");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCPRINT:
                            SetSystemMatrix(isLeft, "244", "253");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCFORSETTINGS:
                            SetSystemMatrix(isLeft, "245", "254");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCBLOCKWEBSITES:
                            SetSystemMatrix(isLeft, "298", "297");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCOUTERTICKET:
                            SetSystemMatrix(isLeft, "360", "361");
                            break;
                        case EXPANDCOLLAPSESPLITCONTUCGENERATETICKET:
                            SetSystemMatrix(isLeft, "375", "376");
                            break;
                        // An unrecognized name writes nothing; the name itself is logged as the
                        // message.
                        default:
                            Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, xiName);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        /// <summary>
        /// Writes the Left id when isLeft is true, meaning the help pane is shown, and the Right id
        /// otherwise.
        /// </summary>
        private void SetSystemMatrix(bool isLeft, string xiSystemMatrixLeft, string xiSystemMatrixRight)
        {
            if (isLeft)
            {
                SystemMatrixBOObject.SystemMatrixWriter(xiSystemMatrixLeft);
            }
            else
            {
                SystemMatrixBOObject.SystemMatrixWriter(xiSystemMatrixRight);
            }
        }
        private void LeftArrowLabel_Click(object sender, EventArgs e)
        {
             // Shows the help pane and hides the strip, with the state stored, the event raised
             // and an id written.
             QuickHelpSystemMatrix(true);
        }

        /// <summary>
        /// Add Controls to TopLeftPanel
        /// </summary>
        public void AddControlsTopLeft(Control objControl)
        {
            // Each added control is docked to fill the panel, so several added controls overlap
            // one another.
            TopLeftPanel.Controls.Add(objControl);
            objControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Add Controls to BottomRightPanel
        /// </summary>
        public void AddControlsBottomRight(Control objControl)
        {
            BottomRightPanel.Controls.Add(objControl);
            objControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Only the cursor changes on hover over the strip.
        /// </summary>
        private void VerticalPanel_MouseHover(object sender, EventArgs e)
        {
            VerticalPanel.Cursor = Cursors.Hand;
        }

        private void VerticalPanel_MouseLeave(object sender, EventArgs e)
        {
            // On leaving, the strip's back color is set again from the theme.
            VerticalPanel.BackColor = ColorManager.ICMHelpControlMiddlePanelBackColor();
        }

        /// <summary>
        /// Clicking the strip shows the help pane the same way the left arrow does, but it skips
        /// the fixed-width adjustment and the id write.
        /// </summary>
        private void VerticalPanel_Click(object sender, EventArgs e)
        {
            try
            {
                QuickHelpStatusChanged(UC_PageName, true);
                if (QuickHelpClicked != null)
                {
                    QuickHelpClicked(true, new EventArgs());
                }
                objExpandCollapseSplitContainer.Panel2Collapsed = false;
                objNavigationSplitContainer.Panel2Collapsed = true;
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Replaces the stored state for the page. The existing entry is removed first because
        /// IDictionary.Add throws when the key is already present.
        /// </summary>
        public void QuickHelpStatusChanged(string xiPageName, bool xiStatus)
        {
            try
            {
                if (xiPageName != null)
                {
                    if (MainPage.QuickHelpStatus.Contains(xiPageName))
                    {
                        MainPage.QuickHelpStatus.Remove(xiPageName);
                        MainPage.QuickHelpStatus.Add(xiPageName, xiStatus);
                    }
                    else
                    {
                        MainPage.QuickHelpStatus.Add(xiPageName, xiStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// Replays the stored vertical-layout state. The value of the entry whose key, compared as
        /// a string, matches the page is used, and a page with no entry defaults to true, which
        /// shows the help pane. true runs the left-arrow path and false the right-arrow path, and
        /// both also write their ids.
        /// </summary>
        public void SetQuickHelpMode(object sender, string xiPageName)
        {
            try
            {
                if (xiPageName != null)
                {
                    bool xiCheck = true;
                    foreach (DictionaryEntry item in MainPage.QuickHelpStatus)
                    {
                        if (Convert.ToString(item.Key) == xiPageName)
                        {
                            xiCheck = Convert.ToBoolean(item.Value);
                        }
                    }
                    if (xiCheck)
                    {
                        LeftArrowLabel_Click(sender, new EventArgs());
                    }
                    else
                    {
                        RightArrowLabel_Click(sender, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        public void SetHorizontalQuickHelpStatus(object sender, string xiPageName)
        {
            try
            {
                // When UC_PageName has an entry, the flag makes HorizontalExpandlbl_Click apply
                // that stored state instead of toggling. When the page has no entry, nothing
                // changes.
                if ((MainPage.QuickHelpStatus != null) && MainPage.QuickHelpStatus.Contains(UC_PageName))
                {
                    bHorizontalQuickHelpStatus = Convert.ToBoolean(MainPage.QuickHelpStatus[UC_PageName]);
                    bExplicitlyCalled = true;
                    HorizontalExpandlbl_Click(sender, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        void HorizontalLbl_MouseHover(object sender, EventArgs e)
        {
            // Changes the cursor of the whole control rather than just the label; MouseLeave below
            // puts it back.
            this.Cursor = Cursors.Hand;
        }

        void HorizontalLbl_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        void LeftArrowLabel_MouseHover(object sender, EventArgs e)
        {
            LeftArrowLabel.Cursor = Cursors.Hand;
        }

        void LeftArrowLabel_MouseLeave(object sender, EventArgs e)
        {
            LeftArrowLabel.Cursor = Cursors.Default;
        }

        void RightArrowLabel_MouseHover(object sender, EventArgs e)
        {
            RightArrowLabel.Cursor = Cursors.Hand;
        }

        void RightArrowLabel_MouseLeave(object sender, EventArgs e)
        {
            RightArrowLabel.Cursor = Cursors.Default;
        }

        /// <summary>
        /// To create QuickHelpControl
        /// </summary>
        public void CreateQuickHelpControl(Panel objPanel, Control[] objControlTitle, Control.ControlCollection[] objControlsText, int CollapseCont)
        {
            try
            {
                // Builds one ExpandCollapseQuickHelpUC per title, using the text collection at the
                // same index. If objControlsText has fewer entries than objControlTitle, indexing
                // throws, the exception is logged, and the remaining titles and the resize call
                // are skipped.
                for (int i = 0; i < objControlTitle.Length; i++)
                {
                    Control objControl = objControlTitle[i];
                    ExpandCollapseQuickHelpUC objExpandUC = new ExpandCollapseQuickHelpUC();
                    objExpandUC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    objControl.Tag = SHOW;
                    objControl.ForeColor = Color.Blue;
                    // Replaces the title's font with a bold, underlined one of the same family and
                    // size, shown in blue.
                    objControl.Font = new Font(objControl.Font.Name.ToString(), objControl.Font.Size, FontStyle.Underline | FontStyle.Bold);

                    objExpandUC.AddTitle(objExpandUC, objControl);
                    CreateQuickHelpControl(objExpandUC, objControlsText[i]);
                    objPanel.Controls.Add(objExpandUC);
                    // The last CollapseCont entries, counted against the length of the text array,
                    // get HIDE. For example, with 5 texts and CollapseCont 2, indices 3 and 4 are
                    // HIDE and 0 to 2 are SHOW; with CollapseCont 0, all stay SHOW.
                    if (i >= objControlsText.Length - CollapseCont)
                    {
                        objControl.Tag = HIDE;
                    }
                    else
                    {
                        objControl.Tag = SHOW;
                    }
                    objExpandUC.SetBottomPanelFalse(objControl);
                }
                // Runs once, after every item has been added to objPanel.
                ExpandCollapseQuickHelpUC.ControlResize(objPanel);
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// To create QuickHelpControl
        /// </summary>
        private void CreateQuickHelpControl(ExpandCollapseQuickHelpUC objUC, Control.ControlCollection objControlsText)
        {
            try
            {
                // An empty collection adds its owner, the container control itself, as the only
                // text item, marked as the last one. Otherwise each child is added in order and
                // only the final one is passed true.
                if (objControlsText.Count == 0)
                {
                    objUC.AddText(objUC, objControlsText.Owner, true);
                }
                else
                {
                    int iCount = 0;
                    foreach (Control objControl in objControlsText)
                    {
                        iCount++;
                        if (iCount == objControlsText.Count)
                        {
                            objUC.AddText(objUC, objControl, true);
                        }
                        else
                        {
                            objUC.AddText(objUC, objControl, false);
                        } 
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }

        /// <summary>
        /// true runs the right-arrow path, which collapses the help pane and shows the strip; false
        /// runs the left-arrow path, which shows the help pane. A new object is passed as the
        /// sender.
        /// </summary>
        public void ExpandCollapse(bool IsExpand)
        {
            object sender = new object();
            if (IsExpand)
            {
                RightArrowLabel_Click(sender, new EventArgs());
            }
            else
            {
                LeftArrowLabel_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Moves the inner splitter so the help pane is iQuickHelpFixedWidth wide. With a 200-pixel
        /// pane the distance drops by 55 and the pane grows to 255; with a 300-pixel pane it rises
        /// by 45 and the pane shrinks to 255. A width of zero leaves the splitter alone, and a
        /// result outside the container's allowed range throws and is logged.
        /// </summary>
        private void SetQuickHelpFixedWidth()
        {
            try
            {
                if ((QuickHelpPanel != null) && (QuickHelpPanel.Width > 0))
                {
                    if (QuickHelpPanel.Width < iQuickHelpFixedWidth)
                    {
                        int actualQuickHelpWidthVariation = iQuickHelpFixedWidth - QuickHelpPanel.Width;
                        objExpandCollapseSplitContainer.SplitterDistance = objExpandCollapseSplitContainer.SplitterDistance - actualQuickHelpWidthVariation;
                    }
                    else
                    {
                        int actualQuickHelpWidthVariation = QuickHelpPanel.Width - iQuickHelpFixedWidth;
                        objExpandCollapseSplitContainer.SplitterDistance = objExpandCollapseSplitContainer.SplitterDistance + actualQuickHelpWidthVariation;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        
        #endregion

        #region private variable
        /// <summary>
        /// Copy of the stored horizontal state, read just before the one-shot toggle in
        /// HorizontalExpandlbl_Click.
        /// </summary>
        private bool bHorizontalQuickHelpStatus;
        /// <summary>
        /// Set only by SetHorizontalQuickHelpStatus and cleared after its first use in
        /// HorizontalExpandlbl_Click.
        /// </summary>
        private bool bExplicitlyCalled;

        private BorderStyle p_SplitContBorderStyle;
        private enum_Orientiation p_SplitOrientiation;
        private int p_SplitDistance;
        private bool p_IsSplitFixed;
        private string p_HorizontalLblText;
        private string p_Verticallbl1Text;
        private string p_Vertical2lblText;
        private bool p_IsExpanded;
        private string p_PageName;
        #endregion
        
    }
}
