namespace SX2000Data {
	public class EvtItemsSMCtrl : EvtItemsBase {
		public EvtItemsSMCtrl(SX2000SM sm) : base(sm) {

		}
		/// <summary>
		/// The array order is the order the event log lists these codes; it is not numeric, e.g.
		/// 0x0F comes second. A new array is built on each read, so callers may change it freely.
		/// </summary>
		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  0x00	// ﹛Щ
					, 0x0F	// CTRL is Open
					, 0x01	// CTRL Setpoint Change
					, 0x02	// CTRL PID Mode 
					, 0x03	// CTRL PID Constants
					, 0x0D	// CTRL MAN Mode
					, 0x04	// SAFE CLEAR
					, 0x08	// HUMID AUTO
					, 0x09	// RH DATA CLEAR
					, 0x0A	// TEMP AUTO
					, 0x0B	// TEMP DATA CLEAR
					, 0x0C	// TEMP OVER DATA CLEAR
					, 0x05	// DATE CHANGE
					, 0x06	// TIME CHANGE
					, 0x07	// POWER OK
				};
				return funcs;
			}
		}
		/// <summary>
		/// Only code 0x01 gets the dedicated setpoint-change label from lang.Func[96]; every other
		/// code falls back to the base name, so that entry must exist in each language.
		/// </summary>
		public override string GetFuncName(byte func) {
			Lang lang = Language.Current;
			if (func == 0x01) {
				// CTRL Setpoint Change
				return lang.Func[96].Text;
			} else {
				return base.GetFuncName(func);
			}
		}
	}
	public class EvtItemsCtrl : EvtItemsBase {
		public EvtItemsCtrl(SX2000SM sm) : base(sm) {

		}
		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  0x00	// ﹛Щ
					, 0x0F	// CTRL is Open
					, 0x01	// CTRL Setpoint Change
					, 0x02	// CTRL PID Mode 
					, 0x03	// CTRL PID Constants
					, 0x0D	// CTRL MAN Mode
					, 0x08	// HUMID AUTO
					, 0x09	// RH DATA CLEAR
					, 0x0A	// TEMP AUTO
					, 0x0B	// TEMP DATA CLEAR
					, 0x0C	// TEMP OVER DATA CLEAR
					, 0x05	// DATE CHANGE
					, 0x06	// TIME CHANGE
					, 0x07	// POWER OK
				};
				return funcs;
			}
		}
		public override string GetFuncName(byte func) {
			Lang lang = Language.Current;
			if (func == 0x01) {
				// CTRL Setpoint Change
				return lang.Func[96].Text;
			} else {
				return base.GetFuncName(func);
			}
		}
	}
	public class EvtItemsFunc : EvtItemsBase {
		public EvtItemsFunc(SX2000SM sm) : base(sm) { }
		/// <summary>
		/// Here 0x01 means HUMID AUTO, not a setpoint change, so this class keeps the base naming.
		/// </summary>
		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  0x00	// ﹛Щ
					, 0x01	// HUMID AUTO
					, 0x02	// HUMID DATA CLEAR
				};
				return funcs;
			}
		}
	}
	public class EvtItemsCh : EvtItemsBase {
		public EvtItemsCh(SX2000SM sm) : base(sm) { }
		public override byte[] FuncCodes {
			get {
				// Code 0x0E is only listed for channels.
				byte[] funcs = {
					  0x00	// ﹛Щ
					, 0x01	// HUMID AUTO
					, 0x0E	// HUMID END OF SCHEDULE
				};
				return funcs;
			}
		}
	}
}
