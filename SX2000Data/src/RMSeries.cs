/*
 * Holds the editable settings of one RM unit, with three subclasses that fix the model code. Each
 * setter first raises Editing when the incoming value differs from the stored one. It then
 * replaces an out-of-range value with a fallback and raises InvalidValue, so callers can see both
 * changes and corrections. Several checks read other fields, so RMType must be set before KeyType,
 * the chimes and ChimeGain, and KeyType before TimeOut; Copy and the subclass overrides keep that
 * order. The subclasses only override Code, which switches the model limits in RMType and ExtNums,
 * and adjust defaulting and copying.
 */
using System;
using System.Text;

namespace SX2000Data {
	public class RMSeries : IUnitData {
		private string m_Name;
		private byte m_ID;
		private ConnectUnit m_Connect = new ConnectUnit();
		private bool m_bEnabled;
		private EnumRMType m_Type;
		private EnumKeyType m_Key;
		private byte m_TimeOut;
		private EnumChime m_StartChime;
		private EnumChime m_EndChime;
		private byte m_ChimeGain;
		private EnumWait m_Wait;
		private byte m_ExtNums;
		private string m_EmrSWName;
		private string m_SysName1;
		private string m_SysName2;
		private string m_SysName3;
		/// <summary>
		/// Fifty key names; a null slot makes the indexer show a generated default, while GetNames
		/// encodes it as zeros.
		/// </summary>
		private string[] m_Names;
		/// <summary>
		/// Setters raise Editing when a value changes and InvalidValue when a value had to be
		/// replaced; nothing in this class clears either flag, so callers reset them through the
		/// public properties.
		/// </summary>
		private bool m_bEditing = false;
		private bool m_bInvalidValue = false;

		public RMSeries() {
			m_Names = new string[50];
			m_bEnabled = false;
		}

		#region IUnitData メンバ

		/// <summary>
		/// The base reports NONE, so the model switches in RMType and ExtNums apply no limit until
		/// a subclass overrides Code.
		/// </summary>
		public virtual EnumUnit Code {
			get { return EnumUnit.NONE; }
		}

		public virtual EnumUnitKind Kind {
			get { return EnumUnitKind.RM; }
		}

		/// <summary>
		/// A null stored name yields a generated default, so reading Name never gives null; setting
		/// null restores that default.
		/// </summary>
		public virtual string Name {
			get {
				if(m_Name == null) {
					return this.GetDefaultName();
				}

				return m_Name;
			}
			set {
				if(m_Name != value) {
					this.m_bEditing = true;
				}
				m_Name = value;
			}
		}

		public virtual byte ID {
			get {
				return m_ID;
			}
			set {
				if(m_ID != value) {
					this.m_bEditing = true;
				}

				m_ID = value;
			}
		}

		public virtual ConnectUnit Connect {
			get {
				return m_Connect;
			}
			// The edit check compares the caller's values before correction. Kind is forced to AI,
			// UnitNo and Channel must be below 8 and Cascade must be 0; each bad field is reset
			// and InvalidValue raised.
			set {
				EnumUnitKind kind = value.Kind;

				if(m_Connect.Kind != kind ||
					m_Connect.UnitNo != value.UnitNo ||
					m_Connect.Channel != value.Channel ||
					m_Connect.Cascade != value.Cascade) {
					this.m_bEditing = true;
				}

				if(kind != EnumUnitKind.AI) {
					value.Kind = EnumUnitKind.AI;
					this.m_bInvalidValue = true;
				}

				if(value.UnitNo >= 8) {
					value.UnitNo = 0;
					this.m_bInvalidValue = true;
				}
				if(value.Channel >= 8) {
					value.Channel = 0;
					this.m_bInvalidValue = true;
				}
				if(value.Cascade != 0) {
					value.Cascade = 0;
					this.m_bInvalidValue = true;
				}

				m_Connect = value;
				// ID follows the channel without raising Editing: channel 3 gives ID 4, and
				// channel 9 is reset to 0 and gives ID 1.
				m_ID = (byte)(value.Channel + 1);
			}
		}

