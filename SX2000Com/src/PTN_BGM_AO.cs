/*
 * Holds eight PTN_Zone entries, all created in the constructor. DB_CFIF_PTN_BGM makes sixteen of
 * these, which gives 128 PTN_Zone objects per DB_CFIF_PTN_BGM.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_BGM_AO : IDisposable {
         public SX2000Com.PTN_Zone[] Zone;
		public PTN_BGM_AO() {
			this.Zone = new SX2000Com.PTN_Zone[8];
			int index = 0;
			do {
				this.Zone[index] = new SX2000Com.PTN_Zone();
				index = (index + 1);
			} while ((index < 8));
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
