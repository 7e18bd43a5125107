/*
 * Holds one numbered control-output pattern: a name, a shared monitor switch and three fixed-size
 * arrays of bit-flag values for external contact inputs, external contact outputs and contact
 * outputs. Each setter marks the pattern as edited only when the stored value actually changes. An
 * index outside an array's range is never stored; instead it raises the invalid-value flag, and
 * the matching getter returns ALLOFF. Callers read and clear both flags through Editing and
 * InvalidValue. Copy and Clone duplicate the pattern data, and GetName and GetDefaultName give the
 * name as a fixed-length byte buffer or as a generated text.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    /// <summary>ポートパターン</summary>
    public class PtnCtrlOutput : IDisposable
    {
		/// <summary>ポート番号</summary>
		private int				m_No;
		/// <summary>名称</summary>
		private string			m_Name;
		/// <summary>共有モニタスイッチ</summary>
		private EnumCtrlBits8	m_SM;
		/// <summary>外部接点入力</summary>
		private EnumCtrlBits16[]m_AI;
		/// <summary>外部接点出力</summary>
		private EnumCtrlBits8[]	m_AO;
		/// <summary>接点出力</summary>
		private EnumCtrlBits32[]m_CO;
		/// <summary>エディット状態</summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool			m_bEditing;
		/// <summary>値エラー</summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool			m_bInvalidValue;

		//-----------------------------------------------
        public PtnCtrlOutput( int no )
		{
			// No is fixed here and is used only to build the default name; every array element
			// starts at the enum's zero value.
			m_No = no;
			m_AI = new EnumCtrlBits16[SX2000DEF.AI_MAX];
			m_AO = new EnumCtrlBits8[SX2000DEF.AO_MAX];
			m_CO = new EnumCtrlBits32[SX2000DEF.CO_MAX];
		}

		#region プロパティ
		/// <summary>ポート番号</summary>
		public int No
		{
			get{ 
				return m_No; 
			}
		}

		/// <summary>名称</summary>
		public string Name
		{
			get{ 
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
		public EnumCtrlBits8 SM
		{
			get
			{
				return m_SM;
			}
			set
			{ 
				if(m_SM != value) m_bEditing = true; 
				m_SM = value; 
			}
		}

		/// <summary>外部接点入力(共有モニタ)</summary>
		public EnumCtrlBits16 get_AI(int idx)
		{
			// A negative index or one at or above AI_MAX reads as ALLOFF without flagging an
			// error, so reads never throw.
			if(0 <= idx && idx < SX2000DEF.AI_MAX)
			{
				return m_AI[idx]; 
			}
			else	
			{
				return EnumCtrlBits16.ALLOFF;
			}
		}

		/// <summary>外部接点入力(共有モニタ)</summary>
		public void set_AI(int idx, EnumCtrlBits16 value)
		{ 
			// Only the index is checked; the value itself is stored as given, and assigning the
			// same value again leaves Editing untouched.
			if(0 <= idx && idx < SX2000DEF.AI_MAX)
			{
				if(m_AI[idx] != value)
				{
					m_bEditing = true; 
				}
				m_AI[idx] = value;
			}
			else
			{
				m_bInvalidValue	= true; 
			}
		}

		/// <summary>外部接点出力</summary>
		public EnumCtrlBits8 get_AO(int idx)
		{
			if(0 <= idx && idx < SX2000DEF.AO_MAX)
			{
				return m_AO[idx]; 
			}
			else	
			{
				return EnumCtrlBits8.ALLOFF;
			}
		}

		/// <summary>外部接点出力</summary>
		public void set_AO(int idx, EnumCtrlBits8 value)
		{ 
			if(0 <= idx && idx < SX2000DEF.AO_MAX)
			{
				if(m_AO[idx] != value)
				{
					m_bEditing = true; 
				}
				m_AO[idx] = value;
			}
			else
			{
				m_bInvalidValue	= true; 
			}
		}

		/// <summary>接点出力</summary>
		[IndexerName("CO")]
		public EnumCtrlBits32 this[int idx]
		{
			get
			{
				if(0 <= idx && idx < SX2000DEF.CO_MAX)
				{
					return m_CO[idx]; 
				}
				else	
				{
					return EnumCtrlBits32.ALLOFF;
				}
			}
			set
			{ 
				// Same rule as set_AI against CO_MAX; for example, with idx equal to CO_MAX the
				// array is left unchanged and only m_bInvalidValue becomes true.
				if(0 <= idx && idx < SX2000DEF.CO_MAX)
				{
					if(m_CO[idx] != value)
					{
						m_bEditing = true; 
					}
					m_CO[idx] = value;
				}
				else
				{
					m_bInvalidValue	= true; 
				}
			}
		}

		/// <summary>エディット状態</summary>
		public bool Editing
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{ 
				return m_bEditing; 
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{ 
				m_bEditing = value; 
			}
		}
		/// <summary>値エラー</summary>
		public bool InvalidValue
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{ 
				return m_bInvalidValue; 
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{ 
				m_bInvalidValue	= value; 
			}
		}
		#endregion

		/// <summary>
		/// Writes into this object's existing arrays, which were sized by the same constants in the
		/// constructor, so CopyTo fills them exactly. No, Editing and InvalidValue are not copied,
		/// and a null source name keeps the current name.
		/// </summary>
		public void Copy(PtnCtrlOutput src)
		{
			if(src.m_Name != null)
				m_Name = string.Copy( src.m_Name ); 

			m_SM = src.m_SM;

			src.m_AI.CopyTo(m_AI, 0);
			src.m_AO.CopyTo(m_AO, 0);
			src.m_CO.CopyTo(m_CO, 0);
		}
        public PtnCtrlOutput Clone()
        {
            // MemberwiseClone carries over No, SM and both flags; each array is then replaced so
            // that the clone and this object do not share them.
            PtnCtrlOutput	dst = (PtnCtrlOutput) MemberwiseClone();

			if(null != m_Name)
				dst.m_Name = string.Copy( m_Name ); 

			dst.m_AI = (EnumCtrlBits16[])m_AI.Clone();
			m_AI.CopyTo(dst.m_AI, 0);

			dst.m_AO = (EnumCtrlBits8[])m_AO.Clone();
			m_AO.CopyTo(dst.m_AO, 0);

			dst.m_CO = (EnumCtrlBits32[])m_CO.Clone();
			m_CO.CopyTo(dst.m_CO, 0);

			return dst;
        }

		public byte[] GetName()
		{
			// The buffer is zero-filled to NAME_LENGTH and the stored name is written from offset
			// 0 with the system default encoding; a null or empty name, which Name would show as
			// the default name, yields a buffer of zeros.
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
			// passed through AdjustNameLength before it is returned.
			string	name = string.Format(Language.Current.Comm.DefaultPatternCtrloutput.Text, this.m_No);

			return SX2000Lib.AdjustNameLength(name);
		}

		#region IDisposable メンバ
        /// <summary>
        /// Nothing is held that needs releasing, so both Dispose overloads only keep the standard
        /// dispose pattern.
        /// </summary>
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
