/*
 * Holds one ushort Volume, which is zero until assigned. PTN_RM_Add creates one in its
 * constructor.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_ChimeVol : IDisposable {
         public ushort Volume;
		public PTN_ChimeVol() {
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
