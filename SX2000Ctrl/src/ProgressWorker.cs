using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SX2000Ctrl
{
	/// <summary>
	/// BackgroundWorker that shows a modal PrgDialog (Title, Message1, Message2 and a progress bar
	/// fed by ReportProgress) while DoWork runs, and hands back DoWork's e.Result.
	/// </summary>
	public class ProgressWorker : BackgroundWorker
	{
		private string m_Title;
		private string m_Message1;
		private string m_Message2;

		private PrgDialog m_Dlg;
		private object m_Result;

		public ProgressWorker()
		{
			this.m_Title = "";
			this.m_Message1 = "";
			this.m_Message2 = "";
			this.WorkerReportsProgress = true;
		}

		public ProgressWorker(IContainer container) : this()
		{
			container.Add(this);
		}

		[Category("ProgressWorker")]
		[DefaultValue("")]
		public string Title
		{
			get { return this.m_Title; }
			set { this.m_Title = value; }
		}

		[Category("ProgressWorker")]
		[DefaultValue("")]
		public string Message1
		{
			get { return this.m_Message1; }
			set { this.m_Message1 = value; }
		}

		[Category("ProgressWorker")]
		[DefaultValue("")]
		public string Message2
		{
			get { return this.m_Message2; }
			set { this.m_Message2 = value; }
		}

		/// <summary>
		/// Runs DoWork on a worker thread behind a modal progress dialog and returns its e.Result.
		/// If DoWork throws or leaves e.Result unset, the result is false (callers that expect a
		/// bool read that as failure).
		/// </summary>
		public object RunWork(IWin32Window owner)
		{
			this.m_Result = null;
			using (PrgDialog dlg = new PrgDialog())
			{
				this.m_Dlg = dlg;
				dlg.Text = this.m_Title;
				dlg.label1.Text = this.m_Message1;
				dlg.label2.Text = this.m_Message2;
				dlg.progressBar1.Visible = true;
				dlg.progressBar1.Minimum = 0;
				dlg.progressBar1.Maximum = 100;
				// Started once the dialog is up, so the completion comes back to its message loop.
				dlg.Shown += delegate { this.RunWorkerAsync(); };
				dlg.ShowDialog(owner);
				this.m_Dlg = null;
			}
			return (this.m_Result != null) ? this.m_Result : false;
		}

		protected override void OnProgressChanged(ProgressChangedEventArgs e)
		{
			PrgDialog dlg = this.m_Dlg;
			if (dlg != null)
				dlg.progressBar1.Value = Math.Max(dlg.progressBar1.Minimum, Math.Min(dlg.progressBar1.Maximum, e.ProgressPercentage));
			base.OnProgressChanged(e);
		}

		protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null && !e.Cancelled)
				this.m_Result = e.Result;
			base.OnRunWorkerCompleted(e);
			PrgDialog dlg = this.m_Dlg;
			if (dlg != null)
				dlg.CloseDialog();
		}
	}
}
