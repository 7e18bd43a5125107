/*
 * Holds the basic device settings: a system name; IpAddr, Subnet and Gw as four-byte arrays; a
 * port; a date and time split into single bytes; and six flag bytes limited to 0 or 1. Setters
 * raise Editing when the input differs from the stored value. Most also replace out-of-range input
 * with a fixed fallback and raise InvalidValue; Port and Year1 accept anything. The first instance
 * created in the process seeds the date and time from the local clock through the static fl_first.
 * GetSystemName produces the name as a fixed zero-padded byte block.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SX2000Data {
    ////
    // ‹N“®
    ////
    public class SMBasic : IDisposable {

        ////
        // ‹¤’Ê
        ////
        private string m_SystemName;    // ƒV[ƒPƒ“ƒX§Œä–¼—ñê
        /// <summary>
        /// Always four bytes, as are Subnet and Gw; the indexed accessors rely on that length.
        /// </summary>
        private byte[] m_IpAddr;        // IPƒAƒhƒŒƒX
        private byte[] m_Subnet;        // ƒT[ƒoƒzƒXƒg–¼—ñê
        private byte[] m_Gw;            // ƒQ[ƒgƒEƒFƒCƒAƒhƒŒƒX
        private int m_Port;             // ÚÀƒ|[ƒg
        /// <summary>
        /// The constructor sets Year1 to 20 and Year2 to the last two digits of the current year.
        /// </summary>
        private byte m_Year1;           // N
        private byte m_Year2;           // N
        private byte m_Month;           // ŒÜ
        private byte m_Day;             // “ú
        private byte m_Hour;            // ï
        private byte m_Min;             // •ª
        private byte m_Sec;             // •b
        /// <summary>
        /// This byte and the five Common bytes after it are kept to 0 or 1 by their setters.
        /// </summary>
        private byte m_CommonEmer;      // ‹£‹}—pL‚è–³‚è
        private byte m_CommonSurv;      // ‹£‹}—p¶Šˆ“ü—Í
        private byte m_CommonAIAO;      // ‹£‹}—puÚ±ü—ÍŠ±¬‹pö¯¸®”§Œä
        private byte m_CommonPow;       // DBİ’èÖÎß²İŒ—j•‰‰×‚Ì–Ú‘Ê—Tİ’è
        private byte m_CommonInit;      // »²İİ”‚Ö‚Ì‰Šú‰»—Tİ’è
        private byte m_CommonEVMsg;     // êGVÒ°ÄŞ×°˜‚Ì‘€ìŠÇ—
        /// <summary>
        /// Raised by any setter whose input differs from the stored value; cleared only by
        /// assignment through Editing.
        /// </summary>
        private bool m_bEditing;
        private bool m_bInvalidValue;   // ÀÔÃİ”À¿—Ìˆæ“à

        /// <summary>
        /// Shared by all instances. Only the first SMBasic constructed in the process reads the
        /// clock, and later instances leave every date and time byte at 0. Setting this back to
        /// true lets the next instance read the clock again.
        /// </summary>
        public static bool fl_first = true;

        /// <summary>
        /// Each constructor call creates new default arrays, so instances never share address
        /// arrays; Port starts at 80.
        /// </summary>
        public SMBasic() {
            byte[] ipAddr = { 192, 168, 14, 1 };
            m_IpAddr = ipAddr;
            byte[] subnet = { 255, 255, 255, 0 };
            m_Subnet = subnet;
            byte[] gw = { 0, 0, 0, 0 };
            m_Gw = gw;
            m_Port = 80;
            if (fl_first == true) {
                fl_first = false;
                m_Year1 = 20;
                // Year % 100 keeps only the last two digits, which fits the 0 to 99 range that
                // Year2 accepts.
                m_Year2 = (byte)(DateTime.Now.Year % 100);
                m_Month = (byte)(DateTime.Now.Month);
                m_Day = (byte)(DateTime.Now.Day);
                m_Hour = (byte)(DateTime.Now.Hour);
                m_Min = (byte)(DateTime.Now.Minute);
                m_Sec = (byte)(DateTime.Now.Second);
            }
            m_CommonEmer = 0;
            m_CommonSurv = 0;
            m_CommonAIAO = 0;
            m_CommonPow = 0;
            m_CommonInit = 0;
            m_CommonEVMsg = 0;
        }
        ~SMBasic() {
        }

        // ‹¤’ÊƒvƒƒpƒeƒB
        public string SystemName {      // ƒV[ƒPƒ“ƒX§Œä–¼—ñê
            get {
                // A null name reads as the language default passed through
                // SX2000Lib.AdjustNameLength; an empty string is returned unchanged.
                if (m_SystemName == null) {
                    return SX2000Lib.AdjustNameLength(Language.Current.Comm.DefaultSystem.Text);
                }
                return m_SystemName;
            }
            set {
                if (m_SystemName != value) {
                    m_bEditing = true;
                }
                m_SystemName = value;
            }
        }
        /// <summary>
        /// Returns the stored array itself, so element writes through it bypass Editing and the
        /// range checks; only set_IpAddr tracks changes.
        /// </summary>
        public byte[] IpAddr {          // IPƒAƒhƒŒƒX
            get {
                return m_IpAddr;
            }
        }
        /// <summary>
        /// Indexes 0 to 3 read a byte; any other index reads 0 without raising InvalidValue.
        /// </summary>
        public byte get_IpAddr(int idx) {           // IPƒAƒhƒŒƒ
            if (0 <= idx && idx <= 3) {
                return m_IpAddr[idx];
            }
            return 0;
        }
        /// <summary>
        /// An out-of-range index stores nothing and only raises InvalidValue.
        /// </summary>
        public void set_IpAddr(int idx, byte value) {           // IPƒAƒhƒŒƒX
            if (0 <= idx && idx <= 3) {
                if (m_IpAddr[idx] != value) {
                    m_bEditing = true;
                }
                m_IpAddr[idx] = value;
            }
            else {
                m_bInvalidValue = true;
            }
        }
        /// <summary>
        /// Exposes the stored array in the same way as IpAddr; only set_Subnet tracks changes.
        /// </summary>
        public byte[] Subnet {          // ƒT[ƒoƒzƒXƒg–¼—ñ
            get {
                return m_Subnet;
            }
        }
        public byte get_Subnet(int idx) {           // ƒT[ƒoƒzƒXƒg–¼—ñê
            if (0 > idx || idx >= 4) {
                return 0;   // Trap
            }
            return m_Subnet[idx];
        }
        public void set_Subnet(int idx, byte value) {           // ƒT[ƒoƒzƒXƒg–¼—ñê
            if (0 > idx || idx >= 4) {
                m_bInvalidValue = true;
            }
            else {
                if (m_Subnet[idx] != value) {
                    m_bEditing = true;
                }
                m_Subnet[idx] = value;
            }
        }
        public byte[] Gw {              // ƒQ[ƒgƒEƒFƒCƒAƒhƒŒƒX
            get {
                return m_Gw;
            }
        }
        /// <summary>
        /// The class indexer reads and writes the Gw bytes, with the same bounds and flags as the
        /// IpAddr and Subnet accessors.
        /// </summary>
        public byte this[int idx] {           // ƒQ[ƒgƒEƒFƒCƒAƒhƒŒƒX
            get {
                if (0 > idx || idx >= 4) {
                    return 0;   // Trap
                }
                return m_Gw[idx];
            }
            set {
                if (0 > idx || idx >= 4) {
                    m_bInvalidValue = true;
                }
                else {
                    if (m_Gw[idx] != value) {
                        m_bEditing = true;
                    }
                    m_Gw[idx] = value;
                }
            }
        }
        /// <summary>
        /// Any integer is accepted; no range check is made.
        /// </summary>
        public Int32 Port {             // ÚÀƒ|[ƒg
            get {
                return m_Port;
            }
            set {
                if (m_Port != value) {
                    m_bEditing = true;
                }
                m_Port = value;
            }
        }
        /// <summary>
        /// No range check is made; any byte is stored.
        /// </summary>
        public byte Year1 {             // N
            get {
                return m_Year1;
            }
            set {
                if(m_Year1 != value) {
                    m_bEditing = true;
                }
                m_Year1 = value;
            }
        }
        public byte Year2 {             // N
            get {
                return m_Year2;
            }
            set {
                if(m_Year2 != value) {
                    m_bEditing = true;
                }
                // Editing is decided on the raw input before this clamp. Setting 150 over a stored
                // 0 therefore raises both Editing and InvalidValue, while the stored value stays
                // 0.
                if (value > 99) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_Year2 = value;
            }
        }
        public byte Month {             // ŒÜ
            get {
                return m_Month;
            }
            set {
                if (m_Month != value) {
                    m_bEditing = true;
                }
                // 0 and any value above 12 become 1.
                if (value == 0 || value > 12) {
                    value = 1;
                    m_bInvalidValue = true;
                }
                m_Month = value;
            }
        }
        public byte Day {               // “ú
            get {
                return m_Day;
            }
            set {
                if (m_Day != value) {
                    m_bEditing = true;
                }
                // Only 1 to 31 is checked, regardless of the month, so 31 is accepted with any
                // Month.
                if (value == 0 || value > 31) {
                    value = 1;
                    m_bInvalidValue = true;
                }
                m_Day = value;
            }
        }
        public byte Hour {              // ï
            get {
                return m_Hour;
            }
            set {
                if (m_Hour != value) {
                    m_bEditing = true;
                }
                // Any value above 23 becomes 0.
                if (value > 23) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_Hour = value;
            }
        }
        public byte Min {               // •ª
            get {
                return m_Min;
            }
            set {
                if (m_Min != value) {
                    m_bEditing = true;
                }
                // Any value above 59 becomes 0; Sec below uses the same rule.
                if (value > 59) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_Min = value;
            }
        }
        public byte Sec {               // •b
            get {
                return m_Sec;
            }
            set {
                if (m_Sec != value) {
                    m_bEditing = true;
                }
                if (value > 59) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_Sec = value;
            }
        }
        public byte CommonEmer {        // ‹£‹}—pL‚è–³‚è
            get {
                return m_CommonEmer;
            }
            set {
                if (m_CommonEmer != value) {
                    m_bEditing = true;
                }
                // Any value above 1 becomes 0; CommonSurv, CommonAIAO, CommonPow and CommonInit
                // follow the same rule.
                if (value > 1) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_CommonEmer = value;
            }
        }
        public byte CommonSurv {        // ‹£‹}—p¶Šˆ“ü—Í
            get {
                return m_CommonSurv;
            }
            set {
                if (m_CommonSurv != value) {
                    m_bEditing = true;
                }
                if (value > 1) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_CommonSurv = value;
            }
        }
        public byte CommonAIAO {        // ‹£‹}—puÚ±ü—ÍŠ±¬‹pö¯¸®”§Œä
            get {
                return m_CommonAIAO;
            }
            set {
                if (m_CommonAIAO != value) {
                    m_bEditing = true;
                }
                if (value > 1) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_CommonAIAO = value;
            }
        }
        public byte CommonPow {         // DBİ’èÖÎß²İŒ—j•‰‰×‚Ì–Ú‘Ê—Tİ’è
            get {
                return m_CommonPow;
            }
            set {
                if (m_CommonPow != value) {
                    m_bEditing = true;
                }
                if (value > 1) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_CommonPow = value;
            }
        }
        public byte CommonInit {        // »²İİ”‚Ö‚Ì‰Šú‰»—Tİ’è
            get {
                return m_CommonInit;
            }
            set {
                if (m_CommonInit != value) {
                    m_bEditing = true;
                }
                if (value > 1) {
                    value = 0;
                    m_bInvalidValue = true;
                }
                m_CommonInit = value;
            }
        }
        public byte CommonEVMsg {               // êGVÒ°ÄŞ×°˜‚Ì‘€ìŠÇ—
            get {
                return m_CommonEVMsg;
            }
            set {
                if (m_CommonEVMsg != value) {
                    m_bEditing = true;
                }
                // Unlike the other Common bytes, an input above 1 falls back to 1, not 0.
                if (value > 1) {
                    value = 1;  // ŠÇ—
                    m_bInvalidValue = true;
                }
                m_CommonEVMsg = value;
            }
        }
        /// <summary>
        /// Marshalled as a one-byte boolean; SMBasic owns no child objects, so this is its whole
        /// editing state.
        /// </summary>
        public bool Editing {           // •ÒWƒŠƒNƒGƒXƒg
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bEditing; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bEditing = value; }
        }
        public bool InvalidValue {      // ÀÔİ”À¿‚Ìİ’è—ˆ
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bInvalidValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bInvalidValue = value; }
        }

        // Œˆ‚Ü‚Á‚½ƒTƒCƒY‚Ìbyte”z—ñ‚ÅŽæ“¾
        public byte[] GetSystemName() {
            // A fixed 34-byte block. Bytes after the encoded name stay 0, so a shorter name is
            // zero-padded, and a name filling all 34 bytes has no trailing zero.
            byte[] res = new byte[34];
            // ‚Ü‚¸0ƒNƒŠƒA
            Array.Clear(res, 0, 34);

            // Only the stored name is encoded, so a null or empty name gives 34 zero bytes rather
            // than the default that SystemName reports. The text uses Encoding.Default, and
            // GetBytes throws ArgumentException when the encoded name needs more than 34 bytes.
            if (!String.IsNullOrEmpty(m_SystemName)) {
                System.Text.Encoding.Default.GetBytes(
                    m_SystemName, 0, m_SystemName.Length,
                    res, 0);
            }
            return res;
        }

        // •W€ƒf[ƒ^
        private string GetDefaultSystemName() {
            // Produces the same default that the SystemName getter returns for a null name.
            return SX2000Lib.AdjustNameLength(Language.Current.Comm.DefaultSystem.Text);

        }

        ////
        // IDisposable ƒƒ“ƒo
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
