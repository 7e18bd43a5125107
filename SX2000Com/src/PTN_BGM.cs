/*
 * Holds a ushort PtnSet and a 34-element sbyte Name. DB_CFIF_PTN_BGM creates one as its BGM
 * header.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_BGM : IDisposable {
         public ushort PtnSet;
         public sbyte[] Name;
		public PTN_BGM() {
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
