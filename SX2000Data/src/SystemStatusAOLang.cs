/*
 * Holds the display texts, each paired with a font number, for a status view of an AO unit: a
 * title, section labels, and the column and row headers of its configuration, failure, amplifier
 * and speaker line grids. The constructor fills every entry with English defaults. SetLang later
 * replaces the text and font of one entry, chosen by a section name, an entry name and an index.
 * Single entries are public fields. Multi-entry headers sit in private arrays, reached through
 * bounds-checked get_/set_ methods or the indexer, and SetLang edits those same stored objects in
 * place.
 */
using System;
using System.Resources;

namespace SX2000Data
{
	public class SystemStatusAOLang : IDisposable
	{
		/// <summary>
		/// Title carries a {0} format slot; this class only stores the template and never fills the
		/// slot itself.
		/// </summary>
		public LangInfo Title;
		public LangInfo lblUnitConfig;
		public LangInfo lblCICOConfig;
		public LangInfo lblUnitFailure;
		public LangInfo lblCICOFailure;
		public LangInfo lblAmpFailure;
		public LangInfo lblSpeakerLine;
		/// <summary>
		/// Private header arrays: their lengths, fixed in the constructor, are the bounds that
		/// every accessor and SetLang branch checks against.
		/// </summary>
		LangInfo[] m_GridUnitConfCol;
		LangInfo[] m_GridUnitConfRow;
		LangInfo[] m_GridCICOConfCol;
		/// <summary>
		/// Row headers that repeat per numbered item are one template with a {0} slot instead of an
		/// array, so SetLang ignores Index for them.
		/// </summary>
		public LangInfo gridCICOConfRow;
		LangInfo[] m_GridUnitFailureCol;
		LangInfo[] m_GridUnitFailureRow;
		LangInfo[] m_GridCICOFailureCol;
		public LangInfo gridCICOFailureRow;
		LangInfo[] m_GridAmpFailureCol;
		public LangInfo gridAmpFailureRow;
		/// <summary>
		/// Separate text for the standby amplifier row, kept apart from the AMP {0} template so it
		/// can be translated on its own.
		/// </summary>
		public LangInfo gridAmpFailureRow9;
		public LangInfo lblAmpFailureSwitch;
		LangInfo[] m_GridSpeakerLineCol;
		public LangInfo gridSpeakerLineRow;
		public SystemStatusAOLang()
		{
			Title = new LangInfo("Unit AO-{0}", LangFontSet.Default);
			// Section labels start with font number 3, while grid headers use LangFontSet.Default;
			// a matching SetLang call overwrites the font number either way.
			lblUnitConfig = new LangInfo("Unit configuration", 3);
			lblCICOConfig = new LangInfo("CI/CO configuration", 3);
			lblUnitFailure = new LangInfo("Unit failure status", 3);
			lblCICOFailure = new LangInfo("CI/CO failure status", 3);
			lblAmpFailure = new LangInfo("Amplifier failure status", 3);
			lblSpeakerLine = new LangInfo("Loud speaker line status", 3);

			m_GridUnitConfCol = new LangInfo[4];
			m_GridUnitConfCol[0] = new LangInfo("Configuration", LangFontSet.Default);
			m_GridUnitConfCol[1] = new LangInfo("Current", LangFontSet.Default);
			m_GridUnitConfCol[2] = new LangInfo("Status", LangFontSet.Default);
			m_GridUnitConfCol[3] = new LangInfo("Version", LangFontSet.Default);
			// Two row headers here against four columns above; the row and column arrays of one
			// grid are sized independently.
			m_GridUnitConfRow = new LangInfo[2];
			m_GridUnitConfRow[0] = new LangInfo("Link", LangFontSet.Default);
			m_GridUnitConfRow[1] = new LangInfo("Type", LangFontSet.Default);

			m_GridCICOConfCol = new LangInfo[4];
			m_GridCICOConfCol[0] = new LangInfo("Configuration", LangFontSet.Default);
			m_GridCICOConfCol[1] = new LangInfo("Current", LangFontSet.Default);
			m_GridCICOConfCol[2] = new LangInfo("Status", LangFontSet.Default);
			m_GridCICOConfCol[3] = new LangInfo("Version", LangFontSet.Default);
			gridCICOConfRow = new LangInfo("ID {0}", LangFontSet.Default);

			m_GridUnitFailureCol = new LangInfo[2];
			m_GridUnitFailureCol[0] = new LangInfo("Configuration", LangFontSet.Default);
			m_GridUnitFailureCol[1] = new LangInfo("Status", LangFontSet.Default);
			// Six fixed failure rows, so get_gridUnitFailureRow accepts indices 0 to 5.
			m_GridUnitFailureRow = new LangInfo[6];
			m_GridUnitFailureRow[0] = new LangInfo("DC POWER", LangFontSet.Default);
			m_GridUnitFailureRow[1] = new LangInfo("SX LINK", LangFontSet.Default);
			m_GridUnitFailureRow[2] = new LangInfo("Analog LINK", LangFontSet.Default);
			m_GridUnitFailureRow[3] = new LangInfo("CI/CO LINK", LangFontSet.Default);
			m_GridUnitFailureRow[4] = new LangInfo("DS LINK1", LangFontSet.Default);
			m_GridUnitFailureRow[5] = new LangInfo("DS LINK2", LangFontSet.Default);

			m_GridCICOFailureCol = new LangInfo[2];
			m_GridCICOFailureCol[0] = new LangInfo("Configuration", LangFontSet.Default);
			m_GridCICOFailureCol[1] = new LangInfo("Status", LangFontSet.Default);
			gridCICOFailureRow = new LangInfo("ID {0}", LangFontSet.Default);

			m_GridAmpFailureCol = new LangInfo[2];
			m_GridAmpFailureCol[0] = new LangInfo("Configuration", LangFontSet.Default);
			m_GridAmpFailureCol[1] = new LangInfo("Status", LangFontSet.Default);
			gridAmpFailureRow = new LangInfo("AMP {0}", LangFontSet.Default);
			gridAmpFailureRow9 = new LangInfo("Standby AMP", LangFontSet.Default);
			lblAmpFailureSwitch = new LangInfo("Switch over amplifier number", LangFontSet.Default);

			m_GridSpeakerLineCol = new LangInfo[2];
			m_GridSpeakerLineCol[0] = new LangInfo("Configuration", LangFontSet.Default);
			m_GridSpeakerLineCol[1] = new LangInfo("Status", LangFontSet.Default);
			gridSpeakerLineRow = new LangInfo("SP {0}", LangFontSet.Default);
		}

