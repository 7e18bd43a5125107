/*
 * Holds in memory the editable settings for broadcast patterns and for control-input events. Each
 * class tracks two flags: Editing (something changed) and InvalidValue (a bad index or value was
 * given). Container classes build their full fixed-size element arrays in the constructor. Their
 * flag getters OR their own flag with every child's flag, and their flag setters push one value
 * down to every child, so setting false clears the whole tree. Copy walks the same tree and copies
 * position by position, and Dispose releases nothing because every Dispose(bool) body is empty.
 */
using System;


namespace SX2000Data
{
    // ------------------------------------------------------------------------
    // パターン 
    // ------------------------------------------------------------------------

    // BGMリストクラス
    public class PtnBGMList : IDisposable
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private PtnBGM[] m_BGM;             // BGM[16]
        /// <summary>
        /// Set only by the indexer when an index falls outside 0..15. InvalidValue reports it
        /// together with the elements' own flags.
        /// </summary>
        private bool m_bInvalidValue;       // 不正値が代入されたとき設定される

        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public PtnBGMList()
        {
            // Every slot is filled below, so no entry of m_BGM is ever null after construction.
            m_BGM = new PtnBGM[SX2000DEF.BGMPTN_MAX];

            for (int i = 0; i < SX2000DEF.BGMPTN_MAX; i++)
            {
                // Elements receive 1-based numbers while the array index stays 0-based, so slot 0
                // holds the element built with 1 and slot 15 the one built with 16.
                m_BGM[i] = new PtnBGM(i + 1);
            }
        }

        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        // No.を指定してBGMを取得
        public PtnBGM this[int no]
        {
            get
            {
                // Accepts zero-based indices 0..15 only. For example, this[3] returns the element
                // constructed with number 4.
                if (no >= 0 && no <= 15)
                {
                    return m_BGM[no];
                }
                else
                {
                    // A bad index is not thrown as an exception. It is only recorded, so callers
                    // must check InvalidValue afterwards to learn about it.
                    m_bInvalidValue = true;
                    // The returned PtnBGM(0) is a new object that is not stored in the list, so
                    // any changes made to it are lost.
                    return new PtnBGM(0);
                }
            }
        }

        // 編集されたか
        public bool Editing
        {
            get
            {
                int i;
                bool bEditing = false;

                // The list keeps no edit flag of its own, so its state is exactly "any element
                // edited". The loop stops at the first element that reports true.
                for (i = 0; i < m_BGM.Length; i++)
                {
                    if (m_BGM[i].Editing)
                    {
                        bEditing = true;    // 1つでも編集されてればtrue
                        break;
                    }
                }

                return bEditing;
            }
            set
            {
                // Writing false here clears every element, for example after the data has been
                // saved. Writing true marks all of them.
                for (int i = 0; i < m_BGM.Length; i++)
                {
                    m_BGM[i].Editing = value;
                }
            }
        }

        // 不正値が代入されたとき設定される
        public bool InvalidValue
        {
            get
            {
                int i;
                // Starting from the list's own flag keeps a past out-of-range lookup reported even
                // when every element is clean.
                bool bInvalidValue = m_bInvalidValue;

                for (i = 0; i < m_BGM.Length; i++)
                {
                    if (m_BGM[i].InvalidValue)
                    {
                        bInvalidValue = true;   // 1つでも不正値があればtrue
                        break;
                    }
                }

                return bInvalidValue;
            }
            set
            {
                // Clears or sets every element first and then the list's own flag, so assigning
                // false resets the whole list.
                for (int i = 0; i < m_BGM.Length; i++)
                {
                    m_BGM[i].InvalidValue = value;
                }
                m_bInvalidValue = value;
            }
        }

        // ----------------------------------------------------------
        //  インスタンスメソッド
        // ----------------------------------------------------------
        // 複写（コピー）
        public void Copy(PtnBGMList src)
        {
            for (int i = 0; i < m_BGM.Length; i++)
            {
                // Copies element by element at matching positions; both arrays are built with the
                // same constant, so the lengths agree. The list-level invalid flag is not copied,
                // and a null src throws when its array is read.
                m_BGM[i].Copy(src.m_BGM[i]);
            }
        }

        // ----------------------------------------------------------
        // アンマネージリソース(確保した他のコンポーネント)の削除
        // ----------------------------------------------------------
        protected virtual void Dispose(bool bDisposing)
        {
        }

