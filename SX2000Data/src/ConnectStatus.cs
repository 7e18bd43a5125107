/*
 * Holds unit version numbers and connection and failure flags as plain fields, and derives status
 * bytes and booleans from them for display and error checks. Connection types compare the
 * configured value (Setting) with the detected value (Connect). AIConnect and AOConnect fold the
 * link, type and per-slot or per-line results into one 0/1 Status, returning at the first
 * mismatch. Failure structs are filled by SetFailure, which splits one status byte into one 0/1
 * field per bit and leaves Configuration unchanged. Their Disp properties return 0xff when
 * Configuration is zero (and, where a Connection field exists, for details while Connection is 1),
 * and IsError is false for unconfigured units.
 */
using System;

// Version情報
namespace SX2000Data {
	// Version 7bit:小数点数 8bit:整数部
	public struct UnitVersion {
		public byte Major;
		public byte Minor;
		// ディスプレイに表示するVersion
		public double Version {
			// Minor is taken as hundredths and added to Major: Major=2, Minor=5 gives 2.05, and
			// Minor=50 gives 2.5. A Minor above 99 carries into the integer part, so Major=2,
			// Minor=120 gives 3.2.
			get { return ((double)Minor / 100) + Major; }
		}
	}
	
	// 設定一致・失敗
	// 設定一致:Connect=1
	// 設定失敗:Setting=1
	public struct ConnectStatus {
		public byte Setting;           // 0:Setting=0/Connect=0 1:Setting=1/Connect=0 2:Setting=0/Connect=1
		public byte Connect;           // 0:Setting=1/Connect=1
		/// <summary>
		/// Reads two consecutive bytes starting at idx, so data needs at least idx+2 elements or
		/// indexing throws IndexOutOfRangeException.
		/// </summary>
		public ConnectStatus(byte[] data, int idx) {
			Setting = data[idx];
			Connect = data[idx+1];
		}
		public byte Status {       // 0:正常 1:異常 
			// Equal values count as normal, including both zero. For example, Setting=1 with
			// Connect=0 gives 1.
			get { return (byte)((Setting == Connect) ? 0x00 : 0x01); }
		}
	}

	// 設定一致・失敗・link
	// 設定一致:Link=0
	// 設定失敗:Link=1
	public struct ConnectLinkStatus {
		public byte Setting;           // 0:Setting=0/Connect=0/Link=0 1:Setting=1/Connect=0/Link=x 2:Setting=0/Connect=1/Link=x
		public byte Connect;           // 0:Setting=1/Connect=1/Link=0
		public byte Link;              // 0:Setting=1/Connect=1/Link=0
		/// <summary>
		/// Reads three consecutive bytes, idx through idx+2, in the order Setting, Connect, Link.
		/// </summary>
		public ConnectLinkStatus(byte[] data, int idx) {
			Setting = data[idx];
			Connect = data[idx+1];
			Link = data[idx+2];
		}
		public bool IsError {
			get {
				// Setting=Connect=1 is still an error when Link is nonzero. Only a match with
				// Link=0 reports no error.
				return ((Setting != Connect) || (Link != 0) ? true : false);
			}
		}
	}

	// 基幹 status管理
	public class SMStatus {

		public UnitVersion ver;
		public byte Status;            // 0:正常 1:異常 2:未接続
		public byte Mode;              // ソフトウェアモード 0:未決定 1:1送出 2:2送出 3:複合
		/// <summary>
		/// With a null source, every field keeps its default zero value, the same as the
		/// parameterless constructor.
		/// </summary>
		public SMStatus( SMStatus src ){
			if( src != null ){
				this.ver = src.ver;
				this.Status = src.Status;
				this.Mode = src.Mode;
			}
		}
		public SMStatus(){
		}
	}

	// リモート受付一体型 接続status
	public struct RMConnect {
		public UnitVersion ver;
		public ConnectStatus Connect;
		public ConnectStatus ExtNum;
		public byte Status {       // 0:正常 1:異常
			get {
				// Either pair mismatching gives 1, so one bad extension pair marks the whole
				// remote unit abnormal.
				if( ( Connect.Setting != Connect.Connect ) ||
					( ExtNum.Setting != ExtNum.Connect ) ) {
					return (byte)0x01;
				} else {
					return (byte)0x00;
				}
			}
		}
	}

