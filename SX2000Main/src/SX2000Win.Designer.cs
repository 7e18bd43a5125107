using SX2000Com;
using SX2000Ctrl;
using System.Windows.Forms;
using SX2000Data;

namespace SX2000Main
{
	public enum SX2000Win
	{
		BasicSetting = 1,
		ConfigSetting,
		SMSetting,
		AISetting,
		AOSetting,
		RMSetting,
		CISetting,
		COSetting,
		SurvSetting,
		PrioritySetting,
		PrioritySort,
		EventSetting,
		SMEventSetting,
		AIEventSetting,
		AOEventSetting,
		RMEventSetting,
		CIEventSetting,
		SystemEventSetting,
		AOInControlEvent,
		ZonePattern,
		BGMPattern,
		PagePattern,
		CtrlOutPattern,
		EmSequence,
		EmSeqPattern,
		FailOutPattern,
		FileLog,
  OnlineLog,
  SystemState,
  RootingState,
  CtrlState,

  None = 0,

		// The same screens under the names MainForm.Screens.cs uses
		BaseSetting = BasicSetting,
		Conf = ConfigSetting,
		SM = SMSetting,
		AI = AISetting,
		AO = AOSetting,
		RmCont = RMSetting,
		CI = CISetting,
		CO = COSetting,
		Surv = SurvSetting,
		Event = EventSetting,
		SystemEvent = SystemEventSetting,
		OutZone = AOInControlEvent,
		BGM = BGMPattern,
		Page = PagePattern,
		CtrlPattern = CtrlOutPattern,
		History = FileLog
	}
}
