/*
 * Holds the display strings for a control-status view, as LangInfo values with English defaults:
 * titles and CIN/COUT labels for the SM, AI and AO groups, plus two mark symbols. SetLang
 * overwrites one entry's Text and FontNo, chosen by a two-part key, so a language loader can apply
 * entries one at a time. Keys it does not recognise change nothing and leave the default in place.
 */
using System;
using System.Windows.Forms;

namespace SX2000Data
{
	public class ControlStatusLang : IDisposable
	{
		public LangInfo SMTitle = new LangInfo ("SM", 3);
		public LangInfo SMCIn = new LangInfo ("CIN", 4);
		public LangInfo SMCOut = new LangInfo ("COUT", 4);

		/// <summary>
		/// The {0} in AI{0} and AO{0} is a composite-format slot. SetLang replaces the whole
		/// template, so a replacement text needs its own {0} to keep that slot.
		/// </summary>
		public LangInfo AITitle = new LangInfo ("AI{0}", 3);
		public LangInfo AICIn = new LangInfo ("CIN", 4);
		public LangInfo AICOut = new LangInfo ("COUT", 4);

		public LangInfo AOTitle = new LangInfo ("AO{0}", 3);
		public LangInfo AOCIn = new LangInfo ("CIN", 4);
		public LangInfo AOCOut = new LangInfo ("COUT", 4);
		public LangInfo AOCICIn = new LangInfo ("CI1-CIN",4);
		public LangInfo AOCOCOut = new LangInfo ("CO2-COUT",4);

		public LangInfo MarkCIn = new LangInfo ("O", 4);
		public LangInfo MarkCOut = new LangInfo ("*", 4);

		public ControlStatusLang ()
		{
		}

		/// <summary>
		/// Name1 picks the group (SM, AI, AO or Mark) and Name2 the entry within it. Matching uses
		/// CompareTo, which is culture-sensitive and case-sensitive, so "cin" does not match "CIn".
		/// Index is never read here. A null Name1 throws, and so does a null Name2 once Name1 has
		/// matched a group.
		/// </summary>
		public void SetLang (string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo ("SM") == 0) {
				if (Name2.CompareTo ("Title") == 0) {
					SMTitle.Text = strLang;
					SMTitle.FontNo = FontNo;
				} else if (Name2.CompareTo ("CIn") == 0) {
					SMCIn.Text = strLang;
					SMCIn.FontNo = FontNo;
				} else if (Name2.CompareTo ("COut") == 0) {
					SMCOut.Text = strLang;
					SMCOut.FontNo = FontNo;
				}
			} else if (Name1.CompareTo ("AI") == 0) {
				if (Name2.CompareTo ("Title") == 0) {
					AITitle.Text = strLang;
					AITitle.FontNo = FontNo;
				} else if (Name2.CompareTo ("CIn") == 0) {
					AICIn.Text = strLang;
					AICIn.FontNo = FontNo;
				} else if (Name2.CompareTo ("COut") == 0) {
					AICOut.Text = strLang;
					AICOut.FontNo = FontNo;
				}
			} else if (Name1.CompareTo ("AO") == 0) {
				if (Name2.CompareTo ("Title") == 0) {
					AOTitle.Text = strLang;
					AOTitle.FontNo = FontNo;
				} else if (Name2.CompareTo ("CIn") == 0) {
					AOCIn.Text = strLang;
					AOCIn.FontNo = FontNo;
				} else if (Name2.CompareTo ("COut") == 0) {
					AOCOut.Text = strLang;
					AOCOut.FontNo = FontNo;
				} else if(Name2.CompareTo("CICIn")==0){
					AOCICIn.Text = strLang;
					AOCICIn.FontNo = FontNo;
				} else if (Name2.CompareTo ("COCOut") == 0) {
					AOCOCOut.Text = strLang;
					AOCOCOut.FontNo = FontNo;
				}
			} else if(Name1.CompareTo("Mark")==0){
				if (Name2.CompareTo ("CIn") == 0) {
					MarkCIn.Text = strLang;
					MarkCIn.FontNo = FontNo;
				} else if (Name2.CompareTo ("COut") == 0) {
					MarkCOut.Text = strLang;
					MarkCOut.FontNo = FontNo;
				}
			}
		}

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