	// エリアインターフェイス 接続status
	public class AIConnect {

		public UnitVersion ver;
		public ConnectLinkStatus Link;
		public ConnectStatus Type;
		public ConnectStatus[] Slot;
		public string[] ChannelNames;
		public byte[] SoundKind;
		public RMConnect[] RM;

		/// <summary>
		/// With a null source, Slot, ChannelNames, SoundKind and RM stay null. Only the
		/// parameterless constructor allocates them, and Status indexes them directly.
		/// </summary>
		public AIConnect( AIConnect src ){
			if( src != null ){
				// Clone on an array of structs copies the element values, so later changes to the
				// copy's slots do not reach src.
				this.Slot = (ConnectStatus[])src.Slot.Clone();
				this.ChannelNames = new string[ 8 ];
				// Copies exactly eight names, so src.ChannelNames needs at least eight entries. A
				// null or empty source name leaves that entry null in the copy.
				for( int i = 0 ; i < 8 ; ++i  ){
					if( !string.IsNullOrEmpty( src.ChannelNames[ i ] ) ){
						this.ChannelNames[ i ] = src.ChannelNames[ i ];
					}
				}
				this.SoundKind = (byte[])src.SoundKind.Clone();
				// RMConnect is a struct, so each element, with its nested ConnectStatus values, is
				// copied by value.
				this.RM = (RMConnect[])src.RM.Clone();
				this.ver = src.ver;
				this.Link = src.Link;
				this.Type = src.Type;
			}
		}
		/// <summary>
		/// These sizes (4 slots, 8 channels and remote units) match the fixed loop bounds in
		/// Status, which does not read Length.
		/// </summary>
		public AIConnect() {
			this.Slot = new ConnectStatus[ 4 ];
			this.ChannelNames = new string[ 8 ];
			this.SoundKind = new byte[ 8 ];
			this.RM = new RMConnect[ 8 ];
		}
		
		public byte Status {       // 0:正常 1:異常
			get {
				// Same test as ConnectLinkStatus.IsError, written out on the fields.
				if( ( Link.Setting != Link.Connect ) || ( Link.Link != 0 ) ) {
					return 1;
				}
				if( Type.Setting != Type.Connect ) {
					return 1;
				}
				// Every configured slot must match. The first mismatching slot ends the check with
				// 1.
				for( int i = 0; i < 4; i++ ) {
					if( Slot[i].Setting != Slot[i].Connect ) {
						return 1;
					}
				}
				// Checks the same two pairs as RMConnect.Status for each of the eight remote
				// units.
				for( int i = 0; i < 8; i++ ) {
					if( RM[i].Connect.Setting != RM[i].Connect.Connect ) {
						return 1;
					}
					if( RM[i].ExtNum.Setting != RM[i].ExtNum.Connect ) {
						return 1;
					}
				}
				return 0;
			}
		}	
	}

	// 版数付き 接続status (CI/CO 1台)
	public struct VerConnect {
		public UnitVersion ver;
		public ConnectStatus Connect;
	}

	// 出力系統インターフェイス接続Status
	public struct CICOConnect {
		public VerConnect CI;          // 0:接続なし 1:基板番号をまたいで設定 1:入力機器接続
		public VerConnect CO;          // 0:接続なし 1:基板番号をまたいで設定 2:出力機器接続

		/// <summary>
		/// Returns CI's version when CI is connected, otherwise CO's when CO is connected,
		/// otherwise a zeroed UnitVersion whose Version is 0.0.
		/// </summary>
		public UnitVersion ver {
			get {
				if( CI.Connect.Connect == 1 ) {
					return CI.ver;
				}
				if( CO.Connect.Connect == 1 ) {
					return CO.ver;
				}
				return new UnitVersion();
			}
		}

		/// <summary>
		/// CI takes precedence. CI.Setting=1 gives 1 even if CO.Setting is also 1, CO alone gives
		/// 2, and neither gives 0.
		/// </summary>
		public byte Setting {
			get {
				if( CI.Connect.Setting == 1 ) {
					return 1;
				}
				return (byte)( ( CO.Connect.Setting == 1 ) ? 2 : 0 );
			}
		}

