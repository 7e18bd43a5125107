/*
 * Builds the UI language tables from a CSV file. LangList holds one Lang per language, and each
 * Lang has a font table and one string holder per screen page. LangList.Load reads the file line
 * by line and splits each line with CommaTextToArray. It then routes the row by its second field:
 * Language rows size the list and name each Lang, Font rows set one font slot in every Lang, and
 * any other row reaches the page object named by that field through Lang.SetLang. Column 6+i feeds
 * list item i, and rows take effect in file order.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace SX2000Data
{
	/// <summary>
	/// Language class.
	/// </summary>
	public class Lang : IDisposable
	{
		// Language name.
		public string Name;

		//Font array.
		public System.Drawing.Font[] Fonts;

		//CommonLang.
		public CommonLang Comm;

		//PasswordLang.
		public PasswordLang Pass;

		//MainLang.
		public MainLang Main;

		//BasicLang.
		public BasicLang Basic;

		//SysConfLang.
		public SysConfLang SysConf;

		//SMUnitLang.
		public SMUnitLang SMUnit;

		//AIUnitLang.
		public AIUnitLang AIUnit;

		//AOUnitLang.
		public AOUnitLang AOUnit;

		//RMUnitLang.
		public RMUnitLang RMUnit;

		//CIUnitLang.
		public CIUnitLang CIUnit;

		//COUnitLang.
		public COUnitLang COUnit;

		//SurveilLang.
		public SurveilLang Surveil;

		//PriorityLang.
		public PriorityLang Priority;

		//PriSortLang.
		public PriSortLang PriSort;

		//ZonePtnLang.
		public ZonePtnLang ZonePtn;

		//BGMPtnLang.
		public BGMPtnLang BGMPtn;

		//PagePtnLang.
		public PagePtnLang PagePtn;

		//CtrlPtnLang.
		public CtrlPtnLang CtrlPtn;

		//EMSeqSoundPtnLang.
		public EMSeqSoundPtnLang EMSound;

		//EMSeqPtnLang.
		public EMSeqPtnLang EMPtn;

		//FailPtnLang.
		public FailPtnLang FailPtn;

		//SysEvLang.
		public SysEvLang SysEv;

		//SMEvLang.
		public SMEvLang SMEv;

		//AIEvLang.
		public AIEvLang AIEv;

		//AOEvLang.
		public AOEvLang AOEv;

		//RMEvLang.
		public RMEvLang RMEv;

		//CIEvLang.
		public CIEvLang CIEv;

		//HistoryLang.
		public HistoryLang His;

		//FunctionLang.
		public FunctionLang Func;

		//MsgLang.
		public MsgLang Msg;

		//CsvLang.
		public CsvLang Csv;

		//SystemStatusLang.
		public SystemStatusLang SysSts;

		//RootingStatusLang.
		public RootingStatusLang RootSts;

		//ControlStatusLang.
		public ControlStatusLang CtrlSts;

		// Logtool language.
		public LogtoolLang Logtool;

		/// <summary>
		/// Language class constructor.
		/// </summary>
		public Lang()
		{
			// Each Lang starts as "Default", with every font slot pointing at the shared default
			// fonts and every page holder empty. LoadLang later overwrites Name, and LoadFont
			// replaces single Font slots.
			Name = "Default";
			// Takes every font of CurrentFont.Fonts, which LangInfo.FontNo indexes. The same Font
			// objects are referenced, not copied.
			Fonts = new Font[SX2000Data.CurrentFont.Fonts.Length];
			for (int i = 0; i < Fonts.Length; ++i) {
				this.Fonts[i] = SX2000Data.CurrentFont.Fonts[i];
			}

			// Every page holder is created here, so SetLang can dispatch to any of them without a
			// null check.
			this.Comm = new CommonLang();
			this.Pass = new PasswordLang();
			this.Main = new MainLang();
			this.Basic = new BasicLang();
			this.SysConf = new SysConfLang();
			this.SMUnit = new SMUnitLang();
			this.AIUnit = new AIUnitLang();
			this.AOUnit = new AOUnitLang();
			this.RMUnit = new RMUnitLang();
			this.CIUnit = new CIUnitLang();
			this.COUnit = new COUnitLang();
			this.Surveil = new SurveilLang();
			this.Priority = new PriorityLang();
			this.PriSort = new PriSortLang();
			this.ZonePtn = new ZonePtnLang();
			this.BGMPtn = new BGMPtnLang();
			this.PagePtn = new PagePtnLang();
			this.CtrlPtn = new CtrlPtnLang();
			this.EMSound = new EMSeqSoundPtnLang();
			this.EMPtn = new EMSeqPtnLang();
			this.FailPtn = new FailPtnLang();
			this.SysEv = new SysEvLang();
			this.SMEv = new SMEvLang();
			this.AIEv = new AIEvLang();
			this.AOEv = new AOEvLang();
			this.RMEv = new RMEvLang();
			this.CIEv = new CIEvLang();
			this.His = new HistoryLang();
			this.Func = new FunctionLang();
			this.Msg = new MsgLang();
			// Logtool language.
			this.Logtool = new LogtoolLang();

			this.Csv = new CsvLang();
			this.SysSts = new SystemStatusLang();
			this.RootSts = new RootingStatusLang();
			this.CtrlSts = new ControlStatusLang();
		}

		/// <summary>
		/// Setting Strings.
		/// </summary>
		/// <param name="Page">UIPageName.</param>
		/// <param name="Name1">ItemName 1.</param>
		/// <param name="Name2">ItemName 2.</param>
		/// <param name="Index">Item index.</param>
		/// <param name="FontNo">Font number.</param>
		/// <param name="strLang">StringName.</param>
		public void SetLang(string Page, string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			// Page must match a branch exactly under CompareTo; a Page that matches no branch is
			// dropped with no error. All other arguments pass through unchanged to the page
			// holder's own SetLang.
			if (Page.CompareTo("Common") == 0) {
				this.Comm.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Password") == 0) {
				this.Pass.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Main") == 0) {
				this.Main.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Basic") == 0) {
				this.Basic.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("SystemConfig") == 0) {
				this.SysConf.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("SM Unit") == 0) {
				this.SMUnit.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("AI Unit") == 0) {
				this.AIUnit.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("AO Unit") == 0) {
				this.AOUnit.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("RM Unit") == 0) {
				this.RMUnit.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("CI Unit") == 0) {
				this.CIUnit.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("CO Unit") == 0) {
				this.COUnit.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Surveillance") == 0) {
				this.Surveil.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Priority") == 0) {
				this.Priority.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Priority Sort") == 0) {
				this.PriSort.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Zone Pattern") == 0) {
				this.ZonePtn.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("BGM Pattern") == 0) {
				this.BGMPtn.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Page Pattern") == 0) {
				this.PagePtn.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Ctrl Pattern") == 0) {
				this.CtrlPtn.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("EMSequence Pattern") == 0) {
				// "EMSequence Pattern" goes to EMSound and "EMBroadcast Pattern" goes to EMPtn;
				// the CSV page names must follow this pairing.
				this.EMSound.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("EMBroadcast Pattern") == 0) {
				this.EMPtn.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Fail Pattern") == 0) {
				this.FailPtn.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("System Event") == 0) {
				this.SysEv.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("SM Event") == 0) {
				this.SMEv.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("AI Event") == 0) {
				this.AIEv.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("AO Event") == 0) {
				this.AOEv.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("RM Event") == 0) {
				this.RMEv.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("CI Event") == 0) {
				this.CIEv.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("History") == 0) {
				this.His.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Function") == 0) {
				this.Func.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Message") == 0) {
				this.Msg.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			// Logtool
			else if (Page.CompareTo("Logtool") == 0) {
				this.Logtool.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("Csv") == 0) {
				this.Csv.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("SystemStatus") == 0) {
				this.SysSts.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("RootingStatus") == 0) {
				this.RootSts.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
			else if (Page.CompareTo("ControlStatus") == 0) {
				this.CtrlSts.SetLang(Name1, Name2, Index, FontNo, strLang);
			}
		}

		/// <summary>
		/// Release resources, cleanup.
		/// </summary>
		/// <param name="disposing">Release resources.</param>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Release resources, cleanup.
		/// </summary>
		public void Dispose()
		{
			// Discard the Finalize() request, because release processing was completed.
			this.Dispose(true);
			// Avoid execution of the Finilize() protected.
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Language list class.
	/// </summary>
	public class LangList : IDisposable
	{
		// Language array.
		private Lang[] m_Items;

		/// <summary>
		/// Language list class constructor.
		/// </summary>
		public LangList()
		{
			// Item array.
			this.m_Items = new Lang[1];
			// Custom language.
			this.m_Items[0] = new Lang();
		}

		/// <summary>
		/// Return the specified index of the language class.
		/// </summary>
		/// <param name="index">Language class index.</param>
		public Lang get_Item(int index)
		{
			// Both range tests are evaluated because of the non-short-circuit &, but neither can
			// fail on its own; a negative index or one of Count or more throws.
			if ((index >= 0) & (this.m_Items.Length > index)) {
				return this.m_Items[index];
			}
			else {
				throw new System.ArgumentOutOfRangeException("Items[index]");
			}
		}

		/// <summary>
		/// Return the number of language class.
		/// </summary>
		public int Count
		{
			get { return this.m_Items.Length; }
		}

		/// <summary>
		/// Return the specified index of the language class.
		/// </summary>
		/// <param name="index">Language class index.</param>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public Lang this[int index]
		{
			get
			{
				// Same range check as get_Item; the IndexerName attribute exposes this indexer as
				// "Items" to other languages.
				if ((index >= 0) & (this.m_Items.Length > index)) {
					return this.m_Items[index];
				}
				else {
					throw new System.ArgumentOutOfRangeException("Items[index]");
				}
			}
		}

		/// <summary>
		/// Additional language class.
		/// </summary>
		/// <param name="value">Language class.</param>
		public int Add(Lang value)
		{
			// Appends at the end and returns the new position; with 3 items the value goes to
			// index 3 and 3 is returned. Each call reallocates the array.
			int Index = this.m_Items.Length;

			System.Array.Resize(ref this.m_Items, Index + 1);
			this.m_Items[Index] = value;

			return Index;
		}

		/// <summary>
		/// Insert a language class in a specified index.
		/// </summary>
		/// <param name="index">Language class Index.</param>
		/// <param name="value">Language class.</param>
		public int Insert(int index, Lang value)
		{
			// Accepts indexes 0 through Count inclusive, so index == Count appends. For example,
			// Insert(1, X) on [A,B,C] resizes to 4, moves C to 3 and B to 2, then stores X, giving
			// [A,X,B,C].
			if (index >= 0) {
				int i;
				int pMaxIndex;

				pMaxIndex = this.m_Items.Length;
				if (pMaxIndex >= index) {
					i = pMaxIndex;
					System.Array.Resize(ref this.m_Items, i + 1);

					for (; i > index; --i) {
						this.m_Items[i] = this.m_Items[i - 1];
					}
					this.m_Items[index] = value;

					return index;
				}
			}

			throw new System.ArgumentOutOfRangeException("index");
		}

		/// <summary>
		/// Delete the language class in a specified index.
		/// </summary>
		/// <param name="index">Language class index.</param>
		public bool Delete(int index)
		{
			// Items after index move down one place before the array shrinks. The method returns
			// true on success and otherwise throws, so it never returns false.
			if (index >= 0) {
				int i;
				int pMaxIndex;

				pMaxIndex = this.m_Items.Length;
				if (pMaxIndex > index) {
					for (i = index + 1; i < pMaxIndex; ++i) {
						this.m_Items[i - 1] = this.m_Items[i];
					}
					System.Array.Resize(ref this.m_Items, pMaxIndex - 1);

					return true;
				}
			}

			throw new System.ArgumentOutOfRangeException("index");
		}

		/// <summary>
		/// Delete all language pattern.
		/// </summary>
		public void Clear()
		{
			// Leaves zero items, so the indexer throws until something is added; Load adds one
			// Lang straight after clearing.
			System.Array.Resize(ref this.m_Items, 0);
		}

		/// <summary>
		/// Load language pattern.
		/// </summary>
		public void Load()
		{
			string[] AryStr;
			string Str;
			StreamReader Sr;
			int Length;

			// The file is read from the executable's folder and decoded with Encoding.Default, so
			// it must be saved in that encoding.
			string FileName = Application.StartupPath + @"\SX2000Lang.csv";
			try {
				Sr = new StreamReader(FileName, System.Text.Encoding.Default);

				// The reset happens only after the file has opened; if opening throws, control
				// jumps to the catch and the existing list is kept.
				this.Clear();
				this.Add(new Lang());

				// Rows apply in file order. Font and string rows reach only the languages that
				// exist at that moment, so a Language row should come first; languages added later
				// keep default fonts and unset strings.
				while (!Sr.EndOfStream) {
					Str = Sr.ReadLine();
					if (Str.Length == 0) {
						continue;
					}
					if ((Str[0] == '/'	) && (Str[1] == '/')) {	// '//'はコメント行
						continue;
					}

					AryStr = CommaTextToArray(Str);

					// Column layout: field 0 is not read, 1 is the page or keyword, 2 and 3 are
					// the item names, 4 is Index, 5 is the font number, and 6 onward hold one
					// value per language. Because rows under 7 fields are skipped, even Language
					// and Font rows need at least one language column.
					Length = AryStr.Length;
					if (Length < 2) {
						continue;
					}
					if (Length < 7) {
						continue;
					}

					if (AryStr[1].CompareTo("Language") == 0) {
						this.LoadLang(AryStr);
					}
					else if (AryStr[1].CompareTo("Font") == 0) {
						this.LoadFont(AryStr);
					}
					else {
						this.LoadString(AryStr);
					}
				}

				Sr.Close();
			}
			catch (System.Exception e) {
				Debug.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// Load language.
		/// </summary>
		/// <param name="aryStr">CSV array.</param>
		private void LoadLang(string[] aryStr)
		{
			int i;
			int outLength;
			int MaxIndex;

			// Grows the list to one Lang per column from 6 onward. For example, 9 fields and 1
			// item give 9-6-1 = 2, so two Langs are added, making 3. The list never shrinks here,
			// so surplus items keep their earlier names.
			MaxIndex = -6 - this.m_Items.Length + aryStr.Length;
			if (MaxIndex > 0) {
				for (; MaxIndex > 0; --MaxIndex) {
					outLength = this.m_Items.Length;
					System.Array.Resize(ref this.m_Items, outLength + 1);
					this.m_Items[outLength] = new Lang();
				}
			}

			// Column 6+i names item i; every item up to the column count exists after the growth
			// step above.
			MaxIndex = aryStr.Length - 6;
			for (i = 0; i < MaxIndex; ++i) {
				this.m_Items[i].Name = aryStr[i + 6];
			}
		}

		/// <summary>
		/// Load font.
		/// </summary>
		/// <param name="aryStr">CSV array.</param>
		private void LoadFont(string[] aryStr)
		{
			string FontName;
			FontStyle Style;
			int FontSize;
			int FontNo = 0;
			int Index;
			int i;
			int MaxLength;
			bool hasStyleKeyword = false;

			// フォント番号.
			if ((aryStr[5] != null) && (aryStr[5].Length != 0)) {
				try {
					FontNo = System.Convert.ToInt32(aryStr[5]);
				}
				catch (System.Exception) {
				}
			}

			// フォントを確保.
			for (Index = 0; Index < this.m_Items.Length; ++Index) {
				Lang lan = this.m_Items[Index];
				int oldLength = lan.Fonts.Length;
				if (oldLength <= FontNo) {
					// Resize with ref on the public field replaces that Lang's own array, so the
					// loop below sees the new length.
					System.Array.Resize(ref lan.Fonts, FontNo + 1);
				}

				for (i = oldLength; i < this.m_Items[Index].Fonts.Length; ++i) {
					this.m_Items[Index].Fonts[i] = SX2000Data.CurrentFont.Fonts[LangFontSet.Default];
				}
			}

			// フォントロード.
			MaxLength = aryStr.Length - 6;
			if (MaxLength > this.m_Items.Length) {
				MaxLength = this.m_Items.Length;
			}
			for (i = 0; i < MaxLength; ++i) {
				FontName = aryStr[i + 6];
				FontSize = 0;
				Style = FontStyle.Regular;

				// ; でトークン分割.
				int Num = FontName.IndexOf(";");
				if (Num == -1) {
					continue;
				}
				string wName = FontName.Substring(0, Num);
				FontName = FontName.Substring(Num + 1);

				Num = FontName.IndexOf(";");
				if (Num == -1) {
					continue;
				}
				try {
					// The size must be a whole number; "10.5" throws here and the cell is skipped.
					FontSize = System.Convert.ToInt32(FontName.Substring(0, Num));
				}
				catch (System.Exception) {
					continue;
				}
				FontName = FontName.Substring(Num + 1);

				hasStyleKeyword = false;
				if (FontName.Length == 0) {
					continue;
				}

				// "Regular", "Bold", "Italic", "Strikeout", "Underline" のいずれか.
				if (FontName.IndexOf("Regular") != -1) {
					hasStyleKeyword = true;
				}
				if (FontName.IndexOf("Bold") != -1) {
					Style = Style | FontStyle.Bold;
					hasStyleKeyword = true;
				}
				if (FontName.IndexOf("Italic") != -1) {
					Style = Style | FontStyle.Italic;
					hasStyleKeyword = true;
				}
				if (FontName.IndexOf("Strikeout") != -1) {
					Style = Style | FontStyle.Strikeout;
					hasStyleKeyword = true;
				}
				// Underline alone is enough to accept the cell. When none of the keywords appears,
				// the cell is skipped and the slot keeps its previous font.
				if (FontName.IndexOf("Underline") != -1) {
					Style = Style | FontStyle.Underline;
				}
				else {
					if (!hasStyleKeyword) {
						continue;
					}
				}

				this.m_Items[i].Fonts[FontNo] = new Font(wName, (float)FontSize, Style);
			}
		}

		/// <summary>
		/// Load string.
		/// </summary>
		/// <param name="aryStr">CSV array.</param>
		private void LoadString(string[] aryStr)
		{
			int i;
			int MinLength;
			int Length;
			int FontNo = 0;
			int Index = 0;

			// Index.
			if ((aryStr[4] != null) && (aryStr[4].Length != 0)) {
				try {
					Index = System.Convert.ToInt32(aryStr[4]);
				}
				catch (System.Exception) {
				}
			}
			// フォント番号.
			if ((aryStr[5] != null) && (aryStr[5].Length != 0)) {
				try {
					FontNo = System.Convert.ToInt32(aryStr[5]);
				}
				catch (System.Exception) {
				}
			}

			Length = aryStr.Length;
			if (Length < 7) {
				for (i = 0; i < this.m_Items.Length; ++i) {
					this.m_Items[i].SetLang(aryStr[1], aryStr[2], aryStr[3], Index, FontNo, "");
				}
			}
			else {
				// Only as many columns as there are languages are read. For example, 8 fields and
				// 3 languages give MinLength 2, so columns 6 and 7 reach languages 0 and 1, and
				// language 2 is untouched.
				MinLength = Length - 6;
				if (MinLength > this.m_Items.Length) {
					MinLength = this.m_Items.Length;
				}
				if (MinLength > 0) {
					for (i = 6; (i - 6) < MinLength; ++i) {
						// An empty cell is skipped, so that language keeps whatever it already had
						// for this item.
						if ((aryStr[i] != null) && (aryStr[i].Length != 0)) {
							this.m_Items[i - 6].SetLang(aryStr[1], aryStr[2], aryStr[3], Index, FontNo, aryStr[i]);
						}
					}
				}
			}
		}

		/// <summary>
		/// フォーマットをカンマで区切った文字列を 文字配列に変換する.
		/// </summary>
		/// <param name="src">フォーマットをカンマで区切った文字列.</param>
		/// <returns>文字配列.</returns>
		public static string[] CommaTextToArray(string src)
		{
			// Splits on commas. A quoted field keeps the exact text between its quote and the next
			// quote, commas included, while text before the opening quote and after the closing
			// quote up to the next comma is dropped. For example, x,"a,b",c gives x, then a,b with
			// the comma kept, then c.
			string[] aryS = new string[0];
			int i;
			int n;
			char[] ch = { ',', '"' };

			// Each pass cuts one field off the front of src. A trailing comma leaves src empty, so
			// "a,b," gives two fields, while "a,,b" gives three with an empty middle. Empty input
			// gives an empty array.
			while (src.Length != 0) {
				n = src.IndexOfAny(ch);
				if (n != -1) {
					if (src[n] == ch[0]) {
						i =  aryS.Length;
						System.Array.Resize(ref aryS, i + 1);
						aryS[i] = src.Substring(0, n);
						src = src.Substring(n + 1);

						continue;
					}
					// Without a closing quote no field is added, and parsing resumes after the
					// next comma following the opening quote.
					int x = src.IndexOf(ch[1], n + 1);
					int m = n + 1;
					if (x != -1) {
						i =  aryS.Length;
						System.Array.Resize(ref aryS, i + 1);
						aryS[i] = src.Substring(n + 1, x - n - 1);
						m = x + 1;
					}

					m = src.IndexOf(ch[0], m);
					if (m != -1) {
						src = src.Substring(m + 1);
					}
					else {
						src = "";
					}
				}
				else {
					i =  aryS.Length;
					System.Array.Resize(ref aryS, i + 1);
					aryS[i] = src;
					src = "";
				}
			}

			for (i = 0; i < aryS.Length; ++i) {
				// A literal backslash followed by n becomes a real newline, so a single CSV line
				// can carry multi-line text.
				aryS[i] = aryS[i].Replace("\\n", "\n");
			}

			return aryS;
		}

		/// <summary>
		/// Release resources, cleanup.
		/// </summary>
		/// <param name="disposing">Release resources.</param>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Release resources, cleanup.
		/// </summary>
		public void Dispose()
		{
			// Discard the Finalize() request, because release processing was completed.
			this.Dispose(true);
			// Avoid execution of the Finilize() protected.
			System.GC.SuppressFinalize(this);
		}
	}
}
