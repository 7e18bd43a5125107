/*
 * Checks three custom controls. ExTextBox must cut text to a Shift-JIS byte limit. ProgressWorker
 * must return what DoWork set, or false when DoWork throws. An ExGrid text column must carry its
 * byte limit into the cell editor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SX2000Ctrl;
using Xunit;

namespace SX2000.Tests
{
	// Forms are shown under Xvfb; the collection keeps UI tests from running side by side.
	[Collection("WinForms")]
	public class CtrlTests
	{
		[Fact]
		public void ExTextBox_CutsTextToMaxByteLengthInShiftJis()
		{
			using (ExTextBox tb = new ExTextBox())
			{
				tb.MaxByteLength = 5;
				tb.Text = "abcdefg";
				// Seven one-byte characters against a limit of 5 keep only the first five.
				Assert.Equal("abcde", tb.Text);

				// two bytes per kana: the third one would make 6
				tb.Text = "あいう";
				Assert.Equal("あい", tb.Text);

				tb.Text = "ab";
				// Lowering the limit also cuts the text already in the box.
				tb.MaxByteLength = 1;
				Assert.Equal("a", tb.Text);
			}
		}

		[Fact]
		public void ProgressWorker_RunWork_ReturnsDoWorkResult()
		{
			using (Form owner = new Form())
			using (ProgressWorker worker = new ProgressWorker(new Container()))
			{
				owner.Show();
				worker.Title = "Title";
				worker.Message1 = "Message1";
				worker.DoWork += delegate(object sender, DoWorkEventArgs e)
				{
					worker.ReportProgress(50);
					e.Result = -2;
				};
				// RunWork returns e.Result once DoWork ends, here -2. The progress report made
				// during the work does not change it.
				Assert.Equal(-2, (int)worker.RunWork(owner));
			}
		}

		[Fact]
		public void ProgressWorker_RunWork_GivesFalseWhenDoWorkThrows()
		{
			using (ProgressWorker worker = new ProgressWorker())
			{
				worker.DoWork += delegate { throw new System.IO.IOException("copy failed"); };
				// With no owner and a throwing DoWork, RunWork returns false instead of passing
				// the exception on.
				Assert.False((bool)worker.RunWork(null));
			}
		}

		[Fact]
		public void ExGrid_TextBoxCellEdit_KeepsMaxByteLength()
		{
			using (Form form = new Form())
			{
				ExGrid grid = new ExGrid();
				ExGridExTextBoxColumn column = new ExGridExTextBoxColumn();
				column.MaxByteLength = 6;
				grid.Columns.Add(column);
				grid.AllowUserToAddRows = false;
				// Without the new-row line there are exactly two rows, so row 1 is an ordinary
				// data row.
				grid.RowCount = 2;
				form.Controls.Add(grid);
				form.Show();
				Application.DoEvents();

				// ExGrid edits on enter, so moving to the cell may already start the edit
				grid.CurrentCell = grid.Rows[1].Cells[0];
				grid.BeginEdit(true);
				Assert.True(grid.IsCurrentCellInEditMode);
				ExGridExTextBoxEditingControl ctl = Assert.IsType<ExGridExTextBoxEditingControl>(grid.EditingControl);
				foreach (char c in "あいうえお")
				{
					// Each kana goes in as typed text. At 2 bytes each, only three fit the 6-byte
					// limit.
					ctl.SelectedText = c.ToString();
				}
				// EndEdit commits the editor's text into the cell value.
				Assert.True(grid.EndEdit());

				Assert.Equal("あいう", grid.Rows[1].Cells[0].Value);
			}
		}
	}
}
