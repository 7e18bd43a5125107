/*
 * Holds the configuration of one AI unit: its identity and wiring, which module sits in each slot,
 * the remote-microphone units attached by channel and cascade position, and per-channel audio
 * settings and display names. Most setters compare the old and new value and raise m_bEditing only
 * on a real change. A bad index or out-of-range value raises m_bInvalidValue instead of throwing.
 * Editing and InvalidValue merge these flags with those of every attached unit, and their setters
 * push the value down to those units. Names stay null until set, and the getters then build a
 * localized default from the unit number. Clone and Copy together produce a deep copy whose
 * attached units are cloned and re-pointed at the new owner.
 */
using System;

namespace SX2000Data
{
    // AI情報定義クラス
    public class SX2000AI : IUnitData
    {
        /// <summary>
        /// Stays null until something assigns it. While it is null, Name builds a default from
        /// m_ID, and Copy never overwrites a stored name with null.
        /// </summary>
        private string			m_Name;						// 名称
		private byte			m_ID;						// ID
		/// <summary>
		/// Where this unit is wired. Its UnitNo sets m_ID (plus one), gives the first number in
		/// default item names, and is stamped onto attached units by Copy.
		/// </summary>
		private ConnectUnit		m_Connect;					// 結線情報
		private bool			m_bEnabled;					// 使用有無
		private EnumAIClass		m_AIClass;					// AI本体(選択値)
		/// <summary>
		/// Indexed by channel / 2, so channels 0 and 1 share slot 0 and channel 5 uses slot 2, as
		/// InvalidDataClear relies on.
		/// </summary>
		private EnumModule[]	m_Modules;					// モジュール(2チャンネルで1モジュール)
		/// <summary>
		/// Each slot holds an RM unit or null, as set_Units enforces. Editing and InvalidValue walk
		/// every slot.
		/// </summary>
		private IUnitData[,]	m_Units;					// 接続ユニット(チャンネル×カスケード)
		private string[]		m_ChNames;					// チャンネル名称
		private string[]		m_FuncKeyNames;				// Function Key名称
		private string[]		m_CHKeyNames;				// CH Key名称
		private string[]		m_CInNames;					// 制御入力名称
		private string[]		m_COutNames;				// 制御出力名称
		private EnumSoundClass[]	m_Types;				// 音源種別
		private byte[]			m_InitGains;				// Init.ゲイン設定値
		private EnumMix[]		m_Mixs;						// ミキシング
		private EnumFadeTime[]	m_FadeInTimes;				// フェードインタイム
		private EnumFadeTime[]	m_FadeOutTimes;				// フェードアウトタイム
		private byte[]			m_Depths;					// Depth
		private EnumPad[]		m_Pads;						// PAD
		private EnumSwitch[]	m_PhantomPowers;			// ファントム電源
		private int[]			m_PriInfo;					// 優先度(1～512)

		/// <summary>
		/// Raised by setters that change a value, by set_Units, Copy and InvalidDataClear. It is
		/// cleared only through the Editing setter.
		/// </summary>
		private bool			m_bEditing;					// 編集中か(true:編集中)
		/// <summary>
		/// Raised on a bad index or priority and lowered only through the InvalidValue setter. No
		/// accessor here throws on bad input.
		/// </summary>
		private bool			m_bInvalidValue;			// 不正値有無

