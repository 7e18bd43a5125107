/*
 * Holds two ushort fields, PriOutCh and BGMOutCh, both zero until assigned. DB_CFIF_PTN_Vol
 * creates sixteen of these.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_VOL_AO : IDisposable {
         public ushort PriOutCh;
         public ushort BGMOutCh;
		public PTN_VOL_AO() {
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
