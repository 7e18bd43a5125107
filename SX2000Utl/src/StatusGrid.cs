using System.Drawing;
using System.Windows.Forms;
using SX2000Ctrl;

namespace SX2000Utl
{
	/// <summary>
	/// Builds the read-only status grids of the detail windows that have no designer layout
	/// (AIUnitState, RMAmpState), in the same style as the grids of AOUnitState.
	/// </summary>
	internal static class StatusGrid
	{
		public static ExGrid Create(int columns, int columnWidth)
		{
			ExGrid grid = new ExGrid();
			((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeColumns = false;
			grid.AllowUserToResizeRows = false;
			grid.BackgroundColor = Color.White;
			grid.BorderStyle = BorderStyle.None;
			grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.ColumnHeadersDefaultCellStyle.BackColor = Color.White;
			grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
			grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.White;
			grid.ColumnHeadersDefaultCellStyle.SelectionForeColor = Color.Black;
			grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			// Header and row heights are fixed at 20 px and resizing is disabled, so the sums in
			// FitSize match what is drawn.
			grid.ColumnHeadersHeight = 20;
			grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			for (int i = 0; i < columns; i++)
			{
				ExGridExTextBoxColumn column = new ExGridExTextBoxColumn();
				column.ReadOnly = true;
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
				column.Width = columnWidth;
				grid.Columns.Add(column);
			}
			grid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.DefaultCellStyle.BackColor = Color.White;
			grid.DefaultCellStyle.ForeColor = Color.Black;
			// Selection colours equal the normal colours, so a selected cell looks unselected.
			grid.DefaultCellStyle.SelectionBackColor = Color.White;
			grid.DefaultCellStyle.SelectionForeColor = Color.Black;
			grid.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
			grid.EditMode = DataGridViewEditMode.EditOnEnter;
			// Disabled, so the grid shows data only and takes no input.
			grid.Enabled = false;
			grid.EnableHeadersVisualStyles = false;
			grid.GridColor = Color.Black;
			grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.RowHeadersDefaultCellStyle.BackColor = Color.White;
			grid.RowHeadersDefaultCellStyle.ForeColor = Color.Black;
			grid.RowHeadersDefaultCellStyle.Padding = new Padding(0, 0, 10, 0);
			grid.RowHeadersDefaultCellStyle.SelectionBackColor = Color.White;
			grid.RowHeadersDefaultCellStyle.SelectionForeColor = Color.Black;
			grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			grid.RowTemplate.Height = 20;
			grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
			return grid;
		}

		/// <summary>
		/// Sizes the grid to its headers, columns and rows, like DCPowerState.InitGrid.
		/// </summary>
		public static void FitSize(ExGrid grid)
		{
			// With no border, the size is exactly the headers plus the cells. Example: 4 columns
			// of 90 and 2 rows of 20 give RowHeadersWidth + 360 by 20 + 40 = 60.
			Size size = new Size(grid.RowHeadersWidth, grid.ColumnHeadersHeight);
			for (int col = 0; col < grid.ColumnCount; col++)
			{
				size.Width += grid.Columns[col].Width;
			}
			for (int row = 0; row < grid.RowCount; row++)
			{
				size.Height += grid.Rows[row].Height;
			}
			grid.Size = size;
		}

		public static Label CreateTitle()
		{
			Label label = new Label();
			label.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			label.Size = new Size(274, 20);
			label.TextAlign = ContentAlignment.MiddleLeft;
			return label;
		}

		public static RoundButton CreateDetailButton()
		{
			RoundButton button = new RoundButton();
			button.DisableBackColor = SystemColors.Control;
			// The fixed size is what PlaceSection uses to compute the button's Right edge.
			button.Size = new Size(70, 22);
			button.UseVisualStyleBackColor = true;
			return button;
		}
	}
}
