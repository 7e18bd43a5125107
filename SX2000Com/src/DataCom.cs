/*
 * Two enums that number function codes from zero in declaration order, with FUNCTION_MAX last; the
 * None1 to None5 entries in RMFUNCTION keep later members at fixed positions.
 */
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;
using SX2000Com;

namespace SX2000Com
{
	/// <summary>
	///	enum
	/// </summary>
	enum FUNCTION
	{
		None = 0,
		Working,
		Bgm,
		VolumePulse,
		Time,
		SurvAck,
		SurvReset,
		SurvIn,
		EmarStart,
		EmarPtnStop,
		EmarStop,
		EmarPhase,
		EmarRecover,
		VolumeLevel,
		Channel,
		FUNCTION_MAX,
	};

	/// <summary>
	///	room enum
	/// </summary>
	enum RMFUNCTION
	{
		/// <summary>
		/// Inserting or removing any member here shifts the numeric value of every member after it.
		/// </summary>
		None = 0,
		ZonePtn,
		Zone,
		ZoneClr,
		None1,
		Bgm,
		SurvAck,
		SurvReset,
		EmarStart,
		EmarPtnStop,
		EmarStop,
		EmarPhase,
		EmarRecover,
		None2,
		None3,
		LampTest,
		None4,
		None5,
		Talk,
		Working,
		FUNCTION_MAX,
	};
}
