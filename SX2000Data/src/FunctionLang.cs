/*
 * Holds the 101 function labels used in history entries, indexed by label number, and turns a
 * history record's kind, equipment, factor and function bytes into label text. GetString checks
 * each byte against limits that depend on the kind and picks a label number from a HistoryLangTbl
 * table. It then reads the text from the shared m_Function array. SetLang replaces entries in that
 * array with text and font numbers from a language file, and GetMaxByteCount measures the longest
 * label. Label numbers are positions in the array, and LangFunc names some of them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SX2000Data
{
	/// <summary>
	/// 機能ラベル文字列クラス
	/// </summary>
	public class FunctionLang : IDisposable
	{
		/// <summary>
		/// 文字列定数
		/// </summary>
		private const int STRING_MAX = 101;

		// 機能文字列格納変数
		private LangInfo[] m_Function;

		/// <summary>
		/// デフォルトコンストラクタ	
		/// </summary>
		public FunctionLang()
		{
			// English default labels. Each label's position is its label number, so LangFunc and
			// the values returned by the HistoryLangTbl lookups depend on this order. The array
			// has an explicit size, so the initializer must list exactly STRING_MAX items: adding
			// or removing a label also means changing STRING_MAX.
			m_Function = new LangInfo[STRING_MAX] { new LangInfo("-", LangFontSet.Default),
														new LangInfo("Zone selection(Pattern)", LangFontSet.Default),
														new LangInfo("Zone selection(Individual)", LangFontSet.Default),
														new LangInfo("Zone selection clear", LangFontSet.Default),
														new LangInfo("Lamp test", LangFontSet.Default),
														new LangInfo("BGM pattern change/end", LangFontSet.Default),
														new LangInfo("Failure output receipt", LangFontSet.Default),
														new LangInfo("Failure output reset", LangFontSet.Default),
														new LangInfo("Emergency broadcast pattern start", LangFontSet.Default),
														new LangInfo("Emergency broadcast pattern stop", LangFontSet.Default),
														new LangInfo("Emergency sequence stop", LangFontSet.Default),
														new LangInfo("Emergency sequence phase shift", LangFontSet.Default),
														new LangInfo("Emergency reset", LangFontSet.Default),
														new LangInfo("TALK", LangFontSet.Default),
														new LangInfo("General broadcast", LangFontSet.Default),
														new LangInfo("Volume change", LangFontSet.Default),
														new LangInfo("Time adjustment", LangFontSet.Default),
														new LangInfo("External failure input", LangFontSet.Default),
														new LangInfo("Zone volume adjustment(Pulse)", LangFontSet.Default),
														new LangInfo("Zone volume attenuation(Level)", LangFontSet.Default),
														new LangInfo("CPU OFF", LangFontSet.Default),
														new LangInfo("Channel ON/OFF", LangFontSet.Default),
														new LangInfo("Emergency 24V cutting", LangFontSet.Default),
														new LangInfo("Standby amplifier changeover", LangFontSet.Default),
														new LangInfo("Normal mode", LangFontSet.Default),
														new LangInfo("Power failure(in normal mode)", LangFontSet.Default),
														new LangInfo("Emergency mode", LangFontSet.Default),
														new LangInfo("Power failure(in emergency mode)", LangFontSet.Default),
														new LangInfo("Data abnormality (or card uninsertion)", LangFontSet.Default),
														new LangInfo("Initialization mode", LangFontSet.Default),
														new LangInfo("Time", LangFontSet.Default),
														new LangInfo("Unit settings", LangFontSet.Default),
														new LangInfo("Log", LangFontSet.Default),
														new LangInfo("Time setting", LangFontSet.Default),
														new LangInfo("SM control input", LangFontSet.Default),
														new LangInfo("AO control input", LangFontSet.Default),
														new LangInfo("SM control output", LangFontSet.Default),
														new LangInfo("AO control output", LangFontSet.Default),
														new LangInfo("AI-SLOT broadcast request", LangFontSet.Default),
														new LangInfo("AI-SLOT broadcast end", LangFontSet.Default),
														new LangInfo("AI input volume change request", LangFontSet.Default),
														new LangInfo("AI input volume change end", LangFontSet.Default),
														new LangInfo("AO PAGE volume change request", LangFontSet.Default),
														new LangInfo("AO PAGE volume change end", LangFontSet.Default),
														new LangInfo("AO BGM volume change request", LangFontSet.Default),
														new LangInfo("AO BGM volume change end", LangFontSet.Default),
														new LangInfo("System reset", LangFontSet.Default),
														new LangInfo("AI control input", LangFontSet.Default),
														new LangInfo("AI control output", LangFontSet.Default),
														new LangInfo("Analog link connector", LangFontSet.Default),
														new LangInfo("Unit power abnormality", LangFontSet.Default),
														new LangInfo("Fuse broken", LangFontSet.Default),
														new LangInfo("SX link connector", LangFontSet.Default),
														new LangInfo("Failure", LangFontSet.Default),
														new LangInfo("Setting data abnormality", LangFontSet.Default),
														new LangInfo("Sound source data abnormality", LangFontSet.Default),
														new LangInfo("Card not inserted / not properly inserted", LangFontSet.Default),
														new LangInfo("DS link connector", LangFontSet.Default),
														new LangInfo("AC-mains failure", LangFontSet.Default),
														new LangInfo("Charging circuit failure", LangFontSet.Default),
														new LangInfo("Battery failure", LangFontSet.Default),
														new LangInfo("DC power abnormality(power failure)", LangFontSet.Default),
														new LangInfo("PCB power abnormality", LangFontSet.Default),
														new LangInfo("Unit starting abnormality", LangFontSet.Default),
														new LangInfo("Connected confirmation error", LangFontSet.Default),
														new LangInfo("RM link connector", LangFontSet.Default),
														new LangInfo("Slot composition abnormality", LangFontSet.Default),
														new LangInfo("Model abnormality", LangFontSet.Default),
														new LangInfo("Microphone failure", LangFontSet.Default),
														new LangInfo("Microphone connector failure", LangFontSet.Default),
														new LangInfo("Talk key failure", LangFontSet.Default),
														new LangInfo("Emergency key failure", LangFontSet.Default),
														new LangInfo("Audio line abnormality", LangFontSet.Default),
														new LangInfo("Abnormality of the number of RM-210", LangFontSet.Default),
														new LangInfo("Amplifier link connector", LangFontSet.Default),
														new LangInfo("Standby amplifier link connector", LangFontSet.Default),
														new LangInfo("CI/CO link connector", LangFontSet.Default),
														new LangInfo("Amplifier pilot tone abnormality", LangFontSet.Default),
														new LangInfo("Abnormality between amplifier and SP", LangFontSet.Default),
														new LangInfo("DC fuse broken", LangFontSet.Default),
														new LangInfo("Overheat", LangFontSet.Default),
														new LangInfo("Open circuit", LangFontSet.Default),
														new LangInfo("Short circuit", LangFontSet.Default),
														new LangInfo("Earth leakage", LangFontSet.Default),
														new LangInfo("Initialization abnormality", LangFontSet.Default),
														new LangInfo("Abnormality between AO and SP", LangFontSet.Default),
														new LangInfo("Reading of SX2000.s2d", LangFontSet.Default),
														new LangInfo("Capacity shortage in area for history", LangFontSet.Default),
														new LangInfo("FAULT ADD", LangFontSet.Default),
														new LangInfo("FAULT PLAY", LangFontSet.Default),
														new LangInfo("FAULT STOP", LangFontSet.Default),
														new LangInfo("FAULT REWIND", LangFontSet.Default),
														new LangInfo("CI control input", LangFontSet.Default),
														new LangInfo("CO control output", LangFontSet.Default),
														new LangInfo("Maintenance mode", LangFontSet.Default),
														new LangInfo("General EV message start/end", LangFontSet.Default),
														new LangInfo("General broadcast(Level)", LangFontSet.Default),
														new LangInfo("General broadcast(Pulse)", LangFontSet.Default),
														new LangInfo("RM broadcast status", LangFontSet.Default),
														new LangInfo("The unexpected insertion", LangFontSet.Default),
														new LangInfo("System settings", LangFontSet.Default)
													};
		}

		/// <summary>
		/// 機能文字列配列
		/// </summary>
		public LangInfo this[int idx]
		{
			// Out-of-range reads never throw.
			get
			{
				// 念のためチェック
				if (idx >= 0 && idx < STRING_MAX)
				{
					return m_Function[idx];
				}
				// Returns a new LangInfo with empty text and the default font set, which is not
				// stored in the array, so changes to it are lost.
				return new LangInfo("", LangFontSet.Default);
			}
			// Writes outside 0 to STRING_MAX - 1 are dropped without any error.
			set
			{
				// 念のためチェック
				if (idx >= 0 && idx < STRING_MAX)
				{
					m_Function[idx] = value;
				}
			}
		}

		/// <summary>
		/// 機能ラベルを取得する
		/// </summary>
		/// <param name="kind">履歴種類</param>
		/// <param name="equip">種別番号</param>
		/// <param name="factor">要因番号</param>
		/// <param name="function">機能ラベル番号</param>
		public string GetString(byte kind, byte equip, byte factor, byte function)
		{
			// Empty string is the result for every rejected input: an unknown kind, an
			// out-of-range byte, or a table entry outside the label range.
			string Ret = "";
			int	nIndex;

			// The kind is 1-based, and the subtraction is done in int. Kind 0 becomes -1 and goes
			// to default, so the handled kinds are 1 to 7, 10 and 16.
			switch (kind - 1)
			{
				// Each case first checks equip and function against that kind's limits, so only
				// values inside those limits reach the table lookup. For example, kind 1 accepts
				// only equip 0 and function 0 to 19.
				case 0:
					// RM
					if (equip > 0 ||
						function > 19)
					{
						return Ret;
					}
					nIndex = HistoryLangTbl.Function_RM[equip, function];
					break;
				case 1:
					// SM
					if (equip > 3 ||
						function > 16)
					{
						return Ret;
					}
					nIndex = HistoryLangTbl.Function_SM[equip, function];
					break;
				case 2:
					// AI
					if (equip > 3 ||
						function > 16)
					{
						return Ret;
					}
					nIndex = HistoryLangTbl.Function_AI[equip, function];
					break;
				case 3:
					// AO
					if (equip > 4 ||
						function > 16)
					{
						return Ret;
					}
					nIndex = HistoryLangTbl.Function_AO[equip, function];
					break;
				case 4:
					// CI
					if (equip > 0 ||
						function > 16)
					{
						return Ret;
					}
					nIndex = HistoryLangTbl.Function_CI[equip, function];
					break;
				// Mode function codes are not dense. Codes 16, 32 and 255 are folded into columns
				// 4, 5 and 6. Codes 0 to 6 pass through unchanged, so code 4 and code 16 read the
				// same column. Any other code, such as 7 or 100, stays above 6 and is rejected.
				case 5:
					// モード
					if (equip > 0)
					{
						return Ret;
					}
					else
					{
						int nFunction = function;
						if (function == 16)
						{
							nFunction = 4;
						}
						else if (function == 32)
						{
							nFunction = 5;
						}
						else if (function == 255)
						{
							nFunction = 6;
						}
						if (nFunction < 0 ||
							nFunction > 6)
						{
							return Ret;
						}
						nIndex = HistoryLangTbl.Function_Mode[equip, nFunction];
					}

					break;
				case 6:
					// 更新
					if (equip > 0 ||
						function > 3)
					{
						return Ret;
					}
					nIndex = HistoryLangTbl.Function_Update[equip, function];
					break;
				case 9:
					// PC
					if (equip > 0 ||
						function > 17)
					{
						return Ret;
					}
					nIndex = HistoryLangTbl.Function_PC[equip, function];
					break;
				// Failure records also use the factor byte, through a three-dimensional table:
				// equip 0 to 8, factor 0 to 10 and function 0 to 4. For example, kind 16 with
				// equip 2, factor 3 and function 1 reads Function_Fail[2, 3, 1].
				case 15:
					// 故障
					if (equip > 8 ||
						factor > 10 ||
						function > 4)
					{
						return Ret;
					}
					nIndex = HistoryLangTbl.Function_Fail[equip, factor, function];
					break;
				default:
					return Ret;
			}

			// 文字列定数の範囲チェック
			if (nIndex >= 0 && nIndex < STRING_MAX)
			{
				Ret = m_Function[nIndex].Text;
			}
			return Ret;
		}

		/// <summary>
		/// 機能ラベルの最大バイト数を取得する
		/// </summary>
		/// <returns>最大バイト数</returns>
		public int GetMaxByteCount()
		{
			// Counts bytes rather than characters, using Encoding.Default. The result therefore
			// depends on that encoding: an ASCII label such as "Failure" counts 7, but a label
			// that SetLang loaded in a multibyte script counts more than its character length.
			int max = 0;
			int nIndex;

			// Scans all 101 entries, including any changed through the indexer or SetLang, so call
			// it after loading the language file to get a size that covers the loaded text.
			for (nIndex = 0; nIndex < m_Function.Length; nIndex++)
			{
				int bytecount = System.Text.Encoding.Default.GetByteCount(m_Function[nIndex].Text);
				if (max < bytecount)
				{
					max = bytecount;
				}
			}

			return max;
		}

		/// <summary>
		/// 各国語情報ファイルを基に機能ラベルを設定する
		/// </summary>
		/// <param name="Name1">語群名</param>
		/// <param name="Name2">文字列名</param>
		/// <param name="Index">配列インデックス</param>
		/// <param name="FontNo">フォント番号</param>
		/// <param name="strLang">文字列</param>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			// Only the "Data"/"Function" group from the language file applies here, and other name
			// pairs are ignored. CompareTo is a culture-sensitive comparison, not an ordinal one.
			if (Name1.CompareTo("Data") == 0 &&
				Name2.CompareTo("Function") == 0)
			{
				// Index selects the label number directly. An index at or past the array length is
				// ignored.
				if (Index < m_Function.Length)
				{
					// Changes the existing entry's text and font number instead of replacing the
					// LangInfo.
					m_Function[Index].Text = strLang;
					m_Function[Index].FontNo = FontNo;
				}
			}
		}

		/// <summary>
		/// Has no resources to release. The MarshalAs attribute marshals the flag as a one-byte
		/// boolean.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Runs the disposing path and then stops any finalizer from running for this instance.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// 機能ラベル番号 (FunctionLang の文字列の添字)
	/// </summary>
	public enum LangFunc
	{
		/// <summary>
		/// Each value is a position in the label array built by the constructor, and the trailing
		/// comment shows that position's default English text. Only some positions have names here,
		/// so 1 to 4, 13, 15, 20 and 22 to 96 must still be used as plain numbers.
		/// </summary>
		NONE = 0,			// -
		BGMP = 5,			// BGM pattern change/end
		FAIRC = 6,			// Failure output receipt
		FAIRE = 7,			// Failure output reset
		EMGST = 8,			// Emergency broadcast pattern start
		EMGSTOP = 9,		// Emergency broadcast pattern stop
		EMGSEQSTOP = 10,	// Emergency sequence stop
		EMGFUNC = 11,		// Emergency sequence phase shift
		EMGED = 12,			// Emergency reset
		/// <summary>
		/// Position 14 is plain "General broadcast", which is separate from the Level and Pulse
		/// variants at 96 and 97.
		/// </summary>
		WORK = 14,			// General broadcast
		TIME = 16,			// Time adjustment
		FAISU = 17,			// External failure input
		VADJP = 18,			// Zone volume adjustment(Pulse)
		RDMVADJM = 19,		// Zone volume attenuation(Level)
		WCHANGE = 21,		// Channel ON/OFF
		/// <summary>
		/// Matches "General broadcast(Pulse)" at position 97, near the end of the array. Moving
		/// entries in the constructor would silently change what this name shows.
		/// </summary>
		WPULSE = 97,		// General broadcast(Pulse)
	}
}
