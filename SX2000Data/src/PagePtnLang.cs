/*
 * Holds texts and font numbers for the general broadcast pattern settings: labels, two radio
 * choices between individual zones and zone patterns, grid headers and a note. SetLang dispatches
 * first on Name1 ("Label", "Radio" or "Grid") and then on Name2, overwriting Text and FontNo of
 * the one matching LangInfo. Unmatched pairs are ignored, and Index is not used anywhere in the
 * class.
 */
using System;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class PagePtnLang : IDisposable
    {
        public LangInfo lbTitle;
        public LangInfo lbNumber;
        public LangInfo lbName;
        /// <summary>
        /// Filled by the key "Sound", not "Input", even though its default text is "Input"; the
        /// field name also differs from the lb prefix of its neighbours.
        /// </summary>
        public LangInfo lblSound;
        public LangInfo lbOutput;
        /// <summary>
        /// The two radio entries are separate fields, each reached only through Name1 "Radio".
        /// </summary>
        public LangInfo RadioZone;
        public LangInfo RadioPattern;
        public LangInfo GridAO;
        public LangInfo GridZone;
        public LangInfo lbNotes;

        public PagePtnLang()
        {
            lbTitle = new LangInfo("General broadcast pattern settings", LangFontSet.Header1);
            lbNumber = new LangInfo("Number", LangFontSet.Default);
            lbName = new LangInfo("Name", LangFontSet.Default);
            lblSound = new LangInfo("Input", LangFontSet.Default);
            lbOutput = new LangInfo("Output", LangFontSet.Default);
            RadioZone = new LangInfo("Individual zone", LangFontSet.Default);
            RadioPattern = new LangInfo("Zone pattern", LangFontSet.Default);
            GridAO = new LangInfo("AO", LangFontSet.Default);
            GridZone = new LangInfo("Zone", LangFontSet.Default);
            // The note starts in the default font and is replaced through Label/Notes.
            lbNotes = new LangInfo("*Please edit it on the zone pattern setting display.", LangFontSet.Default);
        }

        //----------------------------------------------
        // 言語切替
        //----------------------------------------------
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            // The same Name2 can appear under two categories, for example "Zone" under both
            // "Radio" and "Grid". Name1 decides which field changes: Radio/Zone sets RadioZone,
            // while Grid/Zone sets GridZone. Because the branches form one else-if chain, at most
            // one field is written per call.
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
                    lblSound.Text = strLang;
                    lblSound.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Output") == 0)
                {
                    lbOutput.Text = strLang;
                    lbOutput.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Notes") == 0)
                {
                    lbNotes.Text = strLang;
                    lbNotes.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Radio") == 0)
            {
                // ラジオボタン
                if (Name2.CompareTo("Zone") == 0)
                {
                    // Radio/Zone and Radio/Pattern are the only radio keys; any other Name2 under
                    // "Radio" is dropped.
                    RadioZone.Text = strLang;
                    RadioZone.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Pattern") == 0)
                {
                    RadioPattern.Text = strLang;
                    RadioPattern.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                // グリッド
                if (Name2.CompareTo("AO") == 0)
                {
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
        /// The flag is marshalled as a single byte for native callers; managed calls pass it as an
        /// ordinary bool.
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
            // GC.SuppressFinalize follows Dispose(true), so the runtime will not queue this
            // instance for finalization.
            GC.SuppressFinalize(this);
        }
    }
}
