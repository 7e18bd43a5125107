/*
 * Owns the fixed array of EvMessage slots, numbered from 1, and exposes them by index, combining
 * the per-slot Editing and InvalidValue flags into list-wide values. An out-of-range index does
 * not throw; it flags the list and hands back a detached message. Clear resets every slot, and
 * GetEntryMaxNumber finds the highest registered one.
 */
using System;
using System.Runtime.InteropServices;

namespace SX2000Data {
    public class EvMessageList : IDisposable {

        public EvMessageList() {
            // The left-hand index is evaluated before ++i, so slot 0 gets number 1 and slot k gets
            // k+1. Setting Editing to false afterwards clears every slot's flag.
            m_Items = new EvMessage[SX2000DEF.EVMSG_MAX];
            int i = 0;
            do {
                m_Items[i] = new EvMessage(++i);
            } while(i < SX2000DEF.EVMSG_MAX);
            Editing = false;
        }
        ~EvMessageList() {
        }

        private EvMessage[] m_Items;
        private bool m_InvalidValue;    // 実態設定範囲内

        public EvMessage get_Item(int index) {
            // The uint cast turns a negative index into a large value, so one test accepts only 0
            // to 31. Any other index raises the list's invalid flag and returns a new message
            // numbered index + 1 (40 gives 41). That message is not stored, so writes to it are
            // lost.
            if((uint)index <= 31) {
                return m_Items[index];
            }
            m_InvalidValue = true;
            return new EvMessage(index + 1);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        public EvMessage this[int index] {
            get {
                if((uint)index <= 31) {
                    return m_Items[index];
                }
                m_InvalidValue = true;
                return new EvMessage(index + 1);
            }
        }

        public int Count { get { return m_Items.Length; } }

        public bool Editing {           // 編集リクエスト
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                int i;
                bool ret = false;
                // True as soon as any slot is editing; the list keeps no editing flag of its own.
                for(i = 0; i < m_Items.Length; i++) {
                    if(m_Items[i].Editing) {
                        ret = true;
                        break;
                    }
                }
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                for(int i = 0; i < m_Items.Length; i++) {
                    m_Items[i].Editing = value;
                }
            }
        }
        public bool InvalidValue {      // 実態設定の設定来
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                int i;
                // Combines the list's own out-of-range flag with every slot's flag; the setter
                // clears or sets both.
                bool ret = m_InvalidValue;
                for(i = 0; i < m_Items.Length; i++) {
                    if(m_Items[i].InvalidValue) {
                        ret = true;
                        break;
                    }
                }
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                for(int i = 0; i < m_Items.Length; i++) {
                    m_Items[i].InvalidValue = value;
                }
                m_InvalidValue = value;
            }
        }

        public void Clear() {
            int i = 0;
            // Delete results are ignored; each slot that changed raises its own Editing.
            do {
                m_Items[i].Delete(); 
                i++;
            } while(i < SX2000DEF.EVMSG_MAX);
        }

        /// <summary>
        /// Scans from the last slot down and returns the 1-based number of the highest slot with a
        /// non-empty Path, or 0 when none is registered. For example, if only the slots at index 0
        /// and 4 have a Path, it returns 5.
        /// </summary>
        public int GetEntryMaxNumber() {
	        int i = SX2000DEF.EVMSG_MAX;
	        do {
		        if(m_Items[i - 1].IsEntry()) {
			        return i;
		        }
		        i--;
	        } while(i > 0);
	        return 0;
        }

        ////
        // IDisposable メンバ
        ////

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
