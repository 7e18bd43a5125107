/*
 * Corrects an SX2000SM configuration in place by resetting settings that no longer fit the rest of
 * the data, and reports whether anything changed. The public InvalidDataClear runs a fixed
 * sequence of private checks. They cover unit configuration, surveillance, the zone, BGM, paging,
 * control-output, emergency and failure patterns, and then the event keys. Each check returns true
 * when it altered a value, and the results are OR-ed into one flag. Later checks read values that
 * earlier ones have just corrected, such as AO ATT bits and the surveillance AOAMPInfo/AOSPInfo
 * tables, so the order of the calls matters. The AI, AO, RM, CI and SM event checks share the
 * per-key rules in EventInvalidDataClear, each through its own checker object.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace SX2000Data
{
	/// <summary>
	/// Stateless static helper; every method works directly on the SX2000SM passed in and mutates
	/// it.
	/// </summary>
	public class SMDataCheck
	{
        /// <summary>
        /// Every check is called in its own if statement, so all of them run even after one has
        /// already returned true. The order places configuration cleanup (AO ATT bits, standby
        /// amplifier) before SurvInvalidDataClear and COutInvalidDataClear, and the surveillance
        /// cleanup before SurvPtnInvalidDataClear, because those later checks read the corrected
        /// values.
        /// </summary>
        public static bool InvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            // With common emergency off (0), the common EV message setting is forced to 0. This is
            // the same rule BasicInvalidDataClear applies.
            if (sm.Basic.CommonEmer == 0 && sm.Basic.CommonEVMsg != 0)
            {
                sm.Basic.CommonEVMsg = 0;
                flag = true;
            }

            if (SMUnitInvalidDataClear(sm))
            { flag = true; }

            if (AIUnitInvalidDataClear(sm))
            { flag = true; }

            if (AOUnitInvalidDataClear(sm))
            { flag = true; }

            if (RMUnitInvalidDataClear(sm))
            { flag = true; }

            if (SurvInvalidDataClear(sm))
            { flag = true; }

            if (ZoneInvalidDataClear(sm))
            { flag = true; }

            if (BGMInvalidDataClear(sm))
            { flag = true; }

            if (PageInvalidDataClear(sm))
            { flag = true; }

            if (COutInvalidDataClear(sm))
            { flag = true; }

            if (EmSeqInvalidDataClear(sm))
            { flag = true; }

            if (EmPtnInvalidDataClear(sm))
            { flag = true; }

            if (SurvPtnInvalidDataClear(sm))
            { flag = true; }

            if (SysEvInvalidDataClear(sm))
            { flag = true; }

            if (SMEvInvalidDataClear(sm))
            { flag = true; }

            if (AIEvInvalidDataClear(sm))
            { flag = true; }

            if (AOEvInvalidDataClear(sm))
            { flag = true; }

            if (RMEvInvalidDataClear(sm))
            { flag = true; }

            if (CIEvInvalidDataClear(sm))
            { flag = true; }

            return flag;
        }

        #region BasicInformation

        /// <summary>
        /// Applies the common-emergency rule: CommonEVMsg is zeroed when CommonEmer is 0, and true
        /// is returned only if it was nonzero.
        /// </summary>
        private static bool BasicInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            if (sm.Basic.CommonEmer == 0 && sm.Basic.CommonEVMsg != 0)
            {
                sm.Basic.CommonEVMsg = 0;
                flag = true;
            }

            return flag;
        }

        #endregion

        #region ConfigurationDataOfUnits

        /// <summary>
        /// Walks every event-message slot up to EVMSG_MAX. Entered messages are type-checked and
        /// then cleaned by their own InvalidDataClear, while slots that are not entries are passed
        /// to Delete.
        /// </summary>
        private static bool SMUnitInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            for (int i = 0; i < SX2000DEF.EVMSG_MAX; i++)
            {
                EvMessage unt = sm.Config.EvMsg[i];

                if (unt.IsEntry())
                {
                    // When common emergency is off, any entered message whose type is neither
                    // Alart nor Evacuation is set to NoUse. For example, an Alart entry keeps its
                    // type, and any other type becomes NoUse.
                    if (sm.Basic.CommonEmer == 0 && unt.IsEntry())
                    {
                        if (!(unt.Type == EnumEvType.Alart || unt.Type == EnumEvType.Evacuation))
                        {
                            unt.Type = EnumEvType.NoUse;
                            flag = true;
                        }
                    }

                    if (unt.InvalidDataClear())
                    { flag = true; }

                }
                else
                {
                    // Delete reports whether it actually changed the slot, and only that result
                    // raises the flag.
                    if (unt.Delete())
                    { flag = true; }
                }
            }

            return flag;
        }

        /// <summary>
        /// Cleans the configured AI units, then resets every slot past the configured count. With
        /// Count 3, slots 3 up to AI_MAX - 1 get SetDefault.
        /// </summary>
        private static bool AIUnitInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;

            // Only the first Count entries are treated as real units, and each one cleans itself.
            for (i = 0; i < sm.Config.AI.Count; i++)
            {
                if (sm.Config.AI[i].InvalidDataClear())
                { flag = true; }
            }

            // The AI collection is indexed beyond Count up to AI_MAX here. The SetDefault calls do
            // not raise the flag.
            for (i = sm.Config.AI.Count; i < SX2000DEF.AI_MAX; i++)
            {
                sm.Config.AI[i].SetDefault();
            }

            // The RM list is rebuilt after the AI cleanup, so it reflects the reset units.
            sm.Config.UpdateRMList();
            return flag;

        }

        /// <summary>
        /// For each configured AO unit, strips per-zone ATT, EL and PT bits and standby-amplifier
        /// settings that its class, amplifier use or the common emergency/surveillance switches do
        /// not allow. It then defaults the unused AO slots and rebuilds the CI and CO lists.
        /// </summary>
        private static bool AOUnitInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;
            SX2000AO unt;
            int n;
            int b;


            for (i = 0; i < sm.Config.AO.Count; i++)
            {

                unt = sm.Config.AO[i];

                for (n = 0; n < SX2000DEF.ZONE_MAX; n++)
                {
                    // The unit's InvalidDataClear() is called once for each of the 8 zones, not
                    // once per unit.
                    if (unt.InvalidDataClear())
                    {
                        flag = true;
                    }

                    // Zone n's ATT bit is removed for a NormalAO unit, for a zone whose amplifier
                    // is NoUse, or when both common emergency and common surveillance are off. For
                    // n = 2, b = 4, so an ATT value of 0x05 becomes 0x01.
                    if (unt.AOClass == EnumAOClass.NormalAO || unt.get_Amplifier(n) == EnumAmpModel.NoUse ||
                        (sm.Basic.CommonEmer == 0 && sm.Basic.CommonSurv == 0))
                    {
                        b = (1 << n);
                        if (((byte)unt.ATT & b) != 0)
                        {
                            unt.ATT = (EnumZoneBits)((byte)unt.ATT & ~b);
                            flag = true;
                        }
                    }

                    // EL bits follow the same pattern, but they depend on surveillance alone, not
                    // on emergency.
                    if (unt.AOClass == EnumAOClass.NormalAO || unt.get_Amplifier(n) == EnumAmpModel.NoUse ||
                        sm.Basic.CommonSurv == 0)
                    {
                        b = (1 << n);
                        if (((byte)unt.EL & b) != 0)
                        {
                            unt.EL = (EnumZoneBits)((byte)unt.EL & ~b);
                            flag = true;
                        }
                    }

                    // PT is the reverse case on class: it is cleared on SX2100AO units, while ATT
                    // and EL are cleared on NormalAO units.
                    if (unt.AOClass == EnumAOClass.SX2100AO || unt.get_Amplifier(n) == EnumAmpModel.NoUse ||
                        sm.Basic.CommonSurv == 0)
                    {
                        b = (1 << n);
                        if (((byte)unt.PT & b) != 0)
                        {
                            unt.PT = (EnumZoneBits)((byte)unt.PT & ~b);
                            flag = true;
                        }
                    }
                }

                // When the standby amplifier is not allowed, it is normalised to Use rather than
                // NoUse. This step runs before the line-voltage check below, which therefore sees
                // Use.
                if (unt.AOClass == EnumAOClass.NormalAO || sm.Basic.CommonSurv == 0)
                {
                    if (unt.StbyAmplifier != EnumAmpModel.Use) 
                    {
                        unt.StbyAmplifier = EnumAmpModel.Use;
                        flag = true;
                    }
                }

                // The standby speaker-line voltage is reset to V100 whenever standby settings do
                // not apply: a NormalAO unit, surveillance off, or a standby amplifier of NoUse.
                if (unt.AOClass == EnumAOClass.NormalAO || sm.Basic.CommonSurv == 0 ||
                    unt.StbyAmplifier == EnumAmpModel.NoUse)
                {
                    if (unt.StbySpLineVol != EnumSpLineVol.V100) 
                    {
                        unt.StbySpLineVol = EnumSpLineVol.V100;
                        flag = true;
                    }
                }
            }
            // AO slots from Count to AO_MAX are reset without raising the flag. The CI and CO
            // lists are then rebuilt from the corrected AO data.
            for (i = sm.Config.AO.Count ; i < SX2000DEF.AO_MAX; i++)
            {
                sm.Config.AO[i].SetDefault();
            }
            sm.Config.UpdateCIList();
            sm.Config.UpdateCOList();
            return flag;

        }

        private static bool RMUnitInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int n;
            RMSeries unt;


            // For each RM entry, a key type of 0 zeroes the time-out. That zeroing does not raise
            // the flag; only a change made by SetDefaultKeyName does.
            for (n = 0; n < sm.Config.RM.Count; n++)
            {
                unt = sm.Config.RM[n];
                if ((byte)(unt.KeyType) == 0)
                {
                    unt.TimeOut = 0;
                }
                if (unt.SetDefaultKeyName())
                { flag = true; }

            }
            return flag;

        }

        private static bool CIUnitInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;
            return flag;

        }

        private static bool COUnitInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;
            return flag;

        }

        #endregion

        #region SurveillanceSetting

        /// <summary>
        /// Clears surveillance data that refers to missing, disabled or non-surveillance hardware.
        /// Surveillance counts as on only when CommonSurv is exactly 1, so any other value is
        /// treated as off.
        /// </summary>
        private static bool SurvInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;
            int j;
            bool surv;
            SX2000AO unt;

            if (sm.Basic.CommonSurv == 1)
            {
                surv = true;
            }
            else
            {
                surv = false;

                // With surveillance off, both the battery start and the amplifier/speaker start
                // are forced to TIMEH.
                if (sm.Surveil.BatteryStart != (byte)EnumBatteryStart.TIMEH)
                {
                    sm.Surveil.BatteryStart = (byte)EnumBatteryStart.TIMEH;
                    flag = true;
                }

                if (sm.Surveil.AMPSPStart != (byte)EnumAMPStart.TIMEH)
                {
                    sm.Surveil.AMPSPStart = (byte)EnumAMPStart.TIMEH;
                    flag = true;
                }
            }

            if (sm.Surveil.InvalidDataClear())
            { flag = true; }

            // The loop runs over all AI_MAX slots, not just the configured ones, so stale data in
            // unused slots is also zeroed.
            for (i = 0; i < SX2000DEF.AI_MAX; i++)
            {
                if (surv && i < sm.Config.AI.Count)
                {
                    SX2000AI ai = sm.Config.AI[i];

                    // AIInfo columns 3 to 10 map to the AI unit's sub-unit slots 0 to 7 (for
                    // example, column 5 maps to slot 2). A column is zeroed when its sub-unit is
                    // missing or disabled. Columns 0 to 2 are left as they are here.
                    for (j = 3; j < 11; j++)
                    {
                        if (ai.get_Units(j - 3, 0) == null || !ai.get_Units(j - 3, 0).Enabled)
                        {
                            if (sm.Surveil.get_AIInfo(i, j) != 0)
                            {
                                sm.Surveil.set_AIInfo(i, j, 0);
                                flag = true;
                            }
                        }
                    }
                }
                else
                {
                    // For an absent AI unit, or with surveillance off, all 11 AIInfo columns are
                    // zeroed.
                    for (j = 0; j < 11; j++)
                    {
                        if (sm.Surveil.get_AIInfo(i, j) != 0)
                        {
                            sm.Surveil.set_AIInfo(i, j, 0);
                            flag = true;
                        }
                    }
                }
            }

            for (i = 0; i < SX2000DEF.AO_MAX; i++)
            {
                if (surv && i < sm.Config.AO.Count)
                {
                    unt = sm.Config.AO[i];

                    // NormalAO units keep no values in AOInfo columns 3 and 4.
                    if (unt.AOClass == EnumAOClass.NormalAO)
                    {
                        if (sm.Surveil.get_AOInfo(i, 3) != 0)
                        {
                            sm.Surveil.set_AOInfo(i, 3, 0);
                            flag = true;
                        }

                        if (sm.Surveil.get_AOInfo(i, 4) != 0)
                        {
                            sm.Surveil.set_AOInfo(i, 4, 0);
                            flag = true;
                        }
                    }

                    bool firstEnabled = false;
                    if (unt[0] != null && unt[0].Enabled)
                    {
                        firstEnabled = true;
                    }

                    // AOInfo column 5 is zeroed only when neither sub-unit 0 nor sub-unit 1 is
                    // present and enabled. If either one is enabled, the value is kept.
                    if (unt[1] == null || !unt[1].Enabled)
                    {
                        if (!firstEnabled && sm.Surveil.get_AOInfo(i, 5) != 0)
                        {
                            sm.Surveil.set_AOInfo(i, 5, 0);
                            flag = true;
                        }
                    }

                    // AOAMPInfo has 9 columns. Columns 0 to 7 are the zones, checked through
                    // IsValidZone with one-based AO and zone numbers, and column 8 is the standby
                    // amplifier, which counts as invalid when it is NoUse.
                    for (j = 0; j < 9; j++)
                    {
                        bool invalid;
                        if (j < 8)
                        {
                            invalid = !sm.IsValidZone(i + 1, j + 1);
                        }
                        else
                        {
                            invalid = unt.StbyAmplifier == EnumAmpModel.NoUse;
                        }

                        if (invalid || unt.AOClass == EnumAOClass.NormalAO)
                        {
                            if (sm.Surveil.get_AOAMPInfo(i, j) != 0)
                            {
                                sm.Surveil.set_AOAMPInfo(i, j, 0);
                                flag = true;
                            }
                        }
                    }

                    // Speaker info is kept only for valid zones of an AO unit that is not
                    // NormalAO.
                    for (j = 0; j < SX2000DEF.ZONE_MAX; j++)
                    {
                        if (!sm.IsValidZone(i + 1, j + 1) || unt.AOClass == EnumAOClass.NormalAO)
                        {
                            if (sm.Surveil.get_AOSPInfo(i, j) != 0)
                            {
                                sm.Surveil.set_AOSPInfo(i, j, 0);
                                flag = true;
                            }
                        }
                    }

                    // The 33 CIInfo entries belong to sub-unit 0 and are zeroed when that sub-unit
                    // is missing or disabled.
                    if (unt[0] == null || !unt[0].Enabled)
                    {
                        for (j = 0; j < 33; j++)
                        {
                            if (sm.Surveil.get_CIInfo(i, j) != 0)
                            {
                                sm.Surveil.set_CIInfo(i, j, 0);
                                flag = true;
                            }
                        }
                    }

                    // The AO's own surveillance value, sm.Surveil[i], depends on sub-unit 1.
                    if ((unt[1] == null || !unt[1].Enabled) && sm.Surveil[i] != 0)
                    {
                        sm.Surveil[i] = 0;
                        flag = true;
                    }
                }
                else
                {
                    // For an absent AO unit, or with surveillance off, every surveillance table
                    // row for index i is zeroed: 6 AOInfo, 9 AOAMPInfo, ZONE_MAX AOSPInfo, 33
                    // CIInfo, and the unit value itself.
                    for (j = 0; j < 6; j++)
                    {
                        if (sm.Surveil.get_AOInfo(i, j) != 0)
                        {
                            sm.Surveil.set_AOInfo(i, j, 0);
                            flag = true;
                        }
                    }

                    for (j = 0; j < 9; j++)
                    {
                        if (sm.Surveil.get_AOAMPInfo(i, j) != 0)
                        {
                            sm.Surveil.set_AOAMPInfo(i, j, 0);
                            flag = true;
                        }
                    }

                    for (j = 0; j < SX2000DEF.ZONE_MAX; j++)
                    {
                        if (sm.Surveil.get_AOSPInfo(i, j) != 0)
                        {
                            sm.Surveil.set_AOSPInfo(i, j, 0);
                            flag = true;
                        }
                    }

                    for (j = 0; j < 33; j++)
                    {
                        if (sm.Surveil.get_CIInfo(i, j) != 0)
                        {
                            sm.Surveil.set_CIInfo(i, j, 0);
                            flag = true;
                        }
                    }

                    if (sm.Surveil[i] != 0)
                    {
                        sm.Surveil[i] = 0;
                        flag = true;
                    }
                }
            }

            return flag;
        }

        #endregion

        #region ConfigurationPriority

        private static bool PriInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;
            return flag;

        }

        #endregion

        #region SendAreaSetting

        /// <summary>
        /// For each zone pattern, turns off switches on invalid zones. If the pattern number itself
        /// is invalid, it also resets the name and clears all per-AO pattern bits.
        /// </summary>
        private static bool ZoneInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            for (int i = 0; i < SX2000DEF.ZONEPTN_MAX; i++)
            {
                PtnZone unt = sm.Pattern.Zone[i];

                for (int j = 0; j < SX2000DEF.AO_MAX; j++)
                {
                    for (int k = 0; k < SX2000DEF.ZONE_MAX; k++)
                    {
                        // IsValidZone takes one-based numbers, so AO index j = 0 and zone k = 0
                        // are checked as AO 1, zone 1.
                        if (sm.IsValidZone(j + 1, k + 1) == false)
                        {
                            if (unt[j, k] != EnumSwitch.OFF)
                            {
                                unt[j, k] = EnumSwitch.OFF;
                                flag = true;
                            }
                        }
                    }
                }

                if (!sm.IsValidZonePtn(i + 1))
                {
                    // A name that differs from the default is replaced with null. A name equal to
                    // the default is left alone and does not raise the flag.
                    if (!unt.Name.Equals(unt.GetDefaultName()))
                    {
                        unt.Name = null;
                        flag = true;
                    }

                    for (int x = 0; x < SX2000DEF.AO_MAX; x++)
                    {
                        if (unt.get_Pattern(x) != EnumZoneBits.ALLOFF)
                        {
                            unt.set_Pattern(x, EnumZoneBits.ALLOFF);
                            flag = true;
                        }
                    }
                }

            }
            return flag;

        }

        #endregion

        #region BGMSetting

        /// <summary>
        /// Keeps a BGM source on an AO zone only when the zone is valid and its AI/channel pair is
        /// a BGM-class channel. Otherwise the pair is reset to AI 0, channel 0.
        /// </summary>
        private static bool BGMInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            PtnBGM unt;
            for (int z = 0; z < SX2000DEF.BGMPTN_MAX; z++)
            {
                unt = sm.Pattern.BGM[z];

                for (int i = 0; i < SX2000DEF.AO_MAX; i++)
                {
                    for (int j = 0; j < SX2000DEF.ZONE_MAX; j++)
                    {
                        if (sm.IsValidZone(i + 1, j + 1) &&
                            sm.IsChannel(unt[i, j].AI, unt[i, j].CH, new EnumSoundClass[] { EnumSoundClass.BGM }))
                        {

                        }
                        else
                        {
                            // PtnAICHZone is a value type, so a fresh value with both fields set
                            // to 0 is built and written back through the indexer. Changing the
                            // fields of unt[i, j] in place would not change the stored entry.
                            if (unt[i, j].AI != 0 || unt[i, j].CH != 0)
                            {
                                PtnAICHZone evt;
                                evt.AI = 0;
                                evt.CH = 0;
                                unt[i, j] = evt;
                                flag = true;
                            }
                        }
                    }
                }

                // An invalid pattern number also loses its name and every AI/CH pair, including
                // ones the zone check above kept.
                if (!sm.IsValidBGMPtn(z + 1))
                {
                    if (!unt.Name.Equals(unt.GetDefaultName()))
                    {
                        unt.Name = null;
                        flag = true;
                    }

                    for (int i = 0; i < SX2000DEF.AO_MAX; i++)
                    {
                        for (int j = 0; j < SX2000DEF.ZONE_MAX; j++)
                        {
                            if (unt[i, j].AI != 0 || unt[i, j].CH != 0)
                            {
                                PtnAICHZone evt;
                                evt.AI = 0;
                                evt.CH = 0;
                                unt[i, j] = evt;
                                flag = true;
                            }
                        }
                    }
                }
            }

            return flag;

        }

        #endregion

        #region PagingSetting

        /// <summary>
        /// Cleans each paging pattern. An invalid pattern is reset entirely; a valid one keeps only
        /// the fields that match its Kind: AO and Zone for Individual, Pattern for Pattern.
        /// </summary>
        private static bool PageInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;


            for (int i = 0; i < SX2000DEF.PAGEPTN_MAX; i++)
            {
                PtnPage pnt = sm.Pattern.Page[i];

                bool valid = sm.IsValidPagePtn(i + 1);

                if (!valid)
                {
                    if (!pnt.Name.Equals(pnt.GetDefaultName()))
                    {
                        pnt.Name = null;
                        flag = true;
                    }

                    if (pnt.AI != 0)
                    {
                        pnt.AI = 0;
                        flag = true;
                    }

                    if (pnt.CH != 0)
                    {
                        pnt.CH = 0;
                        flag = true;
                    }

                    // Kind is set to Individual for invalid patterns, so for them the AO and Zone
                    // check below is driven only by !valid.
                    if (pnt.Kind != EnumZoneSelect.Individual)
                    {
                        pnt.Kind = EnumZoneSelect.Individual;
                        flag = true;
                    }
                }

                // For example, a valid pattern with Kind Pattern loses AO and Zone but keeps
                // Pattern, and one with Kind Individual keeps AO and Zone but loses Pattern. Any
                // other Kind loses all three.
                if (!valid || pnt.Kind != EnumZoneSelect.Individual)
                {
                    if (pnt.AO != 0)
                    {
                        pnt.AO = 0;
                        flag = true;
                    }

                    if (pnt.Zone != 0)
                    {
                        pnt.Zone = 0;
                        flag = true;
                    }
                }

                if (!valid || pnt.Kind != EnumZoneSelect.Pattern)
                {
                    if (pnt.Pattern != 0)
                    {
                        flag = true;
                    }

                    // Pattern is written as 0 on every pass through this branch, and the flag is
                    // raised only when it was nonzero before.
                    pnt.Pattern = 0;
                }

            }
            return flag;

        }

        #endregion

        #region ControlOutputSetting

        /// <summary>
        /// For each control-output pattern, clears outputs that point at invalid patterns, missing
        /// or NoUse AI units, missing AO units, and ATT zones of SX2100AO units. The ATT rule is
        /// applied only while emergency or surveillance is enabled.
        /// </summary>
        private static bool COutInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;
            int b;
            PtnCtrlOutput unt;


            for (int x = 0; x < SX2000DEF.CTRLOUTPTN_MAX; x++)
            {
                unt = sm.Pattern.CtrlOutput[x];

                bool valid = sm.IsValidCtrlPtn(x + 1);

                if (!valid)
                {
                    if (!unt.Name.Equals(unt.GetDefaultName()))
                    {
                        unt.Name = null;
                        flag = true;
                    }

                    if (unt.SM != EnumCtrlBits8.ALLOFF)
                    {
                        unt.SM = EnumCtrlBits8.ALLOFF;
                        flag = true;
                    }
                }

                for (i = 0; i < SX2000DEF.AI_MAX; i++)
                {
                    // AI control bits are cleared for an invalid pattern, for an index past the
                    // configured AI count, or for an AI unit whose class is NoUse.
                    if (!valid || i >= sm.Config.AI.Count ||
                        sm.Config.AI[i].AIClass == EnumAIClass.NoUse)
                    {
                        if (unt.get_AI(i) != EnumCtrlBits16.ALLOFF)
                        {
                            unt.set_AI(i, EnumCtrlBits16.ALLOFF);
                            flag = true;
                        }
                    }
                }

                for (i = 0; i < SX2000DEF.AO_MAX; i++)
                {
                    if (valid && i < sm.Config.AO.Count)
                    {
                        // This reads the AO ATT bits after AOUnitInvalidDataClear has already
                        // cleaned them. Any zone still marked ATT on an SX2100AO unit has the same
                        // bit removed from this pattern's AO output. For z = 3, b = 8, so bit 3 is
                        // masked off with ~8.
                        if ((sm.Basic.CommonEmer == 1 || sm.Basic.CommonSurv == 1) &&
                            sm.Config.AO[i].AOClass == EnumAOClass.SX2100AO)
                        {
                            for (int z = 0; z < SX2000DEF.ZONE_MAX; z++)
                            {
                                if (sm.IsValidZone(i + 1, z + 1))
                                {
                                    b = (1 << z);
                                    if (((byte)sm.Config.AO[i].ATT & b) != 0)
                                    {
                                        if (((byte)unt.get_AO(i) & b) != 0)
                                        {
                                            unt.set_AO(i, unt.get_AO(i) & (EnumCtrlBits8)(~b));
                                            flag = true;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        if (unt.get_AO(i) != EnumCtrlBits8.ALLOFF)
                        {
                            unt.set_AO(i, EnumCtrlBits8.ALLOFF);
                            flag = true;
                        }
                    }
                }

                // The 32-bit per-AO value is cleared only for an invalid pattern or a missing AO
                // unit, independently of the zone masking above.
                for (i = 0; i < SX2000DEF.AO_MAX; i++)
                {
                    if (!valid || i >= sm.Config.AO.Count)
                    {
                        if (unt[i] != EnumCtrlBits32.ALLOFF)
                        {
                            unt[i] = EnumCtrlBits32.ALLOFF;
                            flag = true;
                        }
                    }
                }
            }
            return flag;

        }

        #endregion

        #region EmerSequenceSetting

        /// <summary>
        /// Limits each emergency-sequence sound pattern to Alart or Evacuation event numbers from
        /// GetValidEvNumberArrayList. It then enforces that steps are filled in order.
        /// </summary>
        private static bool EmSeqInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;
            int j;
            ArrayList blist;
            PtnEMSeqSound unt;

            EnumEvType[] evi = { EnumEvType.Alart, EnumEvType.Evacuation };
            blist = sm.GetValidEvNumberArrayList(true, evi);

            for (i = 0; i < SX2000DEF.EMSEQSOUNDPTN_MAX; i++)
            {
                unt = sm.Pattern.EMSeqSound[i];


                for (j = 0; j < 3; j++)
                {
                    // Each of the 3 event-message slots must appear in the valid-number list.
                    // Otherwise it is set to 0 and the flag is raised.
                    if (blist.IndexOf((int)unt.get_EvMsg(j)) == -1)
                    {
                        unt.set_EvMsg(j, 0);
                        flag = true;
                    }
                }

                // Step j is cleared when the indexed value of step j - 1 is 0. Because j runs 1
                // and then 2, the clearing cascades: if unt[0] is 0, step 1 is cleared (including
                // unt[1] = 0), and step 2 is then cleared as well.
                for (j = 1; j < 3; j++)
                {
                    if (unt[j - 1] == 0)
                    {
                        if (unt.get_EvMsg(j) != 0)
                        {
                            unt.set_EvMsg(j, 0);
                            flag = true;
                        }

                        if (unt[j] != 0)
                        {
                            unt[j] = 0;
                            flag = true;
                        }
                    }
                }

            }

            return flag;

        }

        /// <summary>
        /// Resets every emergency-sequence zone pattern that reports itself invalid through
        /// IsValid. All 3 steps are returned to the Pattern kind, with AO, zone, pattern and
        /// indexed value set to 0.
        /// </summary>
        private static bool EmPtnInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;
            int j;
            ArrayList blist;
            PtnEMSeqZone unt;

            EnumEvType[] evi = { EnumEvType.Alart, EnumEvType.Evacuation };
            blist = sm.GetValidEvNumberArrayList(true, evi);

            for (i = 0; i < SX2000DEF.EMSEQZONEPTN_MAX; i++)
            {
                unt = sm.Pattern.EMSeqZone[i];

                bool valid = unt.IsValid();

                for (j = 0; j < 3; j++)
                {
                    if (!valid)
                    {
                        // The name check sits inside the step loop, so it repeats for each step.
                        // Only the first pass can find a non-default name.
                        if (!unt.Name.Equals(unt.GetDefaultName()))
                        {
                            unt.Name = null;
                            flag = true;
                        }

                        // Setting Kind to Pattern does not raise the flag by itself. Only the
                        // numeric resets that follow do.
                        if (unt.get_Kind(j) != EnumZoneSelect.Pattern)
                        {
                            unt.set_Kind(j, EnumZoneSelect.Pattern);
                        }

                        if (unt.get_AO(j) != 0)
                        {
                            unt.set_AO(j, 0);
                            flag = true;
                        }

                        if (unt.get_Zone(j) != 0)
                        {
                            unt.set_Zone(j, 0);
                            flag = true;
                        }

                        if (unt.get_Pattern(j) != 0)
                        {
                            unt.set_Pattern(j, 0);
                            flag = true;
                        }

                        if (unt[j] != 0)
                        {
                            unt[j] = 0;
                            flag = true;
                        }
                    }

                }
            }

            return flag;

        }

        #endregion

        #region SurvPatternSetting

        /// <summary>
        /// Cleans each failure-output pattern against the enabled system failures, the configured
        /// AI/AO units, RM channels, the surveillance tables, the external failure inputs and the
        /// valid control-output pattern numbers. These lookups are gathered once, before the loop.
        /// </summary>
        private static bool SurvPtnInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;
            PtnFailerOutput unt;
            bool valid;
            int b;
            int i;
            int j;

            CtrlInputNo[] exf = sm.GetExFailInputList();
            EnumSystemFailureBits enb = sm.GetEnableSystemFailure();
            ArrayList opl = sm.GetValidCtrlPtnArrayList(true, EnumListType.Number);
 
            for (int fail = 0; fail < SX2000DEF.FAILOUTPTN_MAX; fail++)
            {
                unt = sm.Pattern.FailerOutput[fail];

                valid = sm.IsValidFailPtn(fail + 1);

                if (!valid)
                {
                    if (!unt.Name.Equals(unt.GetDefaultName()))
                    {
                        unt.Name = null;
                        flag = true;
                    }

                    if (unt.SM != EnumSwitch.OFF)
                    {
                        unt.SM = EnumSwitch.OFF;
                        flag = true;
                    }
                }


                // A system-failure bit survives only if the pattern is valid and the same bit is
                // set in the enabled mask. For i = 1, b = 2, so bit 1 is removed when enb lacks
                // it. These removals do not raise the flag.
                for (i = 0; i < SX2000DEF.SYSFAILITEM_MAX; i++)
                {
                    if (valid && ((1 << i) & (int)enb) != 0)
                    {
                        continue;
                    }
                    b = (1 << i);
                    if (((byte)unt.SystemFailure & b) != 0)
                    {
                        unt.SystemFailure &= ~(EnumSystemFailureBits)b;
                    }
                }

                for (i = 0; i < SX2000DEF.AI_MAX; i++)
                {
                    if (!valid || i >= sm.Config.AI.Count)
                    {
                        if (unt.get_AI(i) != EnumSwitch.OFF)
                        {
                            unt.set_AI(i, EnumSwitch.OFF);

                            flag = true;
                        }
                    }
                }

                for (i = 0; i < SX2000DEF.AI_MAX; i++)
                {

                    // RM channel bit j of AI unit i is kept only while IsChannelRM confirms
                    // channel j + 1 of AI i + 1 for a valid pattern.
                    for (j = 0; j < SX2000DEF.CHANNEL_MAX; j++)
                    {
                        if (!(valid && sm.IsChannelRM(i + 1, j + 1)))
                        {
                            b = (1 << j);
                            if (((byte)unt.get_RM(i) & b) != 0)
                            {
                                unt.set_RM(i, unt.get_RM(i) & ~(EnumChannelBits)b);
                                flag = true;
                            }
                        }
                    }
                }

                for (i = 0; i < SX2000DEF.AO_MAX; i++)
                {
                    int z;

                    if (!valid || i >= sm.Config.AO.Count)
                    {
                        if (unt.get_AO(i) != EnumSwitch.OFF)
                        {
                            unt.set_AO(i, EnumSwitch.OFF);
                            flag = true;
                        }
                    }

                    for (z = 0; z < SX2000DEF.ZONE_MAX; z++)
                    {
                        // Amplifier bits also need a nonzero AOAMPInfo for the zone. This relies
                        // on SurvInvalidDataClear having already zeroed entries for invalid zones,
                        // NormalAO units and surveillance off. Only zone bits 0 to ZONE_MAX - 1
                        // are examined.
                        if (!(valid && sm.IsValidZone(i + 1, z + 1)) ||
                            sm.Surveil.get_AOAMPInfo(i, z) == 0)
                        {
                            b = (1 << z);
                            if (((short)unt.get_Amp(i) & b) != 0)
                            {
                                unt.set_Amp(i, unt.get_Amp(i) & ~(EnumZoneStbyBits)b);
                                flag = true;
                            }
                        }

                        // Speaker-line bits depend on AOSPInfo in the same way.
                        if (!(valid && sm.IsValidZone(i + 1, z + 1)) ||
                            sm.Surveil.get_AOSPInfo(i, z) == 0)
                        {
                            b = 1 << z;
                            if (((byte)unt[i] & b) != 0)
                            {
                                unt[i] = unt[i] & ~(EnumZoneBits)b;
                                flag = true;
                            }
                        }
                    }

                }

                var found = false;

                // The external-input search starts at index 1, so exf[0] never counts as a match.
                // A pattern matches only when kind, unit number and input number are all equal.
                int idx = 1;
                int count = exf.Length;
                CtrlInputNo input;
                if (idx < count)
                {
                    do
                    {
                        input = exf[idx];
                        if (unt.ExtInKind == input.Kind &&
                            unt.ExtInUnit == input.UnitNo &&
                            unt.ExtInNo == input.No)
                        {
                            found = true;
                        }
                        idx = idx + 1;
                    }
                    while (idx < count);
                }

                // An invalid pattern, or an external input not found in the list, has all three
                // external-input fields reset to 0.
                if (!valid || !found)
                {
                    if (unt.ExtInKind != 0)
                    {
                        unt.ExtInKind = 0;
                        flag = true;
                    }
                    if (unt.ExtInUnit != 0)
                    {
                        unt.ExtInUnit = 0;
                        flag = true;
                    }
                    if (unt.ExtInNo != 0)
                    {
                        unt.ExtInNo = 0;
                        flag = true;
                    }
                }

                // The output number must be one of the valid control-pattern numbers returned by
                // GetValidCtrlPtnArrayList.
                if (!valid || opl.IndexOf((int)unt.OutNo) == -1)
                {
                    if (unt.OutNo != 0)
                    {
                        unt.OutNo = 0;
                        flag = true;
                    }
                }
            }

            return flag;
        }

        #endregion

        #region SystemEvent

        private static bool SysEvInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            // The system emergency event is allowed only with common emergency on, and the
            // power-failure event only with common surveillance on.
            if (sm.Basic.CommonEmer == 0 && sm.Event.System.Emergency != 0)
            {
                sm.Event.System.Emergency = 0;
                flag = true;
            }

            if (sm.Basic.CommonSurv == 0 && sm.Event.System.PowerFailure != 0)
            {
                sm.Event.System.PowerFailure = 0;
                flag = true;
            }

            return flag;
        }

        private static bool SMEvInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;
            EvtFuncKey unt;

            // A single SM-control checker validates all SMCTRL_MAX SM function keys.
            EvtItemsSMCtrl evt = new EvtItemsSMCtrl(sm);

            for (i = 0; i < SX2000DEF.SMCTRL_MAX; i++)
            {
                unt = sm.Event.SM[i];

                if (EventInvalidDataClear(evt, unt))
                { flag = true; }

            }
            return flag;
        }

        private static bool AIEvInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;
            int j;

            EvtFuncKey unt;

            EvtItemsBase evt ;
            EvtItemsCh evct ;
            EvtItemsCtrl evco;

            // There are three checkers, one each for function keys, channel keys and control keys,
            // and each key kind is validated against its own allowed set. All AI_MAX slots are
            // visited, including slots past the configured AI count.
            evt = new EvtItemsFunc(sm);
            evct = new EvtItemsCh(sm);
            evco = new EvtItemsCtrl(sm);

            for (i = 0; i < SX2000DEF.AI_MAX; i++)
            {
                for (j = 0; j < SX2000DEF.AIFUNCKEY_MAX; j++)
                {
                    unt = sm.Event.AI[i].get_Function(j);

                    if (EventInvalidDataClear(evt, unt))
                    { flag = true; }

                }

                for (j = 0; j < SX2000DEF.AICHKEY_MAX; j++)
                {
                    unt = sm.Event.AI[i].get_Channel(j);

                    if (EventInvalidDataClear(evct, unt))
                    { flag = true; }

                }

                for (j = 0; j < SX2000DEF.AICTRL_MAX; j++)
                {
                    unt = sm.Event.AI[i][j];

                    if (EventInvalidDataClear(evco, unt))
                    { flag = true; }

                }

            }
            return flag;
        }

        private static bool AOEvInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;

            int i;
            int j;

            EvtFuncKey unt;

            EvtItemsBase evt;
            EvtItemsCh evct;
            EvtItemsCtrl evco;

            evt = new EvtItemsFunc(sm);
            evct = new EvtItemsCh(sm);
            evco = new EvtItemsCtrl(sm);

            for (i = 0; i < SX2000DEF.AO_MAX; i++)
            
            {
                for (j = 0; j < SX2000DEF.AOFUNCKEY_MAX; j++)
                {
                    unt = sm.Event.AO[i].get_Function(j);

                    if (EventInvalidDataClear(evt, unt))
                    { flag = true; }
                }

                for (j = 0; j < SX2000DEF.AOCHKEY_MAX; j++)
                {
                    unt = sm.Event.AO[i].get_Channel(j);

                    if (EventInvalidDataClear(evct, unt))
                    { flag = true; }
                }

                for (j = 0; j < SX2000DEF.AOCTRL_MAX; j++)
                {
                    unt = sm.Event.AO[i][j];

                    if (EventInvalidDataClear(evco, unt))
                    { flag = true; }
                }

                // Local outputs 1 and 2 are cleared for AO slots with no configured unit and for
                // NormalAO units.
                if (i >= sm.Config.AO.Count ||
                    sm.Config.AO[i].AOClass == EnumAOClass.NormalAO)
                {
                    if (sm.Event.AO[i].LocalOutput1 != EnumZoneBits.ALLOFF)
                    {
                        sm.Event.AO[i].LocalOutput1 = EnumZoneBits.ALLOFF;
                        flag = true;
                    }

                    if (sm.Event.AO[i].LocalOutput2 != EnumZoneBits.ALLOFF)
                    {
                        sm.Event.AO[i].LocalOutput2 = EnumZoneBits.ALLOFF;
                        flag = true;
                    }
                }
            }
            return flag;
        }

        private static bool RMEvInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;



            int i;
            int j;
            int unitId;
            int no;

            EvtFuncKey unt;

            EvtItemsRM evtk1;
            EvtItemsRM evt;

            RMSeries rm;

            evtk1 = null;
            evt = null;

            // Each RM event index maps to AI unit i / CHANNEL_MAX and sub-unit slot i %
            // CHANNEL_MAX. For example, i = 2 * CHANNEL_MAX + 3 maps to AI unit 2, slot 3.
            for (i = 0; i < SX2000DEF.RM_MAX; i++)
            {
                unitId = i / SX2000DEF.CHANNEL_MAX;
                no = i % SX2000DEF.CHANNEL_MAX;
                rm = null;

                if (unitId < sm.Config.AI.Count)
                {
                    rm = (RMSeries)sm.Config.AI[unitId].get_Units(no, 0);

                    if (rm != null)
                    {
                        // A disabled RM is handled the same way as a missing one, so all of its
                        // keys are zeroed below.
                        if (rm.Enabled == false)
                        { rm = null; }
                    }
                }

                if (rm != null)
                {
                    // The checker pair depends on the RM type. EmerPage RMs use emergency
                    // checkers. Other RMs use the paging K1 checker together with either the
                    // RM200S checker or, for any other code, the RM200SA checker.
                    if (rm.RMType == EnumRMType.EmerPage)
                    {
                        evtk1 = new EvtItemsRMEmerK1(sm);
                        evt = new EvtItemsRMEmer(sm);
                    }
                    else
                    {
                        evtk1 = new EvtItemsRMPageK1(sm);
                        if (rm.Code == EnumUnit.RM200S)
                        {
                            evt = new EvtItemsRM200SPage(sm);
                        }
                        else
                        {
                            evt = new EvtItemsRM200SAPage(sm);
                        }
                    }
                }

                for (j = 0; j < SX2000DEF.RMFUNCKEY_MAX; j++)
                {
                    unt = sm.Event.RM[i][j];

                    if (rm != null)
                    {
                        // Key 0 is checked against the K1 checker and the remaining keys against
                        // the general one. The checkers are always assigned whenever rm is
                        // non-null, so they are never null here.
                        if (EventInvalidDataClear(j == 0 ? evtk1 : evt, unt))
                        { flag = true; }
                    }
                    else
                    {
                        if (unt.Function != 0)
                        {
                            unt.Function = 0;
                            flag = true;
                        }

                        if (unt.Detail != 0)
                        {
                            unt.Detail = 0;
                            flag = true;
                        }

                        if (unt.CtrlOutPtn != 0)
                        {
                            unt.CtrlOutPtn = 0;
                            flag = true;
                        }
                    }
                }
            }

            return flag;

        }

        private static bool CIEvInvalidDataClear(SX2000SM sm)
        {
            bool flag = false;
            int i;
            int j;

            EvtFuncKey unt;

            EvtItemsCtrl evt = new EvtItemsCtrl(sm);

            // A fixed 32 control-input groups are checked, each with CICTRL_MAX keys, and all of
            // them share one control checker.
            for (i = 0; i < 32; i++)
            {
                for (j = 0; j < SX2000DEF.CICTRL_MAX; j++)
                {
                    unt = sm.Event.CI[i][j];

                    if (EventInvalidDataClear(evt, unt))
                    { flag = true; }
                }
            }

            return flag;
        }

        /// <summary>
        /// Applies the shared key rules: the function must be valid for the checker, the detail
        /// must fit the function, and the control-output pattern must fit both. It returns true if
        /// any of the three fields changed.
        /// </summary>
        private static bool EventInvalidDataClear(EvtItemsBase evt, EvtFuncKey fk)
        {
            bool flag = false;

            // An invalid function wipes the whole key: function, detail and control-output
            // pattern.
            if (!evt.IsValidFunctionValue(fk.Function))
            {
                if (fk.Function != 0)
                {
                    fk.Function = 0;
                    flag = true;
                }

                if (fk.Detail != 0)
                {
                    fk.Detail = 0;
                    flag = true;
                }

                if (fk.CtrlOutPtn != 0)
                {
                    fk.CtrlOutPtn = 0;
                    flag = true;
                }
            }
            else
            {
                if (evt.IsValidContents1Value(fk.Function, fk.Detail) == false &&
                    fk.Detail != 0)
                {
                    fk.Detail = 0;
                    flag = true;
                }

                // This check runs after the detail may have been zeroed, so the control-output
                // pattern is judged against the corrected detail.
                if (evt.IsValidContents2Value(fk.Function, fk.Detail, fk.CtrlOutPtn) == false &&
                    fk.CtrlOutPtn != 0)
                {
                    fk.CtrlOutPtn = 0;
                    flag = true;
                }

                // If the function still fails the detail check even with a detail of 0, the
                // function is cleared too. For example, a valid function F with an invalid detail
                // of 5 first gets its detail set to 0. If (F, 0) is also rejected, F becomes 0.
                if (fk.Detail == 0 && evt.IsValidContents1Value(fk.Function, fk.Detail) == false &&
                    fk.Function != 0)
                {
                    fk.Function = 0;
                    flag = true;
                }
            }

            return flag;
        }

        #endregion

	}
}
