/*
 * Checks weld parameter values against limits, decodes raw trace buffers into display rows, reads
 * weld mode data from the weld controller, and initialises the job and group lists.
 * GetWeldModeInfo fills the mode limit, decimal-place, unit and name fields and the
 * modeAndWorkpointDependant flags. CheckItemLimits then reads those fields, and when any of the
 * flag bits 0x1F is set it first calls GetSynergicRange, which overwrites the trim and wave
 * controller limits with workpoint-relative ones. Limits are therefore only meaningful after
 * GetWeldModeInfo has succeeded for the current weld mode. AddTraceRecords writes formatted rows
 * into traceRecordItems, starting at the shared traceRecordCount.
 */
using GARSAREX;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;

namespace PowerWaveManager.BusinessLogic
{
    // This class contains all the variables the application uses to handle communication with the Anybus module
    public partial class AnyBusClass
    {
        /// <summary>
        /// Reports the low and high limits of one parameter as display strings and classifies inVal
        /// or inWP as "Low", "High" or "In Limit". Item 6 uses the wire feed speed limits, item 0
        /// the workpoint limits, item 1 the trim limits and items 2 to 5 the four wave controller
        /// limits. All three results come back through ref arguments, and a branch that does not
        /// assign one leaves the caller's value unchanged.
        /// </summary>
        public void CheckItemLimits(byte item, ushort weldMode, string inWP, string inVal, ref string highLimit, ref string lowLimit, ref string limitString)
        {
            // Item 6 is handled before inWP is converted and returns early, so inWP is never
            // parsed for it and the synergic refresh is never triggered.
            if (item == 6)
            {
                lowLimit = wireDriveSetWireFeedSpeedLowLimit.ToString();
                highLimit = wireDriveSetWireFeedSpeedHighLimit.ToString();
                // The raw integer limit gets a decimal point inserted the given number of places
                // from the right. For example, 125 with one decimal place becomes "12.5".
                if (wireDriveSetWireFeedSpeedDecimalPlaces != 0)
                {
                    // Padding to two characters keeps the insert index from going negative for
                    // single-digit values with one decimal place. For example, 5 becomes "05" and
                    // then "0.5".
                    if (lowLimit.Length == 1)
                        lowLimit = "0" + lowLimit;
                    lowLimit = lowLimit.Insert(lowLimit.Length - wireDriveSetWireFeedSpeedDecimalPlaces, ".");

                    if (highLimit.Length == 1)
                        highLimit = "0" + highLimit;
                    highLimit = highLimit.Insert(highLimit.Length - wireDriveSetWireFeedSpeedDecimalPlaces, ".");
                }

                // The comparison only runs when both wire feed speed limits are non-zero.
                // Otherwise limitString keeps whatever the caller passed in.
                if (wireDriveSetWireFeedSpeedHighLimit != 0 && wireDriveSetWireFeedSpeedLowLimit != 0)
                {
                    // inVal must be a raw integer string in the same unscaled units as the limits,
                    // such as "125" rather than "12.5". Convert.ToInt16 throws FormatException for
                    // a decimal point and OverflowException outside -32768..32767, and nothing in
                    // this method catches either.
                    short tmpVal = Convert.ToInt16(inVal);
                    if (tmpVal < wireDriveSetWireFeedSpeedLowLimit)
                        limitString = "Low";
                    else if (tmpVal > wireDriveSetWireFeedSpeedHighLimit)
                        limitString = "High";
                    else
                        limitString = "In Limit";
                }

                return;
            }

            // inWP is parsed for items 0 to 5 and any other item. Non-numeric text or values
            // outside 0..65535 throw here before any limit is touched.
            UInt16 tmpWP = Convert.ToUInt16(inWP);

            // The workpoint item classifies the workpoint itself, so inVal is ignored in this
            // branch.
            if (item == 0)
            {
                // Workpoint over-rides any synergic settings!!!
                lowLimit = modeWorkpointLow.ToString();
                highLimit = modeWorkpointHigh.ToString();
                if (modeWorkpointDecimalPlaces != 0)
                {
                    if (lowLimit.Length == 1)
                        lowLimit = "0" + lowLimit;
                    lowLimit = lowLimit.Insert(lowLimit.Length - modeWorkpointDecimalPlaces, ".");

                    if (highLimit.Length == 1)
                        highLimit = "0" + highLimit;
                    highLimit = highLimit.Insert(highLimit.Length - modeWorkpointDecimalPlaces, ".");
                }

                // The unsigned workpoint is compared against the unsigned raw limits, not the
                // formatted strings.
                if (tmpWP < modeWorkpointLow)
                    limitString = "Low";
                else if (tmpWP > modeWorkpointHigh)
                    limitString = "High";
                else
                    limitString = "In Limit";

                return;
            }

            // If this weld mode has workpoint dependant limits...get limits
            // else retrieve mode limits
            if ((modeAndWorkpointDependant & 0x1F) != 0)
                GetSynergicRange(weldMode, tmpWP);

            // When the mode is workpoint dependent, the trim and wave controller limits used below
            // have just been refreshed by GetSynergicRange for tmpWP. Otherwise they are the
            // mode-wide values stored by GetWeldModeInfo.
            if (item == 1)
            {
                lowLimit = modeTrimLow.ToString();
                highLimit = modeTrimHi.ToString();
                if (modeTrimDecimalPlaces != 0)
                {
                    if (lowLimit.Length == 1)
                        lowLimit = "0" + lowLimit;
                    lowLimit = lowLimit.Insert(lowLimit.Length - modeTrimDecimalPlaces, ".");

                    if (highLimit.Length == 1)
                        highLimit = "0" + highLimit;
                    highLimit = highLimit.Insert(highLimit.Length - modeTrimDecimalPlaces, ".");
                }

                // Trim limits are signed, so negative raw values such as "-20" compare correctly
                // against modeTrimLow.
                short tmpVal = Convert.ToInt16(inVal);
                if (tmpVal < modeTrimLow)
                    limitString = "Low";
                else if (tmpVal > modeTrimHi)
                    limitString = "High";
                else
                    limitString = "In Limit";
            }
            // Items 1 to 5 are tested with independent ifs, and each tests a distinct value. An
            // item number above 6 falls through all of them, leaving highLimit, lowLimit and
            // limitString unchanged.
            if (item == 2)
            {
                lowLimit = modeWaveController1Low.ToString();
                highLimit = modeWaveController1Hi.ToString();
                if (modeWaveController1DecimalPlaces != 0)
                {
                    if (lowLimit.Length == 1)
                        lowLimit = "0" + lowLimit;
                    lowLimit = lowLimit.Insert(lowLimit.Length - modeWaveController1DecimalPlaces, ".");

                    if (highLimit.Length == 1)
                        highLimit = "0" + highLimit;
                    highLimit = highLimit.Insert(highLimit.Length - modeWaveController1DecimalPlaces, ".");
                }

                short tmpVal = Convert.ToInt16(inVal);
                if (tmpVal < modeWaveController1Low)
                    limitString = "Low";
                else if (tmpVal > modeWaveController1Hi)
                    limitString = "High";
                else
                    limitString = "In Limit";
            }
            if (item == 3)
            {
                lowLimit = modeWaveController2Low.ToString();
                highLimit = modeWaveController2Hi.ToString();
                if (modeWaveController2DecimalPlaces != 0)
                {
                    if (lowLimit.Length == 1)
                        lowLimit = "0" + lowLimit;
                    lowLimit = lowLimit.Insert(lowLimit.Length - modeWaveController2DecimalPlaces, ".");

                    if (highLimit.Length == 1)
                        highLimit = "0" + highLimit;
                    highLimit = highLimit.Insert(highLimit.Length - modeWaveController2DecimalPlaces, ".");
                }

                short tmpVal = Convert.ToInt16(inVal);
                if (tmpVal < modeWaveController2Low)
                    limitString = "Low";
                else if (tmpVal > modeWaveController2Hi)
                    limitString = "High";
                else
                    limitString = "In Limit";
            }
            if (item == 4)
            {
                lowLimit = modeWaveController3Low.ToString();
                highLimit = modeWaveController3Hi.ToString();
                if (modeWaveController3DecimalPlaces != 0)
                {
                    if (lowLimit.Length == 1)
                        lowLimit = "0" + lowLimit;
                    lowLimit = lowLimit.Insert(lowLimit.Length - modeWaveController3DecimalPlaces, ".");

                    if (highLimit.Length == 1)
                        highLimit = "0" + highLimit;
                    highLimit = highLimit.Insert(highLimit.Length - modeWaveController3DecimalPlaces, ".");
                }

                short tmpVal = Convert.ToInt16(inVal);
                if (tmpVal < modeWaveController3Low)
                    limitString = "Low";
                else if (tmpVal > modeWaveController3Hi)
                    limitString = "High";
                else
                    limitString = "In Limit";
            }
            if (item == 5)
            {
                lowLimit = modeWaveController4Low.ToString();
                highLimit = modeWaveController4Hi.ToString();
                if (modeWaveController4DecimalPlaces != 0)
                {
                    if (lowLimit.Length == 1)
                        lowLimit = "0" + lowLimit;
                    lowLimit = lowLimit.Insert(lowLimit.Length - modeWaveController4DecimalPlaces, ".");

                    if (highLimit.Length == 1)
                        highLimit = "0" + highLimit;
                    highLimit = highLimit.Insert(highLimit.Length - modeWaveController4DecimalPlaces, ".");
                }

                short tmpVal = Convert.ToInt16(inVal);
                if (tmpVal < modeWaveController4Low)
                    limitString = "Low";
                else if (tmpVal > modeWaveController4Hi)
                    limitString = "High";
                else
                    limitString = "In Limit";
            }
        }

