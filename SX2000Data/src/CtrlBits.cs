/*
 * Sets, clears and tests bit number no in control masks of 32, 16 or 8 bits, with one overload per
 * width for each operation; each call returns a new mask and leaves the mask passed in unchanged.
 */
using System;

namespace SX2000Data
{
    public class CtrlBits
    {
        public static EnumCtrlBits32 ON(EnumCtrlBits32 value, int no)
        {
            // no must stay below the mask's width (0 to 31 here); C# masks an int shift count to
            // five bits, so no = 32 would act on bit 0.
            return (EnumCtrlBits32)((UInt32)(1 << no) | (UInt32)value);
        }

        public static EnumCtrlBits16 ON(EnumCtrlBits16 value, int no)
        {
            return (EnumCtrlBits16)((UInt16)(1 << no) | (UInt16)value);
        }

        public static EnumCtrlBits8 ON(EnumCtrlBits8 value, int no)
        {
            return (EnumCtrlBits8)((byte)(1 << no) | (byte)value);
        }

        public static EnumCtrlBits32 OFF(EnumCtrlBits32 value, int no)
        {
            // Example: OFF(0x0F, 1) gives 0x0D.
            return (EnumCtrlBits32)((UInt32)(~(1 << no)) & (UInt32)value);
        }

        public static EnumCtrlBits16 OFF(EnumCtrlBits16 value, int no)
        {
            return (EnumCtrlBits16)((UInt16)(~(1 << no)) & (UInt16)value);
        }

        public static EnumCtrlBits8 OFF(EnumCtrlBits8 value, int no)
        {
            return (EnumCtrlBits8)((byte)(~(1 << no)) & (byte)value);
        }

        public static bool IsON(EnumCtrlBits32 value, int no)
        {
            return ((1 << no) & (UInt32)value) != 0;
        }

        public static bool IsON(EnumCtrlBits16 value, int no)
        {
            return ((1 << no) & (UInt16)value) != 0;
        }

        public static bool IsON(EnumCtrlBits8 value, int no)
        {
            return ((1 << no) & (byte)value) != 0;
        }
    }
}