		public virtual bool Enabled {
			get {
				return m_bEnabled;
			}
			set {
				if(m_bEnabled != value) {
					this.m_bEditing = true;
				}
				m_bEnabled = value;
			}
		}

		/// <summary>
		/// Writes the fields directly, bypassing the setters, so Editing and InvalidValue do not
		/// change and Enabled and Connect keep their values.
		/// </summary>
		public virtual void SetDefault() {
			this.m_Name = null;
			this.m_ID = (byte)(this.m_Connect.Channel + 1);
			this.m_Type = EnumRMType.Page;
			this.m_Key = EnumKeyType.PTT;
			this.m_TimeOut = 0;
			this.m_StartChime = EnumChime.None;
			this.m_EndChime = EnumChime.None;
			// The ChimeGain checks read this byte as a signed value, and 250 as sbyte is 250 -
			// 256.
			this.m_ChimeGain = 250; // -6
			this.m_Wait = EnumWait.Wait00;
			this.m_ExtNums = 0;
			this.m_EmrSWName = null;
			this.m_SysName1 = null;
			this.m_SysName2 = null;
			this.m_SysName3 = null;

			for(int i = 0; i < 50; i++) {
				m_Names[i] = null;
			}
		}

		/// <summary>
		/// MemberwiseClone leaves the clone sharing m_Names, so a fresh array is assigned first.
		/// The virtual Copy then refills it through the setters, so each subclass applies its own
		/// copy rules.
		/// </summary>
		public virtual IUnitData Clone() {
			RMSeries clone = MemberwiseClone() as RMSeries;
			clone.m_Names = new string[50];
			clone.Copy(this);

			return clone;
		}

		#endregion

		#region 端末固有データ

		public virtual EnumRMType RMType {
			get {
				return m_Type;
			}
			set {
				if(m_Type != value) {
					this.m_bEditing = true;
				}

				// RM200S allows only Page, RM200SA allows Page or EmerPage, and RM200SF allows
				// only EmerPage; any other Code, including the base NONE, accepts every value.
				switch(this.Code) {
				case EnumUnit.RM200S:
					if(value != EnumRMType.Page) {
						value = EnumRMType.Page;
						this.m_bInvalidValue = true;
					}
					break;
				case EnumUnit.RM200SA:
					if(value != EnumRMType.Page && value != EnumRMType.EmerPage) {
						value = EnumRMType.Page;
						this.m_bInvalidValue = true;
					}
					break;
				case EnumUnit.RM200SF:
					if(value != EnumRMType.EmerPage) {
						value = EnumRMType.EmerPage;
						this.m_bInvalidValue = true;
					}
					break;
				}

				m_Type = value;
			}
		}

		public virtual EnumKeyType KeyType {
			get {
				return m_Key;
			}
			set {
				if(m_Key != value) {
					this.m_bEditing = true;
				}

				// Checked against the current RMType: EmerPage allows only PTT, Page allows PTT or
				// Lock, and other types accept anything.
				EnumRMType type = m_Type;

				if(type == EnumRMType.EmerPage && value != EnumKeyType.PTT) {
					value = EnumKeyType.PTT;
					this.m_bInvalidValue = true;
				}

				if(type == EnumRMType.Page && value != EnumKeyType.PTT && value != EnumKeyType.Lock) {
					value = EnumKeyType.PTT;
					this.m_bInvalidValue = true;
				}

				m_Key = value;
			}
		}

