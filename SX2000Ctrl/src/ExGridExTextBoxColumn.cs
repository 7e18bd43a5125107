using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace SX2000Ctrl
{
/////////////////////////////////////////////////////////////////////
// ExGridExTextBoxEditingControl class definition

    public class ExGridExTextBoxEditingControl : ExTextBox,
                                                    IDataGridViewEditingControl
    {
        public ExGridExTextBoxEditingControl() : base()
        {
            m_DataGridView = null;
            m_RowIndex = -1;
            
            m_ValueChanged = false;
        }

        // For wrapper
        public virtual DataGridView EditingControlDataGridView
        {
            get { return m_DataGridView; }
            set { m_DataGridView = value; }
        }

        // For wrapper
        // Summary:
        //     Gets or sets the formatted value of the cell being edited. This method is
        //     exposed so accessibility tools can inspect the textbox's content.
        //
        // Returns:
        //     The formatted value of the cell being edited. By default, the value is the
        //     same as the textbox's content.
        public virtual object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value as string;
            }
        }

        // Equivalent to Row
        public virtual int EditingControlRowIndex
        {
            get { return m_RowIndex; }
            set { m_RowIndex = value; }
        }

        // Indicates whether the control value reflects an unapplied change. If true, the changed value is
        // applied to the control when the cell's value is conmmitted.
        public virtual bool EditingControlValueChanged
        {
            get { return m_ValueChanged; }
            set { m_ValueChanged = value; }
        }

        public virtual Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public virtual bool RepositionEditingControlOnValueChange
        {
            get { return true; }
        }

        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            switch (dataGridViewCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    TextAlign = HorizontalAlignment.Left;
                    break;

                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    TextAlign = HorizontalAlignment.Center;
                    break;

                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    TextAlign = HorizontalAlignment.Right;
                    break;

            }
            BackColor = dataGridViewCellStyle.BackColor;
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            switch (dataGridViewCellStyle.WrapMode)
            {
                case DataGridViewTriState.NotSet:
                case DataGridViewTriState.True:
                    // NotSet is treated the same as True, so the editor wraps words unless
                    // wrapping is turned off explicitly.
                    WordWrap = true;
                    break;
                case DataGridViewTriState.False:
                    WordWrap = false;
                    break;
            }
            
        }

        // For wrapper
        // Summary:
        //     Determines whether the specified key is a regular input key that the editing
        //     control should process or a special key that the System.Windows.Forms.DataGridView
        //     should process.
        //
        // Parameters:
        //
        //   keyData:
        //     A System.Windows.Forms.Keys that represents the key that was pressed.
        //
        //   dataGridViewWantsInputKey:
        //     true when the System.Windows.Forms.DataGridView wants to process the System.Windows.Forms.Keys
        //     in keyData; otherwise, false.
        //
        // Returns:
        //     true if the specified key is a regular input key that should be handled by
        //     the editing control; otherwise, false.
        public virtual bool EditingControlWantsInputKey(Keys keyData,
            bool dataGridViewWantsInputKey)
        {
            //DataGridViewWantsInputKeys But not recieved tab 
            switch (keyData)
            {
                // Tab, Up and Down always go to the grid so that it moves to another cell. Left
                // and Right go to the grid only when the caret is already at the start or the end
                // of the text.
                case Keys.Tab:
                case (Keys.Up):
                case (Keys.Down):
                case Keys.None:
                    return false;
                
                case (Keys.Left ):
                    if (this.SelectionStart == 0)
                        return false;
                    else 
                        break;
                case (Keys.Right):
                    if (this.SelectionStart == this.Text.Length)
                        return false;
                    else
                        break;

                default:
                    break;
            }
            return true;
        }

        // For wrapper
        // Receives the formatted string value of the data in the cell to be edited.
        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.Text;
        }

        // For call once only
        // Summary:
        //     Prepares a control that will be hosted by a cell in System.Windows.Forms.DataGridView
        //     for editing.
        //
        // Parameters:
        //
        //   selectAll:
        //     true to select all of the cell's content; otherwise, false.
        public virtual void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        // Blow needs to DataGridView edit ctrl
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Text set before the control is attached to a grid (Mono attaches it only after
            // InitializeEditingControl) has no grid to notify.
            DataGridView dgv = m_DataGridView;
            if (dgv != null)
            {
                dgv.NotifyCurrentCellDirty(true);
                // The edit is committed on every text change, not only when the cell is left, so
                // the cell value and the byte-length cap in SetValue follow each keystroke.
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private DataGridView m_DataGridView;
        private int m_RowIndex;
        private bool m_ValueChanged;
    }
/////////////////////////////////////////////////////////////////////
// ExGridExTextBoxCell class definition

    // Summary:
    // A System.Windows.Forms.DataGridViewTextBoxCell hosting an ExGridExTextBoxEditingControl .
    public class ExGridExTextBoxCell : DataGridViewTextBoxCell
    {
        public ExGridExTextBoxCell() : base()
        {
                // 32767 matches the DefaultValue attribute on MaxByteLength, so the designer
                // treats this value as the default.
                m_MaxByteLength = 32767;
                m_CellBorderStyles = new ExGridCellBorderStyles();
                m_Triming = StringTrimming.EllipsisCharacter;
        }


        // Summary:
        //     Gets the type of the editing control that System.Windows.Forms.DataGridView
        //     uses to edit this cell.
        //
        // Returns:
        //     Always returns the type of ExGridExTextBoxEditingControl.
            public override Type EditType
        {
            get
            {
                return typeof(ExGridExTextBoxEditingControl);
            }
        }

        // Summary:
        //     Gets the type of the cell's formatted value.
        //
        // Returns:
        //     Always returns the type of String.
            public override Type FormattedValueType
        {
            get
            {
                return typeof(string);
            }
        }

        // Summary:
        //     Prepares the currently selected cell for editing.
        //
        // Parameters:
        //
        //   rowIndex:
        //     The index of the System.Windows.Forms.DataGridViewRow containing the System.Windows.Forms.DataGridViewTextBoxCell
        //     to be edited.
        //
        //   initialFormattedValue:
        //     An System.Object that represents the value displayed by the cell when edit
        //     mode begins.
        //
        //   dataGridViewCellStyle:
        //     A System.Windows.Forms.DataGridViewCellStyle that represents the style of the
        //     cell.
        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            Control shown = DataGridView.EditingControl;
            Rectangle shownBounds = (shown != null && shown.Visible) ? shown.Bounds : Rectangle.Empty;

            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);

            // Mono's DataGridViewTextBoxCell puts its own text box into the grid here, whatever
            // EditType says (and disposes the one the grid made), so one of ours is put back.
            // When the replaced one was on screen (RefreshEdit), the new one takes its place.
            if (!(DataGridView.EditingControl is ExGridExTextBoxEditingControl))
            {
                ExGridExTextBoxEditingControl own = new ExGridExTextBoxEditingControl();
                typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(DataGridView, own, null);
                own.EditingControlRowIndex = rowIndex;
                own.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
                if (!shownBounds.IsEmpty)
                {
                    own.Bounds = shownBounds;
                    own.Visible = true;
                    if (DataGridView.Focused || DataGridView.ContainsFocus)
                        own.Focus();
                }
            }

            ExGridExTextBoxEditingControl ctl = DataGridView.EditingControl
                    as ExGridExTextBoxEditingControl;
            ExGridExTextBoxCell cell = (ExGridExTextBoxCell)DataGridView.Rows[rowIndex].Cells[ColumnIndex];
            
            if (initialFormattedValue == null)
            {
                // A null initial value becomes an empty string. A non-string value becomes null
                // through the as cast.
                DataGridView.EditingControl.Text = "";
            }
            else
            {
                DataGridView.EditingControl.Text = initialFormattedValue as String;
            }
            // Attached after the cell's own text is set, so that text commits nothing (Mono
            // raises CellValueChanged for an unchanged value too).
            ctl.EditingControlDataGridView = DataGridView;
   
            ctl.BorderStyle = BorderStyle.Fixed3D;
            // The byte cap is copied from the cell at the start of each edit, because the grid
            // reuses one editing control for many cells.
            ctl.MaxByteLength = cell.MaxByteLength;
            ctl.Font = dataGridViewCellStyle.Font;
        }
        
        public override void PositionEditingControl (
            bool setLocation,
            bool setSize,
            Rectangle cellBounds,
            Rectangle cellClip,
            DataGridViewCellStyle cellStyle,
            bool singleVerticalBorderAdded,
            bool singleHorizontalBorderAdded,
            bool isFirstDisplayedColumn,
            bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, 
                singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }
        
        public override Rectangle PositionEditingPanel(Rectangle cellBounds,
                Rectangle cellClip,
                DataGridViewCellStyle cellStyle,
                bool singleVerticalBorderAdded,
                bool singleHorizontalBorderAdded,
                bool isFirstDisplayedColumn,
                bool isFirstDisplayedRow)
        {
            Rectangle rect = base.PositionEditingPanel(cellBounds, cellClip, cellStyle,
                        singleVerticalBorderAdded, singleHorizontalBorderAdded,
                        isFirstDisplayedColumn, isFirstDisplayedRow);
            // The editing panel is shrunk to the same text-box rectangle that Paint uses.
            rect = GetControlRect(rect, cellStyle, false);
            return rect;
        }
          // For editing value notification
        // Summary:
        //     Parses the formatted value used by the DataGridView control and converts it
        //     to a value used in the underlying data source.
        //
        // Parameters:
        //
        //   formattedValue:
        //     An System.Object that represents the value to be converted. Must be of the
        //     type of the System.Windows.Forms.DataGridViewCell.FormattedValueType property.
        //
        //   cellStyle:
        //     A System.Windows.Forms.DataGridViewCellStyle that provides formatting information
        //     about the cell.
        //
        //   formattedValueTypeConverter:
        //     A System.ComponentModel.TypeConverter for the System.Object returned by
        //     the formattedValue parameter.
        //
        //   valueTypeConverter:
        //     A System.ComponentModel.TypeConverter for the underlying value type.
        //
        // Returns:
        //     The unformatted value of the cell as found in the underlying data source.
        // 
        public override object ParseFormattedValue(object formattedValue,
                DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter,
                TypeConverter valueTypeConverter)
        {
            // The formatted string is stored as it is; no type converter is applied.
            return formattedValue;
        }

        public override Object Clone()
        {
            // The base clone copies only the base cell state. The byte limit, border styles and
            // trimming must be copied here, or cloned template cells lose them. The border styles
            // are cloned so that cells do not share one instance.
            ExGridExTextBoxCell cell = (ExGridExTextBoxCell)base.Clone();
            // Setting MaxByteLength here also runs its truncation against the cloned value.
            cell.MaxByteLength = m_MaxByteLength;
            if (m_CellBorderStyles != null)
                cell.BorderStyles = (ExGridCellBorderStyles)m_CellBorderStyles.Clone();
            cell.Triming = m_Triming;
            
            return cell;
        }

        public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput,
                DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder,
                bool singleVerticalBorderAdded,
                bool singleHorizontalBorderAdded,
                bool isFirstDisplayedColumn,
                bool isFirstDisplayedRow)
        {
            DataGridViewAdvancedBorderStyle resultAdvancedBorderStyle;

            resultAdvancedBorderStyle = base.AdjustCellBorderStyle(dataGridViewAdvancedBorderStyleInput, dataGridViewAdvancedBorderStylePlaceholder,
                singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
           
            if (isFirstDisplayedColumn)
            {
                // When no visible bordered row header sits to the left, the first displayed column
                // borrows the input's right border style for its left edge. This keeps the outer
                // grid edge from being left without a border.
                if (!(DataGridView.RowHeadersVisible && DataGridView.RowHeadersBorderStyle != DataGridViewHeaderBorderStyle.None))
                    resultAdvancedBorderStyle.Left = dataGridViewAdvancedBorderStyleInput.Right;
            }
            if (isFirstDisplayedRow)
            {
                // The same rule applies to the top edge of the first displayed row when no visible
                // bordered column header sits above it.
                if (!(DataGridView.ColumnHeadersVisible && DataGridView.ColumnHeadersBorderStyle != DataGridViewHeaderBorderStyle.None))
                    resultAdvancedBorderStyle.Top = dataGridViewAdvancedBorderStyleInput.Bottom;
            }
            return resultAdvancedBorderStyle;
        }


        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            HorizontalAlignment align;
            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)DataGridView.Rows[rowIndex].Cells[ColumnIndex];
           
            int nDisplayIndex = DataGridView.Columns[ColumnIndex].DisplayIndex;
            // paints the background of the cell
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                Boolean bFirstColumn;
                // The first-column flag is set only when row headers are hidden and the column's
                // display index is 0, not its column index.
                if (DataGridView.RowHeadersVisible==false && nDisplayIndex == 0)
                    bFirstColumn = true;
                else
                    bFirstColumn = false;
                ExGridCellRendar.BackGround(graphics, bFirstColumn, cell.ReadOnly, DataGridView.Focused, cellBounds, cell.AccessibilityObject.State, cellStyle);
            }

            // paints the cell border
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            // A read-only cell draws plain text without the text-box frame. This matches the
            // editing control, which is never used for such a cell.
            if (cell.ReadOnly)
            {
                ExGridCellRendar.DrawText(graphics, (string)formattedValue, cellBounds, cellState, cellStyle, m_Triming);
                return;
            }
            switch (cellStyle.Alignment)
            {
                case DataGridViewContentAlignment.NotSet:
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    align = HorizontalAlignment.Left;
                    break;

                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    align = HorizontalAlignment.Center;
                    break;

                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    align = HorizontalAlignment.Right;
                    break;

                default:
                    align = HorizontalAlignment.Left;
                    break;
            }
            Rectangle rect = GetControlRect(cellBounds, cellStyle, true);
            Boolean bSingleLine = (cellStyle.WrapMode == DataGridViewTriState.False);
            Color foreColor = cellStyle.ForeColor;
            Color backColor = cellStyle.BackColor;

            // An editable cell is drawn to look like a text box, in the same rectangle that
            // PositionEditingPanel gives the real editing control. This way the cell does not
            // shift when editing starts.
            ExTextBox.DrawExTextBox(graphics, rect, backColor, formattedValue as string, cellStyle.Font,
                                        foreColor, align, System.Windows.Forms.VisualStyles.TextBoxState.Normal, m_Triming, bSingleLine);
         }

        protected override void PaintBorder(Graphics graphics, Rectangle clipBounds,
            Rectangle bounds, DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle)
        {
            if (m_CellBorderStyles.Used == true)
            {
                if (advancedBorderStyle.All != DataGridViewAdvancedCellBorderStyle.None)
                {
                    // With the custom border in use, a missing left or top border lets the drawing
                    // rectangle move one pixel out, so it overlaps the neighbour's line instead of
                    // leaving a gap.
                    if (advancedBorderStyle.Left== DataGridViewAdvancedCellBorderStyle.None)
                        bounds.X = bounds.X - 1; 
                    
                    if (advancedBorderStyle.Top == DataGridViewAdvancedCellBorderStyle.None)
                    {
                        bounds.Y = bounds.Y - 1;
                        bounds.Height = bounds.Height + 1;
                    }
                }
                int nDisplayIndex = DataGridView.Columns[ColumnIndex].DisplayIndex;
                // The last column by display order loses one pixel of width when it has no right
                // border, so the right border line stays inside the cell bounds.
                if (advancedBorderStyle.Right == DataGridViewAdvancedCellBorderStyle.None &&
                    nDisplayIndex + 1 == DataGridView.ColumnCount)
                    bounds.Width = bounds.Width - 1;

                ExGridCellBorderStyles.DrawCellBorder(graphics, m_CellBorderStyles, bounds);
            }
            else
            {   
                base.PaintBorder(graphics, clipBounds, bounds,
                    cellStyle, advancedBorderStyle);
            }
        }

        // For content text column
         protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
                 {
             base.OnMouseMove(e);
            if (ReadOnly == false)
            {
                ExGridExTextBoxCell cell = (ExGridExTextBoxCell)DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                Rectangle   cellBounds = DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                // The display rectangle is moved to the origin because the mouse location in e is
                // relative to the cell, not to the grid.
                cellBounds.X = 0;
                cellBounds.Y = 0;
                cellBounds = GetControlRect(cellBounds, cell.Style, true);
                
                // The I-beam cursor shows only over the drawn text-box area. Elsewhere in the cell
                // the cursor falls back to the grid's own cursor.
                if ((e.Location.X >= cellBounds.Left && e.Location.X <= cellBounds.Right) &&
                     (e.Location.Y >= cellBounds.Top && e.Location.Y <= cellBounds.Bottom))
                    Cursor.Current = Cursors.IBeam;
                else
                    Cursor.Current = DataGridView.Cursor;
            }
        }
        
        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave (rowIndex);
            Cursor.Current = DataGridView.Cursor;
        }
        
        // For Edit control rect
        protected Rectangle GetControlRect(Rectangle cellBounds, DataGridViewCellStyle cellStyle, Boolean bEdge)
        {
            
            int nEditCtrlHeight;
            if (cellStyle.Font == null)
            {
                // The control height is the font height plus 7 pixels. For a 12-pixel font the
                // rectangle is 19 pixels tall and is centred vertically in the cell.
                nEditCtrlHeight = DataGridView.DefaultCellStyle.Font.Height + 7;
            }
            else
            {
                nEditCtrlHeight = (cellStyle.Font.Height + 7);
            }

            // bEdge is true when the rectangle passed in is the whole cell. In that case padding
            // and grid lines are removed first. The editing panel rectangle has already had these
            // taken off by the base class, so it skips this step.
            if (bEdge == true)
            {
                cellBounds.X = cellStyle.Padding.Left + cellBounds.X;
                cellBounds.Width = cellBounds.Width - cellStyle.Padding.Horizontal;
                cellBounds.Y = cellStyle.Padding.Top + cellBounds.Y;
                cellBounds.Height = cellBounds.Height - cellStyle.Padding.Vertical;

                if (!(DataGridView.CellBorderStyle == DataGridViewCellBorderStyle.None))
                {
                    
                    // The first displayed column with no row header, and row 0 with no column
                    // header, each lose one more pixel. These are the edges where the grid's own
                    // outer line is drawn.
                    if (DataGridView.RowHeadersVisible == false &&
                        DataGridView.Columns[ColumnIndex].DisplayIndex == 0)
                    {
                        cellBounds.X = cellBounds.X + 1;
                        cellBounds.Width = cellBounds.Width - 1;
                    }

                    if( DataGridView.ColumnHeadersVisible == false 
                        && RowIndex == 0)
                    {
                        cellBounds.Y = cellBounds.Y + 1;
                        cellBounds.Height = cellBounds.Height - 1;
                    }
                    cellBounds.Width = cellBounds.Width - 1;
                    cellBounds.Height = cellBounds.Height - 1;

                }

            }
            // A 3-pixel inset is taken on each side: X moves by 3 and the width shrinks by 6. With
            // a 100-pixel cell and no padding or borders, the result is 94 pixels wide, starting
            // at 3.
            cellBounds.X = cellBounds.X + 3;
            // If the cell is shorter than the control height, the offset is negative and the
            // rectangle extends above the cell.
            int nOffset = (cellBounds.Height - nEditCtrlHeight) / 2;
            cellBounds.Y = cellBounds.Y  + nOffset;
            cellBounds.Width = cellBounds.Width - 6;
            cellBounds.Height = nEditCtrlHeight;
            return cellBounds;
        }
        protected override bool SetValue(int rowIndex, object value)
        {
            string sText;
            object edited;
           // Only a value whose runtime type is exactly string is kept; null and every other type
           // are stored as an empty string, so this cell never holds a non-string value.
           if (value!=null && value.GetType()==typeof(string))
            {
                sText =  (string)value;
                // Truncation runs by characters but measures in Shift-JIS bytes (code page
                // 932), so a multi-byte character is dropped whole. With a 5-byte limit and a
                // string of two 2-byte characters plus two 1-byte characters (6 bytes), one pass
                // removes the last character and leaves 5 bytes. The loop stops at the first
                // length that fits, and an empty string always fits when the limit is zero or
                // more.
                if (ExTextBox.SJIS.GetByteCount(sText) > m_MaxByteLength)
                {
                    do
                    {
                        sText = sText.Substring(0, sText.Length - 1);
                    } while (ExTextBox.SJIS.GetByteCount(sText) > m_MaxByteLength);
                }
                edited = sText;
            }
            else 
            {
                edited = "";
            }
            // An equal text changes nothing and raises no CellValueChanged, as on .NET; Mono
            // raises it for an equal string of another instance, such as the text of an editor
            // left unchanged, and the pages would store the default name it shows as a name.
            if (Equals(GetValue(rowIndex), edited))
            {
                return false;
            }
            return base.SetValue(rowIndex, edited);
        }

        [DefaultValue (32767),
        Category ("ExTextBox"), 
        Browsable (true)]
        public int MaxByteLength
        {
            get
            {
                return m_MaxByteLength;
            }
            set
            {
                 m_MaxByteLength = value;
                 //ByteLength(S) <= MaxByteLength
                 if (this.Value != null && this.Value.GetType() == typeof(string))
                 {
                     String sText = (String)this.Value;

                     if (ExTextBox.SJIS.GetByteCount(sText) > m_MaxByteLength)
                     {
                         // One character is removed before the first re-measure, because the check
                         // above already proved the full string too long. The loop then continues
                         // only if that single removal was not enough.
                         String sText2 = sText.Substring(0, sText.Length - 1);
                         if (ExTextBox.SJIS.GetByteCount(sText2) > m_MaxByteLength)
                         {
                             do
                             {
                                 sText2 = sText2.Substring(0, sText2.Length - 1);
                             } while (ExTextBox.SJIS.GetByteCount(sText2) > m_MaxByteLength);
                             
                         }
                         // Assigning Value goes through SetValue, which measures the text against
                         // the same limit again.
                         this.Value = sText2;
                     }
                 }

            }
        }
        [DefaultValue (typeof(ExGridCellBorderStyles), ""), 
        Browsable (true),
        Category ("ExTextBox")
        ] 
        public ExGridCellBorderStyles BorderStyles
        {
            get
            {
                return m_CellBorderStyles;
            }
            set
            {
                m_CellBorderStyles =value;
            }
        }

        [Browsable (true),
        Category ("ExTextBox"),
        DefaultValue (StringTrimming.EllipsisCharacter) ]
        public StringTrimming Triming
        {
            get
            {
                return m_Triming;
            }
            set
            {
                m_Triming = value;
            }
        }
        
        private int m_MaxByteLength;

        private ExGridCellBorderStyles m_CellBorderStyles;
        private StringTrimming m_Triming ;
    }
