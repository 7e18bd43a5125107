/*
 * Holds the display text and font setting for each caption, grid column header and combo box entry
 * of the audio input unit screen. The constructor fills every entry with an English default.
 * SetLang later overwrites an entry's Text and FontNo in place, selected by a category key and an
 * item key. The index-based accessors and the cmbMix indexer give bounds-checked access to the
 * arrays: a read outside the range returns a new blank entry, and a write outside the range is
 * ignored. Because SetLang only writes fields that already exist, it relies on the constructor
 * having created every entry first.
 */
using System;
namespace SX2000Data
{
	/// <summary>
	/// AIUnitLang の概要の説明です。
	/// </summary>
	public class AIUnitLang : IDisposable
	{
		/// <summary>
		/// Captions for labels and group boxes; SetLang updates them under the "Label" and "Group"
		/// categories.
		/// </summary>
		public LangInfo lblTitle;
		public LangInfo gBoxType;
		public LangInfo gBoxNo;
		public LangInfo gBoxKey;
		public LangInfo lblFKey;
		public LangInfo lblCHKey;
		public LangInfo gbCtrl;
		public LangInfo lblCin;
		public LangInfo lblCout;

		/// <summary>
		/// The four grid title entries all start as "Name"; each is set separately under the "Grid"
		/// category.
		/// </summary>
		public LangInfo GridFKey;
		public LangInfo GridCHKey;
		public LangInfo GridCin;
		public LangInfo GridCout;

		/// <summary>
		/// Column headers of the audio input grid, one per column, in slots 0 to 9.
		/// </summary>
		private LangInfo[] m_GridAI;

		/// <summary>
		/// Item texts for the combo boxes, stored in list order. An item's index here is the value
		/// that the accessors and SetLang take.
		/// </summary>
		private LangInfo[] m_cmbType;
		private LangInfo[] m_cmbPAD;
		private LangInfo[] m_cmbOFFON;
		private LangInfo[] m_cmbMix;

		private void InitLangInfo()
		{

		}
		/// <summary>
		/// Creates every entry with its English default. The title uses LangFontSet.Header1 and
		/// every other entry uses LangFontSet.Default. The array sizes set here are the only upper
		/// bounds that the accessors and SetLang check against.
		/// </summary>
		public AIUnitLang()
		{
			// Label
			// audio input unit
			lblTitle = new LangInfo("Audio input unit", LangFontSet.Header1);
 
			// fkey
			lblFKey = new LangInfo("Function key", LangFontSet.Default);
 
			// chkey
			lblCHKey = new LangInfo("Channel key", LangFontSet.Default);
 
			// control input
			lblCin = new LangInfo("Control input", LangFontSet.Default);
 
			// control output
			lblCout = new LangInfo("Control output", LangFontSet.Default);

			// group
			// type
			gBoxType = new LangInfo("Type", LangFontSet.Default);
 
			// num
			gBoxNo = new LangInfo("Unit number", LangFontSet.Default);
 
			// key
			gBoxKey = new LangInfo("Key name", LangFontSet.Default);
 
			// control input/output
			gbCtrl = new LangInfo("Control input/output", LangFontSet.Default);
 
			// functionkey grid
			GridFKey = new LangInfo("Name", LangFontSet.Default);
 
			// channelkey grid
			GridCHKey = new LangInfo("Name", LangFontSet.Default);
 
			// control Input grid
			GridCin = new LangInfo("Name", LangFontSet.Default);
 
			// control Output grid
			GridCout = new LangInfo("Name", LangFontSet.Default);

			// Audio Input Grid
			m_GridAI = new LangInfo[10];
			// The slot number is the grid column position: get_GridAI(2) returns the "Volume (dB)"
			// header, and SetLang("Grid", "AI", 2, ...) replaces its text.
			m_GridAI[0] = new LangInfo("Name", LangFontSet.Default);
			m_GridAI[1] = new LangInfo("Type", LangFontSet.Default);
			m_GridAI[2] = new LangInfo("Volume (dB)", LangFontSet.Default);
			m_GridAI[3] = new LangInfo("Mixing setting", LangFontSet.Default);
			m_GridAI[4] = new LangInfo("Fade out (sec)", LangFontSet.Default);
			m_GridAI[5] = new LangInfo("Fade in (sec)", LangFontSet.Default);
			m_GridAI[6] = new LangInfo("Attenuation (dB)", LangFontSet.Default);
			m_GridAI[7] = new LangInfo("PAD", LangFontSet.Default);
			m_GridAI[8] = new LangInfo("Phantom power", LangFontSet.Default);
			m_GridAI[9] = new LangInfo("Input", LangFontSet.Default);
			m_cmbType = new LangInfo[2];
			m_cmbType[0] = new LangInfo("General", LangFontSet.Default);
			m_cmbType[1] = new LangInfo("BGM", LangFontSet.Default);
			// The four PAD choices keep fixed positions, so index 2 always refers to the "MIC
			// -36dB" entry unless SetLang or set_cmbPAD changes it.
			m_cmbPAD = new LangInfo[4];
			m_cmbPAD[0] = new LangInfo("LINE  +4dB", LangFontSet.Default);
			m_cmbPAD[1] = new LangInfo("LINE -10dB", LangFontSet.Default);
			m_cmbPAD[2] = new LangInfo("MIC  -36dB", LangFontSet.Default);
			m_cmbPAD[3] = new LangInfo("MIC  -50dB", LangFontSet.Default);
			m_cmbOFFON = new LangInfo[2];
			m_cmbOFFON[0] = new LangInfo("OFF", LangFontSet.Default);
			m_cmbOFFON[1] = new LangInfo("ON", LangFontSet.Default);
			m_cmbMix = new LangInfo[3];
			m_cmbMix[0] = new LangInfo("MIXING", LangFontSet.Default);
			m_cmbMix[1] = new LangInfo("REDUCTION", LangFontSet.Default);
			m_cmbMix[2] = new LangInfo("BGM CUT", LangFontSet.Default);
		}

