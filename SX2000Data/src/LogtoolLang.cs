/*
 * Keeps the user-visible strings of a log tool as LangInfo fields seeded with English text: the
 * window title, menu items, version box, open and save dialog titles and filters, and error
 * messages. SetLang replaces the Text and FontNo of one field, chosen by a group name and an item
 * name, so a language file can be applied entry by entry. Pairs it does not know change nothing.
 */
using System;
using System.Windows.Forms;

namespace SX2000Data
{
	public class LogtoolLang : IDisposable
	{
		public LangInfo Title = new LangInfo("SX-2000 Log tool", LangFontSet.Default);

		/// <summary>
		/// In Windows Forms an &amp; in a menu text marks the next character as the access key, as
		/// with the A in Version(&amp;A). A translation needs its own &amp; wherever a shortcut
		/// should remain.
		/// </summary>
		public LangInfo MenuFile = new LangInfo("&File", LangFontSet.Default);
		public LangInfo MenuOpen = new LangInfo("&Open", LangFontSet.Default);
		public LangInfo MenuSave = new LangInfo("&Save", LangFontSet.Default);
		public LangInfo MenuExit = new LangInfo("&Exit", LangFontSet.Default);
		public LangInfo MenuLanguage = new LangInfo("&Language", LangFontSet.Default);
		public LangInfo MenuHelp = new LangInfo("&Help", LangFontSet.Default);
		public LangInfo MenuVersion = new LangInfo("Version(&A)", LangFontSet.Default);

		public LangInfo VersionTitle = new LangInfo("Version", LangFontSet.Default);
		public LangInfo VersionVersion = new LangInfo("SX-2000 Log tool version", LangFontSet.Default);
		public LangInfo VersionCopyRight = new LangInfo("Copyright (C) 2010 Northwind Sound Ltd. All rights reserved.", LangFontSet.Default);
		public LangInfo VersionOKButton = new LangInfo("OK", LangFontSet.Default);

		public LangInfo DialogOpenTitle = new LangInfo("Open history file", LangFontSet.Default);
		/// <summary>
		/// The filters follow the FileDialog.Filter form of description|pattern pairs: opening
		/// looks for .s2l files and saving offers .csv. If such a text is assigned to a dialog's
		/// Filter, a translation with an odd number of |-separated parts makes that assignment
		/// throw ArgumentException.
		/// </summary>
		public LangInfo DialogOpenFilter = new LangInfo("s2l files (*.s2l)|*.s2l|All files (*.*)|*.*", LangFontSet.Default);
		public LangInfo DialogSaveTitle = new LangInfo("Save history file", LangFontSet.Default);
		public LangInfo DialogSaveFilter = new LangInfo("csv files (*.csv)|*.csv|All files (*.*)|*.*", LangFontSet.Default);

		public LangInfo MsgTitle = new LangInfo("SX-2000 Log Tool", LangFontSet.Default);
		public LangInfo MsgFailLoad = new LangInfo("Reading the history file failed.", LangFontSet.Default);
		public LangInfo MsgFailSave = new LangInfo("Writing the history file failed.", LangFontSet.Default);

		public LogtoolLang ()
		{
		}

		/// <summary>
		/// Name1 selects the group and Name2 the item, compared with culture-sensitive,
		/// case-sensitive CompareTo; Index is never read. The window title is the only entry keyed
		/// by Name1 alone and needs Name2 to be empty, so ("Title", "") sets Title while ("Title",
		/// "x") matches nothing. The version box title uses ("Version", "Title") and the message
		/// caption uses ("Message", "Title").
		/// </summary>
		public void SetLang (string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			// Because && short-circuits, Name2.Length is read only when Name1 is "Title". A null
			// Name2 therefore throws here in that case, before any other group is tried.
			if(Name1.CompareTo("Title")==0 && Name2.Length==0){
				Title.Text = strLang;
				Title.FontNo = FontNo;
			}else if(Name1.CompareTo("Menu")==0){
				if(Name2.CompareTo("File")==0){
					MenuFile.Text = strLang;
					MenuFile.FontNo = FontNo;
				}else if(Name2.CompareTo("Open")==0){
					MenuOpen.Text = strLang;
					MenuOpen.FontNo = FontNo;
				}else if(Name2.CompareTo("Save")==0){
					MenuSave.Text = strLang;
					MenuSave.FontNo = FontNo;
				}else if(Name2.CompareTo("Exit")==0){
					MenuExit.FontNo = FontNo;
					MenuExit.Text = strLang;
				}else if(Name2.CompareTo("Language")==0){
					MenuLanguage.Text = strLang;
					MenuLanguage.FontNo = FontNo;
				}else if(Name2.CompareTo("Help")==0){
					MenuHelp.Text = strLang;
					MenuHelp.FontNo = FontNo;
				}else if(Name2.CompareTo("Version")==0){
					MenuVersion.Text = strLang;
					MenuVersion.FontNo = FontNo;
				}
			}else if (Name1.CompareTo ("Version") == 0) {
				if (Name2.CompareTo ("Title") == 0) {
					VersionTitle.Text = strLang;
					VersionTitle.FontNo = FontNo;
				} else if (Name2.CompareTo ("Version") == 0) {
					VersionVersion.Text = strLang;
					VersionVersion.FontNo = FontNo;
				} else if (Name2.CompareTo ("CopyRight") == 0) {
					VersionCopyRight.Text = strLang;
					VersionCopyRight.FontNo = FontNo;
				} else if (Name2.CompareTo ("OKButton") == 0) {
					VersionOKButton.Text = strLang;
					VersionOKButton.FontNo = FontNo;
				}
			} else if (Name1.CompareTo ("Dialog") == 0) {
				if (Name2.CompareTo ("OpenTitle") == 0) {
					DialogOpenTitle.Text = strLang;
					DialogOpenTitle.FontNo = FontNo;
				} else if (Name2.CompareTo ("OpenFilter") == 0) {
					DialogOpenFilter.Text = strLang;
					DialogOpenFilter.FontNo = FontNo;
				} else if (Name2.CompareTo ("SaveTitle") == 0) {
					DialogSaveTitle.Text = strLang;
					DialogSaveTitle.FontNo = FontNo;
				} else if (Name2.CompareTo ("SaveFilter") == 0) {
					DialogSaveFilter.Text = strLang;
					DialogSaveFilter.FontNo = FontNo;
				}
			} else if (Name1.CompareTo ("Message") == 0) {
				if(Name2.CompareTo("Title")==0){
					MsgTitle.Text = strLang;
					MsgTitle.FontNo = FontNo;
				}else if (Name2.CompareTo ("FailLoad") == 0) {
					MsgFailLoad.Text = strLang;
					MsgFailLoad.FontNo = FontNo;
				}else if (Name2.CompareTo ("FailSave") == 0) {
					MsgFailSave.Text = strLang;
					MsgFailSave.FontNo = FontNo;
				}
			}
		}

		/// <summary>
		/// Has nothing to release. It is virtual so that a derived class can add cleanup, which
		/// Dispose() then reaches.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
		}

		public void Dispose ()
		{
			Dispose (true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize (this);
		}

	}
}
