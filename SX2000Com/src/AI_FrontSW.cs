/*
 * Holds a 34-element sbyte Name, a ushort Func and a three-element FuncDetl array. Both arrays are
 * allocated zero-filled, so after construction FuncDetl indexes 0–2 can be read without a null
 * check.
 */
namespace SX2000Com {
	using System;
	
    public class AI_FrontSW : IDisposable {
         public sbyte[] Name;
         public ushort Func;
         public ushort[] FuncDetl;
		public AI_FrontSW() {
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
