/*
 * Holds eight PTN_RM_Add entries, created in the constructor. Each of them creates 53 PTN_RM_SW,
 * so one instance allocates 8 × 53 = 424 PTN_RM_SW objects.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_RM_AI : IDisposable {
         public SX2000Com.PTN_RM_Add[] Add;
		public PTN_RM_AI() {
			this.Add = new SX2000Com.PTN_RM_Add[8];
			int index = 0;
			do {
				this.Add[index] = new SX2000Com.PTN_RM_Add();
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
