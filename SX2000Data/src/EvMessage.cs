/*
 * Holds one numbered event message slot: a name, a type, a repeat setting (Times), a mixing mode,
 * a priority and a Path. Each setter raises Editing when the input differs from what is stored,
 * and replaces any value the current type does not allow with a fallback while raising
 * InvalidValue. The getters work out the effective values from Type: non-Page types report fixed
 * Times and Mixing values, and a stored priority of 0 stands for a per-type default. A non-empty
 * Path marks the slot as registered, and several rules depend on it. Because the Times and Mixing
 * setters ignore input unless Type is Page, and priority checks depend on Type and Path, set Path
 * and Type before the other values.
 */
using System;
using System.Runtime.InteropServices;

namespace SX2000Data {
    public class EvMessage : IDisposable {

        /// <summary>
        /// no is kept as the slot number and is used only to build the default name. Mixing is not
        /// set here and starts at the enum's default value. Priority 0 means the type default.
        /// </summary>
        public EvMessage(int no) {
	        m_No = no;
	        m_Msg = "";
	        m_Type = EnumEvType.NoUse;
	        m_Times = EnumEvTimes.Times1;
	        m_Priority = 0;

	        m_Path = "";

	        m_bEditing = false;
	        m_bInvalidValue = false;
        }
        ~EvMessage() {
        }
        private int m_No;
        private string m_Msg;
        private EnumEvType m_Type;
        private EnumEvTimes m_Times;
        /// <summary>
        /// Only meaningful while Type is Page; for other types the Mixing getter reports a fixed
        /// value instead.
        /// </summary>
        private EnumMix m_Mix;
        /// <summary>
        /// 0 is stored to mean "use the type default"; the Priority getter supplies the actual
        /// number.
        /// </summary>
        private int m_Priority;
        private string m_Path;
        /// <summary>
        /// Raised by any setter whose input differs from the stored value, and by Delete; cleared
        /// only by assignment through Editing.
        /// </summary>
        private bool m_bEditing;
        /// <summary>
        /// Raised when a setter replaces rejected input with a fallback; it stays set until cleared
        /// through InvalidValue.
        /// </summary>
        private bool m_bInvalidValue;

