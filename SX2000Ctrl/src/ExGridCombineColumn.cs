/*
 * A plain column whose new cells are made from an ExGridCombineCell template.
 */
using System.ComponentModel.Design;
using System.Resources;
using System.Windows.Forms;

namespace SX2000Ctrl
{
	public class ExGridCombineColumn : DataGridViewColumn
	{
		public ExGridCombineColumn()
		{
			base.CellTemplate = new ExGridCombineCell();
		}
	}
}
