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
					  (byte)FUNCTION.None
					, (byte)FUNCTION.WorkingPulse
					, (byte)FUNCTION.Working
					, (byte)FUNCTION.Bgm
					, (byte)FUNCTION.VolumePulse
					, (byte)FUNCTION.VolumeLevel
					, (byte)FUNCTION.Time
					, (byte)FUNCTION.EmarStart
					, (byte)FUNCTION.EmarPtnStop
					, (byte)FUNCTION.EmarStop
					, (byte)FUNCTION.EmarPhase
					, (byte)FUNCTION.EmarRecover
					, (byte)FUNCTION.SurvAck
					, (byte)FUNCTION.SurvReset
					, (byte)FUNCTION.SurvIn
				};
				return funcs;
			}
		}
		/// <summary>
		/// Only FUNCTION.Working gets the label "General broadcast(Level)" from lang.Func[96]; every
		/// other code falls back to the base name, so that entry must exist in each language.
		/// </summary>
		public override string GetFuncName(byte func) {
			Lang lang = Language.Current;
			if (func == (byte)FUNCTION.Working) {
				// General broadcast(Level)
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
					  (byte)FUNCTION.None
					, (byte)FUNCTION.WorkingPulse
					, (byte)FUNCTION.Working
					, (byte)FUNCTION.Bgm
					, (byte)FUNCTION.VolumePulse
					, (byte)FUNCTION.VolumeLevel
					, (byte)FUNCTION.EmarStart
					, (byte)FUNCTION.EmarPtnStop
					, (byte)FUNCTION.EmarStop
					, (byte)FUNCTION.EmarPhase
					, (byte)FUNCTION.EmarRecover
					, (byte)FUNCTION.SurvAck
					, (byte)FUNCTION.SurvReset
					, (byte)FUNCTION.SurvIn
				};
				return funcs;
			}
		}
		public override string GetFuncName(byte func) {
			Lang lang = Language.Current;
			if (func == (byte)FUNCTION.Working) {
				// General broadcast(Level)
				return lang.Func[96].Text;
			} else {
				return base.GetFuncName(func);
			}
		}
	}
	public class EvtItemsFunc : EvtItemsBase {
		public EvtItemsFunc(SX2000SM sm) : base(sm) { }
		/// <summary>
		/// Here FUNCTION.Working keeps the base name; this class does not override GetFuncName.
		/// </summary>
		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  (byte)FUNCTION.None
					, (byte)FUNCTION.Working
					, (byte)FUNCTION.Bgm
				};
				return funcs;
			}
		}
	}
	public class EvtItemsCh : EvtItemsBase {
		public EvtItemsCh(SX2000SM sm) : base(sm) { }
		public override byte[] FuncCodes {
			get {
				// FUNCTION.Channel is only listed for channels.
				byte[] funcs = {
					  (byte)FUNCTION.None
					, (byte)FUNCTION.Working
					, (byte)FUNCTION.Channel
				};
				return funcs;
			}
		}
	}
}
