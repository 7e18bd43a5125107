/*
 * Holds a ushort ZoneUse, a 34-element sbyte Name and two short gains, PriOutInitGain and
 * BGMOutInitGain. The gains are signed, so they can be negative, and they start at zero.
 */
namespace SX2000Com {
	using System;
	
    public class AO_Zone : IDisposable {
         public ushort ZoneUse;
         public sbyte[] Name;
         public short PriOutInitGain;
         public short BGMOutInitGain;
		public AO_Zone() {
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
