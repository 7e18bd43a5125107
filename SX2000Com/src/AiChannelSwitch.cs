/*
 * Holds a 34-element sbyte Name, a ushort Func and a three-element FuncDetl array, allocated
 * zero-filled in the constructor. Dispose releases nothing.
 */
namespace SX2000Com {
	using System;
	
	public class AiChannelSwitch : IDisposable {
		public sbyte[] Name;

		public ushort Func;

		public ushort[] FuncDetl;

		public AiChannelSwitch() {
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
