/*
 * Defines the codes the setting data stores: flag sets whose only named value is the empty set,
 * message categories, commands and payload lengths, unit and module codes, and the choices of
 * unit, remote microphone, event, surveillance and history fields. Most enums are byte-backed so a
 * value fits one setting byte; the length, list-type, history-field and draw-mode enums are
 * int-backed. An alias shares its value with a canonical member, so a switch cannot list both
 * names as cases, and ToString on that value may return either name.
 */
using System;

namespace SX2000Data
{
    // Enumerations of the setting data. Where the screens of other parts spell one value with
    // another name, that name is an alias of the same value (Alias = Canonical).

    #region ビット集合

    [Flags]
    public enum EnumZoneBits : byte
    {
        /// <summary>
        /// Only the empty set is named, so single bits are built by casting or shifting. A byte
        /// such as 0x05 is still a valid value, but ToString shows it as the number 5.
        /// </summary>
        ALLOFF = 0,
    }

    [Flags]
    public enum EnumChannelBits : byte
    {
        ALLOFF = 0,
    }

    [Flags]
    public enum EnumCtrlBits8 : byte
    {
        ALLOFF = 0,
    }

    [Flags]
    public enum EnumCtrlBits16 : ushort
    {
        ALLOFF = 0,
    }

    [Flags]
    public enum EnumCtrlBits32 : uint
    {
        ALLOFF = 0,
    }

    [Flags]
    public enum EnumZoneStbyBits : short
    {
        /// <summary>
        /// The backing type is a signed short, so a set with bit 15 on is negative; test with !=
        /// ALLOFF rather than &gt; 0.
        /// </summary>
        ALLOFF = 0,
    }

    /// <summary>
    /// Bit i is system failure item i+1: 0 DC POWER, 1 DC FUSE, 2 DS LINK, 3 SX LINK, 4 RM LINK.
    /// </summary>
    [Flags]
    public enum EnumSystemFailureBits : byte
    {
        /// <summary>
        /// Bits are set by position: DS LINK at bit 2 is the value 4, and DC POWER with DC FUSE is
        /// 3.
        /// </summary>
        NONE = 0,
    }

    #endregion

    #region 電文

    public enum EnumCategory : byte
    {
        Basic = 0,
        System = 1,
        Event = 2,
        Pattern = 3,
        Priority = 4,
        Surveil = 5,
    }

    public enum EnumCommand : byte
    {
        /// <summary>
        /// Values 1 to 6 match EnumUnitKind SM to CO, but 7 is Notify here and SP there, so casting
        /// between the two holds only up to 6. Zero has no name.
        /// </summary>
        SM = 1,
        AI = 2,
        AO = 3,
        RM = 4,
        CI = 5,
        CO = 6,
        Notify = 7,
    }

    public enum EnumSubCommand : byte
    {
        BasicName = 0,
        BasicVersion = 1,
        BasicCommunicate = 2,
        BasicTime = 3,
        BasicCommon = 4,
    }

    // Byte 3 of the Basic common message (the order of CComm.COMMONSET_CODE).
    public enum EnumCommon : byte
    {
        EmerLev = 0,
        SurvLev = 1,
        AIAOLev = 2,
        EVMsgLev = 3,
        PowCut = 4,
        InitEvent = 5,
    }

    // Payload lengths after the 3 header bytes.
    public enum EnumLenBasic
    {
        /// <summary>
        /// A whole message is 3 + payload bytes: Time gives 3 + 7 = 10 bytes and Name 3 + 34 = 37.
        /// </summary>
        Name = 34,
        Version = 2,
        Communicate = 14,
        Time = 7,
        Common = 2,
        CharName = 34,
    }

    public enum EnumLenSystemAOPT
    {
        Excute = 2,
    }

    #endregion

    #region ユニット

    public enum EnumUnitKind : byte
    {
        None = 0,
        SM = 1,
        AI = 2,
        AO = 3,
        RM = 4,
        CI = 5,
        CO = 6,
        SP = 7,
    }

    public enum EnumUnit : byte
    {
        NONE = 0,
        SX2000AI = 1,
        SX2000AO = 2,
        SX2000CI = 3,
        SX2000CO = 4,
        SX2000SP = 5,
        RM200S = 6,
        RM200SA = 7,
        RM200SF = 8,
        Amplifier = 9,
        ATT = 10,
        EL = 11,
        Speaker = 12,
        CD = 13,

