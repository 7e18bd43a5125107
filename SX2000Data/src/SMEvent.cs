/*
 * Holds an editable event-configuration tree in memory. SMEvent owns an EvtSystem, an EvtSM and
 * four fixed lists, which hold EvtAI, EvtAO, EvtRM and EvtCI entries, and the AO, RM and CI
 * entries hold arrays of EvtFuncKey. Every level has two flags, Editing and InvalidValue. Reading
 * a flag returns true if that node or any node below it reports it, and setting a flag writes the
 * same value into every node below. Indexers check their index: an out-of-range index raises
 * InvalidValue and returns a new, detached object instead of throwing. Copy works top-down by
 * calling Copy on the existing child objects rather than replacing them.
 */
using System;
using System.Runtime.CompilerServices;

namespace SX2000Data
{
    /// <summary>
    /// One AO entry, made of the Function, Channel and CtrlInput arrays of EvtFuncKey plus two
    /// EnumZoneBits outputs. Its own editing and invalid-value flags are combined with the flags of
    /// every key in the three arrays.
    /// </summary>
    public class EvtAO : IDisposable
    {
        #region フィールド
        /// <summary>
        /// Sized by AOFUNCKEY_MAX in the constructor and never reallocated, though set_Function can
        /// put a different element object into a slot.
        /// </summary>
        private EvtFuncKey[] m_Function;
        /// <summary>
        /// Elements start with Function set to 14 and Editing cleared, as set up in the
        /// constructor.
        /// </summary>
        private EvtFuncKey[] m_Channel;
        private EvtFuncKey[] m_CtrlInput;
        /// <summary>
        /// Plain enum values compared with != in the setters. They affect Editing only through
        /// m_bEditing, because they have no flag of their own.
        /// </summary>
        private EnumZoneBits m_LocalOutput1;
        private EnumZoneBits m_LocalOutput2;

        //編集フラグ
        private bool m_bEditing;

