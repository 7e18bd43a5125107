/*
 * Holds one AI_Format and eight AI_Setup trees. Each AI_Setup creates 17 element objects, so
 * construction allocates 8 × 17 = 136 of them under Setup, plus their own fixed arrays.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_AI : IDisposable {
         public SX2000Com.AI_Format Format;
         public SX2000Com.AI_Setup[] Setup;
		public DB_CFIF_AI() {
			int index;
			this.Format = new SX2000Com.AI_Format();
			this.Setup = new SX2000Com.AI_Setup[8];
			index = 0;
			do {
				this.Setup[index] = new SX2000Com.AI_Setup();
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
