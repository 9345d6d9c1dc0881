/*
 * Extends DataGridView so every grid starts with a fixed look: read-only, single full-row
 * selection and columns that fill the width, with an alternative palette applied by calling
 * ApplyStylesForC3M. When BorderStyle is FixedSingle it draws its own border in BorderColor. A
 * click, entering a cell or a finished data bind each raise CurrentCellSelectionChange, unless
 * MainPage.disableRightClickonTerminal is set; the sender passed is a boxed bool, not the grid. A
 * new data source scrolls back to the top and clears sort arrows. SortColumns and
 * GetSelectedColumnValue work on named columns and the current row.
 */
namespace CCMUI.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using CCMUI.UILibrary;

	/// <summary>
	/// CMSDataGridView: CMS 2005 Custom Datagrid Control . Derived from .Net Datagrid Control
	/// </summary>
	public class CMSDataGridView : DataGridView
	{
		#region  Fields
		private IContainer			components;
		/// <summary>
		/// Black only until the constructor runs, because ApplyStyles overwrites it with the
		/// ColorManager border colour; OnPaint reads it.
		/// </summary>
		private Color				m_BorderColor					= Color.Black;
		private string				m_HeaderText					= String.Empty;

		/// <summary>
		/// Both style methods set properties on these shared objects and then assign them to the
		/// grid. A grid property set by one method but not the other keeps its old value when the
		/// methods are called one after the other.
		/// </summary>
		private DataGridViewCellStyle	DefaultColumnHeadersStyleObject	= new DataGridViewCellStyle();
		private DataGridViewCellStyle	DefaultRowHeaderStyleObject		= new DataGridViewCellStyle();
		private DataGridViewCellStyle	DefaultCellStyleObject			= new DataGridViewCellStyle();
		#endregion

		#region Constructor
		/// <summary>
		/// The handlers are attached before ApplyStyles, so every instance has the default look
		/// from the start. Callers switch to the other palette by calling ApplyStylesForC3M
		/// afterwards.
		/// </summary>
		public CMSDataGridView()
		{
			InitializeComponent();
			this.Click += new System.EventHandler(GridClicked);
			this.DataBindingComplete+= new DataGridViewBindingCompleteEventHandler(this.CMSDataGridView_DataBindingComplete);
			this.CellEnter += new DataGridViewCellEventHandler(CMSDataGridView_CellEnter);
			ApplyStyles();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Passes CurrentRow.Selected as the sender, unlike the other two raising sites, which
		/// always pass true. Nothing is raised when there is no current row or no subscriber.
		/// </summary>
		void GridClicked(object sender, System.EventArgs e)
		{
			if(MainPage.disableRightClickonTerminal)
				return;
			else
			{
				if(CurrentRow!= null)
					if(currentCellSelectionChange != null)
						this.currentCellSelectionChange(CurrentRow.Selected, new System.EventArgs()); //Invoking on Grid Click event as well in

			}

		}

		/// <summary>
		/// Runs for every cell entered, whether by mouse or keyboard, so subscribers may get
		/// several calls while moving along one row.
		/// </summary>
		void CMSDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			//CurrentCellChanged not getting fired at tabs so 
			if(MainPage.disableRightClickonTerminal)
				return;
			else
			{
				if(currentCellSelectionChange != null)
					currentCellSelectionChange(true, new System.EventArgs());
			}
		}

		/// <summary>
		/// Subscribers that read CurrentRow here may find it null.
		/// </summary>
		private void CMSDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			//Flag is always true after bind along page change. This happens before CurrentRow being set first time
			if(MainPage.disableRightClickonTerminal)
				return;
			else
			{
				if(currentCellSelectionChange != null)
					currentCellSelectionChange(true, new System.EventArgs());
			}
		}
		#endregion

		#region Properties
		// CMS Grid with Border
		public Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}

			set
			{
				m_BorderColor			=	value;
			}
		}
		// To resize grid columns to absolute width
		private bool m_AbsoluteResize = false;
		public bool AbsoluteResize
		{
			get
			{
				return m_AbsoluteResize;
			}

			set
			{
				m_AbsoluteResize	=	value;
			}
		}

		/// <summary>
		/// The empty default keeps the designer from serializing an unset header text.
		/// </summary>
		[DefaultValue("")]
		public string HeaderText
		{
			get
			{
				return m_HeaderText;
			}

			set
			{
				m_HeaderText			=	value;
			}
		}
		#endregion

		#region "Events"
		// Delegate for CurrentCellSelectionChange

		private EventHandler currentCellSelectionChange;

		/// <summary>
		/// Synchronized accessors lock on the instance while the delegate list is combined or
		/// removed. Removing the last handler leaves the field null, which every raising site
		/// checks before invoking.
		/// </summary>
		public event EventHandler CurrentCellSelectionChange
		{
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add	 { currentCellSelectionChange = (EventHandler)System.Delegate.Combine(currentCellSelectionChange, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove	{currentCellSelectionChange = (EventHandler)System.Delegate.Remove(currentCellSelectionChange, value); }

		}

		#endregion
		#region Event Handlers

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
		}

		protected override void OnDataSourceChanged(EventArgs e)
		{
			base.OnDataSourceChanged(e);
			// Mono shows the new rows from the first but leaves its scroll bar where the old rows were scrolled to.
			VerticalScrollBar.Value = 0;
			// It also leaves a column's sort arrow on it though the new rows come in their own order.
			foreach (DataGridViewColumn column in Columns) column.HeaderCell.SortGlyphDirection = SortOrder.None;
		}

		/// <summary>
		/// The border is drawn after the base paint so it stays on top of the cells. Both style
		/// methods set FixedSingle, so the border shows unless a caller changes BorderStyle.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if(BorderStyle == BorderStyle.FixedSingle)
				ControlPaint.DrawBorder(e.Graphics,new Rectangle(0,0,this.Width,this.Height),m_BorderColor,ButtonBorderStyle.Solid);
		}

		#endregion

		#region Styles
		/// <summary>
		/// EditProgrammatically keeps users from editing cells directly, and adding and deleting
		/// rows is switched off. This runs in the constructor and can be called again to restore
		/// the default palette.
		/// </summary>
		public void ApplyStyles()
		{

			this.EditMode						= DataGridViewEditMode.EditProgrammatically;
			this.GridColor						= ColorManager.DataGridViewGridColor();
			this.AllowUserToAddRows				= false;
			this.MultiSelect					= false;
			this.AllowUserToDeleteRows			= false;
			this.AutoSizeColumnsMode			= DataGridViewAutoSizeColumnsMode.Fill;
			this.BackgroundColor				= Color.White;
			this.BorderStyle					= BorderStyle.FixedSingle;
			this.BorderColor					= ColorManager.DataGridViewBorderColor();



			this.CellBorderStyle				= DataGridViewCellBorderStyle.SingleHorizontal;
			this.ColumnHeadersBorderStyle		= DataGridViewHeaderBorderStyle.None;
			this.ColumnHeadersHeightSizeMode	= DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// With DisableResizing the headers keep this 20-pixel height even when wrapped header
			// text would need more.
			this.ColumnHeadersHeight			= 20;
			this.RowHeadersBorderStyle			= DataGridViewHeaderBorderStyle.None;
			this.RowHeadersVisible				= false;
			this.RowTemplate.Resizable			= DataGridViewTriState.False;
			this.SelectionMode					= DataGridViewSelectionMode.FullRowSelect;


			DefaultColumnHeadersStyleObject.Alignment			= DataGridViewContentAlignment.MiddleLeft;
			DefaultColumnHeadersStyleObject.BackColor			= Color.FromArgb(207,221,240);
			DefaultColumnHeadersStyleObject.Font				= new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			DefaultColumnHeadersStyleObject.ForeColor			= Color.Black;
			DefaultColumnHeadersStyleObject.SelectionBackColor	= Color.FromArgb(207,221,240);
			DefaultColumnHeadersStyleObject.SelectionForeColor	= Color.Black;
			DefaultColumnHeadersStyleObject.WrapMode			= DataGridViewTriState.True;

			this.ColumnHeadersDefaultCellStyle					= DefaultColumnHeadersStyleObject;

			DefaultRowHeaderStyleObject.Alignment				= DataGridViewContentAlignment.MiddleLeft;
			// Row headers are hidden by the setting above, so this style only shows if a caller
			// turns RowHeadersVisible back on.
			DefaultRowHeaderStyleObject.BackColor				= Color.FromArgb(255,255,240,194);
			DefaultRowHeaderStyleObject.Font					= new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			DefaultRowHeaderStyleObject.ForeColor				= SystemColors.WindowText;
			DefaultRowHeaderStyleObject.SelectionBackColor		= Color.FromArgb(255,255,240,194);
			DefaultRowHeaderStyleObject.SelectionForeColor		= Color.Black;
			DefaultRowHeaderStyleObject.WrapMode				= DataGridViewTriState.True;

			this.RowHeadersDefaultCellStyle						= DefaultRowHeaderStyleObject;



			DefaultCellStyleObject.ForeColor					= Color.Black;
			DefaultCellStyleObject.SelectionBackColor			= ColorManager.ICMGridSelectedRowBackColor();
			DefaultCellStyleObject.SelectionForeColor			= ColorManager.ICMGridSelectedRowForeColor();

			this.RowsDefaultCellStyle							= DefaultCellStyleObject;

		}


		/// <summary>
		/// Differs from ApplyStyles in its colours, bold header text, single header borders, white
		/// selected-row text and alternating row colours. It does not set ColumnHeadersHeight, so
		/// the 20 pixels set by the constructor remain.
		/// </summary>
		public void ApplyStylesForC3M()
		{
            // Without this, visual styles would paint the headers and the header back colours
            // below would not show.
            this.EnableHeadersVisualStyles = false;
			this.EditMode						= DataGridViewEditMode.EditProgrammatically;
			this.GridColor						= ColorManager.C3MGridColor();
			this.AllowUserToAddRows				= false;
			this.MultiSelect					= false;
			this.AllowUserToDeleteRows			= false;
			this.AutoSizeColumnsMode			= DataGridViewAutoSizeColumnsMode.Fill;
			this.BackgroundColor				= Color.White;
			this.BorderStyle					= BorderStyle.FixedSingle;
			this.BorderColor					= ColorManager.C3MGridBorderColor();
			this.CellBorderStyle				= DataGridViewCellBorderStyle.SingleHorizontal;
			this.ColumnHeadersBorderStyle		= DataGridViewHeaderBorderStyle.Single;
			this.ColumnHeadersHeightSizeMode	= DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.RowHeadersBorderStyle			= DataGridViewHeaderBorderStyle.None;
			this.RowHeadersVisible				= false;
			this.RowTemplate.Resizable			= DataGridViewTriState.False;
			this.SelectionMode					= DataGridViewSelectionMode.FullRowSelect;


			DefaultColumnHeadersStyleObject.Alignment			= DataGridViewContentAlignment.MiddleLeft;
			DefaultColumnHeadersStyleObject.BackColor			= Color.FromArgb(207,221,240);
			DefaultColumnHeadersStyleObject.Font				= new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			DefaultColumnHeadersStyleObject.ForeColor			= Color.Black;
			DefaultColumnHeadersStyleObject.SelectionBackColor	= Color.FromArgb(207,221,240);
			DefaultColumnHeadersStyleObject.SelectionForeColor	= Color.Black;
			DefaultColumnHeadersStyleObject.WrapMode			= DataGridViewTriState.True;

			this.ColumnHeadersDefaultCellStyle					= DefaultColumnHeadersStyleObject;




           // Replaces the header back colour set a few lines above, so the C3M headers take their
           // colour from ColorManager.
           this.ColumnHeadersDefaultCellStyle.BackColor = ColorManager.C3MGridColumnHeadersBackColor();

			DefaultRowHeaderStyleObject.Alignment				= DataGridViewContentAlignment.MiddleLeft;
			DefaultRowHeaderStyleObject.BackColor				= Color.FromArgb(255,255,240,194);
			DefaultRowHeaderStyleObject.Font					= new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			DefaultRowHeaderStyleObject.ForeColor				= SystemColors.WindowText;
			DefaultRowHeaderStyleObject.SelectionBackColor		= Color.FromArgb(255,255,240,194);
			DefaultRowHeaderStyleObject.SelectionForeColor		= Color.Black;
			DefaultRowHeaderStyleObject.WrapMode				= DataGridViewTriState.True;

			this.RowHeadersDefaultCellStyle						= DefaultRowHeaderStyleObject;



			DefaultCellStyleObject.ForeColor					= Color.Black;
			DefaultCellStyleObject.SelectionBackColor			= ColorManager.C2RGridSelectedRowBackColor();
			DefaultCellStyleObject.SelectionForeColor			= Color.White;

			this.RowsDefaultCellStyle							= DefaultCellStyleObject;

			// ApplyStyles never resets the alternating row style or EnableHeadersVisualStyles.
			// Calling it after this method keeps both C3M settings.
			this.AlternatingRowsDefaultCellStyle.BackColor = ColorManager.C3MGridAlternatingRowsDefaultCellBackColor();
		}

		#endregion
		// Sort Column Auto sort the columns in the list

		private  string[]	sortColumns;
		/// <summary>
		/// Only the named columns are switched to automatic sorting, and columns not listed keep
		/// their current sort mode. Names not found in Columns are skipped without error.
		/// </summary>
		public string[] SortColumns
		{
			get
			{
				return sortColumns;
			}
			set
			{
				// Assigning null keeps the stored list and applies it again. For example, after
				// the columns are regenerated, setting null re-enables sorting on the same names.
				if(value != null)
				{
					sortColumns = value;
				}
				if(sortColumns != null)
				{
					foreach(string sortColumn in sortColumns)
					{
						if(Columns.Contains(sortColumn))
						{
							Columns[sortColumn].SortMode	= DataGridViewColumnSortMode.Automatic;
						}
					}
				}
			}
		}


		/// <summary>
		/// Returns an empty string when there is no current row or the row has no cells.
		/// Convert.ToString also turns a null value into an empty string. Unlike SortColumns, the
		/// column name is not checked, so a name missing from the grid makes the Cells indexer
		/// throw.
		/// </summary>
		public string GetSelectedColumnValue(string xiColumnName)
		{
			string selectedColumnValue = string.Empty;
			if(this.CurrentRow != null && this.CurrentRow.Cells.Count > 0)
			{
				selectedColumnValue = Convert.ToString(this.CurrentRow.Cells[xiColumnName].Value);
			}
			return selectedColumnValue;
		}

		//overloading method

		public string GetSelectedColumnValue(int xiIndex)
		{
			// Same empty-string rules as the by-name version, and the index is not range-checked.
			string selectedColumnValue = string.Empty;
			if(this.CurrentRow != null && this.CurrentRow.Cells.Count > 0)
			{
				selectedColumnValue = Convert.ToString(this.CurrentRow.Cells[xiIndex].Value);
			}
			return selectedColumnValue;
		}
	}
}
