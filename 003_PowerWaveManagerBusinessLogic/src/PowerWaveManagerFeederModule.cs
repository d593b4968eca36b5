using GARSAREX;
using GARSAREX.ArcLink;

using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

using System;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Part of the PowerWave, DeviceNet, and WFC Plugins
    /// Contains all obtainable information that is used throughout the system
    /// </summary>
    /// <seealso cref="GARSAREX.IWireFeederModule" />
    public sealed class PowerWaveManagerFeederModule : IWireFeederModule
    {
        #region Private Constants
        private const ushort ClassIdCE = 3;
        private const ushort ClassIdGasValve = 4;
        private const ushort ClassIdSenseLeadAdapter = 5;
        private const ushort ClassIdVoiceHub = 14;
        private const ushort ClassIdRobot = 23;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the name of the module.
        /// </summary>
        /// <value>
        /// The name of the module.
        /// </value>
        public string ModuleName { get; set; }

        /// <summary>
        /// Gets or sets the group.
        /// </summary>
        /// <value>
        /// The group.
        /// </value>
        public int Group { get; set; }

        /// <summary>
        /// Gets or sets the model number.
        /// </summary>
        /// <value>
        /// The model number.
        /// </value>
        public string ModelNumber { get; set; }

        /// <summary>
        ///  Board serial number.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        public string BoardSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the consumable information.
        /// </summary>
        /// <value>
        /// The consumable information.
        /// </value>
        public bool HasConsumableInfo { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public int Identifier { get; set; } = 1;

        /// <summary>
        /// Gets or sets the object index of the WireDriveObject.
        /// </summary>
        /// <value>
        /// The wire drive object.
        /// </value>
        public int WireDriveObject { get; set; } = -1;

        /// <summary>
        /// Gets or sets the object index of the Gas Object.
        /// </summary>
        /// <value>
        /// The gas object.
        /// </value>
        public int GasObject { get; set; } = -1;

        /// <summary>
        /// Gets or sets the object index of the Sense Lead Object.
        /// </summary>
        /// <value>
        /// The sense lead object.
        /// </value>
        public int SenseLeadObject { get; set; } = -1;

        /// <summary>
        /// Gets or sets the object index of the User Interface Object.
        /// </summary>
        /// <value>
        /// The user interface object.
        /// </value>
        public int UserInterfaceObject { get; set; } = -1;
        #endregion

        #region Public Methods

        /// <summary>
        /// Part of the IWireFeederModule interface
        /// ReadFromMachine is used to set all of the basic feeder information
        /// associated with objects
        /// </summary>
        /// <param name="obj">The object ID for the requested module</param>
        /// <returns>True if success</returns>
        public bool ReadFromMachine(int obj)
        {
            WireDriveObject = obj;

            int deviceFeederModule = 0;

            ModuleName = ReadGeneral.GetModuleModelName(obj);
            ModelNumber = ReadGeneral.GetModelNumber(obj);
            int deviceId = ReadGeneral.GetSiliconSerialNumber(obj);
            try
            {
                // Falls back to the silicon serial number as text if the wire drive does not
                // provide a serial number string.
                BoardSerialNumber = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, GARSAREX.ArcLink.Attributes.WireDrive.AttrSerialNumberText);
            }
            catch (Exception)
            {
                BoardSerialNumber = deviceId.ToString();
            }

            //Find and store objects associated with this feeder module
            int[] objIDs = GARSAREXHelper.BLConnection.SearchObjects();

            try
            {
                // The returned value is discarded; the call only checks whether consumable data
                // exists, and any exception means it does not.
                ReadWireDrive.GetInitConsumWeightFeedhead1(obj);
                HasConsumableInfo = true;
            }
            catch
            {
                HasConsumableInfo = false;
            }

            int garsarexGroup = ReadGeneral.GetGroupAssignment(WireDriveObject);
            // The lowest set bit of the group mask picks the group: a mask of 0b_0110 gives Group
            // 2, and a mask with none of the low four bits set gives -1.
            if (Convert.ToBoolean(garsarexGroup & 0b_0001))
            {
                Group = 1;
            }
            else if (Convert.ToBoolean((garsarexGroup & 0b_0010) >> 1))
            {
                Group = 2;
            }
            else if (Convert.ToBoolean((garsarexGroup & 0b_0100) >> 2))
            {
                Group = 3;
            }
            else if (Convert.ToBoolean((garsarexGroup & 0b_1000) >> 3))
            {
                Group = 4;
            }
            else
            {
                Group = -1;
            }

            // The loop counter is used both as an object ID and as an index into objIDs, so
            // results depend on objIDs holding IDs in index order; the feeder's own entry is
            // skipped.
            for (int index = 0; index < objIDs.Length; index++)
            {
                if (index != obj)
                {
                    ushort garsarexClassId = ReadGeneral.GetClassId(index);

                    //store CE object as the user interface object if it is assigned to same group as the feeder
                    if (garsarexClassId == ClassIdCE || garsarexClassId == ClassIdRobot)
                    {
                        int garsarexCEGroup = ReadGeneral.GetGroupAssignment(objIDs[index]);
                        // A user interface object is linked only if it shares at least one group
                        // bit with the feeder, e.g. 0b_0010 & 0b_0110 is nonzero, so it matches.
                        if ((garsarexGroup & garsarexCEGroup) == 0)
                        {
                            continue;
                        }

                        // When several user interface objects match, the last one in the scan
                        // wins, and deviceFeederModule records whether it came from the CE/robot
                        // branch or the Voice Hub branch.
                        UserInterfaceObject = index;
                        deviceFeederModule = 1;
                    }

                    //store Voice Hub object as the user interface object if it is assigned to same group as the feeder
                    else if (garsarexClassId == ClassIdVoiceHub)
                    {
                        int garsarexVHGroup = ReadGeneral.GetGroupAssignment(objIDs[index]);
                        if ((garsarexGroup & garsarexVHGroup) == 0)
                        {
                            continue;
                        }

                        UserInterfaceObject = index;
                        deviceFeederModule = 2;
                    }

                    //retrieve the index of the Gas Valve if it is assigned to the feeders serial number
                    if (deviceId == ReadGeneral.GetSiliconSerialNumber(index))
                    {
                        switch (garsarexClassId)
                        {
                            case ClassIdGasValve:
                                GasObject = index;
                                break;
                            case ClassIdSenseLeadAdapter:
                                SenseLeadObject = index;
                                break;
                        }
                    }
                }
            }

            // Determine the REAL identifier when the interface module is a Voice Hub
            if (deviceFeederModule > 1)
            {
                if (Convert.ToBoolean(garsarexGroup & 0b_0001))
                {
                    Identifier = 1;
                }
                else if (Convert.ToBoolean((garsarexGroup & 0b_0010) >> 1))
                {
                    // Group is taken from the lowest set bit, so reaching this branch means bit 0
                    // is clear and Group is already 2; the case 1 arm never runs here, and
                    // Identifier becomes 1.
                    switch (Group)
                    {
                        case 1:
                            Identifier = 2;
                            break;
                        case 2:
                            Identifier = 1;
                            break;
                    }
                }
                else if (Convert.ToBoolean((garsarexGroup & 0b_0100) >> 2))
                {
                    // Here Group is already 3, so Identifier becomes 1; when no case matches,
                    // Identifier keeps its earlier value, which starts at 1.
                    switch (Group)
                    {
                        case 2:
                            Identifier = 2;
                            break;
                        case 3:
                            Identifier = 1;
                            break;
                    }
                }
                else if (Convert.ToBoolean((garsarexGroup & 0b_1000) >> 3))
                {
                    Identifier = 2;
                }
                else
                {
                    Identifier = -1;
                }
            }
            else
            {
                Identifier = Group;
            }

            // This method always returns true; failures in the reads it handles are recorded as
            // fallback values instead.
            return true;
        }
        #endregion
    }
}
