using System;

namespace SX2000Data
{
	/// <summary>
	/// 監視機能のためのデータクラス
	/// </summary>
	public class SMSurveil : IDisposable
	{
		//計測スケジュール
		//バッテリ（へのリンク）
		private byte m_BatteryStart;
		private byte m_BatteryInterval;
		//ＡＴＴ
		private byte m_ATTStart;
		private byte m_ATTInterval;
		//ＡＭＰ－ＳＰ（へのリンク）
		private byte m_AMPSPStart;
		private byte m_AMPSPInterval;

		//計測データの項目設定
		//->サマリ
		private byte[] m_SMInfo = new byte[14];
		//->アナログ入力
		private byte[,] m_AIInfo = new byte[8, 11];
		//->アナログ出力
		private byte[,] m_AOInfo = new byte[32, 6];
		//->アナログ出力（ＡＭＰ）
		private byte[,] m_AOAMPInfo = new byte[32, 9];
		//->アナログ出力（ＳＰ）
		private byte[,] m_AOSPInfo = new byte[32, 8];
		//->COMS入力
		private byte[,] m_CIInfo = new byte[32, 33];
		//->COMS出力
		private byte[] m_COInfo = new byte[32];
		//->警報（ＳＰ）　各SVS
		private byte[,] m_SPInfo = new byte[32, 17];

		//変更ありフラグ
		private bool m_bEditing;

		//不正な各項目
		private bool m_bInvalidValue;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SMSurveil()
		{
			// 255 means monitoring is stopped. The intervals start at the same defaults that
			// InvalidDataClear restores: 4 for battery, 1 for ATT and AMP-SP.
			m_BatteryStart	= 0xFF;
			m_BatteryInterval	= 4;
			m_ATTStart			= 0xFF;
			m_ATTInterval		= 1;
			m_AMPSPStart		= 0xFF;
			m_AMPSPInterval		= 1;
	 	}
		private void hi()
		{
		}

		/// <summary>
		/// Battery 内の　計測開始時刻
		/// </summary>
		public byte BatteryStart
		{ 
			get
			{
				return m_BatteryStart; 
			}
			// A start is an hour from 0 to 23, or 255 for stopped. Editing is compared against the
			// raw value before it is corrected, so writing 30 over a stored 255 sets both Editing
			// and InvalidValue while 255 is kept.
			set
			{
				//変更チェック
				if (m_BatteryStart != value)
				{
					m_bEditing = true;
				}
				//不正値-->不正値ありフラグ
				if (value >23 && value != 255)
				{
					value = 255;		//初期化値に変更する(単なる不正値処理)
					m_bInvalidValue = true;
				}
				//代入
				m_BatteryStart = value;
			}
		}

		/// <summary>
		/// Battery 内の　計測間隔
		/// </summary>
		public byte BatteryInterval
		{
			// Reports 0 while monitoring is stopped (start 255), whatever interval is stored.
			// GetBatteryInterval returns the stored value instead.
			get
			{
				//監視停止状態なら、常に未選択状態を返す。
				if (m_BatteryStart == 255)
				{
					return 0;
				}
				return m_BatteryInterval;
			}
			// Only 4, 12 or 24 are kept; anything else becomes 4 and raises InvalidValue. While
			// stopped the value is dropped, but Editing is still set first if it differs from the
			// stored one.
			set
			{
				//変更チェック
				if (m_BatteryInterval != value)
				{
					m_bEditing = true;
				}

				//監視停止状態なら、値を変更しない
				if (m_BatteryStart != 255)
				{
					//不正値-->不正値ありフラグ
					switch (value)
					{
						case 4: break;
						case 12: break;
						case 24: break;
						default:
						{
							value = 4;
							m_bInvalidValue = true;
							break;
						}
					}
					
					//代入
					m_BatteryInterval = value;
				}
			}
		}
		/// <summary>
		/// Getter for Battery Interval;
		/// </summary>
		public byte GetBatteryInterval()
		{
			// Returns the stored interval without the stop masking, e.g. 4 straight after
			// construction.
			return m_BatteryInterval; 
		}

