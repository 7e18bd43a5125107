/*
 * Holds one numbered BGM pattern: an optional name and a grid of AI/channel pairs indexed by AO
 * and zone. The indexer setter raises Editing when a cell changes and InvalidValue when the index
 * or pair is out of range, storing (0,0) for a bad pair. Callers read these flags and reset them
 * through their setters. Copy overwrites this grid and name in place, Clone returns an independent
 * instance, and GetName encodes the name into a fixed-size byte buffer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SX2000Data
{
	public class PtnBGM : IDisposable
	{
		private int m_No;

		private string m_Name;

		private PtnAICHZone[,] m_Pattern;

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

		[IndexerName("Pattern")]
		public PtnAICHZone this[int ao, int zone]
		{
			get
			{
				// An out-of-range index reads as the default pair (0,0) instead of throwing.
				if (ao < 0 || ao > 31 || zone < 0 || zone > 7)
				{
					return default(PtnAICHZone);
				}
				return m_Pattern[ao, zone];
			}
			set
			{
				if (ao < 0 || ao > 31 || zone < 0 || zone > 7)
				{
					m_bInvalidValue = true;
					return;
				}
				// Editing is decided from the raw input before the range check, so a rejected pair
				// that differs from the stored one still marks the pattern edited.
				if (m_Pattern[ao, zone].AI != value.AI || m_Pattern[ao, zone].CH != value.CH)
				{
					m_bEditing = true;
				}
				// If either part is over its limit, the whole pair is stored as (0,0). For
				// example, a valid AI with a CH above CHANNEL_MAX still clears the AI.
				if (value.AI > SX2000DEF.AI_MAX || value.CH > SX2000DEF.CHANNEL_MAX)
				{
					m_bInvalidValue = true;
					value = default(PtnAICHZone);
				}
				m_Pattern[ao, zone] = value;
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

		public PtnBGM(int no)
		{
			m_No = no;
			// The grid is AO_MAX by ZONE_MAX, and every cell starts as (0,0).
			m_Pattern = new PtnAICHZone[SX2000DEF.AO_MAX, SX2000DEF.ZONE_MAX];
		}

		public void Copy(PtnBGM src)
		{
			// A null source name leaves this name unchanged. Copy does not touch No, Editing or
			// InvalidValue.
			if (src.m_Name != null)
			{
				m_Name = string.Copy(src.m_Name);
			}
			int ao = 0;
			do
			{
				int zone = 0;
				do
				{
					m_Pattern[ao, zone] = src.m_Pattern[ao, zone];
					zone++;
				}
				while (zone < SX2000DEF.ZONE_MAX);
				ao++;
			}
			while (ao < SX2000DEF.AO_MAX);
		}

		public PtnBGM Clone()
		{
			// MemberwiseClone carries over No and both flags. The name and grid are then replaced,
			// so the clone shares no array with this instance.
			PtnBGM clone = (PtnBGM)MemberwiseClone();
			clone.m_Name = ((m_Name == null) ? null : string.Copy(m_Name));
			clone.m_Pattern = (PtnAICHZone[,])m_Pattern.Clone();
			int ao = 0;
			do
			{
				int zone = 0;
				do
				{
					clone.m_Pattern[ao, zone] = m_Pattern[ao, zone];
					zone++;
				}
				while (zone < SX2000DEF.ZONE_MAX);
				ao++;
			}
			while (ao < SX2000DEF.AO_MAX);
			return clone;
		}

		public byte[] GetName()
		{
			byte[] name = new byte[SX2000DEF.NAME_LENGTH];
			Array.Clear(name, 0, SX2000DEF.NAME_LENGTH);
			// A null or empty name gives an all-zero buffer, and the default name is never
			// encoded. The encoded name must fit in NAME_LENGTH bytes or GetBytes throws
			// ArgumentException.
			if (!string.IsNullOrEmpty(m_Name))
			{
				Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, name, 0);
			}
			return name;
		}

		public string GetDefaultName()
		{
			return string.Format(Language.Current.Comm.DefaultPatternBGM.Text, m_No);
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