        /// <summary>
        /// New units start disabled as SX2100AI, with all names null so that the getters fall back
        /// to generated defaults.
        /// </summary>
        public SX2000AI()
        {
            m_bEnabled = false;
            m_AIClass = EnumAIClass.SX2100AI;
            // The arrays must exist before SetDefault runs, because it writes into them by index.
            m_Modules = new EnumModule[SX2000DEF.MODULE_MAX];
            m_Units = new IUnitData[SX2000DEF.CHANNEL_MAX, SX2000DEF.CASCADE_MAX];
            // The per-channel arrays are sized by the literals 8, 4 and 16, and every accessor
            // below checks its index against those same literals.
            m_ChNames = new string[8];
            m_FuncKeyNames = new string[4];
            m_CHKeyNames = new string[8];
            m_CInNames = new string[16];
            m_COutNames = new string[16];
            m_Types = new EnumSoundClass[8];
            m_InitGains = new byte[8];
            m_Mixs = new EnumMix[8];
            m_FadeInTimes = new EnumFadeTime[8];
            m_FadeOutTimes = new EnumFadeTime[8];
            m_Depths = new byte[8];
            m_Pads = new EnumPad[8];
            m_PhantomPowers = new EnumSwitch[8];
            m_PriInfo = new int[8];
            SetDefault();
        }

        public virtual EnumUnit Code
        {
            get { return EnumUnit.SX2000AI; }
        }

        public virtual EnumUnitKind Kind
        {
            get { return EnumUnitKind.AI; }
        }

        public virtual string Name
        {
            get
            {
                // There is no stored name, so the default is built from m_ID. Changing ID or
                // Connect therefore changes the default name too.
                if (m_Name == null)
                {
                    return GetDefaultName();
                }
                return m_Name;
            }
        }

        public virtual byte ID
        {
            get { return m_ID; }
            set
            {
                // Assigning the same ID again leaves the edit flag alone.
                if (m_ID != value)
                {
                    m_bEditing = true;
                }
                m_ID = value;
            }
        }

