/*
 * Holds captions for the failure output pattern screen: three screen labels, two control labels
 * and seven grid header arrays. The arrays differ in length, with 2, 2, 3, 2, 6, 3 and 6 entries.
 * The constructor fills every entry with an English default, and SetLang replaces single entries
 * chosen by category (Label or Grid), key and, for grids, Index. The get_/set_ pairs and the
 * GridSysFail indexer read or replace whole entries, with bounds checks against the lengths fixed
 * in the constructor. Dispose releases nothing; a derived class can override Dispose(bool).
 */
using System;

namespace SX2000Data
{
    public class FailPtnLang : IDisposable
    {
        public LangInfo lbTitle;
        public LangInfo lbNumber;
        public LangInfo lbName;
        public LangInfo lblCin;
        public LangInfo lblCout;
        /// <summary>
        /// Each grid key in SetLang maps to one of these arrays. They are only created in the
        /// constructor, so their lengths are the limits every accessor checks against.
        /// </summary>
        private LangInfo[] m_GridSM;
        private LangInfo[] m_GridAI;
        private LangInfo[] m_GridRM;
        private LangInfo[] m_GridAO;
        private LangInfo[] m_GridAmp;
        private LangInfo[] m_GridSPLine;
        private LangInfo[] m_GridSysFail;

        public FailPtnLang()
        {
            this.lbTitle = new LangInfo("Failure output pattern settings", LangFontSet.Header1);
            this.lbNumber = new LangInfo("Number", LangFontSet.Default);
            this.lbName = new LangInfo("Name", LangFontSet.Default);
        
            // Both SM entries default to "SM" but remain separate slots, so each header position
            // can be translated on its own; the same holds for the repeated AI and AO texts.
            this.m_GridSM = new LangInfo[2];
            this.m_GridSM[0] = new LangInfo("SM", LangFontSet.Default);
            this.m_GridSM[1] = new LangInfo("SM", LangFontSet.Default);

            this.m_GridAI = new LangInfo[2];
            this.m_GridAI[0] = new LangInfo("AI", LangFontSet.Default);
            this.m_GridAI[1] = new LangInfo("AI", LangFontSet.Default);

            // Three header positions: RM, AI and Input; a Grid Index of 0 to 2 addresses them in
            // that order.
            this.m_GridRM = new LangInfo[3];
            this.m_GridRM[0] = new LangInfo("RM", LangFontSet.Default);
            this.m_GridRM[1] = new LangInfo("AI", LangFontSet.Default);
            this.m_GridRM[2] = new LangInfo("Input", LangFontSet.Default);
            
            this.m_GridAO = new LangInfo[2];
            this.m_GridAO[0] = new LangInfo("AO", LangFontSet.Default);
            this.m_GridAO[1] = new LangInfo("AO", LangFontSet.Default);

            // Six header positions for the amplifier grid, with AO and Standby each appearing
            // twice. A Grid Index of 0 to 5 in SetLang addresses them in this order.
            this.m_GridAmp = new LangInfo[6];
            this.m_GridAmp[0] = new LangInfo("Amplifier", LangFontSet.Default);
            this.m_GridAmp[1] = new LangInfo("AO", LangFontSet.Default);
            this.m_GridAmp[2] = new LangInfo("Zone", LangFontSet.Default);
            this.m_GridAmp[3] = new LangInfo("Standby", LangFontSet.Default);
            this.m_GridAmp[4] = new LangInfo("AO", LangFontSet.Default);
            this.m_GridAmp[5] = new LangInfo("Standby", LangFontSet.Default);

            this.m_GridSPLine = new LangInfo[3];
            this.m_GridSPLine[0] = new LangInfo("Loudspeaker", LangFontSet.Default);
            this.m_GridSPLine[1] = new LangInfo("AO", LangFontSet.Default);
            this.m_GridSPLine[2] = new LangInfo("Zone", LangFontSet.Default);

            this.lblCin = new LangInfo("External failure input", LangFontSet.Default);
            this.lblCout = new LangInfo("Failure status output", LangFontSet.Default); ;

            // The system failure grid is the only one reached through the indexer rather than a
            // get_/set_ pair. Its positions 1 to 5 keep their upper-case defaults until SetLang
            // replaces them.
            this.m_GridSysFail = new LangInfo[6];
            this.m_GridSysFail[0] = new LangInfo("System failure", LangFontSet.Default);
            this.m_GridSysFail[1] = new LangInfo("DC POWER", LangFontSet.Default);
            this.m_GridSysFail[2] = new LangInfo("DC FUSE", LangFontSet.Default);
            this.m_GridSysFail[3] = new LangInfo("DS LINK", LangFontSet.Default);
            this.m_GridSysFail[4] = new LangInfo("SX LINK", LangFontSet.Default);
            this.m_GridSysFail[5] = new LangInfo("RM LINK", LangFontSet.Default);

        }

