/*
 * Pairs one PTN_AffrArcst header with sixteen PTN_PAGE_AO entries, each holding one ushort
 * ArcstZone. All sixteen are created up front, so AO[0] through AO[15] are non-null after
 * construction.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_PTN_AffrArcst : IDisposable {
         public SX2000Com.PTN_AffrArcst AffrArcst;
         public SX2000Com.PTN_PAGE_AO[] AO;
		public DB_CFIF_PTN_AffrArcst() {
			this.AffrArcst = new SX2000Com.PTN_AffrArcst();
			this.AO = new SX2000Com.PTN_PAGE_AO[16];
			int index = 0;
			do {
				this.AO[index] = new SX2000Com.PTN_PAGE_AO();
				index = (index + 1);
			} while ((index < 16));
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