        public virtual ConnectUnit Connect
        {
            get { return m_Connect; }
            set
            {
                // The fields are compared one by one, so assigning an equal connection does not
                // raise the edit flag. The ID below is rewritten either way.
                if (m_Connect.Kind != value.Kind || m_Connect.UnitNo != value.UnitNo
                    || m_Connect.Channel != value.Channel || m_Connect.Cascade != value.Cascade)
                {
                    m_bEditing = true;
                }
                m_Connect = value;
                // As on the AO, the ID follows the unit number: UnitNo 0 gives ID 1.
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
        /// Enabled, ID, Connect, the unit name, the modules and the attached units are left
        /// untouched. Only the channel settings and names go back to their defaults.
        /// </summary>
        public virtual void SetDefault()
        {
            // SetDefault does not touch m_bEditing, so calling it on a loaded unit leaves the edit
            // flag as it was.
            m_AIClass = EnumAIClass.SX2100AI;
            for (int i = 0; i < 8; i++)
            {
                m_ChNames[i] = null;
                m_CHKeyNames[i] = null;
                m_Types[i] = EnumSoundClass.PAGE;
                m_InitGains[i] = 0;
                m_Mixs[i] = EnumMix.Mixing;
                m_FadeInTimes[i] = EnumFadeTime.Sec4;
                m_FadeOutTimes[i] = EnumFadeTime.Sec1;
                m_Depths[i] = 216;                  // (sbyte)216 = -40
                m_Pads[i] = EnumPad.LinePlus4;
                m_PhantomPowers[i] = EnumSwitch.OFF;
                // 257 is the first value of the 257-512 general-source band described at
                // get_PriInfo.
                m_PriInfo[i] = 257;
            }
            for (int i = 0; i < 4; i++)
            {
                m_FuncKeyNames[i] = null;
            }
            for (int i = 0; i < 16; i++)
            {
                m_CInNames[i] = null;
                m_COutNames[i] = null;
            }
        }

        public virtual IUnitData Clone()
        {
            // Every array is replaced before Copy, so the clone does not share them with the
            // source.
            SX2000AI ai = MemberwiseClone() as SX2000AI;
            // MemberwiseClone already carried over m_Name, m_ID, m_Connect and both flags. Only
            // the arrays need new storage.
            ai.m_Modules = new EnumModule[SX2000DEF.MODULE_MAX];
            ai.m_Units = new IUnitData[SX2000DEF.CHANNEL_MAX, SX2000DEF.CASCADE_MAX];
            ai.m_ChNames = new string[8];
            ai.m_FuncKeyNames = new string[4];
            ai.m_CHKeyNames = new string[8];
            ai.m_CInNames = new string[16];
            ai.m_COutNames = new string[16];
            ai.m_Types = new EnumSoundClass[8];
            ai.m_InitGains = new byte[8];
            ai.m_Mixs = new EnumMix[8];
            ai.m_FadeInTimes = new EnumFadeTime[8];
            ai.m_FadeOutTimes = new EnumFadeTime[8];
            ai.m_Depths = new byte[8];
            ai.m_Pads = new EnumPad[8];
            ai.m_PhantomPowers = new EnumSwitch[8];
            ai.m_PriInfo = new int[8];
            // Copy raises m_bEditing, so a fresh clone reports Editing as true. The new name
            // arrays start null and Copy skips null source names, so unnamed entries stay unnamed
            // in the clone.
            ai.Copy(this);
            return ai;
        }

        public EnumAIClass AIClass
        {
            get { return m_AIClass; }
            set
            {
                if (m_AIClass != value)
                {
                    m_bEditing = true;
                }
                m_AIClass = value;
            }
        }

        public EnumModule get_Modules(int md)
        {
            if (md >= 0 && md < SX2000DEF.MODULE_MAX)
            {
                return m_Modules[md];
            }
            // An out-of-range read returns NONE without raising the invalid flag, unlike
            // set_Modules.
            return EnumModule.NONE;
        }

        public void set_Modules(int md, EnumModule value)
        {
            if (md >= 0 && md < SX2000DEF.MODULE_MAX)
            {
                if (m_Modules[md] != value)
                {
                    m_bEditing = true;
                }
                m_Modules[md] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// The unit (an RM) connected to channel ch at cascade position cs, or null.
        /// </summary>
        public IUnitData get_Units(int ch, int cs)
        {
            if (ch >= 0 && ch < SX2000DEF.CHANNEL_MAX && cs >= 0 && cs < SX2000DEF.CASCADE_MAX)
            {
                return m_Units[ch, cs];
            }
            // Unlike the other getters, an out-of-range read here raises the invalid flag.
            m_bInvalidValue = true;
            return null;
        }

        /// <summary>
        /// Only RM units (or null, which empties the slot) are accepted; anything else is refused
        /// and flagged.
        /// </summary>
        public void set_Units(int ch, int cs, IUnitData value)
        {
            if (ch >= 0 && ch < SX2000DEF.CHANNEL_MAX && cs >= 0 && cs < SX2000DEF.CASCADE_MAX
                && (value == null || value.Kind == EnumUnitKind.RM))
            {
                // The edit flag is raised even when the same unit is stored again, because the
                // references are never compared.
                m_bEditing = true;
                m_Units[ch, cs] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public string get_ChNames(int index)
        {
            if (index >= 0 && index < 8)
            {
                if (m_ChNames[index] == null)
                {
                    return GetDefaultItemName(Language.Current.Comm.DefaultAICh.Text, index);
                }
                return m_ChNames[index];
            }
            // An out-of-range index returns an empty string and, unlike SetName, does not flag the
            // value as invalid. Every name getter below behaves the same way.
            return "";
        }

        public void set_ChNames(int index, string value)
        {
            // SetName bounds-checks against the array's own length, 8 for channel names.
            SetName(m_ChNames, index, value);
        }

        public string get_FuncKeyNames(int index)
        {
            if (index >= 0 && index < 4)
            {
                if (m_FuncKeyNames[index] == null)
                {
                    return GetDefaultItemName(Language.Current.Comm.DefaultAIFkey.Text, index);
                }
                return m_FuncKeyNames[index];
            }
            return "";
        }

        public void set_FuncKeyNames(int index, string value)
        {
            SetName(m_FuncKeyNames, index, value);
        }

        public string get_CHKeyNames(int index)
        {
            if (index >= 0 && index < 8)
            {
                if (m_CHKeyNames[index] == null)
                {
                    return GetDefaultItemName(Language.Current.Comm.DefaultAIChkey.Text, index);
                }
                return m_CHKeyNames[index];
            }
            return "";
        }

        public void set_CHKeyNames(int index, string value)
        {
            SetName(m_CHKeyNames, index, value);
        }

        public string get_CInNames(int index)
        {
            if (index >= 0 && index < 16)
            {
                if (m_CInNames[index] == null)
                {
                    return GetDefaultItemName(Language.Current.Comm.DefaultAICin.Text, index);
                }
                return m_CInNames[index];
            }
            return "";
        }

        public void set_CInNames(int index, string value)
        {
            SetName(m_CInNames, index, value);
        }

        public string get_COutNames(int index)
        {
            if (index >= 0 && index < 16)
            {
                if (m_COutNames[index] == null)
                {
                    return GetDefaultItemName(Language.Current.Comm.DefaultAICout.Text, index);
                }
                return m_COutNames[index];
            }
            return "";
        }

        public void set_COutNames(int index, string value)
        {
            SetName(m_COutNames, index, value);
        }

        public EnumSoundClass get_Types(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                return m_Types[ch];
            }
            // None is only the answer for a bad index; stored types start as PAGE.
            return EnumSoundClass.None;
        }

        public void set_Types(int ch, EnumSoundClass value)
        {
            if (ch >= 0 && ch < 8)
            {
                if (m_Types[ch] != value)
                {
                    m_bEditing = true;
                }
                m_Types[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// The gain is a dB value stored as a byte; callers read it as sbyte.
        /// </summary>
        public byte get_InitGains(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                return m_InitGains[ch];
            }
            return 0;
        }

        public void set_InitGains(int ch, byte value)
        {
            if (ch >= 0 && ch < 8)
            {
                if (m_InitGains[ch] != value)
                {
                    m_bEditing = true;
                }
                m_InitGains[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public EnumMix get_Mixs(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                return m_Mixs[ch];
            }
            return EnumMix.Mixing;
        }

        public void set_Mixs(int ch, EnumMix value)
        {
            if (ch >= 0 && ch < 8)
            {
                if (m_Mixs[ch] != value)
                {
                    m_bEditing = true;
                }
                m_Mixs[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public EnumFadeTime get_FadeInTimes(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                return m_FadeInTimes[ch];
            }
            // Sec0 is only the out-of-range answer. New channels default to Sec4 for fade-in and
            // Sec1 for fade-out.
            return EnumFadeTime.Sec0;
        }

        public void set_FadeInTimes(int ch, EnumFadeTime value)
        {
            if (ch >= 0 && ch < 8)
            {
                if (m_FadeInTimes[ch] != value)
                {
                    m_bEditing = true;
                }
                m_FadeInTimes[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public EnumFadeTime get_FadeOutTimes(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                return m_FadeOutTimes[ch];
            }
            return EnumFadeTime.Sec0;
        }

        public void set_FadeOutTimes(int ch, EnumFadeTime value)
        {
            if (ch >= 0 && ch < 8)
            {
                if (m_FadeOutTimes[ch] != value)
                {
                    m_bEditing = true;
                }
                m_FadeOutTimes[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// The depth is a dB value stored as a byte; read as sbyte, -70 means infinite.
        /// </summary>
        public byte get_Depths(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                // Example: a stored 186 reads as sbyte -70 (186 - 256), the infinite setting. The
                // default 216 reads as -40.
                return m_Depths[ch];
            }
            return 0;
        }

        public void set_Depths(int ch, byte value)
        {
            if (ch >= 0 && ch < 8)
            {
                if (m_Depths[ch] != value)
                {
                    m_bEditing = true;
                }
                m_Depths[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public EnumPad get_Pads(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                return m_Pads[ch];
            }
            return EnumPad.LinePlus4;
        }

        public void set_Pads(int ch, EnumPad value)
        {
            if (ch >= 0 && ch < 8)
            {
                if (m_Pads[ch] != value)
                {
                    m_bEditing = true;
                }
                m_Pads[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        public EnumSwitch get_PhantomPowers(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                return m_PhantomPowers[ch];
            }
            return EnumSwitch.OFF;
        }

        public void set_PhantomPowers(int ch, EnumSwitch value)
        {
            if (ch >= 0 && ch < 8)
            {
                if (m_PhantomPowers[ch] != value)
                {
                    m_bEditing = true;
                }
                m_PhantomPowers[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// Priority of the channel, 1 to 512: 1-128 for remote microphones, 129-256 for the
        /// emergency band and 257-512 for general sources.
        /// </summary>
        public int get_PriInfo(int ch)
        {
            if (ch >= 0 && ch < 8)
            {
                return m_PriInfo[ch];
            }
            return 0;
        }

        /// <summary>
        /// A value outside 1 to 512 is flagged and replaced with 257, the default.
        /// </summary>
        public void set_PriInfo(int ch, int value)
        {
            if (ch >= 0 && ch < 8)
            {
                // Example: 0 or 600 is replaced with 257. If the channel already holds 257, only
                // the invalid flag changes.
                if (value < 1 || value > 512)
                {
                    m_bInvalidValue = true;
                    value = 257;
                }
                if (m_PriInfo[ch] != value)
                {
                    m_bEditing = true;
                }
                m_PriInfo[ch] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// The channel's priority, the same as get_PriInfo. The indexer is not named PriInfo,
        /// because that name would clash with the get_PriInfo method.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Priority")]
        public int this[int ch]
        {
            // Read-only. Writes must go through set_PriInfo so that the range check applies.
            get { return get_PriInfo(ch); }
        }

        public virtual bool Editing
        {
            get
            {
                // The unit's own flag is ORed with every attached unit's flag. A change inside an
                // RM therefore shows up here even when this unit's own fields are untouched.
                bool bEditing = m_bEditing;
                foreach (IUnitData unit in m_Units)
                {
                    if (unit != null && unit.Editing)
                    {
                        bEditing = true;
                    }
                }
                return bEditing;
            }
            set
            {
                // Pushed down to every attached unit, so one call resets the whole tree.
                foreach (IUnitData unit in m_Units)
                {
                    if (unit != null)
                    {
                        unit.Editing = value;
                    }
                }
                m_bEditing = value;
            }
        }

        public virtual bool InvalidValue
        {
            get
            {
                // Same merge as Editing: true if this unit or any attached unit holds an invalid
                // value.
                bool bInvalid = m_bInvalidValue;
                foreach (IUnitData unit in m_Units)
                {
                    if (unit != null && unit.InvalidValue)
                    {
                        bInvalid = true;
                    }
                }
                return bInvalid;
            }
            set
            {
                foreach (IUnitData unit in m_Units)
                {
                    if (unit != null)
                    {
                        unit.InvalidValue = value;
                    }
                }
                m_bInvalidValue = value;
            }
        }

        /// <summary>
        /// As SX2000AO.Copy: a null name in src keeps the destination's name, and attached units
        /// are deep-cloned and re-attached to this unit (UnitNo from this unit, channel and
        /// cascade from the slot).
        /// </summary>
        public void Copy(SX2000AI src)
        {
            if (src.m_Name != null)
            {
                m_Name = string.Copy(src.m_Name);
            }
            // m_ID and m_Connect are not copied. The destination keeps its own place, and the
            // re-attached units below use its UnitNo.
            m_bEnabled = src.m_bEnabled;
            m_AIClass = src.m_AIClass;
            src.m_Modules.CopyTo(m_Modules, 0);
            for (int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
            {
                for (int cs = 0; cs < SX2000DEF.CASCADE_MAX; cs++)
                {
                    // A null source slot leaves the destination slot as it was. Only Clone's
                    // freshly allocated array guarantees that slot is empty.
                    if (src.m_Units[ch, cs] != null)
                    {
                        m_Units[ch, cs] = src.m_Units[ch, cs].Clone();
                        // Example: copying into a unit with UnitNo 3, the RM at channel 5, cascade
                        // 1 gets ConnectUnit(AI, 3, 5, 1).
                        m_Units[ch, cs].Connect = new ConnectUnit(EnumUnitKind.AI, m_Connect.UnitNo, (byte)ch, (byte)cs);
                    }
                }
            }
            CopyNames(src.m_ChNames, m_ChNames);
            src.m_Types.CopyTo(m_Types, 0);
            src.m_InitGains.CopyTo(m_InitGains, 0);
            src.m_Mixs.CopyTo(m_Mixs, 0);
            src.m_FadeInTimes.CopyTo(m_FadeInTimes, 0);
            src.m_FadeOutTimes.CopyTo(m_FadeOutTimes, 0);
            src.m_Depths.CopyTo(m_Depths, 0);
            src.m_Pads.CopyTo(m_Pads, 0);
            src.m_PhantomPowers.CopyTo(m_PhantomPowers, 0);
            src.m_PriInfo.CopyTo(m_PriInfo, 0);
            EvtNamesCopy(src);
            // Set whether or not any value differed.
            m_bEditing = true;
        }

        /// <summary>
        /// Copies the names the event screens show: control inputs and outputs, function keys and
        /// channel keys.
        /// </summary>
        public void EvtNamesCopy(SX2000AI src)
        {
            CopyNames(src.m_CInNames, m_CInNames);
            CopyNames(src.m_COutNames, m_COutNames);
            CopyNames(src.m_FuncKeyNames, m_FuncKeyNames);
            CopyNames(src.m_CHKeyNames, m_CHKeyNames);
        }

        /// <summary>
        /// Detaches units that are attached but disabled, and units on a channel whose module
        /// slot is empty. Returns true if anything changed.
        /// </summary>
        public bool InvalidDataClear()
        {
            bool bCleared = false;
            for (int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
            {
                for (int cs = 0; cs < SX2000DEF.CASCADE_MAX; cs++)
                {
                    IUnitData unit = m_Units[ch, cs];
                    // Example: a unit on channel 3 is checked against m_Modules[1]. If that slot
                    // is NONE, every cascade position on channels 2 and 3 is emptied.
                    if (unit != null && (!unit.Enabled || m_Modules[ch / 2] == EnumModule.NONE))
                    {
                        m_Units[ch, cs] = null;
                        m_bEditing = true;
                        bCleared = true;
                    }
                }
            }
            return bCleared;
        }

        private void SetName(string[] names, int index, string value)
        {
            if (index >= 0 && index < names.Length)
            {
                // Strings compare by content, so re-entering the same text, or null over null,
                // does not mark an edit. Storing null brings back the default name.
                if (names[index] != value)
                {
                    m_bEditing = true;
                }
                names[index] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        private static void CopyNames(string[] src, string[] dst)
        {
            // A null source name keeps the destination's name, as in SX2000AO.
            for (int i = 0; i < src.Length; i++)
            {
                // Nulls are skipped. This is why a clone's untouched entries stay null and keep
                // producing default names.
                if (src[i] != null)
                {
                    dst[i] = string.Copy(src[i]);
                }
            }
        }

        private string GetDefaultName()
        {
            // Example: m_ID 1 fills the DefaultAI format with 1, and the result then passes
            // through AdjustNameLength.
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultAI.Text, m_ID));
        }

        private string GetDefaultItemName(string format, int no)
        {
            // Both numbers are shown 1-based: UnitNo 2 and index 0 format as 3 and 1.
            return SX2000Lib.AdjustNameLength(string.Format(format, m_Connect.UnitNo + 1, no + 1));
        }
	}
}
