/*
 * Holds a PTN_Vol header and sixteen PTN_VOL_AO entries, each with the ushort fields PriOutCh and
 * BGMOutCh. Every entry is created in the constructor.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_PTN_Vol : IDisposable {
         public SX2000Com.PTN_Vol Vol;
         public SX2000Com.PTN_VOL_AO[] AO;
		public DB_CFIF_PTN_Vol() {
			this.Vol = new SX2000Com.PTN_Vol();
			this.AO = new SX2000Com.PTN_VOL_AO[16];
			int index = 0;
			do {
				this.AO[index] = new SX2000Com.PTN_VOL_AO();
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
