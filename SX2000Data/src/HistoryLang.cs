/*
 * Turns the numeric fields of a history (log) record into display text and holds the column
 * captions, button labels and date format for the view that shows those records. The constructor
 * fills English defaults into fixed-size LangInfo lists, and SetLang can overwrite any caption or
 * list entry with text and a font number for another language. Each Get*String method takes raw
 * byte codes (kind, equip, factor, function, contents, action). It looks up a category number in a
 * HistoryLangTbl table or a switch, picks a list entry from that number, and fills any {0}/{1}
 * placeholders from the record's values. Any code that falls outside a table or switch yields an
 * empty string rather than an exception.
 */
using System;
using System.Windows.Forms;

namespace SX2000Data
{
	/// <summary>
	/// Implements IDisposable, but it holds no unmanaged resources, so disposing has no effect
	/// beyond suppressing finalization.
	/// </summary>
	public class HistoryLang : IDisposable
    {
		/// <summary>
		/// Captions for the grid columns and the buttons. SetLang replaces their Text and FontNo by
		/// name under the "Grid" and "Button" groups.
		/// </summary>
		public LangInfo No;
		public LangInfo Date;
		public LangInfo Mode;
		public LangInfo Event;
		public LangInfo Equipment;
		public LangInfo Address;
		public LangInfo Factor;
		public LangInfo Function;
		public LangInfo Contents1;
		public LangInfo Contents2;
		public LangInfo Action;
		public LangInfo LoadButton;
		public LangInfo SaveButton;
		public LangInfo UpdateButton;
		public LangInfo StopButton;
		/// <summary>
		/// Holds a .NET custom date/time format string rather than display text. It is kept as a
		/// LangInfo so a language file can replace it through the "Combobox"/"DateFormat" entry of
		/// SetLang.
		/// </summary>
		public LangInfo DateFormat;

		/// <summary>
		/// Lengths of the lookup lists below. They are also the upper bounds the accessors and
		/// several Get methods test before indexing, so a list that grows needs its constant raised
		/// with it.
		/// </summary>
		static int MODE_MAX = 7;
		static int EVENT_MAX = 3;
		static int EQUIPMENT_MAX = 15;
		static int ADDRESS_MAX = 7;
		static int FACTOR_MAX = 36;
		static int CONTENTS1_MAX = 39;
		static int CONTENTS2_MAX = 23;
		static int ACTION_MAX = 25;

		/// <summary>
		/// One list per history column. Entries are chosen by position, and the Get methods refer
		/// to many positions by literal number, so the order set in the constructor matters.
		/// </summary>
		LangInfo[] m_ModeList = new LangInfo[MODE_MAX];
		LangInfo[] m_EventList = new LangInfo[EVENT_MAX];
		LangInfo[] m_EquipmentList = new LangInfo[EQUIPMENT_MAX];
		LangInfo[] m_AddressList = new LangInfo[ADDRESS_MAX];
		LangInfo[] m_FactorList = new LangInfo[FACTOR_MAX];
		LangInfo[] m_Contents1List = new LangInfo[CONTENTS1_MAX];
		LangInfo[] m_Contents2List = new LangInfo[CONTENTS2_MAX];
		LangInfo[] m_ActionList = new LangInfo[ACTION_MAX];

