/*
 * Builds one setup tree: one AO_Ao, eight AO_Zone, eight AO_Cout, four AO_FrontSW and eight
 * AO_Cin, which makes 29 element objects. Each array is filled before the constructor returns, so
 * no slot is left null. DB_CFIF_AO creates sixteen of these trees.
 */
namespace SX2000Com {
	using System;
	
    public class AO_Setup : IDisposable {
         public SX2000Com.AO_Ao Ao;
         public SX2000Com.AO_Zone[] Zone;
         public SX2000Com.AO_Cout[] Cout;
         public SX2000Com.AO_FrontSW[] FrontSW;
         public SX2000Com.AO_Cin[] Cin;
		public AO_Setup() {
			int cinIndex;
			int frontSwIndex;
			int coutIndex;
			this.Ao = new SX2000Com.AO_Ao();
			this.Zone = new SX2000Com.AO_Zone[8];
			int zoneIndex = 0;
			// All four loops keep one rule: the bound literal must equal the size of the array
			// created just before it. A larger bound throws when indexing, and a smaller one
			// leaves null slots.
			do {
				this.Zone[zoneIndex] = new SX2000Com.AO_Zone();
				zoneIndex = (zoneIndex + 1);
			} while ((zoneIndex < 8));
			this.Cout = new SX2000Com.AO_Cout[8];
			coutIndex = 0;
			do {
				this.Cout[coutIndex] = new SX2000Com.AO_Cout();
				coutIndex = (coutIndex + 1);
			} while ((coutIndex < 8));
			this.FrontSW = new SX2000Com.AO_FrontSW[4];
			frontSwIndex = 0;
			do {
				this.FrontSW[frontSwIndex] = new SX2000Com.AO_FrontSW();
				frontSwIndex = (frontSwIndex + 1);
			} while ((frontSwIndex < 4));
			this.Cin = new SX2000Com.AO_Cin[8];
			cinIndex = 0;
			do {
				this.Cin[cinIndex] = new SX2000Com.AO_Cin();
				cinIndex = (cinIndex + 1);
			} while ((cinIndex < 8));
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
