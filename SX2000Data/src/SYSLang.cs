/*
 * Three classes each hold the display text and font choice for one event-settings screen (AO, RM
 * and CI), filled with English defaults in their constructors. Callers change entries through
 * SetLang, which picks a target by a category name, an item name and, for arrays, an index, then
 * overwrites its Text and FontNo in place; keys it does not recognize are ignored. Grid column
 * headers and label fragments sit in fixed-length arrays. Those arrays are read and written
 * through bounds-checked accessors that return an empty Default-font LangInfo, or drop the write,
 * when the index is out of range. Dispose follows the standard pattern but releases nothing.
 */
using System;
using System.Runtime.CompilerServices;

namespace SX2000Data
{
    /// <summary>
    /// Text and fonts for the AO event screen: six single labels plus header rows for four grids.
    /// </summary>
    public class AOEvLang : IDisposable
    {
        /// <summary>
        /// Every field is assigned here, so the accessors and SetLang dereference the arrays
        /// without null checks; only the title uses the Header1 font set, the rest use Default.
        /// </summary>
        public AOEvLang()
        {
            lblAOEvTitle = new LangInfo("AO event settings", LangFontSet.Header1);
            gBoxAONum = new LangInfo("Unit number", LangFontSet.Default);
            lblFeyTitle = new LangInfo("Function key", LangFontSet.Default);
            lblChKeyTitle = new LangInfo("Channel key", LangFontSet.Default);
            lblCInTitle = new LangInfo("Control input", LangFontSet.Default);
            lblLocalInTitle = new LangInfo("Local control input", LangFontSet.Default);
            // Function-key grid headers, four columns with empty text in column 0. The three
            // four-column arrays are built separately, so changing one grid's header through
            // SetLang leaves the other two unchanged.
            m_exGridF = new LangInfo[4] {
                new LangInfo("" ,LangFontSet.Default),
                new LangInfo("Name",LangFontSet.Default),
                new LangInfo("Function",LangFontSet.Default),
                new LangInfo("Contents",LangFontSet.Default) };
            m_exGridCH = new LangInfo[4] {
                new LangInfo("" ,LangFontSet.Default),
                new LangInfo("Name",LangFontSet.Default),
                new LangInfo("Function",LangFontSet.Default),
                new LangInfo("Contents",LangFontSet.Default) };
            m_exGridCtrl = new LangInfo[4] {
                new LangInfo("" ,LangFontSet.Default),
                new LangInfo("Name",LangFontSet.Default),
                new LangInfo("Function",LangFontSet.Default),
                new LangInfo("Contents",LangFontSet.Default) };
            // The local-input grid has three columns, ending in "Zone" instead of Function and
            // Contents, so index 3 is out of range here and reads return the empty fallback.
            m_exGridLocal = new LangInfo[3] {
                new LangInfo("" ,LangFontSet.Default),
                new LangInfo("Name",LangFontSet.Default),
                new LangInfo("Zone",LangFontSet.Default) };
        }
        public LangInfo lblAOEvTitle;
        public LangInfo gBoxAONum;
        public LangInfo lblFeyTitle;
        public LangInfo lblChKeyTitle;
        public LangInfo lblCInTitle;
        public LangInfo lblLocalInTitle;

        private LangInfo[] m_exGridF;
        /// <summary>
        /// Returns the stored entry for indexes 0 to 3; any other value, such as -1 or 4, yields a
        /// new LangInfo with empty text and the Default font, so a bad column index never throws or
        /// returns null.
        /// </summary>
        public LangInfo get_exGridF(int idx)
        {
            if (idx >= 0 && idx < m_exGridF.Length)
                return m_exGridF[idx];
            return new LangInfo("", LangFontSet.Default);
        }
        /// <summary>
        /// Out-of-range writes are dropped silently and the array is never resized, so the column
        /// count stays at four.
        /// </summary>
        public void set_exGridF(int idx, LangInfo str)
        {
            if (idx >= 0 && idx < m_exGridF.Length)
                m_exGridF[idx] = str;
        }

        private LangInfo[] m_exGridCH;
        public LangInfo get_exGridCH(int idx)
        {
            if (idx >= 0 && idx < m_exGridCH.Length)
                return m_exGridCH[idx];
            return new LangInfo("", LangFontSet.Default);
        }
        public void set_exGridCH(int idx, LangInfo str)
        {
            if (idx >= 0 && idx < m_exGridCH.Length)
                m_exGridCH[idx] = str;
        }

