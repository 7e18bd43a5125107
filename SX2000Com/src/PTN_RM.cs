/*
 * Holds eleven ushort settings and a 34-element sbyte Name. Every numeric field is unsigned and
 * starts at zero, and Name is the only field allocated. PTN_RM_Add creates one as its RM field.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_RM : IDisposable {
         public ushort Use;
         public sbyte[] Name;
         public ushort Ai;
         public ushort RMAdd;
         public ushort Slot;
         public ushort InCh;
         public ushort PartNum;
         public ushort RM210;
         public ushort Cls;
         public ushort Pri;
         public ushort PriSys;
         public ushort RM_Wait;
		public PTN_RM() {
			this.Name = new sbyte[34];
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
