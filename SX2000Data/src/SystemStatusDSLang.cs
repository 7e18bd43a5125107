/*
 * Holds the display texts and font numbers for a DS link status view: two titles, two column
 * headers for the links and five row headers. The constructor sets English defaults, and SetLang,
 * for section DSLink, overwrites one entry in place. The arrays are read or replaced through the
 * get_/set_ pairs and the gridStatusRow indexer, all of which ignore out-of-range indices.
 */
using System;
using System.Resources;

namespace SX2000Data
{
	public class SystemStatusDSLang : IDisposable
	{
		LangInfo[] m_Title;
		/// <summary>
		/// Unlike the other status grids, the column headers here are an array, one per link, so
		/// SetLang uses Index for gridStatusCol too.
		/// </summary>
		LangInfo[] m_GridStatusCol;
		LangInfo[] m_GridStatusRow;

		public SystemStatusDSLang()
		{
			m_Title = new LangInfo[2];
			m_Title[0] = new LangInfo("Unit SM - DS LINK status", LangFontSet.Default);
			m_Title[1] = new LangInfo("Unit AO-{0} - DS LINK status", LangFontSet.Default);
			m_GridStatusCol = new LangInfo[2];
			m_GridStatusCol[0] = new LangInfo("DS LINK 1", LangFontSet.Default);
			m_GridStatusCol[1] = new LangInfo("DS LINK 2", LangFontSet.Default);
			m_GridStatusRow = new LangInfo[5];
			m_GridStatusRow[0] = new LangInfo("Connection", LangFontSet.Default);
			m_GridStatusRow[1] = new LangInfo("AC Power", LangFontSet.Default);
			m_GridStatusRow[2] = new LangInfo("Charger circuit", LangFontSet.Default);
			m_GridStatusRow[3] = new LangInfo("Battery", LangFontSet.Default);
			m_GridStatusRow[4] = new LangInfo("DC Power", LangFontSet.Default);
		}

		/// <summary>
		/// A fresh empty placeholder is returned outside indices 0 to 1.
		/// </summary>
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

		public LangInfo get_gridStatusCol(int idx)
		{
			if (0 <= idx && idx < m_GridStatusCol.Length)
				return m_GridStatusCol[idx];
			return new LangInfo("", LangFontSet.Default);
		}

		public void set_gridStatusCol(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridStatusCol.Length)
				m_GridStatusCol[idx] = str;
		}

		/// <summary>
		/// Compiled as gridStatusRow rather than Item; valid indices are 0 to 4.
		/// </summary>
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
		/// Example: SetLang("DSLink", "gridStatusCol", 1, 2, "X") sets the second link header to
		/// text "X" with font 2; Index 2 is ignored since there are two columns.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo("DSLink") == 0)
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
					if (Index < m_GridStatusCol.Length)
					{
						m_GridStatusCol[Index].Text = strLang;
						m_GridStatusCol[Index].FontNo = FontNo;
					}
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
