/*
 * Shows the status of one amplifier unit, picked by m_No, in six read-only grids and a switch-over
 * label. The data comes from m_Connect.AO[m_No] and m_Failure.AO[m_No], which are inherited from
 * StatusBaseForm. Each time the form becomes visible, SetLang applies the current language texts
 * and fonts, and InitGrid rebuilds headers and row counts. DisplayStatus then writes every cell
 * through the base-class SetStatus* formatters and SetStatusBackStyle. DisplayStatus writes rows
 * by fixed index, so it depends on InitGrid having created those rows first. Each Detail button
 * passes a status kind and m_No to raise_ShowStatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;

namespace SX2000Utl
{
	/// <summary>
	/// 増幅器ユニットの状態表示画面クラス
	/// </summary>
	public class AOUnitState : SX2000Utl.StatusBaseForm
	{
		/// <summary>
		/// Unit failure grid. It has six rows, one per link or power item, and two columns,
		/// configured and status. It is filled by DisplayStatusUnitFailure.
		/// </summary>
		private SX2000Ctrl.ExGrid exGrid3;
		private System.Windows.Forms.Label lblTitle1;
		private System.Windows.Forms.Label lblTitle2;
		private System.Windows.Forms.Label lblTitle3;
		/// <summary>
		/// Each Detail button raises raise_ShowStatus with m_No. btnCO is the only one that passes
		/// 1 as the last argument; the others pass 0.
		/// </summary>
		private SX2000Ctrl.RoundButton btnDCPower;
		private SX2000Ctrl.RoundButton btnDSLink;
		/// <summary>
		/// Unit configuration grid with two rows and four columns. Row 0 holds the link setting,
		/// connect, link and version cells. Row 1 holds the type cells, and its fourth cell is
		/// always blank.
		/// </summary>
		private SX2000Ctrl.ExGrid exGrid1;
		/// <summary>
		/// CI/CO configuration grid with one row per cascade slot and four columns: configured
		/// type, connected type, match result and version.
		/// </summary>
		private SX2000Ctrl.ExGrid exGrid2;
		private SX2000Ctrl.Bracket bracket1;
		private System.Windows.Forms.Label lblTitle4;
		/// <summary>
		/// CI/CO failure grid with one row per cascade slot. Its colour can come from the CI-side
		/// status, as handled in DisplayStatusCICOFailure.
		/// </summary>
		private SX2000Ctrl.ExGrid exGrid4;
		private SX2000Ctrl.RoundButton btnCI;
		private SX2000Ctrl.RoundButton btnCO;
		private System.Windows.Forms.Label lblTitle5;
		/// <summary>
		/// Amplifier failure grid with ZONE_MAX + 1 rows. The last row is the extra one that has
		/// its own fixed header.
		/// </summary>
		private SX2000Ctrl.ExGrid exGrid5;
		private System.Windows.Forms.Label lblTitle6;
		/// <summary>
		/// Speaker line grid with exactly ZONE_MAX rows, one per zone.
		/// </summary>
		private SX2000Ctrl.ExGrid exGrid6;
		private System.Windows.Forms.Label lblAmpFailureSwitch;
		/// <summary>
		/// Shows the first switched-over amplifier zone in the error colour. It is reset to blank
		/// white text on every refresh.
		/// </summary>
		private System.Windows.Forms.Label lblNumber;
		private SX2000Ctrl.Bracket bracket2;
		private SX2000Ctrl.RoundButton btnAmp;
		/// <summary>
		/// These columns are created and styled only in InitializeComponent. The InitGrid methods
		/// later replace their header texts with language strings by column index.
		/// </summary>
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn1;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn2;
		private SX2000Ctrl.ExGridExTextBoxColumn Column1;
		private SX2000Ctrl.ExGridExTextBoxColumn Column4;
		private SX2000Ctrl.ExGridExTextBoxColumn Column5;
		private SX2000Ctrl.ExGridExTextBoxColumn Column6;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn3;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn4;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn5;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn6;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn7;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn8;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn9;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn10;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn11;
		private SX2000Ctrl.ExGridExTextBoxColumn exGridExTextBoxColumn12;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// ユニット番号０～３
		/// </summary>
		private int m_No;

		#region ←生成処理/破棄処理→
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="no">デバイス番号:(0～3)</param>
		public AOUnitState(int no)
			: this()
		{
			// The value of no is used to index m_Connect.AO and m_Failure.AO, and it must stay
			// within the range those arrays cover; the field comment gives 0 to 3. The value is
			// not checked here.
			this.m_No = no;
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AOUnitState()
		{
			// 変数初期化
			this.m_No = 0;

			// The parameterless constructor sets m_No to 0 and then builds the controls. The
			// overload that takes a number chains to it and overwrites m_No afterwards, so the
			// designer always has a valid value.
			this.InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は 
		/// false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on the disposing path. A finalizer call must
			// not touch other managed objects.
			if( disposing )
			{
				// InitializeComponent does not assign components, so it can be null here, and the
				// check prevents a null dereference.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form is called in both cases so that it releases its own controls and
			// handles.
			base.Dispose( disposing );
		}
		#endregion

        #region ←IDE生成コード→

        #region →コンポーネント初期化→
        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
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
            System.Windows.Forms.DataGridViewCellStyle exGridExBorderStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle exGridExBorderStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            this.exGrid3 = new SX2000Ctrl.ExGrid();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.lblTitle3 = new System.Windows.Forms.Label();
            this.btnDCPower = new SX2000Ctrl.RoundButton();
            this.btnDSLink = new SX2000Ctrl.RoundButton();
            this.exGrid1 = new SX2000Ctrl.ExGrid();
            this.exGrid2 = new SX2000Ctrl.ExGrid();
            this.bracket1 = new SX2000Ctrl.Bracket();
            this.lblTitle4 = new System.Windows.Forms.Label();
            this.exGrid4 = new SX2000Ctrl.ExGrid();
            this.btnCI = new SX2000Ctrl.RoundButton();
            this.btnCO = new SX2000Ctrl.RoundButton();
            this.lblTitle5 = new System.Windows.Forms.Label();
            this.exGrid5 = new SX2000Ctrl.ExGrid();
            this.lblTitle6 = new System.Windows.Forms.Label();
            this.exGrid6 = new SX2000Ctrl.ExGrid();
            this.lblAmpFailureSwitch = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.bracket2 = new SX2000Ctrl.Bracket();
            this.btnAmp = new SX2000Ctrl.RoundButton();
            this.Column1 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column4 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column5 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.Column6 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn3 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn4 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn5 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn6 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn1 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn2 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn7 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn8 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn9 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn10 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn11 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.exGridExTextBoxColumn12 = new SX2000Ctrl.ExGridExTextBoxColumn();
            this.pnlClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid6)).BeginInit();
            this.SuspendLayout();
            //
            //pnlClose
            //
            this.pnlClose.Location = new System.Drawing.Point(0, 475);
            this.pnlClose.Size = new System.Drawing.Size(989, 65);
            //
            //btnClose
            //
            this.btnClose.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.btnClose.Location = new System.Drawing.Point(457, 25);
            //
            //exGrid3
            //
            this.exGrid3.AllowUserToAddRows = false;
            this.exGrid3.AllowUserToDeleteRows = false;
            this.exGrid3.AllowUserToResizeColumns = false;
            this.exGrid3.AllowUserToResizeRows = false;
            this.exGrid3.BackgroundColor = System.Drawing.Color.White;
            this.exGrid3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGrid3.ColumnHeadersHeight = 20;
            this.exGrid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                     this.exGridExTextBoxColumn1,
                                                                                     this.exGridExTextBoxColumn2});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid3.DefaultCellStyle = dataGridViewCellStyle3;
            this.exGrid3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid3.Enabled = false;
            this.exGrid3.EnableHeadersVisualStyles = false;
            this.exGrid3.GridColor = System.Drawing.Color.Black;
            this.exGrid3.Location = new System.Drawing.Point(24, 224);
            this.exGrid3.Name = "exGrid3";
            this.exGrid3.RowColHeaderTitle = null;
            this.exGrid3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid3.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.exGrid3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid3.RowTemplate.Height = 20;
            this.exGrid3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid3.Size = new System.Drawing.Size(301, 140);
            this.exGrid3.TabIndex = 5;
            //
            //lblTitle1
            //
            this.lblTitle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTitle1.Location = new System.Drawing.Point(12, 9);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(274, 20);
            this.lblTitle1.TabIndex = 0;
            this.lblTitle1.Text = "Unit Configuration";
            this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblTitle2
            //
            this.lblTitle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTitle2.Location = new System.Drawing.Point(12, 105);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(274, 20);
            this.lblTitle2.TabIndex = 2;
            this.lblTitle2.Text = "CI/CO Configuration";
            this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblTitle3
            //
            this.lblTitle3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTitle3.Location = new System.Drawing.Point(12, 201);
            this.lblTitle3.Name = "lblTitle3";
            this.lblTitle3.Size = new System.Drawing.Size(274, 20);
            this.lblTitle3.TabIndex = 4;
            this.lblTitle3.Text = "Unit Failure Status";
            this.lblTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //btnDCPower
            //
            this.btnDCPower.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnDCPower.Location = new System.Drawing.Point(342, 243);
            this.btnDCPower.Name = "btnDCPower";
            this.btnDCPower.Size = new System.Drawing.Size(70, 22);
            this.btnDCPower.TabIndex = 7;
            this.btnDCPower.Text = "Detail";
            this.btnDCPower.UseVisualStyleBackColor = true;
            this.btnDCPower.Click += new System.EventHandler(this.btnDCPower_Click);
            //
            //btnDSLink
            //
            this.btnDSLink.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnDSLink.Location = new System.Drawing.Point(342, 333);
            this.btnDSLink.Name = "btnDSLink";
            this.btnDSLink.Size = new System.Drawing.Size(70, 22);
            this.btnDSLink.TabIndex = 8;
            this.btnDSLink.Text = "Detail";
            this.btnDSLink.UseVisualStyleBackColor = true;
            this.btnDSLink.Click += new System.EventHandler(this.btnDSLink_Click);
            //
            //exGrid1
            //
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.AllowUserToResizeColumns = false;
            this.exGrid1.AllowUserToResizeRows = false;
            this.exGrid1.BackgroundColor = System.Drawing.Color.White;
            this.exGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.exGrid1.ColumnHeadersHeight = 20;
            this.exGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                     this.Column1,
                                                                                     this.Column4,
                                                                                     this.Column5,
                                                                                     this.Column6});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid1.DefaultCellStyle = dataGridViewCellStyle15;
            this.exGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid1.Enabled = false;
            this.exGrid1.EnableHeadersVisualStyles = false;
            this.exGrid1.GridColor = System.Drawing.Color.Black;
            this.exGrid1.Location = new System.Drawing.Point(24, 32);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.RowColHeaderTitle = null;
            this.exGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.exGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid1.RowTemplate.Height = 20;
            this.exGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid1.Size = new System.Drawing.Size(500, 60);
            this.exGrid1.TabIndex = 1;
            //
            //exGrid2
            //
            this.exGrid2.AllowUserToAddRows = false;
            this.exGrid2.AllowUserToDeleteRows = false;
            this.exGrid2.AllowUserToResizeColumns = false;
            this.exGrid2.AllowUserToResizeRows = false;
            this.exGrid2.BackgroundColor = System.Drawing.Color.White;
            this.exGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.exGrid2.ColumnHeadersHeight = 20;
            this.exGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                     this.exGridExTextBoxColumn3,
                                                                                     this.exGridExTextBoxColumn4,
                                                                                     this.exGridExTextBoxColumn5,
                                                                                     this.exGridExTextBoxColumn6});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid2.DefaultCellStyle = dataGridViewCellStyle9;
            this.exGrid2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid2.Enabled = false;
            this.exGrid2.EnableHeadersVisualStyles = false;
            this.exGrid2.GridColor = System.Drawing.Color.Black;
            this.exGrid2.Location = new System.Drawing.Point(24, 128);
            this.exGrid2.Name = "exGrid2";
            this.exGrid2.RowColHeaderTitle = null;
            this.exGrid2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.exGrid2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid2.RowTemplate.Height = 20;
            this.exGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid2.Size = new System.Drawing.Size(500, 60);
            this.exGrid2.TabIndex = 3;
            //
            //bracket1
            //
            this.bracket1.Location = new System.Drawing.Point(328, 333);
            this.bracket1.Name = "bracket1";
            this.bracket1.Size = new System.Drawing.Size(8, 24);
            this.bracket1.TabIndex = 6;
            this.bracket1.TabStop = false;
            //
            //lblTitle4
            //
            this.lblTitle4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTitle4.Location = new System.Drawing.Point(12, 377);
            this.lblTitle4.Name = "lblTitle4";
            this.lblTitle4.Size = new System.Drawing.Size(274, 20);
            this.lblTitle4.TabIndex = 9;
            this.lblTitle4.Text = "CI/CO Failure Status";
            this.lblTitle4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //exGrid4
            //
            this.exGrid4.AllowUserToAddRows = false;
            this.exGrid4.AllowUserToDeleteRows = false;
            this.exGrid4.AllowUserToResizeColumns = false;
            this.exGrid4.AllowUserToResizeRows = false;
            this.exGrid4.BackgroundColor = System.Drawing.Color.White;
            this.exGrid4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid4.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.exGrid4.ColumnHeadersHeight = 20;
            this.exGrid4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                     this.exGridExTextBoxColumn7,
                                                                                     this.exGridExTextBoxColumn8});
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid4.DefaultCellStyle = dataGridViewCellStyle21;
            this.exGrid4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid4.Enabled = false;
            this.exGrid4.EnableHeadersVisualStyles = false;
            this.exGrid4.GridColor = System.Drawing.Color.Black;
            this.exGrid4.Location = new System.Drawing.Point(24, 400);
            this.exGrid4.Name = "exGrid4";
            this.exGrid4.RowColHeaderTitle = null;
            this.exGrid4.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid4.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.exGrid4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid4.RowTemplate.Height = 20;
            this.exGrid4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid4.Size = new System.Drawing.Size(301, 60);
            this.exGrid4.TabIndex = 10;
            //
            //btnCI
            //
            this.btnCI.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCI.Location = new System.Drawing.Point(342, 418);
            this.btnCI.Name = "btnCI";
            this.btnCI.Size = new System.Drawing.Size(70, 22);
            this.btnCI.TabIndex = 11;
            this.btnCI.Text = "Detail";
            this.btnCI.UseVisualStyleBackColor = true;
            this.btnCI.Click += new System.EventHandler(this.btnCI_Click);
            //
            //btnCO
            //
            this.btnCO.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCO.Location = new System.Drawing.Point(342, 440);
            this.btnCO.Name = "btnCO";
            this.btnCO.Size = new System.Drawing.Size(70, 22);
            this.btnCO.TabIndex = 12;
            this.btnCO.Text = "Detail";
            this.btnCO.UseVisualStyleBackColor = true;
            this.btnCO.Click += new System.EventHandler(this.btnCO_Click);
            //
            //lblTitle5
            //
            this.lblTitle5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTitle5.Location = new System.Drawing.Point(542, 9);
            this.lblTitle5.Name = "lblTitle5";
            this.lblTitle5.Size = new System.Drawing.Size(274, 20);
            this.lblTitle5.TabIndex = 13;
            this.lblTitle5.Text = "Amplifier Failure Status";
            this.lblTitle5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //exGrid5
            //
            this.exGrid5.AllowUserToAddRows = false;
            this.exGrid5.AllowUserToDeleteRows = false;
            this.exGrid5.AllowUserToResizeColumns = false;
            this.exGrid5.AllowUserToResizeRows = false;
            this.exGrid5.BackgroundColor = System.Drawing.Color.White;
            this.exGrid5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid5.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid5.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.exGrid5.ColumnHeadersHeight = 20;
            this.exGrid5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                     this.exGridExTextBoxColumn9,
                                                                                     this.exGridExTextBoxColumn10});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid5.DefaultCellStyle = dataGridViewCellStyle12;
            this.exGrid5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid5.Enabled = false;
            this.exGrid5.EnableHeadersVisualStyles = false;
            this.exGrid5.GridColor = System.Drawing.Color.Black;
            this.exGrid5.Location = new System.Drawing.Point(554, 32);
            this.exGrid5.Name = "exGrid5";
            this.exGrid5.RowColHeaderTitle = null;
            this.exGrid5.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid5.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.exGrid5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid5.RowTemplate.Height = 20;
            this.exGrid5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid5.Size = new System.Drawing.Size(300, 200);
            this.exGrid5.TabIndex = 14;
            //
            //lblTitle6
            //
            this.lblTitle6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTitle6.Location = new System.Drawing.Point(542, 265);
            this.lblTitle6.Name = "lblTitle6";
            this.lblTitle6.Size = new System.Drawing.Size(274, 20);
            this.lblTitle6.TabIndex = 19;
            this.lblTitle6.Text = "Amplifier Failure Status";
            this.lblTitle6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //exGrid6
            //
            this.exGrid6.AllowUserToAddRows = false;
            this.exGrid6.AllowUserToDeleteRows = false;
            this.exGrid6.AllowUserToResizeColumns = false;
            this.exGrid6.AllowUserToResizeRows = false;
            this.exGrid6.BackgroundColor = System.Drawing.Color.White;
            this.exGrid6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.exGrid6.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid6.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.exGrid6.ColumnHeadersHeight = 20;
            this.exGrid6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.exGrid6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                     this.exGridExTextBoxColumn11,
                                                                                     this.exGridExTextBoxColumn12});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Times New Roman", 8F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid6.DefaultCellStyle = dataGridViewCellStyle10;
            this.exGrid6.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.exGrid6.Enabled = false;
            this.exGrid6.EnableHeadersVisualStyles = false;
            this.exGrid6.GridColor = System.Drawing.Color.Black;
            this.exGrid6.Location = new System.Drawing.Point(554, 288);
            this.exGrid6.Name = "exGrid6";
            this.exGrid6.RowColHeaderTitle = null;
            this.exGrid6.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            exGridExBorderStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            exGridExBorderStyle3.BackColor = System.Drawing.Color.White;
            exGridExBorderStyle3.Font = new System.Drawing.Font("Times New Roman", 8F);
            exGridExBorderStyle3.ForeColor = System.Drawing.Color.Black;
            exGridExBorderStyle3.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            exGridExBorderStyle3.SelectionBackColor = System.Drawing.Color.White;
            exGridExBorderStyle3.SelectionForeColor = System.Drawing.Color.Black;
            exGridExBorderStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid6.RowHeadersDefaultCellStyle = exGridExBorderStyle3;
            this.exGrid6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.exGrid6.RowTemplate.Height = 20;
            this.exGrid6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.exGrid6.Size = new System.Drawing.Size(300, 180);
            this.exGrid6.TabIndex = 20;
            //
            //lblAmpFailureSwitch
            //
            this.lblAmpFailureSwitch.Location = new System.Drawing.Point(563, 235);
            this.lblAmpFailureSwitch.Name = "lblAmpFailureSwitch";
            this.lblAmpFailureSwitch.Size = new System.Drawing.Size(177, 20);
            this.lblAmpFailureSwitch.TabIndex = 17;
            this.lblAmpFailureSwitch.Text = "Switch over amplifier Number";
            this.lblAmpFailureSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblNumber
            //
            this.lblNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumber.Location = new System.Drawing.Point(755, 235);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(100, 20);
            this.lblNumber.TabIndex = 18;
            this.lblNumber.Text = "AMP 5";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //bracket2
            //
            this.bracket2.Location = new System.Drawing.Point(860, 62);
            this.bracket2.Name = "bracket2";
            this.bracket2.Size = new System.Drawing.Size(8, 160);
            this.bracket2.TabIndex = 15;
            this.bracket2.TabStop = false;
            //
            //btnAmp
            //
            this.btnAmp.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnAmp.Location = new System.Drawing.Point(874, 128);
            this.btnAmp.Name = "btnAmp";
            this.btnAmp.Size = new System.Drawing.Size(70, 22);
            this.btnAmp.TabIndex = 16;
            this.btnAmp.Text = "Detail";
            this.btnAmp.UseVisualStyleBackColor = true;
            this.btnAmp.Click += new System.EventHandler(this.btnAmp_Click);
            //
            //Column1
            //
            this.Column1.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle20;
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "Configuration";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //Column4
            //
            this.Column4.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle22;
            this.Column4.HeaderText = "Curent";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //Column5
            //
            this.Column5.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle16;
            this.Column5.HeaderText = "Status";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //Column6
            //
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column6.HeaderText = "Version";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn3
            //
            this.exGridExTextBoxColumn3.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.exGridExTextBoxColumn3.Frozen = true;
            this.exGridExTextBoxColumn3.HeaderText = "Configuration";
            this.exGridExTextBoxColumn3.Name = "exGridExTextBoxColumn3";
            this.exGridExTextBoxColumn3.ReadOnly = true;
            this.exGridExTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridExTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn4
            //
            this.exGridExTextBoxColumn4.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle6;
            this.exGridExTextBoxColumn4.HeaderText = "Curent";
            this.exGridExTextBoxColumn4.Name = "exGridExTextBoxColumn4";
            this.exGridExTextBoxColumn4.ReadOnly = true;
            this.exGridExTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn5
            //
            this.exGridExTextBoxColumn5.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle24;
            this.exGridExTextBoxColumn5.HeaderText = "Status";
            this.exGridExTextBoxColumn5.Name = "exGridExTextBoxColumn5";
            this.exGridExTextBoxColumn5.ReadOnly = true;
            this.exGridExTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn6
            //
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle25;
            this.exGridExTextBoxColumn6.HeaderText = "Version";
            this.exGridExTextBoxColumn6.Name = "exGridExTextBoxColumn6";
            this.exGridExTextBoxColumn6.ReadOnly = true;
            this.exGridExTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn1
            //
            this.exGridExTextBoxColumn1.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle26;
            this.exGridExTextBoxColumn1.Frozen = true;
            this.exGridExTextBoxColumn1.HeaderText = "Configuration";
            this.exGridExTextBoxColumn1.Name = "exGridExTextBoxColumn1";
            this.exGridExTextBoxColumn1.ReadOnly = true;
            this.exGridExTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn2
            //
            this.exGridExTextBoxColumn2.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle27;
            this.exGridExTextBoxColumn2.Frozen = true;
            this.exGridExTextBoxColumn2.HeaderText = "Status";
            this.exGridExTextBoxColumn2.Name = "exGridExTextBoxColumn2";
            this.exGridExTextBoxColumn2.ReadOnly = true;
            this.exGridExTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn7
            //
            this.exGridExTextBoxColumn7.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle28;
            this.exGridExTextBoxColumn7.Frozen = true;
            this.exGridExTextBoxColumn7.HeaderText = "Configuration";
            this.exGridExTextBoxColumn7.Name = "exGridExTextBoxColumn7";
            this.exGridExTextBoxColumn7.ReadOnly = true;
            this.exGridExTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn8
            //
            this.exGridExTextBoxColumn8.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle29;
            this.exGridExTextBoxColumn8.Frozen = true;
            this.exGridExTextBoxColumn8.HeaderText = "Status";
            this.exGridExTextBoxColumn8.Name = "exGridExTextBoxColumn8";
            this.exGridExTextBoxColumn8.ReadOnly = true;
            this.exGridExTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn9
            //
            this.exGridExTextBoxColumn9.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle30;
            this.exGridExTextBoxColumn9.Frozen = true;
            this.exGridExTextBoxColumn9.HeaderText = "Configuration";
            this.exGridExTextBoxColumn9.Name = "exGridExTextBoxColumn9";
            this.exGridExTextBoxColumn9.ReadOnly = true;
            this.exGridExTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridExTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn10
            //
            this.exGridExTextBoxColumn10.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle31;
            this.exGridExTextBoxColumn10.HeaderText = "Status";
            this.exGridExTextBoxColumn10.Name = "exGridExTextBoxColumn10";
            this.exGridExTextBoxColumn10.ReadOnly = true;
            this.exGridExTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn11
            //
            this.exGridExTextBoxColumn11.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(true, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle32;
            this.exGridExTextBoxColumn11.Frozen = true;
            this.exGridExTextBoxColumn11.HeaderText = "Configuration";
            this.exGridExTextBoxColumn11.Name = "exGridExTextBoxColumn11";
            this.exGridExTextBoxColumn11.ReadOnly = true;
            this.exGridExTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.exGridExTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //exGridExTextBoxColumn12
            //
            this.exGridExTextBoxColumn12.BorderStyles = new SX2000Ctrl.ExGridCellBorderStyles(false, new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.None), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double), new SX2000Ctrl.ExGridBorderStyle(System.Drawing.Color.Black, 1, SX2000Ctrl.ExGridBorder.Double));
            exGridExBorderStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exGridExTextBoxColumn12.DefaultCellStyle = exGridExBorderStyle2;
            this.exGridExTextBoxColumn12.HeaderText = "Status";
            this.exGridExTextBoxColumn12.Name = "exGridExTextBoxColumn12";
            this.exGridExTextBoxColumn12.ReadOnly = true;
            this.exGridExTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //AOUnitState
            //
            this.ClientSize = new System.Drawing.Size(989, 540);
            this.Controls.Add(this.btnAmp);
            this.Controls.Add(this.bracket2);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblAmpFailureSwitch);
            this.Controls.Add(this.exGrid6);
            this.Controls.Add(this.lblTitle6);
            this.Controls.Add(this.lblTitle5);
            this.Controls.Add(this.exGrid5);
            this.Controls.Add(this.btnCO);
            this.Controls.Add(this.btnCI);
            this.Controls.Add(this.lblTitle4);
            this.Controls.Add(this.exGrid4);
            this.Controls.Add(this.bracket1);
            this.Controls.Add(this.exGrid2);
            this.Controls.Add(this.exGrid1);
            this.Controls.Add(this.btnDSLink);
            this.Controls.Add(this.btnDCPower);
            this.Controls.Add(this.lblTitle3);
            this.Controls.Add(this.lblTitle2);
            this.Controls.Add(this.lblTitle1);
            this.Controls.Add(this.exGrid3);
            this.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.Location = new System.Drawing.Point(457, 25);
            this.Name = "AOUnitState";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "AOUnitState";
            this.VisibleChanged += new System.EventHandler(this.AOUnitState_VisibleChanged);
            this.Controls.SetChildIndex(this.exGrid3, 0);
            this.Controls.SetChildIndex(this.lblTitle1, 0);
            this.Controls.SetChildIndex(this.lblTitle2, 0);
            this.Controls.SetChildIndex(this.lblTitle3, 0);
            this.Controls.SetChildIndex(this.btnDCPower, 0);
            this.Controls.SetChildIndex(this.btnDSLink, 0);
            this.Controls.SetChildIndex(this.exGrid1, 0);
            this.Controls.SetChildIndex(this.exGrid2, 0);
            this.Controls.SetChildIndex(this.bracket1, 0);
            this.Controls.SetChildIndex(this.exGrid4, 0);
            this.Controls.SetChildIndex(this.lblTitle4, 0);
            this.Controls.SetChildIndex(this.btnCI, 0);
            this.Controls.SetChildIndex(this.btnCO, 0);
            this.Controls.SetChildIndex(this.exGrid5, 0);
            this.Controls.SetChildIndex(this.lblTitle5, 0);
            this.Controls.SetChildIndex(this.lblTitle6, 0);
            this.Controls.SetChildIndex(this.exGrid6, 0);
            this.Controls.SetChildIndex(this.lblAmpFailureSwitch, 0);
            this.Controls.SetChildIndex(this.lblNumber, 0);
            this.Controls.SetChildIndex(this.bracket2, 0);
            this.Controls.SetChildIndex(this.btnAmp, 0);
            this.pnlClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid6)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

		#endregion

		#region ←Public処理→
		/// <summary>
		/// ステータス表示更新関数
		/// </summary>
		public override void DisplayStatus()
		{
			// Every section reads the same m_Connect.AO[m_No] and m_Failure.AO[m_No] entries, so
			// one refresh shows a single unit throughout.
			DisplayStatusUnitConfig();
			// Each section writes only its own grid, and the amplifier section also writes
			// lblNumber, so the order of these calls does not change what is shown.
			DisplayStatusCICOConfig();
			DisplayStatusUnitFailure();
			DisplayStatusCICOFailure();
			DisplayStatusAmplifierFailure();
			DisplayStatusSpeakerLine();
		}
        #endregion


		#region ←内部処理→
        #region →タイトル、ボタン名称設定処理→
		/// <summary>
		/// 表示言語設定
		/// </summary>
		private void SetLang()
		{
			// All texts and fonts are read from Language.Current at the moment of the call. A
			// language switch therefore appears the next time SetLang runs.
			SystemStatusAOLang	AOLang	= Language.Current.SysSts.UnitAO;

			// The title uses the one-based unit number, so m_No = 0 appears as unit 1.
			this.Text = string.Format (AOLang.Title.Text, this.m_No + 1);
			// lblTitle1 to lblTitle6 are mapped in turn to unit configuration, CI/CO
			// configuration, unit failure, CI/CO failure, amplifier failure and speaker line.
			this.lblTitle1.Font = AOLang.lblUnitConfig.Font;
			this.lblTitle1.Text = AOLang.lblUnitConfig.Text;
			
			this.lblTitle2.Font = AOLang.lblCICOConfig.Font;
			this.lblTitle2.Text = AOLang.lblCICOConfig.Text;
			this.lblTitle3.Font = AOLang.lblUnitFailure.Font;
			this.lblTitle3.Text = AOLang.lblUnitFailure.Text;

			this.lblTitle4.Font = AOLang.lblCICOFailure.Font;
			this.lblTitle4.Text = AOLang.lblCICOFailure.Text;
			this.lblTitle5.Font = AOLang.lblAmpFailure.Font;
			this.lblTitle5.Text = AOLang.lblAmpFailure.Text;
			// This replaces the designer text of lblTitle6 with the speaker line title.
			this.lblTitle6.Font = AOLang.lblSpeakerLine.Font;
			this.lblTitle6.Text = AOLang.lblSpeakerLine.Text;
			this.lblAmpFailureSwitch.Font = AOLang.lblAmpFailureSwitch.Font;
			this.lblAmpFailureSwitch.Text = AOLang.lblAmpFailureSwitch.Text;

			// All five Detail buttons share the single SysSts.btnDetail font and text entry.
			this.btnDCPower.Font = Language.Current.SysSts.btnDetail.Font;
			this.btnDCPower.Text = Language.Current.SysSts.btnDetail.Text;
			this.btnDSLink.Font = Language.Current.SysSts.btnDetail.Font;
			this.btnDSLink.Text = Language.Current.SysSts.btnDetail.Text;
			this.btnCI.Font = Language.Current.SysSts.btnDetail.Font;
			this.btnCI.Text = Language.Current.SysSts.btnDetail.Text;
			this.btnCO.Font = Language.Current.SysSts.btnDetail.Font;
			this.btnCO.Text = Language.Current.SysSts.btnDetail.Text;
			this.btnAmp.Font = Language.Current.SysSts.btnDetail.Font;
			this.btnAmp.Text = Language.Current.SysSts.btnDetail.Text;
		}
        #endregion

        #region →EXGRIDの初期設定処理→
		/// <summary>
		/// EXGRIDの初期設定
		/// </summary>
		private void InitGrid()
		{
			// Each of these calls clears and rebuilds one grid's rows. Any values or per-cell
			// styling from the previous display are lost until DisplayStatus writes them again.
			InitGridUnitConfig();						// ユニット構成
			InitGridCICOConfig();						// CI/CO入出力プラグイン装着
			InitGridUnitFailure();						// ユニット異常状態
			InitGridCICOFailure();						// ＣＩ／ＣＯ異常
			InitGridAmplifierFailure();					// 増幅器異常
			InitGridSpeakerLine();						// スピーカライン断線
		}
        #region ユニット構成
		/// <summary>
		/// 項目初期化
		/// </summary>
		private void InitGridUnitConfig()
		{
			// 変数宣言
			ExGridExTextBoxCell	blankCell;

			SystemStatusAOLang	lang	= Language.Current.SysSts.UnitAO;
			
			// プロパティ設定
			this.exGrid1.Font = lang.get_gridUnitConfCol(0).Font;
			// Header texts are looked up by column index, so the language table needs an entry for
			// every column the designer added, four here.
			for (int iCol = 0; iCol < this.exGrid1.Columns.Count; iCol++) 
			{
				this.exGrid1.Columns[iCol].HeaderText = lang.get_gridUnitConfCol(iCol).Text;
			}
			// Clearing and then setting RowCount produces fresh cells each time. This is why the
			// border change on the blank cell below is applied again on every call.
			this.exGrid1.Rows.Clear();
			// Row 0 shows the link state and version, and row 1 shows the unit type.
			// DisplayStatusUnitConfig writes both rows by these indexes.
			this.exGrid1.RowCount = 2;
			for (int iRow = 0; iRow < this.exGrid1.RowCount; iRow++) 
			{
				this.exGrid1.Rows[iRow].HeaderCell.Value = lang.get_gridUnitConfRow(iRow).Text;
			}

			// This is row 1, column 3, which is always written blank in DisplayStatusUnitConfig.
			// Its borders are removed here so the cell reads as empty rather than as a missing
			// value. The cast assumes that the column creates ExGridExTextBoxCell cells.
			blankCell = (ExGridExTextBoxCell) this.exGrid1.Rows[1].Cells[3];

			// All four sides are set to None, so the always-empty version cell of row 1 is drawn
			// without a frame.
			blankCell.BorderStyles.Used = true;
			blankCell.BorderStyles.Left.Style = ExGridBorder.None;
			blankCell.BorderStyles.Right.Style = ExGridBorder.None;
			blankCell.BorderStyles.Top.Style = ExGridBorder.None;
			blankCell.BorderStyles.Bottom.Style = ExGridBorder.None;
		}
        #endregion

        #region ＣＩ／ＣＯ入出力プラグイン装着
		/// <summary>
		/// 項目初期化
		/// </summary>
		private void InitGridCICOConfig()
		{
			// プロパティ設定
			SystemStatusAOLang	lang	= Language.Current.SysSts.UnitAO;

			// The whole grid takes the font of the first column entry, and the per-column entries
			// only supply header text.
			this.exGrid2.Font = lang.get_gridCICOConfCol(0).Font;
			for (int iCol = 0; iCol < this.exGrid2.Columns.Count; iCol++) 
			{
				this.exGrid2.Columns[iCol].HeaderText = lang.get_gridCICOConfCol(iCol).Text;
			}
			this.exGrid2.Rows.Clear();
			// One row per cascade slot, as DisplayStatusCICOConfig loops up to CASCADE_MAX.
			this.exGrid2.RowCount = SX2000DEF.CASCADE_MAX;
			for (int iRow = 0; iRow < this.exGrid2.RowCount; iRow++) 
			{
				// The cascade number in each row header is one-based, so row 0 reads as slot 1.
				this.exGrid2.Rows[iRow].HeaderCell.Value = string.Format (lang.gridCICOConfRow.Text, iRow + 1);
			}
		}
        #endregion

        #region ユニット状態
		/// <summary>
		/// 項目初期化
		/// </summary>
		private void InitGridUnitFailure()
		{
			// プロパティ設定
			SystemStatusAOLang	lang	= Language.Current.SysSts.UnitAO;

			this.exGrid3.Font = lang.get_gridUnitFailureCol(0).Font;
			for (int iCol = 0; iCol < this.exGrid3.Columns.Count; iCol++) 
			{
				this.exGrid3.Columns[iCol].HeaderText = lang.get_gridUnitFailureCol(iCol).Text;
			}
			this.exGrid3.Rows.Clear();
			// Six rows, in this fixed order: DC power, SX link, analog link, CI/CO link, DS link 1
			// and DS link 2. DisplayStatusUnitFailure writes the rows by these exact indexes.
			this.exGrid3.RowCount = 6;
			for (int iRow = 0; iRow < this.exGrid3.RowCount; iRow++) 
			{
				this.exGrid3.Rows[iRow].HeaderCell.Value = lang.get_gridUnitFailureRow(iRow).Text;
			}
		}
        #endregion

        #region ＣＩ／ＣＯ状態
		/// <summary>
		/// 項目初期化
		/// </summary>
		private void InitGridCICOFailure()
		{
			// プロパティ設定
			SystemStatusAOLang	lang	= Language.Current.SysSts.UnitAO;

			this.exGrid4.Font = lang.get_gridCICOFailureCol(0).Font;
			for (int iCol = 0; iCol < this.exGrid4.Columns.Count; iCol++) 
			{
				this.exGrid4.Columns[iCol].HeaderText = lang.get_gridCICOFailureCol(iCol).Text;
			}
			this.exGrid4.Rows.Clear();
			// One row per cascade slot, as in the CI/CO configuration grid.
			this.exGrid4.RowCount = SX2000DEF.CASCADE_MAX;
			for (int iRow = 0; iRow < this.exGrid4.RowCount; iRow++) 
			{
				// The one-based cascade number in each header matches the numbering used in the
				// CI/CO configuration grid.
				this.exGrid4.Rows[iRow].HeaderCell.Value = string.Format (lang.gridCICOFailureRow.Text, iRow + 1);
			}
		}
        #endregion

        #region 増幅器状態
		/// <summary>
		/// 項目初期化
		/// </summary>
		private void InitGridAmplifierFailure()
		{
			// 変数宣言
			SystemStatusAOLang	lang	= Language.Current.SysSts.UnitAO;

			this.exGrid5.Font = lang.get_gridAmpFailureCol(0).Font;
			for (int iCol = 0; iCol < this.exGrid5.Columns.Count; iCol++) 
			{
				this.exGrid5.Columns[iCol].HeaderText = lang.get_gridAmpFailureCol(iCol).Text;
			}
			this.exGrid5.Rows.Clear();
			// One more row than there are zones. Rows 0 to ZONE_MAX-1 are the zone amplifiers and
			// the last row, index ZONE_MAX, gets its own header from gridAmpFailureRow9. For
			// example, with ZONE_MAX = 8 the grid has 9 rows and row 8 is the extra one.
			this.exGrid5.RowCount = SX2000DEF.ZONE_MAX + 1;
			// The loop stops at ZONE_MAX, so the extra last row is not formatted with a zone
			// number and is labelled separately below.
			for (int iRow = 0; iRow < SX2000DEF.ZONE_MAX; iRow++) 
			{
				this.exGrid5.Rows[iRow].HeaderCell.Value = string.Format (lang.gridAmpFailureRow.Text, iRow + 1);
			}
			// The extra last row gets a separate fixed label instead of a zone number.
			this.exGrid5.Rows[SX2000DEF.ZONE_MAX].HeaderCell.Value = lang.gridAmpFailureRow9.Text;
			// The switch-over label uses the same font as the amplifier row headers, because its
			// text is formatted from the same gridAmpFailureRow string.
			this.lblNumber.Font = lang.gridAmpFailureRow.Font;
		}
        #endregion

        #region スピーカラインの異常状態
		/// <summary>
		/// 項目初期化
		/// </summary>
		private void InitGridSpeakerLine()
		{
			// プロパティ設定
			SystemStatusAOLang	lang	= Language.Current.SysSts.UnitAO;

			// Unlike the other grids, this one takes its column header texts and font from the
			// language object's indexer.
			this.exGrid6.Font = lang[0].Font;
			for (int iCol = 0; iCol < this.exGrid6.Columns.Count; iCol++) 
			{
				this.exGrid6.Columns[iCol].HeaderText = lang[iCol].Text;
			}
			this.exGrid6.Rows.Clear();
			// One row per zone, with no extra row, unlike the amplifier grid.
			this.exGrid6.RowCount = SX2000DEF.ZONE_MAX;
			for (int iRow = 0; iRow < this.exGrid6.RowCount; iRow++) 
			{
				this.exGrid6.Rows[iRow].HeaderCell.Value = string.Format (lang.gridSpeakerLineRow.Text, iRow + 1);
			}
		}
        #endregion
        #endregion

        #region →ステータス表示処理→
		#region 種別表示
		/// <summary>
		/// ユニット種別の表示
		/// </summary>
		/// <param name="cell">表示先セル</param>
		/// <param name="sts">種別</param>
		/// <param name="Connect">接続状態</param>
		private void SetStatusType(DataGridViewCell cell, byte sts, byte Connect)
		{
			// A Connect of 0 gives a blank rather than a type name, so an offline unit never shows
			// a type value that may be stale.
			if (Connect == 0)
			{
				// The text is set and the method returns at once, so the type code is not
				// evaluated for an offline unit.
				cell.Value = Language.Current.SysSts.StatusBlank.Text;
				return;
			}

			// For example, sts = 1 with Connect = 1 shows the SX2100AO text, and sts = 7 shows the
			// unknown text.
			switch (sts)
			{
				// Here 0 and 1 are the two unit models. Any other code shows as unknown.
				case 0:
					cell.Value = Language.Current.Comm.SX2000AO.Text;
					break;
				case 1:
					cell.Value = Language.Current.Comm.SX2100AO.Text;
					break;
				default:
					cell.Value = Language.Current.SysSts.StatusUnknown.Text;
					break;
			}
		}

		/// <summary>
		/// ＣＩ／ＣＯ種別の表示
		/// </summary>
		/// <param name="cell">表示先セル</param>
		/// <param name="sts">種別</param>
		/// <param name="Connect">接続状態</param>
		private void SetStatusCICOType(DataGridViewCell cell, byte sts, byte Connect)
		{
			// The gate works as in SetStatusType. A Connect of 0 gives a blank whatever the
			// plug-in code is.
			if (Connect == 0)
			{
				cell.Value = Language.Current.SysSts.StatusBlank.Text;
				return;
			}

			switch (sts)
			{
				// Here 0 means no plug-in is fitted, 1 is a CI and 2 is a CO. Any other code shows
				// as unknown instead of throwing.
				case 0:
					cell.Value = Language.Current.SysSts.StatusNone.Text;
					break;
				case 1:
					cell.Value = Language.Current.Comm.SX2000CI.Text;
					break;
				case 2:
					cell.Value = Language.Current.Comm.SX2000CO.Text;
					break;
				default:
					cell.Value = Language.Current.SysSts.StatusUnknown.Text;
					break;
			}
		}
		#endregion

		#region ユニット構成
		/// <summary>
		/// ユニット構成のステータス表示
		/// </summary>
		private void DisplayStatusUnitConfig()
		{
			// 変数宣言
			AOConnect	Src	= m_Connect.AO[this.m_No];

			// Link.IsError alone decides the colour of the first three cells in row 0.
			bool	isError	= Src.Link.IsError;

			// Row 0 passes a fixed 1 as the gate to SetStatusSet and SetStatusConnect, so these
			// cells are always formatted. Row 1 is gated by Link.Setting or Link.Connect instead.
			SetStatusSet (this.exGrid1.Rows[0].Cells[0], Src.Link.Setting, 1);
			SetStatusBackStyle (this.exGrid1.Rows[0].Cells[0], isError, 1);

			SetStatusConnect (this.exGrid1.Rows[0].Cells[1], Src.Link.Connect, 1);
			SetStatusBackStyle (this.exGrid1.Rows[0].Cells[1], isError, 1);

			SetStatusLink (this.exGrid1.Rows[0].Cells[2], Src.Link.Link);
			SetStatusBackStyle (this.exGrid1.Rows[0].Cells[2], isError, 1);

			// The version is shown when the unit is connected or when Link equals 3, and Link == 3
			// alone decides the error colour of this cell. In every other column the colour comes
			// from Link.IsError instead.
			SetStatusVer (this.exGrid1.Rows[0].Cells[3], Src.ver, (byte)(((Src.Link.Connect == 1) || (Src.Link.Link == 3)) ? 1 : 0));
			SetStatusBackStyle (this.exGrid1.Rows[0].Cells[3], Src.Link.Link == 3, 1);

			// Type.Status drives both the colour of every cell in row 1 and the result shown by
			// SetStatusCorrect.
			byte sts	= Src.Type.Status;

			// The configured-type cell is gated by the link Setting, not by Connect, so it still
			// shows while the unit is offline. The connected-type cell below is gated by Connect.
			SetStatusType (this.exGrid1.Rows[1].Cells[0], Src.Type.Setting, Src.Link.Setting);
			SetStatusBackStyle (this.exGrid1.Rows[1].Cells[0], sts, Src.Link.Connect);

			SetStatusType (this.exGrid1.Rows[1].Cells[1], Src.Type.Connect, Src.Link.Connect);
			SetStatusBackStyle (this.exGrid1.Rows[1].Cells[1], sts, Src.Link.Connect);

			// The match cell shows the result from Type.Status, gated by Link.Connect.
			SetStatusCorrect (this.exGrid1.Rows[1].Cells[2], sts, Src.Link.Connect);
			SetStatusBackStyle (this.exGrid1.Rows[1].Cells[2], sts, Src.Link.Connect);
			//no verの場合があるので
			this.exGrid1.Rows[1].Cells[3].Value = "";
		}
		#endregion

		#region ＣＩ／ＣＯ入出力プラグイン装着
		/// <summary>
		/// ＣＩ／ＣＯ入出力プラグイン装着のステータス表示
		/// </summary>
		private void DisplayStatusCICOConfig()
		{
			// 変数宣言
			AOConnect		AO = m_Connect.AO[this.m_No];

			// 条件分岐
			for (int iCascade=0; iCascade<SX2000DEF.CASCADE_MAX; iCascade++)
			{
				// The loop index is used directly as the row index. exGrid2 must therefore have
				// CASCADE_MAX rows, which InitGridCICOConfig sets, and AO.CICO must hold at least
				// that many entries.
				byte	sts		= AO.CICO[iCascade].Status;

				// The configured plug-in type is gated by the unit's Setting, while the connected
				// type below is gated by the unit's Connect.
				this.SetStatusCICOType (this.exGrid2.Rows[iCascade].Cells[0], AO.CICO[iCascade].Setting, AO.Link.Setting);
				this.SetStatusBackStyle(this.exGrid2.Rows[iCascade].Cells[0], sts, AO.Link.Connect);

				this.SetStatusCICOType (this.exGrid2.Rows[iCascade].Cells[1], AO.CICO[iCascade].Connect, AO.Link.Connect);
				this.SetStatusBackStyle(this.exGrid2.Rows[iCascade].Cells[1], sts, AO.Link.Connect);

				this.SetStatusCorrect (this.exGrid2.Rows[iCascade].Cells[2], sts, AO.Link.Connect);
				this.SetStatusBackStyle(this.exGrid2.Rows[iCascade].Cells[2], sts, AO.Link.Connect);

				//plugは常時表示
				byte conn = AO.Link.Connect;
				// The version column follows the plug-in's connect state only while the unit is
				// connected with Connect == 1. Any other unit state is passed through as it is.
				if (conn == 1)
				{
					conn = AO.CICO[iCascade].Connect;
				}
				// For example, a unit with Connect = 1 and a plug-in with Connect = 0 passes 0,
				// while a unit with Connect = 2 passes 2 unchanged.
				this.SetStatusVer(this.exGrid2.Rows[iCascade].Cells[3], AO.CICO[iCascade].ver, conn);
			}
		}

		#endregion
		
		#region ユニットの状態
		/// <summary>
		/// ユニットの状態のステータス表示
		/// </summary>
		private void DisplayStatusUnitFailure()
		{
			// 変数宣言
			int					no			= this.m_No;
			// The connection and failure records for the same unit index are read side by side.
			// Both arrays must cover m_No.
			AOConnect			AO			= this.m_Connect.AO[no];
			AOFailureStatus	sts			= this.m_Failure.AO[no];

			// In every row, setting gates the configured column, while connect gates the status
			// text and the colours.
			byte	setting		= AO.Link.Setting;
			byte	connect		= AO.Link.Connect;

			byte	status		;

			// ＤＣ電源
			status = sts.DCPower.DispStatus;
			// Row 0 is the DC power item. The row order here must match the order of the row
			// headers from get_gridUnitFailureRow.
			this.SetStatusUsed   (this.exGrid3.Rows[0].Cells[0], sts.DCPower.Configuration, setting);
			this.SetStatusBackStyle	(this.exGrid3.Rows[0].Cells[0], status, connect);
			this.SetStatusStatus (this.exGrid3.Rows[0].Cells[1], status, connect);
			this.SetStatusBackStyle	(this.exGrid3.Rows[0].Cells[1], status, connect);
			
			// ＩＮＨＣ用ＳＸリンク
			status = sts.SXLink.DispStatus;
			this.SetStatusUsed   (this.exGrid3.Rows[1].Cells[0], sts.SXLink.Configuration, setting);
			this.SetStatusBackStyle	(this.exGrid3.Rows[1].Cells[0], status, connect);
			// The SX link row uses its own status formatter, unlike the other rows, which use
			// SetStatusStatus.
			this.SetStatusSXLink (this.exGrid3.Rows[1].Cells[1], status, connect);
			this.SetStatusBackStyle	(this.exGrid3.Rows[1].Cells[1], status, connect);
			
			// アナログリンク
			status = sts.AnalogLink.DispStatus;
			this.SetStatusUsed   (this.exGrid3.Rows[2].Cells[0], sts.AnalogLink.Configuration, setting);
			this.SetStatusBackStyle	(this.exGrid3.Rows[2].Cells[0], status, connect);
			this.SetStatusStatus (this.exGrid3.Rows[2].Cells[1], status, connect);
			this.SetStatusBackStyle	(this.exGrid3.Rows[2].Cells[1], status, connect);
			
			// ＣＩ／ＣＯリンク
			status = sts.CICOLink.DispStatus;
			this.SetStatusUsed   (this.exGrid3.Rows[3].Cells[0], sts.CICOLink.Configuration, setting);
			this.SetStatusBackStyle	(this.exGrid3.Rows[3].Cells[0], status, connect);
			this.SetStatusStatus (this.exGrid3.Rows[3].Cells[1], status, connect);
			this.SetStatusBackStyle	(this.exGrid3.Rows[3].Cells[1], status, connect);
			
			// デジタルＳＸリンク
			status = sts.DSLink1.DispStatus;
			this.SetStatusUsed   (this.exGrid3.Rows[4].Cells[0], sts.DSLink1.Configuration, setting);
			this.SetStatusBackStyle	(this.exGrid3.Rows[4].Cells[0], status, connect);
			this.SetStatusStatus (this.exGrid3.Rows[4].Cells[1], status, connect);
			this.SetStatusBackStyle	(this.exGrid3.Rows[4].Cells[1], status, connect);

			status = sts.DSLink2.DispStatus;
			this.SetStatusUsed   (this.exGrid3.Rows[5].Cells[0], sts.DSLink2.Configuration, setting);
			this.SetStatusBackStyle	(this.exGrid3.Rows[5].Cells[0], status, connect);
			this.SetStatusStatus (this.exGrid3.Rows[5].Cells[1], status, connect);
			this.SetStatusBackStyle	(this.exGrid3.Rows[5].Cells[1], status, connect);
		}
		#endregion

		#region CI/COの状態
		/// <summary>
		/// CI/COの状態のステータス表示
		/// </summary>
		private void DisplayStatusCICOFailure()
		{
			// 変数宣言
			byte				status;
			byte				connect;
			byte				config;
			AOFailureStatus	sts			= this.m_Failure.AO[this.m_No];

			// 条件分岐			
			for (int iCascade=0; iCascade<SX2000DEF.CASCADE_MAX; iCascade++)
			{
				// The unit's Setting gates the configured column for every cascade row. It is the
				// same value in each iteration.
				byte	setting		= m_Connect.AO[m_No].Link.Setting;

				//ユニット接続時はCI/COの接続状態を使用
				connect		= m_Connect.AO[m_No].Link.Connect;
				// While the unit itself is connected, the plug-in's own connect state decides the
				// colour. While the unit is disconnected, the 0 is kept, so the whole row shows as
				// disconnected.
				if (connect != 0)
				{
					connect = m_Connect.AO[m_No].CICO[iCascade].Connect;
				}					

				// These are the CO-side values by default. They are replaced below only when the
				// slot is configured as a CI, since Setting 1 is the CI code in SetStatusCICOType.
				status = sts.CICO[iCascade].DispStatus;
				config = sts.CICO[iCascade].Configuration;

				//CI側が使用の場合は色の優先をCI側より行う
				if (m_Connect.AO[m_No].CICO[iCascade].Setting == 1)
				{
					// A value of 255 is treated as "no CI-side status", and then status and config
					// are left unchanged.
					byte ciStatus = sts.CICO[iCascade].DispStatusCIn;
				
					if (ciStatus != 255)
					{
						// The CI-side status replaces only a status of 255 or 0. For example,
						// status 0 with ciStatus 2 shows 2, while status 3 with ciStatus 2 keeps
						// 3.
						if (status == 255 || status == 0)
						{
							status = ciStatus;
						}
						// Whenever a CI-side status exists, the configured column is forced to
						// show the slot as used, whatever the CO-side Configuration says.
						config = 1;
					}
				}

				SetStatusUsed		(this.exGrid4.Rows[iCascade].Cells[0], config, setting);
				SetStatusBackStyle	(this.exGrid4.Rows[iCascade].Cells[0], status, connect);
				SetStatusStatus		(this.exGrid4.Rows[iCascade].Cells[1], status, connect);
				SetStatusBackStyle	(this.exGrid4.Rows[iCascade].Cells[1], status, connect);
			}
		}
		#endregion

		#region 増幅器の状態
		/// <summary>
		/// 増幅器の状態のステータス表示
		/// </summary>
		private void DisplayStatusAmplifierFailure()
		{
			// 変数宣言
			int	no						= this.m_No;
			AOConnect			AO			= this.m_Connect.AO[no];
			AOFailureStatus	sts			= this.m_Failure.AO[no];

			byte	setting		= AO.Link.Setting;
			byte	connect		= AO.Link.Connect;

			byte	status		;

			// 条件分岐
			for (int iZone=0; iZone<=SX2000DEF.ZONE_MAX; iZone++)
			{
				// The loop runs up to and including ZONE_MAX, so it also fills the extra last row.
				// sts.Amplifier must hold ZONE_MAX + 1 entries.
				status = sts.Amplifier[iZone].DispStatus;

				//配線図非対応時は	DispStatus を常時 255 にしているので false になる
				SetStatusUsed		(this.exGrid5.Rows[iZone].Cells[0], sts.Amplifier[iZone].Configuration, setting);
				SetStatusBackStyle	(this.exGrid5.Rows[iZone].Cells[0], status, connect);
				SetStatusStatus		(this.exGrid5.Rows[iZone].Cells[1], status, connect);
				SetStatusBackStyle	(this.exGrid5.Rows[iZone].Cells[1], status, connect);
			}

			// 切換え増幅器番号
			// The label is reset to blank with normal colours on every refresh, so a switch-over
			// that has ended stops showing as an error.
			this.lblNumber.Text			= Language.Current.SysSts.StatusBlank.Text;
			// The colours are reset together with the text, so the error colour from an earlier
			// refresh does not remain.
			this.lblNumber.BackColor	= System.Drawing.Color.White;
			this.lblNumber.ForeColor	= System.Drawing.Color.Black;

			// An offline unit never shows a switch-over number, even if bits are set in
			// SwitchOverStndbyAmp.
			if (connect != 0)
			{
				// Only the first zone whose bit is on in SwitchOverStndbyAmp is shown, because the
				// loop breaks there. If no bit is on, or the unit is not connected, the label
				// keeps the blank white text set just above.
				for (int iZone=0; iZone<SX2000DEF.ZONE_MAX; iZone++)
				{
					// The bit for iZone is tested, and only zones 0 to ZONE_MAX-1 are scanned, so
					// the extra amplifier row never appears here. For example, with bits 2 and 5
					// set, only "zone 3" is shown.
					if (ZoneBits.IsON(sts.SwitchOverStndbyAmp, iZone))
					{
						this.lblNumber.Text			= string.Format (SX2000Data.Language.Current.SysSts.UnitAO.gridAmpFailureRow.Text, (iZone+1));
						// ErrorColor comes from the base form, so the label uses the same error
						// colour as the grid cells.
						this.lblNumber.BackColor	= ErrorColor;
						this.lblNumber.ForeColor	= System.Drawing.Color.White;
						break;
					}
				}
			}
		}
		#endregion

		#region スピーカラインの断線状態
		/// <summary>
		/// スピーカラインの断線状態のステータス表示
		/// </summary>
		private void DisplayStatusSpeakerLine()
		{
			// 変数宣言
			int	no							= this.m_No;
			AOConnect			AO			= this.m_Connect.AO[no];
			AOFailureStatus	sts			= this.m_Failure.AO[no];

			byte	setting		= AO.Link.Setting;
			byte	connect		= AO.Link.Connect;

			byte	status		;

			// 条件分岐
			for (int iZone=0; iZone<SX2000DEF.ZONE_MAX; iZone++)
			{
				// Unlike the amplifier loop, this one stops before ZONE_MAX, matching the ZONE_MAX
				// rows that InitGridSpeakerLine creates.
				status = sts.Speaker[iZone].DispStatus;
				// The configured column is gated by the unit's Setting, and the line state and
				// colours are gated by its Connect.
				SetStatusUsed	  (this.exGrid6.Rows[iZone].Cells[0], sts.Speaker[iZone].Configuration, setting);
				SetStatusBackStyle(this.exGrid6.Rows[iZone].Cells[0], status, connect);
				// The speaker line state uses the SP formatter. Its colour follows the same status
				// and connect pair as the configured cell.
				SetStatusSP       (this.exGrid6.Rows[iZone].Cells[1], status, connect);
				SetStatusBackStyle(this.exGrid6.Rows[iZone].Cells[1], status, connect);
			}
		}
		#endregion
		#endregion

        #region →ボタン押下処理→
        #region ＤＣ電源
		/// <summary>
		/// "Detail"ボタンのClickイベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト参照</param>
		/// <param name="e">イベント引数</param>
		private void btnDCPower_Click(object sender, System.EventArgs e)
		{
			// 編集
			raise_ShowStatus(this, EnumStatusKind.DCPowerAO, m_No, 0);

		}
		#endregion

		#region ＤＳリンク
		/// <summary>
		/// "Detail"ボタンのClickイベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト参照</param>
		/// <param name="e">イベント引数</param>
		private void btnDSLink_Click(object sender, System.EventArgs e)
		{
			// 編集
			raise_ShowStatus(this, EnumStatusKind.DSLinkAO, m_No, 0);

		}
		#endregion

		#region ＣＩ／ＣＯ
		/// <summary>
		/// "Detail"ボタンのClickイベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト参照</param>
		/// <param name="e">イベント引数</param>
		private void btnCI_Click(object sender, System.EventArgs e)
		{
			// 編集
			raise_ShowStatus(this, EnumStatusKind.CI, m_No, 0);
		}

		/// <summary>
		/// "Detail"ボタンのClickイベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト参照</param>
		/// <param name="e">イベント引数</param>
		private void btnCO_Click(object sender, System.EventArgs e)
		{
			// 編集
			raise_ShowStatus(this, EnumStatusKind.CO, m_No, 1);
		}
		#endregion

		#region 増幅器
		/// <summary>
		/// "Detail"ボタンのClickイベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト参照</param>
		/// <param name="e">イベント引数</param>
		private void btnAmp_Click(object sender, System.EventArgs e)
		{
			// 編集
			raise_ShowStatus(this, EnumStatusKind.AMP, m_No, 0);
		}
		#endregion
        #endregion

        #region →イベント処理→
        #region フォーカス設定処理
		/// <summary>
		/// 表示状態変更イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト参照</param>
		/// <param name="e">イベント引数</param>
		private void AOUnitState_VisibleChanged(object sender, System.EventArgs e)
		{
			// 条件分岐
			if (this.Visible)
			{
				// Labels and grid rows are rebuilt every time the form becomes visible, so a
				// language change made while it was hidden shows on the next display. The order
				// matters: SetLang and InitGrid must run before DisplayStatus, because
				// DisplayStatus indexes rows that only exist after InitGrid sets each grid's
				// RowCount.
				this.SetLang();
				this.InitGrid();
				this.DisplayStatus();
			}
		}
        #endregion
        #endregion
		#endregion
	}
}
