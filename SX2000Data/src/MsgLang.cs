/*
 * Keeps the tool's user-facing texts: dialog titles, default file names, progress and result
 * messages, confirmation prompts and error texts, each as a LangInfo that pairs a text with a font
 * number. The constructor fills every entry with an English default and LangFontSet.Default.
 * SetLang later overwrites the text and font of an existing entry, chosen by a section name, a key
 * name and, for grouped entries, an index. Readers use the public fields directly, or go through
 * the get_/set_ pairs, the DlgMsg indexer and the Check property, which return an empty LangInfo
 * instead of throwing for an out-of-range index. The constructor must run before any SetLang call,
 * because SetLang writes into the objects the constructor created and never creates new ones.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SX2000Data{
/// <summary>
/// Exposes both public fields and bounds-checked accessor methods; the fields give direct access
/// with no range check, while the methods guard the private arrays.
/// </summary>
public class MsgLang : IDisposable{
    /// <summary>
    /// Length of each five-slot message group (reading, writing, label output, CSV output, EV
    /// registration); the constructor sizes those arrays with it and their accessors check against
    /// it, so a group of another length would need its own bound.
    /// </summary>
    private static int MSG_MAX = 5;

    private void ff() {
    }

    /// <summary>
    /// Gives every entry an English default and LangFontSet.Default, so no entry starts out null;
    /// SetLang and the Check property depend on that, since they read or write members of existing
    /// entries with no null test.
    /// </summary>
    public MsgLang() {
      // Title entries are single objects rather than arrays; SetLang reaches them under section
      // DialogTitle, and this main one under key Title.
      DlgTitleMain = new LangInfo("SX-2000 Management Tool",LangFontSet.Default);
      DlgTitleOpen = new LangInfo("Open",LangFontSet.Default);
      DlgTitleSave = new LangInfo("Save",LangFontSet.Default);
      DlgTitleOutputSetting = new LangInfo("Setting data output",LangFontSet.Default);
      DlgTitleOutputRMLabel = new LangInfo("RM label output",LangFontSet.Default);

      // Six default file names; get_DlgFileName and set_DlgFileName hard-code the bound 6, so
      // growing this array also means changing those two literals, while SetLang follows the
      // array's Length.
      m_DlgFileName = new LangInfo[6];
      // Slot order fixes which name a caller receives for a given index; SetLang uses section
      // DialogTitle, key FileName and the same index to replace a slot.
      m_DlgFileName[0] = new LangInfo("Sx2k2nd.smd",LangFontSet.Default);
      m_DlgFileName[1] = new LangInfo("Sx2k2nd.xls",LangFontSet.Default);
      m_DlgFileName[2] = new LangInfo("Sx2k2nd.csv",LangFontSet.Default);
      m_DlgFileName[3] = new LangInfo("Sx2k2nd.sum",LangFontSet.Default);
      m_DlgFileName[4] = new LangInfo("EvMsg.sum",LangFontSet.Default);
      m_DlgFileName[5] = new LangInfo("labelTemplate.xls",LangFontSet.Default);

      // The five-slot groups below share one layout: slot 0 is the progress caption, 1 the wait
      // notice, 2 the failure text, 3 the completion text and 4 a file filter string.
      m_MsgReading =new LangInfo[MSG_MAX];
      m_MsgReading[0] = new LangInfo("Setting data file reading",LangFontSet.Default);
      m_MsgReading[1] = new LangInfo("Please wait for a moment.",LangFontSet.Default);
      m_MsgReading[2] = new LangInfo("Reading of setting data failed.",LangFontSet.Default);
      m_MsgReading[3] = new LangInfo("Reading of setting data completed.",LangFontSet.Default);
      // Filter strings are description|pattern pairs, the format that Windows Forms
      // FileDialog.Filter takes; here four segments separated by three pipes give two file types,
      // and a translation must keep the segments paired, or that property rejects the string.
      m_MsgReading[4] = new LangInfo("SMD files (*.SMD)|*.SMD|S2D files (*.S2D)|*.S2D",LangFontSet.Default);

      // Writing group with the same five-slot layout, reached by SetLang through Message/Writing
      // with an index from 0 to 4.
      m_MsgWriting =new LangInfo[MSG_MAX];
      m_MsgWriting[0] = new LangInfo("Writing setting data file",LangFontSet.Default);
      m_MsgWriting[1] = new LangInfo("Please wait for a moment.",LangFontSet.Default);
      m_MsgWriting[2] = new LangInfo("Writing of setting data failed. ",LangFontSet.Default);
      m_MsgWriting[3] = new LangInfo("Writing of setting data completed.",LangFontSet.Default);
      // This filter has a single pair, so only one file type is offered, unlike the two in the
      // reading group's slot 4.
      m_MsgWriting[4] = new LangInfo("SMD files (*.SMD)|*.SMD",LangFontSet.Default);

      // Label output group, reached through Message/RMLabel.
      m_MsgRMLabel =new LangInfo[MSG_MAX];
      m_MsgRMLabel[0] = new LangInfo("The RM label is being output.",LangFontSet.Default);
      m_MsgRMLabel[1] = new LangInfo("Please wait for a moment.",LangFontSet.Default);
      m_MsgRMLabel[2] = new LangInfo("The RM label export failed.",LangFontSet.Default);
      m_MsgRMLabel[3] = new LangInfo("RM label export completed.",LangFontSet.Default);
      // Ends with an all-files pair, so any file can be listed besides the preferred type.
      m_MsgRMLabel[4] = new LangInfo("xls files (*.xls)|*.xls|All files (*.*)|*.*",LangFontSet.Default);

      // CSV output group, reached through Message/CSVOut; it is separate from m_CsvOut, which
      // SetLang reaches under a section of its own.
      m_MsgCsvOut =new LangInfo[MSG_MAX];
      m_MsgCsvOut[0] = new LangInfo("Exporting the CSV file ...",LangFontSet.Default);
      m_MsgCsvOut[1] = new LangInfo("Please wait for a moment.",LangFontSet.Default);
      m_MsgCsvOut[2] = new LangInfo("The CSV file export failed.",LangFontSet.Default);
      m_MsgCsvOut[3] = new LangInfo("CSV file export completed.",LangFontSet.Default);
      m_MsgCsvOut[4] = new LangInfo("csv files (*.csv)|*.csv|All files (*.*)|*.*",LangFontSet.Default);

      // Four default texts, reached by SetLang under section CSVOut with key Title and an index
      // from 0 to 3; the get_/set_ accessors bound this array with the literal 4.
      m_CsvOut =new LangInfo[4];
      m_CsvOut[0] = new LangInfo("SX-2000 setting data",LangFontSet.Default);
      m_CsvOut[1] = new LangInfo("Category",LangFontSet.Default);
      m_CsvOut[2] = new LangInfo("Item",LangFontSet.Default);
      m_CsvOut[3] = new LangInfo("Value",LangFontSet.Default);

      // EV registration group; slot 4 allows a single wave file pattern, and MsgEVError below
      // holds the matching rejection text.
      m_MsgEV = new LangInfo[MSG_MAX];
      m_MsgEV[0] = new LangInfo("The EV file is registered.",LangFontSet.Default);
      m_MsgEV[1] = new LangInfo("Please wait for a moment.",LangFontSet.Default);
      m_MsgEV[2] = new LangInfo("Registration of the EV file failed.",LangFontSet.Default);
      m_MsgEV[3] = new LangInfo("The registration of the EV file was completed.",LangFontSet.Default);
      m_MsgEV[4] = new LangInfo("Wave files (*.WAV)|*.WAV",LangFontSet.Default);

      MsgEVError = new LangInfo("This sound source file is neither 16bit monaural, nor 48kHz sampling nor PCM format.",LangFontSet.Default);
      MsgCurSave = new LangInfo("Do you want to save the present setting file?",LangFontSet.Default);
      MsgHistory = new LangInfo("Reading the history file failed.",LangFontSet.Default);
      MsgHisWErr = new LangInfo("Writing the history file failed.",LangFontSet.Default);

      // Separate read and write filters for history files: reading offers one file type plus all
      // files, and writing offers CSV plus all files.
      MsgHistoryRFilter = new LangInfo("s2l files (*.s2l)|*.s2l|All files (*.*)|*.*",LangFontSet.Default);
      MsgHistoryWFilter = new LangInfo("csv files (*.csv)|*.csv|All files (*.*)|*.*",LangFontSet.Default);

      MsgIPAddress = new LangInfo("Detection of the IP address went wrong.",LangFontSet.Default);
      MsgSMDetection = new LangInfo("Enabled SM was not detected.",LangFontSet.Default);
      MsgFileErr = new LangInfo("The file name is illegal.",LangFontSet.Default);

      // Two-part conversion prompt: slot 0 says an old-format file was picked and slot 1 asks
      // whether to convert it; SetLang reaches them through section Convert, key Title and index 0
      // or 1.
      m_Convert=new LangInfo[2];
      m_Convert[0] = new LangInfo("A file of the old data format was selected.",LangFontSet.Default);
      m_Convert[1] = new LangInfo("Shall the file be converted?",LangFontSet.Default);

      // Confirmation texts behind the DlgMsg indexer, which bounds by this array's Length, so
      // adding a slot here extends the indexer and SetLang's Dialog/Mes key with no other change.
      m_DlgMsg = new LangInfo[21];
      m_DlgMsg[0] = new LangInfo("Is it OK?",LangFontSet.Default);
      m_DlgMsg[1] = new LangInfo("The failure detection function will be deleted from the event "
                 +"setting by this setting change. Is it OK?",LangFontSet.Default);
      m_DlgMsg[2] = new LangInfo("The emergency function will be deleted from the event setting by this "
                 +"setting change.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[3] = new LangInfo("The zone volume adjustment event (pulse or level) and zone "
                 +"selection (pattern) event to which the corresponding output zone pattern is set will be "
                 +"changed to an initial value by this setting change. Moreover, the output of the "
                 +"emergency broadcast pattern and the (individual) zone selection of the RM event being set for "
                 +"the corresponding output zone will be changed to an initial value.  "
                 +"Is it OK?",LangFontSet.Default);
      m_DlgMsg[4] = new LangInfo("The message of the emergency sequence setting is changed to an "
                 +"initial value by this setting change. Moreover, The emergency reset "
                 +"setting of the event setting is changed to an initial value by this setting change.  Is "
                 +"it OK?",LangFontSet.Default);
      m_DlgMsg[5] = new LangInfo("The message of the emergency sequence setting will be changed to "
                 +"an initial value by this setting change.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[6] = new LangInfo("The emergency reset setting of the event setting is changed to an "
                 +"initial value by this setting change.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[7] = new LangInfo("The BGM pattern of the event setting will be changed to an initial "
                 +"value by this setting change.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[8] = new LangInfo("Corresponding zone volume adjustment (Pulse),"
                 +"zone volume attenuation(Level) and zone selection (pattern) to which "
                 +"the event setting is changed to an initial value by this setting change.  "
                 +"Moreover, the output of the emergency broadcast pattern to which the corresponding output "
                 +"zone pattern is set is changed to an initial value.  "
                 +"Is it OK?",LangFontSet.Default);
      m_DlgMsg[9] = new LangInfo("The corresponding BGM pattern of the event setting will be changed "
                 +"to an initial value by this setting change.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[10] = new LangInfo("The corresponding general broadcast pattern of the event setting "
                 +"will be changed to an initial value by this setting change.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[11] = new LangInfo("The corresponding control output pattern to the event setting will "
                 +"be changed to an initial value by this setting change. Moreover, "
                 +"the output of the emergency pattern that uses the corresponding control output pattern "
                 +"will be changed to an initial value.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[12] = new LangInfo("The corresponding emergency pattern to the event setting is "
                 +"changed to an initial value by this setting change.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[13] = new LangInfo("The corresponding failure output pattern of the RM event setting will "
                 +"be changed to an initial value by this setting change.  Is it OK?",LangFontSet.Default);
      m_DlgMsg[14] = new LangInfo("By this setting change, an applicable general broadcast pattern "
                 +"and  BGM pattern are changed into an initial value. Is it OK?",LangFontSet.Default);
      m_DlgMsg[15] = new LangInfo("By this setting change, applicable RM setup and applicable RM "
                 +"event setup will be changed into an initial value. Is it OK?",LangFontSet.Default);
      m_DlgMsg[16] = new LangInfo("By this setting change, applicable CI setup and applicable CI event setup "
                 +"will be changed into an initial value. Is it OK?",LangFontSet.Default);
      m_DlgMsg[17] = new LangInfo("Applicable CO setup will be changed into an initial value by"
                 +" this setting change. Is it OK?",LangFontSet.Default);
      m_DlgMsg[18] = new LangInfo("This change in quantity will revert all the current settings of"
                 +" the unit to be deleted to the default value. Is it OK?",LangFontSet.Default);

      // Unlike the slots around it, this text asks no question; the other slots end with "Is it
      // OK?".
      m_DlgMsg[19] = new LangInfo("There is no sound source which can be chosen.",LangFontSet.Default);

      m_DlgMsg[20] = new LangInfo("By this setting change, the sound source included in the general broadcast pattern and"
                 +" event setting will be changed into an initial value. Is it OK?",LangFontSet.Default);

      MsgFilelessErr = new LangInfo("1.1 MB or less is available.",LangFontSet.Default);
      MsgFileWriteErr = new LangInfo("Since it is in use with another application it cannot write.",LangFontSet.Default);
      // The {0} placeholder has to be filled with a file name through a format call before
      // display, and the \n separates the notice from the question; a translation should keep
      // both.
      MsgFileOverWrite = new LangInfo("The file {0} already exists.\nDo you want to replace it?",LangFontSet.Default);
      // The limit of 16 exists only in this text; nothing in this class enforces it.
      MsgBGMPtnSoundOver = new LangInfo("Please set up within 16 sound sources.",LangFontSet.Default);
      // Also carries a {0} placeholder, for the template file name, so the same formatting rule
      // applies.
      NotExistRMLabelTamplate = new LangInfo("The template file ({0}) for the RM label output cannot be found.",LangFontSet.Default);
      ExcelNotFound = new LangInfo("Excel is not found.",LangFontSet.Default);

      ExistInvalidData = new LangInfo("Data outside the range is included. "
                 +"The data will be set to an initial value.",LangFontSet.Default);

      ExistInvalidDataConvert = new LangInfo("Incompatible data is included. "
                 +"The data will be set to an initial value.",LangFontSet.Default);

      // \n\n leaves a blank line after the heading, and each indented line names one thing to
      // check; DetectionErr and NoDetection below use the same layout, and their two defaults are
      // identical to each other, yet each has its own SetLang key.
      ConnectErr = new LangInfo("Connection error occurred.\nPlease check.\n\n" +
                             "  Connection of LAN cable.\n" +
                             "  Power of HUB.\n" +
                             "  DC Power, LAN Connection port, firmware version of SX-2000SM.\n" +
                             "  Network settings.",LangFontSet.Default);

      SMVer = new LangInfo("The firmware version of the SX-2000SM is below 3.0.\n" +
                        "Please download and update latest version from \n" +
                        "http://www.sx-vendor.example/",LangFontSet.Default);

      // Same checklist as ConnectErr under a different heading, with its own ErrorMessage key, so
      // the two can diverge after translation.
      CommunicationErr = new LangInfo("Communication error occurred.\nPlease check.\n\n" +
                                   "  Connection of LAN cable.\n" +
                                   "  Power of HUB.\n" +
                                   "  DC Power, LAN Connection port, firmware version of SX-2000SM.\n" +
                                   "  Network settings.",LangFontSet.Default);

      SMmode = new LangInfo("Maintenance mode cannot be executed.",LangFontSet.Default);
      NoDlFile = new LangInfo("There is no data to download.",LangFontSet.Default);
      Communications = new LangInfo("Communicating.",LangFontSet.Default);

      NoUpFile = new LangInfo("There is no file necessary to transfer.\n" +
                           "The name of folder or file might be changed.\n" +
                           "Online write is canceled.",LangFontSet.Default);

      CFFullErr = new LangInfo("There is not enough capacity on the CF card.\nPlease shorten the sound files.",LangFontSet.Default);

      SelectFolder = new LangInfo("Select folder to save.",LangFontSet.Default);
      OverwriteSave = new LangInfo("Same file exists.\nOverwrite it?",LangFontSet.Default);

      SMInit = new LangInfo("SX-2000SM is initializing.\nPlease wait a moment.",LangFontSet.Default);
      AIAONumErr = new LangInfo("Minimum 1 AI and 1 AO must be connected!",LangFontSet.Default);

      DetectionErr = new LangInfo("SX-2000SM couldn't be detected.\nPlease check.\n\n" +
                               "  Connection of LAN cable.\n" +
                               "  Power of HUB.\n" +
                               "  DC Power, Connection port, firmware version of SX-2000SM.\n" +
                               "  Network settings.",LangFontSet.Default);

      Cancel = new LangInfo("Detecting was canceled.",LangFontSet.Default);

      NoDetection = new LangInfo("SX-2000SM couldn't be detected.\nPlease check.\n\n" +
                              "  Connection of LAN cable.\n" +
                              "  Power of HUB.\n" +
                              "  DC Power, Connection port, firmware version of SX-2000SM.\n" +
                              "  Network settings.",LangFontSet.Default);

      // Prompt for choosing one of several detected units by IP address; GetNumberOfSM below is
      // the counterpart that asks for a choice by MAC address.
      GetNumberOfIp = new LangInfo("Several network units were detected. \nPlease select the IP" +
                                " address of the " +
                                "SX-2000SM you want to connect to.",LangFontSet.Default);

      IPAddress = new LangInfo("IP Address",LangFontSet.Default);
      // The default text is the field name itself, so a reader gets that raw key until SetLang
      // supplies Dialog/NoGetIP.
      NoGetIP = new LangInfo("NoGetIP",LangFontSet.Default);

      GetNumberOfSM = new LangInfo("Several SX-2000SM were detected.\nPlease select the unit " +
                                "by MAC address.",LangFontSet.Default);

      // SetLang replaces this through Message/Reset; CfOnlineWriteStart further down carries a
      // similar reset warning under its own key.
      Reset = new LangInfo("Online system reset will be executed.\nThe current broadcast will be stopped and" +
                        " the system be set into the initial status.\nIs it OK?",LangFontSet.Default);

      // The text is kept in two pieces so that each half can be translated, with its own font,
      // through Dialog/Check and an index; the Check property joins the halves into one LangInfo.
      CheckReset = new LangInfo[2];
      // Ends in \n\n, so the checklist in slot 1 starts after a blank line once Check joins the
      // two halves.
      CheckReset[0] = new LangInfo("If the system does not reboot within 10 seconds, then please check.\n\n",LangFontSet.Default);

      CheckReset[1] = new LangInfo("DIP SW of SX-2000SM is write protected.\n\n" +
                                "The analog link cable is not connected.\n\n" +
                                "Circuit board of SX-2000SM doesn't correspond to system reset.\n\n\n" +
                                "Please read install manual.",LangFontSet.Default);

      CheckBox = new LangInfo("Don't show this message any more.",LangFontSet.Default);

      ChangeReset = new LangInfo("Execute system reset after changing the network setting?",LangFontSet.Default);

      IPChangeErr = new LangInfo("IP Address is invalid.",LangFontSet.Default);
      SameIpErr = new LangInfo("Some IP addresses in the network are the same.",LangFontSet.Default);
      SubChangeErr = new LangInfo("The subnet mask is invalid.",LangFontSet.Default);
      GwChangeErr = new LangInfo("The default gateway is invalid.",LangFontSet.Default);
      HttpChangeErr = new LangInfo("The HTTP server port is invalid.",LangFontSet.Default);

      ChangeDisconnect = new LangInfo("IP address of the SX-2000SM has been changed and network communication has been interrupted.\nConnect again?",LangFontSet.Default);

      // The year range in InputTimeYearErr lives only in its text; no code in this class checks a
      // year.
      GetTimeErr = new LangInfo("Communication error occurred.\nThe time is out of range.",LangFontSet.Default);
      InputTimeYearErr = new LangInfo("Input data is invalid.\nInput the year within the range from 2000 to 2099.",LangFontSet.Default);
      InputTimeErr = new LangInfo("Input data is invalid.",LangFontSet.Default);
      SetTimeErr = new LangInfo("Time change failed.",LangFontSet.Default);

      // Three-line prompt, replaced through Dialog/Saved.
      Saved = new LangInfo("Current setting data must be stored before starting to send.\n"+
                        "Please press OK button to store and send the data.\n" +
                        "(When press the Cancel button, data transmission will be terminated automatically.)",LangFontSet.Default);

      ConfigRcv = new LangInfo("Receiving configuration ...",LangFontSet.Default);
      MacAddress = new LangInfo("MAC Address",LangFontSet.Default);
      TcpCommunication = new LangInfo("Connecting.",LangFontSet.Default);
      TcpCommunicationWait = new LangInfo("Please wait a moment.",LangFontSet.Default);

      ControlOutputStatus = new LangInfo("Receiving control input/output status ...",LangFontSet.Default);
      RootingStatus = new LangInfo("Receiving Audio input/output status ...",LangFontSet.Default);
      SystemFailureStatus = new LangInfo("Receiving system status ...",LangFontSet.Default);

      OnlineLogConnectErr = new LangInfo("Communication error occurred.\nAll logs will be available after re-connection.",LangFontSet.Default);

      SaveFolder = new LangInfo("Please select folder to save.",LangFontSet.Default);

      CfOnlineReadEnd = new LangInfo("CF-card online read finished normal.",LangFontSet.Default);
      CfOnlineWriteEnd = new LangInfo("CF-card online write finished normal.",LangFontSet.Default);
      ConfigRcvEnd = new LangInfo("Configuration receive finished normal.",LangFontSet.Default);
      AllLogRcvEnd = new LangInfo("The reception of all log files finished normal.",LangFontSet.Default);

      // EvDownLoadMsg and EvUpLoadMsg start with the same text but have separate Message keys, so
      // each can change on its own when a language is applied.
      EvDownLoadMsg = new LangInfo("The same EV messages have already been registered in the SX-2000SM.\nContinue to overwrite all of the EV messages?\nWhen press the Cancel button, only the configuration data will be transmitted.",LangFontSet.Default);
      EvUpLoadMsg = new LangInfo("The same EV messages have already been registered in the SX-2000SM.\nContinue to overwrite all of the EV messages?\nWhen press the Cancel button, only the configuration data will be transmitted.",LangFontSet.Default);

      ConnectCut = new LangInfo("The communication was disconnected.",LangFontSet.Default);
      ConnectRetry = new LangInfo("Network communication has been interrupted. Connect again?",LangFontSet.Default);
      SmConnectCancel = new LangInfo("CF card error has been detected on the SX-2000SM during the data communication.\nPlease check the CF card.\n\nNetwork communication is terminated.",LangFontSet.Default);
      NetWorkChangeNG = new LangInfo("CF card is not inserted in the SX-2000SM, or invaild.\n" +
                                  "Network configuration hasn't been changed.",LangFontSet.Default);

      DlgCloseBtn = new LangInfo("Close",LangFontSet.Default);
      NetWorkSettingRead = new LangInfo("Use the last network setting?",LangFontSet.Default);

      CfOnlineWriteStart = new LangInfo("System reset will be executed after data transmission is completed.\nCurrent broadcasts will be terminated and the system will be started in initial status.\nOK?",LangFontSet.Default);

      OverWriteErr = new LangInfo("Download failed.\nThere is a possibility overwrite for using file.",LangFontSet.Default);

      MediaPlayerVersion = new LangInfo("The version of Windows Media Player might be old.\nPlease install the latest version.", LangFontSet.Default);
      ConfigSaveChk = new LangInfo("Current setting data will be set to an initial value by this operating.\n" +
                                "Do you want to save the present setting file?", LangFontSet.Default);
      SaveNoEvFile = new LangInfo("There is no file necessary to saving.\nThe name of folder or file might be changed.\nSave is canceled.", LangFontSet.Default);

      CfOnlineReads2d = new LangInfo("There is no file necessary to save.\nThe name of folder or file might be changed.\nSave is canceled.", LangFontSet.Default);

    }

    // Filename related messages
    public LangInfo DlgTitleOpen      ;
    public LangInfo DlgTitleSave      ;
    public LangInfo DlgTitleOutputSetting;
    public LangInfo DlgTitleOutputRMLabel;
    public LangInfo DlgTitleMain      ;
    /// <summary>
    /// Public array exposed next to get_DlgFileName and set_DlgFileName; indexing it directly skips
    /// their range check and empty fallback.
    /// </summary>
    public LangInfo[] m_DlgFileName    ;

    /// <summary>
    /// The private groups are reached only through their get_/set_ methods, the DlgMsg indexer and
    /// SetLang.
    /// </summary>
    private LangInfo[] m_MsgReading    ;
    private LangInfo[] m_MsgWriting    ;
    private LangInfo[] m_MsgRMLabel	   ;
    private LangInfo[] m_MsgCsvOut     ;
    private LangInfo[] m_MsgEV         ;
    /// <summary>
    /// Four-slot text array, separate from the five-slot m_MsgCsvOut group.
    /// </summary>
    private LangInfo[] m_CsvOut        ;
    private LangInfo[] m_Convert       ;
    /// <summary>
    /// The 21 confirmation texts, read and written only through the DlgMsg indexer and SetLang's
    /// Dialog/Mes key.
    /// </summary>
    private LangInfo[] m_DlgMsg        ;

    // Popup Window related Messages
    public LangInfo MsgCurSave            ;
    public LangInfo MsgHistory            ;
    public LangInfo MsgHisWErr            ;
    public LangInfo MsgHistoryRFilter     ;
    public LangInfo MsgHistoryWFilter     ;
    public LangInfo MsgEVError            ;
    public LangInfo MsgIPAddress          ;
    public LangInfo MsgSMDetection        ;
    public LangInfo MsgFileErr            ;
    public LangInfo MsgFilelessErr        ;
    public LangInfo MsgFileWriteErr       ;
    public LangInfo MsgFileOverWrite      ;
    public LangInfo MsgBGMPtnSoundOver    ;
    public LangInfo NotExistRMLabelTamplate;
    public LangInfo ExcelNotFound         ;
    public LangInfo ExistInvalidData      ;
    public LangInfo ExistInvalidDataConvert;

    public LangInfo ConnectErr            ;
    public LangInfo SMVer                 ;
    public LangInfo CommunicationErr      ;
    public LangInfo SMmode                ;
    public LangInfo NoDlFile              ;
    public LangInfo Communications        ;
    public LangInfo NoUpFile              ;
    public LangInfo CFFullErr             ;
    public LangInfo SelectFolder          ;
    public LangInfo OverwriteSave         ;
    public LangInfo SMInit                ;
    public LangInfo AIAONumErr            ;
    public LangInfo DetectionErr          ;
    public LangInfo Cancel                ;
    public LangInfo NoDetection           ;
    public LangInfo GetNumberOfIp         ;
    public LangInfo IPAddress             ;
    public LangInfo NoGetIP               ;
    public LangInfo GetNumberOfSM         ;
    public LangInfo Reset                 ;
    /// <summary>
    /// Public two-slot array; code that reads it directly must stay within indices 0 and 1, and the
    /// Check property reads both slots.
    /// </summary>
    public LangInfo[] CheckReset          ;
    public LangInfo CheckBox              ;
    public LangInfo ChangeReset           ;
    public LangInfo IPChangeErr           ;
    public LangInfo SameIpErr             ;
    public LangInfo SubChangeErr          ;
    public LangInfo GwChangeErr           ;
    public LangInfo HttpChangeErr         ;
    public LangInfo ChangeDisconnect      ;
    public LangInfo GetTimeErr            ;
    public LangInfo InputTimeYearErr      ;
    public LangInfo InputTimeErr          ;
    public LangInfo SetTimeErr            ;
    public LangInfo Saved                 ;
    public LangInfo ConfigRcv             ;
    public LangInfo MacAddress            ;
    public LangInfo TcpCommunication      ;
    public LangInfo TcpCommunicationWait  ;
    public LangInfo ControlOutputStatus   ;
    public LangInfo RootingStatus         ;
    public LangInfo SystemFailureStatus   ;
    public LangInfo OnlineLogConnectErr   ;
    public LangInfo SaveFolder            ;
    public LangInfo CfOnlineReadEnd       ;
    public LangInfo CfOnlineWriteEnd      ;
    public LangInfo ConfigRcvEnd          ;
    public LangInfo AllLogRcvEnd          ;
    public LangInfo EvDownLoadMsg         ;
    public LangInfo EvUpLoadMsg           ;
    public LangInfo ConnectCut            ;
    public LangInfo ConnectRetry          ;
    public LangInfo SmConnectCancel       ;
    public LangInfo NetWorkChangeNG       ;
    public LangInfo DlgCloseBtn           ;
    public LangInfo NetWorkSettingRead    ;
    public LangInfo CfOnlineWriteStart    ;
    public LangInfo OverWriteErr          ;
    public LangInfo SaveNoEvFile          ;
    public LangInfo MediaPlayerVersion    ;
    public LangInfo ConfigSaveChk         ;
    public LangInfo CfOnlineReads2d       ;



    /// <summary>
    /// Returns the stored file name entry for indices 0 to 5; any other index, such as -1 or 6,
    /// gives a new LangInfo with empty text and the default font instead of an exception.
    /// </summary>
    public LangInfo get_DlgFileName(int idx){
      if(0<=idx && idx<6){
        return m_DlgFileName[idx];
      } else {
        // A new object is built on every call, so changing its text changes nothing stored in this
        // class.
        return new LangInfo("",LangFontSet.Default);
      }
    }

    /// <summary>
    /// Replaces the whole entry for indices 0 to 5 and silently ignores any other index; storing
    /// null here would make a later SetLang for that slot fail when it writes Text.
    /// </summary>
    public void set_DlgFileName(int idx, LangInfo str){
      if(0<=idx && idx<6){
        m_DlgFileName[idx] = str;
      }
    }

    /// <summary>
    /// Same pattern for the reading group, bounded by MSG_MAX: index 2 returns the failure text,
    /// while 7 returns an empty LangInfo.
    /// </summary>
    public LangInfo get_MsgReading(int idx){
      if(0<=idx && idx<MSG_MAX){
        return m_MsgReading[idx];
      } else {
        return new LangInfo("",LangFontSet.Default);
      }
    }

    /// <summary>
    /// An out-of-range write is dropped without notice, so the caller cannot tell whether anything
    /// was stored.
    /// </summary>
    public void set_MsgReading(int idx, LangInfo str){
      if(0<=idx && idx<MSG_MAX){
        m_MsgReading[idx] = str;
      }
    }

    /// <summary>
    /// Writing group getter, with the same MSG_MAX bound and empty fallback as get_MsgReading.
    /// </summary>
    public LangInfo get_MsgWriting(int idx){
      if(0<=idx && idx<MSG_MAX){
        return m_MsgWriting[idx];
      } else {
        return new LangInfo("",LangFontSet.Default);
      }
    }

    /// <summary>
    /// Writing group setter; out-of-range indices are ignored.
    /// </summary>
    public void set_MsgWriting(int idx, LangInfo str){
      if(0<=idx && idx<MSG_MAX){
        m_MsgWriting[idx] = str;
      }
    }

    /// <summary>
    /// Label output getter; indices 0 to 4 return stored entries, and others return an empty
    /// LangInfo.
    /// </summary>
    public LangInfo get_MsgRMLabel(int idx){
      if(0<=idx && idx<MSG_MAX){
        return m_MsgRMLabel[idx];
      } else {
        return new LangInfo("",LangFontSet.Default);
      }
    }

    /// <summary>
    /// Label output setter; out-of-range indices are ignored.
    /// </summary>
    public void set_MsgRMLabel(int idx, LangInfo str){
      if(0<=idx && idx<MSG_MAX){
        m_MsgRMLabel[idx] = str;
      }
    }

    /// <summary>
    /// CSV output group getter, bounded by MSG_MAX, not by the four-slot m_CsvOut.
    /// </summary>
    public LangInfo get_MsgCsvOut(int idx){
      if(0<=idx && idx<MSG_MAX){
        return m_MsgCsvOut[idx];
      } else {
        return new LangInfo("",LangFontSet.Default);
      }
    }

    /// <summary>
    /// CSV output group setter; out-of-range indices are ignored.
    /// </summary>
    public void set_MsgCsvOut(int idx, LangInfo str){
      if(0<=idx && idx<MSG_MAX){
        m_MsgCsvOut[idx] = str;
      }
    }

    /// <summary>
    /// Bounded by the literal 4, which matches the array built in the constructor; index 4 already
    /// falls back to an empty LangInfo.
    /// </summary>
    public LangInfo get_CsvOut(int idx){
      if(0<=idx && idx<4){
        return m_CsvOut[idx];
      } else {
        return new LangInfo("",LangFontSet.Default);
      }
    }

    public void set_CsvOut(int idx, LangInfo str){
      if(0<=idx && idx<4){
        m_CsvOut[idx] = str;
      }
    }

    /// <summary>
    /// EV group getter, with the same MSG_MAX bound and empty fallback.
    /// </summary>
    public LangInfo get_MsgEv(int idx){
      if(0<=idx && idx<MSG_MAX){
        return m_MsgEV[idx];
      } else {
        return new LangInfo("",LangFontSet.Default);
      }
    }

    /// <summary>
    /// EV group setter; out-of-range indices are ignored.
    /// </summary>
    public void set_MsgEv(int idx, LangInfo str){
      if(0<=idx && idx<MSG_MAX){
        m_MsgEV[idx] = str;
      }
    }

    /// <summary>
    /// The bound 2 matches the two-part conversion prompt.
    /// </summary>
    public LangInfo get_Convert(int idx){
      if(0<=idx && idx<2){
        return m_Convert[idx];
      } else {
        return new LangInfo("",LangFontSet.Default);
      }
    }

    /// <summary>
    /// Replaces one half of the conversion prompt; indices other than 0 and 1 are ignored.
    /// </summary>
    public void set_Convert(int idx, LangInfo str){
      if(0<=idx && idx<2){
        m_Convert[idx] = str;
      }
    }

    /// <summary>
    /// The IndexerName attribute gives this indexer the metadata name DlgMsg, so other .NET
    /// languages see a DlgMsg property with get_DlgMsg and set_DlgMsg accessors, while C# callers
    /// still write lang[idx].
    /// </summary>
    [IndexerName("DlgMsg")]
    public  LangInfo this[int idx] {
      get {
         // Checks against m_DlgMsg.Length, currently 21, so indices 0 through 20 return stored
         // entries and 21 returns an empty LangInfo.
         if((0<=idx) && (idx<m_DlgMsg.Length)){
           return m_DlgMsg[idx];
         } else {
           return new LangInfo("", LangFontSet.Default);
         }
      }
      // An in-range write replaces the whole entry and any other write is ignored, matching the
      // get_/set_ methods.
      set {
         if((0<=idx) && (idx<m_DlgMsg.Length)){
           m_DlgMsg[idx] = value;
        }
      }
   }

   /// <summary>
   /// Read-only view that joins the two CheckReset halves; each read builds a new LangInfo, so
   /// changes to the result are not kept, and translation has to go through Dialog/Check instead.
   /// </summary>
   public LangInfo Check {
     get {
        LangInfo first = CheckReset[0];
        // Takes the font number from slot 0 only, so a font set on slot 1 through SetLang has no
        // effect on the joined text; with the defaults, the result is the reboot hint, a blank
        // line and then the checklist.
        return new LangInfo(first.Text+CheckReset[1].Text,first.FontNo);
     }
   }


   /// <summary>
   /// Applies one translated entry: Name1 picks a section, Name2 picks the entry within it, and
   /// Index matters only for array-backed entries. The existing LangInfo gets its Text and FontNo
   /// overwritten in place. An unknown section or key, or an index out of range, changes nothing
   /// and raises no error, so a misspelled key in the language data goes unnoticed. Name1 and Name2
   /// must not be null, since CompareTo is called on them.
   /// </summary>
   public void SetLang(string Name1, string Name2, int Index, int FontNo, string strLang) {
    //dialog title
    if (Name1.CompareTo("DialogTitle") == 0) {
      // A branch is taken only when CompareTo returns 0; string.CompareTo uses the current culture
      // and is case-sensitive, so "open" does not select the Open entry.
      if (Name2.CompareTo("Open") == 0) {
        DlgTitleOpen.Text = strLang;
        DlgTitleOpen.FontNo = FontNo;
      } else if (Name2.CompareTo("Save") == 0) {
        DlgTitleSave.Text = strLang;
        DlgTitleSave.FontNo = FontNo;
      } else if (Name2.CompareTo("OutputSetting") == 0) {
        DlgTitleOutputSetting.Text = strLang;
        DlgTitleOutputSetting.FontNo = FontNo;
      } else if (Name2.CompareTo("OutputRMLabel") == 0) {
        DlgTitleOutputRMLabel.Text = strLang;
        DlgTitleOutputRMLabel.FontNo = FontNo;
      } else if (Name2.CompareTo("Title") == 0) {
        DlgTitleMain.Text = strLang;
        DlgTitleMain.FontNo = FontNo;
      } else if (Name2.CompareTo("FileName") == 0) {
        // The cast to uint turns a negative Index into a value above 2147483647, so one comparison
        // rejects both negative and too-large indices: -1 becomes 4294967295, which is not below
        // 6.
        if((uint)Index<m_DlgFileName.Length) {
          m_DlgFileName[Index].Text = strLang;
          m_DlgFileName[Index].FontNo = FontNo;
        }
      }

    //messages
    } else if (Name1.CompareTo("Message") == 0) {
      // Under Message, the keys Reading, Writing, RMLabel, CSVOut and EV pick a five-slot group by
      // Index; the remaining keys ignore Index.
      if (Name2.CompareTo("Reading") == 0) {
        if((uint)Index<m_MsgReading.Length) {
          m_MsgReading[Index].Text = strLang;
          m_MsgReading[Index].FontNo = FontNo;
        }
      } else if (Name2.CompareTo("Writing") == 0) {
        if((uint)Index<m_MsgWriting.Length) {
          m_MsgWriting[Index].Text = strLang;
          m_MsgWriting[Index].FontNo = FontNo;
        }
      } else if (Name2.CompareTo("RMLabel") == 0) {
        if((uint)Index<m_MsgRMLabel.Length) {
          m_MsgRMLabel[Index].Text = strLang;
          m_MsgRMLabel[Index].FontNo = FontNo;
        }

      } else if (Name2.CompareTo("CSVOut") == 0) {
        if((uint)Index<m_MsgCsvOut.Length) {
          m_MsgCsvOut[Index].Text = strLang;
          m_MsgCsvOut[Index].FontNo = FontNo;
        }
      } else if (Name2.CompareTo("EV") == 0) {
        if((uint)Index<m_MsgEV.Length) {
          m_MsgEV[Index].Text = strLang;
          m_MsgEV[Index].FontNo = FontNo;
        }
      } else if (Name2.CompareTo("CurSave") == 0) {
        MsgCurSave.Text = strLang;
        MsgCurSave.FontNo = FontNo;
      }
      else if (Name2.CompareTo("HistoryLoad") == 0) {
        // Key names here do not always match field names: HistoryLoad writes MsgHistory, and
        // HistoryWrite writes MsgHisWErr.
        MsgHistory.Text = strLang;
        MsgHistory.FontNo = FontNo;
      } else if (Name2.CompareTo("HistoryWrite") == 0) {
        MsgHisWErr.Text = strLang;
        MsgHisWErr.FontNo = FontNo;
      } else if (Name2.CompareTo("HistoryRFilter") == 0) {
        MsgHistoryRFilter.Text = strLang;
        MsgHistoryRFilter.FontNo = FontNo;
      } else if (Name2.CompareTo("HistoryWFilter") == 0) {
        MsgHistoryWFilter.Text = strLang;
        MsgHistoryWFilter.FontNo = FontNo;
      } else if (Name2.CompareTo("EVError") == 0) {
        MsgEVError.Text = strLang;
        MsgEVError.FontNo = FontNo;
      } else if (Name2.CompareTo("FileErr") == 0) {
        MsgFileErr.Text = strLang;
        MsgFileErr.FontNo = FontNo;
      } else if (Name2.CompareTo("FilelessErr") == 0) {
        MsgFilelessErr.Text = strLang;
        MsgFilelessErr.FontNo = FontNo;
      } else if (Name2.CompareTo("FileWriteErr") == 0) {
        MsgFileWriteErr.Text = strLang;
        MsgFileWriteErr.FontNo = FontNo;
      } else if (Name2.CompareTo("FileOverWrite") == 0) {
        MsgFileOverWrite.Text = strLang;
        MsgFileOverWrite.FontNo = FontNo;
      } else if (Name2.CompareTo("BGMPtnSoundOver") == 0) {
        MsgBGMPtnSoundOver.Text = strLang;
        MsgBGMPtnSoundOver.FontNo = FontNo;

      } else if (Name2.CompareTo("ExistInvalidData") == 0) {
        ExistInvalidData.Text = strLang;
        ExistInvalidData.FontNo = FontNo;

      } else if (Name2.CompareTo("ExistInvalidDataConvert") == 0) {
        ExistInvalidDataConvert.Text = strLang;
        ExistInvalidDataConvert.FontNo = FontNo;

      } else if (Name2.CompareTo("Communications") == 0) {
        Communications.Text = strLang;
        Communications.FontNo = FontNo;
      } else if (Name2.CompareTo("OverWriteSave") == 0) {
        // The key is OverWriteSave, with a capital W, while the field is OverwriteSave.
        OverwriteSave.Text = strLang;
        OverwriteSave.FontNo = FontNo;
      } else if (Name2.CompareTo("Cancel") == 0) {
        Cancel.Text = strLang;
        Cancel.FontNo = FontNo;
      } else if (Name2.CompareTo("Reset") == 0) {
        Reset.Text = strLang;
        Reset.FontNo = FontNo;
      } else if (Name2.CompareTo("ChangeReset") == 0) {
        ChangeReset.Text = strLang;
        ChangeReset.FontNo = FontNo;
      } else if (Name2.CompareTo("ChangeDisconnect") == 0) {
        ChangeDisconnect.Text = strLang;
        ChangeDisconnect.FontNo = FontNo;
      } else if (Name2.CompareTo("CfOnlineReadEnd") == 0) {
        CfOnlineReadEnd.Text = strLang;
        CfOnlineReadEnd.FontNo = FontNo;
      } else if (Name2.CompareTo("CfOnlineWriteEnd") == 0) {
        CfOnlineWriteEnd.Text = strLang;
        CfOnlineWriteEnd.FontNo = FontNo;
      } else if (Name2.CompareTo("ConfigRcvEnd") == 0) {
        ConfigRcvEnd.Text = strLang;
        ConfigRcvEnd.FontNo = FontNo;
      } else if (Name2.CompareTo("AllLogRcvEnd") == 0) {
        AllLogRcvEnd.Text = strLang;
        AllLogRcvEnd.FontNo = FontNo;
      } else if (Name2.CompareTo("EvDownLoadMsg") == 0) {
        EvDownLoadMsg.Text = strLang;
        EvDownLoadMsg.FontNo = FontNo;
      } else if (Name2.CompareTo("EvUpLoadMsg") == 0) {
        EvUpLoadMsg.Text = strLang;
        EvUpLoadMsg.FontNo = FontNo;
      } else if (Name2.CompareTo("NetWorkSettingRead") == 0) {
        NetWorkSettingRead.Text = strLang;
        NetWorkSettingRead.FontNo = FontNo;
      } else if (Name2.CompareTo("CfOnlineWriteStart") == 0) {
        CfOnlineWriteStart.Text = strLang;
        CfOnlineWriteStart.FontNo = FontNo;
      } else if (Name2.CompareTo("MediaPlayerVersion") == 0) {
        MediaPlayerVersion.Text = strLang;
        MediaPlayerVersion.FontNo = FontNo;
      } else if (Name2.CompareTo("ConfigSaveChk") == 0) {
        ConfigSaveChk.Text = strLang;
        ConfigSaveChk.FontNo = FontNo;
      } else if (Name2.CompareTo("CfOnlineReads2d") == 0) {
        CfOnlineReads2d.Text = strLang;
        CfOnlineReads2d.FontNo = FontNo;
      }

    //dialogs
    } else if (Name1.CompareTo("Dialog") == 0) {
      // Mes with an Index from 0 to 20 fills the slots that the DlgMsg indexer reads.
      if (Name2.CompareTo("Mes") == 0) {
        if((uint)Index<m_DlgMsg.Length) {
          m_DlgMsg[Index].Text = strLang;
          m_DlgMsg[Index].FontNo = FontNo;
        }
      } else if (Name2.CompareTo("SelectFolder") == 0) {
        SelectFolder.Text = strLang;
        SelectFolder.FontNo = FontNo;

      } else if (Name2.CompareTo("DetectionErr") == 0) {
        DetectionErr.Text = strLang;
        DetectionErr.FontNo = FontNo;

      } else if (Name2.CompareTo("GetNumberOfIp") == 0) {
        GetNumberOfIp.Text = strLang;
        GetNumberOfIp.FontNo = FontNo;

      } else if (Name2.CompareTo("GetNumberOfSM") == 0) {
        GetNumberOfSM.Text = strLang;
        GetNumberOfSM.FontNo = FontNo;

      } else if (Name2.CompareTo("Check") == 0) {
        // Writes one half of the CheckReset pair; the Check property picks up the new text on its
        // next read.
        if((uint)Index<CheckReset.Length) {
          CheckReset[Index].Text = strLang;
          CheckReset[Index].FontNo = FontNo;
        }
      } else if (Name2.CompareTo("CheckBox") == 0) {
        CheckBox.Text = strLang;
        CheckBox.FontNo = FontNo;
      } else if (Name2.CompareTo("IPAddress") == 0) {
        // Dialog/IPAddress sets the IPAddress label; section IPAddress with key Detection, below,
        // sets MsgIPAddress instead.
        IPAddress.Text = strLang;
        IPAddress.FontNo = FontNo;
      } else if (Name2.CompareTo("NoGetIP") == 0) {
        NoGetIP.Text = strLang;
        NoGetIP.FontNo = FontNo;
      } else if (Name2.CompareTo("Saved") == 0) {
        Saved.Text = strLang;
        Saved.FontNo = FontNo;
      } else if (Name2.CompareTo("ConfigRcv") == 0) {
        ConfigRcv.Text = strLang;
        ConfigRcv.FontNo = FontNo;
      } else if (Name2.CompareTo("MacAddress") == 0) {
        MacAddress.Text = strLang;
        MacAddress.FontNo = FontNo;
      } else if (Name2.CompareTo("TcpCommunication") == 0) {
        TcpCommunication.Text = strLang;
        TcpCommunication.FontNo = FontNo;
      } else if (Name2.CompareTo("TcpCommunicationWait") == 0) {
        TcpCommunicationWait.Text = strLang;
        TcpCommunicationWait.FontNo = FontNo;
      } else if (Name2.CompareTo("ControlOutputStatus") == 0) {
        ControlOutputStatus.Text = strLang;
        ControlOutputStatus.FontNo = FontNo;
      } else if (Name2.CompareTo("RootingStatus") == 0) {
        RootingStatus.Text = strLang;
        RootingStatus.FontNo = FontNo;
      } else if (Name2.CompareTo("SystemFailureStatus") == 0) {
        SystemFailureStatus.Text = strLang;
        SystemFailureStatus.FontNo = FontNo;
      } else if (Name2.CompareTo("SaveFolder") == 0) {
        SaveFolder.Text = strLang;
        SaveFolder.FontNo = FontNo;
      }

    //errors
     } else if (Name1.CompareTo("IPAddress") == 0) {
      if (Name2.CompareTo("Detection") == 0) {
        MsgIPAddress.Text = strLang;
        MsgIPAddress.FontNo = FontNo;
      }
    } else if (Name1.CompareTo("SM") == 0) {
      // Detection is the only key in this section and sets MsgSMDetection.
      if (Name2.CompareTo("Detection") == 0) {
        MsgSMDetection.Text = strLang;
        MsgSMDetection.FontNo = FontNo;
      }
    } else if (Name1.CompareTo("CSVOut") == 0) {
      if (Name2.CompareTo("Title") == 0) {
        // CSVOut is both a Message key, for the progress group, and a section of its own, for the
        // four texts in m_CsvOut reached with key Title.
        if((uint)Index<m_CsvOut.Length) {
          m_CsvOut[Index].Text = strLang;
          m_CsvOut[Index].FontNo = FontNo;
        }
      }
    } else if (Name1.CompareTo("Convert") == 0) {
      if (Name2.CompareTo("Title") == 0) {
        // Index 0 sets the old-format notice and 1 sets the conversion question; any other index
        // is ignored.
        if((uint)Index<m_Convert.Length) {
          m_Convert[Index].Text = strLang;
          m_Convert[Index].FontNo = FontNo;
        }
      }
    } else if (Name1.CompareTo("ErrorMessage") == 0) {
      if (Name2.CompareTo("NotExistRMLabelTamplate") == 0) {
        NotExistRMLabelTamplate.Text = strLang;
        NotExistRMLabelTamplate.FontNo = FontNo;
      } else if (Name2.CompareTo("ExcelNotFound") == 0) {
        ExcelNotFound.Text = strLang;
        ExcelNotFound.FontNo = FontNo;

      } else if (Name2.CompareTo("ConnectErr") == 0) {
        ConnectErr.Text = strLang;
        ConnectErr.FontNo = FontNo;
      } else if (Name2.CompareTo("SMVer") == 0) {
        SMVer.Text = strLang;
        SMVer.FontNo = FontNo;
      } else if (Name2.CompareTo("CommunicationErr") == 0) {
        CommunicationErr.Text = strLang;
        CommunicationErr.FontNo = FontNo;
      } else if (Name2.CompareTo("Smmode") == 0) {
        // The key is spelled Smmode, while the field is SMmode; because the comparison is
        // case-sensitive, a language entry written as SMmode would not match.
        SMmode.Text = strLang;
        SMmode.FontNo = FontNo;
      } else if (Name2.CompareTo("NoDlFile") == 0) {
        NoDlFile.Text = strLang;
        NoDlFile.FontNo = FontNo;
      } else if (Name2.CompareTo("NoUpFile") == 0) {
        NoUpFile.Text = strLang;
        NoUpFile.FontNo = FontNo;
      } else if (Name2.CompareTo("CFFullErr") == 0) {
        CFFullErr.Text = strLang;
        CFFullErr.FontNo = FontNo;
      } else if (Name2.CompareTo("SMInit") == 0) {
        SMInit.Text = strLang;
        SMInit.FontNo = FontNo;
      } else if (Name2.CompareTo("AIAONumErr") == 0) {
        AIAONumErr.Text = strLang;
        AIAONumErr.FontNo = FontNo;
      } else if (Name2.CompareTo("NoDetection") == 0) {
        NoDetection.Text = strLang;
        NoDetection.FontNo = FontNo;
      } else if (Name2.CompareTo("IPChangeErr") == 0) {
        IPChangeErr.Text = strLang;
        IPChangeErr.FontNo = FontNo;
      } else if (Name2.CompareTo("SameIpErr") == 0) {
        SameIpErr.Text = strLang;
        SameIpErr.FontNo = FontNo;
      } else if (Name2.CompareTo("SubChangeErr") == 0) {
        SubChangeErr.Text = strLang;
        SubChangeErr.FontNo = FontNo;
      } else if (Name2.CompareTo("GwChangeErr") == 0) {
        GwChangeErr.Text = strLang;
        GwChangeErr.FontNo = FontNo;
      } else if (Name2.CompareTo("HttpChangeErr") == 0) {
        HttpChangeErr.Text = strLang;
        HttpChangeErr.FontNo = FontNo;
      } else if (Name2.CompareTo("GetTimeErr") == 0) {
        GetTimeErr.Text = strLang;
        GetTimeErr.FontNo = FontNo;
      } else if (Name2.CompareTo("InputTimeYearErr") == 0) {
        InputTimeYearErr.Text = strLang;
        InputTimeYearErr.FontNo = FontNo;
      } else if (Name2.CompareTo("InputTimeErr") == 0) {
        InputTimeErr.Text = strLang;
        InputTimeErr.FontNo = FontNo;
      } else if (Name2.CompareTo("SetTimeErr") == 0) {
        SetTimeErr.Text = strLang;
        SetTimeErr.FontNo = FontNo;
      } else if (Name2.CompareTo("OnlineLogConnectErr") == 0) {
        OnlineLogConnectErr.Text = strLang;
        OnlineLogConnectErr.FontNo = FontNo;
      } else if (Name2.CompareTo("ConnectCut") == 0) {
        ConnectCut.Text = strLang;
        ConnectCut.FontNo = FontNo;
      } else if (Name2.CompareTo("ConnectRetry") == 0) {
        ConnectRetry.Text = strLang;
        ConnectRetry.FontNo = FontNo;
      } else if (Name2.CompareTo("SmConnectCancel") == 0) {
        SmConnectCancel.Text = strLang;
        SmConnectCancel.FontNo = FontNo;
      } else if (Name2.CompareTo("NetWorkChangeNG") == 0) {
        NetWorkChangeNG.Text = strLang;
        NetWorkChangeNG.FontNo = FontNo;
      } else if (Name2.CompareTo("OverWriteErr") == 0) {
        OverWriteErr.Text = strLang;
        OverWriteErr.FontNo = FontNo;
      } else if (Name2.CompareTo("SaveNoEvFile") == 0) {
        SaveNoEvFile.Text = strLang;
        SaveNoEvFile.FontNo = FontNo;
      }



    //window
    } else if (Name1.CompareTo("Common") == 0) {
      // Common has this single key, which sets the close button caption.
      if (Name2.CompareTo("Close") == 0) {
        DlgCloseBtn.Text = strLang;
        DlgCloseBtn.FontNo = FontNo;
      }
    }
  }
//-------------------------------

    protected virtual void Dispose(bool disposing){
    }

    /// <summary>
    /// Calls the virtual Dispose(true) and then GC.SuppressFinalize; Dispose(bool) has an empty
    /// body here, so no resources are released unless a derived class overrides it.
    /// </summary>
    public void Dispose(){
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
