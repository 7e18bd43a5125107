/*
 * Keeps a variable-length, ordered list of CO items in a plain array that is resized on every Add,
 * Insert, Delete or Clear, so Count is always the array length. Reads with a bad index do not
 * throw: they raise the list's invalid flag and return a detached new item. Insert and Delete, by
 * contrast, throw on a bad index. Editing and InvalidValue combine the per-item flags: reads
 * report whether any item is set, and writes are copied to every item.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    /// <summary>
    /// COリスト
    /// </summary>
    public class COList : IDisposable
    {
        /// <summary>
        /// CO
        /// </summary>
        private SX2000CO[] m_Items;

        /// <summary>
        /// Row関連でValueで指定した値を違反している時のフラグ
        /// </summary>
        private bool m_InvalidValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public COList()
        {
            // The list starts as an empty array rather than null, so Count and the flag loops work
            // before anything is added.
            this.m_Items = new SX2000CO[0];
        }

        /// <summary>
        /// 指定した位置のオブジェクトを返します。
        /// </summary>
        /// <param name="index">取得するオブジェクトのインデックス</param>
        /// <returns>オブジェクト</returns>
        public SX2000CO get_Item(Int32 index)
        {
            SX2000CO item;
            // An out-of-range index sets the list's invalid flag and returns a new item that is
            // not stored, so changes made to it are lost.
            if ((0 <= index) && (this.m_Items.Length > index))
            {
                item = this.m_Items[index];
            }
            else
            {
                this.m_InvalidValue = true;
                item = new SX2000CO();
            }
            return item;
        }

        public Int32 Count
        {
            get
            {
                // There is no separate counter; the array is always exactly as long as the list.
                return this.m_Items.Length;
            }
        }

        /// <summary>
        /// 指定した位置のオブジェクトを返します。
        /// </summary>
        /// <param name="index">取得するオブジェクトのインデックス</param>
        /// <returns>オブジェクト</returns>
        [IndexerName("Items")]
        public SX2000CO this[Int32 index]
        {
            get
            {
                SX2000CO item;
                if ((0 <= index) && (this.m_Items.Length > index))
                {
                    item = this.m_Items[index];
                }
                else
                {
                    this.m_InvalidValue = true;
                    item = new SX2000CO();
                }
                return item;
            }
        }

        public Int32 Add(SX2000CO value)
        {
            // Each call copies the array into one a slot longer. The return value is the new
            // item's index, which equals the old length; for example, adding to an empty list
            // returns 0.
            Int32 length = this.m_Items.Length;
            Array.Resize(ref this.m_Items, length + 1);
            this.m_Items[length] = value;
            return length;
        }

        public Int32 Insert(Int32 index, SX2000CO value)
        {
            // Valid indexes run from 0 to Count inclusive, and Count appends. For example, with 2
            // items, inserting at 0 resizes to 3, shifts both items up one place, then stores the
            // value at 0.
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
                    // Later items move down one place over the removed one before the last slot is
                    // cut off. The method returns true or throws; it never returns false.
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
                // Starts from the list's own flag, raised by bad read indexes, then ORs in each
                // item's flag.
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
