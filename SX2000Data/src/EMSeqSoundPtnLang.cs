/*
 * Holds the caption text and font number for each label of the emergency sequence settings screen,
 * with English defaults set in the constructor and Header1 styling for the title only. SetLang
 * replaces one caption at a time, chosen by a category string (Label, Group or ComboList) and a
 * key inside that category. Every caption is a public field and there are no arrays, so the Index
 * argument of SetLang plays no part here.
 */
using System;

namespace SX2000Data
{
    public class EMSeqSoundPtnLang : IDisposable
    {
        public LangInfo lbTitle;
        public LangInfo lbNumber;
        public LangInfo lbName;
        public LangInfo lbSeq;
        /// <summary>
        /// Each of the three phases has a group caption plus a message label and a duration label.
        /// The sets start with the same English text but are separate fields, so one phase can be
        /// retitled without touching the others.
        /// </summary>
        public LangInfo grpPhase1;
        public LangInfo lblP1MsgT;
        public LangInfo lblP1TimeT;
        public LangInfo grpPhase2;
        public LangInfo lblP2MsgT;
        public LangInfo lblP2TimeT;
        public LangInfo grpPhase3;
        public LangInfo lblP3MsgT;
        public LangInfo lblP3TimeT;
        public LangInfo cmbContinue;

        /// <summary>
        /// Every field is given a value here, so SetLang always finds an entry to overwrite.
        /// </summary>
        public EMSeqSoundPtnLang()
        {
            this.lbTitle = new LangInfo("Emergency sequence settings", LangFontSet.Header1);
            this.lbNumber = new LangInfo("Number", LangFontSet.Default);
            this.lbName = new LangInfo("Name", LangFontSet.Default);
            this.lbSeq = new LangInfo("Sequence", LangFontSet.Default);
            this.grpPhase1 = new LangInfo("Phase 1", LangFontSet.Default);
            this.lblP1MsgT = new LangInfo("Message", LangFontSet.Default);
            this.lblP1TimeT = new LangInfo("Duration (min)", LangFontSet.Default);
            this.grpPhase2 = new LangInfo("Phase 2", LangFontSet.Default);
            this.lblP2MsgT = new LangInfo("Message", LangFontSet.Default);
            this.lblP2TimeT = new LangInfo("Duration (min)", LangFontSet.Default);
            this.grpPhase3 = new LangInfo("Phase 3", LangFontSet.Default);
            this.lblP3MsgT = new LangInfo("Message", LangFontSet.Default);
            this.lblP3TimeT = new LangInfo("Duration (min)", LangFontSet.Default);
            this.cmbContinue = new LangInfo("Endless", LangFontSet.Default);
        }

        /// <summary>
        /// Index is never read; the signature matches the SetLang of the other language classes in
        /// this namespace. Keys are compared case-sensitively through string.CompareTo, and a pair
        /// that matches no branch leaves every caption unchanged. A null Name1 throws
        /// NullReferenceException.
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
                else if (Name2.CompareTo("P1MsgT") == 0)
                {
                    this.lblP1MsgT.Text = strLang;
                    this.lblP1MsgT.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P1TimeT") == 0)
                {
                    this.lblP1TimeT.Text = strLang;
                    this.lblP1TimeT.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P2MsgT") == 0)
                {
                    this.lblP2MsgT.Text = strLang;
                    this.lblP2MsgT.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P2TimeT") == 0)
                {
                    this.lblP2TimeT.Text = strLang;
                    this.lblP2TimeT.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P3MsgT") == 0)
                {
                    this.lblP3MsgT.Text = strLang;
                    this.lblP3MsgT.FontNo = FontNo;
                }
                else if (Name2.CompareTo("P3TimeT") == 0)
                {
                    this.lblP3TimeT.Text = strLang;
                    this.lblP3TimeT.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Group") == 0)
            {
                if (Name2.CompareTo("Phase1") == 0)
                {
                    this.grpPhase1.Text = strLang;
                    this.grpPhase1.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Phase2") == 0)
                {
                    this.grpPhase2.Text = strLang;
                    this.grpPhase2.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Phase3") == 0)
                {
                    this.grpPhase3.Text = strLang;
                    this.grpPhase3.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("ComboList") == 0)
            {
                if (Name2.CompareTo("Continue") == 0)
                {
                    this.cmbContinue.Text = strLang;
                    this.cmbContinue.FontNo = FontNo;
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
