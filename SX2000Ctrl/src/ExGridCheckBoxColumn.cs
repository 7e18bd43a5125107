/*
 * Check box column whose template is an ExGridCheckBoxCell, so new row cells are clones of it.
 * ReadOnlyDisplayMode reads and writes the template only, so cells already in rows keep their own
 * value.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace SX2000Ctrl
{
	public class ExGridCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public ExGridCheckBoxColumn()
        {
            this.CellTemplate = new ExGridCheckBoxCell();
        }

        [Browsable(true)]
        [Category("CheckBox")]
        [DefaultValue(EnumReadOnlyDisplayMode.Flat)]
        public EnumReadOnlyDisplayMode ReadOnlyDisplayMode
        {
            get
            {
                return ((ExGridCheckBoxCell)this.CellTemplate).ReadOnlyDisplayMode;
            }
            set
            {
                ((ExGridCheckBoxCell)this.CellTemplate).ReadOnlyDisplayMode = value;
            }
        }
    }
}
