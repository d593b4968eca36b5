/*
 * Holds a backup image of a user-interface module: its identity, the group and schedule bytes,
 * grids of user and procedure memories indexed by feedhead, and a fixed table of setup security
 * attributes. Data comes in from a live machine over GARSAREXHelper.BLConnection
 * (ReadFromMachine), from a binary backup segment (ReadFromStream), or by explicit conversion from
 * SetupParameters. It goes out to a machine (WriteToMachine) or to a stream (WriteToStream).
 * ReadFromStream and WriteToStream must keep the same field order and sizes, with multi-byte
 * integers passed through Functions.conv_endian both ways. WriteToCSVFile dumps the editable
 * parameters of one given memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using PowerWaveManager.BusinessLogic.Feedhead;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UtilityClasses;
using General = GARSAREX.ArcLink.Attributes.General;
using UserInterfaceAttributes = GARSAREX.ArcLink.Attributes.UserInterface;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Used in Restore and Save Backup
    /// </summary>
    public class UserInterface : IUserInterface
    {
        /// <summary>
        /// Allocates ModuleInfo and all 50 setup attribute slots up front, so later loops can index
        /// any slot without null checks. WriteToStream writes one record per slot and
        /// ReadFromStream reads SetupSecurityAttributes.Length records, so changing 50 changes the
        /// backup layout.
        /// </summary>
        public UserInterface()
        {
            ModuleInfo = new ModuleInfo(null);
            SetupSecurityAttributes = new SetupAttribute[50];
            for (int i = 0; i < SetupSecurityAttributes.Length; i++)
                SetupSecurityAttributes[i] = new SetupAttribute();
        }

        /// <summary>
        /// Shared class logger that traces the steps of a machine read.
        /// </summary>
        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public ModuleInfo ModuleInfo { get; set; }
        /// <summary>
        /// This byte and the six schedule bytes below are copied as they are between machine and
        /// stream; 0xFF in all of them goes together with UINoGroupSchedInfo = true.
        /// </summary>
        public byte UIGroup { get; set; }
        public byte uiSched1Mem { get; set; }
        public byte uiSched2Mem { get; set; }
        public byte uiSched3Mem { get; set; }
        public byte uiSched4Mem { get; set; }
        public byte uiGroup1Sched { get; set; }
        public byte uiGroup2Sched { get; set; }
        /// <summary>
        /// The ArcLink object the setup attributes were read from: the UI object when uiObj &gt; 0,
        /// otherwise the wire-drive object. It is stored as a single byte in the stream.
        /// </summary>
        public int ObjAddress { get; set; }
        /// <summary>
        /// Loaded from the stream; WriteToStream writes a constant 1 in its place rather than this
        /// value.
        /// </summary>
        public bool memNamesValid { get; set; } = true;
        public bool paramInfoValid { get; set; } = true;
        /// <summary>
        /// When true, WriteToMachine writes none of the group or schedule bytes.
        /// </summary>
        public bool UINoGroupSchedInfo { get; set; } = true;
        /// <summary>
        /// These defaults matter: ReadFromMachine can only lower NumProcedureMemories, so the
        /// initial 2 acts as a ceiling on how many procedure memories are read.
        /// </summary>
        public uint NumFeedHeads { get; set; } = 1;
        public uint NumUserMemories { get; set; } = 6;
        public uint NumProcedureMemories { get; set; } = 2;
        /// <summary>
        /// Optional in the stream: it is the trailing byte, and it is read only when the segment
        /// still has room for it.
        /// </summary>
        public bool EnableMemoryProfile { get; set; }
        /// <summary>
        /// When true, WriteToMachine treats the device as having no user memories and returns
        /// before resetting User_Memory_Number.
        /// </summary>
        public bool HeadlessUI { get; set; }
        /// <summary>
        /// Indexed [feedhead, memory] in both grids.
        /// </summary>
        public MemoryState[,] MemoryStates { get; set; }
        public MemoryState[,] ProcedureMemoryStates { get; set; }
        public SetupAttribute[] SetupSecurityAttributes { get; set; }
        /// <summary>
        /// Chooses between writing raw integer values and writing the currentValue text for
        /// attributes that have decimal places.
        /// </summary>
        public bool IsUSBContent { get; set; }

        /// <summary>
        /// WireFeedSpeedUnitsMetric
        /// </summary>
        /// <remarks>WireFeedSpeedUnitsMetric</remarks>
        public bool WireFeedSpeedUnitsMetric
        {
            // Returns true only when the first attribute whose name contains "P.1 " has value 1.
            // For example, a value of 1 gives true, and 0 or 2 give false. No match also gives
            // false. The trailing space keeps names such as "P.10" from matching.
            get
            {
                var fUnits = false;
                if (SetupSecurityAttributes == null)
                {
                    return fUnits;
                }
                foreach (var attribs in SetupSecurityAttributes)
                {
                    if (attribs.attrName.Contains("P.1 "))
                    {
                        fUnits = attribs.value == 1;
                        break;
                    }
                }
                return fUnits;
            }
            // Assignments are ignored; the property is always derived from the attribute table.
            set { }
        }

        /// <summary>
        /// This method is not used
        /// </summary>
        [Obsolete("Method is not used")]
        public static UserInterface UIBackupReadFromMachine()
        {
            // Finds a UI-type object (UserInterface, RobotCNC or CNC_Panel) and a wire drive,
            // falling back to the weld-parameter equipment class when no wire drive is found.
            var uiBackupData = new UserInterface();
            int objAddress = -1, wdObjAddress = -1;

            objAddress = GARSAREXHelper.GetObjectId(new List<ObjectClass> { ObjectClass.UserInterface, ObjectClass.RobotCNC, ObjectClass.CNC_Panel });
            wdObjAddress = GARSAREXHelper.GetObjectId(ObjectClass.WireDrive);
            wdObjAddress = wdObjAddress == -1 ? GARSAREXHelper.GetObjectId(ObjectClass.Equipment_WeldParameterSpecial_ProcessPerTaskNum) : wdObjAddress;
            if (wdObjAddress == -1)
            {
                wdObjAddress = GARSAREXHelper.GetObjectId(ObjectClass.Equipment_WeldParameterSpecial_ProcessPerTaskNum);
            }
            // With both objects found, a full read is done; with only the wire drive, only setup
            // parameters are read. Without a wire drive, nothing is read and a default instance is
            // returned.
            if ((objAddress >= 0) && (wdObjAddress >= 0))
            {
                uiBackupData.ReadFromMachine(objAddress, wdObjAddress, false, true);
            }
            else if ((objAddress < 0) && (wdObjAddress >= 0))
            {
                uiBackupData.ReadFromMachine(objAddress, wdObjAddress, true, true);
            }

            return uiBackupData;
        }

        /// <summary>
        /// Builds a headless backup that carries only module identity and setup attributes from a
        /// wire-drive SetupParameters backup.
        /// </summary>
        public static explicit operator UserInterface(SetupParameters wireDriveBackup)
        {
            UserInterface userInterfaceBackup = new UserInterface()
            {
                ObjAddress = wireDriveBackup._objAddress
            };

            if (wireDriveBackup._SetupAttributes != null)
            {
                // Array.CopyTo requires the source to have no more entries than the 50 destination
                // slots, or it throws.
                wireDriveBackup._SetupAttributes.CopyTo(userInterfaceBackup.SetupSecurityAttributes, 0);
            }

            userInterfaceBackup.ModuleInfo.modelName = wireDriveBackup._CurrentModule.modelName;
            userInterfaceBackup.ModuleInfo.objClass = wireDriveBackup._CurrentModule.objClass;
            userInterfaceBackup.ModuleInfo.sNumber = wireDriveBackup._CurrentModule.sNumber;
            userInterfaceBackup.ModuleInfo.ssn = wireDriveBackup._CurrentModule.ssn;

            // Sets the same group and schedule values ReadFromMachine stores when a module lacks
            // them. Together with zero memories and HeadlessUI, this makes WriteToMachine write no
            // memories and skip the final User_Memory_Number reset.
            userInterfaceBackup.UIGroup = 0xFF;
            userInterfaceBackup.uiSched1Mem = 0xFF;
            userInterfaceBackup.uiSched2Mem = 0xFF;
            userInterfaceBackup.uiSched3Mem = 0xFF;
            userInterfaceBackup.uiSched4Mem = 0xFF;
            userInterfaceBackup.uiGroup1Sched = 0xFF;
            userInterfaceBackup.uiGroup2Sched = 0xFF;
            userInterfaceBackup.UINoGroupSchedInfo = true;
            userInterfaceBackup.NumFeedHeads = 0x1;
            userInterfaceBackup.memNamesValid = false;
            userInterfaceBackup.NumUserMemories = 0x0;
            userInterfaceBackup.NumProcedureMemories = 0x0;
            userInterfaceBackup.paramInfoValid = false;
            userInterfaceBackup.HeadlessUI = true;
            return userInterfaceBackup;
        }

        /// <summary>
        /// Unless setupParametersOnly is set, reads module identity, memory counts, group and
        /// schedule bytes, every memory and the memory-profile flag. The setup attribute list is
        /// read in every case. The snapshot flag is only passed on to MemoryState.ReadFromMachine.
        /// </summary>
        public void ReadFromMachine(int uiObj, int wdObj, bool setupParametersOnly, bool snapshot)
        {
            int totalAttributeCount;

            if (!setupParametersOnly)
            {
                ModuleInfo.ReadFromMachine(uiObj);
                // A RobotCNC support type is given two feedheads; any other type gets one.
                NumFeedHeads = GARSAREXHelper.BLConnection.ReadShortAttribute(uiObj, General.SuppTupe) == (ushort)ObjectClass.RobotCNC ? (uint)2 : 1;
                try
                {
                    // The memory count is the attribute's Max property read from the device, and
                    // the grid is sized from it.
                    NumUserMemories = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, (ushort)UserInterfaceAttributes.User_Memory_Number, 0, GARSAREX.ArcLink.Property.Max, false);
                    logger.Debug(string.Format("MemoryStates: allocated for {0} feedhead(s) and {1} user memories.", NumFeedHeads, NumUserMemories));
                    MemoryStates = new MemoryState[NumFeedHeads, NumUserMemories];
                }
                catch (ArcLinkError ale)
                {
                    // With the count forced to 0, the read loop fills nothing even though 32
                    // columns are allocated.
                    NumUserMemories = 0;
                    logger.Debug(string.Format("MemoryStates: allocated for {0} feedhead(s) and 32 user memories.", NumFeedHeads));
                    MemoryStates = new MemoryState[NumFeedHeads, 32];
                }
                try
                {
                    // The device count can only lower NumProcedureMemories. With the default of 2,
                    // a device reporting 4 allocates 4 columns but only 2 are read; a device
                    // reporting 1 reads 1. The grid always has 2 rows, which covers the at most
                    // two feedheads.
                    byte numProcedureMemories = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, (ushort)UserInterfaceAttributes.Procedure_Memory_Number, 0, GARSAREX.ArcLink.Property.Max, false);
                    logger.Debug(string.Format("ProcedureMemoryStates: allocated for 2 feedheads and {0} procedure memories.", numProcedureMemories));
                    if (numProcedureMemories < NumProcedureMemories)
                    {
                        NumProcedureMemories = numProcedureMemories;
                    }
                    ProcedureMemoryStates = new MemoryState[2, numProcedureMemories];
                }
                catch (ArcLinkError ale)
                {
                    // NumProcedureMemories keeps its previous value here, and 32 columns are
                    // allocated for it.
                    logger.Debug(string.Format("ProcedureMemoryStates: allocated for 2 feedheads and 32 procedure memories."));
                    ProcedureMemoryStates = new MemoryState[2, 32];
                }
                ObjAddress = uiObj;

                try
                {
                    // UINoGroupSchedInfo is cleared only after all seven reads succeed. Any
                    // failure resets every value to 0xFF, so a partial set is never written back
                    // later.
                    UINoGroupSchedInfo = true;
                    UIGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, UserInterfaceAttributes.UI_Group);
                    uiSched1Mem = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, UserInterfaceAttributes.UI_Sched_1_Mem);
                    uiSched2Mem = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, UserInterfaceAttributes.UI_Sched_2_Mem);
                    uiSched3Mem = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, UserInterfaceAttributes.UI_Sched_3_Mem);
                    uiSched4Mem = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, UserInterfaceAttributes.UI_Sched_4_Mem);
                    uiGroup1Sched = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, UserInterfaceAttributes.UI_Group1_Sched);
                    uiGroup2Sched = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, UserInterfaceAttributes.UI_Group2_Sched);
                    UINoGroupSchedInfo = false;
                }
                catch (ArcLinkError ale)
                {
                    //Skip if they're not supported
                    UIGroup = 0xFF;
                    uiSched1Mem = 0xFF;
                    uiSched2Mem = 0xFF;
                    uiSched3Mem = 0xFF;
                    uiSched4Mem = 0xFF;
                    uiGroup1Sched = 0xFF;
                    uiGroup2Sched = 0xFF;
                    UINoGroupSchedInfo = true;
                }

                // Any failure while reading a memory is logged and rethrown, which aborts the
                // whole read, including the setup attributes.
                try
                {
                    for (int i = 0; i < NumFeedHeads; i++)
                    {
                        for (int j = 0; j < NumUserMemories; j++)
                        {
                            logger.Debug(string.Format("Read User Memory {0},{1}", i, j));
                            MemoryStates[i, j] = new MemoryState();
                            MemoryStates[i, j].ReadFromMachine(GARSAREXHelper.BLConnection, uiObj, i, j, false, snapshot);
                        }
                        for (int j = 0; j < NumProcedureMemories; j++)
                        {
                            logger.Debug(string.Format("Read Procedure Memory {0},{1}", i, j));
                            ProcedureMemoryStates[i, j] = new MemoryState();
                            ProcedureMemoryStates[i, j].ReadFromMachine(GARSAREXHelper.BLConnection, uiObj, i, j, true, snapshot);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("ReadFromMachine: Error reading user or procedure memories. {0}", ex.Message);
                    throw;
                }

                try
                {
                    // Modules without this attribute leave EnableMemoryProfile false.
                    EnableMemoryProfile = GARSAREXHelper.BLConnection.ReadBooleanAttribute(uiObj, UserInterfaceAttributes.Enable_Memory_Profile);
                }
                catch (Exception)
                {
                    EnableMemoryProfile = false;
                }
            }

            logger.Debug("Setup Security Attributes 1");

            // Clears the id and valid flag of the first SetupParams.Count slots. That count must
            // not exceed the 50 slots.
            for (int i = 0; i < SetupParametersController.SetupParams.Count; i++)
            {
                SetupSecurityAttributes[i].alid = 0;
                SetupSecurityAttributes[i].valid = false;
            }

            totalAttributeCount = 0;
            try
            {
                bool uimodule = false;
                // A uiObj of 0 or less selects the wire-drive object; ObjAddress then names
                // whichever object the list and values come from.
                if (uiObj > 0)
                {
                    uimodule = true;
                    ObjAddress = uiObj;
                }
                else
                {
                    uimodule = false;
                    ObjAddress = wdObj;
                }
                byte[] attrIds = null;

                // The reply is a packed array of 16-bit attribute ids. A 6-byte reply gives 3 ids,
                // and an odd trailing byte is dropped by the integer division. More than 50 ids
                // would run past the slot table.
                attrIds = uimodule ? GARSAREXHelper.BLConnection.Action(ObjAddress, GARSAREX.ArcLink.Actions.UserInterface.Get_Setup_Parameter_List)
                                                   : GARSAREXHelper.BLConnection.Action(ObjAddress, GARSAREX.ArcLink.Actions.WireDrive.Get_Setup_Parameter_List);

                logger.Debug("Setup Security Attributes 2");

                for (int i = 0; i < attrIds.Length / 2; i++)
                {
                    SetupSecurityAttributes[i].alid = Functions.conv_endian(BitConverter.ToUInt16(attrIds, i * 2));
                    // Metadata failures are swallowed, but the id is still counted, so its value
                    // is still read in the final loop.
                    try
                    {
                        SetupSecurityAttributes[i].attrType = GARSAREXHelper.BLConnection.ReadAttributeType(ObjAddress, SetupSecurityAttributes[i].alid);
                        SetupSecurityAttributes[i].attrName = GARSAREXHelper.BLConnection.ReadAttributeName(ObjAddress, SetupSecurityAttributes[i].alid);
                        SetupSecurityAttributes[i].objClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(ObjAddress, General.SuppTupe);
                    }
                    catch (ArcLinkError err)
                    {
                        //don't log since exception means firmware doesn't support the attribute
                    }
                    ++totalAttributeCount;
                }
            }
            catch (ArcLinkError err)
            {
                // If the list action fails on the UI object, the static SetupParams table supplies
                // ids, names, types and classes. For the wire drive, no attributes are read.
                if (ObjAddress == uiObj)
                {
                    totalAttributeCount = SetupParametersController.SetupParams.Count;
                    for (int i = 0; i < SetupParametersController.SetupParams.Count; i++)
                    {
                        SetupSecurityAttributes[i].attrName = SetupParametersController.SetupParams[i].attrName;
                        SetupSecurityAttributes[i].attrType = SetupParametersController.SetupParams[i].attrType;
                        SetupSecurityAttributes[i].alid = SetupParametersController.SetupParams[i].alid;
                        SetupSecurityAttributes[i].objClass = SetupParametersController.SetupParams[i].objClass;
                    }
                }
                else
                    totalAttributeCount = 0;
            }

            logger.Debug("Setup Security Attributes 3");

            //Now read the values for the attributes we found
            for (int i = 0; i < totalAttributeCount; i++)
            {
                SetupSecurityAttributes[i].Read(ObjAddress);

            }
            logger.Debug("Finished UI Read From Machine");
        }

        /// <summary>
        /// Memories and group/schedule bytes are written only when the target matches the backup's
        /// model name and the serial number before the first '-' (for example "ABC-1" and "ABC-9"
        /// match), and when obj is the object found for the backup's class. Setup security
        /// attributes are written without that identity check.
        /// </summary>
        public void WriteToMachine(int obj, int wdObj, bool writeSetupSecurity, bool writeUserMemories, bool writeProcedureMemories=true)
        {
            int paramWriteCount = 0;
            ushort objType = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, General.CompType);
            string modelName = ReadGeneral.GetModuleModelName(obj);
            string sNumber = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, General.Serial_Number);
            int uiObjId = GARSAREXHelper.BLConnection.SearchForObject(ModuleInfo.objClass);
            if (writeUserMemories)
            {
                // The parameter and limit lists are loaded from the target before any memory is
                // written.
                UIFunctions.ReadParameterList(GARSAREXHelper.BLConnection, obj);
                UIFunctions.ReadParameterWithLimitList(GARSAREXHelper.BLConnection, obj);
            }

            if ((ModuleInfo.modelName == modelName) &&
                ((ModuleInfo.sNumber.Split('-')[0] == sNumber.Split('-')[0])) &&
                obj == uiObjId)
            {
                // Both counts become the smaller of device and backup. For example, a device with
                // 2 feedheads and a backup with 1 gives 1; a device with 10 memories and a backup
                // with 6 gives 6. A headless backup keeps 0 user memories.
                var numFeedHeads = (uint)(GARSAREXHelper.BLConnection.ReadShortAttribute(obj, General.SuppTupe) == (ushort)ObjectClass.RobotCNC ? 2 : 1);
                uint numUserMemories = 0;
                if (!HeadlessUI)
                {
                    try
                    {
                        numUserMemories = GARSAREXHelper.BLConnection.ReadByteAttribute(obj, (ushort)UserInterfaceAttributes.User_Memory_Number, 0, GARSAREX.ArcLink.Property.Max, false);
                    }
                    catch (ArcLinkError e)
                    {
                        numUserMemories = 0;
                    }
                }
                if (numFeedHeads > NumFeedHeads)
                {
                    numFeedHeads = NumFeedHeads;
                }
                if (numUserMemories > NumUserMemories)
                {
                    numUserMemories = NumUserMemories;
                }

                try
                {
                    // Failures are ignored, so devices without the memory-profile attribute still
                    // restore.
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, UserInterfaceAttributes.Enable_Memory_Profile, EnableMemoryProfile);
                }
                catch (Exception)
                {
                }

                if (writeUserMemories && (MemoryStates != null))
                {
                    // Group and group schedules are written before the memories, and the
                    // schedule-memory bytes after them, only when the backup carried them.
                    if (!UINoGroupSchedInfo)
                    {
                        GARSAREXHelper.BLConnection.WriteByteAttribute(obj, UserInterfaceAttributes.UI_Group, UIGroup);
                        GARSAREXHelper.BLConnection.WriteByteAttribute(obj, UserInterfaceAttributes.UI_Group1_Sched, uiGroup1Sched);
                        GARSAREXHelper.BLConnection.WriteByteAttribute(obj, UserInterfaceAttributes.UI_Group2_Sched, uiGroup2Sched);
                    }
                    for (int i = 0; i < numFeedHeads; i++)
                    {
                        for (int j = 0; j < numUserMemories; j++)
                        {
                            // A memory is skipped unless both its limit id and parameter id lists
                            // are non-empty.
                            if ((MemoryStates[i, j].limitIdList.Count > 0) && (MemoryStates[i, j].paramIdList.Count > 0))
                            {
                                MemoryStates[i, j].WriteToMachine(GARSAREXHelper.BLConnection, obj, i, j, false);
                            }
                        }
                        // Procedure memories use the backup's NumProcedureMemories rather than a
                        // device count. They are written per feedhead inside the same loop.
                        if (writeProcedureMemories && (ProcedureMemoryStates != null))
                        {
                            for (int j = 0; j < NumProcedureMemories; j++)
                            {
                                if ((ProcedureMemoryStates[i, j].limitIdList.Count > 0) && (ProcedureMemoryStates[i, j].paramIdList.Count > 0))
                                {
                                    ProcedureMemoryStates[i, j].WriteToMachine(GARSAREXHelper.BLConnection, obj, i, j, true);
                                }
                            }
                        }
                    }

                    if (!UINoGroupSchedInfo)
                    {
                        GARSAREXHelper.BLConnection.WriteByteAttribute(obj, UserInterfaceAttributes.UI_Sched_1_Mem, uiSched1Mem);
                        GARSAREXHelper.BLConnection.WriteByteAttribute(obj, UserInterfaceAttributes.UI_Sched_2_Mem, uiSched2Mem);
                        GARSAREXHelper.BLConnection.WriteByteAttribute(obj, UserInterfaceAttributes.UI_Sched_3_Mem, uiSched3Mem);
                        GARSAREXHelper.BLConnection.WriteByteAttribute(obj, UserInterfaceAttributes.UI_Sched_4_Mem, uiSched4Mem);
                    }
                }
            }

            if (writeSetupSecurity)
            {

                // Each valid slot goes to obj when its class is UserInterface, otherwise to wdObj.
                // The type and decimal places are read from that same target.
                foreach (var setupAttrib in SetupSecurityAttributes)
                {
                    if (setupAttrib.valid == true)
                    {
                        {
                            try
                            {
                                var attrType = setupAttrib.objClass == ObjectClass.UserInterface ? GARSAREXHelper.BLConnection.ReadAttributeType(obj, setupAttrib.alid)
                                  : GARSAREXHelper.BLConnection.ReadAttributeType(wdObj, setupAttrib.alid);
                                int decimalPlaces = 0;

                                if (attrType == PropertyType.FloatingPoint)
                                {
                                    // Floating-point attributes are treated as having 4 decimal
                                    // places without asking the device.
                                    decimalPlaces = 4;
                                }
                                else
                                {
                                    try
                                    {
                                        decimalPlaces = setupAttrib.objClass == ObjectClass.UserInterface ? GARSAREXHelper.BLConnection.ReadAttributeDecimal(obj, setupAttrib.alid)
                                          : GARSAREXHelper.BLConnection.ReadAttributeDecimal(wdObj, setupAttrib.alid);
                                    }
                                    catch (ArcLinkError e)
                                    {
                                        // A rejected decimal query means 0 places. Any other error
                                        // is rethrown to the ArcLinkError handler below, which
                                        // skips the attribute.
                                        if (e.error != ErrorCode.InvalidOperationRejected)
                                        {
                                            throw;
                                        }
                                    }
                                }

                                if (decimalPlaces > 0)
                                {
                                    // For USB content, the stored integer value is written raw at
                                    // the attribute's width. Types without a case, including
                                    // floating point, are logged and skipped.
                                    if (IsUSBContent)
                                    {
                                        switch (attrType)
                                        {
                                            case PropertyType.Byte:
                                                GARSAREXHelper.BLConnection.WriteByteAttribute(setupAttrib.objClass == ObjectClass.UserInterface ? obj : wdObj, setupAttrib.alid, (byte)(setupAttrib.value));
                                                break;
                                            case PropertyType.SignedByte:
                                                GARSAREXHelper.BLConnection.WriteByteAttribute(setupAttrib.objClass == ObjectClass.UserInterface ? obj : wdObj, setupAttrib.alid, (byte)(setupAttrib.value));
                                                break;
                                            case PropertyType.UnsignedShort:
                                                GARSAREXHelper.BLConnection.WriteShortAttribute(setupAttrib.objClass == ObjectClass.UserInterface ? obj : wdObj, setupAttrib.alid, (ushort)(setupAttrib.value));
                                                break;
                                            case PropertyType.SignedShort:
                                                GARSAREXHelper.BLConnection.WriteShortAttribute(setupAttrib.objClass == ObjectClass.UserInterface ? obj : wdObj, setupAttrib.alid, (ushort)(setupAttrib.value));
                                                break;
                                            default:
                                                ErrorUtilities.LogError($"Could not restore {setupAttrib.objClass.ToString()} attribute id {setupAttrib.alid}", "Value conversion with decimal places is not supported for this attribute type.");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise, the text form kept in currentValue is
                                        // written.
                                        GARSAREXHelper.BLConnection.WriteAttribute(setupAttrib.objClass == ObjectClass.UserInterface ? obj : wdObj, setupAttrib.alid, setupAttrib.currentValue);
                                    }
                                }
                                else
                                {
                                    // Attributes without decimal places are written as the decimal
                                    // text of the integer value.
                                    GARSAREXHelper.BLConnection.WriteAttribute(setupAttrib.objClass == ObjectClass.UserInterface ? obj : wdObj, setupAttrib.alid, setupAttrib.value.ToString());
                                }
                            }
                            catch (ArcLinkError err)
                            {
                            }
                            catch (OverflowException err)
                            {
                                // Retries signed byte and short attributes. The stored value's low
                                // byte or word is reinterpreted as signed (65531 becomes -5 as a
                                // short), scaled by Functions.powersOfTen[decimalPlaces] and
                                // written back. A failed decimal query leaves 0 places.
                                PropertyType attrType = setupAttrib.objClass == ObjectClass.UserInterface ? GARSAREXHelper.BLConnection.ReadAttributeType(obj, setupAttrib.alid)
                                          : GARSAREXHelper.BLConnection.ReadAttributeType(wdObj, setupAttrib.alid);
                                int decimalPlaces = 0;

                                try
                                {
                                    decimalPlaces = setupAttrib.objClass == ObjectClass.UserInterface ? GARSAREXHelper.BLConnection.ReadAttributeDecimal(obj, setupAttrib.alid)
                                                          : GARSAREXHelper.BLConnection.ReadAttributeDecimal(wdObj, setupAttrib.alid);
                                }
                                catch (ArcLinkError e)
                                {
                                }
                                switch (attrType)
                                {
                                    case PropertyType.SignedByte:
                                        try
                                        {
                                            var attribVal = (sbyte)(byte)setupAttrib.value;
                                            GARSAREXHelper.BLConnection.WriteByteAttribute(setupAttrib.objClass == ObjectClass.UserInterface ? obj : wdObj, setupAttrib.alid, (byte)Convert.ToSByte((Convert.ToDouble(attribVal) * Functions.powersOfTen[decimalPlaces])));
                                        }
                                        catch (ArcLinkError e)
                                        {
                                        }
                                        break;
                                    case PropertyType.SignedShort:
                                        try
                                        {
                                            var attribVal = (short)(ushort)setupAttrib.value;
                                            GARSAREXHelper.BLConnection.WriteShortAttribute(setupAttrib.objClass == ObjectClass.UserInterface ? obj : wdObj, setupAttrib.alid, (ushort)Convert.ToInt16((Convert.ToDouble(attribVal) * Functions.powersOfTen[decimalPlaces])));
                                        }
                                        catch (ArcLinkError e)
                                        {
                                        }
                                        break;
                                    default:
                                        // Other types cannot be retried and are only logged.
                                        ErrorUtilities.LogError($"Could not restore {setupAttrib.objClass.ToString()} attribute id {setupAttrib.alid}", err.Message);
                                        break;
                                }
                            }

                        }
                    }
                }
            }

            if (HeadlessUI)
            {
                // Headless backups stop here, so User_Memory_Number is never written for them.
                return;
            }
            try
            {
                // Writes 0 to User_Memory_Number. A failure is rethrown only when the backup
                // actually holds user memories.
                GARSAREXHelper.BLConnection.WriteByteAttribute(obj, UserInterfaceAttributes.User_Memory_Number, 0);
            }
            catch (ArcLinkError ale)
            {
                if (NumUserMemories > 0)
                {
                    throw ale;
                }
            }
        }
        /// <summary>
        /// Read UserInterface from stream
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="segmentLength"></param>
        /// <remarks>ReadFromStream</remarks>
        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            // The segment end is used only to decide whether the optional trailing
            // EnableMemoryProfile byte is present. Segments that end after the attribute records
            // leave it unchanged.
            var startPos = binaryReader.BaseStream.Position;
            var endPos = startPos + segmentLength;
            ModuleInfo.ReadFromStream(binaryReader);
            UIGroup = binaryReader.ReadByte();
            uiSched1Mem = binaryReader.ReadByte();
            uiSched2Mem = binaryReader.ReadByte();
            uiSched3Mem = binaryReader.ReadByte();
            uiSched4Mem = binaryReader.ReadByte();
            uiGroup1Sched = binaryReader.ReadByte();
            uiGroup2Sched = binaryReader.ReadByte();
            // uint8_t  Something
            byte something = binaryReader.ReadByte();
            // uint8_t  Module Address
            ObjAddress = binaryReader.ReadByte();
            // uint8_t  Param/limit Names are valid flag
            memNamesValid = binaryReader.ReadByte() != 0;
            // uint8_t  Buffer/Param List and Form Valid
            byte byteFlags = binaryReader.ReadByte();
            // Bit 0 is paramInfoValid and bit 7 is UINoGroupSchedInfo; for example, 0x81 sets
            // both.
            paramInfoValid = ((byteFlags & 0x01) != 0);
            UINoGroupSchedInfo = ((byteFlags & 0x80) != 0);
            // uint32_t Number of Feedheads
            NumFeedHeads = Functions.conv_endian(binaryReader.ReadUInt32());
            // uint32_t Number of User Memories
            NumUserMemories = Functions.conv_endian(binaryReader.ReadUInt32());
            // Counts are checked before allocation because the slot table has 2 rows of 64
            // entries.
            if (NumFeedHeads > 2 || NumUserMemories > 64)
            {
                throw new InvalidDataException("User interface backup contains an invalid feedhead or user memory count.");
            }
            // byte MemSlotValid[0..1, 0..63];
            byte[][] memSlotValid = new byte[2][];
            memSlotValid[0] = binaryReader.ReadBytes(64);
            memSlotValid[1] = binaryReader.ReadBytes(64);
            // uint32 User Memory Param Count
            uint userMemParamCount = Functions.conv_endian(binaryReader.ReadUInt32());
            // uint32 User Memory Limit count
            uint userMemLimitCount = Functions.conv_endian(binaryReader.ReadUInt32());
            // byte[100] User Memory Param IDs
            byte[] userMemParamIds = binaryReader.ReadBytes(100);
            // byte[100] User Memory limit IDs
            byte[] userMemLimitIds = binaryReader.ReadBytes(100);
            // ReadBytes returns fewer bytes at the end of the stream, so these length checks catch
            // truncation. The id counts must also fit the 100-byte id arrays.
            if (memSlotValid[0].Length < 64 || memSlotValid[1].Length < 64 ||
                userMemParamCount > userMemParamIds.Length || userMemLimitCount > userMemLimitIds.Length)
            {
                throw new InvalidDataException("User interface backup contains an invalid parameter or limit count.");
            }
            // restore the Memory States
            MemoryStates = new MemoryState[NumFeedHeads, NumUserMemories];
            for (int f = 0; f < NumFeedHeads; f++)
            {
                for (int m = 0; m < NumUserMemories; m++)
                {
                    MemoryStates[f, m] = new MemoryState()
                    {
                        paramIdList = new List<byte>(),
                        limitIdList = new List<byte>(),
                        enumIdList = new List<byte>()
                    };
                    for (int i = 0; i < userMemParamCount; i++)
                    {
                        MemoryStates[f, m].paramIdList.Add(userMemParamIds[i]);
                    }
                    for (int i = 0; i < userMemLimitCount; i++)
                    {
                        MemoryStates[f, m].limitIdList.Add(userMemLimitIds[i]);
                    }
                    // The body read and the ReadFromConstants call follow the id lists, and bodies
                    // are consumed in feedhead-major order, matching WriteToStream.
                    MemoryStates[f, m].ReadFromStream(binaryReader, false);
                    MemoryStates[f, m].ReadFromConstants(false);
                    MemoryStates[f, m].valid = memSlotValid[f][m] != 0;
                }
            }
            // uint32_t Number of Procedure Memories
            NumProcedureMemories = Functions.conv_endian(binaryReader.ReadUInt32());
            // byte ProcSlotValid[0..1, 0..3];
            byte[][] procSlotValid = new byte[2][];
            procSlotValid[0] = binaryReader.ReadBytes(4);
            procSlotValid[1] = binaryReader.ReadBytes(4);
            // Up to 4 procedure memories fit the slot table; the truncation check runs after both
            // rows are read.
            if (NumProcedureMemories > 4 || procSlotValid[0].Length < 4 || procSlotValid[1].Length < 4)
            {
                throw new InvalidDataException("User interface backup contains an invalid procedure memory count.");
            }

            // restore the Procedure Memory States
            ProcedureMemoryStates = new MemoryState[NumFeedHeads, NumProcedureMemories];
            for (int f = 0; f < NumFeedHeads; f++)
            {
                for (int m = 0; m < NumProcedureMemories; m++)
                {
                    ProcedureMemoryStates[f, m] = new MemoryState()
                    {
                        paramIdList = new List<byte>(),
                        limitIdList = new List<byte>(),
                        enumIdList = new List<byte>()
                    };
                    // Procedure memories take the same id list as user memories, because the
                    // stream holds only one list, which WriteToStream fills from the procedure
                    // memories.
                    for (int i = 0; i < userMemParamCount; i++)
                    {
                        ProcedureMemoryStates[f, m].paramIdList.Add(userMemParamIds[i]);
                    }
                    for (int i = 0; i < userMemLimitCount; i++)
                    {
                        ProcedureMemoryStates[f, m].limitIdList.Add(userMemLimitIds[i]);
                    }
                    ProcedureMemoryStates[f, m].ReadFromStream(binaryReader, true);
                    ProcedureMemoryStates[f, m].ReadFromConstants(true);
                    ProcedureMemoryStates[f, m].valid = procSlotValid[f][m] != 0;
                }
            }
            // Setup Security Attributes
            for (int i = 0; i < SetupSecurityAttributes.Length; i++)
            {
                // Each record is a 4-byte value and a 63-byte ASCII currentValue cut at its first
                // NUL. A 63-character value has no NUL and is kept whole.
                SetupSecurityAttributes[i].value = (int)Functions.conv_endian(binaryReader.ReadUInt32());
                SetupSecurityAttributes[i].currentValue = Encoding.ASCII.GetString(binaryReader.ReadBytes(63));
                var terminatorIndex = SetupSecurityAttributes[i].currentValue.IndexOf('\0');
                if (terminatorIndex >= 0)
                {
                    SetupSecurityAttributes[i].currentValue = SetupSecurityAttributes[i].currentValue.Substring(0, terminatorIndex);
                }

                var validFlag = binaryReader.ReadByte();
                // 123 is the marker WriteToStream writes for valid slots and is followed by a
                // 2-byte id and a 63-byte name. Any other non-zero flag takes the name from
                // SetupParams at the same index. On 0, the slot's id and name are left as they
                // were.
                if (validFlag == 123)
                {
                    SetupSecurityAttributes[i].alid = Functions.conv_endian(binaryReader.ReadUInt16());
                    SetupSecurityAttributes[i].attrName = Encoding.ASCII.GetString(binaryReader.ReadBytes(63));
                    terminatorIndex = SetupSecurityAttributes[i].attrName.IndexOf('\0');
                    if (terminatorIndex >= 0)
                    {
                        SetupSecurityAttributes[i].attrName = SetupSecurityAttributes[i].attrName.Substring(0, terminatorIndex);
                    }
                }
                else if (validFlag != 0)
                {
                    SetupSecurityAttributes[i].attrName = SetupParametersController.SetupParams[i].attrName;
                }

                SetupSecurityAttributes[i].valid = validFlag != 0;

            }
            // Stops if the segment ends here; otherwise reads the trailing memory-profile byte.
            if (binaryReader.BaseStream.Position >= endPos)
            {
                return;
            }
            EnableMemoryProfile = binaryReader.ReadBoolean();
        }

        /// <summary>
        /// Write UserInterface to stream
        /// </summary>
        /// <param name="binaryWriter"></param>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            //ModuleInfo
            ModuleInfo.WriteToStream(binaryWriter);
            //uiGroup
            binaryWriter.Write(UIGroup);
            //uiSched1Mem
            binaryWriter.Write(uiSched1Mem);
            //uiSched2Mem
            binaryWriter.Write(uiSched2Mem);
            //uiSched3Mem
            binaryWriter.Write(uiSched3Mem);
            //uiSched4Mem
            binaryWriter.Write(uiSched4Mem);
            //uiGroup1Sched
            binaryWriter.Write(uiGroup1Sched);
            //uiGroup2Sched
            binaryWriter.Write(uiGroup2Sched);
            //something
            binaryWriter.Write((byte)0);
            //ObjAddress
            binaryWriter.Write((byte)ObjAddress);
            //memNamesValid
            binaryWriter.Write((byte)1);

            // Packs the same bits ReadFromStream unpacks; for example, paramInfoValid true with
            // UINoGroupSchedInfo false gives 0x01.
            int flag = paramInfoValid == true ? 1 : 0;
            flag |= UINoGroupSchedInfo == true ? 0x80 : 0;
            binaryWriter.Write((byte)flag);
            // uint32_t Number of Feedheads
            binaryWriter.Write(Functions.conv_endian(NumFeedHeads));
            // uint32_t Number of User Memories
            binaryWriter.Write(Functions.conv_endian(NumUserMemories));        
            // byte MemSlotValid[0..1][0..63];
            for (int i = 0; i < 2; i++)
            {
                // When MemoryStates is null every slot flag is written as 0, so the stream keeps
                // the 128 bytes the reader expects.
                for (int j = 0; j < 64; j++)
                {
                    // Slots outside NumFeedHeads by NumUserMemories are also written as 0.
                    if ((MemoryStates != null) && (i < NumFeedHeads) && (j < NumUserMemories))
                    {
                        binaryWriter.Write((byte)(MemoryStates[i, j].valid == true ? 1 : 0));
                    }
                    else
                    {
                        binaryWriter.Write((byte)0);
                    }
                }
            }
            // uint32 User Memory Param Count
            uint userMemParamCount = 0;
            // uint32 User Memory Limit Count
            uint userMemLimitCount = 0;
            // byte[100] User Memory Param IDs
            byte[] userMemParamIds = new byte[100];
            // byte[100] User Memory Limit IDs
            byte[] userMemLimitIds = new byte[100];
            // The stored list comes from the last valid procedure memory in feedhead-then-memory
            // order. Earlier valid memories with longer lists leave bytes past the count, but the
            // reader uses only the count. With no valid procedure memory, both counts stay 0. A
            // list longer than 100 entries would run past the arrays.
            for (int f = 0; f < NumFeedHeads; f++)
            {
                if (ProcedureMemoryStates == null) break;
                for (int m = 0; m < NumProcedureMemories; m++)
                {
                    if (ProcedureMemoryStates[f, m].valid)
                    {
                        userMemParamCount = (uint)ProcedureMemoryStates[f, m].paramIdList.Count;
                        userMemLimitCount = (uint)ProcedureMemoryStates[f, m].limitIdList.Count;
                        for (int i = 0; i < userMemParamCount; i++)
                        {
                            userMemParamIds[i] = ProcedureMemoryStates[f, m].paramIdList[i];
                        }
                        for (int i = 0; i < userMemLimitCount; i++)
                        {
                            userMemLimitIds[i] = ProcedureMemoryStates[f, m].limitIdList[i];
                        }

                    }
                }
            }
            binaryWriter.Write(Functions.conv_endian(userMemParamCount));
            binaryWriter.Write(Functions.conv_endian(userMemLimitCount));
            binaryWriter.Write(userMemParamIds, 0, 100);
            binaryWriter.Write(userMemLimitIds, 0, 100);
            // Memory bodies are written in the feedhead-major order ReadFromStream consumes.
            for (int f = 0; f < NumFeedHeads; f++)
            {
                if (MemoryStates == null) break;
                for (int m = 0; m < NumUserMemories; m++)
                {
                    MemoryStates[f, m].WriteToStream(binaryWriter, f, m, false);
                }
            }

            // uint32_t Number of Procedure Memories
            binaryWriter.Write(Functions.conv_endian(NumProcedureMemories));
            // byte ProcSlotValid[0..1][0..3];
            for (int i = 0; i < 2; i++)
            {
                // Each feedhead row always has 4 procedure slot flags, padded with 0, to match the
                // reader's fixed 8 bytes.
                for (int j = 0; j < 4; j++)
                {
                    if ((ProcedureMemoryStates != null) && (i < NumFeedHeads) && (j < NumProcedureMemories))
                    {
                        binaryWriter.Write((byte)(ProcedureMemoryStates[i, j].valid == true ? 1 : 0));
                    }
                    else
                    {
                        binaryWriter.Write((byte)0);
                    }
                }
            }
            for (int f = 0; f < NumFeedHeads; f++)
            {
                if (ProcedureMemoryStates == null) break;
                for (int m = 0; m < NumProcedureMemories; m++)
                {
                    // Procedure memory bodies follow the slot flags, in the same order the reader
                    // expects.
                    ProcedureMemoryStates[f, m].WriteToStream(binaryWriter, f, m, true);
                }
            }

            // Setup Security Attributes
            byte[] str = new byte[63];
            foreach (var securityAttribute in SetupSecurityAttributes)
            {
                binaryWriter.Write(Functions.conv_endian((uint)securityAttribute.value));
                Array.Clear(str, 0, 63);
                // The buffer is cleared so shorter strings end in NUL padding. Array.Copy requires
                // currentValue to be non-null and at most 63 characters.
                Array.Copy(Encoding.ASCII.GetBytes(securityAttribute.currentValue),str, securityAttribute.currentValue.Length);
                binaryWriter.Write(str, 0, 63);
                // Invalid slots take 68 bytes (value, text, flag). Valid slots add the marker 123,
                // a 2-byte id and a 63-byte name, which must also be at most 63 characters.
                binaryWriter.Write((byte)(securityAttribute.valid ? 123 : 0));
                if (securityAttribute.valid)
                {
                    binaryWriter.Write(Functions.conv_endian(Convert.ToUInt16(securityAttribute.alid)));
                    Array.Clear(str, 0, 63);
                    Array.Copy(Encoding.ASCII.GetBytes(securityAttribute.attrName), str, securityAttribute.attrName.Length);
                    binaryWriter.Write(str, 0, 63);
                }
            }
            // The trailing byte ReadFromStream reads only when the segment has room for it.
            binaryWriter.Write(EnableMemoryProfile);
        }

        /// <summary>
        /// Write the user memory parameters to a CSV file
        /// </summary>
        /// <param name="csvFileName"></param>
        public void WriteToCSVFile(string csvFileName, MemoryState memState)
        {
            // FileMode.Create replaces any existing file. Rows come only from the memState
            // argument, not from this instance's grids.
            using (StreamWriter dataOutputFile = new StreamWriter(new FileStream(csvFileName, FileMode.Create)))
            {
                StringBuilder csvRow = new StringBuilder();
                csvRow.Append("Param ID");
                csvRow.Append(", ");
                csvRow.Append("Name");
                csvRow.Append(", ");
                csvRow.Append("Value");
                csvRow.Append(", ");
                csvRow.Append("Places");
                csvRow.Append(", ");
                csvRow.Append("Units");
                csvRow.Append(", ");
                csvRow.Append("Low Limit");
                csvRow.Append(", ");
                csvRow.Append("High Limit");
                csvRow.Append(", ");
                csvRow.Append("Off Value");
                csvRow.Append(", ");
                csvRow.Append("Use Off Value");
                dataOutputFile.WriteLine(csvRow);

                // Only parameters that are both relevant and editable are written, one
                // comma-and-space separated row each, in the order of the header.
                foreach (var param in memState.parameters)
                {
                    if ((param.isRelevant) && (param.allowEdit))
                    {
                        csvRow = new StringBuilder();
                        csvRow.Append(param.paramID.ToString());
                        csvRow.Append(", ");
                        csvRow.Append(param.name);
                        csvRow.Append(", ");
                        csvRow.Append(param.value.ToString());
                        csvRow.Append(", ");
                        csvRow.Append(param.decimalPlaces.ToString());
                        csvRow.Append(", ");
                        csvRow.Append(param.units.ToString());
                        csvRow.Append(", ");
                        csvRow.Append(param.absoluteLowLimit.ToString());
                        csvRow.Append(", ");
                        csvRow.Append(param.absoluteHighLimit.ToString());
                        csvRow.Append(", ");
                        csvRow.Append(param.offValue.ToString());
                        csvRow.Append(", ");
                        csvRow.Append(param.useOffValue.ToString());
                        dataOutputFile.WriteLine(csvRow);
                    }

                }
            }
        }
    }
}
