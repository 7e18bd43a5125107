/*
 * Holds a 34-element sbyte Name, a ushort VFDSlct and two eight-slot arrays: Cin of DB_CFIF_SM_Cin
 * and Cout of DB_CFIF_SM_Cout. The constructor fills Cin before Cout, with each loop bound equal
 * to its array length, so all sixteen entries exist on return.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_SM : IDisposable {
         public sbyte[] Name;
         public ushort VFDSlct;
         public DB_CFIF_SM_Cin[] Cin;
         public DB_CFIF_SM_Cout[] Cout;
		public DB_CFIF_SM() {
			int coutIndex;
			this.Name = new sbyte[34];
			this.Cin = new SX2000Com.DB_CFIF_SM_Cin[8];
			int cinIndex = 0;
			do {
				this.Cin[cinIndex] = new SX2000Com.DB_CFIF_SM_Cin();
				cinIndex = (cinIndex + 1);
			} while ((cinIndex < 8));
			this.Cout = new SX2000Com.DB_CFIF_SM_Cout[8];
			coutIndex = 0;
			do {
				this.Cout[coutIndex] = new SX2000Com.DB_CFIF_SM_Cout();
				coutIndex = (coutIndex + 1);
			} while ((coutIndex < 8));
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
