/*
 * Loads three cursors from native resources in this assembly's module through user32 and falls
 * back to stock Windows Forms cursors when any load fails or throws. The cursors are exposed as
 * read-only properties. Disposing releases the managed wrappers and then destroys the native
 * handles.
 */
using System;
using Microsoft.VisualC;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using SX2000Ptn;
using SX2000Data;
using SX2000Ctrl;

namespace SX2000Ptn
{
	internal class PtnCursors : IDisposable
	{
		public PtnCursors()
		{
			// LoadCursorW looks up resource ids 101 to 103 in the first module's instance handle.
			IntPtr hInstance = Marshal.GetHINSTANCE(Assembly.GetAssembly(GetType()).GetModules()[0]);
			try
			{
			unsafe
			{
				m_RightArrow = new Cursor(new IntPtr(User32.LoadCursorW(hInstance.ToInt32(), 101)));
				m_DownArrow = new Cursor(new IntPtr(User32.LoadCursorW(hInstance.ToInt32(), 102)));
				m_Cross = new Cursor(new IntPtr(User32.LoadCursorW(hInstance.ToInt32(), 103)));
			}
				// A zero handle means a load failed, so throwing sends it to the same fallback as
				// an exception from the native call, and all three cursors are replaced together.
				if (m_RightArrow.Handle == IntPtr.Zero || m_DownArrow.Handle == IntPtr.Zero || m_Cross.Handle == IntPtr.Zero)
					throw new ExternalException("LoadCursorW");
			}
			catch (Exception)
			{
				// Where the native cursors can't be loaded (no user32 under Mono, or no native
				// resource in the module), stock cursors stand in.
				m_RightArrow = System.Windows.Forms.Cursors.PanEast;
				m_DownArrow = System.Windows.Forms.Cursors.PanSouth;
				m_Cross = System.Windows.Forms.Cursors.Cross;
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		public Cursor RightArrow
		{
			get
			{
				return m_RightArrow;
			}
		}
		public Cursor DownArrow
		{
			get
			{
				return m_DownArrow;
			}
		}
		public Cursor Cross
		{
			get
			{
				return m_Cross;
			}
		}
		/// <summary>
		/// Cursors are released only when disposing is true; with false nothing is freed.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Free();
			}
		}
		void Free()
		{
			// The handle is read before Dispose so it can still be passed to DestroyCursor
			// afterwards.
			IntPtr handle = m_RightArrow.Handle;
			m_RightArrow?.Dispose();
			unsafe
			{
				User32.DestroyCursor(handle.ToInt32());
			}
			handle = m_DownArrow.Handle;
			m_DownArrow?.Dispose();
			unsafe
			{
				User32.DestroyCursor(handle.ToInt32());
			}
			handle = m_Cross.Handle;
			m_Cross?.Dispose();
			unsafe
			{
				User32.DestroyCursor(handle.ToInt32());
			}
		}
		Cursor m_RightArrow;
		Cursor m_DownArrow;
		Cursor m_Cross;
	}
}
