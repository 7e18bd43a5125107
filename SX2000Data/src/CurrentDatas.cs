/*
 * Holds the editor's process-wide state in static fields: the board data being edited, clipboard
 * slots for copy and paste of each item kind, and settings for two user types (language, save
 * folders, a reset-dialog flag and network addresses). Each per-user setting is a two-element
 * array indexed by the byte value of UserType, so changing UserType switches the slot that every
 * such property reads and writes. Most setters call SaveInitialFile, which rewrites the whole
 * settings file beside the executable. LoadInitialFile reads that file back record by record and
 * rewrites it when a stored value fails its check. Both use the record layout built by
 * CommandToBytes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Text;

namespace SX2000Data
{
	/// <summary>
	/// Summary of CurrentDatas.
	/// </summary>
	public class CurrentDatas : IDisposable
	{
		static public string		FirstOpenFileName = null;

		/// <summary>
		/// SMClear replaces this object with a new one rather than resetting it, so a caller still
		/// holding the old reference keeps working on the old object.
		/// </summary>
		static private SX2000SM		m_SM				= new SX2000SM();
		static private bool			m_bReadOnly			= false;
		static private bool			m_bEditing			= false;

		/// <summary>
		/// Each slot holds the last copied item of its kind, or null when nothing has been copied;
		/// CopyClear sets every object slot back to null.
		/// </summary>
		static public SX2000AI		CopyAI				= null;
		static public SX2000AO		CopyAO				= null;
		static public RMSeries		CopyRM				= null;
		static public SX2000CI		CopyCI				= null;
		static public SX2000CO		CopyCO				= null;
		static public PtnZone		CopyZonePattern		= null;
		static public PtnBGM		CopyBGMPattern		= null;
		static public PtnPage		CopyPagePattern		= null;
		static public PtnCtrlOutput	CopyCtrlPattern		= null;
		static public PtnEMSeqSound	CopyEMSeqPattern	= null;
		static public PtnEMSeqZone	CopyEMPattern		= null;
		static public PtnFailerOutput	CopyFailPattern		= null;
		static public EvtAI			CopyEvtAI			= null;
		static public EvtAO			CopyEvtAO			= null;
		static public EvtRM			CopyEvtRM			= null;
		static public EnumRMType	RMType				= 0;
		static public EvtCI			CopyEvtCI			= null;

		/// <summary>
		/// A second set of slots used for copying names, kept apart from the full-item slots above;
		/// CopyClear resets these as well.
		/// </summary>
		static public SX2000AI		CopyNameAI			= null;
		static public SX2000AO		CopyNameAO			= null;
		static public RMSeries		CopyNameRM			= null;
		static public SX2000CI		CopyNameCI			= null;

		static public SX2000SM SM
		{
			get{return m_SM;	}
			set{m_SM = value;	}
		}

		/// <summary>
		/// Only m_Password is written to the file, under user 0; PasswordAllPass is held in memory
		/// only and returns to its initial value on each start.
		/// </summary>
		static private string	m_Password			= "Superuser";
		static private string	m_PasswordAllPass	= "0000000000000000";
		/// <summary>
		/// ReadOnly状態であるか取得
		/// </summary>
		static public bool ReadOnly
		{
			get{return m_bReadOnly;}
		}
		/// <summary>
		/// スーパーユーザのパスワードを取得／設定
		/// </summary>
		static public string Password
		{
			get{return m_Password;		}
			set{m_Password = value;	SaveInitialFile();}
		}

		static public string PasswordAllPass
		{
			get{return m_PasswordAllPass;		}
			set{m_PasswordAllPass = value;	}
		}

		/// <summary>
		/// Every folder setting of both users defaults to the Personal folder. Static initializers
		/// run in textual order, so this field must stay above the arrays below, or they would be
		/// filled with null.
		/// </summary>
		static string MyDoc = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		static private string[] m_SettingFilePath = {MyDoc, MyDoc};
		static private string[] m_HistoryFilePath = {MyDoc, MyDoc};
		static private string[] m_HistoryCsvPath = {MyDoc, MyDoc};
		static private string[] m_OnlineHistoryCsvPath = {MyDoc, MyDoc};
		static private string[] m_AllLogPath = {MyDoc, MyDoc};
		static private string[] m_EvEntryPath = {MyDoc, MyDoc};
		static private string[] m_RMLabelPath = {MyDoc, MyDoc};
		static private string[] m_SettingCsvPath = {MyDoc, MyDoc};

		static public string SettingFilePath
		{
			get{return m_SettingFilePath[(byte)m_UserType];}
			// Setting any one of the eight folder properties writes the same value into all eight
			// slots of the current user and then saves. The folders differ only when
			// LoadInitialFile reads different values from separate records, since it assigns each
			// folder on its own.
			set{m_SettingFilePath[(byte)m_UserType] = value;  m_SettingCsvPath[(byte)m_UserType] = value;  m_RMLabelPath[(byte)m_UserType] = value;  m_EvEntryPath[(byte)m_UserType] = value;  m_HistoryFilePath[(byte)m_UserType] = value;  m_HistoryCsvPath[(byte)m_UserType] = value;  m_OnlineHistoryCsvPath[(byte)m_UserType] = value;  m_AllLogPath[(byte)m_UserType] = value; SaveInitialFile();}
		}

		static public string SettingCsvPath
		{
			get{return m_SettingCsvPath[(byte)m_UserType];}
			set{m_SettingCsvPath[(byte)m_UserType] = value;  m_SettingFilePath[(byte)m_UserType] = value;  m_RMLabelPath[(byte)m_UserType] = value;  m_EvEntryPath[(byte)m_UserType] = value;  m_HistoryFilePath[(byte)m_UserType] = value;  m_HistoryCsvPath[(byte)m_UserType] = value;  m_OnlineHistoryCsvPath[(byte)m_UserType] = value;  m_AllLogPath[(byte)m_UserType] = value; SaveInitialFile();}
		}

		static public string RMLabelPath
		{
			get{return m_RMLabelPath[(byte)m_UserType];}
			set{m_RMLabelPath[(byte)m_UserType] = value;  m_SettingFilePath[(byte)m_UserType] = value;  m_SettingCsvPath[(byte)m_UserType] = value;  m_EvEntryPath[(byte)m_UserType] = value;  m_HistoryFilePath[(byte)m_UserType] = value;  m_HistoryCsvPath[(byte)m_UserType] = value;  m_OnlineHistoryCsvPath[(byte)m_UserType] = value;  m_AllLogPath[(byte)m_UserType] = value; SaveInitialFile();}
		}

		static public string EvEntryPath
		{
			get{return m_EvEntryPath[(byte)m_UserType];}
			set{m_EvEntryPath[(byte)m_UserType] = value;  m_SettingFilePath[(byte)m_UserType] = value;  m_SettingCsvPath[(byte)m_UserType] = value;  m_RMLabelPath[(byte)m_UserType] = value;  m_HistoryFilePath[(byte)m_UserType] = value;  m_HistoryCsvPath[(byte)m_UserType] = value;  m_OnlineHistoryCsvPath[(byte)m_UserType] = value;  m_AllLogPath[(byte)m_UserType] = value; SaveInitialFile();}
		}

		static public string HistoryFilePath
		{
			get{return m_HistoryFilePath[(byte)m_UserType];}
			set{m_HistoryFilePath[(byte)m_UserType] = value;  m_SettingFilePath[(byte)m_UserType] = value;  m_SettingCsvPath[(byte)m_UserType] = value;  m_RMLabelPath[(byte)m_UserType] = value;  m_EvEntryPath[(byte)m_UserType] = value;  m_HistoryCsvPath[(byte)m_UserType] = value;  m_OnlineHistoryCsvPath[(byte)m_UserType] = value;  m_AllLogPath[(byte)m_UserType] = value; SaveInitialFile();}
		}

		static public string HistoryCsvPath
		{
			get{return m_HistoryCsvPath[(byte)m_UserType];}
			set{m_HistoryCsvPath[(byte)m_UserType] = value;  m_SettingFilePath[(byte)m_UserType] = value;  m_SettingCsvPath[(byte)m_UserType] = value;  m_RMLabelPath[(byte)m_UserType] = value;  m_EvEntryPath[(byte)m_UserType] = value;  m_HistoryFilePath[(byte)m_UserType] = value;  m_OnlineHistoryCsvPath[(byte)m_UserType] = value;  m_AllLogPath[(byte)m_UserType] = value; SaveInitialFile();}
		}

		static public string OnlineHistoryCsvPath
		{
			get{return m_OnlineHistoryCsvPath[(byte)m_UserType];}
			set{m_OnlineHistoryCsvPath[(byte)m_UserType] = value;  m_SettingFilePath[(byte)m_UserType] = value;  m_SettingCsvPath[(byte)m_UserType] = value;  m_RMLabelPath[(byte)m_UserType] = value;  m_EvEntryPath[(byte)m_UserType] = value;  m_HistoryFilePath[(byte)m_UserType] = value;  m_HistoryCsvPath[(byte)m_UserType] = value;  m_AllLogPath[(byte)m_UserType] = value; SaveInitialFile();}
		}

		static public string AllLogPath
		{
			get{return m_AllLogPath[(byte)m_UserType];}
			set{m_AllLogPath[(byte)m_UserType] = value;  m_SettingFilePath[(byte)m_UserType] = value;  m_SettingCsvPath[(byte)m_UserType] = value;  m_RMLabelPath[(byte)m_UserType] = value;  m_EvEntryPath[(byte)m_UserType] = value;  m_HistoryFilePath[(byte)m_UserType] = value;  m_HistoryCsvPath[(byte)m_UserType] = value;  m_OnlineHistoryCsvPath[(byte)m_UserType] = value; SaveInitialFile();}
		}

		/// <summary>
		/// Defaults to Administrator. Every per-user array is indexed by this value cast to byte,
		/// so only the values 0 and 1 fit the two-element arrays.
		/// </summary>
		static private EnumUserType	m_UserType	= EnumUserType.Administrator;
		/// <summary>
		/// SaveInitialFile refreshes the current user's entry from Language before writing, so a
		/// language change is stored on the next save.
		/// </summary>
		static private byte[]		m_LangIndex	= {0, 0};
		static private bool[]		m_DispResetDlg	= {false, false};

		/// <summary>
		/// Null, or 0 for the port, means not set; such entries are left out of the file.
		/// </summary>
		static private IPAddress[]	m_SMIpAddress		= {null, null};
		static private IPAddress[]	m_SubnetMask		= {null, null};
		static private IPAddress[]	m_DefaultGateway	= {null, null};
		static private int[]		m_HttpserverPort	= {0, 0};
		static private IPAddress[]	m_PCIpAddress		= {null, null};

		/// <summary>
		/// Shared by both users and not saved to the file; SMClear sets it back to 32.
		/// </summary>
		static private int m_EvMsgSumMax = 32;

		public CurrentDatas()
		{
			
		}

		/// <summary>
		/// 現在のユーザータイプを取得／設定
		/// EnumUserTypeでの値を大きくしておくこと
		/// </summary>
		static public EnumUserType UserType
		{
			get{return m_UserType;}
			// Applies the new user's stored language at once, so the UI language matches the
			// active slot. Only user 0 may edit; any other value makes ReadOnly true.
			set{m_UserType = value;	Language.SetCurrentIndex(m_LangIndex[(byte)m_UserType]);				if((byte)m_UserType == 0){m_bReadOnly = false;}	else	{m_bReadOnly = true;}}
		}

		static public bool DispResetDlg
		{
			get{return m_DispResetDlg[(byte)m_UserType];		}
			set{m_DispResetDlg[(byte)m_UserType] = value;	SaveInitialFile();}
		}

		/// <summary>
		/// ネットワーク情報をクリア
		/// </summary>
		static public void NetWorkDel()
		{
			// Clears only the current user's slots. The save that follows omits these records,
			// because SaveInitialFile writes network entries only when they are set.
			m_SMIpAddress[(byte)m_UserType]      = null;
			m_SubnetMask[(byte)m_UserType]       = null;
			m_DefaultGateway[(byte)m_UserType]   = null;
			m_HttpserverPort[(byte)m_UserType]   = 0;
			m_PCIpAddress[(byte)m_UserType]      = null;
			SaveInitialFile();
		}

		/// <summary>
		/// ネットワーク情報すべて設定済みかチェック
		/// </summary>
		/// <returns>すべて設定済みならtrue</returns>
		static public bool NetWorkSetting()
		{
			// True only when all five values are set; a port of 0 counts as unset.
			bool Ret = true;
			if(m_SMIpAddress[(byte)m_UserType] == null)		Ret = false;
			if(m_SubnetMask[(byte)m_UserType] == null)		Ret = false;
			if(m_DefaultGateway[(byte)m_UserType] == null)	Ret = false;
			if(m_HttpserverPort[(byte)m_UserType] == 0)		Ret = false;
			if(m_PCIpAddress[(byte)m_UserType] == null)		Ret = false;
			return Ret;
		}

		static public IPAddress SMIpAddress
		{
			get{return m_SMIpAddress[(byte)m_UserType];		}
			set{m_SMIpAddress[(byte)m_UserType] = value;	SaveInitialFile();}
		}

		static public IPAddress SubnetMask
		{
			get{return m_SubnetMask[(byte)m_UserType];		}
			set{m_SubnetMask[(byte)m_UserType] = value;		SaveInitialFile();}
		}

		static public IPAddress DefaultGateway
		{
			get{return m_DefaultGateway[(byte)m_UserType];	}
			set{m_DefaultGateway[(byte)m_UserType] = value;	SaveInitialFile();}
		}

		static public int HttpserverPort
		{
			get{return m_HttpserverPort[(byte)m_UserType];		}
			set{m_HttpserverPort[(byte)m_UserType] = value;		SaveInitialFile();}
		}

		static public IPAddress PCIpAddress
		{
			get{return m_PCIpAddress[(byte)m_UserType];	}
			set{m_PCIpAddress[(byte)m_UserType] = value;	SaveInitialFile();}
		}

		static public int EvMsgSumMax
		{
			get{return m_EvMsgSumMax;		}
			set{m_EvMsgSumMax = value;		}
		}

		/// <summary>
		/// ボードのデータをクリアする
		/// </summary>
		static public void SMClear()
		{
			// Starts a new board object with editing off and resets the message limit. It also
			// empties every clipboard slot, so nothing copied from the previous data can be pasted
			// into the new one.
			m_SM				= new SX2000SM();
			m_SM.Editing		= false;
			m_EvMsgSumMax		= 32;

			CopyClear();
		}

		/// <summary>
		/// コピーデータをクリアする
		/// </summary>
		static public void CopyClear()
		{
			CopyAI				= null;
			CopyAO				= null;
			CopyRM				= null;
			CopyCI				= null;
			CopyCO				= null;
			CopyZonePattern		= null;
			CopyBGMPattern		= null;
			CopyPagePattern		= null;
			CopyCtrlPattern		= null;
			CopyEMSeqPattern	= null;
			CopyEMPattern		= null;
			CopyFailPattern		= null;
			CopyEvtAI			= null;
			CopyEvtAO			= null;
			CopyEvtRM			= null;

			CopyEvtCI			= null;

			CopyNameAI			= null;
			CopyNameAO			= null;
			CopyNameRM			= null;
			CopyNameCI			= null;
		}

		/// <summary>
		/// ツールパラメータファイルから初期値をロードする
		/// </summary>
		static public void LoadInitialFile()
		{
			// The settings file sits in the executable's folder; SaveInitialFile uses the same
			// path.
			string			pathName	= Application.StartupPath + "\\SX2000Ini.bin";
			byte			cmd1;
			byte			cmd2;
			byte			cmd3;
			ushort			length;
			byte			byteLength;
			bool			bRetValue	= false;
			IPAddress		addr		= null;

			BinaryReader binReader = null;
			string str = null;
			try
			{
				binReader = new BinaryReader(File.OpenRead(pathName));

				// Each record is a 5-byte header (user, group, item, length high byte, length low
				// byte) followed by its data. The loop stops once fewer than 5 bytes remain.
				while(( binReader.BaseStream.Length - binReader.BaseStream.Position ) >= 5)
				{
					cmd1 = binReader.ReadByte();
					cmd2 = binReader.ReadByte();
					cmd3 = binReader.ReadByte();
					byteLength = binReader.ReadByte();
					// The length is big-endian: header bytes 0x01 0x02 give 1*256 + 2 = 258 data
					// bytes.
					length = (ushort)(byteLength*256 + binReader.ReadByte());
					// If the last record is truncated, buf is shorter than length. GetString on a
					// string record then throws, and loading ends with the values read so far.
					byte [] buf = binReader.ReadBytes(length);
					// Only users 0 and 1 exist; other records are skipped.
					if(cmd1 >= 2)	continue;

					// The group byte selects the kind of setting: 0 language, 1 password, 2
					// folders, 3 reset-dialog flag, 4 board network values, 5 PC address. Unknown
					// groups and items are skipped.
					switch(cmd2)
					{
					case 0:
						switch(cmd3)
						{
						case 0:
							if(buf.Length > 0)
							{
								m_LangIndex[cmd1] = buf[0];
								// Only user 0's language is applied during load, which matches the
								// Administrator default of m_UserType.
								if(cmd1 == 0)	Language.SetCurrentIndex(m_LangIndex[0]);
							}
							break;
						default:
							break;
						}
						break;
					case 1:
						switch(cmd3)
						{
						case 0:
							// Accepted under either user byte below 2, though SaveInitialFile
							// writes it for user 0 only.
							m_Password = Encoding.Default.GetString(buf, 0, length);
							break;
						default:
							break;
						}
						break;
					case 2:
						str = Encoding.Default.GetString(buf, 0, length);
						switch(cmd3)
						{
						case 0:
							// If a stored folder no longer exists, the default stays in place and
							// bRetValue marks the file for rewriting.
							if(Directory.Exists(str))		m_SettingFilePath[cmd1]		= str;
							else							bRetValue					= true;
							break;
						case 1:
							if(Directory.Exists(str))		m_SettingCsvPath[cmd1]		= str;
							else							bRetValue					= true;
							break;
						case 2:
							if(Directory.Exists(str))		m_RMLabelPath[cmd1]			= str;
							else							bRetValue					= true;
							break;
						case 3:
							if(Directory.Exists(str))		m_EvEntryPath[cmd1]			= str;
							else							bRetValue					= true;
							break;
						case 4:
							if(Directory.Exists(str))		m_HistoryFilePath[cmd1]		= str;
							else							bRetValue					= true;
							break;
						case 5:
							if(Directory.Exists(str))		m_HistoryCsvPath[cmd1]		= str;
							else							bRetValue					= true;
							break;
						case 6:
							if(Directory.Exists(str))		m_OnlineHistoryCsvPath[cmd1]= str;
							else							bRetValue					= true;
							break;
						case 7:
							if(Directory.Exists(str))		m_AllLogPath[cmd1]			= str;
							else							bRetValue					= true;
							break;


						default:
							break;
						}

						break;						
					case 3:
						switch(cmd3)
						{
						case 0:
							// Any byte other than 1 reads as false.
							m_DispResetDlg[(int)cmd1]	= buf[0] == 1;
							break;
						default:
							break;
						}

						break;
					case 4:
						str = Encoding.Default.GetString(buf, 0, length);
						switch(cmd3)
						{
						case 0:
							// Text that does not parse as an address keeps the current value and
							// marks the file for rewriting.
							if(IPAddress.TryParse(str, out addr) == true)	{ m_SMIpAddress[cmd1]		= addr;	}
							else											{												bRetValue = true;	}
							break;
						case 1:
							if(IPAddress.TryParse(str, out addr) == true)	{ m_SubnetMask[cmd1]		= addr;	}
							else											{												bRetValue = true;	}
							break;
						case 2:
							if(IPAddress.TryParse(str, out addr) == true)	{ m_DefaultGateway[cmd1]	= addr;	}
							else											{												bRetValue = true;	}
							break;
						case 3:
							try
							{
								// The port must parse as an integer from 1 to 65535. Text such as
								// "70000" fails the range check and "abc" throws inside Parse;
								// both keep the stored value and mark the file for rewriting.
								int iTempValue = int.Parse(str);
								if((iTempValue < 1) ||(65535 < iTempValue))	{bRetValue = true;}
								else										{m_HttpserverPort[cmd1] = iTempValue;}
							}
							catch(Exception)
							{
								bRetValue = true;
							}
							break;
						default:
							break;
						}

						break;
					case 5:
						switch(cmd3)
						{
						case 0:
							str = Encoding.Default.GetString(buf, 0, length);
							if(IPAddress.TryParse(str, out addr) == true)	{ m_PCIpAddress[cmd1]	= addr;	}
							else											{					bRetValue = true;	}
							break;
						default:
							break;
						}

						break;
					default:
						break;
					}




				}
			}
			catch(Exception)
			{
			}

			// The catch swallows every error, so this close also runs after a failure. A missing
			// file leaves binReader null and every default in place.
			if(binReader != null)		binReader.Close();

			// The reader is closed first, because File.Create on the same path would fail while
			// the file is open for reading. The rewrite replaces each rejected record with the
			// value now held in memory, such as the default folder, so the same bad entry is not
			// read again.
			if(bRetValue == true)		CurrentDatas.SaveInitialFile();
		}

		/// <summary>
		/// 現在のパラメータをツールパラメータファイルに保存
		/// </summary>
		static public void SaveInitialFile()
		{
			// The file is recreated on every call, so each setter that calls this rewrites all
			// records for both users. Errors are swallowed, and the in-memory values stay as they
			// were set.
			string			pathName			= Application.StartupPath + "\\SX2000Ini.bin";
			byte []			cmdBytes;

			BinaryWriter binWriter = null;

			try
			{
				binWriter = new BinaryWriter(File.Create(pathName));

				for(byte i = 0; i < 2; ++i)
				{
					// Copies the active language into the current user's slot first, so the record
					// reflects Language rather than the last loaded value.
					if(i == (byte)m_UserType)	m_LangIndex[i] = (byte)Language.GetCurrentIndex();
					cmdBytes	= CommandToBytes(i, 0x00, 0x00, m_LangIndex[i]);			binWriter.Write(cmdBytes);
					// The password record always carries user byte 0, whatever the loop index.
					if(i == 0)								{cmdBytes	= CommandToBytes(0x00, 0x01, 0x00, m_Password);				binWriter.Write(cmdBytes);}
					cmdBytes	= CommandToBytes(i, 0x02, 0x00, m_SettingFilePath[i]);		binWriter.Write(cmdBytes);
					cmdBytes	= CommandToBytes(i, 0x02, 0x01, m_SettingCsvPath[i]);		binWriter.Write(cmdBytes);
					cmdBytes	= CommandToBytes(i, 0x02, 0x02, m_RMLabelPath[i]);			binWriter.Write(cmdBytes);
					cmdBytes	= CommandToBytes(i, 0x02, 0x03, m_EvEntryPath[i]);			binWriter.Write(cmdBytes);
					cmdBytes	= CommandToBytes(i, 0x02, 0x04, m_HistoryFilePath[i]);		binWriter.Write(cmdBytes);
					cmdBytes	= CommandToBytes(i, 0x02, 0x05, m_HistoryCsvPath[i]);		binWriter.Write(cmdBytes);
					cmdBytes	= CommandToBytes(i, 0x02, 0x06, m_OnlineHistoryCsvPath[i]);	binWriter.Write(cmdBytes);
					cmdBytes	= CommandToBytes(i, 0x02, 0x07, m_AllLogPath[i]);			binWriter.Write(cmdBytes);

					cmdBytes	= CommandToBytes(i, 0x03, 0x00, m_DispResetDlg[i]);			binWriter.Write(cmdBytes);

					// Unset values are skipped. After NetWorkDel their records are gone, and the
					// next load leaves those slots null or 0.
					if(m_SMIpAddress[i] != null)			{cmdBytes	= CommandToBytes(i, 0x04, 0x00, m_SMIpAddress[i].ToString());		binWriter.Write(cmdBytes);}
					if(m_SubnetMask[i] != null)				{cmdBytes	= CommandToBytes(i, 0x04, 0x01, m_SubnetMask[i].ToString());		binWriter.Write(cmdBytes);}
					if(m_DefaultGateway[i] != null)			{cmdBytes	= CommandToBytes(i, 0x04, 0x02, m_DefaultGateway[i].ToString());	binWriter.Write(cmdBytes);}
					if(m_HttpserverPort[i] != 0)			{cmdBytes	= CommandToBytes(i, 0x04, 0x03, m_HttpserverPort[i].ToString());	binWriter.Write(cmdBytes);}
					if(m_PCIpAddress[i] != null)			{cmdBytes	= CommandToBytes(i, 0x05, 0x00, m_PCIpAddress[i].ToString());		binWriter.Write(cmdBytes);}
				}
			}
			catch(Exception)
			{
			}

			if(binWriter != null)		binWriter.Close();
		}

		/// <summary>
		/// Builds one record: user, group and item bytes, then a big-endian 16-bit data length,
		/// then the data. A byte or bool becomes one data byte, and a string becomes its
		/// Encoding.Default bytes. For example, (0, 4, 3, "8080") gives 9 bytes: 00 04 03 00 04
		/// followed by the four digit bytes. Only these three data types are handled.
		/// </summary>
		static private byte[] CommandToBytes(byte cmd1, byte cmd2, byte cmd3, object data)
		{
			byte[] bytes		= null;
			ushort dataLength	= 0;

			if(data.GetType() == typeof(byte))
			{
				bytes						= new byte[6];
				dataLength					= 1;
				bytes[5]					= (byte)data;
			}

			if(data.GetType() == typeof(string))
			{
				string	str	= (string)data;
				// Sizes the array and the length field from the encoded byte count rather than
				// str.Length, so multi-byte characters fit.
				dataLength	= (ushort)Encoding.Default.GetByteCount(str);
				bytes		= new byte[dataLength + 5];

				Encoding.Default.GetBytes(str, 0, str.Length, bytes, 5);
			}

			if(data.GetType() == typeof(bool))
			{
				bytes						= new byte[6];
				dataLength					= 1;
				bytes[5]					= (byte)((bool)data ? 1 : 0);
			}

			bytes[0]						= cmd1;
			bytes[1]						= cmd2;
			bytes[2]						= cmd3;
			bytes[3]						= (byte)(dataLength >> 8);
			bytes[4]						= (byte)(dataLength);

			return bytes;
		}

		#region IDisposable メンバ

		/// <summary>
		/// There is nothing to release: all state is static and outlives any instance.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
				
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

	}
}
