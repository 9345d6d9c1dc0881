using System;
using System.Reflection;
using System.Windows.Forms;
using GaldaRio;
using System.Drawing;

namespace CCMUI.Controls
{
    public partial class ExpandCollapseQuickHelpUC : UserControl
    {
        private const string SHOW = "Show";
        private const string HIDE = "Hide";
        private const string LABEL = "Label";
        private const string PANEL = "Panel";
        public ExpandCollapseQuickHelpUC()
        {
            InitializeComponent();
            TopPanel.Click += new EventHandler(TopPanel_Click);
            TopPanel.MouseHover += new EventHandler(TopPanel_MouseHover);
            TopPanel.MouseLeave += new EventHandler(TopPanel_MouseLeave);          
        }

        void TopPanel_MouseLeave(object sender, EventArgs e)
        {
            TopPanel.Cursor = Cursors.Default;
        }

        void TopPanel_MouseHover(object sender, EventArgs e)
        {
            TopPanel.Cursor = Cursors.Hand;
        }
        
        void TopPanel_Click(object sender, EventArgs e)
        {
            Control.ControlCollection tableCollection = TopPanel.Controls;
            if (tableCollection.Count > 0)
            {
                // Clicking the title row is forwarded to its first child, so the title must be
                // added before this works. If there is no child, nothing happens.
                objControl_Click(tableCollection[0], new EventArgs());

            }
        }
             
        void objControl_Click(object sender, EventArgs e)
        {
            // This compares the exact runtime type name, so a class derived from Label is ignored.
            // The Tag must already hold "Show" or "Hide", because a null Tag throws here. Any
            // value other than "Show" collapses the panel.
            if (sender.GetType().Name.ToString() == LABEL)
            {
                if (((Label)sender).Tag.ToString() == SHOW)
                {
                    BottomPanel.Visible = true;//to show corresponding panel
                    ((Label)sender).Tag = HIDE;//to show next time if clicked, Hide. 
                    // This is only a provisional size, because ControlResize recomputes the height
                    // from the children.
                    this.Size = new Size(TopPanel.Width, TopPanel.Height + BottomPanel.Height);
                }
                else
                {
                    BottomPanel.Visible = false;
                    ((Label)sender).Tag = SHOW;
                    this.Size = TopPanel.Size;
                }
                // The parent must be a Panel, or this cast throws outside any try block.
                Panel objPanel = (Panel)this.Parent;
                ControlResize(objPanel);
            }
        }
       
        void objControl_MouseHover(object sender, EventArgs e)
        {
            TopPanel.Cursor = Cursors.Hand;
        }

        void objControl_MouseLeave(object sender, EventArgs e)
        {
            TopPanel.Cursor = Cursors.Default;
        }
     
        const string EXPANDCOLLAPSEQUICKHELPUC = "ExpandCollapseQuickHelpUC";
        const string TOPPANEL = "TopPanel";
        const string BOTTOMPANEL = "BottomPanel";
      
        /// <summary>
        /// Method that allows a user to add label to TopPanel of ExpandCollapseQuickHelpUC
        /// </summary>
        /// <param name="objUC">object ExpandCollapseQuickHelpUC</param>
        /// <param name="objControl">Label to add</param>
        public void  AddTitle(ExpandCollapseQuickHelpUC objUC, Control  objControl)
        {
            try
            {
                objUC.TopPanel.Controls.Add(objControl);// add control to TopPanel
                // This leaves 8 pixels beyond the title's height. For example, a 13-pixel label
                // gives a 21-pixel row.
                objUC.TopPanel.Height = objControl.Height + 8; 
                objControl.Location = new System.Drawing.Point(2, 0);  // location of a label in TopPanel
                objUC.TopPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;//makes TopPanel to grow or shrink according to size of a control added to TopPanel
                objControl.BringToFront();// bring control to front of TopPanel

                // These handlers act on this instance's panels, not on objUC's.
                objControl.Click += new EventHandler(objControl_Click);
                objControl.MouseLeave += new EventHandler(objControl_MouseLeave);
                objControl.MouseHover += new EventHandler(objControl_MouseHover);
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the control may be left partly added.
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                    MethodInfo.GetCurrentMethod().Name, ex.Message);

            }
        }

        /// <summary>
        ///   Method that allows the user to add a text bar to the Bottom Panel of ExpandCollapseQuickHelpUC.
        /// </summary>
        /// <param name="objUC">Object of ExpandCollapseQuickHelpUC</param>
        /// <param name="objControl">Label, Textbox, NumericUpDown or DatePicker etc</param>
        /// <param name="size">If size is true, add 5 to height of a control. otherwise doesn't add anything</param>
        public void AddText(ExpandCollapseQuickHelpUC objUC, Control objControl,bool size)  
        {
            try
            {
                objUC.BottomPanel.Controls.Add(objControl); // add control to BottomPanel
                if (size == true) { objControl.Height = objControl.Height + 5; }// to make height correct
                objControl.Location = new System.Drawing.Point(6, 0); 
                objUC.BottomPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;//makes Text to grow or shrink according to size of  control in BottomPanel
                objControl.BringToFront();// bring the control to front
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                    MethodInfo.GetCurrentMethod().Name, ex.Message);

            }
        }

        /// <summary>
        ///   Function that allows to change the layout of Expand Collapse control table.
        /// </summary>
        /// <param name="Controlpanel">Panel that consist of ExpandCollapseQuickHelpUC</param>
        public static void ControlResize(Panel Controlpanel)
        {
            try
            {
                // Only controls whose Name is exactly "ExpandCollapseQuickHelpUC" are found, so
                // renamed instances are skipped. They are stacked in the order Find returns them.
                Control[] tableCollection = Controlpanel.Controls.Find(EXPANDCOLLAPSEQUICKHELPUC, true);
                int xAxis = 0; int yAxis = 0; 
                foreach (Control tableLayout in tableCollection)
                {
                    tableLayout.Location = new Point(xAxis, yAxis);
                    int panel = 0; int top = 0;
                    foreach (Control control in tableLayout.Controls)
                    {
                        if (control.GetType().Name == PANEL && control.Name == TOPPANEL)
                        {
                            top = control.Height; // Height of a TopPanel;
                        }                        
                        if (control.GetType().Name == PANEL && control.Name == BOTTOMPANEL && control.Visible == true)
                        {
                            foreach (Control ctrl in control.Controls) // Height of each object in BottomPanel 
                            {
                                panel += ctrl.Height; // sum of height of all the control in BottomPanel
                            }
                            // The body is resized to fit its children, which replaces any height
                            // set elsewhere.
                            control.Height = panel; 
                        }
                    }
                    // Each panel's height is the title height plus the summed height of its body
                    // children. For example, a title of 26 and body children of 20 and 37 give 83.
                    // A hidden body adds 0.
                    tableLayout.Height = top + panel;
                    // With the 4-pixel gap, a panel of height 83 at y 0 puts the next panel at y
                    // 87.
                    yAxis = yAxis + tableLayout.Height + 4; // 4 is margin                  
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name,
                    MethodInfo.GetCurrentMethod().Name, ex.Message);

            }
        }  

        /// <summary>
        ///   Method that toggles the visibility of the BottomPanel. 
        /// </summary>
        /// <param name="objControl">Label in TopPanel</param>
        public void SetBottomPanelFalse(Control objControl)
        {           
            objControl_Click(objControl, new EventArgs());
        }

    }
}