		public HistoryLang()
		{
			// English defaults. They stay in effect for any entry that SetLang is never called
			// for.
			No				= new LangInfo("No.", LangFontSet.Default);
			Date			= new LangInfo("Y/M/D h:m:s", LangFontSet.Default);
			Mode			= new LangInfo("Mode", LangFontSet.Default);
			Event			= new LangInfo("Kind", LangFontSet.Default);
			Equipment		= new LangInfo("Equipment", LangFontSet.Default);
			Address			= new LangInfo("Address", LangFontSet.Default);
			Factor			= new LangInfo("Factor", LangFontSet.Default);
			Function		= new LangInfo("Function", LangFontSet.Default);
			Contents1		= new LangInfo("Contents 1", LangFontSet.Default);
			Contents2		= new LangInfo("Contents 2", LangFontSet.Default);
			Action			= new LangInfo("Action", LangFontSet.Default);
			LoadButton		= new LangInfo("Read log file", LangFontSet.Default);
			SaveButton		= new LangInfo("Save log file", LangFontSet.Default);
			UpdateButton	= new LangInfo("Update", LangFontSet.Default);
			StopButton		= new LangInfo("Stop", LangFontSet.Default);
			DateFormat		= new LangInfo("yyyy/MM/dd HH:mm:ss", LangFontSet.Default);

			// Positions here are not the raw mode byte. GetModeString maps codes 16, 32 and 255
			// onto indices 4, 6 and 5.
			m_ModeList[0] = new LangInfo("Normal", LangFontSet.Default);
			m_ModeList[1] = new LangInfo("Power failure(N)", LangFontSet.Default);
			m_ModeList[2] = new LangInfo("Emergency", LangFontSet.Default);
			m_ModeList[3] = new LangInfo("Power failure(E)", LangFontSet.Default);
			m_ModeList[4] = new LangInfo("Data abnormality", LangFontSet.Default);
			m_ModeList[5] = new LangInfo("Initialization", LangFontSet.Default);
			m_ModeList[6] = new LangInfo("Maintenance", LangFontSet.Default);
			m_EventList[0] = new LangInfo("Event", LangFontSet.Default);
			m_EventList[1] = new LangInfo("Failure", LangFontSet.Default);
			m_EventList[2] = new LangInfo("Error", LangFontSet.Default);
			m_EquipmentList[0] = new LangInfo("SM", LangFontSet.Default);
			m_EquipmentList[1] = new LangInfo("AI", LangFontSet.Default);
			m_EquipmentList[2] = new LangInfo("AO", LangFontSet.Default);
			m_EquipmentList[3] = new LangInfo("RM", LangFontSet.Default);
			m_EquipmentList[4] = new LangInfo("CI", LangFontSet.Default);
			m_EquipmentList[5] = new LangInfo("CO", LangFontSet.Default);
			m_EquipmentList[6] = new LangInfo("SP", LangFontSet.Default);
			m_EquipmentList[7] = new LangInfo("CPU OFF", LangFontSet.Default);
			m_EquipmentList[8] = new LangInfo("SM KEY", LangFontSet.Default);
			m_EquipmentList[9] = new LangInfo("Setting data", LangFontSet.Default);
			m_EquipmentList[10] = new LangInfo("System", LangFontSet.Default);
			m_EquipmentList[11] = new LangInfo("PC", LangFontSet.Default);
			m_EquipmentList[12] = new LangInfo("Amplifier", LangFontSet.Default);
			m_EquipmentList[13] = new LangInfo("Standby amplifier", LangFontSet.Default);
			m_EquipmentList[14] = new LangInfo("Loudspeaker", LangFontSet.Default);
			// Address patterns are formatted by GetAddressString. {0} and {1} receive either one
			// combined 16-bit number or the two address bytes, so replacement text must keep the
			// same placeholders. SetLang has no branch for this list.
			m_AddressList[0] = new LangInfo("", LangFontSet.Default);
			m_AddressList[1] = new LangInfo("{0}", LangFontSet.Default);
			m_AddressList[2] = new LangInfo("AI{0}", LangFontSet.Default);
			m_AddressList[3] = new LangInfo("AO{0}", LangFontSet.Default);
			m_AddressList[4] = new LangInfo("AI{1}-ID{0}", LangFontSet.Default);
			m_AddressList[5] = new LangInfo("AO{1}-Zone{0}", LangFontSet.Default);
			m_AddressList[6] = new LangInfo("AO{1}-ID{0}", LangFontSet.Default);
			// Indices 1–4 take the factor byte as {0}. Indices 30–34 are reached only through the
			// special factor codes 0x7c–0x80 in GetFactorString.
			m_FactorList[0] = new LangInfo("", LangFontSet.Default);
			m_FactorList[1] = new LangInfo("KEY{0}", LangFontSet.Default);
			m_FactorList[2] = new LangInfo("Control input{0}", LangFontSet.Default);
			m_FactorList[3] = new LangInfo("Function key{0}", LangFontSet.Default);
			m_FactorList[4] = new LangInfo("Channel key{0}", LangFontSet.Default);
			m_FactorList[5] = new LangInfo("ANALOG LINK", LangFontSet.Default);
			m_FactorList[6] = new LangInfo("DC POWER", LangFontSet.Default);
			m_FactorList[7] = new LangInfo("SX LINK", LangFontSet.Default);
			m_FactorList[8] = new LangInfo("Control input", LangFontSet.Default);
			m_FactorList[9] = new LangInfo("Card abnormality", LangFontSet.Default);
			m_FactorList[10] = new LangInfo("DS LINK", LangFontSet.Default);
			m_FactorList[11] = new LangInfo("DS", LangFontSet.Default);
			m_FactorList[12] = new LangInfo("Unit failure", LangFontSet.Default);
			m_FactorList[13] = new LangInfo("SM-AI", LangFontSet.Default);
			m_FactorList[14] = new LangInfo("RM LINK", LangFontSet.Default);
			m_FactorList[15] = new LangInfo("Composition", LangFontSet.Default);
			m_FactorList[16] = new LangInfo("Microphone", LangFontSet.Default);
			m_FactorList[17] = new LangInfo("KEY", LangFontSet.Default);
			m_FactorList[18] = new LangInfo("AI-RM", LangFontSet.Default);
			m_FactorList[19] = new LangInfo("PA LINK", LangFontSet.Default);
			m_FactorList[20] = new LangInfo("CI/CO LINK", LangFontSet.Default);
			m_FactorList[21] = new LangInfo("SM-AO", LangFontSet.Default);
			m_FactorList[22] = new LangInfo("Amplifier", LangFontSet.Default);
			m_FactorList[23] = new LangInfo("Standby amplifier", LangFontSet.Default);
			m_FactorList[24] = new LangInfo("Loudspeaker", LangFontSet.Default);
			m_FactorList[25] = new LangInfo("Communication", LangFontSet.Default);
			m_FactorList[26] = new LangInfo("AO-SP", LangFontSet.Default);
			m_FactorList[27] = new LangInfo("EV status", LangFontSet.Default);
			m_FactorList[28] = new LangInfo("AO-CI", LangFontSet.Default);
			m_FactorList[29] = new LangInfo("AO-CO", LangFontSet.Default);
			m_FactorList[30] = new LangInfo("EMG", LangFontSet.Default);
			m_FactorList[31] = new LangInfo("SYS1", LangFontSet.Default);
			m_FactorList[32] = new LangInfo("SYS2", LangFontSet.Default);
			m_FactorList[33] = new LangInfo("SYS3", LangFontSet.Default);
			m_FactorList[34] = new LangInfo("TALK", LangFontSet.Default);
			m_FactorList[35] = new LangInfo("Changeover", LangFontSet.Default);
			// Many entries come in "none"/"{0}" pairs at positions o and o+1 (1/2, 5/6, 9/10,
			// 12/13, 14/15). GetContents1String picks the second of a pair when the contents value
			// is non-zero, so a pair must stay adjacent.
			m_Contents1List[0] = new LangInfo("", LangFontSet.Default);
			m_Contents1List[1] = new LangInfo("General broadcast pattern none", LangFontSet.Default);
			m_Contents1List[2] = new LangInfo("General broadcast pattern {0}", LangFontSet.Default);
			m_Contents1List[3] = new LangInfo("End", LangFontSet.Default);
			m_Contents1List[4] = new LangInfo("BGM pattern {0}", LangFontSet.Default);
			m_Contents1List[5] = new LangInfo("Volume pattern none", LangFontSet.Default);
			m_Contents1List[6] = new LangInfo("Volume pattern {0}", LangFontSet.Default);
			m_Contents1List[7] = new LangInfo("Failure when turning it off", LangFontSet.Default);
			m_Contents1List[8] = new LangInfo("Failure when turning it on", LangFontSet.Default);
			m_Contents1List[9] = new LangInfo("Emergency broadcast pattern none", LangFontSet.Default);
			m_Contents1List[10] = new LangInfo("Emergency broadcast pattern {0}", LangFontSet.Default);
			m_Contents1List[11] = new LangInfo("Sequence {0}", LangFontSet.Default);
			m_Contents1List[12] = new LangInfo("EV message none", LangFontSet.Default);
			m_Contents1List[13] = new LangInfo("EV message {0}", LangFontSet.Default);
			m_Contents1List[14] = new LangInfo("Output zone pattern none", LangFontSet.Default);
			m_Contents1List[15] = new LangInfo("Output zone pattern {0}", LangFontSet.Default);
			m_Contents1List[16] = new LangInfo("None", LangFontSet.Default);
			m_Contents1List[17] = new LangInfo("AO{0} Zone{1}", LangFontSet.Default);
			m_Contents1List[18] = new LangInfo("Failure output pattern {0}", LangFontSet.Default);
			m_Contents1List[19] = new LangInfo("PTT", LangFontSet.Default);
			m_Contents1List[20] = new LangInfo("LOCK", LangFontSet.Default);
			m_Contents1List[21] = new LangInfo("Switched amplifier {0}", LangFontSet.Default);
			m_Contents1List[22] = new LangInfo("SETDATA", LangFontSet.Default);
			m_Contents1List[23] = new LangInfo("REQUEST", LangFontSet.Default);
			m_Contents1List[24] = new LangInfo("RELEASE", LangFontSet.Default);
			m_Contents1List[25] = new LangInfo("RESET", LangFontSet.Default);
			m_Contents1List[26] = new LangInfo("Connector{0}", LangFontSet.Default);
			m_Contents1List[27] = new LangInfo("DC POWER A", LangFontSet.Default);
			m_Contents1List[28] = new LangInfo("DC POWER B", LangFontSet.Default);
			m_Contents1List[29] = new LangInfo("Connector A", LangFontSet.Default);
			m_Contents1List[30] = new LangInfo("Connector B", LangFontSet.Default);
			m_Contents1List[31] = new LangInfo("Control input {0}", LangFontSet.Default);
			m_Contents1List[32] = new LangInfo("EV message {0}", LangFontSet.Default);
			m_Contents1List[33] = new LangInfo("DS {0}", LangFontSet.Default);
			m_Contents1List[34] = new LangInfo("Slot {0}", LangFontSet.Default);
			m_Contents1List[35] = new LangInfo("Ch.{0}", LangFontSet.Default);
			m_Contents1List[36] = new LangInfo("", LangFontSet.Default);
			m_Contents1List[37] = new LangInfo("A", LangFontSet.Default);
			m_Contents1List[38] = new LangInfo("B", LangFontSet.Default);
			// Positions 2/3 form a none/value pair, 5/6 are chosen by cont2 offset from 5, and 7/8
			// handle the dB change width. GetContents2String relies on those offsets.
			m_Contents2List[0] = new LangInfo("", LangFontSet.Default);
			m_Contents2List[1] = new LangInfo("", LangFontSet.Default);
			m_Contents2List[2] = new LangInfo("Control output pattern none", LangFontSet.Default);
			m_Contents2List[3] = new LangInfo("Control output pattern {0}", LangFontSet.Default);
			m_Contents2List[4] = new LangInfo("", LangFontSet.Default);
			m_Contents2List[5] = new LangInfo("Up", LangFontSet.Default);
			m_Contents2List[6] = new LangInfo("Down", LangFontSet.Default);
			m_Contents2List[7] = new LangInfo("Change width(dB) -Inginity", LangFontSet.Default);
			m_Contents2List[8] = new LangInfo("Change width(dB) {0}", LangFontSet.Default);
			m_Contents2List[9] = new LangInfo("TIME", LangFontSet.Default);
			m_Contents2List[10] = new LangInfo("SM-CIN", LangFontSet.Default);
			m_Contents2List[11] = new LangInfo("AO-CIN", LangFontSet.Default);
			m_Contents2List[12] = new LangInfo("SM-COUT", LangFontSet.Default);
			m_Contents2List[13] = new LangInfo("AO-COUT", LangFontSet.Default);
			m_Contents2List[14] = new LangInfo("AI-SLOT", LangFontSet.Default);
			m_Contents2List[15] = new LangInfo("AI-SLOTVOL", LangFontSet.Default);
			m_Contents2List[16] = new LangInfo("PAGE-VOL", LangFontSet.Default);
			m_Contents2List[17] = new LangInfo("BGM-VOL", LangFontSet.Default);
			m_Contents2List[18] = new LangInfo("SYSTEM", LangFontSet.Default);
			m_Contents2List[19] = new LangInfo("AI-CIN", LangFontSet.Default);
			m_Contents2List[20] = new LangInfo("AI-COUT", LangFontSet.Default);
			m_Contents2List[21] = new LangInfo("CI-CIN", LangFontSet.Default);
			m_Contents2List[22] = new LangInfo("CO-COUT", LangFontSet.Default);
			// Pairs at o/o+1 are chosen by an action byte of 0 or 1 (for example 1/2 Off/On, 5/6
			// End/Start, 7/8 Restoration/Occurrence). Positions 14–18 form a run indexed by
			// 14+action.
			m_ActionList[0] = new LangInfo("", LangFontSet.Default);
			m_ActionList[1] = new LangInfo("Off", LangFontSet.Default);
			m_ActionList[2] = new LangInfo("On", LangFontSet.Default);
			m_ActionList[3] = new LangInfo("", LangFontSet.Default);
			m_ActionList[4] = new LangInfo("On", LangFontSet.Default);
			m_ActionList[5] = new LangInfo("End", LangFontSet.Default);
			m_ActionList[6] = new LangInfo("Start", LangFontSet.Default);
			m_ActionList[7] = new LangInfo("Restoration", LangFontSet.Default);
			m_ActionList[8] = new LangInfo("Occurrence", LangFontSet.Default);
			m_ActionList[9] = new LangInfo("RTC update", LangFontSet.Default);
			m_ActionList[10] = new LangInfo("CPU CLOCK update", LangFontSet.Default);
			m_ActionList[11] = new LangInfo("Data save", LangFontSet.Default);
			m_ActionList[12] = new LangInfo("Appearance", LangFontSet.Default);
			m_ActionList[13] = new LangInfo("Disappearance", LangFontSet.Default);
			m_ActionList[14] = new LangInfo("Power on reset", LangFontSet.Default);
			m_ActionList[15] = new LangInfo("Watch dog reset", LangFontSet.Default);
			m_ActionList[16] = new LangInfo("Power off", LangFontSet.Default);
			m_ActionList[17] = new LangInfo("Reset", LangFontSet.Default);
			m_ActionList[18] = new LangInfo("Remote reset", LangFontSet.Default);
			m_ActionList[19] = new LangInfo("OK", LangFontSet.Default);
			m_ActionList[20] = new LangInfo("NG", LangFontSet.Default);
			m_ActionList[21] = new LangInfo("Restoration(OK)", LangFontSet.Default);
			m_ActionList[22] = new LangInfo("Occurrence(NG)", LangFontSet.Default);
			m_ActionList[23] = new LangInfo("Break", LangFontSet.Default);
			m_ActionList[24] = new LangInfo("Make", LangFontSet.Default);
		}

