/*
 * Shows a standard message box and lets other code close it before the user answers. Show records
 * the owner, text and caption of the box it opens. Close looks for an open box matching them, both
 * among native windows through User32.EnumWindows and among managed modal forms, and closes it. It
 * also sets m_bForcedClose and m_Result, which Show checks once MessageBox.Show returns. One
 * instance tracks one box at a time, since each Show overwrites the recorded text and caption.
 */
using System;
using System.Windows.Forms;
using System.Text;

using System.Diagnostics;

namespace SX2000Ctrl
{
	/// <summary>
	/// プロセスメッセージダイアログ　　メッセージダイアグ表示時にキー操作を行うプロセスのためのクラス
	/// </summary>
	/// 
	public class MsgDialog
	{
		/// <summary>
		/// Window class of native dialog boxes, message boxes among them; LABEL_CLASS is the class
		/// of the text label inside one.
		/// </summary>
		private static string MESSAGEBOX_CLASS  = "#32770";
		private static string LABEL_CLASS  = "Static";

		private Form m_ParentForm;
		private string m_Text;
		private string m_Caption;

		/// <summary>
		/// Set by Close; Show reads it after MessageBox.Show returns to decide whether to return
		/// m_Result instead.
		/// </summary>
		private bool m_bForcedClose;
		private DialogResult m_Result;

		//見つかったフラグ
		private bool m_bTextFound;

		// 表示中のメッセージボックス(Mono: MessageBox is a managed Form that user32 cannot find)
		private Form m_Dialog;


		public MsgDialog()
		{
		}

		/// <summary>
		/// MessageBoxを表示する
		/// </summary>
		public DialogResult Show(Form frm, string text, string caption,MessageBoxButtons btn, MessageBoxIcon icon)
		{
			m_ParentForm = frm;
			m_Text = text;
			m_Caption = caption;

			m_bForcedClose = false;
			DialogResult result = MessageBox.Show(frm, text, caption,btn,icon);
			if(m_bForcedClose)
			{
				result = m_Result;
			}
			return result;
		}

		/// <summary>
		/// MessageBoxを表示する
		/// </summary>
		public DialogResult Show(Form frm, string text, string caption,MessageBoxButtons btn)
		{
			m_ParentForm = frm;
			m_Text = text;
			m_Caption = caption;

			m_bForcedClose = false;
			DialogResult result = MessageBox.Show(frm, text, caption,btn);
			if(m_bForcedClose)
			{
				result = m_Result;
			}
			return result;
		}

		/// <summary>
		/// MessageBoxを表示する
		/// </summary>
		public DialogResult Show(Form frm, string text, string caption)
		{
			m_ParentForm = frm;
			m_Text = text;
			m_Caption = caption;

			m_bForcedClose = false;
			DialogResult result = MessageBox.Show(frm, text, caption);
			if(m_bForcedClose)
			{
				result = m_Result;
			}
			return result;
		}

		/// <summary>
		/// MessageBoxを閉じる
		/// </summary>
		/// <param name="result">閉じる際、返すDialogResult</param>
		public void Close(DialogResult result)
		{
			// m_ParentForm is set by the first Show, so calling Close before any Show does
			// nothing.
			if(m_ParentForm != null)
			{
				User32.EnumWindows(new SX2000Ctrl.WinLib.CallbackWNDENUMPROC(WndEnumProc), 0);

				m_bForcedClose = true;
				m_Result = result;
				CloseOwnDialog();
			}
		}

		/// <summary>
		/// MessageBoxを閉じる
		/// </summary>
		public void Close()
		{
			if(m_ParentForm != null)
			{
				User32.EnumWindows(new SX2000Ctrl.WinLib.CallbackWNDENUMPROC(WndEnumProc), 0);

				m_bForcedClose = true;
				// DialogResult.None is the value Show returns for a box closed through this
				// overload.
				m_Result = DialogResult.None;
				CloseOwnDialog();
			}
		}

		/// <summary>
		/// Where the box is a managed Form (Mono), it is the open modal form with our caption;
		/// it is closed on its own thread.
		/// </summary>
		private void CloseOwnDialog()
		{
			m_Dialog = null;
			foreach(Form form in Application.OpenForms)
			{
				// A form counts only if it is modal, is not the recorded parent and has the
				// recorded caption; if several match, the last one in OpenForms is closed.
				if(form != m_ParentForm && form.Modal && form.Text == m_Caption)
				{
					m_Dialog = form;
				}
			}
			if(m_Dialog != null)
			{
				// A form must be closed on the thread that owns it, so a call from another thread
				// is queued with BeginInvoke.
				if(m_Dialog.InvokeRequired)
				{
					m_Dialog.BeginInvoke(new MethodInvoker(m_Dialog.Close));
				}
				else
				{
					m_Dialog.Close();
				}
			}
		}

		private int  WndEnumProc(IntPtr hwnd, int lParam)
		{
			StringBuilder str = new StringBuilder(256);
			User32.GetClassName(hwnd, str, 256);

			//クラスを確認(処理を軽くするため)
			if(String.Compare(str.ToString(), MESSAGEBOX_CLASS) == 0)
			{

				//キャプションを確認（タイトルの取得）
				User32.GetWindowTextW(hwnd, str, 256);
				if(0 == String.Compare(str.ToString(), m_Caption))
				{
					SX2000Ctrl.WinLib.CallbackWNDENUMPROC fn = new SX2000Ctrl.WinLib.CallbackWNDENUMPROC(WndEnumChildProc);

					//目的のテキストかどうか見つかっていないとき
					m_bTextFound = false;

					// WndEnumChildProc sets m_bTextFound when a label's text equals m_Text, so a
					// box with the same caption but other text stays open.
					User32.EnumChildWindows(hwnd, fn, 0);

					//テキストと一致したとき
					if(m_bTextFound)
					{
						System.Diagnostics.Debug.WriteLine("メッセージボックスを発見！！");

						// Destroying the window ends the box without a button press; returning 0
						// afterwards stops EnumWindows at this first match, while 1 below moves on
						// to the next window.
						User32.DestroyWindow(hwnd);

						//メッセージボックスを閉じたら終了
						return 0;
					}
				}
			}

			return 1;
		}

		private int  WndEnumChildProc(IntPtr hwnd, int lParam)
		{
			StringBuilder str = new StringBuilder(256);
			User32.GetClassName(hwnd, str, 256);
			//クラスを確認(処理を軽くするため)
			if(String.Compare(str.ToString(), LABEL_CLASS) == 0)
			{
				//テキストを確認
				User32.GetWindowTextW(hwnd, str, 256);
				if(String.Compare(str.ToString(), m_Text) == 0)
				{
					m_bTextFound = true;

					// Returning 0 stops the child enumeration once the label is found; 1 keeps
					// searching.
					return 0;
				}
			}

			return 1;
		}

	}
}
