/*
 * Holds snapshots of a system's connection, failure and control input/output state, plus small
 * records for audio sources, control input names and zone names. SystemConnect, SystemFailure and
 * ControlStatus each build fixed-size arrays in Clear: 8 AI units, 32 AO units and 32 EV entries,
 * and ControlStatus also 2 channels of 32 points per AO unit. Their copy constructors allocate new
 * arrays and fill each slot from the matching slot of the source. The caller can then keep a
 * snapshot while the source keeps changing. The record classes only carry values, and their
 * Dispose methods release nothing.
 */
using System;
 
namespace SX2000Data
{
	#region 接続状態関連

    /// <summary>
    /// システム接続状態クラス
    /// </summary>
    public class SystemConnect
	{
        public SMStatus SM;
        public AIConnect[] AI;
        public AOConnect[] AO;
        public EVStatus[] EV;
        /// <summary>
        /// Clear sets all three name-changed flags to true.
        /// </summary>
        public bool ChannelNameChanged;
        public bool ZoneNameChanged;
        public bool EvNameChanged;
        /// <summary>
        /// Clear sizes this at 32 entries, one byte each.
        /// </summary>
        public byte[] Emer24V;

        public SystemConnect(SystemConnect src)
        {
            // A null source gives the same state as the parameterless constructor.
            if(src == null)
            {
                Clear();
                return;
            }

            // The source must have at least 8 AI entries and 32 AO and EV entries, or the loops
            // below throw IndexOutOfRangeException.
            SM = new SMStatus(src.SM);
            AI = new AIConnect[8];
            for(int ai=0; ai < 8; ai++)
            {
                AI[ai] = new AIConnect(src.AI[ai]);
            }
            AO = new AOConnect[32];
            for(int ao=0; ao < 32; ao++)
            {
                AO[ao] = new AOConnect(src.AO[ao]);
            }
            EV = new EVStatus[32];
            for(int ev=0; ev < 32; ev++)
            {
                EV[ev] = new EVStatus(src.EV[ev]);
            }
            ChannelNameChanged = src.ChannelNameChanged;
            ZoneNameChanged = src.ZoneNameChanged;
            EvNameChanged = src.EvNameChanged;
            // Clone gives the copy its own byte array, so later writes to either side are not seen
            // by the other.
            Emer24V = (byte[])src.Emer24V.Clone();
        }

        public SystemConnect()
        {
            Clear();
        }

