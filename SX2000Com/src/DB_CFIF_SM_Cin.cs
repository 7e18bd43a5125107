/*
 * Holds a 34-element sbyte Name, the ushort fields Func and BugDtct, and a three-element FuncDetl
 * array. It differs from the other Func/FuncDetl holders only by the extra BugDtct field.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_SM_Cin : IDisposable {
         public sbyte[] Name;
         public ushort Func;
         public ushort BugDtct;
         public ushort[] FuncDetl;
		public DB_CFIF_SM_Cin() {
			this.Name = new sbyte[34];
			this.FuncDetl = new ushort[3];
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
