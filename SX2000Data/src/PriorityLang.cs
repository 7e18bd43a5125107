/*
 * Holds texts and font numbers for the priority settings: single labels and a button in public
 * fields, plus private arrays for the priority-control combo items, the headers of two grids and
 * the guide texts. The arrays are reached through bounds-checked get_/set_ methods and the
 * GuideText indexer, which return an empty-text LangInfo for an index out of range and ignore such
 * writes. SetLang selects a field by Name1 and Name2, and for the arrays also a slot by Index,
 * then overwrites its Text and FontNo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class PriorityLang : IDisposable
    {
        public LangInfo lblPriTitle;
        public LangInfo lblPriSet;
        public LangInfo btnSortDisp;
        public LangInfo lblPriCtrl;

        /// <summary>
        /// Two entries, LIFO at 0 and FIFO at 1; ComboboxList/PriCtrl in SetLang writes into these
        /// slots by Index.
        /// </summary>
        private LangInfo[] m_cmbPriCtrl;
        /// <summary>
        /// Seven column headers, index 0 to 6, addressed by Grid/SM in SetLang.
        /// </summary>
        private LangInfo[] m_exGridSM;
        /// <summary>
        /// Eight column headers, index 0 to 7, addressed by Grid/AI; one more than the SM grid.
        /// </summary>
        private LangInfo[] m_exGridAI;
        /// <summary>
        /// Two entries, High at 0 and Low at 1, exposed only through the GuideText indexer and
        /// ComboboxGuide/Text.
        /// </summary>
        private LangInfo[] m_GuideText;

        public PriorityLang()
        {
            lblPriTitle = new LangInfo("Priority settings", LangFontSet.Header1);
            lblPriSet = new LangInfo("音源が設定されていません", LangFontSet.Default);
            btnSortDisp = new LangInfo("Sort display", LangFontSet.Default);
            lblPriCtrl = new LangInfo("Priority control", LangFontSet.Default);
            m_cmbPriCtrl = new LangInfo[2];
            m_cmbPriCtrl[0] = new LangInfo("LIFO", LangFontSet.Default);
            m_cmbPriCtrl[1] = new LangInfo("FIFO", LangFontSet.Default);
            m_exGridSM = new LangInfo[7];
            m_exGridSM[0] = new LangInfo("Unit", LangFontSet.Default);
            m_exGridSM[1] = new LangInfo("SM", LangFontSet.Default);
            m_exGridSM[2] = new LangInfo("Sound source", LangFontSet.Default);
            m_exGridSM[3] = new LangInfo("Name", LangFontSet.Default);
            m_exGridSM[4] = new LangInfo("Type", LangFontSet.Default);
            m_exGridSM[5] = new LangInfo("Priority", LangFontSet.Default);
            m_exGridSM[6] = new LangInfo("EV", LangFontSet.Default);
            m_exGridAI = new LangInfo[8];
            m_exGridAI[0] = new LangInfo("Unit", LangFontSet.Default);
            m_exGridAI[1] = new LangInfo("AI-", LangFontSet.Default);
            m_exGridAI[2] = new LangInfo("Sound source", LangFontSet.Default);
            m_exGridAI[3] = new LangInfo("Name", LangFontSet.Default);
            m_exGridAI[4] = new LangInfo("Type", LangFontSet.Default);
            m_exGridAI[5] = new LangInfo("Priority", LangFontSet.Default);
            m_exGridAI[6] = new LangInfo("RM ", LangFontSet.Default);
            m_exGridAI[7] = new LangInfo("Input ", LangFontSet.Default);
            m_GuideText = new LangInfo[2];
            m_GuideText[0] = new LangInfo("High", LangFontSet.Default);
            m_GuideText[1] = new LangInfo("Low", LangFontSet.Default);
        }

        /// <summary>
        /// Returns the stored entry for idx 0 or 1. Any other idx gets a new LangInfo with empty
        /// text and default font that is never stored, so changes made to it are lost.
        /// </summary>
        public LangInfo get_cmbPriCtrl(int idx)
        {
            if (0 <= idx && idx < m_cmbPriCtrl.Length)
            {
                return m_cmbPriCtrl[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces the whole slot, so later SetLang calls for this index modify the new object; an
        /// idx outside 0 to 1 is dropped without error.
        /// </summary>
        public void set_cmbPriCtrl(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_cmbPriCtrl.Length)
            {
                m_cmbPriCtrl[idx] = str;
            }
        }

        /// <summary>
        /// Same bounds rule over seven headers: idx 6 returns the EV header, idx 7 returns the
        /// unstored empty fallback.
        /// </summary>
        public LangInfo get_exGridSM(int idx)
        {
            if (0 <= idx && idx < m_exGridSM.Length)
            {
                return m_exGridSM[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one SM header slot; out-of-range writes are discarded.
        /// </summary>
        public void set_exGridSM(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_exGridSM.Length)
            {
                m_exGridSM[idx] = str;
            }
        }
        /// <summary>
        /// idx 7 returns the "Input " header; idx 8 or more falls back to an empty entry.
        /// </summary>
        public LangInfo get_exGridAI(int idx)
        {
            if (0 <= idx && idx < m_exGridAI.Length)
            {
                return m_exGridAI[idx];
            }
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Replaces one AI header slot when idx is 0 to 7.
        /// </summary>
        public void set_exGridAI(int idx, LangInfo str)
        {
            if (0 <= idx && idx < m_exGridAI.Length)
            {
                m_exGridAI[idx] = str;
            }
        }

        /// <summary>
        /// IndexerName compiles this indexer as a property named GuideText for other .NET
        /// languages, while C# callers still write obj[idx]. A class can declare only one indexer
        /// taking a single int, so the other arrays use get_/set_ methods.
        /// </summary>
        [IndexerName("GuideText")]
        public LangInfo this[int idx]
        {
            get
            {
                if (0 <= idx && idx < m_GuideText.Length)
                {
                    return m_GuideText[idx];
                }
                return new LangInfo("", LangFontSet.Default);
            }
            set
            {
                if (0 <= idx && idx < m_GuideText.Length)
                {
                    m_GuideText[idx] = value;
                }
            }
        }


        //----------------------------------------------
        // 言語切替
        //----------------------------------------------
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            // Label and ComboboxList both accept the key "PriCtrl": Label/PriCtrl sets lblPriCtrl,
            // while ComboboxList/PriCtrl sets a combo item chosen by Index. Index matters only in
            // the array branches.
            if (Name1.CompareTo("Label") == 0)
            {
                // ラベル
                if (Name2.CompareTo("PriTitle") == 0)
                {
                    lblPriTitle.Text = strLang;
                    lblPriTitle.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PriSet") == 0)
                {
                    lblPriSet.Text = strLang;
                    lblPriSet.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PriCtrl") == 0)
                {
                    lblPriCtrl.Text = strLang;
                    lblPriCtrl.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Button") == 0)
            {
                if (Name2.CompareTo("SortDisp") == 0)
                {
                    btnSortDisp.Text = strLang;
                    btnSortDisp.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("ComboboxList") == 0)
            {
                // コンボボックス
                if (Name2.CompareTo("PriCtrl") == 0)
                {
                    // An Index at or past the array length is ignored; for example
                    // ComboboxList/PriCtrl with Index 1 renames FIFO, while Index 2 changes
                    // nothing.
                    if (Index < m_cmbPriCtrl.Length)
                    {
                        m_cmbPriCtrl[Index].Text = strLang;
                        m_cmbPriCtrl[Index].FontNo = FontNo;
                    }
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                if (Name2.CompareTo("SM") == 0)
                {
                    // With seven slots, Grid/SM accepts Index up to 6.
                    if (Index < m_exGridSM.Length)
                    {
                        m_exGridSM[Index].Text = strLang;
                        m_exGridSM[Index].FontNo = FontNo;
                    }
                }
                else if (Name2.CompareTo("AI") == 0)
                {
                    // With eight slots, Grid/AI accepts Index up to 7.
                    if (Index < m_exGridAI.Length)
                    {
                        m_exGridAI[Index].Text = strLang;
                        m_exGridAI[Index].FontNo = FontNo;
                    }
                }
            }
            else if (Name1.CompareTo("ComboboxGuide") == 0)
            {
                // ComboboxGuide/Text writes into the same slots the GuideText indexer returns, so
                // Index 0 changes High and Index 1 changes Low.
                if (Name2.CompareTo("Text") == 0)
                {
                    if (Index < m_GuideText.Length)
                    {
                        m_GuideText[Index].Text = strLang;
                        m_GuideText[Index].FontNo = FontNo;
                    }
                }
            }

        }

        /// <summary>
        /// The one-byte marshalling of the flag affects only native interop callers.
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
            // Disposes with true, then GC.SuppressFinalize stops the runtime from finalizing this
            // instance.
            GC.SuppressFinalize(this);
        }
    }

}
