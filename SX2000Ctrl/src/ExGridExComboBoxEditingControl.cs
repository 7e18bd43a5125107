/*
 * Serves as the grid-hosted editor for ExGridExComboBoxCell by implementing
 * IDataGridViewEditingControl on top of ExComboBox. The grid sets its grid reference and row index
 * and applies the cell style. Its Text is the formatted value, which the cell turns back into an
 * index through ParseFormattedValue. Each selection change marks the current cell dirty and
 * commits at once, so a pick is stored without leaving the cell.
 */
namespace SX2000Ctrl
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class ExGridExComboBoxEditingControl : ExComboBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Grid this control is attached to; null until the grid sets it.
        /// </summary>
        private System.Windows.Forms.DataGridView m_DataGridView;
        /// <summary>
        /// Row being edited, -1 until set.
        /// </summary>
        private int m_RowIndex;
        private bool m_ValueChanged;

        public ExGridExComboBoxEditingControl()
        {
            bool initialized = false;
            try
            {
                this.m_DataGridView = null;
                this.m_RowIndex = -1;
                this.m_ValueChanged = false;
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
        /// Maps only the horizontal part of the cell alignment; the cell's back colour, font and
        /// fore colour are copied as they are.
        /// </summary>
        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            switch (dataGridViewCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.BottomLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                    base.TextAlignment = HorizontalAlignment.Left;
                    break;

                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.BottomCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                    base.TextAlignment = HorizontalAlignment.Center;
                    break;

                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.BottomRight:
                case DataGridViewContentAlignment.MiddleRight:
                    base.TextAlignment = HorizontalAlignment.Right;
                    break;
            }
            base.BackColor = dataGridViewCellStyle.BackColor;
            this.Font = dataGridViewCellStyle.Font;
            base.ForeColor = dataGridViewCellStyle.ForeColor;
        }

        /// <summary>
        /// Tab and None are left to the grid so Tab moves between cells, and every other key stays
        /// with the control. Keys with modifiers do not match, so Shift+Tab stays here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool EditingControlWantsInputKey(Keys keyData, [MarshalAs(UnmanagedType.U1)] bool dataGridViewWantsInputKey)
        {
            switch (keyData)
            {
                case Keys.Tab:
                case Keys.None:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the shown text, which the cell parses into an index.
        /// </summary>
        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return base.Text;
        }

        /// <summary>
        /// Nothing is prepared, and selectAll has no effect.
        /// </summary>
        public virtual void PrepareEditingControlForEdit([MarshalAs(UnmanagedType.U1)] bool selectAll)
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // A selection made before the control is attached to a grid (Mono attaches it only
            // after InitializeEditingControl) has no grid to notify.
            if (this.m_DataGridView != null)
            {
                // Marking the cell dirty first gives CommitEdit a pending change, so the new index
                // is stored in the cell at once.
                this.m_DataGridView.NotifyCurrentCellDirty(true);
                this.m_DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        public virtual System.Windows.Forms.DataGridView EditingControlDataGridView
        {
            get
            {
                return this.m_DataGridView;
            }
            set
            {
                this.m_DataGridView = value;
            }
        }

        public virtual object EditingControlFormattedValue
        {
            get
            {
                return base.Text;
            }
            // Null becomes an empty string, and a value that is not a string also ends up as null
            // text through the as cast.
            set
            {
                if (value == null)
                {
                    base.Text = "";
                }
                else
                {
                    base.Text = value as string;
                }
            }
        }

        public virtual int EditingControlRowIndex
        {
            get
            {
                return this.m_RowIndex;
            }
            set
            {
                this.m_RowIndex = value;
            }
        }

        /// <summary>
        /// Nothing in this class sets this flag; changes are reported through
        /// NotifyCurrentCellDirty in OnSelectedIndexChanged instead.
        /// </summary>
        public virtual bool EditingControlValueChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_ValueChanged;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_ValueChanged = value;
            }
        }

        public virtual System.Windows.Forms.Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.Arrow;
            }
        }

        /// <summary>
        /// Asks the grid to reposition the control after every value change.
        /// </summary>
        public virtual bool RepositionEditingControlOnValueChange
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
        }
    }
}