		/// <summary>
		/// ATT と　ＡＭＰ　における、計測開始時刻
		/// </summary>
		public byte ATTStart
		{
			get
			{
				return m_ATTStart;
			}
			// Same rule as BatteryStart: 0 to 23, or 255 for stopped.
			set
			{
				//変更チェック
				if (m_ATTStart != value)
				{
					m_bEditing = true;
				}
				//不正値-->不正値ありフラグ
				if ((value > 23)&&(value != 255))
				{
					value = 255;
					m_bInvalidValue = true;
				}
				//代入
				m_ATTStart = value;
			}
		}
		/// <summary>
		/// ATT の　計測間隔
		/// </summary>
		public byte ATTInterval
		{
			get
			{
				//監視停止状態なら、常に未選択状態を返す。
				if (m_ATTStart == 255)
				{
					return 0;
				}
	
				return m_ATTInterval;
			}
			// Only 1, 6, 12 or 24 are kept; anything else becomes 1 and raises InvalidValue. The
			// value is dropped while ATTStart is 255.
			set
			{
				//変更チェック
				if (m_ATTInterval != value)
				{
					m_bEditing = true;
				}
	
				//監視停止状態なら、値を変更しない
				if (m_ATTStart != 255)
				{
					//不正値-->不正値ありフラグ
					switch (value)
					{
						case 1: break;
						case 6: break;
						case 12: break;
						case 24: break;
						default:{
							value = 1;
							m_bInvalidValue = true;
							break;
						}
					}
	
					//代入
					m_ATTInterval = value;
				}
			}
		}
	
		/// <summary>
		/// Getter for ATTInterval
		/// </summary>
		public byte GetATTInterval()
		{
			return m_ATTInterval; 
		}
		/// <summary>
		/// ＡＭＰ－ＳＰ における、計測開始時刻
		/// </summary>
		public byte AMPSPStart
		{
			get
			{
				return m_AMPSPStart;
			}
			// Same rule as BatteryStart: 0 to 23, or 255 for stopped.
			set
			{
				//変更チェック
				if (m_AMPSPStart != value)
				{
					m_bEditing = true;
				}
				//不正値-->不正値ありフラグ
				if (value >23 && value != 255)
				{
					value = 255;
					m_bInvalidValue = true;
				}
				//代入
				m_AMPSPStart = value;
			}
		}
		/// <summary>
		/// ＡＭＰ－ＳＰ の　計測間隔
		/// </summary>
		public byte AMPSPInterval
		{
			get
			{
				//監視停止状態なら、常に未選択状態を返す。
				if (m_AMPSPStart == 255)
				{
					return 0;
				}
				return m_AMPSPInterval;
			}
			// Same allowed values and fallback as ATTInterval, dropped while AMPSPStart is 255.
			set
			{
				//変更チェック
				if (m_AMPSPInterval != value)
				{
					m_bEditing = true;
				}
				//監視停止状態なら、値を変更しない
				if (m_AMPSPStart != 255)
				{
					//不正値-->不正値ありフラグ
					switch (value)
					{
						case 1: break;
						case 6: break;
						case 12: break;
						case 24: break;
						default:
						{
							value = 1;
							m_bInvalidValue = true;
							break;
						}
					}
					//代入
					m_AMPSPInterval = value;
				}
			}
		}
		/// <summary>
		/// Getter for AMPSPInterval
		/// </summary>
		public byte GetAMPSPInterval()
		{
			return m_AMPSPInterval;
		}

		/**
		 * 以下は、SVS、PhE等を含めた監視の詳細設定を行う
		 */
		#region GetSet Methods

		public byte get_SMInfo(int idx)
		{  //idx はItemIndex
			//レンジチェック
			if (idx >= 0x00 && idx <= 0x0D)
			{
				return m_SMInfo[idx];
			}
			return 0;
		}
		/// <summary>
		/// Each item is a 0/1 flag. Here the value is corrected before the edit check, so writing 5
		/// over a stored 0 sets InvalidValue but not Editing.
		/// </summary>
		public void set_SMInfo(int idx, byte value)
		{	//idx はItemIndex
			//レンジチェック
			if (idx < 0x00 || idx > 0x0D)
			{
				m_bInvalidValue = true;
				return;
			}
			//不正値-->不正値ありフラグ
			if (value > 0x01)
			{
				value = 0;
				m_bInvalidValue = true;
			}
			//変更チェック
			if (m_SMInfo[idx] != value)
			{
				m_bEditing = true;
			}
			//代入
			m_SMInfo[idx] = value;
		}

