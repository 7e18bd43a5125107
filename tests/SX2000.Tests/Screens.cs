using System.Drawing;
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

		public static T Find<T>(Control screen, string name) where T : Control
		{
			return (T)screen.Controls.Find(name, true)[0];
		}
	}
}
