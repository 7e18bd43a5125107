/*
 * Holds one numbered zone pattern: an optional name and 32 byte-sized entries, each using its low
 * 8 bits as on/off switches for zones. Setters raise Editing only when a stored value actually
 * changes, and raise InvalidValue when given an index out of range. The name falls back to a
 * language-based default built from the number, and GetName packs the stored name into a fixed
 * 34-byte buffer. Copy and Clone carry the name and pattern over to another instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace SX2000Data
{
    public class PtnZone : IDisposable
    {
        /// <summary>
        /// ゾーンパターンの番号
        /// </summary>
        private Int32 m_No;

        /// <summary>
        /// A null name means "use the default"; the default is never stored here.
        /// </summary>
        private string m_Name;
        /// <summary>
        /// One entry per ao index from 0 to 31; bit n of an entry is zone n.
        /// </summary>
        private EnumZoneBits[] m_Pattern;
        private bool m_bEditing;
        private bool m_bInvalidValue;

        /// <summary>
        /// No name is set, and every pattern entry starts as the enum's zero value.
        /// </summary>
        public PtnZone(Int32 no)
        {
            m_No = no;

            m_Pattern = new EnumZoneBits[32];
        }

        public Int32 No
        {
            get { return m_No; }
        }

        public string Name
        {
            get
            {
                // The default is rebuilt on every read, so it follows the current language and
                // number.
                if (m_Name == null)
                {
                    return GetDefaultName();
                }
                return m_Name;
            }
            set
            {
                // null gives back the default name.
                if (m_Name != value) m_bEditing = true;
                m_Name = value;
            }
        }

        public EnumZoneBits get_Pattern(Int32 ao)
        {
            // An out-of-range ao returns ALLOFF without raising InvalidValue, unlike the setter.
            if ((0 <= ao) && (ao < 32))
            {
                return m_Pattern[ao];
            }
            return EnumZoneBits.ALLOFF;
        }

        public void set_Pattern(Int32 ao, EnumZoneBits value)
        {
            // Editing is raised only when ao is valid and the value differs; an invalid ao raises
            // InvalidValue instead and leaves the pattern untouched.
            if ((0 <= ao) && (ao < 32) && (m_Pattern[ao] != value))
            {
                this.m_bEditing = true;
            }
            if ((0 <= ao) && (ao < 32))
            {
                m_Pattern[ao] = value;
            }
            else
            {
                m_bInvalidValue = true;
            }
        }

        [IndexerName("Zone")]
        public EnumSwitch this[Int32 ao, Int32 zone]
        {
            get
            {
                // Reads bit `zone` of entry `ao`; any index out of range reads as OFF without
                // raising a flag.
                if ((0 <= ao) && (ao < 32) && (0 <= zone) && (zone < 8))
                {
                    return ((((Byte)m_Pattern[ao]) & (1 << zone)) == 0) ? EnumSwitch.OFF : EnumSwitch.ON;
                }
                return EnumSwitch.OFF;
            }
            set
            {
                if ((0 <= ao) && (ao < 32) && (0 <= zone) && (zone < 8))
                {
                    if (value == EnumSwitch.ON)
                    {
                        EnumZoneBits[] patternArray1 = this.m_Pattern;
                        // The mask has one bit set; for example, zone 3 gives 8. Turning zone 3 ON
                        // in an entry of 0x05 gives 0x0D and raises Editing because the bit was
                        // clear; setting it ON again changes nothing.
                        Int32 num2 = (Int32)(((Byte)1) << zone);
                        if (((((Byte)patternArray1[ao]) & num2) == 0))
                        {
                            m_bEditing = true;
                        }
                        patternArray1[ao] = ((EnumZoneBits)(((Byte)patternArray1[ao]) | ((Byte)num2)));
                    }
                    else
                    {
                        EnumZoneBits[] patternArray2 = this.m_Pattern;
                        Int32 num = (Int32)(((Byte)1) << zone);
                        if (((((Byte)patternArray2[ao]) & num) != 0))
                        {
                            m_bEditing = true;
                        }
                        // Clears just this zone's bit by ANDing with the mask's byte-sized
                        // complement; Editing is raised only if the bit was set.
                        patternArray2[ao] = ((EnumZoneBits)(((Byte)patternArray2[ao]) & ((Byte)(~num))));
                    }
                }
                else
                {
                    // Either index out of range, ao outside 0 to 31 or zone outside 0 to 7, raises
                    // InvalidValue, and nothing is written.
                    m_bInvalidValue = true;
                }
            }
        }

        public bool Editing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bEditing; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bEditing = value; }
        }

        public bool InvalidValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bInvalidValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bInvalidValue = value; }
        }

        public void Copy(PtnZone src)
        {
            // If the source has no stored name, this instance keeps its own. The number, Editing
            // and InvalidValue are not copied, and Editing is not raised.
            if (src.m_Name != null)
            {
                this.m_Name = string.Copy(src.m_Name);
            }
            for (Int32 i = 0; i < 32; i++)
            {
                this.m_Pattern[i] = src.m_Pattern[i];
            }
        }

        public PtnZone Clone()
        {
            // MemberwiseClone copies the number and both flags; the pattern array is then replaced
            // with a separate copy so changes to the clone do not reach this instance.
            PtnZone zone = (PtnZone)MemberwiseClone();
            zone.m_Name = (m_Name == null) ? null : string.Copy(m_Name);
            EnumZoneBits[] bitsArray = (EnumZoneBits[])m_Pattern.Clone();
            zone.m_Pattern = bitsArray;
            m_Pattern.CopyTo(bitsArray, 0);
            return zone;
        }

        /// <summary>
        /// SX-2000で使用できるバイト列にして返す
        /// </summary>
        public byte[] GetName()
        {
            // The buffer is always 34 bytes and starts zeroed. A null or empty name gives all
            // zeros, and the default name is not used here. The name is encoded with the system's
            // default code page from byte 0, and the bytes after it stay zero. If the encoded name
            // needs more than 34 bytes, GetBytes throws ArgumentException.
            byte[] byteName = new Byte[34];
            Array.Clear(byteName, 0, 34);
            if (!string.IsNullOrEmpty(m_Name))
                Encoding.Default.GetBytes(m_Name, 0, m_Name.Length, byteName, 0);
            return byteName;
        }

        /// <summary>
        /// デフォルトの名前を返す
        /// </summary>
        public string GetDefaultName()
        {
            // Inserts the pattern number into the current language's template, then passes the
            // result through AdjustNameLength.
            return SX2000Lib.AdjustNameLength(string.Format(Language.Current.Comm.DefaultPatternZone.Text, m_No));
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
