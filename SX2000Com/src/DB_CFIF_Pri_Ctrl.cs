/*
 * Holds a single ushort PriCtrl, which is zero until assigned. Construction and Dispose do no
 * work.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_Pri_Ctrl : IDisposable {
         public ushort PriCtrl;
		public DB_CFIF_Pri_Ctrl() {
			return;
		}
		
		protected virtual void Dispose(bool disposing) {
			return;
		}
		
		public void Dispose() {
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
			return;
		}
    }
}
