/*
 * Shows a history log received over TCP in a read-only grid, lets the user pause or resume live
 * updating, and exports the collected records to CSV. Showing the control subscribes its handlers
 * to CommSM.TCP events and, when connected and updating, starts IntervalTimer. Hiding it stops the
 * timer, calls StopLog and unsubscribes. Each timer tick disables the timer and calls StartLog
 * once. TCP_Receive then drains GetReceiveLog into m_List, dropping the oldest rows beyond
 * SX2000DEF.LOG_MAX, while a History notice replaces the list and rebinds the grid. Button states
 * follow m_bUpdate, the connection state and the list count.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using SX2000Utl;
using SX2000Ctrl;
using SX2000Data;
using SX2000Com;

namespace SX2000Utl
{
	public partial class OnlineLog : System.Windows.Forms.UserControl
	{
		#region メンバ
		/// <summary>
		/// Backing list for the grid, exposed through Datas. DispHistoryData(true) makes it the
		/// binding source's DataSource, and the Save button and trimming logic read its Count.
		/// </summary>
		private HistoryDataList m_List;
		//イベントハンドルの宣言
		private TcpConnectSM.ReceiveEventHandler m_ReceiveHandler;
		/// <summary>
		/// The three delegates are built once in the constructor, so the same instances are added
		/// when the control is shown and removed when it is hidden.
		/// </summary>
		private TcpConnectSM.ConnectEventHandler m_ConnectHandler;
		private TcpConnectSM.ErrorEventHandler m_ErrorHandler;
		
		//リアルタイム更新フラグ（停止ボタンで FALSE になる）
		private bool m_bUpdate;
		
		#endregion

		public OnlineLog()
		{
			InitializeComponent();
			
			m_List = new HistoryDataList();
			//コントロール設定
			this.exGrid1.RowCount = 23;
			//表示初期化
			this.InitGrid();
			
			//イベントハンドルの作成
			m_ReceiveHandler = new TcpConnectSM.ReceiveEventHandler(TCP_Receive);
			m_ConnectHandler = new TcpConnectSM.ConnectEventHandler(TCP_Connect);
			m_ErrorHandler = new TcpConnectSM.ErrorEventHandler(TCP_Error);
			// Live updating starts switched on, so btnUpdate first shows the stop label once the
			// control becomes visible.
			m_bUpdate = true;
		}

		public HistoryDataList Datas
		{
			get
			{
				return m_List;
			}
		}
		
		/// <summary>
		/// Passes false, so only fonts and header texts are refreshed from Language.Current; the
		/// binding and the columns are left as they are.
		/// </summary>
		private void InitGrid()
		{
			this.DispHistoryData( false );
		}
		
		/// <summary>
		///     履歴リストを更新します</summary>
		/// <param name="bBindSetting">
		///     true : 新規バインディング/false:履歴リストのみ更新</param>
		private void DispHistoryData( bool bBindSetting )
		{
			// With true, the grid is bound to m_List and all columns are cleared and re-added in a
			// fixed order, each with its DataPropertyName. The header assignments below address
			// columns by index 0 to 10, so they depend on this order. Column 0 has no data
			// property; its text comes from exGrid1_CellFormatting.
			if( bBindSetting )
			{
				//Gridにバインディング
				this.historyDataListBindingSource.DataSource = m_List;
				historyDataListBindingSource.ResetBindings( true );
				exGrid1.DataSource = this.historyDataListBindingSource;
				exGrid1.Columns.Clear();
				Colimn1.DisplayIndex = 0;
				this.exGrid1.Columns.Add( this.Colimn1 );
				dateStringDataGridViewTextBoxColumn.DataPropertyName = "DateString";
				dateStringDataGridViewTextBoxColumn.DisplayIndex = 1;
				this.exGrid1.Columns.Add( this.dateStringDataGridViewTextBoxColumn );
				modeStringDataGridViewTextBoxColumn.DataPropertyName = "ModeString";
				modeStringDataGridViewTextBoxColumn.DisplayIndex = 2;
				this.exGrid1.Columns.Add( this.modeStringDataGridViewTextBoxColumn );
				eventStringDataGridViewTextBoxColumn.DataPropertyName = "EventString";
				eventStringDataGridViewTextBoxColumn.DisplayIndex = 3;
				this.exGrid1.Columns.Add( this.eventStringDataGridViewTextBoxColumn );
				equipmentStringDataGridViewTextBoxColumn.DataPropertyName = "EquipmentString";
				equipmentStringDataGridViewTextBoxColumn.DisplayIndex = 4;
				this.exGrid1.Columns.Add( this.equipmentStringDataGridViewTextBoxColumn );
				addressStringDataGridViewTextBoxColumn.DataPropertyName = "AddressString";
				addressStringDataGridViewTextBoxColumn.DisplayIndex = 5;
				this.exGrid1.Columns.Add( this.addressStringDataGridViewTextBoxColumn );
				factorStringDataGridViewTextBoxColumn.DataPropertyName = "FactorString";
				factorStringDataGridViewTextBoxColumn.DisplayIndex = 6;
				this.exGrid1.Columns.Add( this.factorStringDataGridViewTextBoxColumn );
				functionStringDataGridViewTextBoxColumn.DataPropertyName = "FunctionString";
				functionStringDataGridViewTextBoxColumn.DisplayIndex = 7;
				this.exGrid1.Columns.Add( this.functionStringDataGridViewTextBoxColumn );
				actionStringDataGridViewTextBoxColumn.DataPropertyName = "ActionString";
				actionStringDataGridViewTextBoxColumn.DisplayIndex = 8;
				this.exGrid1.Columns.Add( this.actionStringDataGridViewTextBoxColumn );
				contents1StringDataGridViewTextBoxColumn.DataPropertyName = "Contents1String";
				contents1StringDataGridViewTextBoxColumn.DisplayIndex = 9;
				this.exGrid1.Columns.Add( this.contents1StringDataGridViewTextBoxColumn );
				contents2StringDataGridViewTextBoxColumn.DataPropertyName = "Contents2String";
				contents2StringDataGridViewTextBoxColumn.DisplayIndex = 10;
				this.exGrid1.Columns.Add( this.contents2StringDataGridViewTextBoxColumn );
			}
			
			//Language DependSection Below
			//Header
			this.exGrid1.Font = Language.Current.His.No.Font;
			this.exGrid1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Indexes match the designer's AddRange order as well, which is why the false path can
			// set headers without re-adding columns.
			exGrid1.Columns[0].HeaderCell.Value = Language.Current.His.No.Text;
			exGrid1.Columns[1].HeaderCell.Value = Language.Current.His.Date.Text; 
			exGrid1.Columns[2].HeaderCell.Value = Language.Current.His.Mode.Text; 
			exGrid1.Columns[3].HeaderCell.Value = Language.Current.His.Event.Text; 
			exGrid1.Columns[4].HeaderCell.Value = Language.Current.His.Equipment.Text; 
			exGrid1.Columns[5].HeaderCell.Value = Language.Current.His.Address.Text; 
			exGrid1.Columns[6].HeaderCell.Value = Language.Current.His.Factor.Text; 
			exGrid1.Columns[7].HeaderCell.Value = Language.Current.His.Function.Text; 
			exGrid1.Columns[8].HeaderCell.Value = Language.Current.His.Action.Text; 
			exGrid1.Columns[9].HeaderCell.Value = Language.Current.His.Contents1.Text; 
			exGrid1.Columns[10].HeaderCell.Value = Language.Current.His.Contents2.Text;
			
			exGrid1.FitSizeing();
			//Language DependSection Above
		}

		private void SetUpdateButtonStyle( )
		{
			// The button offers the opposite of the current state: while updating it shows the
			// stop label, and while paused it shows the update label.
			if( m_bUpdate )
			{
				//更新開始状態なので、"停止"ボタンを表示
				this.btnUpdate.Text = Language.Current.His.StopButton.Text;
				this.btnUpdate.Font = Language.Current.His.StopButton.Font;
			}
			else
			{
				//更新停止状態なので、"更新"ボタンを表示
				this.btnUpdate.Text = Language.Current.His.UpdateButton.Text;
				this.btnUpdate.Font = Language.Current.His.UpdateButton.Font;
			}

			// The update button is usable only while connected, whatever the state of m_bUpdate.
			if( CommSM.TCP.IsConnect )
			{
				//通信開始すると、"更新"ボタンを有効にし、色を黒文字にする。
				this.btnUpdate.Enabled = true;
				this.btnUpdate.ForeColor = SystemColors.ControlText;
			}
			else
			{
				//通信が切れると、"更新"ボタンを無効にし、グレー表示に戻す。
				this.btnUpdate.Enabled = false;
				this.btnUpdate.ForeColor = SystemColors.GrayText;
			}
		}

		private void SetSaveButtonStyle()
		{
			// && binds tighter than ||, so this reads (connected and updating) or empty. For
			// example, connected but paused with 5 rows enables Save, while disconnected with 0
			// rows disables it.
			if( CommSM.TCP.IsConnect && m_bUpdate || m_List.Count == 0)
			{
				this.btnSave.Enabled = false;
				this.btnSave.ForeColor = SystemColors.GrayText;
			}
			else
			{
				this.btnSave.Enabled = true;
				this.btnSave.ForeColor = SystemColors.ControlText;
			}
		}

		private void OnlineLog_VisibleChanged(object sender, EventArgs e)
		{
			if( this.Visible )
			{
				//表示時
				this.btnSave.Text = Language.Current.His.SaveButton.Text;
				this.btnSave.Font = Language.Current.His.SaveButton.Font;
				this.SetUpdateButtonStyle();
				this.SetSaveButtonStyle();

				//表示初期化
				this.InitGrid();

				//TCP/IP通信取得ハンドル登録
				CommSM.TCP.Receive += this.m_ReceiveHandler;
				CommSM.TCP.Connected +=this.m_ConnectHandler;
				CommSM.TCP.Error +=this.m_ErrorHandler;

				// Otherwise the timer is started later by TCP_Connect on connection or by
				// btnUpdate_Click when the user resumes.
				if( CommSM.TCP.IsConnect && m_bUpdate )
				{
					this.IntervalTimer.Enabled = true;
				}	
			}
			else
			{
				//非表示設定時
				this.IntervalTimer.Enabled = false;
				// The log is stopped before the handlers are removed, so no further receive
				// handling is expected while the control is hidden.
				CommSM.TCP.StopLog();

				//TCP/IP通信取得ハンドル解除
				CommSM.TCP.Receive -= this.m_ReceiveHandler;
				CommSM.TCP.Connected -=this.m_ConnectHandler;
				CommSM.TCP.Error -=this.m_ErrorHandler;

			}
		}
		
		#region グリッドイベント

		private void exGrid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// The No. column is computed at display time from the row position. Row 0 shows "1"
			// and row 9 shows "10", so removing rows from the front renumbers every row.
			if ( e.ColumnIndex == 0 ) //No.列
			{
				e.Value = string.Format( "{0}",e.RowIndex +1 );
			}
		}
		#endregion

		#region タイマー

		/// <summary>
		/// One-shot use: the timer turns itself off first, so StartLog is requested once for each
		/// time the timer is enabled.
		/// </summary>
		private void IntervalTimer_Tick(object sender, EventArgs e)
		{
			this.IntervalTimer.Enabled = false;

			//監視履歴ログおよびイベント履歴の取得
			if( CommSM.TCP.IsConnect && this.m_bUpdate )
			{
				// Moving to the last item makes the atEnd check in TCP_Receive succeed, so newly
				// received rows keep the view at the bottom.
				this.historyDataListBindingSource.MoveLast();
				CommSM.TCP.StartLog();
			}
		}

		#endregion

		#region TCP要求

		void TCP_Connect( object sender, int Connect )
		{
			//'Connect=0:切断 1:接続
			//ボタン状態表示処理
			this.SetUpdateButtonStyle();
			
			// Any value other than 0 or 1 only refreshes the update button. The Save button is
			// re-evaluated only on disconnect, when it may become enabled.
			if( Connect == 1 )
			{
				if( m_bUpdate )
				{
					this.IntervalTimer.Enabled = true;
				}
			}
			else if( Connect == 0 )
			{
				//グレー表示処理
				this.SetSaveButtonStyle();
			}

			Application.DoEvents();
		    return;
		}
		
		
		 void TCP_Receive( object sender
									, TcpConnectSM.ReceiveType type
									, object data)
		{
				// Monitor and Event records are appended to the existing list. History is handled
				// below, and any other type does nothing.
				switch( type )
				{
					case TcpConnectSM.ReceiveType.Monitor:
					case TcpConnectSM.ReceiveType.Event:
						int iCnt = 0;
						HistoryData log;
						
						log = CommSM.TCP.GetReceiveLog();
						//①log(0)(nullだったら、末尾位置を動かさない）
						//②末尾にいる場合は、追加後も末尾表示を継続
						
						bool atEnd = false;
						// Position is the last index. For example, Count 10 with Position 9 gives
						// true, and an empty list (Count 0, Position -1) also gives true.
						if( historyDataListBindingSource.Count == historyDataListBindingSource.Position + 1 )
						{
							//終端表示位置
							atEnd = true;
						}
						
						while( log != null )
						{
							// Records go through the binding source so the grid sees each
							// addition. The m_List.Count check that follows relies on this source
							// wrapping m_List.
							historyDataListBindingSource.Add( log );
							// The oldest rows are removed from the front until the count is back
							// at LOG_MAX. With LOG_MAX + 1 rows, exactly one RemoveAt(0) runs.
							if( m_List.Count > SX2000DEF.LOG_MAX )
							{
								//最大件数を超えた分を先頭から削除
								do
								{
									historyDataListBindingSource.RemoveAt(0);
								}while( m_List.Count > SX2000DEF.LOG_MAX );
							}
							
							// Reading continues until GetReceiveLog returns null. iCnt only feeds
							// the Debug line below.
							log = CommSM.TCP.GetReceiveLog();
							iCnt++;
						}
						
		                //表示修正
						if( atEnd )
						{
							//終端表示位置でした場合は、終端表示を継続
							historyDataListBindingSource.MoveLast();
						}
						Application.DoEvents();
						Debug.WriteLine( string.Format( "iCnt:{0}/{1}", iCnt,historyDataListBindingSource.Count ) );
						break;
		
					case TcpConnectSM.ReceiveType.History:
						// A History notice replaces the whole list: every queued record is read
						// here, then the grid is rebound from scratch.
						m_List.Clear();
		
						HistoryData hist;
						hist = CommSM.TCP.GetReceiveLog();
						while( hist != null )
						{
							// Records go straight into m_List rather than through the binding
							// source, because DispHistoryData(true) afterwards resets the bindings
							// and rebuilds the columns.
							m_List.Add( hist );
							hist = CommSM.TCP.GetReceiveLog();
						}
						
						//表示更新開始
						this.DispHistoryData( true );
						// The list count has changed, so Save may switch between enabled and
						// disabled.
						this.SetSaveButtonStyle();
						
						Application.DoEvents();
						break;
				}
				
		    return;
		}
		
		
		/// <summary>
		/// Error notifications are received but produce no action.
		/// </summary>
		void TCP_Error(object sender, int code)
		{
		    return;
		}
		
		#endregion

		#region イベント
		
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// Toggle the live-update flag.
			this.m_bUpdate = !this.m_bUpdate;
			
			// Resuming only arms the timer, whose tick starts the log if the connection is still
			// up. Pausing stops the log at once.
			if( this.m_bUpdate )
			{
				//監視履歴ログおよびイベント履歴の開始
				this.IntervalTimer.Enabled = true;
			}
			else
			{
				//監視履歴ログおよびイベント履歴の停止
				CommSM.TCP.StopLog();
			}
			
			this.SetUpdateButtonStyle();
			this.SetSaveButtonStyle();
		}

		/// <summary>
		/// A new dialog is created on each click, opening in the last folder used and proposing a
		/// default file name. On OK the chosen folder is stored in CurrentDatas.HistoryCsvPath for
		/// the next save, and a false result from SaveCsv shows a warning.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			const bool success = true ;
			//保存ダイアログ
			this.saveFileDialog1 = new SaveFileDialog();
			this.saveFileDialog1.InitialDirectory = CurrentDatas.HistoryCsvPath;
			this.saveFileDialog1.FileName = "Sx2kLog1.CSV";
			this.saveFileDialog1.Filter = Language.Current.Msg.MsgHistoryWFilter.Text;
			this.saveFileDialog1.RestoreDirectory = true ;
			
			if( saveFileDialog1.ShowDialog() == DialogResult.OK )
			{
				//Directory
				CurrentDatas.HistoryCsvPath = Path.GetDirectoryName( this.saveFileDialog1.FileName ) ;
				
				//Histoy list
				if ( this.m_List.SaveCsv( this.saveFileDialog1.FileName ) != success )
				{
					MessageBox.Show( Language.Current.Msg.MsgHisWErr.Text
									, Language.Current.Msg.DlgTitleMain.Text
									, MessageBoxButtons.OK
									, MessageBoxIcon.Exclamation 
									);
				}
			}
		}
		
		/// <summary>
		/// When the chosen file exists and the user answers No to the overwrite prompt (No is the
		/// default button), setting Cancel keeps the save dialog open so another name can be
		/// picked.
		/// </summary>
		private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
		{
			SaveFileDialog dlg = sender as SaveFileDialog;
			if( File.Exists( dlg.FileName ) &&
				MessageBox.Show(string.Format(Language.Current.Msg.MsgFileOverWrite.Text,dlg.FileName)
								, Language.Current.Msg.DlgTitleSave.Text
								, MessageBoxButtons.YesNo
								, MessageBoxIcon.Exclamation 
								, MessageBoxDefaultButton.Button2
								) == DialogResult.No )
			{
				e.Cancel = true;
			}
		}
		
		#endregion
	}
	
	
}
