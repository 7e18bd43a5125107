/*
 * Holds a ushort PtnSet and a 34-element sbyte Name. DB_CFIF_PTN_Cout creates one as its Cout
 * header.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_Cout : IDisposable {
         public ushort PtnSet;
         public sbyte[] Name;
		public PTN_Cout() {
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
