/*
 * A Windows Forms control that draws one horizontal or vertical line from its top-left corner, in
 * a color and pen width kept in public fields. The Paint handler and every property setter call
 * DrawLine, which draws through CreateGraphics, so a setter redraws at once.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CCMUI.Controls
{
	public class CCMLine : System.Windows.Forms.UserControl
	{
		public Color m_LineColor = Color.Black;
		public int m_LineWidth = 1;
		public bool m_Vertical = false;

		private System.ComponentModel.Container components = null;

		public CCMLine()
		{
			InitializeComponent();
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
            this.SuspendLayout();
			// 
			// CCMLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CCMLine";
			this.Size = new System.Drawing.Size(10, 10);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CCMLine_Paint);
			this.ResumeLayout(false);
        }
		
		#endregion

		private void CCMLine_Paint(object sender,System.Windows.Forms.PaintEventArgs e)
		{
			DrawLine();
		}

		private void DrawLine()
		{
			Pen p = new Pen(m_LineColor);
			p.Width = m_LineWidth;
			Graphics g = this.CreateGraphics();

			if(Vertical)
			{
				// The end point adds the control's Y position to its height, so Y=20 and Height=10
				// give an end at 30.
				g.DrawLine(p,0,0,0,(this.Location.Y+this.Height));
	
			}
			else
			{
				g.DrawLine(p,0,0,(this.Location.X+this.Width),0);
		
			}
			p.Dispose();
			g.Dispose();
		}

		public Color LineColor
		{
			get
			{
				return m_LineColor;
			}
			set
			{
				m_LineColor = value;
				// Draws the new line straight away on the current surface.
				DrawLine();
			}
		}
		public int LineWidth
		{
			get
			{
				return m_LineWidth;
			}
			set
			{
				m_LineWidth = value;
				DrawLine();
			}
		}
		public bool Vertical
		{
			get
			{
				return m_Vertical;
			}
			set
			{
				m_Vertical = value;
				DrawLine();
			}
		}

	}
}
