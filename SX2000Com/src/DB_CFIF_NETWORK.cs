/*
 * Holds network settings as fixed-size buffers: three 34-element sbyte name fields, a 6-byte
 * MacAdd, five 4-byte address fields and a 2-byte PrtclVer, plus ushort selectors. The constructor
 * only allocates these arrays, all zero-filled.
 */
namespace SX2000Com {
	using System;
	
    public class DB_CFIF_NETWORK : IDisposable {
         public sbyte[] McnName;
         public byte[] MacAdd;
         public ushort WriteMode;
         public sbyte[] NAME;
         public sbyte[] GpSys_Name;
         public ushort DHCP_Slct;
         public byte[] IP_Add;
         public byte[] SbNtMsk;
         public byte[] DfltGateWay;
         /// <summary>
         /// As a ushort, HTTP_SrvrPort spans 0 to 65535, the full TCP port range, and it starts at
         /// zero.
         /// </summary>
         public ushort HTTP_SrvrPort;
         public ushort DNS_Slct;
         public byte[] PriDNSSrvr;
         public byte[] SbDNSSrvr;
         public byte[] PrtclVer;
		public DB_CFIF_NETWORK() {
			this.McnName = new sbyte[34];
			this.MacAdd = new byte[6];
			this.NAME = new sbyte[34];
			this.GpSys_Name = new sbyte[34];
			this.IP_Add = new byte[4];
			this.SbNtMsk = new byte[4];
			this.DfltGateWay = new byte[4];
			this.PriDNSSrvr = new byte[4];
			this.SbDNSSrvr = new byte[4];
			this.PrtclVer = new byte[2];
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