/////////////////////////////////////////////////////////////////////
// ExGridExTextBoxColumn class definition

    public class ExGridExTextBoxColumn : DataGridViewTextBoxColumn
    {
        public ExGridExTextBoxColumn() : base()
        {
            // Every new cell in this column is cloned from this template. The column properties
            // below read from and write to the template, so they affect only cells created after a
            // change.
            CellTemplate = new ExGridExTextBoxCell();
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        [DefaultValue (32767),
        Browsable (true),
        Category ("ExTextBox")]
        public int MaxByteLength
        {
            get
            {
                return ((ExGridExTextBoxCell)CellTemplate).MaxByteLength;
            }
            set
            {
                ((ExGridExTextBoxCell)CellTemplate).MaxByteLength = value;
            }
        }

        [DefaultValue (typeof(ExGridCellBorderStyles), ""),
        Category ("ExTextBox"),
        Browsable (true)]
        public ExGridCellBorderStyles BorderStyles
        {
            get
            {
                return ((ExGridExTextBoxCell)CellTemplate).BorderStyles;
            }
            set
            {
                ((ExGridExTextBoxCell)CellTemplate).BorderStyles = value;
            }
        }

        /// <summary>
        /// This DefaultValue is None, but the template cell starts with EllipsisCharacter. As a
        /// result, the designer does not treat the starting value as the default.
        /// </summary>
        [Browsable (true),
        Category ("ExTextBox"),
        DefaultValue (StringTrimming.None)]
        public StringTrimming Triming
        {
            get
            {
                return ((ExGridExTextBoxCell)CellTemplate).Triming;
            }
            set
            {
                ((ExGridExTextBoxCell)CellTemplate).Triming = value;
            }
        }
    }
}
