/*
 * Holds a 34-element sbyte Name and four AI_SlotSet entries, all created in the constructor, so
 * SlotSet[0] through SlotSet[3] are non-null after construction.
 */
namespace SX2000Com {
	using System;
	
    public class AI_Ai : IDisposable {
         public sbyte[] Name;
         public AI_SlotSet[] SlotSet;
		public AI_Ai() {
			int index;
			this.Name = new sbyte[34];
			this.SlotSet = new SX2000Com.AI_SlotSet[4];
			index = 0;
			// The do-while bound of 4 must equal the SlotSet length. A larger bound throws
			// IndexOutOfRangeException, and a smaller one leaves trailing null slots.
			do {
				this.SlotSet[index] = new SX2000Com.AI_SlotSet();
				index = (index + 1);
			} while ((index < 4));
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
