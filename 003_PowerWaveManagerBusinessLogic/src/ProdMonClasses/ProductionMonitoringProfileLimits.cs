using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX.ArcLink;
using GARSAREX;
using NLog;


namespace PowerWaveManager.BusinessLogic.ProdMonClasses
{
    /// <summary>
    /// Holds one welding profile's quality limits as screen values and converts them to and from
    /// the power source's big-endian byte layout for every production monitoring revision.
    /// </summary>
    public class ProductionMonitoringProfileLimits
    {
        /// <summary>
        /// Data bytes per profile in the old layout, where duration limits are 2-byte values: 2
        /// flag bytes + 4 + 4 + 2 + 2 + 6 * 2 + 2 * 2 = 30.
        /// </summary>
        static readonly int OldProfileDataArraySize = 30;
        /// <summary>
        /// Data bytes per profile in the new layout, where duration limits are 4-byte values: 2 + 4
        /// + 4 + 4 + 4 + 6 * 2 + 2 * 2 = 34.
        /// </summary>
        static readonly int NewProfileDataArraySize = 34;
        /// <summary>
        /// Profile index byte plus one zero byte, placed ahead of the data in action packets.
        /// </summary>
        static readonly int ProfileNumberArraySize = 2;

        /// <summary>
        /// Static, so every instance shares one logger.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        public static readonly string OneDecimalPlaceFormat = "0.#";
        public static readonly string IntegerFormat = "0";

        /// <summary>
        /// Zero-based profile index; it is sent as a single byte and shown to the user as myProfile
        /// + 1.
        /// </summary>
        private int myProfile;

        public ProductionMonitoringProfileLimits()
        {
        }

        public ProductionMonitoringProfileLimits(int profile)
        {
            this.myProfile = profile;
        }

        // Manually supplied GUI values
        // GUI: start delay
        public double startDelay = 0.1;

        // GUI: end delay
        public double endDelay;

        // GUI: duration low
        public double durationLow;

        // GUI: duration high
        public double durationHigh;

        // GUI: amp low
        public double amperageLow;

        // GUI: amp high
        public double amperageHigh;

        // GUI: volt low
        public double voltageLow;

        // GUI: volt high
        public double voltageHigh;

        // GUI: WFS low
        public double wfsLow;

        // GUI: WFS high
        public double wfsHigh;

        // GUI: Min Weld Quality Score
        public double weldScoreLow;
        // GUI: Max Weld Quality Score
        public double weldScoreHigh = 100;

        // UI: start delay
        public string startDelayText
        {
            // Delays are stored in milliseconds on the machine, so only one decimal place is
            // shown.
            get
            {
                return startDelay.ToString(OneDecimalPlaceFormat);
            }
        }
        // UI: end delay
        public string endDelayText
        {
            get
            {
                return endDelay.ToString(OneDecimalPlaceFormat);
            }
        }
        // UI: discard time
        // (this does not actually come from the powersource, it is computed in the UI)
        public string discardStartEndText
        {
            get
            {
                // Derived only from the two delays, so it has no setter; 0.1 s start + 0.5 s end
                // shows as "0.6".
                return (startDelay + endDelay).ToString(OneDecimalPlaceFormat);
            }
        }

        // UI: duration low
        public string durationLowText
        {
            get
            {
                return durationLow.ToString(OneDecimalPlaceFormat);
            }
            set
            {
                // truncate to one decimal place to match the powersource
                durationLow = string.Compare(value, ".") != 0
                   ? Math.Round(Convert.ToDouble(value), 1, MidpointRounding.AwayFromZero)
                   : 0;
            }
        }

        // UI: duration high
        public string durationHighText
        {
            get
            {
                return durationHigh.ToString(OneDecimalPlaceFormat);
            }
            set
            {
                // truncate to one decimal place to match the powersource
                durationHigh = string.Compare(value, ".") != 0
                   ? Math.Round(Convert.ToDouble(value), 1, MidpointRounding.AwayFromZero)
                   : 0;
            }
        }

