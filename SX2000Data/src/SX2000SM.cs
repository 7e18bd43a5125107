using System;
using System.Collections;

namespace SX2000Data
{
    /// <summary>
    /// The whole setting data of one management station: basic settings, unit configuration,
    /// surveillance, patterns and events, plus the rules that tell which zones, sources and
    /// patterns are usable. Unit, zone, channel and pattern numbers passed to the rules are
    /// 1-based; pattern number 0 means "any pattern of that kind".
    /// </summary>
    public class SX2000SM
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private SMBasic m_Basic;            // 基本設定
        private SMConfig m_Config;          // 機器構成
        private SMSurveil m_Surveil;        // 監視
        private SMPattern m_Pattern;        // パターン
        private SMEvent m_Event;            // イベント
        private EnumPriCtrl m_PriorityCtrl; // 優先制御
        private string m_FileName;          // ファイル名

        private bool m_bEditing;
        private bool m_bInvalidValue;

        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public SX2000SM()
        {
            // The parts are built once and never replaced; callers edit them in place.
            m_Basic = new SMBasic();
            m_Config = new SMConfig();
            m_Surveil = new SMSurveil();
            m_Pattern = new SMPattern();
            m_Event = new SMEvent();
            m_PriorityCtrl = EnumPriCtrl.LIFO;
        }

        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        public SMBasic Basic
        {
            get { return m_Basic; }
        }

        public SMConfig Config
        {
            get { return m_Config; }
        }

        public SMSurveil Surveil
        {
            get { return m_Surveil; }
        }

        public SMPattern Pattern
        {
            get { return m_Pattern; }
        }

        public SMEvent Event
        {
            get { return m_Event; }
        }

        // 優先制御(LIFO/FIFO)
        public EnumPriCtrl PriorityCtrl
        {
            get { return m_PriorityCtrl; }
            set
            {
                if (m_PriorityCtrl != value)
                {
                    m_bEditing = true;
                }
                if (value != EnumPriCtrl.LIFO && value != EnumPriCtrl.FIFO)
                {
                    value = EnumPriCtrl.LIFO;
                    m_bInvalidValue = true;
                }
                m_PriorityCtrl = value;
            }
        }

        // 読み込み／保存したファイル名
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        // 編集されたか
        public bool Editing
        {
            get
            {
                return m_bEditing || m_Basic.Editing || m_Config.Editing || m_Surveil.Editing
                    || m_Pattern.Editing || m_Event.Editing;
            }
            set
            {
                // Pushed down to every part, so one call resets the whole tree.
                m_Basic.Editing = value;
                m_Config.Editing = value;
                m_Surveil.Editing = value;
                m_Pattern.Editing = value;
                m_Event.Editing = value;
                m_bEditing = value;
            }
        }

        // 不正値が代入されたとき設定される
        public bool InvalidValue
        {
            get
            {
                return m_bInvalidValue || m_Basic.InvalidValue || m_Config.InvalidValue
                    || m_Surveil.InvalidValue || m_Pattern.InvalidValue || m_Event.InvalidValue;
            }
            set
            {
                m_Basic.InvalidValue = value;
                m_Config.InvalidValue = value;
                m_Surveil.InvalidValue = value;
                m_Pattern.InvalidValue = value;
                m_Event.InvalidValue = value;
                m_bInvalidValue = value;
            }
        }

        // ----------------------------------------------------------
        //  ゾーン・音源
        // ----------------------------------------------------------
        /// <summary>
        /// A zone exists when its AO is installed and an amplifier is set for the zone.
        /// </summary>
        public bool IsValidZone(int ao, int zone)
        {
            if (ao < 1 || ao > m_Config.AO.Count || zone < 1 || zone > SX2000DEF.ZONE_MAX)
            {
                return false;
            }
            return m_Config.AO[ao - 1].get_Amplifier(zone - 1) != EnumAmpModel.None;
        }

