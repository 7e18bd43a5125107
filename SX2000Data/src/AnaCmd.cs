/*
 * Decodes received byte messages laid out as category, command and sub-command bytes followed by a
 * payload, and writes the decoded fields into the SX2000SM passed in. Analyze branches on the
 * category byte. Basic messages go through AnaBasic, which accepts only the Notify command and
 * then picks a decoder by sub-command; Event and Pattern messages go to their own dispatchers, and
 * AnaSystemAOPT is a separate public entry for one System AO message. The result is true only from
 * AnaBasicTime on a valid date and from AnaSystemAOPT on an in-range channel, so a false result
 * does not mean nothing was stored. Every method is static and changes no state other than the sm
 * argument.
 */
using System;
using System.Text;

namespace SX2000Data
{
  /// <summary>
  /// Holds no fields; construction and disposal do no work beyond suppressing finalization.
  /// </summary>
  class AnaCmd : IDisposable
  {
    public AnaCmd()
    {
    }

    private void hn()
    {

    }

    /// <summary>
    /// Reads data[0] and data[1] with no length check, so an empty array throws
    /// IndexOutOfRangeException instead of returning false.
    /// </summary>
    public static bool Analyze(SX2000SM sm, byte[] data)
    {
      bool result = false;
      // A category byte matching no case skips every branch and leaves result false.
      switch (data[0]) // Category 
      {
      case (byte)EnumCategory.Basic:
        result = AnaBasic(sm, data);
        break;
      case (byte)EnumCategory.System:
        // None of these cases does any work, so a System message always returns false here;
        // AnaSystemAOPT is not reached from this path.
        switch(data[1])  // command
        {
        case (byte)EnumCommand.SM:
          break;
        case (byte)EnumCommand.AI:
          break;
        case (byte)EnumCommand.AO:
          break;
        case (byte)EnumCommand.RM:
          break;
        case (byte)EnumCommand.CI:
          break;
        case (byte)EnumCommand.CO:
          break;
        }
        result = false;
        break;
      case (byte)EnumCategory.Event:
        result = AnaEvent(sm, data);
        break;
      case (byte)EnumCategory.Pattern:
        result = AnaPattern(sm, data);
        break;
      case (byte)EnumCategory.Priority:
        // Reads the command byte into a local that is not used afterwards; the array needs at
        // least two bytes to get past this line.
        int command = data[1];
        result = false;
        break;
      case (byte)EnumCategory.Surveil:
        // Every command value from 0 to 7 and any other value lead to the same false result.
        switch (data[1]) // commad
        {
        case 0:
          break;
        case 1:
          break;
        case 2:
          break;
        case 3:
          break;
        case 4:
          break;
        case 5:
          break;
        case 6:
          break;
        case 7:
          break;
        }
        result = false;
        break;
      }
      return result;
    }//public static bool Analyze(SX2000SM sm, byte[] data)

    /// <summary>
    /// Checks the category again so it gives the same answer when called for a message that did not
    /// come through Analyze.
    /// </summary>
    private static bool AnaBasic(SX2000SM sm, byte[] data)
    {
      bool result = false;
      if (data[0] != (byte)EnumCategory.Basic)
      {
        return false;
      }
      if (data[1] != (byte)EnumCommand.Notify)
      {
        return false;
      }
      // A sub-command byte outside the listed cases returns false with sm unchanged.
      switch (data[2])
      {
      case (byte)EnumSubCommand.BasicName:
        result = AnaBasicName(sm, data);
        break;
      case (byte)EnumSubCommand.BasicVersion:
        result = AnaBasicVersion(sm, data);
        break;
      case (byte)EnumSubCommand.BasicCommunicate:
        result = AnaBasicCommunicate(sm, data);
        break;
      case (byte)EnumSubCommand.BasicTime:
        result = AnaBasicTime(sm, data);
        break;
      case (byte)EnumSubCommand.BasicCommon:
        result = AnaBasicCommon(sm, data);
        break;
      }
      return result;
    }

    private static bool AnaBasicName(SX2000SM sm, byte[] data)
    {
      // The +3 covers the category, command and sub-command bytes ahead of the payload, which
      // starts at index 3.
      if (data.Length < (int)EnumLenBasic.Name + 3)
      {
        return false;
      }
      if (data[0] != (byte)EnumCategory.Basic)
      {
        return false;
      }
      if (data[1] != (byte)EnumCommand.Notify)
      {
        return false;
      }
      if (data[2] != (byte)EnumSubCommand.BasicName)
      {
        return false;
      }
      // The name is stored, but the method still returns false on this success path.
      sm.Basic.SystemName = EncodeGetNameString(data, 3);
      return false;
    }

