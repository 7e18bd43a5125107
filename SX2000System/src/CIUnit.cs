/*
 * Shows and edits the 32 name strings of one CI unit from the shared configuration, split across
 * two 16-row grids. The combo box lists every unit by name; changing its selection, whether
 * directly, through the arrow buttons or through CIIndex, reloads both grids through DispCIUnit.
 * Cell edits are written straight into CurrentDatas.SM.Config.CI at the selected index, and
 * leaving a cell reloads it from the config. m_bNoUpdate keeps these writes made by the control
 * itself from feeding back into the config. Copy clones the selected unit into
 * CurrentDatas.CopyCI, and paste later copies that buffer into whichever unit is selected.
 */
namespace SX2000System
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using SX2000Data;

	public class CIUnit : UserControl
	{
		/// <summary>
		/// True while the control fills cells itself; both grids' CellValueChanged and CellLeave
		/// handlers return at once while it is set.
		/// </summary>
		private bool m_bNoUpdate;
		private System.ComponentModel.Container components;
		private System.Drawing.Size m_CIInfoRSize;
		private System.Drawing.Size m_CIInfoLSize;

		public  CIUnit()
		{
			InitializeComponent();

			this.m_bNoUpdate = false;
			SetLang();

			// The designer sizes are captured before InitGrid, because FitSizeing is later called
			// with them on every show and should start from the designed size, not from the size
			// of the last fit.
			m_CIInfoRSize = exGridCIInfoR.Size;
			m_CIInfoLSize = exGridCIInfoL.Size;

			InitGrid();

			// Copy and paste are hidden rather than disabled in read-only mode; DispCopyButton
			// only toggles Enabled, so it cannot bring them back.
			btnPast.Visible = !CurrentDatas.ReadOnly;
			btnCopy.Visible = !CurrentDatas.ReadOnly;
		}

		/// <summary>
		/// Setting this raises SelectedIndexChanged when the index changes, which reloads the
		/// grids. The bound is checked against Config.CI, not the combo items. With an empty list,
		/// a value of 0 becomes Count - 1 = -1, which clears the selection.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int CIIndex
		{
			get
			{
				return cmbCIUnitNum.SelectedIndex;
			}
			set
			{
				SMConfig config = CurrentDatas.SM.Config;
				if(value < config.CI.Count)
				{
					cmbCIUnitNum.SelectedIndex = value;
				}
				else
				{
					// An index at or past the end selects the last item, Count - 1.
					cmbCIUnitNum.SelectedIndex = config.CI.Count - 1;
				}
			}
		}


		#region ÉRÉìÉ|Å[ÉlÉìÉgÉfÉUÉCÉìÇ≈ê∂ê¨ÇµÇΩÉRÅ[Éhid
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CIUnit));
			this.groupBoxCI = new System.Windows.Forms.GroupBox();
			this.cmbCIUnitNum = new SX2000Ctrl.ExComboBox();
			this.btnCIUnitNumUp = new System.Windows.Forms.Button();
			this.btnCIUnitNumDown = new System.Windows.Forms.Button();
			this.lblCITitle = new System.Windows.Forms.Label();
			this.pnCISet = new SX2000Ctrl.ExPanel();
			this.exGridCIInfoL = new SX2000Ctrl.ExGrid();
			this.Column_CIL_Data = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.exGridCIInfoR = new SX2000Ctrl.ExGrid();
			this.Column_CIR_Data = new SX2000Ctrl.ExGridExTextBoxColumn();
			this.pnCITitle = new System.Windows.Forms.Panel();
			this.btnCopy = new SX2000Ctrl.RoundButton();
			this.btnPast = new SX2000Ctrl.RoundButton();
			this.picLine = new System.Windows.Forms.PictureBox();
			this.lblCIName = new System.Windows.Forms.Label();
			this.groupBoxCI.SuspendLayout();
			this.pnCISet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exGridCIInfoL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridCIInfoR)).BeginInit();
			this.pnCITitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxCI
			// 
			this.groupBoxCI.Controls.Add(this.cmbCIUnitNum);
			this.groupBoxCI.Controls.Add(this.btnCIUnitNumUp);
			this.groupBoxCI.Controls.Add(this.btnCIUnitNumDown);
			this.groupBoxCI.Location = new System.Drawing.Point(195, 4);
			this.groupBoxCI.Name = "groupBoxCI";
			this.groupBoxCI.Size = new System.Drawing.Size(279, 45);
			this.groupBoxCI.TabIndex = 1;
			this.groupBoxCI.TabStop = false;
			this.groupBoxCI.Text = "Name";
			// 
			// cmbCIUnitNum
			// 
			this.cmbCIUnitNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbCIUnitNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCIUnitNum.FormattingEnabled = true;
			this.cmbCIUnitNum.GradientColor = System.Drawing.Color.SkyBlue;
			this.cmbCIUnitNum.Location = new System.Drawing.Point(55, 20);
			this.cmbCIUnitNum.Name = "cmbCIUnitNum";
			this.cmbCIUnitNum.Size = new System.Drawing.Size(177, 20);
			this.cmbCIUnitNum.TabIndex = 1;
			this.cmbCIUnitNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.cmbCIUnitNum.SelectedIndexChanged += new System.EventHandler(this.cmbCIUnitNum_SelectedIndexChanged);
			// 
			// btnCIUnitNumUp
			// 
			this.btnCIUnitNumUp.BackColor = System.Drawing.SystemColors.Control;
			this.btnCIUnitNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnCIUnitNumUp.Image")));
			this.btnCIUnitNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnCIUnitNumUp.Location = new System.Drawing.Point(238, 20);
			this.btnCIUnitNumUp.Name = "btnCIUnitNumUp";
			this.btnCIUnitNumUp.Size = new System.Drawing.Size(20, 20);
			this.btnCIUnitNumUp.TabIndex = 2;
			this.btnCIUnitNumUp.UseVisualStyleBackColor = false;
			this.btnCIUnitNumUp.Click += new System.EventHandler(this.btnCIUnitNumUp_Click);
			// 
			// btnCIUnitNumDown
			// 
			this.btnCIUnitNumDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnCIUnitNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnCIUnitNumDown.Image")));
			this.btnCIUnitNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnCIUnitNumDown.Location = new System.Drawing.Point(29, 20);
			this.btnCIUnitNumDown.Name = "btnCIUnitNumDown";
			this.btnCIUnitNumDown.Size = new System.Drawing.Size(20, 20);
			this.btnCIUnitNumDown.TabIndex = 0;
			this.btnCIUnitNumDown.UseVisualStyleBackColor = false;
			this.btnCIUnitNumDown.Click += new System.EventHandler(this.btnCIUnitNumDown_Click);
			// 
			// lblCITitle
			// 
			this.lblCITitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCITitle.Location = new System.Drawing.Point(14, 18);
			this.lblCITitle.Name = "lblCITitle";
			this.lblCITitle.Size = new System.Drawing.Size(175, 20);
			this.lblCITitle.TabIndex = 0;
			this.lblCITitle.Text = "SX-2000CI";
			this.lblCITitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnCISet
			// 
			this.pnCISet.Controls.Add(this.exGridCIInfoL);
			this.pnCISet.Controls.Add(this.exGridCIInfoR);
			this.pnCISet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnCISet.Location = new System.Drawing.Point(0, 55);
			this.pnCISet.Name = "pnCISet";
			this.pnCISet.Size = new System.Drawing.Size(972, 586);
			this.pnCISet.TabIndex = 1;
			// 
			// exGridCIInfoL
			// 
			this.exGridCIInfoL.AllowUserToAddRows = false;
			this.exGridCIInfoL.AllowUserToDeleteRows = false;
			this.exGridCIInfoL.AllowUserToResizeColumns = false;
			this.exGridCIInfoL.AllowUserToResizeRows = false;
			this.exGridCIInfoL.BackgroundColor = System.Drawing.Color.White;
			this.exGridCIInfoL.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCIInfoL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.exGridCIInfoL.ColumnHeadersHeight = 22;
			this.exGridCIInfoL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCIInfoL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CIL_Data});
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridCIInfoL.DefaultCellStyle = dataGridViewCellStyle6;
			this.exGridCIInfoL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridCIInfoL.EnableHeadersVisualStyles = false;
			this.exGridCIInfoL.GridColor = System.Drawing.Color.Black;
			this.exGridCIInfoL.Location = new System.Drawing.Point(62, 24);
			this.exGridCIInfoL.Name = "exGridCIInfoL";
			this.exGridCIInfoL.RowColHeaderTitle = null;
			this.exGridCIInfoL.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCIInfoL.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.exGridCIInfoL.RowHeadersWidth = 60;
			this.exGridCIInfoL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCIInfoL.RowTemplate.Height = 27;
			this.exGridCIInfoL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridCIInfoL.Size = new System.Drawing.Size(262, 456);
			this.exGridCIInfoL.TabIndex = 0;
			this.exGridCIInfoL.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCIInfoL_CellLeave);
			this.exGridCIInfoL.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCIInfoL_CellValueChanged);
			// 
			// Column_CIL_Data
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_CIL_Data.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column_CIL_Data.HeaderText = "Name";
			this.Column_CIL_Data.MaxByteLength = 32;
			this.Column_CIL_Data.Name = "Column_CIL_Data";
			this.Column_CIL_Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_CIL_Data.Width = 200;
			// 
			// exGridCIInfoR
			// 
			this.exGridCIInfoR.AllowUserToAddRows = false;
			this.exGridCIInfoR.AllowUserToDeleteRows = false;
			this.exGridCIInfoR.AllowUserToResizeColumns = false;
			this.exGridCIInfoR.AllowUserToResizeRows = false;
			this.exGridCIInfoR.BackgroundColor = System.Drawing.Color.White;
			this.exGridCIInfoR.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCIInfoR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.exGridCIInfoR.ColumnHeadersHeight = 22;
			this.exGridCIInfoR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.exGridCIInfoR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CIR_Data});
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.exGridCIInfoR.DefaultCellStyle = dataGridViewCellStyle10;
			this.exGridCIInfoR.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.exGridCIInfoR.EnableHeadersVisualStyles = false;
			this.exGridCIInfoR.GridColor = System.Drawing.Color.Black;
			this.exGridCIInfoR.Location = new System.Drawing.Point(382, 24);
			this.exGridCIInfoR.Name = "exGridCIInfoR";
			this.exGridCIInfoR.RowColHeaderTitle = null;
			this.exGridCIInfoR.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.exGridCIInfoR.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.exGridCIInfoR.RowHeadersWidth = 60;
			this.exGridCIInfoR.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.exGridCIInfoR.RowTemplate.Height = 27;
			this.exGridCIInfoR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.exGridCIInfoR.Size = new System.Drawing.Size(262, 456);
			this.exGridCIInfoR.TabIndex = 1;
			this.exGridCIInfoR.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCIInfoR_CellLeave);
			this.exGridCIInfoR.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exGridCIInfoR_CellValueChanged);
			// 
			// Column_CIR_Data
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Column_CIR_Data.DefaultCellStyle = dataGridViewCellStyle12;
			this.Column_CIR_Data.HeaderText = "Name";
			this.Column_CIR_Data.MaxByteLength = 32;
			this.Column_CIR_Data.Name = "Column_CIR_Data";
			this.Column_CIR_Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_CIR_Data.Width = 200;
			// 
			// pnCITitle
			// 
			this.pnCITitle.Controls.Add(this.btnCopy);
			this.pnCITitle.Controls.Add(this.btnPast);
			this.pnCITitle.Controls.Add(this.picLine);
			this.pnCITitle.Controls.Add(this.lblCIName);
			this.pnCITitle.Controls.Add(this.groupBoxCI);
			this.pnCITitle.Controls.Add(this.lblCITitle);
			this.pnCITitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnCITitle.Location = new System.Drawing.Point(0, 0);
			this.pnCITitle.Name = "pnCITitle";
			this.pnCITitle.Size = new System.Drawing.Size(972, 55);
			this.pnCITitle.TabIndex = 0;
			// 
			// btnCopy
			// 
			this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(857, 12);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(79, 32);
			this.btnCopy.TabIndex = 4;
			this.btnCopy.Text = "コピー";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCopy_MouseClick);
			// 
			// btnPast
			// 
			this.btnPast.DisableBackColor = System.Drawing.SystemColors.Control;
			this.btnPast.Location = new System.Drawing.Point(760, 12);
			this.btnPast.Name = "btnPast";
			this.btnPast.Size = new System.Drawing.Size(79, 32);
			this.btnPast.TabIndex = 3;
			this.btnPast.Text = "貼付け";
			this.btnPast.UseVisualStyleBackColor = true;
			this.btnPast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPast_MouseClick);
			// 
			// picLine
			// 
			this.picLine.BackColor = System.Drawing.Color.Black;
			this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.picLine.Location = new System.Drawing.Point(0, 54);
			this.picLine.Name = "picLine";
			this.picLine.Size = new System.Drawing.Size(972, 1);
			this.picLine.TabIndex = 479;
			this.picLine.TabStop = false;
			// 
			// lblCIName
			// 
			this.lblCIName.BackColor = System.Drawing.Color.White;
			this.lblCIName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCIName.Location = new System.Drawing.Point(480, 25);
			this.lblCIName.Name = "lblCIName";
			this.lblCIName.Size = new System.Drawing.Size(262, 20);
			this.lblCIName.TabIndex = 2;
			this.lblCIName.Text = "AO : 1   ID : 1";
			this.lblCIName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CIUnit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnCISet);
			this.Controls.Add(this.pnCITitle);
			this.Name = "CIUnit";
			this.Size = new System.Drawing.Size(972, 641);
			this.groupBoxCI.ResumeLayout(false);
			this.pnCISet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.exGridCIInfoL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exGridCIInfoR)).EndInit();
			this.pnCITitle.ResumeLayout(false);
			this.pnCITitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Texts and fonts come from the current language tables; this runs in the constructor and
		/// again on every show, so a language change applies the next time the panel appears.
		/// </summary>
		void SetLang()
		{
			lblCITitle.Text = global::SX2000Data.Language.Current.CIUnit.lblCITitle.Text;
			lblCITitle.Font = global::SX2000Data.Language.Current.CIUnit.lblCITitle.Font;
			groupBoxCI.Text = global::SX2000Data.Language.Current.CIUnit.groupBoxCI.Text;
			groupBoxCI.Font = global::SX2000Data.Language.Current.CIUnit.groupBoxCI.Font;
			
			btnCopy.Text = global::SX2000Data.Language.Current.Comm.Copy.Text;
			btnCopy.Font = global::SX2000Data.Language.Current.Comm.Copy.Font;
			btnPast.Text = global::SX2000Data.Language.Current.Comm.Paste.Text;
			btnPast.Font = global::SX2000Data.Language.Current.Comm.Paste.Font;
		}
		/// <summary>
		/// Both grids always get 16 rows. The header numbers are 1 to 16 on the left and 17 to 32
		/// on the right, matching the name indexes used by the handlers.
		/// </summary>
		void InitGrid()
		{
			int i;

			exGridCIInfoL.Font = global::SX2000Data.Language.Current.CIUnit[0].Font;
			exGridCIInfoL.RowCount = 16;
			exGridCIInfoL.RowColHeaderTitle = SX2000Data.Language.Current.CIUnit[0].Text;
			exGridCIInfoL.Columns[0].HeaderText = global::SX2000Data.Language.Current.CIUnit[1].Text;
			for(i = 0; i < 16; i++)
			{
				exGridCIInfoL.Rows[i].HeaderCell.Value = String.Format("{0}", i + 1);
			}

			exGridCIInfoR.Font = global::SX2000Data.Language.Current.CIUnit[0].Font;
			exGridCIInfoR.RowCount = 16;
			exGridCIInfoR.RowColHeaderTitle = SX2000Data.Language.Current.CIUnit[0].Text;
			exGridCIInfoR.Columns[0].HeaderText = global::SX2000Data.Language.Current.CIUnit[1].Text;
			for(i = 0; i < 16; i++)
			{
				exGridCIInfoR.Rows[i].HeaderCell.Value = String.Format("{0}", i + 17);
			}

			// ReadOnly is reapplied on every show, so a change to CurrentDatas.ReadOnly after
			// construction reaches the grids here.
			exGridCIInfoL.ReadOnly = CurrentDatas.ReadOnly;
			exGridCIInfoR.ReadOnly = CurrentDatas.ReadOnly;
			exGridCIInfoR.FitSizeing(m_CIInfoRSize);
			exGridCIInfoL.FitSizeing(m_CIInfoLSize);
		}


		/// <summary>
		/// SelectNo is used directly as an index into Config.CI, and names 0 to 15 go to the left
		/// grid and 16 to 31 to the right.
		/// </summary>
		void DispCIUnit(int SelectNo)
		{
			int i;

			SX2000CI ci		= CurrentDatas.SM.Config.CI[SelectNo];
			// UnitNo is shown one-based. For example, UnitNo 2 and ID 5 give the first caption
			// followed by 3, then two spaces, then the second caption followed by 5.
			lblCIName.Text  = String.Format("{0}{1}  {2}{3}",
												global::SX2000Data.Language.Current.CIUnit.get_Info(0).Text,
												ci.Connect.UnitNo + 1,
												global::SX2000Data.Language.Current.CIUnit.get_Info(1).Text,
												ci.ID
											);
			lblCIName.Font   = global::SX2000Data.Language.Current.CIUnit.get_Info(0).Font;

			// Filling the cells raises CellValueChanged for each row; the flag makes those
			// handlers return, so loading a unit never writes its names back into the config.
			this.m_bNoUpdate = true;
			for(i = 0; i< 16; i++)
			{
				exGridCIInfoL.Rows[i].Cells[0].Value = ci[i];
			}
			for(i = 0; i < 16; i++)
			{
				exGridCIInfoR.Rows[i].Cells[0].Value = ci[i + 16];
			}
			this.m_bNoUpdate = false;

			exGridCIInfoL.Invalidate();
			exGridCIInfoR.Invalidate();
		}
		/// <summary>
		/// Item i is the name of unit i of Config.CI, added in order, so the combo's SelectedIndex
		/// doubles as the unit index that every handler uses.
		/// </summary>
		void SetCIUnitCmb()
		{
			int i;
			CIList cilist  = CurrentDatas.SM.Config.CI;

			this.cmbCIUnitNum.Items.Clear();

			for(i = 0; i < cilist.Count; i++)
			{
				this.cmbCIUnitNum.Items.Add(cilist[i].Name);
			}
		}
		#region ävë¢ä÷êî
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Language, grids, unit list and paste state are rebuilt each time the panel appears,
			// so changes made on other panels since the last show, including a new copy buffer,
			// are picked up.
			if(this.Visible)
			{
				SetLang();
				InitGrid();
				// Clearing the items resets the selection to -1, so the grids keep their old text
				// until a unit is chosen through CIIndex or the combo box.
				SetCIUnitCmb();
				DispCopyButton();
			}
		}

		/// <summary>
		/// Stores the edited left-grid name into the selected unit. The column and row guards drop
		/// events for other columns and for header row -1. A null cell value casts to a null string
		/// and is passed on as it is.
		/// </summary>
		private void exGridCIInfoL_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(m_bNoUpdate)
				return;
			if(e.ColumnIndex != 0)
				return;
			if(e.RowIndex < 0 || 16 <= e.RowIndex)
				return;

			int SelectNo  = cmbCIUnitNum.SelectedIndex;
			// The left grid holds channels 1 to 16, so the row index is the name index itself.
			CurrentDatas.SM.Config.CI[SelectNo][e.RowIndex] = (string)exGridCIInfoL.Rows[e.RowIndex].Cells[0].Value;
		}


		/// <summary>
		/// Mirror of the left handler for names 16 to 31.
		/// </summary>
		private void exGridCIInfoR_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(m_bNoUpdate)
				return;
			if(e.ColumnIndex != 0)
				return;
			if(e.RowIndex < 0 || 16 <= e.RowIndex)
				return;

			int SelectNo  = cmbCIUnitNum.SelectedIndex;
			// The right grid holds channels 17 to 32, so row r maps to name index r + 16; row 0 is
			// name 16.
			CurrentDatas.SM.Config.CI[SelectNo][e.RowIndex + 16] = (string)exGridCIInfoR.Rows[e.RowIndex].Cells[0].Value;
		}

		/// <summary>
		/// CIIndex and both arrow buttons only set SelectedIndex, so all of them reach the grids
		/// through this handler.
		/// </summary>
		private void cmbCIUnitNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DispCIUnit(cmbCIUnitNum.SelectedIndex);
		}


		private void btnCIUnitNumDown_Click(object sender, System.EventArgs e)
		{
			int SelectNo = cmbCIUnitNum.SelectedIndex;
			// At index 0, or with no selection (-1), the button does nothing.
			if( 0 < SelectNo)
				cmbCIUnitNum.SelectedIndex--;
		}

		private void btnCIUnitNumUp_Click(object sender, System.EventArgs e)
		{
			int SelectNo = cmbCIUnitNum.SelectedIndex;
			// With no selection (-1) and at least one item, -1 is below Count - 1, so this moves
			// to index 0. At the last item it does nothing.
			if(SelectNo < cmbCIUnitNum.Items.Count - 1)
				cmbCIUnitNum.SelectedIndex++;
		}

		// ÉRÉsÉyÉ{É^Éìï\é¶ê›íË
		private void DispCopyButton()
		{
			// Paste is enabled only while a copy buffer exists, so btnPast_MouseClick is never
			// reached with a null CopyCI through the button.
			if(CurrentDatas.CopyCI == null)
			{
				btnPast.Enabled = false;
				btnPast.ForeColor = System.Drawing.Color.DarkGray;
			}
			else
			{
				btnPast.Enabled = true;
				btnPast.ForeColor = System.Drawing.SystemColors.ControlText;
			}
		}

		// ÉRÉsÅ[
		private void btnCopy_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only left clicks act; clicks with any other mouse button are ignored.
			if(e.Button != System.Windows.Forms.MouseButtons.Left)
				return;
			int SelectNo  = cmbCIUnitNum.SelectedIndex;
			SX2000CI copyci = CurrentDatas.SM.Config.CI[SelectNo];
			// The old buffer is cleared before the new one is stored. Clone keeps later edits to
			// this unit out of the copied names.
			CurrentDatas.CopyClear();
			CurrentDatas.CopyCI = (SX2000CI)copyci.Clone();
			// Re-evaluates paste, so paste becomes enabled as soon as a buffer exists.
			DispCopyButton();
		}

		private void btnPast_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button != System.Windows.Forms.MouseButtons.Left)
				return;
			int SelectNo  = cmbCIUnitNum.SelectedIndex;
			// Nothing in this handler clears CopyCI, so the same buffer can be pasted into several
			// units in turn.
			CurrentDatas.SM.Config.CI[SelectNo].Copy(CurrentDatas.CopyCI);
			// The grids are refreshed from the data after Copy, since they do not track it by
			// themselves.
			DispCIUnit(cmbCIUnitNum.SelectedIndex);
		}


		/// <summary>
		/// Rewrites the cell with the name currently stored at that row for the selected unit.
		/// m_bNoUpdate is set around the write, so CellValueChanged does not store the value back
		/// again.
		/// </summary>
		private void exGridCIInfoL_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if(m_bNoUpdate)
				return;
			if(e.ColumnIndex != 0)
				return;
			if(e.RowIndex < 0 || 16 <= e.RowIndex)
				return;

			m_bNoUpdate = true;
			int SelectNo  = cmbCIUnitNum.SelectedIndex;
			exGridCIInfoL.Rows[e.RowIndex].Cells[0].Value = CurrentDatas.SM.Config.CI[SelectNo][e.RowIndex];
			m_bNoUpdate = false;
		}

		/// <summary>
		/// Same as the left version, but reads name e.RowIndex + 16 for right-grid row e.RowIndex.
		/// </summary>
		private void exGridCIInfoR_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if(m_bNoUpdate)
				return;
			if(e.ColumnIndex != 0)
				return;
			if(e.RowIndex < 0 || 16 <= e.RowIndex)
				return;
			m_bNoUpdate = true;
			int SelectNo  = cmbCIUnitNum.SelectedIndex;
			exGridCIInfoR.Rows[e.RowIndex].Cells[0].Value = CurrentDatas.SM.Config.CI[SelectNo][e.RowIndex + 16];
			m_bNoUpdate = false;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// The container is disposed only when one has been assigned; a null components is skipped.
		/// </summary>
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		#endregion

		/// <summary>
		/// égópÇ≥ÇÍÇƒÇ¢ÇÈÉäÉ\Å[ÉXÇÇ∑ÇׂƒÉNÉäÅ[ÉìÉAÉbÉvÇµÇ‹Ç∑ÅB 
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The finally makes base.Dispose(true) run even if disposing the container throws.
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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

		private System.Windows.Forms.GroupBox groupBoxCI;
		private System.Windows.Forms.Button btnCIUnitNumUp;
		private System.Windows.Forms.Button btnCIUnitNumDown;

		private System.Windows.Forms.Label lblCITitle;

		private SX2000Ctrl.ExPanel pnCISet;
		private System.Windows.Forms.Panel pnCITitle;
		private SX2000Ctrl.ExGrid exGridCIInfoL;
		private SX2000Ctrl.ExGrid exGridCIInfoR;
		private System.Windows.Forms.PictureBox picLine;
		private System.Windows.Forms.Label lblCIName;

		/// <summary>
		/// Public, unlike the other controls. Its SelectedIndex is the unit index read by the edit,
		/// copy and paste handlers.
		/// </summary>
		public SX2000Ctrl.ExComboBox cmbCIUnitNum;

		private SX2000Ctrl.ExGridExTextBoxColumn Column_CIL_Data;
		private SX2000Ctrl.ExGridExTextBoxColumn Column_CIR_Data;
		private SX2000Ctrl.RoundButton btnCopy;
		private SX2000Ctrl.RoundButton btnPast;
	}
}
