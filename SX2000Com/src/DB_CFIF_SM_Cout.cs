/*
 * Holds only a 34-element sbyte Name. DB_CFIF_SM creates eight of these in its Cout array.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_SM_Cout : IDisposable {
         public sbyte[] Name;
		public DB_CFIF_SM_Cout() {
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