        /// <summary>
        /// Decodes a buffer of fixed-size trace records into rows of traceRecordItems. Each row
        /// receives the time, a function name, a value text, a foreground colour for the function
        /// and an alternating background. A null buffer adds no rows. The buffer is expected to
        /// hold whole records, because every read indexes ahead of the loop check.
        /// </summary>
        public void AddTraceRecords(byte[] bytes)
        {
            if (bytes == null)
                return;

            // i is the byte cursor through the buffer. triggered is local, so trigger on/off edge
            // detection starts fresh for each buffer passed in.
            int i = 0;
            bool triggered = false;

            while (i < bytes.Length)
            {
                string value = string.Empty;
                string function = string.Empty;

                // The first four bytes of a record are a millisecond counter read by BitConverter
                // in host byte order and shown as seconds. For example, 12345 becomes "12.345";
                // "N3" also adds the culture's group separators for large values.
                float rTime = (float)BitConverter.ToUInt32(bytes, i) / 1000F;

                // Display time in seconds and milliseconds (Column 2)
                traceRecordItems[traceRecordCount].SubItems[1] = rTime.ToString("N3");
                i += 4;

                // The record type byte sits 15 bytes past the cursor, at offset 19 of the record.
                // The 15 payload bytes in between are decoded according to this type.
                byte tmp = bytes[i + 15];
                if (tmp == 1)
                {
                    // This is weld state
                    function = "Weld State";

                    // Process weld state (Column 4)
                    tmp = bytes[i];
                    // Only the first payload byte is used. The cursor skips all 15 payload bytes
                    // so that it lands on the type byte.
                    i += (19 - 4);

                    // Weld state codes 0x00 to 0x0C map to named states, and any other code shows
                    // as "Error".
                    switch (tmp)
                    {
                        case 0x00:
                            value = "Idle";
                            break;
                        case 0x01:
                            value = "Setup";
                            break;
                        case 0x02:
                            value = "Preflow";
                            break;
                        case 0x03:
                            value = "Strike";
                            break;
                        case 0x04:
                            value = "Start";
                            break;
                        case 0x05:
                            value = "Upslope";
                            break;
                        case 0x06:
                            value = "Weld";
                            break;
                        case 0x07:
                            value = "Weld 2";
                            break;
                        case 0x08:
                            value = "DownSlope";
                            break;
                        case 0x09:
                            value = "Crater";
                            break;
                        case 0x0A:
                            value = "Burnback";
                            break;
                        case 0x0B:
                            value = "Postflow";
                            break;
                        case 0x0C:
                            value = "Restrike";
                            break;
                        default:
                            value = "Error";
                            break;
                    }
                }
                else if (tmp == 2 || tmp == 3)
                {
                    // I/O
                    function = (tmp == 2) ? "I/O In" : "I/O Out";

                    // Display I/O 12 bytes (Column 4)
                    for (int j = 0; j < 12; j++)
                    {
                        // Each of the 12 I/O bytes is shown as two hex digits followed by ", ", in
                        // buffer order.
                        value += bytes[i].ToString("X2") + ", ";
                        i++;
                    }

                    if (tmp == 2)
                    {
                        // After the loop i is 12 past the first I/O byte, so i - 10 reads payload
                        // bytes 2 and 3 as the job number in host byte order.
                        UInt16 data = BitConverter.ToUInt16(bytes, i - 10);
                        value += "  (Job=" + data.ToString() + ")";

                        // Bit 0 of the first input byte is tracked as the trigger. "Trigger On"
                        // and "Trigger Off" are appended only on a change relative to the previous
                        // input record in this buffer, not on every record with the bit set.
                        if (!triggered && ((bytes[i - 12] & 0x01) != 0))
                        {
                            value += "  Trigger On";
                            triggered = true;
                        }
                        if (triggered && ((bytes[i - 12] & 0x01) == 0))
                        {
                            value += "  Trigger Off";
                            triggered = false;
                        }
                    }

                    // Twelve I/O bytes plus these three make up the 15 payload bytes.
                    i += 3;
                }
                else if (tmp == 4)
                {
                    // A520 request
                    function = "A520 Rq";
                    // j counts how many of the seven optional 16-bit fields were present, so the
                    // unused slots can be skipped afterwards.
                    int j = 0;

                    tmp = bytes[i++];
                    value = "Set Mask=0x" + tmp.ToString("X2");
                    UInt16 data;
                    // Each mask bit marks one field present, in fixed order: mode, workpoint,
                    // trim, then WC1 to WC4. For example, mask 0x05 carries the mode and the trim,
                    // consuming four bytes.
                    if ((tmp & 1) != 0)
                    {
                        // Welding mode
                        data = BitConverter.ToUInt16(bytes, i);
                        data = Functions.conv_endian(data);
                        j++;
                        i += 2;
                        value += ", W.M.=" + data.ToString();
                    }
                    if ((tmp & 2) != 0)
                    {
                        // Workpoint
                        data = BitConverter.ToUInt16(bytes, i);
                        data = Functions.conv_endian(data);
                        j++;
                        i += 2;
                        value += ", WP=" + data.ToString();
                    }
                    if ((tmp & 4) != 0)
                    {
                        // Trim
                        data = BitConverter.ToUInt16(bytes, i);
                        data = Functions.conv_endian(data);
                        j++;
                        i += 2;
                        value += ", Trim=" + data.ToString();
                    }
                    if ((tmp & 8) != 0)
                    {
                        // WaveController1
                        data = BitConverter.ToUInt16(bytes, i);
                        data = Functions.conv_endian(data);
                        // Wave controller values are reinterpreted as signed 16-bit numbers, so
                        // 0xFF9C displays as -100.
                        short sdata = (short)data;
                        j++;
                        i += 2;
                        value += ", WC1=" + sdata.ToString();
                    }
                    if ((tmp & 16) != 0)
                    {
                        // WaveController2
                        data = BitConverter.ToUInt16(bytes, i);
                        data = Functions.conv_endian(data);
                        short sdata = (short)data;
                        j++;
                        i += 2;
                        value += ", WC2=" + sdata.ToString();
                    }
                    if ((tmp & 32) != 0)
                    {
                        // WaveController3
                        data = BitConverter.ToUInt16(bytes, i);
                        data = Functions.conv_endian(data);
                        short sdata = (short)data;
                        j++;
                        i += 2;
                        value += ", WC3=" + sdata.ToString();
                    }
                    if ((tmp & 64) != 0)
                    {
                        // WaveController4
                        data = BitConverter.ToUInt16(bytes, i);
                        data = Functions.conv_endian(data);
                        short sdata = (short)data;
                        j++;
                        i += 2;
                        value += ", WC4=" + sdata.ToString();
                    }                    

                    // The request payload is one mask byte plus seven 2-byte slots. Skipping the
                    // absent slots keeps it at 15 bytes; with mask 0x05, j is 2 and 10 bytes are
                    // skipped.
                    i += (7 - j) * 2;
                }
                else if (tmp == 5)
                {
                    // A520 response (synergic)
                    function = "A520 Rs";

                    // The response payload starts with a 2-byte synergic wire feed speed passed
                    // through Functions.conv_endian, followed by the error mask byte.
                    UInt16 data = BitConverter.ToUInt16(bytes, i);
                    data = Functions.conv_endian(data);
                    i += 2;
                    value = "Syn WFS=" + data.ToString();

                    int j = 0;

                    tmp = bytes[i++];
                    value += ", Error Mask=0x" + tmp.ToString("X2");
                    byte err;
                    if ((tmp & 1) != 0)
                    {
                        // Welding mode
                        j++;
                        err = bytes[i++];
                        value += ", W.M.=" + err.ToString("X2");
                    }
                    if ((tmp & 2) != 0)
                    {
                        // Workpoint
                        j++;
                        err = bytes[i++];
                        // Per-field error byte 4 is shown as "Hi Lim" and 5 as "Lo Lim". Any other
                        // value is shown in hex.
                        if (err == 4)
                            value += ", WP=Hi Lim";
                        else if (err == 5)
                            value += ", WP=Lo Lim";
                        else
                            value += ", WP=" + err.ToString("X2");
                    }
                    if ((tmp & 4) != 0)
                    {
                        // Trim
                        j++;
                        err = bytes[i++];
                        if (err == 4)
                            value += ", Trim=Hi Lim";
                        else if (err == 5)
                            value += ", Trim=Lo Lim";
                        else
                            value += ", Trim=" + err.ToString("X2");
                    }
                    if ((tmp & 8) != 0)
                    {
                        // WaveController1
                        j++;
                        err = bytes[i++];
                        if (err == 4)
                            value += ", WC1=Hi Lim";
                        else if (err == 5)
                            value += ", WC1=Lo Lim";
                        else
                            value += ", WC1=" + err.ToString("X2");
                    }
                    if ((tmp & 16) != 0)
                    {
                        // WaveController2
                        j++;
                        err = bytes[i++];
                        if (err == 4)
                            value += ", WC2=Hi Lim";
                        else if (err == 5)
                            value += ", WC2=Lo Lim";
                        else
                            value += ", WC2=" + err.ToString("X2");
                    }
                    if ((tmp & 32) != 0)
                    {
                        // WaveController3
                        j++;
                        err = bytes[i++];
                        if (err == 4)
                            value += ", WC3=Hi Lim";
                        else if (err == 5)
                            value += ", WC3=Lo Lim";
                        else
                            value += ", WC3=" + err.ToString("X2");
                    }
                    if ((tmp & 64) != 0)
                    {
                        // WaveController4
                        j++;
                        err = bytes[i++];
                        if (err == 4)
                            value += ", WC4=Hi Lim";
                        else if (err == 5)
                            value += ", WC4=Lo Lim";
                        else
                            value += ", WC4=" + err.ToString("X2");
                    }                    

                    // Two WFS bytes, one mask byte and 12 bytes of error slots total 15. Each
                    // present field used one slot, so 12 - j remain; for example, mask 0x02 leaves
                    // 11 to skip.
                    i += 12 - j;
                }
                else if (tmp == 6)
                {
                    // Set WFS
                    function = "Set WFS";

                    // Display WFS (Column 4)
                    UInt16 data = BitConverter.ToUInt16(bytes, i);
                    // Unlike the A520 fields, this value is read in host byte order without
                    // Functions.conv_endian.
                    value = data.ToString();

                    i += (19 - 4);
                }
                else if ((tmp >= 7) && (tmp <= 12))
                {
                    // Output states
                    switch (tmp)
                    {
                        // Output state records carry no value. Only the type byte selects the
                        // function text, and the payload is skipped whole.
                        case 7:
                            function = "WC Output On";
                            break;
                        case 8:
                            function = "WC Output Off";
                            break;
                        case 9:
                            function = "WD Motor On";
                            break;
                        case 10:
                            function = "WD Motor Off";
                            break;
                        case 11:
                            function = "Gas On";
                            break;
                        case 12:
                            function = "Gas Off";
                            break;
                    }

                    i += (19 - 4);
                }
                else if (tmp == 13)
                {
                    // Arc State
                    function = "Arc Status";

                    // The arc status is shown as the raw 16-bit number read in host byte order.
                    UInt16 data = BitConverter.ToUInt16(bytes, i);
                    value = data.ToString();

                    i += (19 - 4);
                }
                else if (tmp == 14)
                {
                    // Alarm Event
                    function = "Event";

                    // Display alarm (Column 4)
                    value = string.Empty;
                    // The alarm layout is one address byte, one skipped byte, a 2-byte code passed
                    // through Functions.conv_endian and shown as four hex digits, four data bytes,
                    // and a 2-byte class.
                    tmp = bytes[i];
                    value += "AL Addr=" + tmp.ToString();
                    i += 2;
                    UInt16 data = BitConverter.ToUInt16(bytes, i);
                    data = Functions.conv_endian(data);
                    value += ", Code=" + data.ToString("X4");
                    i += 2;
                    value += ", Data=";
                    for (int j = 0; j < 4; j++)
                    {
                        value += bytes[i].ToString("X2") + ", ";
                        i++;
                    }
                    value += " AL Class=";
                    // The class is read in host byte order, and the cursor then skips the
                    // remaining 7 payload bytes to reach offset 19.
                    data = BitConverter.ToUInt16(bytes, i);
                    value += data.ToString();
                    i += (19 - 12);
                }
                else if (tmp == 15)
                {
                    // AnyBus Status
                    function = "Anybus";

                    // The status byte is shown in hex, with a text appended for each set bit among
                    // 0x01, 0x02, 0x40 and 0x80. Several texts can appear together.
                    tmp = bytes[i];
                    i += (19 - 4);
                    
                    value = "Value = 0x" + tmp.ToString("X2");
                    if ((tmp & 1) != 0)
                        value += " - Bad Job #";
                    if ((tmp & 2) != 0)
                        value += " - WP or Trim Units";
                    if ((tmp & 128) != 0)
                        value += " - Module Off-Line";
                    if ((tmp & 64) != 0)
                        value += " - An Object is Faulted";
                }
                else if (tmp == 16)
                {
                    // Job Number
                    function = "Job No";

                    // The job number is read in host byte order before the cursor skips the
                    // payload.
                    UInt16 data = BitConverter.ToUInt16(bytes, i);
                    i += (19 - 4);

                    value = data.ToString();
                }

                // The function text selects the colour name stored in ForeColor[2]. A record whose
                // type matched none of the branches above keeps an empty function and gets black.
                switch (function)
                {
                    case "Weld State":
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.Blue.Name;
                        break;
                    case "A520 Rq":
                    case "A520 Rs":
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.MediumSeaGreen.Name;
                        break;
                    case "I/O Out":
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.DarkSlateGray.Name;
                        break;
                    case "Anybus":
                    case "Event":
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.Red.Name;
                        break;
                    case "Arc Status":
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.DarkOrange.Name;
                        break;
                    case "Set WFS":
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.MediumSeaGreen.Name;
                        break;
                    case "Gas On":
                    case "Gas Off":
                    case "WC Output On":
                    case "WC Output Off":
                    case "WD Motor On":
                    case "WD Motor Off":
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.Brown.Name;
                        break;
                    case "Job No":
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.BlueViolet.Name;
                        break;
                    default:
                        traceRecordItems[traceRecordCount].ForeColor[2] = System.Drawing.Color.Black.Name;
                        break;
                }

                // The background alternates by row number: even rows get WhiteSmoke and odd rows
                // the system window colour.
                if ((traceRecordCount % 2) == 0)
                    traceRecordItems[traceRecordCount].BackColor[3] = System.Drawing.Color.WhiteSmoke.Name;
                else
                    traceRecordItems[traceRecordCount].BackColor[3] = System.Drawing.SystemColors.Window.Name;

                // Column 1 holds the time set earlier, column 2 the function and column 3 the
                // decoded value.
                traceRecordItems[traceRecordCount].SubItems[2] = function;
                traceRecordItems[traceRecordCount].SubItems[3] = value;
                // Steps past the type byte, so each record occupies 20 bytes: 4 bytes of time, 15
                // of payload and 1 of type.
                i++;
                // traceRecordCount is shared across calls and is not reset here. A later buffer
                // appends after the rows of earlier ones, and traceRecordItems must have room for
                // every row written.
                ++traceRecordCount;
            }
        }

