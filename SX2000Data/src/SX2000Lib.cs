/*
 * Converts names to and from fixed Encoding.Default byte fields and writes debug lines to a log
 * file. AdjustNameLength fits a name into 32 encoded bytes, and EncodeGetNameString decodes a
 * 34-byte field. __Debug keeps one static writer, sw, across calls: the first call opens a
 * time-stamped file and sets DebugFileName, and later calls append to it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SX2000Data
{
    public class SX2000Lib
    {
        private static String m_DebugFileName = null;

        public static String DebugFileName
        {
            get { return m_DebugFileName; }
            set { m_DebugFileName = value; }
        }

        /// <summary>
        /// bEdit is only ever set to true, never cleared, so the caller must clear it first; it
        /// then reports whether the NUL cut or the trim changed the name.
        /// </summary>
        public static unsafe string AdjustNameLength(string name, bool *bEdit)
        {
            int index;

            if (!string.IsNullOrEmpty(name))
            {
                index = name.IndexOf('\0');
                if (index != -1)
                {
                    name = name.Substring(0, index);
                    *bEdit = true;
                }
                if (Encoding.Default.GetByteCount(name) > 32)
                {
                    // Drops one character per pass, so a 2-byte character that crosses the limit
                    // goes whole: 31 bytes plus a 2-byte character, 33 bytes, become 31.
                    do
                    {
                        name = name.Substring(0, name.Length - 1);
                        *bEdit = true;
                    } while (Encoding.Default.GetByteCount(name) > 32);

                } ;
            }
            
            return name;
        }

        /// <summary>
        /// Does the same byte trim without the NUL cut or the change flag, so a '\0' in the name
        /// stays and counts toward the 32 bytes.
        /// </summary>
        public static string AdjustNameLength(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (Encoding.Default.GetByteCount(name) > 32)
                {
                    do
                    {
                        name = name.Substring(0, name.Length - 1);
                    } while (Encoding.Default.GetByteCount(name) > 32);
                }
            }

            return name;
        }

        /// <summary>
        /// aryData needs index + 34 bytes or GetString throws. Spaces are trimmed only when no
        /// trailing NUL was removed and the decoded text is still 34 characters long.
        /// </summary>
        public static string EncodeGetNameString(byte[] aryData, int index)
        {
            String name = Encoding.Default.GetString(aryData, index, 34);
            name = name.TrimEnd('\0');
            if (name.Length == 34)
            {
                name = name.TrimEnd();
            };

            return name;
        }

        public static StreamWriter sw = null;

        /// <summary>
        /// デバッグ出力Write
        /// </summary>
        public static void __Debug(params object[] args)
        {
            String text = null;
            String strLogDir = null;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // Strings are appended as they are and byte arrays as hex, e.g. [0A,FF]; other
                    // types are skipped, and a null argument throws, so the catch below drops that
                    // whole line.
                    if (args[i].GetType() == typeof(System.String))
                    {
                        text += args[i];
                    }
                    if (args[i].GetType() == typeof(System.Byte[]))
                    {
                        byte[] aryData = args[i] as byte[];
                        text += "[";

                        for (int j = 0; j < aryData.Length; j++)
                        {
                            text += String.Format("{0:X2}", aryData[j]);
                            if (j + 1 < aryData.Length)
                            {
                                text += ",";
                            }
                        }
                        text += "]";
                    }
                }

                if (sw == null)
                {
                    strLogDir = Application.StartupPath + "\\DebugLog";
                    if (Directory.Exists(strLogDir) == false)
                    {
                        Directory.CreateDirectory(strLogDir);
                    }
                    DateTime d = DateTime.Now;

                    String strFileName = "";
                    strFileName = String.Format("DEBUG{0}.TXT", d.ToString("yyyyMMdd_HHmmss"));

                    m_DebugFileName = strLogDir + "\\" + strFileName;

                    sw = new StreamWriter(m_DebugFileName);
                }
                sw.WriteLine(text);
                sw.Flush();
            }
            catch (Exception)
            {
            }
        }

    }

    /// <summary>
    /// Level gauge values: a level byte read as sbyte -70 means minus infinity.
    /// </summary>
    public class LVGauge
    {
        public const sbyte Infinite = -70;
    }
}
