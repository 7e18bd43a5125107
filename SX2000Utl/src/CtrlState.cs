/*
 * A WinForms user control that shows control status for a soft-sensor module panel, a column of
 * analog-input panels, a column of analog-output panels and a column of CI/CO panels, all
 * CtrlIOStatus controls. The constructor copies the designer-placed first panel of each column
 * into fixed-size arrays, and InitCtrl relabels and restacks them from the current language each
 * time the control becomes visible. While visible, the control listens to the shared CommSM.TCP
 * connection: a connect event or a timer tick asks it to start status reporting, received
 * configuration replaces m_Connect, and received control data replaces m_Control and triggers
 * DisplayStatus. DisplayStatus maps each status record through GetCtrlIOStatusCin or
 * GetCtrlIOStatusCout and repaints only the panels whose state changed. Hiding the control stops
 * the reporting and removes the three handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Com;
using SX2000Data;

namespace SX2000Utl
{
	/// <summary>
	/// CtrlState の概要の説明です。
	/// </summary>
	public class CtrlState : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		//ソフトセンサモジュールの状態表示コントロール
		private CtrlIOStatus ctrlIOStatusSM;
		//アナログ入力の状態表示コントロール
		private CtrlIOStatus[] m_AIs;
		/// <summary>
		/// Designer-placed first AI panel; the constructor uses its bounds as the template for the
		/// other AI panels and stores it at m_AIs[0], and ctrlIOStatusAO1 and ctrlIOStatusCICO1
		/// play the same role for their columns.
		/// </summary>
		private CtrlIOStatus ctrlIOStatusAI1;
		private CtrlIOStatus ctrlIOStatusAO1;
		//アナログ出力の状態表示コントロール
		private CtrlIOStatus[] m_AOs;
		//CI/COの状態表示表示コントロール
		private CtrlIOStatus[] m_CICOs;
		private CtrlIOStatus ctrlIOStatusCICO1;
		/// <summary>
		/// Enabled only when the control becomes visible while already connected; its Tick handler
		/// switches it off again, so each enable gives at most one tick.
		/// </summary>
		private Timer IntervalTimer;
		//INVISIBLEWIDTH
		const int INV_WIDTH = 3;
		//INVISIBLEHEIGHT
		const int INV_HEIGHT = 8;
		//ソケット読み込みのイベントハンドラ
		private SX2000Com.TcpConnectSM.ReceiveEventHandler m_ReceiveHandler;
		//ソケット接続イベントハンドラ
		private SX2000Com.TcpConnectSM.ConnectEventHandler m_ConnectHandler;
		//ソケットエラーイベントハンドラ
		private SX2000Com.TcpConnectSM.ErrorEventHandler m_ErrorHandler;
		//システム構成情報
		private SX2000Data.SystemConnect m_Connect; 
		//制御結果情報
		private SX2000Data.ControlStatus m_Control;
		///表示名称なし状態が設定していあるかどうか
		private bool m_bNoChgSM;
		private bool[] m_bNoChgAI;
		private bool[] m_bNoChgAO;
		private bool[] m_bNoChgCICO;

		/// <summary>
		/// Runs after InitializeComponent so the designer panels exist and their bounds can be
		/// read; the three handler delegates are created once and kept in fields so that
		/// OnVisibleChanged removes the same instances it added.
		/// </summary>
		public CtrlState()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			//コントロールの位置補正
			this.SuspendLayout();
			//ＡＩコントロールの配置
			//----
			int i = 1,pos;
			Rectangle re = ctrlIOStatusAI1.Bounds;
			m_AIs = new CtrlIOStatus[SX2000DEF.AI_MAX];
			m_AIs[0] = ctrlIOStatusAI1;
			re = ctrlIOStatusAI1.Bounds;
			i=1;
            for (; i < SX2000DEF.AI_MAX; i++)
            {
                m_AIs[i] = new CtrlIOStatus();
                // Each copy is placed one panel height plus INV_HEIGHT below the first: with the
                // designer AI panel at Y=75 and height 46, index 2 goes to 75 + (46+8)*2 = 183;
                // InitCtrl later recomputes these positions from the fitted heights.
                pos = (re.Height + INV_HEIGHT) * i;
                m_AIs[i].Location = new Point(re.X, re.Y + pos);
                m_AIs[i].Size = new Size(re.Width, re.Height);
                m_AIs[i].Type = CtrlIOStatus.EnumCtrlIOType.CTRLIO_AI;
                this.Controls.Add(m_AIs[i]);
            }
            //AO
            m_AOs = new CtrlIOStatus[SX2000DEF.AO_MAX];
			m_AOs[0] = ctrlIOStatusAO1;
			re = ctrlIOStatusAO1.Bounds;
			i=1;
            for (; i < SX2000DEF.AO_MAX; i++)
            {
                m_AOs[i] = new CtrlIOStatus();
                pos = (re.Height + INV_HEIGHT) * i;
                m_AOs[i].Location = new Point(re.X, re.Y + pos);
                m_AOs[i].Size = new Size(re.Width, re.Height);
                m_AOs[i].Type = CtrlIOStatus.EnumCtrlIOType.CTRLIO_AO;
                this.Controls.Add(m_AOs[i]);
            }
            //CICO
            re = ctrlIOStatusCICO1.Bounds;
			// The CI/CO column has one panel per analog output, so it is sized with AO_MAX and
			// DisplayStatus indexes it by AO number.
			m_CICOs = new CtrlIOStatus[SX2000DEF.AO_MAX];
			m_CICOs[0] = ctrlIOStatusCICO1;
			i=1;
            for (; i < SX2000DEF.AO_MAX; i++)
            {
                m_CICOs[i] = new CtrlIOStatus();
                pos = (re.Height + INV_HEIGHT) * i;
                m_CICOs[i].Location = new Point(re.X, re.Y + pos);
                m_CICOs[i].Size = new Size(re.Width, re.Height);
                m_CICOs[i].Type = CtrlIOStatus.EnumCtrlIOType.CTRLIO_CICO;
                this.Controls.Add(m_CICOs[i]);
            }
            //----
            this.ResumeLayout(false);
            m_ReceiveHandler = new TcpConnectSM.ReceiveEventHandler(this.TCP_Receive);
			m_ConnectHandler = new TcpConnectSM.ConnectEventHandler(this.TCP_Connect);
			m_ErrorHandler = new TcpConnectSM.ErrorEventHandler(this.TCP_Error);
			// Empty configuration and control data, so DisplayStatus can run before anything has
			// been received.
			m_Connect = new SystemConnect();
			m_Control = new ControlStatus();
			m_bNoChgAI = new bool[SX2000DEF.AI_MAX];
			m_bNoChgAO = new bool[SX2000DEF.AO_MAX];
			m_bNoChgCICO = new bool[SX2000DEF.AO_MAX];
			//コネクト情報に表示条件判定用に適当な設定をしておく
			m_Connect.AI[0].Link.Setting = (int)SystemDataDef.AICONNECT.AICONNECT_SINGLE;
			// Placeholder settings for the first AI and AO that DisplayStatus reads until real
			// configuration arrives; an RTD type is the only case in which an AI panel's in and
			// out parts are shown.
			m_Connect.AI[0].Type.Setting = (int)SystemDataDef.AITYPE.AITYPE_RTD;
			m_Connect.AO[0].Link.Setting = (int)SystemDataDef.AOCONNECT.AOCONNECT_SINGLE;
        }

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ctrlIOStatusCICO1 = new SX2000Ctrl.CtrlIOStatus();
			this.ctrlIOStatusAO1 = new SX2000Ctrl.CtrlIOStatus();
			this.ctrlIOStatusAI1 = new SX2000Ctrl.CtrlIOStatus();
			this.ctrlIOStatusSM = new SX2000Ctrl.CtrlIOStatus();
			this.IntervalTimer = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ctrlIOStatusCICO1
			// 
			this.ctrlIOStatusCICO1.CInName = "CI1";
			this.ctrlIOStatusCICO1.COutName = "CO2";
			this.ctrlIOStatusCICO1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctrlIOStatusCICO1.Location = new System.Drawing.Point(500, 75);
			this.ctrlIOStatusCICO1.Name = "ctrlIOStatusCICO1";
			this.ctrlIOStatusCICO1.Size = new System.Drawing.Size(544, 46);
			this.ctrlIOStatusCICO1.TabIndex = 18;
			this.ctrlIOStatusCICO1.Type = SX2000Ctrl.CtrlIOStatus.EnumCtrlIOType.CTRLIO_CICO;
			this.ctrlIOStatusCICO1.UnitName = null;
			this.ctrlIOStatusCICO1.UnitNameFont = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctrlIOStatusCICO1.UnitNameWidth = 0;
			// 
			// ctrlIOStatusAO1
			// 
			this.ctrlIOStatusAO1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctrlIOStatusAO1.Location = new System.Drawing.Point(308, 75);
			this.ctrlIOStatusAO1.Name = "ctrlIOStatusAO1";
			this.ctrlIOStatusAO1.Size = new System.Drawing.Size(190, 46);
			this.ctrlIOStatusAO1.TabIndex = 10;
			this.ctrlIOStatusAO1.Type = SX2000Ctrl.CtrlIOStatus.EnumCtrlIOType.CTRLIO_AO;
			this.ctrlIOStatusAO1.UnitName = "AO1";
			this.ctrlIOStatusAO1.UnitNameFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctrlIOStatusAO1.UnitNameWidth = 36;
			// 
			// ctrlIOStatusAI1
			// 
			this.ctrlIOStatusAI1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctrlIOStatusAI1.Location = new System.Drawing.Point(2, 75);
			this.ctrlIOStatusAI1.Name = "ctrlIOStatusAI1";
			this.ctrlIOStatusAI1.Size = new System.Drawing.Size(303, 46);
			this.ctrlIOStatusAI1.TabIndex = 2;
			this.ctrlIOStatusAI1.Type = SX2000Ctrl.CtrlIOStatus.EnumCtrlIOType.CTRLIO_AI;
			this.ctrlIOStatusAI1.UnitName = "AI1";
			this.ctrlIOStatusAI1.UnitNameFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctrlIOStatusAI1.UnitNameWidth = 26;
			// 
			// ctrlIOStatusSM
			// 
			this.ctrlIOStatusSM.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctrlIOStatusSM.Location = new System.Drawing.Point(2, 15);
			this.ctrlIOStatusSM.Name = "ctrlIOStatusSM";
			this.ctrlIOStatusSM.Size = new System.Drawing.Size(180, 46);
			this.ctrlIOStatusSM.TabIndex = 1;
			this.ctrlIOStatusSM.Type = SX2000Ctrl.CtrlIOStatus.EnumCtrlIOType.CTRLIO_AO;
			this.ctrlIOStatusSM.UnitName = "SM";
			this.ctrlIOStatusSM.UnitNameFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ctrlIOStatusSM.UnitNameWidth = 26;
			// 
			// IntervalTimer
			// 
			this.IntervalTimer.Tick += new System.EventHandler(this.IntervalTimer_Tick);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(1050, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 12);
			this.label1.TabIndex = 19;
			// 
			// CtrlState
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ctrlIOStatusCICO1);
			this.Controls.Add(this.ctrlIOStatusAO1);
			this.Controls.Add(this.ctrlIOStatusAI1);
			this.Controls.Add(this.ctrlIOStatusSM);
			this.Name = "CtrlState";
			this.Size = new System.Drawing.Size(816, 512);
			this.ResumeLayout(false);

		}


		protected override void OnVisibleChanged(EventArgs e)
		{
			//表示になったとき
			if (Visible == true)
			{
				// InitCtrl runs before the handlers are attached, so the panels are laid out
				// before any received data can reach DisplayStatus.
				InitCtrl();
				// Each show adds the stored delegates and each hide removes the same instances,
				// keeping the subscriptions balanced as long as showing and hiding alternate.
				CommSM.TCP.Receive += m_ReceiveHandler;  
				CommSM.TCP.Connected += m_ConnectHandler;
				CommSM.TCP.Error += m_ErrorHandler;
				// Redraws from the last held m_Connect and m_Control, so the panels show something
				// before new data arrives.
				DisplayStatus();
				if(CommSM.TCP.IsConnect == true)
				{
					// Only when already connected; otherwise TCP_Connect starts the reporting once
					// a connection succeeds.
					IntervalTimer.Enabled = true;
				}
			}
			else //表示が消えた時
			{
				//30秒周期通信の停止
                CommSM.TCP.StopCtrlState();
                //イベントハンドラの削除
				CommSM.TCP.Receive -= m_ReceiveHandler;  
				CommSM.TCP.Connected -= m_ConnectHandler;
				CommSM.TCP.Error -= m_ErrorHandler;
			}
			// The base call, which raises VisibleChanged for other listeners, comes after the
			// subscriptions have been changed.
			base.OnVisibleChanged (e);
		}

		/// <summary>
		/// 制御状態表示コントロールの初期化
		/// （言語表示文字、表示コントロールの調整など）
		/// </summary>
		private void InitCtrl()
		{
			//----
			this.SuspendLayout();
			// Text and fonts come from Language.Current, and this method runs on every show, so
			// each show lays the panels out again from the current language's text and fonts.
			ControlStatusLang lang = Language.Current.CtrlSts;
			int i,XPos,YPos,width;
			//文字列の幅と高さを取得
			Graphics gra = this.CreateGraphics();
			gra.PageUnit = GraphicsUnit.Pixel;
			width = 0;
			// The shared name-column width is the widest of the SM title and the AI and AO titles
			// formatted with AI_MAX and AO_MAX; for example, measured widths 40, 52 and 48 give
			// 52, so all name areas line up.
			SizeF strSize = gra.MeasureString(lang.SMTitle.Text, lang.SMTitle.Font);
			if((int)strSize.Width > 0)
				width = (int)strSize.Width;
			strSize = gra.MeasureString(string.Format(lang.AITitle.Text,SX2000DEF.AI_MAX), lang.AITitle.Font);
			if((int)strSize.Width > width)
				width = (int)strSize.Width;
			strSize = gra.MeasureString(string.Format(lang.AOTitle.Text,SX2000DEF.AO_MAX), lang.AOTitle.Font);
			if((int)strSize.Width > width)
				width = (int)strSize.Width;
			// The Graphics from CreateGraphics is released here because it is only needed for
			// measuring.
			gra.Dispose();
			//ソフトセンサモジュールの表示部
			ctrlIOStatusSM.UnitName = lang.SMTitle.Text;
			ctrlIOStatusSM.UnitNameFont = lang.SMTitle.Font;
			ctrlIOStatusSM.UnitNameWidth = width;
			ctrlIOStatusSM.Font = lang.SMCIn.Font;
			ctrlIOStatusSM.CInName = lang.SMCIn.Text;
			ctrlIOStatusSM.COutName = lang.SMCOut.Text;
			// FitSizing comes after the names and fonts are set so the panel is sized for the new
			// text; its Bottom then places the next rows.
			ctrlIOStatusSM.FitSizing();
			//アナログ入力表示部
			YPos = ctrlIOStatusSM.Bottom + INV_HEIGHT;
			XPos = ctrlIOStatusSM.Left;
			//----
			for (i = 0; i < SX2000DEF.AI_MAX; i++)
			{
				m_AIs[i].Location = new Point(XPos, YPos);
				m_AIs[i].UnitName = string.Format(lang.AITitle.Text, i + 1);
				m_AIs[i].UnitNameFont = lang.AITitle.Font;
				m_AIs[i].UnitNameWidth = width;
				m_AIs[i].Font =  lang.AICIn.Font;
				m_AIs[i].CInName = lang.AICIn.Text;
				m_AIs[i].COutName = lang.AICOut.Text;
				//最初の高さが１行分の高さになるので、他と揃うように調整
				m_AIs[i].FitSizing();
				// Only the first panel of each column is shown here; DisplayStatus then shows or
				// hides the rest from the configured counts.
				if (i == 0)
				{
					m_AIs[i].Visible = true;
				}
				else
				{
					m_AIs[i].Visible = false;
				}
				// Stacks panels by their fitted Bottom rather than a fixed pitch, so rows of
				// different heights do not overlap.
				YPos = m_AIs[i].Bottom + INV_HEIGHT;
			}
			//アナログ出力表示部
			XPos = m_AIs[0].Right + INV_WIDTH;
			YPos = ctrlIOStatusSM.Bottom + INV_HEIGHT;
			//----
			for (i = 0; i < SX2000DEF.AO_MAX; i++)
			{
				m_AOs[i].Location = new Point(XPos, YPos);
				m_AOs[i].UnitName = string.Format(lang.AOTitle.Text, i + 1);
				m_AOs[i].UnitNameFont = lang.AOTitle.Font;
				m_AOs[i].UnitNameWidth = width;
				m_AOs[i].Font = lang.AOCIn.Font;
				m_AOs[i].CInName = lang.AOCIn.Text;
				m_AOs[i].COutName = lang.AOCOut.Text;
				//最初の高さが１行分の高さになるので、他と揃うように調整
				m_AOs[i].FitSizing();
				if (i == 0)
				{
					m_AOs[i].Visible = true;
				}
				else
				{
					m_AOs[i].Visible = false;
				}
				YPos = m_AOs[i].Bottom + INV_HEIGHT;
			}
			//CI/CO表示部
			XPos = m_AOs[0].Right + INV_WIDTH;
			YPos = ctrlIOStatusSM.Bottom + INV_HEIGHT;
			//----
			for (i = 0; i < SX2000DEF.AO_MAX; i++)
			{
				m_CICOs[i].Location = new Point(XPos, YPos);
				// CI/CO panels get only their in and out labels and font here; no unit name or
				// name width is set for them.
				m_CICOs[i].Font = lang.AOCICIn.Font;
				m_CICOs[i].CInName = lang.AOCICIn.Text;
				m_CICOs[i].COutName = lang.AOCOCOut.Text;
				//最初の高さが１行分の高さになるので、他と揃うように調整
				m_CICOs[i].FitSizing();
				if (i == 0)
				{
					m_CICOs[i].Visible = true;
				}
				else
				{
					m_CICOs[i].Visible = false;
				}
				YPos = m_CICOs[i].Bottom + INV_HEIGHT;
			}
			this.ResumeLayout(false);
		}


		/// <summary>
		/// 制御状態情報を画面表示する
		/// </summary>
		private void DisplayStatus()
		{
			// bChg records whether any part of one panel changed, so Refresh, an immediate
			// repaint, is called at most once per panel and not at all when nothing changed.
			bool bChg;
			int i,ch;
			//ソフトセンサモジュールの制御結果情報を表示する
			bChg = false;
			for (i = 0; i < SX2000DEF.SMCTRL_MAX; i++)
			{
				if (ctrlIOStatusSM.get_CInStatus(i) != GetCtrlIOStatusCin(m_Control.SMCin[i]))
				{
					ctrlIOStatusSM.set_CInStatus(i, GetCtrlIOStatusCin(m_Control.SMCin[i]));
					bChg = true;
				}
				// The panel's indexer holds the output status per channel, while get_CInStatus and
				// set_CInStatus hold the input status.
				if (ctrlIOStatusSM[i] != GetCtrlIOStatusCout(m_Control.SMCout[i]))
				{
					ctrlIOStatusSM[i] = GetCtrlIOStatusCout(m_Control.SMCout[i]);
					bChg = true;
				}
			}
			if(bChg == true)
				ctrlIOStatusSM.Refresh();
			//アナログ入力の制御結果情報を表示する
			int aiCount = m_Connect.AICount();
			for (i = 0; i < SX2000DEF.AI_MAX; i++)
			{
				//表示本数を超えていれば表示しない
				if(i >= aiCount)
				{
					m_AIs[i].Visible = false;
					continue;
				}
				else
				{
					m_AIs[i].Visible = true;
				}
				bChg = false;
				// A non-RTD AI hides both parts and skips the channel comparison, so its stored
				// channel statuses are left as they were until it becomes RTD again.
				if(m_Connect.AI[i].Type.Setting != (int)SystemDataDef.AITYPE.AITYPE_RTD)
				{
					if((m_AIs[i].CInVisible == true) || (m_AIs[i].COutVisible == true))
					{
						m_AIs[i].CInVisible = false;
						m_AIs[i].COutVisible = false;
						bChg = true;
					}
				}
				else
				{
					if((m_AIs[i].CInVisible == false) || (m_AIs[i].COutVisible == false))
					{
						m_AIs[i].CInVisible = true;
						m_AIs[i].COutVisible = true;
						bChg = true;
					}
					for (ch = 0; ch < SX2000DEF.AICTRL_MAX; ch++)
					{
						//入力側
						if (m_AIs[i].get_CInStatus(ch) != GetCtrlIOStatusCin(m_Control.AICin[i][ch]))
						{
							m_AIs[i].set_CInStatus(ch, GetCtrlIOStatusCin(m_Control.AICin[i][ch]));
							bChg = true;
						}
						//出力側
						if (m_AIs[i][ch] != GetCtrlIOStatusCout(m_Control.AICout[i][ch]))
						{
							m_AIs[i][ch] = GetCtrlIOStatusCout(m_Control.AICout[i][ch]);
							bChg = true;
						}
					}//制御数分のループ終了
				}
				if(bChg == true)
					m_AIs[i].Refresh();
			}//AI本数分のループ終了
			//アナログ出力の制御結果情報を表示する
			int aoCount;
			// aoCount also limits the CI/CO loop below, since each CI/CO panel belongs to one
			// analog output.
			aoCount = m_Connect.AOCount();
			for (i = 0; i < SX2000DEF.AO_MAX; i++)
			{
				//表示本数を超えていれば表示しない
				if(i >= aoCount)
				{
					m_AOs[i].Visible = false;
					continue;
				}
				else
				{
					m_AOs[i].Visible = true;
				}
				bChg = false;
				//入力側
				for (ch = 0; ch < SX2000DEF.AOCTRL_MAX; ch++)
				{
					if (m_AOs[i].get_CInStatus(ch) != GetCtrlIOStatusCin(m_Control.AOCin[i][ch]))
					{
						m_AOs[i].set_CInStatus(ch, GetCtrlIOStatusCin(m_Control.AOCin[i][ch]));
						bChg = true;
					}
					//出力側
					if (m_AOs[i][ch] != GetCtrlIOStatusCout(m_Control.AOCout[i][ch]))
					{
						m_AOs[i][ch] = GetCtrlIOStatusCout(m_Control.AOCout[i][ch]);
						bChg = true;
					}
				}
				if(bChg == true)
					m_AOs[i].Refresh();
			}
			//CI/COの制御結果情報を表示する
			for (i = 0; i < SX2000DEF.AO_MAX; i++)
			{
				//表示本数を超えていれば表示しない
				if(i >= aoCount)
				{
					m_CICOs[i].Visible = false;
					continue;
				}
				//CI,CO設定が無い場合は表示しない
				if((m_Connect.AO[i].CICO[(int)SystemDataDef.CICO.SYSCONN_CI].CI.Connect.Setting == (int)SystemDataDef.CICONNECT.CICHECK_NON) 
					&&(m_Connect.AO[i].CICO[(int)SystemDataDef.CICO.SYSCONN_CO].CO.Connect.Setting == (int)SystemDataDef.COCONNECT.COCHECK_NON))
				{
					m_CICOs[i].Visible = false;
					continue;
				}
				else
				{
					m_CICOs[i].Visible = true;
				}
				bChg = false;
				//入力側
				if(m_Connect.AO[i].CICO[(int)SystemDataDef.CICO.SYSCONN_CI].CI.Connect.Setting != (int)SystemDataDef.CICONNECT.CICHECK_NON)
				{
					if(m_CICOs[i].CInVisible == false)
					{
						m_CICOs[i].CInVisible = true;
						bChg = true;
					}
					for (ch = 0; ch < SX2000DEF.CICTRL_MAX; ch++)
					{
						//入力側
						if (m_CICOs[i].get_CInStatus(ch) != GetCtrlIOStatusCin(m_Control.CICin[i][(int)SystemDataDef.CISIDE.CICI][ch]))
						{
							m_CICOs[i].set_CInStatus(ch, GetCtrlIOStatusCin(m_Control.CICin[i][(int)SystemDataDef.CISIDE.CICI][ch]));
							bChg = true;
						}
					}
				}
				else
				{
					if(m_CICOs[i].CInVisible == true)
					{
						m_CICOs[i].CInVisible = false;
						bChg = true;
					}
				}
				//出力側
				if(m_Connect.AO[i].CICO[(int)SystemDataDef.CICO.SYSCONN_CO].CO.Connect.Setting != (int)SystemDataDef.COCONNECT.COCHECK_NON)
				{
					if(m_CICOs[i].COutVisible == false)
					{
						m_CICOs[i].COutVisible = true;
						bChg = true;
					}
					for (ch = 0; ch < SX2000DEF.COCTRL_MAX; ch++)
					{
						if (m_CICOs[i][ch] != GetCtrlIOStatusCout(m_Control.COCout[i][(int)SystemDataDef.COSIDE.COCO][ch]))
						{
							m_CICOs[i][ch] = GetCtrlIOStatusCout(m_Control.COCout[i][(int)SystemDataDef.COSIDE.COCO][ch]);
							bChg = true;
						}
					}
				}
				else
				{
					if(m_CICOs[i].COutVisible == true)
					{
						m_CICOs[i].COutVisible = false;
						bChg = true;
					}
				}
				if(bChg == true)
					m_CICOs[i].Refresh();
			}
		}
		/// <summary>
		/// 制御状態情報の表示状態を返す
		/// inの場合
		/// </summary>
		/// <param name="sts">CtrlStatus制御情報構造体</param>
		/// <returns>CtrlIOStatus.CTRLIOSTATUS</returns>
		CtrlIOStatus.EnumCtrlIOStatus GetCtrlIOStatusCin(CtrlStatus sts)
		{
			CtrlIOStatus.EnumCtrlIOStatus sStatus;
			// The enum's zero value is returned when Status is not INCTRL_SET or Config matches no
			// case; what that value displays is decided by CtrlIOStatus.
			sStatus = 0;
			//制御対象の場合
			if(sts.Status == (int)SX2000Data.SX2000DEF.INCTRL_STS.INCTRL_SET) 
			{
				//用途別に区別
				switch((SystemDataDef.CICOCONFIG)sts.Config)
				{
						//制御OFF
					case SystemDataDef.CICOCONFIG.CONFIG_OFF:
						sStatus = CtrlIOStatus.EnumCtrlIOStatus.CI_OFF;
						break;
						//制御ON
					case SystemDataDef.CICOCONFIG.CONFIG_ON:
						sStatus = CtrlIOStatus.EnumCtrlIOStatus.CI_ON;
						break;
						//初期化設定
					case SystemDataDef.CICOCONFIG.CONFIG_INTLOCK:
					// Both interlock-related configs map to the same CI_INTERNALLOCK display.
					case SystemDataDef.CICOCONFIG.CONFIG_INTCNF:
						sStatus = CtrlIOStatus.EnumCtrlIOStatus.CI_INTERNALLOCK;
						break;
				
				}
			}
			return sStatus;
		}
		/// <summary>
		/// 制御状態情報の表示状態を返す
		/// outの場合
		/// </summary>
		/// <param name="sts">CtrlStatus制御情報構造体</param>
		/// <returns>CtrlIOStatus.CTRLIOSTATUS</returns>
		CtrlIOStatus.EnumCtrlIOStatus GetCtrlIOStatusCout(CtrlStatus sts)
		{
			CtrlIOStatus.EnumCtrlIOStatus sStatus;
			// Unlike the input mapping, CONFIG_INTLOCK and CONFIG_INTCNF have no case here and
			// fall through to the zero value.
			sStatus = 0;
			//制御対象の場合
			if(sts.Status == (int)SX2000Data.SX2000DEF.INCTRL_STS.INCTRL_SET) 
			{
				//用途別に区別
				switch((SystemDataDef.CICOCONFIG)sts.Config)
				{
						//制御OFF
					case SystemDataDef.CICOCONFIG.CONFIG_OFF:
						sStatus = CtrlIOStatus.EnumCtrlIOStatus.CO_OFF;
						break;
						//制御ON
					case SystemDataDef.CICOCONFIG.CONFIG_ON:
						sStatus = CtrlIOStatus.EnumCtrlIOStatus.CO_ON;
						break;
				}
			}
			return sStatus;
		}

		/// <summary>
		/// 30秒周期タイムアウト時処理
		/// </summary>
		private void IntervalTimer_Tick(object sender, EventArgs e)
		{
			//30秒周期通信の停止
			IntervalTimer.Enabled = false;
			// Re-requests reporting only while connected; if the link is down, nothing is
			// requested until TCP_Connect reports a successful connection.
			if(CommSM.TCP.IsConnect == true)
			{
				//30秒周期通信の再要求
				CommSM.TCP.StartCtrlState();
			}
		}
		/// <summary>
		/// Mainからのサーバー接続イベントの処理
		/// </summary>
		/// <param name="sender">
		/// 送信元から渡されたオブジェクト</param>
		/// <param name="Connect">
		/// 接続成功:1/接続失敗:0</param>
		private void TCP_Connect(object sender, int Connect)
		{
			// Any value other than 1 is a failed connection and is ignored.
			if (Connect == 1)
			{
				//30秒周期通信の再要求
				CommSM.TCP.StartCtrlState();
			}

		}
		/// <summary>
		/// ソケット受信イベント時の処理
		/// </summary>
		/// <param name="sender">
		/// 送信元から渡されたオブジェクト</param>
		/// <param name="type">
		/// 通信種類</param>
		/// <param name="data">
		/// 受信データ</param>
		private void TCP_Receive(object sender, SX2000Com.TcpConnectSM.ReceiveType type,object data)
		{
			//構成情報
			if (type == TcpConnectSM.ReceiveType.RECEIVE_SYSTEM_CONNECT)
			{
				// Configuration is only stored here; it takes effect on the next control-status
				// message or the next show, since DisplayStatus is not called at this point.
				m_Connect = (SystemConnect)data;
			}
			else if (type == TcpConnectSM.ReceiveType.RECEIVE_CTRL_INFO)	//制御状態情報
			{
				// The cast expects RECEIVE_CTRL_INFO to carry a ControlStatus; any other object
				// type throws InvalidCastException.
				m_Control = (ControlStatus)data;
				DisplayStatus();
			}
		}	

		/// <summary>
		/// ソケットエラーイベント「Error」のイベントハンドラ
		/// </summary>
		/// <param name="sender">
		/// 送信元から渡されたオブジェクト</param>
		/// <param name="code">
		/// エラー確認因子</param>
		private void TCP_Error(object sender, int code)
		{

		}

		/// <summary>
		/// 使用されているリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                try
                {
					// The container owns IntervalTimer, because the timer was created with it, so
					// disposing the container also disposes the timer.
					if (components != null)
					{
						components.Dispose();
					}
                }
                finally
                {
                    base.Dispose(true);
                }
			}
			else
				base.Dispose(disposing);
		}

	}
}
