/*
 * Has the same fields as AI_FrontSW: a 34-element sbyte Name, a ushort Func and a three-element
 * FuncDetl array. AO_Setup creates four of these per instance.
 */
namespace SX2000Com {
	using System;
	
    public class AO_FrontSW : IDisposable {
         public sbyte[] Name;
         public ushort Func;
         public ushort[] FuncDetl;
		public AO_FrontSW() {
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
