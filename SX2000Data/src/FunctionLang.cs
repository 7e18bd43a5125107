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
			// A label's position in this array is the label number stored in the HistoryLangTbl
			// tables, so entries must not be reordered or removed. The count must stay exactly
			// STRING_MAX, or the sized initializer fails to compile. Font number 0 stays until
			// SetLang replaces it.
			m_Function = new LangInfo[STRING_MAX] { new LangInfo("-", 0),
														new LangInfo("Zone selection(Pattern)", 0),
														new LangInfo("Zone selection(Individual)", 0),
														new LangInfo("Zone selection clear", 0),
														new LangInfo("Lamp test", 0),
														new LangInfo("BGM pattern change/end", 0),
														new LangInfo("Failure output receipt", 0),
														new LangInfo("Failure output reset", 0),
														new LangInfo("Emergency broadcast pattern start", 0),
														new LangInfo("Emergency broadcast pattern stop", 0),
														new LangInfo("Emergency sequence stop", 0),
														new LangInfo("Emergency sequence phase shift", 0),
														new LangInfo("Emergency reset", 0),
														new LangInfo("TALK", 0),
														new LangInfo("General broadcast", 0),
														new LangInfo("Volume change", 0),
														new LangInfo("Time adjustment", 0),
														new LangInfo("External failure input", 0),
														new LangInfo("Zone volume adjustment(Pulse)", 0),
														new LangInfo("Zone volume attenuation(Level)", 0),
														new LangInfo("CPU OFF", 0),
														new LangInfo("Channel ON/OFF", 0),
														new LangInfo("Emergency 24V cutting", 0),
														new LangInfo("Standby amplifier changeover", 0),
														new LangInfo("Normal mode", 0),
														new LangInfo("Power failure(in normal mode)", 0),
														new LangInfo("Emergency mode", 0),
														new LangInfo("Power failure(in emergency mode)", 0),
														new LangInfo("Data abnormality (or card uninsertion)", 0),
														new LangInfo("Initialization mode", 0),
														new LangInfo("Time", 0),
														new LangInfo("Unit settings", 0),
														new LangInfo("Log", 0),
														new LangInfo("Time setting", 0),
														new LangInfo("SM control input", 0),
														new LangInfo("AO control input", 0),
														new LangInfo("SM control output", 0),
														new LangInfo("AO control output", 0),
														new LangInfo("AI-SLOT broadcast request", 0),
														new LangInfo("AI-SLOT broadcast end", 0),
														new LangInfo("AI input volume change request", 0),
														new LangInfo("AI input volume change end", 0),
														new LangInfo("AO PAGE volume change request", 0),
														new LangInfo("AO PAGE volume change end", 0),
														new LangInfo("AO BGM volume change request", 0),
														new LangInfo("AO BGM volume change end", 0),
														new LangInfo("System reset", 0),
														new LangInfo("AI control input", 0),
														new LangInfo("AI control output", 0),
														new LangInfo("Analog link connector", 0),
														new LangInfo("Unit power abnormality", 0),
														new LangInfo("Fuse broken", 0),
														new LangInfo("SX link connector", 0),
														new LangInfo("Failure", 0),
														new LangInfo("Setting data abnormality", 0),
														new LangInfo("Sound source data abnormality", 0),
														new LangInfo("Card not inserted / not properly inserted", 0),
														new LangInfo("DS link connector", 0),
														new LangInfo("AC-mains failure", 0),
														new LangInfo("Charging circuit failure", 0),
														new LangInfo("Battery failure", 0),
														new LangInfo("DC power abnormality(power failure)", 0),
														new LangInfo("PCB power abnormality", 0),
														new LangInfo("Unit starting abnormality", 0),
														new LangInfo("Connected confirmation error", 0),
														new LangInfo("RM link connector", 0),
														new LangInfo("Slot composition abnormality", 0),
														new LangInfo("Model abnormality", 0),
														new LangInfo("Microphone failure", 0),
														new LangInfo("Microphone connector failure", 0),
														new LangInfo("Talk key failure", 0),
														new LangInfo("Emergency key failure", 0),
														new LangInfo("Audio line abnormality", 0),
														new LangInfo("Abnormality of the number of RM-210", 0),
														new LangInfo("Amplifier link connector", 0),
														new LangInfo("Standby amplifier link connector", 0),
														new LangInfo("CI/CO link connector", 0),
														new LangInfo("Amplifier pilot tone abnormality", 0),
														new LangInfo("Abnormality between amplifier and SP", 0),
														new LangInfo("DC fuse broken", 0),
														new LangInfo("Overheat", 0),
														new LangInfo("Open circuit", 0),
														new LangInfo("Short circuit", 0),
														new LangInfo("Earth leakage", 0),
														new LangInfo("Initialization abnormality", 0),
														new LangInfo("Abnormality between AO and SP", 0),
														new LangInfo("Reading of SX2000.s2d", 0),
														new LangInfo("Capacity shortage in area for history", 0),
														new LangInfo("FAULT ADD", 0),
														new LangInfo("FAULT PLAY", 0),
														new LangInfo("FAULT STOP", 0),
														new LangInfo("FAULT REWIND", 0),
														new LangInfo("CI control input", 0),
														new LangInfo("CO control output", 0),
														new LangInfo("Maintenance mode", 0),
														new LangInfo("General EV message start/end", 0),
														new LangInfo("General broadcast(Level)", 0),
														new LangInfo("General broadcast(Pulse)", 0),
														new LangInfo("RM broadcast status", 0),
														new LangInfo("The unexpected insertion", 0),
														new LangInfo("System settings", 0)
													};
		}

		/// <summary>
		/// 機能文字列配列
		/// </summary>
		public LangInfo this[int idx]
		{
			get
			{
				// 念のためチェック
				if (idx >= 0 && idx < STRING_MAX)
				{
					return m_Function[idx];
				}
				// An out-of-range index returns a fresh empty entry rather than throwing. Changes
				// made to that entry are not stored in the array.
				return new LangInfo("", 0);
			}
			set
			{
				// 念のためチェック
				if (idx >= 0 && idx < STRING_MAX)
				{
					// Out-of-range writes are silently ignored.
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
			string Ret = "";
			int	nIndex;

			// The log kind is 1-based, so kind 1 selects case 0. Kind 0, kinds 8, 9, 11 to 15 and
			// anything above 16 fall to default and return an empty label.
			switch (kind - 1)
			{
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
				case 5:
					// モード
					if (equip > 0)
					{
						return Ret;
					}
					else
					{
						int nFunction = function;
						// Mode codes 0 to 6 index the table directly, while codes 16, 32 and 255
						// are remapped to columns 4, 5 and 6. For example, 32 reads column 5. Any
						// other code above 6 returns an empty label.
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
				case 15:
					// 故障
					if (equip > 8 ||
						factor > 10 ||
						function > 4)
					{
						return Ret;
					}
					// Failure labels are looked up by three codes: equip 0 to 8, factor 0 to 10
					// and function 0 to 4. The factor code is ignored by every other kind.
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
			int max = 0;
			int nIndex;

			for (nIndex = 0; nIndex < m_Function.Length; nIndex++)
			{
				// Encoding.Default is the machine's ANSI code page, so the result depends on the
				// system locale and on any translated text. For example, "Zone selection(Pattern)"
				// counts 23 bytes, and a double-byte character counts 2 in a DBCS code page.
				int bytecount = System.Text.Encoding.Default.GetByteCount(m_Function[nIndex].Text);
				if (max < bytecount)
				{
					max = bytecount;
				}
			}

			// The array always holds STRING_MAX entries, so this is the longest current label,
			// never a value from an empty list.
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
			// Only entries of the "Data" group named "Function" apply here. Other names are
			// ignored, so every line of a language file can be passed in.
			if (Name1.CompareTo("Data") == 0 &&
				Name2.CompareTo("Function") == 0)
			{
				if (Index < m_Function.Length)
				{
					// The entry is updated in place, so later GetString calls return the
					// translated text.
					m_Function[Index].Text = strLang;
					m_Function[Index].FontNo = FontNo;
				}
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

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
		NONE = 0,			// -
		BGMP = 5,			// BGM pattern change/end
		FAIRC = 6,			// Failure output receipt
		FAIRE = 7,			// Failure output reset
		EMGST = 8,			// Emergency broadcast pattern start
		EMGSTOP = 9,		// Emergency broadcast pattern stop
		EMGSEQSTOP = 10,	// Emergency sequence stop
		EMGFUNC = 11,		// Emergency sequence phase shift
		EMGED = 12,			// Emergency reset
		WORK = 14,			// General broadcast
		TIME = 16,			// Time adjustment
		FAISU = 17,			// External failure input
		VADJP = 18,			// Zone volume adjustment(Pulse)
		RDMVADJM = 19,		// Zone volume attenuation(Level)
		WCHANGE = 21,		// Channel ON/OFF
		WPULSE = 97,		// General broadcast(Pulse)
	}
}