        /// <summary>
        /// True when AI ai is installed, channel ch has a module (an RM module also needs an
        /// enabled RM on the channel) and the channel's sound class is one of cls.
        /// </summary>
        public bool IsChannel(int ai, int ch, EnumSoundClass[] cls)
        {
            if (!IsChannelUsed(ai, ch))
            {
                return false;
            }
            return Array.IndexOf(cls, m_Config.AI[ai - 1].get_Types(ch - 1)) >= 0;
        }

        /// <summary>
        /// True when an enabled remote microphone sits on channel ch of installed AI ai.
        /// </summary>
        public bool IsChannelRM(int ai, int ch)
        {
            if (ai < 1 || ai > m_Config.AI.Count || ch < 1 || ch > SX2000DEF.CHANNEL_MAX)
            {
                return false;
            }
            IUnitData unit = m_Config.AI[ai - 1].get_Units(ch - 1, 0);
            return unit != null && unit.Enabled && unit.Kind == EnumUnitKind.RM;
        }

        /// <summary>
        /// The zones of the installed AOs that have an amplifier, as 1-based AO and zone numbers.
        /// With none, a (0, 0) entry named "None" comes first.
        /// </summary>
        public ZoneData[] GetValidZoneList(bool none)
        {
            ArrayList list = new ArrayList();
            if (none)
            {
                list.Add(new ZoneData(0, 0, Language.Current.Comm.None.Text));
            }
            for (int ao = 0; ao < m_Config.AO.Count; ao++)
            {
                for (int zone = 0; zone < SX2000DEF.ZONE_MAX; zone++)
                {
                    if (IsValidZone(ao + 1, zone + 1))
                    {
                        list.Add(new ZoneData((byte)(ao + 1), (byte)(zone + 1), m_Config.AO[ao].get_ZoneNames(zone)));
                    }
                }
            }
            return (ZoneData[])list.ToArray(typeof(ZoneData));
        }