		/// <summary>
		/// When both sides are connected and Setting is 1 or 2, that value is returned so it
		/// matches. If Setting is 0, control falls through to the CI test and returns 1.
		/// </summary>
		public byte Connect {
			get {
				if( ( CI.Connect.Connect == 1 ) && ( CO.Connect.Connect == 1 ) ) {
					switch( Setting ) {
					case 1:
						return 1;
					case 2:
						return 2;
					}
				}
				if( CI.Connect.Connect == 1 ) {
					return 1;
				}
				// Only the value 1 counts as connected on either side. CI alone gives 1, CO alone
				// gives 2, and none gives 0.
				return (byte)( ( CO.Connect.Connect == 1 ) ? 2 : 0 );
				
			}
		}

		/// <summary>
		/// For example, CO set (Setting 2) but only CI connected (Connect 1) gives 1. Both
		/// connected with nothing set also gives 1, because Connect becomes 1.
		/// </summary>
		public byte Status {
			get {
				return((Setting == Connect)?(byte)0x00:(byte)0x01);
			}
		}
	}
	
	// 出力系統インターフェイス Status管理
	public class AOConnect {

		public UnitVersion ver;
		public ConnectLinkStatus Link;
		public ConnectStatus Type;
		public string[] ZoneNames;
		public CICOConnect[] CICO;

		/// <summary>
		/// With a null source, ZoneNames and CICO stay null. Names are copied for exactly eight
		/// entries, and empty ones become null.
		/// </summary>
		public AOConnect( AOConnect src ){
			if( src != null ){
				this.ZoneNames = new string[ 8 ];
				for( int i = 0 ; i < 8 ; ++i  ){
					if( !string.IsNullOrEmpty( src.ZoneNames[ i ] ) ){
						this.ZoneNames[ i ] = src.ZoneNames[ i ];
					}
				}
				// CICOConnect and its nested VerConnect fields are structs, so the clone holds
				// independent copies.
				this.CICO = (CICOConnect[])src.CICO.Clone();
				this.ver = src.ver;
				this.Link = src.Link;
				this.Type = src.Type;
			}
		}
		public AOConnect() {
			this.ZoneNames = new string[ 8 ];
			// Two CI/CO pairs, matching the loop bound of 2 in Status.
			this.CICO = new CICOConnect[ 2 ];
		}
		
		public byte Status {       // 0:正常 1:異常
			get {
				if( ( Link.Setting != Link.Connect ) || ( Link.Link != 0 ) ) {
					return 1;
				}
				if( Type.Setting != Type.Connect ) {
					return 1;
				}
				for( int i = 0; i < 2; i++ ) {
					// Uses the combined Setting and Connect derived by CICOConnect rather than the
					// raw CI and CO pairs.
					if( CICO[i].Setting != CICO[i].Connect ) {
						return 1;
					}
				}
				return (byte)0x00;
			}
		}
	}

	// 端末AD解析 Status管理(EV)
	public class EVStatus {

		public string Name;
		public byte Kind;

		/// <summary>
		/// An empty source name becomes null in the copy, and a null source leaves Name null and
		/// Kind zero.
		/// </summary>
		public EVStatus( EVStatus src ){
			if( src != null ){
				if( !string.IsNullOrEmpty( src.Name ) ){
					this.Name = src.Name;
				}
				this.Kind = src.Kind;
			}
		}
		public EVStatus(){
		}
	}

	// 故障
	public struct FailureStatus {
		public byte Configuration;
		public byte Status;
		public byte DispStatus {
			get {
				// A Configuration of zero shows as 0xff, separate from a normal Status of 0.
				if ( Configuration == (byte)0x00 ) {
					return 0xff;
				} else {
					return Status;
				}
			}
		}
		public bool IsError {
			get {
				// An error needs both a nonzero Configuration and a nonzero Status.
				if( Configuration == (byte)0x00 ) {
					return false;
				}else if( Status == (byte)0x00 ) {
					return false;
				}else {
					return true;
				}
			}
		}
	}

	// DC電源断・充電回路故障・ユニットスタート異常
	public struct DCPowerFailureStatus {
		public byte Configuration;
		public byte DCPowerA;
		public byte DCPowerB;
		public byte DCFuseA;
		public byte DCFuseB;
		public byte UnitStart;             // ユニット起動失敗
		public byte PCBPower;              // 故障・設定なしの場合を含む

