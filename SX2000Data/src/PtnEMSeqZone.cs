/*
 * Holds one numbered EMSeq zone pattern: an optional name, a sound pattern number, and five
 * per-phase arrays. For each phase, indexed 0 to 2, it keeps a selection kind, a zone pattern
 * number, an AO number, a zone number and a control output number. Every setter follows the same
 * scheme. An out-of-range index sets InvalidValue and stores nothing. A change from the stored
 * value sets Editing. An out-of-range value is replaced by 0, or by Pattern for the kind, and sets
 * InvalidValue. IsValid reports true only once a nonzero sound is assigned. Copy and Clone
 * duplicate all of this state, and GetName encodes the name for output.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SX2000Data
{
	public class PtnEMSeqZone : IDisposable
	{
		private int m_No;

		private string m_Name;

		private byte m_Sound;

		private EnumZoneSelect[] m_Kind;

		private short[] m_Pattern;

		private byte[] m_AO;

		private byte[] m_Zone;

		private short[] m_CtrlOutput;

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

		public byte Sound
		{
			get
			{
				return m_Sound;
			}
			set
			{
				// Editing is raised before the limit check, so a rejected value that differs still
				// marks the pattern edited.
				if (m_Sound != value)
				{
					m_bEditing = true;
				}
				// A value over EMSEQSOUNDPTN_MAX is stored as 0, which IsValid then treats as no
				// sound assigned.
				if (value > SX2000DEF.EMSEQSOUNDPTN_MAX)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				m_Sound = value;
			}
		}

		public EnumZoneSelect get_Kind(int idx)
		{
			if (idx < 0 || idx > 2)
			{
				// An out-of-range index reads as Pattern, the same kind every phase starts with,
				// rather than a zero value.
				return EnumZoneSelect.Pattern;
			}
			return m_Kind[idx];
		}

		public void set_Kind(int idx, EnumZoneSelect value)
		{
			if (idx < 0 || idx > 2)
			{
				m_bInvalidValue = true;
				return;
			}
			if (m_Kind[idx] != value)
			{
				m_bEditing = true;
			}
			// Only Individual and Pattern are accepted. Any other value, such as an integer cast
			// to the enum, is stored as Pattern and sets InvalidValue.
			switch (value)
			{
			case EnumZoneSelect.Individual:
			case EnumZoneSelect.Pattern:
				break;
			default:
				value = EnumZoneSelect.Pattern;
				m_bInvalidValue = true;
				break;
			}
			m_Kind[idx] = value;
		}

		public short get_Pattern(int idx)
		{
			if (idx < 0 || idx > 2)
			{
				return 0;
			}
			return m_Pattern[idx];
		}

		public void set_Pattern(int idx, short value)
		{
			if (idx < 0 || idx > 2)
			{
				m_bInvalidValue = true;
				return;
			}
			if (m_Pattern[idx] != value)
			{
				m_bEditing = true;
			}
			// A short can be negative, so both bounds are checked. For example, -1 is stored as 0
			// and flagged.
			if (value < 0 || value > SX2000DEF.ZONEPTN_MAX)
			{
				value = 0;
				m_bInvalidValue = true;
			}
			m_Pattern[idx] = value;
		}

		public byte get_AO(int idx)
		{
			if (idx < 0 || idx > 2)
			{
				return 0;
			}
			return m_AO[idx];
		}

		public void set_AO(int idx, byte value)
		{
			if (idx < 0 || idx > 2)
			{
				m_bInvalidValue = true;
				return;
			}
			if (m_AO[idx] != value)
			{
				m_bEditing = true;
			}
			// A byte cannot be negative, so only the upper bound applies. AO_MAX itself is
			// accepted because the test is strictly greater.
			if (value > SX2000DEF.AO_MAX)
			{
				value = 0;
				m_bInvalidValue = true;
			}
			m_AO[idx] = value;
		}

		public byte get_Zone(int idx)
		{
			if (idx < 0 || idx > 2)
			{
				return 0;
			}
			return m_Zone[idx];
		}

		public void set_Zone(int idx, byte value)
		{
			if (idx < 0 || idx > 2)
			{
				m_bInvalidValue = true;
				return;
			}
			if (m_Zone[idx] != value)
			{
				m_bEditing = true;
			}
			// As with AO, ZONE_MAX itself passes and anything above it becomes 0.
			if (value > SX2000DEF.ZONE_MAX)
			{
				value = 0;
				m_bInvalidValue = true;
			}
			m_Zone[idx] = value;
		}

		[IndexerName("CtrlOutput")]
		public short this[int idx]
		{
			get
			{
				if (idx < 0 || idx > 2)
				{
					return 0;
				}
				return m_CtrlOutput[idx];
			}
			set
			{
				if (idx < 0 || idx > 2)
				{
					m_bInvalidValue = true;
					return;
				}
				if (m_CtrlOutput[idx] != value)
				{
					m_bEditing = true;
				}
				// For example, writing CTRLOUTPTN_MAX + 1 to phase 1 stores 0 there and sets
				// InvalidValue.
				if (value < 0 || value > SX2000DEF.CTRLOUTPTN_MAX)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				m_CtrlOutput[idx] = value;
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

		public PtnEMSeqZone(int no)
		{
			m_No = no;
			m_Kind = new EnumZoneSelect[SX2000DEF.EMSEQ_FHASE_MAX];
			m_Pattern = new short[SX2000DEF.EMSEQ_FHASE_MAX];
			m_AO = new byte[SX2000DEF.EMSEQ_FHASE_MAX];
			m_Zone = new byte[SX2000DEF.EMSEQ_FHASE_MAX];
			m_CtrlOutput = new short[SX2000DEF.EMSEQ_FHASE_MAX];
			// Every phase starts as Pattern, and the other arrays start as zeros. The do-while
			// runs its body before testing, so EMSEQ_FHASE_MAX must be at least 1.
			int phase = 0;
			do
			{
				m_Kind[phase] = EnumZoneSelect.Pattern;
				phase++;
			}
			while (phase < SX2000DEF.EMSEQ_FHASE_MAX);
		}

		public void Copy(PtnEMSeqZone src)
		{
			if (src.m_Name != null)
			{
				m_Name = string.Copy(src.m_Name);
			}
			// Fields are assigned directly rather than through the setters, so no range checks run
			// and neither flag changes.
			m_Sound = src.m_Sound;
			src.m_Kind.CopyTo(m_Kind, 0);
			src.m_Pattern.CopyTo(m_Pattern, 0);
			src.m_AO.CopyTo(m_AO, 0);
			src.m_Zone.CopyTo(m_Zone, 0);
			src.m_CtrlOutput.CopyTo(m_CtrlOutput, 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsValid()
		{
			// A pattern counts as usable only when a sound number has been set. A zero sound,
			// including one produced by an over-limit write, makes it invalid.
			return m_Sound != 0;
		}

		public PtnEMSeqZone Clone()
		{
			// MemberwiseClone carries over No, Sound and both flags. Each array is then replaced
			// by the clone's own copy, so the two instances share no array.
			PtnEMSeqZone clone = (PtnEMSeqZone)MemberwiseClone();
			clone.m_Name = ((m_Name == null) ? null : string.Copy(m_Name));
			EnumZoneSelect[] kind = (EnumZoneSelect[])m_Kind.Clone();
			clone.m_Kind = kind;
			m_Kind.CopyTo(kind, 0);
			short[] pattern = (short[])m_Pattern.Clone();
			clone.m_Pattern = pattern;
			m_Pattern.CopyTo(pattern, 0);
			byte[] ao = (byte[])m_AO.Clone();
			clone.m_AO = ao;
			m_AO.CopyTo(ao, 0);
			byte[] zone = (byte[])m_Zone.Clone();
			clone.m_Zone = zone;
			m_Zone.CopyTo(zone, 0);
			short[] ctrlOutput = (short[])m_CtrlOutput.Clone();
			clone.m_CtrlOutput = ctrlOutput;
			m_CtrlOutput.CopyTo(ctrlOutput, 0);
			return clone;
		}

		public byte[] GetName()
		{
			byte[] name = new byte[SX2000DEF.NAME_LENGTH];
			Array.Clear(name, 0, SX2000DEF.NAME_LENGTH);
			// A null or empty name yields an all-zero buffer. The encoded name must fit in
			// NAME_LENGTH bytes or GetBytes throws ArgumentException.
			if (!string.IsNullOrEmpty(m_Name))
			{
				Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, name, 0);
			}
			return name;
		}

		public string GetDefaultName()
		{
			// The localized template is formatted with No and passed through
			// SX2000Lib.AdjustNameLength.
			return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultPatternEmgPtn.Text, m_No));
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
