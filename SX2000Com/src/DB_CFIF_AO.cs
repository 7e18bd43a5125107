/*
 * Holds one AO_Format and sixteen AO_Setup trees. Each AO_Setup creates 29 element objects, so
 * construction allocates 16 × 29 = 464 of them under Setup, each with its own arrays.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_AO : IDisposable {
         public SX2000Com.AO_Format Format;
         public SX2000Com.AO_Setup[] Setup;
		public DB_CFIF_AO() {
			int index;
			this.Format = new SX2000Com.AO_Format();
			this.Setup = new SX2000Com.AO_Setup[16];
			index = 0;
			do {
				this.Setup[index] = new SX2000Com.AO_Setup();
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
