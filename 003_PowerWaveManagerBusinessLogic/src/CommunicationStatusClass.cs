/*
 * Reads a connected welding machine's communication counters over the ArcLink connection and turns
 * them into per-interval figures. InitCommObjects scans the machine's object list and picks the
 * object numbers that the Ethernet, DeviceNet and Wifi counters are read from.
 * GetCommStatisticsAsync then reads those counters on a worker thread. Each reading is kept in an
 * instance field that lasts between calls, with a flag that turns true once a read succeeds, and a
 * base field that holds the previous reading. A non-baseline call reports current minus base and
 * then moves the bases forward, so callers see only what changed since the prior call.
 */
using System;
using System.Threading.Tasks;
using GARSAREX;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Call InitCommObjects before GetCommStatisticsAsync. Until then EnetObject, DevNetObject and
    /// WifiObject stay at -1, so the Ethernet, DeviceNet and Wifi sections guarded by those checks
    /// are skipped.
    /// </summary>
    public class CommunicationStatusClass
    {
        #region Private Variables

        // Object classes and types
        private const int MachineObject = 0;
        /// <summary>
        /// Class id of the machine object. During the scan it becomes the Ethernet source only if
        /// no Ethernet object has been chosen yet.
        /// </summary>
        private const ushort MachineClass = 65535;
        /// <summary>
        /// Any of these three class ids qualifies an object as DevNetObject, and the first match in
        /// scan order wins.
        /// </summary>
        private const ushort DevicenetScannerClass = 6;
        /// <summary>
        /// Objects of this class read their object type through the TravelCarriage attribute
        /// instead of the DeviceNet one.
        /// </summary>
        private const ushort TravelcarriageClass = 16;
        private const ushort EtherNetIPScannerClass = 32774;
        /// <summary>
        /// Ethernet objects of this class other than the main one can take over as EnetObject,
        /// depending on their monitoring switch.
        /// </summary>
        private const ushort EthernetClass = 17;
        /// <summary>
        /// The last object of this class in scan order becomes WifiObject.
        /// </summary>
        private const ushort WifiClass = 51;
        /// <summary>
        /// An object type equal to this value sets IsObjDevNetSystemInterface. That switches the
        /// bus-speed and scan-rate reads to the TravelCarriage attributes.
        /// </summary>
        private const ushort DevNetSysIntType = 25;

        // Ethernet
        private string enetDuplexMode;
        /// <summary>
        /// Text from the link-speed enumeration. It stays empty until a read succeeds and keeps the
        /// last good value after that.
        /// </summary>
        private string ethLinkSpeed = string.Empty;
        private string ethDuplexMode = string.Empty;

        // DeviceNet
        private string devLinkSpeed = string.Empty;
        
        // Checkpoint
        private int observerDataPointTimeBase;
        /// <summary>
        /// Environment.TickCount taken at the end of the last completed call; zero means no call
        /// has completed yet.
        /// </summary>
        private int lastPointTicks;
        /// <summary>
        /// Set by InitCommObjects. When true, the reply-error timestamp is treated as UTC and
        /// converted to local time.
        /// </summary>
        private bool onUTCTime;

        // Arclink/Arclink XT
        private bool isArcXTTransmittedPackets = false;
        private bool isArcXTReceivedPackets = false;
        private bool isArcXTMessageRetryCount = false;
        private uint arcXTTransmittedPackets = 0;
        private uint arcXTReceivedPackets = 0;
        private ushort arcXTMessageRetryCount = 0;

        /// <summary>
        /// These counters are read from MasterObject using the WeldSequencer attributes. The
        /// Arclink XT ones above are read from EnetObject instead.
        /// </summary>
        private bool isArcBusErrors = false;
        private bool isArcErrors = false;
        private bool isArcMessagesReceived = false;
        private bool isArcMessagesSent = false;
        private bool isArcMessagesLost = false;
        private ushort arcMessagesReceived = 0;
        private ushort arcMessagesSent = 0;
        private ushort arcMessagesLost = 0;
        private uint arcBusErrors = 0;
        private uint arcErrors = 0;

        // 29580 - Ethernet
        private int ethTransmittedPackets = 0;
        private int ethReceivedPackets = 0;
        private int ethTransmitErrors = 0;
        private int ethReceiveErrors = 0;
        private int ethUDPUnrecognizedPackets = 0;

        // 29590 - DeviceNet
        private bool isDevBusErrors = false;
        private bool isDevCANErrors = false;
        private bool isDevMessagesReceived = false;
        private bool isDevMessagesSent = false;
        private bool isDevMessagesLost = false;
        private uint devBusErrors = 0;
        private uint devCANErrors = 0;
        private uint devMessagesReceived = 0;
        private uint devMessagesSent = 0;
        private ushort devMessagesLost = 0;
        /// <summary>
        /// Set once the link-speed enumeration read succeeds, and passed on as
        /// Ethernet.IsLinkSpeed.
        /// </summary>
        private bool isEthLinkSpeed = false;
        /// <summary>
        /// Connection counts are reported as read, with no base subtraction.
        /// </summary>
        private byte ethConnectionTCP = 0;
        private byte ethConnectionUDP = 0;
        /// <summary>
        /// Read in the same try block as the DeviceNet bus speed, so a failed bus-speed lookup also
        /// skips this read.
        /// </summary>
        private long devScansPerSecond;

        // Cloud
        private bool isCloTransmittedPackets = false;
        private bool isCloSocketErrors = false;
        private bool isCloMessageErrors = false;
        private bool isCloReplyErrors = false;

        // cloud status info
        private int cloTransmittedPackets = 0;
        private int cloudSocketErrors = 0;
        private int cloudMessageErrors = 0;
        private int cloudReplyErrors = 0;

        // Base-line
        private uint basearcXTTransmittedPackets = 0;
        private uint basearcXTReceivedPackets = 0;
        private ushort basearcXTMessageRetryCount = 0;

        private ushort basearcMessagesReceived = 0;
        private ushort basearcMessagesSent = 0;
        private ushort basearcMessagesLost = 0;

        private uint basearcBusErrors = 0;
        private uint basearcErrors = 0;

        // 29580 - Ethernet
        private int baseethTransmittedPackets = 0;
        private int baseethReceivedPackets = 0;
        private int baseethTransmitErrors = 0;
        private int baseethReceiveErrors = 0;
        private int baseethUDPUnrecognizedPackets = 0;

        // 29590 - DeviceNet
        private uint basedevBusErrors = 0;
        private uint basedevCANErrors = 0;
        private uint basedevMessagesReceived = 0;
        private uint basedevMessagesSent = 0;
        private ushort basedevMessagesLost = 0;

        // cloud status info
        private int basecloTransmittedPackets = 0;
        private int basecloSocketErrors = 0;
        private int basecloMessageErrors = 0;
        private int basecloReplyErrors = 0;

        /// <summary>
        /// Wifi counters are reported as read. There are no matching base fields.
        /// </summary>
        private uint wifiValidPackets = 0;
        private uint wifiMismatchedPackets = 0;
        private uint wifiFCSerror = 0;
        private ushort wifiNumberDisconnect = 0;
        private byte wifiConnectionTCP = 0;
        private byte wifiConnectionUDP = 0;
        private bool isWifiValidPackets;
        #endregion

        #region Reads

        /// <summary>
        /// Object number for the Ethernet, Arclink XT and cloud reads. It is -1 until
        /// InitCommObjects finds one.
        /// </summary>
        public int EnetObject { get; set; } = -1;

        /// <summary>
        /// First scanner or travel-carriage object found by InitCommObjects. While it is -1, the
        /// DeviceNet section is skipped.
        /// </summary>
        public int DevNetObject { get; set; } = -1;

        /// <summary>
        /// Last Wifi-class object found. While it is -1, the Wifi section is skipped.
        /// </summary>
        public int WifiObject { get; set; } = -1;

        #endregion

        #region Properties

        /// <summary>
        /// Machine Object DEV address
        /// </summary>
        public int MasterObject { get; set; }

        /// <summary>
        /// Set from the DevNet object's type. It selects the TravelCarriage attributes for bus
        /// speed and scans per second.
        /// </summary>
        public bool IsObjDevNetSystemInterface { get; set; }

        /// <summary>
        /// Replaced with a new instance each time GetCommStatisticsAsync reaches the cloud section,
        /// then filled with socket, transmit, message and reply detail text.
        /// </summary>
        public CheckpointCommStatus CheckpointStatus { get; private set; }

        /// <summary>
        /// True once GetEthernetDuplexMode has read and cached the duplex mode.
        /// </summary>
        public bool IsEnetDuplexMode { get; private set; }

        /// <summary>
        /// Text inserted between the label and the "=value" part of each cloud transmitted-packets
        /// line.
        /// </summary>
        public string TransmittedPacketsText { get; set; }

        /// <summary>
        /// Checked between reading groups. When true, the task returns its statistics object early
        /// without moving the bases or the time base.
        /// </summary>
        public bool TerminateTask { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the cached duplex mode and reads it through ReadHelpers only while the cache is
        /// null. A failed read is swallowed and leaves the cache null, so this call returns null
        /// and the next call retries.
        /// </summary>
        public string GetEthernetDuplexMode(int objID)
        {
            try
            {
                if (enetDuplexMode == null)
                {
                    enetDuplexMode = ReadHelpers.GetAttributeEnumeration(objID, Ethernet.DuplexMode);
                    IsEnetDuplexMode = true;
                }
            }
            catch (Exception)
            {
            }

            return enetDuplexMode;
        }

        /// <summary>
        /// Init communication objects in the machine.
        /// This is a one-time-call per machine connection.
        /// </summary>
        public void InitCommObjects()
        {
            // get all dev objects of the machine
            var objectList = ReadHelpers.GetObjectList();

            if (objectList.Length > 0)
            {
                MasterObject = MachineObject;
            }

            // get main enet object
            var objMainEnetOject = GARSAREXHelper.FindMasterEthernetObject();

            // determine UTC or local time
            onUTCTime = GARSAREXHelper.IsMachineOnUtcTime(objMainEnetOject);

            // The helper's main Ethernet object is the starting choice; the loop below may replace
            // it.
            EnetObject = objMainEnetOject;

            // Object numbers are taken to be the indices 0 to Length-1 of the list. The list
            // itself is used only for its count.
            for (var i = 0; i < objectList.Length; i++)
            {
                var classId = ReadGeneral.GetClassId(i);

                // Falls back to the machine object as the Ethernet source only while nothing has
                // been chosen, which means the helper returned a negative number.
                if (classId == MachineClass && EnetObject < 0)
                {
                    EnetObject = i;
                }

                switch (classId)
                {
                    case DevicenetScannerClass:
                    case EtherNetIPScannerClass:
                    case TravelcarriageClass:
                        
                        // Only the first qualifying object is kept. A second call of
                        // InitCommObjects keeps it too, because DevNetObject is not reset here.
                        if (DevNetObject < 0)
                        {
                            DevNetObject = i;

                            try
                            {
                                // Travel-carriage objects need the TravelCarriage attribute. The
                                // cast to object gives both branches of the conditional the same
                                // type.
                                var objectTypeValue = GARSAREXHelper.BLConnection.ReadShortAttribute(i, classId == TravelcarriageClass ? (object)TravelCarriage.ObjectType : DeviceNet.ObjectType);
                                // Any other type, or a read that throws ArcLinkError, leaves the
                                // flag at its earlier value.
                                IsObjDevNetSystemInterface = objectTypeValue == DevNetSysIntType;
                            }
                            catch (ArcLinkError)
                            {
                                // ignore
                            }
                        }
                        break;

                    case EthernetClass:
                        // if this Ethernet object is same as the object found on machine DEV address then ignore it
                        if (i != objMainEnetOject)
                        {
                            try
                            {
                                // The monitoring switch chooses the Ethernet source: 0 returns to
                                // the main object, 1 or 2 selects this object, and other values
                                // change nothing. With several such objects the last one visited
                                // decides. Example: main object 3, object 5 reports 1 and object 7
                                // reports 0; EnetObject becomes 5 and then 3.
                                var modonoffValue = GARSAREXHelper.BLConnection.ReadByteAttribute(i, ProductionMonitoring.MonitorOnOff);
                                if (modonoffValue == 0)
                                {
                                    EnetObject = objMainEnetOject;
                                }
                                else
                                {
                                    if (modonoffValue == 1 || modonoffValue == 2)
                                        EnetObject = i;
                                }
                            }
                            catch (ArcLinkError)
                            {
                                // ignore
                            }
                        }
                        break;

                    case WifiClass:
                        // A later Wifi object overwrites an earlier one.
                        WifiObject = i;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs all reads on a thread-pool task. With baseline true, it only records the current
        /// counters as the starting point and returns statistics with just Time set. Otherwise it
        /// fills each section with the change since the previous call. Single read failures are
        /// swallowed and leave the earlier values in the fields.
        /// </summary>
        public Task<CommunicationStatistics> GetCommStatisticsAsync(bool baseline)
        {
            return Task.Run(() =>
            {
                // Every early exit returns this object before any section is filled.
                var commStats = new CommunicationStatistics();

                try
                {
                    // Each counter has its own try, so one unsupported attribute does not stop the
                    // others. On failure the field and its flag keep what the last good read left.
                    arcErrors = GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, WeldSequencer.Errors);
                    isArcErrors = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    arcBusErrors = GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, WeldSequencer.BusErrors);
                    isArcBusErrors = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    arcMessagesReceived = GARSAREXHelper.BLConnection.ReadShortAttribute(MasterObject, WeldSequencer.MessagesReceived);
                    isArcMessagesReceived = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    arcMessagesSent = GARSAREXHelper.BLConnection.ReadShortAttribute(MasterObject, WeldSequencer.MessagesSent);
                    isArcMessagesSent = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    arcMessagesLost = GARSAREXHelper.BLConnection.ReadShortAttribute(MasterObject, WeldSequencer.MessagesLost);
                    isArcMessagesLost = true;
                }
                catch (Exception)
                {
                }

                // Only the count is used, reported as ArcLinkXT.NumberOfObjects.
                var devicesList = GARSAREXHelper.BLConnection.SearchObjects();
                int numberOfObjects = devicesList.Length;

                // An early return skips the time-base update and the base copies. The next full
                // call therefore reports the change over both intervals.
                if (TerminateTask)
                    return commStats;

                // Arclink XT
                // 31239 - Transmitted Packets
                try
                {
                    // Unlike the ArcLink counters above, these read from EnetObject rather than
                    // MasterObject.
                    arcXTTransmittedPackets = GARSAREXHelper.BLConnection.ReadLongAttribute(EnetObject, Ethernet.TransmittedPackets);
                    isArcXTTransmittedPackets = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    arcXTReceivedPackets = GARSAREXHelper.BLConnection.ReadLongAttribute(EnetObject, Ethernet.ReceivedPackets);
                    isArcXTReceivedPackets = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    arcXTMessageRetryCount = GARSAREXHelper.BLConnection.ReadShortAttribute(EnetObject, Ethernet.MessageRetryCount);
                    isArcXTMessageRetryCount = true;
                }
                catch (Exception)
                {
                }

                if (TerminateTask)
                    return commStats;

                if (DevNetObject != -1)
                {
                    try
                    {
                        devBusErrors = GARSAREXHelper.BLConnection.ReadLongAttribute(DevNetObject, DeviceNet.BusErrors);
                        isDevBusErrors = true;
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        devCANErrors = GARSAREXHelper.BLConnection.ReadLongAttribute(DevNetObject, DeviceNet.CANErrors);
                        isDevCANErrors = true;
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        devMessagesReceived = GARSAREXHelper.BLConnection.ReadLongAttribute(DevNetObject, DeviceNet.MessagesReceived);
                        isDevMessagesReceived = true;
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        devMessagesSent = GARSAREXHelper.BLConnection.ReadLongAttribute(DevNetObject, DeviceNet.MessagesSent);
                        isDevMessagesSent = true;
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        devMessagesLost = GARSAREXHelper.BLConnection.ReadShortAttribute(DevNetObject, DeviceNet.MessagesLost);
                        isDevMessagesLost = true;
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        // The bus-speed byte indexes this table: 0 gives "125KB", 1 gives "250KB",
                        // 2 gives "500KB". Any other value throws IndexOutOfRangeException, which
                        // is caught below. That leaves devLinkSpeed and devScansPerSecond
                        // unchanged.
                        string[] devLinkSpeadUnit = { "125KB", "250KB", "500KB" };
                        devLinkSpeed = devLinkSpeadUnit[GARSAREXHelper.BLConnection.ReadByteAttribute(DevNetObject, IsObjDevNetSystemInterface ? (object)TravelCarriage.BusSpeed : DeviceNet.BusSpeed)];
                        devScansPerSecond = GARSAREXHelper.BLConnection.ReadLongAttribute(DevNetObject, IsObjDevNetSystemInterface ? (object)TravelCarriage.ScansPerSecond : DeviceNet.ScansPerSecond);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (TerminateTask)
                    return commStats;

                if (EnetObject != -1)
                {
                    // The first five characters of the product code, compared without regard to
                    // case, choose between two layouts of Ethernet statistics.
                    var objGeneral = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, General.ProductCode);
                    if (string.Compare(objGeneral.Substring(0, 5), "G3894", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        try
                        {
                            // Each string read fails on its own and falls back to empty. An empty
                            // string splits into one empty token, so the parsing below throws. The
                            // catch then keeps the totals assigned before the failing step.
                            var etherStatisticsMsg = string.Empty;
                            try
                            {
                                etherStatisticsMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.GeneralStatistics);
                            }
                            catch (Exception)
                            {
                            }

                            var ethertransmitStatisticsMsg = string.Empty;
                            try
                            {
                                ethertransmitStatisticsMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.TransmitStatistics);
                            }
                            catch (Exception)
                            {
                            }

                            var etherreceiveStatisticsMsg = string.Empty;
                            try
                            {
                                etherreceiveStatisticsMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ReceiveStatistics);
                            }
                            catch (Exception)
                            {
                            }

                            var etherUDPStatisticsMsg = string.Empty;
                            try
                            {
                                etherUDPStatisticsMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.UdpIpStatistics);
                            }
                            catch (Exception)
                            {
                            }

                            // Every token has the form name=value. The text after the first '=' is
                            // trimmed and parsed, so "Errors = 12" gives 12. A token with no '='
                            // is parsed whole, because IndexOf returns -1 and the substring starts
                            // at 0.
                            var transmitStatisticsArray = etherStatisticsMsg.Split(',');
                            var transmitsettingsarray = ethertransmitStatisticsMsg.Split(',');
                            var receiveststisticsarray = etherreceiveStatisticsMsg.Split(',');
                            var UDPStatisticsarray = etherUDPStatisticsMsg.Split(',');

                            ethTransmittedPackets = Convert.ToInt32(transmitsettingsarray[0].Substring(transmitsettingsarray[0].IndexOf('=') + 1).Trim());
                            ethReceivedPackets = Convert.ToInt32(receiveststisticsarray[0].Substring(receiveststisticsarray[0].IndexOf('=') + 1).Trim());

                            // Transmit errors in this layout are tokens 1, 2 and 3 of the
                            // transmit-statistics string added together. Example: 2, 0 and 1 give
                            // 3.
                            ethTransmitErrors = Convert.ToInt32(transmitsettingsarray[1].Substring(transmitsettingsarray[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(transmitsettingsarray[2].Substring(transmitsettingsarray[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(transmitsettingsarray[3].Substring(transmitsettingsarray[3].IndexOf('=') + 1).Trim());

                            // Receive errors combine token 0 of the general statistics with tokens
                            // 1 to 3 of the receive statistics.
                            ethReceiveErrors = Convert.ToInt32(transmitStatisticsArray[0].Substring(transmitStatisticsArray[0].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveststisticsarray[1].Substring(receiveststisticsarray[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveststisticsarray[2].Substring(receiveststisticsarray[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveststisticsarray[3].Substring(receiveststisticsarray[3].IndexOf('=') + 1).Trim());

                            // Tokens 2 and 3 of the UDP/IP statistics string are summed; tokens 0
                            // and 1 are not used.
                            ethUDPUnrecognizedPackets = Convert.ToInt32(UDPStatisticsarray[2].Substring(UDPStatisticsarray[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(UDPStatisticsarray[3].Substring(UDPStatisticsarray[3].IndexOf('=') + 1).Trim());
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            // This layout spreads the counters over nine attribute strings. Each
                            // is read in its own try and falls back to empty.
                            var ethertransmitStatisticsMsg = string.Empty;
                            try
                            {
                                ethertransmitStatisticsMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.TransmitStatistics);
                            }
                            catch (Exception)
                            {
                            }

                            var etherreceiveStatisticsMsg = string.Empty;
                            try
                            {
                                etherreceiveStatisticsMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ReceiveStatistics);
                            }
                            catch (Exception)
                            {
                            }

                            var etherUDPStatisticsMsg = string.Empty;
                            try
                            {
                                etherUDPStatisticsMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.UdpIpStatistics);
                            }
                            catch (Exception)
                            {
                            }

                            string etherreceiveipMsg = string.Empty;
                            try
                            {
                                etherreceiveipMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ElReceiveIp);
                            }
                            catch (Exception)
                            {
                            }

                            string etherreceivescipMsg = string.Empty;
                            try
                            {
                                etherreceivescipMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ElReceiveScp);
                            }
                            catch (Exception)
                            {
                            }

                            string ethertransmittlinklayerMsg = string.Empty;
                            try
                            {
                                ethertransmittlinklayerMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ElTransmittLinkLayer);
                            }
                            catch (Exception)
                            {
                            }

                            string etherreceiveappMsg = string.Empty;
                            try
                            {
                                etherreceiveappMsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ElReceiveApplication);
                            }
                            catch (Exception)
                            {
                            }

                            string etherreceiveudp = string.Empty;
                            try
                            {
                                etherreceiveudp = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ElReceiveUdp);
                            }
                            catch (Exception)
                            {
                            }

                            string etherreceiveutpsockets = string.Empty;
                            try
                            {
                                etherreceiveutpsockets = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ElReceiveTcpSockets);
                            }
                            catch (Exception)
                            {
                            }

                            var transmitsubmsg = ethertransmitStatisticsMsg.Split(',');
                            var receivedlink = etherreceiveStatisticsMsg.Split(',');
                            var udpstatistics = etherUDPStatisticsMsg.Split(',');
                            var receiveip = etherreceiveipMsg.Split(',');
                            var receivescp = etherreceivescipMsg.Split(',');
                            var transmitlinklayer = ethertransmittlinklayerMsg.Split(',');
                            var receiveapp = etherreceiveappMsg.Split(',');
                            var receiveudp = etherreceiveudp.Split(',');
                            var receivesockets = etherreceiveutpsockets.Split(',');

                            // Transmitted packets come from token 0 of the link-layer transmit
                            // string, and received packets from token 0 of the receive-statistics
                            // string.
                            ethTransmittedPackets = Convert.ToInt32(transmitlinklayer[0].Substring(transmitlinklayer[0].IndexOf('=') + 1).Trim());
                            ethReceivedPackets = Convert.ToInt32(receivedlink[0].Substring(receivedlink[0].IndexOf('=') + 1).Trim());

                            // Transmit errors here add five tokens taken from the receive,
                            // receive-IP and transmit link-layer strings.
                            ethTransmitErrors = Convert.ToInt32(receivedlink[1].Substring(receivedlink[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveip[1].Substring(receiveip[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveip[2].Substring(receiveip[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(transmitlinklayer[1].Substring(transmitlinklayer[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(transmitlinklayer[2].Substring(transmitlinklayer[2].IndexOf('=') + 1).Trim());

                            // Receive errors add thirteen tokens across six strings. A missing
                            // token or a non-numeric value stops the sum and leaves
                            // ethReceiveErrors and ethUDPUnrecognizedPackets at their earlier
                            // values.
                            ethReceiveErrors = Convert.ToInt32(receivedlink[1].Substring(receivedlink[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receivedlink[2].Substring(receivedlink[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveip[0].Substring(receiveip[0].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveip[2].Substring(receiveip[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receivescp[1].Substring(receivescp[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receivescp[2].Substring(receivescp[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveapp[0].Substring(receiveapp[0].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveapp[1].Substring(receiveapp[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveapp[2].Substring(receiveapp[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receiveudp[2].Substring(receiveudp[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receivesockets[0].Substring(receivesockets[0].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receivesockets[1].Substring(receivesockets[1].IndexOf('=') + 1).Trim()) + Convert.ToInt32(receivesockets[2].Substring(receivesockets[2].IndexOf('=') + 1).Trim());

                            ethUDPUnrecognizedPackets = Convert.ToInt32(udpstatistics[2].Substring(udpstatistics[2].IndexOf('=') + 1).Trim()) + Convert.ToInt32(udpstatistics[3].Substring(udpstatistics[3].IndexOf('=') + 1).Trim());
                        }
                        catch (Exception)
                        {
                        }
                    }

                    try
                    {
                        // The raw link-speed byte is read first and then passed back to
                        // ReadAttributeEnumeration to get its text.
                        ethLinkSpeed = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(EnetObject, Ethernet.LinkSpeed, GARSAREXHelper.BLConnection.ReadByteAttribute(EnetObject, Ethernet.LinkSpeed));
                        isEthLinkSpeed = true;
                    }
                    catch (Exception)
                    {
                    }

                    // Duplex mode is read from the device only until one read succeeds. After that
                    // the cached text is reused.
                    ethDuplexMode = GetEthernetDuplexMode(EnetObject);

                    try
                    {
                        // Connection counts keep their previous value when a read fails.
                        ethConnectionTCP = GARSAREXHelper.BLConnection.ReadByteAttribute(EnetObject, Ethernet.ConnectionTCP);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        ethConnectionUDP = GARSAREXHelper.BLConnection.ReadByteAttribute(EnetObject, Ethernet.ConnectionUDP);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (TerminateTask)
                    return commStats;

                // Built fresh on each call that gets this far, so its detail lists and text
                // describe only this reading.
                CheckpointStatus = new CheckpointCommStatus();

                try
                {
                    // The cloud figures are read through the SaaS attributes on EnetObject.
                    var socketmsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, SaaS.SocketErrors);

                    var cloudsocketValue = socketmsg.Split(',');
                    // Port and DNS error counts are tokens 0 and 1, summed into cloudSocketErrors.
                    // Example: 4 and 1 give 5.
                    var networkPortErrors = Convert.ToInt32(cloudsocketValue[0].Substring(cloudsocketValue[0].IndexOf('=') + 1).Trim());
                    var networkDnsErrors = Convert.ToInt32(cloudsocketValue[1].Substring(cloudsocketValue[1].IndexOf('=') + 1).Trim());
                    cloudSocketErrors = networkPortErrors + networkDnsErrors;

                    // Unlike the numeric parse, this substring starts at the '=' itself, so a
                    // token "Port = 4" is stored as "= 4".
                    var networkPortErrorsInfo = cloudsocketValue[0].Substring(cloudsocketValue[0].IndexOf("=", StringComparison.Ordinal));
                    CheckpointStatus.SocketErrors.Add(networkPortErrorsInfo.Trim());

                    var networkDNSErrorsInfo = cloudsocketValue[1].Substring(cloudsocketValue[1].IndexOf("=", StringComparison.Ordinal));
                    CheckpointStatus.SocketErrors.Add(networkDNSErrorsInfo.Trim());

                    isCloSocketErrors = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    var transmitmsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, SaaS.TransmittedPackets);
                    var transmitSttingsArray = transmitmsg.Split(',');

                    // Reset before the loop because the total is a sum over all tokens. A parse
                    // failure partway through leaves a partial sum, and isCloTransmittedPackets is
                    // set only after the whole loop.
                    cloTransmittedPackets = 0;
                    CheckpointStatus.TransmittedPacketsStatus = string.Empty;

                    foreach (var transmitSettings in transmitSttingsArray)
                    {
                        cloTransmittedPackets += Convert.ToInt32(transmitSettings.Substring(transmitSettings.IndexOf("=", StringComparison.Ordinal) + 1).Trim());
                        // The default label is the token's name, a space, TransmittedPacketsText
                        // and the "=value" part. Example with TransmittedPacketsText "sent":
                        // "Events = 4" becomes "Events sent= 4" here. The keyword checks below
                        // then rewrite it to "Event sent= 4".
                        var transmitsetting = transmitSettings.Substring(0, transmitSettings.IndexOf("=", StringComparison.Ordinal)).Trim() + " " + TransmittedPacketsText + transmitSettings.Substring(transmitSettings.IndexOf("=", StringComparison.Ordinal)).Trim();
                        // Keywords are tested in this order and the first match wins. A name
                        // containing both "Logs" and "SN" gets the weld-log label.
                        if (transmitSettings.Contains("Logs"))
                        {
                            transmitsetting = "Weld Log " + TransmittedPacketsText + transmitSettings.Substring(transmitSettings.IndexOf("=", StringComparison.Ordinal)).Trim();
                        }
                        else if (transmitSettings.Contains("Board"))
                        {
                            transmitsetting = "Board ID " + TransmittedPacketsText + transmitSettings.Substring(transmitSettings.IndexOf("=", StringComparison.Ordinal)).Trim();
                        }
                        else if (transmitSettings.Contains("Events"))
                        {
                            transmitsetting = "Event " + TransmittedPacketsText + transmitSettings.Substring(transmitSettings.IndexOf("=", StringComparison.Ordinal)).Trim();
                        }
                        else if (transmitSettings.Contains("SN"))
                        {
                            transmitsetting = "Serial Number " + TransmittedPacketsText + transmitSettings.Substring(transmitSettings.IndexOf("=", StringComparison.Ordinal)).Trim();
                        }
                        else if (transmitsetting.Contains("UZ"))
                        {
                            transmitsetting = "Machine Utilization " + TransmittedPacketsText + transmitSettings.Substring(transmitSettings.IndexOf("=", StringComparison.Ordinal)).Trim();
                        }

                        // One line per token, each ending with Environment.NewLine, the last one
                        // included.
                        CheckpointStatus.TransmittedPacketsStatus += transmitsetting + Environment.NewLine;
                    }

                    isCloTransmittedPackets = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    var transmitmsg = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, SaaS.MessagesErrors);

                    var transmitSettingsArray = transmitmsg.Split(',');

                    // Tokens 0 to 2 are summed into cloudMessageErrors. Example: 1, 0 and 2 give
                    // 3.
                    var badChecksums = Convert.ToInt32(transmitSettingsArray[0].Substring(transmitSettingsArray[0].IndexOf('=') + 1).Trim());
                    var duplicateSequnce = Convert.ToInt32(transmitSettingsArray[1].Substring(transmitSettingsArray[1].IndexOf('=') + 1).Trim());
                    var invalidSubscription = Convert.ToInt32(transmitSettingsArray[2].Substring(transmitSettingsArray[2].IndexOf('=') + 1).Trim());
                    cloudMessageErrors = badChecksums + duplicateSequnce + invalidSubscription;

                    // The detail list is filled in token order 2, 0, 1, and each entry keeps its
                    // leading '='.
                    CheckpointStatus.MessageErrors.Add(transmitSettingsArray[2].Substring(transmitSettingsArray[2].IndexOf("=", StringComparison.Ordinal)).Trim());
                    CheckpointStatus.MessageErrors.Add(transmitSettingsArray[0].Substring(transmitSettingsArray[0].IndexOf("=", StringComparison.Ordinal)).Trim());
                    CheckpointStatus.MessageErrors.Add(transmitSettingsArray[1].Substring(transmitSettingsArray[1].IndexOf("=", StringComparison.Ordinal)).Trim());
                    // The flag is set before token 3 is touched. A string with only three tokens
                    // still counts as a good message-error read, even though the reply parse then
                    // throws and keeps the old reply values.
                    isCloMessageErrors = true;

                    // get reply error
                    cloudReplyErrors = Convert.ToInt32(transmitSettingsArray[3].Substring(transmitSettingsArray[3].IndexOf('=') + 1).Trim());
                    // Token 3 holds the reply-error count, and its "=value" text becomes the first
                    // ReplyErrors entry.
                    CheckpointStatus.ReplyErrors.Add(transmitSettingsArray[3].Substring(transmitSettingsArray[3].IndexOf("=", StringComparison.Ordinal)).Trim());

                    // The timestamp and message names are read only when there is at least one
                    // reply error. With zero errors, isCloReplyErrors keeps its earlier value.
                    if (cloudReplyErrors > 0)
                    {
                        try
                        {
                            var replyMessageDateTime = GARSAREXHelper.BLConnection.ReadLongAttribute(EnetObject, Ethernet.ReplyMessageDateTime);

                            // The raw value goes through its decimal string to a uint, and
                            // Functions.GetEventDateStamp turns that into a DateTime.
                            var replyMessageDateStamp = Functions.GetEventDateStamp(Convert.ToUInt32(replyMessageDateTime.ToString())); // get d/t of the last reply error

                            if (onUTCTime)
                            {
                                // On a machine found to be on UTC, the stamp is marked as UTC and
                                // converted to this computer's local time. Otherwise it is used as
                                // it is.
                                replyMessageDateStamp = DateTime.SpecifyKind(replyMessageDateStamp, DateTimeKind.Utc).ToLocalTime();
                            }

                            // Short date and short time follow the current culture's formats.
                            var replyDateTime = replyMessageDateStamp.ToShortDateString() + " " + replyMessageDateStamp.ToShortTimeString();

                            CheckpointStatus.ReplyErrors.Add(replyDateTime);

                            var replyMessageErrors = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ReplyMessageName);

                            // Each comma-separated name becomes one list entry. A null or empty
                            // string adds nothing.
                            if (!string.IsNullOrEmpty(replyMessageErrors))
                            { 
                                var replyErrorArray = replyMessageErrors.Split(',');
                                foreach (var replyMessageError in replyErrorArray)
                                    CheckpointStatus.ReplyErrorsLatest.Add(replyMessageError);
                            }

                            // The full list of reply message names is handled the same way, into
                            // ReplyErrorsAll.
                            var replyMsgAllErrors = GARSAREXHelper.BLConnection.ReadStringAttribute(EnetObject, Ethernet.ReplyMessageNames);
                            if (!string.IsNullOrEmpty(replyMsgAllErrors))
                            { 
                                var replyAllErrorArray = replyMsgAllErrors.Split(',');
                                foreach (var replyMessageError in replyAllErrorArray)
                                    CheckpointStatus.ReplyErrorsAll.Add(replyMessageError);

                            }

                            isCloReplyErrors = true;
                        }
                        catch (ArcLinkError)
                        {
                            // An ArcLinkError from any of these reads replaces the reply detail
                            // with a single "Not supported" entry. isCloReplyErrors is cleared
                            // only when token 3 is an empty string; otherwise it keeps its earlier
                            // value.
                            if (string.IsNullOrEmpty(transmitSettingsArray[3]))
                            { 
                                isCloReplyErrors = false;
                            }
                            CheckpointStatus.ReplyErrors.Clear();
                            CheckpointStatus.ReplyErrors.Add("Not supported");
                        }                    
                    }
                }
                catch (Exception)
                {
                }

                if (TerminateTask)
                    return commStats;

                if (WifiObject != -1)
                {
                    // Wifi statistics
                    try
                    {
                        // Each Wifi counter has its own try, and only the valid-packet read sets a
                        // flag.
                        wifiValidPackets = GARSAREXHelper.BLConnection.ReadLongAttribute(WifiObject, Wifi.ValidWelds);
                        isWifiValidPackets = true;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        wifiMismatchedPackets = GARSAREXHelper.BLConnection.ReadLongAttribute(WifiObject, Wifi.MismatchedPackets);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        wifiFCSerror = GARSAREXHelper.BLConnection.ReadLongAttribute(WifiObject, Wifi.FCSError);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        wifiNumberDisconnect = GARSAREXHelper.BLConnection.ReadShortAttribute(WifiObject, Wifi.NumberOfDisconnects);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        wifiConnectionTCP = GARSAREXHelper.BLConnection.ReadByteAttribute(WifiObject, Wifi.ConnectionTCP);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        wifiConnectionUDP = GARSAREXHelper.BLConnection.ReadByteAttribute(WifiObject, Wifi.ConnectionUDP);
                    }
                    catch (Exception)
                    {
                    }
                }

                // The first completed call measures from itself, so its elapsed time is zero.
                if (lastPointTicks == 0)
                {
                    lastPointTicks = Environment.TickCount;
                }

                // Adds the milliseconds since the end of the last completed call. Example: the
                // first call gives Time 0. A call 2500 ms later gives 2.5, and one 1500 ms after
                // that gives 4.0.
                observerDataPointTimeBase += Environment.TickCount - lastPointTicks;
                commStats.Time = observerDataPointTimeBase / 1000.0;

                #region Base-Line
                // A baseline call only captures the bases. The statistics sections stay as the
                // CommunicationStatistics constructor left them.
                if (baseline)
                {
                    basearcXTTransmittedPackets = arcXTTransmittedPackets;
                    basearcXTReceivedPackets = arcXTReceivedPackets;
                    basearcXTMessageRetryCount = arcXTMessageRetryCount;

                    basearcMessagesReceived = arcMessagesReceived;
                    basearcMessagesSent = arcMessagesSent;
                    basearcMessagesLost = arcMessagesLost;
                    basearcBusErrors = arcBusErrors;
                    basearcErrors = arcBusErrors;

                    // 29580 - Ethernet
                    baseethTransmittedPackets = ethTransmittedPackets;
                    baseethReceivedPackets = ethReceivedPackets;
                    baseethTransmitErrors = ethTransmitErrors;
                    baseethReceiveErrors = ethReceiveErrors;
                    baseethUDPUnrecognizedPackets = ethUDPUnrecognizedPackets;

                    // 29590 - DeviceNet
                    basedevBusErrors = devBusErrors;
                    basedevCANErrors = devCANErrors;
                    basedevMessagesReceived = devMessagesReceived;
                    basedevMessagesSent = devMessagesSent;
                    basedevMessagesLost = devMessagesLost;

                    // Cloud
                    basecloTransmittedPackets = cloTransmittedPackets;
                    basecloSocketErrors = cloudSocketErrors;
                    basecloMessageErrors = cloudMessageErrors;
                    basecloReplyErrors = cloudReplyErrors;

                    // This assignment changes only the local parameter. The next call's baseline
                    // value comes from its caller.
                    baseline = false;
                }
                #endregion
                else
                {
                    // Show data since device has reported current data or baseline has been set

                    // ArcLink Data
                    commStats.ArcLink.IsBusErrors = isArcBusErrors;
                    // ArcLink bus errors and errors are passed on as read, not as a change from
                    // the base.
                    commStats.ArcLink.BusErrors = arcBusErrors;

                    commStats.ArcLink.IsErrors = isArcErrors;
                    commStats.ArcLink.Errors = arcErrors;

                    commStats.ArcLink.IsMessagesReceived = isArcMessagesReceived;
                    // Each counter reports current minus base, or the current value when that
                    // difference would be negative, as after a counter restart or wrap. Example:
                    // base 65530 and current 10 report 10; base 100 and current 130 report 30. The
                    // ushort operands are promoted to int, so the subtraction can go below zero.
                    commStats.ArcLink.MessagesReceived = arcMessagesReceived - basearcMessagesReceived < 0 ? arcMessagesReceived : arcMessagesReceived - basearcMessagesReceived;
                    commStats.ArcLink.IsMessagesSent = isArcMessagesSent;
                    commStats.ArcLink.MessagesSent = arcMessagesSent - basearcMessagesSent < 0 ? arcMessagesSent : arcMessagesSent - basearcMessagesSent;
                    commStats.ArcLink.IsMessagesLost = isArcMessagesLost;
                    commStats.ArcLink.MessagesLost = arcMessagesLost - basearcMessagesLost < 0 ? arcMessagesLost : arcMessagesLost - basearcMessagesLost;

                    // ArcLink - XT
                    commStats.ArcLinkXT.TransmittedPackets = (int)(arcXTTransmittedPackets < basearcXTTransmittedPackets ? arcXTTransmittedPackets : arcXTTransmittedPackets - basearcXTTransmittedPackets);
                    commStats.ArcLinkXT.IsTransmittedPackets = isArcXTTransmittedPackets;
                    commStats.ArcLinkXT.ReceivedPackets = (int)(arcXTReceivedPackets < basearcXTReceivedPackets ? arcXTReceivedPackets : arcXTReceivedPackets - basearcXTReceivedPackets);
                    commStats.ArcLinkXT.IsReceivedPackets = isArcXTReceivedPackets;
                    commStats.ArcLinkXT.MessageRetryCount = arcXTMessageRetryCount - basearcXTMessageRetryCount < 0 ? arcXTMessageRetryCount : arcXTMessageRetryCount - basearcXTMessageRetryCount;
                    commStats.ArcLinkXT.IsMessageRetryCount = isArcXTMessageRetryCount;
                    // The object count is the current total, not a difference.
                    commStats.ArcLinkXT.NumberOfObjects = numberOfObjects;

                    // Ethernet
                    commStats.Ethernet.TransmittedPackets = ethTransmittedPackets - baseethTransmittedPackets < 0 ? ethTransmittedPackets : ethTransmittedPackets - baseethTransmittedPackets;
                    commStats.Ethernet.ReceivedPackets = ethReceivedPackets - baseethReceivedPackets < 0 ? ethReceivedPackets : ethReceivedPackets - baseethReceivedPackets;
                    commStats.Ethernet.TransmitErrors = ethTransmitErrors - baseethTransmitErrors < 0 ? ethTransmitErrors : ethTransmitErrors - baseethTransmitErrors;
                    commStats.Ethernet.ReceiveErrors = ethReceiveErrors - baseethReceiveErrors < 0 ? ethReceiveErrors : ethReceiveErrors - baseethReceiveErrors;
                    commStats.Ethernet.UPDUnrecognizedPackets = ethUDPUnrecognizedPackets - baseethUDPUnrecognizedPackets < 0 ? ethUDPUnrecognizedPackets : ethUDPUnrecognizedPackets - baseethUDPUnrecognizedPackets;
                    // Link speed, duplex mode and connection counts describe state rather than
                    // events, so they pass through unchanged.
                    commStats.Ethernet.IsLinkSpeed = isEthLinkSpeed;
                    commStats.Ethernet.LinkSpeed = ethLinkSpeed;
                    commStats.Ethernet.IsDuplexMode = IsEnetDuplexMode;
                    commStats.Ethernet.DuplexMode = ethDuplexMode;
                    commStats.Ethernet.ConnectionTCP = ethConnectionTCP;
                    commStats.Ethernet.ConnectionUDP = ethConnectionUDP;

                    // DeviceNet
                    commStats.DeviceNet.IsBusErrors = isDevBusErrors;
                    // The uint DeviceNet counters use the same compare-first form. Messages lost
                    // is a ushort and uses the subtract-and-test form instead.
                    commStats.DeviceNet.BusErrors = devBusErrors < basedevBusErrors ? devBusErrors : devBusErrors - basedevBusErrors;
                    commStats.DeviceNet.IsCANErrors = isDevCANErrors;
                    commStats.DeviceNet.CANErrors = devCANErrors < basedevCANErrors ? devCANErrors : devCANErrors - basedevCANErrors;
                    commStats.DeviceNet.IsMessagesReceived = isDevMessagesReceived;
                    commStats.DeviceNet.MessagesReceived = devMessagesReceived < basedevMessagesReceived ? devMessagesReceived : devMessagesReceived - basedevMessagesReceived;
                    commStats.DeviceNet.IsMessagesSent = isDevMessagesSent;
                    commStats.DeviceNet.MessagesSent = devMessagesSent < basedevMessagesSent ? devMessagesSent : devMessagesSent - basedevMessagesSent;
                    commStats.DeviceNet.IsMessagesLost = isDevMessagesLost;
                    commStats.DeviceNet.MessagesLost = devMessagesLost - basedevMessagesLost < 0 ? devMessagesLost : devMessagesLost - basedevMessagesLost;
                    // Bus-speed text and scans per second are the latest readings, not
                    // differences.
                    commStats.DeviceNet.LinkSpeed = devLinkSpeed;
                    commStats.DeviceNet.ScansPerSecond = devScansPerSecond;

                    // Cloud
                    commStats.Cloud.IsTransmittedPackets = isCloTransmittedPackets;
                    // Cloud totals are int sums, so the subtract-and-test form applies. A device
                    // total that drops below the base reports the new total.
                    commStats.Cloud.TransmittedPackets = cloTransmittedPackets - basecloTransmittedPackets < 0 ? cloTransmittedPackets : cloTransmittedPackets - basecloTransmittedPackets;
                    commStats.Cloud.IsSocketErrors = isCloSocketErrors;
                    commStats.Cloud.SocketErrors = cloudSocketErrors - basecloSocketErrors < 0 ? cloudSocketErrors : cloudSocketErrors - basecloSocketErrors;
                    commStats.Cloud.IsMessageErrors = isCloMessageErrors;
                    commStats.Cloud.MessageErrors = cloudMessageErrors - basecloMessageErrors < 0 ? cloudMessageErrors : cloudMessageErrors - basecloMessageErrors;
                    commStats.Cloud.IsReplyErrors = isCloReplyErrors;
                    commStats.Cloud.ReplyErrors = cloudReplyErrors - basecloReplyErrors < 0 ? cloudReplyErrors : cloudReplyErrors - basecloReplyErrors;

                    //wifi
                    commStats.Wifi.IsWifiValidPackets = isWifiValidPackets;
                    // Wifi values are the latest raw readings, with no base to subtract.
                    commStats.Wifi.WifiNumberofDisconnect = wifiNumberDisconnect;
                    commStats.Wifi.WifiConnectionTCP = wifiConnectionTCP;
                    commStats.Wifi.WifiConnectionUDP = wifiConnectionUDP;
                    commStats.Wifi.WifiValidPackets = wifiValidPackets;


                    #region Get new basecounts
                    // Moving the bases to the current readings makes the next call report only
                    // what changed after this one.
                    basearcXTTransmittedPackets = arcXTTransmittedPackets;
                    basearcXTReceivedPackets = arcXTReceivedPackets;
                    basearcXTMessageRetryCount = arcXTMessageRetryCount;

                    basearcMessagesReceived = arcMessagesReceived;
                    basearcMessagesSent = arcMessagesSent;
                    basearcMessagesLost = arcMessagesLost;
                    basearcBusErrors = arcBusErrors;
                    basearcErrors = arcBusErrors;

                    // Ethernet
                    baseethTransmittedPackets = ethTransmittedPackets;
                    baseethReceivedPackets = ethReceivedPackets;
                    baseethTransmitErrors = ethTransmitErrors;
                    baseethReceiveErrors = ethReceiveErrors;
                    baseethUDPUnrecognizedPackets = ethUDPUnrecognizedPackets;

                    // DeviceNet
                    basedevBusErrors = devBusErrors;
                    basedevCANErrors = devCANErrors;
                    basedevMessagesReceived = devMessagesReceived;
                    basedevMessagesSent = devMessagesSent;
                    basedevMessagesLost = devMessagesLost;

                    // Cloud
                    basecloTransmittedPackets = cloTransmittedPackets;
                    basecloSocketErrors = cloudSocketErrors;
                    basecloMessageErrors = cloudMessageErrors;
                    basecloReplyErrors = cloudReplyErrors;
                    #endregion
                }

                // Needed to show only the data since the last request
                lastPointTicks = Environment.TickCount;
                return commStats;
            });
        }
        #endregion
    }
}