        /// <summary>
        /// The paging sources: AI channels of class PAGE or BGM on a non-RM module, then the EV
        /// messages of type Page (AI 0, CH = message number). An empty array means there is no
        /// source at all; otherwise, with none, an AI 0 / CH 0 entry named "None" comes first.
        /// </summary>
        public AudioData[] GetValidAudioList(bool none)
        {
            ArrayList list = new ArrayList();
            EnumSoundClass[] cls = { EnumSoundClass.PAGE, EnumSoundClass.BGM };
            for (int ai = 0; ai < m_Config.AI.Count; ai++)
            {
                for (int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
                {
                    if (m_Config.AI[ai].get_Modules(ch / 2) != EnumModule.SX200RM && IsChannel(ai + 1, ch + 1, cls))
                    {
                        list.Add(NewAudio(m_Config.AI[ai].get_ChNames(ch), ai + 1, ch + 1, m_Config.AI[ai].get_Types(ch)));
                    }
                }
            }
            for (int i = 0; i < SX2000DEF.EVMSG_MAX; i++)
            {
                EvMessage msg = m_Config.EvMsg[i];
                if (msg.Type == EnumEvType.Page)
                {
                    list.Add(NewAudio(msg.Msg, 0, i + 1, EnumSoundClass.PAGE));
                }
            }
            if (none && list.Count > 0)
            {
                list.Insert(0, NewAudio(Language.Current.Comm.None.Text, 0, 0, EnumSoundClass.None));
            }
            return (AudioData[])list.ToArray(typeof(AudioData));
        }

        /// <summary>
        /// The BGM sources: AI channels of class BGM.
        /// </summary>
        public AudioData[] GetValidBGMList()
        {
            ArrayList list = new ArrayList();
            EnumSoundClass[] cls = { EnumSoundClass.BGM };
            for (int ai = 0; ai < m_Config.AI.Count; ai++)
            {
                for (int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
                {
                    if (IsChannel(ai + 1, ch + 1, cls))
                    {
                        list.Add(NewAudio(m_Config.AI[ai].get_ChNames(ch), ai + 1, ch + 1, EnumSoundClass.BGM));
                    }
                }
            }
            return (AudioData[])list.ToArray(typeof(AudioData));
        }

        public bool IsValidBGM()
        {
            return GetValidBGMList().Length != 0;
        }

        public bool IsValidAudio()
        {
            return GetValidAudioList(false).Length != 0;
        }

        /// <summary>
        /// True when anything has a priority to set: an EV message in use or a used AI channel.
        /// </summary>
        public bool IsPriority()
        {
            for (int i = 0; i < SX2000DEF.EVMSG_MAX; i++)
            {
                if (m_Config.EvMsg[i].Type != EnumEvType.NoUse)
                {
                    return true;
                }
            }
            for (int ai = 0; ai < m_Config.AI.Count; ai++)
            {
                for (int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
                {
                    if (IsChannelUsed(ai + 1, ch + 1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // ----------------------------------------------------------
        //  パターンの有効性
        // ----------------------------------------------------------
        /// <summary>
        /// A zone pattern is valid while it switches on at least one valid zone.
        /// </summary>
        public bool IsValidZonePtn(int no)
        {
            if (no == 0)
            {
                for (int i = 0; i < SX2000DEF.ZONEPTN_MAX; i++)
                {
                    if (IsValidZonePtn(i + 1)) return true;
                }
                return false;
            }
            if (no < 1 || no > SX2000DEF.ZONEPTN_MAX)
            {
                return false;
            }
            PtnZone ptn = m_Pattern.Zone[no - 1];
            for (int ao = 0; ao < m_Config.AO.Count; ao++)
            {
                for (int zone = 0; zone < SX2000DEF.ZONE_MAX; zone++)
                {
                    if (ZoneBits.IsON(ptn.get_Pattern(ao), zone) && IsValidZone(ao + 1, zone + 1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A BGM pattern is valid while a valid zone is given a BGM channel.
        /// </summary>
        public bool IsValidBGMPtn(int no)
        {
            if (no == 0)
            {
                for (int i = 0; i < SX2000DEF.BGMPTN_MAX; i++)
                {
                    if (IsValidBGMPtn(i + 1)) return true;
                }
                return false;
            }
            return GetBGMPtnSoundCount(no) != 0;
        }

        /// <summary>
        /// The number of different AI/CH sources the BGM pattern sends to valid zones.
        /// </summary>
        public int GetBGMPtnSoundCount(int no)
        {
            if (no < 1 || no > SX2000DEF.BGMPTN_MAX)
            {
                return 0;
            }
            PtnBGM ptn = m_Pattern.BGM[no - 1];
            EnumSoundClass[] cls = { EnumSoundClass.BGM };
            ArrayList sounds = new ArrayList();
            for (int ao = 0; ao < m_Config.AO.Count; ao++)
            {
                for (int zone = 0; zone < SX2000DEF.ZONE_MAX; zone++)
                {
                    PtnAICHZone src = ptn[ao, zone];
                    int key = (src.AI << 8) + src.CH;
                    if (IsValidZone(ao + 1, zone + 1) && IsChannel(src.AI, src.CH, cls) && !sounds.Contains(key))
                    {
                        sounds.Add(key);
                    }
                }
            }
            return sounds.Count;
        }

        /// <summary>
        /// A paging pattern is valid while its source is a valid paging source and its output
        /// (one zone, or a zone pattern) is valid.
        /// </summary>
        public bool IsValidPagePtn(int no)
        {
            if (no == 0)
            {
                for (int i = 0; i < SX2000DEF.PAGEPTN_MAX; i++)
                {
                    if (IsValidPagePtn(i + 1)) return true;
                }
                return false;
            }
            if (no < 1 || no > SX2000DEF.PAGEPTN_MAX)
            {
                return false;
            }
            PtnPage ptn = m_Pattern.Page[no - 1];
            bool source = false;
            AudioData[] audio = GetValidAudioList(false);
            for (int i = 0; i < audio.Length; i++)
            {
                if (audio[i].AI == ptn.AI && audio[i].CH == ptn.CH)
                {
                    source = true;
                }
            }
            if (!source)
            {
                return false;
            }
            if (ptn.Kind == EnumZoneSelect.Individual)
            {
                return IsValidZone(ptn.AO, ptn.Zone);
            }
            return ptn.Pattern > 0 && IsValidZonePtn(ptn.Pattern);
        }

        /// <summary>
        /// A control output pattern is valid while it switches on an output that exists: the
        /// SM's, an installed SX2100AI's, an installed AO's or a connected CO's.
        /// </summary>
        public bool IsValidCtrlPtn(int no)
        {
            if (no == 0)
            {
                for (int i = 0; i < SX2000DEF.CTRLOUTPTN_MAX; i++)
                {
                    if (IsValidCtrlPtn(i + 1)) return true;
                }
                return false;
            }
            if (no < 1 || no > SX2000DEF.CTRLOUTPTN_MAX)
            {
                return false;
            }
            PtnCtrlOutput ptn = m_Pattern.CtrlOutput[no - 1];
            if (ptn.SM != EnumCtrlBits8.ALLOFF)
            {
                return true;
            }
            for (int ai = 0; ai < m_Config.AI.Count; ai++)
            {
                if (m_Config.AI[ai].AIClass != EnumAIClass.NoUse && ptn.get_AI(ai) != EnumCtrlBits16.ALLOFF)
                {
                    return true;
                }
            }
            for (int ao = 0; ao < m_Config.AO.Count; ao++)
            {
                if (ptn.get_AO(ao) != EnumCtrlBits8.ALLOFF)
                {
                    return true;
                }
                IUnitData co = m_Config.AO[ao][1];
                if (co != null && co.Enabled && ptn[ao] != EnumCtrlBits32.ALLOFF)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A failure output pattern is valid while it watches at least one failure that can
        /// occur: the SM, an enabled system failure, an installed AI or AO, an RM channel, a
        /// surveyed amplifier or speaker line of a valid zone, or a listed external input.
        /// </summary>
        public bool IsValidFailPtn(int no)
        {
            if (no == 0)
            {
                for (int i = 0; i < SX2000DEF.FAILOUTPTN_MAX; i++)
                {
                    if (IsValidFailPtn(i + 1)) return true;
                }
                return false;
            }
            if (no < 1 || no > SX2000DEF.FAILOUTPTN_MAX)
            {
                return false;
            }
            PtnFailerOutput ptn = m_Pattern.FailerOutput[no - 1];
            if (ptn.SM == EnumSwitch.ON)
            {
                return true;
            }
            if ((ptn.SystemFailure & GetEnableSystemFailure()) != EnumSystemFailureBits.NONE)
            {
                return true;
            }
            for (int ai = 0; ai < m_Config.AI.Count; ai++)
            {
                if (ptn.get_AI(ai) == EnumSwitch.ON)
                {
                    return true;
                }
                for (int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
                {
                    if (ChannelBits.IsON(ptn.get_RM(ai), ch) && IsChannelRM(ai + 1, ch + 1))
                    {
                        return true;
                    }
                }
            }
            for (int ao = 0; ao < m_Config.AO.Count; ao++)
            {
                if (ptn.get_AO(ao) == EnumSwitch.ON)
                {
                    return true;
                }
                for (int zone = 0; zone < SX2000DEF.ZONE_MAX; zone++)
                {
                    if (IsValidZone(ao + 1, zone + 1))
                    {
                        if (ZoneStbyBits.IsON(ptn.get_Amp(ao), zone) && m_Surveil.get_AOAMPInfo(ao, zone) != 0)
                        {
                            return true;
                        }
                        if (ZoneBits.IsON(ptn[ao], zone) && m_Surveil.get_AOSPInfo(ao, zone) != 0)
                        {
                            return true;
                        }
                    }
                }
                // Bit 8 of the amplifier bits is the standby amplifier.
                if (ZoneStbyBits.IsON(ptn.get_Amp(ao), 8) && m_Config.AO[ao].StbyAmplifier != EnumAmpModel.None
                    && m_Surveil.get_AOAMPInfo(ao, 8) != 0)
                {
                    return true;
                }
            }
            CtrlInputNo[] inputs = GetExFailInputList();
            for (int i = 1; i < inputs.Length; i++)
            {
                if (inputs[i].Kind == ptn.ExtInKind && inputs[i].UnitNo == ptn.ExtInUnit && inputs[i].No == ptn.ExtInNo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The system failures that can be chosen in a failure output pattern. Bit i is item i + 1
        /// of the system failure grid (0 DC POWER, 1 DC FUSE, 2 DS LINK, 3 SX LINK, 4 RM LINK).
        /// Nothing is enabled without surveillance. Otherwise an item is enabled when its
        /// surveillance is switched on for the SM or for an installed unit: DC POWER and DC FUSE
        /// with any DC POWER item, DS LINK with the SM's or an AO's DS LINK items, SX LINK with any
        /// SX LINK item, RM LINK with an AI's RM items.
        /// </summary>
        public EnumSystemFailureBits GetEnableSystemFailure()
        {
            EnumSystemFailureBits bits = EnumSystemFailureBits.NONE;
            if (m_Basic.CommonSurv != 1)
            {
                return bits;
            }
            bool dcPower = m_Surveil.get_SMInfo(0) != 0;
            bool sxLink = m_Surveil.get_SMInfo(1) != 0;
            bool dsLink = m_Surveil.get_SMInfo(4) != 0 || m_Surveil.get_SMInfo(5) != 0;
            bool rmLink = false;
            for (int ai = 0; ai < m_Config.AI.Count; ai++)
            {
                dcPower |= m_Surveil.get_AIInfo(ai, 0) != 0;
                sxLink |= m_Surveil.get_AIInfo(ai, 1) != 0;
                for (int ch = 0; ch < SX2000DEF.CHANNEL_MAX; ch++)
                {
                    rmLink |= m_Surveil.get_AIInfo(ai, ch + 3) != 0;
                }
            }
            for (int ao = 0; ao < m_Config.AO.Count; ao++)
            {
                dcPower |= m_Surveil.get_AOInfo(ao, 0) != 0;
                sxLink |= m_Surveil.get_AOInfo(ao, 1) != 0;
                dsLink |= m_Surveil.get_AOInfo(ao, 3) != 0 || m_Surveil.get_AOInfo(ao, 4) != 0;
            }
            if (dcPower)
            {
                bits = SystemFailureBits.ON(bits, 0);
                bits = SystemFailureBits.ON(bits, 1);
            }
            if (dsLink) bits = SystemFailureBits.ON(bits, 2);
            if (sxLink) bits = SystemFailureBits.ON(bits, 3);
            if (rmLink) bits = SystemFailureBits.ON(bits, 4);
            return bits;
        }

        /// <summary>
        /// The external failure inputs: control inputs whose event function is the failure input
        /// (EvtItemsBase.FUNCTION.SurvIn). Entry 0 is the "None" default (Normal, 0, 0). The
        /// kind tells the unit type and the unit and input numbers are 1-based, within the ranges
        /// PtnFailerOutput accepts: SP = SM (unit 1, inputs 1-8), ZONE = AI (1-8, 1-16),
        /// ZGRP = AO (1-32, 1-8), SL = CI (1-32, 1-32).
        /// </summary>
        public CtrlInputNo[] GetExFailInputList()
        {
            ArrayList list = new ArrayList();
            byte fail = (byte)EvtItemsBase.FUNCTION.SurvIn;
            list.Add(new CtrlInputNo(EnumFailUnitCode.Normal, 0, 0, Language.Current.Comm.None.Text));
            for (int i = 0; i < SX2000DEF.SMCTRL_MAX; i++)
            {
                if (m_Event.SM[i].Function == fail)
                {
                    list.Add(new CtrlInputNo(EnumFailUnitCode.SP, 1, (byte)(i + 1), m_Config.get_CIN(i)));
                }
            }
            for (int ai = 0; ai < m_Config.AI.Count; ai++)
            {
                for (int i = 0; i < SX2000DEF.AICTRL_MAX; i++)
                {
                    if (m_Event.AI[ai][i].Function == fail)
                    {
                        list.Add(new CtrlInputNo(EnumFailUnitCode.ZONE, (byte)(ai + 1), (byte)(i + 1), m_Config.AI[ai].get_CInNames(i)));
                    }
                }
            }
            for (int ao = 0; ao < m_Config.AO.Count; ao++)
            {
                for (int i = 0; i < SX2000DEF.AOCTRL_MAX; i++)
                {
                    if (m_Event.AO[ao][i].Function == fail)
                    {
                        list.Add(new CtrlInputNo(EnumFailUnitCode.ZGRP, (byte)(ao + 1), (byte)(i + 1), m_Config.AO[ao].get_CInNames(i)));
                    }
                }
            }
            for (int n = 0; n < m_Config.CI.Count; n++)
            {
                SX2000CI ci = m_Config.CI[n];
                int unit = ci.Connect.UnitNo;
                for (int i = 0; i < SX2000DEF.CICTRL_MAX; i++)
                {
                    if (m_Event.CI[unit][i].Function == fail)
                    {
                        list.Add(new CtrlInputNo(EnumFailUnitCode.SL, (byte)(unit + 1), (byte)(i + 1), ci[i]));
                    }
                }
            }
            return (CtrlInputNo[])list.ToArray(typeof(CtrlInputNo));
        }

        // ----------------------------------------------------------
        //  選択一覧
        // ----------------------------------------------------------
        /// <summary>
        /// The valid zone patterns as boxed numbers (Number), "nnn: name" texts (Name) or the
        /// PtnZone objects (Object). With none the list starts with 0, "None" or a PtnZone
        /// numbered 0.
        /// </summary>
        public ArrayList GetValidZonePtnArrayList(bool none, EnumListType type)
        {
            ArrayList list = NewList(none, type, NoneObject(new PtnZone(0)));
            for (int i = 0; i < SX2000DEF.ZONEPTN_MAX; i++)
            {
                if (IsValidZonePtn(i + 1))
                {
                    PtnZone ptn = m_Pattern.Zone[i];
                    AddItem(list, type, ptn.No, ptn.Name, ptn);
                }
            }
            return list;
        }

        public ArrayList GetValidPagePtnArrayList(bool none, EnumListType type)
        {
            ArrayList list = NewList(none, type, NoneObject(new PtnPage(0)));
            for (int i = 0; i < SX2000DEF.PAGEPTN_MAX; i++)
            {
                if (IsValidPagePtn(i + 1))
                {
                    PtnPage ptn = m_Pattern.Page[i];
                    AddItem(list, type, ptn.No, ptn.Name, ptn);
                }
            }
            return list;
        }

        public ArrayList GetValidBGMPtnArrayList(bool none, EnumListType type)
        {
            ArrayList list = NewList(none, type, NoneObject(new PtnBGM(0)));
            for (int i = 0; i < SX2000DEF.BGMPTN_MAX; i++)
            {
                if (IsValidBGMPtn(i + 1))
                {
                    PtnBGM ptn = m_Pattern.BGM[i];
                    AddItem(list, type, ptn.No, ptn.Name, ptn);
                }
            }
            return list;
        }

        public ArrayList GetValidCtrlPtnArrayList(bool none, EnumListType type)
        {
            ArrayList list = NewList(none, type, NoneObject(new PtnCtrlOutput(0)));
            for (int i = 0; i < SX2000DEF.CTRLOUTPTN_MAX; i++)
            {
                if (IsValidCtrlPtn(i + 1))
                {
                    PtnCtrlOutput ptn = m_Pattern.CtrlOutput[i];
                    AddItem(list, type, ptn.No, ptn.Name, ptn);
                }
            }
            return list;
        }

        public ArrayList GetValidFailPtnArrayList(bool none, EnumListType type)
        {
            ArrayList list = NewList(none, type, NoneObject(new PtnFailerOutput(0)));
            for (int i = 0; i < SX2000DEF.FAILOUTPTN_MAX; i++)
            {
                if (IsValidFailPtn(i + 1))
                {
                    PtnFailerOutput ptn = m_Pattern.FailerOutput[i];
                    AddItem(list, type, ptn.No, ptn.Name, ptn);
                }
            }
            return list;
        }

        /// <summary>
        /// The enabled remote microphones. The number is the RM's position, AI unit * 8 + channel
        /// + 1 (1 to 64), the same position that indexes Event.RM.
        /// </summary>
        public ArrayList GetRMList(bool none, EnumListType type)
        {
            ArrayList list = NewList(none, type, null);
            for (int i = 0; i < m_Config.RM.Count; i++)
            {
                RMSeries rm = m_Config.RM[i];
                AddItem(list, type, rm.Connect.UnitNo * SX2000DEF.CHANNEL_MAX + rm.Connect.Channel + 1, rm.Name, rm);
            }
            return list;
        }

        /// <summary>
        /// The numbers (1 to 32) of the EV messages whose type is one of types; 0 first with none.
        /// </summary>
        public ArrayList GetValidEvNumberArrayList(bool none, params EnumEvType[] types)
        {
            return GetEvArrayList(none, EnumListType.Number, types);
        }

        /// <summary>
        /// The "nnn: name" texts of the same EV messages as GetValidEvNumberArrayList, in the same
        /// order; "None" first with none.
        /// </summary>
        public ArrayList GetValidEvMsgArrayList(bool none, params EnumEvType[] types)
        {
            return GetEvArrayList(none, EnumListType.Name, types);
        }

        // ----------------------------------------------------------
        //  内部処理
        // ----------------------------------------------------------
        // The AI is installed and channel ch has a module; a channel on an RM module also needs an
        // enabled RM.
        private bool IsChannelUsed(int ai, int ch)
        {
            if (ai < 1 || ai > m_Config.AI.Count || ch < 1 || ch > SX2000DEF.CHANNEL_MAX)
            {
                return false;
            }
            EnumModule module = m_Config.AI[ai - 1].get_Modules((ch - 1) / 2);
            if (module == EnumModule.NONE)
            {
                return false;
            }
            return module != EnumModule.SX200RM || IsChannelRM(ai, ch);
        }

        private ArrayList GetEvArrayList(bool none, EnumListType type, EnumEvType[] types)
        {
            ArrayList list = NewList(none, type, null);
            for (int i = 0; i < SX2000DEF.EVMSG_MAX; i++)
            {
                EvMessage msg = m_Config.EvMsg[i];
                if (Array.IndexOf(types, msg.Type) >= 0)
                {
                    AddItem(list, type, i + 1, msg.Msg, msg);
                }
            }
            return list;
        }

        private static AudioData NewAudio(string name, int ai, int ch, EnumSoundClass cls)
        {
            AudioData audio = new AudioData();
            audio.Name = name;
            audio.AI = (byte)ai;
            audio.CH = (byte)ch;
            audio.Class = cls;
            return audio;
        }

        // A pattern numbered 0 and named "None", the leading entry of an object list.
        private static object NoneObject(object ptn)
        {
            string none = Language.Current.Comm.None.Text;
            if (ptn is PtnZone) ((PtnZone)ptn).Name = none;
            if (ptn is PtnPage) ((PtnPage)ptn).Name = none;
            if (ptn is PtnBGM) ((PtnBGM)ptn).Name = none;
            if (ptn is PtnCtrlOutput) ((PtnCtrlOutput)ptn).Name = none;
            if (ptn is PtnFailerOutput) ((PtnFailerOutput)ptn).Name = none;
            return ptn;
        }

        private static ArrayList NewList(bool none, EnumListType type, object noneObject)
        {
            ArrayList list = new ArrayList();
            if (none)
            {
                AddItem(list, type, 0, null, noneObject);
            }
            return list;
        }

        // Number lists hold boxed ints, so callers can look them up with IndexOf((int)no).
        private static void AddItem(ArrayList list, EnumListType type, int no, string name, object obj)
        {
            if (type == EnumListType.Number)
            {
                list.Add(no);
            }
            else if (type == EnumListType.Name)
            {
                list.Add(no == 0 ? Language.Current.Comm.None.Text : string.Format("{0:d3}: {1}", no, name));
            }
            else
            {
                list.Add(obj);
            }
        }
    }
}