        /// <summary>
        /// These aliases share codes, so a stored value cannot tell them apart: RM300 and ECG both
        /// store 6 (RM200S).
        /// </summary>
        None = NONE,
        NOTFULL = NONE,
        CI = SX2000CI,
        CO = SX2000CO,
        RM200S_A = RM200SA,
        RM200S_F = RM200SF,
        RM300 = RM200S,
        RM300H = RM200SA,
        ECG = RM200S,
        CNSPO2SING = RM200SA,
        XRSPO2SING = RM200SF,
    }

    public enum EnumModule : byte
    {
        NONE = 0,
        SX200RM = 1,
        D921F = 2,
        D921E = 3,
        D922F = 4,
        D922E = 5,
        D936R = 6,
        /// <summary>
        /// INVALID is the top byte value, outside the 0 to 6 range of the other codes.
        /// </summary>
        INVALID = 0xFF,

        /// <summary>
        /// Many screen names map onto the six module codes; for example, SPCL_DM, T_UNIT_N and
        /// UNIT_320SA all store 5 (D922E).
        /// </summary>
        None = NONE,
        EMPTY = NONE,
        NOTFULL = NONE,
        AIMM = SX200RM,
        OFF = SX200RM,
        MSU_ST_MK2 = SX200RM,
        V_UNIT = D921F,
        T_UNIT = D921E,
        V_UNIT_N = D922F,
        T_UNIT_N = D922E,
        THERMO_VIEW = D936R,
        SX2000AI48 = D921F,
        SX2000AI3 = D921E,
        AIAO = D921F,
        UNIT_320 = D921E,
        UNIT_320HA = D922F,
        UNIT_320SA = D922E,
        UNIT_320SAHA = D936R,
        SPCL_DETECTER = D921F,
        SPCL_TRANS = D921E,
        SPCL_EGW = D922F,
        SPCL_DM = D922E,
        SPCL_SPM = D936R,
    }

    public enum EnumAIClass : byte
    {
        SX2000AI = 0,
        SX2100AI = 1,

        // SX2000AI has no control inputs/outputs.
        NoUse = SX2000AI,
        Base = SX2000AI,
        BackGround = SX2000AI,
        Ctrl = SX2100AI,
    }

    public enum EnumAOClass : byte
    {
        SX2000AO = 0,
        SX2100AO = 1,

        // SX2000AO has no local input, amplifier models or surveillance items.
        NormalAO = SX2000AO,
        AnalogLink = SX2000AO,
        Int = SX2000AO,
        AudioLink = SX2100AO,
        hybericTypeAMP = SX2100AO,
        Local = SX2100AO,
        Surv = SX2100AO,
        Voice = SX2100AO,
    }

    /// <summary>
    /// Sound class of an AI channel; value - 1 is the item of AIUnitLang.cmbType.
    /// </summary>
    public enum EnumSoundClass : byte
    {
        /// <summary>
        /// None (0) has no combo item; BGM (2) is item 1 and WirelessRMbyUnit (4) is item 3.
        /// </summary>
        None = 0,
        PAGE = 1,
        BGM = 2,
        EMER = 3,
        WirelessRMbyUnit = 4,

        B1 = PAGE,
        OutDevice = PAGE,
        B2 = BGM,
        MESG = BGM,
        AI = BGM,
        D = EMER,
        A = WirelessRMbyUnit,
    }

    /// <summary>
    /// Item of AIUnitLang.cmbMix.
    /// </summary>
    public enum EnumMix : byte
    {
        Mixing = 0,
        Reduction = 1,
        BGMCut = 2,

        Mix = Mixing,
        int_PGM = Mixing,
        ext_COM_SyncPGM = Reduction,
        ext_PGM = BGMCut,
        REPEAT_OFF = Mixing,
        REPEAT_ON = BGMCut,
    }

    /// <summary>
    /// EvMessage.Mixing as a byte: Off = EnumMix.Mixing, Mixing = EnumMix.BGMCut.
    /// </summary>
    public enum EnumEvMsgMixing : byte
    {
        /// <summary>
        /// Reduction (1) has no member here, so a stored 1 casts to an unnamed value.
        /// </summary>
        Off = EnumMix.Mixing,
        Mixing = EnumMix.BGMCut,
    }

