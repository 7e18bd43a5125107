/*
 * Holds caption text and font number for the SM event settings screen: a title, a control input
 * label and a four-column grid header. The grid header is reached only through an indexer named
 * exGrid. SetLang overwrites one entry at a time, chosen by category and key.
 */
using System;

namespace SX2000Data
{
    public class SMEvLang : IDisposable
    {
        public LangInfo lblSMEvTitle;
        public LangInfo lblCInTitle;
        private LangInfo[] m_exGrid;

        public SMEvLang()
        {
            this.lblSMEvTitle = new LangInfo("SM event settings", LangFontSet.Header1);
            this.lblCInTitle = new LangInfo("Control input", LangFontSet.Default);

            // Column 0 starts blank, followed by Name, Function and Contents; the array length
            // stays 4.
            this.m_exGrid = new LangInfo[4];
            this.m_exGrid[0] = new LangInfo("", LangFontSet.Default);
            this.m_exGrid[1] = new LangInfo("Name", LangFontSet.Default);
            this.m_exGrid[2] = new LangInfo("Function", LangFontSet.Default);
            this.m_exGrid[3] = new LangInfo("Contents", LangFontSet.Default);
        }



        /// <summary>
        /// Out-of-range gets return a newly built blank LangInfo, and out-of-range sets are
        /// ignored, so bad indexes never throw here.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("exGrid")]
        public LangInfo this[int idx]
        {          
            get
            {
                if ((0 <= idx) && (idx < this.m_exGrid.Length))
                {
                    return this.m_exGrid[idx];
                }
                return new LangInfo("", LangFontSet.Default);
            }
            set
            {
                if ((0 <= idx) && (idx < this.m_exGrid.Length))
                {
                    this.m_exGrid[idx] = value;
                }
            }
        }

        /// <summary>
        /// Grid entries use the key "Title" rather than a grid name. Example: ("Grid", "Title", 1,
        /// 0, "Name") sets m_exGrid[1], while Index 4 is skipped. Matching is case-sensitive, and
        /// unmatched pairs change nothing.
        /// </summary>
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            if (Name1.CompareTo("Label") == 0)
            {
                if (Name2.CompareTo("SMEvTitle") == 0)
                {
                    this.lblSMEvTitle.Text = strLang;
                    this.lblSMEvTitle.FontNo = FontNo;
                }
                else if (Name2.CompareTo("CInTitle") == 0)
                {
                    this.lblCInTitle.Text = strLang;
                    this.lblCInTitle.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                if (Name2.CompareTo("Title") == 0)
                {
                    if (Index < this.m_exGrid.Length)
                    {
                        this.m_exGrid[Index].Text = strLang;
                        this.m_exGrid[Index].FontNo = FontNo;
                    }
                }
            }
        }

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
