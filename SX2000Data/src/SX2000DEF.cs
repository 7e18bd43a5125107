/*
 * Holds the program's fixed limits and sizes as public static integers, plus two byte-backed enums
 * for the route source kind and the control input status. The fields are neither const nor
 * readonly, so any code can reassign them at runtime, and readers see whatever value was set last.
 */
namespace SX2000Data
{
    public class SX2000DEF
    {
        /// <summary>
        /// NAME_LENGTH matches the 34-byte field that SX2000Lib.EncodeGetNameString reads, and
        /// NAME_MAXLEN matches the 32-byte limit that AdjustNameLength trims to, but those methods
        /// use literal numbers, so editing these fields does not change them.
        /// </summary>
        public static int NAME_LENGTH = 34;
        public static int MODULE_MAX = 4;
        /// <summary>
        /// CHANNEL_MAX and ZONE_MAX equal 8, the number of bits the byte masks of ChannelBits and
        /// ZoneBits can hold.
        /// </summary>
        public static int CHANNEL_MAX = 8;
        public static int CASCADE_MAX = 2;
        public static int AIN_CI_MAX = 4;
        public static int AIN_CO_MAX = 4;
        public static int AOUNIT_MAX = 3;
        public static int ZONE_MAX = 8;
        public static int AICTRL_MAX= 16;
        public static int AOCTRL_MAX = 8;
        public static int AI_MAX = 8;
        public static int AO_MAX = 32;
        public static int CI_MAX = 32;
        public static int CICTRL_MAX = 32;
        public static int CO_MAX = 32;
        public static int COCTRL_MAX = 32;
        public static int RM_MAX = 64;
        public static int RMKEY = 10;
        public static int RMKEY_MAX = 50;
        public static int RMFUNCKEY_MAX = 54;
        public static int SMCTRL_MAX = 8;
        public static int IPADDRESS_CNT = 4;
        public static int AIFUNCKEY_MAX = 4;
        public static int AOFUNCKEY_MAX = 4;
        public static int AICHKEY_MAX = 8;
        public static int AOCHKEY_MAX = 8;
        public static int AOLOCALINPUT_MAX = 2;
        public static int VERNAME_LENGTH = 4;
        public static int ZONEPTN_MAX = 128;
        public static int PAGEPTN_MAX = 128;
        public static int EMSEQZONEPTN_MAX = 128;
        public static int EMSEQSOUNDPTN_MAX = 4;
        public static int BGMPTN_MAX = 16;
        public static int CTRLOUTPTN_MAX = 256;
        public static int FAILOUTPTN_MAX = 256;
        public static int EMSEQ_FHASE_MAX = 3;
        public static int EVMSG_MAX = 32;
        public static int PHASE_TIME_MAX = 20;
        public static int NAME_MAXLEN = 32;
        public static int BGM_SOUND_MAX = 16;
        public static int INPUT_BUS_MAX = 16;
        public static int LOG_MAX = 10000;
        public static int EVMSG_BANK_MAX = 8;
        public static int SYSFAILITEM_MAX = 5;
        public static int UNIT_HEIGHT = 30;
        public static int MODULE_HEIGHT = 60;
        public static int MODULE_WIDTH = 18;
        public static int CONNECTLINE_WIDTH = 25;
        public static int CONNECTUNIT_WIDTH = 100;

        /// <summary>
        /// Source kind of an output route (OutputRootingStatus.Kind).
        /// </summary>
        public enum RT_SRC_KIND : byte
        {
            /// <summary>
            /// Only 1 is named; any other byte cast to this enum is still accepted and simply has
            /// no name.
            /// </summary>
            SRC_KIND_BUS = 1,
        }

        /// <summary>
        /// Status of a control input (CtrlStatus.Status).
        /// </summary>
        public enum INCTRL_STS : byte
        {
            INCTRL_SET = 1,
        }

    }
}