		public virtual byte TimeOut {
			get {
				return m_TimeOut;
			}
			set {
				if(m_TimeOut != value) {
					this.m_bEditing = true;
				}

				// Checked against the current KeyType: PTT forces 0, and Lock allows 0 to 20,
				// resetting larger values to 0.
				EnumKeyType type = m_Key;

				if(type == EnumKeyType.PTT && value != 0) {
					value = 0;
					this.m_bInvalidValue = true;
				}

				if(type == EnumKeyType.Lock && value > 20) {
					value = 0;
					this.m_bInvalidValue = true;
				}

				m_TimeOut = value;
			}
		}

		public virtual EnumChime StartChime {
			get {
				return m_StartChime;
			}
			set {
				if(m_StartChime != value) {
					this.m_bEditing = true;
				}

				EnumRMType type = m_Type;

				// EmerPage accepts only None, and Page accepts chimes up to EnumChime.Last;
				// EndChime applies the same rules.
				if(type == EnumRMType.EmerPage && value != EnumChime.None) {
					value = EnumChime.None;
					this.m_bInvalidValue = true;
				}

				if(type == EnumRMType.Page && value > EnumChime.Last) {
					value = EnumChime.None;
					this.m_bInvalidValue = true;
				}

				m_StartChime = value;
			}
		}

		public virtual EnumChime EndChime {
			get {
				return m_EndChime;
			}
			set {
				if(m_EndChime != value) {
					this.m_bEditing = true;
				}

				EnumRMType type = m_Type;

				if(type == EnumRMType.EmerPage && value != EnumChime.None) {
					value = EnumChime.None;
					this.m_bInvalidValue = true;
				}

				if(type == EnumRMType.Page && value > EnumChime.Last) {
					value = EnumChime.None;
					this.m_bInvalidValue = true;
				}

				m_EndChime = value;
			}
		}

		public virtual byte ChimeGain {
			get {
				// An EmerPage unit reports 0 whatever byte is stored.
				if(m_Type == EnumRMType.EmerPage) {
					return 0;
				}

				return m_ChimeGain;
			}
			set {
				if(m_ChimeGain != value) {
					this.m_bEditing = true;
				}

				EnumRMType type = m_Type;

				if(type == EnumRMType.EmerPage) {
					// The getter returns 0 for EmerPage, so mapping 0 back to 250 lets Copy pass
					// that value through without raising InvalidValue.
					if(value == 0) {
						value = 250;
					}
					if((sbyte)value != -6) {
						value = 250;
						this.m_bInvalidValue = true;
					}
				}
				if(type == EnumRMType.Page) {
					// The byte is read as a signed gain that must be even and between -20 and 0.
					// For example, 246 reads as -10 and is kept, while 251 reads as -5 and 10 is
					// positive, so both become 250.
					sbyte v = (sbyte)value;
					if(v > 0 || v < -20 || v % 2 != 0) {
						value = 250;
						this.m_bInvalidValue = true;
					}
				}

				m_ChimeGain = value;
			}
		}

		public virtual EnumWait Wait {
			get {
				return m_Wait;
			}

			set {
				if(m_Wait != value) {
					this.m_bEditing = true;
				}

				// Values past Wait15 fall back to Wait00.
				if(value > EnumWait.Wait15) {
					value = EnumWait.Wait00;
					this.m_bInvalidValue = true;
				}

				m_Wait = value;
			}
		}

		public virtual byte ExtNums {
			get {
				return m_ExtNums;
			}

			set {
				if(m_ExtNums != value) {
					this.m_bEditing = true;
				}

				// A count that is too large is clamped to the model maximum rather than reset: 5
				// for RM200SF and 4 for RM200SA and RM200S, so 7 on an RM200S becomes 4.
				if(this.Code == EnumUnit.RM200SF) {
					if(value > 5) {
						value = 5;
						this.m_bInvalidValue = true;
					}
				}

				if(this.Code == EnumUnit.RM200SA || this.Code == EnumUnit.RM200S) {
					if(value > 4) {
						value = 4;
						this.m_bInvalidValue = true;
					}
				}

				m_ExtNums = value;
			}
		}

