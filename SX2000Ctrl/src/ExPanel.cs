/*
 * A Panel that, with AutoScroll off, still shows and moves its own scroll bars. Each layout
 * measures how far the visible child controls reach and shows a bar only where the client area is
 * smaller than that extent. It also pulls the scroll value back if it lies past the new end, and
 * scroll events move the display rectangle to the new value by hand. With AutoScroll on, both
 * layout and scrolling are left to the base Panel.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace SX2000Ctrl
{
	public class ExPanel : Panel
	{
		/// <summary>
		/// Disposed with the panel when Dispose(true) runs; a null container leaves nothing to
		/// dispose.
		/// </summary>
		private Container components;
		
		public ExPanel()
		{
		}
		
		private void DisposeComponents()
		{
			Container container = this.components;
			if (container != null)
				container.Dispose();
		}
		
		private void InitializeComponent()
		{
		}
		
		protected override void OnLayout(LayoutEventArgs levent)
		{
			if (!this.AutoScroll)
			{
				this.VerticalScroll.Visible = false;
				this.HorizontalScroll.Visible = false;
				Rectangle clientRectangle = this.ClientRectangle;
				Size extent = default(Size);
				for (int i = 0; i < this.Controls.Count; i++)
				{
					Control control = this.Controls[i];
					if (control.Visible)
					{
						Rectangle rectangle = new Rectangle(control.Location, control.Size);
						// A docked child is measured as spanning the client area less a scroll
						// bar, not by its current size, and Fill applies in both directions; for
						// example, a 300-wide client and a Top-docked child give 300 minus
						// VerticalScrollBarWidth.
						if (control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom || control.Dock == DockStyle.Fill)
							rectangle.Width = clientRectangle.Width - SystemInformation.VerticalScrollBarWidth;
						if (control.Dock == DockStyle.Left || control.Dock == DockStyle.Right || control.Dock == DockStyle.Fill)
							rectangle.Height = clientRectangle.Height - SystemInformation.HorizontalScrollBarHeight;
						// AutoScrollPosition is zero or negative, so subtracting it turns
						// on-screen positions into content positions; for example, scrolled down
						// 50 (Y = -50), a child at Y 10 sits at content Y 60.
						rectangle.X -= this.AutoScrollPosition.X;
						rectangle.Y -= this.AutoScrollPosition.Y;
						if (rectangle.Right > extent.Width)
							extent.Width = rectangle.Right;
						if (rectangle.Bottom > extent.Height)
							extent.Height = rectangle.Bottom;
					}
				}
				this.VerticalScroll.Visible = clientRectangle.Height < extent.Height;
				this.HorizontalScroll.Visible = clientRectangle.Width < extent.Width;
				// Showing one bar shrinks the client area, which can make the other direction
				// overflow, so visibility is decided again against the new client rectangle.
				Rectangle clientRectangle2 = this.ClientRectangle;
				this.VerticalScroll.Visible = clientRectangle2.Height < extent.Height;
				this.HorizontalScroll.Visible = clientRectangle2.Width < extent.Width;
				Rectangle clientRectangle3 = this.ClientRectangle;
				// Clamps the value to the content end; for example, an extent of 500 and a client
				// height of 300 allow at most 200, so a value of 250 becomes 200.
				if (this.VerticalScroll.Visible && this.VerticalScroll.Value > extent.Height - clientRectangle3.Height)
					this.VerticalScroll.Value = extent.Height - clientRectangle3.Height;
				if (this.HorizontalScroll.Visible && this.HorizontalScroll.Value > extent.Width - clientRectangle3.Width)
					this.HorizontalScroll.Value = extent.Width - clientRectangle3.Width;
				base.OnLayout(levent);
			}
			else
				base.OnLayout(levent);
		}
		
		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			if (!this.AutoScroll)
			{
				Point autoScrollPosition = this.AutoScrollPosition;
				if (se.ScrollOrientation == ScrollOrientation.HorizontalScroll)
					autoScrollPosition.X = -se.NewValue;
				if (se.ScrollOrientation == ScrollOrientation.VerticalScroll)
					autoScrollPosition.Y = -se.NewValue;
				this.SetDisplayRectLocation(autoScrollPosition.X, autoScrollPosition.Y);
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
