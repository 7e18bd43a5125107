using System;

namespace SX2000Ctrl
{
	/// <summary>
	/// Types shared with the user32 calls in Module1.
	/// </summary>
	public class WinLib
	{
		/// <summary>
		/// EnumWindows / EnumChildWindows callback: return 0 to stop the enumeration.
		/// </summary>
		public delegate int CallbackWNDENUMPROC(IntPtr hwnd, int lParam);
	}
}
