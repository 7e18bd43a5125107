/*
 * Keeps HistoryData records in an ArrayList, loads them from a binary history file and writes them
 * out as a localized CSV. Load checks the first two bytes for 0xBE 0xEF. With that marker, records
 * are 32-byte blocks after it; without it, records are 64-byte blocks from the start of the file.
 * Each block is decoded by HistoryData(byte[]), which uses only its first 20 bytes, and blocks
 * that fail to decode are skipped. The list is cleared and FileName set only when the first block
 * decodes, so a file with no usable records leaves the earlier contents in place. SaveCsv renders
 * each field through GetString.
 */
using System;
using System.CodeDom;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace SX2000Data
{
	/// <summary>
	/// 履歴データ構造体リスト
	/// </summary>
	public class HistoryDataList : System.Collections.ArrayList, IDisposable
	{
        /// <summary>
        /// Block strides for the two file formats: 32 bytes when the 0xBEEF marker is present, 64
        /// bytes when it is absent.
        /// </summary>
        static int MARKED_RECORD_LENGTH = 32;
        static int PLAIN_RECORD_LENGTH = 64;
		/// <summary>
		/// ファイル名
		/// </summary>
		string m_FileName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HistoryDataList()
		{
		}

		#region プロパティ定義
		/// <summary>
		/// ファイル名プロパティ
		/// </summary>
		public string FileName
		{
			get
			{
				return this.m_FileName;
			}
		}
		/// <summary>
		/// 履歴データ構造体プロパティ
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public new HistoryData this[int index]
		{
			get
			{
				// Hides the ArrayList indexer with a typed read-only one. A negative or too-large
				// index throws ArgumentOutOfRangeException. An element that is not a HistoryData,
				// which base.Add would allow, comes back as null.
				if(index >= 0 && this.Count > index) return base[index] as HistoryData;
				throw new ArgumentOutOfRangeException("Items[index]");
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// データの読込
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <returns>結果(true=成功/false=失敗)</returns>
		public bool Load(string filename)
		{
			BinaryReader br = null;
			try
			{
				// If the file cannot be opened, false is returned and the list and FileName are
				// left unchanged.
				br = new BinaryReader(File.OpenRead(filename));
			}
			catch (Exception)
			{
				return false;
			}

			bool ret = false;
			byte[] data;
			HistoryData record = null;
            //データ長のデフォルトは32byte/1件
            int dataSize = MARKED_RECORD_LENGTH;
            // idx counts the bytes consumed and only decides when the read loop stops. It starts
            // at 2 because the marker bytes are already read.
            int idx = 2;

            try
			{
				//ファイルの先頭2byteでフォーマットの確認をする
				//先頭が0xbeefなら32byteフォーマット、それ以外は先頭から64byteフォーマットと判定
				//ファイルを２byte読出
				data = br.ReadBytes(2);
                // A file shorter than two bytes makes ReadBytes return fewer bytes, so data[0] or
                // data[1] throws and the catch below returns false.
                if ((data[0] != 0xBE) || (data[1] != 0xEF))
                {
                    dataSize = PLAIN_RECORD_LENGTH;
                    // Rewinds so the two bytes just read become part of the first 64-byte record.
                    br.BaseStream.Seek(0, SeekOrigin.Begin);
                    idx = 0;
                }
            }
			catch (Exception)
			{
				br.Close();
				return ret;
			}
			try
			{
				//ファイル長を取得
				int fileSize = (int)br.BaseStream.Length;
				//ファイルの最後までインポート
				for(int i = 0 ;idx < fileSize;i++)
				{
					//dataSize所分のデータを読み込む
					data = br.ReadBytes(dataSize);

					//連続データを確認
					if( data.Length >= dataSize )
					{

                        //byte配列からHistoryData情報に変換
                        try
						{
							// The loop runs while idx is below the file length. For a marker file
							// of 2+3*32 = 98 bytes, idx goes 2, 34, 66 and 98, giving three
							// records. A final partial block, such as 40 bytes left in 64-byte
							// format, is read but not decoded, and its length still moves idx to
							// the end.
							record = new HistoryData(data);
						}
						catch (Exception)
						{
							//見つかったシーケンスは解析できないのでスキップ
							//フッターが入っている場合もあるので念のためシーケンス長だけ足しておく。
							idx+= (data.Length);
							continue;
						}

						//1件目で
						if( !ret )
						{
							//リストクリア
							this.Clear();
							//ファイル名保存
							this.m_FileName = filename;
							//成功フラグをtrueに
							ret = true;
						}
						//履歴リスト追加
						this.Add( record, true );
					}
					else
					{
						//連続データが見つからなかった場合、途中でファイルが切れているので残りはスキップ
					}
					
					//除去部分読み飛ばして残りのデータへ
					idx += (data.Length);
				}
			}
			catch (Exception)
			{
			}
			// br is always set by this point because a failed open has already returned.
			if ( br != null )
			{
				br.Close();
			}
			return ret;
		}

		/// <summary>
		/// CSVファイルの保存
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <returns>結果(true=成功/false=失敗)</returns>
		public bool SaveCsv(string filename)
		{
			// File.Create sits outside the try, so a file that cannot be created throws to the
			// caller instead of returning false.
			string str;

			//ファイルを開きます
			StreamWriter sw = new StreamWriter(File.Create(filename), Encoding.Default);
			try
			{
				int i, j;

				//項目名書き込み

				str = string.Format("\"{0}\"", Language.Current.His.No.Text);
				// Every header name is quoted and followed by a comma, so header and data lines
				// both end with a trailing comma.
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Date.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Mode.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Event.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Equipment.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Address.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Factor.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Function.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Action.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Contents1.Text);
				str = str + ",";
				sw.Write(str);
				str = string.Format("\"{0}\"", Language.Current.His.Contents2.Text);
				str = str + ",";
				sw.Write(str);
				sw.WriteLine();

				//総数を記憶

				//究極の力技です。
				int max = this.Count;


				for(i = 0;i < max;i++)
				{
					// データ行書き込み
					str = string.Format("{0}", i+1);
					// The record number and date are written without quotes; the other fields are
					// quoted.
					str = str + ",";
					sw.Write(str);
					str = this[i].DateString;
					str = str + ",";
					sw.Write(str);
					// Columns follow the numeric order of EnumHistoryFields from Mode through
					// Contents2, so the header above lines up only while that enum order matches
					// it.
					for(j = (int)EnumHistoryFields.Mode;j <= (int)EnumHistoryFields.Contents2;j++)
					{
						str = this.GetString(i, (EnumHistoryFields)j);
						
						str = string.Format("\"{0}\"",	str);
						str = str + ",";
						sw.Write(str);
					}
					sw.WriteLine();
				}
				//ファイルクローズ
				sw.Close();
			}
			catch (Exception)
			{
				try
				{
					sw.Close();
				}
				catch (Exception)
				{
				}
				// The stream is closed and false returned; whatever was already written stays in
				// the file.
				return false;
			}
			return true;
		}

		/// <summary>
		/// データの追加
		/// </summary>
		/// <param name="value">履歴データ</param>
		/// <param name="bSameDelete">同一データを削除フラグ</param>
		/// <returns>要素数</returns>
		public virtual int Add(HistoryData	value, bool	bSameDelete)
		{
			// Appends through ArrayList.Add, which returns the index at which the record was
			// placed.
			return base.Add(value);
		}

		/// <summary>
		/// リスト内のデータの破棄
		/// </summary>
		public override void Clear()
		{
			// FileName is reset as well, so a cleared list reports no source file. Load calls this
			// just before adding its first record.
			base.Clear();
			this.m_FileName = null;
		}

		/// <summary>
		/// データの文字列取得
		/// </summary>
		/// <param name="idx">インデックス</param>
		/// <param name="fields">フィールド名</param>
		/// <returns></returns>
		public string GetString(int	idx, EnumHistoryFields fields)
		{
			string str = "";

			// An index outside 0..Count-1 throws ArgumentOutOfRangeException. A field value not
			// listed in the switch returns "".
			if(idx >= 0 && this.Count > idx)
			{
				HistoryData data = this[idx];

				switch(fields)
				{
					case EnumHistoryFields.Date:
						str = data.DateString;
						break;
					case EnumHistoryFields.Mode:
						str = data.ModeString;
						break;
					case EnumHistoryFields.Event:
						str = data.EventString;
						break;
					case EnumHistoryFields.Equipment:
						str = data.EquipmentString;
						break;
					case EnumHistoryFields.Address:
						str = data.AddressString;
						break;
					case EnumHistoryFields.Factor:
						str = data.FactorString;
						break;
					case EnumHistoryFields.Function:
						str = data.FunctionString;
						break;
					case EnumHistoryFields.Action:
						str = data.ActionString;
						break;
					case EnumHistoryFields.Contents1:
						str = data.Contents1String;
						break;
					case EnumHistoryFields.Contents2:
						str = data.Contents2String;
						break;
				}

				return str;
			}
			throw new ArgumentOutOfRangeException("Items[index]");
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
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

	}
}
