/*
 * Gathers the configuration collections: the AI and AO unit lists, the CI, CO and RM lists built
 * from them, the SP list, eight control input names, eight control output names and the
 * EvMessageList. The CI, CO and RM lists do not update themselves; each Update method clears its
 * list and rebuilds it from the current AI or AO units, so call it after those units change. Names
 * fall back to a language default when unset and are packed into fixed 272-byte blocks for output.
 * Editing and InvalidValue combine every child's flag with this object's own and pass assignments
 * on to all of them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SX2000Data {
    public class SMConfig : IDisposable {
        /// <summary>
        /// The name arrays start as eight nulls, and a null entry reads as its default name; the
        /// properties below return the list objects created here.
        /// </summary>
        public SMConfig() {
            m_AIList = new AIList();
            m_AOList = new AOList();
            m_CIList = new CIList();
            m_COList = new COList();
            m_RMList = new RMList();
            m_SPList = new SPList();
            m_CinName = new String[8];
            m_CoutName = new String[8];
            m_EvMsgList = new EvMessageList();
        }

        /// <summary>
        /// Clears RM, then walks every AI in order and slots 0 to 7 of each, checking the unit from
        /// get_Units(n, 0). A non-null, enabled unit whose Code is RM200SA, RM200SF or RM200S is
        /// added as RMSeries, so RM ends up ordered by AI index, then slot.
        /// </summary>
        public void UpdateRMList() {            
            m_RMList.Clear();
            int n;
            for(int id = 0; id < m_AIList.Count; id++) {
		        for(n = 0; n < 8; n++) {
			        if(m_AIList[id].get_Units(n, 0) != null && m_AIList[id].get_Units(n, 0).Enabled) {
				        if(m_AIList[id].get_Units(n, 0).Code == EnumUnit.RM200SA ||
                            m_AIList[id].get_Units(n, 0).Code == EnumUnit.RM200SF ||
                            m_AIList[id].get_Units(n, 0).Code == EnumUnit.RM200S) {
					        SX2000AI ai200 = m_AIList[id];
                            m_RMList.Add((RMSeries)ai200.get_Units(n, 0));
				        }
			        }
		        }
	        }
        }

        /// <summary>
        /// Uses the same pattern over every AO and its SX2000DEF.AOUNIT_MAX slots: enabled units
        /// with Code SX2000CI are added to CI, in AO order and then slot order.
        /// </summary>
        public void UpdateCIList() {
            m_CIList.Clear();
            int n;
            for(int id = 0; id < m_AOList.Count; id++) {
		        for(n = 0; n < SX2000DEF.AOUNIT_MAX; n++) {
			        if(m_AOList[id][n] != null && m_AOList[id][n].Enabled &&
				        m_AOList[id][n].Code == EnumUnit.SX2000CI) {
                            SX2000AO ao = m_AOList[id];
                            m_CIList.Add((SX2000CI)ao[n]);
			        }
		        }
	        }
        }

        /// <summary>
        /// Works like UpdateCIList, but collects units with Code SX2000CO into CO.
        /// </summary>
        public void UpdateCOList() {
            m_COList.Clear();
            int n;
            for(int id = 0; id < m_AOList.Count; id++) {
		        for(n = 0; n < SX2000DEF.AOUNIT_MAX; n++) {
			        if(m_AOList[id][n] != null && m_AOList[id][n].Enabled &&
				        m_AOList[id][n].Code == EnumUnit.SX2000CO) {
                            SX2000AO ao = m_AOList[id];
                            m_COList.Add((SX2000CO)ao[n]);
			        }
		        }
	        }
        }

        // 決まったサイズのbyte配列で取得
        public byte[] GetCINs() {
            // 272 bytes hold eight 34-byte name fields back to back. Name n starts at offset n *
            // 34, so name 2 starts at 68 and name 7 at 238; the loop ends when p reaches 272,
            // after n = 7.
            byte[] res = new byte[272];
            int n;
            int p;
            // まず0クリア
            Array.Clear(res, 0, 272);

            for(n = 0, p = 0; p < 272; n++, p += 34) {
                // Only stored names are encoded with Encoding.Default. A null entry leaves its
                // field as zeros, even though get_CIN would report a default name for it.
                if(!String.IsNullOrEmpty(m_CinName[n])) {
                    System.Text.Encoding.Default.GetBytes(
                        m_CinName[n], 0, m_CinName[n].Length,
                        res, p);
                }
            }
            return res;
        }
        
        // 決まったサイズのbyte配列で取得
        public byte[] GetCOUTs() {
            // Uses the same 8 × 34 layout as GetCINs, built from the output names.
            byte[] res = new byte[272];
            int n;
            int p;
            // まず0クリア
            Array.Clear(res, 0, 272);

            for(n = 0, p = 0; p < 272; n++, p += 34) {
                if(!String.IsNullOrEmpty(m_CoutName[n])) {
                    System.Text.Encoding.Default.GetBytes(
                        m_CoutName[n], 0, m_CoutName[n].Length,
                        res, p);
                }
            }
            return res;
        }

        // 規定データ
        private string GetDefaultCtrlInName(int no) {
            // Formats with no + 1, so index 0 appears as number 1.
            return SX2000Lib.AdjustNameLength(
                String.Format(Language.Current.Comm.DefaultSMCin.Text, no + 1));
        }

        // 規定データ
        private string GetDefaultCtrlOutName(int no) {
            return SX2000Lib.AdjustNameLength(
                String.Format(Language.Current.Comm.DefaultSMCout.Text, no + 1));
        }

        AIList m_AIList;        // AI一覧
        AOList m_AOList;        // AO一覧
        CIList m_CIList;        // CIﾕﾆｯﾄ一覧
        COList m_COList;        // COﾕﾆｯﾄ一覧
        RMList m_RMList;        // RMシリーズ一覧
        SPList m_SPList;        // SPﾕﾆｯﾄ一覧
        string[] m_CinName;     // 制御信号入力00～07名称
        string[] m_CoutName;    // 制御信号出力00～07名称

        EvMessageList m_EvMsgList;  // 緊急放送音声メッセージボディ

        private bool m_bEditing;
        private bool m_bInvalidValue;   // 実態設定範囲内

        public AIList AI { get { return m_AIList; } }        // AI一覧
        public AOList AO { get { return m_AOList; } }        // AO一覧
        public CIList CI { get { return m_CIList; } }        // CIﾕﾆｯﾄ一覧
        public COList CO { get { return m_COList; } }        // COﾕﾆｯﾄ一覧
        public RMList RM { get { return m_RMList; } }        // RMシリーズ一覧
        public SPList SP { get { return m_SPList; } }        // SPﾕﾆｯﾄ一覧
        
        /// <summary>
        /// Index 0 to 7 returns the stored name, or the default when none is stored. An
        /// out-of-range index returns an empty string without raising InvalidValue, unlike set_CIN.
        /// </summary>
        public string get_CIN(int idx) {           // 制御信号入力00～07名称
            if(0 <= idx && idx <= 7) {
                if(m_CinName[idx] == null) {
                    return GetDefaultCtrlInName(idx);
                }
                return m_CinName[idx];
            }
            return "";
        }

        public void set_CIN(int idx, string value) {           // 制御信号入力00～07名称
            if(0 <= idx && idx <= 7) {
                // Editing is raised only when the value differs; storing null brings back the
                // default name on read.
                if(m_CinName[idx] != value) {
                    m_bEditing = true;
                }
                m_CinName[idx] = value;
            }
            else {
                m_bInvalidValue = true;
            }
        }

        /// <summary>
        /// The class indexer serves the output names under the name COUT and follows the same rules
        /// as get_CIN and set_CIN.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("COUT")]
        public string this[int idx] {           // 制御信号出力00～07名称
            get {
                if(0 <= idx && idx <= 7) {
                    if(m_CoutName[idx] == null) {
                        return GetDefaultCtrlOutName(idx);
                    }
                    return m_CoutName[idx];
                }
                return "";
            }
            set {
                if(0 <= idx && idx <= 7) {
                    if(m_CoutName[idx] != value) {
                        m_bEditing = true;
                    }
                    m_CoutName[idx] = value;
                }
                else {
                    m_bInvalidValue = true;
                }
            }
        }

        public EvMessageList EvMsg { get { return m_EvMsgList; } }

        public bool Editing {           // 編集リクエスト
            [return: MarshalAs(UnmanagedType.U1)]
                                                        get {
                bool ret = false;
                // True if any child list or this object itself reports an edit.
                if (m_AIList.Editing || m_AOList.Editing || m_CIList.Editing || m_COList.Editing || m_RMList.Editing || m_SPList.Editing || m_EvMsgList.Editing || m_bEditing) {
                    ret = true;
                }
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
                                                        set { 
                // Assignment passes the value to every child list and to the own flag, so setting
                // false clears editing throughout, down to each EvMessage.
                m_AIList.Editing = value;
                m_AOList.Editing = value;
                m_CIList.Editing = value;
                m_COList.Editing = value;
                m_RMList.Editing = value;
                m_SPList.Editing = value;
                m_EvMsgList.Editing = value;
                m_bEditing = value;
            }
        }
        public bool InvalidValue {      // 実態設定の設定来
            [return: MarshalAs(UnmanagedType.U1)]
                                                        get { 
                bool ret = false;
                if (m_AIList.InvalidValue || m_AOList.InvalidValue || m_CIList.InvalidValue || m_COList.InvalidValue || m_RMList.InvalidValue || m_SPList.InvalidValue || m_EvMsgList.InvalidValue || m_bInvalidValue) {
                    ret = true;
                }
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
                                                        set { 
                // Sets or clears the same flag across all children, including each EvMessage
                // through EvMsg.
                m_AIList.InvalidValue = value; 
                m_AOList.InvalidValue = value; 
                m_CIList.InvalidValue = value; 
                m_COList.InvalidValue = value; 
                m_RMList.InvalidValue = value; 
                m_SPList.InvalidValue = value; 
                m_EvMsgList.InvalidValue = value; 
                m_bInvalidValue = value; 
            }
        }

        ////
        // IDisposable メンバ
        ////

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }

        /// <summary>
        /// No resources are held; SuppressFinalize only stops the empty finalizer from running.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
