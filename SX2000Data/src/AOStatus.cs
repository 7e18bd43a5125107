/*
 * Holds the failure-status bytes of CICO, SM, AI and AO units and reduces each unit's nested parts
 * to one Status byte, 0 for no fault and 1 for a fault. A part's fault counts only when that part
 * is configured or, for DC power, shows any activity. CICOFailureStatus has Disp properties that
 * return 255 for an unconfigured part, so it can be shown apart from a real value. AOFailureStatus
 * owns two CICOFailureStatus objects and includes their IsError in its own Status. RootingStatus
 * holds bus and zone-output routing tables sized by SX2000DEF constants.
 */
namespace SX2000Data
{
	public class CICOFailureStatus
	{
		public byte Configuration;
		public byte DCPowerA;
		public byte DCPowerB;
		public byte DCFuseA;
		public byte DCFuseB;
		public byte UnitStart;
		/// <summary>
		/// Sized to 32 by the default constructor, and IsError walks exactly 32 entries.
		/// </summary>
		public FailureStatus[] CIn;

		/// <summary>
		/// Scalar bytes are copied; Clone makes a new array holding the same elements as src.CIn.
		/// </summary>
		public CICOFailureStatus(CICOFailureStatus src)
		{
			Configuration = src.Configuration;
			DCPowerA = src.DCPowerA;
			DCPowerB = src.DCPowerB;
			DCFuseA = src.DCFuseA;
			DCFuseB = src.DCFuseB;
			UnitStart = src.UnitStart;
			CIn = (FailureStatus[])src.CIn.Clone();
		}
		public CICOFailureStatus()
		{
			CIn = new FailureStatus[32];
		}
		/// <summary>
		/// Configuration is ignored here: any nonzero power, fuse or start byte gives 1. For
		/// example, DCFuseB = 2 gives 1.
		/// </summary>
		public byte Status
		{
			get
			{
				byte status = 0;

				if (DCPowerA != 0 || DCPowerB != 0
					|| DCFuseA != 0 || DCFuseB != 0
					|| UnitStart != 0)
				{
					status = 1;
				}
				return status;
			}
		}
		/// <summary>
		/// Gives 255 only when both Configuration and UnitStart are zero, so a unit with UnitStart
		/// set but Configuration 0 still shows Status.
		/// </summary>
		public byte DispStatus
		{
			get
			{
				if (Configuration == 0 && UnitStart == 0)
				{
					return 255;
				}
				return Status;
			}
		}
		/// <summary>
		/// 255 marks an unconfigured unit, so the raw value is shown only when Configuration is
		/// nonzero.
		/// </summary>
		public byte DispDCPowerA
		{
			get
			{
				if (Configuration == 0)
				{
					return 255;
				}
				return DCPowerA;
			}
		}
		public byte DispDCPowerB
		{
			get
			{
				if (Configuration == 0)
				{
					return 255;
				}
				return DCPowerB;
			}
		}
		public byte DispDCFuseA
		{
			get
			{
				if (Configuration == 0)
				{
					return 255;
				}
				return DCFuseA;
			}
		}
		public byte DispDCFuseB
		{
			get
			{
				if (Configuration == 0)
				{
					return 255;
				}
				return DCFuseB;
			}
		}
		/// <summary>
		/// Unlike the other Disp properties, this one has no Configuration check.
		/// </summary>
		public byte DispUnitStart
		{
			get
			{
				return UnitStart;
			}
		}

