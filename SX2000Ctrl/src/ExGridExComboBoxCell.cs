/*
 * Stores an integer item index as the cell value and shows the item at that index, taken either
 * from Items directly or, when the entry at ItemsIndex is an ArrayList, from that sub-list.
 * GetFormattedValue maps an index to an item, and ParseFormattedValue maps text back to an index.
 * InitializeEditingControl fills the ExGridExComboBoxEditingControl from the same list, so both
 * directions agree. Paint draws a combo-box look through an off-screen buffer, using a hot flag
 * that the mouse move and leave handlers keep on the row's cell. GetControlRect is the shared box
 * geometry for painting, hit testing, editing-panel placement and drop-down width.
 */
namespace SX2000Ctrl
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public class ExGridExComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Fill colour of the painted box's text area and back colour given to the editing control.
        /// </summary>
        private System.Drawing.Color m_ControlBackColor;
        /// <summary>
        /// TopText, BottomText, GradientColor and GuideVisible are only stored here and passed to
        /// the editing control; Paint does not use them.
        /// </summary>
        private string m_TopText;
        private string m_BottomText;
        private System.Drawing.Color m_GradientColor;
        private bool m_bGuide;
        /// <summary>
        /// True while the mouse is over the painted box of this row's cell; Paint then draws the
        /// box in the Hot state.
        /// </summary>
        private bool m_bHot;
        /// <summary>
        /// For read-only cells, Flat paints only the text and Space paints only background and
        /// border; any other mode paints the full box.
        /// </summary>
        private EnumReadOnlyDisplayMode m_Mode;
        /// <summary>
        /// Entry of Items that holds the sub-list; used only when it is below Items.Count and that
        /// entry's exact type is ArrayList.
        /// </summary>
        private int m_ItemsIndex;

        /// <summary>
        /// Display mode and ItemsIndex keep their default of 0; if an assignment throws, the
        /// finally block disposes the half-built cell.
        /// </summary>
        public ExGridExComboBoxCell()
        {
            bool initialized = false;
            try
            {
                this.m_TopText = "高";
                this.m_BottomText = "低";
                this.m_GradientColor = SystemColors.GradientActiveCaption;
                this.m_bGuide = false;
                this.m_ControlBackColor = SystemColors.Window;
                this.m_bHot = false;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// base.Clone copies the combo-box state such as Items, and each extra field is then copied
        /// through its property.
        /// </summary>
        public override object Clone()
        {
            // ItemsIndex is copied, so a clone, such as a new row's cell made from the
            // template, keeps the same sub-list.
            ExGridExComboBoxCell cell = (ExGridExComboBoxCell)base.Clone();
            cell.TopText = (string)this.m_TopText.Clone();
            cell.BottomText = (string)this.m_BottomText.Clone();
            cell.GradientColor = this.m_GradientColor;
            cell.GuideVisible = this.m_bGuide;
            cell.ControlBackColor = this.m_ControlBackColor;
            cell.ReadOnlyDisplayMode = this.m_Mode;
            cell.ItemsIndex = this.m_ItemsIndex;
            return cell;
        }

        /// <summary>
        /// Box height is font height plus 8, from the cell style or else the grid's default style.
        /// With bEdge, padding and the grid-line pixels are removed first, and the box is then
        /// inset 3 pixels left and right and centred vertically. Example: a 100x30 cell with no
        /// padding, a single border, both header kinds visible and a font height of 12 becomes
        /// 99x29, and the box is X=3, Y=(29-20)/2=4, Width=93, Height=20. A cell lower than the box
        /// gives a negative offset, so the box overhangs both edges.
        /// </summary>
        protected Rectangle GetControlRect(Rectangle cellBounds, DataGridViewCellStyle cellStyle, [MarshalAs(UnmanagedType.U1)] bool bEdge)
        {
            int boxHeight = (cellStyle.Font == null) ? (this.DataGridView.DefaultCellStyle.Font.Height + 8) : (cellStyle.Font.Height + 8);
            if (bEdge)
            {
                cellBounds.X += cellStyle.Padding.Left;
                cellBounds.Width -= cellStyle.Padding.Horizontal;
                cellBounds.Y += cellStyle.Padding.Top;
                cellBounds.Height -= cellStyle.Padding.Vertical;
                if (this.DataGridView.CellBorderStyle != System.Windows.Forms.DataGridViewCellBorderStyle.None)
                {
                    // With no row headers, the first displayed column also loses its leftmost
                    // pixel; with no column headers, row 0 loses its top pixel.
                    if (!this.DataGridView.RowHeadersVisible && (this.DataGridView.Columns[base.ColumnIndex].DisplayIndex == 0))
                    {
                        cellBounds.X++;
                        cellBounds.Width--;
                    }
                    if (!this.DataGridView.ColumnHeadersVisible && (this.RowIndex == 0))
                    {
                        cellBounds.Y++;
                        cellBounds.Height--;
                    }
                    // One pixel on the right and bottom is left for the cell's own grid line.
                    cellBounds.Width--;
                    cellBounds.Height--;
                }
            }
            cellBounds.X += 3;
            cellBounds.Y += (cellBounds.Height - boxHeight) / 2;
            cellBounds.Width -= 6;
            cellBounds.Height = boxHeight;
            return cellBounds;
        }

        /// <summary>
        /// The sub-list and ControlBackColor come from the cell at rowIndex, while the text, colour
        /// and guide settings come from this instance.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ExGridExComboBoxCell cell = (ExGridExComboBoxCell)this.DataGridView.Rows[rowIndex].Cells[base.ColumnIndex];
            ExGridExComboBoxEditingControl editingControl = this.DataGridView.EditingControl as ExGridExComboBoxEditingControl;
            // The grid can reuse the editing control for other cells, so items left by an earlier
            // edit are cleared first.
            editingControl.Items.Clear();
            // Mirrors GetFormattedValue: the ArrayList at ItemsIndex replaces the whole list,
            // otherwise every entry of Items is copied in order.
            if ((cell.Items.Count > cell.ItemsIndex) && (cell.Items[cell.ItemsIndex].GetType() == typeof(ArrayList)))
            {
                ArrayList list = (ArrayList)cell.Items[cell.ItemsIndex];
                editingControl.Items.AddRange(list.ToArray());
            }
            else
            {
                int i = 0;
                if (0 < cell.Items.Count)
                {
                    do
                    {
                        editingControl.Items.Add(cell.Items[i]);
                        i++;
                    }
                    while (i < cell.Items.Count);
                }
            }
            editingControl.Font = dataGridViewCellStyle.Font;
            editingControl.MaxDropDownItems = cell.MaxDropDownItems;
            editingControl.Sorted = cell.Sorted;
            // The initial text is the item GetFormattedValue chose, or null when that value is not
            // a string.
            editingControl.Text = initialFormattedValue as string;
            editingControl.BackColor = cell.ControlBackColor;
            editingControl.TopText = this.m_TopText;
            editingControl.BottomText = this.m_BottomText;
            editingControl.GradientColor = this.m_GradientColor;
            editingControl.GuideVisible = this.m_bGuide;
            editingControl.BackColor = this.m_ControlBackColor;
        }

        /// <summary>
        /// The drop-down width is set to the painted box width, so the list lines up with what
        /// Paint draws.
        /// </summary>
        public override void PositionEditingControl([MarshalAs(UnmanagedType.U1)] bool setLocation, [MarshalAs(UnmanagedType.U1)] bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, [MarshalAs(UnmanagedType.U1)] bool singleVerticalBorderAdded, [MarshalAs(UnmanagedType.U1)] bool singleHorizontalBorderAdded, [MarshalAs(UnmanagedType.U1)] bool isFirstDisplayedColumn, [MarshalAs(UnmanagedType.U1)] bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
            Rectangle controlRect = this.GetControlRect(cellBounds, cellStyle, true);
            (this.DataGridView.EditingControl as ExGridExComboBoxEditingControl).DropDownWidth = controlRect.Width;
        }

        /// <summary>
        /// bEdge is false here, so the panel rectangle from the base is only inset 3 pixels and cut
        /// to box height around its vertical centre.
        /// </summary>
        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, [MarshalAs(UnmanagedType.U1)] bool singleVerticalBorderAdded, [MarshalAs(UnmanagedType.U1)] bool singleHorizontalBorderAdded, [MarshalAs(UnmanagedType.U1)] bool isFirstDisplayedColumn, [MarshalAs(UnmanagedType.U1)] bool isFirstDisplayedRow)
        {
            Rectangle panelRect = base.PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
            return this.GetControlRect(panelRect, cellStyle, false);
        }

        /// <summary>
        /// Only an int value yields text; any other value and any negative or out-of-range index
        /// give null. Example: with Items {ArrayList{"A","B"}, "x"} and ItemsIndex 0, value 1 gives
        /// "B" and value 2 gives null. With ItemsIndex 5, which is not below Items.Count, value 1
        /// gives "x" from Items itself.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            ExGridExComboBoxCell cell = (ExGridExComboBoxCell)this.DataGridView.Rows[rowIndex].Cells[base.ColumnIndex];
            object formatted = null;
            if ((value != null) && (value.GetType() == typeof(int)))
            {
                int index = (int)value;
                if ((cell.Items.Count > cell.ItemsIndex) && (cell.Items[cell.ItemsIndex].GetType() == typeof(ArrayList)))
                {
                    ArrayList list = (ArrayList)cell.Items[cell.ItemsIndex];
                    if ((index >= 0) && (list.Count > index))
                    {
                        formatted = list[index];
                    }
                }
                else if ((index >= 0) && (base.Items.Count > index))
                {
                    formatted = base.Items[index];
                }
            }
            return formatted;
        }

        /// <summary>
        /// A left click inside the painted box of an editable cell opens the list, but only if the
        /// current editing control is an ExGridExComboBoxEditingControl.
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!base.ReadOnly)
            {
                ExGridExComboBoxCell cell = (ExGridExComboBoxCell)this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                Rectangle cellDisplayRectangle = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                cellDisplayRectangle.Location = new Point(0, 0);
                // The hit box is computed from cell.Style, not the inherited style that Paint
                // gets.
                cellDisplayRectangle = this.GetControlRect(cellDisplayRectangle, cell.Style, true);
                if (((((e.Button == MouseButtons.Left) && (cellDisplayRectangle.Left <= e.X)) && ((e.X <= cellDisplayRectangle.Right) && (cellDisplayRectangle.Top <= e.Y))) && (e.Y <= cellDisplayRectangle.Bottom)) && (this.DataGridView.EditingControl is ExGridExComboBoxEditingControl))
                {
                    ((ExGridExComboBoxEditingControl)this.DataGridView.EditingControl).DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Clears the hot flag and repaints only if the flag was set, so leaving a cell that is not
        /// hot causes no redraw.
        /// </summary>
        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
            if (!base.ReadOnly)
            {
                ExGridExComboBoxCell cell = (ExGridExComboBoxCell)this.DataGridView.Rows[rowIndex].Cells[base.ColumnIndex];
                if (cell.m_bHot)
                {
                    cell.m_bHot = false;
                    this.DataGridView.UpdateCellValue(base.ColumnIndex, rowIndex);
                }
            }
        }

        /// <summary>
        /// Repaints only when the hot state flips. Without visual styles the flag still changes but
        /// no redraw is asked for, since that drawing path ignores the state.
        /// </summary>
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!base.ReadOnly)
            {
                ExGridExComboBoxCell cell = (ExGridExComboBoxCell)this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                Rectangle cellDisplayRectangle = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // Moved to 0,0 as in OnMouseClick, because e.Location is relative to the cell.
                cellDisplayRectangle.Location = new Point(0, 0);
                cellDisplayRectangle = this.GetControlRect(cellDisplayRectangle, cell.Style, true);
                if (((cellDisplayRectangle.Left <= e.Location.X) && (e.Location.X <= cellDisplayRectangle.Right)) && ((cellDisplayRectangle.Top <= e.Location.Y) && (e.Location.Y <= cellDisplayRectangle.Bottom)))
                {
                    if (!cell.m_bHot)
                    {
                        cell.m_bHot = true;
                        if (ComboBoxRenderer.IsSupported)
                        {
                            this.DataGridView.UpdateCellValue(e.ColumnIndex, e.RowIndex);
                        }
                    }
                }
                else if (cell.m_bHot)
                {
                    cell.m_bHot = false;
                    if (ComboBoxRenderer.IsSupported)
                    {
                        this.DataGridView.UpdateCellValue(e.ColumnIndex, e.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Everything is drawn into the buffer from ExGridCellRendar.AllocateBuffer, then copied to
        /// the real Graphics in one step at the end.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool isFirstCell;
            string str;
            ExGridExComboBoxCell cell = (ExGridExComboBoxCell)this.DataGridView.Rows[rowIndex].Cells[base.ColumnIndex];
            int displayIndex = this.DataGridView.Columns[this.ColumnIndex].DisplayIndex;
            BufferedGraphics buffer = ExGridCellRendar.AllocateBuffer(graphics, cellBounds);
            Graphics targetGraphics = graphics;
            graphics = buffer.Graphics;
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                // In the first shown column with no row headers, BackGround is told this is the
                // leftmost cell.
                isFirstCell = !this.DataGridView.RowHeadersVisible && (displayIndex == 0);
                ExGridCellRendar.BackGround(graphics, isFirstCell, cell.ReadOnly, this.DataGridView.Focused, cellBounds, cell.AccessibilityObject.State, cellStyle);
                this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            // Read-only Flat draws just the text. Read-only Space draws nothing here, and every
            // other case draws the full box.
            if (cell.ReadOnly && (cell.ReadOnlyDisplayMode == EnumReadOnlyDisplayMode.Flat))
            {
                str = (string)formattedValue;
                ExGridCellRendar.DrawText(graphics, str, cellBounds, cellState, cellStyle, StringTrimming.EllipsisCharacter);
            }
            else if (!cell.ReadOnly || (cell.ReadOnlyDisplayMode != EnumReadOnlyDisplayMode.Space))
            {
                ComboBoxState comboState = ComboBoxState.Normal;
                if (cell.m_bHot)
                {
                    comboState = ComboBoxState.Hot;
                }
                Rectangle controlRect = this.GetControlRect(cellBounds, cellStyle, true);
                int verticalScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
                if (ComboBoxRenderer.IsSupported)
                {
                    ComboBoxRenderer.DrawTextBox(graphics, controlRect, comboState);
                }
                else
                {
                    ControlPaint.DrawBorder3D(graphics, controlRect, Border3DStyle.Sunken);
                }
                // The inner fill leaves a 2-pixel frame and stops before the button. Example: a
                // box at X=3, Width=93 with a 17-pixel scroll-bar width is filled from X=5 for
                // 93-4-17=72 pixels.
                SolidBrush brush = new SolidBrush(this.m_ControlBackColor);
                graphics.FillRectangle(brush, controlRect.Left + 2, controlRect.Top + 2, (controlRect.Width - 4) - verticalScrollBarWidth, controlRect.Height - 4);
                StringFormat format = new StringFormat();
                SolidBrush brush2 = new SolidBrush(cellStyle.ForeColor);
                // Text is laid out 3 pixels in from the left and 4 down, ending 3 pixels before
                // the button.
                RectangleF layoutRectangle = new RectangleF(((float)controlRect.X) + 3f, ((float)controlRect.Y) + 4f, (float)((controlRect.Width - verticalScrollBarWidth) - 6), (float)(controlRect.Height - 6));
                // Only the horizontal part of the alignment is used, and vertical placement comes
                // from the layout rectangle. An alignment not listed leaves the StringFormat
                // default of Near.
                switch (cellStyle.Alignment)
                {
                    case DataGridViewContentAlignment.TopLeft:
                    case DataGridViewContentAlignment.BottomLeft:
                    case DataGridViewContentAlignment.MiddleLeft:
                        format.Alignment = StringAlignment.Near;
                        break;

                    case DataGridViewContentAlignment.TopCenter:
                    case DataGridViewContentAlignment.BottomCenter:
                    case DataGridViewContentAlignment.MiddleCenter:
                        format.Alignment = StringAlignment.Center;
                        break;

                    case DataGridViewContentAlignment.TopRight:
                    case DataGridViewContentAlignment.BottomRight:
                    case DataGridViewContentAlignment.MiddleRight:
                        format.Alignment = StringAlignment.Far;
                        break;
                }
                if (!ComboBoxRenderer.IsSupported)
                {
                    // Without visual styles, the text is moved up one pixel inside the 3D border.
                    layoutRectangle.Y--;
                }
                format.HotkeyPrefix = HotkeyPrefix.None;
                format.Trimming = StringTrimming.EllipsisCharacter;
                // Text is drawn in the system window-text colour, whatever the cell style's
                // ForeColor is.
                graphics.DrawString((string)formattedValue, cellStyle.Font, SystemBrushes.WindowText, layoutRectangle, format);
                // The button sits at the box's right edge, as wide as a vertical scroll bar.
                // Example: Right=96 and width 17 give X=78, and it is inset one pixel top and
                // bottom.
                controlRect.X = (controlRect.Right - verticalScrollBarWidth) - 1;
                controlRect.Width = verticalScrollBarWidth;
                controlRect.Y++;
                controlRect.Height -= 2;
                if (ComboBoxRenderer.IsSupported)
                {
                    ComboBoxRenderer.DrawDropDownButton(graphics, controlRect, comboState);
                }
                else
                {
                    // The fallback button is shrunk one more pixel at top and bottom and shifted
                    // one pixel left.
                    controlRect.Y++;
                    controlRect.X--;
                    controlRect.Height -= 2;
                    ControlPaint.DrawComboButton(graphics, controlRect, ButtonState.Normal);
                }
            }
            buffer.Render(targetGraphics);
            if (buffer != null)
            {
                buffer.Dispose();
            }
        }

        /// <summary>
        /// Reverses GetFormattedValue by finding the text in the sub-list, or in Items, and
        /// returning its position, so "B" in {"A","B"} gives 1 and text not present gives -1. It
        /// uses this instance's ItemsIndex and Items.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            if ((base.Items.Count > this.m_ItemsIndex) && (base.Items[this.m_ItemsIndex].GetType() == typeof(ArrayList)))
            {
                return ((ArrayList)base.Items[this.m_ItemsIndex]).IndexOf(formattedValue);
            }
            return base.Items.IndexOf(formattedValue);
        }

        [DefaultValue(false), Browsable(true), Category("ExComboBox")]
        public bool GuideVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bGuide;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bGuide = value;
            }
        }

        [Browsable(true), DefaultValue("高"), Category("ExComboBox")]
        public string TopText
        {
            get
            {
                return this.m_TopText;
            }
            set
            {
                this.m_TopText = value;
            }
        }

        [Category("ExComboBox"), DefaultValue("低"), Browsable(true)]
        public string BottomText
        {
            get
            {
                return this.m_BottomText;
            }
            set
            {
                this.m_BottomText = value;
            }
        }

        [Category("ExComboBox"), Browsable(true)]
        public System.Drawing.Color GradientColor
        {
            get
            {
                return this.m_GradientColor;
            }
            set
            {
                this.m_GradientColor = value;
            }
        }

        [Category("ExComboBox"), Browsable(true)]
        public System.Drawing.Color ControlBackColor
        {
            get
            {
                return this.m_ControlBackColor;
            }
            set
            {
                this.m_ControlBackColor = value;
            }
        }

        /// <summary>
        /// The grid creates this type as the editor, and InitializeEditingControl and the mouse
        /// code cast to it.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(ExGridExComboBoxEditingControl);
            }
        }

        /// <summary>
        /// Matches Paint casting the formatted value to string and the editing control returning
        /// its Text.
        /// </summary>
        public override Type FormattedValueType
        {
            get
            {
                return typeof(string);
            }
        }

        [DefaultValue(0), Category("ExComboBox"), Browsable(true)]
        public EnumReadOnlyDisplayMode ReadOnlyDisplayMode
        {
            get
            {
                return this.m_Mode;
            }
            set
            {
                this.m_Mode = value;
            }
        }

        [Category("ExComboBox"), Browsable(true), DefaultValue(0)]
        public int ItemsIndex
        {
            get
            {
                return this.m_ItemsIndex;
            }
            set
            {
                this.m_ItemsIndex = value;
            }
        }

        /// <summary>
        /// The mouse handlers skip read-only cells, so clearing the hot flag here keeps a cell made
        /// read-only from staying painted as hot.
        /// </summary>
        public override bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return base.ReadOnly;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                base.ReadOnly = value;
                this.m_bHot = false;
            }
        }

        /// <summary>
        /// The cell value is the item index, not the item.
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(int);
            }
        }
    }
}
