/*
 * Sets, clears and tests failure bit num in a system failure mask handled as a byte, so num runs 0
 * to 7; OFF(0x06, 1) returns 0x04 and leaves the argument unchanged.
 */
namespace SX2000Data
{
    public class SystemFailureBits
    {
        public static EnumSystemFailureBits ON(EnumSystemFailureBits value, int num)
        {
            return (EnumSystemFailureBits)((byte)(1 << num) | (byte)value);
        }

        public static EnumSystemFailureBits OFF(EnumSystemFailureBits value, int num)
        {
            return (EnumSystemFailureBits)((byte)(~(1 << num)) & (byte)value);
        }

        public static bool IsON(EnumSystemFailureBits value, int num)
        {
            return ((1 << num) & (byte)value) != 0;
        }
    }
}