		//配列の参照用プロパティ

		public LangInfo get_ModeList(int idx)
		{
			// An out-of-range index returns a new empty LangInfo instead of throwing, so callers
			// always get a non-null entry.
			if( idx<0 || MODE_MAX<=idx)
				return new LangInfo("", LangFontSet.Default);
			return m_ModeList[idx];
		}

		public void set_ModeList(int idx, LangInfo str)
		{
			// An out-of-range index is ignored silently and nothing is stored.
			if( idx<0 || MODE_MAX<=idx)
				return;
			m_ModeList[idx] = str;
		}

		public LangInfo get_EventList(int idx)
		{
			if( idx<0 || EVENT_MAX<=idx)
				return new LangInfo("", LangFontSet.Default);
			return m_EventList[idx];
		}
		
		public void set_EventList(int idx, LangInfo str)
		{
			if( idx<0 || EVENT_MAX<=idx)
				return;
			m_EventList[idx] = str;
		}

		public LangInfo get_EquipmentList(int idx)
		{
			if( idx<0 || EQUIPMENT_MAX<=idx)
				return new LangInfo("", LangFontSet.Default);
			return m_EquipmentList[idx];
		}

		public void set_EquipmentList(int idx, LangInfo str)
		{
			if( idx<0 || EQUIPMENT_MAX<=idx)
				return;
			m_EquipmentList[idx] = str;
		}

