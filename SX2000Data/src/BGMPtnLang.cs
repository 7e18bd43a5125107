/*
 * Keeps the text and font number for the labels and grid headers of the BGM pattern settings,
 * starting from English defaults set in the constructor. SetLang takes one language entry at a
 * time, picks a LangInfo by the Name1 category and the Name2 key, and overwrites its Text and
 * FontNo. A pair that matches no branch changes nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class BGMPtnLang : IDisposable
    {
        public LangInfo lbTitle;
        public LangInfo lbNumber;
        public LangInfo lbName;
        public LangInfo lbSound;
        public LangInfo GridAO;
        public LangInfo GridZone;

        public BGMPtnLang()
        {
            // Only the title starts with LangFontSet.Header1; every other entry starts with
            // LangFontSet.Default until SetLang replaces its FontNo.
            lbTitle = new LangInfo("BGM pattern settings", LangFontSet.Header1);
            lbNumber = new LangInfo("Number", LangFontSet.Default);
            lbName = new LangInfo("Name", LangFontSet.Default);
            lbSound = new LangInfo("Input", LangFontSet.Default);
            GridAO = new LangInfo("AO", LangFontSet.Default);
            GridZone = new LangInfo("Zone", LangFontSet.Default);
        }

        //----------------------------------------------
        // 言語切替
        //----------------------------------------------
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            // String.CompareTo returns zero only for equal strings, so each test is a whole-key
            // match. Index is not read because every entry here is a single field. A null Name1
            // throws NullReferenceException at this first comparison.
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
                else if (Name2.CompareTo("Sound") == 0)
                {
                    lbSound.Text = strLang;
                    lbSound.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                // グリッド
                if (Name2.CompareTo("AO") == 0)
                {
                    // Under "Grid" the keys name column headers, so Grid/AO and Grid/Zone reach
                    // these two fields while Label/AO would match nothing.
                    GridAO.Text = strLang;
                    GridAO.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Zone") == 0)
                {
                    GridZone.Text = strLang;
                    GridZone.FontNo = FontNo;
                }
            }
        }

        /// <summary>
        /// MarshalAs(UnmanagedType.U1) marshals the flag as a one-byte value when it crosses to
        /// native code; managed callers are unaffected.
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
            // After Dispose(true), GC.SuppressFinalize tells the runtime not to finalize this
            // instance.
            GC.SuppressFinalize(this);
        }
    }
}
