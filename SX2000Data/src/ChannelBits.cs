/*
 * Sets, clears and tests channel bit ch in a channel mask handled as a byte, so ch runs 0 to 7;
 * for example ON(0x01, 2) gives 0x05.
 */
namespace SX2000Data
{
    public class ChannelBits
    {
        public static EnumChannelBits ON(EnumChannelBits value, int ch)
        {
            return (EnumChannelBits)((byte)(1 << ch) | (byte)value);
        }

        public static EnumChannelBits OFF(EnumChannelBits value, int ch)
        {
            return (EnumChannelBits)((byte)(~(1 << ch)) & (byte)value);
        }

        public static bool IsON(EnumChannelBits value, int ch)
        {
            return ((1 << ch) & (byte)value) != 0;
        }
    }
}
