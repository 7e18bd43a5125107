using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SX2000Ctrl
{
	/// <summary>
	/// Tool strip holding one NavigatorScrollbar that fills it; the range, page and position
	/// properties and PositionChanged are the scrollbar's.
	/// </summary>
	public class Navigator : ToolStrip
	{
		private NavigatorScrollbar m_Scrollbar;

		public Navigator()
		{
			// The strip keeps the size it is given and the scrollbar follows it.
			this.AutoSize = false;
			this.m_Scrollbar = new NavigatorScrollbar();
			this.m_Scrollbar.Name = "navigatorScrollbar";
			this.m_Scrollbar.PositionChanged += new EventHandler(this.Scrollbar_PositionChanged);
			this.Items.Add(this.m_Scrollbar);
			this.FitScrollbar();
		}

		[Browsable(true)]
		[DefaultValue(100)]
		public int Maximum
		{
			get { return this.m_Scrollbar.Maximum; }
			set { this.m_Scrollbar.Maximum = value; }
		}

		[Browsable(true)]
		[DefaultValue(10)]
		public int PageChange
		{
			get { return this.m_Scrollbar.PageChange; }
			set { this.m_Scrollbar.PageChange = value; }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int Position
		{
			get { return this.m_Scrollbar.Position; }
		}

		public event EventHandler PositionChanged;

		private void Scrollbar_PositionChanged(object sender, EventArgs e)
		{
			EventHandler handler = this.PositionChanged;
			if (handler != null)
				handler(this, e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			this.FitScrollbar();
		}

		/// <summary>
		/// The scrollbar takes the whole display area of the strip.
		/// </summary>
		private void FitScrollbar()
		{
			if (this.m_Scrollbar == null)
				return;
			Rectangle rect = this.DisplayRectangle;
			int width = rect.Width - this.m_Scrollbar.Margin.Horizontal - 1;
			int height = rect.Height - this.m_Scrollbar.Margin.Vertical;
			if (width > 0 && height > 0)
				this.m_Scrollbar.Size = new Size(width, height);
		}
	}
}
