/*
 * Wraps a raw byte buffer and reads or writes network settings at fixed offsets inside it: status
 * bytes at 7 and 8, MAC address at 8–13, IP address at 15–18, subnet mask at 19–22, default
 * gateway at 23–26, web port at 36–37 and model name at 38–69. Byte getters return fresh copies of
 * a slice. String getters format the bytes straight from the buffer. Setters write into the shared
 * buffer in place, so a later read sees the change.
 */
using System;
using System.Text;

namespace SX2000Com {
    public class DetectData {
        /// <summary>
        /// Every accessor indexes this array directly with no length check, so it must reach past
        /// the highest offset a caller reads: Array.Copy throws ArgumentException and direct
        /// indexing throws IndexOutOfRangeException.
        /// </summary>
        public Byte[] Datas;

        public DetectData(DetectData src) {
            // Cloning gives the copy its own buffer, so setters called on it leave src unchanged.
            Datas = (Byte[])src.Datas.Clone();
        }
        public DetectData() {
            // With an empty buffer, every field accessor throws until Datas is replaced with data.
            Datas = new Byte[0];
        }
        public Byte[] AllData {
            get {
                Byte[] retBytes = new Byte[134];
                // Needs at least 134 bytes, and the result is a copy, so editing it does not
                // change Datas.
                Array.Copy(Datas, 0, retBytes, 0, 134);

                return retBytes;
            }
        }

        public Byte[] MacAddress {
            get {
                byte[] retBytes = new Byte[6];
                Array.Copy(Datas, 8, retBytes, 0, 6);

                return retBytes;
            }
            set
            {
            }
        }
        public String MacAddressString {
            get {
                String ret_str=null;

                for( int i=0;i<6 ;i++)
                {
                    // Each byte becomes two uppercase hex digits plus a dash, for example
                    // 0x0A,0x0B giving "0A-0B-". The Trim then removes the final dash.
                    ret_str += String.Format("{0:X2}-", Datas[(8 + i)]);

                }
                return ret_str.Trim(@"-".ToCharArray());
            }
        }

        public Byte[] IpAddress {
            get {
                byte[] retBytes = new Byte[4];
                Array.Copy(Datas, 15, retBytes, 0, 4);

                return retBytes;
            }
            set {
                // Only the first four bytes of value are used, and value needs at least four.
                Array.Copy(value, 0, Datas, 15, 4);
            }
        }
        public String IpAddressString {
            get {
                String ret_str = null;

                for (int i = 0; i < 4; i++) {
                    if( i < 3)
                    {
                        ret_str += String.Format("{0:D}.", Datas[15 + i]);
                    }
                    else
                    {
                        ret_str += String.Format("{0:D}", Datas[15 + i]);
                    }
                }
                return ret_str;
            }
        }
        public String[] IpAddressArrayString {
            get {
                String[] ret_str_array = new String[4];

                for (int i = 0; i < 4; i++) {
                        // Each octet is returned as its own decimal string instead of one dotted
                        // string.
                        ret_str_array[i]  = String.Format("{0:D}", Datas[15 + i]);
                }
                return ret_str_array;
            }
        }

        public Byte[] SubnetMask {
            get {
                byte[] retBytes = new Byte[4];
                Array.Copy(Datas, 19, retBytes, 0, 4);

                return retBytes;
            }
            set
            {
                Array.Copy(value, 0, Datas, 19, 4);
            }
        }
        public String[] SubnetMaskArrayString
        {
            get {
                String[] ret_str_array = new String[4];

                for (int i = 0; i < 4; i++) {
                    ret_str_array[i] = String.Format("{0:D}", Datas[19 + i]);
                }
                return ret_str_array;
            }
        }

        public Byte[] DefaultGw {
            get {
                byte[] retBytes = new Byte[4];
                Array.Copy(Datas, 23, retBytes, 0, 4);

                return retBytes;
            }
            set {
                Array.Copy(value, 0, Datas, 23, 4);
            }
        }
        public String DefaultGwString {
            get {
                String ret_str = null;

                for (int i = 0; i < 4; i++) {
                    if( i < 3)
                    {
                        ret_str += String.Format("{0:D}.", Datas[23 + i]);
                    }
                    else
                    {
                        ret_str += String.Format("{0:D}", Datas[23 + i]);
                    }
                }
                return ret_str;
            }
        }

        public String[] DefaultGwArrayString {
            get {
                String[] ret_str_array = new String[4];

                for (int i = 0; i < 4; i++) {
                    ret_str_array[i] = String.Format("{0:D}", Datas[23 + i]);
                }
                return ret_str_array;
            }
        }

        public Byte[] WebPort {
            get {
                Byte[] retBytes = new Byte[2];
                Array.Copy(Datas, 36, retBytes, 0, 2);

                return retBytes;
            }
            set {
                // Bytes are stored as given, so WebPortString reads them back high byte first, for
                // example 0x1F,0x90 as 8080.
                Array.Copy(value, 0, Datas, 36, 2);
            }
        }
        public String WebPortString {
            get {
                // The two bytes are the port high byte first, so 0x1F,0x90 give 8080.
                int i,val=0;

                for (i = 0; i < 2; i++) {
                    val = Datas[36 + i] + val * 256;
                }
                return  String.Format("{0:D}", val);
            }
        }
        public String[] WebPortArrayString {
            get {
                String[] ret_str_array = new String[2];
                int i, val = 0;

                for (i = 0; i < 2; i++) {
                    // Same high-byte-first decoding as WebPortString; only element 0 is filled,
                    // and element 1 stays null.
                    val = Datas[36 + i] + val * 256;
                }
                    ret_str_array[0] = String.Format("{0:D}", val);
               
                return ret_str_array;
            }
        }

        public Byte ChangeRet {
            get
            {
                // Returns the raw byte, so a caller can tell apart the nonzero values that
                // IsChangeSuccess reports only as false.
                return Datas[7];
            }
        }
        public bool IsChangeSuccess
        {
            get
            {
                return (Datas[7] == 0);
            }
        }
        public Byte ResetRet {
            get {
                // Offset 8 is also the first byte MacAddress reads, so both properties read the
                // same stored byte.
                return Datas[8];
            }
        }
        public bool IsResetSuccess {
            get
            {
                // Zero counts as success; any other value gives false.
                return (Datas[8] == 0);
            }
        }
        public String ModelNameString {
            get {
                // Reads 32 bytes at offset 38 with the system's default code page, so non-ASCII
                // names can decode differently on other machines.
                // Trims only spaces; NUL padding stays in the string.
                return Encoding.Default.GetString(Datas,38,32).Trim(@" ".ToCharArray());
            }
        }
    }
}
