/*
 * Keeps a variable-length, ordered list of SP items in a plain array that is resized on every Add,
 * Insert, Delete or Clear, so Count is always the array length. Unlike the sibling lists, it has
 * no list-level invalid flag: every bad index, whether in a read, an insert or a delete, throws
 * ArgumentOutOfRangeException. Editing and InvalidValue combine the per-item flags: reads report
 * whether any item is set, and writes are copied to every item.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    /// <summary>
    /// SPリスト
    /// </summary>
    public class SPList : IDisposable
    {
        /// <summary>
        /// SP
        /// </summary>
        private SX2000SP[] m_Items;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SPList()
        {
            // Starts as an empty array, not null, so Count and the flag loops work at once.
            this.m_Items = new SX2000SP[0];
        }

        /// <summary>
        /// 指定した位置のオブジェクトを返します。
        /// </summary>
        /// <param name="index">取得するオブジェクトのインデックス</param>
        /// <returns>オブジェクト</returns>
        public SX2000SP get_Item(Int32 index)
        {
            // Valid indexes are 0 to Count-1; anything else throws rather than returning a
            // placeholder item.
            if ((0 <= index) && (this.m_Items.Length > index))
            {
                return this.m_Items[index];
            }
            throw new ArgumentOutOfRangeException("Items[index]");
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
        public SX2000SP this[Int32 index]
        {
            get
            {
                if ((0 <= index) && (this.m_Items.Length > index))
                {
                    return this.m_Items[index];
                }
                throw new ArgumentOutOfRangeException("Items[index]");
            }
        }

        public Int32 Add(SX2000SP value)
        {
            // Copies the array into one a slot longer and returns the new item's index, which
            // equals the old length.
            Int32 length = this.m_Items.Length;
            Array.Resize(ref this.m_Items, length + 1);
            this.m_Items[length] = value;
            return length;
        }

        public Int32 Insert(Int32 index, SX2000SP value)
        {
            // Valid indexes run from 0 to Count inclusive, and Count appends. For example, with 1
            // item, inserting at 0 moves it to 1 and stores the value at 0.
            if (0 <= index)
            {
                Int32 length = this.m_Items.Length;
                if (length >= index)
                {
                    Array.Resize(ref this.m_Items, length + 1);
                    for (Int32 i = length; i > index; i--)
                    {
                        this.m_Items[i] = this.m_Items[i - 1];
                    }
                    this.m_Items[index] = value;
                    return index;
                }
            }
            // A negative index, or one above Count, throws and leaves the list unchanged.
            throw new ArgumentOutOfRangeException("index");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean Delete(Int32 index)
        {
            if (0 <= index)
            {
                Int32 length = this.m_Items.Length;
                if (length > index)
                {
                    // Later items move down one place over the removed one, then the array shrinks
                    // by one. The method returns true or throws; it never returns false.
                    for (Int32 i = index + 1; i < length; i++)
                    {
                        this.m_Items[i - 1] = this.m_Items[i];
                    }
                    Array.Resize(ref this.m_Items, length - 1);
                    return true;
                }
            }
            throw new ArgumentOutOfRangeException("index");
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
                // With no list-level flag, the result comes only from the items, so an empty list
                // always reads false.
                Boolean invalid = false;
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
                // Writes the value to every item; an empty list keeps no record of it.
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
            }
        }

        public void Clear()
        {
            // Replaces the items with an empty array; nothing else is reset.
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
