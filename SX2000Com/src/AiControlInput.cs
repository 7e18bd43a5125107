/*
 * Has the same fields as AiChannelSwitch: a 34-element sbyte Name, a ushort Func and a
 * three-element FuncDetl array, all zero-filled on construction.
 */
namespace SX2000Com {
	using System;
	
	public class AiControlInput : IDisposable {
		public sbyte[] Name;

		public ushort Func;

		public ushort[] FuncDetl;

		public AiControlInput() {
			this.Name = new sbyte[34];
			this.FuncDetl = new ushort[3];

			return;
		}

		protected virtual void Dispose(bool disposing) {
			return;
		}

		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);

			return;
		}
	}
}