		public LangInfo get_FactorList(int idx)
		{
			if( idx<0 || FACTOR_MAX<=idx)
				return new LangInfo("", LangFontSet.Default);
			return m_FactorList[idx];
		}

		public void set_FactorList(int idx, LangInfo str)
		{
			if( idx<0 || FACTOR_MAX<=idx)
				return;
			m_FactorList[idx] = str;
		}

		public LangInfo get_Contents1List(int idx)
		{
			if( idx<0 || CONTENTS1_MAX<=idx)
				return new LangInfo("", LangFontSet.Default);
			return m_Contents1List[idx];
		}

		public void set_Contents1List(int idx, LangInfo str)
		{
			if( idx<0 || CONTENTS1_MAX<=idx)
				return;
			m_Contents1List[idx] = str;
		}

		public LangInfo get_Contents2List(int idx)
		{
			if( idx<0 || CONTENTS2_MAX<=idx)
				return new LangInfo("", LangFontSet.Default);
			return m_Contents2List[idx];
		}

		public void set_Contents2List(int idx, LangInfo str)
		{
			if( idx<0 || CONTENTS2_MAX<=idx)
				return;
			m_Contents2List[idx] = str;
		}

		/// <summary>
		/// Accessor for the action list. IndexerName gives it the name ActionList for other .NET
		/// languages, and it uses the same bounds behavior as the get_/set_ pairs.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("ActionList")]
		public LangInfo this[int idx]
		{
			set
			{
				if( idx<0 || ACTION_MAX<=idx)
					return;
				m_ActionList[idx] = value;
			}
			get
			{
				if( idx<0 || ACTION_MAX<=idx)
					return new LangInfo("", LangFontSet.Default);
				return m_ActionList[idx];
			}
		}