        public string Msg {
            get {
                // Pathに文字列がある場合(設定値より取得した場合)で、
                // 名称が空白の場合(Monitorに登録されていない等)はデフォルトを返す
                if(!String.IsNullOrEmpty(m_Path) && String.IsNullOrEmpty(m_Msg)) {
                    // For example, when Path is set and the name is empty, slot 5 reads as the
                    // formatted default for 5 rather than as an empty string.
                    return GetDefaultEvMsg(m_No);
                }
                return m_Msg;
            }
            set {
                // Editing goes up only on a real change; assigning the same text leaves the flag
                // untouched.
                if(m_Msg != value) {
                    m_bEditing = true;
                }
                m_Msg = value;
            }
        }
        public EnumEvType Type {
            get {
                return m_Type;
            }
            set {
                // Broadcast_select, Cancel_Page and any value outside the listed cases are stored
                // as NoUse and raise InvalidValue. As a result, only NoUse, Page, Alart,
                // Evacuation and Restoration ever reach m_Type.
                switch(value) {
                default:
                case EnumEvType.Broadcast_select:
                case EnumEvType.Cancel_Page:
                    value = EnumEvType.NoUse;
                    m_bInvalidValue = true;
                    break;
                case EnumEvType.NoUse:
                    break;
                case EnumEvType.Page:
                    break;
                case EnumEvType.Alart:
                    break;
                case EnumEvType.Evacuation:
                    break;
                case EnumEvType.Restoration:
                    break;
                }
                if (m_Type != value) {
                    m_bEditing = true;
		        }
                // This test uses the old type and priority, before m_Type changes. A priority
                // equal to the old type's default, or any priority while Path is empty, is reset
                // to 0, so the getter then shows the new type's default. For example, a Page slot
                // storing 0 or 300 switched to Alart reads back 200.
                if(IsPriDefault(m_Type, m_Priority)) {
			        m_Priority = 0;
		        }
                m_Type = value;
	        }
        }
        public EnumEvTimes Times {
            get {
                EnumEvTimes value = m_Times;
                // Only Page reports its stored count; Restoration always reads Times1 and every
                // other type reads Continuous, whatever is stored.
                switch(m_Type) {
                case EnumEvType.Page:
                    break;
                case EnumEvType.Restoration:
                    value = EnumEvTimes.Times1;
                    break;
                default:
                    value = EnumEvTimes.Continuous;
                    break;
                }
                return value;
            }
            set {
                // Writes are ignored unless Type is already Page. An input whose underlying value
                // is above 1 becomes Times1 and raises InvalidValue.
                if(m_Type == EnumEvType.Page) {
                    if ((byte)value > 1) {
                        value = EnumEvTimes.Times1;
                        m_bInvalidValue = true;
                    }
                    if (m_Times != value) {
                        m_bEditing = true;
                    }
                    m_Times = value;
                }
            }
        }
        public EnumMix Mixing {
            get {
                EnumMix value = m_Mix;
                // Only Page reports the stored mode; Alart, Evacuation and Restoration read
                // BGMCut, and every other type reads Mixing.
                switch(m_Type) {
                case EnumEvType.Page:
                    break;
                case EnumEvType.Alart:
                case EnumEvType.Evacuation:
                case EnumEvType.Restoration:
                    value = EnumMix.BGMCut;
                    break;
                default:
                    value = EnumMix.Mixing;
                    break;
                }
                return value;
            }
            set {
                // Ignored unless Type is Page; any input other than Mixing or BGMCut is stored as
                // Mixing with InvalidValue raised.
                if(m_Type == EnumEvType.Page) {
                    switch(value) {
                    default:
                        value = EnumMix.Mixing;
                        m_bInvalidValue = true;
                        break;
                    case EnumMix.Mixing:
                        break;
                    case EnumMix.BGMCut:
                        break;
                    }
                    if(m_Mix != value) {
                        m_bEditing = true;
                    }
                    m_Mix = value;
                }
            }
        }
        public string Path {
            get {
                return m_Path;
            }
            set {
                // Path decides IsEntry, the default-name fallback in Msg and whether IsPriDefault
                // treats every priority as a default, so changing it changes what those members
                // report.
                if (String.Compare(m_Path, value) != 0) {
                    m_bEditing = true;
                }
                m_Path = value;
            }
        }
        public int Priority {
            get {
                int pri = m_Priority;
                // A stored 0 is replaced by the type default on read: Page 300, Alart 200,
                // Evacuation 150, Restoration 250. For NoUse the getter also writes 0 back into
                // the field. Broadcast_select and Cancel_Page return the stored value unchanged.
                switch (m_Type) {
                case EnumEvType.NoUse:
                    pri = m_Priority = 0;
                    break;
                case EnumEvType.Page:
                    if (pri == 0) {
                        pri = 300;
                    }
                    break;
                case EnumEvType.Broadcast_select:
                    break;
                case EnumEvType.Cancel_Page:
                    break;
                case EnumEvType.Alart:
                    if (pri == 0) {
                        pri = 200;
                    }
                    break;
                case EnumEvType.Evacuation:
                    if (pri == 0) {
                        pri = 150;
                    }
                    break;
                case EnumEvType.Restoration:
                    if (pri == 0) {
                        pri = 250;
                    }
                    break;
                }
                return pri;
            }
            set {
                // Editing compares the raw input before it is normalized below, so a rejected
                // value still counts as an edit.
                if (m_Priority != value) {
                    m_bEditing = true;
                }
                // Defaults collapse to 0. While Path is empty, every value is stored as 0; once
                // Path is set, 0 or the type default (for example 300 for Page) is stored as 0.
                if (IsPriDefault(m_Type, value)) {
                    value = 0;
                } else if(value != 0) {
                    bool valid = true;
                    // A non-default value must lie in the type's range: Page 257 to 512; Alart,
                    // Evacuation and Restoration 129 to 256; NoUse never. Other types accept
                    // anything. For example, Page with 600 is stored as 0 with InvalidValue
                    // raised, and then reads back 300.
                    switch(m_Type) {
                    case EnumEvType.NoUse:
                        valid = false;
                        break;
                    case EnumEvType.Page:
                        if(value < 257 || value > 512) {
                            valid = false;
                        }
                        break;
                    case EnumEvType.Broadcast_select:
                        break;
                    case EnumEvType.Cancel_Page:
                        break;
                    case EnumEvType.Alart:
                    case EnumEvType.Evacuation:
                    case EnumEvType.Restoration:
                        if(value < 129 || value > 256) {
                            valid = false;
                        }
                        break;
                    }
                    if(!valid) {
                        value = 0;
                        m_bInvalidValue = true;
                    }
                }
                m_Priority = value;
	        }
        }

