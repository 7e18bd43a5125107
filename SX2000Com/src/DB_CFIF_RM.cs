/*
 * Holds eight PTN_RM_AI entries. Each creates eight PTN_RM_Add, and each of those creates 53
 * PTN_RM_SW, so one instance allocates 8 × 8 × 53 = 3392 PTN_RM_SW objects.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_RM : IDisposable {
         public SX2000Com.PTN_RM_AI[] AI;
		public DB_CFIF_RM() {
			this.AI = new SX2000Com.PTN_RM_AI[8];
			int index = 0;
			do {
				this.AI[index] = new SX2000Com.PTN_RM_AI();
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
