using System;
using System.Threading;
using System.Windows.Forms;

using SX2000Data;

namespace SX2000Main
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The language table first: LoadInitialFile selects the language index.
			Language.Load();
			CurrentDatas.LoadInitialFile();
			if(args.Length > 0)
			{
				CurrentDatas.FirstOpenFileName = args[0];
			}
			// MainForm hands this context on to Synchronized.m_SynchroContext.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			Application.Run(new MainForm());
		}
	}
}
