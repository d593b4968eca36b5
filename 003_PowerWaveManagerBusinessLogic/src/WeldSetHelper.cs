/*
 * Reads the weld procedures stored on a power source and derives lists from them: all procedures
 * filtered by process type and test mode, distinct wire types with their descriptions, distinct
 * gas types, and the description of a single TIG, SMAW or gouge mode. Every procedure read starts
 * with InitializeProperties, which probes category and extended-data support and so decides
 * whether extended or basic records are read for each mode. The static helpers build a new
 * WeldSetHelper for each call. GetGasBitmapDescription turns a gas flag value into the short text
 * used to pick a display bitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public class WeldSetHelper
    {
        public bool SupportsExtended { get; set; }
        public bool SupportsProcessName { get; set; }
        /// <summary>
        /// Set by InitializeProperties on every GetWeldProcedureData call, and cleared again when
        /// the extended probe fails.
        /// </summary>
        public bool supportsCategories;
        public int numberOfCategories;

        /// <summary>
        /// Get a list of WeldProcedureDataExtended objects for each weld mode stored in the power source.
        /// </summary>
        /// <param name="obj">Weld Controller object ID</param>
        /// <param name="processTypes">Process types to keep; all are kept when null</param>
        /// <param name="hideTestModes">Leave out test modes</param>
        /// <returns></returns>
        public List<WeldProcedureDataExtended> GetWeldProcedureData(int obj, List<WeldProcessType> processTypes = null, bool hideTestModes = false)
        {
            List<WeldProcedureDataExtended> pd = new List<WeldProcedureDataExtended>();
            this.InitializeProperties(obj);

            var modes = ReadWeldController.GetWeldModeNumbers(obj);
            foreach (ushort modeNum in modes)
            {
                // One controller read per mode, extended or basic depending on the probe made just
                // above.
                var tempPd = SupportsExtended ? ReadWeldController.GetExtendedWeldProcedureData(obj, modeNum) : ReadWeldController.GetWeldProcedureData(obj, modeNum);

                // Test modes are dropped only when hideTestModes is set and the descriptor has
                // every TESTMODE bit set.
                if (!(hideTestModes && (((int)tempPd.modeDescriptor & (int)ModeDescriptor.TESTMODE) == (int)ModeDescriptor.TESTMODE)))
                    pd.Add(tempPd);
            }

            if (processTypes != null)
            {
                // Process filtering runs after the test-mode filter and casts each record's
                // process type through int to WeldProcessType for the comparison.
                return pd.Where(x => processTypes.Contains((WeldProcessType)(int)x.processType)).ToList();
            }
            else
            return pd;
        }

        /// <summary>
        /// Get list of distinct wire types and descriptions for all of the weld procedures stored.
        /// </summary>
        /// <param name="processTypes">Process types to keep; all are kept when null</param>
        /// <returns></returns>
        public Dictionary<WireType?, string> GetWireTypesAndDescriptions(List<WeldProcessType> processTypes = null)
        {
            // Uses the first Source object rather than a controller chosen by the caller; a null
            // id makes the cast throw.
            int? sourceID = ReadHelpers.GetObject(0, ObjectClass.Source);
            // Test modes are always hidden here. Distinct compares the anonymous pairs by value,
            // so one wire type can still appear with several descriptions.
            var result = GetWeldProcedureData((int)sourceID, processTypes, true)
                .Select(x => new { x.wireType, x.wireTypeDescr })
                .Distinct()
                .ToList();

            Dictionary<WireType?, string> wireTypesAndDescriptions = new Dictionary<WireType?, string>();
            foreach (var set in result)
            {
                // The first description seen for a wire type is kept, after FixWireTypeDescription
                // adjusts it.
                if (!wireTypesAndDescriptions.ContainsKey(set.wireType))
                {
                    string descr = ReadWeldController.FixWireTypeDescription(set.wireType, set.wireTypeDescr);
                    wireTypesAndDescriptions.Add(set.wireType, descr);
                }
            }
            return wireTypesAndDescriptions;
        }
 

        #region TIG
        /// <summary>
        /// Get the TIG start type for a given weld procedure mode
        /// </summary>
        /// <param name="wcObj">Weld Controller object ID</param>
        /// <param name="weldMode">Weld mode number</param>
        /// <returns></returns>
        public static string GetTIGStartType(int wcObj, int weldMode)
        {
            WeldSetHelper wsHelper = new WeldSetHelper();
            List<WeldProcessType> processTypes = new List<WeldProcessType>()
            {
                WeldProcessType.TIG,
            };
            // Reads every TIG mode to find one. Any exception while taking the matching mode's
            // description returns the localized msg_NA text.
            var pd = wsHelper.GetWeldProcedureData(wcObj, processTypes, true);
            try
            {
                return pd.FirstOrDefault(x => x.modeNumber == weldMode).processDescr;
            }
            catch (Exception)
            {
                return Localizer.GetLocalizedUIString("msg_NA");
            }            
        }
        #endregion

        #region SMAW
        /// <summary>
        /// Get the SMAW or Gouge description for a given weld procedure mode
        /// </summary>
        /// <param name="wcObj">Weld Controller object ID</param>
        /// <param name="weldMode">Weld mode number</param>
        /// <returns></returns>
        public static string GetSMAWOrGougeDescription(int wcObj, int weldMode)
        {
            WeldSetHelper wsHelper = new WeldSetHelper();
            List<WeldProcessType> processTypes = new List<WeldProcessType>()
            {
                WeldProcessType.SMAW,
                WeldProcessType.Gouge,
            };
            // Same lookup as GetTIGStartType, limited to SMAW and gouge modes, with the same
            // msg_NA fallback.
            var pd = wsHelper.GetWeldProcedureData(wcObj, processTypes, true);
            try
            {
                return pd.FirstOrDefault(x => x.modeNumber == weldMode).processDescr;
            }
            catch (Exception)
            {
                return Localizer.GetLocalizedUIString("msg_NA");
            }
        }
        #endregion

        #region Gas

        /// <summary>
        /// Returns a list of GasType for each weld procedure
        /// </summary>
        /// <param name="processTypes"></param>
        /// <returns></returns>
        public List<GasType> GetGasTypes(List<WeldProcessType> processTypes = null)
        {
            int? sourceID = ReadHelpers.GetObject(0, ObjectClass.Source);
            // Including the mode number makes nearly every row distinct, so duplicates are removed
            // by the Contains check below instead, keeping the order in which gas types are first
            // seen.
            var result = GetWeldProcedureData((int)sourceID, processTypes, true)
                .Select(x => new { x.gasType, x.gasDescr, x.modeNumber })
                .Distinct()
                .ToList();

            List<GasType> gasTypes = new List<GasType>();
            foreach (var set in result)
            {
                if (!gasTypes.Contains(set.gasType))
                {
                    gasTypes.Add(set.gasType);
                }
            }
            return gasTypes;
        }
        /// <summary>
        /// Get the gas description (which bitmap to use for display in the UI) for a given gas type
        /// </summary>
        /// <param name="gasType">Gas type</param>
        /// <returns></returns>
        public static string GetGasBitmapDescription(GasType gasType)
        {
            string gas = string.Empty;

            // Air or process 1, pure CO2 and pure argon return fixed names. Any other value is
            // built from its flag bits in a fixed order; for example, Argon combined with CO2 and
            // Oxygen gives "Ar CO2 O".
            if (gasType == GasType.AirOrProcess1)
            {
                return string.Empty;
            }
            else if (gasType == GasType.CO2)
            {
                return "CO2";
            }
            else if (gasType == GasType.Argon)
            {
                return "Argon";
            }

            if ((gasType & GasType.Argon) == GasType.Argon)
            {
                gas += "Ar";
            }
            if ((gasType & GasType.CO2) == GasType.CO2)
            {
                gas += gas == string.Empty ? "CO2" : " CO2";
            }
            if ((gasType & GasType.Helium) == GasType.Helium)
            {
                gas += gas == string.Empty ? "He" : " He";
            }
            if ((gasType & GasType.Hydrogen) == GasType.Hydrogen)
            {
                gas += gas == string.Empty ? "H" : " H";
            }
            if ((gasType & GasType.Oxygen) == GasType.Oxygen)
            {
                gas += gas == string.Empty ? "O" : " O";
            }
            if ((gasType & GasType.UserGas1) == GasType.UserGas1)
            {
                gas += gas == string.Empty ? "UserGas1" : " UserGas1";
            }
            if ((gasType & GasType.UserGas2) == GasType.UserGas2)
            {
                gas += gas == string.Empty ? "UserGas2" : " UserGas2";
            }
            if ((gasType & GasType.UserGas3) == GasType.UserGas3)
            {
                gas += gas == string.Empty ? "UserGas3" : " UserGas3";
            }

            // A value with none of the listed flags falls back to the enum name.
            if (gas == string.Empty)
            {
                gas = gasType.ToString();
            }
            return gas;
        }
        #endregion

        private void InitializeProperties(int obj)
        {
            try
            {
                numberOfCategories = ReadWeldController.GetNumberOfCategories(obj);
                supportsCategories = true;
            }
            catch
            {
                numberOfCategories = 0;
                supportsCategories = false;
            }
            try
            {
                List<ushort> listWeldMode = ReadWeldController.GetWeldModeNumbers(obj);
                // Probes with the first mode. An empty list throws an index exception that the
                // ArcLinkError handler does not catch.
                var procedures = ReadWeldController.GetExtendedWeldProcedureData(obj, listWeldMode[0]);
                SupportsExtended = true;
                SupportsProcessName = false;
            }
            catch (ArcLinkError)
            {
                // Without extended data, categories are turned off even when the category count
                // was read.
                SupportsExtended = false;
                this.supportsCategories = false;
                SupportsProcessName = true;
            }
        }
    }
}