        /// <summary>
        /// Resets the job settings view so that only the first job setup entry is shown, using its
        /// raw value as the display value.
        /// </summary>
        public void DisplayUnformattedData()
        {
            // Display all the parameters for this job selection
            for (int i = 0; i < 90; i++)
            {
                jobSettingsItems[i].SubItems[0] = string.Empty;
                jobSettingsItems[i].SubItems[1] = string.Empty;
            }

            // First clear the existing entry
            for (int i = 0; i < 80; i++)
            {
                // Display values for the first 80 setup entries are reset to their raw values, and
                // every index slot is set to 0xFF.
                jobSetupInfoList[i].display_value = jobSetupInfoList[i].value;
                jobSetupInfoIndex[i] = 0xFF;
            }

            // Only slot 0 is mapped back, so row 0 of the 90 cleared rows shows entry 0's name and
            // value.
            jobSetupInfoIndex[0] = 0x00;
            jobSettingsItems[0].SubItems[0] = jobSetupInfoList[0].dsply_Name;
            jobSettingsItems[0].SubItems[1] = jobSetupInfoList[0].display_value;
        }

        /// <summary>
        /// Reads the descriptor, relevant mask, dependency flags and per-parameter limits, units,
        /// decimal places and names for one weld mode into the shared mode fields. Returns 1 on
        /// success. Returns -1 when there is no connection or any exception occurs, in which case
        /// fields written before the failure keep their new values.
        /// </summary>
        public int GetWeldModeInfo(UInt16 weldMode)
        {
            byte[] tmpBytes = new byte[2];
            byte[] receivebuff = new byte[255];
            byte[] Parameter = new byte[4];
            byte[] readData = new byte[60];
            byte[] tempReadData = new byte[60];
            // The initial value is always replaced before use, because every iteration that
            // reaches the trim-info request has set setNumber in its switch case.
            ushort setNumber = 517;

            if (GARSAREXHelper.BLConnection == null)
                return -1;

            try
            {
                // Get weld mode descriptor and workpoint/trim dependencies
                ushort tmp = weldMode;
                // The weld mode is sent big-endian: mode 0x0123 becomes the bytes 0x01, 0x23.
                tmpBytes[1] = (byte)(tmp & 0x00FF);
                tmpBytes[0] = (byte)((tmp & 0xFF00) >> 8);

                receivebuff = GARSAREXHelpers.Action.WeldControllerReadModeData(tmpBytes);

                // The 1st four bytes are the weld mode descriptor
                UInt32 tmpU32 = receivebuff[3] + ((UInt32)receivebuff[2] << 8) + ((UInt32)receivebuff[1] << 16) + ((UInt32)receivebuff[0] << 24);
                // The descriptor and the relevant mask are each assembled big-endian from four
                // consecutive response bytes.
                modeDescriptor = tmpU32;

                // The 2nd four bytes are the relevant mask for the weld mode
                tmpU32 = receivebuff[7] + ((UInt32)receivebuff[6] << 8) + ((UInt32)receivebuff[5] << 16) + ((UInt32)receivebuff[4] << 24);
                modeRelevantMask = tmpU32;

                // The 15,16,17,18,19 bytes are the WP/Trim dependancy flags
                modeAndWorkpointDependant = 0;
                // Response bytes 14 to 18 each set one of bits 0x01 to 0x10 when non-zero.
                // CheckItemLimits tests these bits with 0x1F to decide whether to fetch
                // workpoint-relative limits.
                if (receivebuff[14] != 0)
                    modeAndWorkpointDependant |= 0x01;
                if (receivebuff[15] != 0)
                    modeAndWorkpointDependant |= 0x02;
                if (receivebuff[16] != 0)
                    modeAndWorkpointDependant |= 0x04;
                if (receivebuff[17] != 0)
                    modeAndWorkpointDependant |= 0x08;
                if (receivebuff[18] != 0)
                    modeAndWorkpointDependant |= 0x10;

                // Six parameters are considered in order: workpoint, trim, then wave controllers 1
                // to 4, selected by relevant-mask bits 0x01, 0x02, 0x10, 0x20, 0x40 and 0x80.
                for (int i = 0; i < 6; i++)
                {
                    // A continue inside this switch skips the rest of the for-loop iteration. A
                    // parameter whose mask bit is clear is never requested, and its fields keep
                    // their previous values.
                    switch (i)
                    {
                        case 0:
                            if ((modeRelevantMask & 0x0001) != 0)
                                setNumber = 0x0205;
                            else
                                continue;
                            break;
                        case 1:
                            if ((modeRelevantMask & 0x0002) != 0)
                                setNumber = 0x0206;
                            else
                                continue; ;
                            break;
                        case 2:
                            if ((modeRelevantMask & 0x0010) != 0)
                                setNumber = 0x0207;
                            else
                                continue;
                            break;
                        case 3:
                            if ((modeRelevantMask & 0x0020) != 0)
                                setNumber = 0x0208;
                            else
                                continue;
                            break;
                        case 4:
                            if ((modeRelevantMask & 0x0040) != 0)
                                setNumber = 0x0209;
                            else
                                continue;
                            break;
                        case 5:
                            if ((modeRelevantMask & 0x0080) != 0)
                                setNumber = 0x020A;
                            else
                                continue;
                            break;
                    }

                    // Get workpoint and trim names. units...
                    tmp = Convert.ToUInt16(weldMode);
                    // The request carries the set number in bytes 0-1 and the weld mode in bytes
                    // 2-3, both big-endian.
                    Parameter[1] = (byte)(setNumber & 0x00FF);
                    Parameter[0] = (byte)((setNumber & 0xFF00) >> 8);
                    Parameter[3] = (byte)(tmp & 0x00FF);
                    Parameter[2] = (byte)((tmp & 0xFF00) >> 8);
                    // Response layout: high limit in bytes 0-1 and low limit in bytes 2-3, both
                    // big-endian; units in byte 4; decimal places in byte 5; a 17-byte name from
                    // byte 6.
                    tempReadData = GARSAREXHelpers.Action.WeldControllerReadTrimInfo(Parameter);

                    switch (i)
                    {
                        case 0:
                            // Workpoint limits are stored unsigned, while trim and wave controller
                            // limits are cast to short and can be negative.
                            modeWorkpointHigh = (ushort)(tempReadData[1] + (tempReadData[0] << 8));
                            modeWorkpointLow = (ushort)(tempReadData[3] + (tempReadData[2] << 8));
                            modeWorkpointDecimalPlaces = tempReadData[5];
                            modeWorkpointUnits = tempReadData[4];

                            for (int j = 0; j < 17; j++)
                                readData[j] = tempReadData[j + 6];

                            // readData is 60 bytes, but only its first 17 are overwritten, so the
                            // decoded string also carries leftover bytes. The loop below reads
                            // only the first 17 characters.
                            modeWorkpointName = System.Text.Encoding.ASCII.GetString(readData);
                            string tmpStr = string.Empty;
                            for (int j = 0; j < 17; j++)
                            {
                                // Only characters above a space are kept, which drops NULs and
                                // other control characters and also inner spaces. For example,
                                // "Wire Feed" padded with NULs becomes "WireFeed".
                                if (modeWorkpointName[j] > ' ')
                                    tmpStr += modeWorkpointName[j].ToString();
                            }
                            modeWorkpointName = tmpStr;
                            break;

                        case 1:
                            // Combining 0xFF and 0x9C gives 65436, and the cast to short stores
                            // -100.
                            modeTrimHi = (short)(tempReadData[1] + (tempReadData[0] << 8));
                            modeTrimLow = (short)(tempReadData[3] + (tempReadData[2] << 8));
                            modeTrimDecimalPlaces = tempReadData[5];
                            modeTrimUnits = tempReadData[4];

                            for (int j = 0; j < 17; j++)
                                readData[j] = tempReadData[j + 6];

                            modeTrimName = System.Text.Encoding.ASCII.GetString(readData);
                            tmpStr = string.Empty;
                            for (int j = 0; j < 17; j++)
                            {
                                if (modeTrimName[j] > ' ')
                                    tmpStr += modeTrimName[j].ToString();
                            }
                            modeTrimName = tmpStr;
                            break;

                        case 2:
                            modeWaveController1Hi = (short)(tempReadData[1] + (tempReadData[0] << 8));
                            modeWaveController1Low = (short)(tempReadData[3] + (tempReadData[2] << 8));
                            modeWaveController1DecimalPlaces = tempReadData[5];
                            modeWaveController1Units = tempReadData[4];

                            for (int j = 0; j < 17; j++)
                                readData[j] = tempReadData[j + 6];

                            modeWaveController1Name = System.Text.Encoding.ASCII.GetString(readData);
                            tmpStr = string.Empty;
                            for (int j = 0; j < 17; j++)
                            {
                                if (modeWaveController1Name[j] > ' ')
                                    tmpStr += modeWaveController1Name[j].ToString();
                            }
                            modeWaveController1Name = tmpStr;
                            break;

                        case 3:
                            modeWaveController2Hi = (short)(tempReadData[1] + (tempReadData[0] << 8));
                            modeWaveController2Low = (short)(tempReadData[3] + (tempReadData[2] << 8));
                            modeWaveController2DecimalPlaces = tempReadData[5];
                            modeWaveController2Units = tempReadData[4];

                            for (int j = 0; j < 17; j++)
                                readData[j] = tempReadData[j + 6];

                            modeWaveController2Name = System.Text.Encoding.ASCII.GetString(readData);
                            tmpStr = string.Empty;
                            for (int j = 0; j < 17; j++)
                            {
                                if (modeWaveController2Name[j] > ' ')
                                    tmpStr += modeWaveController2Name[j].ToString();
                            }
                            modeWaveController2Name = tmpStr;
                            break;

                        case 4:
                            modeWaveController3Hi = (short)(tempReadData[1] + (tempReadData[0] << 8));
                            modeWaveController3Low = (short)(tempReadData[3] + (tempReadData[2] << 8));
                            modeWaveController3DecimalPlaces = tempReadData[5];
                            modeWaveController3Units = tempReadData[4];

                            for (int j = 0; j < 17; j++)
                                readData[j] = tempReadData[j + 6];

                            modeWaveController3Name = System.Text.Encoding.ASCII.GetString(readData);
                            tmpStr = string.Empty;
                            for (int j = 0; j < 17; j++)
                            {
                                if (modeWaveController3Name[j] > ' ')
                                    tmpStr += modeWaveController3Name[j].ToString();
                            }
                            modeWaveController3Name = tmpStr;
                            break;

                        case 5:
                            modeWaveController4Hi = (short)(tempReadData[1] + (tempReadData[0] << 8));
                            modeWaveController4Low = (short)(tempReadData[3] + (tempReadData[2] << 8));
                            modeWaveController4DecimalPlaces = tempReadData[5];
                            modeWaveController4Units = tempReadData[4];

                            for (int j = 0; j < 17; j++)
                                readData[j] = tempReadData[j + 6];

                            modeWaveController4Name = System.Text.Encoding.ASCII.GetString(readData);
                            tmpStr = string.Empty;
                            for (int j = 0; j < 17; j++)
                            {
                                if (modeWaveController4Name[j] > ' ')
                                    tmpStr += modeWaveController4Name[j].ToString();
                            }
                            modeWaveController4Name = tmpStr;
                            break;
                    }
                }

                // Reached only if every requested parameter was read without an exception.
                return 1;
            }
            catch (Exception)
            {
                // Any failure, including a response array shorter than the indexes read above, is
                // reported as -1 without detail.
                return -1;
            }
        }