		/// <summary>
		/// For idx from 0 to 9 this returns the stored entry. For any other idx, such as -1 or 10,
		/// it returns a new blank LangInfo instead of throwing, and that object is not stored in
		/// the array.
		/// </summary>
		public LangInfo get_GridAI(int idx){
			if(0<=idx && idx<m_GridAI.Length)
			{
				return m_GridAI[idx];
			}
			return new LangInfo("", LangFontSet.Default);
		}
		/// <summary>
		/// Replaces the whole slot, not only its Text. An idx outside 0 to 9 is ignored without any
		/// error.
		/// </summary>
		public void set_GridAI(int idx , LangInfo str){
			if(0<=idx && idx<m_GridAI.Length)
			{
				m_GridAI[idx] = str;
			}
		}

		public LangInfo get_cmbType(int idx){
			if(0<=idx && idx<m_cmbType.Length)
			{
				return m_cmbType[idx];
			}
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_cmbType(int idx , LangInfo str){
			if(0<=idx && idx<m_cmbType.Length)
			{
				m_cmbType[idx] = str;
			}
		}

		public LangInfo get_cmbPAD(int idx){
			if(0<=idx && idx<m_cmbPAD.Length)
			{
				return m_cmbPAD[idx];
			}
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_cmbPAD(int idx , LangInfo str){
			if(0<=idx && idx<m_cmbPAD.Length)
			{
				m_cmbPAD[idx] = str;
			}
		}

		public LangInfo get_cmbOFFON(int idx){
			if(0<=idx && idx<m_cmbOFFON.Length)
			{
				return m_cmbOFFON[idx];
			}
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_cmbOFFON(int idx , LangInfo str){
			if(0<=idx && idx<m_cmbOFFON.Length)
			{
				m_cmbOFFON[idx] = str;
			}
		}
		/// <summary>
		/// IndexerName gives this indexer the metadata name cmbMix for other .NET languages. C#
		/// callers still write obj[idx] and reach the three mixing entries, with the same bounds
		/// handling as the get_/set_ pairs.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("cmbMix")]
		public LangInfo this[int idx]{
			get{
				if(0 <= idx && idx <m_cmbMix.Length)
				{
					return m_cmbMix[idx];
				}
				return new LangInfo("", LangFontSet.Default);
			}
			set{
				if(0 <= idx && idx <m_cmbMix.Length)
				{
					m_cmbMix[idx] = value;
				}
			}
		}

		/// <summary>言語情報の更新を行います。
		/// </summary>
		/// <param name="Name1">名称１</param>
		/// <param name="Name2">名称２</param>
		/// <param name="Index">インデックス</param>
		/// <param name="FontNo">フォント番号</param>
		/// <param name="strLang">言語情報</param>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			// Dispatches on Name1 (category) and then on Name2 (item). Both must be non-null
			// because CompareTo is called on them. A key pair that matches nothing changes
			// nothing, and Index is ignored for single-field items. The item keys do not always
			// match the field names: "No" selects gBoxNo and "FKeyTitle" selects GridFKey.
			if(Name1.CompareTo("Label") == 0)
			{
				if(Name2.CompareTo("Title") == 0){
					lblTitle.Text = strLang;	
					lblTitle.FontNo = FontNo;
				}
				else if(Name2.CompareTo("FKey") == 0){
					lblFKey.Text = strLang;	
					lblFKey.FontNo = FontNo;
				}
				else if(Name2.CompareTo("CHKey") == 0){
					lblCHKey.Text = strLang;	
					lblCHKey.FontNo = FontNo;
				}
				else if(Name2.CompareTo("Cin") == 0){
					lblCin.Text = strLang;	
					lblCin.FontNo = FontNo;
				}
				else if(Name2.CompareTo("Cout") == 0){
					lblCout.Text = strLang;	
					lblCout.FontNo = FontNo;
				}
			}
			else if(Name1.CompareTo("Group") == 0)
			{
				if(Name2.CompareTo("Type") == 0){
					gBoxType.Text = strLang;	
					gBoxType.FontNo = FontNo;
				}
				else if(Name2.CompareTo("No") == 0){
					gBoxNo.Text = strLang;	
					gBoxNo.FontNo = FontNo;
				}
				else if(Name2.CompareTo("Key") == 0){
					gBoxKey.Text = strLang;	
					gBoxKey.FontNo = FontNo;
				}
				else if(Name2.CompareTo("Ctrl") == 0){
					gbCtrl.Text = strLang;	
					gbCtrl.FontNo = FontNo;
				}
			}
			else if(Name1.CompareTo("Grid") == 0)
			{
				// Only the upper bound is checked here. For example, SetLang("Grid", "AI", 10, 1,
				// "x") does nothing because 10 is not less than 10, while index 9 updates the
				// "Input" header.
				if(Name2.CompareTo("AI") == 0)
				{
					if(Index < m_GridAI.Length)
					{
						m_GridAI[Index].Text = strLang;
						m_GridAI[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("FKeyTitle") == 0)
				{
					GridFKey.Text = strLang;
					GridFKey.FontNo = FontNo;
				}
				else if(Name2.CompareTo("CHKeyTitle") == 0)
				{
					GridCHKey.Text = strLang;
					GridCHKey.FontNo = FontNo;
				}
				else if(Name2.CompareTo("CinTitle") == 0)
				{
					GridCin.Text = strLang;
					GridCin.FontNo = FontNo;
				}
				else if(Name2.CompareTo("CoutTitle") == 0)
				{
					GridCout.Text = strLang;
					GridCout.FontNo = FontNo;
				}
			}
			else if(Name1.CompareTo("ComboboxList") == 0)
			{
				// Each combo list is range-checked against its own length. For example, "PAD"
				// accepts indexes up to 3 but "Type" accepts only 0 and 1.
				if(Name2.CompareTo("Type") == 0)
				{
					if(Index < m_cmbType.Length)
					{
						m_cmbType[Index].Text = strLang;
						m_cmbType[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("PAD") == 0)
				{
					if(Index < m_cmbPAD.Length)
					{
						m_cmbPAD[Index].Text = strLang;
						m_cmbPAD[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("OFFON") == 0)
				{
					if(Index < m_cmbOFFON.Length)
					{
						m_cmbOFFON[Index].Text = strLang;
						m_cmbOFFON[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("Mix") == 0)
				{
					if(Index < m_cmbMix.Length)
					{
						m_cmbMix[Index].Text = strLang;
						m_cmbMix[Index].FontNo = FontNo;
					}
				}
			}
		}
		#region IDisposable メンバ
		/// <summary>
		/// Releases nothing itself; a subclass can override it to add cleanup.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
		/// <summary>
		/// Calls Dispose(true) and then stops the garbage collector from running a finalizer for
		/// this object.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		    System.GC.SuppressFinalize(this);
		}

		#endregion
	} // public class AIUnitLang

}
