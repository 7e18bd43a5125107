/*
 * Holds a ushort PtnSet, a 34-element sbyte Name and a ushort ChgWidth. DB_CFIF_PTN_Vol creates
 * one as its Vol header.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_Vol : IDisposable {
         public ushort PtnSet;
         public sbyte[] Name;
         public ushort ChgWidth;
		public PTN_Vol() {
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
