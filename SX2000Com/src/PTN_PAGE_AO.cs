/*
 * Holds one ushort ArcstZone. DB_CFIF_PTN_AffrArcst creates sixteen of these in its AO array.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_PAGE_AO : IDisposable {
         public ushort ArcstZone;
		public PTN_PAGE_AO() {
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
