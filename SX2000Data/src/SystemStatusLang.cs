/*
 * Gathers the strings of a system-status display: button captions, grid headers, several
 * status-word tables (set, connect, link, correct, used, status, StatusSX, StatusSP, slot types
 * and SM states) and seven nested per-unit string sets. Single strings are public fields. The
 * tables are private arrays, reached through bounds-checked get_/set_ methods and one indexer.
 * SetLang routes each (group, item, index, font, text) record to a field, to an array slot, or to
 * a nested object's own SetLang.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SX2000Data
{
	public class SystemStatusLang : IDisposable
	{
		public LangInfo btnClose = new LangInfo("Close", LangFontSet.Default);
		public LangInfo btnDetail = new LangInfo("Detail", LangFontSet.Default);
		/// <summary>
		/// Index 0 has empty text and index 1 reads Set. All the arrays here are read by position,
		/// so reordering entries changes what each index displays.
		/// </summary>
		LangInfo[] m_Set = new LangInfo[]{
			new LangInfo("", LangFontSet.Default),
			new LangInfo("Set", LangFontSet.Default)
		};
		LangInfo[] m_Connect = new LangInfo[]{
			new LangInfo("Disconnect", LangFontSet.Default),
			new LangInfo("Connect", LangFontSet.Default)
		};
		LangInfo[] m_Link = new LangInfo[]{
			new LangInfo ("Link", 0),
			new LangInfo("Unlink", LangFontSet.Default),
			new LangInfo("Overlap", LangFontSet.Default),
			new LangInfo("Mismatch version", LangFontSet.Default)
		};
		LangInfo[] m_Correct = new LangInfo[]{
			new LangInfo("Correct", LangFontSet.Default),
			new LangInfo("Difference", LangFontSet.Default)
		};
		LangInfo[] m_Used = new LangInfo[]{
			new LangInfo("Unused", LangFontSet.Default),
			new LangInfo("Used", LangFontSet.Default)
		};
		LangInfo[] m_Status = new LangInfo[]{
			new LangInfo("Normal", LangFontSet.Default),
			new LangInfo("Error", LangFontSet.Default)
		};
		/// <summary>
		/// Four entries cover indices 0 to 3, with index 3 holding the combined A/B text.
		/// </summary>
		LangInfo[] m_StatusSX = new LangInfo[]{
			new LangInfo("Normal", LangFontSet.Default),
			new LangInfo ("Link-A error", 0),
			new LangInfo ("Link-B error", 0),
			new LangInfo ("Link-A/B error", 0)
		};
		/// <summary>
		/// Eight entries cover indices 0 to 7. A value of 8 or more reads back as empty text
		/// through get_StatusStatusSP.
		/// </summary>
		LangInfo[] m_StatusSP = new LangInfo[]{
			new LangInfo ("Normal", 0),
			new LangInfo("Interruption", LangFontSet.Default),
			new LangInfo("Short circuit", LangFontSet.Default),
			new LangInfo("Earth leakage", LangFontSet.Default),
			new LangInfo("Initialization fault", LangFontSet.Default),
			new LangInfo("Reserved", LangFontSet.Default),
			new LangInfo("Under initializing", LangFontSet.Default),
			new LangInfo("Uninitialized", LangFontSet.Default)
		};
		public LangInfo StatusNone = new LangInfo("None", LangFontSet.Default);
		public LangInfo StatusBlank = new LangInfo("-", LangFontSet.Default);
		public LangInfo StatusUnknown = new LangInfo ("Unknown", 0);
		/// <summary>
		/// Slot-type names for indices 0 to 9, in this fixed order. get_StatusSlotType looks them
		/// up by position only.
		/// </summary>
		LangInfo[] m_StatusSlot = new LangInfo[]{
			new LangInfo ("D-923AE", 0),
			new LangInfo ("D-921F/E", 0),
			new LangInfo ("D-922F/E", 0),
			new LangInfo ("D-936R", 0),
			new LangInfo ("D-937SP", 0),
			new LangInfo ("D-971M/E", 0),
			new LangInfo ("D-971R", 0),
			new LangInfo ("D-972AE", 0),
			new LangInfo ("D-973SP", 0),
			new LangInfo ("SX-200RM", 0)
		};
		LangInfo[] m_StatusSM = new LangInfo[]{
			new LangInfo ("Normal", 0),
			new LangInfo ("Power failure(N)", 0),
			new LangInfo ("Emergency", 0),
			new LangInfo ("Power failure(E)", 0),
			new LangInfo ("CF card error", 0),
			new LangInfo ("Maintenance", 0),
			new LangInfo ("Initialization", 0),
			new LangInfo ("CPU off", 0),
			new LangInfo ("Emergency cutoff", 0),
			new LangInfo("Error", LangFontSet.Default)
		};
		/// <summary>
		/// StatusRMExt holds a {0} format slot, so a replacement text sent through SetLang needs
		/// its own {0} to keep it.
		/// </summary>
		public LangInfo StatusRMExt = new LangInfo ("+Ext{0}", 0);
		public LangInfo MainGridSM = new LangInfo ("SM", 0);
		public LangInfo MainGridAI = new LangInfo ("AI", 0);
		public LangInfo MainGridAO = new LangInfo ("AO", 0);
		/// <summary>
		/// These are nested string sets. SetLang forwards records whose group is UnitSM, UnitAI,
		/// UnitAO, UnitRM, UnitAmp, DCPower, DSLink or UnitCICO to these objects, passing Name1 on
		/// unchanged.
		/// </summary>
		public SystemStatusSMLang UnitSM = new SystemStatusSMLang ();
		public SystemStatusAILang UnitAI = new SystemStatusAILang ();
		public SystemStatusAOLang UnitAO = new SystemStatusAOLang ();
		public SystemStatusRmAmpLang UnitRmAmp = new SystemStatusRmAmpLang ();
		public SystemStatusDCLang DCPower = new SystemStatusDCLang ();
		public SystemStatusDSLang DSLink = new SystemStatusDSLang ();
		public SystemStatusCICOLang UnitCICO = new SystemStatusCICOLang ();

		public SystemStatusLang ()
		{
		}

		/// <summary>
		/// Each get_/set_ pair below follows one pattern. A read in range returns the stored entry,
		/// a read out of range returns a new empty LangInfo that is never stored, and an
		/// out-of-range write is dropped without error. For example, m_Set has two entries:
		/// get_StatusSet(1) gives Set, get_StatusSet(2) and get_StatusSet(-1) give empty text, and
		/// set_StatusSet(2, x) changes nothing.
		/// </summary>
		public LangInfo get_StatusSet (int idx)
		{
			if(0 <= idx && idx < m_Set.Length){
				return m_Set [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusSet (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_Set.Length){
				m_Set [idx] = str;
			}
		}

		public LangInfo get_StatusConnect (int idx)
		{
			if(0 <= idx && idx < m_Connect.Length){
				return m_Connect [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusConnect (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_Connect.Length){
				m_Connect [idx] = str;
			}
		}

		/// <summary>
		/// m_Link has four entries, so valid indices are 0 to 3.
		/// </summary>
		public LangInfo get_StatusLink (int idx)
		{
			if(0 <= idx && idx < m_Link.Length){
				return m_Link [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusLink (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_Link.Length){
				m_Link [idx] = str;
			}
		}

		public LangInfo get_StatusCorrect (int idx)
		{
			if(0 <= idx && idx < m_Correct.Length){
				return m_Correct [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusCorrect (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_Correct.Length){
				m_Correct [idx] = str;
			}
		}

		public LangInfo get_StatusUsed (int idx)
		{
			if(0 <= idx && idx < m_Used.Length){
				return m_Used [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusUsed (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_Used.Length){
				m_Used [idx] = str;
			}
		}

		public LangInfo get_StatusStatus (int idx)
		{
			if(0 <= idx && idx < m_Status.Length){
				return m_Status [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusStatus (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_Status.Length){
				m_Status [idx] = str;
			}
		}

		public LangInfo get_StatusStatusSX (int idx)
		{
			if(0 <= idx && idx < m_StatusSX.Length){
				return m_StatusSX [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusStatusSX (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_StatusSX.Length){
				m_StatusSX [idx] = str;
			}
		}

		public LangInfo get_StatusStatusSP (int idx)
		{
			if(0 <= idx && idx < m_StatusSP.Length){
				return m_StatusSP [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusStatusSP (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_StatusSP.Length){
				m_StatusSP [idx] = str;
			}
		}

		public LangInfo get_StatusSlotType (int idx)
		{
			if(0 <= idx && idx < m_StatusSlot.Length){
				return m_StatusSlot [idx];
			}else{
				return new LangInfo ("", 0);
			}
		}
		public void set_StatusSlotType (int idx, LangInfo str)
		{
			if(0 <= idx && idx < m_StatusSlot.Length){
				m_StatusSlot [idx] = str;
			}
		}

		/// <summary>
		/// IndexerName exposes this indexer to other .NET languages as StatusStatusSM. It serves
		/// m_StatusSM with the same range rules as the get_/set_ methods, so valid indices are 0 to
		/// 9.
		/// </summary>
		[IndexerName("StatusStatusSM")]
		public LangInfo this[int idx]
		{
			get{
				if(0 <= idx && idx < m_StatusSM.Length){
					return m_StatusSM [idx];
				}else{
					return new LangInfo ("", 0);
				}
			}
			set{
				if(0 <= idx && idx < m_StatusSM.Length){
					m_StatusSM [idx] = value;
				}
			}
		}

		/// <summary>
		/// Common, Status and Main are handled here, and the unit groups are delegated. Names are
		/// matched by CompareTo, which is culture-sensitive and case-sensitive, and pairs that
		/// match nothing are ignored. Index is read only for the array-backed Status items.
		/// </summary>
		public void SetLang (string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if(Name1.CompareTo("Common")==0){
				if(Name2.CompareTo("btnClose")==0){
					btnClose.Text = strLang;
					btnClose.FontNo = FontNo;
				}else if(Name2.CompareTo("btnDetail")==0){
					btnDetail.Text = strLang;
					btnDetail.FontNo = FontNo;
				}
			}else if(Name1.CompareTo("Status")==0){
				// Array-backed items check only Index < Length. With m_Set, Index 2 is ignored
				// while Index -1 throws IndexOutOfRangeException. These branches set Text and
				// FontNo on the stored entry instead of replacing it as the set_ methods do.
				if(Name2.CompareTo("Set")==0){
					if(Index<m_Set.Length){
						m_Set[Index].Text = strLang;
						m_Set[Index].FontNo = FontNo;
					}
				}else if(Name2.CompareTo("Connect")==0){
					if(Index<m_Connect.Length){
						m_Connect[Index].Text = strLang;
						m_Connect[Index].FontNo = FontNo;
					}
				}else if(Name2.CompareTo("Link")==0){
					if(Index<m_Link.Length){
						m_Link[Index].Text = strLang;
						m_Link[Index].FontNo = FontNo;
					}
				}else if(Name2.CompareTo("Correct")==0){
					if(Index<m_Correct.Length){
						m_Correct[Index].Text = strLang;
						m_Correct[Index].FontNo = FontNo;
					}
				}else if(Name2.CompareTo("Used")==0){
					if(Index<m_Used.Length){
						m_Used[Index].Text = strLang;
						m_Used[Index].FontNo = FontNo;
					}
				}else if(Name2.CompareTo("Status")==0){
					if(Index<m_Status.Length){
						m_Status[Index].Text = strLang;
						m_Status[Index].FontNo = FontNo;
					}
				}else if(Name2.CompareTo("StatusSX")==0){
					if(Index<m_StatusSX.Length){
						m_StatusSX[Index].Text = strLang;
						m_StatusSX[Index].FontNo = FontNo;
					}
				}else if(Name2.CompareTo("StatusSP")==0){
					if(Index<m_StatusSP.Length){
						m_StatusSP[Index].Text = strLang;
						m_StatusSP[Index].FontNo = FontNo;
					}
				}else if(Name2.CompareTo("StatusNone")==0){
					StatusNone.Text = strLang;
					StatusNone.FontNo = FontNo;
				}else if(Name2.CompareTo("StatusBlank")==0){
					StatusBlank.Text = strLang;
					StatusBlank.FontNo = FontNo;
				}else if (Name2.CompareTo ("StatusUnknown") == 0) {
					StatusUnknown.Text = strLang;
					StatusUnknown.FontNo = FontNo;
				}else if (Name2.CompareTo ("StatusSlot") == 0) {
					if(Index<m_StatusSlot.Length){
						m_StatusSlot[Index].Text = strLang;
						m_StatusSlot[Index].FontNo = FontNo;
					}
				}else if (Name2.CompareTo ("StatusSM") == 0) {
					// This fills the same array that the StatusStatusSM indexer reads.
					if(Index<m_StatusSM.Length){
						m_StatusSM[Index].Text = strLang;
						m_StatusSM[Index].FontNo = FontNo;
					}
				}else if (Name2.CompareTo ("StatusRMExt") == 0) {
					StatusRMExt.Text = strLang;
					StatusRMExt.FontNo = FontNo;
				}
			}else if (Name1.CompareTo ("Main") == 0) {
				if (Name2.CompareTo ("gridSM") == 0) {
					MainGridSM.Text = strLang;
					MainGridSM.FontNo = FontNo;
				} else if (Name2.CompareTo ("gridAI") == 0) {
					MainGridAI.Text = strLang;
					MainGridAI.FontNo = FontNo;
				} else if (Name2.CompareTo ("gridAO") == 0) {
					MainGridAO.Text = strLang;
					MainGridAO.FontNo = FontNo;
				}
			}else if (Name1.CompareTo ("UnitSM") == 0) {
				UnitSM.SetLang (Name1, Name2, Index, FontNo, strLang);
			}else if (Name1.CompareTo ("UnitAI") == 0) {
				UnitAI.SetLang (Name1, Name2, Index, FontNo, strLang);
			}else if (Name1.CompareTo ("UnitAO") == 0) {
				UnitAO.SetLang (Name1, Name2, Index, FontNo, strLang);
			}else if (Name1.CompareTo ("UnitRM") == 0) {
				// UnitRM and UnitAmp both go to UnitRmAmp. Name1 is passed through, so that object
				// receives which of the two groups the record named.
				UnitRmAmp.SetLang (Name1, Name2, Index, FontNo, strLang);
			}else if (Name1.CompareTo ("UnitAmp") == 0) {
				UnitRmAmp.SetLang (Name1, Name2, Index, FontNo, strLang);
			}else if (Name1.CompareTo ("DCPower") == 0) {
				DCPower.SetLang (Name1, Name2, Index, FontNo, strLang);
			}else if (Name1.CompareTo ("DSLink") == 0) {
				DSLink.SetLang (Name1, Name2, Index, FontNo, strLang);
			}else if(Name1.CompareTo("UnitCICO")==0){
				UnitCICO.SetLang (Name1, Name2, Index, FontNo, strLang);
			}
		}

		/// <summary>
		/// Has nothing to release. It is virtual so that a derived class can add cleanup, which
		/// Dispose() then reaches.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
		}

		public void Dispose ()
		{
			Dispose (true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize (this);
		}
	}
}
