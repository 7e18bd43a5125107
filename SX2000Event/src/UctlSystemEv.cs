/*
 * Shows and edits the two system-event control output patterns, one for emergency and one for
 * power failure, kept in Data.CurrentDatas.SM.Event.System. Each time the control becomes visible
 * it reloads captions and fonts, rebuilds both combo lists from the valid control pattern names,
 * and selects the entry that matches each stored pattern number. Picking an entry maps the list
 * position back to a pattern number and writes it into the shared event data at once. A box whose
 * shared output is not assigned in the basic settings holds a single placeholder and stays
 * disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;
using Data = SX2000Data;

namespace SX2000Event
{
	/// <summary>
	/// Summary description for UctlSystemEv.
	/// </summary>
	public class UctlSystemEv : UserControl
	{
		private PictureBox picLine;
		private Panel pnSystemEv;
		private Label lblSYSEvTitle;
		private Label lblEmerCout;
		private Label lblPowCout;
		private ExComboBox CmbEmerCout;
		private ExComboBox CmbPowCout;
		private Button btnEmerEdit;
		private Button btnPowEdit;
		private GroupBox gBoxOutput;
		/// <summary>
		/// Stays null because InitializeComponent never creates it, which is why Dispose checks it
		/// before use.
		/// </summary>
		private System.ComponentModel.Container components;

		public UctlSystemEv()
		{
			try
			{
				// This call is required by the Windows Form Designer.
				InitializeComponent();

				SetLang();
			}
			catch
			{
				// Releases controls already created if construction fails, then rethrows the
				// original error.
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.pnSystemEv = new System.Windows.Forms.Panel();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.lblSYSEvTitle = new System.Windows.Forms.Label();
			this.lblEmerCout = new System.Windows.Forms.Label();
			this.lblPowCout = new System.Windows.Forms.Label();
			this.CmbEmerCout = new SX2000Ctrl.ExComboBox();
			this.CmbPowCout = new SX2000Ctrl.ExComboBox();
			this.btnEmerEdit = new System.Windows.Forms.Button();
			this.btnPowEdit = new System.Windows.Forms.Button();
			this.gBoxOutput = new System.Windows.Forms.GroupBox();
			this.pnSystemEv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
			this.gBoxOutput.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnSystemEv
			// 
			this.pnSystemEv.Controls.Add(this.picLine);
			this.pnSystemEv.Controls.Add(this.lblSYSEvTitle);
			this.pnSystemEv.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnSystemEv.Location = new System.Drawing.Point(0, 0);
			this.pnSystemEv.Name = "pnSystemEv";
			this.pnSystemEv.Size = new System.Drawing.Size(801, 55);
			this.pnSystemEv.TabIndex = 0;
			// 
			// picLine
			// 
			this.picLine.BackColor = System.Drawing.Color.Black;
			this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.picLine.Location = new System.Drawing.Point(0, 54);
			this.picLine.Name = "picLine";
			this.picLine.Size = new System.Drawing.Size(801, 1);
			this.picLine.TabIndex = 479;
			this.picLine.TabStop = false;
			// 
			// lblSYSEvTitle
			// 
			this.lblSYSEvTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblSYSEvTitle.Location = new System.Drawing.Point(14, 18);
			this.lblSYSEvTitle.Name = "lblSYSEvTitle";
			this.lblSYSEvTitle.Size = new System.Drawing.Size(219, 20);
			this.lblSYSEvTitle.TabIndex = 0;
			this.lblSYSEvTitle.Text = "システムイベント設定";
			this.lblSYSEvTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEmerCout
			// 
			this.lblEmerCout.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblEmerCout.Location = new System.Drawing.Point(24, 35);
			this.lblEmerCout.Name = "lblEmerCout";
			this.lblEmerCout.Size = new System.Drawing.Size(279, 20);
			this.lblEmerCout.TabIndex = 0;
			this.lblEmerCout.Text = "非常時制御出力パターン";
			this.lblEmerCout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPowCout
			// 
			this.lblPowCout.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPowCout.Location = new System.Drawing.Point(24, 126);
			this.lblPowCout.Name = "lblPowCout";
			this.lblPowCout.Size = new System.Drawing.Size(279, 20);
			this.lblPowCout.TabIndex = 3;
			this.lblPowCout.Text = "停電時制御出力パターン";
			this.lblPowCout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CmbEmerCout
			// 
			this.CmbEmerCout.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CmbEmerCout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbEmerCout.FormattingEnabled = true;
			this.CmbEmerCout.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.CmbEmerCout.Location = new System.Drawing.Point(54, 56);
			this.CmbEmerCout.Name = "CmbEmerCout";
			this.CmbEmerCout.Size = new System.Drawing.Size(249, 20);
			this.CmbEmerCout.TabIndex = 1;
			this.CmbEmerCout.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.CmbEmerCout.SelectedIndexChanged += new System.EventHandler(this.CmbEmerCout_SelectedIndexChanged);
			// 
			// CmbPowCout
			// 
			this.CmbPowCout.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CmbPowCout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbPowCout.FormattingEnabled = true;
			this.CmbPowCout.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.CmbPowCout.Location = new System.Drawing.Point(54, 147);
			this.CmbPowCout.Name = "CmbPowCout";
			this.CmbPowCout.Size = new System.Drawing.Size(249, 20);
			this.CmbPowCout.TabIndex = 4;
			this.CmbPowCout.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.CmbPowCout.SelectedIndexChanged += new System.EventHandler(this.CmbPowCout_SelectedIndexChanged);
			// 
			// btnEmerEdit
			// 
			this.btnEmerEdit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEmerEdit.Location = new System.Drawing.Point(249, 54);
			this.btnEmerEdit.Name = "btnEmerEdit";
			this.btnEmerEdit.Size = new System.Drawing.Size(54, 24);
			this.btnEmerEdit.TabIndex = 2;
			this.btnEmerEdit.Text = "edit";
			this.btnEmerEdit.UseVisualStyleBackColor = true;
			this.btnEmerEdit.Visible = false;
			// 
			// btnPowEdit
			// 
			this.btnPowEdit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPowEdit.Location = new System.Drawing.Point(249, 145);
			this.btnPowEdit.Name = "btnPowEdit";
			this.btnPowEdit.Size = new System.Drawing.Size(54, 24);
			this.btnPowEdit.TabIndex = 5;
			this.btnPowEdit.Text = "edit";
			this.btnPowEdit.UseVisualStyleBackColor = true;
			this.btnPowEdit.Visible = false;
			// 
			// gBoxOutput
			// 
			this.gBoxOutput.Controls.Add(this.CmbEmerCout);
			this.gBoxOutput.Controls.Add(this.CmbPowCout);
			this.gBoxOutput.Controls.Add(this.btnPowEdit);
			this.gBoxOutput.Controls.Add(this.btnEmerEdit);
			this.gBoxOutput.Controls.Add(this.lblPowCout);
			this.gBoxOutput.Controls.Add(this.lblEmerCout);
			this.gBoxOutput.Location = new System.Drawing.Point(16, 66);
			this.gBoxOutput.Name = "gBoxOutput";
			this.gBoxOutput.Size = new System.Drawing.Size(383, 212);
			this.gBoxOutput.TabIndex = 1;
			this.gBoxOutput.TabStop = false;
			this.gBoxOutput.Text = "状態出力";
			// 
			// UctlSystemEv
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.gBoxOutput);
			this.Controls.Add(this.pnSystemEv);
			this.Name = "UctlSystemEv";
			this.Size = new System.Drawing.Size(801, 426);
			this.pnSystemEv.ResumeLayout(false);
			this.pnSystemEv.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			this.gBoxOutput.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		// コントロールの初期化
		private void InitControl()
		{
			// ComboBoxのインデックスの初期化
			CmbEmerCout.SelectedIndex = 0;
			CmbPowCout.SelectedIndex = 0;
			SetLang();
		}
		// 言語の使用
		private void SetLang()
		{
			// Text and fonts come from the current language table, so a language switch shows up
			// the next time the control is made visible.
			lblSYSEvTitle.Text		= Data.Language.Current.SysEv.lblSYSEvTitle.Text;
			lblSYSEvTitle.Font		= Data.Language.Current.SysEv.lblSYSEvTitle.Font;
			gBoxOutput.Text			= Data.Language.Current.SysEv.gBoxOutput.Text;
			gBoxOutput.Font			= Data.Language.Current.SysEv.gBoxOutput.Font;
			lblEmerCout.Text		= Data.Language.Current.SysEv.lblEmerCout.Text;
			lblEmerCout.Font		= Data.Language.Current.SysEv.lblEmerCout.Font;
			// The combo box takes the label's font, so the two stay in step when the language
			// changes.
			CmbEmerCout.Font		= Data.Language.Current.SysEv.lblEmerCout.Font;
			lblPowCout.Text			= Data.Language.Current.SysEv.lblPowCout.Text;
			lblPowCout.Font			= Data.Language.Current.SysEv.lblPowCout.Font;
			CmbPowCout.Font			= Data.Language.Current.SysEv.lblPowCout.Font;
		}

		// コンボボックスの中身を作る
		private void SetGridCmbList()
		{
			// 非常時
			CmbEmerCout.Items.Clear();
			// バッファ数が装置情報の割付でなかったら
			if( Data.CurrentDatas.SM.Basic.CommonEmer == 0 )
			{
				// "なし"だけにして、色を白抜色に
				CmbEmerCout.Items.Add(Data.Language.Current.SysEv.CmbEmerCout.Text);
				CmbEmerCout.Enabled = false;
				// Selecting while disabled raises SelectedIndexChanged, but the Enabled check in
				// the handler keeps it from writing the placeholder into the data.
				CmbEmerCout.SelectedIndex = 0;
				CmbEmerCout.BackColor = Color.Gold;
			}
			else
			{
				// 編集可能
				CmbEmerCout.Enabled = true;
				CmbEmerCout.BackColor = Color.White;
				// The box holds pattern names only; the handler turns the chosen position back
				// into a pattern number through the number list from the same call.
				CmbEmerCout.Items.AddRange(Data.CurrentDatas.SM.GetValidCtrlPtnArrayList(true,Data.EnumListType.NameList).ToArray());
			}
			// 停電時
			CmbPowCout.Items.Clear();
			// バッファ数が装置情報の割付でなかったら
			if( Data.CurrentDatas.SM.Basic.CommonSurv == 0 )
			{
				// "なし"だけにして、色を白抜色に
				CmbPowCout.Items.Add(Data.Language.Current.SysEv.CmbPowCout.Text);
				CmbPowCout.Enabled = false;
				CmbPowCout.SelectedIndex = 0;
				CmbPowCout.BackColor = Color.Gold;
			}
			else
			{
				// 編集可能
				CmbPowCout.Enabled = true;
				CmbPowCout.BackColor = Color.White;
				CmbPowCout.Items.AddRange(Data.CurrentDatas.SM.GetValidCtrlPtnArrayList(true,Data.EnumListType.NameList).ToArray());
			}
			// Read-only locks the whole group, on top of the per-box locks above.
			gBoxOutput.Enabled = !Data.CurrentDatas.ReadOnly;
		}

		// 裏データの値を画面に反映
		private void SetData()
		{
			Data.EvtSystem sys = Data.CurrentDatas.SM.Event.System;

			// コンボボックスのインデックス更新
			if( Data.CurrentDatas.SM.Basic.CommonEmer == 1 && CmbEmerCout.Items.Count > IndexOfPtnDetail(sys.Emergency))
			{
				// The list was just rebuilt, so its index starts at -1 and setting it raises
				// SelectedIndexChanged while the box is enabled, and the handler writes a number
				// back. For example, a stored number missing from the list gives index 0, and the
				// first listed pattern number is then stored.
				CmbEmerCout.SelectedIndex = IndexOfPtnDetail(sys.Emergency);
			}
			// Only a value of exactly 1 selects here; the Items.Count check keeps the index inside
			// the rebuilt list.
			if( Data.CurrentDatas.SM.Basic.CommonSurv == 1 && CmbPowCout.Items.Count > IndexOfPtnDetail(sys.PowerFailure))
			{
				CmbPowCout.SelectedIndex = IndexOfPtnDetail(sys.PowerFailure);
			}
		}

		// 表示・非表示の可否
		protected override void OnVisibleChanged(EventArgs e)
		{
			if( this.Visible == true )
			{
				SetLang();
				// Order matters: the lists must be rebuilt before SetData picks indexes in them,
				// and both run on every show so changes made on other pages are picked up.
				SetGridCmbList();
				SetData();
			}
			// The base call raises VisibleChanged after the refresh, so listeners see the reloaded
			// lists and selections.
			base.OnVisibleChanged(e);
		}

		// 非常時制御出力パターン変更
		private void CmbEmerCout_SelectedIndexChanged(object sender, EventArgs e)
		{
			Data.EvtSystem sys = Data.CurrentDatas.SM.Event.System;
			// The handler stores a value only while the box is enabled; when the shared output is
			// unassigned the box is disabled, so filling it with the single placeholder item does
			// not overwrite sys.Emergency.
			if( CmbEmerCout.Enabled )
			{
				// The number list entry is cast to int and then narrowed to short to fit the
				// stored field.
				sys.Emergency = (short)GetPtnDetail(CmbEmerCout.SelectedIndex);
			}
		}
		// 停電時制御出力パターン変更
		private void CmbPowCout_SelectedIndexChanged(object sender, EventArgs e)
		{
			Data.EvtSystem sys = Data.CurrentDatas.SM.Event.System;
			if( CmbPowCout.Enabled )
			{
				sys.PowerFailure = (short)GetPtnDetail(CmbPowCout.SelectedIndex);
			}
		}

		// パターン内容の取得
		private int GetPtnDetail(int SelectIndex)
		{
			// SelectIndex must be a valid index into the number list; -1 would throw.
			return (int)Data.CurrentDatas.SM.GetValidCtrlPtnArrayList(true,Data.EnumListType.NoList)[SelectIndex];
		}

		// パターン変換
		private int IndexOfPtnDetail(int Detail)
		{
			// Maps a stored pattern number to its position in the name list; both lists come from
			// the same call with the same filter, so positions line up. An unknown number falls
			// back to index 0.
			int idx = Data.CurrentDatas.SM.GetValidCtrlPtnArrayList(true,Data.EnumListType.NoList).IndexOf(Detail);
			// IndexOf returns -1 when the number is not found in the list.
			if( idx == -1 )
			{
				idx = 0;
			}
			return idx;
		}
	}
}