		/// <summary>
		/// IndexerName gives the indexer property the compiled name gridSpeakerLineCol instead of
		/// the default Item, so other .NET languages and reflection see it under that name; in C#
		/// it is still used as obj[idx].
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("gridSpeakerLineCol")]
		public LangInfo this[int idx]
		{
			get
			{
				// Both bounds are checked; for example idx 2 on this two-entry array falls through
				// to the placeholder below.
				if (0 <= idx && idx < m_GridSpeakerLineCol.Length)
					return m_GridSpeakerLineCol[idx];
				// Out of range yields a fresh entry with empty text and the default font set
				// rather than null or an exception; it is not stored, so edits to it are lost.
				return new LangInfo("", LangFontSet.Default);
			}
			set
			{
				// An out-of-range write is dropped without notice.
				if (0 <= idx && idx < m_GridSpeakerLineCol.Length)
					m_GridSpeakerLineCol[idx] = value;
			}
		}
		/// <summary>
		/// Each get_/set_ pair below follows the indexer's pattern for one private array: reads
		/// outside the range get a fresh empty placeholder, writes outside it are ignored, and a
		/// set_ replaces the stored entry rather than editing it.
		/// </summary>
		public LangInfo get_gridUnitConfCol(int idx)
		{
			if (0 <= idx && idx < m_GridUnitConfCol.Length)
				return m_GridUnitConfCol[idx];
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_gridUnitConfCol(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridUnitConfCol.Length)
				m_GridUnitConfCol[idx] = str;
		}
		public LangInfo get_gridUnitConfRow(int idx)
		{
			if (0 <= idx && idx < m_GridUnitConfRow.Length)
				return m_GridUnitConfRow[idx];
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_gridUnitConfRow(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridUnitConfRow.Length)
				m_GridUnitConfRow[idx] = str;
		}
		public LangInfo get_gridCICOConfCol(int idx)
		{
			if (0 <= idx && idx < m_GridCICOConfCol.Length)
				return m_GridCICOConfCol[idx];
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_gridCICOConfCol(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridCICOConfCol.Length)
				m_GridCICOConfCol[idx] = str;
		}
		public LangInfo get_gridUnitFailureCol(int idx)
		{
			if (0 <= idx && idx < m_GridUnitFailureCol.Length)
				return m_GridUnitFailureCol[idx];
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_gridUnitFailureCol(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridUnitFailureCol.Length)
				m_GridUnitFailureCol[idx] = str;
		}
		public LangInfo get_gridUnitFailureRow(int idx)
		{
			if (0 <= idx && idx < m_GridUnitFailureRow.Length)
				return m_GridUnitFailureRow[idx];
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_gridUnitFailureRow(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridUnitFailureRow.Length)
				m_GridUnitFailureRow[idx] = str;
		}
		public LangInfo get_gridCICOFailureCol(int idx)
		{
			if (0 <= idx && idx < m_GridCICOFailureCol.Length)
				return m_GridCICOFailureCol[idx];
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_gridCICOFailureCol(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridCICOFailureCol.Length)
				m_GridCICOFailureCol[idx] = str;
		}
		public LangInfo get_gridAmpFailureCol(int idx)
		{
			if (0 <= idx && idx < m_GridAmpFailureCol.Length)
				return m_GridAmpFailureCol[idx];
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_gridAmpFailureCol(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridAmpFailureCol.Length)
				m_GridAmpFailureCol[idx] = str;
		}

