/*
 * Holds the editable settings of one AO unit and its two local inputs, tracks whether anything
 * changed, and records whether a rejected index or value was supplied. Most setters mark the owner
 * as edited only when the value actually differs, while out-of-range indexes or values not allowed
 * for the current AO class set the invalid flag instead of throwing. The AO class chosen on
 * SX2000AO is pushed down to both LocalInput objects, and several getters report fixed or
 * collapsed values when the class is SX2000AO. Editing and InvalidValue on SX2000AO combine its
 * own flag, the sub-unit slots and both local inputs, and setting either one pushes the value to
 * all of them. Null names stand for localized defaults built from unit and item numbers, while the
 * byte serializers write only explicitly stored names into fixed 34-byte slots.
 */
using System;
using System.Text;

namespace SX2000Data
{
    // AO情報内のローカル入力情報クラス
    public class LocalInput
    {
        private EnumAOClass	m_AOClass;						// AO本体(選択値)
		private string		m_Name;							// 名称
		private EnumLocalType	m_Type;						// 入力タイプ
        private byte        m_InitGain;						// Init.障害ゲイン
		private EnumUsed	m_FadeInOut;					// フェード有無
		private EnumFadeTime	m_FadeInTime;				// フェードインタイム
		private EnumFadeTime	m_FadeOutTime;				// フェードアウトタイム
		private byte		m_Depth;						// Depth

        /// <summary>
        /// Parent unit; used only to read its ID when building this input's default name.
        /// </summary>
        private IUnitData	m_AO;							// 親ＡＯ
        /// <summary>
        /// Number of this input within its parent, also an argument of the default name.
        /// </summary>
        private byte		m_ID;							// ID(1.2)
        private bool		m_bEditing;						// 編集中か(true:編集中)
		private bool		m_bInvalidValue;				// 不正値有無

        /// <summary>
        /// Settings start at their type defaults (null name, zero gain and depth, zero-valued
        /// enums) until SetDefault, Copy or the setters fill them in.
        /// </summary>
        public LocalInput(IUnitData ao, byte id)
        {
            m_AO = ao;
            m_ID = id;
        }

        /// <summary>
        /// Unlike the other setters this does not mark the input as edited; the parent's AOClass
        /// setter assigns it and records the change on the parent itself.
        /// </summary>
        public EnumAOClass AOClass
        {
            get { return m_AOClass; }
            set { m_AOClass = value; }
        }

        /// <summary>
        /// A null stored name is reported as the generated default, so assigning null later
        /// switches back to the default and marks the input edited if a name was set.
        /// </summary>
        public virtual string Name
        {
            get
            {
                if (m_Name == null)
                {
                    return GetDefaultName();
                }
                return m_Name;
            }
            set
            {
                if (m_Name != value)
                {
                    m_bEditing = true;
                }
                m_Name = value;
            }
        }

        /// <summary>
        /// The getter is derived from the AO class rather than the stored field: Page for every
        /// class other than SX2000AO, None for SX2000AO. The setter's value is kept in m_Type and
        /// carried over by Copy, and it does not mark the input edited.
        /// </summary>
        public EnumLocalType Type
        {
            get
            {
                if (m_AOClass != EnumAOClass.SX2000AO)
                {
                    return EnumLocalType.Page;
                }
                return EnumLocalType.None;
            }
            set
            {
                m_Type = value;
            }
        }

        /// <summary>
        /// For the SX2000AO class the getter returns the fixed value 186 whatever is stored; the
        /// stored gain is reported only for other classes. The setter still stores and
        /// change-tracks the value in every class.
        /// </summary>
        public byte InitGain
        {
            get
            {
                if (m_AOClass == EnumAOClass.SX2000AO)
                {
                    return 186;
                }
                return m_InitGain;
            }
            set
            {
                if (m_InitGain != value)
                {
                    m_bEditing = true;
                }
                m_InitGain = value;
            }
        }

        /// <summary>
        /// The fade, depth and gain setters share one pattern: assign unconditionally but raise the
        /// edit flag only on a real change, so writing back an unchanged value leaves Editing
        /// untouched.
        /// </summary>
        public EnumUsed FadeInOut
        {
            get { return m_FadeInOut; }
            set
            {
                if (m_FadeInOut != value)
                {
                    m_bEditing = true;
                }
                m_FadeInOut = value;
            }
        }

        public EnumFadeTime FadeInTime
        {
            get { return m_FadeInTime; }
            set
            {
                if (m_FadeInTime != value)
                {
                    m_bEditing = true;
                }
                m_FadeInTime = value;
            }
        }

        public EnumFadeTime FadeOutTime
        {
            get { return m_FadeOutTime; }
            set
            {
                if (m_FadeOutTime != value)
                {
                    m_bEditing = true;
                }
                m_FadeOutTime = value;
            }
        }

        public byte Depth
        {
            get { return m_Depth; }
            set
            {
                if (m_Depth != value)
                {
                    m_bEditing = true;
                }
                m_Depth = value;
            }
        }

