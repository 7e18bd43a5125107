/*
 * Shows and edits the station's basic settings, held in CurrentDatas.SM.Basic, and moves the
 * station to new network settings over UDP. Each time the control becomes visible, SetLang reloads
 * texts and combo items, then DispBasic fills every control while m_bNoUpdate mutes the edit
 * handlers; afterwards each handler writes its edit straight into SMBasic. Detection broadcasts on
 * UDP_PORT, keeps the answering station in m_Detect and copies its addresses into SMBasic. Change
 * needs that earlier detection: it validates the shown fields and sends them to m_Detect. The
 * answer arrives in udp_ReceiveChange, which raises ChangeConnect and then shows a progress dialog
 * modally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;
using SX2000Com;

namespace SX2000Basic
{
	/// <summary>
	/// Basic settings screen: language, system name, the SM's network settings (with UDP detect and
	/// change), date and time, and the common settings of SMBasic. Edits go straight to
	/// CurrentDatas.SM.Basic, whose setters raise Editing.
	/// </summary>
	public class UctlBaseSetting : UserControl
	{
		/// <summary>
		/// Raised after a successful UDP change so the owner reconnects to the new address; dlg is
		/// the PrgDialog shown meanwhile, which the owner closes once the connect is settled.
		/// </summary>
		public delegate void ChangeConnectEventHandler(object dlg, int state);
		public event ChangeConnectEventHandler ChangeConnect;

		/// <summary>
		/// Same port for the detection broadcast and for the change command.
		/// </summary>
		private const int UDP_PORT = 35286;

		private Panel pnTitle;
		private Label lblTitle;
		private PictureBox picLine;
		private ExPanel panel1;
		private Label lblLang;
		private ExComboBox cmbLang;
		private Label lblSystemName;
		private ExTextBox txtSystemName;
		private GroupBox gBoxNet;
		private Label lblIP;
		private SX2000Ctrl.IPAddress ipAddr;
		private Label lblSubnet;
		private SX2000Ctrl.IPAddress ipSubnet;
		private Label lblGateway;
		private SX2000Ctrl.IPAddress ipGateway;
		private Label lblPort;
		private TextBox txtPort;
		private Button btnDetection;
		private Button btnChange;
		private GroupBox gBoxTime;
		private Label[] lblTime;
		/// <summary>
		/// Index order is year, month, day, hour, minute, second; DispBasic and
		/// nudTime_ValueChanged rely on it.
		/// </summary>
		private NumericUpDown[] nudTime;
		private GroupBox gBoxCommon;
		private Label[] lblCommon;
		/// <summary>
		/// Index 0 to 4 maps to CommonAIAO, CommonSurv, CommonEmer, CommonEVMsg and CommonPow in
		/// DispBasic and cmbCommon_SelectedIndexChanged.
		/// </summary>
		private ExComboBox[] cmbCommon;
		private Container components;

		/// <summary>
		/// While true, the edit handlers return without touching SMBasic, so filling controls from
		/// data never writes it back.
		/// </summary>
		private bool m_bNoUpdate;
		/// <summary>Answer of the last detection; UdpChange addresses this SM.</summary>
		private DetectData m_Detect;

		public UctlBaseSetting()
		{
			InitializeComponent();
			m_bNoUpdate = false;
		}

		private void InitializeComponent()
		{
			pnTitle = new Panel();
			lblTitle = new Label();
			picLine = new PictureBox();
			panel1 = new ExPanel();
			lblLang = new Label();
			cmbLang = new ExComboBox();
			lblSystemName = new Label();
			txtSystemName = new ExTextBox();
			gBoxNet = new GroupBox();
			lblIP = new Label();
			ipAddr = new SX2000Ctrl.IPAddress();
			lblSubnet = new Label();
			ipSubnet = new SX2000Ctrl.IPAddress();
			lblGateway = new Label();
			ipGateway = new SX2000Ctrl.IPAddress();
			lblPort = new Label();
			txtPort = new TextBox();
			btnDetection = new Button();
			btnChange = new Button();
			gBoxTime = new GroupBox();
			gBoxCommon = new GroupBox();
			pnTitle.SuspendLayout();
			((ISupportInitialize)picLine).BeginInit();
			((Control)panel1).SuspendLayout();
			gBoxNet.SuspendLayout();
			gBoxTime.SuspendLayout();
			gBoxCommon.SuspendLayout();
			SuspendLayout();
			pnTitle.Controls.Add(picLine);
			pnTitle.Controls.Add(lblTitle);
			pnTitle.Dock = DockStyle.Top;
			pnTitle.Name = "pnTitle";
			pnTitle.Size = new Size(960, 55);
			pnTitle.TabIndex = 0;
			picLine.BackColor = Color.Black;
			picLine.Dock = DockStyle.Bottom;
			picLine.Name = "picLine";
			picLine.Size = new Size(960, 1);
			picLine.TabStop = false;
			lblTitle.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 128);
			lblTitle.Location = new Point(14, 18);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(300, 20);
			lblTitle.Text = "基本設定";
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			// Language and system name
			lblLang.Location = new Point(20, 15);
			lblLang.Name = "lblLang";
			lblLang.Size = new Size(150, 20);
			lblLang.Text = "言語";
			lblLang.TextAlign = ContentAlignment.MiddleLeft;
			SetCombo(cmbLang, new Point(180, 15), 200);
			cmbLang.Name = "cmbLang";
			cmbLang.TabIndex = 1;
			cmbLang.SelectedIndexChanged += new EventHandler(cmbLang_SelectedIndexChanged);
			lblSystemName.Location = new Point(20, 45);
			lblSystemName.Name = "lblSystemName";
			lblSystemName.Size = new Size(150, 20);
			lblSystemName.Text = "システム名";
			lblSystemName.TextAlign = ContentAlignment.MiddleLeft;
			txtSystemName.Location = new Point(180, 45);
			txtSystemName.MaxByteLength = 34;
			txtSystemName.Name = "txtSystemName";
			txtSystemName.Size = new Size(300, 19);
			txtSystemName.TabIndex = 2;
			txtSystemName.TextChanged += new EventHandler(txtSystemName_TextChanged);
			// Network
			gBoxNet.Location = new Point(14, 80);
			gBoxNet.Name = "gBoxNet";
			gBoxNet.Size = new Size(590, 150);
			gBoxNet.TabIndex = 3;
			gBoxNet.TabStop = false;
			gBoxNet.Text = "LAN設定";
			SetNetRow(lblIP, ipAddr, "ipAddr", 22, "IPアドレス");
			SetNetRow(lblSubnet, ipSubnet, "ipSubnet", 52, "サブネットマスク");
			SetNetRow(lblGateway, ipGateway, "ipGateway", 82, "デフォルトゲートウェイ");
			lblPort.Location = new Point(12, 114);
			lblPort.Name = "lblPort";
			lblPort.Size = new Size(160, 20);
			lblPort.Text = "HTTPサーバーポート";
			lblPort.TextAlign = ContentAlignment.MiddleLeft;
			txtPort.Location = new Point(180, 114);
			txtPort.MaxLength = 5;
			txtPort.Name = "txtPort";
			txtPort.Size = new Size(60, 19);
			txtPort.Leave += new EventHandler(txtPort_Leave);
			btnDetection.Location = new Point(400, 20);
			btnDetection.Name = "btnDetection";
			btnDetection.Size = new Size(140, 26);
			btnDetection.Text = "検索";
			btnDetection.Click += new EventHandler(btnDetection_Click);
			btnChange.Location = new Point(400, 110);
			btnChange.Name = "btnChange";
			btnChange.Size = new Size(140, 26);
			btnChange.Text = "変更";
			btnChange.Click += new EventHandler(btnChange_Click);
			gBoxNet.Controls.AddRange(new Control[] { lblIP, ipAddr, lblSubnet, ipSubnet, lblGateway, ipGateway, lblPort, txtPort, btnDetection, btnChange });
			// Date and time: year (2000-2099), month, day, hour, minute, second
			gBoxTime.Location = new Point(14, 240);
			gBoxTime.Name = "gBoxTime";
			gBoxTime.Size = new Size(590, 60);
			gBoxTime.TabIndex = 4;
			gBoxTime.TabStop = false;
			gBoxTime.Text = "時刻設定";
			int[] min = { 2000, 1, 1, 0, 0, 0 };
			int[] max = { 2099, 12, 31, 23, 59, 59 };
			lblTime = new Label[6];
			nudTime = new NumericUpDown[6];
			for (int i = 0; i < 6; i++)
			{
				lblTime[i] = new Label();
				lblTime[i].Location = new Point(6 + i * 96, 24);
				lblTime[i].Size = new Size(46, 20);
				lblTime[i].TextAlign = ContentAlignment.MiddleRight;
				nudTime[i] = new NumericUpDown();
				nudTime[i].Location = new Point(54 + i * 96, 24);
				nudTime[i].Size = new Size(i == 0 ? 52 : 40, 19);
				nudTime[i].Minimum = min[i];
				nudTime[i].Maximum = max[i];
				nudTime[i].Name = "nudTime" + i;
				nudTime[i].ValueChanged += new EventHandler(nudTime_ValueChanged);
				gBoxTime.Controls.Add(lblTime[i]);
				gBoxTime.Controls.Add(nudTime[i]);
			}
			// Common settings: AI/AO display, surveillance, emergency, EV message, power cut
			gBoxCommon.Location = new Point(14, 310);
			gBoxCommon.Name = "gBoxCommon";
			gBoxCommon.Size = new Size(590, 175);
			gBoxCommon.TabIndex = 5;
			gBoxCommon.TabStop = false;
			gBoxCommon.Text = "共通設定";
			lblCommon = new Label[5];
			cmbCommon = new ExComboBox[5];
			for (int i = 0; i < 5; i++)
			{
				lblCommon[i] = new Label();
				lblCommon[i].Location = new Point(12, 22 + i * 30);
				lblCommon[i].Size = new Size(300, 20);
				lblCommon[i].TextAlign = ContentAlignment.MiddleLeft;
				cmbCommon[i] = new ExComboBox();
				SetCombo(cmbCommon[i], new Point(320, 22 + i * 30), 225);
				cmbCommon[i].Name = "cmbCommon" + i;
				cmbCommon[i].SelectedIndexChanged += new EventHandler(cmbCommon_SelectedIndexChanged);
				gBoxCommon.Controls.Add(lblCommon[i]);
				gBoxCommon.Controls.Add(cmbCommon[i]);
			}
			((Control)panel1).Controls.AddRange(new Control[] { lblLang, cmbLang, lblSystemName, txtSystemName, gBoxNet, gBoxTime, gBoxCommon });
			((Control)panel1).Dock = DockStyle.Fill;
			((Control)panel1).Name = "panel1";
			((Control)panel1).TabIndex = 1;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(panel1);
			Controls.Add(pnTitle);
			Name = "UctlBaseSetting";
			Size = new Size(960, 560);
			pnTitle.ResumeLayout(false);
			((ISupportInitialize)picLine).EndInit();
			gBoxNet.ResumeLayout(false);
			gBoxTime.ResumeLayout(false);
			gBoxCommon.ResumeLayout(false);
			((Control)panel1).ResumeLayout(false);
			ResumeLayout(false);
		}

		private static void SetCombo(ExComboBox cmb, Point pt, int width)
		{
			cmb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmb.DropDownStyle = ComboBoxStyle.DropDownList;
			cmb.GradientColor = SystemColors.GradientActiveCaption;
			cmb.Location = pt;
			cmb.Size = new Size(width, 20);
			cmb.TextAlignment = HorizontalAlignment.Center;
		}

		/// <summary>
		/// Every row uses the same ip_EvChgText handler, which tells the three fields apart by
		/// sender.
		/// </summary>
		private void SetNetRow(Label lbl, SX2000Ctrl.IPAddress ip, string name, int y, string text)
		{
			lbl.Location = new Point(12, y);
			lbl.Size = new Size(160, 20);
			lbl.Text = text;
			lbl.TextAlign = ContentAlignment.MiddleLeft;
			ip.Location = new Point(180, y - 2);
			ip.Name = name;
			ip.Size = new Size(182, 27);
			ip.EvChgText += new ChgTextEvent(ip_EvChgText);
		}

		#region Properties used by MainForm
		/// <summary>
		/// The address fields as text. Setting them only changes what is shown, not SMBasic.
		/// </summary>
		public string IPAddress
		{
			get { return ipAddr.Text; }
			set { SetIPText(ipAddr, value); }
		}

		public string SubnetMask
		{
			get { return ipSubnet.Text; }
			set { SetIPText(ipSubnet, value); }
		}

		public string DefGateway
		{
			get { return ipGateway.Text; }
			set { SetIPText(ipGateway, value); }
		}

		private void SetIPText(SX2000Ctrl.IPAddress ip, string text)
		{
			// Restores the earlier flag instead of clearing it, so a call made inside an already
			// muted section leaves it muted.
			bool wasNoUpdate = m_bNoUpdate;
			m_bNoUpdate = true;
			ip.Text = text;
			m_bNoUpdate = wasNoUpdate;
		}
		#endregion

		/// <summary>
		/// Clearing the combo items drops their selections to -1, so DispBasic has to run
		/// afterwards to select values again; the handlers ignore -1.
		/// </summary>
		private void SetLang()
		{
			BasicLang lang = Language.Current.Basic;
			lblTitle.Text = lang.Title.Text;
			lblTitle.Font = lang.Title.Font;
			SetText(lblLang, lang.Lang);
			SetText(lblSystemName, lang.SystemName);
			SetText(gBoxNet, lang.NetSet);
			SetText(lblIP, lang.IPAdd);
			SetText(lblSubnet, lang.lblSubnetMask);
			SetText(lblGateway, lang.lblDefaultGateway);
			SetText(lblPort, lang.lblPort);
			SetText(btnDetection, lang.btnDetection);
			SetText(btnChange, lang.btnDefaultGatewayChange);
			SetText(gBoxTime, lang.grpBTimeSetting);
			LangInfo[] time = { lang.lblYear, lang.lblMonth, lang.lblDay, lang.lblHour, lang.lblMinute, lang.lblSecond };
			for (int i = 0; i < 6; i++)
			{
				SetText(lblTime[i], time[i]);
			}
			SetText(gBoxCommon, lang.grpBCommonSetting);
			LangInfo[] lbl = { lang.lblAiAoDisplay, lang.lblBreakDownDetection, lang.lblEmer, lang.lblEvMsg, lang.lblPowerFailure };
			for (int i = 0; i < 5; i++)
			{
				SetText(lblCommon[i], lbl[i]);
				cmbCommon[i].Items.Clear();
				// Each common combo gets exactly two items, so the stored value is 0 or 1.
				for (int j = 0; j < 2; j++)
				{
					LangInfo item;
					switch (i)
					{
					case 0: item = lang.get_cmbAiAoDisplay(j); break;
					case 1: item = lang.get_cmbSurveillance(j); break;
					case 2: item = lang.get_cmbEmer(j); break;
					case 3: item = lang.get_cmbEvMsg(j); break;
					// Index 4, the power cut combo, takes its two items from the indexer of lang.
					default: item = lang[j]; break;
					}
					cmbCommon[i].Items.Add(item.Text);
					cmbCommon[i].Font = item.Font;
				}
			}
			cmbLang.Items.Clear();
			cmbLang.Items.AddRange(Language.GetLangNames());
		}

		private static void SetText(Control ctl, LangInfo info)
		{
			ctl.Text = info.Text;
			ctl.Font = info.Font;
		}

		/// <summary>
		/// Shows SMBasic. The handlers are muted meanwhile, so showing never writes back.
		/// </summary>
		public void DispBasic()
		{
			SMBasic basic = CurrentDatas.SM.Basic;
			m_bNoUpdate = true;
			// If the current language index lies beyond the listed names, the selection is cleared
			// rather than set out of range.
			cmbLang.SelectedIndex = Language.GetCurrentIndex() < cmbLang.Items.Count ? Language.GetCurrentIndex() : -1;
			txtSystemName.Text = basic.SystemName;
			ipAddr.Text = new System.Net.IPAddress(basic.IpAddr).ToString();
			ipSubnet.Text = new System.Net.IPAddress(basic.Subnet).ToString();
			ipGateway.Text = new System.Net.IPAddress(basic.Gw).ToString();
			txtPort.Text = basic.Port.ToString();
			// Year is rebuilt from its two halves, e.g. Year1 20 and Year2 24 give 2024. Every
			// value is clamped into its control's range, because NumericUpDown.Value throws when
			// set outside Minimum to Maximum.
			int[] time = { basic.Year1 * 100 + basic.Year2, basic.Month, basic.Day, basic.Hour, basic.Min, basic.Sec };
			for (int i = 0; i < 6; i++)
			{
				nudTime[i].Value = Math.Max(nudTime[i].Minimum, Math.Min(nudTime[i].Maximum, time[i]));
			}
			byte[] common = { basic.CommonAIAO, basic.CommonSurv, basic.CommonEmer, basic.CommonEVMsg, basic.CommonPow };
			for (int i = 0; i < 5; i++)
			{
				cmbCommon[i].SelectedIndex = common[i];
			}
			// The EV message choice only applies while the emergency function is used.
			cmbCommon[3].Enabled = !CurrentDatas.ReadOnly && basic.CommonEmer != 0;
			m_bNoUpdate = false;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				SetLang();
				DispBasic();
				bool enabled = !CurrentDatas.ReadOnly;
				txtSystemName.Enabled = enabled;
				gBoxNet.Enabled = enabled;
				gBoxTime.Enabled = enabled;
				for (int i = 0; i < 5; i++)
				{
					// Index 3 keeps the state DispBasic gave it, since it also depends on the
					// emergency choice.
					if (i != 3) cmbCommon[i].Enabled = enabled;
				}
			}
		}

		#region Edit handlers
		private void cmbLang_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bNoUpdate || cmbLang.SelectedIndex < 0) return;
			Language.SetCurrentIndex(cmbLang.SelectedIndex);
			// The language choice is saved at once, then texts are reloaded; DispBasic reselects
			// the language that SetLang's refill cleared.
			CurrentDatas.SaveInitialFile();
			SetLang();
			DispBasic();
		}

		private void txtSystemName_TextChanged(object sender, EventArgs e)
		{
			if (m_bNoUpdate) return;
			CurrentDatas.SM.Basic.SystemName = txtSystemName.Text;
		}

		private void ip_EvChgText(object sender, int textboxIndex)
		{
			if (m_bNoUpdate) return;
			SMBasic basic = CurrentDatas.SM.Basic;
			// textboxIndex counts octets from 1, so field 1 becomes octet 0 of the address.
			int i = textboxIndex - 1;
			if (sender == ipAddr)
			{
				basic.set_IpAddr(i, ipAddr.uc_ArrayText[i]);
			}
			else if (sender == ipSubnet)
			{
				basic.set_Subnet(i, ipSubnet.uc_ArrayText[i]);
			}
			else if (sender == ipGateway)
			{
				// The gateway octet is written through the indexer of SMBasic.
				basic[i] = ipGateway.uc_ArrayText[i];
			}
		}

		/// <summary>
		/// The entry is stored when the field is left (not each prefix typed on the way): only a
		/// port of 1 to 65535; an empty or other entry leaves SMBasic.Port as it was, and the
		/// field shows the stored port again.
		/// </summary>
		private void txtPort_Leave(object sender, EventArgs e)
		{
			int port;
			if (int.TryParse(txtPort.Text, out port) && port >= 1 && port <= 65535)
			{
				CurrentDatas.SM.Basic.Port = port;
			}
			// Mutes the rewrite of the field; the stored port is shown whether or not the entry
			// was taken.
			m_bNoUpdate = true;
			txtPort.Text = CurrentDatas.SM.Basic.Port.ToString();
			m_bNoUpdate = false;
		}

		private void nudTime_ValueChanged(object sender, EventArgs e)
		{
			if (m_bNoUpdate) return;
			SMBasic basic = CurrentDatas.SM.Basic;
			int year = (int)nudTime[0].Value;
			// All six values are written on any change, with the year split in two: 2024 gives
			// Year1 20 and Year2 24.
			basic.Year1 = (byte)(year / 100);
			basic.Year2 = (byte)(year % 100);
			basic.Month = (byte)nudTime[1].Value;
			basic.Day = (byte)nudTime[2].Value;
			basic.Hour = (byte)nudTime[3].Value;
			basic.Min = (byte)nudTime[4].Value;
			basic.Sec = (byte)nudTime[5].Value;
		}

		private void cmbCommon_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bNoUpdate) return;
			SMBasic basic = CurrentDatas.SM.Basic;
			ExComboBox cmb = (ExComboBox)sender;
			// -1 occurs while SetLang clears the items.
			if (cmb.SelectedIndex < 0) return;
			byte v = (byte)cmb.SelectedIndex;
			if (cmb == cmbCommon[0]) basic.CommonAIAO = v;
			else if (cmb == cmbCommon[1]) basic.CommonSurv = v;
			else if (cmb == cmbCommon[2])
			{
				basic.CommonEmer = v;
				// Turning emergency off (0) disables the EV message choice, matching the rule in
				// DispBasic.
				cmbCommon[3].Enabled = (v != 0);
			}
			else if (cmb == cmbCommon[3]) basic.CommonEVMsg = v;
			else if (cmb == cmbCommon[4]) basic.CommonPow = v;
		}
		#endregion

		#region Detect / Change
		/// <summary>
		/// Local address the UDP socket binds to: the one the TCP link uses, else any.
		/// </summary>
		private static System.Net.IPAddress LocalAddress()
		{
			// Prefers the local address of the TCP link, then the PC address in CurrentDatas, else
			// binds to any interface.
			if (CommSM.TCP.BindingIPAddress != null) return CommSM.TCP.BindingIPAddress;
			if (CurrentDatas.PCIpAddress != null) return CurrentDatas.PCIpAddress;
			return System.Net.IPAddress.Any;
		}

		private DialogResult ShowMsg(string text, MessageBoxButtons btn, MessageBoxIcon icon)
		{
			return MessageBox.Show(this, text, Language.Current.Msg.DlgTitleMain.Text, btn, icon);
		}

		/// <summary>
		/// Broadcasts a detection and fills the address fields (and SMBasic) with the answer of
		/// the SM, letting the user pick one by MAC address when several answer.
		/// </summary>
		private void btnDetection_Click(object sender, EventArgs e)
		{
			MsgLang msg = Language.Current.Msg;
			UdpSndRcv udp = new UdpSndRcv();
			// -2 means the user cancelled; any other non-zero value is a failure.
			int ret = udp.UdpDetection(UDP_PORT, this, LocalAddress());
			if (ret == -2)
			{
				ShowMsg(msg.Cancel.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (ret != 0)
			{
				ShowMsg(msg.DetectionErr.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (udp.RcvDetect.Length == 0)
			{
				ShowMsg(msg.NoDetection.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DetectData data = udp.RcvDetect[0];
			if (udp.RcvDetect.Length > 1)
			{
				// With several answers the user picks one; cancelling leaves everything unchanged,
				// including m_Detect.
				data = SelectSM(udp.RcvDetect);
				if (data == null) return;
			}
			// Kept so btnChange_Click can address this station later.
			m_Detect = data;
			SMBasic basic = CurrentDatas.SM.Basic;
			byte[] ip = data.IpAddress, sub = data.SubnetMask, gw = data.DefaultGw, port = data.WebPort;
			for (int i = 0; i < 4; i++)
			{
				basic.set_IpAddr(i, ip[i]);
				basic.set_Subnet(i, sub[i]);
				basic[i] = gw[i];
			}
			// The web port arrives high byte first: 0x1F and 0x90 give 31 * 256 + 144 = 8080.
			basic.Port = port[0] * 256 + port[1];
			// Shows the copied values while muted, so they are not written back once more.
			DispBasic();
		}

		/// <summary>Small list of the answering SMs (MAC and IP address); null when cancelled.</summary>
		private DetectData SelectSM(DetectData[] list)
		{
			MsgLang msg = Language.Current.Msg;
			using (Form frm = new Form())
			{
				Label lbl = new Label();
				ListBox lst = new ListBox();
				Button ok = new Button();
				Button cancel = new Button();
				frm.Text = msg.DlgTitleMain.Text;
				frm.FormBorderStyle = FormBorderStyle.FixedDialog;
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ClientSize = new Size(380, 230);
				frm.MinimizeBox = frm.MaximizeBox = false;
				lbl.SetBounds(10, 8, 360, 40);
				lbl.Text = msg.GetNumberOfSM.Text;
				lst.SetBounds(10, 50, 360, 130);
				// Row 0 is a header, so station i sits at row i + 1; row 1 preselects the first
				// station.
				lst.Items.Add(msg.MacAddress.Text + " / " + msg.IPAddress.Text);
				foreach (DetectData d in list)
				{
					lst.Items.Add(d.MacAddressString + " / " + d.IpAddressString);
				}
				lst.SelectedIndex = 1;
				ok.SetBounds(190, 190, 85, 28);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				cancel.SetBounds(285, 190, 85, 28);
				cancel.Text = Language.Current.Pass.BtnCancel.Text;
				cancel.DialogResult = DialogResult.Cancel;
				frm.Controls.AddRange(new Control[] { lbl, lst, ok, cancel });
				frm.AcceptButton = ok;
				frm.CancelButton = cancel;
				// Choosing the header row counts as a cancel.
				if (frm.ShowDialog(ParentForm) != DialogResult.OK || lst.SelectedIndex < 1) return null;
				return list[lst.SelectedIndex - 1];
			}
		}

		/// <summary>
		/// Sends the shown address settings to the detected SM. Its answer arrives in
		/// udp_ReceiveChange.
		/// </summary>
		private void btnChange_Click(object sender, EventArgs e)
		{
			MsgLang msg = Language.Current.Msg;
			if (m_Detect == null)
			{
				ShowMsg(msg.NoDetection.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Each field is read as its four octets.
			byte[] ip = ipAddr.uc_ArrayText, sub = ipSubnet.uc_ArrayText, gw = ipGateway.uc_ArrayText;
			int port;
			bool portOK = int.TryParse(txtPort.Text, out port) && port >= 1 && port <= 65535;
			string err = null;
			if (!IsHostAddress(ip)) err = msg.IPChangeErr.Text;
			else if (!IsMask(sub)) err = msg.SubChangeErr.Text;
			else if (!IsZero(gw) && (!IsHostAddress(gw) || !SameNet(ip, gw, sub))) err = msg.GwChangeErr.Text;
			else if (!portOK) err = msg.HttpChangeErr.Text;
			if (err != null)
			{
				ShowMsg(err, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			UdpSndRcv udp = new UdpSndRcv();
			udp.ReceiveChange += new ReceiveDetectHandler(udp_ReceiveChange);
			// Port is sent high byte first: 8080 gives 0x1F, 0x90.
			byte[] portBytes = { (byte)(port >> 8), (byte)port };
			// The wait cursor stays until udp_ReceiveChange resets it, or is reset at once when
			// sending fails.
			Cursor = Cursors.WaitCursor;
			if (!udp.UdpChange(UDP_PORT, m_Detect.AllData, ip, sub, gw, portBytes, LocalAddress()))
			{
				Cursor = Cursors.Default;
				ShowMsg(msg.CommunicationErr.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Answer (or timeout, with an empty array) of the change command. It may come on a
		/// worker thread, so the work is moved to the UI thread.
		/// </summary>
		private void udp_ReceiveChange(object sender, DetectData[] data)
		{
			if (InvokeRequired)
			{
				// Calls itself again on the UI thread with the same arguments and leaves the
				// worker thread.
				BeginInvoke(new ReceiveDetectHandler(udp_ReceiveChange), sender, data);
				return;
			}
			Cursor = Cursors.Default;
			MsgLang msg = Language.Current.Msg;
			// An empty answer is the timeout case.
			if (data.Length == 0)
			{
				ShowMsg(msg.CommunicationErr.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!data[0].IsChangeSuccess)
			{
				ShowMsg(msg.NetWorkChangeNG.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The accepted addresses are recorded in m_Detect, since the station now uses them.
			m_Detect.IpAddress = ipAddr.uc_ArrayText;
			m_Detect.SubnetMask = ipSubnet.uc_ArrayText;
			m_Detect.DefaultGw = ipGateway.uc_ArrayText;
			ChangeConnectEventHandler handler = ChangeConnect;
			if (handler != null)
			{
				PrgDialog dlg = new PrgDialog();
				dlg.label1.Text = msg.TcpCommunication.Text;
				dlg.label2.Text = msg.TcpCommunicationWait.Text;
				dlg.Text = msg.DlgTitleMain.Text;
				dlg.StartPosition = FormStartPosition.CenterParent;
				// The handler gets the dialog before it is shown; ShowDialog then blocks until the
				// handler's side closes it. The station's result code is passed as state.
				handler(dlg, data[0].ChangeRet);
				dlg.ShowDialog(ParentForm);
			}
		}

		private static bool IsZero(byte[] a)
		{
			return a[0] == 0 && a[1] == 0 && a[2] == 0 && a[3] == 0;
		}

		/// <summary>A unicast host address: class A-C, not loopback, host part not 0 or 255.</summary>
		private static bool IsHostAddress(byte[] a)
		{
			return a[0] >= 1 && a[0] <= 223 && a[0] != 127 && a[3] != 0 && a[3] != 255;
		}

		/// <summary>A subnet mask: leading ones followed only by zeros, not all zero.</summary>
		private static bool IsMask(byte[] a)
		{
			uint m = ((uint)a[0] << 24) | ((uint)a[1] << 16) | ((uint)a[2] << 8) | a[3];
			return m != 0 && ((~m + 1) & ~m) == 0;
		}

		private static bool SameNet(byte[] a, byte[] b, byte[] mask)
		{
			for (int i = 0; i < 4; i++)
			{
				if ((a[i] & mask[i]) != (b[i] & mask[i])) return false;
			}
			return true;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
