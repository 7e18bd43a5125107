// Stand-in for Microsoft.Office.Interop.Excel, the COM interop assembly through which the main
// window (SX2000Main.MainForm) fills the RM label template. Excel does not exist here, so these
// few classes keep only the members that job calls (Application, Workbooks.Open,
// Workbook.Worksheets, Worksheet.Cells[row, column].Value2, Workbook.SaveAs and Close,
// Application.Quit) and do the file work with NPOI. Rows and columns are 1-based, as in Excel.
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
	public class Application
	{
		public Application()
		{
			Workbooks = new Workbooks();
		}

		public Workbooks Workbooks { get; private set; }

		public void Quit()
		{
		}
	}

	public class Workbooks
	{
		public Workbook Open(string Filename)
		{
			using (FileStream stream = new FileStream(Filename, FileMode.Open, FileAccess.Read))
			{
				return new Workbook(WorkbookFactory.Create(stream));
			}
		}
	}

	public class Workbook
	{
		private IWorkbook m_Book;

		internal Workbook(IWorkbook book)
		{
			m_Book = book;
			Worksheets = new Sheets(book);
		}

		public Sheets Worksheets { get; private set; }

		public void SaveAs(object Filename)
		{
			using (FileStream stream = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
			{
				m_Book.Write(stream, false);
			}
		}

		public void Close(object SaveChanges)
		{
			m_Book.Close();
		}
	}

	public class Sheets
	{
		private IWorkbook m_Book;

		internal Sheets(IWorkbook book)
		{
			m_Book = book;
		}

		// 1-based, like Excel's Worksheets(1).
		public object this[object Index]
		{
			get { return new Worksheet(m_Book.GetSheetAt((int)Index - 1)); }
		}
	}

	public class Worksheet
	{
		internal Worksheet(ISheet sheet)
		{
			Cells = new Range(sheet, 0, 0);
		}

		public Range Cells { get; private set; }
	}

	public class Range
	{
		private ISheet m_Sheet;
		private int m_Row;
		private int m_Column;

		internal Range(ISheet sheet, int row, int column)
		{
			m_Sheet = sheet;
			m_Row = row;
			m_Column = column;
		}

		public object this[object RowIndex, object ColumnIndex]
		{
			get { return new Range(m_Sheet, (int)RowIndex - 1, (int)ColumnIndex - 1); }
		}

		// Text cells only: the template holds names.
		public object Value2
		{
			get
			{
				ICell cell = Cell(false);
				return cell == null ? null : cell.StringCellValue;
			}
			set { Cell(true).SetCellValue(value == null ? null : value.ToString()); }
		}

		private ICell Cell(bool create)
		{
			IRow row = m_Sheet.GetRow(m_Row);
			if (row == null && create) row = m_Sheet.CreateRow(m_Row);
			ICell cell = row == null ? null : row.GetCell(m_Column);
			if (cell == null && create) cell = row.CreateCell(m_Column);
			return cell;
		}
	}
}
