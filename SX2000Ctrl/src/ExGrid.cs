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
		private bool m_FitGridSize;
		private string m_RowColHeaderTitle;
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
			Color white = Color.White;
			base.BackgroundColor = white;
			base.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			base.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			Color color = Color.White;
			base.DefaultCellStyle.BackColor = color;
			Color color2 = Color.Black;
			base.DefaultCellStyle.ForeColor = color2;
			Color color3 = Color.White;
			base.DefaultCellStyle.SelectionBackColor = color3;
			Color color4 = Color.Black;
			base.DefaultCellStyle.SelectionForeColor = color4;
			base.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
			base.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			Color lightBlue = Color.LightBlue;
			base.ColumnHeadersDefaultCellStyle.BackColor = lightBlue;
			Color windowText = SystemColors.WindowText;
			base.ColumnHeadersDefaultCellStyle.ForeColor = windowText;
			Color highlight = SystemColors.Highlight;
			base.ColumnHeadersDefaultCellStyle.SelectionBackColor = highlight;
			Color highlightText = SystemColors.HighlightText;
			base.ColumnHeadersDefaultCellStyle.SelectionForeColor = highlightText;
			base.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			base.ColumnHeadersHeight = 22;
			base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			base.EnableHeadersVisualStyles = false;
			Color black = Color.Black;
			base.GridColor = black;
			base.RowTemplate.Height = 27;
			base.SelectionMode = DataGridViewSelectionMode.CellSelect;
			base.EditMode = DataGridViewEditMode.EditOnEnter;
			base.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			Color lightBlue2 = Color.LightBlue;
			base.RowHeadersDefaultCellStyle.BackColor = lightBlue2;
			Color windowText2 = SystemColors.WindowText;
			base.RowHeadersDefaultCellStyle.ForeColor = windowText2;
			Color highlight2 = SystemColors.Highlight;
			base.RowHeadersDefaultCellStyle.SelectionBackColor = highlight2;
			Color highlightText2 = SystemColors.HighlightText;
			base.RowHeadersDefaultCellStyle.SelectionForeColor = highlightText2;
			base.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			base.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			base.RowHeadersWidth = 100;
			base.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		}
		
		private void InitializeComponent()
		{
		}
		
		/// <summary>
		/// Row headers and the top-left corner are painted here: the corner shows
		/// RowColHeaderTitle, each row header shows its HeaderCell value, which must be a string or
		/// null or the cast throws.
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
				layoutRectangle.X += e.CellStyle.Padding.Left;
				layoutRectangle.Y += e.CellStyle.Padding.Top;
				layoutRectangle.Width -= e.CellStyle.Padding.Left;
				layoutRectangle.Width -= e.CellStyle.Padding.Right;
				layoutRectangle.Height -= e.CellStyle.Padding.Top;
				layoutRectangle.Height -= e.CellStyle.Padding.Bottom;
				// Text is laid out inside the cell padding; a null value paints only the
				// background, and the event is marked handled either way so the default header
				// drawing is skipped.
				Brush fontBrush = new SolidBrush(e.CellStyle.ForeColor);
				if (value != null)
				{
					RectangleF layoutRectangle2 = layoutRectangle;
					graphics.DrawString(value, e.CellStyle.Font, fontBrush, layoutRectangle2, stringFormat);
				}
				e.Handled = true;
			}
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle clientRectangle = base.ClientRectangle;
			// The base paint goes to an off-screen buffer the size of the client area, so the
			// border lines are drawn over it before a single copy to the screen.
			BufferedGraphics bufferedGraphics = BufferedGraphicsManager.Current.Allocate(e.Graphics, clientRectangle);
			Rectangle clipRectangle = e.ClipRectangle;
			bufferedGraphics.Graphics.Clip = new Region(clipRectangle);
			Rectangle clipRectangle2 = e.ClipRectangle;
			PaintEventArgs pe = new PaintEventArgs(bufferedGraphics.Graphics, clipRectangle2);
			base.OnPaint(pe);
			if (this.m_BorderDrawInScrollbar)
			{
				Rectangle clipRectangle3 = e.ClipRectangle;
				Rectangle clipRectangle4 = e.ClipRectangle;
				// The border corner starts beyond the clip rectangle and is moved to the bottom of
				// the last visible row and the right of the last visible column, but only if those
				// are currently displayed.
				Point point = new Point(clipRectangle4.Right + 1, clipRectangle3.Bottom + 1);
				bool flag = false;
				// Only the last visible row is checked; if it is scrolled out of view, no bottom
				// line is drawn.
				for (int i = this.RowCount - 1; i >= 0; i--)
				{
					if (this.Rows[i].Visible)
					{
						if (this.Rows[i].Displayed)
						{
							Rectangle cellDisplayRectangle = this.GetCellDisplayRectangle(this.RowHeadersVisible ? -1 : 0, i, false);
							point.Y = cellDisplayRectangle.Bottom;
							flag = true;
						}
						break;
					}
				}
				bool flag2 = false;
				for (int i = this.ColumnCount - 1; i >= 0; i--)
				{
					if (this.Columns[i].Visible)
					{
						if (this.Columns[i].Displayed)
						{
							Rectangle cellDisplayRectangle = this.GetCellDisplayRectangle(i, this.ColumnHeadersVisible ? -1 : 0, false);
							point.X = cellDisplayRectangle.Right;
							flag2 = true;
						}
						break;
					}
				}
				Pen pen = new Pen(Color.Black, 2f);
				Rectangle clipRectangle5 = e.ClipRectangle;
				// Top and left lines are always drawn at 1 so the 2-pixel pen stays inside the
				// control.
				pe.Graphics.DrawLine(pen, clipRectangle5.Left, 1, point.X, 1);
				if (flag)
				{
					Rectangle displayRectangle = this.DisplayRectangle;
					// The bottom and right lines are drawn one pixel inside the last row or column
					// edge and only when that edge lies within the display rectangle.
					if (point.Y - 1 <= displayRectangle.Bottom)
					{
						Rectangle clipRectangle6 = e.ClipRectangle;
						pe.Graphics.DrawLine(pen, clipRectangle6.Left, point.Y - 1, point.X, point.Y - 1);
					}
				}
				Rectangle clipRectangle7 = e.ClipRectangle;
				pe.Graphics.DrawLine(pen, 1, clipRectangle7.Top, 1, point.Y);
				if (flag2)
				{
					Rectangle displayRectangle2 = this.DisplayRectangle;
					if (point.X - 1 <= displayRectangle2.Right)
					{
						Rectangle clipRectangle8 = e.ClipRectangle;
						pe.Graphics.DrawLine(pen, point.X - 1, clipRectangle8.Top, point.X - 1, point.Y);
					}
				}
			}
			bufferedGraphics.Render(e.Graphics);
			if (bufferedGraphics != null)
				((IDisposable)bufferedGraphics).Dispose();
		}
		
		protected override void OnLayout(LayoutEventArgs e)
		{
			// Resizing runs before the base layout so the base lays out at the fitted size.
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
			if (editor != null && this.IsCurrentCellInEditMode && cell.ColumnIndex == e.ColumnIndex && cell.RowIndex == e.RowIndex
				&& Convert.ToString(editor.EditingControlFormattedValue) != Convert.ToString(cell.FormattedValue))
				this.RefreshEdit();
			base.OnCellValueChanged(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Refreshes an active editing control when the grid becomes visible again.
			if (this.Visible && this.EditingControl != null)
				this.RefreshEdit();
		}
		
		/// <summary>
		/// Every change in columns, rows, their sizes or visibility refits the grid; for state
		/// changes only a Visible change does so.
		/// </summary>
		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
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
		/// Returns the outer size needed to show all visible rows and columns without scrolling:
		/// header size plus 2, or 3 when headers are hidden, plus every visible height or width.
		/// E.g. header 22, three rows of 27 give height 22 + 2 + 81 = 105.
		/// </summary>
		protected Size GetNecessarySize()
		{
			int num;
			int num2;

			if (ColumnHeadersVisible)
				num = ColumnHeadersHeight + 2;
			else
				num = 3;
			for (int i = 0; i < RowCount; i++)
			{
				if (Rows[i].Visible)
					num = Rows[i].Height + num;
			}
			if (RowHeadersVisible)
				num2 = RowHeadersWidth + 2;
			else
				num2 = 3;
			for (int j = 0; j < ColumnCount; j++)
			{
				if (Columns[j].Visible)
					num2 = Columns[j].Width + num2;
			}
			return new Size(num2, num);
		}
		
		/// <summary>
		/// Fits the grid within sizeMax without checking FitGridSize or Dock; outside design mode
		/// only.
		/// </summary>
		public void FitSizeing(Size sizeMax)
		{
			if (!DesignMode)
			{
				Size size = sizeMax;
				Size necessarySize = GetNecessarySize();
				int num;
				// If the content is wider than the limit a horizontal scrollbar will appear, so
				// its height is added to the needed height; the vertical scrollbar likewise adds
				// width. The result is then capped by the limit.
				if (size.Width < necessarySize.Width)
					num = necessarySize.Height + SystemInformation.HorizontalScrollBarHeight;
				else
					num = necessarySize.Height;
				int num2;
				if (size.Height < necessarySize.Height)
					num2 = necessarySize.Width + SystemInformation.VerticalScrollBarWidth;
				else
					num2 = necessarySize.Width;
				int num3;
				if (size.Height < num)
					num3 = size.Height;
				else
					num3 = num;
				if (Height != num3)
					Height = num3;
				int num4;
				if (size.Width < num2)
					num4 = size.Width;
				else
					num4 = num2;
				if (Width != num4)
					Width = num4;
			}
		}
		
		/// <summary>
		/// Fits the grid to the room left in the parent from the grid's location; needs FitGridSize
		/// on and a parent.
		/// </summary>
		public void FitSizeing()
		{
			Size necessarySize;
			Size clientSize;
			Point l;
			Point p;

			if (!DesignMode && m_FitGridSize == true && Parent != null)
			{
				clientSize = Parent.Size;
				p = Location;
				clientSize.Width = clientSize.Width - p.X;
				l = Location;
				clientSize.Height = clientSize.Height - l.Y;
				necessarySize = GetNecessarySize();
				int num;
				if (clientSize.Width < necessarySize.Width)
					num = necessarySize.Height + SystemInformation.HorizontalScrollBarHeight;
				else
					num = necessarySize.Height;
				int num2;
				if (clientSize.Height < necessarySize.Height)
					num2 = necessarySize.Width + SystemInformation.VerticalScrollBarWidth;
				else
					num2 = necessarySize.Width;
				// Height is fitted only for Fill, Left or Right docking and width only for Fill,
				// Top or Bottom; with no docking nothing is resized.
				if (Dock == DockStyle.Fill || Dock == DockStyle.Left || Dock == DockStyle.Right)
				{
					int num3;
					if (clientSize.Height < num)
						num3 = clientSize.Height;
					else
						num3 = num;
					if (Height != num3)
						Height = num3;
				}
				if (Dock == DockStyle.Fill || Dock == DockStyle.Top || Dock == DockStyle.Bottom)
				{
					int num4;
					if (clientSize.Width < num2)
						num4 = clientSize.Width;
					else
						num4 = num2;
					if (Width != num4)
						Width = num4;
				}
			}
		}
	}
}
