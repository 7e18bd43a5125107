/*
 * A Windows Forms control for editing output zone patterns. The combo box picks one of
 * SX2000DEF.ZONEPTN_MAX patterns. The grid shows one row per amplifier output in
 * CurrentDatas.SM.Config.AO and one column per zone, and each cell is orange or light gray
 * according to ZoneBits.IsON on that row's pattern value. Cell value changes toggle one bit,
 * header clicks set or clear a whole row, column or grid, and the name box writes the pattern
 * name; edits that make the pattern fail IsValidZonePtn are confirmed by the user and undone on
 * No. Copy and paste share a pattern through CurrentDatas.CopyZonePattern.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;
using SX2000Data;

namespace SX2000Ptn
{
	public class ZonePtn : UserControl
	{
		private Panel pnlTitle;

		private PictureBox picLine;

		private Button btnNumUp;

		private Button btnNumDown;

		private ExComboBox cmbNum;

		private Label lbNumber;

		private Label lbName;

		private Label lbTitle;

		private ExGrid exGridPtn;

		private Panel pnlTop;

		private Panel pnlLeft;

		private ExTextBox tbName;

		private ExGridRoundButtonColumn Column_Zone1;

		private ExGridRoundButtonColumn Column_Zone2;

		private ExGridRoundButtonColumn Column_Zone3;

		private ExGridRoundButtonColumn Column_Zone4;

		private ExGridRoundButtonColumn Column_Zone5;

		private ExGridRoundButtonColumn Column_Zone6;

		private ExGridRoundButtonColumn Column_Zone7;

		private ExGridRoundButtonColumn Column_Zone8;

		private RoundButton btnCopy;

		private RoundButton btnPast;

		private Container components;

		/// <summary>
		/// While true, tbName_TextChanged does not write the text box into the pattern name. It is
		/// raised around every assignment of tbName.Text made by code, so loading a name is not
		/// taken as a user edit.
		/// </summary>
		private bool m_bNoUpdate;

		public ZonePtn()
		{
			this.m_bNoUpdate = true;
			// The guard is held while the designer code and SetLang run, so setting up the
			// controls cannot write into pattern data.
			this.InitializeComponent();
			this.SetLang();
			this.m_bNoUpdate = false;
			// InitGrid runs before the combo box has items, so SelectedIndex is -1 and it falls
			// back to pattern 0; it also sizes the grid before the selection below triggers
			// DispZonePattern.
			this.InitGrid();
			this.cmbNum.Items.Clear();
			// Item i holds the text i+1, so combo index 0 is pattern number 1 and index
			// ZONEPTN_MAX-1 is the last pattern.
			for (int number = 1; number <= SX2000DEF.ZONEPTN_MAX; number++)
			{
				this.cmbNum.Items.Add(string.Format("{0}", number));
			}
			// Selecting index 0 raises SelectedIndexChanged, which paints pattern 1 into the
			// already sized grid; this needs ZONEPTN_MAX to be at least 1.
			this.cmbNum.SelectedIndex = 0;
			this.btnPast.Visible = !CurrentDatas.ReadOnly;
			this.btnCopy.Visible = !CurrentDatas.ReadOnly;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Zone columns are added in the order Zone1 to Zone8, so a grid column index equals the
		/// zone bit index the handlers pass to ZoneBits.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ZonePtn));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.pnlTitle = new Panel();
			this.btnCopy = new RoundButton();
			this.btnPast = new RoundButton();
			this.tbName = new ExTextBox();
			this.picLine = new PictureBox();
			this.btnNumUp = new Button();
			this.btnNumDown = new Button();
			this.cmbNum = new ExComboBox();
			this.lbNumber = new Label();
			this.lbName = new Label();
			this.lbTitle = new Label();
			this.exGridPtn = new ExGrid();
			this.Column_Zone1 = new ExGridRoundButtonColumn();
			this.Column_Zone2 = new ExGridRoundButtonColumn();
			this.Column_Zone3 = new ExGridRoundButtonColumn();
			this.Column_Zone4 = new ExGridRoundButtonColumn();
			this.Column_Zone5 = new ExGridRoundButtonColumn();
			this.Column_Zone6 = new ExGridRoundButtonColumn();
			this.Column_Zone7 = new ExGridRoundButtonColumn();
			this.Column_Zone8 = new ExGridRoundButtonColumn();
			this.pnlTop = new Panel();
			this.pnlLeft = new Panel();
			this.pnlTitle.SuspendLayout();
			((ISupportInitialize)(this.picLine)).BeginInit();
			((ISupportInitialize)(this.exGridPtn)).BeginInit();
			base.SuspendLayout();
			this.pnlTitle.Controls.Add(this.btnCopy);
			this.pnlTitle.Controls.Add(this.btnPast);
			this.pnlTitle.Controls.Add(this.tbName);
			this.pnlTitle.Controls.Add(this.picLine);
			this.pnlTitle.Controls.Add(this.btnNumUp);
			this.pnlTitle.Controls.Add(this.btnNumDown);
			this.pnlTitle.Controls.Add(this.cmbNum);
			this.pnlTitle.Controls.Add(this.lbNumber);
			this.pnlTitle.Controls.Add(this.lbName);
			this.pnlTitle.Controls.Add(this.lbTitle);
			this.pnlTitle.Dock = DockStyle.Top;
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(747, 115);
			this.pnlTitle.TabIndex = 0;
			this.btnCopy.DisableBackColor = SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(517, 38);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(79, 32);
			this.btnCopy.TabIndex = 8;
			this.btnCopy.Text = "コピー";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.MouseClick += new MouseEventHandler(this.btnCopy_MouseClick);
			this.btnPast.DisableBackColor = SystemColors.Control;
			this.btnPast.Location = new System.Drawing.Point(420, 38);
			this.btnPast.Name = "btnPast";
			this.btnPast.Size = new System.Drawing.Size(79, 32);
			this.btnPast.TabIndex = 7;
			this.btnPast.Text = "貼付け";
			this.btnPast.UseVisualStyleBackColor = true;
			this.btnPast.MouseClick += new MouseEventHandler(this.btnPast_MouseClick);
			this.tbName.Location = new System.Drawing.Point(100, 80);
			this.tbName.MaxByteLength = 32;
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(300, 19);
			this.tbName.TabIndex = 6;
			this.tbName.Leave += new EventHandler(this.tbName_Leave);
			this.tbName.TextChanged += new EventHandler(this.tbName_TextChanged);
			this.picLine.BackColor = Color.Black;
			this.picLine.Dock = DockStyle.Bottom;
			this.picLine.Location = new System.Drawing.Point(0, 114);
			this.picLine.Name = "picLine";
			this.picLine.Size = new System.Drawing.Size(747, 1);
			this.picLine.TabIndex = 242;
			this.picLine.TabStop = false;
			this.btnNumUp.BackColor = SystemColors.Control;
			this.btnNumUp.Image = (Image)resources.GetObject("btnNumUp.Image");
			this.btnNumUp.ImageAlign = ContentAlignment.TopLeft;
			this.btnNumUp.Location = new System.Drawing.Point(188, 50);
			this.btnNumUp.Name = "btnNumUp";
			this.btnNumUp.Size = new System.Drawing.Size(20, 20);
			this.btnNumUp.TabIndex = 4;
			this.btnNumUp.UseVisualStyleBackColor = false;
			this.btnNumUp.Click += new EventHandler(this.btnNumUp_Click);
			this.btnNumDown.BackColor = SystemColors.Control;
			this.btnNumDown.Image = (Image)resources.GetObject("btnNumDown.Image");
			this.btnNumDown.ImageAlign = ContentAlignment.TopRight;
			this.btnNumDown.Location = new System.Drawing.Point(100, 50);
			this.btnNumDown.Name = "btnNumDown";
			this.btnNumDown.Size = new System.Drawing.Size(20, 20);
			this.btnNumDown.TabIndex = 2;
			this.btnNumDown.UseVisualStyleBackColor = false;
			this.btnNumDown.Click += new EventHandler(this.btnNumDown_Click);
			this.cmbNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbNum.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbNum.FormattingEnabled = true;
			this.cmbNum.GradientColor = SystemColors.GradientActiveCaption;
			this.cmbNum.Location = new System.Drawing.Point(125, 50);
			this.cmbNum.Name = "cmbNum";
			this.cmbNum.Size = new System.Drawing.Size(57, 20);
			this.cmbNum.TabIndex = 3;
			this.cmbNum.TextAlignment = HorizontalAlignment.Center;
			this.cmbNum.SelectedIndexChanged += new EventHandler(this.cmbNum_SelectedIndexChanged);
			this.lbNumber.Location = new System.Drawing.Point(30, 50);
			this.lbNumber.Name = "lbNumber";
			this.lbNumber.Size = new System.Drawing.Size(65, 20);
			this.lbNumber.TabIndex = 1;
			this.lbNumber.Text = "Number";
			this.lbNumber.TextAlign = ContentAlignment.MiddleLeft;
			this.lbName.Location = new System.Drawing.Point(30, 80);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(65, 20);
			this.lbName.TabIndex = 5;
			this.lbName.Text = "Name";
			this.lbName.TextAlign = ContentAlignment.MiddleLeft;
			this.lbTitle.Font = new Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, GraphicsUnit.Point, 128);
			this.lbTitle.Location = new System.Drawing.Point(15, 15);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(385, 20);
			this.lbTitle.TabIndex = 0;
			this.lbTitle.Text = "出力ゾーンパターン設定";
			this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
			((DataGridView)this.exGridPtn).AllowUserToAddRows = false;
			((DataGridView)this.exGridPtn).AllowUserToDeleteRows = false;
			((DataGridView)this.exGridPtn).AllowUserToResizeColumns = false;
			((DataGridView)this.exGridPtn).AllowUserToResizeRows = false;
			((DataGridView)this.exGridPtn).BackgroundColor = Color.White;
			((DataGridView)this.exGridPtn).ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = Color.LightBlue;
			dataGridViewCellStyle.Font = new Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			((DataGridView)this.exGridPtn).ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			((DataGridView)this.exGridPtn).ColumnHeadersHeight = 22;
			((DataGridView)this.exGridPtn).ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			DataGridViewColumn[] zoneColumns = new DataGridViewColumn[] { this.Column_Zone1, this.Column_Zone2, this.Column_Zone3, this.Column_Zone4, this.Column_Zone5, this.Column_Zone6, this.Column_Zone7, this.Column_Zone8 };
			((DataGridView)this.exGridPtn).Columns.AddRange(zoneColumns);
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = Color.White;
			dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle1.ForeColor = Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = Color.White;
			dataGridViewCellStyle1.SelectionForeColor = Color.Black;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
			((DataGridView)this.exGridPtn).DefaultCellStyle = dataGridViewCellStyle1;
			((Control)this.exGridPtn).Dock = DockStyle.Fill;
			((DataGridView)this.exGridPtn).EditMode = DataGridViewEditMode.EditOnEnter;
			((DataGridView)this.exGridPtn).EnableHeadersVisualStyles = false;
			this.exGridPtn.FitGridSize = true;
			((DataGridView)this.exGridPtn).GridColor = Color.Black;
			((Control)this.exGridPtn).Location = new System.Drawing.Point(15, 130);
			((Control)this.exGridPtn).Name = "exGridPtn";
			this.exGridPtn.RowColHeaderTitle = null;
			((DataGridView)this.exGridPtn).RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = Color.LightBlue;
			dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			((DataGridView)this.exGridPtn).RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.exGridPtn.RowHeadersWidth = 70;
			((DataGridView)this.exGridPtn).RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			((DataGridView)this.exGridPtn).RowTemplate.Height = 27;
			((DataGridView)this.exGridPtn).SelectionMode = DataGridViewSelectionMode.CellSelect;
			((Control)this.exGridPtn).Size = new System.Drawing.Size(732, 341);
			((Control)this.exGridPtn).TabIndex = 3;
			((DataGridView)this.exGridPtn).CellMouseLeave += new DataGridViewCellEventHandler(this.exGridPtn_CellMouseLeave);
			((DataGridView)this.exGridPtn).CellMouseEnter += new DataGridViewCellEventHandler(this.exGridPtn_CellMouseEnter);
			((DataGridView)this.exGridPtn).CellValueChanged += new DataGridViewCellEventHandler(this.exGridPtn_CellValueChanged);
			((DataGridView)this.exGridPtn).CellMouseClick += new DataGridViewCellMouseEventHandler(this.exGridPtn_CellMouseClick);
			this.Column_Zone1.ControlBackColor = SystemColors.Window;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
			((DataGridViewButtonColumn)this.Column_Zone1).DefaultCellStyle = dataGridViewCellStyle3;
			this.Column_Zone1.DisableBackColor = SystemColors.GrayText;
			this.Column_Zone1.HeaderText = "Zone 1";
			this.Column_Zone1.Name = "Column_Zone1";
			this.Column_Zone1.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
			this.Column_Zone1.Round = 6;
			this.Column_Zone2.ControlBackColor = SystemColors.Window;
			this.Column_Zone2.DisableBackColor = SystemColors.GrayText;
			this.Column_Zone2.HeaderText = "Zone 2";
			this.Column_Zone2.Name = "Column_Zone2";
			this.Column_Zone2.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
			this.Column_Zone2.Round = 6;
			this.Column_Zone3.ControlBackColor = SystemColors.Window;
			this.Column_Zone3.DisableBackColor = SystemColors.GrayText;
			this.Column_Zone3.HeaderText = "Zone 3";
			this.Column_Zone3.Name = "Column_Zone3";
			this.Column_Zone3.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
			this.Column_Zone3.Round = 6;
			this.Column_Zone4.ControlBackColor = SystemColors.Window;
			this.Column_Zone4.DisableBackColor = SystemColors.GrayText;
			this.Column_Zone4.HeaderText = "Zone 4";
			this.Column_Zone4.Name = "Column_Zone4";
			this.Column_Zone4.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
			this.Column_Zone4.Round = 6;
			this.Column_Zone5.ControlBackColor = SystemColors.Window;
			this.Column_Zone5.DisableBackColor = SystemColors.GrayText;
			this.Column_Zone5.HeaderText = "Zone 5";
			this.Column_Zone5.Name = "Column_Zone5";
			this.Column_Zone5.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
			this.Column_Zone5.Round = 6;
			this.Column_Zone6.ControlBackColor = SystemColors.Window;
			this.Column_Zone6.DisableBackColor = SystemColors.GrayText;
			this.Column_Zone6.HeaderText = "Zone 6";
			this.Column_Zone6.Name = "Column_Zone6";
			this.Column_Zone6.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
			this.Column_Zone6.Round = 6;
			this.Column_Zone7.ControlBackColor = SystemColors.Window;
			this.Column_Zone7.DisableBackColor = SystemColors.GrayText;
			this.Column_Zone7.HeaderText = "Zone 7";
			this.Column_Zone7.Name = "Column_Zone7";
			this.Column_Zone7.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
			this.Column_Zone7.Round = 6;
			this.Column_Zone8.ControlBackColor = SystemColors.Window;
			this.Column_Zone8.DisableBackColor = SystemColors.GrayText;
			this.Column_Zone8.HeaderText = "Zone 8";
			this.Column_Zone8.Name = "Column_Zone8";
			this.Column_Zone8.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
			this.Column_Zone8.Round = 6;
			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(15, 115);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(732, 15);
			this.pnlTop.TabIndex = 2;
			this.pnlLeft.Dock = DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 115);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(15, 356);
			this.pnlLeft.TabIndex = 1;
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.exGridPtn);
			base.Controls.Add(this.pnlTop);
			base.Controls.Add(this.pnlLeft);
			base.Controls.Add(this.pnlTitle);
			base.Name = "ZonePtn";
			base.Size = new System.Drawing.Size(747, 471);
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			((ISupportInitialize)(this.picLine)).EndInit();
			((ISupportInitialize)(this.exGridPtn)).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Returns the selection to pattern 1. When the control is hidden, the change runs with
		/// m_bNoUpdate set, and the grid is rebuilt anyway by OnVisibleChanged the next time the
		/// control is shown.
		/// </summary>
		public void ToTop()
		{
			if (!base.Visible)
			{
				this.m_bNoUpdate = true;
			}
			this.cmbNum.SelectedIndex = 0;
			if (!base.Visible)
			{
				this.m_bNoUpdate = false;
			}
		}

		/// <summary>
		/// Text and fonts come from Language.Current, and the combo box and name box reuse the
		/// label fonts. It runs at construction and on every show, so a language change takes
		/// effect the next time the control appears.
		/// </summary>
		private void SetLang()
		{
			this.lbTitle.Text = Language.Current.ZonePtn.lbTitle.Text;
			this.lbTitle.Font = Language.Current.ZonePtn.lbTitle.Font;
			this.lbNumber.Text = Language.Current.ZonePtn.lbNumber.Text;
			this.lbNumber.Font = Language.Current.ZonePtn.lbNumber.Font;
			this.cmbNum.Font = Language.Current.ZonePtn.lbNumber.Font;
			this.lbName.Text = Language.Current.ZonePtn.lbName.Text;
			this.lbName.Font = Language.Current.ZonePtn.lbName.Font;
			this.tbName.Font = Language.Current.ZonePtn.lbName.Font;
			this.btnCopy.Text = Language.Current.Comm.Copy.Text;
			this.btnCopy.Font = Language.Current.Comm.Copy.Font;
			this.btnPast.Text = Language.Current.Comm.Paste.Text;
			this.btnPast.Font = Language.Current.Comm.Paste.Font;
		}

		/// <summary>
		/// Rebuilds the grid shape from the current configuration: row count, header texts and each
		/// cell's read-only state, then the name and colours of the selected pattern.
		/// </summary>
		private void InitGrid()
		{
			int patternIndex;
			int ampCount = CurrentDatas.SM.Config.AO.Count;
			if (this.cmbNum.SelectedIndex == -1)
			{
				patternIndex = 0;
			}
			else
			{
				patternIndex = this.cmbNum.SelectedIndex;
			}
			PtnZone pattern = CurrentDatas.SM.Pattern.Zone[patternIndex];
			this.m_bNoUpdate = true;
			this.tbName.Text = pattern.Name;
			this.m_bNoUpdate = false;
			this.exGridPtn.Font = Language.Current.ZonePtn.GridAO.Font;
			// The row count follows AO.Count here only. DispZonePattern indexes rows by the same
			// count, so AO must not change size between the two calls.
			this.exGridPtn.RowCount = ampCount;
			int column = 0;
			int zoneMax = SX2000DEF.ZONE_MAX;
			if (column < zoneMax)
			{
				do
				{
					// For example, column 0 gets the GridZone text followed by 1.
					this.exGridPtn.Columns[column].HeaderText = string.Format("{0}{1}", Language.Current.ZonePtn.GridZone.Text, column + 1);
					column++;
				}
				while (column < zoneMax);
			}
			int row = 0;
			if (0 < ampCount)
			{
				do
				{
					SX2000AO ao = CurrentDatas.SM.Config.AO[row];
					this.exGridPtn.Rows[row].HeaderCell.Value = string.Format("{0}{1}", Language.Current.ZonePtn.GridAO.Text, row + 1);
					int zone = 0;
					int zoneCount = SX2000DEF.ZONE_MAX;
					if (zone < zoneCount)
					{
						do
						{
							ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.exGridPtn.Rows[row].Cells[zone];
							// A zone with no amplifier gets a read-only cell with no name and no
							// colour; the other branch makes the cell editable again, because the
							// same cell can change state when the configuration changes.
							if (ao.get_Amplifier(zone) == EnumAmpModel.None)
							{
								cell.ReadOnly = true;
								cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenReadOnly;
							}
							else
							{
								cell.Text = ao.get_ZoneNames(zone);
								if (!ZoneBits.IsON(pattern.get_Pattern(row), zone))
								{
									cell.ControlBackColor = Color.LightGray;
								}
								else
								{
									cell.ControlBackColor = Color.Orange;
								}
								cell.ReadOnly = false;
								cell.ReadOnlyDisplayMode = EnumReadOnlyDisplayMode.WhenDisable;
							}
							cell.Style.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
							zone++;
						}
						while (zone < zoneCount);
					}
					row++;
				}
				while (row < ampCount);
			}
		}

		/// <summary>
		/// Returns false only when the selected pattern fails IsValidZonePtn and the user answers
		/// No. A valid pattern, or a Yes answer, returns true, and callers undo their edit on
		/// false.
		/// </summary>
		private bool ConfirmIfInvalid()
		{
			int patternIndex;
			if (this.cmbNum.SelectedIndex == -1)
			{
				patternIndex = 0;
			}
			else
			{
				patternIndex = this.cmbNum.SelectedIndex;
			}
			if (!CurrentDatas.SM.IsValidZonePtn(patternIndex + 1) && MessageBox.Show(Language.Current.Msg[3].Text, Language.Current.Msg.DlgTitleMain.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Refreshes only the name and the cell colours of the selected pattern. It leaves row
		/// count, headers and read-only state as InitGrid left them, and skips cells that have no
		/// amplifier.
		/// </summary>
		private void DispZonePattern()
		{
			int patternIndex;
			int ampCount = CurrentDatas.SM.Config.AO.Count;
			if (this.cmbNum.SelectedIndex == -1)
			{
				patternIndex = 0;
			}
			else
			{
				patternIndex = this.cmbNum.SelectedIndex;
			}
			PtnZone pattern = CurrentDatas.SM.Pattern.Zone[patternIndex];
			this.m_bNoUpdate = true;
			this.tbName.Text = pattern.Name;
			this.m_bNoUpdate = false;
			int row = 0;
			if (0 < ampCount)
			{
				do
				{
					SX2000AO ao = CurrentDatas.SM.Config.AO[row];
					int zone = 0;
					int zoneCount = SX2000DEF.ZONE_MAX;
					if (zone < zoneCount)
					{
						do
						{
							ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.exGridPtn.Rows[row].Cells[zone];
							if (ao.get_Amplifier(zone) != EnumAmpModel.None)
							{
								cell.Text = ao.get_ZoneNames(zone);
								if (!ZoneBits.IsON(pattern.get_Pattern(row), zone))
								{
									cell.ControlBackColor = Color.LightGray;
								}
								else
								{
									cell.ControlBackColor = Color.Orange;
								}
							}
							zone++;
						}
						while (zone < zoneCount);
					}
					row++;
				}
				while (row < ampCount);
			}
			this.exGridPtn.Invalidate();
		}

		/// <summary>
		/// Paste is enabled only while a copied pattern exists; otherwise it is disabled and its
		/// text is grayed.
		/// </summary>
		private void DispCopyButton()
		{
			if (CurrentDatas.CopyZonePattern == null)
			{
				this.btnPast.Enabled = false;
				this.btnPast.ForeColor = Color.DarkGray;
				return;
			}
			else
			{
				this.btnPast.Enabled = true;
				this.btnPast.ForeColor = SystemColors.ControlText;
				return;
			}
		}

		/// <summary>
		/// Configuration and patterns may change while the control is hidden, so each show rebuilds
		/// everything. InitGrid must come before DispZonePattern so the rows exist, and read-only
		/// mode is applied to the grid, the name box and both buttons.
		/// </summary>
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			if (base.Visible)
			{
				this.SetLang();
				this.InitGrid();
				this.DispZonePattern();
				this.DispCopyButton();
				this.exGridPtn.ReadOnly = CurrentDatas.ReadOnly;
				this.tbName.Enabled = !CurrentDatas.ReadOnly;
				this.btnPast.Visible = !CurrentDatas.ReadOnly;
				this.btnCopy.Visible = !CurrentDatas.ReadOnly;
			}
			base.OnVisibleChanged(e);
		}

		private void cmbNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.DispZonePattern();
		}

		private void btnNumDown_Click(object sender, System.EventArgs e)
		{
			// Stops at index 0 and does nothing there.
			if (0 < this.cmbNum.SelectedIndex)
			{
				this.cmbNum.SelectedIndex = this.cmbNum.SelectedIndex - 1;
			}
		}

		private void btnNumUp_Click(object sender, System.EventArgs e)
		{
			// With index ZONEPTN_MAX-1, index+1 equals ZONEPTN_MAX and the test fails, so the last
			// pattern is the upper bound.
			if (this.cmbNum.SelectedIndex + 1 < SX2000DEF.ZONEPTN_MAX)
			{
				this.cmbNum.SelectedIndex = this.cmbNum.SelectedIndex + 1;
			}
		}

		/// <summary>
		/// Each keystroke is written straight into the pattern name unless m_bNoUpdate is set; the
		/// box limits input to 32 bytes through MaxByteLength.
		/// </summary>
		private void tbName_TextChanged(object sender, System.EventArgs e)
		{
			int patternIndex;
			if (!this.m_bNoUpdate)
			{
				if (this.cmbNum.SelectedIndex == -1)
				{
					patternIndex = 0;
				}
				else
				{
					patternIndex = this.cmbNum.SelectedIndex;
				}
				CurrentDatas.SM.Pattern.Zone[patternIndex].Name = this.tbName.Text;
				return;
			}
		}

		private void exGridPtn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Pattern numbers are 1-based in IsValidZonePtn but 0-based in the combo box. This is
			// why the code uses selectedIndex + 1 here and in ConfirmIfInvalid.
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && this.cmbNum.SelectedIndex != -1)
			{
				int selectedIndex = this.cmbNum.SelectedIndex;
				PtnZone item = CurrentDatas.SM.Pattern.Zone[selectedIndex];
				// Validity is read before the bit is toggled. The check after the toggle needs this value to tell
				// whether this click is the one that made the pattern invalid.
				bool wasValid = CurrentDatas.SM.IsValidZonePtn(selectedIndex + 1);
				int rowIndex = e.RowIndex;
				int columnIndex = e.ColumnIndex;
				// Value changes on cells without an amplifier leave the pattern untouched.
				if (CurrentDatas.SM.Config.AO[rowIndex].get_Amplifier(columnIndex) != EnumAmpModel.None)
				{
					if (!ZoneBits.IsON(item.get_Pattern(rowIndex), columnIndex))
					{
						item.set_Pattern(rowIndex, ZoneBits.ON(item.get_Pattern(rowIndex), columnIndex));
					}
					else
					{
						item.set_Pattern(rowIndex, ZoneBits.OFF(item.get_Pattern(rowIndex), columnIndex));
					}
					ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.exGridPtn.Rows[rowIndex].Cells[columnIndex];
					if (!ZoneBits.IsON(item.get_Pattern(rowIndex), columnIndex))
					{
						cell.ControlBackColor = Color.LightGray;
					}
					else
					{
						cell.ControlBackColor = Color.Orange;
					}
					// The prompt appears only when this toggle turns a valid pattern invalid. A
					// pattern that was already invalid takes the change without asking, and on a
					// No answer the bit is set on again and the cell is painted orange.
					if (wasValid && !this.ConfirmIfInvalid())
					{
						item.set_Pattern(rowIndex, ZoneBits.ON(item.get_Pattern(rowIndex), columnIndex));
						cell.ControlBackColor = Color.Orange;
					}
					this.exGridPtn.InvalidateCell(e.ColumnIndex, e.RowIndex);
				}
			}
		}

		/// <summary>
		/// Only header clicks act here; clicks on body cells have row and column indexes of at
		/// least 0 and are ignored. Read-only mode blocks the bulk change.
		/// </summary>
		private void exGridPtn_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == -1 || e.RowIndex == -1)
			{
				if (CurrentDatas.ReadOnly)
				{
					return;
				}
				// The first pass decides the direction. It stays true only if every targeted cell
				// that has an amplifier is on, and both loops stop at the first cell that is off.
				bool allOn = true;
				int ampCount = CurrentDatas.SM.Config.AO.Count;
				int selectedIndex;
				if (this.cmbNum.SelectedIndex == -1)
				{
					selectedIndex = 0;
				}
				else
				{
					selectedIndex = this.cmbNum.SelectedIndex;
				}
				PtnZone pattern = CurrentDatas.SM.Pattern.Zone[selectedIndex];
				int row = 0;
				if (0 < ampCount)
				{
					while (allOn)
					{
						SX2000AO ao = CurrentDatas.SM.Config.AO[row];
						int zone = 0;
						int zoneCount = SX2000DEF.ZONE_MAX;
						if (zone < zoneCount)
						{
							while (allOn)
							{
								// The header that was clicked selects the targets. The corner (-1,
								// -1) selects every cell, a row header (column -1) selects that
								// amplifier row, and a column header (row -1) selects that zone
								// column. This condition must match the one in the second pass below.
								if (e.ColumnIndex == -1 && e.RowIndex == -1 || e.ColumnIndex == -1 && row == e.RowIndex || e.RowIndex == -1 && zone == e.ColumnIndex)
								{
									if (ao.get_Amplifier(zone) != EnumAmpModel.None && !ZoneBits.IsON(pattern.get_Pattern(row), zone))
									{
										allOn = false;
									}
								}
								zone++;
								if (zone >= zoneCount)
								{
									break;
								}
							}
						}
						row++;
						if (row >= ampCount)
						{
							break;
						}
					}
				}
				// The snapshot is taken before any bit changes, so a No answer to the ConfirmIfInvalid prompt below can
				// restore the whole row or column in one step.
				PtnZone backup = pattern.Clone();
				int targetRow = 0;
				if (0 < ampCount)
				{
					do
					{
						SX2000AO targetAo = CurrentDatas.SM.Config.AO[targetRow];
						int targetZone = 0;
						int targetZoneCount = SX2000DEF.ZONE_MAX;
						if (targetZone < targetZoneCount)
						{
							do
							{
								// If any targeted amplifier cell was off, every targeted amplifier
								// cell is turned on; otherwise all targets are cleared. For
								// example, a row with zones 1 and 3 on and zone 2 off becomes all
								// on, and a second click clears it. Cells without an amplifier
								// always have their bits cleared. If no targeted cell has an
								// amplifier, allOn stays true and the targets are cleared.
								if (e.ColumnIndex == -1 && e.RowIndex == -1 || e.ColumnIndex == -1 && targetRow == e.RowIndex || e.RowIndex == -1 && targetZone == e.ColumnIndex)
								{
									if (!allOn && targetAo.get_Amplifier(targetZone) != EnumAmpModel.None)
									{
										pattern.set_Pattern(targetRow, ZoneBits.ON(pattern.get_Pattern(targetRow), targetZone));
										((ExGridRoundButtonCell)this.exGridPtn.Rows[targetRow].Cells[targetZone]).ControlBackColor = Color.Orange;
										this.exGridPtn.InvalidateCell(targetZone, targetRow);
									}
									else
									{
										pattern.set_Pattern(targetRow, ZoneBits.OFF(pattern.get_Pattern(targetRow), targetZone));
										((ExGridRoundButtonCell)this.exGridPtn.Rows[targetRow].Cells[targetZone]).ControlBackColor = Color.LightGray;
										this.exGridPtn.InvalidateCell(targetZone, targetRow);
									}
								}
								targetZone++;
							}
							while (targetZone < targetZoneCount);
						}
						targetRow++;
					}
					while (targetRow < ampCount);
				}
				// Unlike a single-cell edit, this asks whenever the result is invalid, even if the
				// pattern was invalid before the click. On No, the snapshot is copied back and the
				// whole grid is repainted, since many cells may have changed.
				if (!this.ConfirmIfInvalid())
				{
					pattern.Copy(backup);
					this.DispZonePattern();
				}
			}
		}

		/// <summary>
		/// The cursor shows what a header click will do: cross for the whole grid, down arrow for a
		/// zone column, right arrow for an amplifier row. Body cells and read-only mode leave the
		/// cursor as it is.
		/// </summary>
		private void exGridPtn_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (!CurrentDatas.ReadOnly)
			{
				if (e.RowIndex == -1 && e.ColumnIndex == -1)
				{
					this.exGridPtn.Cursor = PtnResource.Cursors.Cross;
				}
				else if (e.RowIndex == -1)
				{
					this.exGridPtn.Cursor = PtnResource.Cursors.DownArrow;
				}
				else if (e.ColumnIndex == -1)
				{
					this.exGridPtn.Cursor = PtnResource.Cursors.RightArrow;
				}
			}
		}

		private void exGridPtn_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			// Resets on every cell leave, including body cells whose enter handler set nothing.
			this.exGridPtn.Cursor = Cursors.Default;
		}

		private void btnPast_MouseClick(object sender, MouseEventArgs e)
		{
			// Only the left button pastes. The button is hidden in read-only mode and disabled by
			// DispCopyButton when nothing has been copied.
			if (e.Button == MouseButtons.Left)
			{
				int patternIndex;
				if (this.cmbNum.SelectedIndex == -1)
				{
					patternIndex = 0;
				}
				else
				{
					patternIndex = this.cmbNum.SelectedIndex;
				}
				CurrentDatas.SM.Pattern.Zone[patternIndex].Copy(CurrentDatas.CopyZonePattern);
				this.DispZonePattern();
			}
		}

		private void btnCopy_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				int patternIndex;
				if (this.cmbNum.SelectedIndex == -1)
				{
					patternIndex = 0;
				}
				else
				{
					patternIndex = this.cmbNum.SelectedIndex;
				}
				PtnZone pattern = CurrentDatas.SM.Pattern.Zone[patternIndex];
				// CopyClear is called before the clone of the selected pattern is stored, and
				// DispCopyButton then enables paste.
				CurrentDatas.CopyClear();
				CurrentDatas.CopyZonePattern = pattern.Clone();
				this.DispCopyButton();
			}
		}

		/// <summary>
		/// On leaving the box, the text is reloaded from the stored pattern name under the
		/// m_bNoUpdate guard, so the reload is not written back as an edit.
		/// </summary>
		private void tbName_Leave(object sender, System.EventArgs e)
		{
			int patternIndex;
			if (this.cmbNum.SelectedIndex == -1)
			{
				patternIndex = 0;
			}
			else
			{
				patternIndex = this.cmbNum.SelectedIndex;
			}
			PtnZone pattern = CurrentDatas.SM.Pattern.Zone[patternIndex];
			this.m_bNoUpdate = true;
			this.tbName.Text = pattern.Name;
			this.m_bNoUpdate = false;
		}
	}
}
