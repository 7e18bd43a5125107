/*
 * Holds one border side's colour, width and style as a mutable object that the property grid shows
 * as an expandable property through ExGridBorderStyleExpandableConverter. ToString writes the text
 * "Color, Width, Style", such as "Black, 1, Solid", which that converter parses back and which
 * DefaultValue attributes elsewhere are built from. Clone gives a copy that shares nothing,
 * because all three fields are value types. Equals compares all three fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace SX2000Ctrl
{
	[TypeConverter(typeof(SX2000Ctrl.ExGridBorderStyleExpandableConverter))]
	public class ExGridBorderStyle : ICloneable
	{
		private System.Drawing.Color m_Color;
		private int m_Width;
		private SX2000Ctrl.ExGridBorder m_Style;

		public ExGridBorderStyle(System.Drawing.Color color, int width, SX2000Ctrl.ExGridBorder style)
		{
			this.m_Color = color;
			this.m_Width = width;
			this.m_Style = style;
		}
		
		/// <summary>
		/// The defaults Black, 1 and Solid match the DefaultValue attributes below and the "Black,
		/// 1, Solid" text used by ExGridCellBorderStyles, so the designer treats an unchanged
		/// instance as default.
		/// </summary>
		public ExGridBorderStyle()
		{
			this.m_Color = System.Drawing.Color.Black;
			this.m_Width = 1;
			this.m_Style = SX2000Ctrl.ExGridBorder.Solid;
		}
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Category("ExGridBorderStyle")]
		[Browsable(true)]
		public System.Drawing.Color Color
		{
			get
			{
				return this.m_Color;
			}
			set
			{
				this.m_Color = value;
			}
		}
		[Category("ExGridBorderStyle")]
		[Browsable(true)]
		[DefaultValue(1)]
		public int Width
		{
			get
			{
				return this.m_Width;
			}
			set
			{
				this.m_Width = value;
			}
		}
		[DefaultValue(typeof(SX2000Ctrl.ExGridBorder), "Solid")]
		[Browsable(true)]
		[Category("ExGridBorderStyle")]
		public SX2000Ctrl.ExGridBorder Style
		{
			get
			{
				return this.m_Style;
			}
			set
			{
				this.m_Style = value;
			}
		}
		/// <summary>
		/// The layout must stay in step with ExGridBorderStyleExpandableConverter.ConvertFrom,
		/// which splits this text at its first two commas.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}", this.m_Color.Name, this.m_Width.ToString(), this.m_Style.ToString());
		}
		public virtual object Clone()
		{
			
			return base.MemberwiseClone();
		}
		public override bool Equals(object value)
		{
			// The runtime types must match exactly, so a subclass instance never equals a base
			// instance even when the fields agree.
			if (value != null && value.GetType() == base.GetType())
			{
				var exGridBorderStyle = (SX2000Ctrl.ExGridBorderStyle)value;
				if (this.m_Color == exGridBorderStyle.m_Color && this.m_Width == exGridBorderStyle.m_Width && this.m_Style == exGridBorderStyle.m_Style)
				{
					return true;
				}
			}
			return false;
		}
	}
}
