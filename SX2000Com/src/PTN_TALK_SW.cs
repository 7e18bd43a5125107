/*
 * Holds four ushort settings, PttLock, LckTimOut, StaChime and EndChime, all zero until assigned.
 * PTN_RM_Add creates one as TALK_SW.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_TALK_SW : IDisposable {
         public ushort PttLock;
         public ushort LckTimOut;
         public ushort StaChime;
         public ushort EndChime;
		public PTN_TALK_SW() {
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
