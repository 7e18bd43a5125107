/*
 * Holds the ushort settings for one channel, a 34-element sbyte Name and a three-element MixSet
 * array. InChInitGain is the only signed field, so it alone can hold negative values, and every
 * numeric field starts at zero.
 */
namespace SX2000Com {
	using System;
	
    public class AI_InCH : IDisposable {
         public ushort RMCount;
         public ushort RMAdd;
         public ushort SlotNum;
         public sbyte[] Name;
         public ushort AdCls;
         public ushort PriSet;
         public ushort PriMethod;
         public ushort[] MixSet;
         public short InChInitGain;
         public ushort Pad;
         public ushort PantmPower;
		public AI_InCH() {
			this.Name = new sbyte[34];
			this.MixSet = new ushort[3];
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
