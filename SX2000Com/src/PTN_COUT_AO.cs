/*
 * Holds one ushort AoCout. DB_CFIF_PTN_Cout creates sixteen of these in its AO array.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_COUT_AO : IDisposable {
         public ushort AoCout;
		public PTN_COUT_AO() {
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
