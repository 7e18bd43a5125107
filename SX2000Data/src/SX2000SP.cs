/*
 * Holds the identity of an SP unit with no name default and no value checks: ID, Connect and
 * Enabled only raise Editing on change, and nothing here sets InvalidValue.
 */
namespace SX2000Data {
	public class SX2000SP : IUnitData {
		private string m_Name;
		private byte m_ID;
		private ConnectUnit m_Connect = new ConnectUnit();
		private bool m_bEnabled;
		private bool m_bEditing=false;
		private bool m_bInvalidValue = false;

		public SX2000SP() {
			m_bEnabled = false;
		}

		#region IUnitData メンバ

		public virtual EnumUnit Code {
			get { return EnumUnit.SX2000SP; }
		}

		public virtual EnumUnitKind Kind {
			get { return EnumUnitKind.SP; }
		}

		public virtual string Name {
			get {
				//自機端末は端末名変更すらできず、SX2000用の無しを提供しません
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
				if(m_Connect.Kind != value.Kind ||
					m_Connect.UnitNo != value.UnitNo ||
					m_Connect.Channel != value.Channel ||
					m_Connect.Cascade != value.Cascade) {
					this.m_bEditing = true;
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
			//自機端末は端末名変更すらできず、SX2000用の無しを提供しません
		}

		/// <summary>
		/// Builds a new instance and copies only name, ID and connection, so the clone's Enabled,
		/// Editing and InvalidValue start false.
		/// </summary>
		public virtual IUnitData Clone() {
			SX2000SP clone;
			clone = new SX2000SP();
			clone.Copy(this);

			return clone;
		}

		#endregion

		#region 端末固有データ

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

		public void Copy(SX2000SP src) {

			// A null source name leaves the target's name as it was.
			if(src.m_Name != null) {
				this.m_Name = string.Copy(src.m_Name);
			}

			this.m_ID = src.m_ID;
			// Assigned directly, with no change check, so Editing is not raised.
			this.m_Connect = src.m_Connect;
		}
		#endregion

	}
}
