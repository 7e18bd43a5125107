/*
 * Holds a ushort PtnSet and a 34-element sbyte Name. DB_CFIF_PTN_RMZoneSlct creates one as its
 * ZoneSlct header.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_ZoneSlct : IDisposable {
         public ushort PtnSet;
         public sbyte[] Name;
		public PTN_ZoneSlct() {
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