        // UI: amp low
        public string amperageLowText
        {
            get
            {
                return amperageLow.ToString(OneDecimalPlaceFormat);
            }
            set
            {
                // truncate to one decimal place to match the powersource
                amperageLow = string.Compare(value, ".") != 0
                   ? Math.Round(Convert.ToDouble(value), 1, MidpointRounding.AwayFromZero)
                   : 0;
            }
        }

        // UI: amp high
        public string amperageHighText
        {
            get
            {
                return amperageHigh.ToString(OneDecimalPlaceFormat);
            }
            set
            {
                // truncate to one decimal place to match the powersource
                amperageHigh = string.Compare(value, ".") != 0
                   ? Math.Round(Convert.ToDouble(value), 1, MidpointRounding.AwayFromZero)
                   : 0;
            }
        }

        // UI: volt low
        public string voltageLowText
        {
            get
            {
                return voltageLow.ToString(OneDecimalPlaceFormat);
            }
            set
            {
                // truncate to one decimal place to match the powersource
                voltageLow = string.Compare(value, ".") != 0
                   ? Math.Round(Convert.ToDouble(value), 1, MidpointRounding.AwayFromZero)
                   : 0;
            }
        }

        // UI: volt high
        public string voltageHighText
        {
            get
            {
                return voltageHigh.ToString(OneDecimalPlaceFormat);
            }
            set
            {
                // truncate to one decimal place to match the powersource
                voltageHigh = string.Compare(value, ".") != 0
                   ? Math.Round(Convert.ToDouble(value), 1, MidpointRounding.AwayFromZero)
                   : 0;
            }
        }

        // UI: WFS low
        public string wfsLowText
        {
            get
            {
                return wfsLow.ToString(IntegerFormat);
            }
            // WFS goes to the machine as an unscaled integer, so it is rounded to a whole number;
            // "12.5" becomes 13.
            set
            {
                // truncate to an integer to match the powersource
                wfsLow = string.Compare(value, ".") != 0
                   ? Math.Round(Convert.ToDouble(value), MidpointRounding.AwayFromZero)
                   : 0;
            }
        }

        // UI: WFS high
        public string wfsHighText
        {
            get
            {
                return wfsHigh.ToString(IntegerFormat);
            }
            set
            {
                // truncate to an integer to match the powersource
                wfsHigh = string.Compare(value, ".") != 0
                   ? Math.Round(Convert.ToDouble(value), MidpointRounding.AwayFromZero)
                   : 0;
            }
        }

        // UI: start delay
        public decimal startDelayRounded
        {
            get
            {
                return Convert.ToDecimal(Math.Round(startDelay, 1, MidpointRounding.AwayFromZero));
            }
            // Values are rounded first and then clamped to 0.1..10 s, so the result is always
            // inside the range the parser also enforces.
            set
            {
                // on gui set startDelay to a value rounded so as to match what can be sent to
                // the powersource, which is truncated to one decimal place
                startDelay = Math.Round(Convert.ToDouble(value), 1, MidpointRounding.AwayFromZero);

                // now make sure the startDelay fits within specified limits
                Functions.MakeSureWithin(ref startDelay, 0.1, 10.0);
            }
        }

        // UI: end delay
        public decimal endDelayRounded
        {
            get
            {
                return Convert.ToDecimal(Math.Round(endDelay, 1, MidpointRounding.AwayFromZero));
            }
            set
            {
                // on gui set endDelay to a value rounded so as to match what can be sent to
                // the powersource, which is truncated to one decimal place
                endDelay = Math.Round(Convert.ToDouble(value), 1, MidpointRounding.AwayFromZero);

                // now make sure the endDelay fits within specified limits
                Functions.MakeSureWithin(ref endDelay, 0.0, 10.0);
            }
        }

        // UI: Min weld quality score
        public decimal weldScoreLowRounded
        {
            get
            {
                return Convert.ToDecimal(Math.Round(weldScoreLow, MidpointRounding.AwayFromZero));
            }
            // Not rounded here; the fraction is cut off only when the value is scaled by 10 and
            // cast to UInt16 for the machine. 0 means disabled and is kept as 0. Anything else is
            // clamped to 0..99.
            set
            {
                // on gui set weldScoreLow to a value rounded so as to match what can be sent to
                // the powersource, which is truncated to an integer
                weldScoreLow = Convert.ToDouble(value);

                // if weld score is not disabled, limit it to 0-99
                if (weldScoreLow != 0.0)
                {
                    // now make sure the weldScoreLow fits within specified limits
                    Functions.MakeSureWithin(ref weldScoreLow, 0.0, 99.0);
                }
            }
        }

