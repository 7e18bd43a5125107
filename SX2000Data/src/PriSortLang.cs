/*
 * Holds the text and font number for the sort display title and for the button that leads to the
 * priority settings. SetLang updates lblSortTitle for Label/SortTitle and btnPriDisp for
 * Button/PriDisp, and leaves everything else unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class PriSortLang : IDisposable
    {
        public LangInfo lblSortTitle;
        public LangInfo btnPriDisp;
        
        public PriSortLang()
        {
            lblSortTitle = new LangInfo("Sort display", LangFontSet.Header1);
            btnPriDisp = new LangInfo("Priority settings", LangFontSet.Default);
        }
        //----------------------------------------------
        // 言語切替
        //----------------------------------------------
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            // Index is not read; only these two key pairs have an effect, and every other Name1 or
            // Name2 falls through.
            if (Name1.CompareTo("Label") == 0)
            {
                // ラベル
                if (Name2.CompareTo("SortTitle") == 0)
                {
                    lblSortTitle.Text = strLang;
                    lblSortTitle.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Button") == 0)
            {
                // ボタン
                if (Name2.CompareTo("PriDisp") == 0)
                {
                    btnPriDisp.Text = strLang;
                    btnPriDisp.FontNo = FontNo;
                }
            }


        }

        /// <summary>
        /// MarshalAs(UnmanagedType.U1) sets a one-byte layout for the flag in native interop.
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
            // Disposes with true and then suppresses finalization of this instance.
            GC.SuppressFinalize(this);
        }
    }

}
