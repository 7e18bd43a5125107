/*
 * Static helpers for painting custom DataGridView cells. BackGround fills a cell and, in one case,
 * draws a focus rectangle. AllocateBuffer returns an off-screen buffer addressed in the target's
 * coordinates. DrawText lays out a cell's text from its DataGridViewCellStyle: it takes alignment
 * from GetStringFormat, replaces the trimming, adds no-wrap when WrapMode is False, and shrinks
 * the rectangle by the style's padding. No method keeps state between calls.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace SX2000Ctrl
{
	public class ExGridCellRendar
	{
		/// <summary>
		/// The selection back colour is used only when the cell is both selected and read-only; a
		/// selected editable cell keeps BackColor. The cell state comes as AccessibleStates flags.
		/// </summary>
		public static void BackGround(System.Drawing.Graphics gr, bool bLeft, bool bReadOnly, bool bParentFocus, System.Drawing.Rectangle cellBounds, System.Windows.Forms.AccessibleStates cellState, System.Windows.Forms.DataGridViewCellStyle cellStyle)
		{
			bool selected = (cellState & System.Windows.Forms.AccessibleStates.Selected) == System.Windows.Forms.AccessibleStates.Selected;
			bool focused = (cellState & System.Windows.Forms.AccessibleStates.Focused) == System.Windows.Forms.AccessibleStates.Focused;
			System.Drawing.Brush brush;
			if (selected && bReadOnly)
			{
				brush = new System.Drawing.SolidBrush(cellStyle.SelectionBackColor);
			}
			else
			{
				brush = new System.Drawing.SolidBrush(cellStyle.BackColor);
			}
			gr.FillRectangle(brush, cellBounds);
			// The focus rectangle needs all four conditions: the parent has focus, and the cell is
			// focused, selected and read-only.
			if (bParentFocus && focused && selected && bReadOnly)
			{
				// The rectangle shrinks by one so that its right and bottom edges fall inside the
				// cell; with bLeft, the left edge also moves in by one. For example, (10, 20, 100,
				// 30) becomes (10, 20, 99, 29), or (11, 20, 98, 29) with bLeft.
				System.Drawing.Rectangle bounds = cellBounds;
				bounds.Width--;
				bounds.Height--;
				if (bLeft)
				{
					bounds.X++;
					bounds.Width--;
				}
				System.Windows.Forms.ControlPaint.DrawFocusRectangle(gr, bounds, cellStyle.SelectionForeColor, cellStyle.SelectionBackColor);
			}
		}
		
		/// <summary>
		/// BufferedGraphicsManager.Current.Allocate for a cell: its Graphics draws in the target's
		/// coordinates, as on .NET. Mono's buffer starts at the rectangle's corner without that
		/// offset, so everything drawn at cellBounds fell outside it; the offset is added there.
		/// </summary>
		public static System.Drawing.BufferedGraphics AllocateBuffer(System.Drawing.Graphics target, System.Drawing.Rectangle rect)
		{
			var buffer = System.Drawing.BufferedGraphicsManager.Current.Allocate(target, rect);
			// The translation is applied only when rect is off the origin and the buffer has no
			// transform yet, so a buffer that already applies the offset is not shifted twice. For
			// a rect at (40, 15), the buffer gets TranslateTransform(-40, -15), so drawing at (40,
			// 15) lands on the buffer's corner.
			if ((rect.X != 0 || rect.Y != 0) && buffer.Graphics.Transform.IsIdentity)
			{
				buffer.Graphics.TranslateTransform(-rect.X, -rect.Y);
			}
			return buffer;
		}

		/// <summary>
		/// Maps each of the nine content alignments to LineAlignment for the vertical position and
		/// Alignment for the horizontal one: Near, Center and Far stand for top, middle and bottom,
		/// or left, centre and right. NotSet is treated like MiddleCenter.
		/// </summary>
		public static System.Drawing.StringFormat GetStringFormat(System.Windows.Forms.DataGridViewCellStyle cellStyle)
		{
			var stringFormat = new System.Drawing.StringFormat();
			switch (cellStyle.Alignment)
			{
			case System.Windows.Forms.DataGridViewContentAlignment.TopLeft:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
				stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				break;
			case System.Windows.Forms.DataGridViewContentAlignment.TopCenter:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
				stringFormat.Alignment = System.Drawing.StringAlignment.Center;
				break;
			case System.Windows.Forms.DataGridViewContentAlignment.TopRight:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
				stringFormat.Alignment = System.Drawing.StringAlignment.Far;
				break;
			case System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				break;
			case System.Windows.Forms.DataGridViewContentAlignment.NotSet:
			case System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				stringFormat.Alignment = System.Drawing.StringAlignment.Center;
				break;
			case System.Windows.Forms.DataGridViewContentAlignment.MiddleRight:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				stringFormat.Alignment = System.Drawing.StringAlignment.Far;
				break;
			case System.Windows.Forms.DataGridViewContentAlignment.BottomLeft:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
				stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				break;
			case System.Windows.Forms.DataGridViewContentAlignment.BottomCenter:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
				stringFormat.Alignment = System.Drawing.StringAlignment.Center;
				break;
			case System.Windows.Forms.DataGridViewContentAlignment.BottomRight:
				stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
				stringFormat.Alignment = System.Drawing.StringAlignment.Far;
				break;
			}
			// With no hotkey prefix, an ampersand is drawn as an ordinary character.
			stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			stringFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
			return stringFormat;
		}
		
		/// <summary>
		/// Unlike BackGround, the text colour switches to SelectionForeColor whenever the cell is
		/// selected, read-only or not; the state here is given as DataGridViewElementStates.
		/// </summary>
		public static void DrawText(System.Drawing.Graphics gr, string text, System.Drawing.Rectangle cellBounds, System.Windows.Forms.DataGridViewElementStates cellState, System.Windows.Forms.DataGridViewCellStyle cellStyle, System.Drawing.StringTrimming triming)
		{
			var stringFormat = ExGridCellRendar.GetStringFormat(cellStyle);
			// The caller's trimming replaces the EllipsisCharacter set by GetStringFormat.
			stringFormat.Trimming = triming;
			System.Drawing.Brush brush;
			if ((cellState & System.Windows.Forms.DataGridViewElementStates.Selected) == System.Windows.Forms.DataGridViewElementStates.Selected)
			{
				brush = new System.Drawing.SolidBrush(cellStyle.SelectionForeColor);
			}
			else
			{
				brush = new System.Drawing.SolidBrush(cellStyle.ForeColor);
			}
			// Only an explicit False adds NoWrap; True and NotSet let DrawString wrap the text.
			if (cellStyle.WrapMode == System.Windows.Forms.DataGridViewTriState.False)
			{
				stringFormat.FormatFlags |= System.Drawing.StringFormatFlags.NoWrap;
			}
			
			// Padding moves the text rectangle inward. For example, bounds (0, 0, 100, 20) with a
			// padding of 2 on every side give (2, 2, 96, 16).
			var rectangle = cellBounds;
			rectangle.X += cellStyle.Padding.Left;
			rectangle.Y += cellStyle.Padding.Top;
			rectangle.Width -= cellStyle.Padding.Left + cellStyle.Padding.Right;
			rectangle.Height -= cellStyle.Padding.Top + cellStyle.Padding.Bottom;
			gr.DrawString(text, cellStyle.Font, brush, rectangle, stringFormat);
		}
		
		public static void DrawText(System.Drawing.Graphics gr, string text, System.Drawing.Rectangle cellBounds, System.Windows.Forms.DataGridViewElementStates cellState, System.Windows.Forms.DataGridViewCellStyle cellStyle)
		{
			// This overload uses ellipsis trimming, the same trimming GetStringFormat sets by
			// default.
			ExGridCellRendar.DrawText(gr, text, cellBounds, cellState, cellStyle, System.Drawing.StringTrimming.EllipsisCharacter);
		}
	}
}
