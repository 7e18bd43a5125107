/*
 * Holds the display text and font number for each caption of the AI event settings screen,
 * starting from English defaults set in the constructor. SetLang later overwrites one entry at a
 * time, chosen by a category string (Label, Group or Grid), an item key and, for grid entries
 * only, an Index. The three grid header arrays are private. The function key and channel key grids
 * are reached through get_/set_ method pairs, and the control input grid through an indexer.
 * Dispose releases nothing here; a derived class can add cleanup by overriding Dispose(bool).
 */
using System;

namespace SX2000Data
{
    public class AIEvLang : IDisposable
    {
        public LangInfo lblAIEvTitle;
        public LangInfo gBoxAINum;
        public LangInfo lblFeyTitle;
        public LangInfo lblChKeyTitle;
        public LangInfo lblCInTitle;
        /// <summary>
        /// Header captions of the three grids, four columns each: position 0 starts blank, then
        /// Name, Function and Contents. The arrays are only created in the constructor and never
        /// replaced, so every bounds check in this class compares against a length of 4.
        /// </summary>
        private LangInfo[] m_exGridF;
        private LangInfo[] m_exGridCH;
        private LangInfo[] m_exGridCtrl;

        public AIEvLang()
        {
            this.lblAIEvTitle = new LangInfo("AI event settings", LangFontSet.Header1);
            this.gBoxAINum = new LangInfo("Unit number", LangFontSet.Default);
            this.lblFeyTitle = new LangInfo("Function key", LangFontSet.Default);
            this.lblChKeyTitle = new LangInfo("Channel key", LangFontSet.Default);
            this.lblCInTitle = new LangInfo("Control input", LangFontSet.Default);

            this.m_exGridF = new LangInfo[4];
            this.m_exGridF[0] = new LangInfo("", LangFontSet.Default);
            this.m_exGridF[1] = new LangInfo("Name", LangFontSet.Default);
            this.m_exGridF[2] = new LangInfo("Function", LangFontSet.Default);
            this.m_exGridF[3] = new LangInfo("Contents", LangFontSet.Default);

            this.m_exGridCH = new LangInfo[4];
            this.m_exGridCH[0] = new LangInfo("", LangFontSet.Default);
            this.m_exGridCH[1] = new LangInfo("Name", LangFontSet.Default);
            this.m_exGridCH[2] = new LangInfo("Function", LangFontSet.Default);
            this.m_exGridCH[3] = new LangInfo("Contents", LangFontSet.Default);

            this.m_exGridCtrl = new LangInfo[4];
            this.m_exGridCtrl[0] = new LangInfo("", LangFontSet.Default);
            this.m_exGridCtrl[1] = new LangInfo("Name", LangFontSet.Default);
            this.m_exGridCtrl[2] = new LangInfo("Function", LangFontSet.Default);
            this.m_exGridCtrl[3] = new LangInfo("Contents", LangFontSet.Default);
        }

        /// <summary>
        /// Returns the stored header for column idx. An idx below 0 or of 4 and above gives a newly
        /// built blank LangInfo with the default font instead of throwing, so asking for column 5
        /// yields an empty caption.
        /// </summary>
        public LangInfo get_exGridF(int idx)
        {

            if ((0 <= idx) && (idx < this.m_exGridF.Length))
            {
                return m_exGridF[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }

        /// <summary>
        /// Replaces the whole entry at idx rather than just its text; an out-of-range idx is
        /// dropped without any error and leaves the array unchanged.
        /// </summary>
        public void set_exGridF(int idx, LangInfo str)
        {

            if ((0 <= idx) && (idx < this.m_exGridF.Length))
            {
                this.m_exGridF[idx] = str;
            }
        }

        public LangInfo get_exGridCH(int idx)
        {

            if ((0 <= idx) && (idx < this.m_exGridCH.Length))
            {
                return m_exGridCH[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }

        public void set_exGridCH(int idx, LangInfo str)
        {

            if ((0 <= idx) && (idx < this.m_exGridCH.Length))
            {
                this.m_exGridCH[idx] = str;
            }
        }

        /// <summary>
        /// IndexerName publishes this indexer as exGridCtrl to other .NET languages and to
        /// reflection, while C# callers still write obj[i]. Get and set follow the same bounds
        /// rules as get_exGridF and set_exGridF.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("exGridCtrl")]
        public LangInfo this[int idx]
        {            
            get
            {
                if ((0 <= idx) && (idx < this.m_exGridCtrl.Length))
                {
                    return this.m_exGridCtrl[idx];
                }
                return new LangInfo("", LangFontSet.Default);
            }
            set
            {
                if ((0 <= idx) && (idx < this.m_exGridCtrl.Length))
                {
                    this.m_exGridCtrl[idx] = value;
                }
                return;
            }
        }


        /// <summary>
        /// Name1 and Name2 are matched with string.CompareTo, which is case-sensitive, so "label"
        /// does not select the Label branch; a pair that matches no branch changes nothing. A null
        /// Name1 throws NullReferenceException before any comparison. Example: ("Grid", "ChKey", 3,
        /// 2, "Inhalt") sets m_exGridCH[3] to that text with FontNo 2, while Index 4 is skipped.
        /// </summary>
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            if (Name1.CompareTo("Label") == 0)
            {
                // Label keys are the field names without the lbl prefix; "FeyTitle" reaches
                // lblFeyTitle.
                if (Name2.CompareTo("AIEvTitle") == 0)
                {
                    this.lblAIEvTitle.Text = strLang;
                    this.lblAIEvTitle.FontNo = FontNo;
                }
                else if (Name2.CompareTo("FeyTitle") == 0)
                {
                    this.lblFeyTitle.Text = strLang;
                    this.lblFeyTitle.FontNo = FontNo;
                }
                else if (Name2.CompareTo("ChKeyTitle") == 0)
                {
                    this.lblChKeyTitle.Text = strLang;
                    this.lblChKeyTitle.FontNo = FontNo;
                }
                else if (Name2.CompareTo("CInTitle") == 0)
                {
                    this.lblCInTitle.Text = strLang;
                    this.lblCInTitle.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Group") == 0)
            {
                if (Name2.CompareTo("AINum") == 0)
                {
                    this.gBoxAINum.Text = strLang;
                    this.gBoxAINum.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                // Only the Grid branch reads Index; each key selects one of the three header
                // arrays.
                if (Name2.CompareTo("FKey") == 0)
                {
                    if (Index < this.m_exGridF.Length)
                    {
                        this.m_exGridF[Index].Text = strLang;
                        this.m_exGridF[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("ChKey") == 0)
                {
                    if (Index < this.m_exGridCH.Length)
                    {
                        this.m_exGridCH[Index].Text = strLang;
                        this.m_exGridCH[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("CtrlIn") == 0)
                {
                    if (Index < this.m_exGridCtrl.Length)
                    {
                        this.m_exGridCtrl[Index].Text = strLang;
                        this.m_exGridCtrl[Index].FontNo = FontNo;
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
