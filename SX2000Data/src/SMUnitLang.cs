/*
 * Holds the display text and font setting for every caption, button, dialog title, grid header and
 * combo box entry of the system manager screen. The constructor creates each entry with an English
 * default. SetLang then rewrites an entry's Text and FontNo according to a category key and an
 * item key. The indexer and the get_/set_ pairs give bounds-checked access to the list arrays: an
 * index outside the range reads as a new blank entry and is ignored on write.
 */
using System;
namespace SX2000Data
{
	/// <summary>
	/// SMUnitLang の概要の説明です。
	/// </summary>
	public class SMUnitLang : IDisposable
	{
		/// <summary>
		/// Single-item captions. SetLang reaches them through the "Label", "Group", "Button",
		/// "OpenDialog" and "Grid" categories.
		/// </summary>
		public LangInfo lblSMTitle;
		public LangInfo gbCtrl;
		public LangInfo lblCin;
		public LangInfo lblCout;
		public LangInfo grBoxEvMessage;

		public LangInfo btnEnter;
		public LangInfo btnDelete;
		public LangInfo btnTest;

		public LangInfo tOpenDialog;

		public LangInfo GridCinName;
		public LangInfo GridCoutName;

		/// <summary>
		/// Event types listed in the event combo box. Index 4 holds "General", after the original
		/// four entries.
		/// </summary>
		private LangInfo[] m_cmbEvList;		// #EMGLiveEV
		private LangInfo[] m_GridEvFile;
		private LangInfo[] m_cmbEvTimes;
		private LangInfo[] m_cmbEvMix;

		/// <summary>
		/// Exposed to other .NET languages under the name cmbEvMix. It holds two entries, unlike
		/// the three mixing entries in AIUnitLang, so index 2 reads as a new blank entry here.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("cmbEvMix")]
		public LangInfo this[int idx]{
			get{
				if(0 <= idx && idx <m_cmbEvMix.Length)
				{
					return m_cmbEvMix[idx];
				}
				return new LangInfo("", LangFontSet.Default);
			}
			set{
				if(0 <= idx && idx <m_cmbEvMix.Length)
				{
					m_cmbEvMix[idx] = value;
				}
			}
		}

