/*
 * Copies files between a local folder and an FTP server at gSmip, running each transfer set as a
 * chain of asynchronous WebClient operations in which every completion handler starts the next
 * transfer. Before a download, List or Listlog reads the server's directory listings and sets
 * existence flags, and those flags decide which files the chain fetches. The entry methods capture
 * the caller's SynchronizationContext, and the handlers report through Progress and Complete via
 * Send to that context. The states used are 0 when the chain ends, 1 when the listing lacks the
 * needed item, 2 when local upload files are missing and 3 on a transfer error. One instance keeps
 * its cursor i_EvIndex, savepath, gSndFileName and the cancel flags between steps, so one chain
 * runs per instance at a time.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using SX2000Data;
using SX2000Ctrl;
using System.Threading;
using System.IO;

namespace SX2000Com
{
	public class FtpReadWrite
	{
		/// <summary>
		/// URI関係
		/// </summary>
		public static string BaseUrl = "ftp://";
		/// <summary>
		/// Every remote address is BaseUrl + gSmip + UrlSuffix + a path relative to it; %2f is the
		/// escaped form of '/', so the path kept after the host starts with a slash followed by
		/// A:/.
		/// </summary>
		public static string UrlSuffix = "/%2fA:/";

		/// <summary>
		/// ファイル名
		/// </summary>
		public static string fname_smd = "Sx2k2nd.smd";
		public static string fname_sum = "Sx2k2nd.sum";
		public static string fname_IP = "IPaddress.tmp";
		public static string fname_Evsum = "EvMsg.sum";
		public static string folderPath_Ev = "Message/";
		/// <summary>
		/// Index 0 is the summary file and indices 1 to 32 are the numbered messages. i_EvIndex
		/// walks this array and gEvFileExists is flagged by the same index, so both need 33 entries
		/// in step.
		/// </summary>
		public static string[] fname_Ev = new string [33]{"EvMsg.sum","EvMsg001.wav","EvMsg002.wav","EvMsg003.wav","EvMsg004.wav","EvMsg005.wav","EvMsg006.wav","EvMsg007.wav","EvMsg008.wav","EvMsg009.wav",
															  "EvMsg010.wav","EvMsg011.wav","EvMsg012.wav","EvMsg013.wav","EvMsg014.wav","EvMsg015.wav","EvMsg016.wav","EvMsg017.wav","EvMsg018.wav","EvMsg019.wav",
															  "EvMsg020.wav","EvMsg021.wav","EvMsg022.wav","EvMsg023.wav","EvMsg024.wav","EvMsg025.wav","EvMsg026.wav","EvMsg027.wav","EvMsg028.wav","EvMsg029.wav",
															  "EvMsg030.wav","EvMsg031.wav","EvMsg032.wav"};

		/// <summary>
		/// Serves as the entry name List looks for in the root listing and as the local and remote
		/// folder name; folderPath_Ev is the same name with a trailing slash for URIs.
		/// </summary>
		public static string EvFolderName = "Message";

		/// <summary>
		/// ファイル有無
		/// </summary>
		public static bool[]	gEvFileExists = new bool [33];

		/// <summary>
		/// フォルダ名2007/03/28
		/// </summary>
		public static string foldernameOp = "Operate";
		public static string foldernameFa =	"Failure";
		/// <summary>
		/// Log file names are built as prefix + two-digit number with a dot + fname_s2l. For
		/// example, slot j = 4 gives fname_Sx2kOp + "05." + fname_s2l.
		/// </summary>
		private static string fname_Sx2kOp = "Sx2kOp";
		private static string fname_Sx2kFa = "Sx2kFa";
		private static string fname_s2l = "s2l";
		/// <summary>
		/// Set only by Listlog when the root listing contains foldernameOp or foldernameFa;
		/// FtpAllLogDownload and the Operate handler read them to choose which folders to fetch.
		/// </summary>
		private bool gfolderOp = false;
		private bool gfolderFa = false;
		/// <summary>
		/// Slot j is true when Listlog saw log file number j+1 in that folder. The log download
		/// handlers read these flags to decide whether to fetch a slot and to stamp its time.
		/// </summary>
		private static bool[] glogOp = new bool[32];
		private static bool[] glogFa = new bool[32];

		/// <summary>
		/// タイムスタンプ2007/03/29
		/// </summary>
		private static string[] tb_month = new string[12] {"Jan","Feb","Mar","Apr","May","Jun","Jul","Aug","Sep","Oct","Nov","Dec"};
		/// <summary>
		/// Timestamp parts per slot, parsed by Listlog from the listing and applied as the
		/// last-write time of the downloaded copy; each index matches the same slot in glogOp or
		/// glogFa.
		/// </summary>
		private static int[] yearOp = new int[32];
		private static int[] monthOp = new int[32];
		private static int[] dayOp = new int[32];
		private static int[] hourOp = new int[32];
		private static int[] minuteOp = new int[32];
		private static int[] yearFa = new int[32];
		private static int[] monthFa = new int[32];
		private static int[] dayFa = new int[32];
		private static int[] hourFa = new int[32];
		private static int[] minuteFa = new int[32];

		/// <summary>
		/// 履歴削除ファイル数
		/// </summary>
		private static int RCVMAXFILE = 36;
		private static int SNDMAXFILE = 36;
		private static int LOGMAXFILE = 64;

		/// <summary>
		/// Cursor shared by every chain: the message index in fname_Ev for message transfers, or
		/// the log slot for log downloads. Each handler advances it, and it goes back to 0 at the
		/// end, on cancel and on most errors.
		/// </summary>
		public int i_EvIndex;

		/// <summary>
		/// ダウンロードファイル格納フォルダ
		/// </summary>
		public string savepath;

		/// <summary>
		/// Host part of every URI; each public entry method overwrites it before its chain starts.
		/// </summary>
		public string			gSmip; 
		/// <summary>
		/// Only CloseDialog is called on it, from the cancel branches, so it has to be assigned
		/// before a cancel flag can be seen by a handler.
		/// </summary>
		public PrgDialog		dlg; 
		/// <summary>
		/// Cleared by each download entry method and read first in every download completion
		/// handler; setting it from outside stops the chain once the transfer in flight ends.
		/// </summary>
		public bool				gf_DlCancel = false;
		/// <summary>
		/// The upload counterpart of gf_DlCancel, cleared by FtpUpload and checked first in each
		/// upload handler.
		/// </summary>
		public bool				gf_UlCancel = false;
		/// <summary>
		/// Local source folder with a trailing backslash. DelFileIPtmpCompleted appends the Message
		/// folder to it, so its value belongs to one upload run.
		/// </summary>
		public string			gSndFileName;
		/// <summary>
		/// These four flags are set by List from the root listing and decide which steps of the
		/// download chain run.
		/// </summary>
		public bool				gSmdExists  = false;
		public bool				gSumExists  = false;
		public bool				gIPExists   = false;
		public bool				gMessageExists = false;

		/// <summary>
		/// SynchronizationContext用
		/// </summary>
		private SynchronizationContext m_MainSynchronizationContext;

		/// <summary>
		/// 完了イベント
		/// </summary>
		public delegate void CompleteEventHandler(object sender, int state);

        /// <summary>
        /// Raised with a state code: 0, 1, 2 or 3 as listed for the chains. The chains raise it
        /// through evtComplete with a null sender.
        /// </summary>
        public event CompleteEventHandler Complete;
        /// <summary>
        /// Invokes subscribers directly on the calling thread, whereas the chains go through
        /// evtComplete on the captured context.
        /// </summary>
        protected void raise_Complete(object value0, int value1)
        {
            if (Complete != null)
            {
                Complete(value0, value1);
            }

        }

        /// <summary>
        /// Receives a percentage-like value; the download chain sends 0, 5 and 5 for its first
        /// three files before the per-message values.
        /// </summary>
        public event CompleteEventHandler Progress;
        protected void raise_Progress(object value0, int value1)
        {
            if (Progress != null)
            {
                Progress(value0, value1);
            }

        }
		
		//コンストラクタ--------------------------------------------------------------------------------------------
		public FtpReadWrite(){}

		/// <summary>
		/// FTPダウンロード┏━Ev
		/// </summary>
		/// <param name="ip">ＩＰアドレス</param>
		/// <param name="dd">親フォーム</param>
		public string FtpDownloadEv(string ip, ContainerControl dd)
		{
			// Returned as the Temp folder path with a trailing separator, or null when the listing
			// has no usable Message folder or setup throws before it is set.
			string rpath1 = null;
			Uri 	uri;

			// The handlers read gSmip to build later URIs, so it must be set before the first
			// transfer starts.
			gSmip		= ip;
			gf_DlCancel = false;

			string Folder_path = null;

			// Captured here because every handler Sends to it. If this runs on a thread with no
			// current context, the value is null and those Send calls fail.
			m_MainSynchronizationContext = SynchronizationContext.Current;


			//  ★リストアップ
			List(BaseUrl + gSmip + UrlSuffix);   // List表示

			//  ★EVリスト
			if( gMessageExists )
			{
				// Temp\Message is made even without EvMsg.sum, so the numbered messages land there.
				{
					Debug.WriteLine("Evダウンロード開始 ");

                    // One WebClient per file; each completion handler creates a fresh client for
                    // the next file.
                    WebClient wce = new WebClient();
					try
					{
						savepath = Application.ExecutablePath;			//   \WINDOWS\SX2000\SX2000Mng.exe
						string str1 = "SX2000Mng.exe";
						string str2 = savepath.Trim(str1.ToCharArray());
						savepath = str2;								//   \WINDOWS\SX2000\

						string str3 = "\\";                                  //   \WINDOWS\SX2000\
						string str4 = "\\\\";                                //   \\WINDOWS\\SX2000\\
						string str5 = str2.Replace(str3, str4);
						savepath = str5;

						// The Temp folder under the program folder is deleted and recreated, so
						// files from an earlier run are removed before the new set arrives.
						Folder_path = Folder_path + str5 +"Temp";
						if(!Directory.Exists(Folder_path))
						{
							Directory.CreateDirectory(Folder_path);
						}
						else
						{
							Directory.Delete(Folder_path, true);
							Directory.CreateDirectory(Folder_path);
						}
                                
						// savepath now ends in Temp plus a separator; rpath1 keeps this value for
						// the caller, while savepath is extended further below.
						string temp = savepath+ "Temp" +"\\";
						savepath = temp;
						Debug.WriteLine(temp);
						rpath1 = savepath;

						// The Message subfolder is also recreated empty, then savepath gets a
						// trailing separator so file names can be appended directly.
						string temp2 = savepath + EvFolderName;
						savepath = temp2;
						if (Directory.Exists(temp2)==true)
						{
							Directory.Delete(savepath, true);
						}
						Directory.CreateDirectory(savepath);

						savepath = savepath + "\\";

						// Index 0 is the summary file, so the chain always starts there.
						i_EvIndex  =  0;

						// When the summary file is not listed, the handler is called directly with
						// a successful, uncancelled result. It then advances to index 1 exactly as
						// if index 0 had finished.
						if (gEvFileExists[0]==true)
						{
							wce.DownloadFileCompleted +=
								new AsyncCompletedEventHandler(
								DownLoadFileEvMsgCompleted);

							uri = new Uri(BaseUrl + gSmip + UrlSuffix + folderPath_Ev + fname_Ev[i_EvIndex]);
							Debug.WriteLine(savepath);
							wce.DownloadFileAsync(uri, savepath + fname_Ev[i_EvIndex], this);
						}
						else
						{
							DownLoadFileEvMsgCompleted(null,new AsyncCompletedEventArgs(null,false,null));
						}
					}
					catch(Exception)
					{
						// Trace: i_EvIndex is 0 here, this line makes it 1, and the handler's own
						// increment makes it 2, so the chain resumes at message 2.
						Debug.WriteLine("ダウンロードで異常発生(EvMsg.sum)");
						i_EvIndex = i_EvIndex + 1;
						DownLoadFileEvMsgCompleted(null,new AsyncCompletedEventArgs(null,false,null));
					}
				}
			}
			else
			{
				
				// MessageBox.Show blocks until the user closes it, so the Progress and Complete
				// events below only fire afterwards.
				MessageBox.Show("EVファイルがありません",
					"SX-2000 Management Tool");
				Debug.WriteLine("EVファイルがありません");
				i_EvIndex=0;
				// This reports progress 100 on the UI thread even though nothing was downloaded,
				// then state 1: nothing on the device.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress),100);
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),1);
			}
			// Returns before any asynchronous transfer has finished; completion arrives only
			// through the events.
			return rpath1;
		}
		//---------------------------------
	
		/// <summary>
		/// FTPダウンロード┏━Sx20002nd.smd
		/// </summary>
		/// <param name="ip">ＩＰアドレス</param>
		/// <param name="dd">親フォーム</param>
		public string FtpDownload(string ip, ContainerControl dd)
		{
			Object[] aryObject;

			string rpath1 = null;
			Uri 	uri = null;

			aryObject = new Object[1];
			aryObject[0] = "FtpDownlord_1";
			SX2000Lib.__Debug(aryObject);

			gSmip		= ip;
			gf_DlCancel = false;
			// Client for the first file only; each later file gets its own client in the handler
			// that starts it.
			WebClient	wc1 = new WebClient();

			string Folder_path = null;

			m_MainSynchronizationContext = SynchronizationContext.Current;

			aryObject = new Object[1];
			aryObject[0] = "FtpDownlord_2";
			SX2000Lib.__Debug(aryObject);

			//  ★リストアップ
			List(BaseUrl + gSmip + UrlSuffix);   // List表示

			aryObject = new Object[1];
			aryObject[0] = "FtpDownlord_3";
			SX2000Lib.__Debug(aryObject);

			//  ★クライアントソフト
			if( gSmdExists ) //Sx2k2nd.smd
			{
				aryObject = new Object[1];
				aryObject[0] = "FtpDownlord_4";
				SX2000Lib.__Debug(aryObject);

				try
				{
					// The handler is attached before DownloadFileAsync so the completion cannot
					// fire unobserved.
					wc1.DownloadFileCompleted +=
						new AsyncCompletedEventHandler(
						DownLoadFileSmdCompleted);

					uri = new Uri(BaseUrl + gSmip + UrlSuffix + fname_smd);
					savepath = Application.ExecutablePath;			//   \WINDOWS\SX2000\SX2000Mng.exe
					string str1 = "SX2000Mng.exe";
					string str2 = savepath.Trim(str1.ToCharArray());
					savepath = str2;				//   \WINDOWS\SX2000\

					string str3 = "\\";                                  //   \WINDOWS\SX2000\
					string str4 = "\\\\";                                //   \\WINDOWS\\SX2000\\
					string str5 = str2.Replace(str3,str4);
					savepath = str5;

					// As in FtpDownloadEv, an existing Temp folder is deleted with its contents
					// before the chain writes into it.
					Folder_path = Folder_path + str5 + "Temp";
					if(!Directory.Exists(Folder_path))
					{
						Directory.CreateDirectory(Folder_path);
					}
					else
					{
						Directory.Delete(Folder_path, true);
						Directory.CreateDirectory(Folder_path);
					}
                                
					string temp = savepath+ "Temp" +"\\";
					savepath = temp;
					Debug.WriteLine(temp);
					// Only this Temp path is returned; DownLoadFileIPtmpCompleted later appends
					// the Message folder to savepath.
					rpath1 = savepath;

					// Returns at once, and the chain continues in DownLoadFileSmdCompleted. The
					// user token is not read by any handler.
					wc1.DownloadFileAsync(uri,savepath + fname_smd,this);

				}
				catch(System.Net.WebException)
				{
					Debug.WriteLine("ダウンロードで異常発生(Sx2k2nd.smd)");
				}
				catch(System.InvalidOperationException)
				{
					Debug.WriteLine("ダウンロードで異常発生(Sx2k2nd.smd)");
				}
				catch(Exception)
				{
					Debug.WriteLine("ダウンロードで異常発生(Sx2k2nd.smd)");
				}
			}
			else
			{
				aryObject = new Object[1];
				aryObject[0] = "Sx2k2nd.smd Nothing";
				SX2000Lib.__Debug(aryObject);

				// State 1: the client file is not in the listing, so no transfer starts.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),1);
			}
			return rpath1;
		}
		//Sx2k2nd.smd
		//-------------------------------------------------
		public void DownLoadFileSmdCompleted(object sender, AsyncCompletedEventArgs e)
		{
			Object[] aryObject;

			// Cancellation is noticed only when a transfer finishes. The flag is set from outside
			// and is checked before the result; a cancel ends the chain.
			if(gf_DlCancel)
			{
				Debug.WriteLine("キャンセルボタン押下");
				// A cancel here resets the cursor but sends no event and does not close the
				// dialog, unlike the later handlers.
				i_EvIndex = 0;
			}
			else if(e.Error != null)
			{
				Debug.WriteLine("Sx2k2nd.smdエラー");
                // State 3 ends the chain on a transfer error for the client file.
                m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete), 3);
            }
			else
			{
				// First progress report of the chain; the next steps send 5 and 5, then
				// percentages from the message formula.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress),0);

				if(gSumExists)	//Sx2k2nd.sum
				{
					Debug.WriteLine("Sx2k2nd.smdダウンロード完了イベント ");
					Debug.WriteLine("Sx2k2nd.sumダウンロード開始 ");

					// A new client is created instead of reusing the finished one, and it writes
					// the summary file into the same Temp folder.
					WebClient wc2 = new WebClient();
					try
					{
						wc2.DownloadFileCompleted +=
							new AsyncCompletedEventHandler(
							DownLoadFileSumCompleted);
					
						Uri uri = new Uri(BaseUrl + gSmip + UrlSuffix + fname_sum);
						Debug.WriteLine(savepath);
						wc2.DownloadFileAsync(uri,savepath + fname_sum,this);
					}
					catch(Exception)
					{
						Debug.WriteLine("ダウンロードで異常発生(Sx2k2nd.sum)");
						DownLoadFileSumCompleted(null,e);//既に終わっていると解釈
					}
				}
				else
				{
					aryObject = new Object[1];
					aryObject[0] = "Sx2k2nd.sum Nothing";
					SX2000Lib.__Debug(aryObject);
						
					// When the listing has no summary file the chain stops here with state 1, even
					// though the client file has already been saved.
					m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),1);
				}
			}
		}
        
		//Sx2k2nd.sum
		//-------------------------------------------------
		public void DownLoadFileSumCompleted(object sender, AsyncCompletedEventArgs e)
		{
			//エラーとキャンセル
			if(gf_DlCancel)
			{
				Debug.WriteLine("キャンセルボタン押下");
				i_EvIndex =  0;
				
				// Closing the dialog is the only signal on cancel; no Complete event is raised.
				this.dlg.CloseDialog();
			}
			else
			{
				// A cancelled transfer is only logged; if its Error is null, the code below treats
				// it as a success.
				if(e.Cancelled)
					Debug.WriteLine("キャンセルボタン押下1");
					
				if(e.Error != null)
				{
					m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete), 3);
					Debug.WriteLine("Sx2k2nd.sumエラー");
				}
				else
				{
					// Progress 5 marks the summary file as done.
					m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress),  5);
					Debug.WriteLine("Sx2k2nd.sumダウンロード完了イベント ");

					if(gIPExists)	//IPaddress.tmp
					{
						Debug.WriteLine("IPaddress.tmpダウンロード開始 ");

						WebClient wc3 = new WebClient();
						try
						{
							wc3.DownloadFileCompleted +=
								new AsyncCompletedEventHandler(
								DownLoadFileIPtmpCompleted);
							
							Uri uri = new Uri(BaseUrl + gSmip + UrlSuffix + fname_IP);
							Debug.WriteLine(savepath);
							wc3.DownloadFileAsync(uri,savepath + fname_IP,this);
						}
						catch(System.Net.WebException)
						{
							Debug.WriteLine("ダウンロードで異常発生(IPaddress.tmp)");
							// After a setup WebException, the summary result e is passed on, so
							// the IP step counts as done and the chain moves to the messages.
							DownLoadFileIPtmpCompleted(null,e);
																
						}
						catch(Exception)
						{
							Debug.WriteLine("ダウンロードで異常発生(IPaddress.tmp)");
						}
					}
					else
					{
						// The IP file is optional: when it is not listed, the handler is called
						// with the summary result so the chain goes straight to the messages.
						DownLoadFileIPtmpCompleted(null,e);
					}
				}
			}
		}
		//-------------------------------------------------
		public void DownLoadFileIPtmpCompleted(object sender, AsyncCompletedEventArgs e)
		{
			//エラーとキャンセル
			if(gf_DlCancel)
			{
				Debug.WriteLine("キャンセルボタン押下");
				i_EvIndex = 0;

				// Same cancel handling as the summary step: reset the cursor and close the dialog.
				this.dlg.CloseDialog();
			}
				//エラー
			else if(e.Error != null)
			{
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  3);
				Debug.WriteLine("IPaddress.tmpエラー");
			}
			else
			{
				// Progress 5 marks the IP step as done.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress),	5);
				Debug.WriteLine("IPaddress.tmpダウンロード完了イベント ");

				if (gMessageExists)
				{
					// Made even without EvMsg.sum, so the numbered messages land in Temp\Message.
					{
						Debug.WriteLine("Evダウンロード開始 ");

						WebClient wce = new WebClient();
						try
						{
							// savepath still holds the Temp folder set by FtpDownload, so the
							// Message folder is created under it and recreated empty if it already
							// exists.
							savepath = savepath + EvFolderName;
							if (Directory.Exists(savepath)==true)
							{
								Directory.Delete(savepath, true);
							}
							Directory.CreateDirectory(savepath);
							savepath = savepath + "\\";

							i_EvIndex  =  0;

							// A missing summary file skips index 0; the passed e carries no error,
							// so the handler advances to index 1.
							if(gEvFileExists[0]==true)
							{
								wce.DownloadFileCompleted +=
									new AsyncCompletedEventHandler(
									DownLoadFileEvMsgCompleted);

								Uri uri2 = new Uri(BaseUrl + gSmip + UrlSuffix + folderPath_Ev + fname_Ev[i_EvIndex]);
								Debug.WriteLine(savepath);
								wce.DownloadFileAsync(uri2,savepath + fname_Ev[i_EvIndex],this);
							}
							else
							{
								DownLoadFileEvMsgCompleted(null,e);
							}
						}
						catch(Exception)
						{
							Debug.WriteLine("ダウンロードで異常発生(EvMsg.sum)");
							// The cursor is bumped before the manual call, and the handler bumps
							// it again, so the chain resumes at message 2.
							i_EvIndex = i_EvIndex+1;
								
							DownLoadFileEvMsgCompleted(null,e);
						}
					}
				}
				else
				{
					Debug.WriteLine("Ev全ダウンロード完了");
					i_EvIndex = 0;
					// Without a usable Message folder, the download ends here with state 0.
					m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete), 0);
				}
			}
		}
		//-------------------------------------------------
		public void DownLoadFileEvMsgCompleted(object sender, AsyncCompletedEventArgs e)
		{
			//エラーとキャンセル
			if(gf_DlCancel)
			{
				Debug.WriteLine("Ev"+i_EvIndex+"キャンセル");
				// A cancel is seen only after the current file finishes; the cursor is reset so
				// the next run starts at index 0.
				i_EvIndex =  0;
				this.dlg.CloseDialog();
			}
				//エラー
			else if(e.Error != null)
			{
				Debug.WriteLine("Ev"+i_EvIndex+"エラー");
				// Any failed message transfer ends the chain with state 3, and the cursor is
				// reset.
				i_EvIndex=0;

				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  3);
			}
			else
			{
				// The cursor now names the next file to handle, so a value of 33 means all entries
				// 0 to 32 have been handled.
				i_EvIndex = i_EvIndex+1;

				Debug.WriteLine("Evダウンロード");
				Debug.WriteLine(i_EvIndex);
				Debug.WriteLine("件完了");
				// Worked values: after index 0 the cursor is 1, giving (4/36)*100 = 11.1, sent as
				// 11; the last step at 33 gives 100.
				double value1 = (( i_EvIndex + 3 )/36.0)*100.0;
				int intvalue1 = (int)value1;
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress), intvalue1);
                
				// Values 1 to 32 are another message to handle; 33, one past the last entry, falls
				// to default and ends the chain.
				switch(i_EvIndex)
				{	
					case 32 :
					case 31 :
					case 30 :
					case 29 :    
					case 28 :
					case 27 :
					case 26 :
					case 25 :
					case 24 :
					case 23 :
					case 22 :
					case 21 :
					case 20 :
					case 19 :
					case 18 :
					case 17 :
					case 16 :
					case 15 :
					case 14 :
					case 13 :
					case 12 :
					case 11 :
					case 10 :
					case 9  :
					case 8  :
					case 7  :
					case 6  :
					case 5  :
					case 4	:
					case 3  :
					case 2  :
					case 1  :
						
					// An unlisted index recurses into this handler with the same e, which moves
					// the cursor on; the recursion is at most 32 calls deep when no messages are
					// listed.
					if(gEvFileExists[i_EvIndex]==true)
					{
						WebClient wce = new WebClient();
						try
						{
							wce.DownloadFileCompleted +=
								new AsyncCompletedEventHandler(
								DownLoadFileEvMsgCompleted);

							Uri uri2 = new Uri(BaseUrl + gSmip + UrlSuffix + folderPath_Ev + fname_Ev[i_EvIndex]);
							Debug.WriteLine(BaseUrl + gSmip + UrlSuffix + folderPath_Ev + fname_Ev[i_EvIndex]);
							Debug.WriteLine(savepath);
							// The local name mirrors the remote name, so each message keeps its
							// file name under Temp\Message.
							wce.DownloadFileAsync(uri2,savepath + fname_Ev[i_EvIndex],this);
						}
						catch(System.Net.WebException exc)
						{
							Debug.WriteLine(exc.Message);
							Debug.WriteLine(i_EvIndex);
						}
						catch(Exception)
						{
							Debug.WriteLine("ダウンロードで異常発生(EvMsg)");
							Debug.WriteLine(i_EvIndex);
						}
					}
					else
					{
						// Progress is still reported for skipped indices, because each recursive
						// call runs the formula above.
						DownLoadFileEvMsgCompleted(null,e);
					}
					break;
					
					default:
					
					Debug.WriteLine("Ev全ダウンロード完了");
					// State 0 after index 32, whether or not every numbered message was present.
					i_EvIndex =  0;
					m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete), 0);
					break;
				}
			}
		}

		/// <summary>
		/// FTPアップロード
		/// </summary>
		/// <param name="sendip">ＩＰアドレス</param>
		/// <param name="dd">親フォーム</param>
		/// <param name="FileName">送信ファイルフォルダ</param>
		public bool FtpUpload(string sendip, ContainerControl dd, string FileName)
		{
			Uri uri = null;
			Debug.WriteLine(FileName);

            // Only the upload cancel flag is reset; downloads use gf_DlCancel.
            gf_UlCancel = false;
            gSmip = sendip;
            // The trailing backslash lets later code append file names and the Message folder
            // directly.
            gSndFileName = FileName + "\\";

            WebClient wc2 = new WebClient();
            // Every upload handler Sends to this context, so FtpUpload must run on a thread that
            // has one.
            m_MainSynchronizationContext = SynchronizationContext.Current;

            // Both the client and summary files must exist locally; otherwise state 2 is sent and
            // false returned, without contacting the server.
            if (File.Exists(gSndFileName + fname_smd) && File.Exists(gSndFileName + fname_sum))
            {
                try
                {
                    Debug.WriteLine("Sx2k2nd.smdアップデート開始");

                    wc2.UploadFileCompleted +=
                        new UploadFileCompletedEventHandler(
                        UpLoadFileSmdCompleted);

                    uri = new Uri(BaseUrl + gSmip + UrlSuffix + fname_smd);
                    // With a null method, WebClient uses its default upload command for an ftp URI
                    // (STOR) and writes the file under the same name at the root.
                    wc2.UploadFileAsync(uri, null, gSndFileName + fname_smd, this);
                }
                catch (Exception)
                {
                    Debug.WriteLine("送信で異常が発生しました");
                }
                // true means only that the chain was started; success or failure arrives later
                // through Complete.
                return true;
            }
            else
            {
                m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete), 2);
            }
            return false;
		}

		/// <summary>
		/// FTPアップロード
		/// </summary>
		public void UpLoadFileSmdCompleted(object sender, UploadFileCompletedEventArgs e)
		{
			Uri uri = null;

			//エラーとキャンセル
			if(gf_UlCancel)
			{
				Debug.WriteLine("Sx2k2nd.smdアップデートキャンセル");
				// Cancel resets the shared cursor and closes the dialog; no Complete event is
				// raised.
				i_EvIndex = 0;
				
				this.dlg.CloseDialog();
			}
			//エラー
			else if(e.Error != null)
			{
				// State 3 on an error uploading the client file.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  3);
			}
			else
			{
				Debug.WriteLine("Sx2k2nd.smdアップデート完了");
				// Progress 2 marks the client file as uploaded.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress),  2);
						
				Debug.WriteLine("Sx2k2nd.sumアップデート開始");
				// The summary file is checked again here. When it is missing, the cursor is reset
				// and no further step starts.
				if(File.Exists(gSndFileName + fname_sum)==true)
				{
					WebClient wc2 = new WebClient();
					try
					{
						wc2.UploadFileCompleted +=
							new UploadFileCompletedEventHandler(
							UpLoadFileSumCompleted);
					
						uri = new Uri(BaseUrl + gSmip + UrlSuffix + fname_sum);
						Debug.WriteLine(gSndFileName + fname_sum);
						Debug.WriteLine(uri.ToString());
						// Completion continues in UpLoadFileSumCompleted, which removes the IP
						// file next.
						wc2.UploadFileAsync(uri,null,gSndFileName + fname_sum,this);
					}
					catch(Exception)
					{
						Debug.WriteLine("アップロードで異常発生(Sx2k2nd.sum)");
					}
				}
				else
				{
					Debug.WriteLine("アップデートファイルSx2k2nd.sumがありません");
					i_EvIndex = 0;
				}
			}
		}
		//-----------------------------------------
		public void UpLoadFileSumCompleted(object sender, UploadFileCompletedEventArgs e)
		{
			FtpWebRequest reqFTP = null;
			FtpWebResponse ftpResponse = null;

			//エラーとキャンセル
			if(gf_UlCancel)
			{
				Debug.WriteLine("Sx2k2nd.sumアップデートキャンセル");
				i_EvIndex = 0;
				
				this.dlg.CloseDialog();
			}
			//エラー
			else if(e.Error != null)
			{
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete), 3);
			}
			else
			{
                Debug.WriteLine("Sx2k2nd.sumアップデート完了");
				// Progress 5 is sent twice in a row before the IP file is deleted.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress),  5);
						
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress),  5);
						
				//IPaddress.tmpの削除
				Debug.WriteLine("IPaddress.tmp削除開始");
				// The delete is synchronous on the current thread: GetResponse blocks until the
				// server replies or the request fails.
				reqFTP = (FtpWebRequest)WebRequest.Create(BaseUrl + gSmip + UrlSuffix + fname_IP);
				try
				{
					reqFTP.Method = WebRequestMethods.Ftp.DeleteFile;
					// 3000 ms limit for reading or writing the stream.
					reqFTP.ReadWriteTimeout = 3000;
					// With a null proxy the request goes straight to the server address rather
					// than through a configured proxy.
					reqFTP.Proxy = null;
							
					//WebResponse
					ftpResponse =  (FtpWebResponse)reqFTP.GetResponse();
					Debug.WriteLine("Delete status: {0}", ftpResponse.StatusDescription);
					ftpResponse.Close();
				}
				catch(Exception)
				{
					// A failed delete, for example when the file is absent, is only logged, and
					// the chain continues.
					Debug.WriteLine("削除で異常発生(IPaddress.tmp)");
				}
						
				// Passes the summary upload's e, so its Error, null on this path, decides the next
				// step rather than the result of the delete.
				DelFileIPtmpCompleted(null,e);
			}
		}

		/// <summary>
		/// FTP削除
		/// </summary>
		public void DelFileIPtmpCompleted(object sender, UploadFileCompletedEventArgs e)
		{
			FtpWebRequest reqFTP = null;
			Uri uri = null;
			FtpWebResponse ftpResponse = null;

			//エラーとキャンセル
			if(gf_UlCancel)
			{
				// This cancel check runs right after the upload handler's own check, so it
				// normally sees the same value.
				Debug.WriteLine("IPaddress.tmp削除キャンセル");
				i_EvIndex = 0;
				
				this.dlg.CloseDialog();
			}
				//エラー
			else if(e.Error != null)
			{
				Debug.WriteLine("IPaddress.tmpエラー");
				// This branch is reached only if the e passed in carries an error.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  3);
			}
			else
			{
				Debug.WriteLine("IPaddress.tmp削除完了");
				// Progress 8 marks the IP file step as done.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress),  8);

				//Messageフォルダのコピー
				Debug.WriteLine("Messageフォルダ作成開始");

				try
				{
					// MakeDirectory is sent unconditionally; any failure, such as a folder that
					// already exists, is absorbed below so the uploads into it still proceed.
					reqFTP = (FtpWebRequest)WebRequest.Create(BaseUrl + gSmip + UrlSuffix + EvFolderName);
					reqFTP.Method = WebRequestMethods.Ftp.MakeDirectory;
					reqFTP.ReadWriteTimeout = 3000;
					reqFTP.Proxy = null;

					//WebResponse
					ftpResponse =  (FtpWebResponse)reqFTP.GetResponse();
					// Logs the status text of the MakeDirectory reply, despite the word Delete in
					// the format.
					Debug.WriteLine("Delete status: {0}", ftpResponse.StatusDescription);
					ftpResponse.Close();
				}
				catch(Exception)
				{
					Debug.WriteLine("Messageフォルダ作成失敗");
				}
				//ローカル上にメッセージフォルダがあるならばEvファイルをアップロードする

				string savepath2 = gSndFileName + EvFolderName;
				// Whether messages are sent depends only on the local Message folder; the server's
				// listing is not consulted on upload.
				if (Directory.Exists(savepath2)==true)
				{
					// From here on, gSndFileName points into the Message folder, which
					// UpLoadFileEvMsgCompleted relies on for every later file.
					gSndFileName = gSndFileName + EvFolderName;
					gSndFileName = gSndFileName + "\\";
						
					i_EvIndex = 0;

					// Index 0, the summary file, is uploaded first when present locally.
					if(File.Exists(gSndFileName + fname_Ev[0])==true)
					{
						WebClient wce = new WebClient();
						Debug.WriteLine("Evアップロード開始");
						try
						{
							wce.UploadFileCompleted +=
								new UploadFileCompletedEventHandler(
								UpLoadFileEvMsgCompleted);

							uri = new Uri(BaseUrl + gSmip + UrlSuffix + folderPath_Ev + fname_Ev[i_EvIndex]);
							Debug.WriteLine(gSndFileName + fname_Ev[i_EvIndex]);
							Debug.WriteLine(uri.ToString());
							// Remote target is the Message folder created above, under the same
							// file name.
							wce.UploadFileAsync(uri,null,gSndFileName + fname_Ev[i_EvIndex],this);
						}
						catch(Exception)
						{
							Debug.WriteLine("アップロードで異常発生(EvMsg.sum)");
							i_EvIndex = i_EvIndex+1;
						}
					}
					else
					{
						Debug.WriteLine("アップデートファイルEvMsg.sumがありません");
						// With no local summary file, the handler is called with e and advances to
						// index 1.
						UpLoadFileEvMsgCompleted(null,e);
					}
				}
				else
				{
					Debug.WriteLine("アップロード終了EVファイルなし");
					i_EvIndex = 0;
					// No local Message folder: the upload ends with state 0 after the client and
					// summary files.
					m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  0);
				}
			}
		}

		/// <summary>
		/// FTPメッセージファイルアップロード
		/// </summary>
		public void UpLoadFileEvMsgCompleted(object sender, UploadFileCompletedEventArgs e)
		{
			Uri uri = null;

			//エラーとキャンセル
			if(gf_UlCancel)
			{
				// Cancel during message uploads resets the cursor and closes the dialog.
				Debug.WriteLine("Sx2k2nd.sumアップデートキャンセル");
				
				i_EvIndex = 0;
				this.dlg.CloseDialog();
			}
				//エラー
			else if(e.Error != null)
			{
				// State 3 ends the upload on a failed message; the cursor is not reset on this
				// path.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  3);
			}
			else
			{
				i_EvIndex = i_EvIndex+1;
				Debug.WriteLine("Evアップロード");
				Debug.WriteLine(i_EvIndex);
				Debug.WriteLine("件完了");
				
				// Same scale as the download: cursor 1 gives 11, and cursor 33 gives 100.
				double value1 = (( i_EvIndex + 3 )/36.0)*100.0;
				int intvalue1 = (int)value1;
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress), intvalue1);
				// Values 1 to 32 select the next local message; 33 reaches default and ends with
				// state 0.
				switch(i_EvIndex)
				{	
					case 32 :
					case 31 :
					case 30 :
					case 29 :    
					case 28 :
					case 27 :
					case 26 :
					case 25 :
					case 24 :
					case 23 :
					case 22 :
					case 21 :
					case 20 :
					case 19 :
					case 18 :
					case 17 :
					case 16 :
					case 15 :
					case 14 :
					case 13 :
					case 12 :
					case 11 :
					case 10 :
					case 9  :
					case 8  :
					case 7  :
					case 6  :
					case 5  :
					case 4	:
					case 3  :
					case 2  :
					case 1  :
					// Local existence decides each file; a missing one recurses with the same e,
					// so gaps in the numbering are skipped.
					if(File.Exists(gSndFileName + fname_Ev[i_EvIndex])==true)
					{
						WebClient wce = new WebClient();
						try
						{
							wce.UploadFileCompleted +=
								new UploadFileCompletedEventHandler(
								UpLoadFileEvMsgCompleted);

							uri = new Uri(BaseUrl + gSmip + UrlSuffix + folderPath_Ev + fname_Ev[i_EvIndex]);
							Debug.WriteLine(gSndFileName + fname_Ev[i_EvIndex]);
							Debug.WriteLine(uri.ToString());
							wce.UploadFileAsync(uri,null,gSndFileName + fname_Ev[i_EvIndex],this);
						}
						catch(System.Net.WebException exc)
						{
							Debug.WriteLine(exc.Message);
							Debug.WriteLine(i_EvIndex);
						}
						catch(Exception)
						{
							Debug.WriteLine("アップロードで異常発生(EvMsg)");
							Debug.WriteLine(i_EvIndex);
						}
					}
					else
					{
						// A skipped number is logged, and the recursive call moves the cursor on.
						Debug.WriteLine("Ev"+i_EvIndex+"なし");
						UpLoadFileEvMsgCompleted(null,e);
					}
					break;
					
					default:
					
					Debug.WriteLine("Ev全アップロード完了");
					// State 0 once index 32 has been handled.
					i_EvIndex = 0;
					m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  0);
					break;
				}
			}
		}

		//********************************************ファイルリスト
		void List(string listUrl)
		{
			// Holds each listing line and then its entry name after the prefix is removed.
			string s = null;

			int i =0;
			int j =0;
			
			Object[] aryObject;
			
			FtpWebRequest reqFTP_list  = null;
			FtpWebResponse response    = null;
			FtpWebRequest reqFTP_list2 = null;
			FtpWebResponse response2   = null;
			StreamReader listStream    = null;
			StreamReader listStream2   = null;

			aryObject = new Object[2];
			aryObject[0] = "FTPListUrl";
			aryObject[1] = listUrl;
			SX2000Lib.__Debug(aryObject);
			try
			{
				// First request lists the root path given by listUrl; the Message folder is listed
				// by a second request below.
				reqFTP_list  = (FtpWebRequest)WebRequest.Create(listUrl);
				// ListDirectoryDetails returns one fixed-width text line per entry, and the
				// parsing below depends on that layout.
				reqFTP_list.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
				
				//--------------------------------------
				response = (FtpWebResponse)reqFTP_list.GetResponse();

				listStream  = new StreamReader(response.GetResponseStream());

				// The flags are cleared only after the response arrives, so if the request throws
				// they keep the values from the previous call.
				gSmdExists	   = false;
				gSumExists	   = false;
				gIPExists	   = false;
				gMessageExists = false;
				for(i=0; i < fname_Ev.Length; i++)
				{
					gEvFileExists[i] = false;
				}

				s = null;
				while((s=listStream.ReadLine()) != null)
				{
					Object[] aryObject1;
					aryObject1 = new Object[2];
					aryObject1[0] = "List___";
					aryObject1[1] = s;
					SX2000Lib.__Debug(aryObject1);
					// Drops the first 46 characters, leaving the entry name. A line shorter than
					// 46 throws ArgumentOutOfRangeException, caught below, and the rest of the
					// listing is not read.
					s = s.Remove(0,46);

					// string.Compare with no options is case-sensitive, so a name matches only
					// with the exact same case.
					if(string.Compare(s,fname_smd)==0)
					{
						gSmdExists = true;
					}
					else if(string.Compare(s,fname_sum)==0)
					{
						gSumExists = true;
					}
					else if(string.Compare(s,fname_IP)==0)
					{
						gIPExists = true;
					}
					else if(string.Compare(s,EvFolderName)==0)
					{
						gMessageExists = true;
					}
					Debug.WriteLine(s+"_1");
				}
				// Records whether any known message name was seen in the Message folder.
				bool EvExists = false;
				if(gMessageExists==true)
				{
					//***********************Evフォルダ確認
					listUrl = listUrl + EvFolderName +"/";

					// The second listing targets the Message folder, its URL built from listUrl
					// plus the folder name and a slash.
					reqFTP_list2  = (FtpWebRequest)WebRequest.Create(listUrl);
					reqFTP_list2.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

					//--------------------------------------
					response2 = (FtpWebResponse)reqFTP_list2.GetResponse();
					listStream2  = new StreamReader(response2.GetResponseStream());

					while((s=listStream2.ReadLine()) != null)
					{
						Object[] aryObject2;
						aryObject2 = new Object[2];
						aryObject2[0] = "ListEv_";
						aryObject2[1] = s;
						SX2000Lib.__Debug(aryObject2);

						Debug.WriteLine("List:"+s);
						s = s.Remove(0,46); //最後の' 'でも除去しないとうまく比較できない
						// Each name is compared with all 33 known names, so one line can flag at
						// most the one matching slot.
						for(j = 0; j < 33; j++)
						{
							if(string.Compare(s,fname_Ev[j])==0)
							{
								EvExists = true;
								gEvFileExists[j] = true;
								Debug.WriteLine(j + ":" + s);
							}
						}
						Debug.WriteLine(s+"_2");
					}
					//*********************
				}
				Debug.WriteLine("List complete.");
				// A Message folder holding none of the known names counts as absent, so the
				// download chains report that no messages are present.
				if(EvExists == false)
				{
					gMessageExists = false;
				}
			}
			catch(WebException ex)
			{
				Object[] aryObject1;
				aryObject1 = new Object[2];
				aryObject1[0] = "FTPListError_ex";
				aryObject1[1] = ex.ToString();
				SX2000Lib.__Debug(aryObject1);
				// List errors are only logged; callers go on with whatever flags were set before
				// the failure.
				Debug.WriteLine(ex.Message);

			}
			catch(Exception ex)
			{
				Object[] aryObject1;
				aryObject1 = new Object[2];
				aryObject1[0] = "FTPListError_e";
				aryObject1[1] = ex.ToString();
				SX2000Lib.__Debug(aryObject1);
			}
			finally
			{
				// Both readers and responses are closed here whether or not the listing succeeded.
				if (listStream!=null)
				{
					listStream.Close();
				}
				if (listStream2!=null)
				{
					listStream2.Close();
				}
				if (response!=null)
				{
					response.Close();
				}
				if (response2!=null)
				{
					response2.Close();
				}
			}
		}

		// ------------------------<2007/03/22>----------------------------------------------------       
        /// <summary>
		/// FTPログダウンロード┏━Operate
		/// </summary>
		/// <param name="ip">ＩＰアドレス</param>
		/// <param name="dd">親フォーム</param>
		/// <param name="savePath">指定ファイルパス</param>
        public bool FtpAllLogDownload(string ip, ContainerControl dd, string savePath)
		{
			Object[] aryObject;
			string temps = null;

			//  ★データ受信
			aryObject = new Object[1];
			aryObject[0] = "FtpAlllogDownlord_1";
			SX2000Lib.__Debug(aryObject);

			// Logs are saved under the caller's folder; unlike the other downloads, nothing is
			// deleted before writing.
			savepath = savePath + "\\";

			//  ★保存先フォルダ
			gSmip		= ip;
			gf_DlCancel = false;
			
			aryObject = new Object[1];
			aryObject[0] = "FtpAlllogDownlord_2";
			SX2000Lib.__Debug(aryObject);

			// Listlog fills gfolderOp, gfolderFa, the slot flags and the timestamp arrays that the
			// handlers read.
			Listlog(BaseUrl + gSmip + UrlSuffix);   // List表示

			aryObject = new Object[1];
			aryObject[0] = "FtpAlllogDownlord_3";
			SX2000Lib.__Debug(aryObject);

			// Reset before slot 0 is tested, because a previous chain may have left the shared
			// cursor elsewhere.
			i_EvIndex = 0;
			// Captured only after the listing; the log handlers Send to it.
			m_MainSynchronizationContext = SynchronizationContext.Current;
			if( gfolderOp )
			{
				aryObject = new Object[1];
				aryObject[0] = "FtpAlllogDownlord_4";
				SX2000Lib.__Debug(aryObject);

				//フォルダ確認
				if(!Directory.Exists(savepath + foldernameOp))
				{
					// The local Operate folder is created only when missing, so existing logs in
					// it may be overwritten.
					Directory.CreateDirectory(savepath + foldernameOp);
				}

				// Slot 0 is file number 01.
				if (glogOp[i_EvIndex]==true)
				{
					Debug.WriteLine("Oplogダウンロード開始 ");

					WebClient wc1 = new WebClient();

					try
					{
						i_EvIndex = 0;

						wc1.DownloadFileCompleted +=
							new AsyncCompletedEventHandler(
							DownLoadFileLogOpCompleted);

						// With the cursor at 0, temps is "01." and the name is fname_Sx2kOp +
						// "01." + fname_s2l.
						temps = string.Format("{0:D2}.",i_EvIndex+1);

						Uri uri = new Uri(BaseUrl + gSmip + UrlSuffix + foldernameOp + "/" + fname_Sx2kOp + temps + fname_s2l);
						Debug.WriteLine(BaseUrl + gSmip + UrlSuffix + foldernameOp + "/" + fname_Sx2kOp + temps + fname_s2l);
						wc1.DownloadFileAsync(uri,savepath + foldernameOp + "/" + fname_Sx2kOp + temps + fname_s2l,this);
					}
					catch(Exception)
					{
						Debug.WriteLine("ダウンロードで異常発生(log:op)");
						// After a setup failure the handler is called with success arguments.
						// glogOp[0] is true, so it tries to stamp a file that may not exist, and
						// its own catch absorbs that.
						DownLoadFileLogOpCompleted(null,new AsyncCompletedEventArgs(null,false,null));
					}
				}
				else
				{
					// Slot 0 is absent, so the handler is called directly and moves the cursor to
					// 1.
					DownLoadFileLogOpCompleted(null,new AsyncCompletedEventArgs(null,false,null));
				}
			}
			else
			{
				
				Object[] aryObject1;
				aryObject1 = new Object[1];
				aryObject1[0] = "LogFolder Nothing";
				SX2000Lib.__Debug(aryObject1);
				
				i_EvIndex=0;
				// State 1 when there is no Operate folder, even if a Failure folder exists.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  1);

				return false;
			}
			return true;
		}
		//------------------<2007/03/22>----
		public void DownLoadFileLogOpCompleted(object sender, AsyncCompletedEventArgs e)
		{
			string temps;

			//エラーとキャンセル
			if(gf_DlCancel)
			{
				Debug.WriteLine("logOp"+i_EvIndex+"キャンセル");
				i_EvIndex =  0;
				// Closing the dialog is the only sign of a cancel; no Complete event is raised.
				this.dlg.CloseDialog();
			}
			else if(e.Error != null)
			{
				Debug.WriteLine("logOp"+i_EvIndex+"エラー");
				// State 3 on a failed log transfer.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  3);
			}
			else
			{
				//タイムスタンプ処理
				//Logファイルのタイムスタンプ更新---------------------
				if(glogOp[i_EvIndex])
				{
					try
					{
						Debug.WriteLine("タイムスタンプ設定Op");
						//<2007/03/22>
						//formatは書式設定で桁数を指定、temps（IndexNo.+1）を欠番含めて取得
						temps = string.Format("{0:D2}.",i_EvIndex+1);  
						Debug.WriteLine(savepath + foldernameOp + "\\" + fname_Sx2kOp + temps + fname_s2l);
						// Seconds are 0 because the listing gives at most minutes. An entry in the
						// year form leaves hour and minute at 0, so the time becomes midnight.
						System.DateTime dt = new System.DateTime(yearOp[i_EvIndex],monthOp[i_EvIndex],dayOp[i_EvIndex],hourOp[i_EvIndex],minuteOp[i_EvIndex],0);
						File.SetLastWriteTime(savepath + foldernameOp + "\\" + fname_Sx2kOp + temps + fname_s2l, dt);
					}
					catch(Exception)
					{
						// A month text not in tb_month leaves 0, so the DateTime constructor
						// throws; the file then keeps its download time.
						Debug.WriteLine("タイムスタンプ設定エラー");
					}
				}
				//----------------------------------------------------
				i_EvIndex = i_EvIndex+1;

				Debug.WriteLine("Opダウンロード");
				Debug.WriteLine(i_EvIndex);
				Debug.WriteLine("件完了");
				// Worked values: cursor 1 gives 1.5625, sent as 1; cursor 32 gives 50, so the
				// Operate logs fill the first half of the scale.
				double value1 = (i_EvIndex)*(100.0/64.0);
				int intvalue1 = (int)value1;
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress), intvalue1);
#region

                // Values 1 to 31 select the next Operate slot; 32 reaches default, which moves on
                // to the Failure folder.
                switch (i_EvIndex)
				{	
					case 31	:
					case 30	:
					case 29	:    
					case 28	:
					case 27	:
					case 26	:
					case 25	:
					case 24	:
					case 23	:
					case 22	:
					case 21	:
					case 20	:
					case 19	:
					case 18	:
					case 17	:
					case 16	:
					case 15	:
					case 14	:
					case 13	:
					case 12	:
					case 11	:
					case 10	:
					case 9	:
					case 8	:
					case 7	:
					case 6	:
					case 5	:
					case 4	:
					case 3	:
					case 2	:
					case 1	:
	
						// Each listed slot is downloaded with a fresh client; an unlisted slot
						// recurses with the same e.
						if (glogOp[i_EvIndex]==true)  
					{
						WebClient wc = new WebClient();
						try
						{
							wc.DownloadFileCompleted +=
								new AsyncCompletedEventHandler(
								DownLoadFileLogOpCompleted);

							temps = string.Format("{0:D2}.",i_EvIndex+1);
							Uri uri = new Uri(BaseUrl + gSmip + UrlSuffix +foldernameOp + "/" + fname_Sx2kOp + temps + fname_s2l);
							Debug.WriteLine(BaseUrl + gSmip + UrlSuffix + foldernameOp + "\\" + fname_Sx2kOp + temps + fname_s2l);
							// The local name uses a backslash before the file name, while the
							// first slot above used a slash; Windows accepts both.
							wc.DownloadFileAsync(uri,savepath  + foldernameOp + "\\" + fname_Sx2kOp + temps + fname_s2l,this);
						}
						catch(System.Net.WebException exc)
						{
							Debug.WriteLine(exc.Message);
							Debug.WriteLine(i_EvIndex);
						}
						catch(Exception)
						{
							Debug.WriteLine("ダウンロードで異常発生(logOp)");
							Debug.WriteLine(i_EvIndex);
						}
					}
					else
					{
						// With no slots listed, the recursion runs up to 31 calls deep before
						// reaching default.
						DownLoadFileLogOpCompleted(null,e);
					}
					break;
					
					default:
					
						i_EvIndex =  0;   //Failureフォルダ用に初期化
						Debug.WriteLine("LogOpダウンロード完了");
						
					// The Failure chain reuses the same savepath and cursor, starting again at
					// slot 0.
					if(gfolderFa)
					{
						//フォルダ確認
						if(!Directory.Exists(savepath + foldernameFa))
						{
							Directory.CreateDirectory(savepath + foldernameFa);
						}

						// Slot 0 of the Failure folder is file number 01, as in the Operate
						// folder.
						if (glogFa[i_EvIndex]==true)
						{
							Debug.WriteLine("Falogダウンロード開始 ");

							WebClient wc1 = new WebClient();

							try
							{
								wc1.DownloadFileCompleted +=
									new AsyncCompletedEventHandler(
									DownLoadFileLogFaCompleted);

								temps = string.Format("{0:D2}.",i_EvIndex+1);

								Uri uri = new Uri(BaseUrl + gSmip + UrlSuffix + foldernameFa + "/" + fname_Sx2kFa + temps + fname_s2l);
								Debug.WriteLine(BaseUrl + gSmip + UrlSuffix + foldernameFa + "/" + fname_Sx2kFa + temps + fname_s2l);
								wc1.DownloadFileAsync(uri,savepath + foldernameFa + "/" + fname_Sx2kFa + temps + fname_s2l,this);
							}
							catch(Exception)
							{
								Debug.WriteLine("ダウンロードで異常発生(log:Fa)");
								// As for Operate, a setup failure continues with success
								// arguments, so the handler stamps and advances past slot 0.
								DownLoadFileLogFaCompleted(null,new AsyncCompletedEventArgs(null,false,null));
							}
						}
						else
						{
							// Slot 0 is absent, so the handler is called directly and moves on to
							// slot 1.
							DownLoadFileLogFaCompleted(null,new AsyncCompletedEventArgs(null,false,null));
						}
					}
					else
					{
						Debug.WriteLine("Log全ダウンロード完了");	//Failureがない場合
						i_EvIndex =  0;
						// Without a Failure folder the download ends here with state 0.
						m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete), 0);
					}
					break;
				}
#endregion
				}
		}
		//--------------------------<2007/03/22>----------------------------------------------------   
		public void DownLoadFileLogFaCompleted(object sender, AsyncCompletedEventArgs e)
		{
			string temps;
            
			//エラーとキャンセル
			if(gf_DlCancel)
			{
				Debug.WriteLine("logFa"+i_EvIndex+"キャンセル");
				// Cancel during Failure logs resets the cursor and closes the dialog.
				i_EvIndex = 0;
				this.dlg.CloseDialog();
			}
			else if(e.Error != null)
			{
				Debug.WriteLine("logFa"+i_EvIndex+"エラー");
				// State 3 on a failed Failure log transfer.
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete),  3);
			}
			else
			{
				//タイムスタンプ処理
				//Logファイルのタイムスタンプ更新--------------------
				if(glogFa[i_EvIndex])
				{
					try
					{
						Debug.WriteLine("タイムスタンプ設定Fa");
						//<2007/03/22>
						//formatは書式設定で桁数を指定、temps（IndexNo.+1）を欠番含めて取得
						temps = string.Format("{0:D2}.",i_EvIndex+1);  
						Debug.WriteLine(savepath + foldernameFa + "\\" + fname_Sx2kFa + temps + fname_s2l);
						// Timestamp built the same way as for Operate logs, from the Fa arrays
						// filled by Listlog.
						System.DateTime dt = new System.DateTime(yearFa[i_EvIndex],monthFa[i_EvIndex],dayFa[i_EvIndex],hourFa[i_EvIndex],minuteFa[i_EvIndex],0);
						File.SetLastWriteTime(savepath + foldernameFa + "\\" + fname_Sx2kFa + temps + fname_s2l, dt);
					}
					catch(Exception)
					{
						// An unparsed month or a missing file only skips the timestamp; the chain
						// continues.
						Debug.WriteLine("タイムスタンプ設定エラー");
					}
				}
				//----------------------------------------------------
				i_EvIndex  = i_EvIndex+1;

				Debug.WriteLine("Faダウンロード");
				Debug.WriteLine(i_EvIndex);
				Debug.WriteLine("件完了");
                // Worked values: cursor 1 gives 33 × 1.5625 = 51.56, sent as 51; cursor 32 gives
                // 100.
                double value1 = (i_EvIndex + 32) * (100.0 / 64.0);
				int intvalue1 = (int)value1;
				m_MainSynchronizationContext.Send(new SendOrPostCallback(evtProgress), intvalue1);
                
                // Values 1 to 31 select the next Failure slot; 32 reaches default and ends the
                // chain with state 0.
                switch (i_EvIndex)
				{	
					case 31 :
					case 30 :
					case 29 :    
					case 28 :
					case 27 :
					case 26 :
					case 25 :
					case 24 :
					case 23 :
					case 22 :
					case 21 :
					case 20	:
					case 19	:
					case 18	:
					case 17	:
					case 16	:
					case 15	:
					case 14	:
					case 13	:
					case 12	:
					case 11	:
					case 10	:
					case 9	:
					case 8 	:
					case 7	:
					case 6	:
					case 5	:
					case 4	:
					case 3	:
					case 2	:
					case 1	:
					// Same pattern as the Operate handler: fetch a listed slot, or recurse with e
					// to skip it.
					if(glogFa[i_EvIndex]==true)
					{
						WebClient wc = new WebClient();
						try
						{
							wc.DownloadFileCompleted +=
								new AsyncCompletedEventHandler(
								DownLoadFileLogFaCompleted);

							temps = string.Format("{0:D2}.",i_EvIndex+1);

							Debug.WriteLine(BaseUrl + gSmip + UrlSuffix + foldernameFa + "/" + fname_Sx2kFa + temps + fname_s2l);
							Uri uri2 = new Uri(BaseUrl + gSmip + UrlSuffix + foldernameFa + "\\" + fname_Sx2kFa + temps + fname_s2l);
							// The local file name mirrors the remote one, under the Failure
							// folder.
							wc.DownloadFileAsync(uri2,savepath + foldernameFa + "\\" + fname_Sx2kFa + temps + fname_s2l,this);
						}
						catch(System.Net.WebException exc)
						{
							Debug.WriteLine(exc.Message);
							Debug.WriteLine(i_EvIndex);
						}
						catch(Exception)
						{
							Debug.WriteLine("ダウンロードで異常発生(logFa)");
							Debug.WriteLine(i_EvIndex);
						}
					}
					else
					{
						// Skipped slots still send progress, because each recursive call runs the
						// formula above.
						DownLoadFileLogFaCompleted(null,e);
					}
					break;
					
					default:
						
					Debug.WriteLine("Log全ダウンロード完了");
					i_EvIndex =  0;
					// State 0 ends the whole log download.
					m_MainSynchronizationContext.Send(new SendOrPostCallback(evtComplete), 0);
					break;
				}
			}
		}
		//--------------------<2007/03/22>----------------------------------------------------
		
          
		//---------------------------------------------リストアップ
		void Listlog(string listUrl)
		{
			// Holds the raw listing line, whose fixed columns are sliced to read the date and
			// time.
			string s = null;
            
			int i =0;
			int j =0;

			Object[] aryObject;

			FtpWebRequest reqFTP_list = null;
			FtpWebResponse response = null;
			FtpWebRequest reqFTP_list2 = null;
			FtpWebResponse response2 = null;
			StreamReader listStream = null;
			StreamReader listStream2 = null;

            //<2007/03/21>
			string entryName = null;
			// Two-digit slot number with a dot, built for each j when matching names.
			string numberText = null;
			string monthText = null;
			int y = 0;
			//-------- <2007/03/21>

			aryObject = new Object[2];
			aryObject[0] = "FTPListLogUrl";
			aryObject[1] = listUrl;
			SX2000Lib.__Debug(aryObject);

			try
			{
				Debug.WriteLine(listUrl);
				reqFTP_list  = (FtpWebRequest)WebRequest.Create(listUrl);
				reqFTP_list.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
				
				//--------------------------------------
				response = (FtpWebResponse)reqFTP_list.GetResponse();

				listStream  = new StreamReader(response.GetResponseStream());

				// gMessageExists is cleared as well, so after a log listing the message flag reads
				// false until List runs again.
				gfolderOp      = false;
				gfolderFa      = false;
				gMessageExists = false;

				// This loop clears the flags and the year, month, hour and minute of both folders.
				// The day is always read for a matching entry.
				for(i=0; i < 32; i++)
				{
					// The day arrays are not in this reset; they are always written when an entry
					// matches.
					glogOp[i] = false;
					glogFa[i] = false;
					yearOp[i] = 0;
					monthOp[i]= 0;
					hourOp[i] = 0;
					minuteOp[i]=0;
					yearFa[i] = 0;
					monthFa[i]= 0;
					hourFa[i] = 0;
					minuteFa[i]=0;
				}

				s = null;
				while((s=listStream.ReadLine()) != null)
				{
					Object[] aryObject1;
					aryObject1 = new Object[2];
					aryObject1[0] = "ListLog1_";
					aryObject1[1] = s;
					SX2000Lib.__Debug(aryObject1);

					Debug.WriteLine(s + "_log0");
					// Same 46-character prefix as in List; a shorter line throws, and the outer
					// catch ends the whole listing.
					s = s.Remove(0,46);

					// Only the two folder names are looked for in the root listing; other entries
					// are ignored.
					if(string.Compare(s,foldernameOp)==0)
					{
						gfolderOp = true;
					}
					else if(string.Compare(s,foldernameFa)==0)
					{
						gfolderFa = true;
					}
					Debug.WriteLine(s+"_log1");
					
				}
                
				//保存ログファイルチェック Operateフォルダ２
				if(gfolderOp == true)
				{
					//<2007/03/19> 
					//・Listの表示内容を解釈しタイムスタンプを変数Op(Fa)へ格納し、保存
					reqFTP_list2  = (FtpWebRequest)WebRequest.Create(listUrl + foldernameOp + "/");
					// Listing the Operate folder gives the date columns used for the timestamps
					// below.
					reqFTP_list2.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

					//--------------------------------------
					response2 = (FtpWebResponse)reqFTP_list2.GetResponse();
					// Each line of this listing is matched against all 32 slot names.
					listStream2  = new StreamReader(response2.GetResponseStream());
                    
					while((s=listStream2.ReadLine()) != null)
					{
						Object[] aryObject2;
						aryObject2 = new Object[2];
						aryObject2[0] = "ListLog2_";
						aryObject2[1] = s;
						SX2000Lib.__Debug(aryObject2);

						Debug.WriteLine("List:"+s);
						// Substring(46) keeps the same entry name that Remove(0,46) gives in the
						// root listing.
						entryName = s.Substring(46);

						for(j = 0; j < 32; j++)
						{
							// For j = 0 this is "01.", so slot j stands for file number j+1.
							numberText = string.Format("{0:D2}.",j+1);
							if(string.Compare(entryName,fname_Sx2kOp + numberText + fname_s2l)==0)
							{
								glogOp[j] = true;

								// Columns 33 to 35 hold the month abbreviation; for example, "Jun"
								// matches tb_month[5], so the month becomes 6.
								monthText = s.Substring(33,3);

								for(y=0; y < 12; y++)
								{
									if(monthText == tb_month[y])
									{
										monthOp[j] = y + 1;
									}
								}

								// Columns 37 and 38 hold the day of the month.
								dayOp[j] = int.Parse(s.Substring(37,2));

								// When columns 39 and 40 are both blank, columns 41 to 44 hold a
								// year; otherwise columns 40 and 41 hold the hour, 42 a colon and
								// 43 and 44 the minute.
								if(s.Substring(39,2) == "  ")
								{
									yearOp[j] = int.Parse(s.Substring(41,4));
								}
								else
								{
									// In the time form there is no year in the line, so the
									// current year is used.
									hourOp[j] = int.Parse(s.Substring(40,2));
									minuteOp[j] = int.Parse(s.Substring(43,2));
									//年がないのは25時間以内 
									yearOp[j] = System.DateTime.Now.Year;
								}
							}
						}
						Debug.WriteLine(entryName+"_log2");
					}
				}
                
				Debug.WriteLine("List complete.");
				//保存ログファイルチェック Failureフォルダ２
				if(gfolderFa == true)
				{
					// The Failure folder is listed with the same layout and the same column rules
					// as the Operate folder.
					reqFTP_list2  = (FtpWebRequest)WebRequest.Create(listUrl + foldernameFa + "/");
					reqFTP_list2.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
					
					//--------------------------------------
					response2 = (FtpWebResponse)reqFTP_list2.GetResponse();
					listStream2  = new StreamReader(response2.GetResponseStream());

					while((s=listStream2.ReadLine()) != null)
					{
						Object[] aryObject2;
						aryObject2 = new Object[2];
						aryObject2[0] = "ListLog3_";
						aryObject2[1] = s;
						SX2000Lib.__Debug(aryObject2);

						entryName = s.Substring(46);

						for(j = 0; j < 32; j++)
						{
							numberText = string.Format("{0:D2}.",j+1);
							if(string.Compare(entryName,fname_Sx2kFa + numberText + fname_s2l)==0)
							{
								glogFa[j] = true;

								// Parse errors here are caught per entry, so only that timestamp
								// is lost. The same errors in the Operate loop reach the outer
								// catch and end the whole listing.
								try
								{
									monthText = s.Substring(33,3);
									for(y=0; y < 12; y++)
									{
										if(monthText == tb_month[y])
										{
											monthFa[j] = y + 1;
										}
									}
									dayFa[j] = int.Parse(s.Substring(37,2));

									if(s.Substring(39,2) == "  ")
									{
										yearFa[j] = int.Parse(s.Substring(41,4));
									}
									else
									{
										hourFa[j] = int.Parse(s.Substring(40,2));
										minuteFa[j] = int.Parse(s.Substring(43,2));

										//年がないのは25時間以内 
										yearFa[j] = System.DateTime.Now.Year;
									}
								}
								catch(Exception)
								{
									Debug.WriteLine("タイムスタンプ取得エラー");
								}
							}
						}
						// Logs the full line rather than the entry name, unlike the Operate loop.
						Debug.WriteLine(s+"_log2");
					}
				}
			}
			catch(WebException ex)
			{
				Object[] aryObject1;
				aryObject1 = new Object[2];
				aryObject1[0] = "FTPListLogError_ex";
				aryObject1[1] = ex.ToString();
				SX2000Lib.__Debug(aryObject1);
				// Listing errors are only logged; FtpAllLogDownload then goes on with whatever
				// flags were set before the failure.
				Debug.WriteLine(ex.Message);
			}
			catch(Exception ex)
			{
				Object[] aryObject1;
				aryObject1 = new Object[2];
				aryObject1[0] = "FTPListLogError_e";
				aryObject1[1] = ex.ToString();
				SX2000Lib.__Debug(aryObject1);
			}
			finally
			{
				// Readers and responses are closed here on every path through the method.
				if (listStream!=null)
				{
					listStream.Close();
				}
				if (listStream2!=null)
				{
					listStream2.Close();
				}
				if (response!=null)
				{
					response.Close();
				}
				if (response2!=null)
				{
					response2.Close();
				}
			}
		}
        
		/// <summary>
		/// ダウンローログ完了
		/// </summary>
		/// <param name="o"></param>
		private void DeleteDialog(object o)
		{
			// This closes the dialog on the UI thread. Nothing uses it now that the logs end with
			// Complete when there is no Failure folder.
			dlg.CloseDialog();
		}

		/// <summary>
		/// 完了イベント
		/// </summary>
		private void evtComplete(object o)
		{
			// Unboxes the int given to Send; this runs on the captured context, and the event's
			// sender is always null.
			int state = (int)o;

			if(Complete != null)
				Complete(null, state);
		}

		/// <summary>
		/// 進捗状況
		/// </summary>
		private void evtProgress(object o)
		{
			// Same unboxing for progress values; a non-int argument would throw
			// InvalidCastException here.
			int state = (int)o;

			if(Progress != null)
				Progress(null,state);
		}
	}//public class FtpReadWrite
}