        /// <summary>
        /// Plain flag; the parent's Editing property reads it as part of its combined result and
        /// overwrites it when the parent's flag is set or cleared.
        /// </summary>
        public virtual bool Editing
        {
            get { return m_bEditing; }
            set { m_bEditing = value; }
        }

        public virtual bool InvalidValue
        {
            get { return m_bInvalidValue; }
            set { m_bInvalidValue = value; }
        }

        /// <summary>
        /// Copies the settings straight into the fields, bypassing the change-tracking setters, so
        /// neither Editing nor InvalidValue is touched. The parent reference and input number are
        /// not copied, so default names stay tied to this instance's own parent. Clone calls this
        /// on a fresh input whose name is null, so a null source name leaves a null (default) name
        /// there.
        /// </summary>
        public void Copy(LocalInput src)
        {
            if (src.m_Name != null)
            {
                m_Name = string.Copy(src.m_Name);
            }
            m_AOClass = src.m_AOClass;
            m_Type = src.m_Type;
            m_InitGain = src.m_InitGain;
            m_FadeInOut = src.m_FadeInOut;
            m_FadeInTime = src.m_FadeInTime;
            m_FadeOutTime = src.m_FadeOutTime;
            m_Depth = src.m_Depth;
        }

        /// <summary>
        /// Produces a zero-filled 34-byte block and encodes the stored name into its start with the
        /// system default code page. A null or empty name yields 34 zero bytes; the generated
        /// default name is never written. Example: a stored name "AB" in a single-byte code page
        /// fills bytes 0 and 1 and leaves bytes 2 to 33 at zero.
        /// </summary>
        public byte[] GetName()
        {
            byte[] name = new byte[34];
            Array.Clear(name, 0, 34);
            if (!string.IsNullOrEmpty(m_Name))
            {
                Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, name, 0);
            }
            return name;
        }

        /// <summary>
        /// Acts only when the class is SX2000AO: it discards a stored name (back to the default)
        /// and resets the stored gain to 0, returning true if either field actually changed. Fields
        /// are written directly, so the edit flag is not raised; the parent's InvalidDataClear
        /// records the change through its return value. For other classes it changes nothing and
        /// returns false.
        /// </summary>
        public bool InvalidDataClear()
        {
            bool bCleared = false;
            if (m_AOClass == EnumAOClass.SX2000AO)
            {
                if (m_Name != null)
                {
                    m_Name = null;
                    bCleared = true;
                }
                if (m_InitGain != 0)
                {
                    m_InitGain = 0;
                    bCleared = true;
                }
            }
            return bCleared;
        }

