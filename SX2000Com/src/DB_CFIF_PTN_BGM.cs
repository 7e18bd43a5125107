/*
 * Holds a PTN_BGM header, sixteen PTN_BGM_AO entries and sixteen PTN_AO_ZONE entries. Each
 * PTN_BGM_AO creates eight PTN_Zone objects, so construction allocates 16 × 8 = 128 zones under
 * AO, besides the sixteen entries in AO_ZONE.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_PTN_BGM : IDisposable {
         public SX2000Com.PTN_BGM BGM;
         public SX2000Com.PTN_BGM_AO[] AO;
         public SX2000Com.PTN_AO_ZONE[] AO_ZONE;
		public DB_CFIF_PTN_BGM() {
			int zoneIndex;
			this.BGM = new SX2000Com.PTN_BGM();
			this.AO = new SX2000Com.PTN_BGM_AO[16];
			int aoIndex = 0;
			do {
				this.AO[aoIndex] = new SX2000Com.PTN_BGM_AO();
				aoIndex = (aoIndex + 1);
			} while ((aoIndex < 16));
			// AO_ZONE is filled by its own loop after AO. The two arrays have the same length but
			// hold separate objects.
			this.AO_ZONE = new SX2000Com.PTN_AO_ZONE[16];
			zoneIndex = 0;
			do {
				this.AO_ZONE[zoneIndex] = new SX2000Com.PTN_AO_ZONE();
				zoneIndex = (zoneIndex + 1);
			} while ((zoneIndex < 16));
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
