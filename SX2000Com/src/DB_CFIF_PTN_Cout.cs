/*
 * Holds a PTN_Cout header, a ushort SMCout and sixteen PTN_COUT_AO entries, each with one ushort
 * AoCout. All entries are created during construction, and SMCout starts at zero.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_PTN_Cout : IDisposable {
         public SX2000Com.PTN_Cout Cout;
         public ushort SMCout;
         public SX2000Com.PTN_COUT_AO[] AO;
		public DB_CFIF_PTN_Cout() {
			this.Cout = new SX2000Com.PTN_Cout();
			this.AO = new SX2000Com.PTN_COUT_AO[16];
			int index = 0;
			do {
				this.AO[index] = new SX2000Com.PTN_COUT_AO();
				index = (index + 1);
			} while ((index < 16));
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
