/*
 * Holds one history record decoded from a little-endian byte layout. The layout is a two-byte
 * year, then month, day, hour, minute and second, then one byte each for mode, event, kind,
 * equipment, address low, address high, factor and function, two signed 16-bit contents values and
 * an action byte. A record is built from a byte array, copied from another record, or left at
 * default values. The raw fields are read through read-only properties. The *String properties
 * turn them into display text through Language.Current lookups keyed by kind, equipment, factor
 * and function, and give an empty string if a lookup throws.
 */
using System;
using System.CodeDom;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace SX2000Data
{
	/// <summary>
	/// 履歴データ構造体
	/// </summary>
	public class HistoryData : IDisposable
	{
		/// <summary>
		/// 発生時刻
		/// </summary>
		private DateTime m_Date;
		/// <summary>
		/// モード
		/// </summary>
		private byte m_Mode;
		/// <summary>
		/// 事象
		/// </summary>
		private byte m_Event;
		/// <summary>
		/// 種類
		/// </summary>
		private byte m_Kind;
		/// <summary>
		/// 機器
		/// </summary>
		private byte m_Equipment;
		/// <summary>
		/// アドレスL
		/// </summary>
		private byte m_AddressL;
		/// <summary>
		/// アドレスH
		/// </summary>
		private byte m_AddressH;
		/// <summary>
		/// 要因
		/// </summary>
		private byte m_Factor;
		/// <summary>
		/// 機能
		/// </summary>
		private byte m_Function;
		/// <summary>
		/// 内容１
		/// </summary>
		private short m_Contents1;
		/// <summary>
		/// 内容２
		/// </summary>
		private short m_Contents2;
		/// <summary>
		/// action
		/// </summary>
		private byte m_Action;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="src">コピー元構造体</param>
		public HistoryData(HistoryData src)
		{
			// Copies all twelve fields one by one; a null src throws NullReferenceException at
			// this first read.
			this.m_Date = src.m_Date;
			this.m_Mode = src.m_Mode;
			this.m_Event = src.m_Event;
			this.m_Kind = src.m_Kind;
			this.m_Equipment = src.m_Equipment;
			this.m_AddressL = src.m_AddressL;
			this.m_AddressH = src.m_AddressH;
			this.m_Factor = src.m_Factor;
			this.m_Function = src.m_Function;
			this.m_Contents1 = src.m_Contents1;
			this.m_Contents2 = src.m_Contents2;
			this.m_Action = src.m_Action;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="arySrc">コピー元byte配列</param>
		/// <param name="index">コピー開始位置</param>
		public HistoryData(byte[] arySrc, int index)
		{
			// Reads 20 bytes starting at index, so the array must hold at least index+20 bytes or
			// an IndexOutOfRangeException is thrown. The year is the high byte times 256 plus the
			// low byte. The DateTime constructor throws ArgumentOutOfRangeException for an
			// impossible value such as month 0 or hour 24, so an all-zero or corrupt block fails
			// here.
			this.m_Date = new DateTime(
				arySrc[index+1]*256+arySrc[index],	// YY
				arySrc[index+2],					// MM
				arySrc[index+3],					// DD
				arySrc[index+4],					// HH
				arySrc[index+5],					// mm
				arySrc[index+6]);					// SS
			this.m_Mode = arySrc[index+7];
			this.m_Event = arySrc[index+8];
			this.m_Kind = arySrc[index+9];
			this.m_Equipment = arySrc[index+10];
			this.m_AddressL = arySrc[index+11];
			this.m_AddressH = arySrc[index+12];
			this.m_Factor = arySrc[index+13];
			this.m_Function = arySrc[index+14];
			// The two bytes are joined little-endian and cast to short, so values of 0x8000 and
			// above become negative: high 0xFF and low 0xFE give 65534, which becomes -2.
			this.m_Contents1 = (short)(arySrc[index+16]*256 + arySrc[index+15]);
			this.m_Contents2 = (short)(arySrc[index+18]*256 + arySrc[index+17]);
			this.m_Action = arySrc[index+19];
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="arySrc">コピー元byte配列</param>
		public HistoryData(byte[] arySrc)
		{
			// Same decoding as the indexed constructor with index fixed at 0. HistoryDataList.Load
			// uses this form and relies on its exceptions to skip blocks that cannot be decoded.
			this.m_Date = new DateTime(
				arySrc[1]*256+arySrc[0],	// YY
				arySrc[2],					// MM
				arySrc[3],					// DD
				arySrc[4],					// HH
				arySrc[5],					// mm
				arySrc[6]);					// SS
			this.m_Mode = arySrc[7];
			this.m_Event = arySrc[8];
			this.m_Kind = arySrc[9];
			this.m_Equipment = arySrc[10];
			this.m_AddressL = arySrc[11];
			this.m_AddressH = arySrc[12];
			this.m_Factor = arySrc[13];
			this.m_Function = arySrc[14];
			this.m_Contents1 = (short)(arySrc[16]*256 + arySrc[15]);
			this.m_Contents2 = (short)(arySrc[18]*256 + arySrc[17]);
			this.m_Action = arySrc[19];
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HistoryData()
		{
		}

		#region プロパティ定義
		/// <summary>
		/// 発生時刻プロパティ
		/// </summary>
		public DateTime Date
		{
			get
			{
				return this.m_Date;
			}
		}
		/// <summary>
		/// モードプロパティ
		/// </summary>
		public byte Mode
		{
			get
			{
				return this.m_Mode;
			}
		}
		/// <summary>
		/// 事象プロパティ
		/// </summary>
		public byte Event
		{
			get
			{
				return this.m_Event;
			}
		}
		/// <summary>
		/// 種類プロパティ
		/// </summary>
		public byte Kind
		{
			get
			{
				return this.m_Kind;
			}
		}
		/// <summary>
		/// 機器プロパティ
		/// </summary>
		public byte Equipment
		{
			get
			{
				return this.m_Equipment;
			}
		}
		/// <summary>
		/// アドレスプロパティ
		/// </summary>
		public int Address
		{
			get
			{
				// Multiplication binds tighter than |, so this is (H*0x100)|L: H=0x01 and L=0x2C
				// give 0x12C, which is 300.
				return this.m_AddressH * 0x100 | m_AddressL; 
			}
		}
		/// <summary>
		/// アドレスLプロパティ
		/// </summary>
		public byte AddressL
		{
			get
			{
				return this.m_AddressL;
			}
		}
		/// <summary>
		/// アドレスHプロパティ
		/// </summary>
		public byte AddressH
		{
			get
			{
				return this.m_AddressH;
			}
		}
		/// <summary>
		/// 要因プロパティ
		/// </summary>
		public byte Factor
		{
			get
			{
				return this.m_Factor;
			}
		}
		/// <summary>
		/// 機能プロパティ
		/// </summary>
		public byte Function
		{
			get
			{
				return this.m_Function;
			}
		}
		/// <summary>
		/// 内容１プロパティ
		/// </summary>
		public int Contents1
		{
			get
			{
				// Widens the stored short to int, so a negative raw value stays negative rather
				// than becoming 0..65535.
				return this.m_Contents1;
			}
		}
		/// <summary>
		/// 内容２プロパティ
		/// </summary>
		public int Contents2
		{
			get
			{
				return this.m_Contents2;
			}
		}
		/// <summary>
		/// ACTIONプロパティ
		/// </summary>
		public byte Action
		{
			get
			{
				return this.m_Action;
			}
		}

		/// <summary>
		/// 発生時刻プロパティ（文字列）
		/// </summary>
		public string DateString
		{
			get
			{
				string str = "";
				try
				{
					// new DateTime(0) equals the default m_Date left by the parameterless
					// constructor, so an empty record shows no time. A format string that ToString
					// rejects also yields "".
					if (this.m_Date != new DateTime(0))
					{
						str = this.m_Date.ToString(Language.Current.His.DateFormat.Text);
					}
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// モードプロパティ（文字列）
		/// </summary>
		public string ModeString
		{
			get
			{
				string str = "";
				try
				{
					// Mode and event text use the same empty-date test as DateString. The
					// equipment, address, factor, function, contents and action strings do not, so
					// they are still looked up for an empty record.
					if (this.m_Date != new DateTime(0))
					{
						str = Language.Current.His.GetModeString(this.m_Mode);
					}
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// 事象プロパティ（文字列）
		/// </summary>
		public string EventString
		{
			get
			{
				string str = "";
				try
				{
					if (this.m_Date != new DateTime(0))
					{
						str = Language.Current.His.GetEventString(this.m_Event);
					}
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// 機器プロパティ（文字列）
		/// </summary>
		public string EquipmentString
		{
			get
			{
				string str = "";
				try
				{
					// Equipment text depends on both kind and equipment, since the same equipment
					// byte is passed together with the kind byte.
					str = Language.Current.His.GetEquipmentString(this.m_Kind, this.m_Equipment);
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// アドレスプロパティ（文字列）
		/// </summary>
		public string AddressString
		{
			get
			{
				string str = "";
				try
				{
					str = Language.Current.His.GetAddressString(m_Kind, this.m_Equipment, this.m_AddressL, this.m_AddressH);
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// 要因プロパティ（文字列）
		/// </summary>
		public string FactorString
		{
			get
			{
				string str = "";
				try
				{
					str = Language.Current.His.GetFactorString(this.m_Kind, this.m_Equipment, this.m_Factor);
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// 機能プロパティ（文字列）
		/// </summary>
		public string FunctionString
		{
			get
			{
				string str = "";
				try
				{
					// Function text comes from Language.Current.Func rather than His, keyed by
					// kind, equipment, factor and function together.
					str = Language.Current.Func.GetString(this.m_Kind, this.m_Equipment, this.m_Factor, this.m_Function);
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// 内容１プロパティ（文字列）
		/// </summary>
		public string Contents1String
		{
			get
			{
				string str = "";
				try
				{
					str = Language.Current.His.GetContents1String(this.m_Kind, this.m_Equipment, this.m_Factor, this.m_Function, this.m_Contents1);
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// 内容２プロパティ（文字列）
		/// </summary>
		public string Contents2String
		{
			get
			{
				string str = "";
				try
				{
					// Unlike Contents1String, the factor is not passed here, while Contents1 is
					// passed alongside Contents2.
					str = Language.Current.His.GetContents2String(this.m_Kind, this.m_Equipment, this.m_Function, this.m_Contents1, this.m_Contents2);
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		/// <summary>
		/// ACTIONプロパティ（文字列）
		/// </summary>
		public string ActionString
		{
			get
			{
				string str = "";
				try
				{
					str = Language.Current.His.GetActionString(this.m_Kind, this.m_Equipment, this.m_Factor, this.m_Function, this.m_Action);
				}
				catch (Exception)
				{
					str = "";
				}
				return str;
			}
		}
		#endregion


		#region メソッド
		/// <summary>
		/// 等価演算子実装関数
		/// </summary>
		/// <param name="src">比較先</param>
		/// <returns></returns>
		public bool IsSameRecord(HistoryData src)
		{
			// Compares every stored field without stopping early, so it returns true only when all
			// twelve match. A null src throws. Equals and == are not affected by this method.
			bool same = true;
			if (this.m_Date != src.m_Date) same = false;
			if (this.m_Mode != src.m_Mode) same = false;
			if (this.m_Event != src.m_Event) same = false;
			if (this.m_Kind != src.m_Kind) same = false;
			if (this.m_Equipment != src.m_Equipment) same = false;
			if (this.m_AddressL != src.m_AddressL) same = false;
			if (this.m_AddressH != src.m_AddressH) same = false;
			if (this.m_Factor != src.m_Factor) same = false;
			if (this.m_Function != src.m_Function) same = false;
			if (this.m_Contents1 != src.m_Contents1) same = false;
			if (this.m_Contents2 != src.m_Contents2) same = false;
			if (this.m_Action != src.m_Action) same = false;
			return same;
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
			// Dispose(bool) releases nothing; SuppressFinalize keeps the standard dispose pattern
			// for subclasses.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

	}
}
