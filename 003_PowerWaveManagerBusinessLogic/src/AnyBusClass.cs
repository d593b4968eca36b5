/*
 * Holds the setup and range data read for one Anybus-connected unit, and offers helpers that
 * convert, format, check and pack values against that data. The static members need no instance.
 * Two of them convert wire feed speed between English and metric by passing scaled integers to
 * CommonHelpers. One inserts a decimal point into a digit string, one maps a unit code to a label,
 * and SetAnybusUserData writes four adjustment limits through WriteAnyBus. The instance methods
 * read the public properties, so those must be filled before the methods are called:
 * CheckItemLimits picks a display color by comparing an entered value with the stored limits, and
 * GetJobDataToSend packs a list of job settings into a fixed 166-byte buffer.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.Anybus;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// This class performs actions on an Anybus object that was assigned to it during it's instantiation.
    /// Since the Anybus object has been instantiated using a WFS-Anybus.cmp, the Anybus object will have all the 
    /// calculated setup information for the P2W that the Anybus has been connected to.  This class was created to
    /// be used with the WFS-Anybus.cmp instead of Cora.
    /// </summary>
    public partial class AnyBusClass
    {
        private uint modeDescriptor;
        private uint modeRelevantMask;

        #region Properties

        //Main Properties
        //Common properties of an Anybus to be saved and used with this class.
        public int[] arcLinkObjects { get; set; }
        public List<AnyBusModuleClass> moduleList { get; set; }
        /// <summary>
        /// Only the low five bits (mask 0x001F) are tested in this class. When any of them is set,
        /// CheckItemLimits calls GetSynergicRange with the weld mode and workpoint before it
        /// compares trim or wave controller values.
        /// </summary>
        public ushort modeAndWorkpointDependant { get; set; }
        /// <summary>
        /// These two are inclusive bounds for item 0 of CheckItemLimits. A workpoint below
        /// modeWorkpointLow gives Gold, and one above modeWorkpointHigh gives Red.
        /// </summary>
        public ushort modeWorkpointHigh { get; set; }
        public ushort modeWorkpointLow { get; set; }
        /// <summary>
        /// The trim and wave controller bounds are signed and serve as inclusive limits for items 1
        /// to 5 of CheckItemLimits. The entered value is parsed as Int16 before the comparison, so
        /// negative entries are compared against negative lows as numbers.
        /// </summary>
        public short modeTrimHi { get; set; }
        public short modeTrimLow { get; set; }
        public short modeWaveController1Hi { get; set; }
        public short modeWaveController1Low { get; set; }
        public short modeWaveController2Hi { get; set; }
        public short modeWaveController2Low { get; set; }
        public short modeWaveController3Hi { get; set; }
        public short modeWaveController3Low { get; set; }
        public short modeWaveController4Hi { get; set; }
        public short modeWaveController4Low { get; set; }
        /// <summary>
        /// These are the wire feed speed bounds for item 6 of CheckItemLimits. A zero in either one
        /// makes that check return Black without parsing the entered value.
        /// </summary>
        public ushort wireDriveSetWireFeedSpeedHighLimit { get; set; }
        public ushort wireDriveSetWireFeedSpeedLowLimit { get; set; }
        public ushort wireDriveSetWireFeedSpeedDecimalPlaces { get; set; }
        public string modeDefaultValue { get; set; }
        public ushort modeWorkpointDecimalPlaces { get; set; }
        public ushort modeWorkpointUnits { get; set; }
        public string modeWorkpointName { get; set; }
        public ushort modeTrimDecimalPlaces { get; set; }
        public ushort modeTrimUnits { get; set; }
        public string modeTrimName { get; set; }
        public ushort modeWaveController1DecimalPlaces { get; set; }
        public ushort modeWaveController1Units { get; set; }
        public string modeWaveController1Name { get; set; }
        public ushort modeWaveController2DecimalPlaces { get; set; }
        public ushort modeWaveController2Units { get; set; }
        public string modeWaveController2Name { get; set; }
        public ushort modeWaveController3DecimalPlaces { get; set; }
        public ushort modeWaveController3Units { get; set; }
        public string modeWaveController3Name { get; set; }
        public ushort modeWaveController4DecimalPlaces { get; set; }
        public ushort modeWaveController4Units { get; set; }
        public string modeWaveController4Name { get; set; }
        public int numberOfArcLinkBoards { get; set; }
        public int traceRecordCount { get; set; }
        //Next two values are duplicated in this class.  ControllerClass will have these values as well
        //as this class to make it easier when using with Cora and Anybus.
        public bool userPreferenceIsMetric { get; set; }
        /// <summary>
        /// This flag decides which of the two metric flags convertWireFeedSpeedToMetric reports.
        /// While it is false, uiDeviceIsMetric has no effect on that property.
        /// </summary>
        public bool hasUIDevice{ get; set; }
        public bool uiDeviceIsMetric { get; set; }
        /// <summary>
        /// A connected UI device's setting wins here; userPreferenceIsMetric is used only when
        /// hasUIDevice is false. Passing this value to GetUnitString switches code 34 between
        /// "in/min" and "m/min".
        /// </summary>
        public bool convertWireFeedSpeedToMetric 
        { 
            get
            {
                if (hasUIDevice)
                    return uiDeviceIsMetric;
                else
                    return userPreferenceIsMetric;
            }
        }

        // Device net
        public decimal pbNodeAddressLowLimit { get; set; }
        public decimal pbNodeAddressHighLimit { get; set; }
        public decimal deviceNetMacIdLowLimit { get; set; }
        public decimal deviceNetMacIdHighLimit { get; set; }
        public List<AttributeEnumeration> deviceNetBaudRateList { get; set; }
        public bool usedwithACDC { get; set; }
        
        #endregion Properties

        #region Methods

        /// <summary>
        /// The English value is multiplied by the Functions.powersOfTen entry at decimalPlaces and
        /// rounded to a whole number, and CommonHelpers.ConvertWFSEnglishToMetric converts that
        /// integer. The result is then divided by the entry at decimalPlaces + 2 and rounded to
        /// decimalPlaces + 2 digits, so the metric result carries two more decimal places than the
        /// input. decimalPlaces + 2 must be a valid index into the table, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        public static double ConvertWFSEnglishToMetric(double value, int decimalPlaces = 0)
        {
            // The first rounding uses MidpointRounding.AwayFromZero, so a scaled 12.5 becomes 13
            // and -12.5 becomes -13, not the default banker's result of 12. A scaled value outside
            // the Int32 range makes Convert.ToInt32 throw OverflowException.
            return Math.Round(
                Convert.ToDouble(
                    CommonHelpers.ConvertWFSEnglishToMetric(
                        Convert.ToInt32(
                            Math.Round(
                                Convert.ToDouble(value * Functions.powersOfTen[decimalPlaces]),
                                0,
                                MidpointRounding.AwayFromZero
                        ))) / Functions.powersOfTen[decimalPlaces + 2]),
                decimalPlaces + 2, MidpointRounding.AwayFromZero);
        }
                
        /// <summary>
        /// This mirrors ConvertWFSEnglishToMetric. The metric input is scaled by the table entry at
        /// decimalPlaces + 2 and converted as an integer by
        /// CommonHelpers.ConvertWFSMetricToEnglish. The result is then divided by the entry at
        /// decimalPlaces and rounded to decimalPlaces digits. A metric value with two extra decimal
        /// places therefore comes back with decimalPlaces digits, and decimalPlaces has no default
        /// here.
        /// </summary>
        public static double ConvertWFSMetricToEnglish(double value, int decimalPlaces)
        {
            // Both roundings here also use AwayFromZero, so halves go outward both for the integer
            // passed to the helper and for the final value, as in the English-to-metric path.
            return Math.Round(
                Convert.ToDouble(
                    CommonHelpers.ConvertWFSMetricToEnglish(
                        Convert.ToInt32(
                            Math.Round(Convert.ToDouble(value * Functions.powersOfTen[decimalPlaces + 2]),
                                0,
                                MidpointRounding.AwayFromZero
                        ))) / Functions.powersOfTen[decimalPlaces]),
                decimalPlaces, MidpointRounding.AwayFromZero);
        }

        //-----------------------------------------------------------------
        //AdjustForDecimalPlace()
        //
        // Returns a string value that has a "." added based on the
        // value in the integer ndp.  The ndp is the Number of Decimal Places
        // that will be right of the added "." in the returned string
        //-----------------------------------------------------------------
        public static string AdjustForDecimalPlace(string instr, int ndp)
        {
            // Padding a single digit to two characters gives small values a leading zero: "5" with
            // ndp 1 becomes "05" and then "0.5". A null instr throws NullReferenceException here.
            if (instr.Length == 1) instr = "0" + instr;

            // The point goes ndp characters from the right, so "123" with ndp 2 gives "1.23". An
            // ndp larger than the padded length gives a negative index, and Insert throws
            // ArgumentOutOfRangeException.
            instr = instr.Insert(instr.Length - ndp, ".");
            // A point at the very front means every digit was fractional, so a zero is put before
            // it: "12" with ndp 2 gives ".12" and then "0.12".
            if (instr.Substring(0, 1) == ".")
                instr = "0" + instr;
            return instr;
        }

        //---------------------------------------------------------------
        //GetUnitString()
        //
        // Returns a string value that represents a unit conversion based
        // on the integer value that was passed in.  This is usually assigned
        // to a label that is displayed.
        //---------------------------------------------------------------
        public static string GetUnitString(int inUnits, bool convertWireFeedSpeedToMetric = false)
        {
            // Unmatched codes fall to the default case and leave this empty. A code outside 0 to
            // 70 therefore yields an empty label, not an exception.
            string retStr = string.Empty;
            switch (inUnits)
            {
                // Codes 0 and 1 have no label and return the empty string, the same as an unknown
                // code.
                case 0:
                    retStr = string.Empty;
                    break;
                case 1:
                    retStr = string.Empty;
                    break;
                case 2:
                    retStr = "Meters";
                    break;
                case 3:
                    retStr = "kg";
                    break;
                case 4:
                    retStr = "Seconds";
                    break;
                case 5:
                    retStr = "Amps";
                    break;
                case 6:
                    retStr = "Kelvin";
                    break;
                case 7:
                    retStr = "Moldes";
                    break;
                case 8:
                    retStr = "Candela";
                    break;
                case 9:
                    retStr = "Farads";
                    break;
                case 10:
                    retStr = "Hz";
                    break;
                case 11:
                    retStr = "Joules";
                    break;
                case 12:
                    retStr = "Newtons";
                    break;
                case 13:
                    retStr = "Ohms";
                    break;
                case 14:
                    retStr = "Pa";
                    break;
                case 15:
                    retStr = "Volts";
                    break;
                case 16:
                    retStr = "Watts";
                    break;
                case 17:
                    retStr = "ms";
                    break;
                case 18:
                    retStr = "minutes";
                    break;
                case 19:
                    retStr = "hours";
                    break;
                case 20:
                    retStr = "days";
                    break;
                case 21:
                    retStr = "months";
                    break;
                case 22:
                    retStr = "Years";
                    break;
                case 23:
                    retStr = "CM";
                    break;
                case 24:
                    retStr = "KM";
                    break;
                case 25:
                    retStr = "in";
                    break;
                case 26:
                    retStr = "ft";
                    break;
                case 27:
                    retStr = "yd";
                    break;
                case 28:
                    retStr = "mi";
                    break;
                case 29:
                    retStr = "cm/s";
                    break;
                case 30:
                    retStr = "cm/min";
                    break;
                case 31:
                    retStr = "m/s";
                    break;
                case 32:
                    retStr = "m/min";
                    break;
                case 33:
                    retStr = "in/s";
                    break;
                case 34:
                    // Code 34 is the only entry that depends on convertWireFeedSpeedToMetric;
                    // every other code returns a fixed label whatever the flag is.
                    retStr = convertWireFeedSpeedToMetric ? "m/min" : "in/min";
                    break;
                case 35:
                    retStr = "ft/s";
                    break;
                case 36:
                    retStr = "ft/min";
                    break;
                case 37:
                    retStr = "bars";
                    break;
                case 38:
                    retStr = "#/ft^2";
                    break;
                case 39:
                    retStr = "HP";
                    break;
                case 40:
                    retStr = "KW";
                    break;
                case 41:
                    retStr = "deg C";
                    break;
                case 42:
                    retStr = "A/ms";
                    break;
                case 43:
                    retStr = "V/ms";
                    break;
                case 44:
                    retStr = "kW/ms";
                    break;
                case 45:
                    retStr = "A-ms";
                    break;
                case 46:
                    retStr = "V-ms";
                    break;
                case 47:
                    retStr = "kW-ms";
                    break;
                case 48:
                    retStr = "%";
                    break;
                case 49:
                    retStr = "cm/S^2";
                    break;
                case 50:
                    retStr = "l/min";
                    break;
                case 51:
                    retStr = "kPa";
                    break;
                case 52:
                    retStr = "gm/l";
                    break;
                case 53:
                    retStr = "l/mol";
                    break;
                case 54:
                    retStr = "N-m";
                    break;
                case 55:
                    retStr = "H";
                    break;
                case 56:
                    retStr = "#";
                    break;
                case 57:
                    retStr = "Mirosec/Tick";
                    break;
                case 58:
                    retStr = "mm";
                    break;
                case 59:
                    retStr = "mm/sec";
                    break;
                case 60:
                    retStr = "J/mm";
                    break;
                case 61:
                    retStr = "degrees";
                    break;
                case 62:
                    retStr = "lbs/in^3";
                    break;
                case 63:
                    retStr = "uS";
                    break;
                case 64:
                    retStr = "A/50uS";
                    break;
                case 65:
                    retStr = "V/50uS";
                    break;
                case 66:
                    retStr = "kW/50uS";
                    break;
                case 67:
                    retStr = "A/10V";
                    break;
                case 68:
                    retStr = "V/100A";
                    break;
                case 69:         // IPM
                    retStr = "IPM/Sec";
                    break;
                case 70:         // mm/min
                    retStr = "mm/min";
                    break;
                default:
                    break;

            }
            return retStr;
        }

        //Write the Operating Parameters to the P2W
        //This is used by ManagerForm.cs and ConfigModule.cs
        public static void SetAnybusUserData(decimal wpUserAdjHi, decimal wpUserAdjLow, decimal trimUserAdjHi, decimal trimUserAdjLow, int objectId)
        {
            // Every exception from the writes is passed on to the caller. A failure part way
            // through can still leave some limits written and others not.
            try
            {
                // The (byte) casts truncate any fractional part. Out of range decimals throw
                // OverflowException, which reaches the caller, so every limit must lie within
                // 0..255.
                WriteAnyBus.WriteWFSUserAdjHigh(objectId, (byte)wpUserAdjHi);
                WriteAnyBus.WriteWFSUserAdjLow(objectId, (byte)wpUserAdjLow);
                WriteAnyBus.WriteVoltsUserAdjHigh(objectId, (byte)trimUserAdjHi);
                WriteAnyBus.WriteVoltsUserAdjLow(objectId, (byte)trimUserAdjLow);
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace, so the caller sees the exception
                // as it came from the failing cast or write.
                throw;
            }
        }
                
        //This method is used to gather saved settings from ManagerForm.cs or ConfigModule.cs to be passed over to the P2W.
        //Finds the file_idx for the resp public variables and puts the value passed in these methods into the array to be returned.
        //This is used by ManagerForm.cs and ConfigModule.cs
        public byte[] GetJobDataToSend(JobSetupListInfo[] jobSetupInfoList, string txt_JobName)
        {
            // The buffer is fixed at 166 bytes. Every file_idx must fit inside it: plus one for
            // two-byte fields and plus fifteen for the job name, or an IndexOutOfRangeException is
            // thrown. jobSetupInfoList must hold at least 80 entries, because indexes 0 to 79 are
            // read by position.
            byte[] jobData = new byte[166];
            UInt16 idx;
            UInt16 uValue;
            Int16 iValue;
            byte tmpByte;

            // Every byte starts at zero, so any offset that no entry writes is sent as zero. The
            // same holds for the job name field when txt_JobName is empty.
            for (int i = 0; i < 166; i++)
            {
                jobData[i] = 0;
            }

            // Each two-byte field is written big-endian, high byte first. For a value of 500
            // (0x01F4), jobData[idx] gets 0x01 and jobData[idx + 1] gets 0xF4.
            idx = jobSetupInfoList[0].file_idx;
            // Convert.ToUInt16 throws OverflowException for a value below 0 or above 65535, so one
            // out-of-range entry stops the whole buffer from being built.
            uValue = Convert.ToUInt16(jobSetupInfoList[0].value);
            // Masking with 0xFF00 and shifting by 8 leaves only the high byte, and masking with
            // 0x00FF leaves only the low byte, so the (Byte) casts always receive 0 to 255.
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            // The writes run in list order, so if two entries share or overlap offsets, the later
            // entry's bytes are the ones kept.
            idx = jobSetupInfoList[1].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[1].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[2].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[2].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[3].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[3].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[4].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[4].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            // Entries read through Convert.ToInt16 accept -32768 to 32767 and are stored as two's
            // complement. For -2, promotion to int gives 0xFFFFFFFE, so the high byte is 0xFF and
            // the low byte 0xFE.
            idx = jobSetupInfoList[5].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[5].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[6].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[6].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[7].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[7].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[8].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[8].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[9].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[9].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[10].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[10].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[11].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[11].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[12].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[12].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[13].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[13].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[14].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[14].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[15].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[15].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[16].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[16].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[17].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[17].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[18].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[18].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[19].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[19].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[20].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[20].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[21].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[21].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[22].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[22].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[23].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[23].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[24].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[24].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[25].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[25].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[26].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[26].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[27].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[27].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[28].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[28].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[29].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[29].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[30].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[30].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[31].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[31].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[32].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[32].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[33].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[33].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[34].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[34].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[35].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[35].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[36].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[36].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[37].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[37].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[38].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[38].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[39].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[39].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[40].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[40].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[41].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[41].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[42].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[42].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[43].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[43].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[44].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[44].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[45].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[45].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[46].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[46].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[47].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[47].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[48].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[48].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[49].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[49].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[50].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[50].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[51].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[51].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[52].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[52].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[53].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[53].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[54].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[54].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[55].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[55].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[56].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[56].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[57].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[57].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[58].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[58].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[59].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[59].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[60].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[60].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[61].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[61].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[62].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[62].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[63].file_idx;
            iValue = Convert.ToInt16(jobSetupInfoList[63].value);
            jobData[idx + 0] = (Byte)((iValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(iValue & 0x00FF);

            idx = jobSetupInfoList[64].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[64].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            // Entry 65 is the job name field. Only its file_idx is used; its value is never read,
            // and the text comes from txt_JobName. A null txt_JobName throws
            // NullReferenceException on the Length check.
            idx = jobSetupInfoList[65].file_idx;
            if (txt_JobName.Length > 0)
            {
                var jobName = Encoding.UTF8.GetBytes(txt_JobName);
                // At most 16 bytes are copied, counted as UTF-8 bytes rather than characters, so a
                // longer name is cut at byte 16.
                Array.Copy(jobName, 0, jobData, idx, Math.Min(jobName.Length, 16));
                // Shorter names are padded with spaces (0x20) up to 16 bytes. For "ABC", bytes 0
                // to 2 of the field hold the letters and bytes 3 to 15 hold spaces.
                if (jobName.Length < 16)
                {
                    for (int i = jobName.Length; i < 16; i++)
                    {
                        jobData[idx + i] = 0x20;
                    }
                }
            }

            idx = jobSetupInfoList[66].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[66].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            // Entries 67 to 69 and 75 to 79 are single bytes, and Convert.ToByte throws
            // OverflowException for anything outside 0 to 255.
            tmpByte = Convert.ToByte(jobSetupInfoList[67].value);
            jobData[jobSetupInfoList[67].file_idx] = tmpByte;

            tmpByte = Convert.ToByte(jobSetupInfoList[68].value);
            jobData[jobSetupInfoList[68].file_idx] = tmpByte;

            tmpByte = Convert.ToByte(jobSetupInfoList[69].value);
            jobData[jobSetupInfoList[69].file_idx] = tmpByte;

            idx = jobSetupInfoList[70].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[70].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[71].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[71].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[72].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[72].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[73].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[73].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            idx = jobSetupInfoList[74].file_idx;
            uValue = Convert.ToUInt16(jobSetupInfoList[74].value);
            jobData[idx + 0] = (Byte)((uValue & 0xFF00) >> 8);
            jobData[idx + 1] = (Byte)(uValue & 0x00FF);

            // The buffer mixes two-byte, one-byte and 16-byte text fields, and the width of each
            // is fixed by its position in this sequence. An entry moved to another list position
            // would be written with the wrong width.
            tmpByte = Convert.ToByte(jobSetupInfoList[75].value);
            jobData[jobSetupInfoList[75].file_idx] = tmpByte;

            tmpByte = Convert.ToByte(jobSetupInfoList[76].value);
            jobData[jobSetupInfoList[76].file_idx] = tmpByte;

            tmpByte = Convert.ToByte(jobSetupInfoList[77].value);
            jobData[jobSetupInfoList[77].file_idx] = tmpByte;

            tmpByte = Convert.ToByte(jobSetupInfoList[78].value);
            jobData[jobSetupInfoList[78].file_idx] = tmpByte;

            tmpByte = Convert.ToByte(jobSetupInfoList[79].value);
            jobData[jobSetupInfoList[79].file_idx] = tmpByte;

            // A new array is built and returned on each call, and the instance keeps no reference
            // to it.
            return jobData;
        }

        //Given the workpoint, what LOW and HIGH range can the wire feed speed be in.
        //This is used by ManagerForm.cs and ConfigModule.cs
        public Color CheckItemLimits(byte item, ushort weldMode, string inWP, string inVal)
        {
            // Returns Gold when the value is below its lower limit and Red when it is above the
            // upper limit. It returns Black when the value is within the inclusive range or no
            // check applies. item selects the value: 0 is the workpoint itself, 1 is trim, 2 to 5
            // are wave controllers 1 to 4, and 6 is wire feed speed. Any other item gives Black.
            Int16 temp;

            // Item 6 is handled first because the wire feed speed limits do not use the workpoint,
            // so this check works even with an empty inWP.
            if (item == 6)
            {
                // A zero in either limit means no range is set, so Black is returned without
                // parsing inVal.
                if (wireDriveSetWireFeedSpeedHighLimit == 0 || wireDriveSetWireFeedSpeedLowLimit == 0)
                {
                    return Color.Black;
                }
                else
                {
                    // With limits 50 and 700, "49" gives Gold, "50" and "700" give Black, and
                    // "701" gives Red. A non-numeric inVal throws FormatException, and a number
                    // outside the Int16 range throws OverflowException.
                    temp = Convert.ToInt16(inVal);
                    // temp is an Int16 and the limits are ushort, so both sides are compared as
                    // int. A negative entry is therefore below any non-zero low limit and gives
                    // Gold.
                    if (temp < wireDriveSetWireFeedSpeedLowLimit)
                        return Color.Gold;
                    else if (temp <= wireDriveSetWireFeedSpeedHighLimit)
                        return Color.Black;
                    else
                        return Color.Red;
                }
            }

            ushort workPoint;
            // An empty workpoint ends the check with Black for every item except 6. A null inWP is
            // not equal to string.Empty, and Convert.ToUInt16 turns it into 0. A negative or
            // non-numeric workpoint throws.
            if (inWP != string.Empty)
                workPoint = Convert.ToUInt16(inWP);
            else
                return Color.Black;

            // Item 0 checks the parsed workpoint against modeWorkpointLow and modeWorkpointHigh
            // and ignores inVal. Both ends are inclusive, so a workpoint equal to
            // modeWorkpointHigh still gives Black.
            if (item == 0)
            {
                if (workPoint < modeWorkpointLow)
                    return Color.Gold;
                else if (workPoint <= modeWorkpointHigh)
                    return Color.Black;
                else
                    return Color.Red;
            }

            // This call runs before items 1 to 5 are compared, so the trim and wave controller
            // bounds read below are whatever values they hold after it returns.
            if ((modeAndWorkpointDependant & 0x001F) != 0)
                GetSynergicRange(weldMode, workPoint);

            // Items 1 to 5 share one pattern: parse inVal as Int16, then return Gold below the low
            // bound, Black up to and including the high bound, and Red above it.
            if (item == 1)
            {
                temp = Convert.ToInt16(inVal);
                // The trim bounds are signed. With bounds -10 and 10, an entry of "-11" gives
                // Gold, "-10" gives Black and "11" gives Red.
                if (temp < modeTrimLow)
                    return Color.Gold;
                else if (temp <= modeTrimHi)
                    return Color.Black;
                else
                    return Color.Red;
            }
            else if (item == 2)
            {
                temp = Convert.ToInt16(inVal);
                if (temp < modeWaveController1Low)
                    return Color.Gold;
                else if (temp <= modeWaveController1Hi)
                    return Color.Black;
                else
                    return Color.Red;
            }
            else if (item == 3)
            {
                temp = Convert.ToInt16(inVal);
                if (temp < modeWaveController2Low)
                    return Color.Gold;
                else if (temp <= modeWaveController2Hi)
                    return Color.Black;
                else
                    return Color.Red;
            }
            else if (item == 4)
            {
                temp = Convert.ToInt16(inVal);
                if (temp < modeWaveController3Low)
                    return Color.Gold;
                else if (temp <= modeWaveController3Hi)
                    return Color.Black;
                else
                    return Color.Red;
            }
            else if (item == 5)
            {
                temp = Convert.ToInt16(inVal);
                if (temp < modeWaveController4Low)
                    return Color.Gold;
                else if (temp <= modeWaveController4Hi)
                    return Color.Black;
                else
                    return Color.Red;
            }
            else
                return Color.Black;
        }
        #endregion Methods
    }
}