        // UI: Max weld quality score
        public decimal weldScoreHighRounded
        {
            get
            {
                return Convert.ToDecimal(Math.Round(weldScoreHigh, MidpointRounding.AwayFromZero));
            }
            // 0 and 100 pass through unclamped as the disabled markers; 100 is also the default.
            // The encoder always sends 100.0 as the high score regardless of this value.
            set
            {
                // on gui set weldScoreHigh to a value rounded so as to match what can be sent to
                // the powersource, which is truncated to an integer
                weldScoreHigh = Convert.ToDouble(value);

                // if weld score is not disabled, limit it to 0-99
                if (weldScoreHigh != 0.0 && weldScoreHigh != 100.0)
                {
                    // now make sure the weldScoreHigh fits within specified limits
                    Functions.MakeSureWithin(ref weldScoreHigh, 0.0, 99.0);
                }
            }
        }

        // powersource: enable flag for all limits
        public bool LimitsEnabledAll { get; set; }

        // powersource: enable flag for amperage limits
        public bool LimitsEnabledA { get; set; }

        // powersource: enable flag for voltage limits
        public bool LimitsEnabledV { get; set; }

        // powersource: enable flag for wfs limits
        public bool LimitsEnabledW { get; set; }

        // powersource: enable flag for duration limits
        public bool LimitsEnabledT { get; set; }

        // powersource: enable flag for weld quality score limits
        public bool LimitsEnabledS { get; set; }

        // powersource: discard/start end flag
        public bool DiscardStartPlusEnd { get; set; }

