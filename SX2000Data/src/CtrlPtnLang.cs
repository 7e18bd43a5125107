/*
 * Holds the texts and font numbers for the control output pattern settings: a title, number and
 * name labels, and grid headers. SetLang updates one entry chosen by Name1 ("Label" or "Grid") and
 * Name2, and ignores any other pair.
 */
using System;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class CtrlPtnLang : IDisposable
    {
        public LangInfo lbTitle;
        public LangInfo lbNumber;
        public LangInfo lbName;
        public LangInfo GridSM;
        public LangInfo GridAI;
        public LangInfo GridAO;
        public LangInfo GridCO;

        public CtrlPtnLang()
        {
            lbTitle = new LangInfo("Control output pattern settings", LangFontSet.Header1);
            lbNumber = new LangInfo("Number", LangFontSet.Default);
            lbName = new LangInfo("Name", LangFontSet.Default);
            GridSM = new LangInfo("SM", LangFontSet.Default);
            GridAI = new LangInfo("AI", LangFontSet.Default);
            GridAO = new LangInfo("AO", LangFontSet.Default);
            // GridCO has no branch in SetLang, so only direct assignment to this field changes its
            // text or font.
            GridCO = new LangInfo("", LangFontSet.Default);
        }

        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            // Index is not read, since each key maps to one LangInfo field. A pair with no branch,
            // such as Grid/CO or Label/Sound, falls through without effect.
            if (Name1.CompareTo("Label") == 0)
            {
                // ラベル
                if (Name2.CompareTo("Title") == 0)
                {
                    lbTitle.Text = strLang;
                    lbTitle.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Number") == 0)
                {
                    lbNumber.Text = strLang;
                    lbNumber.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Name") == 0)
                {
                    lbName.Text = strLang;
                    lbName.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                // グリッド
                if (Name2.CompareTo("SM") == 0)
                {
                    // Grid/SM, Grid/AI and Grid/AO are the only grid keys; each overwrites both
                    // Text and FontNo together.
                    GridSM.Text = strLang;
                    GridSM.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AI") == 0)
                {
                    GridAI.Text = strLang;
                    GridAI.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AO") == 0)
                {
                    GridAO.Text = strLang;
                    GridAO.FontNo = FontNo;
                } 
            }

        }
        /// <summary>
        /// The one-byte MarshalAs on the flag matters only when the method is called through native
        /// interop.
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
            // Runs Dispose(true) first and then asks the runtime to skip finalization for this
            // object.
            GC.SuppressFinalize(this);
        }
    }

}
