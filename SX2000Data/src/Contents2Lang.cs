/*
 * An empty disposable language holder: the constructor, SetDefaultValue and Dispose(bool) have no
 * body, so nothing is stored or released.
 */
using System;
using System.Windows.Forms;

namespace SX2000Data
{
	public class Contents2Lang : IDisposable
	{
		public Contents2Lang()
		{
		}
		
		private void SetDefaultValue()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
