/*
 * Holds a 34-element sbyte Name, a ushort Func and a three-element FuncDetl array. PTN_RM_Add
 * creates 53 of these per instance.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_RM_SW : IDisposable {
         public sbyte[] Name;
         public ushort Func;
         public ushort[] FuncDetl;
		public PTN_RM_SW() {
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
