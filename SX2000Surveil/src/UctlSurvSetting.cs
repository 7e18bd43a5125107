/*
 * A WinForms page where the user sets start hours and intervals for the battery, amp/speaker and
 * ATT checks, and which lists one settings row per configured device. Each time the page becomes
 * visible, OnVisibleChanged calls SetLang to reload label texts, fonts and combo item lists from
 * Language.Current.Surveil, then calls DispComSurvSetting to push CurrentDatas.SM.Surveil values
 * into the combos and rebuild the device rows. The SelectedIndexChanged handlers write the user's
 * choices back into CurrentDatas.SM.Surveil, but only while the shared m_bNoUpdate flag is false.
 * SetBatteryInterval and SetAmpSPInterval enable an interval combo only when its start value is
 * not 255, and select the entry that matches the stored interval. SetLang clears every combo, so
 * it has to run before DispComSurvSetting selects anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SX2000Data;
using SX2000Etc;
using SX2000Ctrl;

namespace SX2000Surveil
{
	public class UctlSurvSetting : UserControl
	{
		private GroupBox gBoxInterval;
		private Panel pnTitle;
		private Label lblTitle;
		private ExPanel panel1;
		private Panel pnInterval;
		private ExComboBox CombAmpSPInterval;
		private ExComboBox CombAttInterval;
		private ExComboBox CombAmpSPStart;
		private ExComboBox CombAttStart;
		private ExComboBox CombBatteryStart;
		private Label lblAmpSPInterval;
		private Label lblAmpSPTitle;
		private Label lblAttInterval;
		private Label lblAmpSPStart;
		private Label lblAttTitle;
		private Label lblAttStart;
		private Label lblBatteryTitle;
		private Label lblBatteryStart;
		private Panel pnSurvSettingTitle;
		private Label lblSurvSetting;
		private Panel pnSurvSetting;
		private PictureBox picLine;
		/// <summary>
		/// Holds AI_MAX rows, all built in the constructor. Only the first
		/// CurrentDatas.SM.Config.AI.Count rows are shown by DispComSurvSetting.
		/// </summary>
		public SurvSetAI[] survSetAIs;
		public SurvSetAO[] survSetAOs;
		/// <summary>
		/// While true, every SelectedIndexChanged handler returns without touching CurrentDatas. It
		/// is public, so code outside the class can read or set it too.
		/// </summary>
		public bool m_bNoUpdate;
		private ExComboBox CombBatteryInterval;
		private Label lblBatteryInterval;
		private SurvSetSM survSetSM1;
		private Container components;

		public UctlSurvSetting()
		{
			try
			{
				InitializeComponent();
				m_bNoUpdate = false;

				// Rows are created once for the maximum count and reused. DispComSurvSetting later
				// attaches only as many as are configured.
				survSetAIs = new SurvSetAI[SX2000DEF.AI_MAX];
				int num = 0;
				// The do-while runs its body before testing, so this check keeps it from touching
				// the array when AI_MAX is 0. Otherwise the loop runs AI_MAX times.
				if (0 < SX2000DEF.AI_MAX)
				{
					int num2;
					do
					{
						survSetAIs[num] = new SurvSetAI();
						survSetAIs[num].Dock = DockStyle.Top;
						// Input rows get TabIndex values from 10 upward and names from 1 upward.
						// Row 0 becomes survSetAI1 with TabIndex 10.
						num2 = 10 + num;
						survSetAIs[num].Name = string.Format("survSetAI{0}", num2 - 9);
						survSetAIs[num].TabIndex = num2;
						num = num + 1;
					}
					while (num < SX2000DEF.AI_MAX);
				}
				survSetAOs = new SurvSetAO[SX2000DEF.AO_MAX];
				num = 0;
				// With AO_MAX at 0, the constructor returns here and survSetAOs stays an empty
				// array.
				if (0 >= SX2000DEF.AO_MAX)
				{
					return;
				}
				int num3;
				do
				{
					survSetAOs[num] = new SurvSetAO();
					survSetAOs[num].Dock = DockStyle.Top;
					// Output rows get TabIndex values from 20 upward. Row 0 becomes survSetAO1
					// with TabIndex 20.
					num3 = 20 + num;
					survSetAOs[num].Name = string.Format("survSetAO{0}", num3 - 19);
					survSetAOs[num].TabIndex = num3;
					num = num + 1;
				}
				while (num < SX2000DEF.AO_MAX);
			}
			catch
			{
				// If construction fails partway, the base control is disposed before the exception
				// is passed on to the caller.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Disposes the components container only if one is set. Dispose(true) calls this before it
		/// disposes the base control.
		/// </summary>
		private void DisposeComponents()
		{
			Container container = components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		/// <summary>
		/// Builds the fixed layout: a title bar, then a filling panel that stacks the interval
		/// group, the individual-settings title and the device-row panel. The ATT title, start and
		/// interval controls are created hidden and placed below the group box's 181-pixel height.
		/// The combo item lists set here are replaced by SetLang.
		/// </summary>
		private void InitializeComponent()
		{
			pnInterval = new Panel();
			gBoxInterval = new GroupBox();
			CombBatteryInterval = new ExComboBox();
			lblBatteryInterval = new Label();
			CombAmpSPInterval = new ExComboBox();
			lblBatteryTitle = new Label();
			CombAmpSPStart = new ExComboBox();
			lblAmpSPInterval = new Label();
			CombAttInterval = new ExComboBox();
			lblAmpSPTitle = new Label();
			lblAmpSPStart = new Label();
			lblBatteryStart = new Label();
			lblAttStart = new Label();
			CombAttStart = new ExComboBox();
			lblAttTitle = new Label();
			CombBatteryStart = new ExComboBox();
			lblAttInterval = new Label();
			pnSurvSettingTitle = new Panel();
			lblSurvSetting = new Label();
			pnSurvSetting = new Panel();
			survSetSM1 = new SurvSetSM();
			pnTitle = new Panel();
			picLine = new PictureBox();
			lblTitle = new Label();
			panel1 = new ExPanel();
			pnInterval.SuspendLayout();
			gBoxInterval.SuspendLayout();
			pnSurvSettingTitle.SuspendLayout();
			pnSurvSetting.SuspendLayout();
			pnTitle.SuspendLayout();
			((ISupportInitialize)picLine).BeginInit();
			((Control)panel1).SuspendLayout();
			SuspendLayout();
			pnInterval.Controls.Add(gBoxInterval);
			pnInterval.Dock = DockStyle.Top;
			pnInterval.Location = new Point(0, 0);
			pnInterval.Name = "pnInterval";
			pnInterval.Size = new Size(960, 190);
			pnInterval.TabIndex = 0;
			gBoxInterval.Controls.Add(CombBatteryInterval);
			gBoxInterval.Controls.Add(lblBatteryInterval);
			gBoxInterval.Controls.Add(CombAmpSPInterval);
			gBoxInterval.Controls.Add(lblBatteryTitle);
			gBoxInterval.Controls.Add(CombAmpSPStart);
			gBoxInterval.Controls.Add(lblAmpSPInterval);
			gBoxInterval.Controls.Add(CombAttInterval);
			gBoxInterval.Controls.Add(lblAmpSPTitle);
			gBoxInterval.Controls.Add(lblAmpSPStart);
			gBoxInterval.Controls.Add(lblBatteryStart);
			gBoxInterval.Controls.Add(lblAttStart);
			gBoxInterval.Controls.Add(CombAttStart);
			gBoxInterval.Controls.Add(lblAttTitle);
			gBoxInterval.Controls.Add(CombBatteryStart);
			gBoxInterval.Controls.Add(lblAttInterval);
			gBoxInterval.Location = new Point(5, 5);
			gBoxInterval.Name = "gBoxInterval";
			gBoxInterval.Size = new Size(454, 181);
			gBoxInterval.TabIndex = 0;
			gBoxInterval.TabStop = false;
			gBoxInterval.Text = "インターバル設定";
			CombBatteryInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			CombBatteryInterval.DropDownStyle = ComboBoxStyle.DropDownList;
			CombBatteryInterval.FormattingEnabled = true;
			CombBatteryInterval.GradientColor = SystemColors.GradientActiveCaption;
			CombBatteryInterval.Items.AddRange(new object[]
			{
				"4時間毎",
				"12時間毎",
				"24時間毎"
			});
			CombBatteryInterval.Location = new Point(238, 72);
			CombBatteryInterval.Name = "CombBatteryInterval";
			CombBatteryInterval.Size = new Size(145, 20);
			CombBatteryInterval.TabIndex = 14;
			CombBatteryInterval.TextAlignment = HorizontalAlignment.Center;
			CombBatteryInterval.SelectedIndexChanged += new EventHandler(CombBatteryInterval_SelectedIndexChanged);
			lblBatteryInterval.Location = new Point(142, 74);
			lblBatteryInterval.Name = "lblBatteryInterval";
			lblBatteryInterval.Size = new Size(90, 18);
			lblBatteryInterval.TabIndex = 13;
			lblBatteryInterval.Text = "インターバル";
			CombAmpSPInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			CombAmpSPInterval.DropDownStyle = ComboBoxStyle.DropDownList;
			CombAmpSPInterval.FormattingEnabled = true;
			CombAmpSPInterval.GradientColor = SystemColors.GradientActiveCaption;
			CombAmpSPInterval.Items.AddRange(new object[]
			{
				"1時間毎",
				"6時間毎",
				"12時間毎",
				"24時間毎"
			});
			CombAmpSPInterval.Location = new Point(238, 149);
			CombAmpSPInterval.Name = "CombAmpSPInterval";
			CombAmpSPInterval.Size = new Size(145, 20);
			CombAmpSPInterval.TabIndex = 11;
			CombAmpSPInterval.TextAlignment = HorizontalAlignment.Center;
			CombAmpSPInterval.SelectedIndexChanged += new EventHandler(CombAmpSPInterval_SelectedIndexChanged);
			lblBatteryTitle.Location = new Point(46, 25);
			lblBatteryTitle.Name = "lblBatteryTitle";
			lblBatteryTitle.Size = new Size(402, 20);
			lblBatteryTitle.TabIndex = 4;
			lblBatteryTitle.Text = "バッテリーチェックインターバル設定";
			lblBatteryTitle.TextAlign = ContentAlignment.MiddleLeft;
			CombAmpSPStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			CombAmpSPStart.DropDownStyle = ComboBoxStyle.DropDownList;
			CombAmpSPStart.FormattingEnabled = true;
			CombAmpSPStart.GradientColor = SystemColors.GradientActiveCaption;
			CombAmpSPStart.Items.AddRange(new object[]
			{
				"チェックしない",
				"00:00",
				"01:00",
				"02:00",
				"03:00",
				"04:00",
				"05:00",
				"06:00",
				"07:00",
				"08:00",
				"09:00",
				"10:00",
				"11:00",
				"12:00",
				"13:00",
				"14:00",
				"15:00",
				"16:00",
				"17:00",
				"18:00",
				"19:00",
				"20:00",
				"21:00",
				"22:00",
				"23:00"
			});
			CombAmpSPStart.Location = new Point(238, 123);
			CombAmpSPStart.Name = "CombAmpSPStart";
			CombAmpSPStart.Size = new Size(145, 20);
			CombAmpSPStart.TabIndex = 9;
			CombAmpSPStart.TextAlignment = HorizontalAlignment.Center;
			CombAmpSPStart.SelectedIndexChanged += new EventHandler(CombAmpSPStart_SelectedIndexChanged);
			lblAmpSPInterval.Location = new Point(142, 151);
			lblAmpSPInterval.Name = "lblAmpSPInterval";
			lblAmpSPInterval.Size = new Size(90, 18);
			lblAmpSPInterval.TabIndex = 10;
			lblAmpSPInterval.Text = "インターバル";
			CombAttInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			CombAttInterval.DropDownStyle = ComboBoxStyle.DropDownList;
			CombAttInterval.FormattingEnabled = true;
			CombAttInterval.GradientColor = SystemColors.GradientActiveCaption;
			CombAttInterval.Items.AddRange(new object[]
			{
				"1時間毎",
				"6時間毎",
				"12時間毎",
				"24時間毎"
			});
			CombAttInterval.Location = new Point(238, 229);
			CombAttInterval.Name = "CombAttInterval";
			CombAttInterval.Size = new Size(145, 20);
			CombAttInterval.TabIndex = 3;
			CombAttInterval.TextAlignment = HorizontalAlignment.Center;
			CombAttInterval.Visible = false;
			CombAttInterval.SelectedIndexChanged += new EventHandler(CombAttInterval_SelectedIndexChanged);
			lblAmpSPTitle.Location = new Point(46, 101);
			lblAmpSPTitle.Name = "lblAmpSPTitle";
			lblAmpSPTitle.Size = new Size(402, 20);
			lblAmpSPTitle.TabIndex = 7;
			lblAmpSPTitle.Text = "アンプ/スピーカー故障検知インターバル設定(停電時のみ)";
			lblAmpSPTitle.TextAlign = ContentAlignment.MiddleLeft;
			lblAmpSPStart.Location = new Point(142, 125);
			lblAmpSPStart.Name = "lblAmpSPStart";
			lblAmpSPStart.Size = new Size(90, 20);
			lblAmpSPStart.TabIndex = 8;
			lblAmpSPStart.Text = "開始時刻";
			lblAmpSPStart.TextAlign = ContentAlignment.MiddleLeft;
			lblBatteryStart.Location = new Point(142, 47);
			lblBatteryStart.Name = "lblBatteryStart";
			lblBatteryStart.Size = new Size(90, 20);
			lblBatteryStart.TabIndex = 5;
			lblBatteryStart.Text = "開始時刻";
			lblBatteryStart.TextAlign = ContentAlignment.MiddleLeft;
			lblAttStart.Location = new Point(142, 205);
			lblAttStart.Name = "lblAttStart";
			lblAttStart.Size = new Size(90, 20);
			lblAttStart.TabIndex = 0;
			lblAttStart.Text = "開始時刻";
			lblAttStart.TextAlign = ContentAlignment.MiddleLeft;
			lblAttStart.Visible = false;
			CombAttStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			CombAttStart.DropDownStyle = ComboBoxStyle.DropDownList;
			CombAttStart.FormattingEnabled = true;
			CombAttStart.GradientColor = SystemColors.GradientActiveCaption;
			CombAttStart.Items.AddRange(new object[]
			{
				"チェックしない",
				"00:00",
				"01:00",
				"02:00",
				"03:00",
				"04:00",
				"05:00",
				"06:00",
				"07:00",
				"08:00",
				"09:00",
				"10:00",
				"11:00",
				"12:00",
				"13:00",
				"14:00",
				"15:00",
				"16:00",
				"17:00",
				"18:00",
				"19:00",
				"20:00",
				"21:00",
				"22:00",
				"23:00"
			});
			CombAttStart.Location = new Point(238, 203);
			CombAttStart.Name = "CombAttStart";
			CombAttStart.Size = new Size(145, 20);
			CombAttStart.TabIndex = 1;
			CombAttStart.TextAlignment = HorizontalAlignment.Center;
			CombAttStart.Visible = false;
			CombAttStart.SelectedIndexChanged += new EventHandler(CombAttStart_SelectedIndexChanged);
			lblAttTitle.Location = new Point(46, 181);
			lblAttTitle.Name = "lblAttTitle";
			lblAttTitle.Size = new Size(402, 20);
			lblAttTitle.TabIndex = 12;
			lblAttTitle.Text = "外部ATT使用ゾーン故障検知インターバル設定(通常時のみ)";
			lblAttTitle.TextAlign = ContentAlignment.MiddleLeft;
			lblAttTitle.Visible = false;
			CombBatteryStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			CombBatteryStart.DropDownStyle = ComboBoxStyle.DropDownList;
			CombBatteryStart.FormattingEnabled = true;
			CombBatteryStart.GradientColor = SystemColors.GradientActiveCaption;
			CombBatteryStart.Items.AddRange(new object[]
			{
				"チェックしない",
				"00:00",
				"01:00",
				"02:00",
				"03:00",
				"04:00",
				"05:00",
				"06:00",
				"07:00",
				"08:00",
				"09:00",
				"10:00",
				"11:00",
				"12:00",
				"13:00",
				"14:00",
				"15:00",
				"16:00",
				"17:00",
				"18:00",
				"19:00",
				"20:00",
				"21:00",
				"22:00",
				"23:00"
			});
			CombBatteryStart.Location = new Point(238, 46);
			CombBatteryStart.Name = "CombBatteryStart";
			CombBatteryStart.Size = new Size(145, 20);
			CombBatteryStart.TabIndex = 6;
			CombBatteryStart.TextAlignment = HorizontalAlignment.Center;
			CombBatteryStart.SelectedIndexChanged += new EventHandler(CombBatteryStart_SelectedIndexChanged);
			lblAttInterval.Location = new Point(142, 231);
			lblAttInterval.Name = "lblAttInterval";
			lblAttInterval.Size = new Size(90, 20);
			lblAttInterval.TabIndex = 2;
			lblAttInterval.Text = "インターバル";
			lblAttInterval.TextAlign = ContentAlignment.MiddleLeft;
			lblAttInterval.Visible = false;
			pnSurvSettingTitle.Controls.Add(lblSurvSetting);
			pnSurvSettingTitle.Dock = DockStyle.Top;
			pnSurvSettingTitle.Location = new Point(0, 190);
			pnSurvSettingTitle.Name = "pnSurvSettingTitle";
			pnSurvSettingTitle.Size = new Size(960, 36);
			pnSurvSettingTitle.TabIndex = 2;
			lblSurvSetting.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			lblSurvSetting.Location = new Point(6, 11);
			lblSurvSetting.Name = "lblSurvSetting";
			lblSurvSetting.Size = new Size(229, 20);
			lblSurvSetting.TabIndex = 0;
			lblSurvSetting.Text = "故障検知個別設定";
			lblSurvSetting.TextAlign = ContentAlignment.MiddleLeft;
			pnSurvSetting.Controls.Add(survSetSM1);
			pnSurvSetting.Dock = DockStyle.Top;
			pnSurvSetting.Location = new Point(0, 226);
			pnSurvSetting.Name = "pnSurvSetting";
			pnSurvSetting.Size = new Size(960, 84);
			pnSurvSetting.TabIndex = 2;
			((Control)survSetSM1).Dock = DockStyle.Top;
			((Control)survSetSM1).Location = new Point(0, 0);
			((Control)survSetSM1).Name = "survSetSM1";
			((Control)survSetSM1).Size = new Size(960, 84);
			((Control)survSetSM1).TabIndex = 0;
			pnTitle.Controls.Add(picLine);
			pnTitle.Controls.Add(lblTitle);
			pnTitle.Dock = DockStyle.Top;
			pnTitle.Location = new Point(0, 0);
			pnTitle.Name = "pnTitle";
			pnTitle.Size = new Size(960, 55);
			pnTitle.TabIndex = 0;
			picLine.BackColor = Color.Black;
			picLine.Dock = DockStyle.Bottom;
			picLine.Location = new Point(0, 54);
			picLine.Name = "picLine";
			picLine.Size = new Size(960, 1);
			picLine.TabIndex = 479;
			picLine.TabStop = false;
			lblTitle.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 128);
			lblTitle.Location = new Point(14, 18);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(231, 20);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "故障検知設定";
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			((Control)panel1).Controls.Add(pnSurvSetting);
			((Control)panel1).Controls.Add(pnSurvSettingTitle);
			((Control)panel1).Controls.Add(pnInterval);
			((Control)panel1).Dock = DockStyle.Fill;
			((Control)panel1).Location = new Point(0, 55);
			((Control)panel1).Name = "panel1";
			((Control)panel1).Size = new Size(960, 628);
			((Control)panel1).TabIndex = 1;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(panel1);
			Controls.Add(pnTitle);
			Name = "UctlSurvSetting";
			Size = new Size(960, 683);
			pnInterval.ResumeLayout(false);
			gBoxInterval.ResumeLayout(false);
			pnSurvSettingTitle.ResumeLayout(false);
			pnSurvSetting.ResumeLayout(false);
			pnTitle.ResumeLayout(false);
			pnTitle.PerformLayout();
			((ISupportInitialize)picLine).EndInit();
			((Control)panel1).ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Each label gets its text and font from the matching Language.Current.Surveil entry.
		/// Clearing a combo's Items also drops its selection, so DispComSurvSetting has to run
		/// afterwards, as OnVisibleChanged does.
		/// </summary>
		private void SetLang()
		{
			lblTitle.Text = Language.Current.Surveil.Title.Text;
			lblTitle.Font = Language.Current.Surveil.Title.Font;
			gBoxInterval.Text = Language.Current.Surveil.grpInterval.Text;
			gBoxInterval.Font = Language.Current.Surveil.grpInterval.Font;
			lblBatteryTitle.Text = Language.Current.Surveil.lblBattery.Text;
			lblBatteryTitle.Font = Language.Current.Surveil.lblBattery.Font;
			lblBatteryStart.Text = Language.Current.Surveil.lblBatteryTime.Text;
			lblBatteryStart.Font = Language.Current.Surveil.lblBatteryTime.Font;
			lblBatteryInterval.Text = Language.Current.Surveil.lblBatteryInterval.Text;
			lblBatteryInterval.Font = Language.Current.Surveil.lblBatteryInterval.Font;
			lblAttTitle.Text = Language.Current.Surveil.lblATT.Text;
			lblAttTitle.Font = Language.Current.Surveil.lblATT.Font;
			lblAttStart.Text = Language.Current.Surveil.lblATTTime.Text;
			lblAttStart.Font = Language.Current.Surveil.lblATTTime.Font;
			lblAttInterval.Text = Language.Current.Surveil.lblATTInterval.Text;
			lblAttInterval.Font = Language.Current.Surveil.lblATTInterval.Font;
			lblAmpSPTitle.Text = Language.Current.Surveil.lblAMP.Text;
			lblAmpSPTitle.Font = Language.Current.Surveil.lblAMP.Font;
			lblAmpSPStart.Text = Language.Current.Surveil.lblAMPTime.Text;
			lblAmpSPStart.Font = Language.Current.Surveil.lblAMPTime.Font;
			lblAmpSPInterval.Text = Language.Current.Surveil.lblAMPInterval.Text;
			lblAmpSPInterval.Font = Language.Current.Surveil.lblAMPInterval.Font;
			lblSurvSetting.Text = Language.Current.Surveil.lblIndividual.Text;
			lblSurvSetting.Font = Language.Current.Surveil.lblIndividual.Font;
			// Item order here must match the index mapping in the handlers: item 0 is the no-check
			// entry, and items 1 to 24 are hours 00 to 23.
			CombBatteryStart.Items.Clear();
			CombBatteryStart.Items.Add(Language.Current.Surveil.cmbBatteryTime.Text);
			CombBatteryStart.Font = Language.Current.Surveil.lblBatteryTime.Font;
			int num = 0;
			do
			{
				// The d2 format pads the hour to two digits, so 7 gives "07:00".
				CombBatteryStart.Items.Add(string.Format("{0:d2}:00", num));
				num++;
			}
			while (num < 24);
			CombAttStart.Items.Clear();
			CombAttStart.Items.Add(Language.Current.Surveil.cmbATTTime.Text);
			CombAttStart.Font = Language.Current.Surveil.lblATTTime.Font;
			int num2 = 0;
			do
			{
				CombAttStart.Items.Add(string.Format("{0:d2}:00", num2));
				num2++;
			}
			while (num2 < 24);
			CombAmpSPStart.Items.Clear();
			CombAmpSPStart.Items.Add(Language.Current.Surveil.cmbAMPTime.Text);
			CombAmpSPStart.Font = Language.Current.Surveil.lblAMPTime.Font;
			int num3 = 0;
			do
			{
				CombAmpSPStart.Items.Add(string.Format("{0:d2}:00", num3));
				num3++;
			}
			while (num3 < 24);
			CombAttInterval.Items.Clear();
			CombAmpSPInterval.Items.Clear();
			// The loop counts of 4 here and 3 below must match the number of cases in the interval
			// switch statements.
			int num4 = 0;
			do
			{
				// Both interval combos take entry i from the same language index, so their lists
				// stay parallel with the same 1, 6, 12 and 24 hour mapping.
				CombAttInterval.Items.Add(Language.Current.Surveil.get_cmbATTInterval(num4).Text);
				CombAmpSPInterval.Items.Add(Language.Current.Surveil.get_cmbAMPInterval(num4).Text);
				num4++;
			}
			while (num4 < 4);
			CombAttInterval.Font = Language.Current.Surveil.lblATTInterval.Font;
			CombAmpSPInterval.Font = Language.Current.Surveil.lblAMPInterval.Font;
			CombBatteryInterval.Items.Clear();
			// The battery interval combo takes its font from the first battery interval entry, not
			// from its label.
			CombBatteryInterval.Font = Language.Current.Surveil.get_cmbBatteryInterval(0).Font;
			int num5 = 0;
			do
			{
				CombBatteryInterval.Items.Add(Language.Current.Surveil.get_cmbBatteryInterval(num5).Text);
				num5++;
			}
			while (num5 < 3);
		}

		public void DispComSurvSetting()
		{
			// This suppresses the SelectedIndexChanged handlers while stored values are pushed
			// into the combos, so displaying data never rewrites CurrentDatas.
			m_bNoUpdate = true;
			// A start value of 255 means no check, shown as item 0. Any other value is an hour
			// from 0 to 23, shown at index hour+1. For example, a stored 3 selects "03:00" at
			// index 4.
			if (CurrentDatas.SM.Surveil.BatteryStart == 255)
			{
				CombBatteryStart.SelectedIndex = 0;
			}
			else
			{
				CombBatteryStart.SelectedIndex = CurrentDatas.SM.Surveil.BatteryStart + 1;
			}
			// This runs while the guard is still set, so the SelectedIndex it assigns is not
			// written back.
			SetBatteryInterval();
			if (CurrentDatas.SM.Surveil.ATTStart == 255)
			{
				CombAttStart.SelectedIndex = 0;
				CombAttInterval.Enabled = false;
				lblAttInterval.Enabled = false;
			}
			else
			{
				CombAttStart.SelectedIndex = CurrentDatas.SM.Surveil.ATTStart + 1;
				CombAttInterval.Enabled = true;
				lblAttInterval.Enabled = true;
			}
			// Both 0 and 1 show as the first entry, because 0 is what ATTInterval holds after the
			// ATT check is switched off. Any other value leaves the current selection unchanged.
			int attInterval = (int)CurrentDatas.SM.Surveil.ATTInterval;
			switch (attInterval)
			{
			case 0:
			case 1:
				CombAttInterval.SelectedIndex = 0;
				break;
			case 6:
				CombAttInterval.SelectedIndex = 1;
				break;
			case 12:
				CombAttInterval.SelectedIndex = 2;
				break;
			case 24:
				CombAttInterval.SelectedIndex = 3;
				break;
			}
			if (CurrentDatas.SM.Surveil.AMPSPStart == 255)
			{
				CombAmpSPStart.SelectedIndex = 0;
			}
			else
			{
				CombAmpSPStart.SelectedIndex = CurrentDatas.SM.Surveil.AMPSPStart + 1;
			}
			SetAmpSPInterval();
			// Clearing the panel detaches the previous rows without disposing them. They stay in
			// the arrays and are added again below.
			pnSurvSetting.Controls.Clear();
			PerformLayout();
			// Layout of this control is paused while rows are added and sized, and it resumes with
			// a layout pass at the end.
			SuspendLayout();
			// The guard is cleared before the per-device rows are filled, so only the interval
			// combos above are shielded from writing back.
			m_bNoUpdate = false;
			int totalHeight = 0;
			// Child controls docked Top stack so that the last one added sits highest. Adding
			// outputs, then inputs, then survSetSM1, each in reverse index order, puts survSetSM1
			// at the top, then inputs 0..n-1, then outputs 0..n-1.
			for (int i = CurrentDatas.SM.Config.AO.Count - 1; i >= 0; i--)
			{
				// SetAOSurvData(i) loads row i before it is shown. This needs AO.Count to be no
				// larger than AO_MAX, or the array index overflows.
				survSetAOs[i].SetAOSurvData(i);
				pnSurvSetting.Controls.Add(survSetAOs[i]);
				totalHeight = survSetAOs[i].Height + totalHeight;
			}
			for (int j = CurrentDatas.SM.Config.AI.Count - 1; j >= 0; j--)
			{
				survSetAIs[j].SetAISurvData(j);
				pnSurvSetting.Controls.Add(survSetAIs[j]);
				totalHeight = survSetAIs[j].Height + totalHeight;
			}
			// survSetSM1 is reloaded and added again on every call, because the Clear above also
			// removed it.
			survSetSM1.SetSMSurvData();
			pnSurvSetting.Controls.Add(survSetSM1);
			totalHeight = survSetSM1.Height + totalHeight;
			// The panel height is the sum of the child heights, so the outer scrolling panel sees
			// the full list. For example, with survSetSM1 at 84 plus two rows of 30 each, the
			// height is 144.
			pnSurvSetting.Height = totalHeight;
			ResumeLayout(true);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			// Labels and values are reloaded every time the page becomes visible, so language
			// changes and data changes show up on return.
			base.OnVisibleChanged(e);
			if (Visible)
			{
				SetLang();
				DispComSurvSetting();
				bool enabled;
				// ReadOnly maps directly to the enabled state, with true giving false.
				if (CurrentDatas.ReadOnly)
				{
					enabled = false;
				}
				else
				{
					enabled = true;
				}
				// Read-only mode locks only the interval group. The per-device rows are left as
				// they are here.
				gBoxInterval.Enabled = enabled;
			}
		}

		/// <summary>
		/// Writes the start value back, then reruns SetBatteryInterval so the interval combo
		/// follows it. If that call changes the selected index, the interval handler runs with the
		/// guard off and stores the mapped hours.
		/// </summary>
		private void CombBatteryStart_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bNoUpdate)
			{
				if (CombBatteryStart.SelectedIndex == 0)
				{
					CurrentDatas.SM.Surveil.BatteryStart = 255;
				}
				else
				{
					// This reverses the display mapping, so index 4 is stored as hour 3. Index 0
					// is never reached here, which keeps 255 reserved for the off state.
					CurrentDatas.SM.Surveil.BatteryStart = (byte)(CombBatteryStart.SelectedIndex - 1);
				}
				SetBatteryInterval();
			}
		}

		private void CombAttStart_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bNoUpdate)
			{
				// Unlike battery and amp/speaker, the ATT start has no helper, so the enable state
				// of the interval combo and its label is set here.
				if (CombAttStart.SelectedIndex == 0)
				{
					CurrentDatas.SM.Surveil.ATTStart = 255;
					// Switching the check off also clears the interval to 0. The display maps that
					// 0 back to the first entry.
					CurrentDatas.SM.Surveil.ATTInterval = 0;
					CombAttInterval.Enabled = false;
					lblAttInterval.Enabled = false;
				}
				else
				{
					CurrentDatas.SM.Surveil.ATTStart = (byte)(CombAttStart.SelectedIndex - 1);
					// When the check is turned on again, the interval currently shown is written
					// back, because it may still be 0 from the off state.
					CombAttInterval_SelectedIndexChanged(sender, e);
					CombAttInterval.Enabled = true;
					lblAttInterval.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Maps the index to hours: 0 stores 1, 1 stores 6, 2 stores 12 and 3 stores 24. An index
		/// of -1, meaning nothing selected, matches no case and leaves the value unchanged.
		/// </summary>
		private void CombAttInterval_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bNoUpdate)
			{
				switch (CombAttInterval.SelectedIndex)
				{
				case 0:
					CurrentDatas.SM.Surveil.ATTInterval = 1;
					break;
				case 1:
					CurrentDatas.SM.Surveil.ATTInterval = 6;
					break;
				case 2:
					CurrentDatas.SM.Surveil.ATTInterval = 12;
					break;
				case 3:
					CurrentDatas.SM.Surveil.ATTInterval = 24;
					break;
				}
			}
		}

		/// <summary>
		/// Works like the battery start handler, with 255 for item 0 and the hour as index minus 1,
		/// then refreshes the amp/speaker interval combo.
		/// </summary>
		private void CombAmpSPStart_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bNoUpdate)
			{
				if (CombAmpSPStart.SelectedIndex == 0)
				{
					CurrentDatas.SM.Surveil.AMPSPStart = 255;
				}
				else
				{
					CurrentDatas.SM.Surveil.AMPSPStart = (byte)(CombAmpSPStart.SelectedIndex - 1);
				}
				SetAmpSPInterval();
			}
		}

		/// <summary>
		/// Uses the same index-to-hours table as the ATT interval. For example, index 1 stores 6.
		/// </summary>
		private void CombAmpSPInterval_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bNoUpdate)
			{
				switch (CombAmpSPInterval.SelectedIndex)
				{
				case 0:
					CurrentDatas.SM.Surveil.AMPSPInterval = 1;
					break;
				case 1:
					CurrentDatas.SM.Surveil.AMPSPInterval = 6;
					break;
				case 2:
					CurrentDatas.SM.Surveil.AMPSPInterval = 12;
					break;
				case 3:
					CurrentDatas.SM.Surveil.AMPSPInterval = 24;
					break;
				}
			}
		}

		/// <summary>
		/// The battery table has only three entries: index 0 stores 4, index 1 stores 12 and index
		/// 2 stores 24.
		/// </summary>
		private void CombBatteryInterval_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bNoUpdate)
			{
				switch (CombBatteryInterval.SelectedIndex)
				{
				case 0:
					CurrentDatas.SM.Surveil.BatteryInterval = 4;
					break;
				case 1:
					CurrentDatas.SM.Surveil.BatteryInterval = 12;
					break;
				case 2:
					CurrentDatas.SM.Surveil.BatteryInterval = 24;
					break;
				}
			}
		}

		/// <summary>
		/// The interval combo is usable only while a start hour is set, and it is refreshed from
		/// the stored interval each time.
		/// </summary>
		private void SetBatteryInterval()
		{
			if (CurrentDatas.SM.Surveil.BatteryStart == 255)
			{
				CombBatteryInterval.Enabled = false;
				lblBatteryInterval.Enabled = false;
			}
			else
			{
				CombBatteryInterval.Enabled = true;
				lblBatteryInterval.Enabled = true;
			}
			// Interval values other than 4, 12 and 24 leave the selection as it was.
			int batteryInterval = (int)CurrentDatas.SM.Surveil.GetBatteryInterval();
			switch (batteryInterval)
			{
			case 4:
				CombBatteryInterval.SelectedIndex = 0;
				break;
			case 12:
				CombBatteryInterval.SelectedIndex = 1;
				break;
			case 24:
				CombBatteryInterval.SelectedIndex = 2;
				break;
			}
		}

		/// <summary>
		/// Follows the same pattern as SetBatteryInterval for the amp/speaker check. The interval
		/// combo is disabled when AMPSPStart is 255, and the entry is chosen from GetAMPSPInterval.
		/// </summary>
		private void SetAmpSPInterval()
		{
			if (CurrentDatas.SM.Surveil.AMPSPStart == 255)
			{
				CombAmpSPInterval.Enabled = false;
				lblAmpSPInterval.Enabled = false;
			}
			else
			{
				CombAmpSPInterval.Enabled = true;
				lblAmpSPInterval.Enabled = true;
			}
			// Interval values other than 1, 6, 12 and 24 leave the selection as it was.
			int ampSPInterval = (int)CurrentDatas.SM.Surveil.GetAMPSPInterval();
			switch (ampSPInterval)
			{
			case 1:
				CombAmpSPInterval.SelectedIndex = 0;
				break;
			case 6:
				CombAmpSPInterval.SelectedIndex = 1;
				break;
			case 12:
				CombAmpSPInterval.SelectedIndex = 2;
				break;
			case 24:
				CombAmpSPInterval.SelectedIndex = 3;
				break;
			}
		}

		/// <summary>
		/// When disposing is true, the component container is released first, and the finally block
		/// still disposes the base control if that throws. When it is false, only the base control
		/// is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
