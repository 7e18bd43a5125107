/*
 * Holds the display text and font setting for the system configuration screen: unit labels, a menu
 * item and tool window titles. The constructor sets English defaults. SetLang then updates an
 * entry's Text and FontNo in place when its category and item keys match. There are no arrays, so
 * the Index argument is never used.
 */
using System;
namespace SX2000Data
{
	/// <summary>
	/// SysConfLang の概要の説明です。
	/// </summary>
	public class SysConfLang : IDisposable
	{
		/// <summary>
		/// Captions for the units. SetLang reaches them under the "Label" category.
		/// </summary>
		public LangInfo SM;
		public LangInfo AINum;
		public LangInfo AONum;

		public LangInfo Delete;

		public LangInfo ModuleBox;
		public LangInfo UnitBox;
		public LangInfo RMBox;

		public LangInfo AI;
		public LangInfo AO;

		private void InitLangInfo()
		{

		}
		/// <summary>
		/// Every entry starts with LangFontSet.Default, including the unit titles.
		/// </summary>
		public SysConfLang()
		{
			// Label
			SM = new LangInfo("System manager", LangFontSet.Default);
			AINum = new LangInfo("Audio input unit", LangFontSet.Default);
			AONum = new LangInfo("Audio output unit", LangFontSet.Default);

			// Menu
			Delete = new LangInfo("Delete", LangFontSet.Default);

			// String
			ModuleBox = new LangInfo("Module box", LangFontSet.Default);
			UnitBox = new LangInfo("Unit box", LangFontSet.Default);
			RMBox = new LangInfo("RM Box", LangFontSet.Default);

			AI = new LangInfo("AI", LangFontSet.Default);
			AO = new LangInfo("AO", LangFontSet.Default);
		}

		/// <summary>言語情報の更新を行います。
		/// </summary>
		/// <param name="Name1">名称１</param>
		/// <param name="Name2">名称２</param>
		/// <param name="Index">インデックス</param>
		/// <param name="FontNo">フォント番号</param>
		/// <param name="strLang">言語情報</param>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			// Name1 and Name2 must not be null, because CompareTo is called on each. Keys that
			// match nothing are ignored without any error.
			if(Name1.CompareTo("Label") == 0)
			{
				if(Name2.CompareTo("SM") == 0){
					SM.Text = strLang;	
					SM.FontNo = FontNo;
				}
				else if(Name2.CompareTo("AINum") == 0){
					AINum.Text = strLang;	
					AINum.FontNo = FontNo;
				}
				else if(Name2.CompareTo("AONum") == 0){
					AONum.Text = strLang;	
					AONum.FontNo = FontNo;
				}
				else if(Name2.CompareTo("AI") == 0){
					// The short AI and AO captions are also updated under "Label", even though the
					// constructor groups them with the tool window strings.
					AI.Text = strLang;	
					AI.FontNo = FontNo;
				}
				else if(Name2.CompareTo("AO") == 0){
					AO.Text = strLang;	
					AO.FontNo = FontNo;
				}
			}
			else if(Name1.CompareTo("Menu") == 0)
			{
				// "Menu" accepts only the "Delete" item.
				if(Name2.CompareTo("Delete") == 0){
					Delete.Text = strLang;	
					Delete.FontNo = FontNo;
				}	
			}
			else if(Name1.CompareTo("ToolWinTitle") == 0)
			{
				// The three tool window titles map one to one onto the fields of the same name.
				if(Name2.CompareTo("ModuleBox") == 0){
					ModuleBox.Text = strLang;	
					ModuleBox.FontNo = FontNo;
				}
				else if(Name2.CompareTo("UnitBox") == 0){
					UnitBox.Text = strLang;	
					UnitBox.FontNo = FontNo;
				}
				else if(Name2.CompareTo("RMBox") == 0){
					RMBox.Text = strLang;	
					RMBox.FontNo = FontNo;
				}
			}
		}

		#region IDisposable メンバ

		/// <summary>
		/// Performs no cleanup itself; Dispose() calls it with true and then suppresses
		/// finalization.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
		    System.GC.SuppressFinalize(this);
		}

		#endregion
	} // public class SysConfLang
}
