/*
 * Holds one numbered failure-output pattern: its name, a shared monitor switch, system-failure
 * bits, per-amplifier indicator and fail-output switches, receive-monitor channel bits, amplifier
 * standby bits, speaker-line zone bits, an extended input selector made of kind, unit and number,
 * and an output target. Setters mark the pattern as edited when a value changes. Where a value is
 * checked, a bad one is replaced by a default and the invalid-value flag is raised instead of
 * throwing. ExtInKind decides which ExtInUnit and ExtInNo values are accepted, so it has to be set
 * before them. Copy and Clone duplicate the data, and GetName yields the fixed-length encoded
 * name.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    /// <summary>ポートパターン</summary>
    public class PtnFailerOutput : IDisposable
    {
		/// <summary>ポート番号</summary>
		private int				m_No;
		/// <summary>名称</summary>
		private string			m_Name;
		/// <summary>共有モニタスイッチ</summary>
		private EnumSwitch		m_SM;
		/// <summary>SYSTEM FAILURE</summary>
		private EnumSystemFailureBits m_SystemFailure;
		/// <summary>アンプインジケーター(0:ALLOFF, 非0:ON) </summary>
		private EnumSwitch[]	m_AI;
		/// <summary>アンプ FAIL出力(0:ALLOFF, 非0:ON)</summary>
		private EnumSwitch[]	m_AO;
		/// <summary>受信モニタ</summary>
		private EnumChannelBits[]	m_RM;
		/// <summary>アンプ交流出力</summary>
		private EnumZoneStbyBits[]	m_Amp;
		/// <summary>SPライン</summary>
		private EnumZoneBits[]		m_SPLine;
		/// <summary>入力種別</summary>
		private EnumFailUnitCode	m_ExtInKind;
		/// <summary>ユニットNo</summary>
		private byte			m_ExtInUnit;
		/// <summary>章No</summary>
		private byte			m_ExtInNo;
		/// <summary>出力先</summary>
		private short			m_OutNo;
		/// <summary>エディット状態</summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool			m_bEditing;
		/// <summary>値エラー</summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool			m_bInvalidValue;

		//-----------------------------------------------
        public PtnFailerOutput( int no )
		{
			// m_RM is sized by AI_MAX like m_AI, while m_Amp and m_SPLine are sized by AO_MAX like
			// m_AO; each accessor checks its index against the matching constant.
			m_No		= no;
			m_AI		= new EnumSwitch[SX2000DEF.AI_MAX];
			m_AO		= new EnumSwitch[SX2000DEF.AO_MAX];
			m_RM		= new EnumChannelBits[SX2000DEF.AI_MAX];
			m_Amp		= new EnumZoneStbyBits[SX2000DEF.AO_MAX];
			m_SPLine	= new EnumZoneBits[SX2000DEF.AO_MAX];
		}

		#region プロパティ
		/// <summary>ポート番号</summary>
		public int No
		{
			get
			{ 
				return m_No; 
			}
		}

		/// <summary>名称</summary>
		public string Name
		{
			get
			{ 
				if (null == m_Name) return GetDefaultName(); 
				else return m_Name; 
			}
			set
			{
				// null gives back the default name.
				if (m_Name != value) m_bEditing = true;
				m_Name = value;
			}
		}

		/// <summary>共有モニタスイッチ</summary>
		public EnumSwitch SM
		{
			get
			{
				return m_SM;
			}
			set
			{ 
				// Editing is flagged before the check, so a value outside OFF and ON still marks
				// the pattern as edited, and is then stored as OFF with the error flag raised.
				if (m_SM != value) m_bEditing = true; 

				switch(value)
				{
					case EnumSwitch.OFF:
					case EnumSwitch.ON:
						break;
					default:
						m_bInvalidValue	= true; 
						value = EnumSwitch.OFF;
						break;
				}

				m_SM = value; 
			}
		}

		/// <summary>SYSTEM-FAILURE</summary>
		public EnumSystemFailureBits SystemFailure
		{ 
			get
			{
				return m_SystemFailure;
			}
			set
			{ 
				if(m_SystemFailure != value) m_bEditing = true;
				m_SystemFailure = value; 
			}
		}

		/// <summary>アンプインジケーター(0:ALLOFF, 非0:ON)</summary>
		public EnumSwitch get_AI(int idx)
		{
			if(0 <= idx && idx < SX2000DEF.AI_MAX)
			{
				return this.m_AI[idx]; 
			}
			else
			{
				return EnumSwitch.OFF;
			}
		}

		/// <summary>アンプインジケーター(0:ALLOFF, 非0:ON)</summary>
		public void set_AI(int idx, EnumSwitch value)
		{
			if(0 <= idx && idx < SX2000DEF.AI_MAX)
			{
				if(m_AI[idx] != value) 
				{
					m_bEditing = true;
				}

				// Only OFF and ON are kept; any other value, such as a raw number cast to
				// EnumSwitch, is stored as OFF and flags the error.
				switch(value)
				{
					case EnumSwitch.OFF:
					case EnumSwitch.ON:
						break;
					default:
						value = EnumSwitch.OFF;
						m_bInvalidValue = true; 
						break;
				}
				m_AI[idx] = value;
			}
			else
			{
				m_bInvalidValue	= true; 
			}
		}

		/// <summary>アンプ FAIL出力(0:ALLOFF, 非0:ON)</summary>
		public EnumSwitch get_AO(int idx)
		{
			if (0 <= idx && idx < SX2000DEF.AO_MAX)
			{
				return this.m_AO[idx]; 
			}
			else
			{
				return EnumSwitch.OFF;
			}
		}

		/// <summary>アンプ FAIL出力(0:ALLOFF, 非0:ON)</summary>
		public void set_AO(int idx, EnumSwitch value)
		{ 
			if(0 <= idx && idx < SX2000DEF.AO_MAX)
			{
				if(m_AO[idx] != value) 
				{
					m_bEditing = true;
				}

				switch(value)
				{
					case EnumSwitch.OFF:
					case EnumSwitch.ON:
						break;
					default:
						value = EnumSwitch.OFF;
						m_bInvalidValue = true; 
						break;
				}
				m_AO[idx] = value;
			}
			else
			{
				m_bInvalidValue	= true; 
			}
		}

		//-------------------------------------------
		/// <summary>受信モニタ</summary>
		public EnumChannelBits get_RM(int idx)
		{
			if(0 <= idx && idx < SX2000DEF.AI_MAX)
			{
				return this.m_RM[idx]; 
			}
			else
			{
				return EnumChannelBits.ALLOFF;
			}
		}

		/// <summary>受信モニタ</summary>
		public void set_RM(int idx, EnumChannelBits value)
		{
			// Only the index is checked here; any channel bit combination is stored as given.
			if(0 <= idx && idx < SX2000DEF.AI_MAX)
			{
				if(m_RM[idx] != value) 
				{
					m_bEditing = true;
				}

				m_RM[idx] = value;
			}
			else
			{
				m_bInvalidValue	= true; 
			}
		}

		/// <summary>アンプ交流出力</summary>
		public EnumZoneStbyBits get_Amp(int idx)
		{
			if(0 <= idx && idx < SX2000DEF.AO_MAX)
			{
				return this.m_Amp[idx];
			}
			else
			{
				return EnumZoneStbyBits.ALLOFF;
			}
		}

		/// <summary>アンプ交流出力</summary>
		public void set_Amp(int idx, EnumZoneStbyBits value)
		{
			if(0 <= idx && idx < SX2000DEF.AO_MAX)
			{
				if(m_Amp[idx] != value) 
				{
					m_bEditing = true;
				}

				m_Amp[idx] = value;
			}
			else
			{
				m_bInvalidValue	= true; 
			}
		}

		/// <summary>SPライン</summary>
		[IndexerName("SPLine")]
		public EnumZoneBits this[int idx]
		{
			get
			{
				if(0 <= idx && idx < SX2000DEF.AO_MAX)
				{
					return this.m_SPLine[idx]; 
				}
				else
				{
					return EnumZoneBits.ALLOFF;
				}
			}
			set
			{
				if(0 <= idx && idx < SX2000DEF.AO_MAX)
				{
					if(m_SPLine[idx] != value) 
					{
						m_bEditing = true;
					}

					m_SPLine[idx] = value;
				}
				else
				{
					m_bInvalidValue	= true; 
				}
			}
		}

		/// <summary>拡張入力種別</summary>
		public EnumFailUnitCode ExtInKind
		{
			get
			{
				return m_ExtInKind;
			}
			set
			{
				// A kind outside the six listed falls back to Normal and flags the error.
				// ExtInUnit and ExtInNo are not rechecked here, so values accepted under the
				// earlier kind stay as they are.
				if(m_ExtInKind != value) m_bEditing = true;

				switch(value)
				{
					case EnumFailUnitCode.Normal:
					case EnumFailUnitCode.SP:
					case EnumFailUnitCode.ZONE:
					case EnumFailUnitCode.ZGRP:
					case EnumFailUnitCode.FAIL:
					case EnumFailUnitCode.SL:
						break;

					default:
						value = EnumFailUnitCode.Normal;
						m_bInvalidValue	= true; 
						break;
				}

				m_ExtInKind = value;
			}
		}
		/// <summary>拡張入力ユニットNo/章No</summary>
		public byte ExtInUnit
		{
			get
			{
				return m_ExtInUnit;
			}
			set
			{
				if(m_ExtInUnit != value) m_bEditing = true;

				// Allowed unit values by kind: SP accepts only 1, ZONE up to 8, ZGRP and SL up to
				// 0x20, and FAIL and Normal only 0. For example, kind ZONE with value 9 is
				// rejected.
				bool	bInvalid = true; 
				switch(m_ExtInKind)
				{
					case EnumFailUnitCode.SP:
						if(value == 0x01)	bInvalid = false;
						break;
					case EnumFailUnitCode.ZONE:
						if(value <= 0x08)	bInvalid = false;
						break;
					case EnumFailUnitCode.ZGRP:
						if(value <= 0x20)	bInvalid = false;
						break;
					case EnumFailUnitCode.FAIL:
						if(value == 0x00)	bInvalid = false;
						break;
					case EnumFailUnitCode.SL:
						if(value <= 0x20)	bInvalid = false;
						break;
					default:
						if(value == 0x00)	bInvalid = false;
						break;
				}

				// A rejected unit resets the kind to Normal and the unit to 0 and flags the error;
				// ExtInNo keeps its value. For example, ZONE with 9 ends as Normal with unit 0.
				if(bInvalid)
				{
					m_ExtInKind = EnumFailUnitCode.Normal; 
					value = 0x00;
					m_bInvalidValue = true;
				}

				m_ExtInUnit = value;
			}
		}
		/// <summary>拡張入力章No/SPグループNo</summary>
		public byte ExtInNo
		{
			get
			{
				return m_ExtInNo;
			}
			set
			{
				if(m_ExtInNo != value) m_bEditing = true;

				bool	bInvalid = true; 
				// Allowed numbers by the current kind: SP and ZGRP up to 8, ZONE up to 0x10, SL up
				// to 0x20, and FAIL and Normal only 0. Set ExtInKind and ExtInUnit first, because
				// a rejected number resets the kind, the unit and the number together.
				switch(m_ExtInKind)
				{
					case EnumFailUnitCode.SP:
						if(value <= 0x08)	bInvalid = false;
						break;
					case EnumFailUnitCode.ZONE:
						if(value <= 0x10)	bInvalid = false;
						break;
					case EnumFailUnitCode.ZGRP:
						if(value <= 0x08)	bInvalid = false;
						break;
					case EnumFailUnitCode.FAIL:
						if(value == 0x00) bInvalid = false;
						break;
					case EnumFailUnitCode.SL:
						if(value <= 0x20)	bInvalid = false;
						break;
					default:
						if(value == 0x00) bInvalid = false;
						break;
				}
				if(bInvalid)
				{
					m_ExtInKind = EnumFailUnitCode.Normal;
					m_ExtInUnit = 0x00;
					value = 0x00;
					m_bInvalidValue = true;
				}

				m_ExtInNo = value;
			}
		}

		/// <summary>出力先</summary>
		public short OutNo
		{
			get
			{
				return m_OutNo;
			}
			set
			{ 
				if(m_OutNo != value) m_bEditing = true;
				// The accepted range is 0 through CTRLOUTPTN_MAX inclusive; any other value
				// becomes 0 with the error flag set.
				if(value<0 || SX2000DEF.CTRLOUTPTN_MAX<value)
				{
					value = 0; 
					m_bInvalidValue = true; 
				}

				m_OutNo = value; 
			}
		}

		/// <summary>エディット状態</summary>
		public bool Editing
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{ 
				return m_bEditing; 
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{ 
				m_bEditing	= value; 
			}
		}
		/// <summary>値エラー</summary>
		public bool InvalidValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{ 
				return m_bInvalidValue; 
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{ 
				m_bInvalidValue	= value; 
			}
		}
		#endregion

		/// <summary>
		/// Copies every field straight across without the setters' checks, writing into the
		/// existing arrays. No, Editing and InvalidValue are not copied, and a null source name
		/// keeps the current name.
		/// </summary>
		public void Copy(PtnFailerOutput src)
		{
			if(src.m_Name != null)
				m_Name = string.Copy( src.m_Name ); 

			m_SM = src.m_SM;
			m_SystemFailure = src.m_SystemFailure;

			src.m_AI.CopyTo(m_AI, 0);
			src.m_AO.CopyTo(m_AO, 0);

			src.m_RM.CopyTo(m_RM, 0);
			src.m_Amp.CopyTo(m_Amp, 0);
			src.m_SPLine.CopyTo(m_SPLine, 0);

			this.m_ExtInKind = src.m_ExtInKind;
			this.m_ExtInUnit = src.m_ExtInUnit;
			this.m_ExtInNo = src.m_ExtInNo;
			
			m_OutNo = src.m_OutNo; 
		}
        public PtnFailerOutput Clone()
        {
            // The shallow copy brings over the scalar fields, including the extended input
            // selector and both flags; each array is then replaced with a copy of its own.
            PtnFailerOutput	dst = (PtnFailerOutput) MemberwiseClone();

			if(null != m_Name)
				dst.m_Name = string.Copy( m_Name ); 

			dst.m_AI = (EnumSwitch[])m_AI.Clone();
			m_AI.CopyTo(dst.m_AI, 0);

			dst.m_AO = (EnumSwitch[])m_AO.Clone();
			m_AO.CopyTo(dst.m_AO, 0);

			dst.m_RM = (EnumChannelBits[])m_RM.Clone();
			m_RM.CopyTo(dst.m_RM, 0);

			dst.m_Amp = (EnumZoneStbyBits[])m_Amp.Clone();
			m_Amp.CopyTo(dst.m_Amp, 0);

			dst.m_SPLine = (EnumZoneBits[])m_SPLine.Clone();
			m_SPLine.CopyTo(dst.m_SPLine, 0);

			return dst;
        }

		public byte[] GetName()
		{
			// The buffer is zero-filled to NAME_LENGTH and the name is encoded with the system
			// default encoding from offset 0; a null or empty name leaves it all zeros.
			byte[]	name = new byte[SX2000DEF.NAME_LENGTH];

			System.Array.Clear(name, 0, name.Length);
			if(!string.IsNullOrEmpty(m_Name))
			{
				System.Text.Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, name, 0);
			}

			return name;
		}

		public string GetDefaultName()
		{
			// The localized format text receives No as its first argument, and the result is
			// passed through AdjustNameLength.
			string	name = string.Format(Language.Current.Comm.DefaultPatternFailoutput.Text, this.m_No);

			return SX2000Lib.AdjustNameLength(name);
		}
		#region IDisposable メンバ
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
		#endregion
	}
}
