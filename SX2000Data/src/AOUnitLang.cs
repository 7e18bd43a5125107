/*
 * Holds the display text and font choice for every caption, group box, grid header and combo box
 * entry on the audio output unit screen, each as a LangInfo. The constructor fills every entry
 * with an English default and fixes the length of each array. SetLang then overwrites single
 * entries from a two-part key (section and item) plus an index, so it must run after construction
 * and before the screen reads its captions. Reads go through the public fields, the get_ methods
 * or the GridStby indexer. Reads out of range get a blank default, and writes out of range are
 * dropped.
 */
using System;
using System.Windows.Forms;


namespace SX2000Data
{
	public class AOUnitLang : System.IDisposable
	{
		/// <summary>
		/// Single-caption entries are exposed as public fields; the constructor gives each one an
		/// English default, and SetLang changes its Text and FontNo.
		/// </summary>
		public LangInfo lblTitle;
		public LangInfo gBoxType;
		public LangInfo gBoxNo;
		public LangInfo gBoxKey;
		public LangInfo lblFKey;
		public LangInfo lblCHKey;
		public LangInfo gbCtrl;
		public LangInfo lblCin;
		public LangInfo lblCout;
		public LangInfo gbLocal;
		public LangInfo gbStandby;
		/// <summary>
		/// The four grid title fields all start as "Name", but each one has its own SetLang key
		/// (FKeyTitle, CHKeyTitle, CinTitle, CoutTitle), so a translation can give them different
		/// text.
		/// </summary>
		public LangInfo GridFKey;
		public LangInfo GridCHKey;
		public LangInfo GridCin;
		public LangInfo GridCout;

		/// <summary>
		/// Column headers of the audio output grid, nine entries in column order, so index 0 is the
		/// name column and index 8 the zone column.
		/// </summary>
		LangInfo[] m_GridAO;
		/// <summary>
		/// An index outside the array does not throw; it returns a new LangInfo with empty text and
		/// the Default font that is not stored, so any change made to that result is lost.
		/// </summary>
		public LangInfo get_GridAO(int idx) { if (0 <= idx)if (idx < m_GridAO.Length) return m_GridAO[idx]; return new LangInfo("", LangFontSet.Default); }
		/// <summary>
		/// Only replaces an existing slot; the array length set in the constructor never grows, so
		/// out-of-range writes are silently ignored.
		/// </summary>
		public void set_GridAO(int idx, LangInfo str) { if (0 <= idx)if (idx < m_GridAO.Length) m_GridAO[idx] = str; }