		/// <summary>
		/// Ignores Configuration. Any nonzero fault field gives 1.
		/// </summary>
		public byte Status {    // 0:正常 1:異常
			get {
				byte ans = (byte)0x00;
				if( ( DCPowerA  != (byte)0x00 ) ||
				    ( DCPowerB  != (byte)0x00 ) ||
				    ( DCFuseA   != (byte)0x00 ) ||
				    ( DCFuseB   != (byte)0x00 ) ||
				    ( UnitStart != (byte)0x00 ) ||
				    ( PCBPower  != (byte)0x00 ) ) {
					ans = (byte)0x01;
				}
				return ans;
			}
		}

		public byte DispStatus {
			get {
				// Shows 0xff only when the unit is unconfigured and UnitStart and PCBPower are
				// both clear. With Configuration=0 and UnitStart=1, the computed Status of 1 is
				// shown.
				if (   ( Configuration == (byte)0x00 ) &&
				     ( UnitStart == 0x00 ) &&
				     ( PCBPower  == 0x00 ) ) {
					return 0xff;
				}
				return Status;
			}
		}
		
		public byte DispDCPowerA {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : DCPowerA;
			}
		}
		public byte DispDCPowerB {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : DCPowerB;
			}
		}
		public byte DispDCFuseA {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : DCFuseA;
			}
		}
		public byte DispDCFuseB {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : DCFuseB;
			}
		}
		/// <summary>
		/// UnitStart and PCBPower are returned raw whatever Configuration is, consistent with
		/// DispStatus letting them show on an unconfigured unit.
		/// </summary>
		public byte DispUnitStart {
			get {
                return UnitStart;
			}
		}
		public byte DispPCBPower {
			get {
                return PCBPower;
			}
		}
	
		/// <summary>
		/// Bits 0 to 5 map to the six fault fields, and bits 6 and 7 are ignored. For example, 0x11
		/// sets DCPowerA=1 and UnitStart=1 and clears the rest.
		/// </summary>
		public void SetFailure( byte data ) {
			byte bit0 = (byte)(data & 0x01);
			byte bit1 = (byte)((data >>1) & 0x01);
			byte bit2 = (byte)((data >>2) & 0x01);
			byte bit3 = (byte)((data >>3) & 0x01);
			byte bit4 = (byte)((data >>4) & 0x01);
			byte bit5 = (byte)((data >>5) & 0x01);
			DCPowerA	= bit0;
			DCPowerB	= bit1;
			DCFuseA		= bit2;
			DCFuseB		= bit3;
			UnitStart	= bit4;
			PCBPower	= bit5;
		}

		/// <summary>
		/// Mirrors DispStatus: false where DispStatus would be 0xff or where Status is 0, otherwise
		/// true.
		/// </summary>
		public bool IsError {
			get {
				if( ( Configuration == (byte)0x00 ) &&
				    ( UnitStart == 0x00 ) &&
				    ( PCBPower == 0x00 ) ) {
					return false;
				} else if( Status == (byte)0x00 ) {
					return false;
				} else {
					return true;
				}
			}
		}
	}

	// SX Link系故障
	public struct SXLinkFailureStatus {
		public byte Configuration;
		public byte StatusA;
		public byte StatusB;

		public byte Status {       // 0:正常 1:リンクA異常 2:リンクB異常 3:リンクA，B異常
			get {
				byte ans = (byte)0x00;
				// Only the value 1 counts as a fault, so StatusA=2 is read as normal. A=1 and B=1
				// give 3.
				if( StatusA == 0x01 && StatusB == 0x01 ) {
					ans = (byte)0x03;
				} else if( StatusA == 0x01 ) {
					ans = (byte)0x01;
				} else if( StatusB == 0x01 ) {
					ans = (byte)0x02;
				}
				return ans;
			}
		}

		public byte DispStatus {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : Status;
			}
		}

		public bool IsError {
			get {
				// False when unconfigured. Otherwise any of the results 1 to 3 is an error.
				if( Configuration == (byte)0x00 ) {
					return false;
				} else if( Status == (byte)0x00 ) {
					return false;
				} else {
					return true;
				}
			}
		}
	}

	// D-Sniffer/D-Sniffer-V1-VA 故障
	public struct DSLinkFailureStatus {
		public byte Configuration;
		public byte Connection;            // 0:正常 1:未接続
		/// <summary>
		/// Value 2 can only come from a direct field assignment, since SetFailure writes only 0 or
		/// 1.
		/// </summary>
		public byte ACPower;               // 0:正常 1:異常 2:判定不能
		public byte ChargeCircuit;         // 0:正常 1:異常 2:判定不能
		public byte Battery;               // 0:正常 1:異常 2:判定不能
		public byte DCPower;               // 0:正常 1:異常 2:判定不能

		public byte Status {       // 0:正常 1:異常
			get {
				byte ans = (byte)0x00;
				// Connection is part of the overall status, so an unconnected unit is abnormal
				// even when its detail flags are clear.
				if( ( Connection  != (byte)0x00 ) ||
				    ( ACPower     != (byte)0x00 ) ||
				    ( ChargeCircuit != (byte)0x00 ) ||
				    ( Battery     != (byte)0x00 ) ||
				    ( DCPower     != (byte)0x00 ) ) {
					ans = (byte)0x01;
				}
				return ans;
			}
		}

		public byte DispStatus {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : Status;
			}
		}
		
		public byte DispConnection {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : Connection;
			}
		}

		/// <summary>
		/// Detail readings show 0xff while the unit is unconfigured or disconnected (Connection=1).
		/// The same pattern repeats for the next three properties.
		/// </summary>
		public byte DispACPower {
			get {
				if( ( Configuration         == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return ACPower;
			}
		}

		public byte DispChargeCircuit {
			get {
				if( ( Configuration         == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return ChargeCircuit;
			}
		}

		public byte DispBattery {
			get {
				if( ( Configuration         == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return Battery;
			}
		}

		public byte DispDCPower {
			get {
				if( ( Configuration          == (byte)0x00 ) ||
				    ( Connection == 1       ) ) {
					return (byte)0xff;
				}
				return DCPower;
			}
		}
		
		/// <summary>
		/// Bits 0 to 3 and bit 7 are used, and bits 4 to 6 are ignored. Shifting a byte right by 7
		/// yields only 0 or 1. For example, 0x84 sets ACPower=1 and Connection=1.
		/// </summary>
		public void SetFailure( byte data ) {
			byte bit0 = (byte)( data        & 0x01 );
			byte bit1 = (byte)( ( data >> 1 ) & 0x01 );
			byte bit2 = (byte)( ( data >> 2 ) & 0x01 );
			byte bit3 = (byte)( ( data >> 3 ) & 0x01 );
			byte bit7 = (byte)( data >> 7 );
			ChargeCircuit	= bit0;
			Battery			= bit1;
			ACPower			= bit2;
			DCPower			= bit3;
			Connection		= bit7;

		}

		public bool IsError {
			get {
				if( Configuration == (byte)0x00 ) {
					return false;
				} else if( Status == (byte)0x00 ) {
					return false;
				} else {
					return true;
				}
			}
		}
	}

	// Remotmic-V1-VA/Remotic-V1-VA 故障
	public struct RemotmicFailureStatus {
		public byte Configuration;
		public byte Connection;
		public byte MicElement;
		public byte MicConnector;
		public byte UnitPower;
		public byte TalkSwitch;
		public byte EmgSwitch;
		public byte Output;

		/// <summary>
		/// Connection counts toward the overall status along with the six detail fields.
		/// </summary>
		public byte Status {       // 0:正常 1:異常
			get {
				byte ans = (byte)0x00;
				if( ( Connection  != (byte)0x00 ) ||
				    ( MicElement  != (byte)0x00 ) ||
				    ( MicConnector  != (byte)0x00 ) ||
				    ( UnitPower  != (byte)0x00 ) ||
				    ( TalkSwitch    != (byte)0x00 ) ||
				    ( EmgSwitch     != (byte)0x00 ) ||
				    ( Output        != (byte)0x00 ) ) {
					ans = (byte)0x01;
				}
				return ans;
			}
		}

		public byte DispStatus {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : Status;
			}
		}
		
		public byte DispConnection {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : Connection;
			}
		}

		/// <summary>
		/// As with the other detail properties, this shows 0xff when unconfigured or when
		/// Connection is 1.
		/// </summary>
		public byte DispMicElement {
			get {
				if( ( Configuration        == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return MicElement;
			}
		}
		public byte DispMicConnector {
			get {
				if( ( Configuration        == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return MicConnector;
			}
		}
		public byte DispUnitPower {
			get {
				if( ( Configuration        == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return UnitPower;
			}
		}

		public byte DispTalkSwitch {
			get {
				if( ( Configuration        == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return TalkSwitch;
			}
		}

		public byte DispEmgSwitch {
			get {
				if( ( Configuration         == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return EmgSwitch;
			}
		}
		public byte DispOutput {
			get {
				if( ( Configuration        == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return Output;
			}
		}
		/// <summary>
		/// Bits 2 to 7 map to the six detail fields, and bits 0 and 1 are ignored. Connection is
		/// not written here and keeps its previous value. For example, 0x24 sets MicElement=1 and
		/// TalkSwitch=1.
		/// </summary>
		public void SetFailure( byte data ) {
			byte bit2 = (byte)(( data >>2) & 0x01);
			byte bit3 = (byte)(( data >>3) & 0x01);
			byte bit4 = (byte)(( data >>4) & 0x01);
			byte bit5 = (byte)(( data >>5) & 0x01);
			byte bit6 = (byte)(( data >>6) & 0x01);
			byte bit7 = (byte)( data >>7);
			MicElement		= bit2;
			MicConnector	= bit3;
			UnitPower		= bit4;
			TalkSwitch		= bit5;
			EmgSwitch		= bit6;
			Output			= bit7;

		}

		public bool IsError {
			get {
				// Unconfigured units never report an error, even with nonzero fault fields.
				if( Configuration == (byte)0x00 ) {
					return false;
				} else if( Status == (byte)0x00 ) {
					return false;
				} else {
					return true;
				}
			}
		}
	}

	// Amplifier-V1-VA 故障
	public struct AmplifierFailureStatus {
		public byte Configuration;
		public byte Connection;
		public byte DCFuse;
		public byte Overheating;
		public byte AmpSpOutput;
		public byte LineReturn;

		/// <summary>
		/// Any nonzero field, including Connection, gives 1, whatever Configuration is.
		/// </summary>
		public byte Status {       // 0:正常 1:異常
			get {
				byte ans = (byte)0x00;
				if( ( Connection  != (byte)0x00 ) ||
				    ( DCFuse  != (byte)0x00 ) ||
				    ( Overheating  != (byte)0x00 ) ||
				    ( AmpSpOutput  != (byte)0x00 ) ||
				    ( LineReturn        != (byte)0x00 ) ) {
					ans = (byte)0x01;
				}
				return ans;
			}
		}

		public byte DispStatus {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : Status;
			}
		}
		
		public byte DispConnection {
			get {
				return ( Configuration == (byte)0x00 ) ? (byte)0xff : Connection;
			}
		}

		/// <summary>
		/// Shows 0xff when unconfigured or disconnected. The other detail properties below follow
		/// the same rule.
		/// </summary>
		public byte DispDCFuse {
			get {
				if( ( Configuration        == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return DCFuse;
			}
		}
		public byte DispOverheating {
			get {
				if( ( Configuration        == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return Overheating;
			}
		}
		public byte DispAmpSpOutput {
			get {
				if( ( Configuration        == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return AmpSpOutput;
			}
		}

		public byte DispLineReturn {
			get {
				if( ( Configuration         == (byte)0x00 ) ||
				    ( Connection == 1      ) ) {
					return (byte)0xff;
				}
				return LineReturn;
			}
		}
	
		/// <summary>
		/// Bits 0 to 3 and bit 7 are used, and bits 4 to 6 are ignored. For example, 0x81 sets
		/// Overheating=1 and Connection=1 and clears the other three.
		/// </summary>
		public void SetFailure( byte data ) {
			byte bit0 = (byte)(data & 0x01);
			byte bit1 = (byte)((data >>1) & 0x01);
			byte bit2 = (byte)((data >>2) & 0x01);
			byte bit3 = (byte)((data >>3) & 0x01);
			byte bit7 = (byte)( data >>7);
			Overheating	= bit0;
			DCFuse		= bit1;
			LineReturn	= bit2;
			AmpSpOutput	= bit3;
			Connection	= bit7;
		}

		public bool IsError {
			get {
				// False for an unconfigured unit, and otherwise it follows Status.
				if( Configuration == (byte)0x00 ) {
					return false;
				} else if( Status == (byte)0x00 ) {
					return false;
				} else {
					return true;
				}
			}
		}
	}
}
