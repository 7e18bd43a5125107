/*
 * Holds only a 34-element sbyte Name. AO_Setup fills its eight-slot Cout array with these.
 */
namespace SX2000Com {
	using System;
	
    public class AO_Cout : IDisposable {
         public sbyte[] Name;
		public AO_Cout() {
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
