/*
 * Keeps a fixed set of AI slots, one per possible unit up to SX2000DEF.AI_MAX, and lets Count
 * decide how many of them are in use. The constructor and Clear build every slot up front, so the
 * array never grows or shrinks. Setting Count turns Enabled on for the slots below it and off for
 * the rest. Editing and InvalidValue give one list-wide view of the per-slot flags: reads report
 * whether any slot is set, and writes are copied to every slot. A bad index or Count also raises
 * the list's own invalid flag, which InvalidValue includes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    /// <summary>
    /// AIリスト
    /// </summary>
    public class AIList : IDisposable
    {
        /// <summary>
        /// 個数
        /// </summary>
        private Int32 m_Count;

        /// <summary>
        /// AI
        /// </summary>
        private SX2000AI[] m_Items;

        /// <summary>
        /// Row関連でValueで指定した値を違反している時のフラグ
        /// </summary>
        private bool m_InvalidValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AIList()
        {
            // Count reports 1 here, yet the loop below disables every slot; Enabled and Count
            // agree only after the Count setter next runs.
            this.m_Count = 1;
            // The array always holds AI_MAX slots, so indexes 0 to AI_MAX-1 stay valid whatever
            // Count says.
            this.m_Items = new SX2000AI[SX2000DEF.AI_MAX];

            for (Int32 i = 0; i < this.m_Items.Length; i++)
            {
                this.m_Items[i] = new SX2000AI();

                ConnectUnit sourceConnect;
                // Each slot is bound to the SM unit whose number equals its own index, with
                // channel and cascade 0; for example, slot 5 gets UnitNo 5.
                sourceConnect.Kind = EnumUnitKind.SM;
                sourceConnect.UnitNo = (Byte)i;
                sourceConnect.Channel = (Byte)0;
                sourceConnect.Cascade = (Byte)0;
                this.m_Items[i].Connect = sourceConnect;

                this.m_Items[i].SetDefault();

                // デフォルトはFalse
                this.m_Items[i].Enabled = false;
            }

            // This runs last, so no slot leaves the constructor still marked as edited by
            // SetDefault or the Enabled assignment above.
            this.Editing = false;
        }

        /// <summary>
        /// 指定した位置のオブジェクトを返します。
        /// </summary>
        /// <param name="index">取得するオブジェクトのインデックス</param>
        /// <returns>オブジェクト</returns>
        public SX2000AI get_Item(Int32 index)
        {
            SX2000AI item;
            // An out-of-range index does not throw. It sets the list's invalid flag and returns a
            // new item that is not stored, so changes made to it are lost, and InvalidValue
            // reports true until it is reset.
            if ((0 <= index) && (index < this.m_Items.Length))
            {
                item = this.m_Items[index];
            }
            else
            {
                this.m_InvalidValue = true;
                item = new SX2000AI();
            }
            return item;
        }

        /// <summary>
        /// Count is the number of enabled slots, not the array length, which stays at AI_MAX.
        /// </summary>
        public Int32 Count
        {
            get
            {
                return this.m_Count;
            }
            set
            {
                // A negative value becomes 1, and a value above AI_MAX becomes AI_MAX and also
                // raises the invalid flag. A value of 0 is kept and disables every slot. For
                // example, Count = 3 enables slots 0 to 2 and disables the rest.
                if (0 > value)
                {
                    value = 1;
                }
                else if (value > SX2000DEF.AI_MAX)
                {
                    value = SX2000DEF.AI_MAX;
                    this.m_InvalidValue = true;
                }
                this.m_Count = value;
                // The loop covers every slot, not just the new range, so lowering Count disables
                // the slots above it again.
                for (Int32 i = 0; i < SX2000DEF.AI_MAX; i++)
                {
                    // Enabled反映
                    this.m_Items[i].Enabled = (i < m_Count);
                }
            }
        }

        /// <summary>
        /// 指定した位置のオブジェクトを返します。
        /// </summary>
        /// <param name="index">取得するオブジェクトのインデックス</param>
        /// <returns>オブジェクト</returns>
        [IndexerName("Items")]
        public SX2000AI this[Int32 index]
        {
            get
            {
                SX2000AI item;
                // Same bounds rule as get_Item: out of range sets the list flag and hands back a
                // detached new item.
                if ((0 <= index) && (index < this.m_Items.Length))
                {
                    item = this.m_Items[index];
                }
                else
                {
                    this.m_InvalidValue = true;
                    item = new SX2000AI();
                }
                return item;
            }
        }

        /// <summary>
        /// The getter is true if any slot is editing and stops scanning at the first one it finds.
        /// The setter writes the value to every slot. The list keeps no editing flag of its own.
        /// </summary>
        public Boolean Editing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Int32 index = 0;
                Boolean editing = false;
                if (index < this.m_Items.Length)
                {
                    while (editing == false)
                    {
                        if (this.m_Items[index].Editing)
                        {
                            editing = true;
                        }
                        index++;
                        if (index >= this.m_Items.Length)
                        {
                            break;
                        }
                    }
                }
                return editing;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Int32 index = 0;
                if (index < this.m_Items.Length)
                {
                    while (true)
                    {
                        this.m_Items[index].Editing = value;
                        index++;
                        if (index >= this.m_Items.Length)
                        {
                            break;
                        }
                    }
                }
            }
        }

        public Boolean InvalidValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Int32 index = 0;
                // Starts from the list's own flag, raised by bad indexes or Count values, then ORs
                // in each slot's flag.
                Boolean invalid = this.m_InvalidValue;
                if (index < this.m_Items.Length)
                {
                    while (invalid == false)
                    {
                        if (this.m_Items[index].InvalidValue)
                        {
                            invalid = true;
                        }
                        index++;
                        if (index >= this.m_Items.Length)
                        {
                            break;
                        }
                    }
                }
                return invalid;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writing false is how both levels are cleared: every slot's flag and the list's
                // own flag are overwritten.
                Int32 index = 0;
                if (index < this.m_Items.Length)
                {
                    while (true)
                    {
                        this.m_Items[index].InvalidValue = value;
                        index++;
                        if (index >= this.m_Items.Length)
                        {
                            break;
                        }
                    }
                }
                this.m_InvalidValue = value;
            }
        }

        /// <summary>
        /// Count becomes 0, and every slot is replaced by a new item with the same SM connection
        /// and defaults. Unlike the constructor, Enabled and Editing are not set here, and the
        /// list's invalid flag is left as it was. Items that callers already hold are no longer
        /// part of the list.
        /// </summary>
        public void Clear()
        {
            this.m_Count = 0;

            for (Int32 i = 0; i < this.m_Items.Length; i++)
            {
                this.m_Items[i] = new SX2000AI();

                ConnectUnit sourceConnect;
                sourceConnect.Kind = EnumUnitKind.SM;
                sourceConnect.UnitNo = (Byte)i;
                sourceConnect.Channel = (Byte)0;
                sourceConnect.Cascade = (Byte)0;
                this.m_Items[i].Connect = sourceConnect;

                this.m_Items[i].SetDefault();
            }
        }

        /// <summary>
        /// Holds nothing to release; this is only the override point for the dispose pattern.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