        /// <summary>
        /// Builds the all-0xFF image of one profile in the new 34-byte layout, used to fill unused
        /// profile slots in an empty flash sector.
        /// </summary>
        public static byte[] InvalidProfileBytes()
        {
            byte[] rd = new byte[NewProfileDataArraySize];
            int i = 0;

            rd[i++] = 0xFF;
            rd[i++] = 0xFF;

            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(uint.MaxValue)), 0, rd, i, 4);
            i += 4;   // start delay
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(uint.MaxValue)), 0, rd, i, 4);
            i += 4;   // end delay

            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(uint.MaxValue)), 0, rd, i, 4);
            i += 4;   // duration low
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(uint.MaxValue)), 0, rd, i, 4);
            i += 4;   // duration high

            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(UInt16.MaxValue)), 0, rd, i, 2);
            i += 2;     // amp high
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(UInt16.MaxValue)), 0, rd, i, 2);
            i += 2;     // amp low
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(UInt16.MaxValue)), 0, rd, i, 2);
            i += 2;     // volt high
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(UInt16.MaxValue)), 0, rd, i, 2);
            i += 2;     // volt low
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(UInt16.MaxValue)), 0, rd, i, 2);
            i += 2;     // wfs high
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(UInt16.MaxValue)), 0, rd, i, 2);
            i += 2;     // wfs low
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(UInt16.MaxValue)), 0, rd, i, 2);
            i += 2;     // weld score high
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(UInt16.MaxValue)), 0, rd, i, 2);
            i += 2;     // weld score low
            return rd;
        }

        public static void LogProfileLimits(IList<ProductionMonitoringProfileLimits> profileLimits)
        {
            LogProfileLimits(profileLimits.ToArray());
        }

        /// <summary>
        /// The array overload is the one that does the work; the IList overload copies into an
        /// array first.
        /// </summary>
        public static void LogProfileLimits(ProductionMonitoringProfileLimits[] profileLimits)
        {
            // rather than try to go through all the work to see if trace is enabled in checks below
            // just return now
            if (!logger.IsTraceEnabled) return;

            for (int i = 0; i < profileLimits.Length; i++)
            {
                logger.Trace($"Profile {i} limits: " +
                    $"MinWS:{profileLimits[i].LimitsEnabledS} " +
                    $"Duration:{profileLimits[i].LimitsEnabledT} " +
                    $"Amps:{profileLimits[i].LimitsEnabledA} " +
                    $"Volts:{profileLimits[i].LimitsEnabledV} " +
                    $"WFS:{profileLimits[i].LimitsEnabledW} ");
            }
        }

        /// <summary>
        /// Clear all profile limits settings in the class to defaults.
        /// </summary>
        public void InitValues()
        {
            // powersource limits
            this.LimitsEnabledAll = false;
            this.LimitsEnabledA = false;
            this.LimitsEnabledV = false;
            this.LimitsEnabledW = false;
            this.LimitsEnabledT = false;
            this.LimitsEnabledS = false;
            this.DiscardStartPlusEnd = false;

            // manually supplied gui values
            this.startDelay = 0.1;
            this.endDelay = 0.0;
            this.durationLow = 0;
            this.durationHigh = 0;
            this.amperageLow = 0;
            this.amperageHigh = 0;
            this.voltageLow = 0;
            this.voltageHigh = 0;
            this.wfsLow = 0;
            this.wfsHigh = 0;
            this.weldScoreLow = 0;
            this.weldScoreHigh = 100;

            // Resets the profile index too, so callers that need a specific profile must use
            // InitValues(int).
            myProfile = 0;
        }

        /// <summary>
        /// Initialize all profile limits settings in the class to defaults.
        /// </summary>
        /// <param name="profile">The weld profile being initialized (0-9)</param>
        public void InitValues(int profile)
        {
            InitValues();
            myProfile = profile;
        }

        /// <summary>
        /// Initialize all profile limits settings in the class to the settings
        /// of another profile, and set my profile number.
        /// </summary>
        /// <param name="original">Original profile limits.</param>
        public void InitValues(ProductionMonitoringProfileLimits original)
        {
            // powersource limits
            this.LimitsEnabledAll = original.LimitsEnabledAll;
            this.LimitsEnabledA = original.LimitsEnabledA;
            this.LimitsEnabledV = original.LimitsEnabledV;
            this.LimitsEnabledW = original.LimitsEnabledW;
            this.LimitsEnabledT = original.LimitsEnabledT;
            this.LimitsEnabledS = original.LimitsEnabledS;
            this.DiscardStartPlusEnd = original.DiscardStartPlusEnd;

            // manually supplied gui values
            this.startDelay = original.startDelay;
            this.endDelay = original.endDelay;
            this.durationHigh = original.durationHigh;
            this.durationLow = original.durationLow;
            this.amperageHigh = original.amperageHigh;
            this.amperageLow = original.amperageLow;
            this.voltageHigh = original.voltageHigh;
            this.voltageLow = original.voltageLow;
            this.wfsHigh = original.wfsHigh;
            this.wfsLow = original.wfsLow;
            this.weldScoreHigh = original.weldScoreHigh;
            this.weldScoreLow = original.weldScoreLow;
            // Copies the profile index as well, so the copy targets the same profile slot as the
            // original.
            this.myProfile = original.myProfile;
        }

        /// <summary>
        /// Forces manually supplied gui values to be a valid value
        /// after direct modification, so that it matches what can be
        /// sent to the powersource (e.g. truncated to one decimal place).
        /// </summary>
        public void NormalizeValues()
        {
            // Each self-assignment runs a value through its setter, rounding and clamping anything
            // that was written straight to the public fields.
            startDelayRounded = startDelayRounded;
            endDelayRounded = endDelayRounded;
            durationHighText = durationHighText;
            durationLowText = durationLowText;
            amperageHighText = amperageHighText;
            amperageLowText = amperageLowText;
            voltageHighText = voltageHighText;
            voltageLowText = voltageLowText;
            wfsHighText = wfsHighText;
            wfsLowText = wfsLowText;
            weldScoreHighRounded = weldScoreHighRounded;
            weldScoreLowRounded = weldScoreLowRounded;
        }

        /// <summary>
        /// Reads the production monitoring profile limits for the profile set in this class from the powersource
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="prodMonRev"></param>
        public void Read(int obj, int prodMonRev)
        {
            // This buffer is replaced by the reply; the reply's length decides what ParseLimits
            // can index. The reply is sized by the machine, so an old-layout reply is shorter.
            byte[] rs = new byte[NewProfileDataArraySize];

            byte[] action_data = new byte[ProfileNumberArraySize];
            // command bytes to get production monitoring limits
            action_data[0] = (byte)this.myProfile;
            action_data[1] = 0;

            // send request to get production monitoring limits
            rs = GARSAREXHelper.BLConnection.Action(obj,
                prodMonRev <= 4
                   ? Actions.ProdMon.GetProfileLimitsOldRevision
                   : Actions.ProdMon.GetProfileLimits,
                action_data);

            ParseLimits(prodMonRev, rs);
        }

        /// <summary>
        /// Reads a fixed 34 bytes even for old revisions and advances dataAddress past them.
        /// Profiles in a flash sector are therefore packed back to back in the 34-byte stride.
        /// </summary>
        public void ReadFromFlash(int obj, int prodMonRev, ref uint dataAddress)
        {
            byte[] rs = new byte[NewProfileDataArraySize];

            rs = GARSAREXHelper.BLConnection.ReadMemory(obj,
               dataAddress,
               (uint)NewProfileDataArraySize);
            dataAddress += (uint)NewProfileDataArraySize;

            ParseLimits(prodMonRev, rs);
        }

        /// <summary>
        /// Revision 4 and lower: byte 0 is a single enable for every limit, and durations are 2
        /// bytes each. Later revisions: byte 0 is a bit mask (0x02 T, 0x04 S, 0x08 W, 0x10 A, 0x20
        /// V), durations are 4 bytes, and two weld-score words follow.
        /// </summary>
        private void ParseLimits(int prodMonRev, byte[] rs)
        {
            int i = 0;
            uint temp;
            if (prodMonRev <= 4)
            {
                this.LimitsEnabledAll = rs[i++] != 0;
                // Old firmware has no per-limit enables, so every category follows the single
                // master flag.
                this.LimitsEnabledT = this.LimitsEnabledS = this.LimitsEnabledW = this.LimitsEnabledV = this.LimitsEnabledA = true;
            }
            else
            {
                this.LimitsEnabledAll = true;
                this.LimitsEnabledT = (rs[i] & 0x02) != 0;
                this.LimitsEnabledS = (rs[i] & 0x04) != 0;
                this.LimitsEnabledW = (rs[i] & 0x08) != 0;
                this.LimitsEnabledA = (rs[i] & 0x10) != 0;
                this.LimitsEnabledV = (rs[i] & 0x20) != 0;
                i++;
            }
            this.DiscardStartPlusEnd = (rs[i++] & 0x01) != 0;

            // start delay
            temp = Functions.conv_endian(BitConverter.ToUInt32(rs, i));
            i += 4;
            // Delays arrive in milliseconds; 1500 becomes 1.5 s, then it is clamped to the range
            // the UI setters allow.
            startDelay = (double)temp / 1000.0;
            Functions.MakeSureWithin(ref startDelay, 0.1, 10.0);

            // end delay
            temp = Functions.conv_endian(BitConverter.ToUInt32(rs, i));
            i += 4;
            endDelay = (double)temp / 1000.0;
            Functions.MakeSureWithin(ref endDelay, 0.0, 10.0);

            // Flash images always use the 34-byte layout with 4-byte durations, even for old revisions.
            if (prodMonRev <= 4 && rs.Length < NewProfileDataArraySize)
            {
                // duration low
                durationLow = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i)) / 10.0;
                i += 2;

                // duration high
                durationHigh = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i)) / 10.0;
                i += 2;
            }
            else
            {
                // duration low
                durationLow = (double)Functions.conv_endian(BitConverter.ToUInt32(rs, i)) / 10.0;
                i += 4;

                // duration high
                durationHigh = (double)Functions.conv_endian(BitConverter.ToUInt32(rs, i)) / 10.0;
                i += 4;
            }
            // amp high
            amperageHigh = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i)) / 10.0;
            i += 2;

            // amp low
            amperageLow = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i)) / 10.0;
            i += 2;

            // volt high
            voltageHigh = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i)) / 10.0;
            i += 2;

            // volt low
            voltageLow = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i)) / 10.0;
            i += 2;

            // wfs high
            wfsHigh = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i));
            i += 2;

            // wfs low
            wfsLow = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i));
            i += 2;

            // Old revisions carry no weld score, so the previous or default score values are kept.
            if (prodMonRev > 4)
            {
                // weld score high [0.0-100]
                weldScoreHigh = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i)) / 10.0;
                i += 2;

                // weld score low [0.0-100]
                weldScoreLow = (double)Functions.conv_endian(BitConverter.ToUInt16(rs, i)) / 10.0;
                i += 2;
                Functions.MakeSureWithin(ref weldScoreLow, 0.0, 99.0);
            }
        }

        /// <summary>
        /// Sends this profile and then checks the per-limit status bytes in the reply. The first
        /// offending category whose limit is enabled raises an exception carrying a localized
        /// message; later checks are then skipped.
        /// </summary>
        public void Write(int obj, int prodMonRev)
        {
            // convert to byte array to send on serial connection
            byte[] action_data = this.ConvertProfileToActionBytes(prodMonRev, false);

            byte[] res;
            res = GARSAREXHelper.BLConnection.Action(obj,
               prodMonRev <= 4
                   ? Actions.ProdMon.SetProfileLimitsOldRevision
                   : Actions.ProdMon.SetProfileLimits,
                action_data);

            // check limit values returned from powersource
            if (res[0] != 0)
            {
                WriteErrorHandler(0, obj, prodMonRev, string.Format(Localizer.GetLocalizedUIString("prodmon_durationlimit"), (myProfile + 1)));
            }

            if (res[1] != 0)
            {
                WriteErrorHandler(1, obj, prodMonRev, string.Format(Localizer.GetLocalizedUIString("prodmon_amperagelimit"), (myProfile + 1)));
            }

            if (res[2] != 0)
            {
                WriteErrorHandler(2, obj, prodMonRev, string.Format(Localizer.GetLocalizedUIString("prodmon_voltagelimit"), (myProfile + 1)));
            }

            if (res[3] != 0)
            {
                WriteErrorHandler(3, obj, prodMonRev, string.Format(Localizer.GetLocalizedUIString("prodmon_wirefeedspeedlimit"), (myProfile + 1)));
            }

            // Status byte 4 (weld score) exists only on revisions above 4.
            if (prodMonRev > 4 && res[4] != 0)
            {
                WriteErrorHandler(4, obj, prodMonRev, string.Format(Localizer.GetLocalizedUIString("prodmon_weldscorelimit"), (myProfile + 1)));
            }

            if (res[5] != 0)
            {
                WriteErrorHandler(5, obj, prodMonRev, string.Format(Localizer.GetLocalizedUIString("prodmon_startenddelay"), (myProfile + 1)));
            }
        }

        /// <summary>
        /// Converts profile data supplied by the user into bytes that can be sent to a PowerSource
        /// using the SET+PROD_MON_PROFILE instruction.
        /// </summary>
        /// <param name="prodMonRev">Production monitoring revision</param>
        /// <param name="isToStream">Convert profile bytes for streaming</param>
        public byte[] ConvertProfileToActionBytes(int prodMonRev, bool isToStream)
        {
            // byte array for limit packet
            byte[] rd = new byte[ProfileNumberArraySize + ProfileDataArraySize(prodMonRev, isToStream)];

            int i = 0;
            rd[i++] = (byte)this.myProfile;
            rd[i++] = 0;

            byte[] profileData = ConvertProfileDataToBytes(prodMonRev, isToStream);
            profileData.CopyTo(rd, ProfileNumberArraySize);

            return rd;
        }

        /// <summary>
        /// Converts profile data supplied by the user into bytes that can be sent to a PowerSource
        /// using the SET+PROD_MON_PROFILE instruction or saved to a file.
        /// </summary>
        /// <param name="prodMonRev">Production monitoring revision</param>
        /// <param name="isToStream">Convert profile bytes for streaming</param>
        public byte[] ConvertProfileDataToBytes(int prodMonRev, bool isToStream)
        {
            byte[] rd = new byte[ProfileDataArraySize(prodMonRev, isToStream)];

            int i = 0;
            if (prodMonRev <= 4)
            {
                // enable flag, indicating limits are used by the weld alarm system
                // 0 => no, 1 => yes
                rd[i++] = this.LimitsEnabledAll == false ? (byte)0 : (byte)0x01;
            }
            else
            {
                // The 0x01 bit still carries the master enable alongside the per-limit bits.
                rd[i] = this.LimitsEnabledAll == false ? (byte)0 : (byte)0x01;
                if (LimitsEnabledT)
                    rd[i] |= 0x02;
                if (LimitsEnabledS)
                    rd[i] |= 0x04;
                if (LimitsEnabledW)
                    rd[i] |= 0x08;
                if (LimitsEnabledA)
                    rd[i] |= 0x10;
                if (LimitsEnabledV)
                    rd[i] |= 0x20;
                ++i;
            }

            // Discard start and end inclusion flag
            rd[i++] = this.DiscardStartPlusEnd == false ? (byte)0 : (byte)0x01;

            // start delay
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt32)(startDelay * 1000.0))), 0, rd, i, 4);
            i += 4;

            // end delay
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt32)(endDelay * 1000.0))), 0, rd, i, 4);
            i += 4;

            // Streamed data always uses the 4-byte duration layout, even for old revisions, so
            // that its size matches the 34-byte flash stride.
            if (prodMonRev <= 4 && !isToStream)
            {
                // duration low
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(durationLow * 10.0))), 0, rd, i, 2);
                i += 2;

                // duration high
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(durationHigh * 10.0))), 0, rd, i, 2);
                i += 2;
            }
            else
            {
                // duration low
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt32)(durationLow * 10.0))), 0, rd, i, 4);
                i += 4;

                // duration high
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt32)(durationHigh * 10.0))), 0, rd, i, 4);
                i += 4;
            }

            // amp high
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(amperageHigh * 10.0))), 0, rd, i, 2);
            i += 2;

            // amp low
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(amperageLow * 10.0))), 0, rd, i, 2);
            i += 2;

            // volt high
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(voltageHigh * 10.0))), 0, rd, i, 2);
            i += 2;

            // volt low
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(voltageLow * 10.0))), 0, rd, i, 2);
            i += 2;

            // wfs high
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(wfsHigh))), 0, rd, i, 2);
            i += 2;

            // wfs low
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(wfsLow))), 0, rd, i, 2);
            i += 2;

            if (prodMonRev > 4)
            {
                // weld score high
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)1000)), 0, rd, i, 2);
                i += 2;

                // weld score low
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)(weldScoreLow * 10.0))), 0, rd, i, 2);
                i += 2;
            }
            else
            {
                // Old revisions have no score fields, but the two zero words are still written, so
                // the buffer is filled to its allocated size.
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)0)), 0, rd, i, 2);
                i += 2;
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)0)), 0, rd, i, 2);
                i += 2;
            }
            return rd;
        }

        /// <summary>
        /// 30 bytes only for the old revision when not streaming; 34 bytes otherwise.
        /// </summary>
        private int ProfileDataArraySize(int prodMonRev, bool isToStream)
        {
            return prodMonRev <= 4 && !isToStream ? OldProfileDataArraySize : NewProfileDataArraySize;
        }

        /// <summary>
        /// rb is the index of the status byte in the reply. Despite the name, "disabled" true means
        /// the error is raised. Old revisions raise whenever the master flag is on. Newer revisions
        /// raise only when the matching limit is enabled, and always for the start/end delay (5).
        /// </summary>
        private void WriteErrorHandler(byte rb, int obj, int prodMonRev, string error)
        {
            bool disabled = true;
            if (prodMonRev <= 4)
            {
                disabled = this.LimitsEnabledAll;
            }
            else
            {
                disabled = false;
                if (LimitsEnabledT && rb == 0)
                    disabled = true;
                else if (LimitsEnabledA && rb == 1)
                    disabled = true;
                else if (LimitsEnabledV && rb == 2)
                    disabled = true;
                else if (LimitsEnabledW && rb == 3)
                    disabled = true;
                else if (LimitsEnabledS && rb == 4)
                    disabled = true;
                else if (rb == 5)
                    disabled = true;
            }
            if (disabled)
            {
                throw new Exception(error);
            }

        }
    }
}
