/*
 * Groups one PTN_RM, one PTN_ChimeVol and one PTN_TALK_SW with a 53-slot RM_SW array. All of them
 * are created in the constructor, so none is null on return.
 */
namespace SX2000Com {
	using System;
	
    public class PTN_RM_Add : IDisposable {
         public SX2000Com.PTN_RM RM;
         public SX2000Com.PTN_ChimeVol ChimeVol;
         public SX2000Com.PTN_TALK_SW TALK_SW;
         public SX2000Com.PTN_RM_SW[] RM_SW;
		public PTN_RM_Add() {
			this.RM = new SX2000Com.PTN_RM();
			this.ChimeVol = new SX2000Com.PTN_ChimeVol();
			this.TALK_SW = new SX2000Com.PTN_TALK_SW();
			this.RM_SW = new SX2000Com.PTN_RM_SW[53];
			int index = 0;
			// The bound 53 must stay equal to the RM_SW length. The valid indexes are 0 through
			// 52, and a larger bound would throw IndexOutOfRangeException.
			do {
				this.RM_SW[index] = new SX2000Com.PTN_RM_SW();
				index = (index + 1);
			} while ((index < 53));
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
