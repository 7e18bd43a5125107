/*
 * Defines AO channel settings (AO_ChSW) and the AO in table that holds eight of them. DB_CFIF
 * keeps 16 such tables, which gives 128 channel records. Each channel has a fixed signed-byte name
 * buffer, a function code and three detail values, all allocated up front.
 */
using System;
using SX2000Data;
using System.Runtime.InteropServices;
using SX2000Ctrl;

namespace SX2000Com
{
    /// <summary>
    /// AOチャネル設定情報
    /// </summary>
    public class AO_ChSW
        : IDisposable
    {

        ///<summary>
        ///オーディオチャンネル名称
        ///</summary>
        public sbyte[] Name;
        ///<summary>
        /// オーディオ制御機能
        /// </summary>
        public ushort Func;
        /// <summary>
        ///オーディオ制御機能詳細 
        /// </summary>
        public ushort[] FuncDetl;

        public AO_ChSW()
        {
            // Name is a fixed buffer of 0x22 (34) sbyte elements and starts zero-filled. Any name
            // written into it must fit that length. FuncDetl has 3 slots, also zero at start, and
            // Func starts at zero.
            this.Name = new sbyte[0x22];
            this.FuncDetl = new ushort[3];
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
    
    
    /// <summary>
    /// AO入出力情報テーブル
    /// </summary>
    public class DB_CFIF_AO_IN
        : IDisposable
    {
        /// <summary>
		/// チャネル設定情報
		/// </summary>
		public AO_ChSW[] ChSw;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DB_CFIF_AO_IN()
        {
            // Each of the 8 slots gets its own AO_ChSW, so changing one channel never changes
            // another.
            this.ChSw = new AO_ChSW[8];
            for (int i = 0; i < 8; i++)
            {
                this.ChSw[i] = new AO_ChSW();
            }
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
