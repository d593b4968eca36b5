using System.Collections.Generic;
using GARSAREX;
using GARSAREX.ArcLink;
using static PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadUserInterface
    {
        public static bool GetBluetoothLockout(int objectId)
        {
            return BLConnection.ReadBooleanAttribute(objectId, Attributes.PowerMeterUI.Bluetooth_Lockout);
        }

        public static bool IsDeviceMetric(int objectId)
        {
            // Any nonzero units value is treated as metric.
            return BLConnection.ReadByteAttribute(objectId, Attributes.UserInterface.UnitsOfMeasure) != 0;
        }

        /// <summary>
        /// Creates a dictionary of user selectable processes. Key is a displayed value and the value is the ALID value or the process number
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public static Dictionary<string, byte> CreateSelectedProcessDictionary(int objectId)
        {
            var attributeEnums = ReadHelpers.GetAttributeEnumerationValues(objectId, Attributes.UserInterface.SelectedProcess);

            var selectedProcesses = new Dictionary<string, byte>();

            foreach (var selectedProcess in attributeEnums)
            {
                // Empty enumeration labels are skipped. A label that repeats makes Add throw
                // ArgumentException.
                if (!string.IsNullOrEmpty(selectedProcess.EnumString))
                {
                    // The enum value is narrowed to byte to match the byte SelectedProcess
                    // attribute.
                    selectedProcesses.Add(selectedProcess.EnumString, (byte)selectedProcess.EnumValue);
                }
            }
            return selectedProcesses;
        }

        /// <summary>
        /// Determines if a 2k class or 3k class model is in use by checking which UI Class is pingable.  Some UI modules have both classes
        /// in the event the module is a gateway or displayCommand module.
        /// </summary>
        /// <returns>int Object Number when determined; otherwise null as a nullable int</returns>
        public static int? CheckForGUIDisplay()
        {
            // Both classes are searched before testing either. Class 1 wins when both have
            // OperatorExitType.
            int classOneObjectId = ReadHelpers.GetObject(0, ObjectClass.UserInterface);
            int classFourteenObjectId = ReadHelpers.GetObject(0, ObjectClass.WFUserInterface);

            if (classOneObjectId > 0 && BLConnection.AttributeExists(classOneObjectId, Attributes.UserInterface.OperatorExitType))
            {
                return classOneObjectId;
            }
            else if (classFourteenObjectId > 0 && BLConnection.AttributeExists(classFourteenObjectId, Attributes.UserInterface.OperatorExitType))
            {
                return classFourteenObjectId;
            }
            else
            {
                return null;
            }
        }

        public static bool IsSetupMemoryActionSupported(int objectId)
        {
            // A zero-filled 12-byte buffer is sent with the action as a probe.
            var dataBuffer = new byte[12];

            try
            {
                BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.UserInterface.SetupMemory, dataBuffer);
            }
            catch (ArcLinkError arcLinkError)
            {
                // Only InvalidActionType means unsupported. Any other ArcLinkError still falls
                // through to true, since the action type was accepted.
                if (arcLinkError.error == ErrorCode.InvalidActionType)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the state of the left trigger.  We use this in determining whether or not the trigger pull may be intentional.
        /// </summary>
        /// <param name="objectId"></param>
        public static bool GetLeftFeederTriggerState(int objectId)
        {
            return BLConnection.ReadBooleanAttribute(objectId, Attributes.UserInterface.Wirefeeder1_left_trigger);
        }

        public static byte GetSelectedProcess(int objectId)
        {
            return BLConnection.ReadByteAttribute(objectId, Attributes.UserInterface.SelectedProcess);
        }

        public static uint ReadGunStatus(int objectId)
        {
            // Attribute id read directly by number.
            const int gunStatus = 31809;

            return BLConnection.ReadLongAttribute(objectId, gunStatus);
        }
    }
}
