using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SX2000Ctrl
{
	/// <summary>
	/// The user32 functions the controls call. Where user32 does not exist (Mono on Linux) each
	/// call does nothing and returns 0, so its caller carries on.
	/// </summary>
	public static unsafe class User32
	{
		[DllImport("user32.dll", EntryPoint = "EnumWindows")]
		private static extern int _EnumWindows(WinLib.CallbackWNDENUMPROC lpEnumFunc, int lParam);

		[DllImport("user32.dll", EntryPoint = "EnumChildWindows")]
		private static extern int _EnumChildWindows(IntPtr hWndParent, WinLib.CallbackWNDENUMPROC lpEnumFunc, int lParam);

		[DllImport("user32.dll", EntryPoint = "GetClassNameW", CharSet = CharSet.Unicode)]
		private static extern int _GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

		[DllImport("user32.dll", EntryPoint = "GetWindowTextW", CharSet = CharSet.Unicode)]
		private static extern int _GetWindowTextW(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

		[DllImport("user32.dll", EntryPoint = "DestroyWindow")]
		private static extern int _DestroyWindow(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "SendMessageW")]
		private static extern int _SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "LoadCursorW")]
		private static extern IntPtr _LoadCursorW(IntPtr hInstance, IntPtr lpCursorName);

		[DllImport("user32.dll", EntryPoint = "DestroyCursor")]
		private static extern int _DestroyCursor(IntPtr hCursor);

		public static int EnumWindows(WinLib.CallbackWNDENUMPROC lpEnumFunc, int lParam)
		{
			try { return _EnumWindows(lpEnumFunc, lParam); }
			catch (DllNotFoundException) { return 0; }
			catch (EntryPointNotFoundException) { return 0; }
		}

		public static int EnumChildWindows(IntPtr hWndParent, WinLib.CallbackWNDENUMPROC lpEnumFunc, int lParam)
		{
			try { return _EnumChildWindows(hWndParent, lpEnumFunc, lParam); }
			catch (DllNotFoundException) { return 0; }
			catch (EntryPointNotFoundException) { return 0; }
		}

		public static int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount)
		{
			try { return _GetClassName(hWnd, lpClassName, nMaxCount); }
			catch (DllNotFoundException) { return 0; }
			catch (EntryPointNotFoundException) { return 0; }
		}

		public static int GetWindowTextW(IntPtr hWnd, StringBuilder lpString, int nMaxCount)
		{
			try { return _GetWindowTextW(hWnd, lpString, nMaxCount); }
			catch (DllNotFoundException) { return 0; }
			catch (EntryPointNotFoundException) { return 0; }
		}

		public static int DestroyWindow(IntPtr hWnd)
		{
			try { return _DestroyWindow(hWnd); }
			catch (DllNotFoundException) { return 0; }
			catch (EntryPointNotFoundException) { return 0; }
		}

		public static int SendMessage(int hWnd, uint Msg, uint wParam, int lParam)
		{
			try { return _SendMessage(new IntPtr(hWnd), Msg, new IntPtr((long)wParam), new IntPtr(lParam)); }
			catch (DllNotFoundException) { return 0; }
			catch (EntryPointNotFoundException) { return 0; }
		}

		/// <summary>
		/// id is a resource number (MAKEINTRESOURCE). Returns null when no cursor is loaded.
		/// </summary>
		public static void* LoadCursorW(int hInstance, int id)
		{
			try { return (void*)_LoadCursorW(new IntPtr(hInstance), new IntPtr(id)); }
			catch (DllNotFoundException) { return null; }
			catch (EntryPointNotFoundException) { return null; }
		}

		public static int DestroyCursor(int hCursor)
		{
			try { return _DestroyCursor(new IntPtr(hCursor)); }
			catch (DllNotFoundException) { return 0; }
			catch (EntryPointNotFoundException) { return 0; }
		}
	}
}
