/*
 * Holds an eight-element ushort AiType array, zero-filled on construction. Its length equals the
 * eight Setup entries of DB_CFIF_AI.
 */
namespace SX2000Com {
    using System;

    public class DB_CFIF_AI_TYPE : IDisposable {
         public ushort[] AiType;
		public DB_CFIF_AI_TYPE() {
			this.AiType = new ushort[8];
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
