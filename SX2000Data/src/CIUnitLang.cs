/*
 * Holds the captions for the SX-2000CI unit screen: a title, a group box caption, two info label
 * prefixes and two grid row titles. Each starts with an English default set in the constructor.
 * SetLang overwrites entries by section, name and index. Reads out of range return a blank entry
 * instead of throwing.
 */
using System;
using System.Windows.Forms;


namespace SX2000Data
{
	public class CIUnitLang : System.IDisposable
	{
		public LangInfo lblCITitle;
		public LangInfo groupBoxCI;
		public LangInfo TimeOut;

		LangInfo[] m_lblInfo;
		public LangInfo get_Info(int idx) { if (0 <= idx)if (idx < m_lblInfo.Length) return m_lblInfo[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_Info(int idx, LangInfo str) { if (0 <= idx)if (idx < m_lblInfo.Length) m_lblInfo[idx] = str; }

		LangInfo[] m_RowTitles;
		/// <summary>
		/// C# callers use obj[idx], while other .NET languages see this indexer as the RowTitles
		/// property.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("RowTitles")]
		public LangInfo this[int idx]
		{
			get
			{
				if (0 <= idx)
					if (idx < m_RowTitles.Length) return m_RowTitles[idx];
				return new LangInfo("", LangFontSet.Default);
			}
			set
			{
				if (0 <= idx)
					if (idx < m_RowTitles.Length) m_RowTitles[idx] = value;
			}
		}

		public CIUnitLang()
		{
			lblCITitle = new LangInfo("SX-2000CI", LangFontSet.Header1);
			groupBoxCI = new LangInfo("Name", LangFontSet.Default);

			m_lblInfo = new LangInfo[2];
			m_lblInfo[0] = new LangInfo("AO-", LangFontSet.Default);
			m_lblInfo[1] = new LangInfo("ID:", LangFontSet.Default);

			m_RowTitles = new LangInfo[2];
			// Row title 0 starts empty and row 1 is "Name"; SetLang can set both through ("Grid",
			// "Titles").
			m_RowTitles[0] = new LangInfo("", LangFontSet.Default);
			m_RowTitles[1] = new LangInfo("Name", LangFontSet.Default);
		}
		/// <summary>
		/// Unknown section or name pairs are ignored. Indexed entries are bounded by the
		/// two-element arrays, so Index 2 or above changes nothing.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo("Label") == 0)
			{
				if (Name2.CompareTo("CITitle") == 0)
				{ this.lblCITitle.Text = strLang; this.lblCITitle.FontNo = FontNo; }
				else if (Name2.CompareTo("Info") == 0)
				{
					if (Index < m_lblInfo.Length) { this.m_lblInfo[Index].Text = strLang; this.m_lblInfo[Index].FontNo = FontNo; }
				}
			}
			else if (Name1.CompareTo("Group") == 0)
			{
				if (Name2.CompareTo("CI") == 0)
				{ this.groupBoxCI.Text = strLang; this.groupBoxCI.FontNo = FontNo; }
			}
			else if (Name1.CompareTo("Grid") == 0)
			{
				if (Name2.CompareTo("Titles") == 0)
				{ if (Index < m_RowTitles.Length) { this.m_RowTitles[Index].Text = strLang; this.m_RowTitles[Index].FontNo = FontNo; } }
			}
		}
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
