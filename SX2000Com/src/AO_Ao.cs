/*
 * Holds only a 34-element sbyte Name, zero-filled on construction. AO_Setup creates one as its Ao
 * field.
 */
namespace SX2000Com {
	using System;
	
    public class AO_Ao : IDisposable {
         public sbyte[] Name;
		public AO_Ao() {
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
