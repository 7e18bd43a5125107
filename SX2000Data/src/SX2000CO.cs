/*
 * Holds the settings of a control output unit: a name, an ID, a connection and 32 output names,
 * each falling back to a localized default while unset. Setters raise Editing on any change, while
 * Connect and the indexer raise InvalidValue when they correct or reject input. Default names are
 * built from the connection's UnitNo, so they change whenever Connect does. GetName and GetNames
 * encode only explicit names into zero-filled 34-byte fields.
 */
using System;
using System.Text;

namespace SX2000Data {
	/// <summary>
	/// Settings for a control output unit with 32 named outputs.
	/// </summary>
	public class SX2000CO : IUnitData {
		private string m_Name;
		private byte m_ID;
		private ConnectUnit m_Connect = new ConnectUnit();
		private bool m_bEnabled;
		private string[] m_Names;
		private bool m_bEditing=false;
		private bool m_bInvalidValue = false;

		public SX2000CO() {
			m_Names = new string[32];
			m_bEnabled = false;
		}

		#region IUnitData メンバ

		public virtual EnumUnit Code {
			get { return EnumUnit.SX2000CO; }
		}

		public virtual EnumUnitKind Kind {
			get { return EnumUnitKind.CO; }
		}

		/// <summary>
		/// There is no setter, so m_Name changes only through Copy, SetDefault or cloning.
		/// </summary>
		public virtual string Name {
			get {
				if(m_Name == null) {
					return this.GetDefaultName();
				}

				return m_Name;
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
			set {
				EnumUnitKind kind = value.Kind;

				// Editing is judged against the value as passed in, before the corrections below.
				if(m_Connect.Kind != kind ||
					m_Connect.UnitNo != value.UnitNo ||
					m_Connect.Channel != value.Channel ||
					m_Connect.Cascade != value.Cascade) {
					this.m_bEditing = true;
				}

				if(kind != EnumUnitKind.AO) {
					value.Kind = EnumUnitKind.AO;
					this.m_bInvalidValue = true;
				}

				// UnitNo must be 0 to 31; for example 40 becomes 0 and InvalidValue is set.
				if(value.UnitNo >= 32) {
					value.UnitNo = 0;
					this.m_bInvalidValue = true;
				}
				if(value.Channel != 0) {
					value.Channel = 0;
					this.m_bInvalidValue = true;
				}
				// Same rules as the input unit, except that cascade must be 1 here instead of 0.
				if(value.Cascade != 1) {
					value.Cascade = 1;
					this.m_bInvalidValue = true;
				}

				m_Connect = value;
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

		public virtual void SetDefault() {
			this.m_Name = null;
			// Connect is left unchanged, so default names keep using the current UnitNo.
			this.m_ID = 2;

			for(int i = 0; i < 32; i++) {
				m_Names[i] = null;
			}
		}

		public virtual IUnitData Clone() {
			SX2000CO clone;

			clone = MemberwiseClone() as SX2000CO;
			clone.m_Names = new string[32];
			// Gives the clone its own names array; Copy carries names only and does not copy
			// Enabled.
			clone.Copy(this);

			return clone;
		}

		#endregion

		#region 端末固有データ

		[System.Runtime.CompilerServices.IndexerName("Names")]
		public virtual string this[int idx] {
			get {
				if(idx < 0 || idx >= 32) {
					return "";
				}
				else {
					if(m_Names[idx] == null) {
						return this.GetDefaultCtrlName(idx);
					}
					else {
						return m_Names[idx];
					}
				}
			}
			set {
				// An out-of-range index stores nothing and only flags InvalidValue; the getter
				// returns an empty string for it.
				if(idx < 0 || idx >= 32) {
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
		/// Unset source names leave this object's entries untouched, and Enabled, ID and Connect
		/// are not copied at all.
		/// </summary>
		public void Copy(SX2000CO src) {

			if(src.m_Name != null) {
				this.m_Name = string.Copy(src.m_Name);
			}

			for(int i = 0; i < 32; i++) {
				if(src.m_Names[i] != null) {
					this.m_Names[i] = string.Copy(src.m_Names[i]);
				}
			}
		}

		public byte[] GetName() {
			byte[] ret = new byte[34];
			Array.Clear(ret, 0, 34);

			if(string.IsNullOrEmpty(m_Name) == false) {
				// A null name gives all zeros rather than the default name; an encoded name longer
				// than 34 bytes makes GetBytes throw.
				Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, ret, 0);
			}

			return ret;
		}
		public byte[] GetNames() {
			int nGroup;
			int nName;
			// Thirty-two fixed 34-byte fields are packed back to back, with output i starting at
			// byte 34*i.
			byte[] ret = new byte[34 * 32];
			Array.Clear(ret, 0, 34 * 32);

			nGroup = 0;	// キーの番号
			nName = 0; // 名前]
			// nGroup indexes names while nName is the byte offset; the loop stops once nName
			// reaches 1088 after 32 fields.
			do {
				if(string.IsNullOrEmpty(m_Names[nGroup]) == false) {
					Encoding.Default.GetBytes(m_Names[nGroup], 0, m_Names[nGroup].Length, ret, nName);
				}
				nGroup++;
				nName = nName + 34;
			} while(nName < (34 * 32));

			return ret;
		}

		#endregion

		private string GetDefaultName() {
			// UnitNo is passed plus one, so unit 0 is shown as 1.
			return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultCO.Text
					, m_Connect.UnitNo + 1, m_ID));
		}

		private string GetDefaultCtrlName(int no) {
			// Outputs are numbered from 1, so index 0 formats as output 1.
			return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultCOCout.Text
					, m_Connect.UnitNo + 1, no + 1));

		}
	}
}
