using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SX2000Ctrl
{
	/// <summary>
	/// 処理中ダイアログ: two message lines, an optional progress bar, and optional Cancel and
	/// OK (close) buttons. The code that started the work closes it with CloseDialog, from any
	/// thread; Cancel ends ShowDialog with DialogResult.Cancel, CloseDialog with OK.
	/// </summary>
	public class PrgDialog : Form
	{
		private System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;

		// CloseDialog came before the dialog was shown
		private bool m_bClosePending;
		private Size m_ClientSize;

		public PrgDialog() : this(false)
		{
		}

		/// <param name="showOkButton">true shows the OK button, so the user can close the dialog</param>
		public PrgDialog(bool showOkButton)
		{
			InitializeComponent();
			this.m_ClientSize = this.ClientSize;
			this.btnOK.Visible = showOkButton;
			this.m_bClosePending = false;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(356, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "label1";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(356, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "label2";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 62);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(356, 18);
			this.progressBar1.TabIndex = 2;
			this.progressBar1.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(288, 90);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Visible = false;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(200, 90);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Visible = false;
			// 
			// PrgDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(380, 124);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrgDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PrgDialog";
			this.ResumeLayout(false);
		}
		#endregion

		[Browsable(true)]
		[DefaultValue(false)]
		public bool CancelButtonVisible
		{
			get { return this.btnCancel.Visible; }
			set { this.btnCancel.Visible = value; }
		}

		[Browsable(true)]
		public string CancelButtonText
		{
			get { return this.btnCancel.Text; }
			set { this.btnCancel.Text = value; }
		}

		[Browsable(true)]
		public string OKButtonText
		{
			get { return this.btnOK.Text; }
			set { this.btnOK.Text = value; }
		}

		/// <summary>
		/// Closes the dialog with DialogResult.OK. Safe from worker threads; a call that comes
		/// before the dialog is on screen closes it as soon as it is shown.
		/// </summary>
		public void CloseDialog()
		{
			if (this.IsDisposed)
				return;
			if (this.IsHandleCreated && this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(this.CloseDialog));
				return;
			}
			this.m_bClosePending = true;
			if (this.Visible)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// Mono sizes a form without control box as if it had no caption, then shows the
			// caption anyway and takes its height from the client area; this gives it back.
			this.ClientSize = this.m_ClientSize;
			base.OnLoad(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (this.m_bClosePending)
				this.CloseDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