        /// <summary>
        /// A slot counts as registered when Path is non-empty; EvMessageList.GetEntryMaxNumber
        /// scans for this.
        /// </summary>
        public bool IsEntry() {
            return !String.IsNullOrEmpty(m_Path);
        }
        /// <summary>
        /// Resets the slot to an empty name and path, NoUse, priority 0, Times1 and Mixing. It
        /// returns true, and raises Editing, when the name, type, path, times or mixing actually
        /// changed.
        /// </summary>
        public bool Delete() {
	        bool changed = false;

	        if(!String.IsNullOrEmpty(m_Msg)) {
		        m_Msg = "";
		        changed = true;
	        }
	        if(m_Type != EnumEvType.NoUse) {
		        m_Type = EnumEvType.NoUse;
		        changed = true;
	        }
	        if(!String.IsNullOrEmpty(m_Path)) {
		        m_Path = "";
		        changed = true;
	        }
            if (m_Priority != 0) {
                m_Priority = 0;
            }
	        if(m_Times != EnumEvTimes.Times1) {
		        m_Times = EnumEvTimes.Times1;
		        changed = true;
	        }
	        if(m_Mix != EnumMix.Mixing) {
		        m_Mix = EnumMix.Mixing;
		        changed = true;
	        }
            if (changed) {
	            m_bEditing = true;
            }
	        return changed;
        }

        /// <summary>
        /// Checks a priority against the raw range for a type, without mapping defaults to 0. NoUse
        /// needs 0, Page 257 to 512, and Alart, Evacuation and Restoration 129 to 256; other types
        /// pass. So 0 passes only for NoUse and the types without a range, while 300 passes for
        /// Page.
        /// </summary>
        public bool IsValidPriInfo(EnumEvType type, int value) {
	        bool ret = true;
	        switch(type) {
	        case EnumEvType.NoUse:
		        if(value != 0) {
			        ret = false;
		        }
		        break;
	        case EnumEvType.Page:
		        if(value < 257 || value > 512) {
			        ret = false;
		        }
		        break;
	        case EnumEvType.Broadcast_select:
		        break;
	        case EnumEvType.Cancel_Page:
		        break;
	        case EnumEvType.Alart:
	        case EnumEvType.Evacuation:
	        case EnumEvType.Restoration:
		        if(value < 129 || value > 256) {
			        ret = false;
		        }
		        break;
	        }
	        return ret;
        }
        /// <summary>
        /// Applies the same ranges as the overload, but to the stored field rather than to the
        /// Priority getter's result, so a stored 0 that stands for a default is judged as 0.
        /// </summary>
        public bool IsValidPriInfo() {
	        int value = m_Priority;
	        bool ret = true;
	        switch(m_Type) {
	        case  EnumEvType.NoUse:
		        if(value != 0) {
			        ret = false;
		        }
		        break;
	        case  EnumEvType.Page:
		        if(value < 257 || value > 512) {
			        ret = false;
		        }
		        break;
	        case  EnumEvType.Broadcast_select:
		        break;
	        case  EnumEvType.Cancel_Page:
		        break;
	        case  EnumEvType.Alart:
	        case  EnumEvType.Evacuation:
	        case  EnumEvType.Restoration:
		        if(value < 129 || value > 256) {
			        ret = false;
		        }
		        break;
	        }
	        return ret;
        }

