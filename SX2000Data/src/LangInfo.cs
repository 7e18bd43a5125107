/*
 * Keeps the program's display strings, each paired with a font number, and lets a loader replace
 * them by name. LangInfo stores one text and one index into CurrentFont.Fonts, and its Font
 * property resolves that index on every read, so a changed FontNo takes effect on the next read.
 * CommonLang and PasswordLang create all their entries in the constructor with English text and
 * LangFontSet.Default. SetLang then overwrites Text and FontNo of the one entry chosen by a
 * category name and a key name. A pair of names that matches nothing leaves every entry unchanged,
 * and readers see translated values only after the relevant SetLang calls have run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SX2000Data
{
    /// <summary>
    /// One replaceable string and the font to draw it with. Both fields are public and written in
    /// place by SetLang, so every holder of the same LangInfo instance sees a change at once.
    /// FontNo is stored as given and must lie in 0 to 4 for Font to succeed.
    /// </summary>
    public class LangInfo : IDisposable
    {
        /// <summary>
        /// Display text; several entries hold placeholders such as {0} or {0:000} in .NET composite
        /// format syntax rather than finished text.
        /// </summary>
        public string Text;
        /// <summary>
        /// Index into CurrentFont.Fonts, normally one of the LangFontSet constants; valid values
        /// are 0 to 4 because the table has five fonts.
        /// </summary>
        public int FontNo;

        /// <summary>
        /// Stores both values without checking them, so an out-of-range font number fails only
        /// later, when Font is read.
        /// </summary>
        public LangInfo(string str, int no)
        {
            this.Text = str;
            this.FontNo = no;
        }

        public Font Font
        {
            get
            {
                // Looks up the shared table on every read, so the returned Font belongs to
                // CurrentFont and is the same object for every entry with that number; disposing
                // it would break every other user of it. A FontNo outside 0 to 4, for example 5 on
                // this five-element array or -1, throws IndexOutOfRangeException here.
                return CurrentFont.Fonts[this.FontNo];
            }
        }
        // デストラクタ
        protected virtual void Dispose(bool disposing)
        {
        }
        /// <summary>
        /// Follows the standard dispose pattern: the virtual Dispose(bool) lets a subclass override
        /// release its own resources, and the shared fonts are not touched.
        /// </summary>
        public void Dispose()
        {
            // Passing true marks a call made through Dispose rather than from a finalizer.
            this.Dispose(true);
            // Tells the garbage collector not to run a finalizer for this object once it has been
            // disposed.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// This class contains common information for the units.
    /// </summary>
    public class CommonLang : IDisposable
    {
        /// <summary>
        /// Unit model names; SetLang replaces them under category UnitName with the field name as
        /// key, for example key RM200SA sets RM200SA.
        /// </summary>
        public LangInfo RM200SA;
        public LangInfo RM200SF;
        public LangInfo RM200S;
        public LangInfo RM210;
        public LangInfo SX200RM;

        /// <summary>
        /// Further model names, also keyed under UnitName by their field names.
        /// </summary>
        public LangInfo D921F;
        public LangInfo D921E;
        public LangInfo D922F;
        public LangInfo D922E;
        public LangInfo D936R;

        /// <summary>
        /// Generic device names that default to the words Amplifier, Attenuator and EL; keyed under
        /// UnitName as AMP, ATT and EL.
        /// </summary>
        public LangInfo AMP;
        public LangInfo ATT;
        public LangInfo EL;

        /// <summary>
        /// Model names of the SX-2000 and SX-2100 units, keyed under UnitName by field name.
        /// </summary>
        public LangInfo SX2000AI;
        public LangInfo SX2100AI;
        public LangInfo SX2000AO;
        public LangInfo SX2100AO;
        public LangInfo SX2000CI;
        public LangInfo SX2000CO;
        public LangInfo SX2000SP;

        /// <summary>
        /// Infinite, None and End belong to category Num in SetLang, whereas dB, declared among
        /// them, belongs to category Unit.
        /// </summary>
        public LangInfo Infinite;
        public LangInfo dB;
        public LangInfo None;
        public LangInfo End;

        /// <summary>
        /// Copy and Paste texts, keyed under category Disp.
        /// </summary>
        public LangInfo Copy;
        public LangInfo Paste;

        /// <summary>
        /// Connection captions: {0} takes an ID, and the entries without NoExt in their names also
        /// have {1} after the EXT label. Under category Connect, key RM200SANoExt sets this field
        /// and the bare model key RM200SA sets the one with EXT.
        /// </summary>
        public LangInfo RM200SAConnectNoExt;
        public LangInfo RM200SAConnect;
        public LangInfo RM200SFConnectNoExt;
        public LangInfo RM200SFConnect;
        public LangInfo RM200SConnectNoExt;
        public LangInfo RM200SConnect;
        public LangInfo SX2000CIConnect;
        public LangInfo SX2000COConnect;
        public LangInfo SX2000SPConnect;
        public LangInfo SX2000AIConnect;
        public LangInfo SX2100AIConnect;
        public LangInfo SX2000AOConnect;
        public LangInfo SX2100AOConnect;

        /// <summary>
        /// Default name templates, all keyed under category DefaultName; each key is the field name
        /// without the Default prefix, for example AOZone for DefaultAOZone.
        /// </summary>
        public LangInfo DefaultSystem;
        public LangInfo DefaultSMCin;
        public LangInfo DefaultSMCout;
        public LangInfo DefaultAI;
        public LangInfo DefaultAICh;
        public LangInfo DefaultAICin;
        public LangInfo DefaultAICout;
        public LangInfo DefaultAIFkey;
        public LangInfo DefaultAIChkey;
        public LangInfo DefaultAO;
        public LangInfo DefaultAOZone;
        public LangInfo DefaultAOCin;
        public LangInfo DefaultAOCout;
        public LangInfo DefaultAOFkey;
        public LangInfo DefaultAOChkey;
        public LangInfo DefaultAOLocalinput;
        public LangInfo DefaultCI;
        public LangInfo DefaultCICin;
        public LangInfo DefaultCO;
        public LangInfo DefaultCOCout;
        public LangInfo DefaultRM;
        public LangInfo DefaultRMKeyemg;
        public LangInfo DefaultRMKeysys1;
        public LangInfo DefaultRMKeysys2;
        public LangInfo DefaultRMKeysys3;
        public LangInfo DefaultRMKey;
        public LangInfo DefaultPatternZone;
        public LangInfo DefaultPatternBGM;
        public LangInfo DefaultPatternPage;
        public LangInfo DefaultPatternCtrloutput;
        public LangInfo DefaultPatternEmgSeq;
        public LangInfo DefaultPatternEmgPtn;
        public LangInfo DefaultPatternFailoutput;

        /// <summary>
        /// A file name rather than a caption, keyed under FileName as RMLabelTemplate; SetLang
        /// still writes its FontNo like any other entry.
        /// </summary>
        public LangInfo FileNameRMLabelTemplate;

        /// <summary>
        /// Texts for the two states of a check, keyed under Check as ON and OFF.
        /// </summary>
        public LangInfo CheckON;
        public LangInfo CheckOFF;

        public LangInfo DefaultEvMsg;

        /// <summary>
        /// Dialog button captions keyed under Button as OK and Cancel; PasswordLang keeps its own
        /// separate OK and Cancel entries.
        /// </summary>
        public LangInfo DlgBtnOK;
        public LangInfo DlgBtnCancel;

        /// <summary>
        /// Gives every LangInfo field a fresh instance with English text and font 0, so no field is
        /// null once construction ends and SetLang can assign through any of them. Each CommonLang
        /// owns its own entries, so two instances can hold different languages side by side.
        /// </summary>
        public CommonLang()
        {
            this.RM200SA = new LangInfo("RM-200SA", LangFontSet.Default);
            this.RM200SF = new LangInfo("RM-200SF", LangFontSet.Default);
            this.RM200S = new LangInfo("RM-200S", LangFontSet.Default);
            RM210 = new LangInfo("RM-210", LangFontSet.Default);
            SX200RM = new LangInfo("SX-200RM", LangFontSet.Default);

            D921F = new LangInfo("D-921F", LangFontSet.Default);
            D921E = new LangInfo("D-921E", LangFontSet.Default);
            D922F = new LangInfo("D-922F", LangFontSet.Default);
            D922E = new LangInfo("D-922E", LangFontSet.Default);
            D936R = new LangInfo("D-936R", LangFontSet.Default);

            AMP = new LangInfo("Amplifier", LangFontSet.Default);
            ATT = new LangInfo("Attenuator", LangFontSet.Default);
            EL = new LangInfo("EL", LangFontSet.Default);

            this.SX2000AI = new LangInfo("SX-2000AI", LangFontSet.Default);
            SX2100AI = new LangInfo("SX-2100AI", LangFontSet.Default);
            this.SX2000AO = new LangInfo("SX-2000AO", LangFontSet.Default);
            SX2100AO = new LangInfo("SX-2100AO", LangFontSet.Default);
            this.SX2000CI = new LangInfo("SX-2000CI", LangFontSet.Default);
            this.SX2000CO = new LangInfo("SX-2000CO", LangFontSet.Default);
            this.SX2000SP = new LangInfo("SX-2000SP", LangFontSet.Default);

            // Plain text with its minus sign, not a formatted double; replaced under Num with key
            // Infinite.
            Infinite = new LangInfo("-Infinity", LangFontSet.Default);
            dB = new LangInfo("dB", LangFontSet.Default);
            None = new LangInfo("None", LangFontSet.Default);
            End = new LangInfo("End", LangFontSet.Default);

            Copy = new LangInfo("Copy", LangFontSet.Default);
            Paste = new LangInfo("Paste", LangFontSet.Default);

            // Worked example, assuming the texts are filled with string.Format:
            // string.Format(RM200SAConnect.Text, 3, 2) gives RM-200SA (ID 3) + EXT2, and the NoExt
            // text with 3 gives RM-200SA (ID 3). A replacement text without {1} leaves the second
            // argument out, while one using {2} with only two arguments throws FormatException.
            RM200SAConnectNoExt = new LangInfo("RM-200SA (ID {0})", LangFontSet.Default);
            RM200SAConnect = new LangInfo("RM-200SA (ID {0}) + EXT{1}", LangFontSet.Default);
            RM200SFConnectNoExt = new LangInfo("RM-200SF (ID {0})", LangFontSet.Default);
            RM200SFConnect = new LangInfo("RM-200SF (ID {0}) + EXT{1}", LangFontSet.Default);
            RM200SConnectNoExt = new LangInfo("RM-200S (ID {0})", LangFontSet.Default);
            RM200SConnect = new LangInfo("RM-200S (ID {0}) + EXT{1}", LangFontSet.Default);
            SX2000CIConnect = new LangInfo("SX-2000CI (ID {0})", LangFontSet.Default);
            SX2000COConnect = new LangInfo("SX-2000CO (ID {0})", LangFontSet.Default);
            SX2000SPConnect = new LangInfo("SX-2000SP (ID {0})", LangFontSet.Default);
            SX2000AIConnect = new LangInfo("SX-2000AI (ID {0})", LangFontSet.Default);
            SX2100AIConnect = new LangInfo("SX-2100AI (ID {0})", LangFontSet.Default);
            SX2000AOConnect = new LangInfo("SX-2000AO (ID {0})", LangFontSet.Default);
            SX2100AOConnect = new LangInfo("SX-2100AO (ID {0})", LangFontSet.Default);

            DefaultSystem = new LangInfo("SX-2000", LangFontSet.Default);
            // Single-index templates; formatting DefaultSMCin with 4 gives SM-CIN4.
            DefaultSMCin = new LangInfo("SM-CIN{0}", LangFontSet.Default);
            DefaultSMCout = new LangInfo("SM-COUT{0}", LangFontSet.Default);

            DefaultAI = new LangInfo("AI{0}", LangFontSet.Default);
            // Two-index templates put the unit number first and the item number second, so
            // DefaultAICh with 2 and 5 gives AI2-IN5.
            DefaultAICh = new LangInfo("AI{0}-IN{1}", LangFontSet.Default);
            DefaultAICin = new LangInfo("AI{0}-CIN{1}", LangFontSet.Default);
            DefaultAICout = new LangInfo("AI{0}-COUT{1}", LangFontSet.Default);
            DefaultAIFkey = new LangInfo("AI{0}-FKEY{1}", LangFontSet.Default);
            DefaultAIChkey = new LangInfo("AI{0}-CHKEY{1}", LangFontSet.Default);

            DefaultAO = new LangInfo("AO{0}", LangFontSet.Default);
            DefaultAOZone = new LangInfo("AO{0}-ZONE{1}", LangFontSet.Default);
            DefaultAOCin = new LangInfo("AO{0}-CIN{1}", LangFontSet.Default);
            DefaultAOCout = new LangInfo("AO{0}-COUT{1}", LangFontSet.Default);
            DefaultAOFkey = new LangInfo("AO{0}-FKEY{1}", LangFontSet.Default);
            DefaultAOChkey = new LangInfo("AO{0}-CHKEY{1}", LangFontSet.Default);
            DefaultAOLocalinput = new LangInfo("AO{0}-LocalIn{1}", LangFontSet.Default);

            // These CI and CO templates begin with AO: DefaultCI with 1 and 3 gives AO1-CI3, and
            // the CICin and COCout forms add a hyphen, giving AO1-CI-3.
            DefaultCI = new LangInfo("AO{0}-CI{1}", LangFontSet.Default);
            DefaultCICin = new LangInfo("AO{0}-CI-{1}", LangFontSet.Default);
            DefaultCO = new LangInfo("AO{0}-CO{1}", LangFontSet.Default);
            DefaultCOCout = new LangInfo("AO{0}-CO-{1}", LangFontSet.Default);

            // DefaultRM also uses the AI prefix, so 2 and 1 give AI2-RM1. EMGKEY and the three
            // SYSKEY texts carry no placeholder, while DefaultRMKey takes one key number.
            DefaultRM = new LangInfo("AI{0}-RM{1}", LangFontSet.Default);
            DefaultRMKeyemg = new LangInfo("EMGKEY", LangFontSet.Default);
            DefaultRMKeysys1 = new LangInfo("SYSKEY1", LangFontSet.Default);
            DefaultRMKeysys2 = new LangInfo("SYSKEY2", LangFontSet.Default);
            DefaultRMKeysys3 = new LangInfo("SYSKEY3", LangFontSet.Default);
            DefaultRMKey = new LangInfo("KEY{0}", LangFontSet.Default);

            // Each pattern name takes one number, for example 12 gives Zone pattern 12.
            DefaultPatternZone = new LangInfo("Zone pattern {0}", LangFontSet.Default);
            DefaultPatternBGM = new LangInfo("BGM pattern {0}", LangFontSet.Default);
            DefaultPatternPage = new LangInfo("General pattern {0}", LangFontSet.Default);
            DefaultPatternCtrloutput = new LangInfo("Control output pattern {0}", LangFontSet.Default);
            DefaultPatternEmgSeq = new LangInfo("Emergency sequence {0}", LangFontSet.Default);
            DefaultPatternEmgPtn = new LangInfo("Emergency pattern {0}", LangFontSet.Default);
            DefaultPatternFailoutput = new LangInfo("Failure output pattern {0}", LangFontSet.Default);

            FileNameRMLabelTemplate = new LangInfo("labelTemplate.xls", LangFontSet.Default);

            CheckON = new LangInfo("ON", LangFontSet.Default);
            CheckOFF = new LangInfo("OFF", LangFontSet.Default);

            // The :000 format pads an integer to at least three digits: 7 gives EvMsg007, 42 gives
            // EvMsg042, and 1234 keeps all four digits as EvMsg1234. SetLang sets this field under
            // DefaultName with key EvMessage, not by its field name.
            DefaultEvMsg = new LangInfo("EvMsg{0:000}", LangFontSet.Default);

            DlgBtnOK = new LangInfo("OK", LangFontSet.Default);
            DlgBtnCancel = new LangInfo("Cancel", LangFontSet.Default);
        }

        /// <summary>
        /// Set value of each guidance.
        /// </summary>
        /// <param name="Name1">Name of the field value for guidance.</param>
        /// <param name="Name2">Name of the field value for guidance.If Name2 exists.</param>
        /// <param name="Index">Index value for display element's number in one window.</param>
        /// <param name="FontNo">Font No.</param>
        /// <param name="strLang">One-language data.</param>
        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            // Dispatches in two levels: Name1 chooses a category, then Name2 chooses one entry in
            // it, and only that entry's Text and FontNo are overwritten. String.CompareTo compares
            // culture-sensitively and case-sensitively, so unitname does not match UnitName. A
            // null Name1 throws NullReferenceException here, and a pair that matches nothing
            // returns without change or error.
            if (Name1.CompareTo("UnitName") == 0)
            {
                // Name2 is read only inside a matched category, so a null Name2 throws there. The
                // same key can point to different entries in different categories: RM200SA sets
                // the unit name here but the connection caption under Connect.
                if (Name2.CompareTo("RM200SA") == 0)
                {
                    this.RM200SA.Text = strLang;
                    // FontNo arrives unchecked; a value such as 7 is stored and fails only when
                    // this entry's Font is read.
                    this.RM200SA.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM200SF") == 0)
                {
                    this.RM200SF.Text = strLang;
                    this.RM200SF.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM200S") == 0)
                {
                    this.RM200S.Text = strLang;
                    this.RM200S.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM210") == 0)
                {
                    RM210.Text = strLang;
                    RM210.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX200RM") == 0)
                {
                    SX200RM.Text = strLang;
                    SX200RM.FontNo = FontNo;
                }

                else if (Name2.CompareTo("D921F") == 0)
                {
                    D921F.Text = strLang;
                    D921F.FontNo = FontNo;
                }
                else if (Name2.CompareTo("D921E") == 0)
                {
                    D921E.Text = strLang;
                    D921E.FontNo = FontNo;
                }
                else if (Name2.CompareTo("D922F") == 0)
                {
                    D922F.Text = strLang;
                    D922F.FontNo = FontNo;
                }
                else if (Name2.CompareTo("D922E") == 0)
                {
                    D922E.Text = strLang;
                    D922E.FontNo = FontNo;
                }
                else if (Name2.CompareTo("D936R") == 0)
                {
                    D936R.Text = strLang;
                    D936R.FontNo = FontNo;
                }

                else if (Name2.CompareTo("AMP") == 0)
                {
                    AMP.FontNo = FontNo;
                    AMP.Text = strLang;
                }
                else if (Name2.CompareTo("ATT") == 0)
                {
                    ATT.Text = strLang;
                    ATT.FontNo = FontNo;
                }
                else if (Name2.CompareTo("EL") == 0)
                {
                    EL.Text = strLang;
                    EL.FontNo = FontNo;
                }

                else if (Name2.CompareTo("SX2000AI") == 0)
                {
                    this.SX2000AI.Text = strLang;
                    this.SX2000AI.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2100AI") == 0)
                {
                    SX2100AI.Text = strLang;
                    SX2100AI.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000AO") == 0)
                {
                    this.SX2000AO.Text = strLang;
                    this.SX2000AO.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2100AO") == 0)
                {
                    SX2100AO.Text = strLang;
                    SX2100AO.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000CI") == 0)
                {
                    this.SX2000CI.Text = strLang;
                    this.SX2000CI.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000CO") == 0)
                {
                    this.SX2000CO.Text = strLang;
                    this.SX2000CO.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000SP") == 0)
                {
                    this.SX2000SP.Text = strLang;
                    this.SX2000SP.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Num") == 0)
            {
                // Only Infinite, None and End are recognized in this category.
                if (Name2.CompareTo("Infinite") == 0)
                {
                    Infinite.Text = strLang;
                    Infinite.FontNo = FontNo;
                }
                else if (Name2.CompareTo("None") == 0)
                {
                    None.Text = strLang;
                    None.FontNo = FontNo;
                }
                else if (Name2.CompareTo("End") == 0)
                {
                    End.Text = strLang;
                    End.FontNo = FontNo;
                }

            }
            else if (Name1.CompareTo("Unit") == 0)
            {
                // dB can be set only through category Unit.
                if (Name2.CompareTo("dB") == 0)
                {
                    dB.Text = strLang;
                    dB.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Disp") == 0)
            {
                if (Name2.CompareTo("Copy") == 0)
                {
                    Copy.Text = strLang;
                    Copy.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Paste") == 0)
                {
                    Paste.Text = strLang;
                    Paste.FontNo = FontNo;
                }

            }
            else if (Name1.CompareTo("Connect") == 0)
            {
                // Matching is by equality of whole strings, so RM200SA never matches RM200SANoExt,
                // whatever the order of the branches.
                if (Name2.CompareTo("RM200SANoExt") == 0)
                {
                    RM200SAConnectNoExt.Text = strLang;
                    RM200SAConnectNoExt.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM200SA") == 0)
                {
                    RM200SAConnect.Text = strLang;
                    RM200SAConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM200SFNoExt") == 0)
                {
                    RM200SFConnectNoExt.Text = strLang;
                    RM200SFConnectNoExt.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM200SF") == 0)
                {
                    RM200SFConnect.Text = strLang;
                    RM200SFConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM200SNoExt") == 0)
                {
                    RM200SConnectNoExt.Text = strLang;
                    RM200SConnectNoExt.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM200S") == 0)
                {
                    RM200SConnect.Text = strLang;
                    RM200SConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000CI") == 0)
                {
                    SX2000CIConnect.Text = strLang;
                    SX2000CIConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000CO") == 0)
                {
                    SX2000COConnect.Text = strLang;
                    SX2000COConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000SP") == 0)
                {
                    SX2000SPConnect.Text = strLang;
                    SX2000SPConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000AI") == 0)
                {
                    SX2000AIConnect.Text = strLang;
                    SX2000AIConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2100AI") == 0)
                {
                    SX2100AIConnect.Text = strLang;
                    SX2100AIConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2000AO") == 0)
                {
                    SX2000AOConnect.Text = strLang;
                    SX2000AOConnect.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SX2100AO") == 0)
                {
                    SX2100AOConnect.Text = strLang;
                    SX2100AOConnect.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("DefaultName") == 0)
            {
                // A replacement text takes over any placeholders completely, so it needs the same
                // {0} or {0} and {1} slots as the default it replaces for the numbers to show.
                if (Name2.CompareTo("System") == 0)
                {
                    DefaultSystem.Text = strLang;
                    DefaultSystem.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SMCin") == 0)
                {
                    DefaultSMCin.Text = strLang;
                    DefaultSMCin.FontNo = FontNo;
                }
                else if (Name2.CompareTo("SMCout") == 0)
                {
                    DefaultSMCout.Text = strLang;
                    DefaultSMCout.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AI") == 0)
                {
                    DefaultAI.Text = strLang;
                    DefaultAI.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AICh") == 0)
                {
                    DefaultAICh.Text = strLang;
                    DefaultAICh.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AICin") == 0)
                {
                    DefaultAICin.Text = strLang;
                    DefaultAICin.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AICout") == 0)
                {
                    DefaultAICout.Text = strLang;
                    DefaultAICout.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AIFkey") == 0)
                {
                    DefaultAIFkey.Text = strLang;
                    DefaultAIFkey.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AIChkey") == 0)
                {
                    DefaultAIChkey.Text = strLang;
                    DefaultAIChkey.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AO") == 0)
                {
                    DefaultAO.Text = strLang;
                    DefaultAO.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AOZone") == 0)
                {
                    DefaultAOZone.Text = strLang;
                    DefaultAOZone.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AOCin") == 0)
                {
                    DefaultAOCin.Text = strLang;
                    DefaultAOCin.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AOCout") == 0)
                {
                    DefaultAOCout.Text = strLang;
                    DefaultAOCout.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AOFkey") == 0)
                {
                    DefaultAOFkey.Text = strLang;
                    DefaultAOFkey.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AOChkey") == 0)
                {
                    DefaultAOChkey.Text = strLang;
                    DefaultAOChkey.FontNo = FontNo;
                }
                else if (Name2.CompareTo("AOLocalinput") == 0)
                {
                    DefaultAOLocalinput.Text = strLang;
                    DefaultAOLocalinput.FontNo = FontNo;
                }
                else if (Name2.CompareTo("CI") == 0)
                {
                    DefaultCI.Text = strLang;
                    DefaultCI.FontNo = FontNo;
                }
                else if (Name2.CompareTo("CICin") == 0)
                {
                    DefaultCICin.Text = strLang;
                    DefaultCICin.FontNo = FontNo;
                }
                else if (Name2.CompareTo("CO") == 0)
                {
                    DefaultCO.Text = strLang;
                    DefaultCO.FontNo = FontNo;
                }
                else if (Name2.CompareTo("COCout") == 0)
                {
                    DefaultCOCout.Text = strLang;
                    DefaultCOCout.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RM") == 0)
                {
                    DefaultRM.Text = strLang;
                    DefaultRM.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RMKeyemg") == 0)
                {
                    DefaultRMKeyemg.Text = strLang;
                    DefaultRMKeyemg.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RMKeysys1") == 0)
                {
                    DefaultRMKeysys1.Text = strLang;
                    DefaultRMKeysys1.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RMKeysys2") == 0)
                {
                    DefaultRMKeysys2.Text = strLang;
                    DefaultRMKeysys2.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RMKeysys3") == 0)
                {
                    DefaultRMKeysys3.Text = strLang;
                    DefaultRMKeysys3.FontNo = FontNo;
                }
                else if (Name2.CompareTo("RMKey") == 0)
                {
                    DefaultRMKey.Text = strLang;
                    DefaultRMKey.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PatternZone") == 0)
                {
                    DefaultPatternZone.Text = strLang;
                    DefaultPatternZone.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PatternBGM") == 0)
                {
                    DefaultPatternBGM.Text = strLang;
                    DefaultPatternBGM.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PatternPage") == 0)
                {
                    DefaultPatternPage.Text = strLang;
                    DefaultPatternPage.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PatternCtrloutput") == 0)
                {
                    DefaultPatternCtrloutput.Text = strLang;
                    DefaultPatternCtrloutput.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PatternEmgSeq") == 0)
                {
                    DefaultPatternEmgSeq.Text = strLang;
                    DefaultPatternEmgSeq.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PatternEmgPtn") == 0)
                {
                    DefaultPatternEmgPtn.Text = strLang;
                    DefaultPatternEmgPtn.FontNo = FontNo;
                }
                else if (Name2.CompareTo("PatternFailoutput") == 0)
                {
                    DefaultPatternFailoutput.Text = strLang;
                    DefaultPatternFailoutput.FontNo = FontNo;
                }
                else if (Name2.CompareTo("EvMessage") == 0)
                {
                    // Key EvMessage sets DefaultEvMsg; the three-digit padding remains only if the
                    // new text repeats {0:000}.
                    DefaultEvMsg.Text = strLang;
                    DefaultEvMsg.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("FileName") == 0)
            {
                // The label template file name is replaced per language in the same way as a
                // caption.
                if (Name2.CompareTo("RMLabelTemplate") == 0)
                {
                    FileNameRMLabelTemplate.Text = strLang;
                    FileNameRMLabelTemplate.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Check") == 0)
            {
                if (Name2.CompareTo("ON") == 0)
                {
                    CheckON.Text = strLang;
                    CheckON.FontNo = FontNo;
                }
                else if (Name2.CompareTo("OFF") == 0)
                {
                    CheckOFF.Text = strLang;
                    CheckOFF.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Button") == 0)
            {
                // Sets CommonLang's own dialog captions; PasswordLang.SetLang handles its own
                // Button category on its own entries.
                if (Name2.CompareTo("OK") == 0)
                {
                    DlgBtnOK.Text = strLang;
                    DlgBtnOK.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Cancel") == 0)
                {
                    DlgBtnCancel.Text = strLang;
                    DlgBtnCancel.FontNo = FontNo;
                }
            }
        }

        // デストラクタ
        protected virtual void Dispose(bool disposing)
        {
        }
        /// <summary>
        /// Calls the virtual Dispose(bool) and suppresses finalization; the contained LangInfo
        /// entries are not disposed by it.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

    /// <summary>
    /// Captions for logging in and changing the password, created and replaced the same way as
    /// CommonLang's entries but under their own category names.
    /// </summary>
    public class PasswordLang : IDisposable
    {
        /// <summary>
        /// Title and NewPassTitle are matched by Name1 alone; SetLang never reads Name2 for them.
        /// </summary>
        public LangInfo Title;
        public LangInfo NewPassTitle;

        /// <summary>
        /// Label texts, keyed under Label as Info, NewPass and CheckPass.
        /// </summary>
        public LangInfo LabelInfo;
        public LangInfo LabelNewPass;
        public LangInfo LabelCheckPass;

        /// <summary>
        /// Mode choices, keyed under Radio as Superuser and ReadOnly.
        /// </summary>
        public LangInfo RadioSuperuser;
        public LangInfo RadioReadOnly;

        /// <summary>
        /// Button captions keyed under Button as Login, Finish, Change, OK and Cancel.
        /// </summary>
        public LangInfo BtnLogin;
        public LangInfo BtnFinish;
        public LangInfo BtnChange;
        public LangInfo BtnOK;
        public LangInfo BtnCancel;

        /// <summary>
        /// Error text keyed under Message as InputError rather than by its field name.
        /// </summary>
        public LangInfo MsgInpErr;

        /// <summary>
        /// Creates every entry with English text and font 0, so none is null when SetLang runs.
        /// </summary>
        public PasswordLang()
        {
            Title = new LangInfo("SX-2000 Management tool", LangFontSet.Default);
            NewPassTitle = new LangInfo("Change in password", LangFontSet.Default);
            LabelInfo = new LangInfo("Please select mode and input the password.", LangFontSet.Default);
            LabelNewPass = new LangInfo("New password", LangFontSet.Default);
            LabelCheckPass = new LangInfo("Password for confirmation", LangFontSet.Default);
            RadioSuperuser = new LangInfo("Superuser mode", LangFontSet.Default);
            RadioReadOnly = new LangInfo("User mode(Read only)", LangFontSet.Default);

            BtnLogin = new LangInfo("Login", LangFontSet.Default);
            BtnFinish = new LangInfo("Finish", LangFontSet.Default);
            BtnChange = new LangInfo("Change", LangFontSet.Default);
            BtnOK = new LangInfo("OK", LangFontSet.Default);
            BtnCancel = new LangInfo("Cancel", LangFontSet.Default);

            MsgInpErr = new LangInfo("The password is wrong.", LangFontSet.Default);

        }

        /// <summary>
        /// Set value of each guidance.
        /// </summary>
        /// <param name="Name1">Name of the field value for guidance.</param>
        /// <param name="Name2">Name of the field value for guidance.If Name2 exists.</param>
        /// <param name="Index">Index value for display element's number in one window.</param>
        /// <param name="FontNo">Font No.</param>
        /// <param name="strLang">One-language data.</param>

        public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang)
        {
            // Same two-level dispatch as CommonLang.SetLang, except that the Title and
            // NewPassTitle categories are decided by Name1 alone, so Name2 may be null for them.
            // For Label, Radio, Button and Message a null Name2 throws NullReferenceException. A
            // null Name1 always throws, and names that match nothing change nothing.
            if (Name1.CompareTo("Title") == 0)
            {
                Title.Text = strLang;
                Title.FontNo = FontNo;
            }
            else if (Name1.CompareTo("NewPassTitle") == 0)
            {
                NewPassTitle.Text = strLang;
                NewPassTitle.FontNo = FontNo;
            }

            else if (Name1.CompareTo("Label") == 0)
            {
                if (Name2.CompareTo("Info") == 0)
                {
                    LabelInfo.Text = strLang;
                    LabelInfo.FontNo = FontNo;
                }
                else if (Name2.CompareTo("NewPass") == 0)
                {
                    LabelNewPass.Text = strLang;
                    LabelNewPass.FontNo = FontNo;
                }
                else if (Name2.CompareTo("CheckPass") == 0)
                {
                    LabelCheckPass.Text = strLang;
                    LabelCheckPass.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Radio") == 0)
            {
                if (Name2.CompareTo("Superuser") == 0)
                {
                    RadioSuperuser.Text = strLang;
                    RadioSuperuser.FontNo = FontNo;
                }
                else if (Name2.CompareTo("ReadOnly") == 0)
                {
                    RadioReadOnly.Text = strLang;
                    RadioReadOnly.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Button") == 0)
            {
                if (Name2.CompareTo("Login") == 0)
                {
                    BtnLogin.Text = strLang;
                    BtnLogin.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Finish") == 0)
                {
                    BtnFinish.Text = strLang;
                    BtnFinish.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Change") == 0)
                {
                    BtnChange.Text = strLang;
                    BtnChange.FontNo = FontNo;
                }
                else if (Name2.CompareTo("OK") == 0)
                {
                    BtnOK.Text = strLang;
                    BtnOK.FontNo = FontNo;
                }
                else if (Name2.CompareTo("Cancel") == 0)
                {
                    BtnCancel.Text = strLang;
                    BtnCancel.FontNo = FontNo;
                }
            }
            else if (Name1.CompareTo("Message") == 0)
            {
                if (Name2.CompareTo("InputError") == 0)
                {
                    MsgInpErr.Text = strLang;
                    MsgInpErr.FontNo = FontNo;
                }
            }
        }

        // デストラクタ
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Calls the virtual Dispose(bool) and suppresses finalization; the LangInfo entries are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Font numbers (LangInfo.FontNo) of CurrentFont.Fonts.
    /// </summary>
    public static class LangFontSet
    {
        /// <summary>
        /// Index 0 of CurrentFont.Fonts, Times New Roman 8 point regular; every entry in the
        /// constructors shown here starts with it.
        /// </summary>
        public const int Default = 0;
        /// <summary>
        /// Index 1, Times New Roman 11 point bold and underlined. Indices 2 to 4 exist in the table
        /// but have no constant here.
        /// </summary>
        public const int Header1 = 1;
    }
}