        /// <summary>
        /// Formats the localized template with the parent's ID as the first argument and this
        /// input's number as the second, then passes the result through AdjustNameLength. Example:
        /// parent ID 3 and input 2 give arguments 3 and 2.
        /// </summary>
        private string GetDefaultName()
        {
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultAOLocalinput.Text, m_AO.ID, m_ID));
        }
    }


    // AO情報定義クラス
    public class SX2000AO : IUnitData
    {
        private string			m_Name;						// 名称
		private byte			m_ID;						// ID
		private ConnectUnit		m_Connect;					// 結線情報
		private bool			m_bEnabled;					// 使用有無
		private EnumAOClass		m_AOClass;					// AO本体(選択値)
		/// <summary>
		/// Name and value arrays hold 8 entries indexed 0 to 7, except the function key names,
		/// which hold 4; every accessor checks its index against that size.
		/// </summary>
		private string[]		m_ZoneNames;				// ゾーン名称
		private string[]		m_CInNames;					// 制御入力名称
		private string[]		m_COutNames;				// 制御出力名称
        private byte[]			m_InitGains;				// Init.ゲイン設定値
        private byte[]			m_BgmOffsets;				// BGMオフセット設定値

		/// <summary>
		/// Created in the constructor with this unit as parent and numbers 1 and 2; Clone replaces
		/// them with inputs whose parent is the clone.
		/// </summary>
		private LocalInput		m_LocalInput1;				// ローカル入力１
		private LocalInput		m_LocalInput2;				// ローカル入力２

		private EnumAmpModel[]	m_Amplifier;				// AMP機種
		private EnumSpLineVol[]	m_SpLineVol;				// SP LINE Vol
		/// <summary>
		/// Zone bit masks; each setter compares the whole mask, so changing any single zone bit
		/// counts as an edit.
		/// </summary>
		private EnumZoneBits	m_ATT;						// Zone ATTフラグ
		private EnumZoneBits	m_EL;						// Zone ELフラグ
		private EnumZoneBits	m_PT;						// Zone PTフラグ

		private EnumAmpModel	m_StbyAmplifier;			// スタンバイ AMP機種
		private EnumSpLineVol	m_StbySpLineVol;			// スタンバイ SP LINE Vol

		private string[]		m_FuncKeyNames;				// Function Key名称
		private string[]		m_CHKeyNames;				// CH Key名称
        /// <summary>
        /// Sub-unit slots of length AOUNIT_MAX; the indexer allows only an SX2000CI unit in slot 0
        /// and only an SX2000CO unit in slot 1, and null in any slot.
        /// </summary>
        private IUnitData[]		m_Units;					// ユニットデータ

		private bool			m_bEditing;					// 編集中か(true:編集中)
		private bool			m_bInvalidValue;			// 不正値有無

        /// <summary>
        /// All arrays are allocated here at their fixed sizes and the class starts as SX2100AO.
        /// SetDefault, not the constructor, pushes the class into both local inputs and sets their
        /// fade and depth defaults.
        /// </summary>
        public SX2000AO()
        {
            m_bEnabled = false;
            m_AOClass = EnumAOClass.SX2100AO;
            m_ZoneNames = new string[8];
            m_CInNames = new string[8];
            m_COutNames = new string[8];
            m_LocalInput1 = new LocalInput(this, 1);
            m_LocalInput2 = new LocalInput(this, 2);
            m_InitGains = new byte[8];
            m_BgmOffsets = new byte[8];
            m_Amplifier = new EnumAmpModel[8];
            m_SpLineVol = new EnumSpLineVol[8];
            m_ATT = EnumZoneBits.ALLOFF;
            m_EL = EnumZoneBits.ALLOFF;
            m_PT = EnumZoneBits.ALLOFF;
            m_FuncKeyNames = new string[4];
            m_CHKeyNames = new string[8];
            m_Units = new IUnitData[SX2000DEF.AOUNIT_MAX];
            m_StbyAmplifier = EnumAmpModel.Use;
            m_StbySpLineVol = EnumSpLineVol.V100;
        }

        public virtual EnumUnit Code
        {
            get { return EnumUnit.SX2000AO; }
        }

        public virtual EnumUnitKind Kind
        {
            get { return EnumUnitKind.AO; }
        }

        /// <summary>
        /// Read-only here; m_Name is written only by Copy, so the name is normally the default
        /// built from m_ID.
        /// </summary>
        public virtual string Name
        {
            get
            {
                if (m_Name == null)
                {
                    return GetDefaultName();
                }
                return m_Name;
            }
        }

        /// <summary>
        /// Also overwritten by the Connect setter, which derives the ID from the connection's unit
        /// number.
        /// </summary>
        public virtual byte ID
        {
            get { return m_ID; }
            set
            {
                if (m_ID != value)
                {
                    m_bEditing = true;
                }
                m_ID = value;
            }
        }

        /// <summary>
        /// The edit flag is raised only if one of the four connection fields differs. The ID is
        /// then derived as UnitNo + 1, so UnitNo 4 gives ID 5; that ID change alone does not count
        /// as an edit.
        /// </summary>
        public virtual ConnectUnit Connect
        {
            get { return m_Connect; }
            set
            {
                if (m_Connect.Kind != value.Kind || m_Connect.UnitNo != value.UnitNo
                    || m_Connect.Channel != value.Channel || m_Connect.Cascade != value.Cascade)
                {
                    m_bEditing = true;
                }
                m_Connect = value;
                m_ID = (byte)(value.UnitNo + 1);
            }
        }

        public virtual bool Enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (m_bEnabled != value)
                {
                    m_bEditing = true;
                }
                m_bEnabled = value;
            }
        }

        /// <summary>
        /// Resets configuration values but leaves ID, Connect, Enabled, the stored unit name and
        /// the sub-unit slots as they are. The AO's own fields are written directly and do not
        /// raise its edit flag, whereas the local inputs go through their setters, so they may
        /// become edited and make the combined Editing report true.
        /// </summary>
        public virtual void SetDefault()
        {
            m_AOClass = EnumAOClass.SX2100AO;
            for (int i = 0; i < 8; i++)
            {
                m_ZoneNames[i] = null;
                m_InitGains[i] = 0;
                m_BgmOffsets[i] = 0;
            }
            for (int i = 0; i < 8; i++)
            {
                m_CInNames[i] = null;
                m_COutNames[i] = null;
            }

            // The class is pushed first so the local inputs agree with the AO before their other
            // values are set.
            m_LocalInput1.AOClass = m_AOClass;
            m_LocalInput1.Name = null;
            m_LocalInput1.InitGain = 0;
            m_LocalInput1.FadeInOut = EnumUsed.Used;
            m_LocalInput1.FadeInTime = EnumFadeTime.Sec4;
            m_LocalInput1.FadeOutTime = EnumFadeTime.Sec1;
            m_LocalInput1.Depth = 216;

            m_LocalInput2.AOClass = m_AOClass;
            m_LocalInput2.Name = null;
            m_LocalInput2.InitGain = 0;
            m_LocalInput2.FadeInOut = EnumUsed.Used;
            m_LocalInput2.FadeInTime = EnumFadeTime.Sec4;
            m_LocalInput2.FadeOutTime = EnumFadeTime.Sec1;
            m_LocalInput2.Depth = 216;

            for (int i = 0; i < 8; i++)
            {
                m_Amplifier[i] = EnumAmpModel.Use;
                m_SpLineVol[i] = EnumSpLineVol.V100;
            }
            m_StbyAmplifier = EnumAmpModel.Use;
            m_StbySpLineVol = EnumSpLineVol.V100;
            m_ATT = EnumZoneBits.ALLOFF;
            m_EL = EnumZoneBits.ALLOFF;
            m_PT = EnumZoneBits.ALLOFF;
            for (int i = 0; i < 4; i++)
            {
                m_FuncKeyNames[i] = null;
            }
            for (int i = 0; i < 8; i++)
            {
                m_CHKeyNames[i] = null;
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field, including array and local-input references. Each of
        /// those references is replaced with a new, empty object before Copy fills it, so later
        /// edits on the clone do not reach the source's arrays, and the local inputs are rebuilt
        /// with the clone as parent. Copy leaves the clone marked as edited.
        /// </summary>
        public virtual IUnitData Clone()
        {
            SX2000AO ao = MemberwiseClone() as SX2000AO;
            ao.m_ZoneNames = new string[8];
            ao.m_CInNames = new string[8];
            ao.m_COutNames = new string[8];
            ao.m_InitGains = new byte[8];
            ao.m_BgmOffsets = new byte[8];
            ao.m_LocalInput1 = new LocalInput(ao, 1);
            ao.m_LocalInput2 = new LocalInput(ao, 2);
            ao.m_Amplifier = new EnumAmpModel[8];
            ao.m_SpLineVol = new EnumSpLineVol[8];
            ao.m_FuncKeyNames = new string[4];
            ao.m_CHKeyNames = new string[8];
            ao.m_Units = new IUnitData[SX2000DEF.AOUNIT_MAX];
            ao.Copy(this);
            return ao;
        }

        /// <summary>
        /// Propagating the class keeps the local inputs' class-dependent getters and
        /// InvalidDataClear consistent with the AO. Amplifier and line volume values already stored
        /// are not re-checked here; InvalidDataClear brings them in line with the class.
        /// </summary>
        public EnumAOClass AOClass
        {
            get { return m_AOClass; }
            set
            {
                if (m_AOClass != value)
                {
                    m_bEditing = true;
                }
                m_AOClass = value;
                m_LocalInput1.AOClass = value;
                m_LocalInput2.AOClass = value;
            }
        }

        /// <summary>
        /// Index 0 to 7 selects a zone; a null entry is reported as the localized default, and an
        /// out-of-range index yields an empty string without raising the invalid flag.
        /// </summary>
        public string get_ZoneNames(int index)
        {
            if (index >= 0 && index < 8)
            {
                if (m_ZoneNames[index] == null)
                {
                    return GetDefaultZoneName(index);
                }
                return m_ZoneNames[index];
            }
            return "";
        }

        /// <summary>
        /// An out-of-range index only raises the invalid flag and stores nothing; storing null
        /// returns the entry to its default name.
        /// </summary>
        public void set_ZoneNames(int index, string value)
        {
            if (index >= 0 && index < 8)
            {
                if (m_ZoneNames[index] != value)
                {
                    m_bEditing = true;
                }
                m_ZoneNames[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// Same contract as the zone names, with a control-input default template.
        /// </summary>
        public string get_CInNames(int index)
        {
            if (index >= 0 && index < 8)
            {
                if (m_CInNames[index] == null)
                {
                    return GetDefaultCInNames(index);
                }
                return m_CInNames[index];
            }
            return "";
        }

        public void set_CInNames(int index, string value)
        {
            if (index >= 0 && index < 8)
            {
                if (m_CInNames[index] != value)
                {
                    m_bEditing = true;
                }
                m_CInNames[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// Same contract as the zone names, with a control-output default template.
        /// </summary>
        public string get_COutNames(int index)
        {
            if (index >= 0 && index < 8)
            {
                if (m_COutNames[index] == null)
                {
                    return GetDefaultCOutNames(index);
                }
                return m_COutNames[index];
            }
            return "";
        }

        public void set_COutNames(int index, string value)
        {
            if (index >= 0 && index < 8)
            {
                if (m_COutNames[index] != value)
                {
                    m_bEditing = true;
                }
                m_COutNames[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// An out-of-range index returns 0 without flagging, which cannot be told apart from a
        /// stored gain of 0.
        /// </summary>
        public byte get_InitGains(int index)
        {
            if (index >= 0 && index < 8)
            {
                return m_InitGains[index];
            }
            return 0;
        }

        public void set_InitGains(int index, byte value)
        {
            if (index >= 0 && index < 8)
            {
                if (m_InitGains[index] != value)
                {
                    m_bEditing = true;
                }
                m_InitGains[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public byte get_BgmOffsets(int index)
        {
            if (index >= 0 && index < 8)
            {
                return m_BgmOffsets[index];
            }
            return 0;
        }

        public void set_BgmOffsets(int index, byte value)
        {
            if (index >= 0 && index < 8)
            {
                if (m_BgmOffsets[index] != value)
                {
                    m_bEditing = true;
                }
                m_BgmOffsets[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// Always raises the edit flag, even when the same object is assigned again. The assigned
        /// input keeps the parent and number it was built with, and its class is not synchronized
        /// here.
        /// </summary>
        public LocalInput LocalInput1
        {
            get { return m_LocalInput1; }
            set
            {
                m_bEditing = true;
                m_LocalInput1 = value;
            }
        }

        public LocalInput LocalInput2
        {
            get { return m_LocalInput2; }
            set
            {
                m_bEditing = true;
                m_LocalInput2 = value;
            }
        }

        /// <summary>
        /// For the SX2000AO class every stored model other than NoUse is reported as Use, so reads
        /// see only those two values; other classes return the stored model. An out-of-range index
        /// reports NoUse.
        /// </summary>
        public EnumAmpModel get_Amplifier(int index)
        {
            if (index >= 0 && index < 8)
            {
                EnumAmpModel amp = m_Amplifier[index];
                if (m_AOClass == EnumAOClass.SX2000AO && amp != EnumAmpModel.NoUse)
                {
                    amp = EnumAmpModel.Use;
                }
                return amp;
            }
            return EnumAmpModel.NoUse;
        }

        /// <summary>
        /// Limits the raw enum code by class: SX2100AO accepts codes 0 to 4 and SX2000AO codes 0 to
        /// 1. A larger code raises the invalid flag and is replaced by Use, which is then stored
        /// normally. Example: code 3 on an SX2000AO sets the flag and stores Use, marking an edit
        /// if the slot held something else.
        /// </summary>
        public void set_Amplifier(int index, EnumAmpModel value)
        {
            if (index >= 0 && index < 8)
            {
                if (m_AOClass == EnumAOClass.SX2100AO && (byte)value > 4)
                {
                    m_bInvalidValue = true;
                    value = EnumAmpModel.Use;
                }
                if (m_AOClass == EnumAOClass.SX2000AO && (byte)value > 1)
                {
                    m_bInvalidValue = true;
                    value = EnumAmpModel.Use;
                }
                if (m_Amplifier[index] != value)
                {
                    m_bEditing = true;
                }
                m_Amplifier[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// An out-of-range index reports V100 without raising the invalid flag.
        /// </summary>
        public EnumSpLineVol get_SpLineVol(int index)
        {
            if (index >= 0 && index < 8)
            {
                return m_SpLineVol[index];
            }
            return EnumSpLineVol.V100;
        }

        /// <summary>
        /// For SX2100AO only raw codes 0, 16 and 32 pass; any other code raises the invalid flag
        /// and is replaced by V100 before storing. For SX2000AO any value other than V100 raises
        /// the flag and leaves the slot unchanged. Example: code 8 on an SX2100AO is flagged,
        /// becomes V100 and is stored.
        /// </summary>
        public void set_SpLineVol(int index, EnumSpLineVol value)
        {
            if (index >= 0 && index < 8)
            {
                if (m_AOClass == EnumAOClass.SX2100AO)
                {
                    switch ((byte)value)
                    {
                        case 0:
                        case 16:
                        case 32:
                            break;
                        default:
                            m_bInvalidValue = true;
                            value = EnumSpLineVol.V100;
                            break;
                    }
                }
                // This check runs after the SX2100AO substitution, and for SX2000AO it rejects the
                // value outright instead of substituting it.
                if (m_AOClass == EnumAOClass.SX2000AO && value != EnumSpLineVol.V100)
                {
                    m_bInvalidValue = true;
                }
                else
                {
                    if (m_SpLineVol[index] != value)
                    {
                        m_bEditing = true;
                    }
                    m_SpLineVol[index] = value;
                }
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public EnumZoneBits ATT
        {
            get { return m_ATT; }
            set
            {
                if (m_ATT != value)
                {
                    m_bEditing = true;
                }
                m_ATT = value;
            }
        }

        public EnumZoneBits EL
        {
            get { return m_EL; }
            set
            {
                if (m_EL != value)
                {
                    m_bEditing = true;
                }
                m_EL = value;
            }
        }

        public EnumZoneBits PT
        {
            get { return m_PT; }
            set
            {
                if (m_PT != value)
                {
                    m_bEditing = true;
                }
                m_PT = value;
            }
        }

        /// <summary>
        /// Unlike set_Amplifier, the standby setters apply no class-based limits.
        /// </summary>
        public EnumAmpModel StbyAmplifier
        {
            get { return m_StbyAmplifier; }
            set
            {
                if (m_StbyAmplifier != value)
                {
                    m_bEditing = true;
                }
                m_StbyAmplifier = value;
            }
        }

        public EnumSpLineVol StbySpLineVol
        {
            get { return m_StbySpLineVol; }
            set
            {
                if (m_StbySpLineVol != value)
                {
                    m_bEditing = true;
                }
                m_StbySpLineVol = value;
            }
        }

        /// <summary>
        /// Only four function keys exist, so valid indexes are 0 to 3.
        /// </summary>
        public string get_FuncKeyNames(int index)
        {
            if (index >= 0 && index < 4)
            {
                if (m_FuncKeyNames[index] == null)
                {
                    return GetDefaultFuncKeyNames(index);
                }
                return m_FuncKeyNames[index];
            }
            return "";
        }

        public void set_FuncKeyNames(int index, string value)
        {
            if (index >= 0 && index < 4)
            {
                if (m_FuncKeyNames[index] != value)
                {
                    m_bEditing = true;
                }
                m_FuncKeyNames[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public string get_CHKeyNames(int index)
        {
            if (index >= 0 && index < 8)
            {
                if (m_CHKeyNames[index] == null)
                {
                    return GetDefaultCHKeyNames(index);
                }
                return m_CHKeyNames[index];
            }
            return "";
        }

        public void set_CHKeyNames(int index, string value)
        {
            if (index >= 0 && index < 8)
            {
                if (m_CHKeyNames[index] != value)
                {
                    m_bEditing = true;
                }
                m_CHKeyNames[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// IndexerName exposes the indexer as Units to languages that use named indexed properties;
        /// C# callers still write ao[i]. The getter flags an out-of-range index and returns null,
        /// so null means either an empty slot or a bad index.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Units")]
        public IUnitData this[int index]
        {
            get
            {
                if (0 <= index && index < SX2000DEF.AOUNIT_MAX)
                {
                    return m_Units[index];
                }
                m_bInvalidValue = true;
                return null;
            }
            // A non-null unit of the wrong type for slot 0 or 1 raises the invalid flag and leaves
            // the slot unchanged, and slots from 2 upward accept any unit. Null is accepted in any
            // valid slot to clear it. Every accepted write raises the edit flag, even if the slot
            // already held the same unit.
            set
            {
                if (0 <= index && index < SX2000DEF.AOUNIT_MAX)
                {
                    if (value != null)
                    {
                        if (index == 0 && value.Code != EnumUnit.SX2000CI)
                        {
                            m_bInvalidValue = true;
                            return;
                        }
                        if (index == 1 && value.Code != EnumUnit.SX2000CO)
                        {
                            m_bInvalidValue = true;
                            return;
                        }
                    }
                    m_bEditing = true;
                    m_Units[index] = value;
                }
                else
                {
                    m_bInvalidValue = true;
                }
            }
        }

        public virtual bool Editing
        {
            get
            {
                bool bEditing = m_bEditing;
                // The loop stops at the first edited sub-unit. Both local inputs are also part of
                // this result.
                for (int i = 0; i < SX2000DEF.AOUNIT_MAX && !bEditing; i++)
                {
                    if (m_Units[i] != null && m_Units[i].Editing)
                    {
                        bEditing = true;
                    }
                }
                if (m_LocalInput1.Editing || m_LocalInput2.Editing)
                {
                    bEditing = true;
                }
                return bEditing;
            }
            // Setting false after a save clears the flag on this unit, every present sub-unit and
            // both local inputs, so the combined getter then reports false until something changes
            // again.
            set
            {
                for (int i = 0; i < SX2000DEF.AOUNIT_MAX; i++)
                {
                    if (m_Units[i] != null)
                    {
                        m_Units[i].Editing = value;
                    }
                }
                m_bEditing = value;
                m_LocalInput1.Editing = value;
                m_LocalInput2.Editing = value;
            }
        }

        public virtual bool InvalidValue
        {
            // The loop stops as soon as the invalid state is known; only the local inputs are
            // checked unconditionally afterwards.
            get
            {
                bool bInvalid = m_bInvalidValue;
                for (int i = 0; i < SX2000DEF.AOUNIT_MAX && !bInvalid; i++)
                {
                    if (m_Units[i] != null && m_Units[i].InvalidValue)
                    {
                        bInvalid = true;
                    }
                }
                // As with Editing, the invalid state also includes both local inputs.
                if (m_LocalInput1.InvalidValue || m_LocalInput2.InvalidValue)
                {
                    bInvalid = true;
                }
                return bInvalid;
            }
            // Pushes the value to every present sub-unit and both local inputs, mirroring the
            // Editing setter.
            set
            {
                for (int i = 0; i < SX2000DEF.AOUNIT_MAX; i++)
                {
                    if (m_Units[i] != null)
                    {
                        m_Units[i].InvalidValue = value;
                    }
                }
                m_bInvalidValue = value;
                m_LocalInput1.InvalidValue = value;
                m_LocalInput2.InvalidValue = value;
            }
        }

        /// <summary>
        /// Copies configuration from src into this unit's existing arrays; strings are copied only
        /// when the source entry is non-null. ID and Connect are not copied, so in Clone they come
        /// from MemberwiseClone. The method always ends by marking this unit as edited.
        /// </summary>
        public void Copy(SX2000AO src)
        {
            if (src.m_Name != null)
            {
                m_Name = string.Copy(src.m_Name);
            }
            m_bEnabled = src.m_bEnabled;
            m_AOClass = src.m_AOClass;
            for (int i = 0; i < 8; i++)
            {
                if (src.m_ZoneNames[i] != null)
                {
                    m_ZoneNames[i] = string.Copy(src.m_ZoneNames[i]);
                }
                m_InitGains[i] = src.m_InitGains[i];
                m_BgmOffsets[i] = src.m_BgmOffsets[i];
            }
            for (int i = 0; i < 8; i++)
            {
                if (src.m_CInNames[i] != null)
                {
                    m_CInNames[i] = string.Copy(src.m_CInNames[i]);
                }
                if (src.m_COutNames[i] != null)
                {
                    m_COutNames[i] = string.Copy(src.m_COutNames[i]);
                }
            }
            // LocalInput.Copy also carries the AO class, keeping both inputs in step with
            // m_AOClass assigned above.
            m_LocalInput1.Copy(src.m_LocalInput1);
            m_LocalInput2.Copy(src.m_LocalInput2);
            src.m_Amplifier.CopyTo(m_Amplifier, 0);
            src.m_SpLineVol.CopyTo(m_SpLineVol, 0);
            m_ATT = src.m_ATT;
            m_EL = src.m_EL;
            m_PT = src.m_PT;
            m_StbyAmplifier = src.m_StbyAmplifier;
            m_StbySpLineVol = src.m_StbySpLineVol;
            // Each source sub-unit is cloned and given a connection pointing at this AO: kind AO,
            // this AO's unit number, channel 0 and the slot index as cascade. Example: slot 1 of
            // an AO with UnitNo 2 gets UnitNo 2, Cascade 1; assigning Connect may mark the cloned
            // sub-unit as edited.
            for (int i = 0; i < SX2000DEF.AOUNIT_MAX; i++)
            {
                if (src.m_Units[i] != null)
                {
                    m_Units[i] = src.m_Units[i].Clone();
                    ConnectUnit connect = new ConnectUnit();
                    connect.Kind = EnumUnitKind.AO;
                    connect.UnitNo = m_Connect.UnitNo;
                    connect.Channel = 0;
                    connect.Cascade = (byte)i;
                    m_Units[i].Connect = connect;
                }
            }
            for (int i = 0; i < 4; i++)
            {
                if (src.m_FuncKeyNames[i] != null)
                {
                    m_FuncKeyNames[i] = string.Copy(src.m_FuncKeyNames[i]);
                }
            }
            for (int i = 0; i < 8; i++)
            {
                if (src.m_CHKeyNames[i] != null)
                {
                    m_CHKeyNames[i] = string.Copy(src.m_CHKeyNames[i]);
                }
            }
            m_bEditing = true;
        }

        /// <summary>
        /// Copies only the control-input, control-output, function key and CH key names; zone
        /// names, numeric settings, local inputs and sub-units are untouched, and the edit flag is
        /// not raised. Null source entries leave the destination names as they are.
        /// </summary>
        public void EvtNamesCopy(SX2000AO src)
        {
            for (int i = 0; i < 8; i++)
            {
                if (src.m_CInNames[i] != null)
                {
                    m_CInNames[i] = string.Copy(src.m_CInNames[i]);
                }
                if (src.m_COutNames[i] != null)
                {
                    m_COutNames[i] = string.Copy(src.m_COutNames[i]);
                }
            }
            for (int i = 0; i < 4; i++)
            {
                if (src.m_FuncKeyNames[i] != null)
                {
                    m_FuncKeyNames[i] = string.Copy(src.m_FuncKeyNames[i]);
                }
            }
            for (int i = 0; i < 8; i++)
            {
                if (src.m_CHKeyNames[i] != null)
                {
                    m_CHKeyNames[i] = string.Copy(src.m_CHKeyNames[i]);
                }
            }
        }

        /// <summary>
        /// Same 34-byte zero-filled layout as LocalInput.GetName; only an explicitly stored name is
        /// encoded, never the default.
        /// </summary>
        public byte[] GetName()
        {
            byte[] name = new byte[34];
            Array.Clear(name, 0, 34);
            if (!string.IsNullOrEmpty(m_Name))
            {
                Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, name, 0);
            }
            return name;
        }

        /// <summary>
        /// Packs 8 names into 8 × 34 = 272 bytes, with name i starting at offset i × 34; for
        /// example the third zone (index 2) starts at byte 68. The loop ends on the offset, with i
        /// advancing alongside it. Null or empty entries stay zero, so default names are not
        /// serialized.
        /// </summary>
        public byte[] GetZoneNames()
        {
            byte[] names = new byte[272];
            Array.Clear(names, 0, 272);
            for (int i = 0, offset = 0; offset < 272; i++, offset += 34)
            {
                if (!string.IsNullOrEmpty(m_ZoneNames[i]))
                {
                    Encoding.Default.GetBytes(m_ZoneNames[i], 0, m_ZoneNames[i].Length, names, offset);
                }
            }
            return names;
        }

        public byte[] GetCInNames()
        {
            byte[] names = new byte[272];
            Array.Clear(names, 0, 272);
            for (int i = 0, offset = 0; offset < 272; i++, offset += 34)
            {
                if (!string.IsNullOrEmpty(m_CInNames[i]))
                {
                    Encoding.Default.GetBytes(m_CInNames[i], 0, m_CInNames[i].Length, names, offset);
                }
            }
            return names;
        }

        public byte[] GetCOutNames()
        {
            byte[] names = new byte[272];
            Array.Clear(names, 0, 272);
            for (int i = 0, offset = 0; offset < 272; i++, offset += 34)
            {
                if (!string.IsNullOrEmpty(m_COutNames[i]))
                {
                    Encoding.Default.GetBytes(m_COutNames[i], 0, m_COutNames[i].Length, names, offset);
                }
            }
            return names;
        }

        /// <summary>
        /// Same slot layout with four entries, so the block is 4 × 34 = 136 bytes.
        /// </summary>
        public byte[] GetFuncKeyNames()
        {
            byte[] names = new byte[136];
            Array.Clear(names, 0, 136);
            for (int i = 0, offset = 0; offset < 136; i++, offset += 34)
            {
                if (!string.IsNullOrEmpty(m_FuncKeyNames[i]))
                {
                    Encoding.Default.GetBytes(m_FuncKeyNames[i], 0, m_FuncKeyNames[i].Length, names, offset);
                }
            }
            return names;
        }

        public byte[] GetCHKeyNames()
        {
            byte[] names = new byte[272];
            Array.Clear(names, 0, 272);
            for (int i = 0, offset = 0; offset < 272; i++, offset += 34)
            {
                if (!string.IsNullOrEmpty(m_CHKeyNames[i]))
                {
                    Encoding.Default.GetBytes(m_CHKeyNames[i], 0, m_CHKeyNames[i].Length, names, offset);
                }
            }
            return names;
        }

        /// <summary>
        /// Brings stored values in line with the current class and returns true if anything was
        /// changed. Writes go through the checked setters and the indexer, so the edit flag is
        /// raised when a value actually changes.
        /// </summary>
        public bool InvalidDataClear()
        {
            bool bCleared = false;
            for (int i = 0; i < 8; i++)
            {
                if (m_AOClass == EnumAOClass.SX2000AO)
                {
                    EnumAmpModel amp = get_Amplifier(i);
                    if (amp != EnumAmpModel.NoUse && amp != EnumAmpModel.Use)
                    {
                        set_Amplifier(i, EnumAmpModel.Use);
                        bCleared = true;
                    }
                }
                // For SX2000AO, and for any slot whose amplifier reads NoUse in other classes, the
                // line volume is reset to V100. Example: on an SX2100AO, slot 5 with amplifier
                // NoUse and any volume other than V100 is reset to V100.
                if (m_AOClass == EnumAOClass.SX2000AO || get_Amplifier(i) == EnumAmpModel.NoUse)
                {
                    if (get_SpLineVol(i) != EnumSpLineVol.V100)
                    {
                        set_SpLineVol(i, EnumSpLineVol.V100);
                        bCleared = true;
                    }
                }
            }
            // Local input values are cleared only for the SX2000AO class, matching
            // LocalInput.InvalidDataClear, which also acts only for that class.
            if (m_AOClass == EnumAOClass.SX2000AO)
            {
                if (m_LocalInput1.InvalidDataClear())
                {
                    bCleared = true;
                }
                if (m_LocalInput2.InvalidDataClear())
                {
                    bCleared = true;
                }
            }
            // Existing but disabled sub-units in slots 0 and 1 are removed; assigning null passes
            // the slot type check and raises the edit flag. Other slots are not examined.
            if (this[0] != null && !this[0].Enabled)
            {
                this[0] = null;
                bCleared = true;
            }
            if (this[1] != null && !this[1].Enabled)
            {
                this[1] = null;
                bCleared = true;
            }
            return bCleared;
        }

        /// <summary>
        /// Uses m_ID, which the Connect setter keeps at UnitNo + 1, so it numbers the unit the same
        /// way as the other default names.
        /// </summary>
        private string GetDefaultName()
        {
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultAO.Text, m_ID));
        }

        /// <summary>
        /// Both template arguments are 1-based: the unit number plus 1 and the zone index plus 1.
        /// Example: UnitNo 0 and zone index 7 give arguments 1 and 8. The other default-name
        /// helpers below follow the same scheme with their own templates.
        /// </summary>
        private string GetDefaultZoneName(int no)
        {
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultAOZone.Text, m_Connect.UnitNo + 1, no + 1));
        }

        private string GetDefaultCInNames(int no)
        {
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultAOCin.Text, m_Connect.UnitNo + 1, no + 1));
        }

        private string GetDefaultCOutNames(int no)
        {
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultAOCout.Text, m_Connect.UnitNo + 1, no + 1));
        }

        private string GetDefaultFuncKeyNames(int no)
        {
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultAOFkey.Text, m_Connect.UnitNo + 1, no + 1));
        }

        private string GetDefaultCHKeyNames(int no)
        {
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultAOChkey.Text, m_Connect.UnitNo + 1, no + 1));
        }
	}
}
