/*
 * Holds the display texts and font numbers for the status view of the CI and CO sub-units of an AO
 * unit: two titles, section labels, a status grid and a control input grid. The constructor sets
 * English defaults. SetLang, filtered on the section name UnitCICO, then overwrites the text and
 * font of one entry in place. Array entries are read and replaced through bounds-checked get_/set_
 * methods and the gridCInCol indexer.
 */
using System;
using System.Resources;

namespace SX2000Data
{
	public class SystemStatusCICOLang : IDisposable
	{
		LangInfo[] m_Title;
		public LangInfo lblUnitFailure;
		public LangInfo lblCInError;
		public LangInfo gridStatusCol;
		LangInfo[] m_GridStatusRow;
		LangInfo[] m_GridCInCol;
		public LangInfo gridCInRow;
		public SystemStatusCICOLang()
		{
			// Title slots 0 and 1 differ only by the ID they name; both keep a {0} slot in their
			// text.
			m_Title = new LangInfo[2];
			m_Title[0] = new LangInfo("Unit AO-{0} - ID1 (Unit CI)", LangFontSet.Default);
			m_Title[1] = new LangInfo("Unit AO-{0} - ID2 (Unit CO)", LangFontSet.Default);
			lblUnitFailure = new LangInfo("Unit failure status", 3);
			lblCInError = new LangInfo("Control input failure status", 3);
			gridStatusCol = new LangInfo("Status", LangFontSet.Default);
			// Five status rows, so indices 0 to 4 are valid; a sixth row would need the array size
			// raised here.
			m_GridStatusRow = new LangInfo[5];
			m_GridStatusRow[0] = new LangInfo("DC Power A", LangFontSet.Default);
			m_GridStatusRow[1] = new LangInfo("DC Power B", LangFontSet.Default);
			m_GridStatusRow[2] = new LangInfo("DC Fuse A", LangFontSet.Default);
			m_GridStatusRow[3] = new LangInfo("DC Fuse B", LangFontSet.Default);
			m_GridStatusRow[4] = new LangInfo("Unit start status", LangFontSet.Default);
			m_GridCInCol = new LangInfo[2];
			m_GridCInCol[0] = new LangInfo("Configuration", LangFontSet.Default);
			m_GridCInCol[1] = new LangInfo("Status", LangFontSet.Default);
			gridCInRow = new LangInfo("CIN {0}", LangFontSet.Default);
		}

		public LangInfo get_Title(int idx)
		{
			// Out-of-range indices return a fresh empty placeholder that is not stored.
			if (0 <= idx && idx < m_Title.Length)
				return m_Title[idx];
			return new LangInfo("", LangFontSet.Default);
		}

		public void set_Title(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_Title.Length)
				m_Title[idx] = str;
		}

		public LangInfo get_gridStatusRow(int idx)
		{
			if (0 <= idx && idx < m_GridStatusRow.Length)
				return m_GridStatusRow[idx];
			return new LangInfo("", LangFontSet.Default);
		}

		public void set_gridStatusRow(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridStatusRow.Length)
				m_GridStatusRow[idx] = str;
		}

		/// <summary>
		/// Compiled under the name gridCInCol rather than Item; out-of-range reads give a
		/// placeholder and out-of-range writes are ignored.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("gridCInCol")]
		public LangInfo this[int idx]
		{
			get
			{
				if (0 <= idx && idx < m_GridCInCol.Length)
					return m_GridCInCol[idx];
				return new LangInfo("", LangFontSet.Default);
			}
			set
			{
				if (0 <= idx && idx < m_GridCInCol.Length)
					m_GridCInCol[idx] = value;
			}
		}

		/// <summary>
		/// Only section UnitCICO is handled; for example Name2 "Title" with Index 1 sets the CO
		/// title's text and font, while Index 2 is skipped because m_Title has two slots.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo("UnitCICO") == 0)
			{
				if (Name2.CompareTo("Title") == 0)
				{
					if (Index < m_Title.Length)
					{
						m_Title[Index].Text = strLang;
						m_Title[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("lblUnitFailure") == 0)
				{
					lblUnitFailure.Text = strLang;
					lblUnitFailure.FontNo = FontNo;
				}
				else if (Name2.CompareTo("lblCInError") == 0)
				{
					lblCInError.Text = strLang;
					lblCInError.FontNo = FontNo;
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
				else if (Name2.CompareTo("gridCInCol") == 0)
				{
					if (Index < m_GridCInCol.Length)
					{
						m_GridCInCol[Index].Text = strLang;
						m_GridCInCol[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridCInRow") == 0)
				{
					gridCInRow.Text = strLang;
					gridCInRow.FontNo = FontNo;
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