		//モード名を取得する
		public string GetModeString(byte mode)
		{
			string s = "";

			// Only mode codes 0–3, 16, 32 and 255 produce text; every other byte returns "". For
			// example, 32 gives index 6 ("Maintenance") and 255 gives index 5 ("Initialization").
			switch(mode)
			{
			case 0:
				s = m_ModeList[0].Text;
				break;
			case 1:
				s = m_ModeList[1].Text;
				break;
			case 2:
				s = m_ModeList[2].Text;
				break;
			case 3:
				s = m_ModeList[3].Text;
				break;
			case 16:
				s = m_ModeList[4].Text;
				break;
			case 32:
				s = m_ModeList[6].Text;
				break;
			case 255:
				s = m_ModeList[5].Text;
				break;
			}
			return s;
		}


		//事象名を取得する
		public string GetEventString(byte ev)
		{
			string s = "";

			// Event codes 0–2 index the list directly; any higher value returns "".
			if( ev < (byte)EVENT_MAX )
				s = m_EventList[ev].Text;
			return s;
		}


		//機器名を取得する
		public string GetEquipmentString(byte kind, byte equip)
		{
			int idx = GetKindIndex(kind);
			string s = "";
			// This switch accepts only the kinds that GetKindIndex maps (1–10 and 16), so idx is
			// never -1 when it reaches the table lookup.
			switch(kind)
			{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 16:
				idx = GetKindIndex(kind);			// idx = kindの添字
				break;
			default:
				return s;							// エラー
			}

			int eq;
			// Equip values of 9 or more return "". The table's second dimension is indexed only
			// with 0–8.
			if( equip<9)
			{
				// The table cell holds an index into m_EquipmentList, not the text itself.
				eq = HistoryLangTbl.Equipment[idx,equip];			// eq = equipの添字
				// A table value outside 0..EQUIPMENT_MAX-1 leaves the result empty, so a negative
				// cell can mark "no equipment name".
				if(0 <= eq && eq < EQUIPMENT_MAX)
					s = m_EquipmentList[eq].Text;
			}
			return s;
		}


		//アドレスを取得する
		public string GetAddressString(byte kind, byte equip, byte addr1, byte addr2)
		{
			int idx;
			string s = "";
			int adr = -1;
			// The kind check matches GetEquipmentString, so idx is a valid row before the Address
			// table is read.
			switch(kind)
			{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 16:
				idx = GetKindIndex(kind);			// idx = kindの添字
				break;
			default:
				return s;							// エラー
			}
			// adr stays -1 when equip is 9 or more, and -1 matches no case below, so the result is
			// "".
			if(equip<9)
				adr = HistoryLangTbl.Address[idx,equip];
			switch(adr)
			{
			case 0:
				s = m_AddressList[0].Text;
				break;
			case 1:
				// Patterns 1–3 show the two bytes as one little-endian number. For example,
				// addr1=52 and addr2=1 give 1*256+52 = 308.
				s = string.Format(m_AddressList[1].Text, addr2*256+addr1);
				break;
			case 2:
				s = string.Format(m_AddressList[2].Text, addr2*256+addr1);
				break;
			case 3:
				s = string.Format(m_AddressList[3].Text, addr2*256+addr1);
				break;
			case 4:
				// Patterns 4–6 pass addr1 as {0} and addr2 as {1}. For example, addr1=3 and
				// addr2=2 with "AI{1}-ID{0}" give "AI2-ID3".
				s = string.Format(m_AddressList[4].Text, addr1, addr2);
				break;
			case 5:
				s = string.Format(m_AddressList[5].Text, addr1, addr2);
				break;
			case 6:
				s = string.Format(m_AddressList[6].Text, addr1, addr2);
				break;
			}

			return s;
		}


