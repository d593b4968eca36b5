/*
 * Holds the consumable settings for both feedheads of a dual wire drive and moves them between the
 * machine and an object of this type. GetWDWirePackageSettings reads each feedhead's density
 * selection, user density, weights, wire diameter, low limit, serial number and name into a new
 * instance. SetWirePackageSettings writes the same groups back, feedhead 1 before feedhead 2.
 * Neither method reads or changes the instance it is called on; all data passes through the
 * returned object or the settings argument.
 */
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Linq;

namespace PowerWaveManager.BusinessLogic
{
    public class DualWirePackageSettings
    {
        public int MetalDensitySelectionFeedhead1 { get; set; }
        public int MetalDensitySelectionFeedhead2 { get; set; }

        public double MetalDensityUserDefinedFeedhead1 { get; set; }
        public double MetalDensityUserDefinedFeedhead2 { get; set; }

        public double InitialWeightFeedHead1 { get; set; }
        public double InitialWeightFeedHead2 { get; set; }

        public double CurrentWeightFeedHead1 { get; set; }
        public double CurrentWeightFeedHead2 { get; set; }

        public double WarningWeightFeedHead1 { get; set; }
        public double WarningWeightFeedHead2 { get; set; }

        public string WireDiameterFeedHead1 { get; set; }
        public string WireDiameterFeedHead2 { get; set; }

        public string ConsumableSerialNumberFeedHead1 { get; set; }
        public string ConsumableSerialNumberFeedHead2 { get; set; }

        public float CurrentConsumableLowLimitFeedHead1 { get; set; }
        public float CurrentConsumableLowLimitFeedHead2 { get; set; }

        public string FeedheadName1 { get; set; }
        public string FeedheadName2 { get; set; }

        /// <summary>
        /// Display strings for the density choices, filled on read from the attribute's enumeration
        /// values. SetWirePackageSettings does not write them.
        /// </summary>
        public string[] MetalDensityOptions { get; set; }