		/// <summary>
		/// Returns the stored entry for idx from 0 to 4; any other idx gets a new blank LangInfo
		/// that is not kept.
		/// </summary>
		public LangInfo get_cmbEvList(int idx){
			if(0 <= idx && idx <m_cmbEvList.Length)
			{
				return m_cmbEvList[idx];
			}
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_cmbEvList(int idx , LangInfo str){
			if(0 <= idx && idx <m_cmbEvList.Length)
			{
				m_cmbEvList[idx] = str;
			}
		}


		/// <summary>
		/// Grid column headers are looked up by column position from 0 to 4, for example idx 3
		/// returns "Playback method".
		/// </summary>
		public LangInfo get_GridEvFile(int idx){
			if(0 <= idx && idx <m_GridEvFile.Length)
			{
				return m_GridEvFile[idx];
			}
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_GridEvFile(int idx , LangInfo str){
			if(0 <= idx && idx <m_GridEvFile.Length)
			{
				m_GridEvFile[idx] = str;
			}
		}

		public LangInfo get_cmbEvTimes(int idx){
			if(0 <= idx && idx <m_cmbEvTimes.Length)
			{
				return m_cmbEvTimes[idx];
			}
			return new LangInfo("", LangFontSet.Default);
		}
		public void set_cmbEvTimes(int idx , LangInfo str){
			if(0 <= idx && idx <m_cmbEvTimes.Length)
			{
				m_cmbEvTimes[idx] = str;
			}
		}

		private void InitLangInfo()
		{

		}
		/// <summary>
		/// The array lengths fixed here (5, 5, 2, 2) are the only bounds that the accessors and
		/// SetLang use.
		/// </summary>
		public SMUnitLang()
		{
			// Label
			// system manager
			lblSMTitle = new LangInfo("System manager", LangFontSet.Header1);
 
			// control input
			lblCin = new LangInfo("Control input", LangFontSet.Default);
 
			// control output
			lblCout = new LangInfo("Control output", LangFontSet.Default);

			// group
			// control input/output
			gbCtrl = new LangInfo("Control input/output", LangFontSet.Default);
			// EV Message
			grBoxEvMessage = new LangInfo("EV message", LangFontSet.Default);

			// button
			// load
			btnEnter = new LangInfo("Load", LangFontSet.Default);
			// delete
			btnDelete = new LangInfo("Delete", LangFontSet.Default);
			// test
			btnTest = new LangInfo("Play", LangFontSet.Default);

			// search file for load
			tOpenDialog = new LangInfo("Select file", LangFontSet.Default);

			// name
			GridCinName = new LangInfo("Name", LangFontSet.Default);
			GridCoutName = new LangInfo("Name", LangFontSet.Default);
			
			// EV LIST
			m_cmbEvList = new LangInfo[5]; // #EMGLiveEV
			// The position in this array is the combo box position, so the order must stay "Not
			// used", "Alert", "Evacuation", "Reset", "General".
			m_cmbEvList[0] = new LangInfo("Not used", LangFontSet.Default);	// NOT_USED , not use
			m_cmbEvList[1] = new LangInfo("Alert", LangFontSet.Default);	
			m_cmbEvList[2] = new LangInfo("Evacuation", LangFontSet.Default);	
			m_cmbEvList[3] = new LangInfo("Reset (All clear)", LangFontSet.Default);	
			// #EMGLiveEV start
			m_cmbEvList[4] = new LangInfo("General", LangFontSet.Default);		// GENERAL_USE
			// #EMGLiveEV end

			// EV File List
			m_GridEvFile = new LangInfo[5];
			m_GridEvFile[0] = new LangInfo("Sound source file", LangFontSet.Default);
			m_GridEvFile[1] = new LangInfo("Name", LangFontSet.Default);
			m_GridEvFile[2] = new LangInfo("Type", LangFontSet.Default);
			m_GridEvFile[3] = new LangInfo("Playback method", LangFontSet.Default);
			m_GridEvFile[4] = new LangInfo("Mixing setting", LangFontSet.Default);
			
			// Evtimes list
			m_cmbEvTimes = new LangInfo[2];
			// Slot 0 is the repeating playback choice and slot 1 is the single playback choice.
			m_cmbEvTimes[0] = new LangInfo("Endless", LangFontSet.Default);
			m_cmbEvTimes[1] = new LangInfo("Once", LangFontSet.Default);

			// 混合
			m_cmbEvMix = new LangInfo[2];
			m_cmbEvMix[0] = new LangInfo("MIXING", LangFontSet.Default);
			m_cmbEvMix[1] = new LangInfo("BGM CUT", LangFontSet.Default);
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
			// Name1 and Name2 must not be null. An unmatched pair leaves everything unchanged.
			// Item keys can differ from field names: "Enter" maps to btnEnter and "BoxEvMessage"
			// maps to grBoxEvMessage.
			if(Name1.CompareTo("Label") == 0)
			{
				if(Name2.CompareTo("SMTitle") == 0){
					lblSMTitle.Text = strLang;	
					lblSMTitle.FontNo = FontNo;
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
				if(Name2.CompareTo("Ctrl") == 0){
					gbCtrl.Text = strLang;	
					gbCtrl.FontNo = FontNo;
				}
				else if(Name2.CompareTo("BoxEvMessage") == 0){
					grBoxEvMessage .Text = strLang;	
					grBoxEvMessage .FontNo = FontNo;
				}
			}
			else if(Name1.CompareTo("Button") == 0)
			{
				if(Name2.CompareTo("Enter") == 0){
					btnEnter.Text = strLang;	
					btnEnter.FontNo = FontNo;
				}
				else if(Name2.CompareTo("Delete") == 0){
					btnDelete.Text = strLang;	
					btnDelete.FontNo = FontNo;
				}
				else if(Name2.CompareTo("Test") == 0){
					btnTest.Text = strLang;	
					btnTest.FontNo = FontNo;
				}
			}
			else if(Name1.CompareTo("OpenDialog") == 0)
			{
				// The dialog title is the only item in the "OpenDialog" category.
				if(Name2.CompareTo("Title") == 0){
					tOpenDialog.Text = strLang;	
					tOpenDialog.FontNo = FontNo;
				}
			}
			else if(Name1.CompareTo("ComboboxList") == 0)
			{
				if(Name2.CompareTo("EvList") == 0)
				{
					// Only the upper bound is tested. For example, ("ComboboxList", "EvList", 4,
					// ...) updates "General", but index 5 is skipped.
					if(Index < m_cmbEvList.Length)
					{
						m_cmbEvList[Index].Text = strLang;
						m_cmbEvList[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("EvTimes") == 0)
				{
					if(Index < m_cmbEvTimes.Length)
					{
						m_cmbEvTimes[Index].Text = strLang;
						m_cmbEvTimes[Index].FontNo = FontNo;
					}
				}
				else if(Name2.CompareTo("EvMix") == 0)
				{
					if(Index < m_cmbEvMix.Length)
					{
						m_cmbEvMix[Index].Text = strLang;
						m_cmbEvMix[Index].FontNo = FontNo;
					}
				}
			}
			else if(Name1.CompareTo("Grid") == 0)
			{
				if(Name2.CompareTo("CinName") == 0)
				{
					GridCinName.Text = strLang;
					GridCinName.FontNo = FontNo;
				}
				else if(Name2.CompareTo("CoutName") == 0)
				{
					GridCoutName.Text = strLang;
					GridCoutName.FontNo = FontNo;
				}
				else if(Name2.CompareTo("EvFile") == 0)
				{
					// This indexed grid item sits in the "Grid" category, not in "ComboboxList".
					// For example, ("Grid", "EvFile", 0, ...) renames the "Sound source file"
					// column.
					if(Index < m_GridEvFile.Length)
					{
						m_GridEvFile[Index].Text = strLang;
						m_GridEvFile[Index].FontNo = FontNo;
					}
				}
			}
		}
		#region IDisposable メンバ
		/// <summary>
		/// Does nothing here; a subclass can override it.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
		/// <summary>
		/// Calls Dispose(true) and then suppresses finalization for this object.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		    System.GC.SuppressFinalize(this);
		}
		#endregion
	} // public class SMUnitLang

}
