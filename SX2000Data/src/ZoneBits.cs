/*
 * Sets, clears and tests bit zone in a zone mask handled as a byte, matching ZONE_MAX of 8 zones;
 * for example IsON(0x80, 7) is true.
 */
namespace SX2000Data
{
    public class ZoneBits
    {
        public static EnumZoneBits ON(EnumZoneBits value, int zone)
        {
            return (EnumZoneBits)((byte)(1 << zone) | (byte)value);
        }

        public static EnumZoneBits OFF(EnumZoneBits value, int zone)
        {
            return (EnumZoneBits)((byte)(~(1 << zone)) & (byte)value);
        }

        public static bool IsON(EnumZoneBits value, int zone)
        {
            return ((1 << zone) & (byte)value) != 0; 
        }
    }
}
