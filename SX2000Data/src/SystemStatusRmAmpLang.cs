/*
 * Holds the display texts and font numbers for two status views, one for the RM devices of an AI
 * unit and one for the amplifiers of an AO unit. Each view has a title, a column template with a
 * {0} slot and a private array of row headers. SetLang serves both, choosing the view by the
 * section name UnitRM or UnitAmp. The same Name2 "Title" therefore reaches TitleRM or TitleAmp
 * depending on Name1.
 */
using System;
using System.Resources;

namespace SX2000Data
{
	public class SystemStatusRmAmpLang : IDisposable
	{
		public LangInfo TitleRM;
		public LangInfo gridRMCol;
		LangInfo[] m_GridRMRow;
		public LangInfo TitleAmp;
		public LangInfo gridAmpCol;
		/// <summary>
		/// Standby amplifier column text, kept apart from the AMP {0} template.
		/// </summary>
		public LangInfo gridAmpCol9;
		LangInfo[] m_GridAmpRow;

		public SystemStatusRmAmpLang()
		{
			TitleRM = new LangInfo("Unit AI-{0} - RM status", LangFontSet.Default);
			gridRMCol = new LangInfo("RM {0}", LangFontSet.Default);
			// Seven RM rows, indices 0 to 6.
			m_GridRMRow = new LangInfo[7];
			m_GridRMRow[0] = new LangInfo("Connection", LangFontSet.Default);
			m_GridRMRow[1] = new LangInfo("Mic element", LangFontSet.Default);
			m_GridRMRow[2] = new LangInfo("Mic connector", LangFontSet.Default);
			m_GridRMRow[3] = new LangInfo("Unit power", LangFontSet.Default);
			m_GridRMRow[4] = new LangInfo("Talk switch", LangFontSet.Default);
			m_GridRMRow[5] = new LangInfo("Emg switch", LangFontSet.Default);
			m_GridRMRow[6] = new LangInfo("20kHz", LangFontSet.Default);
			TitleAmp = new LangInfo("Unit AO-{0} - Amplifier status", LangFontSet.Default);
			gridAmpCol = new LangInfo("AMP {0}", LangFontSet.Default);
			gridAmpCol9 = new LangInfo("Standby AMP", LangFontSet.Default);
			m_GridAmpRow = new LangInfo[5];
			m_GridAmpRow[0] = new LangInfo("Connection", LangFontSet.Default);
			m_GridAmpRow[1] = new LangInfo("DC fuse", LangFontSet.Default);
			m_GridAmpRow[2] = new LangInfo("Overheat", LangFontSet.Default);
			m_GridAmpRow[3] = new LangInfo("20kHz(NF)", LangFontSet.Default);
			m_GridAmpRow[4] = new LangInfo("Amp return", LangFontSet.Default);
		}

		/// <summary>
		/// Out-of-range reads return a fresh empty placeholder; out-of-range writes are ignored.
		/// </summary>
		public LangInfo get_gridRMRow(int idx)
		{
			if (0 <= idx && idx < m_GridRMRow.Length)
				return m_GridRMRow[idx];
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_gridRMRow(int idx, LangInfo str)
		{
			if (0 <= idx && idx < m_GridRMRow.Length)
				m_GridRMRow[idx] = str;
		}

		/// <summary>
		/// The indexer covers only the amplifier rows and is compiled as gridAmpRow; RM rows go
		/// through get_gridRMRow and set_gridRMRow.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("gridAmpRow")]
		public LangInfo this[int idx]
		{
			get
			{
				if (0 <= idx && idx < m_GridAmpRow.Length)
					return m_GridAmpRow[idx];
				return new LangInfo("", LangFontSet.Default);
			}
			set
			{
				if (0 <= idx && idx < m_GridAmpRow.Length)
					m_GridAmpRow[idx] = value;
			}
		}

		/// <summary>
		/// For example SetLang("UnitAmp", "gridAmpRow", 4, 1, "X") sets the last amplifier row;
		/// with Name1 "UnitRM" the same call is ignored because that section has no gridAmpRow
		/// branch.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo("UnitRM") == 0)
			{
				if (Name2.CompareTo("Title") == 0)
				{
					TitleRM.Text = strLang;
					TitleRM.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridRMCol") == 0)
				{
					gridRMCol.Text = strLang;
					gridRMCol.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridRMRow") == 0)
				{
					if (Index < m_GridRMRow.Length)
					{
						m_GridRMRow[Index].Text = strLang;
						m_GridRMRow[Index].FontNo = FontNo;
					}
				}
			}
			else if (Name1.CompareTo("UnitAmp") == 0)
			{
				if (Name2.CompareTo("Title") == 0)
				{
					TitleAmp.Text = strLang;
					TitleAmp.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridAmpCol") == 0)
				{
					gridAmpCol.Text = strLang;
					gridAmpCol.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridAmpCol9") == 0)
				{
					gridAmpCol9.Text = strLang;
					gridAmpCol9.FontNo = FontNo;
				}
				else if (Name2.CompareTo("gridAmpRow") == 0)
				{
					if (Index < m_GridAmpRow.Length)
					{
						m_GridAmpRow[Index].Text = strLang;
						m_GridAmpRow[Index].FontNo = FontNo;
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
