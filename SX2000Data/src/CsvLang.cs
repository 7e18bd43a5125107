/*
 * Holds the English default captions and font choices for the section titles of the system,
 * priority, pattern and event settings, and lets a language table overwrite them one entry at a
 * time. The constructor fills every field, then SetLang is called once per table entry and routes
 * on a section name and an item name. Entries that match nothing are ignored. Dispose follows the
 * standard pattern but releases nothing.
 */
using System;
using System.Windows.Forms;

namespace SX2000Data
{
	public class CsvLang : IDisposable
	{
		public LangInfo SysConfTitle;
		public LangInfo SysConfSubTitle;
		public LangInfo SysConfSlot;
		public LangInfo SysConfID;
		
		public LangInfo PriorityTitle;
		
		public LangInfo PatternTitle;
		
		public LangInfo EventTitle;


		/// <summary>
		/// Every field is created here, so SetLang can assign Text and FontNo without null checks.
		/// The titles use Header1 and the sub-items use Default.
		/// </summary>
		public CsvLang()
		{
			SysConfTitle = new LangInfo("System settings",LangFontSet.Header1);
			SysConfSubTitle = new LangInfo("Configuration",LangFontSet.Default);
			// The slot and ID captions carry a {0} placeholder, so a replacement text needs one
			// too if a number is to appear; SLOT{0} formatted with 2 reads SLOT2.
			SysConfSlot = new LangInfo("SLOT{0}",LangFontSet.Default);
			SysConfID = new LangInfo("ID{0}",LangFontSet.Default);
			PriorityTitle = new LangInfo("Priority settings",LangFontSet.Header1);
			PatternTitle = new LangInfo("Pattern settings",LangFontSet.Header1);
			EventTitle = new LangInfo("Event settings",LangFontSet.Header1);
		}
		
		
		private void SetDefaultValue()
		{
		}
		
		/// <summary>
		/// Name1 and Name2 must be non-null, since CompareTo is called on them, and a zero result
		/// counts as a match. Index is not read here. Priority, Pattern and Event have only a Title
		/// item, so for example (Priority, SubTitle) changes nothing.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if(Name1.CompareTo("SystemConfig")==0)
			{			
				if(Name2.CompareTo("Title")==0)
				{
					this.SysConfTitle.Text=strLang;
					this.SysConfTitle.FontNo=FontNo;
				}
				else if(Name2.CompareTo("SubTitle")==0)
				{
					this.SysConfSubTitle.Text=strLang;
					this.SysConfSubTitle.FontNo=FontNo;
				}
				else if(Name2.CompareTo("Slot")==0)
				{
					this.SysConfSlot.Text=strLang;
					this.SysConfSlot.FontNo=FontNo;
				}
				else if(Name2.CompareTo("ID")==0)
				{
					this.SysConfID.Text=strLang;
					this.SysConfID.FontNo=FontNo;
				}
			}
			else if(Name1.CompareTo("Priority")==0)
			{
				if(Name2.CompareTo("Title")==0)
				{
					this.PriorityTitle.Text=strLang;
					this.PriorityTitle.FontNo=FontNo;
				}
			}
			else if(Name1.CompareTo("Pattern")==0)
			{
				if(Name2.CompareTo("Title")==0)
				{
					this.PatternTitle.Text=strLang;
					this.PatternTitle.FontNo=FontNo;
				}
			}
			else if(Name1.CompareTo("Event")==0)
			{
				if(Name2.CompareTo("Title")==0)
				{
					this.EventTitle.Text=strLang;
					this.EventTitle.FontNo=FontNo;
				}
			}
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
