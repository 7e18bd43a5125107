/*
 * A check box cell that draws a plain check mark glyph over an ExGridCellRendar background in
 * place of a check box, with optional per-side borders described by ExGridCellBorderStyles. When
 * those border styles are marked Used, PaintBorder draws them through
 * ExGridCellBorderStyles.DrawCellBorder and the glyph area shrinks by each side's width. Otherwise
 * the base border is drawn and the glyph area is inset by one pixel.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace SX2000Ctrl
{
	public class ExGridCheckMarkCell : DataGridViewCheckBoxCell
	{
		/// <summary>
		/// Paint and PaintBorder read Used without a null check, so this must stay non-null.
		/// </summary>
		private ExGridCellBorderStyles m_CellBorderStyles;
		
		[Category("ExGridCheckMarkCell"), DefaultValue(typeof(ExGridCellBorderStyles), ""), Browsable(true)]
		public ExGridCellBorderStyles BorderStyles
		{
			get
			{
				return m_CellBorderStyles;
			}
			set
			{
				m_CellBorderStyles = value;
			}
		}
		
		
		public ExGridCheckMarkCell()
		{
			m_CellBorderStyles = new ExGridCellBorderStyles();
		}
		
		public override object Clone()
		{
			ExGridCheckMarkCell clone;
			ExGridCellBorderStyles exGridCellBorderStyles;

			clone = (ExGridCheckMarkCell)base.Clone();
			// The clone receives a Clone of these border styles, so a cell made from a column's
			// template starts with the template's borders.
			exGridCellBorderStyles = this.m_CellBorderStyles;
			if (exGridCellBorderStyles != null)
				clone.BorderStyles = (ExGridCellBorderStyles)exGridCellBorderStyles.Clone();
			return clone;
		}
		
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			ExGridCheckMarkCell cell;
			bool isFirstCell;
			Rectangle checkBoxBounds;

			// ReadOnly, the accessibility state and Value are read from the grid's cell at
			// rowIndex rather than from the value parameters.
			cell = (ExGridCheckMarkCell)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex];
			// The first cell is the leftmost displayed column when row headers are hidden; this
			// flag is passed on to ExGridCellRendar.BackGround.
			if (!this.DataGridView.RowHeadersVisible && this.DataGridView.Columns[this.ColumnIndex].DisplayIndex == 0)
				isFirstCell = true;
			else
				isFirstCell = false;
			ExGridCellRendar.BackGround(graphics, isFirstCell, cell.ReadOnly, this.DataGridView.Focused, cellBounds, cell.AccessibilityObject.State, cellStyle);
			checkBoxBounds = cellBounds;
			this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
			if (this.m_CellBorderStyles.Used)
			{
				// For example, borders of widths 2, 1, 2, 1 (left, top, right, bottom) on a 40x27
				// cell leave a 36x25 glyph area.
				checkBoxBounds.X += this.m_CellBorderStyles.Left.Width;
				checkBoxBounds.Y += this.m_CellBorderStyles.Top.Width;
				checkBoxBounds.Width -= this.m_CellBorderStyles.Left.Width + this.m_CellBorderStyles.Right.Width;
				checkBoxBounds.Height -= this.m_CellBorderStyles.Top.Width + this.m_CellBorderStyles.Bottom.Width;
			}
			else
				checkBoxBounds.Inflate(-1, -1);
			// Only a cell whose ValueType is bool and whose value is true gets the glyph; null,
			// false or another type draws no mark.
			if (cell.Value != null && cell.ValueType == typeof(bool) && (bool)cell.Value == true)
				ControlPaint.DrawMenuGlyph(graphics, checkBoxBounds, MenuGlyph.Checkmark);
		}
		
		protected override void PaintBorder(Graphics graphics, Rectangle clipBounds, Rectangle bounds, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle)
		{
			if (this.m_CellBorderStyles.Used)
			{
				// The shift applies unless every side is None. Where the grid draws no left or top
				// border, the rectangle moves one pixel left or up, and the top case also makes it
				// one pixel taller. For example, bounds (10,5,40,27) with neither border become
				// (9,4,40,28).
				if (advancedBorderStyle.All != DataGridViewAdvancedCellBorderStyle.None)
				{
					if (advancedBorderStyle.Left == DataGridViewAdvancedCellBorderStyle.None)
						bounds.X--;
					if (advancedBorderStyle.Top == DataGridViewAdvancedCellBorderStyle.None)
					{
						bounds.Y--;
						bounds.Height++;
					}
					
				}
				int displayIndex = this.DataGridView.Columns[this.ColumnIndex].DisplayIndex;
				// The column whose display index is last loses one pixel of width when it has no
				// right border.
				if (advancedBorderStyle.Right == DataGridViewAdvancedCellBorderStyle.None && displayIndex + 1 == this.DataGridView.ColumnCount)
					bounds.Width--;
				ExGridCellBorderStyles.DrawCellBorder(graphics, this.m_CellBorderStyles, bounds);
			}
			else
				base.PaintBorder(graphics, clipBounds, bounds, cellStyle, advancedBorderStyle);
		}
	}
}
