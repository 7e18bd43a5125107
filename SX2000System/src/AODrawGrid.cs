/*
 * Custom DataGridView that draws and edits one AO entry of the current configuration,
 * CurrentDatas.SM.Config.AO[Number]. Row 0 shows the AO image and its two cascade slots (CI in
 * slot 0, CO in slot 1). Each later row is one zone, with an editable name and its amplifier,
 * optional ATT, speaker and optional EL images. Setting Number, or the grid becoming visible, runs
 * InitDrawData, which rebuilds the slot draw objects and zone names. OnCellPainting sends each
 * cell to DrawAOUnit, DrawUnitLine or DrawUnit, which read the configuration at paint time.
 * Callers bracket a unit drag with Unit_StartDrag and Unit_EndDrag so accepting slots are outlined
 * in red; OnDragDrop writes the unit into the configuration, and the context menu disables a
 * connected unit.
 */
namespace SX2000System
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
    using SX2000Data;
    using SX2000Ctrl;
    using DrawMode = SX2000Data.DrawMode;

	/// <summary>
	/// AO描画用コントロール
	/// </summary>
	public class AODrawGrid : System.Windows.Forms.DataGridView
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components;
        /// <summary>
        /// Context menu with a single delete item, opened by a right click on a connected unit in
        /// row 0.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Index of the AO entry in CurrentDatas.SM.Config.AO that this grid shows and edits.
        /// </summary>
        private int m_No;
        private SX2000AODraw m_AODraw;
        /// <summary>
        /// Column 0: the AO image in row 0 and the editable zone names below it.
        /// </summary>
        private ExGridExTextBoxColumn m_ColumnName;

        /// <summary>
        /// Draw objects for the fixed images in the zone rows, each placed by setting Location
        /// before Draw.
        /// </summary>
        private IModuleDraw[] m_Modules;
        private AmplifierDraw m_AmplifierDraw;
        private ATTDraw m_ATTDraw;
        private ELDraw m_ELDraw;
        private SpeakerDraw m_SpeakerDraw;

        /// <summary>
        /// One draw object per cascade slot (index 0 = CI, 1 = CO), null when the slot is empty or
        /// disabled; rebuilt by InitDrawData and filled by OnDragDrop.
        /// </summary>
        private IUnitDraw[] m_Units;
        /// <summary>
        /// Kind of unit currently being dragged, EnumUnit.None when no drag is in progress;
        /// CanUnitDrop compares against it.
        /// </summary>
        private EnumUnit m_DragUnit;
        /// <summary>
        /// Slot under the drag cursor, or -1 for none; DrawUnit draws a thicker red outline for
        /// this slot.
        /// </summary>
        private int m_DragPos;

        /// <summary>
        /// True while InitDrawData writes zone names into the cells, so OnCellValueChanged and
        /// OnCellLeave do not act on those writes.
        /// </summary>
        private bool m_bUpdate;

        /// <summary>
        /// Raised with a unit kind and index when the user selects the AO image or a connected
        /// unit, and with (None, 0) after a drop.
        /// </summary>
        [Category("ShowUnitProperty"), Browsable(true),]
        public event ShowUnitPropertyEventHandler ShowUnitProperty;

		public AODrawGrid()
		{
            // On any failure the partly built control is disposed before the exception is
            // rethrown.
            try
            {
                InitializeComponent();
                m_No = 0;
                m_AODraw = new SX2000AODraw();

                m_AmplifierDraw = new AmplifierDraw();
                m_ATTDraw = new ATTDraw();
                m_ELDraw = new ELDraw();
                m_SpeakerDraw = new SpeakerDraw();

                // Sized to the cascade maximum, although only slots 0 and 1 are created and drawn
                // here.
                m_Units = new IUnitDraw[SX2000DEF.CASCADE_MAX];
                m_DragPos = -1;

                m_bUpdate = false;

                // プロパティ設定
                BorderStyle = BorderStyle.None;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeColumns = false;
                AllowUserToResizeRows = false;

                BackgroundColor = Color.White;

                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DefaultCellStyle.BackColor = Color.White;
                DefaultCellStyle.ForeColor = Color.Black;
                DefaultCellStyle.SelectionBackColor = Color.White;
                DefaultCellStyle.SelectionForeColor = Color.Black;
                DefaultCellStyle.WrapMode = DataGridViewTriState.False;

                ColumnHeadersVisible = false;

                GridColor = Color.Black;

                // Rows default to unit height; row 0 is resized to the AO image by SetGridSize.
                RowTemplate.Height = SX2000DEF.UNIT_HEIGHT;

                SelectionMode = DataGridViewSelectionMode.CellSelect;
                EditMode = DataGridViewEditMode.EditOnEnter;


                RowHeadersVisible = false;

                this.AllowDrop = true;

                // カラム追加
                Columns.Add(m_ColumnName = new ExGridExTextBoxColumn());
                m_ColumnName.MaxByteLength = SX2000DEF.NAME_MAXLEN;

                // m_ColumnName is column 0, so this adds seven plain columns; only columns 0 to 4
                // are laid out, and 5 to 7 are hidden.
                ColumnCount = 8;
                int totalWidth = 0;
                for(int i = 0; i < ColumnCount; ++i)
                {
                    if (i <= 4)
                    {
                        switch (i)
                        {
                            case 0:
                                // One pixel narrower than the AO image; DrawAOUnit draws the image
                                // one pixel left of the cell so it also covers the grid line.
                                Columns[0].Width = m_AODraw.ImageSize.Width - 1;
                                break;
                            case 1:
                                Columns[1].Width = SX2000DEF.CONNECTLINE_WIDTH;
                                break;
                            case 2:
                                Columns[2].Width = SX2000DEF.CONNECTUNIT_WIDTH;
                                break;
                            case 3:
                                Columns[3].Width = SX2000DEF.CONNECTLINE_WIDTH;
                                break;
                            case 4:
                                // Column 4 holds the CO slot in row 0 and, in zone rows, up to
                                // ATT, speaker and EL images joined by two connecting lines, so
                                // its width is the sum of those parts.
                                Columns[4].Width = SX2000DEF.CONNECTLINE_WIDTH * 2;
                                Columns[4].Width += m_ATTDraw.ImageSize.Width;
                                Columns[4].Width += m_SpeakerDraw.ImageSize.Width;
                                Columns[4].Width += m_ELDraw.ImageSize.Width;
                                break;
                        }

                        totalWidth += Columns[i].Width;
                    }
                    else
                    {
                        Columns[i].Width = Columns[i].MinimumWidth;	// a width below MinimumWidth throws
                        Columns[i].Visible = false;
                    }

                    // Only column 0 is editable, and only in zone rows since row 0 is made
                    // read-only below.
                    Columns[i].ReadOnly = (i != 0);
                    Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // The control sizes itself to its columns plus one pixel; the public Width
                // property has no setter.
                base.Width = totalWidth + 1;

                // ゾーン数
                RowCount = SX2000DEF.ZONE_MAX + 1;

                Rows[0].ReadOnly = true;

                SetGridSize();
            }
            catch
            {
                Dispose(true);
                throw;
            }
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(86, 26);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(85, 22);
            this.toolStripMenuItem1.Text = "削除(&D)";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.contextMenuStrip1.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Width, Height and Size are hidden with getters only, so code holding an AODrawGrid
        /// cannot resize it; the size comes from the column and row layout.
        /// </summary>
        public new int Width
        {
            get { return base.Width; }
        }

        public new int Height
        {
            get { return base.Height; }
        }

        [System.ComponentModel.Localizable(false)]
        public new System.Drawing.Size Size
        {
            get { return base.Size; }
        }

        public virtual int Number
        {
            get { return m_No; }
            // Changing the AO index reloads all drawing data and zone names for the new entry.
            set { m_No = value; InitDrawData(); }
        }

        private void RaiseShowUnitProperty(EnumUnitKind kind, int no)
        {
            // The handler is copied before the null check so it cannot become null between the
            // check and the call.
            ShowUnitPropertyEventHandler handler = ShowUnitProperty;
            if (handler != null)
            {
                handler(this, kind, no);
            }
        }

        /// <summary>
        /// Reloads state from AO[m_No]: it sizes row 0 to the AO image, recreates a draw object for
        /// each enabled slot and fills the zone-name cells. Slots whose code is neither CI nor CO
        /// stay null.
        /// </summary>
        private void InitDrawData()
        {
            SX2000AO ao = CurrentDatas.SM.Config.AO[m_No];
            m_AODraw.Data = ao;
            SetGridSize();

            for (int i = 0; i < SX2000DEF.CASCADE_MAX; ++i)
            {
                m_Units[i] = null;

                if (((ao[i] != null) && ao[i].Enabled))
                {
                    switch (ao[i].Code)
                    {
                        case EnumUnit.CI:
                            m_Units[i] = new SX2000CIDraw();
                            break;
                        case EnumUnit.CO:
                            m_Units[i] = new SX2000CODraw();
                            break;
                    }
                }

                if (m_Units[i] != null)
                {
                    m_Units[i].Data = ao[i];
                }
            }

            // ゾーン名
            m_bUpdate = true;
            // Row i + 1 shows zone i; m_bUpdate keeps these writes from being stored back as user
            // edits.
            for (int i = 0; i < SX2000DEF.ZONE_MAX; ++i)
            {
                Rows[i + 1].Cells[0].Value = ao.get_ZoneNames(i);
            }
            m_bUpdate = false;

            toolStripMenuItem1.Text = Language.Current.SysConf.Delete.Text;
            toolStripMenuItem1.Font = Language.Current.SysConf.Delete.Font;
        }

        /// <summary>
        /// A slot accepts a drop only while it is empty or disabled and the dragged kind matches
        /// it: CI for slot 0, CO for slot 1. Any other slot, or no drag (m_DragUnit None), gives
        /// false.
        /// </summary>
        bool CanUnitDrop(int cs)
        {
            bool result = false;

            SX2000AO ao = CurrentDatas.SM.Config.AO[m_No];

            //接続されていない場合
            if ((ao[cs] == null) || (!ao[cs].Enabled))
            {
                switch (cs)
                {
                    case 0: if (m_DragUnit == EnumUnit.CI) result = true; break;
                    case 1: if (m_DragUnit == EnumUnit.CO) result = true; break;
                }
            }

            return result;
        }

        /// <summary>
        /// Paints the AO image in cell (0, 0), filling first with the cell background one pixel up
        /// and left of the cell to cover the grid line.
        /// </summary>
        private void DrawAOUnit(Graphics gr, DataGridViewCellStyle style)
        {
            Rectangle r = this.GetCellDisplayRectangle(0, 0, true);

            SolidBrush brush = new SolidBrush(style.BackColor);
            gr.FillRectangle(brush, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1);
            
            m_AODraw.Location = new Point(r.X - 1, r.Y);
            m_AODraw.Draw(gr, DrawMode.Simple);
        }

        /// <summary>
        /// Draws the connecting line in column 1 (cs 0) or 3 (cs 1) for the given zone row, where
        /// zone -1 means header row 0. Red means a drop is possible, black means a connection, and
        /// nothing is drawn otherwise.
        /// </summary>
        private void DrawUnitLine(Graphics gr, DataGridViewCellStyle style, int zone, int cs)
        {
            SX2000AO ao = CurrentDatas.SM.Config.AO[m_No];

            Rectangle r = this.GetCellDisplayRectangle(cs * 2 + 1, zone + 1, true);

            SolidBrush brush = new SolidBrush(style.BackColor);
            // In row 0 the fill starts one pixel higher to cover the top grid line.
            gr.FillRectangle(brush, r.X, ((zone == -1) ? (r.Y - 1) : (r.Y)), r.Width, ((zone == -1) ? (r.Height + 1) : (r.Height)));


            int status = 0;   // 0:NONE 1:LINE 2:DROP
            if (zone == -1)
            {
                //接続可能な場合
                if (CanUnitDrop(cs))
                {
                    status = 2;
                }
                //ユニットが既に接続している場合
                else if (m_Units[cs] != null)
                {
                    status = 1;
                }
                else if (cs == 0)
                {//CommonID
                    //接続可能な場合
                    if (CanUnitDrop(1))
                    {
                        status = 2;
                    }
                    //ユニットが既に接続している場合
                    else if (m_Units[1] != null)
                    {
                        status = 1;
                    }
                }

                // In the header row the line is centred on the AO image height measured from the
                // cell bottom, not on the whole row.
                r.Y = r.Bottom - m_AODraw.ImageSize.Height;
                r.Height = m_AODraw.ImageSize.Height;
            }
            else if (ao.get_Amplifier(zone) != EnumAmplifierKind.None)
            {
                // In zone rows the line is shown whenever the zone has an amplifier, in both
                // columns 1 and 3.
                status = 1;
            }

            if (status == 2)
            {
                Pen pen = new Pen(Color.Red, 2);
                gr.DrawLine(pen, r.X, r.Y + (r.Height / 2), r.Right, r.Y + (r.Height / 2));
            }
            else if (status == 1)
            {
                Pen pen = new Pen(Color.Black);
                gr.DrawLine(pen, r.X, r.Y + (r.Height / 2), r.Right, r.Y + (r.Height / 2));
            }
        }

        /// <summary>
        /// Draws column 2 (cs 0) or column 4 (cs 1) for one row. In row 0 it draws the connected
        /// unit or an empty drop target. In zone rows column 2 shows the amplifier and column 4 the
        /// ATT, speaker and EL chain.
        /// </summary>
        private void DrawUnit(Graphics gr, DataGridViewCellStyle style, int zone, int cs)
        {
            SX2000AO ao = CurrentDatas.SM.Config.AO[m_No];

            Rectangle r = this.GetCellDisplayRectangle(cs * 2 + 2, zone + 1, true);

            SolidBrush brush = new SolidBrush(style.BackColor);
            gr.FillRectangle(brush, r.X, ((zone == -1) ? (r.Y - 1) : (r.Y)), r.Width, ((zone == -1) ? (r.Height + 1) : (r.Height)));


            if (zone == -1)
            {
                r.Y = r.Bottom - m_AODraw.ImageSize.Height;
                r.Height = m_AODraw.ImageSize.Height;

                if ((ao[cs] != null) && ao[cs].Enabled)
                {
                    // An enabled slot is expected to have a draw object in m_Units, as set by
                    // InitDrawData or OnDragDrop; it is vertically centred in the AO-image band.
                    Rectangle cr = m_Units[cs].ConnectRect;
                    Size s = cr.Size;
                    Point p = new Point(r.X, r.Y + ((r.Height - s.Height) / 2));
                    m_Units[cs].Location = p;
                    m_Units[cs].Draw(gr, DrawMode.Simple);
                }
                else
                {
                    if (cs != 0)
                    {
                        // Column 4 is much wider than a unit, so the empty-slot outline is limited
                        // to one unit width.
                        r.Width = SX2000DEF.CONNECTUNIT_WIDTH;
                    }

                    // Centres a unit-high box in the band; for a band of 60 and a unit height of
                    // 20 the box starts 20 below the band top.
                    r.Y += ((r.Height - SX2000DEF.UNIT_HEIGHT) / 2);
                    r.Height = SX2000DEF.UNIT_HEIGHT;

                    //接続可能な場合
                    if (CanUnitDrop(cs))
                    {
                        // Narrowed by one pixel so the outline's right edge stays inside the cell.
                        r.Width -= 1;
                        if (m_DragPos == cs)
                        {//ドラック位置のユニット
                            Pen pen = new Pen(Color.Red, 4);
                            gr.DrawRectangle(pen, r);
                        }
                        else
                        {
                            Pen pen = new Pen(Color.Red, 2);
                            gr.DrawRectangle(pen, r);
                        }
                    }
                    else if (cs == 0)
                    {
                        //接続可能な場合
                        if (CanUnitDrop(1))
                        {
                            Pen pen = new Pen(Color.Red, 2);
                            gr.DrawLine(pen, r.X, r.Y + (r.Height / 2), r.Right, r.Y + (r.Height / 2));
                        }
                        //ユニットが既に接続している場合
                        else if (m_Units[1] != null)
                        {
                            Pen pen = new Pen(Color.Black);
                            gr.DrawLine(pen, r.X, r.Y + (r.Height / 2), r.Right, r.Y + (r.Height / 2));
                        }
                    }
                }
            }
            else
            {
                if (cs == 0)
                {// Amp AO Audio
                    if (ao.get_Amplifier(zone) != EnumAmplifierKind.None)
                    {
                        Point p = r.Location;

                        m_AmplifierDraw.Location = p;
                        m_AmplifierDraw.Draw(gr, DrawMode.Simple);
                    }
                }
                else if (cs == 1)
                {// AO Audio

                    if (ao.get_Amplifier(zone) != EnumAmplifierKind.None)
                    {
                        Pen pen = new Pen(Color.Black);

                        Point p = r.Location;

                        // ATT is drawn only when the zone's ATT bit is set, common emergency or
                        // common surveillance is on, and the AO class is Surv. The speaker then
                        // moves right by the ATT width plus one connecting line.
                        if (ZoneBits.IsON(ao.ATT, zone))
                        {
                            if (((CurrentDatas.SM.Basic.CommonEmer == 1)
                              || (CurrentDatas.SM.Basic.CommonSurv == 1))
                              && (ao.AOClass == EnumAOClass.Surv))
                            {
                                m_ATTDraw.Location = p;
                                m_ATTDraw.Draw(gr, DrawMode.Simple);

                                p.X += m_ATTDraw.ImageSize.Width;
                                gr.DrawLine(pen, p.X, p.Y + (r.Height / 2), p.X + SX2000DEF.CONNECTLINE_WIDTH, p.Y + (r.Height / 2));
                                p.X += SX2000DEF.CONNECTLINE_WIDTH;
                            }
                        }

                        m_SpeakerDraw.Location = p;
                        m_SpeakerDraw.Draw(gr, DrawMode.Simple);

                        p.X += m_SpeakerDraw.ImageSize.Width;

                        // EL is drawn after the speaker only when the zone's EL bit is set, common
                        // surveillance is on and the AO class is Surv.
                        if (ZoneBits.IsON(ao.EL, zone)
                            && (CurrentDatas.SM.Basic.CommonSurv == 1)
                            && (ao.AOClass == EnumAOClass.Surv))
                        {
                            gr.DrawLine(pen, p.X, p.Y + (r.Height / 2), p.X + SX2000DEF.CONNECTLINE_WIDTH, p.Y + (r.Height / 2));
                            p.X += SX2000DEF.CONNECTLINE_WIDTH;

                            m_ELDraw.Location = p;
                            m_ELDraw.Draw(gr, DrawMode.Simple);

                            p.X += m_ELDraw.ImageSize.Width;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records cs as the highlighted slot and, only while a drag is in progress and the
        /// position changed, invalidates cells for the old and new positions so they repaint.
        /// </summary>
        private void DrawDragRect(int cs)
        {
            int OldPos = m_DragPos;
            m_DragPos = cs;

            if ((m_DragUnit != EnumUnit.None) && (OldPos != -1) && (OldPos != cs))
            {
                int row = OldPos * 2;
                this.InvalidateCell(0, row + 1);
                this.InvalidateCell(0, row + 2);
            }

            if ((m_DragUnit != EnumUnit.None) && (cs != -1) && (OldPos != cs))
            {
                int row = cs * 2;
                this.InvalidateCell(0, row + 1);
                this.InvalidateCell(0, row + 2);
            }
        }

        /// <summary>
        /// Row 0 takes the AO image height; the control height is the sum of all row heights plus
        /// one pixel, set through base since Height is read-only here.
        /// </summary>
        private void SetGridSize()
        {
            Rows[0].Height = m_AODraw.Rect.Height;

            int totalHeight = 0;
            for (int i = 0; i < RowCount; ++i)
            {
                totalHeight += Rows[i].Height;
            }

            base.Height = totalHeight + 1;
        }

        /// <summary>
        /// Stores the dragged kind and repaints everything so empty slots that accept it show red
        /// drop targets.
        /// </summary>
        public void Unit_StartDrag(EnumUnit code)
        {
            m_DragUnit = code;

            Refresh();
        }

        public void Unit_EndDrag()
        {
            m_DragUnit = EnumUnit.None;

            // Repaints only when shown; a hidden grid repaints and reloads in OnVisibleChanged.
            if (Visible)
            {
                Refresh();
            }
        }

        #region オーバライド

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Becoming visible reloads the font and all data, so configuration changes made while
            // hidden appear.
            if (Visible)
            {
                this.Font = Language.Current.SysConf.AO.Font;
                this.InitDrawData();
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            SX2000AO ao = CurrentDatas.SM.Config.AO[m_No];
            // Every cell except the zone names is custom painted and marked Handled. Cell (0, 0)
            // is the AO image; zone names in column 0 use default painting.
            if ((e.RowIndex == 0) && (e.ColumnIndex == 0))
            {
                this.DrawAOUnit(e.Graphics, e.CellStyle);
                e.Handled = true;
            }
            else if ((e.RowIndex > 0) && (e.ColumnIndex == 0))
            {// ゾーン名
            }
            else if ((e.RowIndex >= 0) && (((e.ColumnIndex == 1) || (e.ColumnIndex == 3))))
            {//CI/CO
                // Columns 1 and 3 map to slots 0 and 1: (1 - 1) / 2 = 0, (3 - 1) / 2 = 1; the zone
                // is the row index - 1.
                this.DrawUnitLine(e.Graphics, e.CellStyle, e.RowIndex - 1, (e.ColumnIndex - 1) / 2);
                e.Handled = true;
            }
            else if ((e.RowIndex >= 0) && (((e.ColumnIndex == 2) || (e.ColumnIndex == 4))))
            {//CI/CO
                // Columns 2 and 4 map to slots 0 and 1: (2 - 2) / 2 = 0, (4 - 2) / 2 = 1.
                this.DrawUnit(e.Graphics, e.CellStyle, e.RowIndex - 1, (e.ColumnIndex - 2) / 2);
                e.Handled = true;
            }
            else
            {
                // Other cells (the hidden columns) are just filled with the background, one pixel
                // taller in row 0 to cover the grid line.
                Rectangle r = this.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                SolidBrush brush = new SolidBrush(e.CellStyle.BackColor);
                if (e.RowIndex == 0)
                {
                    r.Y--;
                    r.Height++;
                }

                e.Graphics.FillRectangle(brush, r);
                e.Handled = true;
            }
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);

            this.DrawDragRect(-1);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            // Only the data format named "SX2000Data.IUnitDraw" is accepted, and only over row 0
            // column 2 when slot 0 accepts or column 4 when slot 1 accepts; otherwise the effect
            // stays None and the highlight is cleared.
            String[] formats = e.Data.GetFormats();

            Point pt = new Point(e.X, e.Y);
            // Drag event coordinates are in screen space, so they are converted before hit
            // testing.
            Point cpt = this.PointToClient(pt);
            DataGridView.HitTestInfo info = this.HitTest(cpt.X, cpt.Y);

            e.Effect = DragDropEffects.None;

            if (info == HitTestInfo.Nowhere)
            {
                this.DrawDragRect(-1);
            }
            else
            {
                for (int i = 0; i < formats.Length; ++i)
                {
                    if ((formats[i].CompareTo("SX2000Data.IUnitDraw") == 0) && (info.RowIndex == 0) &&
                        (((info.ColumnIndex == 2) && CanUnitDrop(0)) || ((info.ColumnIndex == 4) && CanUnitDrop(1))))
                    {
                        e.Effect = DragDropEffects.Move;
                        DrawDragRect(info.RowIndex - 1);
                        break;
                    }
                }

                if (e.Effect == DragDropEffects.None)
                {
                    this.DrawDragRect(-1);
                }
            }
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            String[] formats = e.Data.GetFormats();

            Cursor.Current = Cursors.Default;

            Point pt = new Point(e.X, e.Y);
            Point cpt = this.PointToClient(pt);
            DataGridView.HitTestInfo info = this.HitTest(cpt.X, cpt.Y);

            // The highlight is cleared before the drop is evaluated, whatever the result.
            DrawDragRect(-1);

            if (info != HitTestInfo.Nowhere)
            {
                for (int i = 0; i < formats.Length; ++i)
                {
                    if (formats[i].CompareTo("SX2000Data.IUnitDraw") == 0)
                    {
                        if (info.RowIndex == 0)
                        {
                            if ((info.ColumnIndex == 2) || (info.ColumnIndex == 4))
                            {
                                int cs = (info.ColumnIndex - 2) / 2;
                                // The check is repeated at drop time because the configuration may
                                // have changed since the last drag-over. Mono may drop after
                                // Unit_EndDrag: the dropped unit says what it is.
                                m_DragUnit = (e.Data.GetData(formats[i]) as IUnitDraw).Code;
                                // On success the dropped unit gets an AO connection (this AO
                                // index, 0, slot), default settings, a place in the AO slot, and
                                // is enabled. The matching CI or CO list is then rebuilt so the
                                // new unit can be found by index.
                                if (CanUnitDrop(cs))
                                {
                                    IUnitDraw unit = e.Data.GetData(formats[i]) as IUnitDraw;
                                    SX2000AO aoconfig = CurrentDatas.SM.Config.AO[m_No];

                                    ConnectUnit connect = new ConnectUnit(EnumUnitKind.AO,
                                                                          (byte)m_No,
                                                                          (byte)0,
                                                                          (byte)cs);

                                    unit.Data.Connect = connect;
                                    unit.Data.SetDefault();
                                    aoconfig[cs] = unit.Data;

                                    m_Units[cs] = unit;

                                    unit.Data.Enabled = true;

                                    if (unit.Data.Code == EnumUnit.CI)
                                    {
                                        CurrentDatas.SM.Config.UpdateCIList();
                                    }
                                    if (unit.Data.Code == EnumUnit.CO)
                                    {
                                        CurrentDatas.SM.Config.UpdateCOList();
                                    }

                                    // Raised with kind None so listeners are not left showing a
                                    // unit's properties after the configuration changed.
                                    this.RaiseShowUnitProperty(EnumUnitKind.None, 0);
                                }
                            }
                        }

                        // The drag state is reset and both slot cells repainted for any IUnitDraw
                        // drop, accepted or not.
                        m_DragUnit=EnumUnit.None;
                        InvalidateCell(2, 0);
                        InvalidateCell(4, 0);
                    }
                }
            }
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                // A left click on the AO image selects AO m_No and moves the current cell to the
                // first zone name.
                if ((e.RowIndex == 0) && (e.ColumnIndex == 0))
                {//ShowUnitProperty
                    this.RaiseShowUnitProperty(EnumUnitKind.AO, m_No);
                    this.CurrentCell = Rows[1].Cells[0];
                }
                if ((e.RowIndex == 0) && ((e.ColumnIndex == 2) || (e.ColumnIndex == 4)))
                {
                    SX2000AO aoconfig = CurrentDatas.SM.Config.AO[m_No];
                    int cs = (e.ColumnIndex - 2) / 2;
                    // A connected unit reacts only inside its ConnectRect area: from x = 0 to its
                    // width, centred vertically. Cell mouse coordinates are relative to the cell,
                    // so no offset is needed.
                    IUnitData unit = aoconfig[cs];
                    if ((unit != null) && unit.Enabled)
                    {
                        Rectangle r = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                        Rectangle uir = m_Units[cs].ConnectRect;
                        Size s = uir.Size;
                        r = new Rectangle(0, ((r.Height - s.Height) / 2), s.Width, r.Height);

                        Point pt = e.Location;
                        if ((pt.X >= r.Left) && (pt.X <= r.Right))
                        {
                            if ((pt.Y >= r.Top) && (pt.Y <= r.Bottom))
                            {
                                // The unit's index is its position in the configuration's CI or CO
                                // list, found with Equals; if no entry matches, no event is
                                // raised.
                                if (unit.Code == EnumUnit.CI)
                                {
                                    CIList cis = CurrentDatas.SM.Config.CI;
                                    for (int i = 0; i < cis.Count; ++i)
                                    {
                                        if (unit.Equals(cis[i]))
                                        {
                                            RaiseShowUnitProperty(EnumUnitKind.CI, i);
                                            CurrentCell = Rows[1].Cells[0];
                                            break;
                                        }
                                    }
                                }
                                else if (unit.Code == EnumUnit.CO)
                                {
                                    COList cos = CurrentDatas.SM.Config.CO;
                                    for (int i = 0; i < cos.Count; ++i)
                                    {
                                        if (unit.Equals(cos[i]))
                                        {
                                            RaiseShowUnitProperty(EnumUnitKind.CO, i);
                                            CurrentCell = Rows[1].Cells[0];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right click opens the delete menu only when the data is editable and the click
                // falls inside a connected unit's area, computed as for the left click.
                if ((CurrentDatas.ReadOnly == false)
                    && (e.RowIndex == 0) && ((e.ColumnIndex == 2) || (e.ColumnIndex == 4)))
                {
                    SX2000AO aoconfig = CurrentDatas.SM.Config.AO[m_No];
                    int cs = (e.ColumnIndex - 2) / 2;
                    IUnitData unit = aoconfig[cs];
                    if ((unit != null) && unit.Enabled)
                    {
                        Rectangle r = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                        Rectangle uir = m_Units[cs].ConnectRect;
                        Size s = uir.Size;
                        r = new Rectangle(0, ((r.Height - s.Height) / 2), s.Width, r.Height);

                        Point pt = e.Location;
                        if ((r.Left <= pt.X) && (pt.X <= r.Right))
                        {
                            if ((r.Top <= pt.Y) && (pt.Y <= r.Bottom))
                            {
                                // The menu is placed at the current screen mouse position
                                // converted to client coordinates.
                                pt = System.Windows.Forms.Control.MousePosition;
                                Point p = this.PointToClient(pt);
                                this.contextMenuStrip1.Show(this, p);
                            }
                        }
                    }
                }
            }
        }

        protected override void OnCellMouseMove(DataGridViewCellMouseEventArgs e)
        {
            // Shows a hand cursor over the AO image and over a connected unit's area, and the
            // default cursor elsewhere in an occupied slot cell.
            base.OnCellMouseMove(e);

            if (e.RowIndex == 0)
            {
                if (e.ColumnIndex == 0)
                {//ShowUnitProperty
                    Cursor.Current = Cursors.Hand;
                }

                if ((e.ColumnIndex == 2) || (e.ColumnIndex == 4))
                {
                    int cs = (e.ColumnIndex - 2) / 2;
                    if (m_Units[cs] != null)
                    {
                        Rectangle r = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                        Rectangle uir = m_Units[cs].ConnectRect;
                        Size s = uir.Size;
                        r = new Rectangle(0, ((r.Height - s.Height) / 2), s.Width, r.Height);

                        Point pt = e.Location;
                        if ((r.Left <= pt.X) && (pt.X <= r.Right))
                        {
                            if ((r.Top <= pt.Y) && (pt.Y <= r.Bottom))
                            {
                                Cursor.Current = Cursors.Hand;
                                return;
                            }
                        }

                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);

            Cursor.Current = Cursors.Default;
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            // Only user edits to zone names are written back: row r stores zone r - 1, and writes
            // made by InitDrawData are skipped through m_bUpdate.
            if (m_bUpdate == false && e.ColumnIndex == 0 && e.RowIndex > 0)
            {
                SX2000AO aoconfig = CurrentDatas.SM.Config.AO[m_No];
                ExGridExTextBoxCell cell = (ExGridExTextBoxCell)this.Rows[e.RowIndex].Cells[e.ColumnIndex];

                //ゾーン名
                aoconfig.set_ZoneNames(e.RowIndex - 1, cell.Value as string);
                base.OnCellValueChanged(e);
            }
        }

        /// <summary>
        /// Keeps keyboard navigation in column 0 of the zone rows. Mouse clicks and moves without
        /// an anchor go to the base unchanged. A move to the next column in the same row counts as
        /// forward tab, and a move to the last visible column of the row above counts as backward
        /// tab.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            DataGridViewColumn lastColumn = this.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            if ((lastColumn != null) && (throughMouseClick == false) && setAnchorCellAddress)
            {
                bool tabForward = false;
                bool tabBackward = false;
                
                if ( CurrentCell != null )
                {
                    if ((CurrentCell.RowIndex == rowIndex)
                        && (CurrentCell.ColumnIndex == (columnIndex - 1)))
                    {
                        tabForward = true;
                    }

                    if ((CurrentCell.RowIndex == (rowIndex + 1)) &&
                        (lastColumn.Index == columnIndex))
                    {
                        tabBackward = true;
                    }
                }

                // Row 0 is never made current; a request for row 0 or below is moved to row 1.
                int r1 = ( rowIndex <= 0 ) ? 1 : rowIndex;
                if (!tabBackward || (rowIndex != 0))
                {
                    if (!tabForward)
                    {
                        // Any other keyboard move goes to column 0 of the requested row, with
                        // anchor setting and validation turned off.
                        return base.SetCurrentCellAddressCore(0,r1,false,false,false);
                    }
                    // Tab moves to the next row below unless this is the last row, in which
                    // case focus leaves the grid.
                    if ((rowIndex + 1) != RowCount)
                    {
                        return base.SetCurrentCellAddressCore(0,r1 + 1,false,false,false);
                    }
                }

                // Backward tab from the first zone, or forward tab from the last row, moves focus
                // to the next or previous form control that is a tab stop, enabled and visible.
                Form form = this.FindForm();
                Control nextControl = form.GetNextControl(this,tabForward);
                while (((nextControl == null) || !nextControl.TabStop) || (!nextControl.Enabled || !nextControl.Visible))
                {
                    nextControl = form.GetNextControl(nextControl,tabForward);
                }
                nextControl.Focus();
                return true;
            }
            else
            {
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }
        }

        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            if (m_bUpdate == false && e.ColumnIndex == 0 && e.RowIndex > 0)
            {
                SX2000AO aoconfig = CurrentDatas.SM.Config.AO[m_No];
                ExGridExTextBoxCell cell = (ExGridExTextBoxCell)this.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // On leaving a zone-name cell the value is reloaded from the configuration, so the
                // cell shows what was actually stored.
                cell.Value = aoconfig.get_ZoneNames(e.RowIndex - 1);
                base.OnCellLeave(e);
            }
        }

        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // The menu's screen location is where it was opened, so hit testing it finds the unit
            // cell that was right-clicked.
            Point cpt = this.PointToClient(contextMenuStrip1.Location);
            System.Windows.Forms.DataGridView.HitTestInfo info = this.HitTest(cpt.X, cpt.Y);
            if (info.RowIndex == 0)
            {
                SX2000AO aoconfig = CurrentDatas.SM.Config.AO[m_No];
                if ((info.ColumnIndex == 2) || (info.ColumnIndex == 4))
                {
                    // Column 2 gives (2 - 1) / 2 = 0 and column 4 gives (4 - 1) / 2 = 1, the same
                    // slots as elsewhere.
                    int cs = (info.ColumnIndex - 1) / 2;
                    IUnitData unit = aoconfig[cs];
                    string text;
                    if (info.ColumnIndex == 2)
                    {
                        text = Language.Current.Msg[16].Text;
                    }else{
                        text = Language.Current.Msg[17].Text;
                    }
                    string caption = Language.Current.Msg.DlgTitleMain.Text;

                    // Any answer other than No goes ahead. If the slot is connected, its draw
                    // object is dropped, the configuration entry disabled (not removed), and both
                    // unit lists rebuilt; row 0 is then repainted.
                    if (System.Windows.Forms.MessageBox.Show(text, caption,
                                                             MessageBoxButtons.YesNo,
                                                             MessageBoxIcon.Question) != DialogResult.No)
                    {
                        if ((unit != null) && unit.Enabled)
                        {
                            m_Units[cs] = null;
                            aoconfig[cs].Enabled = false;
                            CurrentDatas.SM.Config.UpdateCIList();
                            CurrentDatas.SM.Config.UpdateCOList();
                        }
                        InvalidateRow(0);
                    }
                }
            }
        }
        #endregion
    }
}
