using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SX2000Ctrl
{
	/// <summary>
	/// Text box whose text is cut to MaxByteLength bytes, counted in Shift-JIS as the station
	/// stores the names. The static DrawExTextBox draws a text box picture for grid cells.
	/// </summary>
	public class ExTextBox : TextBox
	{
		/// <summary>
		/// Shift-JIS (code page 932), used for every byte count in this part.
		/// </summary>
		internal static readonly Encoding SJIS = Encoding.GetEncoding(932);

		private int m_MaxByteLength;

		public ExTextBox()
		{
			this.m_MaxByteLength = 32767;
		}

		[DefaultValue(32767)]
		[Category("ExTextBox")]
		[Browsable(true)]
		public int MaxByteLength
		{
			get
			{
				return this.m_MaxByteLength;
			}
			set
			{
				this.m_MaxByteLength = value;
				this.CutText();
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			// A cut sets Text again, which comes back here with a text that fits.
			if (this.CutText())
				return;
			base.OnTextChanged(e);
		}

		/// <summary>
		/// Drops characters from the end until the text fits; returns true when it cut.
		/// </summary>
		private bool CutText()
		{
			string sText = this.Text;
			if (sText == null || SJIS.GetByteCount(sText) <= this.m_MaxByteLength)
				return false;

			int caret = this.SelectionStart;
			do
			{
				sText = sText.Substring(0, sText.Length - 1);
			} while (SJIS.GetByteCount(sText) > this.m_MaxByteLength);
			this.Text = sText;
			this.SelectionStart = Math.Min(caret, sText.Length);
			return true;
		}

		/// <summary>
		/// Draws a sunken text box in rect, filled with back, with text in fore.
		/// </summary>
		public static void DrawExTextBox(Graphics g, Rectangle rect, Color back, string text, Font font, Color fore,
			HorizontalAlignment align, TextBoxState state, StringTrimming trimming, bool singleLine)
		{
			if (rect.Width <= 0 || rect.Height <= 0)
				return;

			if (TextBoxRenderer.IsSupported)
				TextBoxRenderer.DrawTextBox(g, rect, state);
			else
				ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Sunken);

			Rectangle inner = Rectangle.Inflate(rect, -2, -2);
			using (SolidBrush brush = new SolidBrush(state == TextBoxState.Disabled ? SystemColors.Control : back))
			{
				g.FillRectangle(brush, inner);
			}

			if (string.IsNullOrEmpty(text) || font == null)
				return;

			using (StringFormat format = new StringFormat())
			using (SolidBrush textBrush = new SolidBrush(state == TextBoxState.Disabled ? SystemColors.GrayText : fore))
			{
				switch (align)
				{
					case HorizontalAlignment.Center:
						format.Alignment = StringAlignment.Center;
						break;
					case HorizontalAlignment.Right:
						format.Alignment = StringAlignment.Far;
						break;
					default:
						format.Alignment = StringAlignment.Near;
						break;
				}
				format.LineAlignment = singleLine ? StringAlignment.Center : StringAlignment.Near;
				format.Trimming = trimming;
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
				if (singleLine)
					format.FormatFlags |= StringFormatFlags.NoWrap;

				RectangleF textRect = new RectangleF(inner.X + 1, inner.Y + 1, inner.Width - 2, inner.Height - 2);
				g.DrawString(text, font, textBrush, textRect, format);
			}
		}

		/// <summary>
		/// Same as the overload above, on one line with an ellipsis.
		/// </summary>
		public static void DrawExTextBox(Graphics g, Rectangle rect, Color back, string text, Font font, Color fore,
			HorizontalAlignment align, TextBoxState state)
		{
			DrawExTextBox(g, rect, back, text, font, fore, align, state, StringTrimming.EllipsisCharacter, true);
		}
	}
}
