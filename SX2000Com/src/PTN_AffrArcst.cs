/*
 * Holds the ushort fields PtnSet, AdCls, AI and AICH plus a 34-element sbyte Name. Name is the
 * only field the constructor allocates.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_AffrArcst : IDisposable {
         public ushort PtnSet;
         public sbyte[] Name;
         public ushort AdCls;
         public ushort AI;
         public ushort AICH;
		public PTN_AffrArcst() {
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
