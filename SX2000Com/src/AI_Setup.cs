/*
 * Builds one complete setup tree: one AI_Ai, which creates its own four AI_SlotSet, then eight
 * AI_InCH and four AI_FrontSW. A new instance therefore holds 17 element objects and no null array
 * slots.
 */
namespace SX2000Com {
	using System;
	
    public class AI_Setup : IDisposable {
         public SX2000Com.AI_Ai Ai;
         public SX2000Com.AI_InCH[] InCH;
         public SX2000Com.AI_FrontSW[] FrontSW;
		public AI_Setup() {
			int frontSwIndex;
			this.Ai = new SX2000Com.AI_Ai();
			this.InCH = new SX2000Com.AI_InCH[8];
			int inChIndex = 0;
			// Each do-while bound must stay equal to its array length. The body runs before the
			// first test, so a zero-length array here would throw on index 0.
			do {
				this.InCH[inChIndex] = new SX2000Com.AI_InCH();
				inChIndex = (inChIndex + 1);
			} while ((inChIndex < 8));
			this.FrontSW = new SX2000Com.AI_FrontSW[4];
			frontSwIndex = 0;
			do {
				this.FrontSW[frontSwIndex] = new SX2000Com.AI_FrontSW();
				frontSwIndex = (frontSwIndex + 1);
			} while ((frontSwIndex < 4));
			return;
		}
		
		/// <summary>
		/// Releases nothing and leaves the child objects alone. A subclass that needs cleanup
		/// overrides this.
		/// </summary>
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
