/*
 * Holds a single ushort AoCount, which is zero until assigned. DB_CFIF_AO keeps one beside its
 * Setup array.
 */
namespace SX2000Com {
	using System;
	
    public class AO_Format : IDisposable {
         public ushort AoCount;
		public AO_Format() {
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
