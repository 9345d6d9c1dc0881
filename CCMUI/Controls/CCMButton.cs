using System;
using System.Windows.Forms;
using CCMUI.UILibrary;

namespace CCMUI.Controls
{
    /// <summary>
    /// The program's button: a colour scheme from ColorManager and a hint shown as its tool tip.
    /// </summary>
    public class CCMButton : Button
    {
        public enum Schemes
        {
            Blue
        }

        private static readonly ToolTip hintToolTip = new ToolTip();
        private Schemes scheme;
        private string hint;

        public Schemes Scheme
        {
            get { return scheme; }
            set
            {
                scheme = value;
                FlatStyle = FlatStyle.Flat;
                ForeColor = System.Drawing.Color.White;
                FlatAppearance.BorderColor = ColorManager.ButtonBackColor();
                FlatAppearance.MouseDownBackColor = ColorManager.ButtonMouseDownBackColor();
                FlatAppearance.MouseOverBackColor = ColorManager.ButtonMouseOverBackColor();
                SetBackColor();
            }
        }

        public string Hint
        {
            get { return hint; }
            set
            {
                hint = value;
                hintToolTip.SetToolTip(this, value);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Mono paints a flat button that the mouse is over in its mouse-over colour even when disabled, and a button
            // clicked to open a dialog misses its mouse leave while the dialog holds its form: a disabled button is left.
            if (!Enabled) OnMouseLeave(e);
            SetBackColor();
            base.OnEnabledChanged(e);
        }

        private void SetBackColor()
        {
            if (FlatStyle == FlatStyle.Flat)
            {
                BackColor = Enabled ? ColorManager.ButtonBackColor() : ColorManager.ButtonDisabelBackColor();
            }
        }
    }
}
