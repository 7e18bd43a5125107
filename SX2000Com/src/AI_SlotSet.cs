/*
 * Holds a ushort MdlID and a two-element MdlSet array, zero-filled on construction. AI_Ai creates
 * four of these per instance.
 */
namespace SX2000Com {
	using System;
	
    public class AI_SlotSet : IDisposable {
         public ushort MdlID;
         public ushort[] MdlSet;
		public AI_SlotSet() {
			this.MdlSet = new ushort[2];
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
