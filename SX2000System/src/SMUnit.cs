/*
 * A settings page that edits three parts of CurrentDatas.SM.Config: the CIN names, the COUT names
 * and the EV message list. For each EV message, a WAV file can be registered, tested, deleted and
 * given a type, repeat setting and mixing. Registering a file first checks its RIFF/fmt/data
 * structure. The file is then copied beside the program on prgsWorkerEv, and Test plays it through
 * the embedded media player. Grid edits reach the configuration through the CellValueChanged
 * handlers, and m_bNoUpdate is raised whenever code fills cells so that those handlers stay
 * silent. Each time the page becomes visible, OnVisibleChanged runs SetLang, InitControl and
 * DispComSMUnit in that order.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using SX2000Data;
using SX2000Ctrl;

namespace SX2000System
{
	/// <summary>
	/// SMUnit の概要の説明です。
	/// </summary>
	public partial class SMUnit : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbCtrl;
		private System.Windows.Forms.Label lblCout;
		private SX2000Ctrl.ExGrid exGridCout;
		private System.Windows.Forms.Label lblCin;
		private SX2000Ctrl.ExGrid exGridCin;
		private System.Windows.Forms.Panel panel1;
		private SX2000Ctrl.ExPanel panel2;
		private SX2000Ctrl.ExGrid exGridEv;
		private System.Windows.Forms.Label lblSMTitle;
		private System.Windows.Forms.DataGridViewLinkColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column3;
		// メッセージ再生用
		AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;	// メッセージ再生用設定

		private System.Windows.Forms.PictureBox picLine;
		private SX2000Ctrl.ProgressWorker prgsWorkerEv;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_COUT_Name;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_CIN_Name;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_EV_Entry;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_EV_Test;
		private SX2000Ctrl.ExGridRoundButtonColumn Column_EV_Delete;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_EV_Name;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_EV_Type;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_EV_Times;
		private SX2000Ctrl.ExGridExComboBoxColumn Column_EV_Mix;
		private System.Windows.Forms.GroupBox grBoxEvMessage;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		public string m_ChgName;
		public string m_ChgType;
		public int m_ChgRow;
		public int m_ChgCol;
		public System.Media.SoundPlayer player;

		/// <summary>
		/// Created anew on every InitControl call. SetLang and OpenRefBtnClick write to it, so
		/// neither may run before the first InitControl.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog OpenDialog;
		/// <summary>
		/// Row of exGridEv whose Test button is highlighted pink, or -1 when no row is marked.
		/// EvTest sets it and StopSound clears it.
		/// </summary>
		public int m_ListenNo;
		/// <summary>
		/// Source and destination of the copy run by prgsWorkerEv_DoWork. OpenRefBtnClick fills
		/// both just before RunWork.
		/// </summary>
		public string SrcFileName;
		public string EvFileName;
		/// <summary>
		/// While true, the three CellValueChanged handlers ignore changes, so that values loaded
		/// from the configuration are not written back into it.
		/// </summary>
		public bool m_bNoUpdate;
		/// <summary>
		/// The designer sizes of the three grids. They are captured once in the constructor and
		/// passed to FitSizeing on every rebuild.
		/// </summary>
		private Size m_CinSize;
		private Size m_CoutSize;
		private Size m_EvSize;
		/// <summary>
		/// Parallel to the items of the Type combo column: item i maps to m_Types[i]. With
		/// CommonEmer == 1 the list is NONE, EMER3, ALRT, PA, CONTROL, so index 4 is CONTROL.
		/// Otherwise it is NONE, CONTROL, so index 1 is CONTROL.
		/// </summary>
		private ArrayList m_Types;
		/// <summary>
		/// Parallel to the two Mixing combo items: index 0 is REPEAT_OFF and index 1 is REPEAT_ON.
		/// </summary>
		private ArrayList m_Mixing;

		public SMUnit()
		{
			// この呼び出しは、Windows.Forms コンポーネント デザイナで必要です。

			try
			{
				// この呼び出しは、Windows.Forms コンポーネント デザイナで必要です。
				InitializeComponent();
				// The player control is added to grBoxEvMessage after the designer code; layout is
				// suspended around it and its failure is caught so the page still opens without
				// playback.
				grBoxEvMessage.SuspendLayout();
				// メッセージ再生用
				try
				{
					this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
					this.axWindowsMediaPlayer1.BeginInit();
					System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMUnit));
					// 
					// axWindowsMediaPlayer1
					// 
					this.grBoxEvMessage.Controls.Add(this.axWindowsMediaPlayer1);
					this.axWindowsMediaPlayer1.Enabled = true;
					this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(62, 22);
					this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
					// The ActiveX state is read from this class's resource file, under the key
					// named here.
					this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
					this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(832, 47);
					this.axWindowsMediaPlayer1.TabIndex = 0;
					this.axWindowsMediaPlayer1.TabStop = false;
					this.axWindowsMediaPlayer1.EndInit();
				}
				catch(Exception e)
				{
					// Without the player, axWindowsMediaPlayer1 stays null; PlaySound then hits
					// its catch and shows the media player message, and StopSound's catch hides
					// the failure.
					this.grBoxEvMessage.Controls.Remove(this.axWindowsMediaPlayer1);
					this.axWindowsMediaPlayer1 = null;
				}

				this.grBoxEvMessage.ResumeLayout(false);
				// メッセージ再生用

				m_bNoUpdate = false;
				// No row starts out marked as playing, so InitControl paints every Test button
				// white.
				m_ListenNo = -1;

				// Taken before InitControl, so the first FitSizeing call already uses the designer
				// sizes.
				m_CinSize = this.exGridCin.Size;
				m_CoutSize = this.exGridCout.Size;
				m_EvSize = this.exGridEv.Size;

				InitControl();
			}
			catch
			{
				// Releases any components already created before rethrowing, so a failed
				// construction does not leave them allocated.
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds prgsWorkerEv, which was created with this.components. The media
			// player is a child control of grBoxEvMessage and is released by base.Dispose along
			// with the other controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblSMTitle = new System.Windows.Forms.Label();
			this.grBoxEvMessage = new System.Windows.Forms.GroupBox();
			this.exGridEv = new SX2000Ctrl.ExGrid();
			this.Column_EV_Entry = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_EV_Test = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_EV_Delete = new SX2000Ctrl.ExGridRoundButtonColumn();
			this.Column_EV_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.Column_EV_Type = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_EV_Times = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.Column_EV_Mix = new SX2000Ctrl.ExGridExComboBoxColumn();
			this.gbCtrl = new System.Windows.Forms.GroupBox();
			this.lblCout = new System.Windows.Forms.Label();
			this.exGridCout = new SX2000Ctrl.ExGrid();
			this.Column_COUT_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.lblCin = new System.Windows.Forms.Label();
			this.exGridCin = new SX2000Ctrl.ExGrid();
			this.Column_CIN_Name = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.panel2 = new SX2000Ctrl.ExPanel();
			this.prgsWorkerEv = new SX2000Ctrl.ProgressWorker(this.components);
			this.grBoxEvMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridEv)).BeginInit();
			this.gbCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridCout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridCin)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSMTitle
			// 
			this.lblSMTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblSMTitle.Location = new System.Drawing.Point(14, 18);
			this.lblSMTitle.Name = "lblSMTitle";
			this.lblSMTitle.Size = new System.Drawing.Size(288, 20);
			this.lblSMTitle.TabIndex = 0;
			this.lblSMTitle.Text = "System Manager Unit";
			this.lblSMTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grBoxEvMessage
			// 
			this.grBoxEvMessage.Controls.Add(this.exGridEv);
			this.grBoxEvMessage.Location = new System.Drawing.Point(7, 308);
			this.grBoxEvMessage.Name = "grBoxEvMessage";
			this.grBoxEvMessage.Size = new System.Drawing.Size(915, 1073);
			this.grBoxEvMessage.TabIndex = 1;
			this.grBoxEvMessage.TabStop = false;
			this.grBoxEvMessage.Text = "EV Message";
			// 
			// exGridEv
			// 
			this.exGridEv.AllowUserToAddRows = false;
			this.exGridEv.AllowUserToDeleteRows = false;
			this.exGridEv.AllowUserToResizeColumns = false;
			this.exGridEv.AllowUserToResizeRows = false;
			this.exGridEv.BackgroundColor = System.Drawing.Color.White;
			this.exGridEv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridEv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGridEv.ColumnHeadersHeight = 22;
			this.exGridEv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridEv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_EV_Entry,
            this.Column_EV_Test,
            this.Column_EV_Delete,
            this.Column_EV_Name,
            this.Column_EV_Type,
            this.Column_EV_Times,
            this.Column_EV_Mix});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridEv.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGridEv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridEv.EnableHeadersVisualStyles = false;
			this.exGridEv.GridColor = System.Drawing.Color.Black;
			this.exGridEv.Location = new System.Drawing.Point(62, 69);
			this.exGridEv.Name = "exGridEv";
			this.exGridEv.RowColHeaderTitle = null;
			this.exGridEv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridEv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGridEv.RowHeadersWidth = 30;
			this.exGridEv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridEv.RowTemplate.Height = 30;
			this.exGridEv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridEv.Size = new System.Drawing.Size(832, 984);
			this.exGridEv.TabIndex = 1;
			this.exGridEv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridEv_CellValueChanged);
			this.exGridEv.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridEv_CellLeave);
			this.exGridEv.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridEv_CellPainting);
			// 
			// Column_EV_Entry
			// 
			this.Column_EV_Entry.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_EV_Entry.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_EV_Entry.HeaderText = "Entry";
			this.Column_EV_Entry.Name = "Column_EV_Entry";
			this.Column_EV_Entry.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayText;
			this.Column_EV_Entry.Round = 5;
			this.Column_EV_Entry.Width = 80;
			// 
			// Column_EV_Test
			// 
			this.Column_EV_Test.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_EV_Test.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_EV_Test.HeaderText = "Test";
			this.Column_EV_Test.Name = "Column_EV_Test";
			this.Column_EV_Test.ReadOnly = true;
			this.Column_EV_Test.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ControlPanel;
			this.Column_EV_Test.Round = 5;
			this.Column_EV_Test.Width = 80;
			// 
			// Column_EV_Delete
			// 
			this.Column_EV_Delete.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_EV_Delete.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_EV_Delete.HeaderText = "Delete";
			this.Column_EV_Delete.Name = "Column_EV_Delete";
			this.Column_EV_Delete.ReadOnly = true;
			this.Column_EV_Delete.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ControlPanel;
			this.Column_EV_Delete.Round = 5;
			this.Column_EV_Delete.Width = 80;
			// 
			// Column_EV_Name
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_EV_Name.DefaultCellStyle = dataGridViewCellStyle4;
			this.Column_EV_Name.HeaderText = "Name";
			this.Column_EV_Name.MaxByteLength = 32;
			this.Column_EV_Name.Name = "Column_EV_Name";
			this.Column_EV_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_EV_Name.Triming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.Column_EV_Name.Width = 200;
			// 
			// Column_EV_Type
			// 
			this.Column_EV_Type.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_EV_Type.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_EV_Type.HeaderText = "Type";
			this.Column_EV_Type.Name = "Column_EV_Type";
			this.Column_EV_Type.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.ControlPanel;
			this.Column_EV_Type.Width = 120;
			// 
			// Column_EV_Times
			// 
			this.Column_EV_Times.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_EV_Times.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_EV_Times.HeaderText = "Times";
			this.Column_EV_Times.Name = "Column_EV_Times";
			this.Column_EV_Times.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayText;
			this.Column_EV_Times.Width = 120;
			// 
			// Column_EV_Mix
			// 
			this.Column_EV_Mix.ControlBackColor = System.Drawing.SystemColors.Window;
			this.Column_EV_Mix.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Column_EV_Mix.HeaderText = "Mixing";
			this.Column_EV_Mix.Name = "Column_EV_Mix";
			this.Column_EV_Mix.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.DisplayText;
			this.Column_EV_Mix.Width = 120;
			// 
			// gbCtrl
			// 
			this.gbCtrl.Controls.Add(this.lblCout);
			this.gbCtrl.Controls.Add(this.exGridCout);
			this.gbCtrl.Controls.Add(this.lblCin);
			this.gbCtrl.Controls.Add(this.exGridCin);
			this.gbCtrl.Location = new System.Drawing.Point(7, 6);
			this.gbCtrl.Name = "gbCtrl";
			this.gbCtrl.Size = new System.Drawing.Size(640, 299);
			this.gbCtrl.TabIndex = 0;
			this.gbCtrl.TabStop = false;
			this.gbCtrl.Text = "Control input/output";
			// 
			// lblCout
			// 
			this.lblCout.Location = new System.Drawing.Point(318, 16);
			this.lblCout.Name = "lblCout";
			this.lblCout.Size = new System.Drawing.Size(184, 20);
			this.lblCout.TabIndex = 2;
			this.lblCout.Text = "COUT";
			this.lblCout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// exGridCout
			// 
			this.exGridCout.AllowUserToAddRows = false;
			this.exGridCout.AllowUserToDeleteRows = false;
			this.exGridCout.AllowUserToResizeColumns = false;
			this.exGridCout.AllowUserToResizeRows = false;
			this.exGridCout.BackgroundColor = System.Drawing.Color.White;
			this.exGridCout.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCout.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.exGridCout.ColumnHeadersHeight = 22;
			this.exGridCout.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCout.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_COUT_Name});
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridCout.DefaultCellStyle = dataGridViewCellStyle6;
			this.exGridCout.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridCout.EnableHeadersVisualStyles = false;
			this.exGridCout.GridColor = System.Drawing.Color.Black;
			this.exGridCout.Location = new System.Drawing.Point(373, 37);
			this.exGridCout.Name = "exGridCout";
			this.exGridCout.RowColHeaderTitle = null;
			this.exGridCout.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCout.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.exGridCout.RowHeadersWidth = 30;
			this.exGridCout.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCout.RowTemplate.Height = 27;
			this.exGridCout.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridCout.Size = new System.Drawing.Size(232, 240);
			this.exGridCout.TabIndex = 3;
			this.exGridCout.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCout_CellValueChanged);
			this.exGridCout.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCout_CellLeave);
			// 
			// Column_COUT_Name
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_COUT_Name.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column_COUT_Name.HeaderText = "Name";
			this.Column_COUT_Name.MaxByteLength = 32;
			this.Column_COUT_Name.Name = "Column_COUT_Name";
			this.Column_COUT_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_COUT_Name.Triming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.Column_COUT_Name.Width = 200;
			// 
			// lblCin
			// 
			this.lblCin.Location = new System.Drawing.Point(24, 17);
			this.lblCin.Name = "lblCin";
			this.lblCin.Size = new System.Drawing.Size(170, 20);
			this.lblCin.TabIndex = 0;
			this.lblCin.Text = "CIN";
			this.lblCin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// exGridCin
			// 
			this.exGridCin.AllowUserToAddRows = false;
			this.exGridCin.AllowUserToDeleteRows = false;
			this.exGridCin.AllowUserToResizeColumns = false;
			this.exGridCin.AllowUserToResizeRows = false;
			this.exGridCin.BackgroundColor = System.Drawing.Color.White;
			this.exGridCin.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.exGridCin.ColumnHeadersHeight = 22;
			this.exGridCin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CIN_Name});
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridCin.DefaultCellStyle = dataGridViewCellStyle10;
			this.exGridCin.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridCin.EnableHeadersVisualStyles = false;
			this.exGridCin.GridColor = System.Drawing.Color.Black;
			this.exGridCin.Location = new System.Drawing.Point(63, 37);
			this.exGridCin.Name = "exGridCin";
			this.exGridCin.RowColHeaderTitle = null;
			this.exGridCin.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCin.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.exGridCin.RowHeadersWidth = 30;
			this.exGridCin.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCin.RowTemplate.Height = 27;
			this.exGridCin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridCin.Size = new System.Drawing.Size(232, 240);
			this.exGridCin.TabIndex = 1;
			this.exGridCin.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCin_CellValueChanged);
			this.exGridCin.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCin_CellLeave);
			// 
			// Column_CIN_Name
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_CIN_Name.DefaultCellStyle = dataGridViewCellStyle12;
			this.Column_CIN_Name.HeaderText = "Name";
			this.Column_CIN_Name.MaxByteLength = 32;
			this.Column_CIN_Name.Name = "Column_CIN_Name";
			this.Column_CIN_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_CIN_Name.Triming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.Column_CIN_Name.Width = 200;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.picLine);
			this.panel1.Controls.Add(this.lblSMTitle);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(942, 55);
			this.panel1.TabIndex = 0;
			// 
			// picLine
			// 
			this.picLine.BackColor = System.Drawing.Color.Black;
			this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.picLine.Location = new System.Drawing.Point(0, 54);
			this.picLine.Name = "picLine";
			this.picLine.Size = new System.Drawing.Size(942, 1);
			this.picLine.TabIndex = 820;
			this.picLine.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.grBoxEvMessage);
			this.panel2.Controls.Add(this.gbCtrl);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 55);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(942, 912);
			this.panel2.TabIndex = 1;
			// 
			// prgsWorkerEv
			// 
			this.prgsWorkerEv.Message1 = "EVファイル登録中";
			this.prgsWorkerEv.Message2 = "しばらくお待ちください･･･";
			this.prgsWorkerEv.Title = "EVファイル登録";
			this.prgsWorkerEv.DoWork += new System.ComponentModel.DoWorkEventHandler(this.prgsWorkerEv_DoWork);
			// 
			// SMUnit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "SMUnit";
			this.Size = new System.Drawing.Size(942, 967);
			this.grBoxEvMessage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridEv)).EndInit();
			this.gbCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridCout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridCin)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds the three grids from Language.Current and CurrentDatas. That covers headers,
		/// row counts, combo lists, button texts and read-only state. It runs from the constructor
		/// and again on every show, so a language change or a change of ReadOnly or CommonEmer
		/// takes effect the next time the page appears.
		/// </summary>
		private void InitControl()
		{
			int i;

			ExGridRoundButtonCell btn;

			bool bReadOnly = CurrentDatas.ReadOnly;

			// ＣＩＮ
			this.exGridCin.Font = Language.Current.SMUnit.GridCinName.Font;
			// The CIN grid always has SMCTRL_MAX rows, and its row headers are 1-based: row 0
			// shows "1".
			this.exGridCin.RowCount = SX2000DEF.SMCTRL_MAX;
			this.exGridCin.Columns[0].HeaderText = Language.Current.SMUnit.GridCinName.Text;
			for(i=0; i<SX2000DEF.SMCTRL_MAX; i++)
			{
				this.exGridCin.Rows[i].HeaderCell.Value = string.Format("{0}", i + 1);
			}
			this.exGridCin.ReadOnly = bReadOnly;
			this.exGridCin.FitSizeing(m_CinSize);

			// ＣＯＵＴ
			this.exGridCout.Font = Language.Current.SMUnit.GridCoutName.Font;
			this.exGridCout.RowCount = SX2000DEF.SMCTRL_MAX;
			this.exGridCout.Columns[0].HeaderText = Language.Current.SMUnit.GridCoutName.Text;
			for(i=0; i<SX2000DEF.SMCTRL_MAX; i++)
			{
				this.exGridCout.Rows[i].HeaderCell.Value = string.Format("{0}", i + 1);
			}
			this.exGridCout.ReadOnly = bReadOnly;
			this.exGridCout.FitSizeing(m_CoutSize);

			// ＥＶファイル
			this.exGridEv.Font = Language.Current.SMUnit.get_GridEvFile(0).Font;
			// Columns 0–2 are the Entry, Test and Delete buttons. Columns 1 and 2 get empty
			// headers because exGridEv_CellPainting draws one merged header across all three,
			// using this same text.
			this.exGridEv.Columns[0].HeaderText = Language.Current.SMUnit.get_GridEvFile(0).Text;
			this.exGridEv.Columns[1].HeaderText = "";
			this.exGridEv.Columns[2].HeaderText = "";
			this.exGridEv.Columns[3].HeaderText = Language.Current.SMUnit.get_GridEvFile(1).Text;
			this.exGridEv.Columns[4].HeaderText = Language.Current.SMUnit.get_GridEvFile(2).Text;
			this.exGridEv.Columns[5].HeaderText = Language.Current.SMUnit.get_GridEvFile(3).Text;
			this.exGridEv.Columns[6].HeaderText = Language.Current.SMUnit.get_GridEvFile(4).Text;

			// 
			// ＥＶのＷＡＶリスト作り
			m_Types = new ArrayList();
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[4]).Items.Clear();
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[4]).Items.Add(Language.Current.SMUnit.get_cmbEvList(0).Text);
			// Each Items.Add on column 4 must be paired with an m_Types.Add in the same order.
			// Otherwise combo indices would map to the wrong EnumEvType in the handler and in
			// DispEvMessage.
			m_Types.Add(EnumEvType.NONE);
			// The three types added here exist only when CommonEmer is 1. A stored message of one
			// of these types shows as index 0 when the setting is off, because DispEvMessage falls
			// back to 0.
			if(CurrentDatas.SM.Basic.CommonEmer == 1)
			{
				((DataGridViewComboBoxColumn)this.exGridEv.Columns[4]).Items.Add(Language.Current.SMUnit.get_cmbEvList(1).Text);
				m_Types.Add(EnumEvType.EMER3);
				((DataGridViewComboBoxColumn)this.exGridEv.Columns[4]).Items.Add(Language.Current.SMUnit.get_cmbEvList(2).Text);
				m_Types.Add(EnumEvType.ALRT);
				((DataGridViewComboBoxColumn)this.exGridEv.Columns[4]).Items.Add(Language.Current.SMUnit.get_cmbEvList(3).Text);
				m_Types.Add(EnumEvType.PA);
			}
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[4]).Items.Add(Language.Current.SMUnit.get_cmbEvList(4).Text);
			// CONTROL is always last, so its index is 4 or 1 depending on CommonEmer.
			m_Types.Add(EnumEvType.CONTROL);
			// 
			// 繰返しのＣＢリスト作り
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[5]).Items.Clear();
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[5]).Items.Add(Language.Current.SMUnit.get_cmbEvTimes(0).Text);
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[5]).Items.Add(Language.Current.SMUnit.get_cmbEvTimes(1).Text);

			// 
			// ＭＩＸのＣＢリスト作り
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[6]).Items.Clear();
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[6]).Items.Add(Language.Current.SMUnit[0].Text);
			((DataGridViewComboBoxColumn)this.exGridEv.Columns[6]).Items.Add(Language.Current.SMUnit[1].Text);

			// Must stay in the same order as the two Mixing items added just above.
			m_Mixing = new ArrayList();
			m_Mixing.Add(EnumMix.REPEAT_OFF);
			m_Mixing.Add(EnumMix.REPEAT_ON);

			// The EV grid always has EVMSG_MAX rows. Their headers are padded with spaces, so row
			// 0 shows " 1 ".
			this.exGridEv.RowCount = SX2000DEF.EVMSG_MAX;
			for(i=0; i<SX2000DEF.EVMSG_MAX; i++)
			{
				this.exGridEv.Rows[i].HeaderCell.Value = string.Format(" {0} ", i + 1);

				// ＥＶのＥｎｔｒｙ欄
				btn = (ExGridRoundButtonCell)this.exGridEv.Rows[i].Cells[0];
				btn.Text = Language.Current.SMUnit.btnEnter.Text;
				// Entry follows the data read-only flag, so registering files is blocked in
				// read-only mode.
				btn.ReadOnly = bReadOnly;
				if(bReadOnly)
				{
					btn.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisplayText;
				}

				// ＥＶのＴｅｓｔ欄
				btn = (ExGridRoundButtonCell)this.exGridEv.Rows[i].Cells[1];
				btn.Text = Language.Current.SMUnit.btnTest.Text;
				// Test is enabled even when the data is read-only, since playing a message changes
				// no settings.
				btn.ReadOnly = false;
				// This display mode is replaced by DisplayText below when the data is read-only.
				// The button's ReadOnly flag is set again per row by DispEvMessage, according to
				// whether a file is registered.
				btn.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ControlPanel;

				// Keeps the pink highlight on the row currently being played after the grid is
				// rebuilt.
				if(i == m_ListenNo)
				{
					btn.ControlBackColor = Color.LightPink;
				}else{
					btn.ControlBackColor = Color.White;
				}

				if(bReadOnly)
				{
					btn.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisplayText;
				}

				// ＥＶのＤｅｌｅｔｅ欄
				btn = (ExGridRoundButtonCell)this.exGridEv.Rows[i].Cells[2];
				btn.Text = Language.Current.SMUnit.btnDelete.Text;
				// Delete, like Entry, is disabled in read-only mode. DispEvMessage also disables
				// it for rows without a file.
				btn.ReadOnly = bReadOnly;
				btn.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.ControlPanel;
				if(bReadOnly)
				{
					btn.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.DisplayText;
				}
			}
			// The grid itself stays editable so the Test buttons work in read-only mode; read-only
			// is enforced per cell and per column instead.
			this.exGridEv.ReadOnly = false;		// Testボタンを可能状態
			// Fits the EV grid to its designer size now that its rows and columns are set.
			this.exGridEv.FitSizeing(m_EvSize);

			// 
			// オープンダイアログの設定
			OpenDialog = new OpenFileDialog();
			// Only a default. OpenRefBtnClick replaces InitialDirectory with
			// CurrentDatas.EvEntryPath before every ShowDialog.
			OpenDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			OpenDialog.Filter = Language.Current.Msg.get_MsgEv(4).Text;
			OpenDialog.Title = Language.Current.SMUnit.tOpenDialog.Text;
			// With RestoreDirectory true, the dialog puts the process current directory back after
			// it closes.
			OpenDialog.RestoreDirectory = true;		// 次回起動時のカレントディレクトリを復元するかどうか

			SetLang();
		}
		/// <summary>
		/// Applies texts and fonts for the current language to the labels, group boxes and open
		/// dialog. It needs OpenDialog to exist, which is why the constructor reaches it only
		/// through InitControl.
		/// </summary>
		private void SetLang()
		{
			this.lblSMTitle.Text = Language.Current.SMUnit.lblSMTitle.Text;
			this.lblSMTitle.Font = Language.Current.SMUnit.lblSMTitle.Font;
			this.gbCtrl.Text = Language.Current.SMUnit.gbCtrl.Text;
			this.gbCtrl.Font = Language.Current.SMUnit.gbCtrl.Font;
			this.lblCin.Text = Language.Current.SMUnit.lblCin.Text;
			this.lblCin.Font = Language.Current.SMUnit.lblCin.Font;
			this.lblCout.Text = Language.Current.SMUnit.lblCout.Text;
			this.lblCout.Font = Language.Current.SMUnit.lblCout.Font;
			this.grBoxEvMessage.Text = Language.Current.SMUnit.grBoxEvMessage.Text;
			this.grBoxEvMessage.Font = Language.Current.SMUnit.grBoxEvMessage.Font;

			OpenDialog.Filter = Language.Current.Msg.get_MsgEv(4).Text;
			OpenDialog.Title = Language.Current.SMUnit.tOpenDialog.Text;
		}

		/// <summary>
		/// Each time the page is shown, the texts, grids and lists are rebuilt from the current
		/// language and data, which also refreshes read-only state and the CommonEmer-dependent
		/// type list.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if(this.Visible)
			{
				SetLang();
				InitControl();
				// Must follow InitControl, because DispEvMessage looks up values in the freshly
				// rebuilt m_Types and m_Mixing.
				DispComSMUnit();
			}
		}

		/// <summary>
		/// Loads every CIN name, COUT name and EV message row from CurrentDatas.SM.Config into the
		/// grids. It relies on InitControl having already set the row counts.
		/// </summary>
		public void DispComSMUnit()
		{
			int i;

			SMConfig sm = CurrentDatas.SM.Config;
			bool bReadOnly = CurrentDatas.ReadOnly;

			// Set while values are loaded into the CIN and COUT grids so their CellValueChanged
			// handlers do not write the same values back into the configuration.
			m_bNoUpdate = true;

			// ＣＩＮ欄
			for(i=0; i<SX2000DEF.SMCTRL_MAX; i++)
			{
				((ExGridExTextBoxCell)this.exGridCin.Rows[i].Cells[0]).Value = sm.get_CIN(i);
			}

			//
			// ＣＯＵＴ欄
			for(i=0; i<SX2000DEF.SMCTRL_MAX; i++)
			{
				((ExGridExTextBoxCell)this.exGridCout.Rows[i].Cells[0]).Value = sm[i];
			}

			// DispEvMessage sets the flag itself while it writes the EV rows.
			m_bNoUpdate = false;

			//
			// ＥＶメッセージ欄
			grBoxEvMessage.Visible = true;
			for(i=0; i<SX2000DEF.EVMSG_MAX; i++)
			{
				// One call per EV row. Each call sets both the values and the per-cell read-only
				// state for that row.
				DispEvMessage(i);
			}
		}

		// ＣＩＮ欄の値が変わった時
		private void exGridCin_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			ExGridExTextBoxCell cell;
			//
			// 名前からの編集です
			if(!m_bNoUpdate)
			{
				// Column 0 is the grid's only column. The row check also excludes the header row,
				// whose index is -1.
				if(e.ColumnIndex == 0)
				{
					if(e.RowIndex >= 0 && e.RowIndex < SX2000DEF.SMCTRL_MAX)
					{
						int no = e.RowIndex;
						cell = (ExGridExTextBoxCell)this.exGridCin.Rows[e.RowIndex].Cells[e.ColumnIndex];
						// The typed text is stored at once. exGridCin_CellLeave later rewrites the
						// cell from the stored value.
						CurrentDatas.SM.Config.set_CIN(no, (string)cell.Value);
					}
				}
			}
		}

		// ＣＯＵＴ欄の値が変わった時
		private void exGridCout_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			ExGridExTextBoxCell cell;
			//
			// 名前からの編集です
			if(!m_bNoUpdate)
			{
				if(e.ColumnIndex == 0)
				{
					if(e.RowIndex >= 0 && e.RowIndex < SX2000DEF.SMCTRL_MAX)
					{
						int no = e.RowIndex;
						cell = (ExGridExTextBoxCell)this.exGridCout.Rows[e.RowIndex].Cells[e.ColumnIndex];
						// COUT names use the Config indexer, while CIN names use get_CIN/set_CIN.
						CurrentDatas.SM.Config[no] = (string)cell.Value;
					}
				}
			}
		}


		// ＥＶメッセージの値が変わった時
		private void exGridEv_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			ExGridExTextBoxCell cell;
			ExGridExComboBoxCell box;

			if(!m_bNoUpdate)
			{
				// Rows outside 0..EVMSG_MAX-1, such as the header row -1, are ignored.
				if(e.RowIndex >= 0 && e.RowIndex < SX2000DEF.EVMSG_MAX)
				{
					SMConfig sm = CurrentDatas.SM.Config;

					int no = e.RowIndex;
					EvMessage msg = sm.EvMsg[no];
					switch(e.ColumnIndex)
					{
						// Columns 0–2 are button cells. Any value change reported for them is
						// treated as a press of that row's Entry, Test or Delete button.
						case 0:
							EvEntry(no);
							break;
						case 1:
							EvTest(no);
							break;
						case 2:
							EvDelete(no);
							break;
						case 3:
							cell = (ExGridExTextBoxCell)this.exGridEv.Rows[e.RowIndex].Cells[e.ColumnIndex];
							// The Name column limits input to 32 bytes by MaxByteLength. The value
							// is stored without further change.
							msg.Msg = (string)cell.Value;
							break;
						case 4:
							box = (ExGridExComboBoxCell)this.exGridEv.Rows[e.RowIndex].Cells[e.ColumnIndex];
							// The combo value is an index into m_Types, whose entries depend on
							// CommonEmer, so the index must be mapped through m_Types rather than
							// cast to EnumEvType.
							EnumEvType type = (EnumEvType)m_Types[(int)box.Value];
							bool bType = false;
							// Decides whether the change may proceed. Leaving CONTROL or PA for
							// another type, or moving an EMER3/ALRT message to NONE, CONTROL or
							// PA, needs the user's confirmation; EMER1, EMER2 and other types
							// change freely.
							switch(msg.Type)
							{
								case EnumEvType.CONTROL:
								case EnumEvType.PA:
									// Choosing the type the message already has is accepted
									// without asking. For example, a PA message changed to CONTROL
									// asks via DisplayAlertMessage, and answering No reverts the
									// cell.
									if(msg.Type == type || DisplayAlertMessage(msg))
									{
										bType = true;
									}
									break;
								case EnumEvType.EMER1:
									bType = true;
									break;
								case EnumEvType.EMER2:
									bType = true;
									break;
								case EnumEvType.EMER3:
								case EnumEvType.ALRT:
									// The check is on the new type. For example, an ALRT message
									// moved to EMER3 passes without a question, but moved to NONE
									// it asks first.
									if((type != EnumEvType.NONE && type != EnumEvType.CONTROL && type != EnumEvType.PA) 
										|| DisplayAlertMessage(msg))
									{
										bType = true;
									}
									break;
								default:
									bType = true;
									break;
							}

							// On refusal the cell is put back to the current type's index, falling
							// back to 0 when that type has no entry in this list, and the open
							// editor is refreshed to show it.
							if(bType == false)
							{
								// If the stored type is not in m_Types, as with EMER1 or with
								// EMER3 when CommonEmer is off, the cell shows index 0.
								int ind = m_Types.IndexOf(msg.Type);
								if(ind == -1)
								{
									ind = 0;
								}
								box.Value = ind;
								// Needed because the grid uses EditOnEnter, so the combo editor
								// may still be open and showing the refused choice.
								this.exGridEv.RefreshEdit();
							}else{
								// The row is redisplayed because changing to or from Page changes
								// whether Times and Mixing are editable.
								msg.Type = type;
								// ＥＶメッセージ欄 
								DispEvMessage(e.RowIndex);
							}

							break;
						case 5:
							box = (ExGridExComboBoxCell)this.exGridEv.Rows[e.RowIndex].Cells[e.ColumnIndex];
							// Times is stored as the combo index itself, so the order of the
							// get_cmbEvTimes items must match the EnumEvTimes values 0 and 1.
							msg.Times = (EnumEvTimes)(byte)(int)box.Value;
							break;
						case 6:
							box = (ExGridExComboBoxCell)this.exGridEv.Rows[e.RowIndex].Cells[e.ColumnIndex];
							// Mixing maps the combo index through m_Mixing: 0 is REPEAT_OFF, 1 is
							// REPEAT_ON.
							EnumMix mix = (EnumMix)m_Mixing[(int)box.Value];
							msg.Mixing = mix;
							break;
					}
				}
			}
		}

		// Testボタンが押された時の処理
		private void EvTest(int no)
		{
			// Only one row is highlighted as playing: the previous row's button is reset before
			// the new one is marked.
			if(m_ListenNo >= 0)
			{
				((ExGridRoundButtonCell)this.exGridEv.Rows[m_ListenNo].Cells[1]).ControlBackColor = Color.White;
				// Forces the old button to repaint white at once.
				this.exGridEv.InvalidateCell(1, m_ListenNo);
			}
			m_ListenNo = no;

			((ExGridRoundButtonCell)this.exGridEv.Rows[no].Cells[1]).ControlBackColor = Color.LightPink;
			this.exGridEv.InvalidateCell(1, m_ListenNo);
			// 

			EvMessage evMsg = CurrentDatas.SM.Config.EvMsg[no];
			// An empty Path means no file is registered for this message, so nothing is played.
			if(evMsg.Path != "")
			{
				// The path is the copy under the program's Message folder that EvEntry stored, not
				// the file the user originally chose.
				PlaySound(evMsg.Path);
			}
		}

		// Deleteボタンが押された時の処理
		private void EvDelete(int no)
		{
			SMConfig sm = CurrentDatas.SM.Config;
			EvMessage msg = sm.EvMsg[no];
			// Asks only for CONTROL, EMER3, ALRT and PA messages. Other types are deleted without
			// a question, and answering No leaves the message untouched.
			if(DisplayAlertMessage(msg))
			{

				// Playback of the row being deleted is stopped first so its file is no longer open
				// in the player.
				if(m_ListenNo == no)
				{
					StopSound();
					((ExGridRoundButtonCell)this.exGridEv.Rows[no].Cells[1]).ControlBackColor = Color.White;
					this.exGridEv.InvalidateCell(1, no);
				}

				// The row is then redisplayed, and DispEvMessage locks its cells according to
				// msg.IsEntry().
				msg.Delete();

				// ＥＶメッセージ欄
				DispEvMessage(no);
			}
		}

		/// <summary>
		/// ＥＶメッセージ欄の１行表示: shows EV message no in its row. Test and Delete work only on
		/// a registered message; name and type are editable once a file is registered, and the
		/// playback method and mixing only for a Page message, whose EvMessage keeps them. The
		/// writes are made with m_bNoUpdate set, so they do not reach exGridEv_CellValueChanged.
		/// </summary>
		private void DispEvMessage(int no)
		{
			// The caller's flag is saved and restored rather than cleared. Calls made while the
			// flag is already set, as from a CellValueChanged case, leave it unchanged.
			bool bNoUpdate = m_bNoUpdate;
			m_bNoUpdate = true;

			bool bReadOnly = CurrentDatas.ReadOnly;
			EvMessage msg = CurrentDatas.SM.Config.EvMsg[no];
			bool bEntry = msg.IsEntry();
			DataGridViewRow row = this.exGridEv.Rows[no];

			// Test / Delete
			((ExGridRoundButtonCell)row.Cells[1]).ReadOnly = !bEntry;
			((ExGridRoundButtonCell)row.Cells[2]).ReadOnly = bReadOnly || !bEntry;

			// 名前
			ExGridExTextBoxCell cell = (ExGridExTextBoxCell)row.Cells[3];
			cell.Value = msg.Msg;
			cell.ReadOnly = bReadOnly || !bEntry;

			// 種類
			ExGridExComboBoxCell box = (ExGridExComboBoxCell)row.Cells[4];
			int ind = m_Types.IndexOf(msg.Type);
			// For example, when CommonEmer is off and the message type is PA, IndexOf returns -1
			// and the combo shows index 0 (NONE).
			box.Value = (ind == -1) ? 0 : ind;
			box.ReadOnly = bReadOnly || !bEntry;

			// Page has no entry in m_Types, so the Type combo of a Page message shows index 0, but
			// Times and Mixing become editable.
			bool bPage = bEntry && msg.Type == EnumEvType.Page;

			// 繰返し
			box = (ExGridExComboBoxCell)row.Cells[5];
			// Times is shown as its raw numeric value, which is also its combo index.
			box.Value = (int)(byte)msg.Times;
			box.ReadOnly = bReadOnly || !bPage;

			// ＭＩＸ
			box = (ExGridExComboBoxCell)row.Cells[6];
			ind = m_Mixing.IndexOf(msg.Mixing);
			box.Value = (ind == -1) ? 0 : ind;
			box.ReadOnly = bReadOnly || !bPage;

			// Repaints the whole row so the new read-only states of the buttons and combos become
			// visible.
			this.exGridEv.InvalidateRow(no);
			m_bNoUpdate = bNoUpdate;
		}

		/// <summary>
		/// Entryボタンが押された時の処理: the chosen WAV file is copied to Message\EvMsgNNN.wav
		/// beside the program and registered for the message, named after the file.
		/// </summary>
		private void EvEntry(int no)
		{
			// OpenRefBtnClick fills name by reference and returns the destination path, or an
			// empty string when nothing was registered.
			string name = "";
			string path = OpenRefBtnClick(ref name, no);
			// An empty path covers three cases: the dialog was cancelled, the file was refused, or
			// the copy failed. In each case the message is left as it was.
			if(path != "")
			{
				EvMessage msg = CurrentDatas.SM.Config.EvMsg[no];
				msg.Path = path;
				// The file name is shortened by AdjustNameLength before it becomes the message
				// name.
				msg.Msg = SX2000Lib.AdjustNameLength(name);

				// ＥＶメッセージ欄
				DispEvMessage(no);
			}
		}

		// 参照ボタンが押された時の処理
		private string OpenRefBtnClick(ref string FileName, int Row)
		{
			DirectoryInfo di;
			string DestDir = "";

			// The folder of the last chosen file is kept in CurrentDatas, so the next dialog opens
			// there.
			OpenDialog.InitialDirectory = CurrentDatas.EvEntryPath;
			if(OpenDialog.ShowDialog() == DialogResult.OK)
			{
				// 
				// フォルダ取得
				CurrentDatas.EvEntryPath = Path.GetDirectoryName(OpenDialog.FileName);

				// Processes pending window messages after the dialog closes and before the file is
				// checked and copied.
				Application.DoEvents();
				// FileName receives the chosen file's name without its folder or extension.
				FileName = Path.GetFileNameWithoutExtension(OpenDialog.FileName);

				// The destination folder is the program's own directory, not the folder the user
				// chose.
				DestDir = Path.GetDirectoryName(Application.ExecutablePath);

				di = new DirectoryInfo(Path.Combine(DestDir, "Message"));
				if(di.Exists == false)
				{
					di.Create();
				}
				// The file is named after the 1-based row with three digits: Row 0 gives
				// EvMsg001.wav and Row 11 gives EvMsg012.wav. Registering a row again overwrites
				// its previous file.
				DestDir = Path.Combine(di.FullName, string.Format("EvMsg{0:d03}.wav", Row + 1));

				// 
				// WAVファイルの形式をチェック
				if(CheckWavFile(OpenDialog.FileName) == false)
				{
					// CheckWavFile has already shown its own message through CloseWavFile, so
					// nothing more is shown here.
					return "";
				}else{

					// 
					// Testボタンが押されていたら強制的に停止する
					if(m_ListenNo == Row)
					{
						StopSound();
						((ExGridRoundButtonCell)this.exGridEv.Rows[Row].Cells[1]).ControlBackColor = Color.White;
						this.exGridEv.InvalidateCell(1, Row);
					}
					// The worker reads the source and destination from these fields, so they must
					// be set before RunWork.
					SrcFileName = OpenDialog.FileName;
					EvFileName = DestDir;

					// 保存メッセージ
					prgsWorkerEv.Message1 = Language.Current.Msg.get_MsgEv(0).Text;
					prgsWorkerEv.Message2 = Language.Current.Msg.get_MsgEv(1).Text;
					prgsWorkerEv.Title = Language.Current.Msg.DlgTitleMain.Text;

					// RunWork returns the e.Result set by prgsWorkerEv_DoWork. That value is true
					// only after File.Copy succeeded.
					if((bool)prgsWorkerEv.RunWork(this.ParentForm) == false)
					{
						// ＥＶファイルを複写出来ません．
						MessageBox.Show(Language.Current.Msg.get_MsgEv(2).Text, Language.Current.Msg.DlgTitleMain.Text, 
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return "";
					}
					// This destination path, not the source, becomes the message's Path.
					return DestDir;
				}
			}else{
				return "";
			}
		}

		/// <summary>
		/// Runs the copy for prgsWorkerEv, overwriting any existing file. An exception from
		/// File.Copy leaves Result unset; success sets it to true, which OpenRefBtnClick reads from
		/// RunWork.
		/// </summary>
		private void prgsWorkerEv_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The progress goes straight from 0 to 100, with the single File.Copy call in between.
			prgsWorkerEv.ReportProgress(0);

			File.Copy(SrcFileName, EvFileName, true);

			prgsWorkerEv.ReportProgress(100);
			// Holds the finished progress display briefly before the dialog closes.
			Thread.Sleep(500);
			e.Result = true;
		}

		/// <summary>
		/// Loads the given file into the embedded player and starts it. Any exception, including
		/// one raised when the player could not be created, shows the media player message instead.
		/// </summary>
		private void PlaySound(string waveFile)
		{
			// システム音声再生
			try
			{
				axWindowsMediaPlayer1.Ctlenabled = true;

				// With autoStart on, setting URL already starts playback; play() is then called as
				// well.
				axWindowsMediaPlayer1.settings.autoStart = true;
				axWindowsMediaPlayer1.URL = waveFile;
				axWindowsMediaPlayer1.Ctlcontrols.play();

			}
			catch(Exception e)
			{
				MessageBox.Show(Language.Current.Msg.MediaPlayerVersion.Text, Language.Current.Msg.DlgTitleMain.Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		public void StopSound()
		{
			try
			{
				// Clearing the URL releases the file held by the player before playback is
				// stopped.
				axWindowsMediaPlayer1.URL = "";
				axWindowsMediaPlayer1.Ctlcontrols.stop();
				// Disables the player's controls until the next PlaySound call enables them again.
				axWindowsMediaPlayer1.Ctlenabled = false;
			}
			catch(Exception e)
			{

			}
			// Reset even when the player calls fail, so no row is treated as playing afterwards.
			m_ListenNo = -1;
		}

		// Wavファイルの形式をチェック
		private bool CheckWavFile(string filename)
		{
			// Walks the RIFF structure: the "RIFF" tag, a size field equal to the file length
			// minus 8, and the "WAVE" tag, then chunk after chunk until both a valid "fmt " and a
			// complete "data" chunk have been seen. Every refusal and every exception shows the
			// not-WAV message through CloseWavFile.
			BinaryReader br = null;

			// Wavファイルのチェック

			try
			{
				// A missing or unreadable file throws here and ends in the catch, which returns
				// false.
				br = new BinaryReader(File.OpenRead(filename));

				byte[] buf;

				//ファイルフォーマットチェック
				buf = br.ReadBytes(4);
				// The tags are plain ASCII, so decoding with the system default encoding compares
				// them exactly.
				if(Encoding.Default.GetString(buf, 0, 4).CompareTo("RIFF") != 0)
				{
					CloseWavFile(br, true);
					return false;
				}

				//ファイルサイズチェック
				if(br.ReadInt32() + 8 != br.BaseStream.Length)
				{
					// The size field must be the file length minus the 8 bytes of "RIFF" and the
					// field itself. For example, a 1000-byte file must store 992.
					CloseWavFile(br, true);
					return false;
				}

				//データフォーマット種別
				buf = br.ReadBytes(4);
				if(Encoding.Default.GetString(buf, 0, 4).CompareTo("WAVE") != 0)
				{
					CloseWavFile(br, true);
					return false;
				}

				string szHeader;
				uint iSize;
				bool bFmt = false;
				bool bData = false;
				while(true)
				{
					// The order of the fmt and data chunks does not matter. Once both are seen,
					// any chunks after them are not read.
					if(bFmt && bData)
					{
						// 終了
						CloseWavFile(br, false);
						return true;
					}

					//チャンクヘッダーの読み込み(IDと長さ)
					buf = br.ReadBytes(4);
					// The stream ended before both required chunks were found.
					if(buf.Length < 4)
					{
						CloseWavFile(br, true);
						return false;
					}

					szHeader = Encoding.Default.GetString(buf, 0, 4);
					// If the 4-byte ID was read but the size field is cut off, ReadInt32 throws
					// and the catch returns false.
					iSize = (uint)br.ReadInt32();

					//フォーマットID
					if(szHeader.CompareTo("fmt ") == 0)
					{
						// A size that does not fit in int, or a body shorter than declared, makes
						// ReadBytes throw or return fewer bytes; both end in false.
						buf = br.ReadBytes((int)iSize);
						if(buf.Length < (int)iSize)
						{
							CloseWavFile(br, true);
							return false;
						}

						if(CheckWavFormat(buf) == false)
						{
							CloseWavFile(br, true);
							return false;
						}
						else
						{
							// フォーマットＯＫ
							bFmt = true;
						}
					}
					//データID
					else if(szHeader.CompareTo("data") == 0)
					{
						// iSize is read as uint so a data length above 2 GB stays positive;
						// widening to long keeps Position + length from overflowing.
						long length = iSize;
						if(br.BaseStream.Position + length > br.BaseStream.Length)
						{
							CloseWavFile(br, true);
							return false;
						}
						else
						{
							// データサイズＯＫ
							bData = true;
							// The sample data itself is never read; the reader only checks that
							// the declared length fits in the file and skips it.
							br.BaseStream.Seek(length, SeekOrigin.Current);
						}
					}
					//それ以外は何もしない
					else
					{
						// Unknown chunks are skipped by their declared size. Seeking past the end
						// does not throw, so the next header read comes back short and the loop
						// ends with false.
						br.BaseStream.Seek(iSize, SeekOrigin.Current);
					}

				}// while(1)
			}
			catch
			{
				// Catches read errors and end-of-stream exceptions from any step above. br may
				// still be null if the open failed, which CloseWavFile allows.
				CloseWavFile(br, true);
				return false;
			}
		}

		/// <summary>
		/// Accepts only a 16-byte-or-longer PCM "fmt " body: format tag 1, one channel, 48000 Hz,
		/// 96000 bytes per second, block align 2 and 16 bits per sample. 48000 samples/s × 1
		/// channel × 2 bytes = 96000, so the byte rate and block align must agree with the other
		/// fields or the file is refused.
		/// </summary>
		private bool CheckWavFormat(byte[] buf)
		{
			ushort wFormatID = 0;
			ushort wChannels = 0;
			uint dwSampling = 0;
			uint dwBytesPerSec = 0;
			ushort wBlockSize = 0;
			ushort wBitPerSample = 0;

			// fmt body offsets: 0 format tag, 2 channels, 4 sample rate, 8 byte rate, 12 block
			// align and 14 bits per sample. Bytes after offset 16 are not examined.
			GetData(0, buf, ref wFormatID);
			if(1 != wFormatID)
			{
				return false;
			}

			GetData(2, buf, ref wChannels);
			if(1 != wChannels)
			{
				return false;
			}

			GetData(4, buf, ref dwSampling);
			if(48000 != dwSampling)
			{
				return false;
			}

			GetData(8, buf, ref dwBytesPerSec);
			if(96000 != dwBytesPerSec)
			{
				return false;
			}

			GetData(12, buf, ref wBlockSize);
			if(2 != wBlockSize)
			{
				return false;
			}

			GetData(14, buf, ref wBitPerSample);
			if(16 == wBitPerSample)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads a little-endian 16-bit value at start; bytes 0x80 0xBB give 0xBB80. If start+1
		/// runs past the buffer, data ends as 0, which every check in CheckWavFormat treats as a
		/// mismatch.
		/// </summary>
		private void GetData(int start, byte[] buf, ref ushort data)
		{
			data = 0;

			try
			{
				for(int i = 0; i < 2; i++)
				{
					// i << 3 gives shifts of 0 and 8, so buf[start] is the low byte and
					// buf[start+1] the high byte.
					data = (ushort)((buf[i + start] << (i << 3)) + data);
				}
			}
			catch
			{
				data = 0;
			}
		}

		/// <summary>
		/// Little-endian 32-bit read; bytes 80 BB 00 00 give 48000. A short buffer yields 0 rather
		/// than an exception, so a truncated fmt chunk fails the format checks.
		/// </summary>
		private void GetData(int start, byte[] buf, ref uint data)
		{
			data = 0;

			try
			{
				for(int i = 0; i < 4; i++)
				{
					// The shifts are 0, 8, 16 and 24, so byte i contributes byte × 256^i.
					data = (uint)(data + (buf[i + start] << (i << 3)));
				}
			}
			catch
			{
				data = 0;
			}
		}

		/// <summary>
		/// Closes the reader, which also closes the file it opened. When ErrorMess is true, it
		/// shows the not-WAV message. CheckWavFile passes true on every refusal and false only on
		/// success, so each refused file shows exactly one message.
		/// </summary>
		public void CloseWavFile(BinaryReader br, bool ErrorMess)
		{
			if(br != null)
			{
				br.Close();
			}

			// ファイルをチェックしてOK or NG を返します．
			if(ErrorMess)
			{
				// Wavファイルでありません．
				MessageBox.Show(Language.Current.Msg.MsgEVError.Text, Language.Current.Msg.DlgTitleMain.Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// データ変更前の警告メッセージ
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		public bool DisplayAlertMessage(EvMessage msg)
		{
			// Returns false only when the user answers No. The question depends on the message's
			// current stored type: CONTROL uses Msg[20], EMER3 and ALRT use Msg[5], and PA uses
			// Msg[6]. Every other type returns true without asking.
			switch(msg.Type)
			{
				case EnumEvType.CONTROL:
					if(MessageBox.Show(Language.Current.Msg[20].Text, Language.Current.Msg.DlgTitleMain.Text, 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return false;
					}
					break;
				case EnumEvType.EMER1:
					break;
				case EnumEvType.EMER2:
					break;
				case EnumEvType.EMER3:
				case EnumEvType.ALRT:
					if(MessageBox.Show(Language.Current.Msg[5].Text, Language.Current.Msg.DlgTitleMain.Text, 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return false;
					}
					break;
				case EnumEvType.PA:
					if(MessageBox.Show(Language.Current.Msg[6].Text, Language.Current.Msg.DlgTitleMain.Text, 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return false;
					}
					break;
			}
			return true;
		}

		// データグリッドビューのヘッダの先頭3列をまとめて表示
		private void exGridEv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// ヘッダの部分
			if(e.RowIndex == -1 && e.ColumnIndex >= 0 && e.ColumnIndex <= 2)
			{
				// Each of the three header cells suppresses its own painting and draws the whole
				// merged rectangle, starting at column 0. The result is one header spanning Entry,
				// Test and Delete.
				e.Handled = true;
				Rectangle rect = this.exGridEv.GetCellDisplayRectangle(0, e.RowIndex, false);
				Rectangle rect2 = this.exGridEv.GetCellDisplayRectangle(1, e.RowIndex, false);
				// The width is the sum of the three column widths; with the designer widths that
				// is 80 + 80 + 80 = 240.
				rect.Width = rect2.Width + rect.Width;
				Rectangle rect3 = this.exGridEv.GetCellDisplayRectangle(2, e.RowIndex, false);
				rect.Width = rect3.Width + rect.Width;
				// ヘッダ背景
				ExGridCellRendar.BackGround(e.Graphics, true, true, true, 
					rect, this.exGridEv.Columns[1].HeaderCell.AccessibilityObject.State, e.CellStyle);

				string str = Language.Current.SMUnit.get_GridEvFile(0).Text;

				ExGridCellRendar.DrawText(e.Graphics, str, rect, e.State, e.CellStyle);

				// Shifted and shortened by one pixel so the border lines up with the neighbouring
				// header borders.
				rect.X--;
				rect.Height--;
				e.Graphics.DrawRectangle(Pens.Black, rect);
			}
		}

		// ＣＩＮ欄からフォーカスが移動したとき
		private void exGridCin_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			ExGridExTextBoxCell cell;
			if(e.ColumnIndex == 0)
			{
				if(e.RowIndex >= 0 && e.RowIndex < SX2000DEF.SMCTRL_MAX)
				{
					int no = e.RowIndex;
					string name = CurrentDatas.SM.Config.get_CIN(no);
					cell = (ExGridExTextBoxCell)this.exGridCin.Rows[e.RowIndex].Cells[e.ColumnIndex];
					// The cell is rewritten from the stored configuration with the flag set. After
					// leaving, it shows the value that was actually stored, and the write does not
					// trigger set_CIN again.
					m_bNoUpdate = true;
					cell.Value = name;
					m_bNoUpdate = false;
				}
			}
		}

		// ＣＯＵＴ欄からフォーカスが移動したとき
		private void exGridCout_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			ExGridExTextBoxCell cell;
			if(e.ColumnIndex == 0)
			{
				if(e.RowIndex >= 0 && e.RowIndex < SX2000DEF.SMCTRL_MAX)
				{
					int no = e.RowIndex;
					string name = CurrentDatas.SM.Config[no];
					cell = (ExGridExTextBoxCell)this.exGridCout.Rows[e.RowIndex].Cells[e.ColumnIndex];
					// Same as the CIN grid: the stored COUT name replaces the cell text without
					// being written back.
					m_bNoUpdate = true;
					cell.Value = name;
					m_bNoUpdate = false;
				}
			}
		}

		// ＥＶメッセージ欄からフォーカスが移動したとき
		private void exGridEv_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			ExGridExTextBoxCell cell;
			if(e.ColumnIndex == 3)
			{
				// 名前
				if(e.RowIndex >= 0 && e.RowIndex < SX2000DEF.EVMSG_MAX)
				{
					int no = e.RowIndex;
					string name = CurrentDatas.SM.Config.EvMsg[no].Msg;
					cell = (ExGridExTextBoxCell)this.exGridEv.Rows[e.RowIndex].Cells[e.ColumnIndex];
					// Only the Name column is refreshed on leave. The combo columns are already
					// kept in step by DispEvMessage.
					cell.Value = name;
				}
			}
		}
	}
}
