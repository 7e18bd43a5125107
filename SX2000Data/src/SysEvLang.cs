/*
 * Holds caption text and font number for the system event settings screen: a title, a group
 * caption, two output pattern labels and two combo box entries. The constructor sets English
 * defaults. SetLang replaces one entry at a time by category (Label, Group or ComboboxList) and
 * key, and never reads Index.
 */
using System;

namespace SX2000Data
{
    public class SysEvLang : IDisposable
    {
        public LangInfo lblSYSEvTitle;
        public LangInfo gBoxOutput;
        public LangInfo lblEmerCout;
        public LangInfo lblPowCout;
        public LangInfo CmbEmerCout;
        public LangInfo CmbPowCout;

        public SysEvLang()
        {
            this.lblSYSEvTitle = new LangInfo("System event settings", LangFontSet.Header1);
            this.gBoxOutput = new LangInfo("State output", LangFontSet.Default);
            this.lblEmerCout = new LangInfo("Control output pattern of emergency status", LangFontSet.Default);
            this.lblPowCout = new LangInfo("Control output pattern of AC-mains failure status", LangFontSet.Default);
            // The two combo box entries default to full sentences rather than short labels, and
            // are set through the ComboboxList category.
            this.CmbEmerCout = new LangInfo("The emergency broadcast function is invalid.", LangFontSet.Default);
            this.CmbPowCout = new LangInfo("The failure detection function is invalid.", LangFontSet.Default);
        }

        /// <summary>
        /// The combo box category is spelled "ComboboxList" here, unlike "ComboList" in
        /// EMSeqSoundPtnLang. Keys are compared case-sensitively, and a pair matching no branch
        /// changes nothing.
        /// </summary>
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            if (Name1.CompareTo("Label") == 0)
            {
                if (Name2.CompareTo("SYSEvTitle") == 0)
                {
                    this.lblSYSEvTitle.Text = strLang;
                    this.lblSYSEvTitle.FontNo = FontNo;
                }
                else if (Name2.CompareTo("EmerCout") == 0)
                {
                    this.lblEmerCout.Text = strLang;
                    this.lblEmerCout.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PowCout") == 0)
                {
                    this.lblPowCout.Text = strLang;
                    this.lblPowCout.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Group") == 0)
            {
                if (Name2.CompareTo("Output") == 0)
                {
                    this.gBoxOutput.Text = strLang;
                    this.gBoxOutput.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("ComboboxList") == 0)
            {
                if (Name2.CompareTo("EmerCout") == 0)
                {
                    this.CmbEmerCout.Text = strLang;
                    this.CmbEmerCout.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PowCout") == 0)
                {
                    this.CmbPowCout.Text = strLang;
                    this.CmbPowCout.FontNo = FontNo;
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
