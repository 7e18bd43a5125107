namespace SX2000Data {
	/// <summary>
	/// Function lists for the keys of a remote microphone (RM). The device's own key codes are
	/// not recorded in this program, so the lists are built from the RM texts of the function
	/// labels (FunctionLang): codes 0 to 15 keep their EvtItemsBase meaning (general broadcast,
	/// BGM, volume, failure receipt and reset, emergency broadcast), and the RM-only functions
	/// (zone selection, talk, EV message, RM broadcast status) take the codes from 16 on.
	/// Subclasses choose which codes a key offers.
	/// </summary>
	public class EvtItemsRM : EvtItemsBase {
		public enum RMFUNCTION : byte {
			ZoneSelect		= 16,	// 放送区選択(パターン)
			ZoneIndividual	= 17,	// 放送区選択(個別)
			ZoneClear		= 18,	// 放送区選択解除
			LampTest		= 19,	// ランプテスト
			Talk			= 20,	// トーク
			EvMsg			= 21,	// 一般EVメッセージ起動/終了
			RMStatus		= 22,	// RM放送状態
		}

		public EvtItemsRM(SX2000SM sm) : base(sm) { }

		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  (byte)FUNCTION.None
					, (byte)RMFUNCTION.ZoneSelect
					, (byte)RMFUNCTION.ZoneIndividual
					, (byte)RMFUNCTION.ZoneClear
					, (byte)RMFUNCTION.Talk
				};
				return funcs;
			}
		}

		public override bool IsValidFunc(byte func, SX2000SM sm) {
			switch (func) {
				case (byte)RMFUNCTION.ZoneSelect:
					return sm.IsValidZonePtn(0);
				case (byte)RMFUNCTION.ZoneIndividual:
					return sm.GetValidZoneList(false).Length != 0;
				case (byte)RMFUNCTION.ZoneClear:
				case (byte)RMFUNCTION.LampTest:
				case (byte)RMFUNCTION.Talk:
					return true;
				case (byte)RMFUNCTION.EvMsg:
					return sm.GetValidEvNumberArrayList(false, EnumEvType.Page).Count != 0;
				case (byte)RMFUNCTION.RMStatus:
					return sm.Config.RM.Count != 0;
			}
			return base.IsValidFunc(func, sm);
		}

		/// <summary>
		/// The RM-only codes take their names from the function labels by index.
		/// </summary>
		public override string GetFuncName(byte func) {
			Lang lang = Language.Current;
			switch (func) {
				case (byte)RMFUNCTION.ZoneSelect:
					return lang.Func[1].Text;		// Zone selection(Pattern)
				case (byte)RMFUNCTION.ZoneIndividual:
					return lang.Func[2].Text;		// Zone selection(Individual)
				case (byte)RMFUNCTION.ZoneClear:
					return lang.Func[3].Text;		// Zone selection clear
				case (byte)RMFUNCTION.LampTest:
					return lang.Func[4].Text;		// Lamp test
				case (byte)RMFUNCTION.Talk:
					return lang.Func[13].Text;		// TALK
				case (byte)RMFUNCTION.EvMsg:
					return lang.Func[95].Text;		// General EV message start/end
				case (byte)RMFUNCTION.RMStatus:
					return lang.Func[98].Text;		// RM broadcast status
			}
			return base.GetFuncName(func);
		}

		public override CONTENTS GetFuncContents1(byte func) {
			switch (func) {
				case (byte)RMFUNCTION.ZoneSelect:
					return CONTENTS.ZoneSelect;
				case (byte)RMFUNCTION.ZoneIndividual:
					return CONTENTS.ZoneIndividual;
				case (byte)RMFUNCTION.EvMsg:
					return CONTENTS.PageEvMsg;
				case (byte)RMFUNCTION.RMStatus:
					return CONTENTS.RM;
				case (byte)RMFUNCTION.ZoneClear:
				case (byte)RMFUNCTION.LampTest:
				case (byte)RMFUNCTION.Talk:
					return CONTENTS.None;
			}
			return base.GetFuncContents1(func);
		}

		public override CONTENTS GetFuncContents2(byte func) {
			switch (func) {
				case (byte)RMFUNCTION.EvMsg:
					return CONTENTS.CtrlPattern;
				case (byte)RMFUNCTION.ZoneSelect:
				case (byte)RMFUNCTION.ZoneIndividual:
				case (byte)RMFUNCTION.ZoneClear:
				case (byte)RMFUNCTION.LampTest:
				case (byte)RMFUNCTION.Talk:
				case (byte)RMFUNCTION.RMStatus:
					return CONTENTS.None;
			}
			return base.GetFuncContents2(func);
		}
	}

	/// <summary>
	/// Key 1 (the emergency key) of an emergency RM: the emergency broadcast functions.
	/// </summary>
	public class EvtItemsRMEmerK1 : EvtItemsRM {
		public EvtItemsRMEmerK1(SX2000SM sm) : base(sm) { }

		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  (byte)FUNCTION.None
					, (byte)FUNCTION.EmarStart
					, (byte)FUNCTION.EmarPtnStop
					, (byte)FUNCTION.EmarStop
					, (byte)FUNCTION.EmarPhase
					, (byte)FUNCTION.EmarRecover
				};
				return funcs;
			}
		}
	}

	/// <summary>
	/// The other keys of an emergency RM: zone selection and talk, the emergency broadcast
	/// functions, EV messages and the failure keys.
	/// </summary>
	public class EvtItemsRMEmer : EvtItemsRM {
		public EvtItemsRMEmer(SX2000SM sm) : base(sm) { }

		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  (byte)FUNCTION.None
					, (byte)RMFUNCTION.ZoneSelect
					, (byte)RMFUNCTION.ZoneIndividual
					, (byte)RMFUNCTION.ZoneClear
					, (byte)RMFUNCTION.Talk
					, (byte)FUNCTION.EmarStart
					, (byte)FUNCTION.EmarPtnStop
					, (byte)FUNCTION.EmarStop
					, (byte)FUNCTION.EmarPhase
					, (byte)FUNCTION.EmarRecover
					, (byte)RMFUNCTION.EvMsg
					, (byte)FUNCTION.SurvAck
					, (byte)FUNCTION.SurvReset
					, (byte)RMFUNCTION.LampTest
				};
				return funcs;
			}
		}
	}

	/// <summary>
	/// Key 1 of a paging RM: zone selection, talk and general broadcast.
	/// </summary>
	public class EvtItemsRMPageK1 : EvtItemsRM {
		public EvtItemsRMPageK1(SX2000SM sm) : base(sm) { }

		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  (byte)FUNCTION.None
					, (byte)RMFUNCTION.ZoneSelect
					, (byte)RMFUNCTION.ZoneIndividual
					, (byte)RMFUNCTION.ZoneClear
					, (byte)RMFUNCTION.Talk
					, (byte)FUNCTION.Working
				};
				return funcs;
			}
		}
	}

	/// <summary>
	/// The other keys of a paging RM-200S: paging, BGM, volume and EV message functions.
	/// </summary>
	public class EvtItemsRM200SPage : EvtItemsRM {
		public EvtItemsRM200SPage(SX2000SM sm) : base(sm) { }

		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  (byte)FUNCTION.None
					, (byte)RMFUNCTION.ZoneSelect
					, (byte)RMFUNCTION.ZoneIndividual
					, (byte)RMFUNCTION.ZoneClear
					, (byte)RMFUNCTION.Talk
					, (byte)FUNCTION.Working
					, (byte)FUNCTION.WorkingPulse
					, (byte)FUNCTION.Bgm
					, (byte)FUNCTION.VolumePulse
					, (byte)FUNCTION.VolumeLevel
					, (byte)RMFUNCTION.EvMsg
					, (byte)RMFUNCTION.LampTest
				};
				return funcs;
			}
		}
	}

	/// <summary>
	/// The other keys of a paging RM-200SA or RM-200SF: the RM-200S functions plus the RM
	/// broadcast status and the failure keys.
	/// </summary>
	public class EvtItemsRM200SAPage : EvtItemsRM {
		public EvtItemsRM200SAPage(SX2000SM sm) : base(sm) { }

		public override byte[] FuncCodes {
			get {
				byte[] funcs = {
					  (byte)FUNCTION.None
					, (byte)RMFUNCTION.ZoneSelect
					, (byte)RMFUNCTION.ZoneIndividual
					, (byte)RMFUNCTION.ZoneClear
					, (byte)RMFUNCTION.Talk
					, (byte)FUNCTION.Working
					, (byte)FUNCTION.WorkingPulse
					, (byte)FUNCTION.Bgm
					, (byte)FUNCTION.VolumePulse
					, (byte)FUNCTION.VolumeLevel
					, (byte)RMFUNCTION.EvMsg
					, (byte)RMFUNCTION.RMStatus
					, (byte)FUNCTION.SurvAck
					, (byte)FUNCTION.SurvReset
					, (byte)RMFUNCTION.LampTest
				};
				return funcs;
			}
		}
	}
}
