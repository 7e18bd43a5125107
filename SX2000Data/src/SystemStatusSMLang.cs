/*
 * Holds the captions and font numbers for the status display of an SM unit: a title, three section
 * labels, and grids for configuration, unit failure and control input failure. The constructor
 * builds English defaults into fixed-size arrays and one row template. SetLang later overwrites
 * Text and FontNo of a single entry, chosen by the section name UnitSM and an item name. Grids are
 * read through bounds-checked get_/set_ pairs, except the control input failure columns, which use
 * the indexer.
 */
using System;
using System.Windows.Forms;

namespace SX2000Data
{
	public class SystemStatusSMLang : IDisposable
	{
		public LangInfo Title;
		
		public LangInfo lblConfig;
		
		public LangInfo lblFailure;
		
		public LangInfo lblCInFailure;
		
		/// <summary>
		/// Two captions, Version and Status; this grid has no separate row array.
		/// </summary>
		private LangInfo[] m_GridConf;
		/// <summary>
		/// An out-of-range idx yields a fresh empty LangInfo with the default font, which is stored
		/// nowhere; the matching setter ignores such an index.
		/// </summary>
		public LangInfo get_gridConf(int idx)
		{
			if(0<=idx&&idx<m_GridConf.Length) return m_GridConf[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		public void set_gridConf(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridConf.Length) m_GridConf[idx] = str;
		}
		
		
		private LangInfo[] m_GridFailureCol;
		public LangInfo get_gridFailureCol(int idx)
		{
			if(0<=idx&&idx<m_GridFailureCol.Length) return m_GridFailureCol[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		public void set_gridFailureCol(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridFailureCol.Length) m_GridFailureCol[idx] = str;
		}
		
		private LangInfo[] m_GridFailureRow;
		public LangInfo get_gridFailureRow(int idx)
		{
			if(0<=idx&&idx<m_GridFailureRow.Length) return m_GridFailureRow[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		public void set_gridFailureRow(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridFailureRow.Length) m_GridFailureRow[idx] = str;
		}
		
		

		
		private LangInfo[] m_GridCInFailureCol;
		/// <summary>
		/// C# callers write obj[idx], while the attribute gives the compiled property the name
		/// gridCInFailureCol. An idx outside 0 or 1 reads an empty caption, and a write to it is
		/// ignored.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("gridCInFailureCol")]
		public LangInfo this[int idx]
		{
			get
			{
				if(0<=idx&&idx<m_GridCInFailureCol.Length) return m_GridCInFailureCol[idx];
				else return new LangInfo("",LangFontSet.Default);
			}
			set
			{
				if(0<=idx&&idx<m_GridCInFailureCol.Length) m_GridCInFailureCol[idx] = value;
			}
		}
		
		/// <summary>
		/// A single template for all control input rows; formatted with 1, CIN {0} reads CIN 1.
		/// </summary>
		public LangInfo gridCInFailureRow;

		/// <summary>
		/// All entries exist after construction, which SetLang relies on because it writes into
		/// them without null checks.
		/// </summary>
		public SystemStatusSMLang()
		{
			Title = new LangInfo("Unit SM",LangFontSet.Default);
			lblConfig = new LangInfo("Unit configuration",3);
			lblFailure = new LangInfo("Unit failure status",3);
			lblCInFailure = new LangInfo("Control input failure status",3);
			
			m_GridConf = new LangInfo[2];
			m_GridConf[0] = new LangInfo("Version",LangFontSet.Default);
			m_GridConf[1] = new LangInfo("Status",LangFontSet.Default);
			
			m_GridFailureCol = new LangInfo[2];
			m_GridFailureCol[0] = new LangInfo("Configuration",LangFontSet.Default);
			m_GridFailureCol[1] = new LangInfo("Status",LangFontSet.Default);
			
			
			// Six failure rows, indexes 0 to 5; SetLang with gridFailureRow accepts an Index up to
			// 5 and drops 6 and above.
			m_GridFailureRow = new LangInfo[6];
			m_GridFailureRow[0] = new LangInfo("DC POWER",LangFontSet.Default);
			m_GridFailureRow[1] = new LangInfo("SX LINK",LangFontSet.Default);
			m_GridFailureRow[2] = new LangInfo("Analog LINK1",LangFontSet.Default);
			m_GridFailureRow[3] = new LangInfo("Analog LINK2",LangFontSet.Default);
			m_GridFailureRow[4] = new LangInfo("DS LINK1",LangFontSet.Default);
			m_GridFailureRow[5] = new LangInfo("DS LINK2",LangFontSet.Default);
			
			m_GridCInFailureCol = new LangInfo[2];
			m_GridCInFailureCol[0] = new LangInfo("Configuration",LangFontSet.Default);
			m_GridCInFailureCol[1] = new LangInfo("Status",LangFontSet.Default);
			
			gridCInFailureRow = new LangInfo("CIN {0}",LangFontSet.Default);

		}
		
		
		private void SetDefaultValue()
		{
		}
		

		
		/// <summary>
		/// Only the section name UnitSM is handled, and any other section or item name leaves
		/// everything unchanged. Both names must be non-null. Index matters only for the four
		/// array-backed grids.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if(Name1.CompareTo("UnitSM")==0)
			{				
				if(Name2.CompareTo("Title")==0)
				{
					this.Title.Text=strLang;
					this.Title.FontNo=FontNo;
				}
				else if(Name2.CompareTo("lblConfig")==0)
				{
					this.lblConfig.Text=strLang;
					this.lblConfig.FontNo=FontNo;
				}
				else if(Name2.CompareTo("lblFailure")==0)
				{
					this.lblFailure.Text=strLang;
					this.lblFailure.FontNo=FontNo;
				}
				else if(Name2.CompareTo("lblCInFailure")==0)
				{
					this.lblCInFailure.Text=strLang;
					this.lblCInFailure.FontNo=FontNo;
				}
				else if(Name2.CompareTo("gridConf")==0)
				{
					// Index must be non-negative, since only the upper bound is tested.
					if(Index<m_GridConf.Length)
					{
						m_GridConf[Index].Text=strLang;
						m_GridConf[Index].FontNo=FontNo;
					}
				}	
				else if(Name2.CompareTo("gridFailureCol")==0)
				{
					if(Index<m_GridFailureCol.Length)
					{
						m_GridFailureCol[Index].Text=strLang;
						m_GridFailureCol[Index].FontNo=FontNo;
					}
				}	
				else if(Name2.CompareTo("gridFailureRow")==0)
				{
					if(Index<m_GridFailureRow.Length)
					{
						m_GridFailureRow[Index].Text=strLang;
						m_GridFailureRow[Index].FontNo=FontNo;
					}
				}
				else if(Name2.CompareTo("gridCInFailureCol")==0)
				{
					if(Index<m_GridCInFailureCol.Length)
					{
						m_GridCInFailureCol[Index].Text=strLang;
						m_GridCInFailureCol[Index].FontNo=FontNo;
					}
				}
				else if(Name2.CompareTo("gridCInFailureRow")==0)
				{
					this.gridCInFailureRow.Text=strLang;
					this.gridCInFailureRow.FontNo=FontNo;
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