        private LangInfo[] m_exGridCtrl;
        public LangInfo get_exGridCtrl(int idx)
        {
            if (idx >= 0 && idx < m_exGridCtrl.Length)
                return m_exGridCtrl[idx];
            return new LangInfo("", LangFontSet.Default);
        }
        public void set_exGridCtrl(int idx, LangInfo str)
        {
            if (idx >= 0 && idx < m_exGridCtrl.Length)
                m_exGridCtrl[idx] = str;
        }

        private LangInfo[] m_exGridLocal;
        /// <summary>
        /// IndexerName only renames the indexer for other .NET languages; C# callers still write
        /// obj[idx]. A class can declare a single int indexer, so only this grid uses one and the
        /// others use get_/set_ method pairs.
        /// </summary>
        [IndexerName("exGridLocal")]
        public LangInfo this[int idx]
        {
            get
            {
                if (idx >= 0 && idx < m_exGridLocal.Length)
                    return m_exGridLocal[idx];
                return new LangInfo("", LangFontSet.Default);
            }
            set
            {
                if (idx >= 0 && idx < m_exGridLocal.Length)
                    m_exGridLocal[idx] = value;
            }
        }
        /// <summary>
        /// Name1 selects the control kind ("Label", "Group", "Grid"), Name2 the item and Index the
        /// grid column. Any combination not matched below leaves every field unchanged. Name1 and
        /// Name2 must not be null, because CompareTo is called on them. string.CompareTo compares
        /// using the current culture, and a result of 0 counts as a match.
        /// </summary>
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            if (Name1.CompareTo("Label") == 0)
            {
                if (Name2.CompareTo("AOEvTitle") == 0)
                {
                    lblAOEvTitle.Text = strLang;
                    lblAOEvTitle.FontNo = FontNo;
                    return;
                }
                if (Name2.CompareTo("FeyTitle") == 0)
                {
                    lblFeyTitle.Text = strLang;
                    lblFeyTitle.FontNo = FontNo;
                    return;
                }
                if (Name2.CompareTo("ChKeyTitle") == 0)
                {
                    lblChKeyTitle.Text = strLang;
                    lblChKeyTitle.FontNo = FontNo;
                    return;
                }
                if (Name2.CompareTo("CInTitle") == 0)
                {
                    lblCInTitle.Text = strLang;
                    lblCInTitle.FontNo = FontNo;
                    return;
                }
                // LocalInTitle is the last label key, so falling out of this block has the same
                // effect as the returns above.
                if (Name2.CompareTo("LocalInTitle") == 0)
                {
                    lblLocalInTitle.Text = strLang;
                    lblLocalInTitle.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Group") == 0)
            {
                if (Name2.CompareTo("AONum") == 0)
                {
                    gBoxAONum.Text = strLang;
                    gBoxAONum.FontNo = FontNo;
                    return;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                // Index is checked only against the array length, so it must be non-negative. For
                // example, Name2 "FKey" with Index 2 replaces the "Function" header, while Index 4
                // is ignored.
                if (Name2.CompareTo("FKey") == 0)
                {
                    if (Index < m_exGridF.Length)
                    {
                        m_exGridF[Index].Text = strLang;
                        m_exGridF[Index].FontNo = FontNo;
                        return;
                    }
                }
                else if (Name2.CompareTo("ChKey") == 0)
                {
                    if (Index < m_exGridCH.Length)
                    {
                        m_exGridCH[Index].Text = strLang;
                        m_exGridCH[Index].FontNo = FontNo;
                        return;
                    }
                }
                else if (Name2.CompareTo("CtrlIn") == 0)
                {
                    if (Index < m_exGridCtrl.Length)
                    {
                        m_exGridCtrl[Index].Text = strLang;
                        m_exGridCtrl[Index].FontNo = FontNo;
                        return;
                    }
                }
                else if (Name2.CompareTo("LocalIn") == 0 && Index < m_exGridLocal.Length)
                {
                    m_exGridLocal[Index].Text = strLang;
                    m_exGridLocal[Index].FontNo = FontNo;
                }
            }
        }

        /// <summary>
        /// Empty because the class holds no resources; derived classes can override it to release
        /// their own.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Calls the virtual overload with true, then tells the GC not to run a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Text and fonts for the RM event screen: a title, a group box, a label, a combo-box
    /// placeholder, two info fragments and an eight-column grid header.
    /// </summary>
    public class RMEvLang : IDisposable
    {
        public RMEvLang()
        {
            lblRMEvTitle = new LangInfo("RM event settings", LangFontSet.Header1);
            groupBoxRm = new LangInfo("Name", LangFontSet.Default);
            lblFeyTitle = new LangInfo("Function key", LangFontSet.Default);
            // Default text for the combo-box list entry; SetLang replaces it under
            // "ComboboxList"/"RMUnitName".
            cmbRMUnitName = new LangInfo("There is no RM.", LangFontSet.Default);
            // Two label fragments stored exactly as written, including the leading space in the
            // second; SetLang's "Info" key picks one by Index (0 or 1).
            m_lblInfo = new LangInfo[2] {
                new LangInfo("AI-",LangFontSet.Default) ,
                new LangInfo(" ID:",LangFontSet.Default) };

            // The first four columns match the AO grid headers; columns 4 to 7 are EMG and SYS1 to
            // SYS3. All eight are reachable only through "Grid"/"Title" or the exGrid indexer.
            m_exGrid = new LangInfo[8] {
                new LangInfo("" ,LangFontSet.Default),
                new LangInfo("Name",LangFontSet.Default),
                new LangInfo("Function",LangFontSet.Default),
                new LangInfo("Contents",LangFontSet.Default),
                new LangInfo("EMG",LangFontSet.Default),
                new LangInfo("SYS1",LangFontSet.Default),
                new LangInfo("SYS2",LangFontSet.Default),
                new LangInfo("SYS3",LangFontSet.Default) };
        }

        public LangInfo lblRMEvTitle;
        public LangInfo groupBoxRm;
        public LangInfo lblFeyTitle;
        public LangInfo cmbRMUnitName;

        private LangInfo[] m_lblInfo;
        public LangInfo get_lblInfo(int idx)
        {
            if (idx >= 0 && idx < m_lblInfo.Length)
                return m_lblInfo[idx];
            return new LangInfo("", LangFontSet.Default);
        }
        public void set_lblInfo(int idx, LangInfo str)
        {
            if (idx >= 0 && idx < m_lblInfo.Length)
                m_lblInfo[idx] = str;
        }

        private LangInfo[] m_exGrid;
        [IndexerName("exGrid")]
        public LangInfo this[int idx]
        {
            get
            {
                if (idx >= 0 && idx < m_exGrid.Length)
                    return m_exGrid[idx];
                return new LangInfo("", LangFontSet.Default);
            }
            set
            {
                if (idx >= 0 && idx < m_exGrid.Length)
                    m_exGrid[idx] = value;
            }
        }

        /// <summary>
        /// Categories here are Label, Group, ComboboxList and Grid. Unknown names and out-of-range
        /// indexes change nothing, and Index must be non-negative in the Info and Title branches.
        /// </summary>
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            if (Name1.CompareTo("Label") == 0)
            {
                if (Name2.CompareTo("RMEvTitle") == 0)
                {
                    lblRMEvTitle.Text = strLang;
                    lblRMEvTitle.FontNo = FontNo;
                    return;
                }
                if (Name2.CompareTo("FeyTitle") == 0)
                {
                    lblFeyTitle.Text = strLang;
                    lblFeyTitle.FontNo = FontNo;
                    return;
                }
                // Column and fragment indexes are not checked for negatives. The return after this
                // block ends all Label handling, whether or not Name2 or Index matched.
                if (Name2.CompareTo("Info") == 0)
                {
                    if (Index < m_lblInfo.Length)
                    {
                        m_lblInfo[Index].Text = strLang;
                        m_lblInfo[Index].FontNo = FontNo;
                    }
                }
                return;
            }
            else if (Name1.CompareTo("Group") == 0)
            {
                if (Name2.CompareTo("RM") == 0)
                {
                    groupBoxRm.Text = strLang;
                    groupBoxRm.FontNo = FontNo;
                    return;
                }
            }
            else if (Name1.CompareTo("ComboboxList") == 0)
            {
                if (Name2.CompareTo("RMUnitName") == 0)
                {
                    cmbRMUnitName.Text = strLang;
                    cmbRMUnitName.FontNo = FontNo;
                    return;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                // "Title" is the only grid key; Index 0 to 7 selects the column, for example 4 for
                // the EMG header.
                if (Name2.CompareTo("Title") == 0)
                {
                    if (Index < m_exGrid.Length)
                    {
                        m_exGrid[Index].Text = strLang;
                        m_exGrid[Index].FontNo = FontNo;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing to release; kept virtual so a subclass can add cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Runs the virtual overload with true and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Text and fonts for the CI event screen: title, group box, control-input label, combo-box
    /// placeholder, two info fragments and a four-column grid header.
    /// </summary>
    public class CIEvLang : IDisposable
    {
        public CIEvLang()
        {
            lblCIEvTitle = new LangInfo("CI event settings", LangFontSet.Header1);
            groupBoxCI = new LangInfo("Unit Number", LangFontSet.Default);
            lblCInTitle = new LangInfo("Control input", LangFontSet.Default);
            cmbCIUnitName = new LangInfo("There is no CI.", LangFontSet.Default);
            // Two fragments stored exactly as written; the "Info" label key selects one by Index 0
            // or 1.
            m_lblInfo = new LangInfo[2] {
                new LangInfo("AO-",LangFontSet.Default) ,
                new LangInfo(" ID:",LangFontSet.Default) };

            // Only the control-input grid exists here, and it is also the array behind the class's
            // exGridCtrl indexer.
            m_exGridCtrl = new LangInfo[4] {
                new LangInfo("" ,LangFontSet.Default),
                new LangInfo("Name",LangFontSet.Default),
                new LangInfo("Function",LangFontSet.Default),
                new LangInfo("Contents",LangFontSet.Default) };
        }
        public LangInfo lblCIEvTitle;
        public LangInfo groupBoxCI;
        public LangInfo lblCInTitle;
        public LangInfo cmbCIUnitName;

        private LangInfo[] m_lblInfo;
        public LangInfo get_lblInfo(int idx)
        {
            if (idx >= 0 && idx < m_lblInfo.Length)
                return m_lblInfo[idx];
            return new LangInfo("", LangFontSet.Default);
        }
        public void set_lblInfo(int idx, LangInfo str)
        {
            if (idx >= 0 && idx < m_lblInfo.Length)
                m_lblInfo[idx] = str;
        }

        private LangInfo[] m_exGridCtrl;
        [IndexerName("exGridCtrl")]
        public LangInfo this[int idx]
        {
            get
            {
                if (idx >= 0 && idx < m_exGridCtrl.Length)
                    return m_exGridCtrl[idx];
                return new LangInfo("", LangFontSet.Default);
            }
            set
            {
                if (idx >= 0 && idx < m_exGridCtrl.Length)
                    m_exGridCtrl[idx] = value;
            }
        }

        /// <summary>
        /// Same dispatch scheme as the other classes. Label accepts CIEvTitle, Info and CInTitle,
        /// and Grid/Title writes into the same array the indexer reads, so a later indexer read
        /// sees the new header.
        /// </summary>
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            if (Name1.CompareTo("Label") == 0)
            {
                if (Name2.CompareTo("CIEvTitle") == 0)
                {
                    lblCIEvTitle.Text = strLang;
                    lblCIEvTitle.FontNo = FontNo;
                    return;
                }
                // The return inside this block runs even when Index is too large, so an
                // out-of-range Info index ends the call without changing anything.
                if (Name2.CompareTo("Info") == 0)
                {
                    if (Index < m_lblInfo.Length)
                    {
                        m_lblInfo[Index].Text = strLang;
                        m_lblInfo[Index].FontNo = FontNo;
                    }
                    return;
                }
                if (Name2.CompareTo("CInTitle") == 0)
                {
                    lblCInTitle.Text = strLang;
                    lblCInTitle.FontNo = FontNo;
                    return;
                }
            }
            else if (Name1.CompareTo("Group") == 0)
            {
                if (Name2.CompareTo("CI") == 0)
                {
                    groupBoxCI.Text = strLang;
                    groupBoxCI.FontNo = FontNo;
                    return;
                }
            }
            else if (Name1.CompareTo("ComboboxList") == 0)
            {
                if (Name2.CompareTo("CIUnitName") == 0)
                {
                    cmbCIUnitName.Text = strLang;
                    cmbCIUnitName.FontNo = FontNo;
                    return;
                }
            }
            else if (Name1.CompareTo("Grid") == 0)
            {
                // Index 0 to 3 picks the column; a larger value falls through and the method ends
                // with no change.
                if (Name2.CompareTo("Title") == 0)
                {
                    if (Index < m_exGridCtrl.Length)
                    {
                        m_exGridCtrl[Index].Text = strLang;
                        m_exGridCtrl[Index].FontNo = FontNo;
                    }
                }
            }
        }

        /// <summary>
        /// Empty because there is nothing to dispose; it is the hook for derived classes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Calls Dispose(true) and then keeps the GC from finalizing this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
