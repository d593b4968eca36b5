/*
 * Builds a comma-separated text report of a weld job's setup values and writes it row by row to a
 * StreamWriter the caller supplies. The weld mode number in the first list entry is checked with
 * GetWeldModeInfo before anything else. Every later row then reads the mode* fields for its
 * parameter names, units, decimal places and which rows appear. The job is read as eight steps,
 * each built around a workpoint entry. Each checked row calls CheckItemLimits, then may apply the
 * wire feed speed metric conversion, then inserts the decimal point, and only then writes. Fixed
 * rows with literal bounds, optional phase generator rows and up to two user rows decoded from the
 * rq bytes complete the report.
 */
using System;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;

namespace PowerWaveManager.BusinessLogic
{
    public partial class AnyBusClass
    {
        /// <summary>
        /// Writes one comma-separated row per job setup item to streamWriter, reading
        /// jobSetupInfoList by fixed index. Checked rows have seven fields: display name, parameter
        /// name, value, unit, limitString, quadString and the in-limit text. The writer is neither
        /// flushed nor closed here, so the caller owns it and its disposal. rq is read only when
        /// format is not 1.
        /// </summary>
        public void PrintData(StreamWriter streamWriter, byte[] rq, UInt16 format)
        {
            // These three strings start empty because C# requires ref arguments to be definitely
            // assigned before the call. From then on they are shared by every checked row. Each
            // row prints whatever the most recent CheckItemLimits call left in them, so every
            // checked row needs its own call just before it.
            string printString;
            string limitString = string.Empty;
            string quadString = string.Empty;
            // inLimitString is the last field of checked rows. The six-field rows for index 66 and
            // the phase generator items have no matching column and end at their second bound.
            string inLimitString = string.Empty;

            // valueString is overwritten from a list entry before every read, so this empty start
            // value never reaches the report.
            string valueString = string.Empty;
            // Convert.ToUInt16 parses the stored text with the current culture. Text that is not a
            // whole number throws FormatException, and a negative number or one above 65535 throws
            // OverflowException, before anything is written. A null string parses to 0.
            UInt16 weldModeNum = Convert.ToUInt16(jobSetupInfoList[0].value2);

            // A result of -1 ends the report after one error row. No step rows, no phase-generator
            // rows and no user values are written, and rq is never read. Every mode* field used
            // below is read only after this lookup has returned something other than -1.
            if (GetWeldModeInfo(weldModeNum) == -1)
            {
                // The error row prints the parsed number rather than the stored text, so leading
                // zeros or spaces in the stored text do not appear.
                printString = jobSetupInfoList[0].dsply_Name + ", , " + weldModeNum + ", *** Error, Weld Mode Not Found ***";
                // This error row has four fields rather than seven, and the method returns right
                // after it, so it is the only row this method writes in that case.
                streamWriter.WriteLine(printString);
                return;
            }

            // The stored text is printed as it is. The parsed weldModeNum is used only for the
            // lookups and for the error row.
            printString = jobSetupInfoList[0].dsply_Name + ", , " + jobSetupInfoList[0].value2;
            // The weld mode row has three fields: the display name, an empty parameter name and
            // the stored text. It has no unit, limits or in-limit text.
            streamWriter.WriteLine(printString);

            // These rows are not checked against anything. The limits 65535 and 0 and the text "In
            // Limit" are fixed whatever the value holds. The larger number sits in the column
            // where checked rows put limitString, and the smaller one where they put quadString.
            printString = jobSetupInfoList[1].dsply_Name + ", , " + jobSetupInfoList[1].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            printString = printString + "In Limit";
            // Neither fixed row touches limitString, quadString or inLimitString, so they are
            // still empty when the first CheckItemLimits call below receives them.
            streamWriter.WriteLine(printString);

            // Index 2 uses the same fixed layout as index 1, and both rows come before the first
            // workpoint at index 3.
            printString = jobSetupInfoList[2].dsply_Name + ", , " + jobSetupInfoList[2].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            printString = printString + "In Limit";
            streamWriter.WriteLine(printString);

            // Item 0 is the workpoint, so its own value goes in as both the reference and the
            // checked value. Items 1 to 6 below pass the workpoint value of their own step as the
            // third argument. For a step whose workpoint sits at index w, the trim is at w+1, wave
            // controllers 1 to 4 are at w+2 to w+5, and item 6 is at w+6. For example, w = 11
            // gives trim 12 and item 6 at 17.
            CheckItemLimits(0, weldModeNum, jobSetupInfoList[3].value2, jobSetupInfoList[3].value2, ref limitString, ref quadString, ref inLimitString);
            // valueString is reloaded from the stored text for every row, so padding, decimal
            // points and conversion never carry over from the previous row. Only the three ref
            // strings persist between rows.
            valueString = jobSetupInfoList[3].value2;

            // Conversion needs both the user flag and workpoint unit code 34. The two limit
            // strings are converted along with the value, so the value and its limits on one row
            // stay in the same units.
            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                // quadString goes through the same conversion, with the same second argument 0 as
                // the value and limitString, so all three numeric columns of this row change
                // together.
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            // The stored value is treated as an integer with implied decimals, and the point is
            // inserted counting from the right. With 2 places, "1234" becomes "12.34". A
            // one-character value first gets a leading zero, so with 1 place "5" becomes "0.5",
            // and with 2 places it becomes ".05". This runs after the metric conversion, on the
            // converted text. If the places exceed the padded length, including an empty value,
            // Insert gets a negative index and throws ArgumentOutOfRangeException.
            if (modeWorkpointDecimalPlaces != 0)
            {
                // If value2 is null and the places are nonzero, reading Length throws
                // NullReferenceException. With zero places the same null would simply print as an
                // empty field.
                if (valueString.Length == 1)
                {
                    // Only one zero is ever added. With 3 places, "7" becomes "07" and Insert(-1)
                    // throws, while a stored "007" has length 3 and prints as ".007".
                    valueString = "0" + valueString;
                }

                // Insert counts from the left, so subtracting the places from the length puts the
                // point that many characters from the right. For "305" with 1 place, Insert(2,
                // ".") gives "30.5". With 3 places it is Insert(0, ".") and gives ".305".
                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            // The unit text here follows convertWireFeedSpeedToMetric alone, while the conversion
            // above also requires unit code 34.
            printString = jobSetupInfoList[3].dsply_Name + ", " + modeWorkpointName + ", " + 
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(modeWorkpointUnits, true) : GetUnitString(modeWorkpointUnits, false));
            // The field order is fixed at limitString, then quadString, then inLimitString. Any
            // reader of the report relies on this order and on the seven-field layout.
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            // Each row is written as soon as it is built. An exception in a later row leaves every
            // earlier row already handed to the writer.
            streamWriter.WriteLine(printString);

            // Bit 2 of modeRelevantMask enables the trim row, and bits 16, 32, 64 and 128 enable
            // wave controllers 1 to 4. A cleared bit leaves the row out entirely rather than
            // writing an empty one, so the number of rows per step depends on the weld mode. No
            // other mask bits are tested in this method.
            if ((modeRelevantMask & 2) != 0)
            {
                // Item index 1 is the trim. The third argument is the step's workpoint value from
                // index 3, not the trim value itself.
                CheckItemLimits(1, weldModeNum, jobSetupInfoList[3].value2, jobSetupInfoList[4].value2, ref limitString, ref quadString, ref inLimitString);
                // The trim text at index 4 is read raw. CheckItemLimits above was given this same
                // unscaled text together with the workpoint text at index 3.
                valueString = jobSetupInfoList[4].value2;

                // Trim rows use modeTrimDecimalPlaces for the point and are never converted to
                // metric, whatever the flag. For example, with 1 place a stored "12" prints as
                // "1.2".
                if (modeTrimDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    // With 2 trim places, a two-character value is not padded, so "95" becomes
                    // ".95" with no leading zero. A one-character "5" is padded first and becomes
                    // ".05".
                    valueString = valueString.Insert((valueString.Length - modeTrimDecimalPlaces), ".");
                }

                // modeTrimUnits is looked up with the non-metric flag, which matches the trim
                // value, since it is never converted.
                printString = jobSetupInfoList[4].dsply_Name + ", " + modeTrimName + ", " +
                              valueString + ", " + GetUnitString(modeTrimUnits, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                // When mask bit 2 is clear, this whole block is skipped. The next checked row's
                // CheckItemLimits call replaces the ref strings, so nothing from the workpoint row
                // reaches a later row.
                streamWriter.WriteLine(printString);
            }

            // For example, a mask of 146 (2 + 16 + 128) gives the trim, wave controller 1 and wave
            // controller 4 rows in each of the first seven steps, and only the trim in the step at
            // index 58.
            if ((modeRelevantMask & 16) != 0)
            {
                // Item 2 is wave controller 1. It has its own name, unit code and decimal places,
                // so the same stored digits can print differently from the trim or workpoint
                // columns.
                CheckItemLimits(2, weldModeNum, jobSetupInfoList[3].value2, jobSetupInfoList[5].value2, ref limitString, ref quadString, ref inLimitString);
                // Wave controller 1 at index 5 has no metric conversion step, so
                // convertWireFeedSpeedToMetric changes neither its value, its limits nor its unit
                // text.
                valueString = jobSetupInfoList[5].value2;

                // Wave controller 1 has its own decimal places. The same stored "123" prints as
                // "12.3" with 1 place here and "1.23" with 2 places in a row that uses 2.
                if (modeWaveController1DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    // With 3 places, a stored "2500" becomes "2.500". Trailing zeros stay because
                    // the text is split and never parsed.
                    valueString = valueString.Insert((valueString.Length - modeWaveController1DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[5].dsply_Name + ", " + modeWaveController1Name + ", " +
                                 valueString + ", " + GetUnitString(modeWaveController1Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            // Bit 32 is tested on its own, separate from bit 16, so wave controller 2 can appear
            // without wave controller 1.
            if ((modeRelevantMask & 32) != 0)
            {
                // Item 3 is wave controller 2 at w+4, gated by mask bit 32.
                CheckItemLimits(3, weldModeNum, jobSetupInfoList[3].value2, jobSetupInfoList[6].value2, ref limitString, ref quadString, ref inLimitString);
                // Index 6 holds wave controller 2 for the first step. It is read only when bit 32
                // is set, so with the bit clear its stored text is neither parsed nor printed.
                valueString = jobSetupInfoList[6].value2;

                if (modeWaveController2DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    // With 1 place, a stored "0" is padded to "00" and prints as "0.0".
                    valueString = valueString.Insert((valueString.Length - modeWaveController2DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[6].dsply_Name + ", " + modeWaveController2Name + ", " +
                                 valueString + ", " + GetUnitString(modeWaveController2Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            // If bit 64 is set while bits 16 and 32 are clear, wave controller 3 follows the trim
            // or workpoint row directly, with no blank rows for the controllers that are left out.
            if ((modeRelevantMask & 64) != 0)
            {
                // Item 4 is wave controller 3 at w+5, gated by mask bit 64.
                CheckItemLimits(4, weldModeNum, jobSetupInfoList[3].value2, jobSetupInfoList[7].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[7].value2;

                if (modeWaveController3DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    // With 1 place, "50" becomes "5.0" and "5" becomes "0.5". Only the
                    // one-character case is padded.
                    valueString = valueString.Insert((valueString.Length - modeWaveController3DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[7].dsply_Name + ", " + modeWaveController3Name + ", " +
                                 valueString + ", " + GetUnitString(modeWaveController3Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 128) != 0)
            {
                // Item 5 is wave controller 4 at w+6, gated by mask bit 128.
                CheckItemLimits(5, weldModeNum, jobSetupInfoList[3].value2, jobSetupInfoList[8].value2, ref limitString, ref quadString, ref inLimitString);

                // Index 8 holds wave controller 4, the last masked entry of the first step. The
                // item-6 entry at index 9 follows it whether or not this row is printed.
                valueString = jobSetupInfoList[8].value2;

                if (modeWaveController4DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    // With 4 places, a four-character value needs no padding and gets the point at
                    // its start, so "1000" becomes ".1000".
                    valueString = valueString.Insert((valueString.Length - modeWaveController4DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[8].dsply_Name + ", " + modeWaveController4Name + ", " +
                                 valueString + ", " + GetUnitString(modeWaveController4Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);

            }

            // Item 6 at index 9 closes the first step and is checked against that step's workpoint
            // at index 3. This row's unit code is fixed at 34, while the conversion above still
            // depends on modeWorkpointUnits.
            CheckItemLimits(6, weldModeNum, jobSetupInfoList[3].value2, jobSetupInfoList[9].value2, ref limitString, ref quadString, ref inLimitString);
            // Index 9 is the item-6 row of the first step. It has no mask or descriptor test, so
            // it is written for every weld mode the lookup accepts.
            valueString = jobSetupInfoList[9].value2;

            // This conversion is gated on modeWorkpointUnits even though the unit written on this
            // row is always code 34. Both conditions must hold before the value and its limits are
            // converted.
            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            // The parameter-name field is left empty on item-6 rows, which keeps their column
            // count equal to that of the named rows.
            if (modeWorkpointDecimalPlaces != 0)
            {
                // Item-6 rows take their places from modeWorkpointDecimalPlaces rather than a
                // setting of their own, so an item-6 value and a workpoint value with the same
                // digits print the same way.
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                // For example, without metric conversion and with 2 workpoint places, a stored
                // item-6 value "40" prints as ".40" and "400" prints as "4.00".
                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[9].dsply_Name + ", , " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(34, true) : GetUnitString(34, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            // The first step ends here. Between four and nine rows are written for it: indexes 1,
            // 2, 3 and 9 every time, plus up to five rows for indexes 4 to 8 chosen by the mask.
            streamWriter.WriteLine(printString);

            // The step whose workpoint is at index 11 starts here with one fixed, unchecked row at
            // index 10.
            printString = jobSetupInfoList[10].dsply_Name + ", , " + jobSetupInfoList[10].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            // Index 10 is the fixed row that opens the second step. It is built like indexes 1 and
            // 2, with unit code 17, bounds 65535 and 0, and the text In Limit.
            printString = printString + "In Limit";
            streamWriter.WriteLine(printString);
            // CheckItemLimits for the workpoint at index 11 overwrites the three ref strings left
            // by the item-6 row of the previous step.
            CheckItemLimits(0, weldModeNum, jobSetupInfoList[11].value2, jobSetupInfoList[11].value2, ref limitString, ref quadString, ref inLimitString);
            // The second step reads its workpoint at index 11 and passes that text as the
            // reference for every checked row up to index 17.
            valueString = jobSetupInfoList[11].value2;

            // This repeats the first step's condition unchanged. Every checked workpoint and
            // item-6 row in the method has its own copy of this test.
            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                // With 1 workpoint place and no conversion, a second-step workpoint stored as
                // "2750" prints as "275.0".
                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[11].dsply_Name + ", " + modeWorkpointName + ", " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(modeWorkpointUnits, true) : GetUnitString(modeWorkpointUnits, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            // This write does not depend on the mask, so every step writes at least its workpoint
            // row.
            streamWriter.WriteLine(printString);

            if ((modeRelevantMask & 2) != 0)
            {
                // Every checked call in this step passes index 11 as its third argument. Moving a
                // step's workpoint means updating the reference in all of that step's calls, not
                // just the workpoint call.
                CheckItemLimits(1, weldModeNum, jobSetupInfoList[11].value2, jobSetupInfoList[12].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[12].value2;

                if (modeTrimDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeTrimDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[12].dsply_Name + ", " + modeTrimName + ", " +
                                  valueString + ", " + GetUnitString(modeTrimUnits, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 16) != 0)
            {
                CheckItemLimits(2, weldModeNum, jobSetupInfoList[11].value2, jobSetupInfoList[13].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[13].value2;

                if (modeWaveController1DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController1DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[13].dsply_Name + ", " + modeWaveController1Name + ", " +
                                  valueString + ", " + GetUnitString(modeWaveController1Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 32) != 0)
            {
                CheckItemLimits(3, weldModeNum, jobSetupInfoList[11].value2, jobSetupInfoList[14].value2, ref limitString, ref quadString, ref inLimitString);
                // Index 14 is wave controller 2 of the second step, checked against the workpoint
                // at index 11 like the other rows of this step.
                valueString = jobSetupInfoList[14].value2;

                if (modeWaveController2DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController2DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[14].dsply_Name + ", " + modeWaveController2Name + ", " +
                                  valueString + ", " + GetUnitString(modeWaveController2Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 64) != 0)
            {
                CheckItemLimits(4, weldModeNum, jobSetupInfoList[11].value2, jobSetupInfoList[15].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[15].value2;

                if (modeWaveController3DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController3DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[15].dsply_Name + ", " + modeWaveController3Name + ", " +
                                  valueString + ", " + GetUnitString(modeWaveController3Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 128) != 0)
            {
                CheckItemLimits(5, weldModeNum, jobSetupInfoList[11].value2, jobSetupInfoList[16].value2, ref limitString, ref quadString, ref inLimitString);
                // Index 16 is the last masked entry of the second step. The item-6 entry at 17,
                // which the descriptor guards, comes next.
                valueString = jobSetupInfoList[16].value2;

                if (modeWaveController4DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController4DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[16].dsply_Name + ", " + modeWaveController4Name + ", " +
                                  valueString + ", " + GetUnitString(modeWaveController4Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);

            }

            // When bit 0 of modeDescriptor is set, this step's item-6 block is skipped entirely.
            // When the bit is cleared, the block runs. Only the steps with workpoints at indexes
            // 11, 26 and 42 test this bit. The other steps run their item-6 block regardless of
            // it.
            if ((modeDescriptor & 1) == 0)
            {
                // The same bit 0 test guards the item-6 rows at indexes 17, 32 and 48. A
                // modeDescriptor of 1 drops all three and 0 keeps them, while indexes 9, 25, 40
                // and 64 are written either way.
                CheckItemLimits(6, weldModeNum, jobSetupInfoList[11].value2, jobSetupInfoList[17].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[17].value2;

                // This conversion sits inside the descriptor guard, so when the block is skipped,
                // limitString and quadString are not parsed for this item either.
                if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
                {
                    valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                if (modeWorkpointDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
                }

                // Index 17 uses the literal unit code 34 and a blank parameter name, the same as
                // the first step's item-6 row.
                printString = jobSetupInfoList[17].dsply_Name + ", , " +
                               valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(34, true) : GetUnitString(34, false));
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            // The step whose workpoint is at index 19 starts here with a fixed row at index 18.
            // That row is written before the workpoint check runs, so it does not disturb the ref
            // strings.
            printString = jobSetupInfoList[18].dsply_Name + ", , " + jobSetupInfoList[18].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            printString = printString + "In Limit";
            streamWriter.WriteLine(printString);
            // Every check in the third step takes the workpoint text at index 19 as its reference,
            // through to the item-6 row at index 25.
            CheckItemLimits(0, weldModeNum, jobSetupInfoList[19].value2, jobSetupInfoList[19].value2, ref limitString, ref quadString, ref inLimitString);
            valueString = jobSetupInfoList[19].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                // With 2 workpoint places, a third-step workpoint stored as "7" is padded to "07"
                // and prints as ".07".
                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[19].dsply_Name + ", " + modeWorkpointName + ", " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(modeWorkpointUnits, true) : GetUnitString(modeWorkpointUnits, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            streamWriter.WriteLine(printString);

            if ((modeRelevantMask & 2) != 0)
            {
                CheckItemLimits(1, weldModeNum, jobSetupInfoList[19].value2, jobSetupInfoList[20].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[20].value2;

                if (modeTrimDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeTrimDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[20].dsply_Name + ", " + modeTrimName + ", " +
                                  valueString + ", " + GetUnitString(modeTrimUnits, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 16) != 0)
            {
                CheckItemLimits(2, weldModeNum, jobSetupInfoList[19].value2, jobSetupInfoList[21].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[21].value2;

                if (modeWaveController1DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController1DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[21].dsply_Name + ", " + modeWaveController1Name + ", " +
                                 valueString + ", " + GetUnitString(modeWaveController1Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 32) != 0)
            {
                CheckItemLimits(3, weldModeNum, jobSetupInfoList[19].value2, jobSetupInfoList[22].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[22].value2;

                if (modeWaveController2DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController2DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[22].dsply_Name + ", " + modeWaveController2Name + ", " +
                                 valueString + ", " + GetUnitString(modeWaveController2Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 64) != 0)
            {
                CheckItemLimits(4, weldModeNum, jobSetupInfoList[19].value2, jobSetupInfoList[23].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[23].value2;

                if (modeWaveController3DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController3DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[23].dsply_Name + ", " + modeWaveController3Name + ", " +
                                 valueString + ", " + GetUnitString(modeWaveController3Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 128) != 0)
            {
                CheckItemLimits(5, weldModeNum, jobSetupInfoList[19].value2, jobSetupInfoList[24].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[24].value2;

                if (modeWaveController4DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController4DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[24].dsply_Name + ", " + modeWaveController4Name + ", " +
                                 valueString + ", " + GetUnitString(modeWaveController4Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);

            }

            // Index 25 closes the third step and is checked against index 19. Unlike the item-6
            // rows of the steps at 11 and 26 on either side of it, it has no descriptor test.
            CheckItemLimits(6, weldModeNum, jobSetupInfoList[19].value2, jobSetupInfoList[25].value2, ref limitString, ref quadString, ref inLimitString);
            valueString = jobSetupInfoList[25].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[25].dsply_Name + ", , " + 
                                   valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(34, true) : GetUnitString(34, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            // After index 25 is written, the ref strings hold its limits, converted if the metric
            // test passed, and the workpoint call just below replaces them.
            streamWriter.WriteLine(printString);

            // This workpoint follows index 25 with no fixed row before it, the only step that
            // starts this way. It sits seven entries after the workpoint at 19, while every other
            // pair of neighbouring workpoints is eight apart.
            CheckItemLimits(0, weldModeNum, jobSetupInfoList[26].value2, jobSetupInfoList[26].value2, ref limitString, ref quadString, ref inLimitString);
            valueString = jobSetupInfoList[26].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[26].dsply_Name + ", " + modeWorkpointName + ", " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(modeWorkpointUnits, true) : GetUnitString(modeWorkpointUnits, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            streamWriter.WriteLine(printString);

            if ((modeRelevantMask & 2) != 0)
            {
                CheckItemLimits(1, weldModeNum, jobSetupInfoList[26].value2, jobSetupInfoList[27].value2, ref limitString, ref quadString, ref inLimitString);
                // The trim at 27 is one past the workpoint at 26, so the missing fixed row does
                // not change the layout within this step.
                valueString = jobSetupInfoList[27].value2;

                if (modeTrimDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeTrimDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[27].dsply_Name + ", " + modeTrimName + ", " +
                               valueString + ", " + GetUnitString(modeTrimUnits, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 16) != 0)
            {
                CheckItemLimits(2, weldModeNum, jobSetupInfoList[26].value2, jobSetupInfoList[28].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[28].value2;

                if (modeWaveController1DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController1DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[28].dsply_Name + ", " + modeWaveController1Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController1Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 32) != 0)
            {
                CheckItemLimits(3, weldModeNum, jobSetupInfoList[26].value2, jobSetupInfoList[29].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[29].value2;

                if (modeWaveController2DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController2DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[29].dsply_Name + ", " + modeWaveController2Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController2Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 64) != 0)
            {
                CheckItemLimits(4, weldModeNum, jobSetupInfoList[26].value2, jobSetupInfoList[30].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[30].value2;

                if (modeWaveController3DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController3DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[30].dsply_Name + ", " + modeWaveController3Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController3Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 128) != 0)
            {
                CheckItemLimits(5, weldModeNum, jobSetupInfoList[26].value2, jobSetupInfoList[31].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[31].value2;

                if (modeWaveController4DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController4DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[31].dsply_Name + ", " + modeWaveController4Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController4Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);

            }

            // This is the same modeDescriptor bit 0 rule as for the step at index 11. A set bit
            // leaves out the item-6 block at index 32.
            if ((modeDescriptor & 1) == 0)
            {
                // Index 32 is the second item-6 row under the descriptor guard. When the guard
                // drops it, the fixed row at index 33 follows the step's last masked row directly.
                CheckItemLimits(6, weldModeNum, jobSetupInfoList[26].value2, jobSetupInfoList[32].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[32].value2;
                
                if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
                {
                    valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                if (modeWorkpointDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[32].dsply_Name + ", , " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(34, true) : GetUnitString(34, false));
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            // The step whose workpoint is at index 34 starts here with a fixed row at index 33.
            printString = jobSetupInfoList[33].dsply_Name + ", , " + jobSetupInfoList[33].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            // Index 33 opens the fifth step. It is written before the workpoint check at index 34,
            // like the fixed rows of the earlier steps.
            printString = printString + "In Limit";
            streamWriter.WriteLine(printString);
            CheckItemLimits(0, weldModeNum, jobSetupInfoList[34].value2, jobSetupInfoList[34].value2, ref limitString, ref quadString, ref inLimitString);
            // The fifth step's workpoint text at index 34 serves as both the checked value and the
            // reference, as in the other workpoint calls.
            valueString = jobSetupInfoList[34].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[34].dsply_Name + ", " + modeWorkpointName + ", " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(modeWorkpointUnits, true) : GetUnitString(modeWorkpointUnits, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            streamWriter.WriteLine(printString);

            if ((modeRelevantMask & 2) != 0)
            {
                CheckItemLimits(1, weldModeNum, jobSetupInfoList[34].value2, jobSetupInfoList[35].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[35].value2;

                if (modeTrimDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeTrimDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[35].dsply_Name + ", " + modeTrimName + ", " +
                                  valueString + ", " + GetUnitString(modeTrimUnits, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 16) != 0)
            {
                CheckItemLimits(2, weldModeNum, jobSetupInfoList[34].value2, jobSetupInfoList[36].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[36].value2;

                if (modeWaveController1DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController1DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[36].dsply_Name + ", " + modeWaveController1Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController1Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 32) != 0)
            {
                CheckItemLimits(3, weldModeNum, jobSetupInfoList[34].value2, jobSetupInfoList[37].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[37].value2;

                if (modeWaveController2DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController2DecimalPlaces), ".");
                }

                // This row puts two spaces after the comma before the unit text, so its unit field
                // for index 37 has one more leading space than the other wave controller 2 rows.
                printString = jobSetupInfoList[37].dsply_Name + ", " + modeWaveController2Name + ", " +
                              valueString + ",  " + GetUnitString(modeWaveController2Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 64) != 0)
            {
                CheckItemLimits(4, weldModeNum, jobSetupInfoList[34].value2, jobSetupInfoList[38].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[38].value2;

                if (modeWaveController3DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController3DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[38].dsply_Name + ", " + modeWaveController3Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController3Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 128) != 0)
            {
                CheckItemLimits(5, weldModeNum, jobSetupInfoList[34].value2, jobSetupInfoList[39].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[39].value2;

                if (modeWaveController4DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController4DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[39].dsply_Name + ", " + modeWaveController4Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController4Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);

            }

            // The item-6 row at index 40 is checked against the workpoint at index 34 and is
            // written regardless of modeDescriptor.
            CheckItemLimits(6, weldModeNum, jobSetupInfoList[34].value2, jobSetupInfoList[40].value2, ref limitString, ref quadString, ref inLimitString);
            // Index 40 is read raw and, after any conversion, gets the same workpoint decimal
            // places as index 34.
            valueString = jobSetupInfoList[40].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[40].dsply_Name + ", , " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(34, true) : GetUnitString(34, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            // The fifth step ends with this item-6 row. Unlike the fourth and sixth steps, its row
            // count does not depend on modeDescriptor.
            streamWriter.WriteLine(printString);

            // The step whose workpoint is at index 42 starts here with a fixed row at index 41.
            printString = jobSetupInfoList[41].dsply_Name + ", , " + jobSetupInfoList[41].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            // Index 41 opens the sixth step with the same fixed layout: unit code 17, bounds 65535
            // and 0, and the text In Limit.
            printString = printString + "In Limit";
            streamWriter.WriteLine(printString);
            // The sixth step passes index 42 as the reference for its workpoint, trim, wave
            // controller and item-6 checks.
            CheckItemLimits(0, weldModeNum, jobSetupInfoList[42].value2, jobSetupInfoList[42].value2, ref limitString, ref quadString, ref inLimitString);
            valueString = jobSetupInfoList[42].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[42].dsply_Name + ", " + modeWorkpointName + ", " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(modeWorkpointUnits, true) : GetUnitString(modeWorkpointUnits, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            streamWriter.WriteLine(printString);

            if ((modeRelevantMask & 2) != 0)
            {
                CheckItemLimits(1, weldModeNum, jobSetupInfoList[42].value2, jobSetupInfoList[43].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[43].value2;

                if (modeTrimDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeTrimDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[43].dsply_Name + ", " + modeTrimName + ", " +
                                  valueString + ", " + GetUnitString(modeTrimUnits, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 16) != 0)
            {
                CheckItemLimits(2, weldModeNum, jobSetupInfoList[42].value2, jobSetupInfoList[44].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[44].value2;

                if (modeWaveController1DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController1DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[44].dsply_Name + ", " + modeWaveController1Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController1Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 32) != 0)
            {
                CheckItemLimits(3, weldModeNum, jobSetupInfoList[42].value2, jobSetupInfoList[45].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[45].value2;

                if (modeWaveController2DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController2DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[45].dsply_Name + ", " + modeWaveController2Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController2Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 64) != 0)
            {
                CheckItemLimits(4, weldModeNum, jobSetupInfoList[42].value2, jobSetupInfoList[46].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[46].value2;

                if (modeWaveController3DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController3DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[46].dsply_Name + ", " + modeWaveController3Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController3Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 128) != 0)
            {
                CheckItemLimits(5, weldModeNum, jobSetupInfoList[42].value2, jobSetupInfoList[47].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[47].value2;

                if (modeWaveController4DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController4DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[47].dsply_Name + ", " + modeWaveController4Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController4Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);

            }

            // This is the same modeDescriptor bit 0 rule again. A set bit leaves out the item-6
            // block at index 48.
            if ((modeDescriptor & 1) == 0)
            {
                // Index 48 is the last row under the descriptor guard. With bit 0 set, the step
                // ends at its last masked row, just before the fixed row at index 49.
                CheckItemLimits(6, weldModeNum, jobSetupInfoList[42].value2, jobSetupInfoList[48].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[48].value2;

                if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
                {
                    valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                if (modeWorkpointDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[48].dsply_Name + ", , " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(34, true) : GetUnitString(34, false));
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            // The step whose workpoint is at index 50 starts here with a fixed row at index 49.
            // Its wave-controller rows are followed directly by the fixed rows at indexes 56 and
            // 57.
            printString = jobSetupInfoList[49].dsply_Name + ", , " + jobSetupInfoList[49].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            printString = printString + "In Limit";
            streamWriter.WriteLine(printString);
            // The seventh step has its workpoint, trim and four wave controller slots at indexes
            // 50 to 55, but no item-6 row, so it makes no CheckItemLimits call with item 6.
            CheckItemLimits(0, weldModeNum, jobSetupInfoList[50].value2, jobSetupInfoList[50].value2, ref limitString, ref quadString, ref inLimitString);
            valueString = jobSetupInfoList[50].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[50].dsply_Name + ", " + modeWorkpointName + ", " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(modeWorkpointUnits, true) : GetUnitString(modeWorkpointUnits, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            streamWriter.WriteLine(printString);

            if ((modeRelevantMask & 2) != 0)
            {
                CheckItemLimits(1, weldModeNum, jobSetupInfoList[50].value2, jobSetupInfoList[51].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[51].value2;

                if (modeTrimDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeTrimDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[51].dsply_Name + ", " + modeTrimName + ", " +
                                  valueString + ", " + GetUnitString(modeTrimUnits, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 16) != 0)
            {
                CheckItemLimits(2, weldModeNum, jobSetupInfoList[50].value2, jobSetupInfoList[52].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[52].value2;

                if (modeWaveController1DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController1DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[52].dsply_Name + ", " + modeWaveController1Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController1Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 32) != 0)
            {
                CheckItemLimits(3, weldModeNum, jobSetupInfoList[50].value2, jobSetupInfoList[53].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[53].value2;

                if (modeWaveController2DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController2DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[53].dsply_Name + ", " + modeWaveController2Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController2Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            if ((modeRelevantMask & 64) != 0)
            {
                CheckItemLimits(4, weldModeNum, jobSetupInfoList[50].value2, jobSetupInfoList[54].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[54].value2;

                if (modeWaveController3DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController3DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[54].dsply_Name + ", " + modeWaveController3Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController3Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);
            }

            // With bit 128 clear, the seventh step ends at its last lower masked row, or at the
            // workpoint if no mask bits are set, and the fixed rows at 56 and 57 follow.
            if ((modeRelevantMask & 128) != 0)
            {
                CheckItemLimits(5, weldModeNum, jobSetupInfoList[50].value2, jobSetupInfoList[55].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[55].value2;

                if (modeWaveController4DecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    valueString = valueString.Insert((valueString.Length - modeWaveController4DecimalPlaces), ".");
                }

                printString = jobSetupInfoList[55].dsply_Name + ", " + modeWaveController4Name + ", " +
                              valueString + ", " + GetUnitString(modeWaveController4Units, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                streamWriter.WriteLine(printString);

            }

            // Two fixed, unchecked rows at indexes 56 and 57 come before the last step's workpoint
            // at index 58.
            printString = jobSetupInfoList[56].dsply_Name + ", , " + jobSetupInfoList[56].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            printString = printString + "In Limit";
            streamWriter.WriteLine(printString);
            // Index 57 is built like index 56, giving two fixed rows in a row, as at indexes 1 and
            // 2 before the first step.
            printString = jobSetupInfoList[57].dsply_Name + ", , " + jobSetupInfoList[57].value2 + ", " + GetUnitString(17, false) + ", 65535, 0, ";
            printString = printString + "In Limit";
            streamWriter.WriteLine(printString);

            // The step at index 58 writes its workpoint, then the trim when mask bit 2 is set, and
            // then the item-6 row. The wave-controller bits 16 to 128 are not consulted for this
            // step.
            CheckItemLimits(0, weldModeNum, jobSetupInfoList[58].value2, jobSetupInfoList[58].value2, ref limitString, ref quadString, ref inLimitString);
            // The last step's workpoint at index 58 is the reference for its trim at 59 and its
            // item 6 at 64.
            valueString = jobSetupInfoList[58].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[58].dsply_Name + ", " + modeWorkpointName + ", " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(modeWorkpointUnits, true) : GetUnitString(modeWorkpointUnits, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            streamWriter.WriteLine(printString);

            // Indexes 60 to 63 lie between this trim and the item-6 entry at 64 and are not read
            // by this method.
            if ((modeRelevantMask & 2) != 0)
            {
                CheckItemLimits(1, weldModeNum, jobSetupInfoList[58].value2, jobSetupInfoList[59].value2, ref limitString, ref quadString, ref inLimitString);
                valueString = jobSetupInfoList[59].value2;

                if (modeTrimDecimalPlaces != 0)
                {
                    if (valueString.Length == 1)
                    {
                        valueString = "0" + valueString;
                    }

                    // Trim decimal places work here as in the other steps. For example, "150" with
                    // 2 places prints as "1.50".
                    valueString = valueString.Insert((valueString.Length - modeTrimDecimalPlaces), ".");
                }

                printString = jobSetupInfoList[59].dsply_Name + ", " + modeTrimName + ", " +
                                  valueString + ", " + GetUnitString(modeTrimUnits, false);
                printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
                // With bit 2 clear, the last step writes only its workpoint and item-6 rows, two
                // rows in all besides the fixed rows at 56 and 57.
                streamWriter.WriteLine(printString);
            }

            // Item 6 for the last step is read from index 64 and checked against the workpoint at
            // index 58. Its unit code is fixed at 34, as in the other item-6 rows.
            CheckItemLimits(6, weldModeNum, jobSetupInfoList[58].value2, jobSetupInfoList[64].value2, ref limitString, ref quadString, ref inLimitString);
            valueString = jobSetupInfoList[64].value2;

            if ((convertWireFeedSpeedToMetric == true) && (modeWorkpointUnits == 34))
            {
                valueString = ConvertWFSEnglishToMetric(Convert.ToDouble(valueString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                limitString = ConvertWFSEnglishToMetric(Convert.ToDouble(limitString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                quadString = ConvertWFSEnglishToMetric(Convert.ToDouble(quadString), 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (modeWorkpointDecimalPlaces != 0)
            {
                if (valueString.Length == 1)
                {
                    valueString = "0" + valueString;
                }

                valueString = valueString.Insert((valueString.Length - modeWorkpointDecimalPlaces), ".");
            }

            printString = jobSetupInfoList[64].dsply_Name + ", , " +
                              valueString + ", " + (convertWireFeedSpeedToMetric ? GetUnitString(34, true) : GetUnitString(34, false));
            printString = printString + ", " + limitString + ", " + quadString + ", " + inLimitString;
            // This is the last row that prints the ref strings. None of the rows after it use
            // limitString, quadString or inLimitString.
            streamWriter.WriteLine(printString);
            // Index 66 gets a six-field row: an empty unit, fixed limits 200 and 1, and no
            // in-limit text. It is written whether or not a phase generator address is set.
            printString = jobSetupInfoList[66].dsply_Name + ", , " + jobSetupInfoList[66].value2 + ", , 200, 1";
            // Index 66 is read directly after 64, and indexes 65 and 67 to 69 are not read. Its
            // stored text is printed with no decimal point and no conversion.
            streamWriter.WriteLine(printString);

            // A phaseGeneratorArcLinkAddress of -1 skips all ten rows for indexes 70 to 79. Their
            // ranges are fixed, with the larger bound first. Index 70 uses unit code 10 with 200
            // and 10. Indexes 71 to 74 use unit code 61 with 359 and 0. Indexes 75 to 79 use unit
            // code 48 with 99 and 1. None of these rows is checked or carries an in-limit field,
            // so each has six fields.
            if (phaseGeneratorArcLinkAddress != -1)
            {
                // Phase generator rows print their stored text as it is, with no decimal point and
                // no metric conversion, and ask GetUnitString for codes 10, 61 and 48 with the
                // non-metric flag.
                printString = jobSetupInfoList[70].dsply_Name + ", , " + jobSetupInfoList[70].value2 + ", " + GetUnitString(10, false) + ", 200, 10";
                streamWriter.WriteLine(printString);
                // Indexes 71 to 74 share unit code 61 and the bounds 359 and 0, larger first. Only
                // the list entry changes between them.
                printString = jobSetupInfoList[71].dsply_Name + ", , " + jobSetupInfoList[71].value2 + ", " + GetUnitString(61, false) + ", 359, 0";
                streamWriter.WriteLine(printString);
                printString = jobSetupInfoList[72].dsply_Name + ", , " + jobSetupInfoList[72].value2 + ", " + GetUnitString(61, false) + ", 359, 0";
                streamWriter.WriteLine(printString);
                printString = jobSetupInfoList[73].dsply_Name + ", , " + jobSetupInfoList[73].value2 + ", " + GetUnitString(61, false) + ", 359, 0";
                streamWriter.WriteLine(printString);
                printString = jobSetupInfoList[74].dsply_Name + ", , " + jobSetupInfoList[74].value2 + ", " + GetUnitString(61, false) + ", 359, 0";
                streamWriter.WriteLine(printString);

                // Indexes 75 to 79 share unit code 48 and the bounds 99 and 1, again with the
                // larger bound first.
                printString = jobSetupInfoList[75].dsply_Name + ", , " + jobSetupInfoList[75].value2 + ", " + GetUnitString(48, false) + ", 99, 1";
                streamWriter.WriteLine(printString);
                printString = jobSetupInfoList[76].dsply_Name + ", , " + jobSetupInfoList[76].value2 + ", " + GetUnitString(48, false) + ", 99, 1";
                streamWriter.WriteLine(printString);
                printString = jobSetupInfoList[77].dsply_Name + ", , " + jobSetupInfoList[77].value2 + ", " + GetUnitString(48, false) + ", 99, 1";
                streamWriter.WriteLine(printString);
                printString = jobSetupInfoList[78].dsply_Name + ", , " + jobSetupInfoList[78].value2 + ", " + GetUnitString(48, false) + ", 99, 1";
                streamWriter.WriteLine(printString);
                printString = jobSetupInfoList[79].dsply_Name + ", , " + jobSetupInfoList[79].value2 + ", " + GetUnitString(48, false) + ", 99, 1";
                streamWriter.WriteLine(printString);
            }


            // Format 1 ends the report after the job rows, and rq is then never touched, so only
            // in that case may it be null. Any other format always reads rq[170], so rq needs at
            // least 171 bytes or an IndexOutOfRangeException is thrown after the job rows are
            // already written.
            if (format == 1)
                return;

            // rq[170] is read once, and its two low bits decide which user rows follow.
            Byte byte170 = rq[170];
            // Both user rows use userWord, but each branch assigns it before printing, so neither
            // row can show the other's value.
            Int16 userWord;

            // Bit 0 of rq[170] adds the user wire feed speed row, and bit 1 adds the user volts
            // row. Either, both or neither may appear, and when both appear they come in that
            // order.
            if ((byte170 & 1) != 0)
            {
                // The value is big-endian, with rq[166] as the high byte. For example, bytes 0x01
                // and 0x2C give 300. The sum is an int, and in an unchecked context the Int16 cast
                // keeps the low 16 bits as a signed value. So 0xFF 0xFF prints -1 and 0x80 0x00
                // prints -32768.
                userWord = (Int16)(rq[167] + (rq[166] << 8));
                // User values are printed raw, with no decimal point, no unit, no limits and no
                // metric conversion, whatever the metric flag or the mode decimal places.
                printString = "User WFS, ," + userWord.ToString();
                // This row has three fields and no space after the second comma, so the number
                // follows the comma directly, unlike the ", " separators in the job rows. With
                // rq[166] = 0x00 and rq[167] = 0xFA it reads "User WFS, ,250".
                streamWriter.WriteLine(printString);
            }

            // Bit 1 is tested separately from bit 0, so a byte value of 2 writes only the volts
            // row and 3 writes both rows.
            if ((byte170 & 2) != 0)
            {
                // This has the same layout as the wire feed speed word, with rq[168] as the high
                // byte and rq[169] as the low byte.
                userWord = (Int16)(rq[169] + (rq[168] << 8));
                // With rq[168] = 0x00 and rq[169] = 0x2A this prints "User Volts, ,42". Bytes 0x7F
                // and 0xFF give 32767, the largest positive value.
                printString = "User Volts, ," + userWord.ToString();
                streamWriter.WriteLine(printString);
            }
        }
    }
}
