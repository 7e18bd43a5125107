/*
 * Holds a PTN_ZoneSlct header and sixteen PTN_RMZONE_AO entries, each carrying one ushort
 * ArcstZone. The loop creates all sixteen, so none of the AO slots is null after construction.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_PTN_RMZoneSlct : IDisposable {
         public SX2000Com.PTN_ZoneSlct ZoneSlct;
         public SX2000Com.PTN_RMZONE_AO[] AO;
		public DB_CFIF_PTN_RMZoneSlct() {
			this.ZoneSlct = new SX2000Com.PTN_ZoneSlct();
			this.AO = new SX2000Com.PTN_RMZONE_AO[16];
			int index = 0;
			do {
				this.AO[index] = new SX2000Com.PTN_RMZONE_AO();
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