		//要因を取得する
		public string GetFactorString(byte kind, byte equip, byte factor)
		{
			string s = "";
			int o;
			// Kind 0x10 uses a table indexed by equip and the factor byte itself. Kind 0x20 has no
			// factor text.
			if( kind == 0x10 )
			{
				if (equip>8 || factor>10)
					return s;
				o = HistoryLangTbl.Factor_Fail[equip,factor];
			}
			else if( kind == 0x20 )
				return s;
			else
			{
				// Other kinds index the Factor table by the raw kind (0–10 allowed), not by
				// GetKindIndex.
				if(kind>10 || equip>8)
					return s;
				o = HistoryLangTbl.Factor[kind,equip];
			}
			// o is the category read from the table. Category 1 inspects the factor byte further,
			// categories 2–4 format it into the text, and other valid categories are plain labels.
			switch(o)
			{
			case 1:
				switch(factor)
				{
				// Factor codes 0x7c–0x80 select fixed labels at indices 30–34. Note that index 30
				// is "EMG", so code 0x7c shows that text.
				case 0x7c:	// System No.1
					s = m_FactorList[30].Text;
					break;
				case 0x7d:	// System No.2
					s = m_FactorList[31].Text;
					break;
				case 0x7e:	// System No.3
					s = m_FactorList[32].Text;
					break;
				case 0x7f:	// System No.4
					s = m_FactorList[33].Text;
					break;
				case 0x80:	// TALK
					s = m_FactorList[34].Text;
					break;
				// Any other factor byte is shown as a key number. For example, factor 5 gives
				// "KEY5".
				default:	// KEY
					s = string.Format(m_FactorList[1].Text, factor);
					break;
				}
				break;
			// Here o is both the category and the list index. For example, o=3 with factor 2 gives
			// "Function key2".
			case 2:
			case 3:
			case 4:
				s = string.Format(m_FactorList[o].Text, factor);
				break;
			default:
				// The range test lets a table hold out-of-range or negative values that mean "no
				// text".
				if(0 <= o && o < FACTOR_MAX)
				{
					s = m_FactorList[o].Text;
				}
				break;
			}
			return s;
		}


		//下位要因を取得する
		public string GetContents1String(byte kind, byte equip, byte factor, byte function, short cont1)
		{
			string s = "";
			int o = -1;

			// Each kind has its own table with its own valid equip/function range. Kinds not
			// listed leave o at -1, which matches no case, so the result is "".
			switch (kind)
			{
			case 1:
				if (equip > 0 || function > 19 )
					return s;
				o = HistoryLangTbl.Contents1_RM[equip,function];
				break;
			case 2:
				if (equip > 3 || function >16 )
					return s;
				o = HistoryLangTbl.Contents1_SM[equip,function];
				break;
			case 3:
				if (equip > 3 || function >16 )
					return s;
				o = HistoryLangTbl.Contents1_AI[equip,function];
				break;
			case 4:
				if (equip > 4 || function >16 )
					return s;
				o = HistoryLangTbl.Contents1_AO[equip,function];
				break;
			case 5:
				if (equip > 0 || function >16)
					return s;
				o = HistoryLangTbl.Contents1_CI[equip,function];
				break;
			case 10:
				if (equip > 0 || function >17)
					return s;
				o = HistoryLangTbl.Contents1_PC[equip,function];
				break;
			case 16:
				// Failure records (kind 16) use a three-dimensional table that also depends on the
				// factor byte.
				if (equip > 8 || factor > 10 || function > 4)
					return s;
				o = HistoryLangTbl.Contents1_Fail[equip,factor,function];
				break;
			}
			switch(o)
			{
			case 0:
				s = m_Contents1List[0].Text;
				break;
			// 下位要因無し
			case 1:
			// Categories that start a none/value pair: cont1 of 0 shows the "none" text at o, and
			// any other value moves to o+1 and formats cont1 into it. For example, o=1 with
			// cont1=4 gives "General broadcast pattern 4".
			case 3:
			case 5:
			case 9:
			case 12:
			case 14:
				if( cont1 == 0 )
					s = m_Contents1List[o].Text;
				else
				{
					o = o+1;
					s = string.Format(m_Contents1List[o].Text, cont1);
				}
				break;
			// 下位要因有り
			case 2:
			case 4:
			case 6:
			case 10:
			case 11:
			case 13:
			case 15:
			case 18:
			case 21:
			case 26:
			case 31:
			case 32:
			case 33:
			case 34:
			case 35:
			case 39:
				// In these categories o points straight at a pattern that takes cont1 as {0}.
				s = string.Format(m_Contents1List[o].Text, cont1);
				break;
			// cont1 of 0 or 1 picks o or o+1. For example, o=19 gives "PTT" or "LOCK". Other
			// values leave the result empty.
			case 7:
			case 19:
				if( cont1 < 0 || cont1 > 1 )
					break;
				s = m_Contents1List[cont1+o].Text;
				break;
			// cont1 values 0–2 select indices 36–38 ("", "A", "B").
			case 36:
				if (0 <= cont1 && cont1 <= 2)
					s = m_Contents1List[cont1 + 36].Text;
				break;
			// A non-zero cont1 is a 1-based running number split into groups of 8. For example,
			// cont1=10 gives (9/8)+1=2 and (9%8)+1=2, so "AO2 Zone2", and cont1=8 gives "AO1
			// Zone8".
			case 16:
				if(cont1==0)
					s = m_Contents1List[16].Text;
				else
				{
					s = string.Format(m_Contents1List[17].Text, (cont1-1)/8+1, (cont1-1)%8+1);
				}
				break;
			// Fixed labels with no value in them.
			case 22:
			case 23:
			case 24:
			case 25:
				s = m_Contents1List[o].Text;
				break;
			// cont1 1 and 2 pick o and o+1 (for example "DC POWER A"/"DC POWER B"). Any other
			// cont1 gives "".
			case 27:
			case 29:
				if( cont1 == 1 )
					s = m_Contents1List[o].Text;
				else if( cont1 == 2 )
					s = m_Contents1List[o+1].Text;
				break;
			}

			return s;
		}


