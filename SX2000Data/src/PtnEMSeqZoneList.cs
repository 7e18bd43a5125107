/*
 * Owns EMSEQZONEPTN_MAX zone patterns, numbered from 1. When building selection lists, it keeps
 * only the patterns whose IsValid returns true. Editing and InvalidValue merge the patterns'
 * flags, and InvalidValue also includes the list's own flag for bad indexes. The indexer returns
 * the stored objects by zero-based index, and Copy writes into those same objects in place.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class PtnEMSeqZoneList : IDisposable
    {
        private PtnEMSeqZone[] m_EMSeqZone;

		/// <summary>値エラー</summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool			m_bInvalidValue;

		//-----------------------------------------------
        public PtnEMSeqZoneList()
        {
            // Index i holds the pattern numbered i + 1, so index 0 is pattern 1.
            m_EMSeqZone	= new PtnEMSeqZone[SX2000DEF.EMSEQZONEPTN_MAX];

            for(int i=0; i<SX2000DEF.EMSEQZONEPTN_MAX; i++)
            {
                m_EMSeqZone[i] = new PtnEMSeqZone(1 + i);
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
				for(int i=0; i<m_EMSeqZone.Length; i++)
				{
					if(m_EMSeqZone[i].Editing)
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
				for(int i=0; i<m_EMSeqZone.Length; i++)
				{
					m_EMSeqZone[i].Editing = value;
				}
			}
		}
		/// <summary>値エラー</summary>
		public bool InvalidValue
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{ 
				// Starts from the list's own bad-index flag and then ORs in each pattern's flag;
				// the setter clears or sets both levels together.
				bool	bInvalidValue = m_bInvalidValue;
				for(int i=0; i<m_EMSeqZone.Length; i++)
				{
					if(m_EMSeqZone[i].InvalidValue)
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
				for(int i=0; i<m_EMSeqZone.Length; i++)
				{
					m_EMSeqZone[i].InvalidValue	= value;
				}
				m_bInvalidValue	= value; 
			}
		}
		#endregion
		public PtnEMSeqZone this[int no]
		{
			get
			{
				if(0 <= no && no < m_EMSeqZone.Length)
				{
					return m_EMSeqZone[no];
				}
				else
				{
					// A bad index flags the list and returns a detached pattern numbered 0, so
					// writes made to it never reach the array.
					m_bInvalidValue = true; 
					return new PtnEMSeqZone(0);
				}
			}
		}

		public void Copy(PtnEMSeqZoneList src)
		{
			for(int i=0; i<m_EMSeqZone.Length; i++)
			{
				m_EMSeqZone[i].Copy( src.m_EMSeqZone[i] );
			}
		}

		[return:MarshalAs(UnmanagedType.U1)]
		public bool IsValidPattern()
		{
			// Stops at the first valid pattern; false means that a selection list would hold
			// nothing but the optional none entry.
			for(int no=0; no<SX2000DEF.EMSEQZONEPTN_MAX; no++)
			{
				PtnEMSeqZone	emSeq = m_EMSeqZone[no];
				if(emSeq.IsValid())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 接続先選択一覧にセットする波形一覧
		/// </summary>
		/// <param name="bNone">none 先頭に表示するかどうか</param>
		/// <returns></returns>
		public PtnEMSeqZone[] GetValidList(
			[MarshalAs(UnmanagedType.U1)] bool	bNone )
		{
			int				no;
			// Only valid patterns are appended, so result positions no longer match pattern
			// numbers. For example, if only patterns 2 and 5 are valid and bNone is set, the
			// result is none, pattern 2, pattern 5.
			PtnEMSeqZone[]	valid = new PtnEMSeqZone[0];
			if( bNone )
			{
				Array.Resize(ref valid, 1);
				valid[0] = new PtnEMSeqZone(0);
				valid[0].Name = Language.Current.Comm.None.Text;
			}

			for(no=0; no<SX2000DEF.EMSEQZONEPTN_MAX; no++)
			{
				PtnEMSeqZone	emSeq = m_EMSeqZone[no];
				if(emSeq.IsValid())
				{
					int idx = valid.Length;
					Array.Resize(ref valid, idx + 1);
					valid[idx] = emSeq;
				}
			}
			return valid;
		}

		public ArrayList GetValidStringArrayList(
			[MarshalAs(UnmanagedType.U1)] bool	bNone)
		{
			int			no;
			ArrayList	ar = new ArrayList();
			
			if( bNone )
			{
				ar.Add(Language.Current.Comm.None.Text);	// 先頭は[none]
			}
			for(no=0; no<SX2000DEF.EMSEQZONEPTN_MAX; no++)
			{
				PtnEMSeqZone	emSeq = m_EMSeqZone[no];
				if(emSeq.IsValid())
				{
					// The label uses no + 1, the pattern's own number, so skipped patterns leave
					// gaps in the text, such as labels 002 and then 005.
					ar.Add(string.Format("{0:d3}: {1}", no+1, emSeq.Name));
				}
			}
			return ar;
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