        public bool Feedhead1Modified { get; set; }
        public bool Feedhed2Modified { get; set; }
        /// <summary>
        /// Builds a new settings object from wire drive obj and leaves the caller's instance
        /// untouched, so it can be called on any instance. Any read that throws aborts the whole
        /// read with no partial result.
        /// </summary>
        public DualWirePackageSettings GetWDWirePackageSettings(int obj)
        {
            // The enumeration values of attribute 31029 are turned into strings with ToString,
            // keeping their order.
            DualWirePackageSettings settings = new DualWirePackageSettings()
            {
                MetalDensityOptions = Array.ConvertAll(ReadHelpers.GetAttributeEnumerationValues(obj, 31029).ToArray(), (x) => x.ToString()),
                MetalDensitySelectionFeedhead1 = ReadWireDrive.GetConsumDensSelFeedhead1(obj),
                MetalDensityUserDefinedFeedhead1 = ReadWireDrive.GetUserDefConsDensFeedhead1(obj),
                InitialWeightFeedHead1 = ReadWireDrive.GetInitConsumWeightFeedhead1(obj),
                CurrentWeightFeedHead1 = ReadWireDrive.GetCurConsumWeightFeedhead1(obj),
                WarningWeightFeedHead1 = ReadWireDrive.GetWarnConsumWeightFeedhead1(obj),
            };


            string str = ReadWireDrive.GetCurWireDiamFeedhead1(obj);
            // A null or empty result becomes string.Empty, so the diameter, serial number and name
            // settings are never null after a read.
            settings.WireDiameterFeedHead1 = string.IsNullOrEmpty(str) ? string.Empty : str;

            // The low limit is read as the target value of a raw attribute number rather than
            // through a ReadWireDrive helper. Feedhead 2 uses a different attribute number below.
            settings.CurrentConsumableLowLimitFeedHead1 = GARSAREXHelper.BLConnection.ReadFloatAttribute(obj, 31024, 0, GARSAREX.ArcLink.Property.Target, false);

            str = ReadWireDrive.GetConsumSerialNumberFeedhead1(obj);
            settings.ConsumableSerialNumberFeedHead1 = string.IsNullOrEmpty(str) ? string.Empty : str;

            str = ReadWireDrive.GetFeederNameFeedhead1(obj);
            settings.FeedheadName1 = string.IsNullOrEmpty(str) ? string.Empty : str;

            // Feedhead 2 is read in the same order and with the same empty-string handling as
            // feedhead 1.
            settings.MetalDensitySelectionFeedhead2 = ReadWireDrive.GetConsumDensSelFeedhead2(obj);
            settings.MetalDensityUserDefinedFeedhead2 = ReadWireDrive.GetUserDefConsDensFeedhead2(obj);
            settings.InitialWeightFeedHead2 = ReadWireDrive.GetInitConsumWeightFeedhead2(obj);
            settings.CurrentWeightFeedHead2 = ReadWireDrive.GetCurConsumWeightFeedhead2(obj);
            settings.WarningWeightFeedHead2 = ReadWireDrive.GetWarnConsumWeightFeedhead2(obj);

            str = ReadWireDrive.GetCurWireDiamFeedhead2(obj);
            settings.WireDiameterFeedHead2 = string.IsNullOrEmpty(str) ? string.Empty : str;

            settings.CurrentConsumableLowLimitFeedHead2 = GARSAREXHelper.BLConnection.ReadFloatAttribute(obj, 31032, 0, GARSAREX.ArcLink.Property.Target, false);

            str = ReadWireDrive.GetConsumSerialNumberFeedhead2(obj);
            settings.ConsumableSerialNumberFeedHead2 = string.IsNullOrEmpty(str) ? string.Empty : str;

            str = ReadWireDrive.GetFeederNameFeedhead2(obj);
            settings.FeedheadName2 = string.IsNullOrEmpty(str) ? string.Empty : str;


            return settings;
        }
        /// <summary>
        /// Writes every setting in settings to objectId in a fixed order, with no rollback. If one
        /// write throws, the earlier writes stay on the machine, and the exception is printed to
        /// the console and rethrown.
        /// </summary>
        public bool SetWirePackageSettings(int objectId, DualWirePackageSettings settings)
        {
            // This value never changes, so the method returns false whenever it returns. Failures
            // reach the caller only as exceptions.
            bool silentFailure = false;
            
            try
            {
                
                // The int selection is cast to ushort. In an unchecked context an out-of-range
                // value such as -1 wraps to 65535 rather than failing here.
                WriteWireDrive.SetConsumDensSelFeedhead1(objectId, (ushort)settings.MetalDensitySelectionFeedhead1);
                WriteWireDrive.SetUserDefConsDensFeedhead1(objectId, settings.MetalDensityUserDefinedFeedhead1);
                WriteWireDrive.SetInitConsumWeightFeedhead1(objectId, settings.InitialWeightFeedHead1);
                WriteWireDrive.SetCurConsumWeightFeedhead1(objectId, settings.CurrentWeightFeedHead1);
                WriteWireDrive.SetWarnConsumWeightFeedhead1(objectId, settings.WarningWeightFeedHead1);
                WriteWireDrive.SetCurWireDiamFeedhead1(objectId, settings.WireDiameterFeedHead1);
                WriteWireDrive.SetConsumSerialNumber1(objectId, settings.ConsumableSerialNumberFeedHead1);
                WriteWireDrive.SetFeederName1(objectId, settings.FeedheadName1);

                WriteWireDrive.SetConsumDensSelFeedhead2(objectId, (ushort)settings.MetalDensitySelectionFeedhead2);
                WriteWireDrive.SetUserDefConsDensFeedhead2(objectId, settings.MetalDensityUserDefinedFeedhead2);
                WriteWireDrive.SetInitConsumWeightFeedhead2(objectId, settings.InitialWeightFeedHead2);
                WriteWireDrive.SetCurConsumWeightFeedhead2(objectId, settings.CurrentWeightFeedHead2);
                WriteWireDrive.SetWarnConsumWeightFeedhead2(objectId, settings.WarningWeightFeedHead2);
                WriteWireDrive.SetCurWireDiamFeedhead2(objectId, settings.WireDiameterFeedHead2);
                WriteWireDrive.SetConsumSerialNumber2(objectId, settings.ConsumableSerialNumberFeedHead2);
                WriteWireDrive.SetFeederName2(objectId, settings.FeedheadName2);
            }
            catch (Exception exceptionValue)
            {
                Console.WriteLine(exceptionValue);
                // A throw without an argument keeps the original stack trace.
                throw;
            }
            return silentFailure;
        }

    }
}