        /// <summary>
        /// Returns the entry for idx 0 or 1. Any other idx gives a newly built blank LangInfo with
        /// the default font, so these getters never throw for a bad index.
        /// </summary>
        public LangInfo get_GridSM(int idx)
        {
            if ((0 <= idx) && (idx < this.m_GridSM.Length))
            {
                return m_GridSM[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }

        /// <summary>
        /// Replaces the whole entry; an out-of-range write is ignored without any error.
        /// </summary>
        public void set_GridSM(int idx, LangInfo str)
        {
            if ((0 <= idx) && (idx < this.m_GridSM.Length))
            {
                this.m_GridSM[idx] = str;
            }
        }

        public LangInfo get_GridAI(int idx)
        {

            if ((0 <= idx) && (idx < this.m_GridAI.Length))
            {
                return m_GridAI[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }

        public void set_GridAI(int idx, LangInfo str)
        {

            if ((0 <= idx) && (idx < this.m_GridAI.Length))
            {
                this.m_GridAI[idx] = str;
            }
        }

        /// <summary>
        /// With three entries, idx 2 returns the Input header while idx 3 yields a blank LangInfo.
        /// </summary>
        public LangInfo get_GridRM(int idx)
        {

            if ((0 <= idx) && (idx < this.m_GridRM.Length))
            {
                return m_GridRM[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }

        public void set_GridRM(int idx, LangInfo str)
        {

            if ((0 <= idx) && (idx < this.m_GridRM.Length))
            {
                this.m_GridRM[idx] = str;
            }
        }

        public LangInfo get_GridAO(int idx)
        {

            if ((0 <= idx) && (idx < this.m_GridAO.Length))
            {
                return m_GridAO[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }

        public void set_GridAO(int idx, LangInfo str)
        {

            if ((0 <= idx) && (idx < this.m_GridAO.Length))
            {
                this.m_GridAO[idx] = str;
            }
        }

        /// <summary>
        /// The valid range here is 0 to 5, the widest apart from the system failure grid.
        /// </summary>
        public LangInfo get_GridAmp(int idx)
        {

            if ((0 <= idx) && (idx < this.m_GridAmp.Length))
            {
                return m_GridAmp[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }

        public void set_GridAmp(int idx, LangInfo str)
        {

            if ((0 <= idx) && (idx < this.m_GridAmp.Length))
            {
                this.m_GridAmp[idx] = str;
            }
        }

        /// <summary>
        /// Valid idx runs from 0 to 2: Loudspeaker, AO and Zone.
        /// </summary>
        public LangInfo get_GridSPLine(int idx)
        {

            if ((0 <= idx) && (idx < this.m_GridSPLine.Length))
            {
                return m_GridSPLine[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }

        public void set_GridSPLine(int idx, LangInfo str)
        {

            if ((0 <= idx) && (idx < this.m_GridSPLine.Length))
            {
                this.m_GridSPLine[idx] = str;
            }
        }

        /// <summary>
        /// IndexerName publishes this indexer as GridSysFail to other .NET languages and to
        /// reflection; C# callers write obj[i]. Out-of-range gets return a blank LangInfo, and
        /// out-of-range sets are ignored.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("GridSysFail")]
        public LangInfo this[int idx]
        {
            get
            {
                if ((0 <= idx) && (idx < m_GridSysFail.Length))
                {
                    return m_GridSysFail[idx];
                }
                return new LangInfo("", LangFontSet.Default);
            }
            set
            {
                if ((0 <= idx) && (idx < m_GridSysFail.Length))
                {
                    m_GridSysFail[idx] = value;
                }
                return;
            }
        }


        /// <summary>
        /// Keys are compared case-sensitively with string.CompareTo; a pair matching no branch
        /// changes nothing, and a null Name1 throws NullReferenceException. Index is read only in
        /// the Grid branch. Example: ("Grid", "AMP", 3, 1, "Reserve") sets the text of m_GridAmp[3]
        /// with FontNo 1, while Index 6 for the same key is skipped.
        /// </summary>
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            if (Name1.CompareTo("Label") == 0)
            {
                if (Name2.CompareTo("Title") == 0)
                {
                    this.lbTitle.Text = strLang;
                    this.lbTitle.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Number") == 0)
                {
                    this.lbNumber.Text = strLang;
                    this.lbNumber.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Name") == 0)
                {
                    this.lbName.Text = strLang;
                    this.lbName.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Cin") == 0)
                {
                    this.lblCin.Text = strLang;
                    this.lblCin.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Cout") == 0)
                {
                    this.lblCout.Text = strLang;
                    this.lblCout.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                if (Name2.CompareTo("SM") == 0)
                {
                    if (Index < this.m_GridSM.Length)
                    {
                        this.m_GridSM[Index].Text = strLang;
                        this.m_GridSM[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("AI") == 0)
                {
                    if (Index < this.m_GridAI.Length)
                    {
                        this.m_GridAI[Index].Text = strLang;
                        this.m_GridAI[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("RM") == 0)
                {
                    if (Index < this.m_GridRM.Length)
                    {
                        this.m_GridRM[Index].Text = strLang;
                        this.m_GridRM[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("AO") == 0)
                {
                    if (Index < this.m_GridAO.Length)
                    {
                        this.m_GridAO[Index].Text = strLang;
                        this.m_GridAO[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("AMP") == 0)
                {
                    if (Index < this.m_GridAmp.Length)
                    {
                        this.m_GridAmp[Index].Text = strLang;
                        this.m_GridAmp[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("SPLine") == 0)
                {
                    if (Index < this.m_GridSPLine.Length)
                    {
                        this.m_GridSPLine[Index].Text = strLang;
                        this.m_GridSPLine[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("SystemFailure") == 0)
                {
                    if (Index < this.m_GridSysFail.Length)
                    {
                        this.m_GridSysFail[Index].Text = strLang;
                        this.m_GridSysFail[Index].FontNo = FontNo;
                    }
                }
            }
        }

        
        /// <summary>
        /// Nothing is released here; a derived class can override this to add its own cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