    private static bool AnaBasicVersion(SX2000SM sm, byte[] data)
    {
      // Checks only the length and the first two header bytes; nothing is read from the payload
      // and nothing is stored.
      if (data.Length < (int)EnumLenBasic.Version + 3)
      {
        return false;
      }
      if (data[0] != (byte)EnumCategory.Basic)
      {
        return false;
      }
      if (data[1] != (byte)EnumCommand.Notify)
      {
        return false;
      }
      return false;
    }

    private static bool AnaBasicCommunicate(SX2000SM sm, byte[] data)
    {
      if (data.Length < (int)EnumLenBasic.Communicate + 3)
      {
        return false;
      }
      if (data[0] != (byte)EnumCategory.Basic)
      {
        return false;
      }
      if (data[1] != (byte)EnumCommand.Notify)
      {
        return false;
      }
      if (data[2] != (byte)EnumSubCommand.BasicCommunicate)
      {
        return false;
      }
      // Payload order is IP address, subnet mask and gateway, four bytes each at indexes 3 to 14,
      // copied into arrays that sm.Basic must already hold.
      sm.Basic.IpAddr[0] = data[3];
      sm.Basic.IpAddr[1] = data[4];
      sm.Basic.IpAddr[2] = data[5];
      sm.Basic.IpAddr[3] = data[6];
      sm.Basic.Subnet[0] = data[7];
      sm.Basic.Subnet[1] = data[8];
      sm.Basic.Subnet[2] = data[9];
      sm.Basic.Subnet[3] = data[10];
      sm.Basic.Gw[0] = data[11];
      sm.Basic.Gw[1] = data[12];
      sm.Basic.Gw[2] = data[13];
      sm.Basic.Gw[3] = data[14];
      // The port is big-endian: bytes 0x1F and 0x90 give 31 * 256 + 144 = 8080.
      sm.Basic.Port = data[15] * 256 + data[16];
      return false;
    }
    private static bool AnaBasicTime(SX2000SM sm, byte[] data)
    {
      bool result = false;
      EnumSubCommand sub;
      EnumCommand cmd;
      // The header bytes are read before the length check, so an array shorter than three bytes
      // throws here rather than returning false.
      EnumCategory cat = (EnumCategory)(data[0]);
      cmd = (EnumCommand)(data[1]);
      sub = (EnumSubCommand)(data[2]);
      if (data.Length < (int)EnumLenBasic.Time + 3)
      {
        return false;
      }
      if (cat != EnumCategory.Basic)
      {
        return false;
      }
      if (cmd != EnumCommand.Notify)
      {
        return false;
      }
      if (sub != EnumSubCommand.BasicTime)
      {
        return false;
      }
      try
      {
        // The year is byte 3 times 100 plus byte 4, so 12 and 34 give 1234; then come month, day,
        // hour, minute and second. The DateTime is only built to test the values and is not stored
        // in sm.
        DateTime dt = new DateTime(data[3] * 100 + data[4], data[5], data[6], data[7], data[8], data[9]);
        result = true;
      }
      catch (Exception)
      {
      }
      return result;
    }//static bool AnaBasicTime()

    private static bool AnaBasicCommon(SX2000SM sm, byte[] data)
    {
      if (data.Length < (int)EnumLenBasic.Common + 3)
      {
        return false;
      }
      if (data[0] != (byte)EnumCategory.Basic)
      {
        return false;
      }
      if (data[1] != (byte)EnumCommand.Notify)
      {
        return false;
      }
      if (data[2] != (byte)EnumSubCommand.BasicCommon)
      {
        return false;
      }
      // Byte 3 selects which common setting to store and byte 4 is its value; an unknown selector
      // changes nothing, and every path returns false.
      switch (data[3])
      {
      case (byte)EnumCommon.EmerLev:
        sm.Basic.CommonEmer = data[4];
        break;
      case (byte)EnumCommon.SurvLev:
        sm.Basic.CommonSurv = data[4];
        break;
      case (byte)EnumCommon.AIAOLev:
        sm.Basic.CommonAIAO = data[4];
        break;
      case (byte)EnumCommon.EVMsgLev:
        sm.Basic.CommonEVMsg = data[4];
        break;
      case (byte)EnumCommon.PowCut:
        sm.Basic.CommonPow = data[4];
        break;
      case (byte)EnumCommon.InitEvent:
        sm.Basic.CommonInit = data[4];
        break;
      }
      return false;
    }//static bool AnaBasicCommon()

    private static bool AnaSystem(SX2000SM sm, byte[] data)
    {
      // Every command byte ends in the same false result, and no payload is read.
      switch (data[1])
      {
      case (byte)EnumCommand.SM:
        break;
      case (byte)EnumCommand.AI:
        break;
      case (byte)EnumCommand.AO:
        break;
      case (byte)EnumCommand.RM:
        break;
      case (byte)EnumCommand.CI:
        break;
      case (byte)EnumCommand.CO:
        break;
      }
      return false;
    }