    public enum EnumFadeTime : byte
    {
        /// <summary>
        /// Only 0, 1 and 4 are named; a byte of 2 or 3 falls outside the names.
        /// </summary>
        Sec0 = 0,
        Sec1 = 1,
        Sec4 = 4,
    }

    /// <summary>
    /// Item of AIUnitLang.cmbPAD.
    /// </summary>
    public enum EnumPad : byte
    {
        LinePlus4 = 0,
        LineMinus10 = 1,
        Mic36m = 2,
        Mic50m = 3,

        __21dB = LinePlus4,
        _I15dB = LineMinus10,
        _I21dB = Mic36m,
        __35dB = Mic50m,
    }

    public enum EnumSwitch : byte
    {
        OFF = 0,
        ON = 1,
    }

    /// <summary>
    /// These are constants of type EnumSwitch, so EnumSwOnOff.ON can be assigned wherever an
    /// EnumSwitch is expected without a cast.
    /// </summary>
    public static class EnumSwOnOff
    {
        public const EnumSwitch OFF = EnumSwitch.OFF;
        public const EnumSwitch ON = EnumSwitch.ON;
    }

    public enum EnumEmer : byte
    {
        OFF = 0,
        ON = 1,
    }

    public enum EnumSurv : byte
    {
        OFF = 0,
        ON = 1,
    }

    public enum EnumUsed : byte
    {
        None = 0,
        Used = 1,
    }

    public enum EnumAmpModel : byte
    {
        None = 0,
        Use = 1,

        NoUse = None,
        No = None,
    }

    public static class EnumAmplifierKind
    {
        /// <summary>
        /// This is EnumAmpModel.None (0), the value the zone checks treat as no amplifier.
        /// </summary>
        public const EnumAmpModel None = EnumAmpModel.None;
    }

    /// <summary>
    /// Speaker line voltage; AOUnitLang.SpLineVol items 0, 1, 2 are 0, 16, 32.
    /// </summary>
    public enum EnumSpLineVol : byte
    {
        /// <summary>
        /// The combo item index times 16 gives the stored value: item 1 gives 16 (V70).
        /// </summary>
        V100 = 0,
        V70 = 16,
        V50 = 32,

        at70V = V100,
        at140V = V70,
        at100V_AU20V = V50,
    }

    public enum EnumSpls : byte
    {
        /// <summary>
        /// Uses the same 0, 16, 32 spacing as EnumSpLineVol.
        /// </summary>
        SplVol0 = 0,
        SplVol16V = 16,
        SplVol32V = 32,
    }

    /// <summary>
    /// Item of AOUnitLang.cmbType.
    /// </summary>
    public enum EnumLocalType : byte
    {
        None = 0,
        Page = 1,
        Midi = 2,

        Invalid = None,
    }

    #endregion

    #region リモートマイク

    public enum EnumRMType : byte
    {
        Page = 0,
        EmerPage = 1,
        WirelessHandMic = 2,

        Normal = Page,
        PagingOutput = Page,
        Emergent = EmerPage,
    }

    public enum EnumKeyType : byte
    {
        PTT = 0,
        Lock = 1,

        KeyPage = PTT,
        PushSwitch = Lock,
    }

    public enum EnumChime : byte
    {
        None = 0,
        /// <summary>
        /// Values 1 to 3 have no names; Last is 4.
        /// </summary>
        Last = 4,
    }

    public enum EnumWait : byte
    {
        /// <summary>
        /// Values are indices 0 to 6, not the number in the name: Wait30 is 5 and Wait40 is 6.
        /// </summary>
        Wait00 = 0,
        Wait05 = 1,
        Wait10 = 2,
        Wait15 = 3,
        Wait20 = 4,
        Wait30 = 5,
        Wait40 = 6,
    }

    #endregion

    #region イベント・パターン

    /// <summary>
    /// Type of an EV message. SMUnitLang.cmbEvList items: 0 NoUse, 1 Alart, 2 Evacuation,
    /// 3 Restoration, 4 Page.
    /// </summary>
    public enum EnumEvType : byte
    {
        /// <summary>
        /// The enum value is not the combo index: Alart is item 1 but value 4, and Page is item 4
        /// but value 1. The two must be mapped, not cast.
        /// </summary>
        NoUse = 0,
        Page = 1,
        Broadcast_select = 2,
        Cancel_Page = 3,
        Alart = 4,
        Evacuation = 5,
        Restoration = 6,

