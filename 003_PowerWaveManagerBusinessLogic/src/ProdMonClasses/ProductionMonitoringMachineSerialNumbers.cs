/*
 * Finds serial numbers on a production monitoring machine that read back as unset, blanks them,
 * and writes the blank value back to the device. CorrectBadSerialNumbersOnTheMachine drives the
 * work: it reads each serial through ReadSerialNumber, tests it with
 * uninitializedSerialNumberSetting, rewrites it in place with CleanSerialNumber, and sends it with
 * WriteSerialNumber, which then reads the value back. ProdMonRev decides the layout. Above
 * revision 4 there are three serial types of up to 32 bytes, each message carries a type word, and
 * reads use separate attributes. Up to revision 4 only the 16-byte part serial is handled, and
 * other types throw. The shared allBlanks and allZeroes fields are rebuilt by several methods
 * before each use.
 */
using System;
using System.Text;

using GARSAREX;
using GARSAREX.ArcLink;

using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.ProdMonClasses
{
  /// <summary>
  /// Adds serial-number repair to a ProductionMonitoringMachine; the copy constructor takes over
  /// the given machine's state through the base class.
  /// </summary>
  public class ProductionMonitoringMachineSerialNumbers : ProductionMonitoringMachine
  {
    /// <summary>
    /// Byte length of a part serial number at ProdMonRev 4 and below; also the window that the null
    /// and blank checks scan.
    /// </summary>
    private const int OldSerialNumLength = 16;
    /// <summary>
    /// Byte length of each serial number above ProdMonRev 4; the buffer and blank-string sizes
    /// follow it.
    /// </summary>
    private const int NewSerialNumLength = 32;

    public ProductionMonitoringMachineSerialNumbers() : base()
    {
      InitializeCompareStrings(NewSerialNumLength);
    }

    public ProductionMonitoringMachineSerialNumbers(ProductionMonitoringMachine myMachine) : base(myMachine)
    {
      InitializeCompareStrings(NewSerialNumLength);
    }


    /// <summary>
    /// Sets allBlanks and allZeroes to length characters of ' ' and '0'; the encoded byte arrays
    /// stay local to this method.
    /// </summary>
    private void InitializeCompareStrings(int length)
    {
      allZeroes = string.Empty;
      allBlanks = string.Empty;

      allBlanks = new string(' ', length);
      allZeroes = new string('0', length);

      UTF8Encoding blankEncoding = new UTF8Encoding(true);
      byte[] blankCompare = blankEncoding.GetBytes(allBlanks);

      UTF8Encoding zeroesEncoding = new UTF8Encoding(true);
      byte[] zeroesCompare = zeroesEncoding.GetBytes(allZeroes);
    }

    /// <summary>
    /// Handles part, operator and consumable serials in that order above ProdMonRev 4, and only the
    /// part serial otherwise; a serial that is not uninitialized is left untouched.
    /// </summary>
    public void CorrectBadSerialNumbersOnTheMachine()
    {
      bool serialNumberNeedsUpdate;
      byte[] partSerialNo;
      byte[] opSerialNo;
      byte[] cSerialNo;
      byte[] updatedPartSerialNo;
      byte[] updatedOpSerialNo;
      byte[] updatedCSerialNo;

      if (this.ProdMonRev > 4)
      {
        partSerialNo = new byte[NewSerialNumLength];
        opSerialNo = new byte[NewSerialNumLength];
        cSerialNo = new byte[NewSerialNumLength];
        updatedPartSerialNo = new byte[NewSerialNumLength];
        updatedOpSerialNo = new byte[NewSerialNumLength];
        updatedCSerialNo = new byte[NewSerialNumLength];

        for (int i = 0; i < NewSerialNumLength; i++)
        {
          // The byte value 32 is also the ASCII space code, so every buffer starts as all blanks.
          partSerialNo[i] = opSerialNo[i] = cSerialNo[i] = (byte)NewSerialNumLength;
          updatedPartSerialNo[i] = updatedOpSerialNo[i] = updatedCSerialNo[i] = (byte)NewSerialNumLength;
        }

        ReadSerialNumber(SerialNumID.PartSerialNumber, ref partSerialNo);
        if (uninitializedSerialNumberSetting(partSerialNo))
        {
          // The updated buffer is all blanks and trims to empty, so CleanSerialNumber returns true
          // whenever this branch is reached, and WriteSerialNumber then sends the whole cleaned
          // array.
          serialNumberNeedsUpdate = CleanSerialNumber(ref partSerialNo, updatedPartSerialNo);
          WriteSerialNumber(ref partSerialNo, ref updatedPartSerialNo, SerialNumID.PartSerialNumber, serialNumberNeedsUpdate);
        }

        ReadSerialNumber(SerialNumID.OperatorSerialNumber, ref opSerialNo);
        if (uninitializedSerialNumberSetting(opSerialNo))
        {
          serialNumberNeedsUpdate = CleanSerialNumber(ref opSerialNo, updatedOpSerialNo);
          WriteSerialNumber(ref opSerialNo, ref updatedOpSerialNo, SerialNumID.OperatorSerialNumber, serialNumberNeedsUpdate);
        }

        ReadSerialNumber(SerialNumID.ConsumableSerialNumber, ref cSerialNo);
        if (uninitializedSerialNumberSetting(cSerialNo))
        {
          serialNumberNeedsUpdate = CleanSerialNumber(ref cSerialNo, updatedCSerialNo);
          WriteSerialNumber(ref cSerialNo, ref updatedCSerialNo, SerialNumID.ConsumableSerialNumber, serialNumberNeedsUpdate);
        }
      }
      else
      {
        // Only the part serial exists at this revision; the operator buffers are set to null and
        // are not used.
        partSerialNo = new byte[OldSerialNumLength];
        updatedPartSerialNo = new byte[OldSerialNumLength];
        opSerialNo = null;
        updatedOpSerialNo = null;

        for (int i = 0; i < OldSerialNumLength; i++)
        {
          partSerialNo[i] = updatedPartSerialNo[i] = (byte)NewSerialNumLength;
        }

        // First Update The Part Serial Number
        ReadSerialNumber(SerialNumID.PartSerialNumber, ref partSerialNo);
        if (uninitializedSerialNumberSetting(partSerialNo))
        {
          serialNumberNeedsUpdate = CleanSerialNumber(ref partSerialNo, updatedPartSerialNo);
          WriteSerialNumber(ref partSerialNo, ref updatedPartSerialNo, SerialNumID.PartSerialNumber, serialNumberNeedsUpdate);
        }
      }
    }

    /// <summary>
    /// Replaces the caller's array with the UTF-8 bytes of the string read from the first module,
    /// so the result's length is whatever the device returns, not a fixed size.
    /// </summary>
    public void ReadSerialNumber(SerialNumID typeSerialNo, ref byte[] bytSerialNo)
    {
      // A PmObj of -1 on the first module means no connected object, so the array is left as
      // passed in.
      if (ProdMonModules[0].PmObj == -1)
        return;
      // Create A String That Initially Holds The Correct Value Of The Correct Length For An Initialized Serial Number
      allBlanks = string.Empty;
      for (int i = 0; i < NewSerialNumLength; i++)
      {
        allBlanks += " ";
      }

      byte[] compareByteArray = Encoding.UTF8.GetBytes(allBlanks);
      int refpmObj = ProdMonModules[0].PmObj;
      // Makes sure the array has at least 32 bytes before the blank pattern is copied into it.
      if (bytSerialNo.Length < NewSerialNumLength)
      {
        Array.Resize<byte>(ref bytSerialNo, NewSerialNumLength);
      }

      if (this.ProdMonRev > 4)
      {
        Array.Copy(compareByteArray, bytSerialNo, NewSerialNumLength);

        // Each serial type is read from its own attribute id; an unknown type gives an empty
        // array.
        switch (typeSerialNo)
        {
          case SerialNumID.PartSerialNumber:
            bytSerialNo = Encoding.UTF8.GetBytes(GARSAREXHelper.BLConnection.ReadStringAttribute(refpmObj, (11 * 100) + 70, default(WeldSeqState), default(Property), Encoding.UTF8, false));
            break;

          case SerialNumID.OperatorSerialNumber:
            bytSerialNo = Encoding.UTF8.GetBytes(GARSAREXHelper.BLConnection.ReadStringAttribute(refpmObj, (11 * 100) + 89, default(WeldSeqState), default(Property), Encoding.UTF8, false));
            break;

          case SerialNumID.ConsumableSerialNumber:
            bytSerialNo = Encoding.UTF8.GetBytes(GARSAREXHelper.BLConnection.ReadStringAttribute(refpmObj, (11 * 100) + 90, default(WeldSeqState), default(Property), Encoding.UTF8, false));
            break;
          default:
            bytSerialNo = Encoding.UTF8.GetBytes(string.Empty);
            break;
        }
      }
      else
      {
        // Older revisions hold only a part serial, so any other type is an error rather than an
        // empty result.
        if (typeSerialNo != SerialNumID.PartSerialNumber)
        {
          throw new ApplicationException("Error - Only Part Serial Numbers are supported for this Production Monitoring Revision");
        }
        Array.Copy(compareByteArray, bytSerialNo, OldSerialNumLength);
        bytSerialNo = Encoding.UTF8.GetBytes(GARSAREXHelper.BLConnection.ReadStringAttribute(refpmObj, (11 * 100) + 70, default(WeldSeqState), default(Property), Encoding.UTF8, false));
      }
    }

    /// <summary>
    /// Sends the serial to every module in ProdMonModules, then reads the stored value back into
    /// bytUpdatedSerialNo.
    /// </summary>
    public void WriteSerialNumber(ref byte[] bytNewSerialNo, ref byte[] bytUpdatedSerialNo, SerialNumID typeSerialNo, bool write_all = false)
    {
      foreach (PowerWaveManagerProdMonModule pm in ProdMonModules)
      {
        // Stops at the first module whose PmObj is -1, so modules after it are not written.
        if (pm.PmObj == -1) return;

        int writepmObj = pm.PmObj;

        char[] charsToTrim = { (char)0 };
        // Trailing nulls are cut from the ASCII text; for example "ABC" followed by 29 null bytes
        // becomes "ABC".
        string checkForEmptyNewSerialNo = System.Text.Encoding.ASCII.GetString(bytNewSerialNo).TrimEnd(charsToTrim);

        if (this.ProdMonRev > 4)
        {
          // With write_all the raw bytes go out unchanged, trailing nulls and blanks included;
          // otherwise only the trimmed ASCII text is sent.
          if (write_all)
          {
            if (bytNewSerialNo.Length > 0)
            {
              byte[] param = bytNewSerialNo;
              byte[] msg = new byte[4 + param.Length];
              // Message layout: 2-byte type, 2-byte payload length, then the payload, with both
              // words passed through Functions.conv_endian. A 32-byte serial makes a 36-byte
              // message.
              Array.Copy(BitConverter.GetBytes(Functions.conv_endian((ushort)typeSerialNo)), 0, msg, 0, 2);
              Array.Copy(BitConverter.GetBytes(Functions.conv_endian((ushort)param.Length)), 0, msg, 2, 2);
              Array.Copy(param, 0, msg, 4, param.Length);
              GARSAREXHelper.BLConnection.Action(writepmObj, Actions.ProdMon.Write_SerialNo_With_Type, msg);
            }
          }
          else
          {
            // A serial made only of nulls trims to empty, and nothing is sent for it.
            if (checkForEmptyNewSerialNo.Length > 0)
            {
              byte[] param = Encoding.ASCII.GetBytes(checkForEmptyNewSerialNo);
              byte[] msg = new byte[4 + param.Length];
              Array.Copy(BitConverter.GetBytes(Functions.conv_endian((ushort)typeSerialNo)), 0, msg, 0, 2);
              Array.Copy(BitConverter.GetBytes(Functions.conv_endian((ushort)param.Length)), 0, msg, 2, 2);
              Array.Copy(param, 0, msg, 4, param.Length);
              GARSAREXHelper.BLConnection.Action(writepmObj, Actions.ProdMon.Write_SerialNo_With_Type, msg);
            }
          }
          // The read-back always uses the first module, whichever module was just written.
          ReadSerialNumber(typeSerialNo, ref bytUpdatedSerialNo);
        }
        else
        {
          if (typeSerialNo != SerialNumID.PartSerialNumber)
          {
            throw new ApplicationException("Error - Only Part Serial Numbers are supported for this Production Monitoring Revision");
          }

          // Older messages drop the type word: 2-byte length, then payload, so 16 bytes give 18.
          if (write_all)
          {
            byte[] param = bytNewSerialNo;
            byte[] msg = new byte[2 + param.Length];
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((ushort)param.Length)), 0, msg, 0, 2);
            Array.Copy(param, 0, msg, 2, param.Length);
            GARSAREXHelper.BLConnection.Action(writepmObj, Actions.ProdMon.Write_SerialNo_With_Type, msg);
          }
          else
          {
            // Unlike the newer branch, this one sends even when the trimmed text is empty, giving
            // a 2-byte message with length zero.
            byte[] param = Encoding.UTF8.GetBytes(checkForEmptyNewSerialNo);
            byte[] msg = new byte[2 + param.Length];
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((ushort)param.Length)), 0, msg, 0, 2);
            Array.Copy(param, 0, msg, 2, param.Length);
            GARSAREXHelper.BLConnection.Action(writepmObj, Actions.ProdMon.Write_SerialNo_With_Type, msg);
          }
          ReadSerialNumber(SerialNumID.PartSerialNumber, ref bytUpdatedSerialNo);
        }
      }
    }

    /// <summary>
    /// Returns true after overwriting bytCurrentSerialNo with blanks, and only when it is
    /// uninitialized and bytNewSerialNo trims to empty.
    /// </summary>
    public bool CleanSerialNumber(ref byte[] bytCurrentSerialNo, byte[] bytNewSerialNo)
    {
      bool modify = false;

      char[] charsToTrim2 = { (char)0, ' ' };
      // Trailing nulls and spaces are both trimmed, so an all-blank or all-null new value counts
      // as empty.
      string checkForEmptyNewSerialNo = System.Text.Encoding.ASCII.GetString(bytNewSerialNo).TrimEnd(charsToTrim2);

      // Create A String That Initially Holds The Correct Value Of The Correct Length For An Initialized Serial Number
      allBlanks = string.Empty;
      for (int i = 0; i < NewSerialNumLength; i++)
      {
        allBlanks += " ";
      }

      byte[] compareByteArray = Encoding.UTF8.GetBytes(allBlanks);

      if (uninitializedSerialNumberSetting(bytCurrentSerialNo) == true && checkForEmptyNewSerialNo.Length == 0)
      {

        if (ProdMonRev > 4)
        {
          if (bytCurrentSerialNo.Length < NewSerialNumLength)
          {
            Array.Resize<byte>(ref bytCurrentSerialNo, NewSerialNumLength);
          }
          // The array ends up at least 32 bytes long, with its first 32 bytes set to blanks.
          Array.Copy(compareByteArray, bytCurrentSerialNo, NewSerialNumLength);
        }
        else
        {
          if (bytCurrentSerialNo.Length < OldSerialNumLength)
          {
            Array.Resize<byte>(ref bytCurrentSerialNo, OldSerialNumLength);
          }
          // Only the first 16 bytes become blanks; any bytes after them in a longer array keep
          // their values.
          Array.Copy(compareByteArray, bytCurrentSerialNo, OldSerialNumLength);
        }
        modify = true;
      }
      return modify;
    }


    // A serial number is uninitialized when it is all zeroes (16 to 32 long), empty, all nulls or all blanks
    private bool uninitializedSerialNumberSetting(byte[] bytSerialNo)
    {
      // A null array is treated as set, so it is never cleaned.
      if (bytSerialNo == null)
        return false;

      // Trim removes surrounding whitespace but not null bytes; for example "  0000000000000000"
      // (16 zeroes) trims to 16 zeroes and passes the zero test below.
      string checkSerialNumber = System.Text.Encoding.ASCII.GetString(bytSerialNo).Trim();

      // Create A String That Initially Holds The Correct Value Of The Correct Length For An Initialized Serial Number
      allZeroes = string.Empty;
      int NdxBufferLength = checkSerialNumber.Length;

      for (int i = 0; i < NdxBufferLength; i++)
      {
        allZeroes += "0";
      }

      // Any run of '0' characters of length 16 to 32 counts as unset; the empty string also equals
      // allZeroes but fails the length range.
      if (checkSerialNumber.Equals(allZeroes) && (NdxBufferLength >= OldSerialNumLength && NdxBufferLength <= NewSerialNumLength))
      {
        return true;
      }

      int NdxCounter = 0;
      byte NdxNullChar = System.Convert.ToByte('\0');

      int NdxBlankCounter = 0;
      byte NdxBlankChar = System.Convert.ToByte(' ');

      // dealing with bad serial numbers in the fields we need to make sure we
      // check for null time here. 
      if (bytSerialNo.Length == 0)
      {
        // An empty array, such as the one an empty read produces, counts as unset.
        return true;
      }

      // Only the first 16 bytes are counted, whatever the array length.
      for (int i = 0; i < OldSerialNumLength && i < bytSerialNo.Length; i++)
      {
        if (bytSerialNo[i] == NdxNullChar)
        {
          NdxCounter++;
        }

        if (bytSerialNo[i] == NdxBlankChar)
        {
          NdxBlankCounter++;
        }
      }

      // The first 16 bytes all being null is enough, whatever follows them.
      if (NdxCounter == OldSerialNumLength)
      {
        return true;
      }
      else
      {
        // Blanks count as unset only for an array of exactly 16 bytes above ProdMonRev 4; the 32
        // blanks that CleanSerialNumber writes give false here, so a cleaned serial is not cleaned
        // again.
        if (NdxBlankCounter == OldSerialNumLength && NdxCounter == 0 && bytSerialNo.Length == OldSerialNumLength && this.ProdMonRev > 4)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
    }
  }
}
