/*
 * Owns a fixed array of EMSEQSOUNDPTN_MAX sound patterns, numbered from 1. It merges their
 * per-item Editing and InvalidValue flags into list-wide values. The indexer hands out the stored
 * objects themselves, so edits made through it change the list directly. GetValidList and
 * GetValidStringArrayList build selection lists that hold every pattern, optionally led by a none
 * entry.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace SX2000Data
{
    public class PtnEMSeqSoundList : IDisposable
    {
        private PtnEMSeqSound[] m_EMSeqSound;

		/// <summary>値エラー</summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool			m_bInvalidValue;

		//-----------------------------------------------
        public PtnEMSeqSoundList()
        {
			// Index i holds the pattern numbered i + 1, so index 0 is pattern 1.
			m_EMSeqSound	= new PtnEMSeqSound[SX2000DEF.EMSEQSOUNDPTN_MAX];

			for(int i=0; i<SX2000DEF.EMSEQSOUNDPTN_MAX; i++)
			{
				m_EMSeqSound[i] = new PtnEMSeqSound(1 + i);
			}
        }

		#region プロパティ
		/// <summary>エディット状態</summary>
		public bool Editing
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{ 
				// Returns true as soon as any pattern is being edited; the list keeps no editing
				// flag of its own.
				bool	bEditing = false;
				for(int i=0; i<m_EMSeqSound.Length; i++)
				{
					if(m_EMSeqSound[i].Editing)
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
				for(int i=0; i<m_EMSeqSound.Length; i++)
				{
					m_EMSeqSound[i].Editing = value;
				}
			}
		}
		/// <summary>値エラー</summary>
		public bool InvalidValue
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{ 
				// Starts from the list's own flag, which the indexer sets on a bad index, and then
				// ORs in each pattern's flag.
				bool	bInvalidValue = m_bInvalidValue;
				for(int i=0; i<m_EMSeqSound.Length; i++)
				{
					if(m_EMSeqSound[i].InvalidValue)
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
				// Sets the flag on every pattern and on the list alike, so assigning false clears
				// all error state at once.
				for(int i=0; i<m_EMSeqSound.Length; i++)
				{
					m_EMSeqSound[i].InvalidValue	= value;
				}
				m_bInvalidValue	= value; 
			}
		}
		#endregion
		public PtnEMSeqSound this[int no]
		{
			get
			{
				if(0 <= no && no < m_EMSeqSound.Length)
				{
					return m_EMSeqSound[no];
				}
				else
				{
					// A bad index flags the list and returns a fresh pattern numbered 0 that is
					// not in the array, so any changes made to it are lost.
					m_bInvalidValue = true; 
					return new PtnEMSeqSound(0);
				}
			}
		}

		public void Copy(PtnEMSeqSoundList src)
		{
			for(int i=0; i<m_EMSeqSound.Length; i++)
			{
				// Copies pattern by pattern into the existing objects, so references already
				// handed out by the indexer stay valid.
				m_EMSeqSound[i].Copy( src.m_EMSeqSound[i] );
			}
		}

		[return:MarshalAs(UnmanagedType.U1)]
		public bool IsValidPattern()
		{
			return true;	// 必ずデフォルトで効果音ありになっている
		}

		/// <summary>
		/// 接続先選択一覧にセットする効果音一覧
		/// </summary>
		/// <param name="bNone">none 先頭に表示するかどうか</param>
		/// <returns></returns>
		public PtnEMSeqSound[] GetValidList(
			[MarshalAs(UnmanagedType.U1)] bool	bNone )
		{
			// The array grows by one for each entry. With bNone set, a placeholder numbered 0 and
			// named with the localized none text comes first, so index k of the result is pattern
			// k; without it, index k is pattern k + 1.
			PtnEMSeqSound[]	valid = new PtnEMSeqSound[0];
			if( bNone )
			{
				Array.Resize(ref valid, 1);
				valid[0] = new PtnEMSeqSound(0);
				valid[0].Name = Language.Current.Comm.None.Text;
			}
			int no = 0;
			do
			{
				int idx = valid.Length;
				Array.Resize(ref valid, idx + 1);
				valid[idx] = m_EMSeqSound[no];
				no = no + 1;
			}
			while( no < SX2000DEF.EMSEQSOUNDPTN_MAX );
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
			no = 0;
			do
			{
				int	noPlus1 = no + 1;
				// Each label is the pattern number in three digits followed by the name; for
				// example, index 6 gives "007: " and then the name.
				ar.Add(string.Format("{0:d3}: {1}", noPlus1, m_EMSeqSound[no].Name));
				no = noPlus1;
			}
			while( no < SX2000DEF.EMSEQSOUNDPTN_MAX );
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