		//下位要因補足を取得する
		public string GetContents2String(byte kind, byte equip, byte function, short cont1, short cont2)
		{
			string s = "";
			int o= -1;
			// The same kind/equip/function tables as for contents 1, but without a failure-kind
			// branch. Kind 16 and unlisted kinds leave o at -1 and return "".
			switch (kind)
			{
			case 1:
				if (equip > 0 || function >19 )
					return s;
				o = HistoryLangTbl.Contents2_RM[equip,function];
				break;
			case 2:
				if (equip > 3 || function > 16)
					return s;
				o = HistoryLangTbl.Contents2_SM[equip,function];
				break;
			case 3:
				if (equip > 3 || function > 16)
					return s;
				o = HistoryLangTbl.Contents2_AI[equip,function];
				break;
			case 4:
				if (equip > 4 || function > 16)
					break;
				o = HistoryLangTbl.Contents2_AO[equip,function];
				break;
			case 5:
				if (equip > 0 || function > 16)
					return s;
				o = HistoryLangTbl.Contents2_CI[equip,function];
				break;
			case 10:
				if (equip > 0 || function > 17)
					return s;
				o = HistoryLangTbl.Contents2_PC[equip,function];
				break;
			}

			switch(o)
			{
			case 0:
				s = m_Contents2List[0].Text;
				break;
			// Both values zero gives the blank entry. Otherwise this falls into the control-output
			// pair at 2/3, using cont2 as the pattern number.
			case 1:
				if( cont1 == 0 && cont2 == 0 )
					s = m_Contents2List[1].Text;
				else
				{
					o = 2;
					if( cont2 == 0 )
						s = m_Contents2List[o].Text;
					else
					{
						o = o+1;
						s = string.Format(m_Contents2List[o].Text, cont2);
					}
				}
				break;
			// cont2 of 0 gives "Control output pattern none", and any other value formats cont2
			// into index 3.
			case 2:
				if( cont2 == 0 )
					s = m_Contents2List[o].Text;
				else
				{
					o = o+1;
					s = string.Format(m_Contents2List[o].Text, cont2);
				}
				break;
			case 3:
				s = string.Format(m_Contents2List[o].Text, cont2);
				break;
			// When either value is non-zero, cont2 is an offset from index 5: 0 gives "Up" and 1
			// gives "Down".
			case 4:
				if( cont1 == 0 && cont2 == 0 )
					s = m_Contents2List[4].Text;
				else
				{
					s = m_Contents2List[cont2+5].Text;
				}
				break;
			// -70 serves as the lowest step and gets its own text. Any other cont2 is shown in dB,
			// for example cont2=-12 gives "Change width(dB) -12". When cont1 is 0, nothing is
			// shown.
			case 7:
				if( cont1!=0 && cont2==-70 )
					s = m_Contents2List[7].Text;
				else
				{
					o = 8;
					if( cont1!=0 )
						s = string.Format(m_Contents2List[o].Text, cont2);
				}
				break;
			// The width text appears only when cont1 is non-zero.
			case 8:
				if( cont1==0 )
					break;
				s = string.Format(m_Contents2List[o].Text, cont2);
				break;
			// Fixed labels whose list index equals the category.
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			case 19:
			case 20:
			case 21:
			case 22:
				s = m_Contents2List[o].Text;
				break;
			}

			return s;
		}


		//処理内容を取得する
		public string GetActionString(byte kind, byte equip, byte factor, byte function, byte action)
		{
			string s = "";
			int o = -1;

			// Kinds 7, 8 and 9 have action tables but no contents tables. Kind 16 again indexes by
			// equip, factor and function.
			switch (kind)
			{
			case 1:
				if (equip > 0 || function > 19 )
					return s;
				o = HistoryLangTbl.Action_RM[equip,function];
				break;
			case 2:
				if (equip > 3 || function > 16)
					return s;
				o = HistoryLangTbl.Action_SM[equip,function];
				break;
			case 3:
				if (equip > 3 || function > 16)
					return s;
				o = HistoryLangTbl.Action_AI[equip,function];
				break;
			case 4:
				if (equip > 4 || function > 16)
					return s;
				o = HistoryLangTbl.Action_AO[equip,function];
				break;
			case 5:
				if (equip > 0 || function > 16)
					return s;
				o = HistoryLangTbl.Action_CI[equip,function];
				break;
			case 7:
				if (equip > 0 || function > 3)
					return s;
				o = HistoryLangTbl.Action_Update[equip,function];
				break;
			case 8:
				if (equip > 5 || function > 0)
					return s;
				o = HistoryLangTbl.Action_Config[equip,function];
				break;
			case 9:
				if (equip > 0 || function > 0)
					return s;
				o = HistoryLangTbl.Action_Reset[equip,function];
				break;
			case 16:
				if (equip > 8 || factor > 10 || function > 4)
					return s;
				o = HistoryLangTbl.Action_Fail[equip,factor,function];
				break;
			}

			// The category o chooses how the action byte is read.
			switch(o)
			{
			case 0:
			case 11:
				s = m_ActionList[o].Text;
				break;
			// Pair categories: action 0 selects o and action 1 selects o+1. Any other action byte
			// gives "".
			case 1:
			case 3:
			case 5:
			case 7:
			case 9:
			case 12:
			case 19:
			case 21:
			case 23:
				if( action == 0 )
					s = m_ActionList[o].Text;
				else if( action == 1 )
					s = m_ActionList[o+1].Text;
				break;
			// action 0–4 selects indices 14–18 ("Power on reset" through "Remote reset"). 5 or
			// more gives "".
			case 14:
				if(action<5)
					s = m_ActionList[o+action].Text;
				break;
			}

			return s;
		}