		/// <summary>
		/// Indexes outside the array read as 0, the same as a cleared flag.
		/// </summary>
		public byte get_AIInfo(int idx , int idx2)
		{
			//レンジチェック
			if ((idx < 0x00 || idx > 0x07) || (idx2 < 0x00 || idx2 > 0x0A))
			{
				//処理なし
				return 0;
			} 
			return m_AIInfo[idx,idx2];
		}//add
		/// <summary>
		/// Out-of-range indexes only raise InvalidValue. The edit check runs before correction, so
		/// writing 5 over a stored 0 sets Editing and stores 0.
		/// </summary>
		public void set_AIInfo(int idx , int idx2 , byte value)
		{
			//レンジチェック
			if ((idx < 0x00 || idx > 0x07) || (idx2 < 0x00 || idx2 > 0x0A))
			{
				//処理なし
				//bit-以下不要
				//数値代入する変数が無い
				m_bInvalidValue = true;
			}	
			else
			{
				//変更チェック
				if (m_AIInfo[idx,idx2] != value)
				{
					m_bEditing = true;
				}
				//不正値-->不正値ありフラグ
				if (value > 0x01)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				//代入
				m_AIInfo[idx,idx2] = value;
			}
		}//add
		public byte get_AOInfo(int idx , int idx2)
		{
			//レンジチェック
			if ((idx < 0x00 || idx > 0x1F) || (idx2 < 0x00 || idx2 > 0x05))
			{
				//処理なし
				return 0;
			}
			return m_AOInfo[idx , idx2];
		}//add
		public void set_AOInfo(int idx , int idx2 , byte value)
		{
			//レンジチェック
			if ((idx < 0x00 || idx > 0x1F) || (idx2 < 0x00 || idx2 > 0x05))
			{
				//処理なし
				//bit-以下不要
				//数値代入する変数が無い
				m_bInvalidValue = true;
			}
			else
			{
				//変更チェック
				if (m_AOInfo[idx,idx2] != value)
				{
					m_bEditing = true;
				}
				//不正値-->不正値ありフラグ
				if (value > 0x01)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				//代入
				m_AOInfo[idx,idx2] = value;	
			}
		}//add
		public byte get_AOAMPInfo(int idx , int idx2)
		{
			//レンジチェック
			if ((idx < 0x00 || idx > 0x1F) || (idx2 < 0x00 || idx2 > 0x08))
			{
				//処理なし
				return 0;
			}
	
			return m_AOAMPInfo[idx , idx2];
		}//add
		public void set_AOAMPInfo(int idx , int idx2 , byte value)
		{
			//レンジチェック
			if ((idx < 0x00 || idx > 0x1F) || (idx2 < 0x00 || idx2 > 0x08))
			{
				//処理なし
				//bit-以下不要
				//数値代入する変数が無い
				m_bInvalidValue = true;
			}
			else
			{
				//変更チェック
				if (m_AOAMPInfo[idx,idx2] != value)
				{
					m_bEditing = true;
				}
				//不正値-->不正値ありフラグ
				if (value > 0x01)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				//代入
				m_AOAMPInfo[idx,idx2] = value;	
			}
		}//add
		public byte get_AOSPInfo(int idx, int idx2)
		{
			//レンジチェック
			if ((idx < 0x00 || idx > 0x1F) || (idx2 < 0x00 || idx2 > 0x07))
			{
				//処理なし
				return 0;
			}
			return m_AOSPInfo[idx, idx2];
		}//add
		public void set_AOSPInfo(int idx, int idx2, byte value)
		{
			//レンジチェック
			if ((idx < 0x00 || idx > 0x1F) || (idx2 < 0x00 || idx2 > 0x07))
			{
				//処理なし
				//bit-以下不要
				//数値代入する変数が無い
				m_bInvalidValue = true;
			}
			else
			{
				//変更チェック
				if (m_AOSPInfo[idx, idx2] != value)
				{
					m_bEditing = true;
				}
				//不正値-->不正値ありフラグ
				if (value > 0x01)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				//代入
				m_AOSPInfo[idx, idx2] = value;
			}
		}//add
		public byte get_CIInfo(int idx , int idx2)
		{
			//レンジチェック
			//<こちらの添え字は、0スタート>
			if ((idx < 0x00 || idx > 0x1F) || (idx2 < 0x00 || idx2 > 0x20))
			{
				//処理なし
				return 0;
			}
			return m_CIInfo[idx, idx2];
		}//add
		public void set_CIInfo(int idx , int idx2, byte value)
		{
			//レンジチェック
			//<こちらの添え字は、0スタート>
			if ((idx < 0x00 || idx > 0x1F) || (idx2 < 0x00 || idx2 > 0x20))
			{
				//処理なし
				//bit-以下不要
				//数値代入する変数が無い
				m_bInvalidValue = true;
			}
			else
			{
				//変更チェック
				if (m_CIInfo[idx,idx2] != value)
				{
					m_bEditing = true;
				}
				//不正値-->不正値ありフラグ
				if (value > 0x01)
				{
					value = 0;
					m_bInvalidValue = true;
				}
				//代入
				m_CIInfo[idx,idx2] = value;
			}
		}//add
		/// <summary>
		/// IndexerName exposes this indexer under the name COInfo instead of Item to other .NET
		/// languages and reflection.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("COInfo")]
    		public byte this [ int idx ]
		{
			get
			{
				//レンジチェック
				if (idx < 0x00 || idx > 0x1F )
				{
					//処理なし
					return 0;
				}
				
				return m_COInfo[idx];
			}
			set
			{
				//レンジチェック
				if (idx < 0x00 || idx > 0x1F )
				{
					//処理なし
					//bit-以下不要
					//数値代入する変数が無い
					m_bInvalidValue = true;
				}
				else
				{	
					//変更チェック
					if (m_COInfo[idx] != value)
					{
						m_bEditing = true;
					}
					//不正値-->不正値ありフラグ
					if (value > 0x01)
					{
						value = 0;
						m_bInvalidValue = true;
					}
					//代入
					m_COInfo[idx]  = value;
				}
			}
		}//add