		public virtual string EmrSWName {
			get {
				// Null returns a localized text from the language tables; the three system names
				// below follow the same pattern.
				if(this.m_EmrSWName == null) {
					return Language.Current.Comm.DefaultRMKeyemg.Text;
				}

				return m_EmrSWName;
			}
			set {
				if(m_EmrSWName != value) {
					this.m_bEditing = true;
				}
				m_EmrSWName = value;
			}
		}

		public virtual string SystemName1 {
			get {
				if(m_SysName1 == null) {
					return Language.Current.Comm.DefaultRMKeysys1.Text;
				}

				return m_SysName1;
			}
			set {
				if(m_SysName1 != value) {
					this.m_bEditing = true;
				}
				m_SysName1 = value;
			}
		}

		public virtual string SystemName2 {
			get {
				if(m_SysName2 == null) {
					return Language.Current.Comm.DefaultRMKeysys2.Text;
				}

				return m_SysName2;
			}
			set {
				if(m_SysName2 != value) {
					this.m_bEditing = true;
				}
				m_SysName2 = value;
			}
		}

		public virtual string SystemName3 {
			get {
				if(m_SysName3 == null) {
					return Language.Current.Comm.DefaultRMKeysys3.Text;
				}

				return m_SysName3;
			}
			set {
				if(m_SysName3 != value) {
					this.m_bEditing = true;
				}
				m_SysName3 = value;
			}
		}

		/// <summary>
		/// An out-of-range read gives an empty string, and an out-of-range write only raises
		/// InvalidValue. A null slot shows GetDefaultKeyName(idx + 4), so slot 0 becomes key 1 and
		/// slot 49 key 50.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Names")]
		public virtual string this[int idx] {
			get {
				if(idx < 0 || idx >= 50) {
					return "";
				}
				else {
					if(m_Names[idx] == null) {
						return this.GetDefaultKeyName(idx + 4);
					}
					else {
						return m_Names[idx];
					}
				}
			}
			set {
				if(idx < 0 || idx >= 50) {
					this.m_bInvalidValue = true;
					return;
				}
				if(m_Names[idx] != value) {
					this.m_bEditing = true;
				}
				m_Names[idx] = value;
			}
		}

		#endregion

		#region IUnitDataの派生個所

		public virtual bool Editing {
			get { return m_bEditing; }
			set { m_bEditing = value; }
		}

		public virtual bool InvalidValue {
			get { return m_bInvalidValue; }
			set { m_bInvalidValue = value; }
		}

		/// <summary>
		/// Copies through the setters in dependency order, so source values the target's rules
		/// reject are corrected and flagged. A null source name leaves the target's name as it was,
		/// and ID and Connect are not copied.
		/// </summary>
		public virtual void Copy(RMSeries src) {
			if(src.m_Name != null) {
				this.m_Name = string.Copy(src.Name);
			}
			this.Enabled = src.Enabled;
			this.RMType = src.RMType;
			this.KeyType = src.KeyType;
			this.TimeOut = src.TimeOut;
			this.StartChime = src.StartChime;
			this.EndChime = src.EndChime;
			this.ChimeGain = src.ChimeGain;
			this.Wait = src.Wait;
			this.ExtNums = src.ExtNums;
			this.NamesCopy(src);
		}

		/// <summary>
		/// Only non-null source strings are copied; a slot that is null in the source keeps
		/// whatever the target already holds.
		/// </summary>
		public void NamesCopy(RMSeries src) {
			if(src.m_EmrSWName != null) {
				this.m_EmrSWName = string.Copy(src.EmrSWName);
			}
			if(src.m_SysName1 != null) {
				this.m_SysName1 = string.Copy(src.SystemName1);
			}
			if(src.m_SysName2 != null) {
				this.m_SysName2 = string.Copy(src.SystemName2);
			}
			if(src.m_SysName3 != null) {
				this.m_SysName3 = string.Copy(src.SystemName3);
			}
			for(int i = 0; i < 50; i++) {
				if(src.m_Names[i] != null) {
					this.m_Names[i] = string.Copy(src[i]);
				}
			}
		}