        /// <summary>
        /// Overwrites the trim and four wave controller limits with values valid at the given
        /// workpoint for the given weld mode. With no connection it returns without changes. Any
        /// exception is swallowed, so on failure the limits keep their earlier values or are only
        /// partly updated, and the caller is not told.
        /// </summary>
        public void GetSynergicRange(ushort weldMode, ushort workpoint)
        {
            byte[] parameter = new byte[4];
            byte[] receivebuff = new byte[40];

            if (GARSAREXHelper.BLConnection == null)
                return;

            // This request puts the workpoint in bytes 0-1 and the weld mode in bytes 2-3, both
            // big-endian. That is the reverse of the order used by the trim-info request in
            // GetWeldModeInfo.
            ushort tmp = workpoint;
            parameter[1] = (byte)(tmp & 0x00FF);
            parameter[0] = (byte)((tmp & 0xFF00) >> 8);
            tmp = weldMode;
            parameter[3] = (byte)(tmp & 0x00FF);
            parameter[2] = (byte)((tmp & 0xFF00) >> 8);

            try
            {
                // The response is read as 6-byte groups, one per parameter: trim at offset 0 and
                // wave controllers 1 to 4 at offsets 6, 12, 18 and 24. Bytes 4-5 of each group are
                // not used here.
                receivebuff = GARSAREXHelpers.Action.WeldControllerGetWorkpointRelativeLimits(parameter);

                // In this response the low limit comes first and the high limit second, whereas
                // GetWeldModeInfo reads high before low.
                modeTrimLow = (short)(receivebuff[1] + (receivebuff[0] << 8));
                modeTrimHi = (short)(receivebuff[3] + (receivebuff[2] << 8));

                modeWaveController1Low = (short)(receivebuff[7] + (receivebuff[6] << 8));
                modeWaveController1Hi = (short)(receivebuff[9] + (receivebuff[8] << 8));

                modeWaveController2Low = (short)(receivebuff[13] + (receivebuff[12] << 8));
                modeWaveController2Hi = (short)(receivebuff[15] + (receivebuff[14] << 8));

                modeWaveController3Low = (short)(receivebuff[19] + (receivebuff[18] << 8));
                modeWaveController3Hi = (short)(receivebuff[21] + (receivebuff[20] << 8));

                modeWaveController4Low = (short)(receivebuff[25] + (receivebuff[24] << 8));
                modeWaveController4Hi = (short)(receivebuff[27] + (receivebuff[26] << 8));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Allocates 1000 job rows, each created with size 10. Sub-items 0 to 8 are blanked, and
        /// column 0 then gets the 1-based job number.
        /// </summary>
        public void CreateJobsList()
        {
            for (int index = 0; index < 1000; index++)
            {
                JobItems[index] = new JobItem(Convert.ToInt32(10));
                int subIndex = 0;
                for (; subIndex < 9; subIndex++)
                    JobItems[index].SubItems[subIndex] = string.Empty;

                subIndex = index + 1;
                // Row index 0 is labelled "1" and row 999 is labelled "1000".
                JobItems[index].SubItems[0] = subIndex.ToString();
            }
        }

        /// <summary>
        /// Allocates 100 group rows, each created with size 4. Sub-items 0 to 2 are blanked, and
        /// column 0 gets the 1-based group number.
        /// </summary>
        public void CreateJobsInGroupList()
        {
            for (int index = 0; index < 100; index++)
            {
                groupItems[index] = new GroupItems(Convert.ToInt32(4));
                for (int subIndex = 0; subIndex < 3; subIndex++)
                    groupItems[index].SubItems[subIndex] = string.Empty;

                // Row index 0 is labelled "1" and row 99 is labelled "100".
                groupItems[index].SubItems[0] = (index + 1).ToString();
            }
        }
    }
}
