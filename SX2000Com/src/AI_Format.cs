/*
 * Holds two ushort counters, AiCount and RMCountMAX, which start at zero. The constructor sets
 * neither, and Dispose releases nothing.
 */
namespace SX2000Com {
	using System;
	
    public class AI_Format : IDisposable {
         public ushort AiCount;
         public ushort RMCountMAX;
		public AI_Format() {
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
