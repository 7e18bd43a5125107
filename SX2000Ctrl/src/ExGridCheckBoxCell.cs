/*
 * Check box cell that paints through a buffer and, when read-only with a display mode other than
 * Hidden, draws only the background and border, so no check mark appears. Clicking the box commits
 * the edit at once, so the toggled value reaches the cell value without waiting for the cell to
 * leave edit mode.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SX2000Ctrl
{
	public class ExGridCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Read-only look, copied by Clone so that row cells cloned from the column's template keep
        /// it.
        /// </summary>
        private EnumReadOnlyDisplayMode m_Mode;

        public ExGridCheckBoxCell()
        {
        }

        public override object Clone()
        {
            ExGridCheckBoxCell cell = (ExGridCheckBoxCell)base.Clone();
            cell.ReadOnlyDisplayMode = m_Mode;
            return cell;
        }


        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Settings are read from the row's own cell, because this instance may be a shared
            // cell painting for several rows.
            ExGridCheckBoxCell cell = (ExGridCheckBoxCell)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex];

            int displayIndex = this.DataGridView.Columns[this.ColumnIndex].DisplayIndex;

            using (BufferedGraphics buffer = ExGridCellRendar.AllocateBuffer(graphics, cellBounds))
            {
               
                // A read-only cell in Flat or any other non-Hidden mode gets the background and
                // border only, while Hidden and editable cells fall through to the standard check
                // box painting.
                if (cell.ReadOnly && cell.ReadOnlyDisplayMode != EnumReadOnlyDisplayMode.Hidden)
                {
                    bool isFirstCell = false;

                    // With row headers hidden, the column displayed first is passed to BackGround
                    // as the first cell.
                    if (this.DataGridView.RowHeadersVisible == false && displayIndex == 0)
                    {
                        isFirstCell = true;
                    }

                    ExGridCellRendar.BackGround(buffer.Graphics, isFirstCell, cell.ReadOnly, this.DataGridView.Focused, cellBounds, cell.AccessibilityObject.State, cellStyle);
                    PaintBorder(buffer.Graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
                else
                {
                    base.Paint(buffer.Graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }


                buffer.Render(graphics);
            }
        }

        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);

            if (this.DataGridView != null)
            {
                // CommitEdit pushes the edited check state into the cell value right after the
                // click, so value-change handlers see it without the cell losing focus.
                this.DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        [Browsable(true)]
        [Category("CheckBox")]
        [DefaultValue(EnumReadOnlyDisplayMode.Hidden)]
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



    }
}
