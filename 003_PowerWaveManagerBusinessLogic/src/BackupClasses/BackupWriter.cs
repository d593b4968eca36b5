/*
 * Builds the backup bytes for one machine object by reading its settings over the BL connection
 * and packing them as a run of tagged segments. GetBackupSegmentBytes picks the settings classes
 * from the object's major object class and calls ReadFromMachine on each. It then writes each
 * segment tag and hands that class's WriteToStream method to WriteSegment through the
 * WriteToStream delegate. WriteSegment reserves an 8-byte header, lets the delegate write the
 * payload, then seeks back to fill in the payload size, so all output goes to a seekable
 * MemoryStream. Objects whose ParentObject byte is 0 also get a SystemInfo segment at the end.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using NLog;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class BackupWriter
    {
        /// <summary>
        /// Shared by all calls; it is used for the debug trace of each backed-up object and for
        /// logging SaaS failures.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Signature of every payload writer passed to WriteSegment; the settings classes'
        /// WriteToStream methods are bound to it so WriteSegment can frame any of them the same
        /// way.
        /// </summary>
        public delegate void WriteToStream(System.IO.BinaryWriter binaryWriter);

        /// <summary>
        /// Returns the concatenated segments for object obj. The options flags decide whether the
        /// supervisory timer, favorites, sleep/hibernate, Anybus, WiFi, MQTT and smart cooler
        /// segments are written. A class with no case in the switch yields only the SystemInfo
        /// segment, or an empty array if the object has a parent. Read failures outside the guarded
        /// SaaS and wire drive probes are not caught in this method and leave it with an exception.
        /// </summary>
        static public byte[] GetBackupSegmentBytes(int obj, MachineOptions options)
        {
            // A MemoryStream is used because WriteSegment and the WeldScore block seek backwards
            // to patch sizes; ToArray at the end returns all written bytes regardless of the final
            // position.
            MemoryStream outputStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(outputStream);
            WriteToStream writerDelegate;
            // The full object list is read once and scanned by the loops below to pair obj with
            // related objects; each scan issues one attribute read per object visited.
            int[] objectlist = GARSAREXHelper.BLConnection.SearchObjects();
            // The instance number pairs a power source with the wire drive of the same instance,
            // and the other way round in the wire drive case.
            ushort instance = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.Instance);
            ObjectClass objectClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.MajorObjectClass);
            // Default tab for the welding process case; the wire drive case replaces it with one
            // built from the drive's own class and object.
            WirePackageTab wirePackageTab = new WirePackageTab(ObjectClass.WELDINGPROCESS, -1);

            logger.Debug("Backup {0} object {1}", objectClass, obj);
            switch (objectClass)
            {
                case ObjectClass.PULSEARC:
                case ObjectClass.POWERWAVE:
                case ObjectClass.PULSEARC_E:

                    int wireDriveObject = -1;
                    // Stops at the first wire drive whose instance equals obj's; if none matches,
                    // -1 is passed on to ReadFromMachine.
                    for (int i = 0; i < objectlist.Length && wireDriveObject == -1; i++)
                    {
                        switch ((ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(objectlist[i], Attributes.General.MajorObjectClass))
                        {
                            case GARSAREX.ArcLink.ObjectClass.WIREDRIVE:
                            case GARSAREX.ArcLink.ObjectClass.WIREDRIVE45:
                            case GARSAREX.ArcLink.ObjectClass.WIREDRIVE_4R100:
                                if (instance == GARSAREXHelper.BLConnection.ReadShortAttribute(objectlist[i], Attributes.General.Instance))
                                {
                                    wireDriveObject = i;    //this gives us the slot number of the wire drive
                                }
                                break;
                        }
                    }

                    IUserInterface userInterface = UserInterfaceController.GetUserInterface();
                    userInterface.ReadFromMachine(obj, wireDriveObject);

                    // Each segment starts with its BackupSegment tag, written here before
                    // WriteSegment adds the size header and payload.
                    writer.Write(Functions.conv_endian((uint)BackupSegment.UIMemory));
                    writerDelegate = new WriteToStream(userInterface.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);
                    break;

                case ObjectClass.SYSTEMINTERFACE:
                    EthernetSettings ethernetSettings = new EthernetSettings();
                    ethernetSettings.ReadFromMachine(obj);
                    writer.Write(Functions.conv_endian((uint)BackupSegment.EthernetSettings));
                    writerDelegate = new WriteToStream(ethernetSettings.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);
                    // The SaaS segment is attempted only when the module model name is anything
                    // other than "System Interface". The outer catch logs any failure, so the
                    // Ethernet segment already written stays and the backup goes on.
                    if (ethernetSettings.moduleInfo.modelName != "System Interface")
                    {
                        try
                        {
                            bool supportsSaaS = false;
                            // Probe: if reading LicensedProductCodes raises ArcLinkError, the
                            // device is treated as lacking SaaS; the value read is discarded.
                            try
                            {
                                GARSAREXHelper.BLConnection.ReadBooleanAttribute(obj, Attributes.SaaS.LicensedProductCodes);
                                supportsSaaS = true;
                            }
                            catch (ArcLinkError)
                            {
                                supportsSaaS = false;
                            }

                            if (supportsSaaS)
                            {
                                SaaS saasData = new SaaS(obj);
                                saasData.ReadFromMachine();
                                writer.Write(Functions.conv_endian((uint)BackupSegment.SaaS));
                                writerDelegate = new WriteToStream(saasData.WriteToStream);
                                WriteSegment(outputStream, writer, writerDelegate);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                        }
                    }

                    break;

                case ObjectClass.WELDINGPROCESS:
                    WeldProfileSelection weldProfileSel = new WeldProfileSelection();
                    int wireFeederObject = -1;
                    int userInterfaceObject = -1;
                    // This loop does not stop early, so the last matching object in the list wins
                    // for each of the two objects. Either one stays -1 if nothing matches.
                    for (int i = 0; i < objectlist.Length; i++)
                    {
                        
                        switch ((ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(objectlist[i], Attributes.General.MajorObjectClass))
                        {
                            case ObjectClass.PULSEARC:
                            case ObjectClass.POWERWAVE:
                            case ObjectClass.PULSEARC_E:
                                wireFeederObject = objectlist[i];
                                break;
                            case ObjectClass.USERINTERFACE:
                                userInterfaceObject = objectlist[i];
                                break;
                        }
                    }
                    // Either object id may be -1 here when no object of that class is in the list.
                    weldProfileSel.ReadFromMachine(obj, userInterfaceObject, wireFeederObject);

                    // Profile selection, out-of-limit actions, wire package and profile limits are
                    // written in this fixed order, followed by WeldScore only when the machine has
                    // it.
                    writer.Write(Functions.conv_endian((uint)BackupSegment.PM_Profile_Selection));
                    writerDelegate = new WriteToStream(weldProfileSel.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    OutOfLimitActions outOfLimitActions = new OutOfLimitActions();
                    outOfLimitActions.ReadFromMachine();
                    writer.Write(Functions.conv_endian((uint)BackupSegment.PM_OOL_Actions));
                    writerDelegate = new WriteToStream(outOfLimitActions.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    wirePackageTab.ReadFromMachine();
                    writer.Write(Functions.conv_endian((uint)BackupSegment.PM_Wire_Package));
                    writerDelegate = new WriteToStream(wirePackageTab.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    ProfileLimitsTab profileLimitsTab = new ProfileLimitsTab(obj);
                    profileLimitsTab.ReadFromMachine();
                    writer.Write(Functions.conv_endian((uint)BackupSegment.PM_Profile));
                    writerDelegate = new WriteToStream(profileLimitsTab.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    // WeldScore framing is done inline rather than through WriteSegment because
                    // wsTrainSector.Write takes the raw stream, not a BinaryWriter; the header
                    // layout and the size arithmetic are the same.
                    if (GARSAREXHelper.MachineHasWeldScore(obj))
                    {
                        PowerWaveManager.BusinessLogic.WeldScoreClasses.WeldScoreTrainingSector wsTrainSector =
                            new PowerWaveManager.BusinessLogic.WeldScoreClasses.WeldScoreTrainingSector(CommonHelpers.MachineNumberOfProfilesCurrently(obj));                        
                        wsTrainSector.Read(obj);
                        writer.Write(Functions.conv_endian((uint)BackupSegment.WeldScoreSector));
                        // startPos is just after the tag, where the size field goes.
                        int startPos = (int)outputStream.Position;
                        writer.Write(Functions.conv_endian((uint)0));
                        writer.Write(Functions.conv_endian((uint)0));
                        wsTrainSector.Write(outputStream);
                        int endPos = (int)outputStream.Position;
                        // Payload only: with startPos 100 and 40 bytes from wsTrainSector, endPos
                        // is 148 and the size is 148 - 100 - 8 = 40.
                        int writtenSize = endPos - startPos - 8;
                        outputStream.Position = startPos;
                        writer.Write(Functions.conv_endian((uint)writtenSize));
                        // Restoring the end position lets later segments append after the payload
                        // instead of overwriting it.
                        outputStream.Position = endPos;
                    }

                    break;

                case ObjectClass.CONNECTIVITY:
                case ObjectClass.WELDPOWERSUPPLY_15K:
                    CableSettings cableSettings = new CableSettings();
                    cableSettings.ReadFromMachine();
                    writer.Write(Functions.conv_endian((uint)BackupSegment.CableSettings));
                    writerDelegate = new WriteToStream(cableSettings.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    Miscellaneous miscellaneous = new Miscellaneous();
                    miscellaneous.ReadFromMachine();
                    writer.Write(Functions.conv_endian((uint)BackupSegment.Miscellaneous));
                    writerDelegate = new WriteToStream(miscellaneous.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    AdvancedWeldController advancedWeldController = new AdvancedWeldController(0, 0, 0, 0, false, false, false, false);
                    advancedWeldController.ReadFromMachine();
                    writer.Write(Functions.conv_endian((uint)BackupSegment.AdvancedWeldControllerSettings));
                    writerDelegate = new WriteToStream(advancedWeldController.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    // The segments after the first three depend on option flags, so the segment
                    // set for this case varies between machines.
                    if (options.SupportsSupervisoryTimers)
                    {
                        SupervisoryOutputTimers socti = new SupervisoryOutputTimers();
                        socti.ReadFromMachine();
                        writer.Write(Functions.conv_endian((uint)BackupSegment.SupervisoryOutputTimers));
                        writerDelegate = new WriteToStream(socti.WriteToStream);
                        WriteSegment(outputStream, writer, writerDelegate);
                    }

                    if (options.SupportsFavorites)
                    {
                        WeldModeFavorites weldModeFavorites = new WeldModeFavorites();
                        weldModeFavorites.ReadFromMachine();
                        writer.Write(Functions.conv_endian((uint)BackupSegment.WeldModeFavorites));
                        writerDelegate = new WriteToStream(weldModeFavorites.WriteToStream);
                        WriteSegment(outputStream, writer, writerDelegate);
                    }

                    break;

                case ObjectClass.PRIMARYPOWERSUPPLY:
                case ObjectClass.PRIMARYPOWERSUPPLY_COOLARC69:
                    if (options.SupportsSleepHibernate)
                    {
                        SleepHibernate sleepHibernate = new SleepHibernate();
                        sleepHibernate.ReadFromMachine();
                        writer.Write(Functions.conv_endian((uint)BackupSegment.SleepHibernate));
                        writerDelegate = new WriteToStream(sleepHibernate.WriteToStream);
                        WriteSegment(outputStream, writer, writerDelegate);
                    }
                    break;

                case ObjectClass.WELDPOWERSUPPLY_COOLARC60:
                    if (options.HasAnybus)
                    {
                        Anybus anybus = new Anybus(false, false, false, false, false, 0, 0, 0);
                        anybus.ReadFromMachine();
                        writer.Write(Functions.conv_endian((uint)BackupSegment.AnyBus));
                        writerDelegate = new WriteToStream(anybus.WriteToStream);
                        WriteSegment(outputStream, writer, writerDelegate);
                    }

                    break;

                case ObjectClass.INTEGRATEDWIFI:
                    if (options.HasWifi)
                    {
                        WiFi wifi = new WiFi();
                        wifi.ReadFromMachine();
                        writer.Write(Functions.conv_endian((uint)BackupSegment.WiFi));
                        writerDelegate = new WriteToStream(wifi.WriteToStream);
                        WriteSegment(outputStream, writer, writerDelegate);

                        if (options.SupportsMQTT)
                        {
                            MQTTBackupSettings mqtt = new MQTTBackupSettings();
                            mqtt.ReadFromMachine();
                            writer.Write(Functions.conv_endian((uint)BackupSegment.MQTT));
                            writerDelegate = new WriteToStream(mqtt.WriteToStream);
                            WriteSegment(outputStream, writer, writerDelegate);
                        }
                    }
                    break;

                case ObjectClass.COOLARC:
                    if (options.HasSmartCooler)
                    {
                        CoolArc coolArc = new CoolArc();
                        coolArc.ReadFromMachine();
                        writer.Write(Functions.conv_endian((uint)BackupSegment.SmartWaterCooler));
                        writerDelegate = new WriteToStream(coolArc.WriteToStream);
                        WriteSegment(outputStream, writer, writerDelegate);
                    }

                    break;

                case ObjectClass.RI232:
                case ObjectClass.RI232_INTERM:
                case ObjectClass.DEVICENET:
                    DeviceNet deviceNet = new DeviceNet();
                    deviceNet.ReadFromMachine();
                    writer.Write(Functions.conv_endian((uint)BackupSegment.DeviceNet));
                    writerDelegate = new WriteToStream(deviceNet.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    break;

                case ObjectClass.WIREDRIVE:
                case ObjectClass.WIREDRIVE45:
                case ObjectClass.WIREDRIVE_4R100:
                    WireFeeder wireFeeder = new WireFeeder(obj);
                    wireFeeder.ReadFromMachine();
                    writer.Write(Functions.conv_endian((uint)BackupSegment.WireFeeder));
                    writerDelegate = new WriteToStream(wireFeeder.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    // Whether ArcForceMin can be read decides if a drive-specific wire package
                    // segment is written; any exception from the read, not only ArcLinkError,
                    // counts as no.
                    bool isCooledInternally = false;
                    try
                    {
                        GARSAREXHelper.BLConnection.ReadFloatAttribute(obj, Attributes.WireDrive.ArcForceMin);
                        isCooledInternally = true;
                    }
                    catch
                    {
                        isCooledInternally = false;
                    }

                    if (isCooledInternally)
                    {
                        wirePackageTab = new WirePackageTab(objectClass, obj);
                        wirePackageTab.ReadFromMachine();
                        writer.Write(Functions.conv_endian((uint)BackupSegment.WD_Wire_Package));
                        writerDelegate = new WriteToStream(wirePackageTab.WriteToStream);
                        WriteSegment(outputStream, writer, writerDelegate);
                    }
                    
                    int wireFeederPosition = -1;
                    // Looks for a power source in the list with the same instance as this drive,
                    // stopping at the first match.
                    for (int i = 0; i < objectlist.Length && wireFeederPosition == -1; i++)
                    {
                        switch ((ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(objectlist[i], Attributes.General.MajorObjectClass))
                        {
                            case GARSAREX.ArcLink.ObjectClass.PULSEARC:
                            case GARSAREX.ArcLink.ObjectClass.POWERWAVE:
                            case GARSAREX.ArcLink.ObjectClass.PULSEARC_E:
                                if (instance == GARSAREXHelper.BLConnection.ReadShortAttribute(objectlist[i], Attributes.General.Instance))
                                {
                                    wireFeederPosition = i;
                                }
                                break;
                        }
                    }

                    // Setup parameters are backed up only when three checks pass: no matching
                    // power source was found, bit 3 of ModuleCondition is clear, and
                    // WireDriveHasSetupParameters agrees. Because of short-circuiting, that helper
                    // is called only with wireFeederPosition equal to -1. Example: a
                    // ModuleCondition of 0x08 gives (0x08 >> 3) & 1 = 1, so the block is skipped;
                    // 0x07 gives 0 and the check goes on.
                    if ((wireFeederPosition == -1)
                        && !Convert.ToBoolean((GARSAREXHelper.BLConnection.ReadByteAttribute(obj, Attributes.General.ModuleCondition) >> 3) & 0x01)
                        && GARSAREXHelper.WireDriveHasSetupParameters(wireFeederPosition, obj))
                    {
                        // The UserInterface gets obj's address and module info before being used
                        // as SetupParameters, whose ReadFromMachine then runs on it.
                        UserInterface setupInterface = new UserInterface();
                        setupInterface.ObjAddress = obj;
                        setupInterface.ModuleInfo.ReadFromMachine(obj);
                        
                        SetupParameters setupParameters = (SetupParameters)setupInterface;
                        setupParameters.ReadFromMachine();
                        writer.Write(Functions.conv_endian((uint)BackupSegment.SetupSettings));
                        writerDelegate = new WriteToStream(setupParameters.WriteToStream);
                        WriteSegment(outputStream, writer, writerDelegate);
                    }

                    break;

                case ObjectClass.JOBMODE:
               
                    JobModeController jobMode = new JobModeController(0);
                    jobMode.ReadFromMachine(obj, false);
                    writer.Write(Functions.conv_endian((uint)BackupSegment.JobMemories));
                    writerDelegate = new WriteToStream(jobMode.WriteToStream);
                    WriteSegment(outputStream, writer, writerDelegate);

                    break;
            }

            // This runs after the switch, so for top-level objects SystemInfo is the last segment,
            // and it is written even for classes the switch does not handle.
            if (GARSAREXHelper.BLConnection.ReadByteAttribute(obj, Attributes.General.ParentObject) == 0)
            {   //system info is only written for objects that are not children
                SystemInfo systemInfo = new SystemInfo();
                systemInfo.ReadFromMachine(obj);

                writer.Write(Functions.conv_endian((uint)BackupSegment.SystemInfo));
                writerDelegate = new WriteToStream(systemInfo.WriteToStream);
                WriteSegment(outputStream, writer, writerDelegate);
            }
            
            return outputStream.ToArray();
        }

        /// <summary>
        /// Frames one payload as a 4-byte size, then a 4-byte field written as conv_endian(0) and
        /// never changed, then the payload from the delegate. The size is measured from stream
        /// positions, so the delegate must write through binaryWriter onto this same stream, and
        /// the stream must allow seeking.
        /// </summary>
        static public void WriteSegment(Stream stream, BinaryWriter binaryWriter, WriteToStream writeToStream)
        {
            int segmentSizePosition = (int)(stream.Position);
            binaryWriter.Write(Functions.conv_endian((uint)0));
            binaryWriter.Write(Functions.conv_endian((uint)0));
            writeToStream(binaryWriter);
            int segmentEndPosition = (int)(stream.Position);
            // This excludes the 8 header bytes: starting at position 4 with a 10-byte payload, the
            // end is 22 and the size is 22 - 4 - 8 = 10.
            int writtenSize = segmentEndPosition - segmentSizePosition - 8;
            stream.Position = segmentSizePosition;
            binaryWriter.Write(Functions.conv_endian((uint)writtenSize));
            // Returning to the end lets the caller write the next tag after this payload.
            stream.Position = segmentEndPosition;
        }

    }
}
