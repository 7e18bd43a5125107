/*
 * Sets, clears and tests bit zone in a standby mask handled as a 16-bit short, so zone may run 0
 * to 15; ON(0, 15) sets the top bit, the short's sign bit.
 */
namespace SX2000Data
{
    public class ZoneStbyBits
    {
        public static EnumZoneStbyBits ON(EnumZoneStbyBits value, int zone)
        {
            return (EnumZoneStbyBits)((short)(1 << zone) | (short)value);
        }

        public static EnumZoneStbyBits OFF(EnumZoneStbyBits value, int zone)
        {
            return (EnumZoneStbyBits)((short)(~(1 << zone)) & (short)value);
        }

        public static bool IsON(EnumZoneStbyBits value, int zone)
        {
            return ((1 << zone) & (short)value) != 0;
        }
    }
}
