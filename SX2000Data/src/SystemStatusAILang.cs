/*
 * Holds the captions and font numbers for a unit's status display, which has five sections: unit,
 * slot and RM configuration, and unit and RM failure status, each with a label and grid headers.
 * The constructor builds English defaults. Fixed-size arrays hold the per-column or per-row
 * captions, while a single template with a {0} placeholder covers a whole series of rows. Readers
 * use the bounds-checked get_/set_ methods or the indexer. SetLang overwrites Text and FontNo of
 * one entry at a time, matched by the section name UnitAI and an item name.
 */
using System;
using System.Windows.Forms;

namespace SX2000Data
{
	public class SystemStatusAILang : IDisposable
	{
		public LangInfo Title;
		
		public LangInfo lblUnitConfig;
		
		public LangInfo lblSlotConfig;
		
		public LangInfo lblRMConfig;

		public LangInfo lblUnitFailure;
		
		public LangInfo lblRMFailure;
		
		
		/// <summary>
		/// Four column captions, indexes 0 to 3, created in the constructor; every grid accessor
		/// below follows the same bounds rule.
		/// </summary>
		private LangInfo[] m_GridUnitConfCol;
		/// <summary>
		/// Returns the caption for column idx. For an index outside 0 to Length-1, such as 4 here,
		/// it hands back a new LangInfo with empty text and the default font instead of throwing.
		/// That fallback is not stored, so changing it affects no caption.
		/// </summary>
		public LangInfo get_gridUnitConfCol(int idx)
		{
			if(0<=idx&&idx<m_GridUnitConfCol.Length) return m_GridUnitConfCol[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		/// <summary>
		/// Replaces the whole entry at idx and silently ignores an out-of-range idx. SetLang
		/// instead edits Text and FontNo of whatever entry sits in the slot.
		/// </summary>
		public void set_gridUnitConfCol(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridUnitConfCol.Length) m_GridUnitConfCol[idx] = str;
		}
		
		
		/// <summary>
		/// Two row captions, indexes 0 and 1.
		/// </summary>
		private LangInfo[] m_GridUnitConfRow;
		public LangInfo get_gridUnitConfRow(int idx)
		{
			if(0<=idx&&idx<m_GridUnitConfRow.Length) return m_GridUnitConfRow[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		public void set_gridUnitConfRow(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridUnitConfRow.Length) m_GridUnitConfRow[idx] = str;
		}


		/// <summary>
		/// Three column captions; the slot rows have no array and share the gridSlotConfRow
		/// template instead.
		/// </summary>
		private LangInfo[] m_GridSlotConfCol;
		public LangInfo get_gridSlotConfCol(int idx)
		{
			if(0<=idx&&idx<m_GridSlotConfCol.Length) return m_GridSlotConfCol[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		public void set_gridSlotConfCol(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridSlotConfCol.Length) m_GridSlotConfCol[idx] = str;
		}
		
		/// <summary>
		/// One caption serves every slot row; formatted with 3, Slot {0} reads Slot 3.
		/// </summary>
		public LangInfo gridSlotConfRow;

		

		/// <summary>
		/// Four column captions, the same set of defaults as the unit configuration grid.
		/// </summary>
		private LangInfo[] m_GridRMConfCol;
		public LangInfo get_gridRMConfCol(int idx)
		{
			if(0<=idx&&idx<m_GridRMConfCol.Length) return m_GridRMConfCol[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		public void set_gridRMConfCol(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridRMConfCol.Length) m_GridRMConfCol[idx] = str;
		}

		public LangInfo gridRMConfRow;
		
		
		private LangInfo[] m_GridUnitFailureCol;
		public LangInfo get_gridUnitFailureCol(int idx)
		{
			if(0<=idx&&idx<m_GridUnitFailureCol.Length) return m_GridUnitFailureCol[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		public void set_gridUnitFailureCol(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridUnitFailureCol.Length) m_GridUnitFailureCol[idx] = str;
		}
		
		
		/// <summary>
		/// Three row captions, indexes 0 to 2, one per failure item.
		/// </summary>
		private LangInfo[] m_GridUnitFailureRow;
		public LangInfo get_gridUnitFailureRow(int idx)
		{
			if(0<=idx&&idx<m_GridUnitFailureRow.Length) return m_GridUnitFailureRow[idx];
			else return new LangInfo("",LangFontSet.Default);
		}

		public void set_gridUnitFailureRow(int idx, LangInfo str)
		{
			if(0<=idx&&idx<m_GridUnitFailureRow.Length) m_GridUnitFailureRow[idx] = str;
		}

		
		
		/// <summary>
		/// Two column captions for the RM failure grid, reached through the indexer below rather
		/// than through get_/set_ methods.
		/// </summary>
		private LangInfo[] m_GridRMFailureCol;
		/// <summary>
		/// C# callers write obj[idx]. The attribute names the compiled indexer property
		/// gridRMFailureCol, which is the name other .NET languages and reflection see. Bounds
		/// handling matches the get_/set_ pairs.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("gridRMFailureCol")]
		public LangInfo this[int idx]
		{
			get
			{
				if(0<=idx&&idx<m_GridRMFailureCol.Length) return m_GridRMFailureCol[idx];
				else return new LangInfo("",LangFontSet.Default);
			}
			set
			{
				if(0<=idx&&idx<m_GridRMFailureCol.Length) m_GridRMFailureCol[idx] = value;
			}
		}

		/// <summary>
		/// Row template shared by all RM failure rows, like gridRMConfRow.
		/// </summary>
		public LangInfo gridRMFailureRow;		
	
		/// <summary>
		/// Every field and array element is filled here, so SetLang can write into them without
		/// null checks. The array sizes fixed here bound every index that is accepted later.
		/// </summary>
		public SystemStatusAILang()
		{
			Title = new LangInfo("Unit AI-{0}",LangFontSet.Default);
			lblUnitConfig = new LangInfo("Unit configuration",3);
			lblSlotConfig = new LangInfo("Slot configuration",3);
			lblRMConfig = new LangInfo("RM configuration",3);

			lblUnitFailure = new LangInfo("Unit failure status",3);
			lblRMFailure = new LangInfo("RM failure status",3);
			
			//Grid Unit Configuration
			m_GridUnitConfCol = new LangInfo[4];
			m_GridUnitConfCol[0] = new LangInfo("Configuration",LangFontSet.Default);
			m_GridUnitConfCol[1] = new LangInfo("Current",LangFontSet.Default);
			m_GridUnitConfCol[2] = new LangInfo("Status",LangFontSet.Default);
			m_GridUnitConfCol[3] = new LangInfo("Version",LangFontSet.Default);
			
			m_GridUnitConfRow = new LangInfo[2];
			m_GridUnitConfRow[0] = new LangInfo("Link",LangFontSet.Default);
			m_GridUnitConfRow[1] = new LangInfo("Type",LangFontSet.Default);

			//Grid Slot Configuration
			m_GridSlotConfCol = new LangInfo[3];
			m_GridSlotConfCol[0] = new LangInfo("Configuration",LangFontSet.Default);
			m_GridSlotConfCol[1] = new LangInfo("Current",LangFontSet.Default);
			m_GridSlotConfCol[2] = new LangInfo("Status",LangFontSet.Default);
			
			gridSlotConfRow = new LangInfo("Slot {0}",LangFontSet.Default);
			
			//Grid RM Configuration
			m_GridRMConfCol = new LangInfo[4];
			m_GridRMConfCol[0] = new LangInfo("Configuration",LangFontSet.Default);
			m_GridRMConfCol[1] = new LangInfo("Current",LangFontSet.Default);
			m_GridRMConfCol[2] = new LangInfo("Status",LangFontSet.Default);
			m_GridRMConfCol[3] = new LangInfo("Version",LangFontSet.Default);
			
			gridRMConfRow = new LangInfo("RM {0}",LangFontSet.Default);
			
			
			//Grid Unit Failure
			m_GridUnitFailureCol = new LangInfo[2];
			m_GridUnitFailureCol[0] = new LangInfo("Configuration",LangFontSet.Default);
			m_GridUnitFailureCol[1] = new LangInfo("Status",LangFontSet.Default);

			m_GridUnitFailureRow = new LangInfo[3];
			m_GridUnitFailureRow[0] = new LangInfo("DC POWER",LangFontSet.Default);
			m_GridUnitFailureRow[1] = new LangInfo("SX LINK",LangFontSet.Default);
			m_GridUnitFailureRow[2] = new LangInfo("Analog LINK",LangFontSet.Default);

			//Grid RM Failure
			m_GridRMFailureCol = new LangInfo[2];
			m_GridRMFailureCol[0] = new LangInfo("Configuration",LangFontSet.Default);
			m_GridRMFailureCol[1] = new LangInfo("Status",LangFontSet.Default);
			
			gridRMFailureRow = new LangInfo("RM {0}",LangFontSet.Default);
			
		}
		
		
		private void SetDefaultValue()
		{
		}
		

		/// <summary>
		/// Applies one language-table entry. Name1 must be UnitAI, and Name2 selects the caption;
		/// unknown names change nothing. Both names must be non-null because CompareTo is called on
		/// them. Index is read only for the array-backed grids and is ignored for the labels and
		/// row templates.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if(Name1.CompareTo("UnitAI")==0)
			{			
				if(Name2.CompareTo("Title")==0)
				{
					this.Title.Text=strLang;
					this.Title.FontNo=FontNo;
				}
				else if(Name2.CompareTo("lblUnitConfig")==0)
				{
					this.lblUnitConfig.Text=strLang;
					this.lblUnitConfig.FontNo=FontNo;
				}
				else if(Name2.CompareTo("lblSlotConfig")==0)
				{
					this.lblSlotConfig.Text=strLang;
					this.lblSlotConfig.FontNo=FontNo;
				}
				else if(Name2.CompareTo("lblRMConfig")==0)
				{
					this.lblRMConfig.Text=strLang;
					this.lblRMConfig.FontNo=FontNo;
				}
				else if(Name2.CompareTo("lblUnitFailure")==0)
				{
					this.lblUnitFailure.Text=strLang;
					this.lblUnitFailure.FontNo=FontNo;
				}
				else if(Name2.CompareTo("lblRMFailure")==0)
				{
					this.lblRMFailure.Text=strLang;
					this.lblRMFailure.FontNo=FontNo;
				}
				//Grid Unit Config
				else if(Name2.CompareTo("gridUnitConfCol")==0)
				{
					// Only the upper bound is tested, so Index must be non-negative; an Index of 4
					// or more is dropped here.
					if(Index<m_GridUnitConfCol.Length)
					{
						m_GridUnitConfCol[Index].Text=strLang;
						m_GridUnitConfCol[Index].FontNo=FontNo;
					}
				}	
				else if(Name2.CompareTo("gridUnitConfRow")==0)
				{
					if(Index<m_GridUnitConfRow.Length)
					{
						m_GridUnitConfRow[Index].Text=strLang;
						m_GridUnitConfRow[Index].FontNo=FontNo;
					}
				}

				//Grid Slot Config
				else if(Name2.CompareTo("gridSlotConfCol")==0)
				{
					if(Index<m_GridSlotConfCol.Length)
					{
						m_GridSlotConfCol[Index].Text=strLang;
						m_GridSlotConfCol[Index].FontNo=FontNo;
					}
				}
				else if(Name2.CompareTo("gridSlotConfRow")==0)
				{
					// Replacing the template also replaces its {0} placeholder, so a translation
					// needs one if the slot number is to appear.
					this.gridSlotConfRow.Text=strLang;
					this.gridSlotConfRow.FontNo=FontNo;
				}

				//Grid RM Config
				else if(Name2.CompareTo("gridRMConfCol")==0)
				{
					if(Index<m_GridRMConfCol.Length)
					{
						m_GridRMConfCol[Index].Text=strLang;
						m_GridRMConfCol[Index].FontNo=FontNo;
					}
				}	
				else if(Name2.CompareTo("gridRMConfRow")==0)
				{
					this.gridRMConfRow.Text=strLang;
					this.gridRMConfRow.FontNo=FontNo;
				}

				//Grid Unit Failure
				else if(Name2.CompareTo("gridUnitFailureCol")==0)
				{
					if(Index<m_GridUnitFailureCol.Length)
					{
						m_GridUnitFailureCol[Index].Text=strLang;
						m_GridUnitFailureCol[Index].FontNo=FontNo;
					}
				}	
				else if(Name2.CompareTo("gridUnitFailureRow")==0)
				{
					if(Index<m_GridUnitFailureRow.Length)
					{
						m_GridUnitFailureRow[Index].Text=strLang;
						m_GridUnitFailureRow[Index].FontNo=FontNo;
					}
				}
				else if(Name2.CompareTo("gridRMFailureCol")==0)
				{
					if(Index<m_GridRMFailureCol.Length)
					{
						m_GridRMFailureCol[Index].Text=strLang;
						m_GridRMFailureCol[Index].FontNo=FontNo;
					}
				}
				else if(Name2.CompareTo("gridRMFailureRow")==0)
				{
					this.gridRMFailureRow.Text=strLang;
					this.gridRMFailureRow.FontNo=FontNo;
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
