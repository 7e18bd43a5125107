/*
 * Holds one numbered page pattern: an optional name, a Kind that selects either a zone pattern
 * number or an individual AO/zone pair, and an AI number with a channel. The setters for Pattern,
 * AO and Zone check against the current Kind, and their getters return 0 when Kind does not select
 * them. Kind must therefore be set first, or later writes are stored as 0 and flagged. CH is
 * likewise checked against the current AI. Every setter raises Editing on a change and
 * InvalidValue when it replaces a value.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SX2000Data
{
	public class PtnPage : IDisposable
	{
		private int m_No;

		private string m_Name;

		private EnumZoneSelect m_Kind;

		private short m_Pattern;

		private byte m_AO;

		private byte m_Zone;

		private byte m_AI;

		private byte m_CH;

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

		public EnumZoneSelect Kind
		{
			get
			{
				return m_Kind;
			}
			set
			{
				if (m_Kind != value)
				{
					m_bEditing = true;
				}
				// Only underlying values 1 and 2 are accepted. Anything else is stored as
				// Individual and sets InvalidValue.
				if ((int)value < 1 || (int)value > 2)
				{
					value = EnumZoneSelect.Individual;
					m_bInvalidValue = true;
				}
				m_Kind = value;
			}
		}

		public short Pattern
		{
			get
			{
				if (m_Kind != EnumZoneSelect.Pattern)
				{
					return 0;
				}
				return m_Pattern;
			}
			set
			{
				if (m_Pattern != value)
				{
					m_bEditing = true;
				}
				EnumZoneSelect kind = m_Kind;
				// Under Pattern the value must be 1 to 128, and under any other kind it must be 0.
				// For example, with Kind Individual, writing 5 stores 0 and sets InvalidValue.
				if ((kind != EnumZoneSelect.Pattern && value != 0) || (kind == EnumZoneSelect.Pattern && (value <= 0 || value > 128)))
				{
					value = 0;
					m_bInvalidValue = true;
				}
				m_Pattern = value;
			}
		}

		public byte AO
		{
			get
			{
				if (m_Kind != EnumZoneSelect.Individual)
				{
					return 0;
				}
				return m_AO;
			}
			set
			{
				if (m_AO != value)
				{
					m_bEditing = true;
				}
				// The value is accepted only while Kind is Individual. Under Pattern even writing
				// 0 sets InvalidValue.
				if (value > 32 || m_Kind != EnumZoneSelect.Individual)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				m_AO = value;
			}
		}

		public byte Zone
		{
			get
			{
				if (m_Kind != EnumZoneSelect.Individual)
				{
					return 0;
				}
				return m_Zone;
			}
			set
			{
				if (m_Zone != value)
				{
					m_bEditing = true;
				}
				// Valid range is 0 to 8, and only while Kind is Individual.
				if (value > 8 || m_Kind != EnumZoneSelect.Individual)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				m_Zone = value;
			}
		}

		public byte AI
		{
			get
			{
				return m_AI;
			}
			set
			{
				if (m_AI != value)
				{
					m_bEditing = true;
				}
				// AI is not checked against Kind. Values 0 to 8 are kept.
				if (value > 8)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				m_AI = value;
			}
		}

		public byte CH
		{
			get
			{
				return m_CH;
			}
			set
			{
				if (m_CH != value)
				{
					m_bEditing = true;
				}
				byte aI = m_AI;
				// The limit depends on AI as already stored: up to 32 when AI is 0, and up to 8
				// otherwise. For example, AI 0 with CH 20 is kept, but AI 2 with CH 20 stores 0.
				// Changing AI afterwards does not recheck CH.
				if ((aI == 0 && value > 32) || (aI > 0 && value > 8))
				{
					value = 0;
					m_bInvalidValue = true;
				}
				m_CH = value;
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

		public PtnPage(int no)
		{
			m_No = no;
			// A new page starts as Individual, with every number 0.
			m_Kind = EnumZoneSelect.Individual;
		}

		public void Copy(PtnPage src)
		{
			if (src.m_Name != null)
			{
				m_Name = string.Copy(src.m_Name);
			}
			// Fields are copied directly, so the Kind and AI cross-checks do not run and neither
			// flag changes. A null source name leaves this name as it was.
			m_Kind = src.m_Kind;
			m_Pattern = src.m_Pattern;
			m_AO = src.m_AO;
			m_Zone = src.m_Zone;
			m_AI = src.m_AI;
			m_CH = src.m_CH;
		}

		public PtnPage Clone()
		{
			// Every other field is a value type, so MemberwiseClone plus a copied name gives a
			// fully independent page with the same flags.
			PtnPage ptnPage = (PtnPage)MemberwiseClone();
			ptnPage.m_Name = ((m_Name == null) ? null : string.Copy(m_Name));
			return ptnPage;
		}

		public byte[] GetName()
		{
			// The buffer is a fixed 34 bytes and stays all zero for a null or empty name. A longer
			// encoded name makes GetBytes throw ArgumentException.
			byte[] array = new byte[34];
			Array.Clear(array, 0, 34);
			if (!string.IsNullOrEmpty(m_Name))
			{
				Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, array, 0);
			}
			return array;
		}

		public string GetDefaultName()
		{
			// The localized template is formatted with No and passed through
			// SX2000Lib.AdjustNameLength.
			return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultPatternPage.Text, m_No));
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
