/*
 * Holds texts and font numbers for the surveillance settings: an interval group with battery,
 * attenuator-zone and amplifier/speaker check rows, and the individual settings grids. Single
 * texts are public fields. Combo item lists and grid headers sit in private arrays, read and
 * written through bounds-checked get_/set_ methods, with the CO list behind the GridCO indexer.
 * SetLang routes one language entry by Name1 ("Label", "Group", "ComboboxList" or "Grid"), then
 * Name2, then Index for the arrays, and overwrites Text and FontNo of the chosen entry.
 * Out-of-range indexes and unknown keys leave every entry unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class SurveilLang : IDisposable
    {
        public LangInfo Title;
        public LangInfo grpInterval;
        public LangInfo lblBattery;
        public LangInfo lblBatteryTime;
        /// <summary>
        /// A single combo text set by ComboboxList/BatteryTime; the same Name2 under "Label" sets
        /// lblBatteryTime instead.
        /// </summary>
        public LangInfo cmbBatteryTime;
        public LangInfo lblBatteryInterval;
        public LangInfo lblATT;
        public LangInfo lblATTTime;
        public LangInfo lblATTInterval;
        public LangInfo cmbATTTime;
        public LangInfo lblAMP;
        public LangInfo lblAMPTime;
        public LangInfo lblAMPInterval;
        public LangInfo cmbAMPTime;
        public LangInfo lblIndividual;
        /// <summary>
        /// The loudspeaker-line header is one field rather than an array, so Grid/SP ignores Index.
        /// </summary>
        public LangInfo GridSP;

        /// <summary>
        /// Four items, index 0 to 3, for the attenuator-zone interval combo.
        /// </summary>
        private LangInfo[] m_cmbATTInterval;
        /// <summary>
        /// Four items, index 0 to 3, for the amplifier/speaker interval combo. They start with the
        /// same texts as the attenuator list but are separate objects, so updating one list leaves
        /// the other unchanged.
        /// </summary>
        private LangInfo[] m_cmbAMPInterval;
        /// <summary>
        /// Three items, index 0 to 2: one fewer than the other two interval combos.
        /// </summary>
        private LangInfo[] m_cmbBatteryInterval;
        /// <summary>
        /// Header array sizes are SM 7, AI 6, AO 7, AMP 2, CI 3 and CO 1; slot i holds the i-th
        /// header given in the constructor.
        /// </summary>
        private LangInfo[] m_GridSM;
        private LangInfo[] m_GridAI;
        private LangInfo[] m_GridAO;       
        private LangInfo[] m_GridAMP;
        private LangInfo[] m_GridCI;
        private LangInfo[] m_GridCO;

        public SurveilLang()
        {
            Title = new LangInfo("Surveillance settings", LangFontSet.Header1);
            grpInterval = new LangInfo("Interval settings", LangFontSet.Default);
            lblBattery = new LangInfo("Battery check interval", LangFontSet.Default);
            lblBatteryTime = new LangInfo("Start time", LangFontSet.Default);
            cmbBatteryTime = new LangInfo("None", LangFontSet.Default);
            lblBatteryInterval = new LangInfo("Interval", LangFontSet.Default);
            // Battery items run from 4 to 24 hours and have no hourly entry, unlike the attenuator
            // and amplifier lists built below.
            m_cmbBatteryInterval = new LangInfo[3];
            m_cmbBatteryInterval[0] = new LangInfo("Every 4 hours", LangFontSet.Default);
            m_cmbBatteryInterval[1] = new LangInfo("Every 12 hours", LangFontSet.Default);
            m_cmbBatteryInterval[2] = new LangInfo("Every 24 hours", LangFontSet.Default);
            lblATT = new LangInfo("External attenuator use zone surveillance interval(Normal state)", LangFontSet.Default);
            lblATTTime = new LangInfo("Start time", LangFontSet.Default);
            lblATTInterval = new LangInfo("Interval", LangFontSet.Default);
            cmbATTTime = new LangInfo("None", LangFontSet.Default);
            m_cmbATTInterval = new LangInfo[4];
            m_cmbATTInterval[0] = new LangInfo("Every hour", LangFontSet.Default);
            m_cmbATTInterval[1] = new LangInfo("Every 6 hours", LangFontSet.Default);
            m_cmbATTInterval[2] = new LangInfo("Every 12 hours", LangFontSet.Default);
            m_cmbATTInterval[3] = new LangInfo("Every 24 hours", LangFontSet.Default);
            lblAMP = new LangInfo("Amplifier/speaker surveillance interval (AC-mains failure status)", LangFontSet.Default);
            lblAMPTime = new LangInfo("Start time", LangFontSet.Default);
            lblAMPInterval = new LangInfo("Interval", LangFontSet.Default);
            cmbAMPTime = new LangInfo("None", LangFontSet.Default);
            m_cmbAMPInterval = new LangInfo[4];
            m_cmbAMPInterval[0] = new LangInfo("Every hour", LangFontSet.Default);
            m_cmbAMPInterval[1] = new LangInfo("Every 6 hours", LangFontSet.Default);
            m_cmbAMPInterval[2] = new LangInfo("Every 12 hours", LangFontSet.Default);
            m_cmbAMPInterval[3] = new LangInfo("Every 24 hours", LangFontSet.Default);
            lblIndividual = new LangInfo("Surveillance individual settings", LangFontSet.Default);
            // Slot 0 of the SM, AI and AO arrays holds the grid's own name and slot 1 holds All;
            // the CI array starts with All at slot 0.
            m_GridSM = new LangInfo[7];
            m_GridSM[0] = new LangInfo("SM", LangFontSet.Default);
            m_GridSM[1] = new LangInfo("All", LangFontSet.Default);
            m_GridSM[2] = new LangInfo("DC POWER", LangFontSet.Default);
            m_GridSM[3] = new LangInfo("SX LINK", LangFontSet.Default);
            m_GridSM[4] = new LangInfo("ANALOG LINK", LangFontSet.Default);
            m_GridSM[5] = new LangInfo("DS LINK", LangFontSet.Default);
            m_GridSM[6] = new LangInfo("Control input", LangFontSet.Default);
            m_GridAI = new LangInfo[6];
            m_GridAI[0] = new LangInfo("AI", LangFontSet.Default);
            m_GridAI[1] = new LangInfo("All", LangFontSet.Default);
            m_GridAI[2] = new LangInfo("DC POWER", LangFontSet.Default);
            m_GridAI[3] = new LangInfo("SX LINK", LangFontSet.Default);
            m_GridAI[4] = new LangInfo("ANALOG LINK OUT", LangFontSet.Default);
            m_GridAI[5] = new LangInfo("RM", LangFontSet.Default);
            m_GridAO = new LangInfo[7];
            m_GridAO[0] = new LangInfo("AO", LangFontSet.Default);
            m_GridAO[1] = new LangInfo("All", LangFontSet.Default);
            m_GridAO[2] = new LangInfo("DC POWER", LangFontSet.Default);
            m_GridAO[3] = new LangInfo("SX LINK", LangFontSet.Default);
            m_GridAO[4] = new LangInfo("ANALOG LINK OUT", LangFontSet.Default);
            m_GridAO[5] = new LangInfo("DS LINK", LangFontSet.Default);
            m_GridAO[6] = new LangInfo("CI/CO LINK", LangFontSet.Default);
            m_GridAMP = new LangInfo[2];
            m_GridAMP[0] = new LangInfo("Amplifier", LangFontSet.Default);
            m_GridAMP[1] = new LangInfo("STANDBY", LangFontSet.Default);
            GridSP = new LangInfo("Loudspeaker line", LangFontSet.Default);
            m_GridCI = new LangInfo[3];
            m_GridCI[0] = new LangInfo("All", LangFontSet.Default);
            m_GridCI[1] = new LangInfo("DC POWER", LangFontSet.Default);
            m_GridCI[2] = new LangInfo("Control input", LangFontSet.Default);
            // CO has a single slot, so only index 0 is valid both in the GridCO indexer and in
            // Grid/CO.
            m_GridCO = new LangInfo[1];
            m_GridCO[0] = new LangInfo("DC POWER", LangFontSet.Default);
        }

        /// <summary>
        /// Returns slot idx for 0 to 3. Otherwise it returns a new empty-text LangInfo with default
        /// font that is not stored, so edits to it are lost.
        /// </summary>
        public LangInfo get_cmbATTInterval(int idx)
        {
            if (0 <= idx && idx < m_cmbATTInterval.Length)
            {
                return m_cmbATTInterval[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces the slot object, so later ComboboxList/ATTInterval calls modify the
        /// replacement; an out-of-range idx is dropped.
        /// </summary>
        public void set_cmbATTInterval(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_cmbATTInterval.Length)
            {
                m_cmbATTInterval[idx] = str;
            }
        }
        /// <summary>
        /// Same bounds rule over the four amplifier interval items.
        /// </summary>
        public LangInfo get_cmbAMPInterval(int idx)
        {
            if (0 <= idx && idx < m_cmbAMPInterval.Length)
            {
                return m_cmbAMPInterval[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one amplifier interval slot when idx is 0 to 3.
        /// </summary>
        public void set_cmbAMPInterval(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_cmbAMPInterval.Length)
            {
                m_cmbAMPInterval[idx] = str;
            }
        }
        /// <summary>
        /// Valid idx is 0 to 2, so idx 2 yields the 24-hour item and idx 3 the empty fallback.
        /// </summary>
        public LangInfo get_cmbBatteryInterval(int idx)
        {
            if (0 <= idx && idx < m_cmbBatteryInterval.Length)
            {
                return m_cmbBatteryInterval[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one battery interval slot; idx 3 is rejected here although it is accepted by
        /// the other two interval setters.
        /// </summary>
        public void set_cmbBatteryInterval(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_cmbBatteryInterval.Length)
            {
                m_cmbBatteryInterval[idx] = str;
            }
        }
        /// <summary>
        /// Seven SM headers, idx 0 to 6.
        /// </summary>
        public LangInfo get_GridSM(int idx)
        {
            if (0 <= idx && idx < m_GridSM.Length)
            {
                return m_GridSM[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one SM header slot when idx is 0 to 6.
        /// </summary>
        public void set_GridSM(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_GridSM.Length)
            {
                m_GridSM[idx] = str;
            }
        }
        /// <summary>
        /// Six AI headers, idx 0 to 5; idx 6 falls back even though the SM and AO grids have a
        /// seventh header.
        /// </summary>
        public LangInfo get_GridAI(int idx)
        {
            if (0 <= idx && idx < m_GridAI.Length)
            {
                return m_GridAI[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one AI header slot when idx is 0 to 5.
        /// </summary>
        public void set_GridAI(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_GridAI.Length)
            {
                m_GridAI[idx] = str;
            }
        }
        /// <summary>
        /// Seven AO headers, idx 0 to 6.
        /// </summary>
        public LangInfo get_GridAO(int idx)
        {
            if (0 <= idx && idx < m_GridAO.Length)
            {
                return m_GridAO[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one AO header slot when idx is 0 to 6.
        /// </summary>
        public void set_GridAO(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_GridAO.Length)
            {
                m_GridAO[idx] = str;
            }
        }
        /// <summary>
        /// Two entries: idx 0 is the amplifier header and idx 1 the standby header.
        /// </summary>
        public LangInfo get_GridAMP(int idx)
        {
            if (0 <= idx && idx < m_GridAMP.Length)
            {
                return m_GridAMP[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one amplifier-grid slot when idx is 0 or 1.
        /// </summary>
        public void set_GridAMP(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_GridAMP.Length)
            {
                m_GridAMP[idx] = str;
            }
        }
        /// <summary>
        /// Three CI headers, idx 0 to 2.
        /// </summary>
        public LangInfo get_GridCI(int idx)
        {
            if (0 <= idx && idx < m_GridCI.Length)
            {
                return m_GridCI[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one CI header slot when idx is 0 to 2.
        /// </summary>
        public void set_GridCI(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_GridCI.Length)
            {
                m_GridCI[idx] = str;
            }
        }

        /// <summary>
        /// IndexerName compiles this indexer as a property named GridCO, while C# callers still
        /// write obj[idx]. Only one single-int indexer fits in a class, so the CO list takes it and
        /// the other lists use methods. With one slot, only idx 0 reads or writes.
        /// </summary>
        [IndexerName("GridCO")]
        public LangInfo this[int idx]
        {
            get
            {
                if (0 <= idx && idx < m_GridCO.Length)
                {
                    return m_GridCO[idx];
                }
                return new LangInfo("", LangFontSet.Default);
            }
            set
            {
                if (0 <= idx && idx < m_GridCO.Length)
                {
                    m_GridCO[idx] = value;
                }
            }
        }


        //----------------------------------------------
        // 言語切替
        //----------------------------------------------
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            // Several Name2 keys repeat across categories: BatteryTime, ATTTime, AMPTime,
            // ATTInterval, AMPInterval and BatteryInterval appear under both "Label" and
            // "ComboboxList". Name1 decides whether a label or a combo entry changes, and Index is
            // read only in the array-backed branches.
            if (Name1.CompareTo("Label") == 0)
            {
                // ラベル
                if (Name2.CompareTo("Title") == 0)
                {
                    Title.Text = strLang;
                    Title.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Battery") == 0)
                {
                    lblBattery.Text = strLang;
                    lblBattery.FontNo = FontNo;
                }
                else if (Name2.CompareTo("BatteryTime") == 0)
                {
                    lblBatteryTime.Text = strLang;
                    lblBatteryTime.FontNo = FontNo;
                }
                else if (Name2.CompareTo("BatteryInterval") == 0)
                {
                    lblBatteryInterval.Text = strLang;
                    lblBatteryInterval.FontNo = FontNo;
                }
                else if (Name2.CompareTo("ATT") == 0)
                {
                    lblATT.Text = strLang;
                    lblATT.FontNo = FontNo;
                }
                else if (Name2.CompareTo("ATTTime") == 0)
                {
                    lblATTTime.Text = strLang;
                    lblATTTime.FontNo = FontNo;
                }
                else if (Name2.CompareTo("ATTInterval") == 0)
                {
                    lblATTInterval.Text = strLang;
                    lblATTInterval.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AMP") == 0)
                {
                    lblAMP.Text = strLang;
                    lblAMP.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AMPTime") == 0)
                {
                    lblAMPTime.Text = strLang;
                    lblAMPTime.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AMPInterval") == 0)
                {
                    lblAMPInterval.Text = strLang;
                    lblAMPInterval.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Individual") == 0)
                {
                    lblIndividual.Text = strLang;
                    lblIndividual.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Group") == 0)
            {
                // グループ
                if (Name2.CompareTo("Interval") == 0)
                {
                    // Group/Interval is the only key under "Group"; it renames the interval
                    // settings group.
                    grpInterval.Text = strLang;
                    grpInterval.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("ComboboxList") == 0)
            {
                // コンボボックス
                if (Name2.CompareTo("BatteryTime") == 0)
                {
                    // The three start-time combos are single fields, so Index is ignored for
                    // BatteryTime, ATTTime and AMPTime.
                    cmbBatteryTime.Text = strLang;
                    cmbBatteryTime.FontNo = FontNo;
                }
                else if (Name2.CompareTo("ATTTime") == 0)
                {
                    cmbATTTime.Text = strLang;
                    cmbATTTime.FontNo = FontNo;
                }
                else if (Name2.CompareTo("ATTInterval") == 0)
                {
                    // An Index at or past the length is ignored; for example
                    // ComboboxList/ATTInterval with Index 3 updates the 24-hour item, while Index
                    // 4 changes nothing.
                    if (Index < m_cmbATTInterval.Length)
                    {
                        m_cmbATTInterval[Index].Text = strLang;
                        m_cmbATTInterval[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("AMPTime") == 0)
                {
                    cmbAMPTime.Text = strLang;
                    cmbAMPTime.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AMPInterval") == 0)
                {
                    if (Index < m_cmbAMPInterval.Length)
                    {
                        m_cmbAMPInterval[Index].Text = strLang;
                        m_cmbAMPInterval[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("BatteryInterval") == 0)
                {
                    // The battery list has three slots, so Index 3 is ignored here although it is
                    // valid for ATTInterval and AMPInterval.
                    if (Index < m_cmbBatteryInterval.Length)
                    {
                        m_cmbBatteryInterval[Index].Text = strLang;
                        m_cmbBatteryInterval[Index].FontNo = FontNo;
                    }
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                // Each array branch checks Index against its own array: SM up to 6, AI up to 5, AO
                // up to 6, AMP up to 1, CI up to 2 and CO only 0.
                if (Name2.CompareTo("SM") == 0)
                {
                    if (Index < m_GridSM.Length)
                    {
                        m_GridSM[Index].Text = strLang;
                        m_GridSM[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("AI") == 0)
                {
                    if (Index < m_GridAI.Length)
                    {
                        m_GridAI[Index].Text = strLang;
                        m_GridAI[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("AO") == 0)
                {
                    if (Index < m_GridAO.Length)
                    {
                        m_GridAO[Index].Text = strLang;
                        m_GridAO[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("AMP") == 0)
                {
                    if (Index < m_GridAMP.Length)
                    {
                        m_GridAMP[Index].Text = strLang;
                        m_GridAMP[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("SP") == 0)
                {
                    // SP is a single field, so Index is not read in this branch.
                    GridSP.Text = strLang;
                    GridSP.FontNo = FontNo;
                }
                else if (Name2.CompareTo("CI") == 0)
                {
                    if (Index < m_GridCI.Length)
                    {
                        m_GridCI[Index].Text = strLang;
                        m_GridCI[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("CO") == 0)
                {
                    // Writes the same slot that the GridCO indexer reads.
                    if (Index < m_GridCO.Length)
                    {
                        m_GridCO[Index].Text = strLang;
                        m_GridCO[Index].FontNo = FontNo;
                    }
                }
            }
        }

        /// <summary>
        /// MarshalAs(UnmanagedType.U1) gives the flag a one-byte layout for native callers.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (!disposing) {
                Release();
            }
        }

        void Release()
        {
        }
        public void Dispose()
        {
            // 使い終わった場合、メモリ開放
            Dispose(true);
            // Disposes with true, then GC.SuppressFinalize keeps the runtime from finalizing this
            // instance.
            GC.SuppressFinalize(this);
        }
    }

}