		/// <summary>
		/// Encodes the stored name, not the generated default, into a zero-padded 34-byte field. A
		/// null or empty name gives all zeros, and a name whose encoding exceeds 34 bytes makes
		/// GetBytes throw.
		/// </summary>
		public byte[] GetName() {
			byte[] ret = new byte[34];
			Array.Clear(ret, 0, 34);

			if(string.IsNullOrEmpty(m_Name) == false) {
				Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, ret, 0);
			}

			return ret;
		}

		public byte[] GetEmrSWName() {
			byte[] ret = new byte[34];
			Array.Clear(ret, 0, 34);

			if(string.IsNullOrEmpty(m_EmrSWName) == false) {
				Encoding.Default.GetBytes(m_EmrSWName, 0, m_EmrSWName.Length, ret, 0);
			}

			return ret;
		}

		public byte[] GetSysName1() {
			byte[] ret = new byte[34];
			Array.Clear(ret, 0, 34);

			if(string.IsNullOrEmpty(m_SysName1) == false) {
				Encoding.Default.GetBytes(m_SysName1, 0, m_SysName1.Length, ret, 0);
			}

			return ret;
		}

		public byte[] GetSysName2() {
			byte[] ret = new byte[34];
			Array.Clear(ret, 0, 34);

			if(string.IsNullOrEmpty(m_SysName2) == false) {
				Encoding.Default.GetBytes(m_SysName2, 0, m_SysName2.Length, ret, 0);
			}

			return ret;
		}

		public byte[] GetSysName3() {
			byte[] ret = new byte[34];
			Array.Clear(ret, 0, 34);

			if(string.IsNullOrEmpty(m_SysName3) == false) {
				Encoding.Default.GetBytes(m_SysName3, 0, m_SysName3.Length, ret, 0);
			}

			return ret;
		}

		/// <summary>
		/// An index outside 0 to 49 returns an all-zero field.
		/// </summary>
		public byte[] GetNames(int idx) {
			byte[] result = new byte[34];
			Array.Clear(result, 0, 34);

			if(idx < 0 || idx >= 50) {
				return result;
			}
			if(string.IsNullOrEmpty(m_Names[idx]) == false) {
				Encoding.Default.GetBytes(m_Names[idx], 0, m_Names[idx].Length, result, 0);

			}

			return result;
		}


		/// <summary>
		/// Resets every key name from slot ExtNums * 10, plus 10 unless Code is RM200SF, through
		/// slot 49, and reports whether any slot held a stored name. An RM200SA with ExtNums 2
		/// clears slots 30 to 49, while an RM200SF with ExtNums 5 starts at 50 and clears nothing.
		/// Editing is not raised.
		/// </summary>
		public virtual bool SetDefaultKeyName() {
			bool result = false;
			int index;
			int addsa = 0;

			if(Code == EnumUnit.RM200SF) {
				addsa = 0;
			}
			else {
				addsa = 10;
			}

			index = (this.ExtNums) * 10 + addsa;

			if(index < 50) {
				do {
					if(m_Names[index] != null) {
						this.m_Names[index] = null;
						result = true;
					}

					index++;
				} while(index < 50);
			}

			return result;
		}

		#endregion

