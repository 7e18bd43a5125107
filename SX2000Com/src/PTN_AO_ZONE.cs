/*
 * Holds one ushort ArcstZone, which is zero until assigned. DB_CFIF_PTN_BGM keeps sixteen of these
 * in AO_ZONE.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_AO_ZONE : IDisposable {
         public ushort ArcstZone;
		public PTN_AO_ZONE() {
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