        /// <summary>
        /// Similar aliases land far apart: EMER is 5 (Evacuation), while EMER1, EMER2 and EMER3
        /// store 2, 3 and 4.
        /// </summary>
        Non = NoUse,
        NON = NoUse,
        None = NoUse,
        NONE = NoUse,
        def_EvAlarm = Alart,
        def_EvEvac = Evacuation,
        CALL = Page,
        SM = Page,
        CONTROL = Page,
        LINK = Broadcast_select,
        EMER1 = Broadcast_select,
        EXTERM = Cancel_Page,
        EMER2 = Cancel_Page,
        SND = Alart,
        TRIAL = Alart,
        EMER3 = Alart,
        SND_STOP = Evacuation,
        EMER = Evacuation,
        ALRT = Evacuation,
        MSG = Restoration,
        WARN = Restoration,
        PA = Restoration,
    }

    public enum EnumEvTimes : byte
    {
        Continuous = 0,
        Times1 = 1,
    }

    // PtnPage.Kind accepts 1..2 only.
    public enum EnumZoneSelect : byte
    {
        /// <summary>
        /// Values start at 1, so the default value 0 is no named member and lies outside what
        /// PtnPage.Kind accepts.
        /// </summary>
        Individual = 1,
        Pattern = 2,

        Zone = Individual,
    }

    public enum EnumFailUnitCode : byte
    {
        Normal = 0,
        SP = 1,
        ZONE = 2,
        ZGRP = 3,
        FAIL = 4,
        SL = 5,
    }

    /// <summary>
    /// What the SX2000SM.GetValid*ArrayList methods return: boxed numbers, "nnn: name" texts or
    /// the pattern objects.
    /// </summary>
    public enum EnumListType
    {
        /// <summary>
        /// The aliases map other screens' names onto the three list forms; NoCharEnable, for
        /// instance, asks for object lists.
        /// </summary>
        Number = 0,
        Name = 1,
        Object = 2,

        NoList = Number,
        NameList = Name,
        fail = Name,
        CharEnable = Name,
        Allway = Object,
        normal = Object,
        NoCharEnable = Object,
    }

    public enum EnumPriCtrl : byte
    {
        /// <summary>
        /// LIFO (0) is also the fallback the priority setter stores for any value other than these
        /// two.
        /// </summary>
        LIFO = 0,
        FIFO = 1,
    }

    #endregion

    #region 監視

    public enum EnumBatteryStart : byte
    {
        TIMEH = 255,
    }

    public enum EnumBatteryInterval : byte
    {
        /// <summary>
        /// Each value equals the number in its name.
        /// </summary>
        Battery4 = 4,
        Battery12 = 12,
        Battery24 = 24,
    }

    public enum EnumAMPStart : byte
    {
        TIMEH = 255,
    }

    public enum EnumAMPInterval : byte
    {
        AMP1 = 1,
        AMP6 = 6,
        AMP12 = 12,
        AMP24 = 24,
    }

    #endregion

    #region その他

    public enum EnumUserType : byte
    {
        /// <summary>
        /// Administrator is 0, the default of an unset field.
        /// </summary>
        Administrator = 0,
        User = 1,
    }

    // The order is the column order of the history CSV.
    public enum EnumHistoryFields
    {
        /// <summary>
        /// Implicit numbering runs from 0 to 9, so Contents2 is column 9 of ten. Inserting a member
        /// shifts every later column.
        /// </summary>
        Date = 0,
        Mode,
        Event,
        Equipment,
        Address,
        Factor,
        Function,
        Action,
        Contents1,
        Contents2,
    }

    /// <summary>
    /// Root (= List, Normal) draws the box lists; Connection (= Simple, AD_ALL) the connection
    /// diagrams.
    /// </summary>
    public enum DrawMode
    {
        /// <summary>
        /// Root is 0, so an unset DrawMode draws the box lists.
        /// </summary>
        Root = 0,
        Connection = 1,

        List = Root,
        Normal = Root,
        Simple = Connection,
        AD_ALL = Connection,
    }

    #endregion
}
