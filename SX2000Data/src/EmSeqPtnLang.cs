/*
 * Holds caption text and font number for the emergency broadcast pattern settings screen, starting
 * from English defaults with Header1 styling for the title. SetLang replaces single entries chosen
 * by a category (Label, Button or Radio) and a key. These cover the output and control output
 * labels of each phase, the two phase buttons and the two radio choices. All captions are public
 * fields, so nothing is indexed and the Index argument of SetLang is never read.
 */
using System;

namespace SX2000Data
{
    public class EMSeqPtnLang : IDisposable
    {
        public LangInfo lbTitle;
        public LangInfo lbNumber;
        public LangInfo lbName;
        public LangInfo lbSeq;
        /// <summary>
        /// Output and control output labels repeat for phases 1 to 3 with identical default text.
        /// Each is its own field, so a translation can set them separately.
        /// </summary>
        public LangInfo lblP1Output;
        public LangInfo lblP1CtrlOut;
        public LangInfo lblP2Output;
        public LangInfo lblP2CtrlOut;
        public LangInfo lblP3Output;
        public LangInfo lblP3CtrlOut;
        /// <summary>
        /// In SetLang these are reached through the Button category with keys P1toP2 and P2toP3,
        /// the field names without the btn prefix.
        /// </summary>
        public LangInfo btnP1toP2;
        public LangInfo btnP2toP3;
        /// <summary>
        /// These are set through the Radio category with keys Zone and Pattern.
        /// </summary>
        public LangInfo RadioZone;
        public LangInfo RadioPattern;

        public EMSeqPtnLang()
        {
            this.lbTitle = new LangInfo("Emergency broadcast pattern settings", LangFontSet.Header1);
            this.lbNumber = new LangInfo("Number", LangFontSet.Default);
            this.lbName = new LangInfo("Name", LangFontSet.Default);
            this.lbSeq = new LangInfo("Sequence", LangFontSet.Default);
            this.lblP1Output = new LangInfo("Output", LangFontSet.Default);
            this.lblP1CtrlOut = new LangInfo("Control output", LangFontSet.Default);
            this.lblP2Output = new LangInfo("Output", LangFontSet.Default);
            this.lblP2CtrlOut = new LangInfo("Control output", LangFontSet.Default);
            this.lblP3Output = new LangInfo("Output", LangFontSet.Default);
            this.lblP3CtrlOut = new LangInfo("Control output", LangFontSet.Default);
            this.btnP1toP2 = new LangInfo("Same as phase 1", LangFontSet.Default);
            this.btnP2toP3 = new LangInfo("Same as phase 2", LangFontSet.Default);
            this.RadioZone = new LangInfo("Individual zone", LangFontSet.Default);
            this.RadioPattern = new LangInfo("Zone pattern", LangFontSet.Default);
        }

        /// <summary>
        /// Name1 and Name2 are matched case-sensitively through string.CompareTo; a pair matching
        /// no branch changes nothing, and a null Name1 throws NullReferenceException. Example:
        /// ("Label", "P3CtrlOut", 0, 2, "Steuerausgang") sets only lblP3CtrlOut, with FontNo 2.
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
                else if (Name2.CompareTo("Seq") == 0)
                {
                    this.lbSeq.Text = strLang;
                    this.lbSeq.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P1Output") == 0)
                {
                    this.lblP1Output.Text = strLang;
                    this.lblP1Output.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P1CtrlOut") == 0)
                {
                    this.lblP1CtrlOut.Text = strLang;
                    this.lblP1CtrlOut.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P2Output") == 0)
                {
                    this.lblP2Output.Text = strLang;
                    this.lblP2Output.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P2CtrlOut") == 0)
                {
                    this.lblP2CtrlOut.Text = strLang;
                    this.lblP2CtrlOut.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P3Output") == 0)
                {
                    this.lblP3Output.Text = strLang;
                    this.lblP3Output.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P3CtrlOut") == 0)
                {
                    this.lblP3CtrlOut.Text = strLang;
                    this.lblP3CtrlOut.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Button") == 0)
            {
                if (Name2.CompareTo("P1toP2") == 0)
                {
                    this.btnP1toP2.Text = strLang;
                    this.btnP1toP2.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P2toP3") == 0)
                {
                    this.btnP2toP3.Text = strLang;
                    this.btnP2toP3.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Radio") == 0)
            {
                if (Name2.CompareTo("Zone") == 0)
                {
                    this.RadioZone.Text = strLang;
                    this.RadioZone.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Pattern") == 0)
                {
                    this.RadioPattern.Text = strLang;
                    this.RadioPattern.FontNo = FontNo;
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
