/*
 * Owns 128 page patterns, numbered 1 to 128, and treats them as one unit. Editing and InvalidValue
 * merge the pages' flags, and InvalidValue also includes the list's own bad-index flag. The
 * indexer returns the stored page for a zero-based index, and Copy fills the existing pages from
 * another list.
 */
using System;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class PtnPageList : IDisposable
    {
        private PtnPage[] m_Page;

		/// <summary>値エラー</summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool			m_bInvalidValue;

		//-----------------------------------------------
        public PtnPageList()
        {
            // The count of 128 is fixed here; index i holds the page numbered i + 1.
            m_Page	= new PtnPage[128];

            for(int i=0; i<128; i++)
            {
                m_Page[i] = new PtnPage(1 + i);
            }
        }

		#region プロパティ
		/// <summary>エディット状態</summary>
		public bool Editing
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{ 
				bool	bEditing = false;
				for(int i=0; i<m_Page.Length; i++)
				{
					if(m_Page[i].Editing)
					{
						bEditing = true;
						break;
					}
				}
				
				return bEditing; 
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				for(int i=0; i<m_Page.Length; i++)
				{
					m_Page[i].Editing = value;
				}
			}
		}
		/// <summary>値エラー</summary>
		public bool InvalidValue
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{ 
				// Starts from the list's own bad-index flag and then ORs in each page's flag; the
				// setter clears or sets both levels together.
				bool	bInvalidValue = m_bInvalidValue;
				for(int i=0; i<m_Page.Length; i++)
				{
					if(m_Page[i].InvalidValue)
					{
						bInvalidValue = true;
						break;
					}
				}
				
				return bInvalidValue; 
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				for(int i=0; i<m_Page.Length; i++)
				{
					m_Page[i].InvalidValue	= value;
				}
				m_bInvalidValue	= value; 
			}
		}
		#endregion
		public PtnPage this[int no]
		{
			get
			{
				if(0 <= no && no < m_Page.Length)
				{
					return m_Page[no];
				}
				else
				{
					// A bad index, such as 128, flags the list and returns a detached page
					// numbered 0, so writes made to it do not reach the list.
					m_bInvalidValue = true; 
					return new PtnPage(0);
				}
			}
		}

		public void Copy(PtnPageList src)
		{
			for(int i=0; i<m_Page.Length; i++)
			{
				// Both lists hold 128 pages from their constructors, so every index is present in
				// src; pages are filled in place, so earlier references stay valid.
				m_Page[i].Copy( src.m_Page[i] );
			}
		}
		#region IDisposable メンバ
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
		#endregion
	}
}