		//メンバに値を入れる
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
            // Name1 picks the group ("Grid", "Button", "Data" or "Combobox") and Name2 the entry.
            // Names are compared with ordinal-insensitive CompareTo == 0, and unmatched names
            // change nothing.
            if (Name1.CompareTo("Grid") == 0)
            {
                if (Name2.CompareTo("No") == 0)
                {
                    No.Text = strLang;
                    No.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Date") == 0)
                {
                    Date.Text = strLang;
                    Date.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Mode") == 0)
                {
                    Mode.Text = strLang;
                    Mode.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Event") == 0)
                {
                    Event.Text = strLang;
                    Event.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Equipment") == 0)
                {
                    Equipment.Text = strLang;
                    Equipment.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Address") == 0)
                {
                    Address.Text = strLang;
                    Address.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Factor") == 0)
                {
                    Factor.Text = strLang;
                    Factor.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Function") == 0)
                {
                    Function.Text = strLang;
                    Function.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Contents1") == 0)
                {
                    Contents1.Text = strLang;
                    Contents1.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Contents2") == 0)
                {
                    Contents2.Text = strLang;
                    Contents2.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Action") == 0)
                {
                    Action.Text = strLang;
                    Action.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Button") == 0)
            {
                // Replaces the button captions. Index is not used in this group.
                if (Name2.CompareTo("Load") == 0)
                {
                    LoadButton.Text = strLang;
                    LoadButton.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Save") == 0)
                {
                    SaveButton.Text = strLang;
                    SaveButton.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Update") == 0)
                {
                    UpdateButton.Text = strLang;
                    UpdateButton.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Stop") == 0)
                {
                    StopButton.Text = strLang;
                    StopButton.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Data") == 0)
            {
                // Data entries are chosen by Index within the named list. An Index at or above the
                // list's length skips that branch and leaves all entries unchanged. Text must keep
                // the {0}/{1} placeholders the Get methods format.
                if (Name2.CompareTo("Mode") == 0 && Index < m_ModeList.Length)
                {
                    m_ModeList[Index].Text = strLang;
                    m_ModeList[Index].FontNo = FontNo;
                }
                else if (Name2.CompareTo("Event") == 0 && Index < m_EventList.Length)
                {
                    m_EventList[Index].Text = strLang;
                    m_EventList[Index].FontNo = FontNo;
                }
                else if (Name2.CompareTo("Equipment") == 0 && Index < m_EquipmentList.Length)
                {
                    m_EquipmentList[Index].Text = strLang;
                    m_EquipmentList[Index].FontNo = FontNo;
                }
                else if (Name2.CompareTo("Factor") == 0 && Index < m_FactorList.Length)
                {
                    m_FactorList[Index].Text = strLang;
                    m_FactorList[Index].FontNo = FontNo;
                }
                else if (Name2.CompareTo("Contents1") == 0 && Index < m_Contents1List.Length)
                {
                    m_Contents1List[Index].Text = strLang;
                    m_Contents1List[Index].FontNo = FontNo;
                }
                else if (Name2.CompareTo("Contents2") == 0 && Index < m_Contents2List.Length)
                {
                    m_Contents2List[Index].Text = strLang;
                    m_Contents2List[Index].FontNo = FontNo;
                }
                else if (Name2.CompareTo("Action") == 0 && Index < m_ActionList.Length)
                {
                    m_ActionList[Index].Text = strLang;
                    m_ActionList[Index].FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Combobox") == 0 && Name2.CompareTo("DateFormat") == 0)
            {
                // Replaces the date format string along with its font number.
                DateFormat.Text = strLang;
                DateFormat.FontNo = FontNo;
            }
		}


		//機器Noから言語コード配列の添字番号を取得する
		int GetKindIndex(byte kind)
		{
			// Maps a kind byte to a table row: kinds 1–10 keep their value, 0x10 becomes 11, and
			// anything else gives -1. Callers filter the kind before using the row.
			int kindIdx = -1;
			switch(kind)
			{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
				kindIdx = kind;
				break;
			case 0x10:
				kindIdx = 11;
				break;
			}

			return kindIdx;
		}

		/// <summary>
		/// Standard dispose pattern hook. There is nothing to release in either the managed or the
		/// finalizer path.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
			}
		}

		/// <summary>
		/// Calls Dispose(true) and then suppresses finalization so the collector does not call it
		/// again.
		/// </summary>
		public void Dispose()
		{
			// このインスタンスが使用していたすべてのリソースを解放します
			Dispose(true);
			// このインスタンスはすでに破棄されているので、
			// ガベージコレクタが Finalize を呼ばないようにする
			GC.SuppressFinalize(this);
		}
	}
}
