namespace SX2000System
{
	/// <summary>
	/// Borderless tip window of the system configuration page. SysConf creates one and keeps it
	/// for the module tips.
	/// </summary>
	public class TipWin : System.Windows.Forms.Form
	{
		public TipWin()
		{
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.BackColor = System.Drawing.SystemColors.Info;
		}
	}
}
