/*
 * Holds three ushort fields, AdCls, Ai and AiInCh, all zero until assigned. PTN_BGM_AO creates
 * eight of these.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_Zone : IDisposable {
         public ushort AdCls;
         public ushort Ai;
         public ushort AiInCh;
		public PTN_Zone() {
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
