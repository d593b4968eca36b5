/*
 * Copies production-monitoring settings between a control-board object and a communication-module
 * object, turns checkpoint monitoring and SaaS reporting on or off, pushes SaaS, DNS and proxy
 * settings to each module, and decodes weld history records in three binary layouts (V1, V2 and
 * V3). It also keeps an EULA flag in the current user's registry, runs a SaaS connectivity test as
 * a background task, and builds a file name from the machine name, release tag and IP address.
 * Device reads, writes and actions go through the static GARSAREXHelper.BLConnection or the
 * WriteSaaS, WriteEthernet and WriteProdMon helpers, and devices are addressed by plain int object
 * handles. The class keeps no device state of its own: each method takes the handles it needs, and
 * the logger is its only instance field.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using static GARSAREX.GARSAREX_Connection;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Stateless apart from the logger, so one instance can serve any number of machines; every
    /// device call depends on GARSAREXHelper.BLConnection being usable when the method runs.
    /// </summary>
    public class ProdMonInstallClass
    {
        /// <summary>
        /// Shared by every method that swallows an exception, so those failures show up only in the
        /// log.
        /// </summary>
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// UTF-8 encoded and length-prefixed by UpdateSaasSettings before it is sent to each module
        /// as the SaaS server name.
        /// </summary>
        private const string DefaultSaasServerName = "ws.weldcloud.example";
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER that holds the "EULA" value read by CheckEULARead and
        /// written by SaveEULAStatus.
        /// </summary>
        private static string baseRegistryKey = "Software\\Zalberix Electric\\WeldManager";

        /// <summary>
        /// Copies the three user fields from the comm-module object to the control-board object:
        /// User1 and User2 as 32-bit values and User3 as a float.
        /// SyncPMDataControlBoardToCommModule does the same copy in the other direction.
        /// </summary>
        public void SyncPMDataCommModuleToControlBoard(int commModulePmObj, int controlBoardPmObj)
        {
            // A negative handle stands for an object that was not found, so the method returns
            // without touching the device.
            if (controlBoardPmObj < 0 || commModulePmObj < 0)
            {
                return;
            }

            // The copy is not atomic: if User2 fails, User1 has already been written, and the
            // exception is only logged.
            try
            {
                UInt32 user1 = GARSAREXHelper.BLConnection.ReadLongAttribute(commModulePmObj, ProductionMonitoring.User1);
                // Convert.ToUInt32 on a UInt32 returns the same value, so the number passes
                // through unchanged.
                GARSAREXHelper.BLConnection.WriteLongAttribute(controlBoardPmObj, ProductionMonitoring.User1, Convert.ToUInt32(user1));

                UInt32 user2 = GARSAREXHelper.BLConnection.ReadLongAttribute(commModulePmObj, ProductionMonitoring.User2);
                GARSAREXHelper.BLConnection.WriteLongAttribute(controlBoardPmObj, ProductionMonitoring.User2, Convert.ToUInt32(user2));

                // User3 is a float attribute, so it needs the float read and write calls rather
                // than the long ones.
                float user3 = GARSAREXHelper.BLConnection.ReadFloatAttribute(commModulePmObj, ProductionMonitoring.User3);
                GARSAREXHelper.BLConnection.WriteFloatAttribute(controlBoardPmObj, ProductionMonitoring.User3, user3);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers cannot tell a failed sync from a
                // successful one.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Same as the opposite sync but with the roles swapped; note that the control-board handle
        /// comes first in this parameter list.
        /// </summary>
        public void SyncPMDataControlBoardToCommModule(int controlBoardPmObj, int commModulePmObj)
        {
            if (controlBoardPmObj < 0 || commModulePmObj < 0)
            {
                return;
            }

            try
            {
                UInt32 user1 = GARSAREXHelper.BLConnection.ReadLongAttribute(controlBoardPmObj, ProductionMonitoring.User1);
                GARSAREXHelper.BLConnection.WriteLongAttribute(commModulePmObj, ProductionMonitoring.User1, Convert.ToUInt32(user1));

                UInt32 user2 = GARSAREXHelper.BLConnection.ReadLongAttribute(controlBoardPmObj, ProductionMonitoring.User2);
                GARSAREXHelper.BLConnection.WriteLongAttribute(commModulePmObj, ProductionMonitoring.User2, Convert.ToUInt32(user2));

                float user3 = GARSAREXHelper.BLConnection.ReadFloatAttribute(controlBoardPmObj, ProductionMonitoring.User3);
                GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePmObj, ProductionMonitoring.User3, user3);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Clears Enable, then Status, then SaasEnabled. Only the Status write is guarded, so a
        /// failure on Enable stops the method before SaaS is switched off.
        /// </summary>
        public void DisableProdMonCheckpoint(PowerWaveManagerProdMonModule pmMod)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmMod.PmObj, ProductionMonitoring.Enable, false);
            try
            {
                // Failures on Status are ignored, so devices that reject this attribute can still
                // be disabled; the other two writes are not guarded the same way.
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmMod.PmObj, ProductionMonitoring.Status, false);
            }
            catch { }
            // SaasEnabled lives on the module's Ethernet object (EnObj), not on its
            // production-monitoring object.
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmMod.EnObj, SaaS.SaasEnabled, false);
        }

        /// <summary>
        /// Mirrors DisableProdMonCheckpoint but takes raw handles and lets the caller choose the
        /// SaaS state. Checkpoint is switched on whatever enableSaaS says.
        /// </summary>
        public void EnableProdMonCheckpoint(int pmObj, int enObj, bool enableSaaS)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj, ProductionMonitoring.Enable, true);
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj, ProductionMonitoring.Status, true);
            }
            catch { }
            // Written last, so it still runs when the ignored Status write fails.
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(enObj, SaaS.SaasEnabled, enableSaaS);
        }

        /// <summary>
        /// Copies checkpoint enable, blowback and spatter settings, optional weld-score and
        /// tolerance bytes, VOI limits and then three serial numbers from the control board to the
        /// comm module. Nothing here catches exceptions, so a failing read or write stops the copy
        /// partway and earlier attributes stay written.
        /// </summary>
        public void CopyControlBoardDataToCommBoard(int controlBoardPM, int commModulePM, int prodMonRev, bool haveWeldScore, ProductionMonitoringMachine pmMachine, int selectedPM)
        {
            // Each setting is read from the control board and written straight to the comm module;
            // the order of the pairs is the order the device sees the writes.
            bool prodMonCheckpointEnable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(controlBoardPM, ProductionMonitoring.CheckpointEnable);
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(commModulePM, ProductionMonitoring.CheckpointEnable, prodMonCheckpointEnable);

            // These blowback, spatter window and filter attributes are all 16-bit; the one UInt16
            // variable is reused for every such pair.
            UInt16 blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.TimebaseBlowback);
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.TimebaseBlowback, blowBack);

            blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.SpatterShortBlowback);
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.SpatterShortBlowback, blowBack);

            blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.SpatterLongBlowback);
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.SpatterLongBlowback, blowBack);

            blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.SpatterPreWeldBlowback);
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.SpatterPreWeldBlowback, blowBack);

            // SPATTER_PRE_WELD_WINDOW
            blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.SpatterPreWeldWindow);
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.SpatterPreWeldWindow, blowBack);

            // SPATTER_SHORT_FILTER_COUNT
            blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.SpatterShortFilterCount);
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.SpatterShortFilterCount, blowBack);

            // SPATTER_FILTER_PERIOD
            blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.SpatterFilterPeriod);
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.SpatterFilterPeriod, blowBack);

            // Weld score limits are copied only when prodMonRev is above 4 and the caller says the
            // machine has weld score; with rev 4, or haveWeldScore false, both are skipped.
            if (prodMonRev > 4 && haveWeldScore)
            {
                // WELD_SCORE_HIGH
                blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.WeldScoreHigh);
                GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.WeldScoreHigh, blowBack);

                // WELD_SCORE_LOW
                blowBack = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.WeldScoreLow);
                GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.WeldScoreLow, blowBack);
            }

            // The five tolerance bytes are copied only when VoiBitField exists on the control
            // board; the comm module is assumed to accept them whenever the control board has
            // them.
            if (GARSAREXHelper.BLConnection.AttributeExists(controlBoardPM, ProductionMonitoring.VoiBitField))
            {
                // PM_TOLERANCE_VOI_BIT_FIELD
                byte prodMonToleranceVoiBitField = GARSAREXHelper.BLConnection.ReadByteAttribute(controlBoardPM, ProductionMonitoring.VoiBitField);
                GARSAREXHelper.BLConnection.WriteByteAttribute(commModulePM, ProductionMonitoring.VoiBitField, prodMonToleranceVoiBitField);

                // PM_TOLERANCE_VOI_LIMITS_TAPPED
                prodMonToleranceVoiBitField = GARSAREXHelper.BLConnection.ReadByteAttribute(controlBoardPM, ProductionMonitoring.VoiLimitsLoaded);
                GARSAREXHelper.BLConnection.WriteByteAttribute(commModulePM, ProductionMonitoring.VoiLimitsLoaded, prodMonToleranceVoiBitField);

                // PM_TOLERANCE_EXPIRED_DURATION_PCT
                prodMonToleranceVoiBitField = GARSAREXHelper.BLConnection.ReadByteAttribute(controlBoardPM, ProductionMonitoring.ExpiredDurationPct);
                GARSAREXHelper.BLConnection.WriteByteAttribute(commModulePM, ProductionMonitoring.ExpiredDurationPct, prodMonToleranceVoiBitField);

                // PM_TOLERANCE_EXPIRED_WFS_PCT
                prodMonToleranceVoiBitField = GARSAREXHelper.BLConnection.ReadByteAttribute(controlBoardPM, ProductionMonitoring.ExpiredWfsPct);
                GARSAREXHelper.BLConnection.WriteByteAttribute(commModulePM, ProductionMonitoring.ExpiredWfsPct, prodMonToleranceVoiBitField);

                // PM_TOLERANCE_EXPIRED_PEAK_AMP_PCT
                prodMonToleranceVoiBitField = GARSAREXHelper.BLConnection.ReadByteAttribute(controlBoardPM, ProductionMonitoring.ExpiredPeakAmpPct);
                GARSAREXHelper.BLConnection.WriteByteAttribute(commModulePM, ProductionMonitoring.ExpiredPeakAmpPct, prodMonToleranceVoiBitField);
            }

            // VOI_MIN_DURATION
            double prodMonToleranceValue = GARSAREXHelper.BLConnection.ReadFloatAttribute(controlBoardPM, ProductionMonitoring.VoiMinDuration);
            // Read as float, held in a double and cast back to float on write; a float widened to
            // double narrows back to the same value, so nothing is lost.
            GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePM, ProductionMonitoring.VoiMinDuration, (float)prodMonToleranceValue);

            // VOI_MAX_DURATION
            prodMonToleranceValue = GARSAREXHelper.BLConnection.ReadFloatAttribute(controlBoardPM, ProductionMonitoring.VoiMaxDuration);
            GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePM, ProductionMonitoring.VoiMaxDuration, (float)prodMonToleranceValue);

            // VOI_MIN_WIRE_SPEED
            prodMonToleranceValue = GARSAREXHelper.BLConnection.ReadFloatAttribute(controlBoardPM, ProductionMonitoring.VoiMinWfs);
            GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePM, ProductionMonitoring.VoiMinWfs, (float)prodMonToleranceValue);

            // VOI_MAX_WIRE_SPEED
            UInt16 prodMonToleranceMinWfs = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.VoiMaxWfs);
            // Maximum WFS and maximum peak amperage are 16-bit attributes while their minimums are
            // floats, so these two pairs use the short read and write.
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.VoiMaxWfs, prodMonToleranceMinWfs);

            // VOI_MIN_PEAK_AMP
            prodMonToleranceValue = GARSAREXHelper.BLConnection.ReadFloatAttribute(controlBoardPM, ProductionMonitoring.VoiMinPeakAmp);
            GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePM, ProductionMonitoring.VoiMinPeakAmp, (float)prodMonToleranceValue);

            // VOI_MAX_PEAK_AMP
            prodMonToleranceMinWfs = GARSAREXHelper.BLConnection.ReadShortAttribute(controlBoardPM, ProductionMonitoring.VoiMaxPeakAmp);
            GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePM, ProductionMonitoring.VoiMaxPeakAmp, prodMonToleranceMinWfs);

            // PART_SERIAL_NUMBER, OPERATOR_SERIAL_NUMBER, CONSUMABLE_SERIAL_NUMBER
            // Read and write the serial numbers.
            ProductionMonitoringMachineSerialNumbers prodMonMachineSerialNumbers = new ProductionMonitoringMachineSerialNumbers(pmMachine);
            // Serial number buffers are 32 bytes when prodMonRev is above 4 and 16 bytes
            // otherwise, so rev 5 gets 32 and rev 4 gets 16.
            byte[] serialNumberData = new byte[prodMonRev > 4 ? 32 : 16];
            byte[] machineSerialNumbers = new byte[prodMonRev > 4 ? 32 : 16];

            // Part Serial Number
            prodMonMachineSerialNumbers.ReadSerialNumber(ProductionMonitoringMachine.SerialNumID.PartSerialNumber, ref serialNumberData);
            // The serial numbers come from pmMachine, not from controlBoardPM, and both buffers
            // are reused for part, operator and consumable in that order.
            prodMonMachineSerialNumbers.WriteSerialNumber(ref serialNumberData, ref machineSerialNumbers, ProductionMonitoringMachine.SerialNumID.PartSerialNumber, false);

            // Operator Serial Number
            prodMonMachineSerialNumbers.ReadSerialNumber(ProductionMonitoringMachine.SerialNumID.OperatorSerialNumber, ref serialNumberData);
            prodMonMachineSerialNumbers.WriteSerialNumber(ref serialNumberData, ref machineSerialNumbers, ProductionMonitoringMachine.SerialNumID.OperatorSerialNumber, false);

            // Consumable Serial Number
            prodMonMachineSerialNumbers.ReadSerialNumber(ProductionMonitoringMachine.SerialNumID.ConsumableSerialNumber, ref serialNumberData);
            prodMonMachineSerialNumbers.WriteSerialNumber(ref serialNumberData, ref machineSerialNumbers, ProductionMonitoringMachine.SerialNumID.ConsumableSerialNumber, false);
        }

        /// <summary>
        /// Builds one ProductionMonitoringProfileLimits per slot of the machine's weld profile
        /// capacity, reading from the board only the slots currently in use, then buffers their
        /// writes into a FlashFileSendBuffer for selectedPM. The buffer is returned even when
        /// buffering failed; writeFailed tells the caller which case it was.
        /// </summary>
        public FlashFileSendBuffer BufferFlashWrites(int controlBoardPM, int prodMonRev, int selectedPM, out bool writeFailed)
        {
            // Set before any work so the out parameter is defined even if a later call throws
            // something other than ArcLinkError.
            writeFailed = false;
            // Flashfile writes
            FlashFileSendBuffer flashFileWriteBuffer = new FlashFileSendBuffer(GARSAREXHelper.BLConnection, selectedPM);

            List<ProductionMonitoringProfileLimits> prodMonProfileList = new List<ProductionMonitoringProfileLimits>();

            // Number of profiles the control board currently holds; slots at or beyond it are not
            // read.
            int machineNumberOfProfilesCurrently = CommonHelpers.MachineNumberOfProfilesCurrently(controlBoardPM);

            int weldProfileCapacity = CommonHelpers.MachineWeldProfileCapacity();

            // The list always has exactly weldProfileCapacity entries. For example, capacity 50
            // and 12 profiles in use gives 12 profiles read from the board and 38 left as
            // constructed.
            for (int profileIndex = 0; profileIndex < weldProfileCapacity; profileIndex++)
            {
                ProductionMonitoringProfileLimits profileLimits = new ProductionMonitoringProfileLimits(profileIndex);

                // Read if in use
                if (profileIndex < machineNumberOfProfilesCurrently)
                {
                    // prodMonRev is passed so Read can pick the layout that matches the board's
                    // revision.
                    profileLimits.Read(controlBoardPM, prodMonRev);
                }
                // Unread slots are added as well, so the sector covers every slot and slots that
                // are not in use get the constructed limits written to them.
                prodMonProfileList.Add(profileLimits);
            }

            // The sector takes the full list and the revision, and turns them into flash writes
            // when BufferWrites is called.
            ProfileLimitsSector updateProfileLimitsRecord = new ProfileLimitsSector(prodMonProfileList, prodMonRev);

            try
            {
                // Only ArcLinkError is turned into writeFailed; any other exception leaves the
                // method before the pause below.
                updateProfileLimitsRecord.BufferWrites(flashFileWriteBuffer);
            }
            catch (ArcLinkError)
            {
                // catch EEPROM error that may occur due to erasing limits on machines having no EEPROM
                writeFailed = true;
            }
            // The pause runs after both success and ArcLinkError failure, so every call that
            // returns waits for PWMConstants.EEPROMUpdateTimeInterval.
            System.Threading.Thread.Sleep(PWMConstants.EEPROMUpdateTimeInterval);

            // Whatever was queued before any failure is still in the returned buffer.
            return flashFileWriteBuffer;
        }

        /// <summary>
        /// Accepts any text IPAddress.TryParse accepts, IPv4 or IPv6, and discards the parsed
        /// value. A caller can use it before UpdateSaasSettings, where IPAddress.Parse throws on a
        /// bad string.
        /// </summary>
        public bool IsValidIP(string ipString)
        {
            return (IPAddress.TryParse(ipString, out _));
        }

        /// <summary>
        /// Sets SaaS enable and UTC on enObj and the weld history format on pmObj, then, when SaaS
        /// is enabled, disables email and writes the server name and DNS for every module in
        /// moduleList. Last it writes the proxy setting to every module. IPAddress.Parse throws on
        /// a bad dnsServer or proxyServer, which stops the method after earlier modules were
        /// written.
        /// </summary>
        public void UpdateSaasSettings(List<PowerWaveManagerProdMonModule> moduleList, int enObj, int pmObj, bool enableSaaS, bool enableProxy, string dnsServer, string proxyServer)
        {
            // The enable flag is written even when it is false, so passing false turns SaaS off on
            // enObj.
            WriteSaaS.SetSaasEnabled(enObj, enableSaaS);
            if (enableSaaS)
            {
                // enable UTC Time
                WriteEthernet.SetUsingUTTime(enObj, enableSaaS);
            }
            // Format 2 is written whether SaaS is being enabled or not.
            WriteProdMon.SetWeldHistoryFormat(pmObj, 2);

            if (enableSaaS)
            {
                // Write the SaaS server address and DNS servers of each module
                foreach (PowerWaveManagerProdMonModule module in moduleList)
                {
                    // Email is switched off on each module that gets SaaS settings.
                    WriteEthernet.SetEmailDisabled(module.EnObj, true);

                    // The name is encoded again for every module; its bytes never change between
                    // iterations.
                    byte[] dataTransfer = Encoding.UTF8.GetBytes(DefaultSaasServerName);

                    // Write the Saas Server Name
                    byte[] saasServerName = new byte[2 + dataTransfer.Length];
                    // A 16-bit length prefix passed through conv_endian comes first, followed by
                    // the name bytes; a 20-byte name gives a 22-byte payload whose first two bytes
                    // carry 20.
                    Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)dataTransfer.Length)), 0, saasServerName, 0, sizeof(UInt16));
                    Array.Copy(dataTransfer, 0, saasServerName, sizeof(UInt16), dataTransfer.Length);
                    // The server name goes to the module's production-monitoring object (PmObj),
                    // while the DNS action below goes to its Ethernet object (EnObj).
                    GARSAREXHelper.BLConnection.Action(module.PmObj, GARSAREX.ArcLink.Actions.ProdMon.SaasServerName, saasServerName);
                    // A 200 ms pause follows each action, so a list of n modules adds about 400 ms
                    // times n to this call.
                    System.Threading.Thread.Sleep(200);

                    // Write the DNS Servers
                    byte[] dnsAddress = new byte[3 * 14]; // Max three servers of up to 14 characters each
                    // The payload is 42 bytes but only the first 4 get address bytes, so one DNS
                    // server is sent and the rest of the payload stays zero.
                    Array.Copy(IPAddress.Parse(dnsServer).GetAddressBytes(), 0, dnsAddress, 0, 4);
                    GARSAREXHelper.BLConnection.Action(module.EnObj, GARSAREX.ArcLink.Actions.Ethernet.DNSServers, dnsAddress);
                    System.Threading.Thread.Sleep(200);
                }
            }

            // Proxy settings are written to every module whether or not SaaS is enabled.
            if (enableProxy)
            {
                foreach (PowerWaveManagerProdMonModule list in moduleList)
                {
                    // Enable Proxy Server for SaaS
                    WriteSaaS.SetUseProxyServer(list.EnObj, true);
                    // The address is parsed once for each module; a bad proxyServer throws on the
                    // first module before any proxy IP is set.
                    IPAddress ipAdr = IPAddress.Parse(proxyServer);
                    WriteSaaS.SetProxyServerIP(list.EnObj, ipAdr);
                }
            }
            else
            {
                foreach (PowerWaveManagerProdMonModule list in moduleList)
                {
                    WriteSaaS.SetUseProxyServer(list.EnObj, false);
                    WriteSaaS.SetProxyServerIP(list.EnObj, IPAddress.Any);
                }
            }
        }

        /// <summary>
        /// Asks the device for history record historyIndex in the V1 layout and decodes it field by
        /// field at fixed offsets. Multi-byte fields are read with BitConverter and passed through
        /// conv_endian. The decoded fields run up to offset 46.
        /// </summary>
        public ProductionMonitoringWeldRecord ReadProdMonHistoryRecV1(int enObj, int obj, int historyIndex)
        {
            ProductionMonitoringWeldRecord weldRecord = null;

            Byte[] index = new Byte[sizeof(UInt32)];

            // Get the number as big endian
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt32)historyIndex)), 0, index, 0, sizeof(UInt32));

            // The request payload is the 4-byte index; the device returns the raw record bytes.
            Byte[] historyRecord = GARSAREXHelper.BLConnection.Action(obj, GARSAREX.ArcLink.Actions.ProdMon.HistoryRecord, index);
            weldRecord = new ProductionMonitoringWeldRecord();

            //Parse the data buffer so we can fill it into ArcReport and gat around C# PACK(1) optimizations.
            int locBuf = 0;
            // The first 4 bytes of the record are skipped, so the timestamp starts at offset 4.
            locBuf += sizeof(UInt32);
            DateTime tempTime = Functions.GetEventDateStamp(Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)));
            // When the machine keeps UTC, the timestamp is converted to local time; otherwise it
            // is used as stored.
            weldRecord.weldTime = GARSAREXHelper.IsMachineOnUtcTime(enObj) ? tempTime.ToLocalTime() : tempTime;
            locBuf += sizeof(UInt32);
            // Duration is stored in tenths: a raw 123 becomes 12.3.
            weldRecord.Duration = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            // Profile is a single byte at offset 10, followed by a reserved byte at 11.
            weldRecord.Profile = historyRecord[locBuf++];
            locBuf++; // reserved
            // Amperage and voltage avg, max and min are tenths (raw 2505 becomes 250.5), each
            // followed by two single-byte pctHigh and pctLow values.
            weldRecord.Amperage.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.pctHigh = historyRecord[locBuf++];
            weldRecord.Amperage.pctLow = historyRecord[locBuf++];
            weldRecord.Voltage.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.pctHigh = historyRecord[locBuf++];
            weldRecord.Voltage.pctLow = historyRecord[locBuf++];
            // WFS values are taken as raw integers with no scaling, unlike amperage and voltage.
            weldRecord.Wfs.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.pctHigh = historyRecord[locBuf++];
            weldRecord.Wfs.pctLow = historyRecord[locBuf++];
            // These four 16-bit fields are skipped, moving the offset from 36 to 44 where the
            // alarm bits start.
            locBuf += sizeof(UInt16);
            locBuf += sizeof(UInt16);
            locBuf += sizeof(UInt16);
            locBuf += sizeof(UInt16);

            // -1 marks weld score as not present, since the V1 layout decoded here carries no weld
            // score.
            weldRecord.WeldScore.avg = -1;

            // The 16-bit alarm word drives the flags below, one flag per bit; bits 0x0100 and
            // 0x0080 are not mapped to any flag.
            UInt16 parseAlarmBits = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);

            // Flags are only ever set, never cleared, so a fresh record starts with its
            // constructor values. For example, 0x8003 sets CausedFaultLatch, ExceededAmperageHigh
            // and ExceededAmperageLow.
            if ((parseAlarmBits & 0x8000) != 0)
            {
                // Caused fault latch
                weldRecord.CausedFaultLatch = true;
            }

            if ((parseAlarmBits & 0x4000) != 0)
            {
                // Caused fault
                weldRecord.CausedFault = true;
            }

            if ((parseAlarmBits & 0x2000) != 0)
            {
                // Caused alarm latch
                weldRecord.CausedAlarmLatch = true;
            }

            if ((parseAlarmBits & 0x1000) != 0)
            {
                // Caused alarm
                weldRecord.CausedAlarm = true;
            }

            if ((parseAlarmBits & 0x0800) != 0)
            {
                // Exceeded Duration High
                weldRecord.ExceededDurationHigh = true;
            }

            if ((parseAlarmBits & 0x0400) != 0)
            {
                // Exceeded Duration Low
                weldRecord.ExceededDurationLow = true;
            }

            if ((parseAlarmBits & 0x0200) != 0)
            {
                // Is Runt
                weldRecord.IsRunt = true;
            }

            if ((parseAlarmBits & 0x0040) != 0)
            {
                // Exceeded Weld Score Low
                weldRecord.ExceededWeldScoreLow = true;
            }

            if ((parseAlarmBits & 0x0020) != 0)
            {
                // Exceeded WFS High
                weldRecord.ExceededWfsHigh = true;
            }

            if ((parseAlarmBits & 0x0010) != 0)
            {
                // Exceeded WFS Low
                weldRecord.ExceededWfsLow = true;
            }

            if ((parseAlarmBits & 0x0008) != 0)
            {
                // Exceeded Voltage High
                weldRecord.ExceededVoltageHigh = true;
            }

            if ((parseAlarmBits & 0x0004) != 0)
            {
                // Exceeded Voltage Low
                weldRecord.ExceededVoltageLow = true;
            }

            if ((parseAlarmBits & 0x0002) != 0)
            {
                // Exceeded Amperage High
                weldRecord.ExceededAmperageHigh = true;
            }

            if ((parseAlarmBits & 0x0001) != 0)
            {
                // Exceeded Amperage Low
                weldRecord.ExceededAmperageLow = true;
            }

            // Fields that V1 does not carry, such as the limits, delays and serial number, keep
            // their constructor values.
            return weldRecord;
        }

        /// <summary>
        /// Decodes a V2 history record. The first 36 bytes match V1 except that the four skipped
        /// words are absent, so the alarm word sits at offset 36. After it come limits, delays, a
        /// 16-byte part serial number and further fields, ending at offset 92.
        /// </summary>
        public ProductionMonitoringWeldRecord ReadProdMonHistoryRecV2(int enObj, int obj, int historyIndex)
        {
            ProductionMonitoringWeldRecord weldRecord = null;

            Byte[] index = new Byte[sizeof(UInt32)];

            // Get the number as big endian
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt32)historyIndex)), 0, index, 0, sizeof(UInt32));

            // Same 4-byte index request as V1, but using the HistoryRecordV2 action.
            Byte[] historyRecord = GARSAREXHelper.BLConnection.Action(obj, GARSAREX.ArcLink.Actions.ProdMon.HistoryRecordV2, index);
            weldRecord = new ProductionMonitoringWeldRecord();

            //Parse the data buffer so we can fill it into ArcReport and gat around C# PACK(1) optimizations.
            int locBuf = 0;
            // NOTE: Seems byte order is reveresed for V2
            //   ascii on card, but int as BE when pulled in an an int
            locBuf += sizeof(UInt32);
            DateTime tempTime = Functions.GetEventDateStamp(Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)));
            weldRecord.weldTime = GARSAREXHelper.IsMachineOnUtcTime(enObj) ? tempTime.ToLocalTime() : tempTime;
            locBuf += sizeof(UInt32);
            weldRecord.Duration = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Profile = historyRecord[locBuf++];
            locBuf++; // reserved
            weldRecord.Amperage.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.pctHigh = historyRecord[locBuf++];
            weldRecord.Amperage.pctLow = historyRecord[locBuf++];
            weldRecord.Voltage.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.pctHigh = historyRecord[locBuf++];
            weldRecord.Voltage.pctLow = historyRecord[locBuf++];
            weldRecord.Wfs.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.pctHigh = historyRecord[locBuf++];
            weldRecord.Wfs.pctLow = historyRecord[locBuf++];
            // V2 has no weld score either, so the same -1 sentinel is used.
            weldRecord.WeldScore.avg = -1;

            // Alarm word at offset 36, two bytes, decoded with the same bit layout as V1.
            UInt16 parseAlarmBits = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);

            if ((parseAlarmBits & 0x8000) != 0)
            {
                // Caused fault latch
                weldRecord.CausedFaultLatch = true;
            }

            if ((parseAlarmBits & 0x4000) != 0)
            {
                // Caused fault
                weldRecord.CausedFault = true;
            }

            if ((parseAlarmBits & 0x2000) != 0)
            {
                // Caused alarm latch
                weldRecord.CausedAlarmLatch = true;
            }

            if ((parseAlarmBits & 0x1000) != 0)
            {
                // Caused alarm
                weldRecord.CausedAlarm = true;
            }

            if ((parseAlarmBits & 0x0800) != 0)
            {
                // Exceeded Duration High
                weldRecord.ExceededDurationHigh = true;
            }

            if ((parseAlarmBits & 0x0400) != 0)
            {
                // Exceeded Duration Low
                weldRecord.ExceededDurationLow = true;
            }

            if ((parseAlarmBits & 0x0200) != 0)
            {
                // Is Runt
                weldRecord.IsRunt = true;
            }

            if ((parseAlarmBits & 0x0040) != 0)
            {
                // Exceeded Weld Score Low
                weldRecord.ExceededWeldScoreLow = true;
            }

            if ((parseAlarmBits & 0x0020) != 0)
            {
                // Exceeded WFS High
                weldRecord.ExceededWfsHigh = true;
            }

            if ((parseAlarmBits & 0x0010) != 0)
            {
                // Exceeded WFS Low
                weldRecord.ExceededWfsLow = true;
            }

            if ((parseAlarmBits & 0x0008) != 0)
            {
                // Exceeded Voltage High
                weldRecord.ExceededVoltageHigh = true;
            }

            if ((parseAlarmBits & 0x0004) != 0)
            {
                // Exceeded Voltage Low
                weldRecord.ExceededVoltageLow = true;
            }

            if ((parseAlarmBits & 0x0002) != 0)
            {
                // Exceeded Amperage High
                weldRecord.ExceededAmperageHigh = true;
            }

            if ((parseAlarmBits & 0x0001) != 0)
            {
                // Exceeded Amperage Low
                weldRecord.ExceededAmperageLow = true;
            }

            // Limits
            weldRecord.VoltageHighLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.VoltageLowLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            // WFS limits are raw like the WFS values, while voltage, amperage and duration limits
            // are in tenths; the eight limits fill offsets 38 to 53.
            weldRecord.WfsHighLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.WfsLowLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.AmperageHighLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.AmperageLowLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.DurationHighLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.DurationLowLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);

            // StartDelay, EndDelay timers added
            weldRecord.StartDelay = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)) / 1000d;
            // Start and end delays are 32-bit values in thousandths: a raw 1500 becomes 1.5.
            locBuf += sizeof(UInt32);
            weldRecord.EndDelay = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)) / 1000d;
            locBuf += sizeof(UInt32);

            // PartSerialNumber, WeldID, ConsumableDensity, WireDiameter, TrueEnergy added
            //   Modeled after V3 weld rec notify's models
            weldRecord.PartSerialNumber = Encoding.UTF8.GetString(historyRecord, locBuf, 16);
            locBuf += 16;
            // The 16-byte field is cut at the first NUL and then trimmed, so a short serial padded
            // with zeros comes back without its padding.
            int index1 = weldRecord.PartSerialNumber.IndexOf('\0');
            if (index1 >= 0)
            {
                weldRecord.PartSerialNumber = weldRecord.PartSerialNumber.Substring(0, index1);
            }
            weldRecord.PartSerialNumber = weldRecord.PartSerialNumber.Trim();
            // WeldID is a 32-bit value at offset 78.
            weldRecord.WeldID = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf));
            locBuf += sizeof(UInt32);
            // Density and true energy are 4-byte floats given the same conv_endian treatment as
            // the integers.
            weldRecord.ConsumableDensity = Functions.conv_endian(BitConverter.ToSingle(historyRecord, locBuf));
            locBuf += sizeof(Single);
            // Wire diameter is stored in thousandths: a raw 1143 becomes 1.143.
            weldRecord.WireDiameter = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 1000d;
            locBuf += sizeof(UInt16);
            weldRecord.TrueEnergy = Functions.conv_endian(BitConverter.ToSingle(historyRecord, locBuf));
            locBuf += sizeof(Single);

            // Decoding ends at offset 92; bytes past that are not examined.
            return weldRecord;
        }

        /// <summary>
        /// Requests one V3 record by absolute weld id and decodes a longer layout. It has a 12-byte
        /// header, a 32-bit duration, the alarm word before the statistics, limits placed next to
        /// each statistic, a weld score block and three 32-byte text fields. Decoding ends at
        /// offset 210.
        /// </summary>
        public ProductionMonitoringWeldRecord ReadProdMonHistoryRecV3(int enObj, int obj, int historyIndex, int minWeldId)
        {
            ProductionMonitoringWeldRecord weldRecord = null;

            // The request payload is 6 bytes: a 32-bit id followed by a 16-bit value.
            Byte[] index = new Byte[sizeof(UInt32) + sizeof(UInt16)];
            // The id requested is minWeldId plus historyIndex, so minWeldId 1000 and index 5 ask
            // for record 1005.
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt32)(minWeldId + historyIndex))), 0, index, 0, sizeof(UInt32));
            // The trailing 16-bit field is set to 1.
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)1)), 0, index, sizeof(UInt32), sizeof(UInt16));

            // The returned buffer must hold at least 210 bytes for all the reads below to stay in
            // range.
            Byte[] historyRecord = GARSAREXHelper.BLConnection.Action(obj, GARSAREX.ArcLink.Actions.ProdMon.HistoryRecordV3, index);
            weldRecord = new ProductionMonitoringWeldRecord();

            //Parse the data buffer so we can fill it into ArcReport and gat around C# PACK(1) optimizations.
            int locBuf = 0;
            // NOTE: Seems byte order is reveresed for V3
            //   ascii on card, but int as BE when pulled in an an int
            //   locBuf initialize to skip 12 bytes for record header
            locBuf += (3 * sizeof(UInt32));
            // The timestamp is at offset 12, after the header.
            DateTime tempTime = Functions.GetEventDateStamp(Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)));
            weldRecord.weldTime = GARSAREXHelper.IsMachineOnUtcTime(enObj) ? tempTime.ToLocalTime() : tempTime;
            locBuf += sizeof(UInt32);
            // Unlike V1 and V2, duration here is 32-bit, though it is still in tenths.
            weldRecord.Duration = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt32);
            weldRecord.Profile = historyRecord[locBuf++];
            locBuf++; // reserved

            // In V3 the alarm word comes at offset 22, before the statistics, and uses the same
            // bit layout as V1 and V2.
            UInt16 parseAlarmBits = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            if ((parseAlarmBits & 0x8000) != 0)
            {
                // Caused fault latch
                weldRecord.CausedFaultLatch = true;
            }
            if ((parseAlarmBits & 0x4000) != 0)
            {
                // Caused fault
                weldRecord.CausedFault = true;
            }
            if ((parseAlarmBits & 0x2000) != 0)
            {
                // Caused alarm latch
                weldRecord.CausedAlarmLatch = true;
            }
            if ((parseAlarmBits & 0x1000) != 0)
            {
                // Caused alarm
                weldRecord.CausedAlarm = true;
            }
            if ((parseAlarmBits & 0x0800) != 0)
            {
                // Exceeded Duration High
                weldRecord.ExceededDurationHigh = true;
            }
            if ((parseAlarmBits & 0x0400) != 0)
            {
                // Exceeded Duration Low
                weldRecord.ExceededDurationLow = true;
            }
            if ((parseAlarmBits & 0x0200) != 0)
            {
                // Is Runt
                weldRecord.IsRunt = true;
            }
            if ((parseAlarmBits & 0x0040) != 0)
            {
                // Exceeded Weld Score Low
                weldRecord.ExceededWeldScoreLow = true;
            }
            if ((parseAlarmBits & 0x0020) != 0)
            {
                // Exceeded WFS High
                weldRecord.ExceededWfsHigh = true;
            }
            if ((parseAlarmBits & 0x0010) != 0)
            {
                // Exceeded WFS Low
                weldRecord.ExceededWfsLow = true;
            }
            if ((parseAlarmBits & 0x0008) != 0)
            {
                // Exceeded Voltage High
                weldRecord.ExceededVoltageHigh = true;
            }
            if ((parseAlarmBits & 0x0004) != 0)
            {
                // Exceeded Voltage Low
                weldRecord.ExceededVoltageLow = true;
            }
            if ((parseAlarmBits & 0x0002) != 0)
            {
                // Exceeded Amperage High
                weldRecord.ExceededAmperageHigh = true;
            }
            if ((parseAlarmBits & 0x0001) != 0)
            {
                // Exceeded Amperage Low
                weldRecord.ExceededAmperageLow = true;
            }

            // Stat Record
            weldRecord.Amperage.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Amperage.pctHigh = historyRecord[locBuf++];
            weldRecord.Amperage.pctLow = historyRecord[locBuf++];
            // Amperage High/Low limits
            weldRecord.AmperageHighLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.AmperageLowLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            // Voltage
            weldRecord.Voltage.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.Voltage.pctHigh = historyRecord[locBuf++];
            weldRecord.Voltage.pctLow = historyRecord[locBuf++];
            weldRecord.VoltageHighLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.VoltageLowLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            // WFS
            weldRecord.Wfs.avg = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.max = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.min = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.Wfs.pctHigh = historyRecord[locBuf++];
            weldRecord.Wfs.pctLow = historyRecord[locBuf++];
            weldRecord.WfsHighLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);
            weldRecord.WfsLowLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf));
            locBuf += sizeof(UInt16);

            // Weld Score
            weldRecord.WeldScore.avg = (Int16)Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            // The weld score is cast to Int16 before scaling so negative scores come out right:
            // raw 0xFFF6 becomes -10 and then -1.0.
            locBuf += sizeof(UInt16);
            weldRecord.WeldScore.max = (Int16)Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.WeldScore.min = (Int16)Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.WeldScore.pctHigh = historyRecord[locBuf++];
            weldRecord.WeldScore.pctLow = historyRecord[locBuf++];
            // The weld score limits are read unsigned, unlike the score statistics, so they cannot
            // come out negative.
            weldRecord.WeldScoreHighLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);
            weldRecord.WeldScoreLowLim = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt16);

            // Skip Resistance and Energy records
            locBuf += (6 * sizeof(UInt16));

            // Twelve bytes of resistance and energy data were skipped before this, so the duration
            // limits, now 32-bit and in tenths, start at offset 84.
            weldRecord.DurationHighLim = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt32);
            weldRecord.DurationLowLim = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)) / 10d;
            locBuf += sizeof(UInt32);
            weldRecord.StartDelay = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)) / 1000d;
            locBuf += sizeof(UInt32);
            weldRecord.EndDelay = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf)) / 1000d;
            locBuf += sizeof(UInt32);

            // Part serial, operator ID and consumable serial are consecutive 32-byte UTF-8 fields
            // at offsets 100, 132 and 164, each cut at the first NUL and trimmed.
            weldRecord.PartSerialNumber = Encoding.UTF8.GetString(historyRecord, locBuf, 32);
            locBuf += 32;
            int index1 = weldRecord.PartSerialNumber.IndexOf('\0');
            if (index1 >= 0)
            {
                weldRecord.PartSerialNumber = weldRecord.PartSerialNumber.Substring(0, index1);
            }
            weldRecord.PartSerialNumber = weldRecord.PartSerialNumber.Trim();
            // The index1 variable is reused for each text field's NUL position.
            weldRecord.OperatorID = Encoding.UTF8.GetString(historyRecord, locBuf, 32);
            locBuf += 32;
            index1 = weldRecord.OperatorID.IndexOf('\0');
            if (index1 >= 0)
            {
                weldRecord.OperatorID = weldRecord.OperatorID.Substring(0, index1);
            }
            weldRecord.OperatorID = weldRecord.OperatorID.Trim();
            weldRecord.ConsumableSerialNumber = Encoding.UTF8.GetString(historyRecord, locBuf, 32);
            locBuf += 32;
            index1 = weldRecord.ConsumableSerialNumber.IndexOf('\0');
            if (index1 >= 0)
            {
                weldRecord.ConsumableSerialNumber = weldRecord.ConsumableSerialNumber.Substring(0, index1);
            }
            weldRecord.ConsumableSerialNumber = weldRecord.ConsumableSerialNumber.Trim();
            // WeldID follows at offset 196, then density, wire diameter and true energy, decoded
            // as in V2.
            weldRecord.WeldID = Functions.conv_endian(BitConverter.ToUInt32(historyRecord, locBuf));
            locBuf += sizeof(UInt32);
            weldRecord.ConsumableDensity = Functions.conv_endian(BitConverter.ToSingle(historyRecord, locBuf));
            locBuf += sizeof(Single);
            weldRecord.WireDiameter = Functions.conv_endian(BitConverter.ToUInt16(historyRecord, locBuf)) / 1000d;
            locBuf += sizeof(UInt16);
            weldRecord.TrueEnergy = Functions.conv_endian(BitConverter.ToSingle(historyRecord, locBuf));
            locBuf += sizeof(Single);

            // Fields that V3 does not carry keep their constructor values.
            return weldRecord;
        }


        /// <summary>
        /// Returns true only when the registry key and its "EULA" value both exist and the text
        /// parses as a boolean true. A missing key, a missing value or any exception gives false.
        /// </summary>
        public bool CheckEULARead()
        {
            try
            {
                bool eulaStatus = false;

                // The key is opened read-only; OpenSubKey returns null when the subkey is absent.
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(baseRegistryKey);
                // GetValue is called twice, once for the null check and once to read the value.
                if (regKey != null && regKey.GetValue("EULA") != null)
                {
                    // Read the values in the registry
                    eulaStatus = Convert.ToBoolean((string)regKey.GetValue("EULA"));
                    // The value is cast to string before parsing, matching SaveEULAStatus, which
                    // stores bool.ToString() such as "True".
                    regKey.Close();
                }
                // Reaching here without a key or value leaves the default false.
                return eulaStatus;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return false;
            }

        }

        /// <summary>
        /// Stores the flag as "True" or "False" under the "EULA" value. If the subkey does not
        /// exist it returns without creating it, so the flag stays unsaved.
        /// </summary>
        public void SaveEULAStatus(bool status)
        {
            try
            {
                // The true argument opens the key writable, which SetValue needs.
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(baseRegistryKey, true);
                // A missing key is treated as nothing to save rather than as an error.
                if (regKey == null)
                {
                    return;
                }
                //Write the values in the registry

                regKey.SetValue("EULA", status.ToString());

                // Errors from opening or writing are logged and swallowed.
                regKey.Close();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

        }

        /// <summary>
        /// Sets the test attribute and waits for the Saas member to reset
        /// Returns an error string if attribute doesn't exist
        /// </summary>
        /// <param name="enetObj"></param>
        /// <returns>The test response</returns>
        public Task<SaaSTest> TestSaaS(int enetObj)
        {
            // Runs the whole test on a thread-pool thread. It notes the current test iteration
            // count, writes 1 to TestSaaS, polls until the count rises or 10 seconds pass, then
            // reads TestResponse, retrying up to 10 more times 3 seconds apart while the text is
            // empty or still names the server host.
            return Task.Run(() =>
            {
                // ResponseExpected starts true and is cleared only when triggering the test fails.
                SaaSTest response = new SaaSTest { ResponseExpected = true, ResponseText = String.Empty, Error = String.Empty };

                // The status read and parse happen before the try below, so a read error or a
                // status without a number makes the returned task fault instead of returning a
                // response.
                string stats = GARSAREXHelper.BLConnection.ReadStringAttribute(enetObj, SaaS.TestStatus);
                var splitStats = stats.Split(',');
                // The first comma-separated field is parsed after its '=': for a status starting
                // "count=7, ..." the baseline is 7.
                int numIterations = Convert.ToInt32(splitStats[0].Substring(splitStats[0].IndexOf('=') + 1).Trim());
                int previousIterations = numIterations;

                // The deadline is 10 seconds from now, compared as time of day.
                var timeStart = DateTime.Now.TimeOfDay;
                var timeEnd = DateTime.Now.TimeOfDay.Add(new TimeSpan(0, 0, 10));

                try
                {
                    // Writing 1 to TestSaaS is what starts the test.
                    GARSAREXHelper.BLConnection.WriteShortAttribute(enetObj, SaaS.TestSaaS, (UInt16)1);
                }
                catch (ArcLinkError ex)
                {
                    // Every ArcLinkError path returns without polling, with the error text in
                    // response.Error and ResponseText left empty.
                    response.ResponseExpected = false;

                    // Known ArcLinkError codes map to localized messages with a trailing newline.
                    switch (ex.error)
                    {
                        case ErrorCode.ProxyTimeout:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_FanucProxyTimeout") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyNoMapping:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_FanucProxyNoMap") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyNoBus:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_FanucProxyNoBus") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyComm:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_ProxyNoResponse") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyFailed:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_ProxyFailed") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyBusy:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_ProxyBusy") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyAborted:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_ProxyAborted") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyNotMapped:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_ProxyObjectNotMapped") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyTargetBusy:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_ProxyObjectUnavailable") + Environment.NewLine);
                            break;
                        case ErrorCode.ProxyNotFloat:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_ProxySourceUnavailable") + Environment.NewLine);
                            break;
                        case ErrorCode.ReadError:
                            logger.Error(ex);
                            response.Error = String.Format(Localizer.GetLocalizedUIString("ErrorCode_ReadFailed") + Environment.NewLine);
                            break;
                        default:
                            logger.Error(ex);
                            // Unknown codes use the exception message as is, with no newline
                            // added.
                            response.Error = ex.Message;
                            break;
                    }
                    return response;
                }
                catch (Exception ex)
                {
                    // Other exceptions return with Error still empty, so only ResponseExpected
                    // false signals the failure.
                    response.ResponseExpected = false;
                    logger.Error(ex);
                    return response;
                }

                // Exits as soon as the iteration count goes above the baseline, for example from 7
                // to 8, or when the 10-second deadline passes; the loop polls every 500 ms.
                while ((numIterations <= previousIterations) && (timeStart < timeEnd))
                {
                    stats = GARSAREXHelper.BLConnection.ReadStringAttribute(enetObj, SaaS.TestStatus);
                    splitStats = stats.Split(',');
                    numIterations = Convert.ToInt32(splitStats[0].Substring(splitStats[0].IndexOf('=') + 1).Trim());
                    // Each poll is traced with the count, baseline, times and raw status.
                    logger.Trace("ProdMonInstallForm.btnTest_Click checking stats count " + numIterations.ToString() + " limit " + previousIterations.ToString() + " time " + timeStart.ToString() + " timeout " + timeEnd.ToString() + " stats " + stats);

                    // The clock is read after the sleep, so a poll can start up to 500 ms before
                    // the deadline.
                    System.Threading.Thread.Sleep(500);
                    timeStart = DateTime.Now.TimeOfDay;
                }

                // The response is read once whether or not the count rose within the deadline.
                response.ResponseText = GARSAREXHelper.BLConnection.ReadStringAttribute(enetObj, SaaS.TestResponse);

                int maxAttempts = 10;
                // Empty text, or text still containing the fixed host fragment, is taken as not
                // yet final; after 10 retries, about 30 seconds, the last read is kept.
                while (maxAttempts-- > 0 && (string.IsNullOrEmpty(response.ResponseText) || response.ResponseText.Contains("ws.weldcloud")))
                {
                    System.Threading.Thread.Sleep(3000);
                    response.ResponseText = GARSAREXHelper.BLConnection.ReadStringAttribute(enetObj, SaaS.TestResponse);
                }

                // Only an empty result is replaced by the timeout message; text still naming the
                // host is returned as is.
                if (string.IsNullOrEmpty(response.ResponseText))
                {
                    response.ResponseText = "Timeout occurred with CheckPoint Server";
                }

                if (response.ResponseText.Contains("Openning"))
                {
                    // Fix a spelling mistake in the firmware response
                    response.ResponseText = response.ResponseText.Replace("Openning", "Opening");
                }

                // The final trace has the same shape as the poll trace but logs the response
                // instead of the status.
                logger.Trace("ProdMonInstallForm.btnTest_Click checking stats count " + numIterations.ToString() + " limit " + previousIterations.ToString() + " time " + timeStart.ToString() + " timeout " + timeEnd.ToString() + " response " + response.ResponseText);

                return response;
            });
        }

        public string SaveTokenFileName(string extension, int enObj = -1, IPAddress ipAddress = null)
        {
            string machineName = string.Empty;
            string moduleType = string.Empty;
            System.Net.IPAddress ipa = null;

            // Because passing in a null enObj into the method cannot differentiate if it's on purpose, and
            // -1 may be sent therefore, so use another parameter ipAddress to know if it has been specified.
            // When using ipAddress, we have no need for enObj.
            var enetObj = enObj < 0 ? GARSAREXHelper.GetObjectId(ObjectClass.Ethernet) : enObj;
            // The module handle is looked up among AppModule and Module objects, and a negative
            // result means none was found.
            var moduleObj = GARSAREXHelper.GetObjectId(new List<ObjectClass>() { ObjectClass.AppModule, ObjectClass.Module });

            try
            {
                // A failed machine-name read is only logged as a warning and leaves the name
                // empty.
                if (enetObj >= 0)
                    machineName = GARSAREXHelper.BLConnection.ReadStringAttribute(enetObj, GARSAREX.ArcLink.Attributes.Ethernet.MachineName);
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }

            // This release-tag read is outside any try, so its exceptions reach the caller.
            if (moduleObj >= 0)
                moduleType = GARSAREXHelper.BLConnection.ReadStringAttribute(moduleObj, GARSAREX.ArcLink.Attributes.Module.ReleaseTag);

            // An explicit ipAddress takes priority over the address read from the device.
            if (ipAddress != null)
            {
                ipa = ipAddress;
            }
            else if (enetObj >= 0)
            {
                // The 32-bit current-IP attribute is passed through NetworkToHostOrder and its
                // four bytes become the address octets.
                ipa = new System.Net.IPAddress(BitConverter.GetBytes(System.Net.IPAddress.NetworkToHostOrder((int)GARSAREXHelper.BLConnection.ReadLongAttribute(enetObj, GARSAREX.ArcLink.Attributes.Ethernet.CurrentIPAddress))));
            }

            // Reformat the ReleaseTag
            if (!string.IsNullOrEmpty(machineName) && String.Compare(machineName, "default", StringComparison.OrdinalIgnoreCase) != 0)
            {
                // The release tag is appended only when the machine name is set and is not
                // "default" (compared ignoring case), so "Default" gives the release tag alone.
                machineName = String.Format("{0}_{1}", machineName, moduleType);
            }
            else
            {
                machineName = String.Format("{0}", moduleType);
            }

            // The underscore after the name is always added, even when the address part is empty.
            return String.Format("{0}_{1}{2}", machineName, ((ipa != null && !string.IsNullOrEmpty(ipa.ToString())) ? ipa.ToString() : string.Empty), extension);
        }
    }
}