        /// <summary>
        /// MarshalAs U1 makes the flag cross interop as a single byte. EvMessageList reads and sets
        /// it for every slot through its own Editing.
        /// </summary>
        public bool Editing {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bEditing; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bEditing = value; }
        }
        /// <summary>
        /// Works like Editing, but for rejected-input reports; callers clear it by assignment.
        /// </summary>
        public bool InvalidValue {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bInvalidValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bInvalidValue = value; }
        }

        /// <summary>
        /// Normalizes stored values without touching Editing and returns whether anything changed.
        /// An unregistered slot (empty Path) loses its name and type, with Msg and Path set to null
        /// rather than to empty strings. Then every non-Page type gets Times1 and Mixing, and NoUse
        /// gets priority 0.
        /// </summary>
        public bool InvalidDataClear() {
            bool ret = false;
            if(String.IsNullOrEmpty(m_Path)) {
                if (m_Msg != null) {
                    m_Msg = null;
                    ret = true;
                }
                if (m_Type != EnumEvType.NoUse) {
                    m_Type = EnumEvType.NoUse;
                    ret = true;
                }
                if (m_Path != null) {
                    m_Path = null;
                    ret = true;
                }
            }
            switch(m_Type) {
            case EnumEvType.Page:
                break;
            default:
                if(m_Times != EnumEvTimes.Times1) {
                    m_Times = EnumEvTimes.Times1;
                    ret = true;
                }
                if(m_Mix != EnumMix.Mixing) {
                    m_Mix = EnumMix.Mixing;
                    ret = true;
                }
                break;
            }
            switch(m_Type) {
            case EnumEvType.NoUse:
                if (m_Priority != 0) {
                    m_Priority = 0;
                    ret = true;
                }
                break;
            default:
                break;
            }
            return ret;
        }

        // 規定データ
        private string GetDefaultEvMsg(int no) {
            // Formats the language's default message text with the slot number and passes the
            // result through SX2000Lib.AdjustNameLength. Msg uses it when a registered slot has no
            // name.
            return SX2000Lib.AdjustNameLength(
                String.Format(Language.Current.Comm.DefaultEvMsg.Text, no));
        }

        /// <summary>
        /// Decides whether a priority means "use the default". It is true for any input while Path
        /// is empty. Otherwise it is true for 0 or the type default (Page 300, Alart 200,
        /// Evacuation 150, Restoration 250), and false for NoUse, Broadcast_select, Cancel_Page and
        /// unlisted types.
        /// </summary>
        private bool IsPriDefault(EnumEvType type, int pri) {
	        bool ret = false;
            if (String.IsNullOrEmpty(m_Path)) {
                return true;
            }
	        switch(type) {
	        case EnumEvType.Page:
		        if(pri == 0 || pri == 300) {
			        ret = true;
		        }
		        break;
	        case EnumEvType.Broadcast_select:
		        break;
	        case EnumEvType.Cancel_Page:
		        break;
	        case EnumEvType.Alart:
		        if(pri == 0 || pri == 200) {
			        ret = true;
		        }
		        break;
	        case EnumEvType.Evacuation:
		        if(pri == 0 || pri == 150) {
			        ret = true;
		        }
		        break;
	        case EnumEvType.Restoration:
		        if(pri == 0 || pri == 250) {
			        ret = true;
		        }
		        break;
	        }
	        return ret;
        }

        ////
        // IDisposable メンバ
        ////

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }

        /// <summary>
        /// No resources are held; SuppressFinalize only stops the empty finalizer from running for
        /// this object.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
