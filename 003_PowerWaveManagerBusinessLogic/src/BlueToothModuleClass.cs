/*
 * Holds the Bluetooth state of one machine module and moves it to and from the machine through the
 * GARSAREXHelpers readers and writers, each keyed by an integer object id. ReadFromMachine does a
 * full read from the WiFi and Ethernet objects, and ReadUIFromMachine reads the UI lockout.
 * GetModuleStatusAttribute and GetModuleStatusAttribute3 refresh status through the id properties
 * instead of parameters, so those properties must be set first. WriteConfigSettingsToMachine sends
 * back only the enabled flag and the lockout.
 */
using System.Text;
using System.Threading.Tasks;

namespace PowerWaveManager.BusinessLogic
{
    using GARSAREX;
    using GARSAREXHelpers;
    using GARSAREXSerial;
    using System;
    using NLog;

    public class BlueToothModuleClass
    {
        public ushort SiliconSerialNumber { get; set; }
        public string ModuleName { get; set; }
        public bool HasBlueTooth { get; set; }
        public bool BlueToothEnabled { get; set; }
        public bool S1_BT_Init { get; set; }
        public bool S1_BT_Open { get; set; }
        public string S1_BT_BID { get; set; }
        public string S1_BT_SID { get; set; }
        public int S1_BT_PID { get; set; }
        public string S1BlueToothStatus { get; set; } = string.Empty;
        public bool S1_UI_LockedOut { get; set; }
        public string S1BlueToothStats { get; set; } = string.Empty;

        private bool wifiEnabled;

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// -1 means no object; the methods taking ids as arguments skip negative ids, but both
        /// GetModuleStatusAttribute methods pass these properties straight to the readers.
        /// </summary>
        public int WiFiObjectId { get; set; } = -1;
        public int EthernetObjectId { get; set; } = -1;
        public int UserInterfaceObjectId { get; set; } = -1;

        public BlueToothModuleClass()
        {
        }

        /// <summary>
        /// A negative wifiObj leaves every property unchanged, while a negative enetObj only skips
        /// the Bluetooth hardware check. The reads before the try are unguarded and only
        /// ArcLinkError is swallowed after it, so other exceptions fault the returned task.
        /// </summary>
        public Task ReadFromMachine(int wifiObj, int enetObj)
        {
            return Task.Run(() =>
            {
                if (wifiObj < 0)
                {
                    return;
                }
                this.wifiEnabled = !ReadWiFi.GetWiFiDisabled(wifiObj);
                this.ModuleName = ReadGeneral.GetModuleModelName(wifiObj);
                this.SiliconSerialNumber = ReadGeneral.GetSiliconSerialNumber(wifiObj);
                ushort classID = ReadGeneral.GetClassId(wifiObj);

                try
                {
                    if (enetObj >= 0)
                    {
                        byte aID = ReadEthernet.GetModuleAID(enetObj);
                        byte bID = ReadEthernet.GetModuleBID(enetObj);
                        // The flag is only set here and never cleared, so a module once read as
                        // having Bluetooth keeps that value across later reads.
                        if ((aID == 7) ||
                            (bID == 7))
                        {
                            this.HasBlueTooth = true;
                        }
                    }

                    this.BlueToothEnabled = !ReadWiFi.GetBlueToothDisabled(wifiObj);
                    this.S1_BT_Init = ReadWiFi.GetBluetoothInitialized(wifiObj);
                    this.S1_BT_Open = ReadWiFi.GetBlueToothServerOpen(wifiObj);
                    this.S1_BT_BID = ReadWiFi.GetBluetoothBoardID(wifiObj);
                    this.S1BlueToothStats = ReadWiFi.GetBlueToothStatistics(wifiObj);

                    this.S1_BT_PID = ReadWiFi.GetBlueToothConnectionStatus(wifiObj);
                    // Any positive connection status counts as connected, and 0 gives
                    // "Disconnected".
                    this.S1BlueToothStatus = this.S1_BT_PID > 0 ? "Connected" : "Disconnected";
                    try
                    {

                        string sBt_Stack = ReadWiFi.GetBluetoothStack(wifiObj);
                        // Takes the first UTF-16 code unit of the stack string as a little-endian
                        // number: "A" encodes to bytes 0x41 0x00, giving 65 and S1_BT_SID "65". An
                        // empty string gives too few bytes, so the conversion throws and the catch
                        // leaves S1_BT_SID as it was.
                        ushort bt_StackID = BitConverter.ToUInt16(Encoding.Unicode.GetBytes(sBt_Stack), 0);
                        this.S1_BT_SID = bt_StackID.ToString();
                    }
                    catch
                    {
                    }
                }
                catch (ArcLinkError)
                {
                }
            });
        }

        public void ReadUIFromMachine(int userInterfaceObjectId)
        {
            if (userInterfaceObjectId < 0)
            {
                return;
            }

            try
            {
                // Any read failure counts as not locked out.
                this.S1_UI_LockedOut = ReadUserInterface.GetBluetoothLockout(userInterfaceObjectId);
            }
            catch
            {
                this.S1_UI_LockedOut = false;
            }
        }

        public void WriteConfigSettingsToMachine(int wifiaddr, int enetaddr, int uiObj, bool setMain)
        {
            try
            {
                if (!setMain)
                {
                    return;
                }

                // The machine stores a disabled flag, so the enabled property is inverted on the
                // way out.
                WriteWiFi.SetBluetoothDisabled(wifiaddr, !this.BlueToothEnabled);
                // A failed lockout write is ignored, while a failure in the line above is logged
                // and skips the lockout write.
                try
                {
                    WriteUserInterface.SetBluetoothLockout(uiObj, this.S1_UI_LockedOut);
                }
                catch
                {
                }
            }
            catch (Exception err)
            {
                logger.Error(err);
            }
        }

        public Task GetModuleStatusAttribute()
        {
            return Task.Run(() =>
            {
                // There is no id check or exception filter here, so a failing read faults the task
                // and the properties after it keep their old values.
                this.S1_BT_Init = ReadWiFi.GetBluetoothInitialized(this.WiFiObjectId);
                this.S1_BT_Open = ReadWiFi.GetBlueToothServerOpen(this.WiFiObjectId);
                this.S1_BT_BID = ReadWiFi.GetBluetoothBoardID(this.WiFiObjectId);
                this.S1BlueToothStats = ReadWiFi.GetBlueToothStatistics(this.WiFiObjectId);

                byte connectionStatus = ReadWiFi.GetBlueToothConnectionStatus(this.WiFiObjectId);
                this.S1_BT_PID = connectionStatus;
                this.S1BlueToothStatus = this.S1_BT_PID > 0 ? "Connected" : "Disconnected";

                this.BlueToothEnabled = !ReadWiFi.GetBlueToothDisabled(this.WiFiObjectId);

                try
                {
                    string sStack = ReadWiFi.GetBluetoothStack(this.WiFiObjectId);
                    ushort iStack = BitConverter.ToUInt16(Encoding.Unicode.GetBytes(sStack), 0);
                    this.S1_BT_SID = iStack.ToString();
                }
                catch
                {
                }
            });
        }

        public void GetModuleStatusAttribute3()
        {
            // Runs synchronously, and only the lockout read is guarded, so a failure there leaves
            // S1_UI_LockedOut unchanged.
            this.BlueToothEnabled = !ReadWiFi.GetBlueToothDisabled(this.WiFiObjectId);
            try
            {
                this.S1_UI_LockedOut = ReadUserInterface.GetBluetoothLockout(this.UserInterfaceObjectId);
            }
            catch
            {
            }
        }
    }
}
