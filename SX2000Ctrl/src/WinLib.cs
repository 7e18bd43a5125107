using System;

namespace SX2000Ctrl
{
	/// <summary>
	/// Types shared with the calls in User32.
	/// </summary>
	public class WinLib
	{
		/// <summary>
		/// EnumWindows / EnumChildWindows callback: return 0 to stop the enumeration.
		/// </summary>
		public delegate int CallbackWNDENUMPROC(IntPtr hwnd, int lParam);
	}
}
