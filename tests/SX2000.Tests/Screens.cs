using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SX2000.Tests
{
	/// <summary>Hosting a screen on a shown form, as the main window does, and finding its controls.</summary>
	static class Screens
	{
		public static Form Host(Control screen)
		{
			Form form = new Form();
			form.Size = new Size(1100, 780);
			screen.Dock = DockStyle.Fill;
			form.Controls.Add(screen);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>A left press and release at the middle of a grid cell (-1: a header), in the order Mono raises them.</summary>
		public static void ClickGrid(DataGridView grid, int column, int row)
		{
			Rectangle r = grid.GetCellDisplayRectangle(column, row, false);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
			foreach (string name in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
				typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
		}

		public static T Find<T>(Control screen, string name) where T : Control
		{
			return (T)screen.Controls.Find(name, true)[0];
		}
	}
}