        /// <summary>
        /// 有効なＡＩカード数を取得する（１～８）
        /// </summary>
        public int AICount()
        {
            // Counts the AI entries whose Link.Setting is exactly 1. Any other value is not
            // counted. For example, Setting 1 on entries 0, 2 and 5 gives 3.
            int result = 0;
            for(int ai=0; ai < 8; ai++)
            {
                if(AI[ai].Link.Setting == 1)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// 有効なＡＯカード数を取得する（１～３２）
        /// </summary>
        public int AOCount()
        {
            int result = 0;
            for(int ao=0; ao < 32; ao++)
            {
                if(AO[ao].Link.Setting == 1)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// 接続中のＡＩカード数を取得する（１～８）
        /// </summary>
        public int AIConnectCount()
        {
            // Returns the 1-based position of the highest entry with Link.Connect == 1, not the
            // number of such entries. For example, if only entries 0 and 3 are connected, the
            // result is 4. With none connected it returns 0.
            int result = 0;
            for(int i = 0; i < 8; i++)
            {
                if(AI[i].Link.Connect == 1)
                {
                    result = i + 1;
                }
            }
            return result;
        }

        /// <summary>
        /// 接続中のＡＯカード数を取得する（１～３２）
        /// </summary>
        public int AOConnectCount()
        {
            // Same rule as AIConnectCount over 32 entries: if only entry 31 is connected, the
            // result is 32.
            int result = 0;
            for(int i = 0; i < 32; i++)
            {
                if(AO[i].Link.Connect == 1)
                {
                    result = i + 1;
                }
            }
            return result;
        }

        /// <summary>
        /// 起動時にクリアしておき、定期的に接続情報をポーリングする
        /// </summary>
        public void Clear()
        {
            // Every array is replaced with a new one rather than reset in place, so code still
            // holding the old arrays keeps seeing the old values.
            SM = new SMStatus();
            AI = new AIConnect[8];
            for(int ai=0; ai < 8; ai++)
            {
                AI[ai] = new AIConnect();
            }
            AO = new AOConnect[32];
            for(int ao=0; ao < 32; ao++)
            {
                AO[ao] = new AOConnect();
            }
            EV = new EVStatus[32];
            for(int ev=0; ev < 32; ev++)
            {
                EV[ev] = new EVStatus();
            }
            ChannelNameChanged = true;
            ZoneNameChanged = true;
            EvNameChanged = true;
            Emer24V = new byte[32];
        }
    }

    #endregion

    #region 障害状態関連
    
    /// <summary>
    /// システム障害状態クラス
    /// </summary>
    public class SystemFailure
    {
        public SMFailureStatus SM;
        public AIFailureStatus[] AI;
        public AOFailureStatus[] AO;

        public SystemFailure(SystemFailure src)
        {
            // Unlike SystemConnect, there is no null check here. src and its SM, its 8 AI entries
            // and its 32 AO entries are read directly.
            SM = new SMFailureStatus(src.SM);
            AI = new AIFailureStatus[8];
            for(int ai=0; ai < 8; ai++)
            {
                AI[ai] = new AIFailureStatus(src.AI[ai]);
            }
            AO = new AOFailureStatus[32];
            for(int ao=0; ao < 32; ao++)
            {
                AO[ao] = new AOFailureStatus(src.AO[ao]);
            }
        }

        public SystemFailure()
        {
            Clear();
        }

        /// <summary>
        /// 起動時にクリアしておき、定期的に接続情報をポーリングする
        /// </summary>
        public void Clear()
        {
            // Each slot gets a freshly constructed status object, so no element is ever left null
            // after Clear.
            SM = new SMFailureStatus();
            AI = new AIFailureStatus[8];
            for(int ai=0; ai < 8; ai++)
            {
                AI[ai] = new AIFailureStatus();
            }
            AO = new AOFailureStatus[32];
            for(int ao=0; ao < 32; ao++)
            {
                AO[ao] = new AOFailureStatus();
            }
        }
    }

    #endregion

    #region 制御状態関連
    /// <summary>
    /// 制御入出力 1点の状態
    /// </summary>
    public struct CtrlStatus
    {
        /// <summary>
        /// A value type, so cloning a CtrlStatus array copies both bytes of every point into the
        /// new array.
        /// </summary>
        public byte Status;
        public byte Config;
    }

    /// <summary>
    /// システム制御状態クラス
    /// </summary>
    public class ControlStatus
    {
        public CtrlStatus[] SMCin;
        public CtrlStatus[] SMCout;
        public CtrlStatus[][] AICin;
        public CtrlStatus[][] AICout;
        public CtrlStatus[][] AOCin;
        public CtrlStatus[][] AOCout;
        /// <summary>
        /// Indexed as [AO unit 0..31][channel 0..1][point 0..31], as Clear builds it.
        /// </summary>
        public CtrlStatus[][][] CICin;
        public CtrlStatus[][][] COCout;

        public ControlStatus(ControlStatus src)
        {
            if(src == null)
            {
                Clear();
				return;
            }

            // The clone's length comes from the source array, so a source with a different length
            // is copied at that length. Only the AI and AO outer levels are fixed at 8 and 32.
            SMCin = (CtrlStatus[])src.SMCin.Clone();
            SMCout = (CtrlStatus[])src.SMCout.Clone();
            AICin = new CtrlStatus[8][];
            AICout = new CtrlStatus[8][];
            for(int ai=0; ai < 8; ai++)
            {
                // Each inner array is cloned separately. Cloning only the outer array would share
                // the inner arrays with the source.
                AICin[ai] = (CtrlStatus[])src.AICin[ai].Clone();
                AICout[ai] = (CtrlStatus[])src.AICout[ai].Clone();
            }
            AOCin = new CtrlStatus[32][];
            AOCout = new CtrlStatus[32][];
            CICin = new CtrlStatus[32][][];
            COCout = new CtrlStatus[32][][];

            for(int ao=0; ao < 32; ao++)
            {
                AOCin[ao] = (CtrlStatus[])src.AOCin[ao].Clone();
                AOCout[ao] = (CtrlStatus[])src.AOCout[ao].Clone();
                // These 2-channel arrays are rebuilt here, and each channel array is cloned below,
                // so no level is shared with the source.
                CICin[ao]  = new CtrlStatus[2][];
                COCout[ao]  = new CtrlStatus[2][];

                for(int ch=0; ch < 2; ch++)
                {
                    CICin[ao][ch] = (CtrlStatus[])src.CICin[ao][ch].Clone();
                    COCout[ao][ch] = (CtrlStatus[])src.COCout[ao][ch].Clone();
                }
            }
        }

        public ControlStatus()
        {
            Clear();
        }

        /// <summary>
        /// 起動時にクリアしておき、定期的に接続情報をポーリングする
        /// </summary>
        public void Clear()
        {
            // Input points start with Config = 1. Output points keep the default of 0 for both
            // Status and Config.
            SMCin = new CtrlStatus[8];
            for(int sm=0; sm < 8; sm++)
            {
                SMCin[sm].Config = 1;
            }
            SMCout = new CtrlStatus[8];
            AICin = new CtrlStatus[8][];
            AICout = new CtrlStatus[8][];
            for(int ai=0; ai < 8; ai++)
            {
                // Each AI unit has 16 input points and 16 output points.
                AICin[ai] = new CtrlStatus[16];
                for(int j=0; j < 16; j++)
                {
                    AICin[ai][j].Config = 1;
                }
                AICout[ai] = new CtrlStatus[16];
            }
            AOCin = new CtrlStatus[32][];
            AOCout = new CtrlStatus[32][];
            CICin = new CtrlStatus[32][][];
            COCout = new CtrlStatus[32][][];

            for(int ao=0; ao < 32; ao++)
            {
                // Each AO unit has 8 input points and 8 output points. It also has 2 channels of
                // 32 input points and 32 output points in CICin and COCout.
                AOCin[ao] = new CtrlStatus[8];
                for(int j=0; j < 8; j++)
                {
                    AOCin[ao][j].Config = 1;
                }
                AOCout[ao] = new CtrlStatus[8];
                CICin[ao]  = new CtrlStatus[2][];
                COCout[ao]  = new CtrlStatus[2][];

                for(int ch=0; ch < 2; ch++)
                {
                    CICin[ao][ch] = new CtrlStatus[32];
                    for(int j=0; j < 32; j++)
                    {
                        CICin[ao][ch][j].Config = 1;
                    }
                    COCout[ao][ch] = new CtrlStatus[32];
                }
            }
        }
    }
    #endregion

    #region 音源データの状態関連

	/// <summary>
	/// Plain holder for an audio source entry: a name, an AI number, a channel number and a sound
	/// class. Dispose releases nothing.
	/// </summary>
	public class AudioData : IDisposable
	{
		public AudioData(){}

		string m_Name;
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		byte m_AI;
		public byte AI
		{
			get { return m_AI; }
			set { m_AI = value; }
		}
		byte m_CH;
		public byte CH
		{
			get { return m_CH; }
			set { m_CH = value; }
		}
		EnumSoundClass m_Class;
		public EnumSoundClass Class
		{
			get { return m_Class; }
			set { m_Class = value; }
		}

		#region Dispose swap
		/// <summary>
		/// Holds no resources, so this override point does nothing. Dispose() calls it with true
		/// and then suppresses finalization.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion

	#region 制御出力名称状態関連

	/// <summary>
	/// 制御出力名称状態クラス
	/// </summary>
	public class CtrlInputNo : IDisposable
	{
		/// <summary>
		/// Copies the four arguments into the public fields unchanged. No range or null check is
		/// made, so name may be null.
		/// </summary>
		public CtrlInputNo(EnumFailUnitCode kind, byte unit, byte no, string name)
		{
			Kind	= kind;
			UnitNo	= unit;
			No		= no;
			Name	= name;
		}
		public CtrlInputNo(){}

		public EnumFailUnitCode Kind;
		public byte UnitNo;
		public byte No;
		public string Name;

		#region Dispose swap
		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}

	#endregion

	#region ゾーン名称状態関連
	
	/// <summary>
	/// ゾーン名称データ
	/// </summary>
	public class ZoneData : IDisposable
	{
		public byte AONo;
		public byte ZoneNo;
		public string Name;

		/// <summary>
		/// The unit argument is stored as AONo and no as ZoneNo, with no checks. The parameterless
		/// constructor leaves both at 0 and Name null.
		/// </summary>
		public ZoneData(byte unit, byte no, string name)
		{
			AONo = unit;
			ZoneNo = no;
			Name = name;
		}
		public ZoneData(){}

		#region Dispose swap
		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}

	#endregion
}