		/// <summary>
		/// Applies one translated entry: Name1 picks the section, Name2 the entry, Index the slot
		/// within an array entry, and strLang and FontNo replace that entry's text and font. For
		/// example SetLang("UnitAO", "gridUnitFailureRow", 2, 5, "X") sets m_GridUnitFailureRow[2]
		/// to text "X" with font 5, while Index 6 there is ignored because that array has six
		/// slots.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			// Name1 and Name2 must not be null, since CompareTo is called on them; any other
			// section name leaves every entry unchanged.
			if (Name1.CompareTo("UnitAO") == 0)
			{
				// Name2 is matched against a chain of fixed names; the first match wins and an
				// unknown name changes nothing.
				if (Name2.CompareTo("Title") == 0)
				{
					Title.Text = strLang;
					Title.FontNo = FontNo;
				}
				else if (Name2.CompareTo("lblUnitConfig") == 0)
				{
					lblUnitConfig.Text = strLang;
					lblUnitConfig.FontNo = FontNo;
				}
				else if (Name2.CompareTo("lblCICOConfig") == 0)
				{
					lblCICOConfig.Text = strLang;
					lblCICOConfig.FontNo = FontNo;
				}
				else if (Name2.CompareTo("lblUnitFailure") == 0)
				{
					lblUnitFailure.Text = strLang;
					lblUnitFailure.FontNo = FontNo;
				}
				else if (Name2.CompareTo("lblCICOFailure") == 0)
				{
					lblCICOFailure.Text = strLang;
					lblCICOFailure.FontNo = FontNo;
				}
				else if (Name2.CompareTo("lblAmpFailure") == 0)
				{
					lblAmpFailure.Text = strLang;
					lblAmpFailure.FontNo = FontNo;
				}
				else if (Name2.CompareTo("lblSpeakerLine") == 0)
				{
					lblSpeakerLine.Text = strLang;
					lblSpeakerLine.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridUnitConfCol") == 0)
				{
					// Only an Index below the array length is applied; for instance Index 4 on
					// this four-slot array is skipped.
					if (Index < m_GridUnitConfCol.Length)
					{
						m_GridUnitConfCol[Index].Text = strLang;
						m_GridUnitConfCol[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridUnitConfRow") == 0)
				{
					if (Index < m_GridUnitConfRow.Length)
					{
						m_GridUnitConfRow[Index].Text = strLang;
						m_GridUnitConfRow[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridCICOConfCol") == 0)
				{
					if (Index < m_GridCICOConfCol.Length)
					{
						m_GridCICOConfCol[Index].Text = strLang;
						m_GridCICOConfCol[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridCICOConfRow") == 0)
				{
					// A template entry: Index is not consulted.
					gridCICOConfRow.Text = strLang;
					gridCICOConfRow.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridUnitFailureCol") == 0)
				{
					if (Index < m_GridUnitFailureCol.Length)
					{
						m_GridUnitFailureCol[Index].Text = strLang;
						m_GridUnitFailureCol[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridUnitFailureRow") == 0)
				{
					if (Index < m_GridUnitFailureRow.Length)
					{
						m_GridUnitFailureRow[Index].Text = strLang;
						m_GridUnitFailureRow[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridCICOFailureCol") == 0)
				{
					if (Index < m_GridCICOFailureCol.Length)
					{
						m_GridCICOFailureCol[Index].Text = strLang;
						m_GridCICOFailureCol[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridCICOFailureRow") == 0)
				{
					gridCICOFailureRow.Text = strLang;
					gridCICOFailureRow.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridAmpFailureCol") == 0)
				{
					if (Index < m_GridAmpFailureCol.Length)
					{
						m_GridAmpFailureCol[Index].Text = strLang;
						m_GridAmpFailureCol[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridAmpFailureRow") == 0)
				{
					gridAmpFailureRow.Text = strLang;
					gridAmpFailureRow.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridAmpFailureRow9") == 0)
				{
					gridAmpFailureRow9.Text = strLang;
					gridAmpFailureRow9.FontNo = FontNo;
				}
				else if (Name2.CompareTo("lblAmpFailureSwitch") == 0)
				{
					lblAmpFailureSwitch.Text = strLang;
					lblAmpFailureSwitch.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridSpeakerLineCol") == 0)
				{
					// Same array that the gridSpeakerLineCol indexer reads and writes.
					if (Index < m_GridSpeakerLineCol.Length)
					{
						m_GridSpeakerLineCol[Index].Text = strLang;
						m_GridSpeakerLineCol[Index].FontNo = FontNo;
					}
				}
				else if (Name2.CompareTo("gridSpeakerLineRow") == 0)
				{
					gridSpeakerLineRow.Text = strLang;
					gridSpeakerLineRow.FontNo = FontNo;
				}
			}
		}

		/// <summary>
		/// Empty here; derived classes can override it to release their own resources, with
		/// disposing true when called through Dispose.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Calls Dispose(true) and tells the garbage collector to skip finalization of this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
