/*
 * Holds the display texts and font numbers for a DC power status view, with titles for the SM, AI
 * and AO units, one status column header and six row headers. The constructor sets English
 * defaults, and SetLang, for section DCPower, overwrites one entry in place. The arrays are read
 * and replaced through get_Title/set_Title and the gridStatusRow indexer.
 */
using System;
using System.Resources;

namespace SX2000Data
{
	public class SystemStatusDCLang : IDisposable
	{
		LangInfo[] m_Title;
		public LangInfo gridStatusCol;
		LangInfo[] m_GridStatusRow;

		public SystemStatusDCLang()
		{
			// Title slot 0 has no {0} slot, while slots 1 and 2 each carry one.
			m_Title = new LangInfo[3];
			m_Title[0] = new LangInfo("Unit SM - DC Power status", LangFontSet.Default);
			m_Title[1] = new LangInfo("Unit AI-{0} - DC Power status", LangFontSet.Default);
			m_Title[2] = new LangInfo("Unit AO-{0} - DC Power status", LangFontSet.Default);
			gridStatusCol = new LangInfo("Status", LangFontSet.Default);
			// Same rows as the CI/CO status grid plus a sixth, so indices 0 to 5 are valid.
			m_GridStatusRow = new LangInfo[6];
			m_GridStatusRow[0] = new LangInfo("DC Power A", LangFontSet.Default);
			m_GridStatusRow[1] = new LangInfo("DC Power B", LangFontSet.Default);
			m_GridStatusRow[2] = new LangInfo("DC Fuse A", LangFontSet.Default);
			m_GridStatusRow[3] = new LangInfo("DC Fuse B", LangFontSet.Default);
			m_GridStatusRow[4] = new LangInfo("Unit start status", LangFontSet.Default);
			m_GridStatusRow[5] = new LangInfo("PCB Power", LangFontSet.Default);
		}

		public LangInfo get_Title(int idx)
		{
			if (0 <= idx && idx < m_Title.Length)
				return m_Title[idx];
			return new LangInfo("", LangFontSet.Default);
		}

		public void set_Title(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_Title.Length)
				m_Title[idx] = str;
		}

		[System.Runtime.CompilerServices.IndexerName("gridStatusRow")]
		public LangInfo this[int idx]
		{
			get
			{
				if (0 <= idx && idx < m_GridStatusRow.Length)
					return m_GridStatusRow[idx];
				return new LangInfo("", LangFontSet.Default);
			}
			set
			{
				if (0 <= idx && idx < m_GridStatusRow.Length)
					m_GridStatusRow[idx] = value;
			}
		}

		/// <summary>
		/// Index is checked only against the array length, so SetLang("DCPower", "gridStatusRow",
		/// 5, ...) updates the last row and Index 6 is ignored.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo("DCPower") == 0)
			{
				if (Name2.CompareTo("Title") == 0)
				{
					if (Index < m_Title.Length)
					{
						m_Title[Index].Text = strLang;
						m_Title[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridStatusCol") == 0)
				{
					gridStatusCol.Text = strLang;
					gridStatusCol.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridStatusRow") == 0)
				{
					if (Index < m_GridStatusRow.Length)
					{
						m_GridStatusRow[Index].Text = strLang;
						m_GridStatusRow[Index].FontNo = FontNo;
					}
				}
			}
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
