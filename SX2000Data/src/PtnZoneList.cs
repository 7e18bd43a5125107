/*
 * Owns 128 zone patterns, numbered 1 to 128, and treats them as one unit. Editing and InvalidValue
 * merge the zones' flags, and InvalidValue also includes the list's own bad-index flag. The
 * indexer returns the stored zone for a zero-based index, and Copy fills the existing zones from
 * another list.
 */
using System;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class PtnZoneList : IDisposable
    {
        private PtnZone[] m_Zone;

		/// <summary>値エラー</summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool			m_bInvalidValue;

		//-----------------------------------------------
        public PtnZoneList()
        {
            // The count of 128 is fixed here; index i holds the zone numbered i + 1.
            m_Zone	= new PtnZone[128];

            for(int i=0; i<128; i++)
            {
                m_Zone[i] = new PtnZone(1 + i);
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
				for(int i=0; i<m_Zone.Length; i++)
				{
					if(m_Zone[i].Editing)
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
				for(int i=0; i<m_Zone.Length; i++)
				{
					m_Zone[i].Editing = value;
				}
			}
		}
		/// <summary>値エラー</summary>
		public bool InvalidValue
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{ 
				// Starts from the list's own bad-index flag and then ORs in each zone's flag; the
				// setter clears or sets both levels together.
				bool	bInvalidValue = m_bInvalidValue;
				for(int i=0; i<m_Zone.Length; i++)
				{
					if(m_Zone[i].InvalidValue)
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
				for(int i=0; i<m_Zone.Length; i++)
				{
					m_Zone[i].InvalidValue	= value;
				}
				m_bInvalidValue	= value; 
			}
		}
		#endregion
		public PtnZone this[int no]
		{
			get
			{
				if(0 <= no && no < m_Zone.Length)
				{
					return m_Zone[no];
				}
				else
				{
					// A bad index, such as -1, flags the list and returns a detached zone numbered
					// 0, so writes made to it do not reach the list.
					m_bInvalidValue = true; 
					return new PtnZone(0);
				}
			}
		}

		public void Copy(PtnZoneList src)
		{
			for(int i=0; i<m_Zone.Length; i++)
			{
				// Both lists hold 128 zones from their constructors, so every index is present in
				// src; zones are filled in place, so earlier references stay valid.
				m_Zone[i].Copy( src.m_Zone[i] );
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
