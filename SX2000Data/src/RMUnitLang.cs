/*
 * Holds the captions for the remote microphone screen: its title and group box, info label
 * prefixes, property grid row titles, the key grid headers, and the type, PTT/LOCK and time-out
 * combo box entries. The constructor sets English defaults and the array lengths. SetLang changes
 * one entry's text and font from a section, name and index. Reads out of range yield a blank
 * Default entry, and writes out of range are ignored.
 */
using System;
using System.Windows.Forms;


namespace SX2000Data
{
	public class RMUnitLang : System.IDisposable
	{
		public LangInfo lblRmTitle;
		public LangInfo groupBoxRm;
		public LangInfo TimeOut;

		LangInfo[] m_lblInfo;
		public LangInfo get_Info(int idx) { if (0 <= idx)if (idx < m_lblInfo.Length) return m_lblInfo[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_Info(int idx, LangInfo str) { if (0 <= idx)if (idx < m_lblInfo.Length) m_lblInfo[idx] = str; }

		LangInfo[] m_RowTitles;
		/// <summary>
		/// Returns a new unstored blank entry when idx is outside the ten row titles, so edits to
		/// that result do not persist.
		/// </summary>
		public LangInfo get_RowTitles(int idx) { if (0 <= idx)if (idx < m_RowTitles.Length) return m_RowTitles[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_RowTitles(int idx, LangInfo str) { if (0 <= idx)if (idx < m_RowTitles.Length) m_RowTitles[idx] = str; }

		LangInfo[] m_cmbType;
		public LangInfo get_cmbType(int idx) { if (0 <= idx)if (idx < m_cmbType.Length) return m_cmbType[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_cmbType(int idx, LangInfo str) { if (0 <= idx)if (idx < m_cmbType.Length) m_cmbType[idx] = str; }

		LangInfo[] m_cmbPttLock;
		public LangInfo get_cmbPttLock(int idx) { if (0 <= idx)if (idx < m_cmbPttLock.Length) return m_cmbPttLock[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_cmbPttLock(int idx, LangInfo str) { if (0 <= idx)if (idx < m_cmbPttLock.Length) m_cmbPttLock[idx] = str; }

		LangInfo[] m_GridKey;
		/// <summary>
		/// C# callers index the key grid headers as obj[idx]; other .NET languages see a property
		/// named GridKey.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("GridKey")]
		public LangInfo this[int idx]
		{
			get
			{
				if (0 <= idx)
					if (idx < m_GridKey.Length) return m_GridKey[idx];
				return new LangInfo("", LangFontSet.Default);
			}
			set
			{
				if (0 <= idx)
					if (idx < m_GridKey.Length) m_GridKey[idx] = value;
			}
		}

		public RMUnitLang()
		{
			lblRmTitle = new LangInfo("Remote microphone", LangFontSet.Header1);
			groupBoxRm = new LangInfo("Name", LangFontSet.Default);

			m_lblInfo = new LangInfo[3];
			m_lblInfo[0] = new LangInfo("AI-", LangFontSet.Default);
			m_lblInfo[1] = new LangInfo("ID:", LangFontSet.Default);
			m_lblInfo[2] = new LangInfo("Model:", LangFontSet.Default);

			// Ten row titles in display order of the property grid, indexes 0 to 9.
			m_RowTitles = new LangInfo[10];
			m_RowTitles[0] = new LangInfo("Name", LangFontSet.Default);
			m_RowTitles[1] = new LangInfo("Type", LangFontSet.Default);
			m_RowTitles[2] = new LangInfo("PTT or LOCK", LangFontSet.Default);
			m_RowTitles[3] = new LangInfo("Time out (min)", LangFontSet.Default);
			m_RowTitles[4] = new LangInfo("Start chime", LangFontSet.Default);
			m_RowTitles[5] = new LangInfo("End chime", LangFontSet.Default);
			m_RowTitles[6] = new LangInfo("Chime volume (dB)", LangFontSet.Default);
			m_RowTitles[7] = new LangInfo("Wait time (sec)", LangFontSet.Default);
			m_RowTitles[8] = new LangInfo("RM-210", LangFontSet.Default);
			m_RowTitles[9] = new LangInfo("Property", LangFontSet.Default);

			m_cmbType = new LangInfo[3];
			m_cmbType[0] = new LangInfo("General", LangFontSet.Default);
			m_cmbType[1] = new LangInfo("Emergency/General", LangFontSet.Default);
			m_cmbType[2] = new LangInfo("Emergency", LangFontSet.Default);
			// The time-out text is one field, not an array, and it is created here among the combo
			// box lists; it is the only field TimeOut receives a value in these four classes.
			TimeOut = new LangInfo("None", LangFontSet.Default);

			m_cmbPttLock = new LangInfo[2];
			m_cmbPttLock[0] = new LangInfo("PTT", LangFontSet.Default);
			m_cmbPttLock[1] = new LangInfo("LOCK", LangFontSet.Default);

			// Six key grid headers: index 0 starts empty and index 5 is "Name", with the key
			// labels between them.
			m_GridKey = new LangInfo[6];
			m_GridKey[0] = new LangInfo("", LangFontSet.Default);
			m_GridKey[1] = new LangInfo("ENG", LangFontSet.Default);
			m_GridKey[2] = new LangInfo("SYS1", LangFontSet.Default);
			m_GridKey[3] = new LangInfo("SYS2", LangFontSet.Default);
			m_GridKey[4] = new LangInfo("SYS3", LangFontSet.Default);
			m_GridKey[5] = new LangInfo("Name", LangFontSet.Default);
		}
		/// <summary>
		/// Name1 chooses the section and Name2 the entry. Unmatched pairs are ignored, and indexed
		/// entries past their array length are skipped; for example ("Grid", "Titles", 9, ...) sets
		/// "Property" and Index 10 does nothing.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo("Label") == 0)
			{
				if (Name2.CompareTo("RmTitle") == 0)
				{ this.lblRmTitle.Text = strLang; this.lblRmTitle.FontNo = FontNo; }
				else if (Name2.CompareTo("Info") == 0)
				{
					if (Index < m_lblInfo.Length) { this.m_lblInfo[Index].Text = strLang; this.m_lblInfo[Index].FontNo = FontNo; }
				}
			}
			else if (Name1.CompareTo("Group") == 0)
			{
				if (Name2.CompareTo("Rm") == 0)
				{ this.groupBoxRm.Text = strLang; this.groupBoxRm.FontNo = FontNo; }
			}
			else if (Name1.CompareTo("Grid") == 0)
			{
				if (Name2.CompareTo("Titles") == 0)
				{ if (Index < m_RowTitles.Length) { this.m_RowTitles[Index].Text = strLang; this.m_RowTitles[Index].FontNo = FontNo; } }
				else if (Name2.CompareTo("Key") == 0)
				{ if (Index < m_GridKey.Length) { this.m_GridKey[Index].Text = strLang; this.m_GridKey[Index].FontNo = FontNo; } }
			}
			else if (Name1.CompareTo("ComboboxList") == 0)
			{
				// TimeOut is a single entry, so Index is not used for this key.
				if (Name2.CompareTo("TimeOut") == 0)
				{ this.TimeOut.Text = strLang; this.TimeOut.FontNo = FontNo; }
				else if (Name2.CompareTo("Type") == 0)
				{ if (Index < m_cmbType.Length) { this.m_cmbType[Index].Text = strLang; this.m_cmbType[Index].FontNo = FontNo; } }
				else if (Name2.CompareTo("PttLock") == 0)
				{ if (Index < m_cmbPttLock.Length) { this.m_cmbPttLock[Index].Text = strLang; this.m_cmbPttLock[Index].FontNo = FontNo; } }
			}
		}

		/// <summary>
		/// Empty body, so disposing releases nothing unless a subclass overrides it. The MarshalAs
		/// attribute makes the flag a one-byte boolean when marshalled.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Dispose(true) runs first, then the garbage collector is told to skip finalizing this
			// object.
			GC.SuppressFinalize(this);
		}

	}
}