		/// <summary>
		/// Entries of the type combo box; the order here is the order of the list items.
		/// </summary>
		private LangInfo[] m_cmbType;
		public LangInfo get_cmbType(int idx) { if (0 <= idx)if (idx < m_cmbType.Length) return m_cmbType[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_cmbType(int idx, LangInfo str) { if (0 <= idx)if (idx < m_cmbType.Length) m_cmbType[idx] = str; }

		/// <summary>
		/// Headers of the local input grid, eight entries in column order.
		/// </summary>
		LangInfo[] m_GridLocal;
		public LangInfo get_GridLocal(int idx) { if (0 <= idx)if (idx < m_GridLocal.Length) return m_GridLocal[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_GridLocal(int idx, LangInfo str) { if (0 <= idx)if (idx < m_GridLocal.Length) m_GridLocal[idx] = str; }

		LangInfo[] m_AmpModel;
		public LangInfo get_AmpModel(int idx) { if (0 <= idx)if (idx < m_AmpModel.Length) return m_AmpModel[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_AmpModel(int idx, LangInfo str) { if (0 <= idx)if (idx < m_AmpModel.Length) m_AmpModel[idx] = str; }

		/// <summary>
		/// Three speaker line voltage choices, 100V at index 0 down to 50V at index 2.
		/// </summary>
		LangInfo[] m_SpLineVol;
		public LangInfo get_SpLineVol(int idx) { if (0 <= idx)if (idx < m_SpLineVol.Length) return m_SpLineVol[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_SpLineVol(int idx, LangInfo str) { if (0 <= idx)if (idx < m_SpLineVol.Length) m_SpLineVol[idx] = str; }

		/// <summary>
		/// The ATT, EL and PT lists each have two entries, "Not used" at index 0 and "Used" at
		/// index 1.
		/// </summary>
		LangInfo[] m_ATT;
		public LangInfo get_ATT(int idx) { if (0 <= idx)if (idx < m_ATT.Length) return m_ATT[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_ATT(int idx, LangInfo str) { if (0 <= idx)if (idx < m_ATT.Length) m_ATT[idx] = str; }

		LangInfo[] m_EL;
		public LangInfo get_EL(int idx) { if (0 <= idx)if (idx < m_EL.Length) return m_EL[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_EL(int idx, LangInfo str) { if (0 <= idx)if (idx < m_EL.Length) m_EL[idx] = str; }

		LangInfo[] m_PT;
		public LangInfo get_PT(int idx) { if (0 <= idx)if (idx < m_PT.Length) return m_PT[idx]; return new LangInfo("", LangFontSet.Default); }
		public void set_PT(int idx, LangInfo str) { if (0 <= idx)if (idx < m_PT.Length) m_PT[idx] = str; }

		/// <summary>
		/// Headers of the standby amplifier grid; unlike the other arrays it is reached only
		/// through the indexer below.
		/// </summary>
		LangInfo[] m_GridStby;
		/// <summary>
		/// C# callers write obj[idx], while other .NET languages see this indexer as a property
		/// named GridStby.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("GridStby")]
		public LangInfo this[int idx]
		{
			get
			{
				if (0 <= idx)
					if (idx < m_GridStby.Length) return m_GridStby[idx];
				// Same fallback as the get_ methods: a fresh blank entry with the Default font,
				// never null.
				return new LangInfo("", LangFontSet.Default);
			}
			set
			{
				if (0 <= idx)
					if (idx < m_GridStby.Length) m_GridStby[idx] = value;
			}
		}

		/// <summary>
		/// Every array is created here with a fixed length, and those lengths are the only bounds
		/// the getters, setters and SetLang check, so adding a caption means enlarging the array
		/// here.
		/// </summary>
		public AOUnitLang()
		{
			// The title is the only entry that starts with the Header1 font set; all others start
			// with Default.
			lblTitle = new LangInfo("Audio output unit", LangFontSet.Header1);
			gBoxType = new LangInfo("Type", LangFontSet.Default);
			gBoxNo = new LangInfo("Unit Number", LangFontSet.Default);
			gBoxKey = new LangInfo("Key name", LangFontSet.Default);
			lblFKey = new LangInfo("Function key", LangFontSet.Default);
			lblCHKey = new LangInfo("Channel key", LangFontSet.Default);
			gbCtrl = new LangInfo("Control input/output", LangFontSet.Default);
			lblCin = new LangInfo("Control input", LangFontSet.Default);
			lblCout = new LangInfo("Control output", LangFontSet.Default);
			gbLocal = new LangInfo("Local input", LangFontSet.Default);
			GridFKey = new LangInfo("Name", LangFontSet.Default);
			GridCHKey = new LangInfo("Name", LangFontSet.Default);
			GridCin = new LangInfo("Name", LangFontSet.Default);
			GridCout = new LangInfo("Name", LangFontSet.Default);
			gbStandby = new LangInfo("Standby amplifier", LangFontSet.Default);

			m_GridAO = new LangInfo[9];
			m_GridAO[0] = new LangInfo("Name", LangFontSet.Default);
			m_GridAO[1] = new LangInfo("Volume (dB)", LangFontSet.Default);
			m_GridAO[2] = new LangInfo("BGM offset (dB)", LangFontSet.Default);
			m_GridAO[3] = new LangInfo("Amplifier", LangFontSet.Default);
			m_GridAO[4] = new LangInfo("SP line voltage", LangFontSet.Default);
			m_GridAO[5] = new LangInfo("Attenuator", LangFontSet.Default);
			m_GridAO[6] = new LangInfo("End-of-line", LangFontSet.Default);
			m_GridAO[7] = new LangInfo("Pilot tone\n(20kHz)", LangFontSet.Default);
			m_GridAO[8] = new LangInfo("Zone", LangFontSet.Default);

			// Seven amplifier list entries; indexes 0 to 6 are valid, so SetLang("ComboboxList",
			// "AmpModel", 6, ...) updates the last one and index 7 is skipped.
			m_AmpModel = new LangInfo[7];
			m_AmpModel[0] = new LangInfo("Not used", LangFontSet.Default);
			m_AmpModel[1] = new LangInfo("VP-2064", LangFontSet.Default);
			m_AmpModel[2] = new LangInfo("VP-2122", LangFontSet.Default);
			m_AmpModel[3] = new LangInfo("VP-2241", LangFontSet.Default);
			m_AmpModel[4] = new LangInfo("VP-2421", LangFontSet.Default);
			m_AmpModel[5] = new LangInfo("Not used", LangFontSet.Default);
			m_AmpModel[6] = new LangInfo("Used", LangFontSet.Default);

			m_SpLineVol = new LangInfo[3];
			m_SpLineVol[0] = new LangInfo("100V", LangFontSet.Default);
			m_SpLineVol[1] = new LangInfo("70V", LangFontSet.Default);
			m_SpLineVol[2] = new LangInfo("50V", LangFontSet.Default);

			m_ATT = new LangInfo[2];
			m_ATT[0] = new LangInfo("Not used", LangFontSet.Default);
			m_ATT[1] = new LangInfo("Used", LangFontSet.Default);

			m_EL = new LangInfo[2];
			m_EL[0] = new LangInfo("Not used", LangFontSet.Default);
			m_EL[1] = new LangInfo("Used", LangFontSet.Default);

			m_PT = new LangInfo[2];
			m_PT[0] = new LangInfo("Not used", LangFontSet.Default);
			m_PT[1] = new LangInfo("Used", LangFontSet.Default);

			m_GridStby = new LangInfo[2];
			m_GridStby[0] = new LangInfo("Amplifier", LangFontSet.Default);
			m_GridStby[1] = new LangInfo("SP line voltage", LangFontSet.Default);

			m_cmbType = new LangInfo[3];
			m_cmbType[0] = new LangInfo("Not used", LangFontSet.Default);
			m_cmbType[1] = new LangInfo("Local General", LangFontSet.Default);
			m_cmbType[2] = new LangInfo("Local BGM", LangFontSet.Default);

			m_GridLocal = new LangInfo[8];
			m_GridLocal[0] = new LangInfo("Name", LangFontSet.Default);
			m_GridLocal[1] = new LangInfo("Type", LangFontSet.Default);
			m_GridLocal[2] = new LangInfo("Volume (dB)", LangFontSet.Default);
			m_GridLocal[3] = new LangInfo("Fade in/out", LangFontSet.Default);
			m_GridLocal[4] = new LangInfo("Fade out(sec)", LangFontSet.Default);
			m_GridLocal[5] = new LangInfo("Fade in(sec)", LangFontSet.Default);
			m_GridLocal[6] = new LangInfo("Depth(dB)", LangFontSet.Default);
			m_GridLocal[7] = new LangInfo("Local input", LangFontSet.Default);
		}

		/// <summary>
		/// Name1 selects the section (Label, Group, Grid or ComboboxList) and Name2 selects the
		/// entry within it. Index is read only for array-backed entries. The matched entry keeps
		/// its object and only its Text and FontNo are changed. Any unknown Name1 or Name2 is
		/// ignored without error, and a null Name1 throws when CompareTo is called on it.
		/// </summary>
		public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
		{
			if (Name1.CompareTo("Label") == 0)
			{
				if (Name2.CompareTo("Title") == 0)
				{ this.lblTitle.Text = strLang; this.lblTitle.FontNo = FontNo; }
				else if (Name2.CompareTo("FKey") == 0)
				{ this.lblFKey.Text = strLang; this.lblFKey.FontNo = FontNo; }
				else if (Name2.CompareTo("CHKey") == 0)
				{ this.lblCHKey.Text = strLang; this.lblCHKey.FontNo = FontNo; }
				else if (Name2.CompareTo("Cin") == 0)
				{ this.lblCin.Text = strLang; this.lblCin.FontNo = FontNo; }
				else if (Name2.CompareTo("Cout") == 0)
				{ this.lblCout.Text = strLang; this.lblCout.FontNo = FontNo; }
			}
			else if (Name1.CompareTo("Group") == 0)
			{
				// Some Name2 values occur in more than one section, so Name1 decides the target:
				// ("Group", "Local") sets gbLocal, ("Grid", "Local") sets a column of m_GridLocal,
				// and "Standby" and "Type" are split the same way.
				if (Name2.CompareTo("Type") == 0)
				{ this.gBoxType.Text = strLang; this.gBoxType.FontNo = FontNo; }
				else if (Name2.CompareTo("No") == 0)
				{ this.gBoxNo.Text = strLang; this.gBoxNo.FontNo = FontNo; }
				else if (Name2.CompareTo("Key") == 0)
				{ this.gBoxKey.Text = strLang; this.gBoxKey.FontNo = FontNo; }
				else if (Name2.CompareTo("Ctrl") == 0)
				{ this.gbCtrl.Text = strLang; this.gbCtrl.FontNo = FontNo; }
				else if (Name2.CompareTo("Local") == 0)
				{ this.gbLocal.Text = strLang; this.gbLocal.FontNo = FontNo; }
				else if (Name2.CompareTo("Standby") == 0)
				{ this.gbStandby.Text = strLang; this.gbStandby.FontNo = FontNo; }
			}
			else if (Name1.CompareTo("Grid") == 0)
			{
				if (Name2.CompareTo("AO") == 0)
				{
					// With m_GridAO holding nine headers, Index 8 rewrites the "Zone" column
					// header, while Index 9 fails the length test and the call changes nothing.
					if (Index < m_GridAO.Length) { this.m_GridAO[Index].Text = strLang; this.m_GridAO[Index].FontNo = FontNo; }
				}
				else if (Name2.CompareTo("Local") == 0)
				{ if (Index < m_GridLocal.Length) { this.m_GridLocal[Index].Text = strLang; this.m_GridLocal[Index].FontNo = FontNo; } }
				else if (Name2.CompareTo("FKeyTitle") == 0)
				{ this.GridFKey.Text = strLang; this.GridFKey.FontNo = FontNo; }
				else if (Name2.CompareTo("CHKeyTitle") == 0)
				{ this.GridCHKey.Text = strLang; this.GridCHKey.FontNo = FontNo; }
				else if (Name2.CompareTo("CinTitle") == 0)
				{ this.GridCin.Text = strLang; this.GridCin.FontNo = FontNo; }
				else if (Name2.CompareTo("CoutTitle") == 0)
				{ this.GridCout.Text = strLang; this.GridCout.FontNo = FontNo; }
				else if (Name2.CompareTo("Standby") == 0)
				{ if (Index < m_GridStby.Length) { this.m_GridStby[Index].Text = strLang; this.m_GridStby[Index].FontNo = FontNo; } }
			}
			else if (Name1.CompareTo("ComboboxList") == 0)
			{
				// ComboboxList items are addressed by list position; for example ("ComboboxList",
				// "SpLineVol", 2, f, s) rewrites the 50V entry, and Index 3 is past the three
				// entries and is ignored.
				if (Name2.CompareTo("Type") == 0)
				{ if (Index < m_cmbType.Length) { this.m_cmbType[Index].Text = strLang; this.m_cmbType[Index].FontNo = FontNo; } }
				else if (Name2.CompareTo("AmpModel") == 0)
				{ if (Index < m_AmpModel.Length) { this.m_AmpModel[Index].Text = strLang; this.m_AmpModel[Index].FontNo = FontNo; } }
				else if (Name2.CompareTo("SpLineVol") == 0)
				{ if (Index < m_SpLineVol.Length) { this.m_SpLineVol[Index].Text = strLang; this.m_SpLineVol[Index].FontNo = FontNo; } }
				else if (Name2.CompareTo("ATT") == 0)
				{ if (Index < m_ATT.Length) { this.m_ATT[Index].Text = strLang; this.m_ATT[Index].FontNo = FontNo; } }
				else if (Name2.CompareTo("EL") == 0)
				{ if (Index < m_EL.Length) { this.m_EL[Index].Text = strLang; this.m_EL[Index].FontNo = FontNo; } }
				else if (Name2.CompareTo("PT") == 0)
				{ if (Index < m_PT.Length) { this.m_PT[Index].Text = strLang; this.m_PT[Index].FontNo = FontNo; } }
			}
		}

		/// <summary>
		/// Has no body, so disposing releases nothing; a subclass can override it. MarshalAs U1
		/// marshals the flag as a one-byte boolean.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Runs after Dispose(true) and tells the garbage collector not to call a finalizer for
			// this object.
			GC.SuppressFinalize(this);
		}

	}
}