        //不正値フラグ
        private bool m_bInvalidValue;
        //この時点で読み込んだデータがエラー（不正値）を含んでいるかどうか
        #endregion
        #region コンストラクタ
        public EvtAO()
        {
            int i;

            // Each slot gets its own instance, so the arrays are full before any getter or flag
            // loop reads them.
            m_Function = new EvtFuncKey[SX2000DEF.AOFUNCKEY_MAX];
            for (i = 0; i < SX2000DEF.AOFUNCKEY_MAX; i++)
            {
                m_Function[i] = new EvtFuncKey();
            }

            m_Channel = new EvtFuncKey[SX2000DEF.AOCHKEY_MAX];
            for (i = 0; i < SX2000DEF.AOCHKEY_MAX; i++)
            {
                m_Channel[i] = new EvtFuncKey();
                // Channel keys get a Function value of 14 at construction, unlike the Function and
                // CtrlInput keys, which keep whatever EvtFuncKey's constructor sets.
                m_Channel[i].Function = 14;
                // Editing is cleared after Function is assigned, so the new instance reports no
                // edit whatever that assignment did to its flag.
                m_Channel[i].Editing = false;       //フォーム上で変更がなかった
            }
            m_CtrlInput = new EvtFuncKey[SX2000DEF.AOCTRL_MAX];
            for (i = 0; i < SX2000DEF.AOCTRL_MAX; i++)
            {
                m_CtrlInput[i] = new EvtFuncKey();
            }
        }
        /// <summary>
        /// Runs the virtual Dispose(bool) with true, then tells the GC not to finalize.
        /// Dispose(bool) is empty in this class, so this class releases nothing itself.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 配列インデクサ
        #region EvtFunction-----------------------------------------
        /// <summary>
        /// Returns the stored element itself, so changes made through the result change this entry.
        /// Indexes outside 0..3 raise the invalid flag and return a new, unattached EvtFuncKey
        /// whose changes are not kept.
        /// </summary>
        public EvtFuncKey get_Function(int no)
        {
            if (no >= 0 && no <= 3)
            {
                return m_Function[no];
            }
            else
            {
                // Only the flag is raised; nothing is thrown, so a caller learns of the bad index
                // only by reading InvalidValue.
                m_bInvalidValue = true;
                return new EvtFuncKey();
            }
        }
        /// <summary>
        /// Stores the caller's object in the slot instead of copying into the existing one, so
        /// references obtained earlier from get_Function stop pointing at the stored key.
        /// m_bEditing is raised only when Equal reports a difference. An out-of-range index stores
        /// nothing and raises the invalid flag.
        /// </summary>
        public void set_Function(int no, EvtFuncKey value)
        {
            if (no >= 0 && no <= 3)
            {
                if (m_Function[no].Equal(value) == false)
                {
                    m_bEditing = true;
                }
                m_Function[no] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }
        #endregion
        #region EvtChannel-------------------------------------------
        /// <summary>
        /// Same contract as get_Function, but over indexes 0..7.
        /// </summary>
        public EvtFuncKey get_Channel(int no)
        {
            if (no >= 0 && no <= 7)
            {
                return m_Channel[no];
            }
            else
            {
                m_bInvalidValue = true;
                return new EvtFuncKey();
            }
        }
        /// <summary>
        /// Same replace-and-compare behaviour as set_Function, over indexes 0..7.
        /// </summary>
        public void set_Channel(int no, EvtFuncKey value)
        {
            if (no >= 0 && no <= 7)
            {
                if (m_Channel[no].Equal(value) == false)
                {
                    m_bEditing = true;
                }
                m_Channel[no] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }
        #endregion
        #region EvtCtrlInput-----------------------------------------
        /// <summary>
        /// IndexerName makes this indexer appear to other .NET languages as a property named
        /// CtrlInput instead of Item; C# still uses it as ao[no]. Valid indexes are 0..7, and
        /// out-of-range get and set raise the invalid flag as the other accessors do.
        /// </summary>
        [IndexerName("CtrlInput")]
        public EvtFuncKey this[int no]
        {
            get
            {
                if (no >= 0 && no <= 7)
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
                if (no >= 0 && no <= 7)
                {
                    if (m_CtrlInput[no].Equal(value) == false)
                    {
                        m_bEditing = true;
                    }
                    m_CtrlInput[no] = value;
                }
                else
                {
                    m_bInvalidValue = true;
                }
            }
        }
        #endregion
        #endregion
        #region プロパティ
        /// <summary>
        /// The setter raises m_bEditing only when the value actually changes. Copy writes the
        /// backing field directly, so copying never marks the entry as edited through this path.
        /// </summary>
        public EnumZoneBits LocalOutput1
        {
            get
            {
                return m_LocalOutput1;
            }
            set
            {
                if (m_LocalOutput1 != value)
                {
                    m_bEditing = true;
                }
                m_LocalOutput1 = value;
            }
        }
        public EnumZoneBits LocalOutput2
        {
            get
            {
                return m_LocalOutput2;
            }
            set
            {
                if (m_LocalOutput2 != value)
                {
                    m_bEditing = true;
                }
                m_LocalOutput2 = value;
            }
        }
        /// <summary>
        /// True if this entry's own flag or any key in the three arrays reports Editing. Each loop
        /// runs only while result is still false, so after the first true element no further
        /// elements or arrays are read. Example: with m_bEditing false and m_Channel[2].Editing
        /// true, every Function key is checked, then Channel 0, 1 and 2, and the CtrlInput loop is
        /// skipped.
        /// </summary>
        public bool Editing
        {
            get
            {
                int i;
                bool result = m_bEditing;

                // Stops at the first element that reports editing, or after index 3. The break on
                // the last index bounds the loop, since the loop condition only tests result. The
                // bounds are the SX2000DEF constants the constructor sizes the arrays with.
                for (i = 0; result == false; i++)
                {
                    if (m_Function[i].Editing)
                    {
                        result = true;
                    }
                    // The bound test comes after the element check, so the last index is still
                    // examined before the loop stops.
                    if (i >= SX2000DEF.AOFUNCKEY_MAX - 1)
                    {
                        break;
                    }
                }
                for (i = 0; result == false; i++)
                {
                    if (m_Channel[i].Editing)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.AOCHKEY_MAX - 1)
                    {
                        break;
                    }
                }
                for (i = 0; result == false; i++)
                {
                    if (m_CtrlInput[i].Editing)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.AOCTRL_MAX - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            // Writes the value into this entry and into every key of all three arrays. Setting
            // false clears all edit marks at this level and below; setting true marks everything.
            set
            {
                int i;
                m_bEditing = value;
                for (i = 0; i < SX2000DEF.AOFUNCKEY_MAX; i++)
                {
                    m_Function[i].Editing = value;
                }
                for (i = 0; i < SX2000DEF.AOCHKEY_MAX; i++)
                {
                    m_Channel[i].Editing = value;
                }
                for (i = 0; i < SX2000DEF.AOCTRL_MAX; i++)
                {
                    m_CtrlInput[i].Editing = value;
                }
            }
        }
        /// <summary>
        /// Uses the same short-circuit scan as Editing, over the InvalidValue flags.
        /// m_bInvalidValue is raised here by out-of-range indexes.
        /// </summary>
        public bool InvalidValue
        {
            get
            {
                int i;
                bool result = m_bInvalidValue;

                for (i = 0; result == false; i++)
                {
                    if (m_Function[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.AOFUNCKEY_MAX - 1)
                    {
                        break;
                    }
                }
                for (i = 0; result == false; i++)
                {
                    if (m_Channel[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.AOCHKEY_MAX - 1)
                    {
                        break;
                    }
                }
                for (i = 0; result == false; i++)
                {
                    if (m_CtrlInput[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.AOCTRL_MAX - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            // Pushes the value down in the same way as the Editing setter. Setting false is the
            // only shown way to clear a flag raised by a bad index.
            set
            {
                int i;
                m_bInvalidValue = value;
                for (i = 0; i < SX2000DEF.AOFUNCKEY_MAX; i++)
                {
                    m_Function[i].InvalidValue = value;
                }
                for (i = 0; i < SX2000DEF.AOCHKEY_MAX; i++)
                {
                    m_Channel[i].InvalidValue = value;
                }
                for (i = 0; i < SX2000DEF.AOCTRL_MAX; i++)
                {
                    m_CtrlInput[i].InvalidValue = value;
                }
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Copies key contents into this entry's existing EvtFuncKey objects and takes the two zone
        /// values, so the arrays keep their identity. This entry's own m_bEditing and
        /// m_bInvalidValue are not copied. A null src throws NullReferenceException at the first
        /// array access.
        /// </summary>
        public void Copy(EvtAO src)
        {
            int i;
            for (i = 0; i < SX2000DEF.AOFUNCKEY_MAX; i++)
            {
                m_Function[i].Copy(src.m_Function[i]);
            }
            int j;
            for (j = 0; j < SX2000DEF.AOCHKEY_MAX; j++)
            {
                m_Channel[j].Copy(src.m_Channel[j]);
            }
            int k;
            for (k = 0; k < SX2000DEF.AOCTRL_MAX; k++)
            {
                m_CtrlInput[k].Copy(src.m_CtrlInput[k]);
            }
            m_LocalOutput1 = src.m_LocalOutput1;
            m_LocalOutput2 = src.m_LocalOutput2;
        }
        #endregion

        #region リソースの開放

        /// <summary>
        /// 実際のリソースの開放処理。
        /// </summary>
        /// <param name="bManaged">マネージオブジェクトを解放するとき(Dispose)はtrue;
        /// アンマネージ・リソースを解放するとき(ファイナライザー)はfalse.</param>
        protected virtual void Dispose(bool bManaged)
        {
        }
        #endregion

    }

    /// <summary>
    /// One RM entry: a single array of EvtFuncKey reached through the Key indexer, with the same
    /// own-flag-plus-keys scheme as EvtAO.
    /// </summary>
    public class EvtRM : IDisposable
    {
        #region フィールド
        private EvtFuncKey[] m_Key;

        //編集フラグ
        private bool m_bEditing;

        //不正値フラグ
        private bool m_bInvalidValue;
        //この時点で読み込んだデータがエラー（不正値）を含んでいるかどうか
        #endregion
        #region コンストラクタ
        public EvtRM()
        {
            // The do-while fills slot 0 before testing the bound, then each further slot up to
            // RMFUNCKEY_MAX - 1.
            m_Key = new EvtFuncKey[SX2000DEF.RMFUNCKEY_MAX];
            int no = 0;
            do
            {
                m_Key[no] = new EvtFuncKey();
                no++;
            }
            while (no < SX2000DEF.RMFUNCKEY_MAX);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 配列インデクサ
        /// <summary>
        /// Seen as Key by other .NET languages; accepts 0..53. Out of range, get raises the invalid
        /// flag and returns a detached key, and set stores nothing. An in-range set replaces the
        /// slot with the caller's object and raises editing only when Equal reports a difference.
        /// </summary>
        [IndexerName("Key")]
        public EvtFuncKey this[int no]
        {
            get
            {
                if (no >= 0 && no <= 53)
                {
                    return m_Key[no];
                }
                else
                {
                    m_bInvalidValue = true;
                    return new EvtFuncKey();
                }
            }
            set
            {
                if (no >= 0 && no <= 53)
                {
                    if (m_Key[no].Equal(value) == false)
                    {
                        m_bEditing = true;
                    }
                    m_Key[no] = value;
                }
                else
                {
                    m_bInvalidValue = true;
                }
            }
        }
        #endregion
        #region プロパティ
        public bool Editing
        {
            get
            {
                int i;
                bool result = m_bEditing;

                // Stops at the first key that reports editing or after index 53. RMFUNCKEY_MAX is
                // also the array size.
                for (i = 0; result == false; i++)
                {
                    if (m_Key[i].Editing)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.RMFUNCKEY_MAX - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            // Sets or clears the flag on the entry and on every key together.
            set
            {
                int i;
                m_bEditing = value;
                for (i = 0; i < SX2000DEF.RMFUNCKEY_MAX; i++)
                {
                    m_Key[i].Editing = value;
                }
            }
        }
        /// <summary>
        /// True if the entry's own flag is set, as the indexer does on a bad index, or if any key
        /// reports InvalidValue. Scanning stops at the first hit.
        /// </summary>
        public bool InvalidValue
        {
            get
            {
                int i;
                bool result = m_bInvalidValue;

                for (i = 0; result == false; i++)
                {
                    if (m_Key[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.RMFUNCKEY_MAX - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            set
            {
                int i;
                m_bInvalidValue = value;
                for (i = 0; i < SX2000DEF.RMFUNCKEY_MAX; i++)
                {
                    m_Key[i].InvalidValue = value;
                }
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Copies each key in place; the entry's own flags stay as they were.
        /// </summary>
        public void Copy(EvtRM src)
        {
            int i;
            for (i = 0; i < SX2000DEF.RMFUNCKEY_MAX; i++)
            {
                m_Key[i].Copy(src.m_Key[i]);
            }
        }
        #endregion

        #region リソースの開放

        /// <summary>
        /// 実際のリソースの開放処理。
        /// </summary>
        /// <param name="bManaged">マネージオブジェクトを解放するとき(Dispose)はtrue;
        /// アンマネージ・リソースを解放するとき(ファイナライザー)はfalse.</param>
        protected virtual void Dispose(bool bManaged)
        {
        }
        #endregion

    }

    /// <summary>
    /// Fixed list of EvtAI entries sized by AI_MAX. It has no flags of its own and takes Editing
    /// and InvalidValue entirely from its elements.
    /// </summary>
    public class EvtAIList : IDisposable
    {
        #region フィールド
        private EvtAI[] m_AI;
        #endregion
        #region コンストラクタ
        public EvtAIList()
        {
            // Filled completely here and never resized, so m_AI.Length equals AI_MAX for the life
            // of the object.
            m_AI = new EvtAI[SX2000DEF.AI_MAX];
            int i = 0;
            do
            {
                m_AI[i] = new EvtAI();
                i++;
            }
            while (i < SX2000DEF.AI_MAX);
        }

        /// <summary>
        /// リソースを解放する。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 配列インデクサ
        /// <summary>
        /// Read-only indexer over 0..7 that returns the stored EvtAI. An out-of-range index goes
        /// through the InvalidValue setter, which marks every EvtAI in the list, not just one, and
        /// then returns a new EvtAI that is not stored.
        /// </summary>
        public EvtAI this[int no]
        {
            get
            {
                if (no >= 0 && no <= 7)
                {
                    return m_AI[no];
                }
                else
                {
                    InvalidValue = true;
                    return new EvtAI();
                }
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// With no own flag, result starts false; the loop ends at the first EvtAI that reports
        /// Editing or after the last element.
        /// </summary>
        public bool Editing
        {
            get
            {
                int i;
                bool result = false;

                for (i = 0; result == false; i++)
                {
                    if (m_AI[i].Editing)
                    {
                        result = true;
                    }
                    if (i >= m_AI.Length - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            // Assigns the value to each EvtAI's Editing in turn.
            set
            {
                int i;
                for (i = 0; i < m_AI.Length; i++)
                {
                    m_AI[i].Editing = value;
                }
            }
        }
        /// <summary>
        /// Same scan over InvalidValue. The indexer also calls this setter on a bad index, so
        /// setting false here is how that mark is removed.
        /// </summary>
        public bool InvalidValue
        {
            get
            {
                int i;
                bool result = false;

                for (i = 0; result == false; i++)
                {
                    if (m_AI[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= m_AI.Length - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            set
            {
                int i;
                for (i = 0; i < m_AI.Length; i++)
                {
                    m_AI[i].InvalidValue = value;
                }
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// src must have at least AI_MAX elements, which every EvtAIList has because its
        /// constructor builds that many.
        /// </summary>
        public void Copy(EvtAIList src)
        {
            int i;
            // AI_MAX is also m_AI.Length, which Editing and InvalidValue use, because the
            // constructor builds exactly AI_MAX elements.
            for (i = 0; i < SX2000DEF.AI_MAX; i++)
            {
                m_AI[i].Copy(src.m_AI[i]);
            }
        }
        #endregion

        #region リソースの開放

        /// <summary>
        /// 実際のリソースの開放処理。
        /// </summary>
        /// <param name="bManaged">マネージオブジェクトを解放するとき(Dispose)はtrue;
        /// アンマネージ・リソースを解放するとき(ファイナライザー)はfalse.</param>
        protected virtual void Dispose(bool bManaged)
        {
        }
        #endregion

    }

    /// <summary>
    /// Fixed list of EvtAO entries sized by AO_MAX, with no flags of its own.
    /// </summary>
    public class EvtAOList : IDisposable
    {
        #region フィールド
        private EvtAO[] m_AO;
        #endregion
        #region コンストラクタ
        public EvtAOList()
        {
            // Each EvtAO built here allocates its own key arrays, so the list holds AO_MAX
            // independent entries.
            m_AO = new EvtAO[SX2000DEF.AO_MAX];
            int i = 0;
            do
            {
                m_AO[i] = new EvtAO();
                i++;
            }
            while (i < SX2000DEF.AO_MAX);
        }

        /// <summary>
        /// リソースを解放する。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 配列インデクサ
        /// <summary>
        /// Read-only indexer over 0..31 that returns the stored EvtAO, so edits made through it go
        /// straight into the list. A bad index marks every EvtAO invalid through the InvalidValue
        /// setter, which in turn marks all their keys, and returns a new EvtAO that is not stored.
        /// </summary>
        public EvtAO this[int no]
        {
            get
            {
                if (no >= 0 && no <= 31)
                {
                    return m_AO[no];
                }
                else
                {
                    InvalidValue = true;
                    return new EvtAO();
                }
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// Stops at the first EvtAO whose Editing getter returns true; each of those getters scans
        /// its own three key arrays.
        /// </summary>
        public bool Editing
        {
            get
            {
                int i;
                bool result = false;

                for (i = 0; result == false; i++)
                {
                    if (m_AO[i].Editing)
                    {
                        result = true;
                    }
                    if (i >= m_AO.Length - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            // Calls each EvtAO's Editing setter, so the value reaches every key in every entry.
            set
            {
                int i;
                for (i = 0; i < m_AO.Length; i++)
                {
                    m_AO[i].Editing = value;
                }
            }
        }
        /// <summary>
        /// Mirrors Editing over the InvalidValue flags of the entries and their keys.
        /// </summary>
        public bool InvalidValue
        {
            get
            {
                int i;
                bool result = false;

                for (i = 0; result == false; i++)
                {
                    if (m_AO[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= m_AO.Length - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            set
            {
                int i;
                for (i = 0; i < m_AO.Length; i++)
                {
                    m_AO[i].InvalidValue = value;
                }
            }
        }
        #endregion
        #region メソッド
        public void Copy(EvtAOList src)
        {
            int i;
            // AO_MAX is the size built in the constructor. Elements are copied in place, so
            // EvtAO references obtained from the indexer remain valid.
            for (i = 0; i < SX2000DEF.AO_MAX; i++)
            {
                m_AO[i].Copy(src.m_AO[i]);
            }
        }
        #endregion

        #region リソースの開放

        /// <summary>
        /// 実際のリソースの開放処理。
        /// </summary>
        /// <param name="bManaged">マネージオブジェクトを解放するとき(Dispose)はtrue;
        /// アンマネージ・リソースを解放するとき(ファイナライザー)はfalse.</param>
        protected virtual void Dispose(bool bManaged)
        {
        }
        #endregion

    }

    /// <summary>
    /// Fixed list of EvtRM entries sized by RM_MAX, built and queried the same way as the AI and AO
    /// lists.
    /// </summary>
    public class EvtRMList : IDisposable
    {
        #region フィールド
        private EvtRM[] m_RM;
        #endregion
        #region コンストラクタ
        public EvtRMList()
        {
            m_RM = new EvtRM[SX2000DEF.RM_MAX];
            int i = 0;
            do
            {
                m_RM[i] = new EvtRM();
                i++;
            }
            while (i < SX2000DEF.RM_MAX);
        }

        /// <summary>
        /// リソースを解放する。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 配列インデクサ
        /// <summary>
        /// Read-only over 0..63. A bad index marks every EvtRM and all their keys invalid, then
        /// returns a new EvtRM that is not stored.
        /// </summary>
        public EvtRM this[int no]
        {
            get
            {
                if (no >= 0 && no <= 63)
                {
                    return m_RM[no];
                }
                else
                {
                    InvalidValue = true;
                    return new EvtRM();
                }
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// True at the first EvtRM whose own flag or any of its keys reports Editing.
        /// </summary>
        public bool Editing
        {
            get
            {
                int i;
                bool result = false;

                for (i = 0; result == false; i++)
                {
                    if (m_RM[i].Editing)
                    {
                        result = true;
                    }
                    if (i >= m_RM.Length - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            // Pushes the value into each EvtRM, and from there into each of its keys.
            set
            {
                int i;
                for (i = 0; i < m_RM.Length; i++)
                {
                    m_RM[i].Editing = value;
                }
            }
        }
        /// <summary>
        /// Same short-circuit scan as Editing, over InvalidValue.
        /// </summary>
        public bool InvalidValue
        {
            get
            {
                int i;
                bool result = false;

                for (i = 0; result == false; i++)
                {
                    if (m_RM[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= m_RM.Length - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            set
            {
                int i;
                for (i = 0; i < m_RM.Length; i++)
                {
                    m_RM[i].InvalidValue = value;
                }
            }
        }
        #endregion
        #region メソッド
        public void Copy(EvtRMList src)
        {
            int i;
            // RM_MAX is the constructor's size and m_RM.Length.
            for (i = 0; i < SX2000DEF.RM_MAX; i++)
            {
                m_RM[i].Copy(src.m_RM[i]);
            }
        }
        #endregion

        #region リソースの開放

        /// <summary>
        /// 実際のリソースの開放処理。
        /// </summary>
        /// <param name="bManaged">マネージオブジェクトを解放するとき(Dispose)はtrue;
        /// アンマネージ・リソースを解放するとき(ファイナライザー)はfalse.</param>
        protected virtual void Dispose(bool bManaged)
        {
        }
        #endregion

    }

    /// <summary>
    /// One CI entry: an array of EvtFuncKey control inputs sized by CICTRL_MAX, with the same
    /// own-flag-plus-elements scheme as EvtAO and EvtRM.
    /// </summary>
    public class EvtCI : IDisposable
    {
        #region フィールド
        private EvtFuncKey[] m_CtrlInput;

        //編集フラグ
        private bool m_bEditing;

        //不正値フラグ
        private bool m_bInvalidValue;
        //この時点で読み込んだデータがエラー（不正値）を含んでいるかどうか
        #endregion
        #region コンストラクタ
        public EvtCI()
        {
            // Filled with a do-while, so slot 0 is written before the bound is tested.
            m_CtrlInput = new EvtFuncKey[SX2000DEF.CICTRL_MAX];
            int no = 0;
            do
            {
                m_CtrlInput[no] = new EvtFuncKey();
                no++;
            }
            while (no < SX2000DEF.CICTRL_MAX);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 配列インデクサ
        /// <summary>
        /// Seen as CtrlInput by other .NET languages; indexes 0..31. Set replaces the slot with the
        /// caller's object and raises m_bEditing only if Equal reports a difference. Out-of-range
        /// get and set both raise m_bInvalidValue.
        /// </summary>
        [IndexerName("CtrlInput")]
        public EvtFuncKey this[int no]
        {
            get
            {
                if (no >= 0 && no <= 31)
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
                if (no >= 0 && no <= 31)
                {
                    if (m_CtrlInput[no].Equal(value) == false)
                    {
                        m_bEditing = true;
                    }
                    m_CtrlInput[no] = value;
                }
                else
                {
                    m_bInvalidValue = true;
                }
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// Starts from the entry's own flag, so a changing assignment through the indexer makes
        /// this true even when no key's own flag is set.
        /// </summary>
        public bool Editing
        {
            get
            {
                int i;
                bool result = m_bEditing;

                for (i = 0; result == false; i++)
                {
                    if (m_CtrlInput[i].Editing)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.CICTRL_MAX - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            // Sets or clears the entry's flag and each control input's flag together.
            set
            {
                int i;
                m_bEditing = value;
                for (i = 0; i < SX2000DEF.CICTRL_MAX; i++)
                {
                    m_CtrlInput[i].Editing = value;
                }
            }
        }
        /// <summary>
        /// Mirrors Editing; the own flag covers bad indexes passed to the indexer.
        /// </summary>
        public bool InvalidValue
        {
            get
            {
                int i;
                bool result = m_bInvalidValue;

                for (i = 0; result == false; i++)
                {
                    if (m_CtrlInput[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= SX2000DEF.CICTRL_MAX - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            set
            {
                int i;
                m_bInvalidValue = value;
                for (i = 0; i < SX2000DEF.CICTRL_MAX; i++)
                {
                    m_CtrlInput[i].InvalidValue = value;
                }
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Copies each control input into the existing key object; the entry's own flags are not
        /// copied.
        /// </summary>
        public void Copy(EvtCI src)
        {
            int i;
            for (i = 0; i < SX2000DEF.CICTRL_MAX; i++)
            {
                m_CtrlInput[i].Copy(src.m_CtrlInput[i]);
            }
        }
        #endregion

        #region リソースの開放

        /// <summary>
        /// 実際のリソースの開放処理。
        /// </summary>
        /// <param name="bManaged">マネージオブジェクトを解放するとき(Dispose)はtrue;
        /// アンマネージ・リソースを解放するとき(ファイナライザー)はfalse.</param>
        protected virtual void Dispose(bool bManaged)
        {
        }
        #endregion

    }

    /// <summary>
    /// List of 32 EvtCI entries. The size is the literal 32, which matches the 0..31 indexer range
    /// and the Copy loop.
    /// </summary>
    public class EvtCIList : IDisposable
    {
        #region フィールド
        private EvtCI[] m_CI;
        #endregion
        #region コンストラクタ
        public EvtCIList()
        {
            // Editing and InvalidValue scan up to m_CI.Length while Copy counts to 32. Both agree
            // because this array is never reallocated.
            m_CI = new EvtCI[32];
            int i = 0;
            do
            {
                m_CI[i] = new EvtCI();
                i++;
            }
            while (i < 32);
        }

        /// <summary>
        /// リソースを解放する。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 配列インデクサ
        /// <summary>
        /// Read-only over 0..31. A bad index marks every EvtCI and their inputs invalid before
        /// returning a new EvtCI that is not stored.
        /// </summary>
        public EvtCI this[int no]
        {
            get
            {
                if (no >= 0 && no <= 31)
                {
                    return m_CI[no];
                }
                else
                {
                    InvalidValue = true;
                    return new EvtCI();
                }
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// True at the first EvtCI that reports Editing, through its own flag or through one of its
        /// inputs.
        /// </summary>
        public bool Editing
        {
            get
            {
                int i;
                bool result = false;

                for (i = 0; result == false; i++)
                {
                    if (m_CI[i].Editing)
                    {
                        result = true;
                    }
                    if (i >= m_CI.Length - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            set
            {
                int i;
                for (i = 0; i < m_CI.Length; i++)
                {
                    m_CI[i].Editing = value;
                }
            }
        }
        public bool InvalidValue
        {
            get
            {
                int i;
                bool result = false;

                for (i = 0; result == false; i++)
                {
                    if (m_CI[i].InvalidValue)
                    {
                        result = true;
                    }
                    if (i >= m_CI.Length - 1)
                    {
                        break;
                    }
                }
                return result;
            }
            set
            {
                int i;
                for (i = 0; i < m_CI.Length; i++)
                {
                    m_CI[i].InvalidValue = value;
                }
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// src is another EvtCIList, so it also has exactly 32 entries.
        /// </summary>
        public void Copy(EvtCIList src)
        {
            int i;
            for (i = 0; i < 32; i++)
            {
                m_CI[i].Copy(src.m_CI[i]);
            }
        }
        #endregion

        #region リソースの開放

        /// <summary>
        /// 実際のリソースの開放処理。
        /// </summary>
        /// <param name="bManaged">マネージオブジェクトを解放するとき(Dispose)はtrue;
        /// アンマネージ・リソースを解放するとき(ファイナライザー)はfalse.</param>
        protected virtual void Dispose(bool bManaged)
        {
        }
        #endregion

    }

    /// <summary>
    /// Root of the tree: one EvtSystem, one EvtSM and the four lists. It ORs their flags together
    /// and forwards Copy to each of them.
    /// </summary>
    public class SMEvent : IDisposable
    {
        #region フィールド
        private EvtSystem m_System;
        private EvtSM m_SM;
        private EvtAIList m_AI;
        private EvtAOList m_AO;
        private EvtRMList m_RM;
        private EvtCIList m_CI;
        #endregion
        #region コンストラクタ
        public SMEvent()
        {
            // All six parts are created here, so the flag accessors and Copy can use them without
            // null checks unless System or SM is later set to null.
            m_System = new EvtSystem();
            m_SM = new EvtSM();
            m_AI = new EvtAIList();
            m_AO = new EvtAOList();
            m_RM = new EvtRMList();
            m_CI = new EvtCIList();
        }

        /// <summary>
        /// Calls Dispose(true), then suppresses finalization; the child parts are not disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Replaces the whole EvtSystem object. The new object's flags then feed Editing and
        /// InvalidValue, and Copy writes into it instead of the one the constructor made.
        /// </summary>
        public EvtSystem System
        {
            get { return m_System; }
            set { m_System = value; }
        }
        /// <summary>
        /// Replaceable in the same way as System, with the same effect on the flags and on Copy.
        /// </summary>
        public EvtSM SM
        {
            get { return m_SM; }
            set { m_SM = value; }
        }
        /// <summary>
        /// Get-only, so the list created in the constructor stays for the lifetime of this SMEvent;
        /// callers change its contents, not the reference.
        /// </summary>
        public EvtAIList AI
        {
            get
            {
                return m_AI;
            }
        }
        public EvtAOList AO
        {
            get
            {
                return m_AO;
            }
        }
        public EvtRMList RM
        {
            get
            {
                return m_RM;
            }
        }
        public EvtCIList CI
        {
            get
            {
                return m_CI;
            }
        }
        /// <summary>
        /// The || chain is evaluated left to right and stops at the first part that reports true.
        /// For example, an edited System part means none of the lists are scanned.
        /// </summary>
        public bool Editing
        {
            get
            {
                bool result = false;
                if ((m_System.Editing || m_SM.Editing) || m_AI.Editing || m_AO.Editing || m_RM.Editing || m_CI.Editing)
                {
                    result = true;
                }
                return result;
            }
            // Sets all six parts in turn; false clears every edit mark in the tree.
            set
            {
                m_System.Editing = value;
                m_SM.Editing = value;
                m_AI.Editing = value;
                m_AO.Editing = value;
                m_RM.Editing = value;
                m_CI.Editing = value;
            }
        }
        /// <summary>
        /// Same left-to-right short circuit over InvalidValue. An out-of-range index on any list
        /// below makes this return true.
        /// </summary>
        public bool InvalidValue
        {
            get
            {
                bool result = false;
                if ((m_System.InvalidValue || m_SM.InvalidValue) || m_AI.InvalidValue || m_AO.InvalidValue || m_RM.InvalidValue || m_CI.InvalidValue)
                {
                    result = true;
                }
                return result;
            }
            set
            {
                m_System.InvalidValue = value;
                m_SM.InvalidValue = value;
                m_AI.InvalidValue = value;
                m_AO.InvalidValue = value;
                m_RM.InvalidValue = value;
                m_CI.InvalidValue = value;
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Copies part by part into the existing objects, in field order; src must be non-null and
        /// have all six parts present.
        /// </summary>
        public void Copy(SMEvent src)
        {
            m_System.Copy(src.m_System);
            m_SM.Copy(src.m_SM);
            m_AI.Copy(src.m_AI);
            m_AO.Copy(src.m_AO);
            m_RM.Copy(src.m_RM);
            m_CI.Copy(src.m_CI);
        }
        #endregion

        #region リソースの開放

        /// <summary>
        /// 実際のリソースの開放処理。
        /// </summary>
        /// <param name="bManaged">マネージオブジェクトを解放するとき(Dispose)はtrue;
        /// アンマネージ・リソースを解放するとき(ファイナライザー)はfalse.</param>
        protected virtual void Dispose(bool bManaged)
        {
        }
        #endregion

    }
}