    private static bool AnaSystemSM(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSystemAI(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSystemAO(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSystemRM(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSystemCI(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSystemCO(SX2000SM sm, byte[] data)
    {
      return false;
    }

    /// <summary>
    /// Requires the System category, the AO command and a sub-command byte of exactly 16 before
    /// reading the channel and its value.
    /// </summary>
    public static bool AnaSystemAOPT(SX2000SM sm, byte[] data)
    {
      if (data.Length < (int)EnumLenSystemAOPT.Excute + 3)
      {
        return false;
      }
      if ((int)EnumCategory.System != data[0])
      {
        return false;
      }
      if ((int)EnumCommand.AO != data[1])
      {
        return false;
      }
      if (16 != data[2])
      {
        return false;
      }
      int ch = data[3];
      // The channel on the wire is 1-based: channel 1 writes AO[0], and channel 0 or any value
      // above AO_MAX returns false with nothing stored.
      if (ch >= 1 && ch <= SX2000DEF.AO_MAX)
      {
        // The raw byte is cast to EnumZoneBits as it arrives, so any bit pattern is stored.
        sm.Config.AO[ch - 1].PT = (EnumZoneBits)(data[4]);
        return true;
      }
      return false;
    }

    private static bool AnaEvent(SX2000SM sm, byte[] data)
    {
      // Cases 0 and AI also read data[2], so those messages need three bytes; every case returns
      // false.
      switch (data[1])
      {
      case 0:
        int subCommand = data[2];
        break;
      case (byte)EnumCommand.SM:
        break;
      case (byte)EnumCommand.AI:
        int subai = data[2];
        break;
      case (byte)EnumCommand.AO:
        break;
      case (byte)EnumCommand.RM:
        break;
      case (byte)EnumCommand.CI:
        break;
      }
      return false;
    }

    private static bool AnaEventSystem(SX2000SM sm, byte[] data)
    {
      int subCommand = data[2];
      return false;
    }

    private static bool AnaEventSystemEmr(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventSystemPwr(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventSM(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventAI(SX2000SM sm, byte[] data)
    {
      int subCommand = data[2];
      return false;
    }

    private static bool AnaEventAISW(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventAICin(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventAO(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventAOSw(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventAOCin(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventAOLin(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventRM(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaEventCI(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPattern(SX2000SM sm, byte[] data)
    {
      // Sub-command 9 also reads data[2]; commands 8, 9 and all others return false.
      int sub = data[1];
      switch (sub)
      {
      case 8:
        break;
      case 9:
        int subCommand = data[2];
        break;
      }
      return false;
    }
    private static bool AnaPatternOutput(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPatternPage(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPatternBGM(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPatternCout(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPatternZone(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPatternSequence(SX2000SM sm, byte[] data)
    {
      int sub = data[2];
      return false;
    }

    private static bool AnaPatternSeqSequence(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPatternSeqBroadcast(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPatternSurveil(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPriority(SX2000SM sm, byte[] data)
    {
      int sub = data[1];
      return false;
    }

    private static bool AnaPriorityControl(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPrioritySM(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaPriorityAI(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSurveil(SX2000SM sm, byte[] data)
    {
      switch (data[1])
      {
      case 0:
        break;
      case 1:
        break;
      case 2:
        break;
      case 3:
        break;
      case 4:
        break;
      case 5:
        break;
      case 6:
        break;
      case 7:
        break;
      }
      return false;
    }

    private static bool AnaSurveilInterval(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSurveilSM(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSurveilAI(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSurveilAO(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSurveilCI(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSurveilCO(SX2000SM sm, byte[] data)
    {
      return false;
    }

    private static bool AnaSurveilSP(SX2000SM sm, byte[] data)
    {
      return false;
    }

    /// <summary>
    /// Decodes a fixed-width field of CharName bytes from index with the platform default encoding
    /// and throws ArgumentException if the field runs past the end of the array.
    /// </summary>
    static string EncodeGetNameString(byte[] aryData, int index)
    {
      string temp = Encoding.Default.GetString(aryData, index, (int)EnumLenBasic.CharName);
      // Strips the trailing NUL padding, so "AB" followed by NULs becomes "AB".
      temp = temp.TrimEnd(new char[] { (char)0x00 });
      // Only a string whose length still equals CharName after the NUL trim gets this second pass.
      // TrimEnd with an empty array removes trailing white space, so a field filled with trailing
      // spaces loses them.
      if (temp.Length == (int)EnumLenBasic.CharName)
      {
        temp = temp.TrimEnd(new char[] { });
      }
      return temp;
    }

    /// <summary>
    /// The class owns no resources, so there is nothing to release for either value of disposing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Keeps the standard dispose pattern; the class declares no finalizer.
      GC.SuppressFinalize(this);
    }
  }
}