        // ----------------------------------------------------------
        // アンマネージリソースの削除
        // ----------------------------------------------------------
        public void Dispose()
        {
            // Dispose(bool) is empty, so this call releases nothing. It only keeps the usual
            // dispose pattern in place.
            Dispose(true);
            // Tells the garbage collector to skip finalization for this object; no finalizer is
            // declared in the class.
            System.GC.SuppressFinalize(this);
        }
    }

    // 警報出力種別リストクラス
    public class PtnFailerOutputList : IDisposable
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private PtnFailerOutput[] m_FailerOutput;       // FailerOutput[256]
        /// <summary>
        /// Raised only by the indexer for an index outside 0..255, and kept until InvalidValue is
        /// assigned.
        /// </summary>
        private bool m_bInvalidValue;                   // 不正値が代入されたとき設定される

        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public PtnFailerOutputList()
        {
            // Filled completely in the loop below, so every lookup with a valid index returns a
            // live element.
            m_FailerOutput = new PtnFailerOutput[SX2000DEF.FAILOUTPTN_MAX];

            for (int i = 0; i < SX2000DEF.FAILOUTPTN_MAX; i++)
            {
                // Element numbers are 1-based: slot 0 is built with 1 and slot 255 with 256.
                m_FailerOutput[i] = new PtnFailerOutput(i + 1);
            }
        }

        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        // No.を指定して警報出力種別を取得
        public PtnFailerOutput this[int no]
        {
            get
            {
                // Valid zero-based indices are 0..255. Any other value takes the else branch
                // instead of throwing.
                if (no >= 0 && no <= 255)
                {
                    return m_FailerOutput[no];
                }
                else
                {
                    // Records the bad index so that InvalidValue on this list, and on SMPattern
                    // above it, reports true.
                    m_bInvalidValue = true;
                    // A detached PtnFailerOutput(0) that is not kept in the list, so edits made to
                    // it do not persist.
                    return new PtnFailerOutput(0);
                }
            }
        }

        // 編集されたか
        // デフォルトのまま使用された警報出力種別は保存する必要がないから
        public bool Editing
        {
            get
            {
                int i;
                bool bEditing = false;

                // True as soon as any element reports Editing. The list has no edit flag of its
                // own, so a bad index does not affect this result.
                for (i = 0; i < m_FailerOutput.Length; i++)
                {
                    if (m_FailerOutput[i].Editing)
                    {
                        bEditing = true;    // 1つでも編集されてればtrue
                        break;
                    }
                }

                return bEditing;
            }
            set
            {
                // Pushes the same value to every element. Assigning false marks the whole list as
                // unchanged.
                int i;
                for (i = 0; i < m_FailerOutput.Length; i++)
                {
                    m_FailerOutput[i].Editing = value;
                }
            }
        }

        // 不正値が代入されたとき設定される
        // IEC61375警報出力種別は、SXはデフォルトのまま使用している。
        // 異常値があるかどうかを判定するのには使用しない。
        public bool InvalidValue
        {
            get
            {
                int i;
                // Combines the list's own out-of-range flag with the elements' flags. The existing
                // comment above says this result is not used to judge abnormal values.
                bool bInvalidValue = m_bInvalidValue;

                for (i = 0; i < m_FailerOutput.Length; i++)
                {
                    if (m_FailerOutput[i].InvalidValue)
                    {
                        bInvalidValue = true;   // 1つでも不正値があればtrue
                        break;
                    }
                }

                return bInvalidValue;
            }
            set
            {
                int i;
                for (i = 0; i < m_FailerOutput.Length; i++)
                {
                    m_FailerOutput[i].InvalidValue = value;
                }
                // Set last, after all elements, so a single assignment of false fully resets this
                // list's invalid state.
                m_bInvalidValue = value;
            }
        }

        // ----------------------------------------------------------
        //  インスタンスメソッド
        // ----------------------------------------------------------
        // 複写（コピー）
        public void Copy(PtnFailerOutputList src)
        {
            for (int i = 0; i < m_FailerOutput.Length; i++)
            {
                // Positional copy through each element's own Copy. The list-level invalid flag
                // stays as it was.
                m_FailerOutput[i].Copy(src.m_FailerOutput[i]);
            }
        }

        // ----------------------------------------------------------
        // アンマネージリソース(確保した他のコンポーネント)の削除
        // ----------------------------------------------------------
        protected virtual void Dispose(bool bDisposing)
        {
        }

        // ----------------------------------------------------------
        // アンマネージリソースの削除
        // ----------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    // 制御出力種別リストクラス
    public class PtnCtrlOutputList : IDisposable
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private PtnCtrlOutput[] m_CtrlOutput;       // CtrlOutput[256]
        /// <summary>
        /// Raised only by the indexer when an index outside 0..255 is given.
        /// </summary>
        private bool m_bInvalidValue;               // 不正値が代入されたとき設定される

        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public PtnCtrlOutputList()
        {
            // The array size comes from the same constant that EvtSystem uses as the upper bound
            // for its control-output numbers.
            m_CtrlOutput = new PtnCtrlOutput[SX2000DEF.CTRLOUTPTN_MAX];

            for (int i = 0; i < SX2000DEF.CTRLOUTPTN_MAX; i++)
            {
                // Element numbers start at 1: slot i holds the pattern built with i + 1.
                m_CtrlOutput[i] = new PtnCtrlOutput(i + 1);
            }
        }

        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        // No.を指定して制御出力種別を取得
        public PtnCtrlOutput this[int no]
        {
            get
            {
                // Zero-based indices 0..255 are accepted. For example, this[0] returns the element
                // numbered 1.
                if (no >= 0 && no <= 255)
                {
                    return m_CtrlOutput[no];
                }
                else
                {
                    // The bad index is only flagged; the caller gets a usable object and no
                    // exception.
                    m_bInvalidValue = true;
                    // This stand-alone PtnCtrlOutput(0) is not stored, so any settings written to
                    // it are discarded.
                    return new PtnCtrlOutput(0);
                }
            }
        }

        // 編集されたか
        // デフォルトのまま使用された制御出力種別は保存する必要がないから
        public bool Editing
        {
            get
            {
                int i;
                bool bEditing = false;

                // Short-circuits on the first edited element. Without any element edited the
                // result is false, because the list has no edit flag of its own.
                for (i = 0; i < m_CtrlOutput.Length; i++)
                {
                    if (m_CtrlOutput[i].Editing)
                    {
                        bEditing = true;    // 1つでも編集されてればtrue
                        break;
                    }
                }

                return bEditing;
            }
            set
            {
                int i;
                // Broadcasts the flag to every element. Assigning false after saving makes Editing
                // read false again.
                for (i = 0; i < m_CtrlOutput.Length; i++)
                {
                    m_CtrlOutput[i].Editing = value;
                }
            }
        }

        // 不正値が代入されたとき設定される
        // IEC61375制御出力種別は、SXはデフォルトのまま使用している。
        // 異常値があるかどうかを判定するのには使用しない。
        public bool InvalidValue
        {
            get
            {
                int i;
                // The list's own flag is the starting value, so an out-of-range lookup stays
                // visible even when the elements are clean.
                bool bInvalidValue = m_bInvalidValue;

                for (i = 0; i < m_CtrlOutput.Length; i++)
                {
                    if (m_CtrlOutput[i].InvalidValue)
                    {
                        bInvalidValue = true;   // 1つでも不正値があればtrue
                        break;
                    }
                }

                return bInvalidValue;
            }
            set
            {
                int i;
                for (i = 0; i < m_CtrlOutput.Length; i++)
                {
                    m_CtrlOutput[i].InvalidValue = value;
                }
                // Updated after the elements, so assigning a value sets every level of this list
                // to it.
                m_bInvalidValue = value;
            }
        }

        // ----------------------------------------------------------
        //  インスタンスメソッド
        // ----------------------------------------------------------
        // 複写（コピー）
        public void Copy(PtnCtrlOutputList src)
        {
            for (int i = 0; i < m_CtrlOutput.Length; i++)
            {
                // Copies the elements in index order via their Copy. Positions match because both
                // arrays have CTRLOUTPTN_MAX slots.
                m_CtrlOutput[i].Copy(src.m_CtrlOutput[i]);
            }
        }

        // ----------------------------------------------------------
        // アンマネージリソース(確保した他のコンポーネント)の削除
        // ----------------------------------------------------------
        protected virtual void Dispose(bool bDisposing)
        {
        }

        // ----------------------------------------------------------
        // アンマネージリソースの削除
        // ----------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    // SM（放送）パターンクラス
    public class SMPattern : IDisposable
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private PtnZoneList m_Zone;                 // ゾーンリスト
        private PtnPageList m_Page;                 // ページリスト
        private PtnEMSeqZoneList m_EMSeqZone;       // 非常時ゾーン割付けリスト
        private PtnEMSeqSoundList m_EMSeqSound;         // 非常時音源リスト
        private PtnBGMList m_BGM;                   // BGMリスト
        private PtnFailerOutputList m_FailOut;      // 警報出力種別リスト
        private PtnCtrlOutputList m_CtrlOut;        // 制御出力種別リスト

        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public SMPattern()
        {
            // All seven lists are created here, so the properties below never return null and the
            // flag and Copy members can use them without checks.
            m_Zone = new PtnZoneList();
            m_Page = new PtnPageList();
            m_EMSeqZone = new PtnEMSeqZoneList();
            m_EMSeqSound = new PtnEMSeqSoundList();
            m_BGM = new PtnBGMList();
            m_FailOut = new PtnFailerOutputList();
            m_CtrlOut = new PtnCtrlOutputList();
        }

        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        // ゾーンリスト
        public PtnZoneList Zone
        {
            // Returns the owned list itself rather than a copy, so changes made through it are
            // seen by this pattern's Editing and InvalidValue.
            get { return m_Zone; }
        }

        // ページリスト
        public PtnPageList Page
        {
            get { return m_Page; }
        }

        // 非常時ゾーン割付けリスト
        public PtnEMSeqZoneList EMSeqZone
        {
            get { return m_EMSeqZone; }
        }

        // 非常時音源リスト
        public PtnEMSeqSoundList EMSeqSound
        {
            get { return m_EMSeqSound; }
        }

        // BGMリスト
        public PtnBGMList BGM
        {
            get { return m_BGM; }
        }

        // 警報出力種別リスト
        public PtnFailerOutputList FailerOutput
        {
            get { return m_FailOut; }
        }

        // 制御出力種別リスト
        public PtnCtrlOutputList CtrlOutput
        {
            get { return m_CtrlOut; }
        }

        // 編集されたか
        public bool Editing
        {
            get
            {
                bool bEditing = false;

                // The || operator stops at the first list that reports true; later lists are then
                // not queried. The result is true if any of the seven is edited.
                if ((m_Zone.Editing) ||
                    (m_Page.Editing) ||
                    (m_EMSeqZone.Editing) ||
                    (m_EMSeqSound.Editing) ||
                    (m_BGM.Editing) ||
                    (m_FailOut.Editing) ||
                    (m_CtrlOut.Editing))
                {
                    bEditing = true;
                }

                return bEditing;
            }
            set
            {
                // Forwards the value to all seven lists, and each list forwards it to its own
                // elements.
                m_Zone.Editing = value;
                m_Page.Editing = value;
                m_EMSeqZone.Editing = value;
                m_EMSeqSound.Editing = value;
                m_BGM.Editing = value;
                m_FailOut.Editing = value;
                m_CtrlOut.Editing = value;
            }
        }

        // 不正値が代入されたとき設定される
        public bool InvalidValue
        {
            get
            {
                bool bInvalidValue = false;

                // True if any list reports an invalid value. BGM, failure-output and
                // control-output lists also count a bad index passed to their indexers.
                if ((m_Zone.InvalidValue) ||
                    (m_Page.InvalidValue) ||
                    (m_EMSeqZone.InvalidValue) ||
                    (m_EMSeqSound.InvalidValue) ||
                    (m_BGM.InvalidValue) ||
                    (m_FailOut.InvalidValue) ||
                    (m_CtrlOut.InvalidValue))
                {
                    bInvalidValue = true;
                }

                return bInvalidValue;
            }
            set
            {
                // Assigning false clears every invalid flag throughout the pattern tree in one
                // step.
                m_Zone.InvalidValue = value;
                m_Page.InvalidValue = value;
                m_EMSeqZone.InvalidValue = value;
                m_EMSeqSound.InvalidValue = value;
                m_BGM.InvalidValue = value;
                m_FailOut.InvalidValue = value;
                m_CtrlOut.InvalidValue = value;
            }
        }

        // ----------------------------------------------------------
        //  インスタンスメソッド
        // ----------------------------------------------------------
        // 複写（コピー）
        public void Copy(SMPattern src)
        {
            // Copies each list from the matching list of src in a fixed order. src must be a fully
            // built SMPattern, which the constructor guarantees.
            m_Zone.Copy(src.m_Zone);
            m_Page.Copy(src.m_Page);
            m_EMSeqZone.Copy(src.m_EMSeqZone);
            m_EMSeqSound.Copy(src.m_EMSeqSound);
            m_BGM.Copy(src.m_BGM);
            m_FailOut.Copy(src.m_FailOut);
            m_CtrlOut.Copy(src.m_CtrlOut);
        }

        // ----------------------------------------------------------
        // アンマネージリソース(確保した他のコンポーネント)の削除
        // ----------------------------------------------------------
        protected virtual void Dispose(bool bDisposing)
        {
        }

        // ----------------------------------------------------------
        // アンマネージリソースの削除
        // ----------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    // ------------------------------------------------------------------------
    // SM 
    // ------------------------------------------------------------------------

    // システムイベントクラス
    public class EvtSystem : IDisposable
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private short m_Emergency;      // 緊急停電検知
        private short m_PowerFailure;   // 停電検知

        /// <summary>
        /// Not set in the constructor, so it starts as false. It turns true when a property setter
        /// receives a value different from the stored one.
        /// </summary>
        private bool m_bEditing;
        private bool m_bInvalidValue;   // 不正値設定を検出

        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public EvtSystem()
        {
            // Both detections start at 0, which the setters below treat as "no control".
            m_Emergency = 0;
            m_PowerFailure = 0;
        }

        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        // 緊急停電検知
        public short Emergency
        {
            get
            {
                return m_Emergency;
            }
            set
            {
                // The change test runs before the range check. An out-of-range value therefore
                // marks the event as edited even though 0 is what gets stored.
                if (m_Emergency != value)
                {
                    m_bEditing = true;
                }
                // Accepts 0..CTRLOUTPTN_MAX inclusive. For example, with a stored 0, assigning -1
                // sets both Editing and InvalidValue and stores 0, while assigning 0 changes
                // nothing.
                if ((value < 0) || (value > SX2000DEF.CTRLOUTPTN_MAX))     // ０で「制御なし」を意味する
                {
                    value = 0;          // なし
                    m_bInvalidValue = true;
                }
                m_Emergency = value;
            }
        }

        // 停電検知
        public short PowerFailure
        {
            get
            {
                return m_PowerFailure;
            }
            set
            {
                // Same order as Emergency: the edit is detected against the raw value first, and
                // clamping happens afterwards.
                if (m_PowerFailure != value)
                {
                    m_bEditing = true;
                }
                // Out-of-range numbers become 0 and raise InvalidValue instead of throwing.
                if ((value < 0) || (value > SX2000DEF.CTRLOUTPTN_MAX))     // ０で「制御なし」を意味する
                {
                    value = 0;          // なし
                    m_bInvalidValue = true;
                }
                m_PowerFailure = value;
            }
        }

        // 編集されたか
        public bool Editing
        {
            get
            {
                return m_bEditing;
            }
            set
            {
                m_bEditing = value;
            }
        }

        // 不正値が代入されたとき設定する
        public bool InvalidValue
        {
            get
            {
                return m_bInvalidValue;
            }
            set
            {
                m_bInvalidValue = value;
            }
        }

        // ----------------------------------------------------------
        //  インスタンスメソッド
        // ----------------------------------------------------------
        // 複写（コピー）
        public void Copy(EvtSystem src)
        {
            // Only the two numbers are copied. The Editing and InvalidValue flags of this object
            // keep their own values.
            m_Emergency = src.m_Emergency;
            m_PowerFailure = src.m_PowerFailure;
        }

        // ----------------------------------------------------------
        // アンマネージリソース(確保した他のコンポーネント)の削除
        // ----------------------------------------------------------
        protected virtual void Dispose(bool bDisposing)
        {
        }

        // ----------------------------------------------------------
        // アンマネージリソースの削除
        // ----------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    // ファンクションキークラス
    public class EvtFuncKey : IDisposable
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private byte m_Function;        // ファンクション
        /// <summary>
        /// Stored as-is; this class does not check whether Detail has meaning for the current
        /// Function.
        /// </summary>
        private short m_Detail;         // 詳細（ファンクションにより無効な場合がある）
        /// <summary>
        /// Unlike EvtSystem, this control-output number has no range check in its setter.
        /// </summary>
        private short m_CtrlOutPtn;     // 制御出力パターン

        /// <summary>
        /// Starts false because the empty constructor assigns nothing. Property setters and Copy
        /// raise it.
        /// </summary>
        private bool m_bEditing;
        private bool m_bInvalidValue;   // 不正値設定を検出


        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public EvtFuncKey()
        {
        }

        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        // ファンクション
        public byte Function
        {
            get
            {
                return m_Function;
            }
            set
            {
                // Any byte value is accepted. Only a change from the stored value counts as an
                // edit.
                if (m_Function != value)
                {
                    m_bEditing = true;
                }
                m_Function = value;
            }
        }

        // 詳細（ファンクションにより無効な場合がある）
        public short Detail
        {
            get
            {
                return m_Detail;
            }
            set
            {
                if (m_Detail != value)
                {
                    m_bEditing = true;
                }
                m_Detail = value;
            }
        }

        // 制御出力パターン
        public short CtrlOutPtn
        {
            get
            {
                return m_CtrlOutPtn;
            }
            set
            {
                if (m_CtrlOutPtn != value)
                {
                    m_bEditing = true;
                }
                m_CtrlOutPtn = value;
            }
        }

        // 編集されたか
        public bool Editing
        {
            get
            {
                return m_bEditing;
            }
            set
            {
                m_bEditing = value;
            }
        }

        // 不正値が代入されたとき設定する
        public bool InvalidValue
        {
            get
            {
                return m_bInvalidValue;
            }
            set
            {
                m_bInvalidValue = value;
            }
        }

        /// <summary>
        /// Compares the three setting values only; Editing and InvalidValue are ignored. Because
        /// src fields are read directly, src must not be null.
        /// </summary>
        public bool Equal(EvtFuncKey src)
        {
            bool bEqual = false;

            if ((m_Function == src.m_Function) &&
                (m_Detail == src.m_Detail) &&
                (m_CtrlOutPtn == src.m_CtrlOutPtn))
            {
                bEqual = true;
            }

            return bEqual;
        }

        // ----------------------------------------------------------
        //  インスタンスメソッド
        // ----------------------------------------------------------
        // 複写（コピー）
        public void Copy(EvtFuncKey src)
        {
            m_Function = src.m_Function;
            m_Detail = src.m_Detail;
            m_CtrlOutPtn = src.m_CtrlOutPtn;
            // Marks this key as edited even when the copied values equal the old ones. After any
            // Copy that goes through EvtFuncKey, the parent's Editing reads true.
            m_bEditing = true;
        }

        // ----------------------------------------------------------
        // アンマネージリソース(確保した他のコンポーネント)の削除
        // ----------------------------------------------------------
        protected virtual void Dispose(bool bDisposing)
        {
        }

        // ----------------------------------------------------------
        // アンマネージリソースの削除
        // ----------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    // 放送イベント
    public class EvtSM : IDisposable
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private EvtFuncKey[] m_CtrlInput;   // 制御入力[8]

        /// <summary>
        /// Raised when the indexer setter stores a key that Equal finds different from the one it
        /// replaces.
        /// </summary>
        private bool m_bEditing;
        private bool m_bInvalidValue;       // 不正値設定を検出

        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public EvtSM()
        {
            int i;

            // Sized by SMCTRL_MAX; every slot receives a fresh key below, so no element is null.
            m_CtrlInput = new EvtFuncKey[SX2000DEF.SMCTRL_MAX];

            for (i = 0; i < SX2000DEF.SMCTRL_MAX; i++)     // SM：制御入力数
            {
                m_CtrlInput[i] = new EvtFuncKey();
            }
        }
        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        // No.を指定して制御入力を取得・設定
        [System.Runtime.CompilerServices.IndexerName("CtrlInput")]
        public EvtFuncKey this[int no]
        {
            get
            {
                // Valid indices run from 0 to SMCTRL_MAX - 1.
                if ((no >= 0) && (no < SX2000DEF.SMCTRL_MAX))   // SM：制御入力数
                {
                    return m_CtrlInput[no];
                }
                else
                {
                    // A bad index only raises the flag; the caller still receives an object and no
                    // exception.
                    m_bInvalidValue = true;
                    // The new EvtFuncKey is not stored, so settings written to it are lost.
                    return new EvtFuncKey();
                }
            }
            set
            {
                if ((no >= 0) && (no < SX2000DEF.SMCTRL_MAX))   // SM：制御入力数
                {
                    // Equal reads the fields of value, so value must not be null. An equal
                    // replacement leaves the edit flag unchanged.
                    if (m_CtrlInput[no].Equal(value) == false)
                    {
                        m_bEditing = true;
                    }
                    // Stores the caller's object itself, not a copy of it. Later changes made
                    // through the caller's reference show up here, and the new key's own Editing
                    // flag is counted by the getter.
                    m_CtrlInput[no] = value;
                }
                else
                {
                    m_bInvalidValue = true;
                }
            }
        }

        // 編集されたか
        public bool Editing
        {
            get
            {
                int i;
                // Starts from the container's own flag, which is raised by replacing a key, and
                // then ORs in each key's flag.
                bool bEditing = m_bEditing;

                for (i = 0; i < SX2000DEF.SMCTRL_MAX; i++)     // SM：制御入力数
                {
                    if (m_CtrlInput[i].Editing)
                    {
                        bEditing = true;    // 1つでも編集されてればtrue
                        break;
                    }
                }

                return bEditing;
            }
            set
            {
                int i;
                for (i = 0; i < SX2000DEF.SMCTRL_MAX; i++)     // SM：制御入力数
                {
                    m_CtrlInput[i].Editing = value;
                }
                // Clears or sets both levels: every key and the container's own flag.
                m_bEditing = value;
            }
        }

        // 不正値が代入されたとき設定される
        public bool InvalidValue
        {
            get
            {
                int i;
                bool bInvalidValue = m_bInvalidValue;

                for (i = 0; i < SX2000DEF.SMCTRL_MAX; i++)     // SM：制御入力数
                {
                    if (m_CtrlInput[i].InvalidValue)
                    {
                        bInvalidValue = true;   // 1つでも不正値があればtrue
                        break;
                    }
                }

                return bInvalidValue;
            }
            set
            {
                int i;
                for (i = 0; i < SX2000DEF.SMCTRL_MAX; i++)     // SM：制御入力数
                {
                    m_CtrlInput[i].InvalidValue = value;
                }
                // Set after the keys, so assigning false leaves no invalid flag anywhere in this
                // event.
                m_bInvalidValue = value;
            }
        }

        // ----------------------------------------------------------
        //  インスタンスメソッド
        // ----------------------------------------------------------
        // 複写（コピー）
        public void Copy(EvtSM src)
        {
            int i;

            for (i = 0; i < SX2000DEF.SMCTRL_MAX; i++)     // SM：制御入力数
            {
                // Copies values into the existing key objects rather than replacing them. Because
                // EvtFuncKey.Copy marks each key edited, Editing here is true afterwards.
                m_CtrlInput[i].Copy(src.m_CtrlInput[i]);
            }
        }

        // ----------------------------------------------------------
        // アンマネージリソース(確保した他のコンポーネント)の削除
        // ----------------------------------------------------------
        protected virtual void Dispose(bool bDisposing)
        {
        }

        // ----------------------------------------------------------
        // アンマネージリソースの削除
        // ----------------------------------------------------------
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    // AIイベント
    public class EvtAI : IDisposable
    {
        // ----------------------------------------------------------
        // 変数宣言
        // ----------------------------------------------------------
        private EvtFuncKey[] m_Function;    // 機能入力0～3
        /// <summary>
        /// Every channel key starts with Function 14, set in the constructor.
        /// </summary>
        private EvtFuncKey[] m_Channel;     // チャンネル入力0～7
        /// <summary>
        /// Has AICTRL_MAX keys and is reached through the indexer named CtrlInput.
        /// </summary>
        private EvtFuncKey[] m_CtrlInput;   // 制御入力0～15

        private bool m_bEditing;
        private bool m_bInvalidValue;       // 不正値設定を検出

        // ----------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------
        public EvtAI()
        {
            int i;

            // All three arrays are fully populated in this constructor, so the accessors never
            // hand back a null element.
            m_Function = new EvtFuncKey[SX2000DEF.AIFUNCKEY_MAX];

            for (i = 0; i < SX2000DEF.AIFUNCKEY_MAX; i++)
            {
                m_Function[i] = new EvtFuncKey();
            }

            m_Channel = new EvtFuncKey[SX2000DEF.AICHKEY_MAX];

            for (i = 0; i < SX2000DEF.AICHKEY_MAX; i++)
            {
                m_Channel[i] = new EvtFuncKey();
                // Assigning 14 to a new key (Function 0) counts as a change in the Function setter
                // and raises that key's edit flag.
                m_Channel[i].Function = 14;      // 未接続： #14
                // Clears the flag raised on the previous line, so the default value does not make
                // a freshly built EvtAI report Editing.
                m_Channel[i].Editing = false;
            }

            m_CtrlInput = new EvtFuncKey[SX2000DEF.AICTRL_MAX];

            for (i = 0; i < SX2000DEF.AICTRL_MAX; i++)
            {
                m_CtrlInput[i] = new EvtFuncKey();
            }
        }

        // ----------------------------------------------------------
        //  プロパティ
        // ----------------------------------------------------------
        // No.を指定して機能入力を取得
        public EvtFuncKey get_Function(int no)
        {
            // Valid function indices are 0 to AIFUNCKEY_MAX - 1. Other values raise InvalidValue
            // and return a detached key.
            if ((no >= 0) && (no < SX2000DEF.AIFUNCKEY_MAX))
            {
                return m_Function[no];
            }
            else
            {
                m_bInvalidValue = true;
                // The detached key is not stored, so edits to it are lost.
                return new EvtFuncKey();
            }
        }

        // No.を指定して機能入力を設定
        public void set_Function(int no, EvtFuncKey value)
        {
            if ((no >= 0) && (no < SX2000DEF.AIFUNCKEY_MAX))
            {
                // Compares old and new values with Equal before storing. value must not be null,
                // because Equal reads its fields.
                if (m_Function[no].Equal(value) == false)
                {
                    m_bEditing = true;
                }
                // The array slot now holds the caller's object, so the two share state from here
                // on.
                m_Function[no] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        // No.を指定してチャンネル入力を取得
        public EvtFuncKey get_Channel(int no)
        {
            // Same bounds pattern as get_Function, but the limit is AICHKEY_MAX.
            if ((no >= 0) && (no < SX2000DEF.AICHKEY_MAX))
            {
                return m_Channel[no];
            }
            else
            {
                m_bInvalidValue = true;
                return new EvtFuncKey();
            }
        }

        // No.を指定してチャンネル入力を設定
        public void set_Channel(int no, EvtFuncKey value)
        {
            if ((no >= 0) && (no < SX2000DEF.AICHKEY_MAX))
            {
                if (m_Channel[no].Equal(value) == false)
                {
                    m_bEditing = true;
                }
                // Replaces the default key, including its Function 14, with the caller's object.
                m_Channel[no] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        // No.を指定して制御入力を取得・設定
        [System.Runtime.CompilerServices.IndexerName("CtrlInput")]
        public EvtFuncKey this[int no]
        {
            get
            {
                // Bounds are 0 to AICTRL_MAX - 1, checked the same way as the two accessors above.
                if ((no >= 0) && (no < SX2000DEF.AICTRL_MAX))
                {
                    return m_CtrlInput[no];
                }
                else
                {
                    m_bInvalidValue = true;
                    return new EvtFuncKey();
                }
            }
            set
            {
                if ((no >= 0) && (no < SX2000DEF.AICTRL_MAX))
                {
                    if (m_CtrlInput[no].Equal(value) == false)
                    {
                        m_bEditing = true;
                    }
                    // Stores the caller's instance directly, without copying it.
                    m_CtrlInput[no] = value;
                }
                else
                {
                    m_bInvalidValue = true;
                }
            }
        }

        // 編集されたか
        public bool Editing
        {
            get
            {
                int i;
                // Begins with the container flag and then checks each array in turn. Each break
                // leaves only the current loop, so the next array is still scanned, but the result
                // is already true.
                bool bEditing = m_bEditing;

                for (i = 0; i < SX2000DEF.AIFUNCKEY_MAX; i++)
                {
                    if (m_Function[i].Editing)
                    {
                        bEditing = true;    // 1つでも編集されてればtrue
                        break;
                    }
                }
                for (i = 0; i < SX2000DEF.AICHKEY_MAX; i++)
                {
                    if (m_Channel[i].Editing)
                    {
                        bEditing = true;    // 1つでも編集されてればtrue
                        break;
                    }
                }
                for (i = 0; i < SX2000DEF.AICTRL_MAX; i++)
                {
                    if (m_CtrlInput[i].Editing)
                    {
                        bEditing = true;    // 1つでも編集されてればtrue
                        break;
                    }
                }

                return bEditing;
            }
            set
            {
                int i;
                // The container flag is set first, then every key in all three arrays receives the
                // same value.
                m_bEditing = value;
                for (i = 0; i < SX2000DEF.AIFUNCKEY_MAX; i++)
                {
                    m_Function[i].Editing = value;
                }
                for (i = 0; i < SX2000DEF.AICHKEY_MAX; i++)
                {
                    m_Channel[i].Editing = value;
                }
                for (i = 0; i < SX2000DEF.AICTRL_MAX; i++)
                {
                    m_CtrlInput[i].Editing = value;
                }
            }
        }

        // 不正値が代入されたとき設定される
        public bool InvalidValue
        {
            get
            {
                int i;
                // Begins with the container's own flag, which bad indices raise, and then ORs in
                // every key of the three arrays.
                bool bInvalidValue = m_bInvalidValue;

                for (i = 0; i < SX2000DEF.AIFUNCKEY_MAX; i++)
                {
                    if (m_Function[i].InvalidValue)
                    {
                        bInvalidValue = true;   // 1つでも不正値があればtrue
                        break;
                    }
                }
                for (i = 0; i < SX2000DEF.AICHKEY_MAX; i++)
                {
                    if (m_Channel[i].InvalidValue)
                    {
                        bInvalidValue = true;   // 1つでも不正値があればtrue
                        break;
                    }
                }
                for (i = 0; i < SX2000DEF.AICTRL_MAX; i++)
                {
                    if (m_CtrlInput[i].InvalidValue)
                    {
                        bInvalidValue = true;   // 1つでも不正値があればtrue
                        break;
                    }
                }

                return bInvalidValue;
            }
            set
            {
                int i;
                // Resets the container flag and all keys, so assigning false clears every invalid
                // indication in this event.
                m_bInvalidValue = value;
                for (i = 0; i < SX2000DEF.AIFUNCKEY_MAX; i++)
                {
                    m_Function[i].InvalidValue = value;
                }
                for (i = 0; i < SX2000DEF.AICHKEY_MAX; i++)
                {
                    m_Channel[i].InvalidValue = value;
                }
                for (i = 0; i < SX2000DEF.AICTRL_MAX; i++)
                {
                    m_CtrlInput[i].InvalidValue = value;
                }
            }
        }

        // ----------------------------------------------------------
        //  インスタンスメソッド
        // ----------------------------------------------------------
        // 複写（コピー）
        public void Copy(EvtAI src)
        {
            int i;

            // Copies function, channel and control keys position by position. Each EvtFuncKey.Copy
            // marks its key edited, so Editing reports true after this call.
            for (i = 0; i < SX2000DEF.AIFUNCKEY_MAX; i++)
            {
                m_Function[i].Copy(src.m_Function[i]);
            }
            for (i = 0; i < SX2000DEF.AICHKEY_MAX; i++)
            {
                m_Channel[i].Copy(src.m_Channel[i]);
            }
            for (i = 0; i < SX2000DEF.AICTRL_MAX; i++)
            {
                m_CtrlInput[i].Copy(src.m_CtrlInput[i]);
            }
        }

        // ----------------------------------------------------------
        // アンマネージリソース(確保した他のコンポーネント)の削除
        // ----------------------------------------------------------
        protected virtual void Dispose(bool bDisposing)
        {
        }

        // ----------------------------------------------------------
        // アンマネージリソースの削除
        // ----------------------------------------------------------
        public void Dispose()
        {
            // Calls the empty Dispose(bool), so no resources are released here.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
