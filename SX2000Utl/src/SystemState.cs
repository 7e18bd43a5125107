/*
 * Shows the live state of an SM unit, the AI units and up to 32 AO units as round-button cells,
 * and opens one detail window per unit when a cell raises CellValueChanged. Becoming visible lays
 * out the grids with InitGrid, draws the current data with DispStatusData and subscribes to the
 * receive, connect and error events of the shared CommSM.TCP link; if already connected,
 * IntervalTimer's tick starts the status feed. Connect messages replace m_Connect, and failure
 * messages replace m_Failure and redraw both the grids and every open detail window. Hiding stops
 * the feed, unsubscribes and closes all detail windows. Detail windows live in m_UnitStates at
 * slots from GetUnitStatesIndex, and the nested TabkeyFilter moves the current cell across the
 * stacked grids on Tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using SX2000Com;
using SX2000Ctrl;
using SX2000Data;
using StatusLang = SX2000Data.Lang;

namespace SX2000Utl
{
	/// <summary>
	/// SystemState の概要の説明です。
	/// </summary>
	public class SystemState : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Button back colour for a unit with no fault shown. Static, so all instances share it.
		/// </summary>
		private static Color NormalColor = Color.LightGray;
		/// <summary>
		/// Button back colour DispStatusData uses for any link failure, 24V alarm or nonzero unit
		/// status.
		/// </summary>
		private static Color ErrorColor = Color.Red;

		/// <summary>
		/// One row with one column per AI unit. Its row header is painted by exGridAI_CellPainting,
		/// not by the grid.
		/// </summary>
		private ExGrid exGridAI;
		/// <summary>
		/// Single cell for the SM unit, with column headers hidden.
		/// </summary>
		private ExGrid exGridSM;
		private Label lblTitle;
		/// <summary>
		/// The four AO grids each show 8 units. Each Tag holds its group index "0" to "3", which
		/// exGridAO_CellValueChanged turns into a unit number.
		/// </summary>
		private ExGrid exGridAO1;
		private ExGrid exGridAO2;
		private ExGrid exGridAO3;
		private ExGrid exGridAO4;
		/// <summary>
		/// Drawn in lblAO_Paint over the row-header strip of the four AO grids. The designer sets
		/// no Text on it.
		/// </summary>
		private Label lblAO;
		private ExGridRoundButtonColumn Column_AO_1;
		private ExGridRoundButtonColumn Column_AO_2;
		private ExGridRoundButtonColumn Column_AO_3;
		private ExGridRoundButtonColumn Column_AO_4;
		private ExGridRoundButtonColumn Column_AO_5;
		private ExGridRoundButtonColumn Column_AO_6;
		private ExGridRoundButtonColumn Column_AO_7;
		private ExGridRoundButtonColumn Column_AO_8;
		private ExGridRoundButtonColumn exGridRoundButtonColumn1;
		private ExGridRoundButtonColumn exGridRoundButtonColumn2;
		private ExGridRoundButtonColumn exGridRoundButtonColumn3;
		private ExGridRoundButtonColumn exGridRoundButtonColumn4;
		private ExGridRoundButtonColumn exGridRoundButtonColumn5;
		private ExGridRoundButtonColumn exGridRoundButtonColumn6;
		private ExGridRoundButtonColumn exGridRoundButtonColumn7;
		private ExGridRoundButtonColumn exGridRoundButtonColumn8;
		private ExGridRoundButtonColumn exGridRoundButtonColumn9;
		private ExGridRoundButtonColumn exGridRoundButtonColumn10;
		private ExGridRoundButtonColumn exGridRoundButtonColumn11;
		private ExGridRoundButtonColumn exGridRoundButtonColumn12;
		private ExGridRoundButtonColumn exGridRoundButtonColumn13;
		private ExGridRoundButtonColumn exGridRoundButtonColumn14;
		private ExGridRoundButtonColumn exGridRoundButtonColumn15;
		private ExGridRoundButtonColumn exGridRoundButtonColumn16;
		private ExGridRoundButtonColumn exGridRoundButtonColumn17;
		private ExGridRoundButtonColumn exGridRoundButtonColumn18;
		private ExGridRoundButtonColumn exGridRoundButtonColumn19;
		private ExGridRoundButtonColumn exGridRoundButtonColumn20;
		private ExGridRoundButtonColumn exGridRoundButtonColumn21;
		private ExGridRoundButtonColumn exGridRoundButtonColumn22;
		private ExGridRoundButtonColumn exGridRoundButtonColumn23;
		private ExGridRoundButtonColumn exGridRoundButtonColumn24;
		private ExGridRoundButtonColumn Column_SM_Data;
		private ExGridRoundButtonColumn Column_AI_1;
		private ExGridRoundButtonColumn Column_AI_2;
		private ExGridRoundButtonColumn Column_AI_3;
		private ExGridRoundButtonColumn Column_AI_4;
		private ExGridRoundButtonColumn Column_AI_5;
		private ExGridRoundButtonColumn Column_AI_6;
		private ExGridRoundButtonColumn Column_AI_7;
		private ExGridRoundButtonColumn Column_AI_8;
		/// <summary>
		/// Used as a one-shot delay between becoming visible and starting the status feed. No
		/// Interval is set here, so the Timer default applies.
		/// </summary>
		private System.Windows.Forms.Timer IntervalTimer;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Held true while InitGrid and DispStatusData rewrite the cells.
		/// </summary>
		private bool m_bNoUpdate;

		/// <summary>
		/// Detail windows, one slot per kind and unit number. A null or disposed slot means no
		/// window is open for that unit.
		/// </summary>
		private StatusBaseForm[] m_UnitStates;
		/// <summary>
		/// The three link handlers are created once in the constructor, and the same instances are
		/// added on show and removed on hide.
		/// </summary>
		private TcpConnectSM.ReceiveEventHandler m_ReceiveHandler;
		private TcpConnectSM.ConnectEventHandler m_ConnectHandler;
		private TcpConnectSM.ErrorEventHandler m_ErrorHandler;

		/// <summary>
		/// Latest data from the link. TCP_Receive replaces these objects rather than editing them.
		/// </summary>
		private SystemConnect m_Connect;
		private SystemFailure m_Failure;

		/// <summary>
		/// Created once but registered with Application only while the control is visible.
		/// </summary>
		private TabkeyFilter m_Filter;

		public SystemState()
		{
			// この呼び出しは、デザイナで必要です。
			InitializeComponent();

			// Bound to this instance's methods so OnVisibleChanged can attach and detach them as a
			// set.
			m_ReceiveHandler = new TcpConnectSM.ReceiveEventHandler(this.TCP_Receive);
			m_ConnectHandler = new TcpConnectSM.ConnectEventHandler(this.TCP_Connect);
			m_ErrorHandler = new TcpConnectSM.ErrorEventHandler(this.TCP_Error);

			// Array length comes from the NONE slot, so every kind and unit number has its own
			// detail window slot. Adding a kind to GetUnitStatesIndex must keep NONE last.
			m_UnitStates = new StatusBaseForm[GetUnitStatesIndex(EnumStatusKind.NONE, 0)];
			// Empty data objects let the first DispStatusData on show run before any message has
			// arrived.
			m_Connect = new SystemConnect();
			m_Failure = new SystemFailure();

			m_Filter = new TabkeyFilter(this);

		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		///  components デザイナ サポートに必要なメソッドです。
		///  コード エディタで変更しないでください。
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblTitle = new System.Windows.Forms.Label();
			this.exGridAO1 = new ExGrid();
			this.Column_AO_1 = new ExGridRoundButtonColumn();
			this.Column_AO_2 = new ExGridRoundButtonColumn();
			this.Column_AO_3 = new ExGridRoundButtonColumn();
			this.Column_AO_4 = new ExGridRoundButtonColumn();
			this.Column_AO_5 = new ExGridRoundButtonColumn();
			this.Column_AO_6 = new ExGridRoundButtonColumn();
			this.Column_AO_7 = new ExGridRoundButtonColumn();
			this.Column_AO_8 = new ExGridRoundButtonColumn();
			this.exGridAI = new ExGrid();
			this.Column_AI_1 = new ExGridRoundButtonColumn();
			this.Column_AI_2 = new ExGridRoundButtonColumn();
			this.Column_AI_3 = new ExGridRoundButtonColumn();
			this.Column_AI_4 = new ExGridRoundButtonColumn();
			this.Column_AI_5 = new ExGridRoundButtonColumn();
			this.Column_AI_6 = new ExGridRoundButtonColumn();
			this.Column_AI_7 = new ExGridRoundButtonColumn();
			this.Column_AI_8 = new ExGridRoundButtonColumn();
			this.exGridSM = new ExGrid();
			this.Column_SM_Data = new ExGridRoundButtonColumn();
			this.exGridAO2 = new ExGrid();
			this.exGridRoundButtonColumn1 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn2 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn3 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn4 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn5 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn6 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn7 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn8 = new ExGridRoundButtonColumn();
			this.exGridAO3 = new ExGrid();
			this.exGridRoundButtonColumn9 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn10 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn11 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn12 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn13 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn14 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn15 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn16 = new ExGridRoundButtonColumn();
			this.exGridAO4 = new ExGrid();
			this.exGridRoundButtonColumn17 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn18 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn19 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn20 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn21 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn22 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn23 = new ExGridRoundButtonColumn();
			this.exGridRoundButtonColumn24 = new ExGridRoundButtonColumn();
			this.lblAO = new System.Windows.Forms.Label();
			this.IntervalTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.exGridAO1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridSM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAO3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAO4)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(15, 15);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(385, 20);
			this.lblTitle.TabIndex = 7;
			this.lblTitle.Text = "システム状態";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.Visible = false;
			// 
			// exGridAO1
			// 
			this.exGridAO1.AllowUserToAddRows = false;
			this.exGridAO1.AllowUserToDeleteRows = false;
			this.exGridAO1.AllowUserToResizeColumns = false;
			this.exGridAO1.AllowUserToResizeRows = false;
			this.exGridAO1.BackgroundColor = System.Drawing.Color.White;
			this.exGridAO1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.exGridAO1.ColumnHeadersHeight = 22;
			this.exGridAO1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAO1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							  this.Column_AO_1,
																							  this.Column_AO_2,
																							  this.Column_AO_3,
																							  this.Column_AO_4,
																							  this.Column_AO_5,
																							  this.Column_AO_6,
																							  this.Column_AO_7,
																							  this.Column_AO_8});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAO1.DefaultCellStyle = dataGridViewCellStyle2;
			this.exGridAO1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAO1.EnableHeadersVisualStyles = false;
			this.exGridAO1.GridColor = System.Drawing.Color.Black;
			this.exGridAO1.Location = new System.Drawing.Point(15, 220);
			this.exGridAO1.Name = "exGridAO1";
			this.exGridAO1.RowColHeaderTitle = "AO";
			this.exGridAO1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.exGridAO1.RowHeadersWidth = 70;
			this.exGridAO1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAO1.RowTemplate.Height = 36;
			this.exGridAO1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAO1.Size = new System.Drawing.Size(968, 231);
			this.exGridAO1.TabIndex = 6;
			this.exGridAO1.Tag = "0";
			this.exGridAO1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellValueChanged);
			// 
			// Column_AO_1
			// 
			this.Column_AO_1.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AO_1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_1.HeaderText = "1";
			this.Column_AO_1.Name = "Column_AO_1";
			this.Column_AO_1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AO_1.Round = 5;
			this.Column_AO_1.Width = 112;
			// 
			// Column_AO_2
			// 
			this.Column_AO_2.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AO_2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_2.HeaderText = "2";
			this.Column_AO_2.Name = "Column_AO_2";
			this.Column_AO_2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AO_2.Round = 5;
			this.Column_AO_2.Width = 112;
			// 
			// Column_AO_3
			// 
			this.Column_AO_3.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AO_3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_3.HeaderText = "3";
			this.Column_AO_3.Name = "Column_AO_3";
			this.Column_AO_3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AO_3.Round = 5;
			this.Column_AO_3.Width = 112;
			// 
			// Column_AO_4
			// 
			this.Column_AO_4.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AO_4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_4.HeaderText = "4";
			this.Column_AO_4.Name = "Column_AO_4";
			this.Column_AO_4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AO_4.Round = 5;
			this.Column_AO_4.Width = 112;
			// 
			// Column_AO_5
			// 
			this.Column_AO_5.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AO_5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_5.HeaderText = "5";
			this.Column_AO_5.Name = "Column_AO_5";
			this.Column_AO_5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AO_5.Round = 5;
			this.Column_AO_5.Width = 112;
			// 
			// Column_AO_6
			// 
			this.Column_AO_6.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AO_6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_6.HeaderText = "6";
			this.Column_AO_6.Name = "Column_AO_6";
			this.Column_AO_6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AO_6.Round = 5;
			this.Column_AO_6.Width = 112;
			// 
			// Column_AO_7
			// 
			this.Column_AO_7.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AO_7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_7.HeaderText = "7";
			this.Column_AO_7.Name = "Column_AO_7";
			this.Column_AO_7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AO_7.Round = 5;
			this.Column_AO_7.Width = 112;
			// 
			// Column_AO_8
			// 
			this.Column_AO_8.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AO_8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AO_8.HeaderText = "8";
			this.Column_AO_8.Name = "Column_AO_8";
			this.Column_AO_8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AO_8.Round = 5;
			this.Column_AO_8.Width = 112;
			// 
			// exGridAI
			// 
			this.exGridAI.AllowUserToAddRows = false;
			this.exGridAI.AllowUserToDeleteRows = false;
			this.exGridAI.AllowUserToResizeColumns = false;
			this.exGridAI.AllowUserToResizeRows = false;
			this.exGridAI.BackgroundColor = System.Drawing.Color.White;
			this.exGridAI.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.exGridAI.ColumnHeadersHeight = 22;
			this.exGridAI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							 this.Column_AI_1,
																							 this.Column_AI_2,
																							 this.Column_AI_3,
																							 this.Column_AI_4,
																							 this.Column_AI_5,
																							 this.Column_AI_6,
																							 this.Column_AI_7,
																							 this.Column_AI_8});
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAI.DefaultCellStyle = dataGridViewCellStyle5;
			this.exGridAI.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAI.EnableHeadersVisualStyles = false;
			this.exGridAI.GridColor = System.Drawing.Color.Black;
			this.exGridAI.Location = new System.Drawing.Point(15, 120);
			this.exGridAI.Name = "exGridAI";
			this.exGridAI.RowColHeaderTitle = "AI";
			this.exGridAI.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAI.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.exGridAI.RowHeadersWidth = 70;
			this.exGridAI.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAI.RowTemplate.Height = 36;
			this.exGridAI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAI.Size = new System.Drawing.Size(968, 60);
			this.exGridAI.TabIndex = 5;
			this.exGridAI.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.exGridAI_CellPainting);
			this.exGridAI.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAI_CellValueChanged);
			// 
			// Column_AI_1
			// 
			this.Column_AI_1.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AI_1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_1.HeaderText = "1";
			this.Column_AI_1.Name = "Column_AI_1";
			this.Column_AI_1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AI_1.Round = 6;
			this.Column_AI_1.Width = 112;
			// 
			// Column_AI_2
			// 
			this.Column_AI_2.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AI_2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_2.HeaderText = "2";
			this.Column_AI_2.Name = "Column_AI_2";
			this.Column_AI_2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AI_2.Round = 6;
			this.Column_AI_2.Width = 112;
			// 
			// Column_AI_3
			// 
			this.Column_AI_3.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AI_3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_3.HeaderText = "3";
			this.Column_AI_3.Name = "Column_AI_3";
			this.Column_AI_3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AI_3.Round = 6;
			this.Column_AI_3.Width = 112;
			// 
			// Column_AI_4
			// 
			this.Column_AI_4.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AI_4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_4.HeaderText = "4";
			this.Column_AI_4.Name = "Column_AI_4";
			this.Column_AI_4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AI_4.Round = 6;
			this.Column_AI_4.Width = 112;
			// 
			// Column_AI_5
			// 
			this.Column_AI_5.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AI_5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_5.HeaderText = "5";
			this.Column_AI_5.Name = "Column_AI_5";
			this.Column_AI_5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AI_5.Round = 6;
			this.Column_AI_5.Width = 112;
			// 
			// Column_AI_6
			// 
			this.Column_AI_6.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AI_6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_6.HeaderText = "6";
			this.Column_AI_6.Name = "Column_AI_6";
			this.Column_AI_6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AI_6.Round = 6;
			this.Column_AI_6.Width = 112;
			// 
			// Column_AI_7
			// 
			this.Column_AI_7.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AI_7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_7.HeaderText = "7";
			this.Column_AI_7.Name = "Column_AI_7";
			this.Column_AI_7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AI_7.Round = 6;
			this.Column_AI_7.Width = 112;
			// 
			// Column_AI_8
			// 
			this.Column_AI_8.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_AI_8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_AI_8.HeaderText = "8";
			this.Column_AI_8.Name = "Column_AI_8";
			this.Column_AI_8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_AI_8.Round = 6;
			this.Column_AI_8.Width = 112;
			// 
			// exGridSM
			// 
			this.exGridSM.AllowUserToAddRows = false;
			this.exGridSM.AllowUserToDeleteRows = false;
			this.exGridSM.AllowUserToResizeColumns = false;
			this.exGridSM.AllowUserToResizeRows = false;
			this.exGridSM.BackgroundColor = System.Drawing.Color.White;
			this.exGridSM.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.exGridSM.ColumnHeadersHeight = 22;
			this.exGridSM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridSM.ColumnHeadersVisible = false;
			this.exGridSM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							 this.Column_SM_Data});
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridSM.DefaultCellStyle = dataGridViewCellStyle8;
			this.exGridSM.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridSM.EnableHeadersVisualStyles = false;
			this.exGridSM.GridColor = System.Drawing.Color.Black;
			this.exGridSM.Location = new System.Drawing.Point(15, 45);
			this.exGridSM.Name = "exGridSM";
			this.exGridSM.RowColHeaderTitle = "SM";
			this.exGridSM.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridSM.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.exGridSM.RowHeadersWidth = 70;
			this.exGridSM.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridSM.RowTemplate.Height = 35;
			this.exGridSM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridSM.Size = new System.Drawing.Size(184, 36);
			this.exGridSM.TabIndex = 4;
			this.exGridSM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridSM_CellValueChanged);
			// 
			// Column_SM_Data
			// 
			this.Column_SM_Data.ControlBackColor = System.Drawing.Color.LightGray;
			this.Column_SM_Data.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.Column_SM_Data.HeaderText = "";
			this.Column_SM_Data.Name = "Column_SM_Data";
			this.Column_SM_Data.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.Column_SM_Data.Round = 6;
			this.Column_SM_Data.Text = "Button";
			this.Column_SM_Data.Width = 112;
			// 
			// exGridAO2
			// 
			this.exGridAO2.AllowUserToAddRows = false;
			this.exGridAO2.AllowUserToDeleteRows = false;
			this.exGridAO2.AllowUserToResizeColumns = false;
			this.exGridAO2.AllowUserToResizeRows = false;
			this.exGridAO2.BackgroundColor = System.Drawing.Color.White;
			this.exGridAO2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.exGridAO2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
			this.exGridAO2.ColumnHeadersHeight = 22;
			this.exGridAO2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAO2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							  this.exGridRoundButtonColumn1,
																							  this.exGridRoundButtonColumn2,
																							  this.exGridRoundButtonColumn3,
																							  this.exGridRoundButtonColumn4,
																							  this.exGridRoundButtonColumn5,
																							  this.exGridRoundButtonColumn6,
																							  this.exGridRoundButtonColumn7,
																							  this.exGridRoundButtonColumn8});
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAO2.DefaultCellStyle = dataGridViewCellStyle11;
			this.exGridAO2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAO2.EnableHeadersVisualStyles = false;
			this.exGridAO2.GridColor = System.Drawing.Color.Black;
			this.exGridAO2.Location = new System.Drawing.Point(16, 278);
			this.exGridAO2.Name = "exGridAO2";
			this.exGridAO2.RowColHeaderTitle = "AO";
			this.exGridAO2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO2.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.exGridAO2.RowHeadersWidth = 70;
			this.exGridAO2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAO2.RowTemplate.Height = 36;
			this.exGridAO2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAO2.Size = new System.Drawing.Size(966, 58);
			this.exGridAO2.TabIndex = 8;
			this.exGridAO2.Tag = "1";
			this.exGridAO2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellValueChanged);
			// 
			// exGridRoundButtonColumn1
			// 
			this.exGridRoundButtonColumn1.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn1.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn1.HeaderText = "9";
			this.exGridRoundButtonColumn1.Name = "exGridRoundButtonColumn1";
			this.exGridRoundButtonColumn1.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn1.Round = 5;
			this.exGridRoundButtonColumn1.Width = 112;
			// 
			// exGridRoundButtonColumn2
			// 
			this.exGridRoundButtonColumn2.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn2.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn2.HeaderText = "10";
			this.exGridRoundButtonColumn2.Name = "exGridRoundButtonColumn2";
			this.exGridRoundButtonColumn2.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn2.Round = 5;
			this.exGridRoundButtonColumn2.Width = 112;
			// 
			// exGridRoundButtonColumn3
			// 
			this.exGridRoundButtonColumn3.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn3.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn3.HeaderText = "11";
			this.exGridRoundButtonColumn3.Name = "exGridRoundButtonColumn3";
			this.exGridRoundButtonColumn3.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn3.Round = 5;
			this.exGridRoundButtonColumn3.Width = 112;
			// 
			// exGridRoundButtonColumn4
			// 
			this.exGridRoundButtonColumn4.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn4.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn4.HeaderText = "12";
			this.exGridRoundButtonColumn4.Name = "exGridRoundButtonColumn4";
			this.exGridRoundButtonColumn4.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn4.Round = 5;
			this.exGridRoundButtonColumn4.Width = 112;
			// 
			// exGridRoundButtonColumn5
			// 
			this.exGridRoundButtonColumn5.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn5.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn5.HeaderText = "13";
			this.exGridRoundButtonColumn5.Name = "exGridRoundButtonColumn5";
			this.exGridRoundButtonColumn5.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn5.Round = 5;
			this.exGridRoundButtonColumn5.Width = 112;
			// 
			// exGridRoundButtonColumn6
			// 
			this.exGridRoundButtonColumn6.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn6.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn6.HeaderText = "14";
			this.exGridRoundButtonColumn6.Name = "exGridRoundButtonColumn6";
			this.exGridRoundButtonColumn6.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn6.Round = 5;
			this.exGridRoundButtonColumn6.Width = 112;
			// 
			// exGridRoundButtonColumn7
			// 
			this.exGridRoundButtonColumn7.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn7.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn7.HeaderText = "15";
			this.exGridRoundButtonColumn7.Name = "exGridRoundButtonColumn7";
			this.exGridRoundButtonColumn7.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn7.Round = 5;
			this.exGridRoundButtonColumn7.Width = 112;
			// 
			// exGridRoundButtonColumn8
			// 
			this.exGridRoundButtonColumn8.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn8.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn8.HeaderText = "16";
			this.exGridRoundButtonColumn8.Name = "exGridRoundButtonColumn8";
			this.exGridRoundButtonColumn8.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn8.Round = 5;
			this.exGridRoundButtonColumn8.Width = 112;
			// 
			// exGridAO3
			// 
			this.exGridAO3.AllowUserToAddRows = false;
			this.exGridAO3.AllowUserToDeleteRows = false;
			this.exGridAO3.AllowUserToResizeColumns = false;
			this.exGridAO3.AllowUserToResizeRows = false;
			this.exGridAO3.BackgroundColor = System.Drawing.Color.White;
			this.exGridAO3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.exGridAO3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.exGridAO3.ColumnHeadersHeight = 22;
			this.exGridAO3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAO3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							  this.exGridRoundButtonColumn9,
																							  this.exGridRoundButtonColumn10,
																							  this.exGridRoundButtonColumn11,
																							  this.exGridRoundButtonColumn12,
																							  this.exGridRoundButtonColumn13,
																							  this.exGridRoundButtonColumn14,
																							  this.exGridRoundButtonColumn15,
																							  this.exGridRoundButtonColumn16});
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAO3.DefaultCellStyle = dataGridViewCellStyle14;
			this.exGridAO3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAO3.EnableHeadersVisualStyles = false;
			this.exGridAO3.GridColor = System.Drawing.Color.Black;
			this.exGridAO3.Location = new System.Drawing.Point(16, 335);
			this.exGridAO3.Name = "exGridAO3";
			this.exGridAO3.RowColHeaderTitle = "AO";
			this.exGridAO3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle15.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO3.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
			this.exGridAO3.RowHeadersWidth = 70;
			this.exGridAO3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAO3.RowTemplate.Height = 36;
			this.exGridAO3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAO3.Size = new System.Drawing.Size(966, 58);
			this.exGridAO3.TabIndex = 9;
			this.exGridAO3.Tag = "2";
			this.exGridAO3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellValueChanged);
			// 
			// exGridRoundButtonColumn9
			// 
			this.exGridRoundButtonColumn9.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn9.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn9.HeaderText = "17";
			this.exGridRoundButtonColumn9.Name = "exGridRoundButtonColumn9";
			this.exGridRoundButtonColumn9.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn9.Round = 5;
			this.exGridRoundButtonColumn9.Width = 112;
			// 
			// exGridRoundButtonColumn10
			// 
			this.exGridRoundButtonColumn10.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn10.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn10.HeaderText = "18";
			this.exGridRoundButtonColumn10.Name = "exGridRoundButtonColumn10";
			this.exGridRoundButtonColumn10.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn10.Round = 5;
			this.exGridRoundButtonColumn10.Width = 112;
			// 
			// exGridRoundButtonColumn11
			// 
			this.exGridRoundButtonColumn11.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn11.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn11.HeaderText = "19";
			this.exGridRoundButtonColumn11.Name = "exGridRoundButtonColumn11";
			this.exGridRoundButtonColumn11.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn11.Round = 5;
			this.exGridRoundButtonColumn11.Width = 112;
			// 
			// exGridRoundButtonColumn12
			// 
			this.exGridRoundButtonColumn12.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn12.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn12.HeaderText = "20";
			this.exGridRoundButtonColumn12.Name = "exGridRoundButtonColumn12";
			this.exGridRoundButtonColumn12.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn12.Round = 5;
			this.exGridRoundButtonColumn12.Width = 112;
			// 
			// exGridRoundButtonColumn13
			// 
			this.exGridRoundButtonColumn13.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn13.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn13.HeaderText = "21";
			this.exGridRoundButtonColumn13.Name = "exGridRoundButtonColumn13";
			this.exGridRoundButtonColumn13.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn13.Round = 5;
			this.exGridRoundButtonColumn13.Width = 112;
			// 
			// exGridRoundButtonColumn14
			// 
			this.exGridRoundButtonColumn14.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn14.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn14.HeaderText = "22";
			this.exGridRoundButtonColumn14.Name = "exGridRoundButtonColumn14";
			this.exGridRoundButtonColumn14.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn14.Round = 5;
			this.exGridRoundButtonColumn14.Width = 112;
			// 
			// exGridRoundButtonColumn15
			// 
			this.exGridRoundButtonColumn15.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn15.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn15.HeaderText = "23";
			this.exGridRoundButtonColumn15.Name = "exGridRoundButtonColumn15";
			this.exGridRoundButtonColumn15.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn15.Round = 5;
			this.exGridRoundButtonColumn15.Width = 112;
			// 
			// exGridRoundButtonColumn16
			// 
			this.exGridRoundButtonColumn16.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn16.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn16.HeaderText = "24";
			this.exGridRoundButtonColumn16.Name = "exGridRoundButtonColumn16";
			this.exGridRoundButtonColumn16.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn16.Round = 5;
			this.exGridRoundButtonColumn16.Width = 112;
			// 
			// exGridAO4
			// 
			this.exGridAO4.AllowUserToAddRows = false;
			this.exGridAO4.AllowUserToDeleteRows = false;
			this.exGridAO4.AllowUserToResizeColumns = false;
			this.exGridAO4.AllowUserToResizeRows = false;
			this.exGridAO4.BackgroundColor = System.Drawing.Color.White;
			this.exGridAO4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.exGridAO4.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle16.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
			this.exGridAO4.ColumnHeadersHeight = 22;
			this.exGridAO4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridAO4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							  this.exGridRoundButtonColumn17,
																							  this.exGridRoundButtonColumn18,
																							  this.exGridRoundButtonColumn19,
																							  this.exGridRoundButtonColumn20,
																							  this.exGridRoundButtonColumn21,
																							  this.exGridRoundButtonColumn22,
																							  this.exGridRoundButtonColumn23,
																							  this.exGridRoundButtonColumn24});
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridAO4.DefaultCellStyle = dataGridViewCellStyle17;
			this.exGridAO4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridAO4.EnableHeadersVisualStyles = false;
			this.exGridAO4.GridColor = System.Drawing.Color.Black;
			this.exGridAO4.Location = new System.Drawing.Point(16, 392);
			this.exGridAO4.Name = "exGridAO4";
			this.exGridAO4.RowColHeaderTitle = "AO";
			this.exGridAO4.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle18.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridAO4.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
			this.exGridAO4.RowHeadersWidth = 70;
			this.exGridAO4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridAO4.RowTemplate.Height = 36;
			this.exGridAO4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridAO4.Size = new System.Drawing.Size(966, 58);
			this.exGridAO4.TabIndex = 10;
			this.exGridAO4.Tag = "3";
			this.exGridAO4.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridAO_CellValueChanged);
			// 
			// exGridRoundButtonColumn17
			// 
			this.exGridRoundButtonColumn17.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn17.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn17.HeaderText = "25";
			this.exGridRoundButtonColumn17.Name = "exGridRoundButtonColumn17";
			this.exGridRoundButtonColumn17.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn17.Round = 5;
			this.exGridRoundButtonColumn17.Width = 112;
			// 
			// exGridRoundButtonColumn18
			// 
			this.exGridRoundButtonColumn18.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn18.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn18.HeaderText = "26";
			this.exGridRoundButtonColumn18.Name = "exGridRoundButtonColumn18";
			this.exGridRoundButtonColumn18.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn18.Round = 5;
			this.exGridRoundButtonColumn18.Width = 112;
			// 
			// exGridRoundButtonColumn19
			// 
			this.exGridRoundButtonColumn19.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn19.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn19.HeaderText = "27";
			this.exGridRoundButtonColumn19.Name = "exGridRoundButtonColumn19";
			this.exGridRoundButtonColumn19.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn19.Round = 5;
			this.exGridRoundButtonColumn19.Width = 112;
			// 
			// exGridRoundButtonColumn20
			// 
			this.exGridRoundButtonColumn20.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn20.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn20.HeaderText = "28";
			this.exGridRoundButtonColumn20.Name = "exGridRoundButtonColumn20";
			this.exGridRoundButtonColumn20.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn20.Round = 5;
			this.exGridRoundButtonColumn20.Width = 112;
			// 
			// exGridRoundButtonColumn21
			// 
			this.exGridRoundButtonColumn21.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn21.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn21.HeaderText = "29";
			this.exGridRoundButtonColumn21.Name = "exGridRoundButtonColumn21";
			this.exGridRoundButtonColumn21.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn21.Round = 5;
			this.exGridRoundButtonColumn21.Width = 112;
			// 
			// exGridRoundButtonColumn22
			// 
			this.exGridRoundButtonColumn22.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn22.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn22.HeaderText = "30";
			this.exGridRoundButtonColumn22.Name = "exGridRoundButtonColumn22";
			this.exGridRoundButtonColumn22.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn22.Round = 5;
			this.exGridRoundButtonColumn22.Width = 112;
			// 
			// exGridRoundButtonColumn23
			// 
			this.exGridRoundButtonColumn23.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn23.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn23.HeaderText = "31";
			this.exGridRoundButtonColumn23.Name = "exGridRoundButtonColumn23";
			this.exGridRoundButtonColumn23.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn23.Round = 5;
			this.exGridRoundButtonColumn23.Width = 112;
			// 
			// exGridRoundButtonColumn24
			// 
			this.exGridRoundButtonColumn24.ControlBackColor = System.Drawing.Color.LightGray;
			this.exGridRoundButtonColumn24.DisableBackColor = System.Drawing.SystemColors.GrayText;
			this.exGridRoundButtonColumn24.HeaderText = "32";
			this.exGridRoundButtonColumn24.Name = "exGridRoundButtonColumn24";
			this.exGridRoundButtonColumn24.ReadOnlyDisplayMode = SX2000Ctrl.EnumReadOnlyDisplayMode.White;
			this.exGridRoundButtonColumn24.Round = 5;
			this.exGridRoundButtonColumn24.Width = 112;
			// 
			// lblAO
			// 
			this.lblAO.BackColor = System.Drawing.Color.LightBlue;
			this.lblAO.ForeColor = System.Drawing.Color.Black;
			this.lblAO.Location = new System.Drawing.Point(17, 222);
			this.lblAO.Name = "lblAO";
			this.lblAO.Size = new System.Drawing.Size(67, 226);
			this.lblAO.TabIndex = 11;
			this.lblAO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblAO.Paint += new System.Windows.Forms.PaintEventHandler(this.lblAO_Paint);
			// 
			// IntervalTimer
			// 
			this.IntervalTimer.Tick += new System.EventHandler(this.IntervalTimer_Tick);
			// 
			// SystemState
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.lblAO);
			this.Controls.Add(this.exGridAO4);
			this.Controls.Add(this.exGridAO3);
			this.Controls.Add(this.exGridAO2);
			this.Controls.Add(this.exGridAO1);
			this.Controls.Add(this.exGridAI);
			this.Controls.Add(this.exGridSM);
			this.Controls.Add(this.lblTitle);
			this.Name = "SystemState";
			this.Size = new System.Drawing.Size(1007, 471);
			((System.ComponentModel.ISupportInitialize)(this.exGridAO1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridSM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAO2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAO3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridAO4)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds IntervalTimer, which InitializeComponent creates with
			// this.components as its container.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// タブ移動用
		/// </summary>
		/// <param name="bPrev"></param>
		private void SetCurrentCell(bool bPrev)
		{
			// Tab moves between grids only at the first or last cell. Within a grid, the grid
			// handles the key itself. When nothing is focused, focus goes to the last AO cell.
			if(this.ActiveControl != null && this.ActiveControl.Focused)
			{
				// bPrev comes from TabkeyFilter's Shift state, so true means Shift+Tab.
				if(bPrev)
				{
					// Backwards, only grids AO2 to AO4 are linked: on their first column the
					// current cell jumps to the last cell of the grid above.
					if(exGridAO2.Focused && exGridAO2.CurrentCell.ColumnIndex == 0)
					{
						exGridAO1.CurrentCell = exGridAO1.Rows[0].Cells[exGridAO1.Columns.Count-1];
					}
					if(exGridAO3.Focused && exGridAO3.CurrentCell.ColumnIndex == 0)
					{
						exGridAO2.CurrentCell = exGridAO2.Rows[0].Cells[exGridAO2.Columns.Count-1];
					}
					if(exGridAO4.Focused && exGridAO4.CurrentCell.ColumnIndex == 0)
					{
						exGridAO3.CurrentCell = exGridAO3.Rows[0].Cells[exGridAO3.Columns.Count-1];
					}
					// Debug.WriteLine is conditional on DEBUG, so release builds drop these
					// traces.
					Debug.WriteLine("Prev");
				}
				else
				{
					// The SM grid has a single cell, so any forward Tab from it goes to the first
					// AI cell.
					if(exGridSM.Focused)
					{
						exGridAI.CurrentCell = exGridAI.Rows[0].Cells[0];
					}
					// Forward, the last column of each grid hands over to column 0 of the next
					// one, in the order SM, AI, AO1, AO2, AO3, AO4.
					if(exGridAI.Focused && exGridAI.CurrentCell.ColumnIndex == exGridAI.Columns.Count-1)
					{
						exGridAO1.CurrentCell = exGridAO1.Rows[0].Cells[0];
					}
					if(exGridAO1.Focused && exGridAO1.CurrentCell.ColumnIndex == exGridAO1.Columns.Count-1)
					{
						exGridAO2.CurrentCell = exGridAO2.Rows[0].Cells[0];
					}
					if(exGridAO2.Focused && exGridAO2.CurrentCell.ColumnIndex == exGridAO2.Columns.Count-1)
					{
						exGridAO3.CurrentCell = exGridAO3.Rows[0].Cells[0];
					}
					if(exGridAO3.Focused && exGridAO3.CurrentCell.ColumnIndex == exGridAO3.Columns.Count-1)
					{
						exGridAO4.CurrentCell = exGridAO4.Rows[0].Cells[0];
					}
					Debug.WriteLine("Next");
				}
			}
			else
			{
				exGridAO4.CurrentCell = exGridAO4.Rows[0].Cells[exGridAO4.Columns.Count-1];
			}
		}

		/// <summary>
		/// 表示/非表示で徐理移行
		/// </summary>
		/// <param name="e"></param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			// Becoming visible subscribes to the link, and hiding unsubscribes and stops the feed.
			// Every show must be matched by a hide, or the handlers are added twice and each
			// message redraws twice.
			if(this.Visible)
			{
				// InitGrid must come first. Setting RowCount to 1 there creates the Rows[0] that
				// DispStatusData indexes.
				InitGrid();
				DispStatusData();
				// The handlers are attached only after the first draw, so a message cannot redraw
				// grids that have not been laid out yet.
				CommSM.TCP.Receive += this.m_ReceiveHandler; 
				CommSM.TCP.Connected += this.m_ConnectHandler; 
				CommSM.TCP.Error += this.m_ErrorHandler; 
				// When already connected, the control stays disabled until the timer tick starts
				// the status feed. This keeps clicks from opening windows before any data has
				// arrived.
				if(CommSM.TCP.IsConnect)
				{
					this.Enabled = false;
					IntervalTimer.Enabled = true;
				}
				else
				{
					this.Enabled = true;
				}
				// The Tab filter is application-wide, so it is registered only while visible and
				// removed first on hide.
				Application.AddMessageFilter(m_Filter);
			}
			else
			{
				// Stopping the feed before detaching the handlers means no new status is requested
				// for a hidden control.
				Application.RemoveMessageFilter(m_Filter);
				CommSM.TCP.StopSystemState();
				CommSM.TCP.Receive -= this.m_ReceiveHandler; 
				CommSM.TCP.Connected -= this.m_ConnectHandler; 
				CommSM.TCP.Error -= this.m_ErrorHandler; 
				// The busy cursor covers the loop that closes the detail windows, and it is reset
				// right after.
				this.Cursor = Cursors.AppStarting;
				// All detail windows are closed on hide, because they would otherwise keep showing
				// data that is no longer refreshed.
				for(int i = 0; i < m_UnitStates.Length; i++)
				{
					// A window the user already closed is disposed, so it is skipped rather than
					// closed twice.
					if(m_UnitStates[i] != null && !m_UnitStates[i].IsDisposed)
					{
						m_UnitStates[i].Close();
						m_UnitStates[i].Dispose();
						// Clearing the slot makes UnitStates_ShowStatus build a fresh window the
						// next time.
						m_UnitStates[i] = null;
					}
				}
				this.Cursor = Cursors.Default;
			}
			// The base call comes last, so VisibleChanged subscribers see the grids already set up
			// or the windows already closed.
			base.OnVisibleChanged (e);
		}

		/// <summary>
		/// 画面をクリアする
		/// </summary>
		private void InitGrid()
		{
			// Fonts and texts are read from the current language each time the control is shown,
			// so a language change applies on the next show.
			SystemStatusLang SuLang = Language.Current.SysSts;
			// m_bNoUpdate is raised while the cells are rebuilt and lowered again once they are
			// filled.
			m_bNoUpdate = true;
			exGridSM.Font= SuLang.MainGridSM.Font;
			// One row is created here, and every later Rows[0] access depends on it.
			exGridSM.RowCount = 1;
			exGridSM.Rows[0].Cells[0].Style.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			// Height 38 fits the single row of this header-less grid plus its border.
			exGridSM.Size = new System.Drawing.Size(184, 36+2);
			exGridSM.Rows[0].HeaderCell.Value = SuLang.MainGridSM.Text;	// 余白調整のため

			exGridAI.RowCount = 1;
			exGridAI.Font = SuLang.MainGridAI.Font;
			exGridAI.RowColHeaderTitle = SuLang.MainGridAI.Text;
			// This relies on exGridAI having at least AI_MAX columns. The designer creates 8.
			for(int col = 0; col < SX2000DEF.AI_MAX; col++)
			{
				exGridAI.Rows[0].Cells[col].Style.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			}

			exGridAO1.Font = SuLang.MainGridAO.Font;
			lblAO.Font = SuLang.MainGridAO.Font;

			// Order matters: the index is the group number that matches each grid's Tag.
			ExGrid[] grid = {exGridAO1, exGridAO2, exGridAO3, exGridAO4};
			// AO_MAX/8 gives the number of AO grids, each showing 8 units. The grid array has 4
			// entries, so AO_MAX must not exceed 32.
			for(int gridNo = 0; gridNo < SX2000DEF.AO_MAX/8; gridNo++)
			{
				// Row and header heights are reset to 36 and 22 because the layout below computes
				// positions from these values.
				grid[gridNo].RowCount = 1;
				for(int col = 0; col < 8; col++)
				{
					grid[gridNo].Rows[0].Cells[col].Style.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
				}
				grid[gridNo].Font = SuLang.MainGridAO.Font;
				grid[gridNo].Rows[0].Height = 36;
				grid[gridNo].ColumnHeadersHeight = 22;
			}

			// For 8 AI units, the size is 112*8 + 70 + 2 = 968 wide and 22 + 36 + 2 = 60 high, the
			// same as the designer size.
			exGridAI.Size = new System.Drawing.Size(
				(exGridAI.Columns[0].Width * SX2000DEF.AI_MAX) + exGridAI.RowHeadersWidth + 2, 
				exGridAI.ColumnHeadersHeight + exGridAI.RowTemplate.Height + 2);
			// The first AO grid is made tall enough to span all four row blocks. Grids 2 to 4 are
			// then laid over it, each one row block (36 + 22 = 58) lower. They overlap by 1 pixel
			// so the borders meet.
			exGridAO1.Size = new System.Drawing.Size(
				exGridAO1.Columns[0].Width * 8 + exGridAO1.RowHeadersWidth + 2,
				(exGridAO1.RowTemplate.Height + exGridAO1.ColumnHeadersHeight) * 4 - 1);
			// AO1 comes out 968 wide and (36 + 22)*4 - 1 = 231 high. For grids 2 to 4, this holds
			// the 58-pixel height of one header plus one row.
			int org_height;
			// Starts 1 pixel right of AO1 and below AO1's header and first row, for example Y =
			// 220 + 22 + 36 = 278.
			Point pt = new Point(exGridAO1.Location.X +1, exGridAO1.Location.Y + exGridAO1.ColumnHeadersHeight + exGridAO1.RowTemplate.Height);
			for(int gridNo = 1; gridNo < 4; gridNo++)
			{
				// For each of grids 2 to 4, the width is 112*8 + 70 = 966 with no border
				// allowance, and the height is 22 + 36 = 58.
				org_height = (grid[gridNo].RowTemplate.Height + grid[gridNo].ColumnHeadersHeight);
				grid[gridNo].Location = pt;
				grid[gridNo].Size = new System.Drawing.Size(
					exGridAO1.Columns[0].Width * 8 + grid[gridNo].RowHeadersWidth,
					org_height);
				// Each grid moves down by 57, giving Y = 278, 335 and 392, the same as the
				// designer locations.
				pt.Y = org_height + pt.Y - 1;
			}
			// The AO label covers the row-header strip of the stacked grids, so a single "AO"
			// caption spans all four.
			lblAO.Size = new System.Drawing.Size(exGridAO1.RowHeadersWidth-2, exGridAO1.Height- 4);
			m_bNoUpdate = false;
		}

		/// <summary>
		/// 状態表示
		/// </summary>
		private void DispStatusData()
		{
			ExGridRoundButtonCell cell;
			int count;
			int no;
			ExGrid[] grid = {exGridAO1, exGridAO2, exGridAO3, exGridAO4};
			SystemStatusLang SuLang = Language.Current.SysSts;

			m_bNoUpdate = true;

			// SMUnitState's static helpers decide the SM text and whether the cell is shown as an
			// error.
			cell = (ExGridRoundButtonCell)exGridSM.Rows[0].Cells[0];
			cell.Text = SMUnitState.GetStatus(m_Connect, m_Failure);
			if(SMUnitState.IsError(m_Connect, m_Failure))
			{
				cell.ControlBackColor = ErrorColor;
			}
			else
			{
				cell.ControlBackColor = NormalColor;
			}
			// A zero SM version leaves the button read-only and gray, and any other version
			// enables it.
			if(m_Connect.SM.ver.Version == 0)
			{
				cell.ReadOnly = true;
				cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.LightGray;
			}
			else
			{
				cell.ReadOnly = false;
				cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.White;
			}
			
			byte bViewEnable, bViewEmerAll; 
			// A link failure is shown only while the unit's link flag is set. Otherwise the cell
			// shows the unit's own status code, and any code other than 0 is shown red.
			for(int ai = 0; ai < SX2000DEF.AI_MAX; ai++)
			{
				// The unit's link flag decides whether a LINK failure is shown at all.
				bViewEnable = m_Connect.AI[ai].Link.Connect;
				cell = (ExGridRoundButtonCell)exGridAI.Rows[0].Cells[ai];
				if(bViewEnable != 0 && m_Failure.AI[ai].Status == (byte)AIFailure.eStatus.LINK )
				{
					cell.Text = SuLang.get_StatusStatus((int)AIFailure.eStatus.LINK).Text;
					cell.ControlBackColor = ErrorColor;
				}
				else
				{
					// With no link failure shown, the text comes from the unit's status code.
					cell.Text = SuLang.get_StatusCorrect(m_Connect.AI[ai].Status).Text;
					if(m_Connect.AI[ai].Status != 0)
					{
						cell.ControlBackColor = ErrorColor;
					}
					else
					{
						cell.ControlBackColor = NormalColor;
					}
				}


				// Columns at or beyond the configured AI count are made read-only with a blank
				// header, so clicking them opens nothing.
				if(ai < m_Connect.AICount())
				{
					cell.ReadOnly = false;
					cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.White;
					exGridAI.Columns[ai].HeaderText = string.Format("{0}", ai + 1);
				}
				else
				{
					cell.ReadOnly = true;
					cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.LightGray;
					exGridAI.Columns[ai].HeaderText = "";
				}
			}

			// Unit numbers at or above the configured AO count get a blank header and a read-only
			// cell.
			count = m_Connect.AOCount();

			for(int gridNo = 0; gridNo < SX2000DEF.AO_MAX/8; gridNo++)
			{
				// no is the unit number of the grid's first column. For example, grid 2 starts at
				// unit 16, shown with header "17".
				no = gridNo * 8;

				for(int col = 0; col < 8; col++)
				{
					// 24V異常表示状態取得
					bViewEmerAll = m_Connect.Emer24V[no];
					// Both the 24V flag and the link flag are read for unit no, the same index as
					// the cell.
					bViewEnable = m_Connect.AO[no].Link.Connect;
					cell = (ExGridRoundButtonCell)grid[gridNo].Rows[0].Cells[col];
					// A 24V alarm takes priority over a link failure, which takes priority over
					// the unit's own status.
					if(bViewEnable != 0 && bViewEmerAll == 1)
					{
						// The 24V alarm text comes from the language indexer, not from
						// get_StatusStatus like the link failure text.
						cell.Text = SuLang[(int)SSMFailure.eStatus.EMER24].Text;
						cell.ControlBackColor = ErrorColor;
					}
					else 
					{
						if(bViewEnable != 0 && m_Failure.AO[no].Status == (byte)AOFailure.eStatus.LINK)
						{
							cell.Text = SuLang.get_StatusStatus((int)AOFailure.eStatus.LINK).Text;
							cell.ControlBackColor = ErrorColor;
						}
						else
						{
							cell.Text = SuLang.get_StatusCorrect(m_Connect.AO[no].Status).Text;
							if(m_Connect.AO[no].Status != 0)
							{
								cell.ControlBackColor = ErrorColor;
							}
							else
							{
								cell.ControlBackColor = NormalColor;
							}
						}
					}

					if(no < count)
					{
						cell.ReadOnly = false;
						cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.White;
						grid[gridNo].Columns[col].HeaderText = string.Format("{0}", no + 1);
					}
					else
					{
						cell.ReadOnly = true;
						cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.LightGray;
						grid[gridNo].Columns[col].HeaderText = "";
					}
					// no advances once per column, so it runs from gridNo*8 to gridNo*8+7 within
					// each grid.
					no++;
				}
			}
			
			m_bNoUpdate = false;

			// The grids are repainted explicitly so the new texts and colours appear without
			// waiting for other paint triggers.
			exGridSM.Invalidate();
			exGridAI.Invalidate();
			// Column -1 is the AI row header drawn in exGridAI_CellPainting. It is invalidated
			// separately so its title is repainted.
			exGridAI.InvalidateCell(-1, 0);
			exGridAO1.Invalidate();
			exGridAO2.Invalidate();
			exGridAO3.Invalidate();
			exGridAO4.Invalidate();
		}

		/// <summary>
		/// 状態画面更新
		/// </summary>
		private void UpdateStatusDetail()
		{
			// Called after every failure message, this pushes the current data objects into each
			// open detail window and redraws it. Closed windows are skipped.
			for(int i = 0; i < m_UnitStates.Length; i++)
			{
				if(m_UnitStates[i] != null && !m_UnitStates[i].IsDisposed)
				{
					m_UnitStates[i].ConnectData = m_Connect;
					m_UnitStates[i].FailureData = m_Failure;
					m_UnitStates[i].DisplayStatus();
				}
			}
		}

		private void exGridAI_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			// RowColの描画
			if(e.ColumnIndex == -1)
			{
				// The header rectangle is stretched down over every row, so one title cell covers
				// the whole AI row header.
				Rectangle rc = exGridAI.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
				// The top edge moves down 1 pixel and the height shrinks by 1 before the rows are
				// added. The rectangle then spans the header and every row: 21 + 36 = 57 for the
				// single row.
				rc.Y++;
				rc.Height--;
				for(int i=0; i<exGridAI.RowCount; i++)
				{
					rc.Height += exGridAI.Rows[i].Height;
				}
				string str = exGridAI.RowColHeaderTitle;

				// The header cell style supplies the colours, so the custom title keeps the light
				// blue used for the other headers.
				Brush backBrush = new SolidBrush(e.CellStyle.BackColor);
				Pen pBorder = new Pen(e.CellStyle.ForeColor);
				e.Graphics.FillRectangle(backBrush, rc);
				ExGridCellRendar.DrawText(e.Graphics, str, rc, e.State, e.CellStyle);

				// Line
				rc.Y--;
				rc.Width--;
				e.Graphics.DrawRectangle(pBorder, rc);
				// Handled stops the grid from painting its own header over the title.
				e.Handled = true;

			}
		}

		private void exGridSM_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// The SM grid has only cell (0,0), and it always opens the single SM detail window.
			if(e.ColumnIndex == 0 && e.RowIndex == 0)
			{
				UnitStates_ShowStatus(this, EnumStatusKind.SM, 0, 0);
			}
		}

		private void exGridAI_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Column -1 is the row header, which is not a unit.
			if(e.ColumnIndex != -1 && e.RowIndex == 0)
			{
				int no;
				no = e.ColumnIndex;
				// A change in a column beyond the configured AI count opens nothing.
				if(no < m_Connect.AICount())
				{
					UnitStates_ShowStatus(this, EnumStatusKind.AI, no, 0);
				}
			}
		}

		private void exGridAO_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			int no;
			// AO_MAX/4 is the number of columns per grid, for example 32/4 = 8. This only agrees
			// with the 8 used in InitGrid while AO_MAX is 32.
			int vMax = SX2000DEF.AO_MAX / 4;
			// The grid Tag holds the group index 0 to 3 as a string. A grid without a numeric Tag
			// would throw here.
			int grouptag = int.Parse((string)((ExGrid)sender).Tag);
			// Columns outside 0 to vMax-1 and rows other than 0 are ignored.
			if(0 <= e.ColumnIndex && e.ColumnIndex < vMax)
			{
				if(e.RowIndex == 0)
				{
					// For example, column 2 in grid Tag "1" is unit 2 + 1*8 = 10.
					no = e.ColumnIndex + (grouptag * vMax);
					// Units beyond the configured AO count open nothing, even though their cells
					// exist.
					if(no < m_Connect.AOCount())
					{
						UnitStates_ShowStatus(this, EnumStatusKind.AO, no, 0);
					}
				}
			}
		}

		/// <summary>
		/// Maps a unit kind and unit number to a slot in m_UnitStates. Each kind owns a block sized
		/// by AI_MAX or AO_MAX, and SM, DCPowerSM and DSLinkSM own one slot each. Called with NONE
		/// it hits the default branch and returns one past the last block, which is why the
		/// constructor uses it as the array length. Blocks must not overlap, so changing one offset
		/// means shifting every later one.
		/// </summary>
		private int GetUnitStatesIndex(EnumStatusKind kind, int no)
		{
			// With AI_MAX 8 and AO_MAX 32, the slots are SM 0, AI 1-8, AO 9-40, RM 41-48, AMP
			// 49-80, CI 81-112, CO 113-144, DCPowerSM 145, DCPowerAI 146-153, DCPowerAO 154-185,
			// DSLinkSM 186, DSLinkAO 187-218, and NONE returns 219. RM and DCPowerAI blocks are
			// AI_MAX wide, and the other multi-slot blocks are AO_MAX wide.
			int idx = 0;
			switch(kind)
			{
				case EnumStatusKind.SM:
					idx = 0;
					break;
				case EnumStatusKind.AI:
					idx = 1;
					break;
				case EnumStatusKind.AO:
					idx = 1+SX2000DEF.AI_MAX;
					break;
				case EnumStatusKind.RM:
					idx = 1+SX2000DEF.AI_MAX+SX2000DEF.AO_MAX;
					break;
				case EnumStatusKind.AMP:
					idx = 1+(SX2000DEF.AI_MAX*2)+SX2000DEF.AO_MAX;
					break;
				case EnumStatusKind.CI:
					idx = 1+(SX2000DEF.AI_MAX*2)+(SX2000DEF.AO_MAX*2);
					break;
				case EnumStatusKind.CO:
					idx = 1+(SX2000DEF.AI_MAX*2)+(SX2000DEF.AO_MAX*3);
					break;
				case EnumStatusKind.DCPowerSM:
					idx = 1+(SX2000DEF.AI_MAX*2)+(SX2000DEF.AO_MAX*4);
					break;
				case EnumStatusKind.DCPowerAI:
					idx = 2+(SX2000DEF.AI_MAX*2)+(SX2000DEF.AO_MAX*4);
					break;
				case EnumStatusKind.DCPowerAO:
					idx = 2+(SX2000DEF.AI_MAX*3)+(SX2000DEF.AO_MAX*4);
					break;
				case EnumStatusKind.DSLinkSM:
					idx = 2+(SX2000DEF.AI_MAX*3)+(SX2000DEF.AO_MAX*5);
					break;
				case EnumStatusKind.DSLinkAO:
					idx = 3+(SX2000DEF.AI_MAX*3)+(SX2000DEF.AO_MAX*5);
					break;
				// NONE and any kind not listed above return the total slot count.
				default:
					idx = 3+(SX2000DEF.AI_MAX*3)+(SX2000DEF.AO_MAX*6);
					break;
			}
			// The unit number is added unchecked, so a number at or above its block size lands in
			// the next kind's slot.
			return idx + no;
		}

		/// <summary>
		/// 状態表示画面を表示する
		/// </summary>
		/// <param name="kind">ユニット種別を指定します</param>
		/// <param name="no">ユニット番号を指定します</param>
		/// <param name="no2">追加データ用、現在無し</param>
		private void UnitStates_ShowStatus(object sender, EnumStatusKind kind, int no, int no2)
		{
			// One window per kind and unit. A second click on the same unit reuses that window and
			// brings it forward instead of opening another.
			int idx = GetUnitStatesIndex(kind, no);

			// A window the user has closed is disposed, so it is recreated here rather than shown
			// again.
			if(m_UnitStates[idx] == null || m_UnitStates[idx].IsDisposed)
			{
				// The concrete window type is chosen by kind. DCPowerSM and DSLinkSM ignore no and
				// always pass 0, and only CI and CO receive no2.
				switch(kind)
				{
					case EnumStatusKind.SM:
						m_UnitStates[idx] = new SMUnitState();
						break;
					case EnumStatusKind.AI:
						m_UnitStates[idx] = new AIUnitState(no);
						break;
					case EnumStatusKind.AO:
						m_UnitStates[idx] = new AOUnitState(no);
						break;
					case EnumStatusKind.RM:
						m_UnitStates[idx] = new RMAmpState(RMAmpState.EnumUnitType.RM, no);
						break;
					case EnumStatusKind.AMP:
						m_UnitStates[idx] = new RMAmpState(RMAmpState.EnumUnitType.AMP, no);
						break;
					case EnumStatusKind.CI:
						m_UnitStates[idx] = new UnitFailureState(UnitFailureState.EnumUnitType.CI, no, no2);
						break;
					case EnumStatusKind.CO:
						m_UnitStates[idx] = new UnitFailureState(UnitFailureState.EnumUnitType.CO, no, no2);
						break;
					case EnumStatusKind.DCPowerSM:
						m_UnitStates[idx] = new DCPowerState(DCPowerState.EnumUnitType.SM, 0);
						break;
					case EnumStatusKind.DCPowerAI:
						m_UnitStates[idx] = new DCPowerState(DCPowerState.EnumUnitType.AI, no);
						break;
					case EnumStatusKind.DCPowerAO:
						m_UnitStates[idx] = new DCPowerState(DCPowerState.EnumUnitType.AO, no);
						break;
					case EnumStatusKind.DSLinkSM:
						m_UnitStates[idx] = new DSLinkState(DSLinkState.EnumUnitType.SM, 0);
						break;
					case EnumStatusKind.DSLinkAO:
						m_UnitStates[idx] = new DSLinkState(DSLinkState.EnumUnitType.AO, no);
						break;
				}
				// Detail windows can ask to open other detail windows through this same method, so
				// their slots come from the same array.
				m_UnitStates[idx].ShowStatus += new ShowStatusEventHandler(UnitStates_ShowStatus);
			}
			// Data is set again on every call because m_Connect and m_Failure are replaced, not
			// updated in place, whenever a message arrives.
			m_UnitStates[idx].ConnectData = m_Connect;
			m_UnitStates[idx].FailureData = m_Failure;
			// Show is modeless, so this returns at once and the window keeps being refreshed by
			// UpdateStatusDetail.
			if(m_UnitStates[idx].Visible)
			{
				m_UnitStates[idx].Activate();
			}
			else
			{
				m_UnitStates[idx].Show();
			}
		}

		/// <summary>
		/// 起動チェック用
		/// </summary>
		private void IntervalTimer_Tick(object sender, System.EventArgs e)
		{
			// The timer is switched off first, so the tick runs only once per show.
			IntervalTimer.Enabled = false;
			// The control may have been hidden before the tick fired. In that case the feed must
			// not be started.
			if(this.Visible)
			{
				// If the link dropped during the delay, this tick neither starts the feed nor
				// re-enables the control.
				if(CommSM.TCP.IsConnect)
				{
					CommSM.TCP.StartSystemState();
					this.Enabled = true;
				}
			}
		}

		/// <summary>
		/// 通信接続監視
		/// </summary>
		private void TCP_Connect(object sender, int Connect)
		{
			// After a reconnect the status feed is requested again, since the link does not resume
			// it on its own.
			if(Connect == 1)
			{
				// Connect values other than 1 are ignored here. The handler is attached only while
				// the control is visible.
				CommSM.TCP.StartSystemState();
			}
		}

		/// <summary>
		/// 受信イベント
		/// </summary>
		private void TCP_Receive(object sender, TcpConnectSM.ReceiveType type,
			object data)
		{
			// Message types other than these two are ignored. A data object of the wrong type
			// would make the cast throw.
			switch(type)
			{
					// システム接続
				case TcpConnectSM.ReceiveType.SYS_CONNECT://->状態
					// A connect message only stores the data. The screen is redrawn when the
					// failure message comes, so both are shown together.
					m_Connect = (SystemConnect)data;
					break;
					// システム故障
				case TcpConnectSM.ReceiveType.SYS_FAILURE://->状態
					// Each failure message triggers a full redraw and pushes the new data to every
					// open detail window.
					m_Failure = (SystemFailure)data;
					DispStatusData();
					UpdateStatusDetail();
					break;
			}
		}

		/// <summary>
		/// エラー通知受信イベント
		/// </summary>
		private void TCP_Error(object sender, int code)
		{
			// On code -4 only the SM version and mode are taken from the link. With Version still
			// 0, DispStatusData keeps the SM button read-only.
			if(code == -4)	// 要求受付けエラー
			{
				// The data objects are recreated only if they are null, so the unit data already
				// held is kept.
				if(m_Connect == null)
				{
					m_Connect = new SystemConnect();
				}
				if(m_Failure == null)
				{
					m_Failure = new SystemFailure();
				}
				// Only the version and mode are copied from the link's connect data, and the rest
				// of m_Connect is left as received.
				SystemConnect works = CommSM.TCP.GetSystemConnect();
				m_Connect.SM.ver = works.SM.ver;
				m_Connect.SM.Mode = works.SM.Mode;
				DispStatusData();
				UpdateStatusDetail();
			}
		}

		/// <summary>
		/// "AO"の文字列を表示
		/// </summary>
		private void lblAO_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{   
			// The caption is drawn by hand from the current language text, centred both ways in
			// the label.
			StringFormat sf=new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			RectangleF rtl = lblAO.ClientRectangle;
			e.Graphics.DrawString(Language.Current.SysSts.MainGridAO.Text,lblAO.Font,Brushes.Black,rtl,sf);
		}

		/// <summary>
		/// タブ移動用
		/// </summary>
		private class TabkeyFilter : System.Windows.Forms.IMessageFilter
		{
			/// <summary>
			/// m_SS is the owning control whose SetCurrentCell is called. m_Shift tracks whether
			/// Shift is down between messages.
			/// </summary>
			SystemState m_SS;
			bool m_Shift;
			public TabkeyFilter(SystemState ss)
			{
				m_SS = ss;
			}

			/// <summary>
			/// The filter sees every key message in the application's message loop, including those
			/// for other forms. When none of the owner's controls holds focus, SetCurrentCell takes
			/// its else branch and sets the last AO4 cell as current.
			/// </summary>
			public virtual bool PreFilterMessage(ref Message m)
			{
				switch(m.Msg)
				{
					// Key 9 is Tab and key 16 is Shift. Shift is tracked through key down and key
					// up, so Shift+Tab moves backwards.
					case 0x0100:	// WM_KEYDOWN
					{
						if((int)Keys.Tab == m.WParam.ToInt32())
						{
							m_SS.SetCurrentCell(m_Shift);
						}
						else if((int)Keys.ShiftKey == m.WParam.ToInt32())
						{
							m_Shift = true;
						}
						break;
					}
					case 0x0101:	// WM_KEYUP
					{
						if((int)Keys.ShiftKey == m.WParam.ToInt32())
						{
							m_Shift = false;
						}
						break;
					}
				}
				// Always returns false, so the key still reaches the focused grid after the
				// current cell is moved.
				return false;
			}

		}


	}
}