		/// <summary>
		/// Formats the localized template with the 1-based unit number and the ID, then passes it
		/// through SX2000Lib.AdjustNameLength; unit 0 with ID 4 gives the arguments 1 and 4.
		/// </summary>
		private string GetDefaultName() {
			return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultRM.Text, m_Connect.UnitNo + 1, m_ID));
		}

		/// <summary>
		/// A number below 4 returns one of the four fixed texts; higher numbers format the key
		/// template with no - 3, so no 4 gives 1.
		/// </summary>
		private string GetDefaultKeyName(int no) {
			string[] defaultKeyName = new string[]{
				Language.Current.Comm.DefaultRMKeyemg.Text,
				Language.Current.Comm.DefaultRMKeysys1.Text,
				Language.Current.Comm.DefaultRMKeysys2.Text,
				Language.Current.Comm.DefaultRMKeysys3.Text,
			};

			if(no < defaultKeyName.Length) {
				return defaultKeyName[no];
			}

			return string.Format(Language.Current.Comm.DefaultRMKey.Text, no - (defaultKeyName.Length -1));
		}

		/// <summary>
		/// Lets subclass Copy overrides take the name without running the base Copy.
		/// </summary>
		protected void NameCopy(RMSeries src) {
			if(src.m_Name != null) {
				this.m_Name = string.Copy(src.Name);
			}
		}
	}

	public class RM200SA : RMSeries {
		public RM200SA() {
		}

		public override EnumUnit Code {
			get { return EnumUnit.RM200SA; }
		}

		public override void SetDefault() {
			base.SetDefault();

			this.RMType = EnumRMType.Page;
		}

		/// <summary>
		/// The source may be any RMSeries. A value an RM200SA rejects, such as ExtNums 5 from an
		/// RM200SF, is clamped by the setter and raises InvalidValue.
		/// </summary>
		public override void Copy(RMSeries src) {
			this.NameCopy(src);

			this.Enabled = src.Enabled;
			this.RMType = src.RMType;
			this.KeyType = src.KeyType;
			this.TimeOut = src.TimeOut;
			this.StartChime = src.StartChime;
			this.EndChime = src.EndChime;
			this.ChimeGain = src.ChimeGain;
			this.Wait = src.Wait;
			this.ExtNums = src.ExtNums;

			if(this.ExtNums > 4) {
				this.ExtNums = 4;
			}

			this.NamesCopy(src);
		}

	}

	public class RM200SF : RMSeries {
		public RM200SF() {
		}

		public override EnumUnit Code {
			get { return EnumUnit.RM200SF; }
		}

		public override void SetDefault() {
			base.SetDefault();

			// The base reset leaves Page, so this setter call changes the type and raises Editing.
			this.RMType = EnumRMType.EmerPage;
		}

		public override void Copy(RMSeries src) {
			this.NameCopy(src);

			this.Enabled = src.Enabled;

			// Type, timeout and chimes come only from another RM200SF; with other sources the
			// target keeps its own values, and KeyType is forced to PTT either way.
			if(src.Code == EnumUnit.RM200SF) {
				this.RMType = src.RMType;
				this.TimeOut = src.TimeOut;
				this.StartChime = src.StartChime;
				this.EndChime = src.EndChime;
			}

			this.KeyType = EnumKeyType.PTT;

			this.ChimeGain = src.ChimeGain;
			this.Wait = src.Wait;
			this.ExtNums = src.ExtNums;

			this.NamesCopy(src);
		}
	}

	public class RM200S : RMSeries {
		public RM200S() {
		}

		public override EnumUnit Code {
			get { return EnumUnit.RM200S; }
		}

		public override void SetDefault() {
			base.SetDefault();

			this.RMType = EnumRMType.Page;
		}

		public override void Copy(RMSeries src) {
			this.NameCopy(src);

			this.Enabled = src.Enabled;
			// The type is Page whatever the source holds, so the key, timeout and chime checks
			// that follow use the Page rules.
			this.RMType = EnumRMType.Page;
			this.KeyType = src.KeyType;
			this.TimeOut = src.TimeOut;
			this.StartChime = src.StartChime;
			this.EndChime = src.EndChime;
			this.ChimeGain = src.ChimeGain;
			this.Wait = src.Wait;
			this.ExtNums = src.ExtNums;

			if(this.ExtNums > 4) {
				this.ExtNums = 4;
			}

			this.NamesCopy(src);
		}
	}

}
