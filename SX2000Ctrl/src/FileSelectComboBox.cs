/*
 * Lists the files of a directory in an owner-drawn drop-down list, and each row shows the file's
 * last write time in a fixed-width column followed by its name. Setting CurrentDirectory or
 * Extension calls SetFileList, and so does every drop-down. SetFileList rebuilds both Items and
 * m_FileInfoList from disk in oldest-first order, so the two stay index-aligned and OnDrawItem
 * reads row i's date from m_FileInfoList[i]. After a rebuild the previously shown text is put back
 * with m_bNoUpdate set, which keeps that restoration away from SelectedIndexChanged listeners.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;								// 1-Febe-05

using System.IO;											// 10-Aug-05
using System.Collections;									// 10-Aug-05
using System.Drawing.Text;									// 2-Mar-05

namespace SX2000Ctrl
{
	/// <summary>
	/// FileSelectComboBox の概要の説明です。
	/// </summary>
	public class FileSelectComboBox : ComboBox
	{
		private System.ComponentModel.Container components = null;

		private bool m_bDispDirectory;
		private string m_CurrentDirectory;
		private string m_Extension;
		/// <summary>
		/// Holds one FileInfo per entry in Items, at the same index; SetFileList clears and refills
		/// it together with Items.
		/// </summary>
		private ArrayList m_FileInfoList;

		private string m_DateFormat;

		/// <summary>
		/// True only while SetFileList restores the shown text; OnSelectedIndexChanged then skips
		/// the base call, so no event is raised.
		/// </summary>
		private bool m_bNoUpdate;

		public FileSelectComboBox()
		{
			//
			// デザイナ サポートに必要です。
			//
			InitializeComponent();
			m_bDispDirectory = false;								// ディレクトリ名の表示
			m_CurrentDirectory = "";								// ディレクトリ
			m_FileInfoList = new ArrayList();						// ファイル情報のArray

			m_DateFormat = "yyyy/MM/dd HH:mm:ss";					// 日時の書式

			// Both styles are forced here (the screens' designer code sets the same values again),
			// so OnDrawItem does the drawing.
			base.DrawMode = DrawMode.OwnerDrawFixed;
			base.DropDownStyle = ComboBoxStyle.DropDownList;		// 6-Aug-05		不要だけど・・・
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FileSelectComboBox
			// 
			base.DrawMode = DrawMode.OwnerDrawFixed;
			base.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ResumeLayout(false);

		}

		[Category("FileSelectComboBox")]
		[Browsable(true)]
		[DefaultValue(false)]
        public Boolean DisplayDirectory
		{			
			get {	return	m_bDispDirectory;	}
			set {	m_bDispDirectory = value;	}
		}

		[Category("FileSelectComboBox")]
		[Browsable(true)]
		[DefaultValue("")]
		public string CurrentDirectory
		{
			get {	return	m_CurrentDirectory;	}
			set 
			{
				m_CurrentDirectory = value;
				// Assigning the directory rereads it at once; a path that does not exist,
				// including an empty one, leaves the list empty.
				SetFileList();							// ファイル一覧を設定
			}
		}

		[Category("FileSelectComboBox")]
		[Browsable(true)]
		[DefaultValue("")]
		public string Extension
		{
			get {	return	m_Extension;	}
			set 
			{	
				m_Extension = value;
				// Given without dot or wildcard: "txt" becomes the pattern "*.txt", while null or
				// empty lists every file.
				SetFileList();							// ファイル一覧を設定
			}
		}

		[Category("FileSelectComboBox")]
		[Browsable(true)]
		[DefaultValue("yyyy/MM/dd HH:mm:ss")]
		public string DateFormat
		{
			get {	return	m_DateFormat;	}
			// Read only when a row is drawn, so a new format shows at the next repaint.
			set {	m_DateFormat = value;	}
		}

		/// <summary>
		/// Hidden from the property grid, since each row's text is composed in OnDrawItem and only
		/// shows in an owner-drawn mode.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(DrawMode.OwnerDrawFixed)]
		public new  DrawMode DrawMode
		{
			get {	return	base.DrawMode;	}
			set {	base.DrawMode = value;	}
		}

		[Browsable(false)]
		[DefaultValue(ComboBoxStyle.DropDownList)]
		public new ComboBoxStyle DropDownStyle
		{
			get {	return	base.DropDownStyle;	}
			set {	base.DropDownStyle = value;	}
		}

		protected override void OnDrawItem( DrawItemEventArgs e)
		{
			base.OnDrawItem (e);

			// 背景表示
			if(0 != (e.State & DrawItemState.ComboBoxEdit))
			{
				//ComboBoxにより描画する場合
				e.DrawBackground();
			}
			else if((0 == (e.State & DrawItemState.Focus)) && (0 == (e.State & DrawItemState.Selected)))
			{
				//選択状態でないとき、ウィンドウ色で描画
				e.Graphics.FillRectangle(SystemBrushes.Window,e.Bounds);	// ウィンドウ色で塗りつぶし 6-Aug-05
			}
			else
			{
				//選択状態のとき、コントロールの描画に任せる
				e.DrawBackground();							// 6-Aug-05 追加してみた
			}
			
			Brush DrawBrush = new SolidBrush(e.ForeColor);
			StringFormat StringF = new StringFormat();

			if(0 != (e.State & DrawItemState.Disabled))		 //表示可能かどうか
			{
				DrawBrush = SystemBrushes.GrayText;
			}

			StringF.Alignment = StringAlignment.Near;
			StringF.LineAlignment = StringAlignment.Center;
			StringF.HotkeyPrefix = HotkeyPrefix.None;
			StringF.Trimming = StringTrimming.EllipsisCharacter;

			RectangleF RectF = e.Bounds;

			//テキストを描画する矩形の横幅を得る.
			string	String_File = "";	// 空白
			string	String_Date = "";	// 空白
			// Index -1 (no item, e.g. an empty edit portion) leaves both strings empty, so only
			// the background and focus rectangle are drawn.
			if(-1 != e.Index)		// -1:Item未選択とき
			{
				String_File = (string)Items[e.Index];
				DateTime lastWrite = ((FileInfo)m_FileInfoList[e.Index]).LastWriteTime;
				String_Date = lastWrite.ToString(m_DateFormat);
			}

			// The date column width comes from a sample string in the current font, not from the
			// real dates, so every row lines up; a date wider than the sample is cut with an
			// ellipsis.
			SizeF dateSize = e.Graphics.MeasureString("9999/99/99 99:99:99", e.Font);

			RectF.Width = dateSize.Width;
			e.Graphics.DrawString(String_Date, e.Font, DrawBrush, RectF, StringF);

			// The name starts 10 pixels past the date column and takes the rest of the row: with
			// Bounds X=0, Width=300 and a 120-pixel date, the date fills 0 to 120 and the name
			// starts at 130 with width 170.
			RectF.X = RectF.Right+10;
			RectF.Width = e.Bounds.Width - (dateSize.Width+10);
			e.Graphics.DrawString(String_File, e.Font, DrawBrush, RectF, StringF);

			//フォーカスの表示
			e.DrawFocusRectangle();

		}

		protected override void OnDropDown(EventArgs e)
		{
			// Rereading before the base call means the list that opens reflects files added or
			// removed since the last rebuild.
			SetFileList();							// ファイル一覧を設定
			base.OnDropDown (e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if(!m_bNoUpdate)
			{
				base.OnSelectedIndexChanged (e);
			}
		}

		// ファイル一覧を設定
		private void SetFileList()
		{
			int i;

			// Saved before clearing, because the shown text belongs to the selection about to be
			// discarded.
			string SaveSelectText = this.Text;				// 現在アイテムを取っておく

			Items.Clear();
			m_FileInfoList.Clear();
										
			if(!Directory.Exists(m_CurrentDirectory))
			{
				SelectedIndex = -1;
			}
			else
			{
				string[] filelist;
				string extension = "*.*";
				if(!string.IsNullOrEmpty(m_Extension))
				{
					extension = "*." + m_Extension;
				}
				filelist = Directory.GetFiles(m_CurrentDirectory, extension);
				int		rowcnt = filelist.Length;
				if (0 == rowcnt)
				{
					SelectedIndex = -1;								// 6-Aug-05
				}
				else
				{
					for( i = 0; i < filelist.Length; i++)
					{
						m_FileInfoList.Add(new FileInfo(filelist[i]));
					}
				
					// 日付時間で並べ替え
					m_FileInfoList.Sort(new FileInfoDateComparer());
				
					// Fileを読み込む
					for(i = 0; i < m_FileInfoList.Count; i++)
					{
						FileInfo file = (FileInfo)m_FileInfoList[i];
						Items.Add(Path.GetFileName(file.Name));
					}

					m_bNoUpdate = true;											// 無条件更新禁止 6-Aug-05
					// Assigning the saved text re-selects the entry of that name if it is still
					// listed, while m_bNoUpdate keeps this out of SelectedIndexChanged.
					this.Text = SaveSelectText;									// アイテム選択

					m_bNoUpdate = false;										// 無条件更新許可
				}
			}

		}
#region "IComparer Implimentation"
		/// <summary>
		/// Compares two FileInfo objects by last write time; equal times compare as 0, so the sort
		/// leaves their relative order unfixed.
		/// </summary>
		private class FileInfoDateComparer : IComparer
		{
			int IComparer.Compare(object x, object y)
			{
				FileInfo fileX = (FileInfo)x;
				FileInfo fileY = (FileInfo)y;
				return DateTime.Compare(fileX.LastWriteTime, fileY.LastWriteTime);
			}

		}
#endregion
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
