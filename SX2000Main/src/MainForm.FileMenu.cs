/*
 * Carries out the File menu: new, open, save, CSV output and RM label output. Each output runs
 * through a progress worker. The menu handler picks a path, stores it in SrcFileName, sets the
 * worker's texts and calls RunWork, which returns the DoWork method's e.Result; so SrcFileName
 * must be set before RunWork. AskSave guards new, open and closing by offering to save edited data
 * first. Saving writes the settings file, its checksum file and the EV message folder together,
 * and clears SM.Editing only on success.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using SX2000Ctrl;
using SX2000Data;
using Excel = Microsoft.Office.Interop.Excel;

namespace SX2000Main
{
	/// <summary>
	/// ファイルメニュー：新規作成、開く、保存、設定データ(CSV)出力、RMラベル出力
	/// </summary>
	public partial class MainForm : Form
	{
		#region 新規作成・開く

		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Stops when the user cancels or the offered save does not complete.
			if(!AskSave())
			{
				return;
			}
			NewMenuProc();
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(!AskSave())
			{
				return;
			}
			// The dialog starts in the folder of the last opened or saved settings file.
			OpenDialog.InitialDirectory = CurrentDatas.SettingFilePath;
			if(OpenDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Any name not ending in .SMD, in any letter case, is treated as the older format and
			// needs a Yes to the conversion question; .smd files open directly.
			string file = OpenDialog.FileName;
			// 旧形式(.s2d)は変換するか確認する
			if(!file.ToUpper().EndsWith(".SMD") && MessageBox.Show(
				this,
				Language.Current.Msg.get_Convert(0).Text + "\n" + Language.Current.Msg.get_Convert(1).Text,
				Language.Current.Msg.DlgTitleMain.Text,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			OpenFile(file);
		}

		/// <summary>編集中なら保存するか尋ねる（Yesなら保存）。falseなら中止</summary>
		private bool AskSave()
		{
			// Data that has not been edited skips the question and returns true.
			return !CurrentDatas.SM.Editing || AskSave(Language.Current.Msg.MsgCurSave);
		}

		/// <summary>question で保存するか尋ねる（Yesなら保存）。falseなら中止</summary>
		private bool AskSave(LangInfo question)
		{
			DialogResult result = MessageBox.Show(
				this,
				question.Text,
				Language.Current.Msg.DlgTitleMain.Text,
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question
			);
			// Yes runs the Save As flow. The result is true only if the file was really saved,
			// which clears Editing; cancelling the save dialog or a failed write returns false. No
			// returns true without saving, and Cancel returns false.
			if(result == DialogResult.Yes)
			{
				saveAsToolStripMenuItem_Click(this, EventArgs.Empty);
				return !CurrentDatas.SM.Editing;
			}
			return result == DialogResult.No;
		}

		/// <summary>
		/// 設定ファイルを読み込んで表示する。読めなかったときは元のデータに戻す。
		/// 読めたら範囲外のデータを初期値にし、EVメッセージを実行フォルダのMessageへ複写する。
		/// </summary>
		private bool OpenFile(string file)
		{
			// The previous data and screen are kept so that a failed read can put both back.
			SX2000SM old = CurrentDatas.SM;
			SX2000Win saveWin = m_ShowWin;
			ShowWin(SX2000Win.None);	// no screen paints the data while it is read
			bool ok = expandFile(file);
			if(!ok)
			{
				// On failure the old data object is restored, replacing whatever the read worker
				// assigned to CurrentDatas.SM.
				CurrentDatas.SM = old;
			}
			else
			{
				// After a good read, the file's folder becomes the default folder and its Message
				// folder is copied next to the program. Out-of-range values are then reset, with a
				// different notice for .smd files and for converted files.
				string dir = Path.GetDirectoryName(file);
				CurrentDatas.SettingFilePath = dir;
				CopyEvFiles(dir);
				ReadEvMsgSumMax(dir);
				if(SMDataCheck.InvalidDataClear(CurrentDatas.SM))
				{
					LangInfo msg = file.ToUpper().EndsWith(".SMD")
						? Language.Current.Msg.ExistInvalidData : Language.Current.Msg.ExistInvalidDataConvert;
					MessageBox.Show(this, msg.Text, Language.Current.Msg.DlgTitleMain.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			// m_SMData follows CurrentDatas.SM in both cases, and the saved screen is then shown
			// again with that data.
			m_SMData = CurrentDatas.SM;
			ShowWin(saveWin);
			return ok;
		}

		/// <summary>フォルダdirのMessage(EVメッセージ)を実行フォルダのMessageへ複写する</summary>
		private static void CopyEvFiles(string dir)
		{
			string src = Path.Combine(dir, "Message");
			string dest = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Message");
			// Nothing is copied if the source has no Message folder or is the program's own
			// Message folder, where files would be copied onto themselves. Only top-level files
			// are copied; same-named files are overwritten, and other files in the destination
			// stay.
			if(!Directory.Exists(src) || Path.GetFullPath(src) == Path.GetFullPath(dest))
			{
				return;
			}
			Directory.CreateDirectory(dest);
			foreach(string name in Directory.GetFiles(src))
			{
				File.Copy(name, Path.Combine(dest, Path.GetFileName(name)), true);
			}
		}

		// .smd
		private void prgsWorkerRead_DoWork(object sender, DoWorkEventArgs e)
		{
			prgsWorkerRead.ReportProgress(0);
			// Load assigns CurrentDatas.SM directly; OpenFile keeps the earlier object to restore
			// if the read fails.
			CurrentDatas.SM = SMFile.Load(SrcFileName);
			prgsWorkerRead.ReportProgress(100);
			e.Result = true;
		}

		// .s2d（旧形式）も同じ形式で読む
		private void prgsWorker1Read_DoWork(object sender, DoWorkEventArgs e)
		{
			prgsWorker1Read.ReportProgress(0);
			CurrentDatas.SM = SMFile.Load(SrcFileName);
			prgsWorker1Read.ReportProgress(100);
			e.Result = true;
		}

		#endregion

		#region 保存

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveDialog.InitialDirectory = CurrentDatas.SettingFilePath;
			// The default name is the language table's first dialog file name.
			SaveDialog.FileName = Language.Current.Msg.get_DlgFileName(0).Text;
			if(SaveDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			SaveFile(SaveDialog.FileName);
		}

		/// <summary>
		/// 指定したファイルに保存する（saveFileもTemp1への保存に使う）。成功するとEditingを解除する。
		/// </summary>
		private bool SaveFile(string file)
		{
			// Sound stops and pending messages are processed before the worker starts. The default
			// folder and SrcFileName are set before the write, even if it later fails.
			uctlSMUnit.StopSound();
			Application.DoEvents();

			CurrentDatas.SettingFilePath = Path.GetDirectoryName(file);
			SrcFileName = file;

			prgsWorkerWrite.Message1 = Language.Current.Msg.get_MsgWriting(0).Text;
			prgsWorkerWrite.Message2 = Language.Current.Msg.get_MsgWriting(1).Text;
			prgsWorkerWrite.Title    = Language.Current.Msg.DlgTitleMain.Text;

			// RunWork returns DoWork's e.Result: 0 is success, -2 gets its own message, and any
			// other non-zero value gets the general write error. After a failure the data stays
			// marked as edited.
			int result = (int)prgsWorkerWrite.RunWork(this);
			if(result != 0)
			{
				MessageBox.Show(
					this,
					(result == -2) ? Language.Current.Msg.SaveNoEvFile.Text : Language.Current.Msg.get_MsgWriting(2).Text,
					Language.Current.Msg.DlgTitleMain.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
				);
				return false;
			}

			// Free space is checked on the saved file's drive after writing. Below the limit only
			// a warning is shown, and the save still counts as done.
			if(!CheckDiskSpace(file))
			{
				MessageBox.Show(this, Language.Current.Msg.MsgFilelessErr.Text, Language.Current.Msg.DlgTitleMain.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			MessageBox.Show(this, Language.Current.Msg.get_MsgWriting(3).Text, Language.Current.Msg.DlgTitleMain.Text,
				MessageBoxButtons.OK, MessageBoxIcon.Information);

			// Editing is cleared only here; AskSave relies on this to tell that a save completed.
			CurrentDatas.SM.FileName = file;
			CurrentDatas.SM.Editing = false;

			SX2000Win saveWin = m_ShowWin;
			ShowWin(SX2000Win.None);
			ShowWin(saveWin);
			return true;
		}

		/// <summary>
		/// SrcFileNameに設定ファイル、その横に転送用の合計ファイル(.sum、1行目が16進の合計)、
		/// Messageフォルダに登録済みEVメッセージ(EvMsgNNN.wav)とEvMsg.sumを書く。
		/// 結果 0:成功 -1:書込み失敗 -2:登録済みEVメッセージのファイルがない
		/// </summary>
		private void prgsWorkerWrite_DoWork(object sender, DoWorkEventArgs e)
		{
			prgsWorkerWrite.ReportProgress(0);
			SX2000SM sm = CurrentDatas.SM;
			// All registered EV message files are checked first, so a missing one returns -2
			// before anything is written.
			for(int i = 0; i < SX2000DEF.EVMSG_MAX; i++)
			{
				if(sm.Config.EvMsg[i].IsEntry() && !File.Exists(sm.Config.EvMsg[i].Path))
				{
					e.Result = -2;
					return;
				}
			}
			try
			{
				// saveFileのパスは'\'区切り
				string file = SrcFileName.Replace('\\', Path.DirectorySeparatorChar);
				string msgDir = Path.Combine(Path.GetDirectoryName(file), "Message");
				Directory.CreateDirectory(msgDir);
				for(int i = 0; i < SX2000DEF.EVMSG_MAX; i++)
				{
					// Index i is saved as EvMsg followed by i + 1 in three digits; index 0 becomes
					// EvMsg001.wav.
					string wav = Path.Combine(msgDir, string.Format("EvMsg{0:d03}.wav", i + 1));
					// A message already stored at its target path is not copied, because copying a
					// file onto itself fails.
					if(sm.Config.EvMsg[i].IsEntry() && Path.GetFullPath(sm.Config.EvMsg[i].Path) != Path.GetFullPath(wav))
					{
						File.Copy(sm.Config.EvMsg[i].Path, wav, true);
					}
				}
				File.WriteAllText(Path.Combine(msgDir, "EvMsg.sum"), CurrentDatas.EvMsgSumMax.ToString("X") + "\r\n");

				SMFile.Save(sm, file);
				// The checksum is computed from the bytes read back from the file just written. It
				// is stored as eight uppercase hex digits in a file of the same name with the .sum
				// extension.
				byte[] data = File.ReadAllBytes(file);
				File.WriteAllText(Path.ChangeExtension(file, ".sum"), SMFile.GetSum(data, data.Length).ToString("X8") + "\r\n");
				e.Result = 0;
			}
			catch(Exception)
			{
				// Any exception during copying or writing gives -1; files already written stay.
				e.Result = -1;
			}
			prgsWorkerWrite.ReportProgress(100);
		}

		#endregion

		#region データ出力

		private void OutputToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
		{
			// RM label output is offered only when at least one RM is configured.
			RMOutToolStripMenuItem.Enabled = (CurrentDatas.SM.Config.RM.Count != 0);
		}

		private void DataOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CsvDialog.InitialDirectory = CurrentDatas.SettingCsvPath;
			// The CSV default name is the language table's third dialog file name.
			CsvDialog.FileName = Language.Current.Msg.get_DlgFileName(2).Text;
			if(CsvDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			OutputCsv(CsvDialog.FileName);
		}

		/// <summary>設定データをCSVファイルに出力する</summary>
		private bool OutputCsv(string file)
		{
			CurrentDatas.SettingCsvPath = Path.GetDirectoryName(file);
			SrcFileName = file;
			prgsWorkerCSV.Message1 = Language.Current.Msg.get_MsgCsvOut(0).Text;
			prgsWorkerCSV.Message2 = Language.Current.Msg.get_MsgCsvOut(1).Text;
			prgsWorkerCSV.Title    = Language.Current.Msg.DlgTitleMain.Text;
			bool ok = (bool)prgsWorkerCSV.RunWork(this);
			// Message index 3 is shown on success and 2 on failure.
			MessageBox.Show(this, Language.Current.Msg.get_MsgCsvOut(ok ? 3 : 2).Text, Language.Current.Msg.DlgTitleMain.Text,
				MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
			return ok;
		}

		// 1行ずつ書く（nullの行は空行）
		private void prgsWorkerCSV_DoWork(object sender, DoWorkEventArgs e)
		{
			prgsWorkerCSV.ReportProgress(0);
			CommaText ct = SMCommaText.GetCommaTexts(CurrentDatas.SM);
			// Encoding.Default writes in the system's ANSI code page, and an existing file is
			// overwritten.
			using(StreamWriter writer = new StreamWriter(SrcFileName, false, Encoding.Default))
			{
				for(int i = 0; i < ct.Count; i++)
				{
					writer.WriteLine(ct[i]);
				}
			}
			prgsWorkerCSV.ReportProgress(100);
			e.Result = true;
		}

		private void RMOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The template is checked before the dialog opens; the warning shows its full path.
			if(!File.Exists(RMLabelTemplate()))
			{
				MessageBox.Show(this, string.Format(Language.Current.Msg.NotExistRMLabelTamplate.Text, RMLabelTemplate()),
					Language.Current.Msg.DlgTitleMain.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			RmLabelDialog.InitialDirectory = CurrentDatas.RMLabelPath;
			RmLabelDialog.FileName = Language.Current.Msg.get_DlgFileName(1).Text;
			if(RmLabelDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			OutputRMLabel(RmLabelDialog.FileName);
		}

		/// <summary>RMラベルのテンプレート（プログラムと同じフォルダのlabelTemplate.xls）</summary>
		private static string RMLabelTemplate()
		{
			// The template path is the program's base directory joined with the file name from the
			// language table.
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Language.Current.Comm.FileNameRMLabelTemplate.Text);
		}

		/// <summary>RMラベルをファイルに出力する</summary>
		private bool OutputRMLabel(string file)
		{
			CurrentDatas.RMLabelPath = Path.GetDirectoryName(file);
			SrcFileName = file;
			prgsWorkerRM.Message1 = Language.Current.Msg.get_MsgRMLabel(0).Text;
			prgsWorkerRM.Message2 = Language.Current.Msg.get_MsgRMLabel(1).Text;
			prgsWorkerRM.Title    = Language.Current.Msg.DlgTitleMain.Text;
			bool ok = (bool)prgsWorkerRM.RunWork(this);
			MessageBox.Show(this, Language.Current.Msg.get_MsgRMLabel(ok ? 3 : 2).Text, Language.Current.Msg.DlgTitleMain.Text,
				MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
			return ok;
		}

		/// <summary>
		/// テンプレートの1枚目のシートの2行目から、RM1台に1行：A列 名称、B列 非常SW名、C～E列
		/// システム1～3名、F列以降 送信キー1～の名称（キー数はCSV出力と同じ）。
		/// </summary>
		private void prgsWorkerRM_DoWork(object sender, DoWorkEventArgs e)
		{
			Excel.Application app = new Excel.Application();
			try
			{
				// The template is opened, then saved under the chosen name with SaveAs, then
				// closed without a further save.
				Excel.Workbook book = app.Workbooks.Open(RMLabelTemplate());
				Excel.Worksheet sheet = (Excel.Worksheet)book.Worksheets[1];
				RMList list = CurrentDatas.SM.Config.RM;
				for(int i = 0; i < list.Count; i++)
				{
					RMSeries rm = list[i];
					// RM200SA and RM200S count one extra unit, and each unit has ten keys. For
					// example, an RM200S with ExtNums 2 gives 30 keys, so 35 cells fill columns A
					// to AI.
					int keys = ((rm.Code == EnumUnit.RM200SA || rm.Code == EnumUnit.RM200S) ? rm.ExtNums + 1 : rm.ExtNums) * 10;
					string[] names = new string[5 + keys];
					names[0] = rm.Name;
					names[1] = rm.EmrSWName;
					names[2] = rm.SystemName1;
					names[3] = rm.SystemName2;
					names[4] = rm.SystemName3;
					for(int k = 0; k < keys; k++)
					{
						names[5 + k] = rm[k];
					}
					// Excel cells are 1-based: RM index 0 goes to row 2 and value c goes to column
					// c + 1. Row 1 of the template is not written.
					for(int c = 0; c < names.Length; c++)
					{
						((Excel.Range)sheet.Cells[i + 2, c + 1]).Value2 = names[c];
					}
					// Progress is reported after each RM; with 3 RMs it reports 33, 66 and 100.
					prgsWorkerRM.ReportProgress((i + 1) * 100 / list.Count);
				}
				book.SaveAs(SrcFileName);
				book.Close(false);
			}
			finally
			{
				// Quit runs even when opening or writing fails, so the Excel instance started here
				// is told to exit; the exception still reaches the worker afterwards.
				app.Quit();
			}
			e.Result = true;
		}

		#endregion
	}
}
