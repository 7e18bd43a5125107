namespace SX2000Utl
{
	/// <summary>
	/// Codes of the monitoring data in SX2000Data.SystemConnect and ControlStatus, as the state
	/// screens compare them.
	/// </summary>
	public class SystemDataDef
	{
		/// <summary>AI Link.Setting: 1 means the unit is configured.</summary>
		public enum AICONNECT
		{
			AICONNECT_SINGLE = 1,
		}

		/// <summary>
		/// AI Type.Setting: 0 SX-2000AI, 1 SX-2100AI (as AOUnitState shows the AO types). Only
		/// the SX-2100AI has control inputs and outputs.
		/// </summary>
		public enum AITYPE
		{
			AITYPE_RTD = 1,
		}

		/// <summary>AO Link.Setting: 1 means the unit is configured.</summary>
		public enum AOCONNECT
		{
			AOCONNECT_SINGLE = 1,
		}

		/// <summary>Index into AOConnect.CICO: the CI sits in cascade slot 0, the CO in slot 1.</summary>
		public enum CICO
		{
			SYSCONN_CI = 0,
			SYSCONN_CO = 1,
		}

		/// <summary>CI Connect.Setting: 0 means no CI is configured.</summary>
		public enum CICONNECT
		{
			CICHECK_NON = 0,
		}

		/// <summary>CO Connect.Setting: 0 means no CO is configured.</summary>
		public enum COCONNECT
		{
			COCHECK_NON = 0,
		}

		/// <summary>Slot index into ControlStatus.CICin of the CI.</summary>
		public enum CISIDE
		{
			CICI = 0,
		}

		/// <summary>Slot index into ControlStatus.COCout of the CO.</summary>
		public enum COSIDE
		{
			COCO = 1,
		}

		/// <summary>CtrlStatus.Config of a controlled input or output.</summary>
		public enum CICOCONFIG
		{
			CONFIG_OFF = 0,
			CONFIG_ON = 1,
			CONFIG_INTLOCK = 2,
			CONFIG_INTCNF = 3,
		}
	}

	/// <summary>
	/// Status codes of an input unit on the system state screen; the values index
	/// SystemStatusLang.get_StatusStatus (1 is "Error").
	/// </summary>
	public class AIFailure
	{
		public enum eStatus : byte
		{
			LINK = 1,
		}
	}

	/// <summary>
	/// Status codes of an output unit; the values index SystemStatusLang.get_StatusStatus.
	/// </summary>
	public class AOFailure
	{
		public enum eStatus : byte
		{
			LINK = 1,
		}
	}

	/// <summary>
	/// Status codes of the system manager; the values index SystemStatusLang.StatusStatusSM
	/// (8 is "Emergency cutoff").
	/// </summary>
	public class SSMFailure
	{
		public enum eStatus : byte
		{
			EMER24 = 8,
		}
	}

	/// <summary>
	/// The main form's session mode as the state screens read it from SMStatus.Mode.
	/// </summary>
	public class FrmMainForm
	{
		public enum EnumSessionMode : byte
		{
			/// <summary>未決定: no session with the system manager</summary>
			None = 0,
		}
	}
}
