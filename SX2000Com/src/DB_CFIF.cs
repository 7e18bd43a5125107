/*
 * Holds the full CFIF definition set as one object graph. It has single blocks for network, SM,
 * AI, AO, RM, Pri_Ctrl and AI_Type, plus fixed-length tables of PTN, in/out and Cout records. The
 * constructor creates every block and fills every table slot, so after construction no field or
 * array element is null. Callers can write into any index inside the fixed sizes without
 * allocating. Disposal runs no cleanup of its own.
 */
using System;
using SX2000Data;
using System.Runtime.InteropServices;
using SX2000Ctrl;

namespace SX2000Com
{
	/// <summary>
	/// Fixed table sizes: 16 BGM patterns; 128 each of AffrArcst, Vol, Cout and RMZoneSlct
	/// patterns; 8 AI_InOut; 16 AO_In; 128 AI_Cout.
	/// </summary>
	public class DB_CFIF
        : IDisposable
    {

        /// <summary>
        /// ネットワーク関連定義情報
        /// </summary>
        public DB_CFIF_NETWORK Cfif_Network;

        /// <summary>
        /// SM定義情報
        /// </summary>
        public DB_CFIF_SM Cfif_SM;

        /// <summary>
        /// AI定義情報
        /// </summary>
        public DB_CFIF_AI Cfif_AI;

        /// <summary>
        /// AO定義情報
        /// </summary>
        public DB_CFIF_AO Cfif_AO;

        /// <summary>
        /// PTN定義情報（BGM）
        /// </summary>
        public DB_CFIF_PTN_BGM[] Cfif_Ptn_BGM;

        /// <summary>
        /// PTN定義情報（アレルト）
        /// </summary>
        public DB_CFIF_PTN_AffrArcst[] Cfif_Ptn_AffrArcst;

        /// <summary>
        /// PTN定義情報（ボリューム）
        /// </summary>
        public DB_CFIF_PTN_Vol[] Cfif_Ptn_Vol;

        /// <summary>
        /// PTN定義情報（出力選択）
        /// </summary>
        public DB_CFIF_PTN_Cout[] Cfif_Ptn_Cout;

        /// <summary>
        /// PTN定義情報（リモコンゾーン選択)
        /// </summary>
        public DB_CFIF_PTN_RMZoneSlct[] Cfif_Ptn_RMZoneSlct;

        /// <summary>
        /// リモコン入力定義情報
        /// </summary>
        public DB_CFIF_RM Cfif_RM;

        /// <summary>
        /// 優先制御定義情報
        /// </summary>
        public DB_CFIF_Pri_Ctrl Pri_Ctrl;

        /// <summary>
        /// SGC入出力ﾀｲﾌﾟ指定情報
        /// </summary>
        public DB_CFIF_AI_TYPE AI_Type;

        /// <summary>
        /// SGC入出力情報テーブル
        /// </summary>
        public DB_CFIF_AI_INOUT[] AI_InOut;

        /// <summary>
        /// AO入出力情報テーブル
        /// </summary>
        public DB_CFIF_AO_IN[] AO_In;

        /// <summary>
        /// CUE出力選択情報
        /// </summary>
        public DB_CFIF_AI_Cout[] AI_Cout;


        /// <summary>
        /// There is no dependency between the fields, so their order of creation does not matter.
        /// Each block and each array slot gets its own new instance, so no two slots share one
        /// object.
        /// </summary>
        public DB_CFIF()
        {
            this.Cfif_Network = new DB_CFIF_NETWORK();
            this.Cfif_SM = new DB_CFIF_SM();
            this.Cfif_AI = new DB_CFIF_AI();
            this.Cfif_AO = new DB_CFIF_AO();
            // Creating the array only gives 16 null references; the loop that follows fills them.
            // The bound is written as 0x10 (16), so the length and the bound must change together.
            // Otherwise slots are left null, or IndexOutOfRangeException is thrown.
            this.Cfif_Ptn_BGM = new DB_CFIF_PTN_BGM[16];
            for (int i = 0; i < 0x10; i++)
            {
                this.Cfif_Ptn_BGM[i] = new DB_CFIF_PTN_BGM();
            }
            // 0x80 is 128, which matches the length. The same pairing holds for the Vol, Cout and
            // RMZoneSlct tables below.
            this.Cfif_Ptn_AffrArcst = new DB_CFIF_PTN_AffrArcst[128];
            for (int j = 0; j < 0x80; j++)
            {
                this.Cfif_Ptn_AffrArcst[j] = new DB_CFIF_PTN_AffrArcst();
            }
            this.Cfif_Ptn_Vol = new DB_CFIF_PTN_Vol[128];
            for (int k = 0; k < 0x80; k++)
            {
                this.Cfif_Ptn_Vol[k] = new DB_CFIF_PTN_Vol();
            }
            this.Cfif_Ptn_Cout = new DB_CFIF_PTN_Cout[128];
            for (int m = 0; m < 0x80; m++)
            {
                this.Cfif_Ptn_Cout[m] = new DB_CFIF_PTN_Cout();
            }
            this.Cfif_Ptn_RMZoneSlct = new DB_CFIF_PTN_RMZoneSlct[128];
            for (int n = 0; n < 0x80; n++)
            {
                this.Cfif_Ptn_RMZoneSlct[n] = new DB_CFIF_PTN_RMZoneSlct();
            }
            this.Cfif_RM = new DB_CFIF_RM();
            this.Pri_Ctrl = new DB_CFIF_Pri_Ctrl();
            this.AI_Type = new DB_CFIF_AI_TYPE();
            // Each of the 8 entries builds its own nested tables: 8 channel switches and 16
            // control-out and 16 control-in records.
            this.AI_InOut = new DB_CFIF_AI_INOUT[8];
            for (int p = 0; p < 8; p++)
            {
                this.AI_InOut[p] = new DB_CFIF_AI_INOUT();
            }
            this.AO_In = new DB_CFIF_AO_IN[16];
            // Reusing p in separate for loops is legal, because each loop variable is scoped to
            // its own loop.
            for (int p = 0; p < 0x10; p++)
            {
                this.AO_In[p] = new DB_CFIF_AO_IN();
            }
            // 128 entries of 8 ushort values each gives 1024 CUE output values in all.
            this.AI_Cout = new DB_CFIF_AI_Cout[128];
            for (int p = 0; p < 0x80; p++)
            {
                this.AI_Cout[p] = new DB_CFIF_AI_Cout();
            }
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        protected virtual void Dispose(
             [MarshalAs(UnmanagedType.U1)]
             bool disposing)
        {
        }
        /// <summary>
        /// Dispose(true) runs the overridable hook. SuppressFinalize then tells the runtime to skip
        /// finalization for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
