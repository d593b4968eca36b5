/*
 * Reads a dual-feeder wire drive's identity, then scans every object the connection reports and
 * attaches related objects to it. ReadFromMachine first records the drive's name, model, silicon
 * serial number and board serial number. It then derives a group number from the drive's group
 * assignment bits. The scan links user-interface objects that share a group bit with the drive,
 * builds wire package settings from any wire package object, and picks gas and sense lead objects
 * whose silicon serial number equals the drive's. The -1 defaults on the object properties stay
 * when the scan finds no match.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using static PowerWaveManager.BusinessLogic.GARSAREXHelpers.WriteUserInterface;
using static PowerWaveManager.BusinessLogic.GARSAREXHelpers.WriteGeneral;
using static PowerWaveManager.BusinessLogic.DualWirePackageSettings;

namespace PowerWaveManager.BusinessLogic
{
    public class DualFeederModule : IWireFeederModule
    {
        public int WireDriveObject { get; set; } = -1;
        public int GasObject { get; set; } = -1;
        public int SenseLeadObject { get; set; } = -1;
        public int UserInterfaceObject { get; set; } = -1;
        public string ModuleName { get; set; }
        public string ModelNumber { get; set; }
        public int Identifier { get; set; } = 1;
        public bool HasConsumableInfo { get; set; } = true;
        public int Group { get; set; }
        public string BoardSerialNumber { get; set; }
        /// <summary>
        /// Silicon serial number of the wire drive. It is the fallback for BoardSerialNumber and is
        /// used to match gas and sense lead objects on the same board.
        /// </summary>
        private ushort ssn;
        public int ContactorControllerObject { get; set; } = -1;
        public DualWirePackageSettings WirePackageSettings { get; set; }

        public bool ReadFromMachine(int wdObj)
        {
            WireDriveObject = wdObj;

            ModuleName = ReadGeneral.GetModuleModelName(wdObj);
            ModelNumber = ReadGeneral.GetModelNumber(wdObj);
            ssn = ReadGeneral.GetSiliconSerialNumber(wdObj);
            try
            {
                BoardSerialNumber = GARSAREXHelper.BLConnection.ReadStringAttribute(wdObj, Attributes.WireDrive.PartSerialNumber);
            }
            catch (Exception)
            {
                // Any failure reading the part serial number falls back to the silicon serial
                // number in decimal, so BoardSerialNumber is always set past this point.
                BoardSerialNumber = ssn.ToString();
            }

            int[] objList = GARSAREXHelper.BLConnection.SearchObjects();
            int uiCount = 0;
            int feeder1Cnt = 0;
            int feeder2Cnt = 0;
            int thisWireGroup = ReadGeneral.GetGroupAssignment(WireDriveObject);
            // Masks are tested in order from Wire1 to Wire4 and the first one set wins, so a drive
            // assigned to several wires takes the lowest. No match leaves Group at -1.
            if (Convert.ToBoolean(thisWireGroup & (int)GroupMask.Wire1))
            {
                Group = 1;
            }
            else if (Convert.ToBoolean((thisWireGroup & (int)GroupMask.Wire2) >> 1))
            {
                Group = 2;
            }
            else if (Convert.ToBoolean((thisWireGroup & (int)GroupMask.Wire3) >> 2))
            {
                Group = 3;
            }
            else if (Convert.ToBoolean((thisWireGroup & (int)GroupMask.Wire4) >> 3))
            {
                Group = 4;
            }
            else
            {
                Group = -1;
            }
            // A later match overwrites an earlier one, so when there are several user interfaces
            // or wire packages the last one scanned is kept.
            for (int ivar = 0; ivar < objList.Length; ivar++)
            {
                if (ivar != wdObj)
                {
                    ushort classId = ReadGeneral.GetClassId(ivar);
                    switch (classId)
                    {

                        case (ushort)ArcLink.Types.ObjectClass.UserInterface:
                        case (ushort)ArcLink.Types.ObjectClass.EnhancedUserInterface:
                            // This local Group shadows the Group property, which keeps the value
                            // set above. A user interface with no group bit in common with the
                            // drive is skipped.
                            int Group = ReadGeneral.GetGroupAssignment(objList[ivar]);
                            if ((thisWireGroup & Group) == 0)
                            {
                                // This continue moves on to the next object, so the silicon serial
                                // number check below is skipped for a user interface in another
                                // group.
                                continue;
                            }
                            UserInterfaceObject = ivar;
                            uiCount++;
                            feeder2Cnt++;
                            break;

                        case (ushort)ArcLink.Types.ObjectClass.OfflineUserInterface:
                            int Group2 = ReadGeneral.GetGroupAssignment(objList[ivar]);
                            if ((thisWireGroup & Group2) == 0)
                            {
                                continue;
                            }
                            UserInterfaceObject = ivar;
                            uiCount++;
                            feeder1Cnt++;
                            break;
                        case (ushort)ArcLink.Types.ObjectClass.WirePackage:
                            WirePackageSettings = new DualWirePackageSettings();
                            WirePackageSettings = WirePackageSettings.GetWDWirePackageSettings(ivar);
                            break;

                    }

                    // Objects with the drive's silicon serial number sit on the same board. Among
                    // them, the process interconnect becomes the gas object and the sense lead
                    // becomes the sense lead object.
                    if (ssn == ReadGeneral.GetSiliconSerialNumber(ivar))
                    {
                        switch (classId)
                        {
                            case (ushort)ArcLink.Types.ObjectClass.ProcessInterconnect:
                                GasObject = ivar;
                                break;
                            case (ushort)ArcLink.Types.ObjectClass.SenseLead:
                                SenseLeadObject = ivar;
                                break;
                        }
                    }
                }
            }
            // Returns true whenever the method finishes. Failures from reads other than the part
            // serial number propagate as exceptions.
            return true;
        }

    }
}
