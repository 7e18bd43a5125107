/*
 * A check box column whose cells are ExGridCheckMarkCell; its BorderStyles reads and writes those
 * of the cell template, which new cells take when cloned from it.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Windows.Forms;

namespace SX2000Ctrl
{
	public class ExGridCheckMarkColumn : DataGridViewCheckBoxColumn
	{
		[Category("ExGridCheckMark"), DefaultValue(typeof(ExGridCellBorderStyles), ""), Browsable(true)]
		public ExGridCellBorderStyles BorderStyles
		{
			get
			{
				return ((ExGridCheckMarkCell)this.CellTemplate).BorderStyles;
			}
			set
			{
				((ExGridCheckMarkCell)this.CellTemplate).BorderStyles = value;
			}
		}
		
		
		public ExGridCheckMarkColumn()
		{
			base.CellTemplate = new ExGridCheckMarkCell();
		}
	}
}
