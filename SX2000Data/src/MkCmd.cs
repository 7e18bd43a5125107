/*
 * Builds framed byte messages for transmission. Each public method fills a short payload of fixed
 * leading bytes plus its arguments and hands it to MkSendData. MkSendData adds a zero byte, a
 * 7-bit sequence number and a 14-bit length whose top bit marks setting requests. It then appends
 * a 16-bit FCS from GetFCS, wraps the frame in 0xFE flags and escapes any 0xFE or 0xFD inside it.
 * Number is static state advanced on every frame built, so all callers share one sequence counter.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace SX2000Data
{
	/// <summary>
	/// 伝送コマンドクラス
	/// </summary>
	public class MkCmd : IDisposable
	{
		/// <summary>
		/// MK5C4D送信下位プロトコル種別
		/// </summary>
		enum EnumMkType
		{
			/// <summary>
			/// 設定要求電文
			/// </summary>
			MkTypeSetting	= 0,

			/// <summary>
			/// 取得要求電文
			/// </summary>
			MkTypeGetting	= 1,

			/// <summary>
			/// 通達要求電文
			/// </summary>
			MkTypeNotify	= 2
		}
		/// <summary>
		/// Inside a frame, 0xFE is sent as FD DE and 0xFD as FD DD, so a bare 0xFE only ever marks
		/// the start or end of a frame.
		/// </summary>
		static byte	FrameFlag	= 0xfe;		// 開始フラグ
		static byte	EscapeChar	= 0xfd;		// 制御キャラクタ
		static byte	EscapedFE	= 0xde;		// 制御キャラクタ（FEを受信）
		static byte	EscapedFD	= 0xdd;		// 制御キャラクタ（FDを受信）
		static byte	Msgtype	= 0x00;		// メッセージタイプ
		static byte	Zero	= 0x00;		// 訂正パターン
		/// <summary>
		/// Changed on every MkSendData call; it is shared by all frames, not constant.
		/// </summary>
		static byte	Number	= 0x00;		// シーケンス番号（送信側で0～127をくり返す）

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MkCmd()
		{
		}
		#endregion

		#region メソッド（通達）
		/// <summary>
		/// 送信要求：SM異常通報電文
		/// </summary>
		/// <param name="smno">SM番号</param>
		/// <returns>送信データ</returns>
		static public byte[] MkSMError(byte smno)
		{
			byte[]	data	= new byte[4];
			data[0]	= 0x07;
			data[1]	= 0x0c;
			data[2]	= 0x03;
			data[3]	= smno;

			return MkSendData(data, MkCmd.EnumMkType.MkTypeNotify);
		}

		/// <summary>
		/// 送信要求：時刻データ設定要求
		/// </summary>
		/// <param name="type">0：全SMにブロードキャスト、1：対象SMのみ</param>
		/// <returns>送信データ</returns>
		static public byte[] MkTimeStamp(byte type)
		{
			byte[]	data	= new byte[4];
			data[0]	= 0x07;
			data[1]	= 0x0c;
			data[2]	= 0x02;
			data[3]	= type;

			return MkSendData(data, MkCmd.EnumMkType.MkTypeNotify);
		}

		/// <summary>
		/// 送信要求：実行モードの変更通知
		/// </summary>
		/// <param name="smno">SM番号(0:ALL／1～6:SM1～SM6)</param>
		/// <returns>送信データ</returns>
		static public byte[] MkSMMode(byte smno)
		{
			byte[]	data	= new byte[4];
			data[0]	= 0x07;
			data[1]	= 0x0c;
			data[2]	= 0x01;
			data[3]	= smno;

			return MkSendData(data, MkCmd.EnumMkType.MkTypeNotify);
		}

		/// <summary>
		/// 送信要求：オンライン表示系強制転換要求
		/// </summary>
		/// <param name="code">強制転換コード</param>
		/// <param name="type">0：撤回、1：復旧</param>
		/// <returns>送信データ</returns>
		static public byte[] MkOnlineForwardRequest(byte code, byte type)
		{
			byte[]	data	= new byte[5];
			data[0]	= 0x07;
			data[1]	= 0x0c;
			data[2]	= 0x00;
			data[3]	= code;
			data[4]	= type;

			return MkSendData(data, MkCmd.EnumMkType.MkTypeNotify);
		}

		/// <summary>
		/// 送信要求：ＡＯパターン変更要求
		/// </summary>
		/// <param name="sm">SM構造体</param>
		/// <param name="aoid">AOID(1～32)</param>
		/// <returns>送信データ</returns>
		static public byte[] MkAOUnitPT(SX2000SM sm, int aoid)
		{
			byte[]	data	= new byte[5];
			data[0]	= 0x01;
			data[1]	= 0x03;
			data[2]	= 0x10;
			data[3]	= 0x00;
			data[4]	= 0x00;

			// An aoid outside 1..AO_MAX returns null instead of a frame, so callers must check for
			// null. The pattern is read from sm.Config.AO at the zero-based index aoid-1.
			if (1 <= aoid && aoid <= SX2000DEF.AO_MAX)
			{
				data[3]	= (byte)aoid;
				data[4]	= (byte)sm.Config.AO[aoid-1].PT;
				return MkSendData(data, MkCmd.EnumMkType.MkTypeSetting);
			}
			else
			{
				Debug.WriteLine("MkAOUnitPT : AO ID Error");
				return null;
			}
		}

		/// <summary>
		/// 送信要求：時計同期出力制御要求
		/// </summary>
		/// <param name="type">0：IRI即時時刻取込ON、1：IRIスキャン１回取り込みON</param>
		/// <param name="bank">対象LOCAL-BANK(0～15)</param>
		/// <returns>送信データ</returns>
		static public byte[] MkTimeStampEx(byte type, byte bank)
		{
			byte[]	data	= new byte[5];
			data[0]	= 0x07;
			data[1]	= 0x0c;
			data[2]	= 0x04;
			data[3]	= type;
			data[4]	= bank;

			return MkSendData(data, MkCmd.EnumMkType.MkTypeNotify);
		}
		#endregion

		#region メソッド（共通）
		/// <summary>
		/// 伝送用配信コマンド作成
		/// </summary>
		/// <param name="data">送信データ</param>
		/// <param name="mktype">送信種別</param>
		/// <returns>送信データ</returns>
		static private byte[] MkSendData(byte[] data, MkCmd.EnumMkType mktype)
		{
			ArrayList send = new ArrayList();
			send.Add(Zero);

			// Increments first and then masks, so the first frame gets 1 and 127 wraps to 0: the
			// sequence runs 1..127, 0, 1 and so on.
			Number = (byte)(++Number & 0x7f);
			send.Add(Number);

			// Bits 8 to 13 of the length go into the low six bits of len_hi. For a 5-byte setting
			// payload, len_hi is 0x00|0x80 = 0x80 and len_lo is 0x05.
			ushort len		= (ushort)data.Length;					// データ長を固定長(0...2^14-1threshold)になるようにマッピング
			byte   len_hi	= (byte)((byte)(len >> 8) & 0x3f);
			byte   len_lo	= (byte)len;
			if (mktype == EnumMkType.MkTypeSetting)
			{
				// 設定要求電文は最上位ビットを立てる
				len_hi |= 0x80;
			}
			send.Add(len_hi);
			send.Add(len_lo);

			send.AddRange(data);

			// Three zero bytes hold the places of the two FCS bytes and the end flag. GetFCS runs
			// over the header, the payload and these three zeros, so they must be added before it
			// is called.
			int fcs_idx = send.Count;									// FCS計算用インデックス記録
			send.Add(Zero);												// FCSバイト位置を確保しておく
			send.Add(Zero);
			send.Add(Zero);

			ushort	fcs = GetFCS(send);

			// The FCS is stored high byte first; the third placeholder becomes the end flag.
			send[fcs_idx]	= (byte)(fcs >> 8);							// FCSの算出
			fcs_idx	+= 1;
			send[fcs_idx]	= (byte)fcs;
			send[fcs_idx+1]	= FrameFlag;										// 終了フラグ格納


			// The start flag is inserted after the FCS is computed, so it is not covered by the
			// check.
			send.Insert(0, FrameFlag);										// 開始フラグ格納

			//制御キャラクタ文字挿入処理
			int	    Search	  = 1;										// 先頭の0xfeは開始フラグ
			// Scans from just after the start flag up to just before the end flag, with send.Count
			// growing as escapes are added. After an insert the index is moved onto the replaced
			// byte and then past it, so the inserted 0xFD is never escaped again.
			while((Search)<=(send.Count-2))								// 配列後から1つ前を0xfeかどうかチェック
			{
				if ((byte)send[Search] == FrameFlag)
				{
					send.Insert(Search, EscapeChar);							// 対象手前に制御キャラクタ挿入
					Search = Search + 1;								// インデックス加算
					send[Search] = EscapedFE;								// 後続の0xfeを0xdeに置換え
				}
				else if ((byte)send[Search] == EscapeChar)
				{
					send.Insert(Search, EscapeChar);							// 対象手前に制御キャラクタ挿入
					Search = Search + 1;								// インデックス加算
					send[Search] = EscapedFD;								// 後続の0xfdを0xddに置換え
				}
				Search = Search + 1;									// インデックス加算
			}
			return (byte[])send.ToArray(typeof(byte));
		}

		/// <summary>
		/// FCSの算出
		/// </summary>
		/// <param name="Data">送信データ</param>
		/// <returns>fcsコード</returns>
		static private ushort GetFCS(ArrayList Data)
		{
			// Starts at 0xFFFF and takes each byte most significant bit first. For each bit it
			// shifts frev left, XORs 0x1021 if the old top bit was set, then moves the data bit
			// into bit 0. An empty list returns 0xFFFF.
			ushort frev	= 0xffff;
			byte	d;

			int i = 0;
			if (0 < Data.Count)
			{
				do
				{
					d   = (byte)Data[i];
					sbyte	j	= 0;
					do
					{
						if ((ushort)(frev & 0x8000) != 0)
						{
							frev = (ushort)((frev << 1) ^ 0x1021);
						}
						else
						{
							frev = (ushort)(frev << 1);
						}

						if ((byte)(d & 0x80) != 0)
						{
							d = (byte)(d << 1);
							frev = (ushort)(frev ^ 0x0001);
						}
						else
						{
							d = (byte)(d << 1);
						}
						j = (sbyte) (j + 1);
					} while (j < 8);
					i++;
				} while (i < Data.Count);
			}
			return frev;
		}
		#endregion

		#region IDisposable メンバ
		/// <summary>
		/// オブジェクトの破棄
		/// </summary>
		/// <param name="disposing">マネージオブジェクト破棄フラグ</param>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// オブジェクトの破棄
		/// </summary>
		public void Dispose()
		{
			// Dispose(bool) releases nothing; the class holds no resources.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
