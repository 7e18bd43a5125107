/*
 * Groups the four ExGridBorderStyle sides of a grid cell with a Used switch, and paints them with
 * DrawCellBorder. When Used is false, nothing is drawn and ToString returns an empty string, which
 * the converter turns back into a fresh default set. When Used is true, ToString writes every side
 * as Left{...}, Right{...}, Top{...}, Bottom{...}. The copy constructor and Clone give each side
 * its own copy. The five-argument constructor and SetAll keep the references passed in, so those
 * sides stay shared with the caller.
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
	[TypeConverter(typeof(SX2000Ctrl.ExGridCellBorderStylesExpandableConverter))]
	public class ExGridCellBorderStyles
	{
		private bool m_Used;
		private SX2000Ctrl.ExGridBorderStyle m_Left;
		private SX2000Ctrl.ExGridBorderStyle m_Right;
		private SX2000Ctrl.ExGridBorderStyle m_Top;
		private SX2000Ctrl.ExGridBorderStyle m_Bottom;
		
		public ExGridCellBorderStyles(bool used, SX2000Ctrl.ExGridBorderStyle left, SX2000Ctrl.ExGridBorderStyle right, SX2000Ctrl.ExGridBorderStyle top, SX2000Ctrl.ExGridBorderStyle bottom)
		{
			this.m_Used = used;
			this.m_Left = left;
			this.m_Right = right;
			this.m_Top = top;
			this.m_Bottom = bottom;
		}
		
		/// <summary>
		/// Every side is cloned, so changing the copy's sides leaves src untouched. src and all
		/// four of its sides must be non-null.
		/// </summary>
		public ExGridCellBorderStyles(SX2000Ctrl.ExGridCellBorderStyles src)
		{
			this.m_Used = src.m_Used;
			this.m_Left = (SX2000Ctrl.ExGridBorderStyle)src.m_Left.Clone();
			this.m_Right = (SX2000Ctrl.ExGridBorderStyle)src.m_Right.Clone();
			this.m_Top = (SX2000Ctrl.ExGridBorderStyle)src.m_Top.Clone();
			this.m_Bottom = (SX2000Ctrl.ExGridBorderStyle)src.m_Bottom.Clone();
		}
		
		/// <summary>
		/// Used stays false, so a new set draws nothing until Used is switched on.
		/// </summary>
		public ExGridCellBorderStyles()
		{
			this.m_Left = new SX2000Ctrl.ExGridBorderStyle();
			this.m_Right = new SX2000Ctrl.ExGridBorderStyle();
			this.m_Top = new SX2000Ctrl.ExGridBorderStyle();
			this.m_Bottom = new SX2000Ctrl.ExGridBorderStyle();
		}
		[Category("ExGridCellBorderStyle"), DefaultValue(false), Browsable(true)]
		public bool Used
		{
			get
			{
				return this.m_Used;
			}
			set
			{
				this.m_Used = value;
			}
		}
		/// <summary>
		/// The designer builds the default from this text through ExGridBorderStyle's converter and
		/// compares it by ExGridBorderStyle.Equals.
		/// </summary>
		[DefaultValue(typeof(SX2000Ctrl.ExGridBorderStyle), "Black, 1, Solid")]
		[Browsable(true)]
		[Category("ExGridCellBorderStyle")]
		public SX2000Ctrl.ExGridBorderStyle Left
		{
			get
			{
				return this.m_Left;
			}
			set
			{
				this.m_Left = value;
			}
		}
		[Browsable(true)]
		[Category("ExGridCellBorderStyle")]
		[DefaultValue(typeof(SX2000Ctrl.ExGridBorderStyle), "Black, 1, Solid")]
		public SX2000Ctrl.ExGridBorderStyle Right
		{
			get
			{
				return this.m_Right;
			}
			set
			{
				this.m_Right = value;
			}
		}
		[Browsable(true), Category("ExGridCellBorderStyle"), DefaultValue(typeof(SX2000Ctrl.ExGridBorderStyle), "Black, 1, Solid")]
		public SX2000Ctrl.ExGridBorderStyle Top
		{
			get
			{
				return this.m_Top;
			}
			set
			{
				this.m_Top = value;
			}
		}
		[DefaultValue(typeof(SX2000Ctrl.ExGridBorderStyle), "Black, 1, Solid")]
		[Browsable(true)]
		[Category("ExGridCellBorderStyle")]
		public SX2000Ctrl.ExGridBorderStyle Bottom
		{
			get
			{
				return this.m_Bottom;
			}
			set
			{
				this.m_Bottom = value;
			}
		}
		
		/// <summary>
		/// All four sides receive the same instance, so a later change to the Color, Width or Style
		/// of any one side shows on all four.
		/// </summary>
		public void SetAll(SX2000Ctrl.ExGridBorderStyle newValue)
		{
			this.m_Left = newValue;
			this.m_Right = newValue;
			this.m_Top = newValue;
			this.m_Bottom = newValue;
		}
		
		/// <summary>
		/// Sides are drawn in the order left, right, top, bottom, so at the corners later sides
		/// paint over earlier ones. Style is compared only against None: any other style draws the
		/// same plain pen line. Each pen is centred on its line and shifted inward by about half
		/// its width. Each pen is disposed before the next side is drawn.
		/// </summary>
		public static void DrawCellBorder(System.Drawing.Graphics gr, SX2000Ctrl.ExGridCellBorderStyles styles, System.Drawing.Rectangle bounds)
		{
			// styles must be non-null. With Used false, the method returns without drawing.
			if (styles.m_Used)
			{
				SX2000Ctrl.ExGridBorderStyle left = styles.m_Left;
				if (left.Style != SX2000Ctrl.ExGridBorder.None)
				{
					var pen = new System.Drawing.Pen(left.Color, (float)left.Width);
					// For a width of 3 the offset is 1, so the line sits at Left+1 and the pen
					// covers Left to Left+2. For a width of 1 the line sits on Left.
					int offset = styles.m_Left.Width / 2;
					gr.DrawLine(pen, bounds.Left + offset, bounds.Top, bounds.Left + offset, bounds.Bottom - 1);
					pen.Dispose();
				}
				SX2000Ctrl.ExGridBorderStyle right = styles.m_Right;
				if (right.Style != SX2000Ctrl.ExGridBorder.None)
				{
					var pen = new System.Drawing.Pen(right.Color, (float)right.Width);
					// The offset is (Width-1)/2. A width of 3 gives 1, so the line is at Right-1;
					// a width of 1 gives 0, so the line is at bounds.Right itself.
					int offset = (styles.m_Right.Width - 1) / 2;
					gr.DrawLine(pen, bounds.Right - offset, bounds.Top, bounds.Right - offset, bounds.Bottom - 1);
					pen.Dispose();
				}
				SX2000Ctrl.ExGridBorderStyle top = styles.m_Top;
				if (top.Style != SX2000Ctrl.ExGridBorder.None)
				{
					var pen = new System.Drawing.Pen(top.Color, (float)top.Width);
					// For a width of 2 the offset is 1, so the line runs along Top+1, from Left to
					// Right.
					int offset = styles.m_Top.Width / 2;
					gr.DrawLine(pen, bounds.Left, bounds.Top + offset, bounds.Right, bounds.Top + offset);
					pen.Dispose();
				}
				SX2000Ctrl.ExGridBorderStyle bottom = styles.m_Bottom;
				if (bottom.Style != SX2000Ctrl.ExGridBorder.None)
				{
					var pen = new System.Drawing.Pen(bottom.Color, (float)bottom.Width);
					int offset = (styles.m_Bottom.Width - 1) / 2;
					// For a width of 1 the offset is 0 and the line is at Bottom-1. For a width of
					// 3 the offset is 1 and the line is at Bottom-2, so the pen covers Bottom-3 to
					// Bottom-1.
					int bottomOffset = -1 - offset;
					gr.DrawLine(pen, bounds.Left, bounds.Bottom + bottomOffset, bounds.Right, bounds.Bottom + bottomOffset);
					pen.Dispose();
				}
			}
		}

		private static SX2000Ctrl.ExGridBorderStyle Default = new SX2000Ctrl.ExGridBorderStyle();
		
		public override string ToString()
		{
			if (!this.m_Used)
			{
				return "";
			}
			// Doubled braces are literal braces in string.Format, so each side appears as, for
			// example, Left{Black, 1, Solid}.
			var format = "Left{{{0}}}, Right{{{1}}}, Top{{{2}}}, Bottom{{{3}}}";
			return string.Format(format, this.m_Left.ToString(), this.m_Right.ToString(), this.m_Top.ToString(), this.m_Bottom.ToString());
		}
		
		/// <summary>
		/// MemberwiseClone copies Used. Every side is then replaced by its own clone, so the copy
		/// shares no side object with this one.
		/// </summary>
		public virtual object Clone()
		{
			var exGridCellBorderStyles = (SX2000Ctrl.ExGridCellBorderStyles)base.MemberwiseClone();
			exGridCellBorderStyles.m_Left = (SX2000Ctrl.ExGridBorderStyle)this.m_Left.Clone();
			exGridCellBorderStyles.m_Right = (SX2000Ctrl.ExGridBorderStyle)this.m_Right.Clone();
			exGridCellBorderStyles.m_Top = (SX2000Ctrl.ExGridBorderStyle)this.m_Top.Clone();
			exGridCellBorderStyles.m_Bottom = (SX2000Ctrl.ExGridBorderStyle)this.m_Bottom.Clone();
			return exGridCellBorderStyles;
		}
		
		/// <summary>
		/// Checks Used first and then each side through ExGridBorderStyle.Equals, stopping at the
		/// first difference. The sides are compared even when Used is false.
		/// </summary>
		public override bool Equals(object value)
		{
			if (value != null && value.GetType() == base.GetType())
			{
				var exGridCellBorderStyles = (SX2000Ctrl.ExGridCellBorderStyles)value;
				if (this.m_Used == exGridCellBorderStyles.m_Used)
				{
					if (this.m_Left.Equals(exGridCellBorderStyles.m_Left))
					{
						if (this.m_Right.Equals(exGridCellBorderStyles.m_Right))
						{
							if (this.m_Top.Equals(exGridCellBorderStyles.m_Top))
							{
								if (this.m_Bottom.Equals(exGridCellBorderStyles.m_Bottom))
								{
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}
	}
}