		/// <summary>
		/// The unit's own Status counts only if it is configured or UnitStart is nonzero. For
		/// example, with Configuration 0, UnitStart 0 and DCPowerA 1, that part is skipped and only
		/// the CIn entries can raise an error.
		/// </summary>
		public bool IsError
		{
			get
			{
				if (Configuration != 0 || UnitStart != 0)
				{
					if(Status !=0)
					{
						return true;
					}
				}
				for (int i = 0; i < 32; i++)
				{
					if (CIn[i].Configuration !=0 && CIn[i].Status != 0)
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Returns the last nonzero Status among configured entries, or 0 if they are all
		/// fault-free. For example, configured entries with status 2 at index 3 and 1 at index 7
		/// give 1. It returns 255 when no entry is configured.
		/// </summary>
		public byte DispStatusCIn
		{
			get
			{
				byte config = 0;
				byte status = 0;

				foreach(FailureStatus st in CIn)
				{
					byte tmp = st.Configuration;
					if(tmp !=0)
					{
						config = tmp;
						tmp = st.Status;
						if (tmp != 0)
						{
							status = tmp;
						}
					}
				}
				if (config == 0)
				{
					return 255;
				}
				return status;
			}
		}
	}

	public class SMFailureStatus
	{
		public DCPowerFailureStatus DCPower;
		public SXLinkFailureStatus SXLink;
		public FailureStatus AnalogLink1;
		public FailureStatus AnalogLink2;
		public DSLinkFailureStatus DSLink1;
		public DSLinkFailureStatus DSLink2;
		public FailureStatus[] CIn;

		public SMFailureStatus(SMFailureStatus src)
		{
			DCPower = src.DCPower;
			SXLink = src.SXLink;
			AnalogLink1 = src.AnalogLink1;
			AnalogLink2 = src.AnalogLink2;
			DSLink1 = src.DSLink1;
			DSLink2 = src.DSLink2;
			CIn = (FailureStatus[])src.CIn.Clone();
		}
		public SMFailureStatus()
		{
			CIn = new FailureStatus[8];
		}
		/// <summary>
		/// DC power passes if it is wholly inactive (Configuration, UnitStart and PCBPower all
		/// zero) or its Status is 0. Each analog or SX link passes if unconfigured or fault-free,
		/// and the DS links rely on their own IsError.
		/// </summary>
		public byte Status
		{
			get
			{
				byte status = 0;

				bool linkOk = ((DCPower.Configuration == 0 && DCPower.UnitStart == 0 && DCPower.PCBPower == 0)
					|| DCPower.Status == 0)
					&& (SXLink.Configuration == 0 || SXLink.Status == 0)
					&& (AnalogLink1.Configuration == 0 || AnalogLink1.Status == 0)
					&& (AnalogLink2.Configuration == 0 || AnalogLink2.Status == 0)
					&& DSLink1.IsError == false
					&& DSLink2.IsError == false;
				if (!linkOk)
				{
					status = 1;
				}
				// The status == 0 condition skips the CIn scan once the links have already set a
				// fault.
				for (int i = 0; status == 0 && i < 8; i++)
				{
					if (CIn[i].Configuration != 0 && CIn[i].Status != 0)
					{
						status = 1;
						break;
					}
				}
				return status;
			}
		}

	}
	public class AIFailureStatus
	{
		public DCPowerFailureStatus DCPower;
		public SXLinkFailureStatus SXLink;
		public FailureStatus AnalogLink;
		public RemotmicFailureStatus[] RM;

		public AIFailureStatus(AIFailureStatus src)
		{
			DCPower = src.DCPower;
			SXLink = src.SXLink;
			AnalogLink = src.AnalogLink;
			RM = (RemotmicFailureStatus[])src.RM.Clone();
		}
		public AIFailureStatus()
		{
			RM = new RemotmicFailureStatus[8];
		}
		/// <summary>
		/// Same rule as the SM unit, but without DS links, with remote-mic entries checked in place
		/// of CIn.
		/// </summary>
		public byte Status
		{
			get
			{
				byte status = 0;

				bool linkOk = ((DCPower.Configuration == 0 && DCPower.UnitStart == 0 && DCPower.PCBPower == 0)
					|| DCPower.Status == 0)
					&& (SXLink.Configuration == 0 || SXLink.Status == 0)
					&& (AnalogLink.Configuration == 0 || AnalogLink.Status == 0);
				if (!linkOk)
				{
					status = 1;
				}
				for (int i = 0; status == 0 && i < 8; i++)
				{
					if (RM[i].Configuration != 0 && RM[i].Status != 0)
					{
						status = 1;
						break;
					}
				}
				return status;
			}
		}
	}

	public class AOFailureStatus
	{
		public DCPowerFailureStatus DCPower;
		public SXLinkFailureStatus SXLink;
		public FailureStatus AnalogLink;
		public FailureStatus CICOLink;
		public DSLinkFailureStatus DSLink1;
		public DSLinkFailureStatus DSLink2;
		public CICOFailureStatus[] CICO;
		public AmplifierFailureStatus[] Amplifier;
		public FailureStatus[] Speaker;
		public EnumZoneBits SwitchOverStndbyAmp;

		/// <summary>
		/// The CICO entries are rebuilt through their copy constructor instead of being cloned, so
		/// the copy gets new CICOFailureStatus objects.
		/// </summary>
		public AOFailureStatus(AOFailureStatus src)
		{
			DCPower = src.DCPower;
			SXLink = src.SXLink;
			AnalogLink = src.AnalogLink;
			CICOLink = src.CICOLink;
			DSLink1 = src.DSLink1;
			DSLink2 = src.DSLink2;
			Speaker = (FailureStatus[])src.Speaker.Clone();
			Amplifier = (AmplifierFailureStatus[])src.Amplifier.Clone();
			SwitchOverStndbyAmp = src.SwitchOverStndbyAmp;

			CICO = new CICOFailureStatus[2];
			for (int i = 0; i < 2; i++)
			{
				CICO[i] = new CICOFailureStatus(src.CICO[i]);
			}
		}
		/// <summary>
		/// These counts (8 speakers, 9 amplifiers, 2 CICO) must match the loop bounds in Status.
		/// </summary>
		public AOFailureStatus()
		{
			Speaker = new FailureStatus[8];
			Amplifier = new AmplifierFailureStatus[9];
			CICO = new CICOFailureStatus[2];
			for (int i = 0; i < 2; i++)
			{
				CICO[i] = new CICOFailureStatus();
			}
		}
		/// <summary>
		/// Checks run in order: links, CICO IsError, amplifiers, speakers. Each later stage runs
		/// only while status is still 0, and the first fault found ends the scan with 1.
		/// </summary>
		public  byte Status
		{
			get
			{
				byte status = 0;

				bool linkOk = ((DCPower.Configuration ==0 && DCPower.UnitStart == 0 && DCPower.PCBPower == 0)
					|| DCPower.Status == 0)
					&& (SXLink.Configuration ==0 || SXLink.Status == 0)
					&& (AnalogLink.Configuration ==0 || AnalogLink.Status ==0)
					&& (CICOLink.Configuration == 0 || CICOLink.Status == 0)
					&& DSLink1.IsError == false
					&& DSLink2.IsError == false;
				if (!linkOk)
				{
					status = 1;
				}
				for (int i = 0; status == 0 && i < 2; i++)
				{
					if (CICO[i].IsError)
					{
						status = 1;
						break;
					}
				}
				for (int i = 0; status == 0 && i < 9; i++)
				{
					if (Amplifier[i].Configuration !=0 && Amplifier[i].Status !=0)
					{
						status = 1;
						break;
					}
				}
				for (int i = 0; status == 0 && i < 8; i++)
				{
					if(Speaker[i].Configuration !=0 && Speaker[i].Status !=0)
					{
						status = 1;
						break;
					}
				}
				return status;
			}
		}
	}

	// バス 1本の経路: Address 128 = EV (CH = EV番号), 1-8 = AI (CH, RM)
	public struct BusRootingStatus
	{
		public byte Address;
		public byte CH;
		public byte RM;
	}

	// ゾーン出力 1点の経路: Kind = 音源種別 (SX2000DEF.RT_SRC_KIND), Num = バス番号など
	public struct OutputRootingStatus
	{
		public byte Kind;
		public byte Num;
	}

	public class RootingStatus
	{
		public BusRootingStatus[] Bus;
		public OutputRootingStatus[,] PageOut;
		public OutputRootingStatus[,] BGMOut;

		/// <summary>
		/// The element types are structs, so the cloned arrays hold independent copies of every
		/// route.
		/// </summary>
		public RootingStatus(RootingStatus src)
		{
			Bus = (BusRootingStatus[])src.Bus.Clone();
			PageOut = (OutputRootingStatus[,])src.PageOut.Clone();
			BGMOut = (OutputRootingStatus[,])src.BGMOut.Clone();
		}
		public RootingStatus()
		{
			Bus = new BusRootingStatus[SX2000DEF.INPUT_BUS_MAX];
			PageOut = new OutputRootingStatus[SX2000DEF.AO_MAX, SX2000DEF.ZONE_MAX];
			BGMOut = new OutputRootingStatus[SX2000DEF.AO_MAX, SX2000DEF.ZONE_MAX];
		}
		/// <summary>
		/// Replaces all three arrays with new zero-filled ones. Any code still holding the old
		/// arrays keeps the old routes.
		/// </summary>
		public void Clear()
		{
			Bus = new BusRootingStatus[SX2000DEF.INPUT_BUS_MAX];
			PageOut = new OutputRootingStatus[SX2000DEF.AO_MAX, SX2000DEF.ZONE_MAX];
			BGMOut = new OutputRootingStatus[SX2000DEF.AO_MAX, SX2000DEF.ZONE_MAX];
		}
	}
}