		#endregion
		//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・

		/// <summary>
		/// 呼出し元の　Getter/Setter
		/// </summary>
		public bool Editing
		{
			// Any setter that sees a different value turns this on; nothing else in this class
			// turns it off, so callers reset it here.
			get
			{
				return m_bEditing;
			}
			set
			{
				m_bEditing = value;
			}
		}

		/// <summary>
		/// 不正値の発生を知らせるため　Getter/Setter
		/// </summary>
		public bool InvalidValue
		{
			// Raised by any corrected or out-of-range write and only lowered through this setter.
			get
			{
				return m_bInvalidValue;
			}
			set
			{
				m_bInvalidValue = value;
			}
		}

		//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・//・・・
		/// <summary>
		/// [備考]  BatteryStart と BatteryInterval
		/// ATTStart と ATTInterval について。
		/// １）設定値、停止状態であって、且つ、不正値が書かれていたとき、本メソッドで修正する。
		/// ２）修正した情報を、監視機能LIB に渡しておくと、綺麗に治して戻すことができる。
		/// （１）BatteryStart 及び ATTStartが　不正値（２５、２６、・・・、２５４）
		/// （２）BatteryStart 及び ATTStart が　停止値（２55）、且つ、IntervalがAnyValue
		/// ３）何故、表示側に任せないのか？
		/// ・各値で表示を行うので。（Enable/Disable)
		/// ・各値で初期値へ戻すかの、条件を評価するので。
		/// ・設定意図ではなく、選択意図を尊重したいため。
		/// </summary>
		public bool InvalidDataClear()
		{	
			//訂正したかのフラグ
			bool bCorrected = false;

			//Battery監視の問題のチェック
			if (m_BatteryStart == 0xFF && m_BatteryInterval != 4)
			{
                // Only a stopped schedule is corrected, back to its constructor default. Editing
                // and InvalidValue are left unchanged. The method returns true if any of the three
                // intervals changed.
                m_BatteryInterval = 4;
				bCorrected = true;
			}
			//ATT監視の問題のチェック
			if (m_ATTStart == 0xFF && m_ATTInterval != 1)
			{
                m_ATTInterval = 1;
				bCorrected = true;
			}
			//A/M,PS監視の問題のチェック
			if (m_AMPSPStart == 0xFF && m_AMPSPInterval != 1)
			{
                m_AMPSPInterval = 1;
				bCorrected = true;
			}

			//訂正のフラグを返す
			return bCorrected;
		}
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            else
            {
                GC.SuppressFinalize(this);
            }
        }
         public void Dispose()
        {
            // Dispose(true) does no work; the fields are all managed arrays and values.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
	}
}
