/*
 * Keeps a growable list of RMSeries items in an array that is resized by one on each Add and
 * emptied by Clear; there is no insert or delete. Reads with a bad index raise the list's own
 * invalid flag and return a detached new item instead of throwing. Editing and InvalidValue
 * combine the per-item flags: reads report whether any item is set, and writes are copied to every
 * item.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    /// <summary>
    /// RMリスト
    /// </summary>
    public class RMList : IDisposable
    {
        /// <summary>
        /// RM
        /// </summary>
        private RMSeries[] m_Items;

        /// <summary>
        /// Row関連でValueで指定した値を違反している時のフラグ
        /// </summary>
        private bool m_InvalidValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RMList()
        {
            // Starts as an empty array, not null, so Count and the flag loops work at once.
            this.m_Items = new RMSeries[0];
        }

        /// <summary>
        /// 指定した位置のオブジェクトを返します。
        /// </summary>
        /// <param name="index">取得するオブジェクトのインデックス</param>
        /// <returns>オブジェクト</returns>
        public RMSeries get_Item(Int32 index)
        {
            RMSeries item;
            // An out-of-range index sets the list's invalid flag and returns a new RMSeries that
            // is not stored, so changes made to it are lost.
            if ((0 <= index) && (this.m_Items.Length > index))
            {
                item = this.m_Items[index];
            }
            else
            {
                this.m_InvalidValue = true;
                item = new RMSeries();
            }
            return item;
        }

        public Int32 Count
        {
            get
            {
                // Count is simply the array length.
                return this.m_Items.Length;
            }
        }

        /// <summary>
        /// 指定した位置のオブジェクトを返します。
        /// </summary>
        /// <param name="index">取得するオブジェクトのインデックス</param>
        /// <returns>オブジェクト</returns>
        [IndexerName("Items")]
        public RMSeries this[Int32 index]
        {
            get
            {
                RMSeries item;
                if ((0 <= index) && (this.m_Items.Length > index))
                {
                    item = this.m_Items[index];
                }
                else
                {
                    this.m_InvalidValue = true;
                    item = new RMSeries();
                }
                return item;
            }
        }

        public void Add(RMSeries value)
        {
            // Copies the array into one a slot longer and stores the value at the old length;
            // unlike the other lists, the new index is not returned.
            Int32 length = this.m_Items.Length;
            Array.Resize(ref this.m_Items, length + 1);
            this.m_Items[length] = value;
        }

        /// <summary>
        /// The getter is true if any item is editing, and false for an empty list. The setter
        /// writes the value to every item.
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
                // Starts from the list's own flag, raised by bad read indexes, then ORs in each
                // item's flag and stops at the first true.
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
                // Writing false clears every item's flag and the list's own flag together.
                this.m_InvalidValue = value;
            }
        }

        public void Clear()
        {
            // Only the items are dropped; the list's invalid flag is kept, so InvalidValue can
            // still be true after Clear.
            Array.Resize(ref this.m_Items, 0);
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
