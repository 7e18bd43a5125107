/*
 * Holds only a 34-element sbyte Name, which starts zero-filled. Dispose releases nothing.
 */
namespace SX2000Com {
	using System;
	
	public class AI_CtrlOut : IDisposable {
		public sbyte[] Name;

		public AI_CtrlOut() {
			this.Name = new sbyte[34];

			return;
		}

		protected virtual void Dispose(bool disposing) {
			return;
		}

		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);

			return;
		}
	}
}
