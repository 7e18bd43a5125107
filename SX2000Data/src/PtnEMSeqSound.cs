/*
 * Holds one numbered EMSeq sound pattern: an optional name plus an event message byte and a phase
 * time byte for each phase, addressed by index 0 to 2. Setters share one scheme. An out-of-range
 * index sets InvalidValue and stores nothing. A value that differs from the stored one sets
 * Editing. A value over its limit is stored as 0 and sets InvalidValue. Copy overwrites this
 * instance in place, Clone returns one with its own arrays, and GetName gives the name as a
 * fixed-size byte buffer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SX2000Data
{
	public class PtnEMSeqSound : IDisposable
	{
		private int m_No;

		private string m_Name;

		private byte[] m_EvMsg;

		private byte[] m_PhaseTime;

		private bool m_bEditing;

		private bool m_bInvalidValue;

		public int No => m_No;

		public string Name
		{
			get
			{
				if (m_Name == null)
				{
					return GetDefaultName();
				}
				return m_Name;
			}
			set
			{
				// null gives back the default name.
				if (m_Name != value) m_bEditing = true;
				m_Name = value;
			}
		}

		public byte get_EvMsg(int idx)
		{
			// Indices outside 0 to 2 read as 0 rather than throwing.
			if (idx < 0 || idx > 2)
			{
				return 0;
			}
			return m_EvMsg[idx];
		}

		public void set_EvMsg(int idx, byte value)
		{
			if (idx < 0 || idx > 2)
			{
				m_bInvalidValue = true;
				return;
			}
			// Editing is set from the raw value before the limit check, so an over-limit value
			// that differs still counts as an edit even though 0 is stored.
			if (m_EvMsg[idx] != value)
			{
				m_bEditing = true;
			}
			// For example, writing EVMSG_MAX + 1 stores 0 and sets InvalidValue.
			if (value > SX2000DEF.EVMSG_MAX)
			{
				value = 0;
				m_bInvalidValue = true;
			}
			m_EvMsg[idx] = value;
		}

		[IndexerName("PhaseTime")]
		public byte this[int idx]
		{
			get
			{
				if (idx < 0 || idx > 2)
				{
					return 0;
				}
				return m_PhaseTime[idx];
			}
			set
			{
				// For example, writing index 3 only sets InvalidValue and leaves both arrays
				// unchanged.
				if (idx < 0 || idx > 2)
				{
					m_bInvalidValue = true;
					return;
				}
				if (m_PhaseTime[idx] != value)
				{
					m_bEditing = true;
				}
				if (value > SX2000DEF.PHASE_TIME_MAX)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				m_PhaseTime[idx] = value;
			}
		}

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
				m_bEditing = value;
			}
		}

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
				m_bInvalidValue = value;
			}
		}

		public PtnEMSeqSound(int no)
		{
			m_No = no;
			// Both arrays are EMSEQ_FHASE_MAX long and start as zeros.
			m_EvMsg = new byte[SX2000DEF.EMSEQ_FHASE_MAX];
			m_PhaseTime = new byte[SX2000DEF.EMSEQ_FHASE_MAX];
		}

		public void Copy(PtnEMSeqSound src)
		{
			if (src.m_Name != null)
			{
				m_Name = string.Copy(src.m_Name);
			}
			// Copy writes into this instance's existing arrays, which must be at least as long as
			// the source's. It leaves No and both flags unchanged.
			src.m_EvMsg.CopyTo(m_EvMsg, 0);
			src.m_PhaseTime.CopyTo(m_PhaseTime, 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsValid()
		{
			// Every sound pattern is reported valid, whatever its contents.
			return true;
		}

		public PtnEMSeqSound Clone()
		{
			PtnEMSeqSound clone = (PtnEMSeqSound)MemberwiseClone();
			clone.m_Name = ((m_Name == null) ? null : string.Copy(m_Name));
			// The clone gets its own arrays, so later writes to either instance do not affect the
			// other.
			byte[] evMsg = (byte[])m_EvMsg.Clone();
			clone.m_EvMsg = evMsg;
			m_EvMsg.CopyTo(evMsg, 0);
			byte[] phaseTime = (byte[])m_PhaseTime.Clone();
			clone.m_PhaseTime = phaseTime;
			m_PhaseTime.CopyTo(phaseTime, 0);
			return clone;
		}

		public byte[] GetName()
		{
			byte[] name = new byte[SX2000DEF.NAME_LENGTH];
			Array.Clear(name, 0, SX2000DEF.NAME_LENGTH);
			if (!string.IsNullOrEmpty(m_Name))
			{
				Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, name, 0);
			}
			return name;
		}

		public string GetDefaultName()
		{
			// The localized template is formatted with No, and the result is passed through
			// SX2000Lib.AdjustNameLength before it is returned.
			return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultPatternEmgSeq.Text, m_No));
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// There is nothing to release. This only completes the IDisposable pattern.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
