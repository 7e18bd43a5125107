/*
 * Supplies the labels of a routing grid as LangInfo values with English defaults: column and row
 * headers, per-unit templates, an Other label and six sound-kind names. SetLang updates these from
 * (group, item, index) keys, all under the Grid group. The indexer gives read and replace access
 * to the sound-kind list by position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SX2000Data
{
	public class RootingStatusLang : IDisposable
	{
		public LangInfo ColHeader = new LangInfo("Output", LangFontSet.Default);
		public LangInfo RowHeader1 = new LangInfo("BUS\nNo", LangFontSet.Default);
		public LangInfo RowHeader2 = new LangInfo("Input", LangFontSet.Default);
		public LangInfo ColUnit = new LangInfo ("AO{0}", 0);
		public LangInfo RowUnitAI = new LangInfo ("AI{0}", 0);
		public LangInfo RowUnitSM = new LangInfo ("SM", 0);
		public LangInfo Other = new LangInfo ("Other", 0);
		/// <summary>
		/// The order fixes each index: 0 Page, 1 BGM, 2 EmgRM, 3 Alert, 4 Evac, 5 Reset. Both the
		/// indexer and SetLang address entries by this position, so reordering the list changes
		/// which label every index shows.
		/// </summary>
		LangInfo[] m_SoundKind = new LangInfo[]{
			new LangInfo ("Page", 0),
			new LangInfo ("BGM", 0),
			new LangInfo ("EmgRM", 0),
			new LangInfo ("Alert", 0),
			new LangInfo ("Evac", 0),
			new LangInfo("Reset", LangFontSet.Default)
		};

		public RootingStatusLang ()
		{
		}

		/// <summary>
		/// IndexerName exposes this indexer to other .NET languages as a property named SoundKind.
		/// Reading an index outside 0 to 5 returns a new empty LangInfo that is never stored.
		/// Writing outside that range is dropped without error.
		/// </summary>
		[IndexerName("SoundKind")]
		public LangInfo this[int idx]
		{
			get{
				if(0 <= idx && idx < m_SoundKind.Length){
					return m_SoundKind [idx];
				}else{
					return new LangInfo ("", 0);
				}
			}
			set{
				if(0 <= idx && idx < m_SoundKind.Length){
					m_SoundKind [idx] = value;
				}
			}
		}

		public void SetLang (string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo ("Grid") == 0) {
				if (Name2.CompareTo ("ColHeader") == 0) {
					ColHeader.Text = strLang;
					ColHeader.FontNo = FontNo;
				} else if (Name2.CompareTo ("RowHeader1") == 0) {
					RowHeader1.Text = strLang;
					RowHeader1.FontNo = FontNo;
				} else if (Name2.CompareTo ("RowHeader2") == 0) {
					RowHeader2.Text = strLang;
					RowHeader2.FontNo = FontNo;
				} else if (Name2.CompareTo ("ColUnit") == 0) {
					ColUnit.Text = strLang;
					ColUnit.FontNo = FontNo;
				} else if (Name2.CompareTo ("RowUnitAI") == 0) {
					RowUnitAI.Text = strLang;
					RowUnitAI.FontNo = FontNo;
				} else if (Name2.CompareTo ("RowUnitSM") == 0) {
					RowUnitSM.Text = strLang;
					RowUnitSM.FontNo = FontNo;
				} else if (Name2.CompareTo ("Other") == 0) {
					Other.Text = strLang;
					Other.FontNo = FontNo;
				} else if (Name2.CompareTo ("SoundKind") == 0) {
					// Only the upper bound is checked here. Index 6 is ignored, but a negative
					// Index throws IndexOutOfRangeException.
					if(Index<m_SoundKind.Length){
						m_SoundKind[Index].Text = strLang;
						m_SoundKind[Index].FontNo = FontNo;
					}
				}
			}
		}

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
