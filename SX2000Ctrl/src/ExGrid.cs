/*
 * A DataGridView subclass with a fixed look (white cells, light blue headers, black grid lines, no
 * user resizing or row adding) that paints its own header text and can frame its displayed cells
 * with a 2-pixel black line. It can also size itself to its content. Adding or removing columns or
 * rows, changing their size or visibility, and each layout pass all call FitSizeing. FitSizeing
 * sums the visible header, row and column sizes through GetNecessarySize and sets Width and Height
 * within the parent's space. Painting goes through an off-screen buffer so the base paint and the
 * frame reach the screen together. The RefreshEdit, value-change, visibility and handle overrides
 * keep an open editor's text in step with the current cell's value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SX2000Ctrl
{
	[DefaultMember("Item")]
	public class ExGrid : DataGridView
	{
		/// <summary>
		/// When true, the argumentless FitSizeing resizes the grid to its content; false, the
		/// default, makes it do nothing.
		/// </summary>
		private bool m_FitGridSize;
		/// <summary>
		/// Text drawn by OnCellPainting in the top-left header cell, where both row and column
		/// index are -1; null leaves that cell empty.
		/// </summary>
		private string m_RowColHeaderTitle;
		/// <summary>
		/// When true, OnPaint draws the frame along the top and left edges, and along the bottom of
		/// the last row and the right of the last column when they are on screen.
		/// </summary>
		private bool m_BorderDrawInScrollbar;
		
		[Category("ExGrid"), Browsable(true), DefaultValue(false)]
		public bool FitGridSize
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_FitGridSize;
			}
		    [param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_FitGridSize = value;
			}
		}
		
		/// <summary>
		/// Re-declared only to carry the ExGrid category and a default of 100, matching the
		/// constructor; the value itself lives in the base property.
		/// </summary>
		[Category("ExGrid"), DefaultValue(100), Browsable(true)]
		public new int RowHeadersWidth
		{
			get
			{
				return base.RowHeadersWidth;
			}
			set
			{
				base.RowHeadersWidth = value;
			}
		}
		
		[Category("ExGrid"), Browsable(true)]
		public string RowColHeaderTitle
		{
			get
			{
				return m_RowColHeaderTitle;
			}
			set
			{
				m_RowColHeaderTitle = value;
			}
		}
		
		[Category("ExGrid"), DefaultValue(false), Browsable(true)]
		public bool BorderDrawInScrollbar
		{
		    [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_BorderDrawInScrollbar;
			}
		    [param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_BorderDrawInScrollbar = value;
			}
		}


		public ExGrid()
		{
			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			this.AllowUserToResizeColumns = false;
			this.AllowUserToResizeRows = false;
			base.BackgroundColor = Color.White;
			base.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			base.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			base.DefaultCellStyle.BackColor = Color.White;
			base.DefaultCellStyle.ForeColor = Color.Black;
			// Selection colours equal the normal cell colours, so a selected data cell looks
			// unselected, while the header styles below keep the system highlight colours.
			base.DefaultCellStyle.SelectionBackColor = Color.White;
			base.DefaultCellStyle.SelectionForeColor = Color.Black;
			base.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
			base.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			base.ColumnHeadersDefaultCellStyle.BackColor = Color.LightBlue;
			base.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
			base.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
			base.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
			base.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			base.ColumnHeadersHeight = 22;
			base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// The header back and fore colours set here take effect only with header visual styles
			// off, because visual styles would otherwise draw the headers themselves.
			base.EnableHeadersVisualStyles = false;
			base.GridColor = Color.Black;
			base.RowTemplate.Height = 27;
			base.SelectionMode = DataGridViewSelectionMode.CellSelect;
			base.EditMode = DataGridViewEditMode.EditOnEnter;
			base.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			base.RowHeadersDefaultCellStyle.BackColor = Color.LightBlue;
			base.RowHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
			base.RowHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
			base.RowHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
			base.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			base.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			base.RowHeadersWidth = 100;
			base.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		}
		
		private void InitializeComponent()
		{
		}
		
		/// <summary>
		/// Draws row-header cells and the top-left cell (column index -1) itself: the background
		/// without the selected look, then the header's text inside the cell padding, aligned by
		/// ExGridCellRendar.GetStringFormat. Column headers and data cells are left to the base,
		/// and nothing is drawn if a CellPainting handler already set Handled.
		/// </summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			if (e.ColumnIndex == -1 && e.Handled != true)
			{
				string value;
				if (e.RowIndex == -1)
					value = this.m_RowColHeaderTitle;
				else
					value = (string)this.Rows[e.RowIndex].HeaderCell.Value;
				Rectangle cellBounds = e.CellBounds;
				e.PaintBackground(cellBounds, false);
				Graphics graphics = e.Graphics;
				StringFormat stringFormat = ExGridCellRendar.GetStringFormat(e.CellStyle);
				Rectangle layoutRectangle = e.CellBounds;
				// The padding is taken off each side; for example, 100x27 bounds with padding 2
				// all round give a text box at X+2, Y+2 of 96x23.
				layoutRectangle.X += e.CellStyle.Padding.Left;
				layoutRectangle.Y += e.CellStyle.Padding.Top;
				layoutRectangle.Width -= e.CellStyle.Padding.Left;
				layoutRectangle.Width -= e.CellStyle.Padding.Right;
				layoutRectangle.Height -= e.CellStyle.Padding.Top;
				layoutRectangle.Height -= e.CellStyle.Padding.Bottom;
				Brush fontBrush = new SolidBrush(e.CellStyle.ForeColor);
				if (value != null)
				{
					graphics.DrawString(value, e.CellStyle.Font, fontBrush, layoutRectangle, stringFormat);
				}
				// Setting Handled stops the grid from painting this cell again over the custom
				// drawing.
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// The base paint goes into a buffer the size of the client area, clipped to the
		/// invalidated rectangle, so the frame lines can be drawn on top before a single Render to
		/// the screen.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle clientRectangle = base.ClientRectangle;
			BufferedGraphics bufferedGraphics = BufferedGraphicsManager.Current.Allocate(e.Graphics, clientRectangle);
			bufferedGraphics.Graphics.Clip = new Region(e.ClipRectangle);
			PaintEventArgs pe = new PaintEventArgs(bufferedGraphics.Graphics, e.ClipRectangle);
			base.OnPaint(pe);
			if (this.m_BorderDrawInScrollbar)
			{
				// Starts one pixel past the clip rectangle; the loops below replace Y with the
				// last row's bottom and X with the last column's right only when those are
				// displayed, so otherwise the lines run to the clip edge.
				Point point = new Point(e.ClipRectangle.Right + 1, e.ClipRectangle.Bottom + 1);
				bool lastRowDisplayed = false;
				// Stops at the last visible row; if that row is scrolled out of view, its bottom
				// is not taken and no bottom line is drawn.
				for (int i = this.RowCount - 1; i >= 0; i--)
				{
					if (this.Rows[i].Visible)
					{
						if (this.Rows[i].Displayed)
						{
							// Any cell of the row gives the row's bottom; the row header cell is
							// used when it is shown, otherwise column 0.
							Rectangle cellDisplayRectangle = this.GetCellDisplayRectangle(this.RowHeadersVisible ? -1 : 0, i, false);
							point.Y = cellDisplayRectangle.Bottom;
							lastRowDisplayed = true;
						}
						break;
					}
				}
				bool lastColumnDisplayed = false;
				for (int i = this.ColumnCount - 1; i >= 0; i--)
				{
					if (this.Columns[i].Visible)
					{
						if (this.Columns[i].Displayed)
						{
							Rectangle cellDisplayRectangle = this.GetCellDisplayRectangle(i, this.ColumnHeadersVisible ? -1 : 0, false);
							point.X = cellDisplayRectangle.Right;
							lastColumnDisplayed = true;
						}
						break;
					}
				}
				Pen pen = new Pen(Color.Black, 2f);
				// The lines lie at coordinate 1 so that the 2-pixel pen covers the control's
				// outermost top and left pixels.
				pe.Graphics.DrawLine(pen, e.ClipRectangle.Left, 1, point.X, 1);
				if (lastRowDisplayed)
				{
					// The bottom line is skipped when it would fall below the display area; for
					// example, a row bottom of 250 with a DisplayRectangle bottom of 240 draws
					// nothing there.
					if (point.Y - 1 <= this.DisplayRectangle.Bottom)
					{
						pe.Graphics.DrawLine(pen, e.ClipRectangle.Left, point.Y - 1, point.X, point.Y - 1);
					}
				}
				pe.Graphics.DrawLine(pen, 1, e.ClipRectangle.Top, 1, point.Y);
				if (lastColumnDisplayed)
				{
					if (point.X - 1 <= this.DisplayRectangle.Right)
					{
						pe.Graphics.DrawLine(pen, point.X - 1, e.ClipRectangle.Top, point.X - 1, point.Y);
					}
				}
			}
			bufferedGraphics.Render(e.Graphics);
			if (bufferedGraphics != null)
				bufferedGraphics.Dispose();
		}
		
		/// <summary>
		/// The grid is fitted first so that the base layout runs with the size just set.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			FitSizeing();
			base.OnLayout(e);
		}
		
		/// <summary>
		/// Mono's RefreshEdit throws when the current cell is edited without an editing control (a
		/// check box cell under EditOnEnter); such a cell takes its value again here, as in .NET.
		/// </summary>
		public new bool RefreshEdit()
		{
			IDataGridViewEditingCell cell = this.CurrentCell as IDataGridViewEditingCell;
			if (cell != null && this.IsCurrentCellInEditMode && this.EditingControl == null)
			{
				// The cell takes back its own formatted value and is redrawn; true is returned as
				// from a successful base refresh.
				cell.EditingCellFormattedValue = this.CurrentCell.FormattedValue;
				this.InvalidateCell(this.CurrentCell);
				return true;
			}
			return base.RefreshEdit();
		}

		/// <summary>
		/// Mono's key of the CellMouseClick handlers (.NET names its key otherwise: null there).
		/// </summary>
		private static readonly FieldInfo MonoCellMouseClickEvent = typeof(DataGridView).GetField("CellMouseClickEvent", BindingFlags.NonPublic | BindingFlags.Static);

		/// <summary>
		/// A header click reaches the CellMouseClick handlers with index -1 for the header, as on
		/// .NET. Mono raises CellMouseClick for no header, and its OnCellMouseClick can't take -1.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			DataGridView.HitTestInfo hit = this.HitTest(e.X, e.Y);
			if (MonoCellMouseClickEvent != null && (hit.Type == DataGridViewHitTestType.ColumnHeader || hit.Type == DataGridViewHitTestType.RowHeader || hit.Type == DataGridViewHitTestType.TopLeftHeader))
			{
				// The key is a static field, hence GetValue(null); the handlers are read from
				// Events and called directly, which bypasses base.OnCellMouseClick and its index
				// check.
				DataGridViewCellMouseEventHandler handler = this.Events[MonoCellMouseClickEvent.GetValue(null)] as DataGridViewCellMouseEventHandler;
				if (handler != null)
					handler(this, new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X, e.Y, e));
			}
		}

		/// <summary>
		/// Mono ends an open edit when the handle is made, committing the editor's text, which may
		/// predate the cell's value; .NET commits nothing there, so the edit is dropped first.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			if (this.IsCurrentCellInEditMode)
				this.CancelEdit();
			base.OnHandleCreated(e);
		}

		/// <summary>
		/// A value set from outside the open editor (a fill) is shown in it, or the editor would
		/// commit its old text, such as the previous unit's name, when it is left.
		/// </summary>
		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			DataGridViewCell cell = this.CurrentCell;
			IDataGridViewEditingControl editor = this.EditingControl as IDataGridViewEditingControl;
			// Both sides go through Convert.ToString, so a null value and an empty string count as
			// equal; only the current cell with an open editor showing other text is refreshed,
			// through the RefreshEdit above.
			if (editor != null && this.IsCurrentCellInEditMode && cell.ColumnIndex == e.ColumnIndex && cell.RowIndex == e.RowIndex
				&& Convert.ToString(editor.EditingControlFormattedValue) != Convert.ToString(cell.FormattedValue))
				this.RefreshEdit();
			base.OnCellValueChanged(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// When the grid is shown again with an editor open, the editor is reloaded from the
			// current cell, so values set while the grid was hidden appear in it.
			if (this.Visible && this.EditingControl != null)
				this.RefreshEdit();
		}
		
		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			// Fitting runs before the base raises the event, so ColumnAdded handlers already see
			// the resized grid; the row and column overrides below follow the same order.
			FitSizeing();
			base.OnColumnAdded(e);
		}
		
		protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
		{
			FitSizeing();
			base.OnColumnRemoved(e);
		}
		
		protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
		{
			FitSizeing();
			base.OnColumnWidthChanged(e);
		}
		
		protected override void OnColumnStateChanged(DataGridViewColumnStateChangedEventArgs e)
		{
			// Only a visibility change alters the content size; selection and other state changes
			// leave the size alone.
			if (e.StateChanged == DataGridViewElementStates.Visible)
				FitSizeing();
			base.OnColumnStateChanged(e);
		}
		
		protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
		{
			FitSizeing();
			base.OnRowsAdded(e);
		}
		
		protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
		{
			FitSizeing();
			base.OnRowsRemoved(e);
		}
		
		protected override void OnRowHeightChanged(DataGridViewRowEventArgs e)
		{
			FitSizeing();
			base.OnRowHeightChanged(e);
		}
		
		protected override void OnRowStateChanged(int rowIndex, DataGridViewRowStateChangedEventArgs e)
		{
			if (e.StateChanged == DataGridViewElementStates.Visible)
				FitSizeing();
			base.OnRowStateChanged(rowIndex, e);
		}
		
		/// <summary>
		/// Each visible header adds its size plus 2, and an absent header adds 3 instead. For
		/// example, a 22-pixel column header with three visible 27-pixel rows gives a height of
		/// 22+2+81=105, and 100-pixel row headers with columns of 80 and 60 give a width of 242.
		/// Hidden rows and columns add nothing.
		/// </summary>
		protected Size GetNecessarySize()
		{
			int height;
			int width;

			if (ColumnHeadersVisible)
				height = ColumnHeadersHeight + 2;
			else
				height = 3;
			for (int i = 0; i < RowCount; i++)
			{
				if (Rows[i].Visible)
					height = Rows[i].Height + height;
			}
			if (RowHeadersVisible)
				width = RowHeadersWidth + 2;
			else
				width = 3;
			for (int j = 0; j < ColumnCount; j++)
			{
				if (Columns[j].Visible)
					width = Columns[j].Width + width;
			}
			return new Size(width, height);
		}
		
		/// <summary>
		/// Fits to an explicit maximum, ignoring FitGridSize, Parent and Dock; only design mode
		/// stops it. A direction that overflows adds its scroll bar to the other direction, and
		/// then each side is capped at sizeMax. For example, a needed 242x105 with a maximum of
		/// 200x300 gives a width of 200 and a height of 105 plus the horizontal scroll bar's
		/// height.
		/// </summary>
		public void FitSizeing(Size sizeMax)
		{
			if (!DesignMode)
			{
				Size necessarySize = GetNecessarySize();
				int neededHeight;
				if (sizeMax.Width < necessarySize.Width)
					neededHeight = necessarySize.Height + SystemInformation.HorizontalScrollBarHeight;
				else
					neededHeight = necessarySize.Height;
				int neededWidth;
				if (sizeMax.Height < necessarySize.Height)
					neededWidth = necessarySize.Width + SystemInformation.VerticalScrollBarWidth;
				else
					neededWidth = necessarySize.Width;
				int newHeight;
				if (sizeMax.Height < neededHeight)
					newHeight = sizeMax.Height;
				else
					newHeight = neededHeight;
				if (Height != newHeight)
					Height = newHeight;
				int newWidth;
				if (sizeMax.Width < neededWidth)
					newWidth = sizeMax.Width;
				else
					newWidth = neededWidth;
				if (Width != newWidth)
					Width = newWidth;
			}
		}
		
		public void FitSizeing()
		{
			Size necessarySize;
			Size clientSize;

			// Runs only outside the designer, with FitGridSize on and a parent present.
			if (!DesignMode && m_FitGridSize == true && Parent != null)
			{
				// The space is the parent's size less the grid's location; for example, a 400x300
				// parent with the grid at (10,20) leaves 390x280.
				clientSize = Parent.Size;
				clientSize.Width -= Location.X;
				clientSize.Height -= Location.Y;
				necessarySize = GetNecessarySize();
				int neededHeight;
				if (clientSize.Width < necessarySize.Width)
					neededHeight = necessarySize.Height + SystemInformation.HorizontalScrollBarHeight;
				else
					neededHeight = necessarySize.Height;
				int neededWidth;
				if (clientSize.Height < necessarySize.Height)
					neededWidth = necessarySize.Width + SystemInformation.VerticalScrollBarWidth;
				else
					neededWidth = necessarySize.Width;
				// Height is fitted only for Fill, Left or Right docking, and width only for Fill,
				// Top or Bottom, so with Dock None neither side is changed.
				if (Dock == DockStyle.Fill || Dock == DockStyle.Left || Dock == DockStyle.Right)
				{
					int newHeight;
					if (clientSize.Height < neededHeight)
						newHeight = clientSize.Height;
					else
						newHeight = neededHeight;
					if (Height != newHeight)
						Height = newHeight;
				}
				if (Dock == DockStyle.Fill || Dock == DockStyle.Top || Dock == DockStyle.Bottom)
				{
					int newWidth;
					if (clientSize.Width < neededWidth)
						newWidth = clientSize.Width;
					else
						newWidth = neededWidth;
					if (Width != newWidth)
						Width = newWidth;
				}
			}
		}
	}
}
