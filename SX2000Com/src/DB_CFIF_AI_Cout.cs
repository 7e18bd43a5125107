/*
 * Holds one CUE output-selection record as eight ushort values. DB_CFIF keeps 128 of these in its
 * AI_Cout table.
 */
using System;
using SX2000Data;
using System.Runtime.InteropServices;
using SX2000Ctrl;

namespace SX2000Com
{
    public class DB_CFIF_AI_Cout
        : IDisposable
    {
        /// <summary>
        /// CUE出力選択情報
        /// </summary>
        public ushort[] Cout;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DB_CFIF_AI_Cout()
        {
            // The length is fixed at 8. Every value starts at zero because new ushort[]
            // zero-fills.
            this.Cout = new ushort[8];
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)]
            bool disposing
            )
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
