/*
 * Groups one SGC in/out table: 8 channel switch entries, 16 control-out records and 16 control-in
 * records. The constructor creates all of them, so no slot is null. DB_CFIF holds 8 of these
 * tables.
 */
using System;
using SX2000Data;
using System.Runtime.InteropServices;
using SX2000Ctrl;

namespace SX2000Com
{
    /// <summary>
    /// SGC入出力情報テーブル
    /// </summary>
    public class DB_CFIF_AI_INOUT
        : IDisposable
    {
        /// <summary>
        /// チャネル設定情報
        /// </summary>
        public AiChannelSwitch[] ChSw;
        /// <summary>
        ///制御指示情報（出力）
        /// </summary>
        public AI_CtrlOut[] CtrlOut;
        /// <summary>
        /// 制御指示結果情報（入力）
        /// </summary>
        public AiControlInput[] CtrlIn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DB_CFIF_AI_INOUT()
        {
            this.ChSw = new AiChannelSwitch[8];
            for (int i = 0; i < 8; i++)
            {
                this.ChSw[i] = new AiChannelSwitch();
            }
            // CtrlOut and CtrlIn both have 16 slots, so an index that is valid for one is valid
            // for the other.
            this.CtrlOut = new AI_CtrlOut[16];
            for (int j = 0; j < 16; j++)
            {
                this.CtrlOut[j] = new AI_CtrlOut();
            }
            this.CtrlIn = new AiControlInput[16];
            for (int k = 0; k < 16; k++)
            {
                this.CtrlIn[k] = new AiControlInput();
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
        /// <summary>
        /// Calls the empty overridable hook and then suppresses finalization. The nested records
        /// are not touched here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

}
