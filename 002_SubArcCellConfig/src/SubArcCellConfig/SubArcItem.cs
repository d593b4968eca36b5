/*
 * Models one arc of a submerged-arc cell, reached over TCP at the given IP address. Scan connects
 * and walks the connection's object list in two passes. The first pass finds this arc's Ethernet
 * interface and its SSN. The second keeps the first weld status, weld controller, abort output and
 * phase generator objects that share that SSN, storing their ids in the obj fields, where -1 means
 * not found. The I/O, sync, clock and phase methods work only after a successful Scan, and each
 * throws an ApplicationException when the object it needs is -1. The line tests write output
 * patterns, then sample inputs on this arc and on every item in slaves. isOldSystem selects byte
 * or 32-bit I/O and the IOBitsOld or IOBitsNew masks.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using GARSAREX.ArcLink.Actions;
using GARSAREX.ArcLink.DataTypes;
using GarroRix;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using General = GARSAREX.ArcLink.Attributes.General;
using Ethernet = GARSAREX.ArcLink.Attributes.Ethernet;
using WeldController = GARSAREX.ArcLink.Attributes.WeldController;

namespace SubArcCellConfig
{
    /*-------------------------------------------------------------------------
     * SubArcItem class
     *-------------------------------------------------------------------------
     * 
     * This class will hold information about each arc in a subarc cell. It
     * has all the methods necessary to configure the arc's SSN, phase balance
     * and so on.
     * 
     *-------------------------------------------------------------------------*/
    public class SubArcItem
    {
        /// <summary>
        /// Scan() opens its TCP connection to this address. The first pass also compares each
        /// Ethernet object's IP address against it to recognise this arc's own interface.
        /// </summary>
        public string ip;
        public Boolean isSubArc;
        public Boolean usesOldSystemInterface;
        public Boolean containsSystemInterface;
        public Boolean hasTravelCarriage;
        /// <summary>
        /// Scan_Model_and_Hardware_Rev resets this to true on every call. It clears it only when
        /// the model name contains "1000" and the hardware revision contains "4800".
        /// </summary>
        public Boolean isOldSystem = true;
        public Boolean isPhaseGenOn;
        public Boolean isLeadArc;
        public Boolean isSlave;

        /// <summary>
        /// Read from the SUBARC_SSN attribute of the interface object chosen in the first scan
        /// pass. The second pass keeps only objects whose own SUBARC_SSN equals this value.
        /// </summary>
        public ushort ssn;
        public MachineFinderRecord mfRecord;
        /// <summary>
        /// All read/write methods use this field. The Scan overload that takes a connection
        /// parameter hides it and never stores that parameter here, so only Scan() replaces it.
        /// </summary>
        public GARSAREX_Connection cnx;

        public int arcNumber;

        /// <summary>
        /// slaveIPs holds the IPs of other non-DNGEN Ethernet objects seen on a new system scanned
        /// directly. slaves is the list the I/O tests also sample. trailSSN holds the SSNs returned
        /// by GET_TRAIL_SUBARC.
        /// </summary>
        public List<string> slaveIPs;
        public List<SubArcItem> slaves;
        public List<UInt16> trailSSN;

        public string modelName = "";
        public string hardwareRev = "";
        /// <summary>
        /// Set from the model name by Scan_Model_and_Hardware_Rev, with "img455M" when no pattern
        /// matches.
        /// </summary>
        public string imageKey = "";
        public string groupAssignment = "";
        public string instanceAssignment = "";
        
        /// <summary>
        /// Object ids found by Scan, with -1 meaning absent. Scan resets the first five before
        /// searching, but it does not reset externalPG.
        /// </summary>
        public int objWS = -1;
        public int objWC = -1;
        public int objEN = -1;
        public int objPG = -1;
        public int objAO = -1;
        /// <summary>
        /// Holds a strike-ignition generator whose model name contains "DNGEN". The phase balance
        /// and frequency methods address it instead of objPG whenever containsSystemInterface is
        /// set.
        /// </summary>
        public int externalPG = -1;

        /// <summary>
        /// Number of consecutive input reads that ExpectIOIn and ReadArcIOLines combine per arc
        /// before judging a line.
        /// </summary>
        public const int NumIOTestCycles = 150;

        // I/O BITS
        [Flags]
        public enum IOBitsNew { Ready = 0x000300, Kill = 0x0400, Polarity = 0x0800, Sync = 0x1000 }; // out 0-7 are bits W1[13-20]
        /// <summary>
        /// One bit per signal in the byte-wide input of an old system.
        /// </summary>
        [Flags]
        public enum IOBitsOld { Ready = 1, Kill = 2, Polarity = 4, Sync = 8 };                       // out 0-4 are bits W1[10-14]

        /// <summary>
        /// Indexed by the whichPhase argument, 0 to 5. Indexes 4 and 5 (AB and CD) are the entries
        /// GetNumberOfPhases probes.
        /// </summary>
        public PhaseGenerator[] balanceAttributes = { 
            PhaseGenerator.BALANCE_PHASE_A, PhaseGenerator.BALANCE_PHASE_B,
            PhaseGenerator.BALANCE_PHASE_C, PhaseGenerator.BALANCE_PHASE_D,
            PhaseGenerator.BALANCE_PHASE_AB, PhaseGenerator.BALANCE_PHASE_CD };

        /// <summary>
        /// Same order as balanceAttributes. Index 0 (phase A) doubles as the reference frequency.
        /// </summary>
        public PhaseGenerator[] freqAttributes = {
            PhaseGenerator.FREQ_PHASE_A, PhaseGenerator.FREQ_PHASE_B,
            PhaseGenerator.FREQ_PHASE_C, PhaseGenerator.FREQ_PHASE_D,
            PhaseGenerator.FREQ_PHASE_AB, PhaseGenerator.FREQ_PHASE_CD };
        
        /// <summary>
        /// Only creates the empty lists and records the address. No connection exists until Scan()
        /// runs, so the other methods cannot be used before that.
        /// </summary>
        public SubArcItem( string ipAddress )
        {
            slaveIPs = new System.Collections.Generic.List<string>();
            slaves = new System.Collections.Generic.List<SubArcItem>();
            trailSSN = new List<UInt16>();
            
            ip = ipAddress;
            mfRecord = null;
        }

        /// <summary>
        /// Drops any earlier connection and ignores errors from doing so, so a dead link does not
        /// block a rescan. It then opens a fresh TCP connection and runs a direct scan from object
        /// base 0. Connect failures propagate to the caller.
        /// </summary>
        public void Scan()
        {

            if (cnx != null)
            {
                try { cnx.Disconnect(); }
                catch { }
            }

            cnx = new GARSAREX_TcpConnection(ip, false);
            cnx.Connect();
            Scan(cnx, false);
        }

        /// <summary>
        /// via_arc_bus means the objects are reached through another board, and objBase is both the
        /// start index into the object list and the object read for the model and CHILD_SSN. When
        /// both are set, IP matching cannot identify this cell.
        /// </summary>
        public void Scan( GARSAREX_Connection cnx, Boolean via_arc_bus, int objBase = 0)
        {
            // Clears results of any earlier scan. usesOldSystemInterface, hasTravelCarriage and
            // isPhaseGenOn are not cleared here.
            isSubArc = false;
            isOldSystem = true;
            isSlave = false;
            containsSystemInterface = false;
            slaves.Clear();
            trailSSN.Clear();
            slaveIPs.Clear();

            bool bCanUseEfaceToDetermineCell = true;

            if (objBase != 0 && via_arc_bus)
                bCanUseEfaceToDetermineCell = false;

            // Determine base DSP location. I/O Controller has the subarc information regarding
            // trail arcs.
            isSubArc = Scan_Model_and_Hardware_Rev(cnx, objBase);

            if (!isSubArc)
                return;

            // The loops index this array from objBase, and each element is the object id passed to
            // the attribute calls.
            int[] objs = cnx.SearchObjects();

            objWS = -1;
            objWC = -1;
            objPG = -1;
            objEN = -1;
            objAO = -1;

            // First pass. It only looks at Ethernet, strike-ignition-generator and travel-carriage
            // objects to locate this arc's interface, any system interface and a carriage.
            for (int i = objBase; i < objs.Length; i++)
            {
                ObjectClass objClass = (ObjectClass)cnx.ReadShortAttribute(objs[i], General.OBJECT_CLASS);

                if (objClass == ObjectClass.ETHERNET)
                {

                    // The raw IP attribute goes through Functions.conv_endian before being handed
                    // to IPAddress, so the string compares directly with ip.
                    string thisObjIP = new IPAddress(Functions.conv_endian(cnx.ReadLongAttribute(objs[i], Ethernet.IP_ADDR))).ToString();

                    // The Ethernet object with this arc's own address, when IP matching is allowed
                    // and its model lacks "DNGEN", becomes objEN and supplies ssn. If several
                    // match, the last one wins.
                    if ((thisObjIP == ip) && (bCanUseEfaceToDetermineCell)) // We found a subarc.
                    {
                        if (!cnx.ReadStringAttribute(objs[i], General.MODEL_NAME).Contains("DNGEN")) // 0x4097 ER-19 board found.
                        {

                            objEN = objs[i];
                            ssn = cnx.ReadShortAttribute(objEN, General.SUBARC_SSN);

                        }
                    }

                    else if (!(cnx.ReadStringAttribute(objs[i], General.MODEL_NAME).Contains("DNGEN")) && (!isOldSystem) && (!via_arc_bus)) //puts the subarcs into a slave list (slaveIPs)
                    {
                        // Reached only for Ethernet objects whose IP differs from ip, or when IP
                        // matching is disabled, on a new system scanned directly.
                        slaveIPs.Add(thisObjIP);
                    }
                    else if ( cnx.ReadStringAttribute(objs[i], General.MODEL_NAME).Contains("DNGEN") && isOldSystem && via_arc_bus) // for trail arcs in old system it was a older board (9776_980) that does not contain child SSN block.
                    {
                        // On an old system scanned via the arc bus, a DNGEN Ethernet board is
                        // taken as the interface. IP matching is then switched off, so later
                        // Ethernet objects skip the first branch and the block count comes from
                        // CHILD_SSN.
                        objEN = objs[i];
                        ssn = cnx.ReadShortAttribute(objEN, General.SUBARC_SSN);
                        bCanUseEfaceToDetermineCell = false;
                    }

                }
                else if (objClass == ObjectClass.STRIKE_IGNITION_GENERATOR)
                {
                    
                    if (cnx.ReadStringAttribute(objs[i], General.MODEL_NAME).Contains("DNGEN"))
                    {
                        // A DNGEN generator marks a system interface. Phase methods then address
                        // this object, and a new system also sets usesOldSystemInterface.
                        externalPG = objs[i];
                        containsSystemInterface = true;
                        if (!isOldSystem)
                            usesOldSystemInterface = true;
                    }
                    
                }
                else if (objClass == ObjectClass.TRAVEL_CARRIAGE)
                {
                    if (cnx.ReadStringAttribute(objs[i], General.MODEL_NAME).Contains("DNGEN"))
                    {
                        // hasTravelCarriage ends true only if both DATA_RANGE and ORIGIN read
                        // without an ArcLinkError. Other exception types propagate out of Scan.
                        hasTravelCarriage = false;
                        try
                        {
                            cnx.ReadAttribute(objs[i], TravelCarriage.DATA_RANGE);
                            cnx.ReadAttribute(objs[i], TravelCarriage.ORIGIN);
                            hasTravelCarriage = true;
                        }
                        catch (ArcLinkError) { hasTravelCarriage = false; }
                    }

                }

            }
            {
            
            
            // Without an interface object there is no SSN to match, so the arc is reported as not
            // a subarc and the other object ids stay -1.
            if (objEN == -1) // We didn't find it.
            {
                isSubArc = false;
                return;
            }

            // By default the second pass covers as many entries as the object list holds.
            int howManySSN_Blocks = objs.Length; //assume for now that we are only dealing with one subarc cell connection (no trail arcs on an I/O controller.)

            //This allows us to set howManySSN_blocks if we are using trails but we are still in subrcell connectivity, the child SSN has to be read.
            if (bCanUseEfaceToDetermineCell == false)
                howManySSN_Blocks = cnx.ReadByteAttribute(objBase, General.CHILD_SSN);

            // Second pass. It selects this arc's functional objects by class and SSN, and the
            // first object of each class wins because every assignment checks for -1.
            for ( int i = objBase; i < objBase+howManySSN_Blocks; i++ )
            {
                ObjectClass objClass = (ObjectClass)cnx.ReadShortAttribute( objs[i], General.OBJECT_CLASS );
                ushort ssnOfThisObj = cnx.ReadShortAttribute(objs[i], General.SUBARC_SSN);

                // An old system takes the first weld status and weld controller by class alone,
                // whatever their SSN. The SSN-matched branch below cannot override them, because
                // the ids are no longer -1.
                if ( isOldSystem )
                {
                    if ( objClass == ObjectClass.WELD_STATUS || (int)objClass == (int)ModuleObjectClass.ARC_ER_WELD_STATUS )
                    {
                        if (objWS == -1)
                            objWS = objs[i];
                    }
                    else if (objClass == ObjectClass.WELD_CONTROLLER || (int)objClass == (int)ModuleObjectClass.ARC_ER_WELD_CONTROLLER)
                    {
                        if (objWC == -1)
                            objWC = objs[i];
                    }
                }

                if (ssnOfThisObj == ssn)
                {
                    if (objClass == ObjectClass.WELD_STATUS || (int)objClass == (int)ModuleObjectClass.ARC_ER_WELD_STATUS)
                    {
                        if (objWS == -1)
                            objWS = objs[i];
                    }
                    else if (objClass == ObjectClass.WELD_CONTROLLER || (int)objClass == (int)ModuleObjectClass.ARC_ER_WELD_CONTROLLER)
                    {
                        if (objWC == -1)
                            objWC = objs[i];
                    }
                    else if (objClass == ObjectClass.ABORT_OUTPUT_MODULE)
                    {
                        if (objAO == -1)
                            objAO = objs[i];
                    }
                    else if ((objClass == ObjectClass.STRIKE_IGNITION_GENERATOR) || (int)objClass == (int)ModuleObjectClass.ARC_ER_STRIKE_IGNITION_GENERATOR)
                    {

                           // Re-reading the model from a DNGEN generator overwrites modelName,
                           // hardwareRev, imageKey, isOldSystem and isLeadArc with that board's
                           // values. The isOldSystem test just below therefore reflects the
                           // generator, not the base board.
                           if (cnx.ReadStringAttribute(objs[i], General.MODEL_NAME).Contains("DNGEN"))
                            Scan_Model_and_Hardware_Rev(cnx, objs[i]);

                        if (!isOldSystem)
                        {
                            arcNumber = cnx.ReadByteAttribute(objs[i], PhaseGenerator.ARCNUMBER);

                            // Determine trail arcs.
                            {
                                try
                                {
                                    // The reply holds a 16-bit count at offset 0 followed by count
                                    // 16-bit SSNs. Each value goes through conv_endian. For a
                                    // count of 3, entries are read at offsets 2, 4 and 6.
                                    byte[] results = cnx.Action(objs[i], PhaseGen.GET_TRAIL_SUBARC);

                                    UInt16 numTrailArcs = Functions.conv_endian(BitConverter.ToUInt16(results, 0));

                                    for (int j = 0; j < numTrailArcs; j++)
                                    {
                                        trailSSN.Add(Functions.conv_endian(BitConverter.ToUInt16(results, 2 + j * 2)));
                                    }
                                }
                                catch (ArcLinkError) { }
                                catch (ServerException) { throw new ApplicationException(Localizer.GetLocalizedUIString("msg_DipsIncorrect")); } //Punt.
                            }
                        }
                        else
                        {
                            // Old systems report no arc number or trail arcs from the generator.
                            arcNumber = -1;
                            trailSSN.Clear();
                        }

                        if (objPG == -1)
                            objPG = objs[i];
                    }
                    else if (objClass == ObjectClass.ETHERNET && !isOldSystem) //this will happen when scanning a subarc via an ER-19 board for information.
                    {
                        //this is where we grab the model, etc. information for when a node is scanned for eface information (ER-19 board.)

                        if (via_arc_bus)
                        {
                            // When scanning through the arc bus, the model, revision and
                            // assignment strings are taken from the interface board.
                            // Scan_Model_and_Hardware_Rev is re-run on it, which also recomputes
                            // isSubArc, isOldSystem and isLeadArc from that board.
                            hardwareRev = cnx.ReadStringAttribute(objEN, General.BOARD_REV_LEVEL);
                            modelName = cnx.ReadStringAttribute(objEN, General.MODEL_NAME);
                            groupAssignment = cnx.ReadStringAttribute(objEN, General.GROUP_ASSIGNMENT);
                            instanceAssignment = cnx.ReadStringAttribute(objEN, General.INSTANCE_ASSIGNMENT);
                            isSubArc = Scan_Model_and_Hardware_Rev(cnx, objEN);
                        }
                    }
                }

            }
            }

            if (isOldSystem)
            {
                if (objEN != -1) // can be -1 This happens when you are looking at a eface rather than object at base location.
                {
                    // Module table byte of the interface. A set PHASE_GEN_ON bit means the phase
                    // generator is active. Otherwise a clear WELD_CTRL_ON bit marks this arc as a
                    // slave.
                    byte mt = cnx.ReadByteAttribute(objEN, Module.MODULE_TABLE);

                    if ((mt & ModuleTable.PHASE_GEN_ON) != 0) // phase gen on; either mandatory (peek) or arcmaster
                        isPhaseGenOn = true;
                    else
                    {
                        if ((mt & ModuleTable.WELD_CTRL_ON) == 0) // weld controller off
                        {
                            // assume it is arcmaster peek (we might have phase_gen off on a lead arc)
                            isSlave = true;
                        }
                    }
                }
            }
            else if (objWS != -1 && cnx.ReadShortAttribute(objWS, General.OBJECT_CLASS) == (UInt16)ModuleObjectClass.ARC_ER_WELD_STATUS) //use this method for detecting arcmaster on new system.
            {
                {
                    // On a new system, an ARC_ER weld status object marks a slave. Its slaveIPs
                    // are discarded so that only the master keeps a slave list.
                    isSlave = true;
                    slaveIPs.Clear();
                }
            }
        }

        // Read info to determine the model and hardware revision of the board.
        Boolean Scan_Model_and_Hardware_Rev( GARSAREX_Connection con, int obj )
        {
            // Clears the three flags first so each call classifies the board from scratch. It then
            // reads four identification strings from obj, and any read error propagates.
            isSubArc = false;
            isOldSystem = true;
            isLeadArc = false;
            hardwareRev = con.ReadStringAttribute( obj, General.BOARD_REV_LEVEL );
            modelName = con.ReadStringAttribute( obj, General.MODEL_NAME );
            groupAssignment = con.ReadStringAttribute(obj, General.GROUP_ASSIGNMENT).ToString();
            instanceAssignment = con.ReadStringAttribute(obj, General.INSTANCE_ASSIGNMENT).ToString();


            // Patterns are tried in order, so a name containing both "1000" and "455" counts as an
            // AC/DC unit. Only the "1000" and "DNGEN" patterns return true.
            if (modelName.Contains("1000"))
            {
                isSubArc = true;
                if (hardwareRev.Contains("4800"))
                {
                    isOldSystem = false;
                    imageKey = "imgACDC2";
                }
                else
                {
                    imageKey = "imgACDC1";
                }

            }
            else if (modelName.Contains("i400"))
            {
                imageKey = "imgi400";
            }
            else if (modelName.Contains("455"))
            {
                imageKey = "img455M";
            }
            else if (modelName.Contains("355"))
            {
                imageKey = "img355M";
            }
            else if (modelName.Contains("300"))
            {
                imageKey = "imgC300";
            }
            else if (modelName.Contains("DNGEN"))
            {
                imageKey = "imgSysInt";
                isSubArc = true;
            }
            else
            {
                imageKey = "img455M";
            }

            if (!isOldSystem)
            {
                // The lead-arc test reads the module table of object 0, not obj. It requires both
                // WELD_CTRL_ON and READ_DIP_SWIT bits; one bit alone gives false.
                if ((con.ReadByteAttribute(0, Module.MODULE_TABLE) & (ModuleTable.WELD_CTRL_ON | ModuleTable.READ_DIP_SWIT)) == 
                    (ModuleTable.WELD_CTRL_ON | ModuleTable.READ_DIP_SWIT))
                {
                    isLeadArc = true;
                }
                else
                {
                    isLeadArc = false;
                }
            }

            return isSubArc;
        }


        /// <summary>
        /// Requires the interface object. It turns off the time-server option, ignoring an
        /// ArcLinkError there, then writes the local date and time as decimal digit strings
        /// converted to numbers. For example, 09:05:03 becomes "090503", written as 90503.
        /// </summary>
        public void SetRealTimeClock()
        {
            if (objEN == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotSetRTC"));

            // Set the RTC automatically to the sever date and time set in the cell.
            try
            {
                cnx.WriteBooleanAttribute(objEN, Ethernet.USE_TIME_SERVER, false);
            }
            catch (ArcLinkError e)
            {
                String str = e.error.ToString();
            }

            cnx.WriteLongAttribute(objEN, Module.UPDATE_MODULE_RTD, Convert.ToUInt32(System.DateTime.Now.ToString("MMddyy")));
            cnx.WriteLongAttribute(objEN, Module.UPDATE_MODULE_RTT, Convert.ToUInt32(System.DateTime.Now.ToString("HHmmss")));
        }

        /// <summary>
        /// Requires the phase generator object. An ArcLinkError from the write is rethrown as an
        /// ApplicationException with the address and the original message.
        /// </summary>
        public void SetSynchronization(Boolean on_off)
        {
            if (objPG == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotSetSynchronization"));

            // Send the sync signal to the PG - used to synchronize arcs/tach signals.

            try
            {
                cnx.WriteBooleanAttribute(objPG, PhaseGenerator.REMOTE_SYNCHRONIZATION, on_off);
            }
            catch (ArcLinkError e) { throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotSetSynchronization") + Environment.NewLine + e.Message);}
        }

        /// <summary>
        /// Old systems take only the low byte, so a value of 0x100 writes 0. After a 200 ms pause
        /// the method returns the output read back from the controller, not the value requested.
        /// </summary>
        public UInt32 SetIO_Out(UInt32 value)
        {
            if (objWC == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotWrite_ACDC_IO_Out"));

            if (isOldSystem)
                cnx.WriteByteAttribute(objWC, WeldController.IO_OUT, (byte)value);
            else
                cnx.WriteLongAttribute(objWC, WeldController.IO_OUT, value);

            // Added a slight delay to try and prevent the PeekSyncTest and CloseTest from failing.
            Thread.Sleep(200);

            return ReadIO_Out();
        }

        /// <summary>
        /// Returns the output latch of the weld controller, widened from a byte on old systems.
        /// </summary>
        public UInt32 ReadIO_Out()
        {
            if (objWC == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotRead_ACDC_IO_Out"));

            // Read which I/O bits are set "high" on the PEEK.

            if (isOldSystem)
                return cnx.ReadByteAttribute(objWC, WeldController.IO_OUT);

            return cnx.ReadLongAttribute(objWC, WeldController.IO_OUT);

        }

        /// <summary>
        /// Returns the input word that the line tests and DoSyncTest sample repeatedly.
        /// </summary>
        public UInt32 ReadIO_In()
        {
            if (objWC == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotRead_ACDC_IO_Input"));

            // Read the incoming closed switches.

            if (isOldSystem)
                return cnx.ReadByteAttribute(objWC, WeldController.IO_INPUT);

            return cnx.ReadLongAttribute(objWC, WeldController.IO_INPUT);

        }

        /// <summary>
        /// Counts how many of 20 reads, 1 ms apart, show the Sync bit in the expected state (set
        /// when positive, clear otherwise). At least 16 matches pass, and 15 throws. On a new
        /// system every slave is then checked the same way with the new mask and no delay between
        /// reads.
        /// </summary>
        public void DoSyncTest(Boolean positive = true)
        {
            // 20 IO reads while toggling sync signal, expect more than 15 == toggle state.

            int s = 0;
            for (int i = 0; i < 20; i++)
            {
                UInt32 input = ReadIO_In();

                if (positive)
                {
                    if ((input & (isOldSystem ? (UInt32)IOBitsOld.Sync : (UInt32)IOBitsNew.Sync)) != 0)
                        s++;
                }
                else
                {
                    if ((input & (isOldSystem ? (UInt32)IOBitsOld.Sync : (UInt32)IOBitsNew.Sync)) == 0)
                        s++;
                }

                Thread.Sleep(1);
            }

            if (s > 15)
            {
                // sync test succeeded.
            }
            else
            {
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_LinkSyncTestFailed"));
            }

            if (!isOldSystem)
            {
                foreach (SubArcItem subItem in slaves)
                {
                    s = 0;
                    for (int i = 0; i < 20; i++)
                    {
                        UInt32 input = subItem.ReadIO_In();

                        if (positive)
                        {
                            if ((input & (UInt32)IOBitsNew.Sync) != 0)
                                s++;
                        }
                        else
                        {
                            if ((input & (UInt32)IOBitsNew.Sync) == 0)
                                s++;
                        }
                    }

                    if (s > 15)
                    {
                        // sync test succeeded.
                    }
                    else
                    {
                        throw new ApplicationException(subItem.cnx.Address + ": " + Localizer.GetLocalizedUIString("log_LinkSyncTestFailed"));
                    }
                }
            }

        }

        /// <summary>
        /// ANDs the samples to check that lines stayed high, or ORs them to check low. The seed
        /// 0xFF keeps only the low 8 bits. For this arc, because &amp; binds tighter than ^, a high
        /// check throws if any wanted bit dropped, and a low check throws only if every wanted bit
        /// was seen set. Each slave is then judged more loosely: it throws if none stayed high, or
        /// if any went high.
        /// </summary>
        void ReadArcIOLines(UInt32 whichBits, Boolean checkHigh, string lineStr, string signalStr)
        {
            UInt32 was;
            UInt32 result = 0;

            if (checkHigh)
                result = 0xFF;

            for (int i = 0; i < NumIOTestCycles; i++)
            {
                was = ReadIO_In();
                if (checkHigh)
                    result &= was;
                else
                    result |= was;
            }

            if (checkHigh)
            {
                if ((result & whichBits ^ whichBits) != 0)
                    throw new ApplicationException(cnx.Address + ": "+ lineStr + " " + Localizer.GetLocalizedUIString("log_DidNotStay") + " " + signalStr +".");

                result = 0xFF;
            }
            else
            {
                if ((result & whichBits ^ whichBits) == 0)
                    throw new ApplicationException(cnx.Address + ": " + lineStr + " " + Localizer.GetLocalizedUIString("log_DidNotStay") + " " + signalStr + ".");

                result = 0;
            }

            foreach (SubArcItem item in slaves)
            {

                for (int i = 0; i < NumIOTestCycles; i++)
                {
                    was = item.ReadIO_In();
                    if (checkHigh)
                        result &= was;
                    else
                        result |= was;
                }

                if (checkHigh)
                {
                    if ((result & whichBits) == 0)
                        throw new ApplicationException(item.cnx.Address + ": " + lineStr + " " + Localizer.GetLocalizedUIString("log_DidNotStay") + " " + signalStr + ".");

                    result = 0xFF;
                }
                else
                {
                    if ((result & whichBits) != 0)
                        throw new ApplicationException(item.cnx.Address + ": " + lineStr + " " + Localizer.GetLocalizedUIString("log_DidNotStay") + " " + signalStr + ".");

                    result = 0;
                }
            }

        }

        /// <summary>
        /// Samples this arc's inputs NumIOTestCycles times, ANDing them for a high check (every
        /// wanted bit must hold in every sample) or ORing them for a low check (no wanted bit may
        /// ever appear). Example: Ready mask 0x300 with samples 0x300 and 0x100 gives 0x100, so the
        /// high check throws.
        /// </summary>
        void ExpectIOIn(UInt32 whichBits, Boolean high, string lineStr)
        {
            UInt32 was;
            UInt32 result = 0;

            if (high)
                result = 0xFFFFFFFF;

            for (int i = 0; i < NumIOTestCycles; i++)
            {
                was = ReadIO_In();
                if (high)
                    result &= was;
                else
                    result |= was;
            }

            if (high)
            {
                if ((result & whichBits) != whichBits)
                    throw new ApplicationException(cnx.Address + ": " + lineStr + " " + Localizer.GetLocalizedUIString("log_DidNotStay") + " " + Localizer.GetLocalizedUIString("txt_high") + ".");

                // Re-seeds the accumulator so each slave below is judged only on its own samples.
                result = 0xFFFFFFFF;
            }
            else
            {
                if ((result & whichBits) != 0)
                    throw new ApplicationException(cnx.Address + ": " + lineStr + " " + Localizer.GetLocalizedUIString("log_DidNotStay") + " " + Localizer.GetLocalizedUIString("txt_low") + ".");

                result = 0;
            }

            // Each slave is sampled and judged separately, and the first failing arc ends the test
            // with its own address in the message.
            foreach (SubArcItem item in slaves)
            {

                for (int i = 0; i < NumIOTestCycles; i++)
                {
                    was = item.ReadIO_In();
                    if (high)
                        result &= was;
                    else
                        result |= was;
                }

                if (high)
                {
                    if ((result & whichBits) != whichBits)
                        throw new ApplicationException(item.cnx.Address + ": " + lineStr + " " + Localizer.GetLocalizedUIString("log_DidNotStay") + " " + Localizer.GetLocalizedUIString("txt_high") + ".");

                    result = 0xFFFFFFFF;
                }
                else
                {
                    if ((result & whichBits) != 0)
                        throw new ApplicationException(item.cnx.Address + ": " + lineStr + " " + Localizer.GetLocalizedUIString("log_DidNotStay") + " " + Localizer.GetLocalizedUIString("txt_low") + ".");

                    result = 0;
                }
            }
        }

        /// <summary>
        /// Drives the outputs to two states and checks after each that the Kill input reads open
        /// (high), then low, on this arc and on all slaves.
        /// </summary>
        public void TestKillLines()
        {
            String strKill = Localizer.GetLocalizedUIString("txt_Kill");

            if (isOldSystem)
            {
                // Old system: output 0 leaves Kill high, and setting the Kill bit pulls it low.
                SetIO_Out(0);
                // Kill should be open at main, OPEN on subs.
                ExpectIOIn((UInt32)IOBitsOld.Kill, true, strKill);

                SetIO_Out((UInt32)IOBitsOld.Kill);
                // Kill should be low at main, low on subs
                ExpectIOIn((UInt32)IOBitsOld.Kill, false, strKill);

            }
            else
            {
                // New system uses output words 1 and 2 for the two Kill states.
                SetIO_Out(1);
                // Kill should be open at main, OPEN on subs.
                ExpectIOIn((UInt32)IOBitsNew.Kill, true, strKill);

                SetIO_Out(2);
                // Kill should be low at main, low on subs
                ExpectIOIn((UInt32)IOBitsNew.Kill, false, strKill);

            }
        }

        /// <summary>
        /// Both branches check every arc's Ready input after each output change, because ExpectIOIn
        /// always samples this arc and all slaves.
        /// </summary>
        public void TestReadyLines()
        {
            String strReady = Localizer.GetLocalizedUIString("txt_Ready");

            if (isOldSystem)
            {
                // Old system first writes 32 and then 0 on this arc and on every slave before the
                // Ready checks.
                SetIO_Out(32);
                SetIO_Out(0);

                foreach (SubArcItem item in slaves)
                {
                    item.SetIO_Out(32);
                    item.SetIO_Out(0);
                }

               // The slave loop below toggles one slave's output at a time while still checking
               // the inputs of the whole cell.
               SetIO_Out((UInt32)IOBitsOld.Ready);

               // Sync pulled low - everyone should be ready.
               ExpectIOIn((UInt32)IOBitsOld.Ready, true, strReady);

               SetIO_Out(0);

               // Sync pulsed high - no one should be ready.
               ExpectIOIn((UInt32)IOBitsOld.Ready, false, strReady);

                foreach (SubArcItem item in slaves)
                {
                    item.SetIO_Out((UInt32)IOBitsOld.Ready);
                    ExpectIOIn((UInt32)IOBitsOld.Ready, true, strReady);
                    item.SetIO_Out(0);
                    ExpectIOIn((UInt32)IOBitsOld.Ready, false, strReady);
                }
            }
            else
            {
                // New system: output 4 on every arc must give Ready high everywhere, and 8 on this
                // arc must drop it everywhere. Each slave is then toggled in turn, and all arcs
                // finish on output 8.
                SetIO_Out(4);

                foreach (SubArcItem item in slaves)
                {
                    item.SetIO_Out(4);
                }

                ExpectIOIn((UInt32)IOBitsNew.Ready, true, strReady);

                SetIO_Out(8);

                ExpectIOIn((UInt32)IOBitsNew.Ready, false, strReady);

                SetIO_Out(4);

                ExpectIOIn((UInt32)IOBitsNew.Ready, true, strReady);

                // Toggle one by one
                foreach (SubArcItem item in slaves)
                {
                    item.SetIO_Out(8);
                    ExpectIOIn((UInt32)IOBitsNew.Ready, false, strReady);

                    item.SetIO_Out(4);
                    ExpectIOIn((UInt32)IOBitsNew.Ready, true, strReady);
                }

                // set back.
                SetIO_Out(8);
                foreach (SubArcItem item in slaves)
                {
                    item.SetIO_Out(8);
                }
            }
        }

        /// <summary>
        /// Writes a sequence of output words and checks that the Polarity input follows: high, then
        /// low on an old system, and high twice, then low twice on a new one. The new system ends
        /// by writing 32 and then 128.
        /// </summary>
        public void TestPolarityLines()
        {
            String strPolarity = Localizer.GetLocalizedUIString("txt_Polarity");

            if (isOldSystem)
            {
                SetIO_Out(16);
                SetIO_Out(4);

                ExpectIOIn((UInt32)IOBitsOld.Polarity, true, strPolarity);

                SetIO_Out(32);
                ExpectIOIn((UInt32)IOBitsOld.Polarity, false, strPolarity);
            }
            else
            {
                SetIO_Out(32);
                SetIO_Out(128);

                SetIO_Out(16);
                ExpectIOIn((UInt32)IOBitsNew.Polarity, true, strPolarity);

                SetIO_Out(32);
                ExpectIOIn((UInt32)IOBitsNew.Polarity, true, strPolarity);

                SetIO_Out(64);
                ExpectIOIn((UInt32)IOBitsNew.Polarity, false, strPolarity);

                SetIO_Out(128);
                ExpectIOIn((UInt32)IOBitsNew.Polarity, false, strPolarity);

                SetIO_Out(32);
                SetIO_Out(128);
            }
        }


        /// <summary>
        /// Starts at 4 and probes the AB and CD balance attributes, swallowing any exception. A
        /// readable AB gives 5, and a readable CD gives 6 regardless of AB. For example, AB fails
        /// and CD succeeds gives 6.
        /// </summary>
        public int GetNumberOfPhases()
        {
            if (objPG == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotGetNumberOfPhases"));
            
            int result = 4;

            // will return 5 if there are 5 phases

            try
            {
                cnx.ReadByteAttribute(containsSystemInterface ? externalPG : objPG, balanceAttributes[4]);
                result = 5;
            }
            catch
            { }

            try
            {
                cnx.ReadByteAttribute(containsSystemInterface ? externalPG : objPG, balanceAttributes[5]);
                result = 6;
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// whichPhase must be 0 to 5, or the array index throws. The guard checks objPG, but the
        /// read goes to externalPG when a system interface is present.
        /// </summary>
        public byte GetPhaseBalance(int whichPhase)
        {
            if (objPG == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotGetPhaseBalance"));


            return cnx.ReadByteAttribute(containsSystemInterface ? externalPG : objPG, balanceAttributes[whichPhase]);
        }

        /// <summary>
        /// Pauses 250 ms after the write before returning.
        /// </summary>
        public void SetPhaseBalance(int whichPhase, byte balance)
        {
            if (objPG == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotSetPhaseBalance"));

            cnx.WriteByteAttribute(containsSystemInterface ? externalPG : objPG, balanceAttributes[whichPhase], balance);
            
            Thread.Sleep(250);
        }

        /// <summary>
        /// The reference frequency is the phase A entry, index 0 of freqAttributes.
        /// </summary>
        public UInt16 GetReferenceFrequency()
        {
            return GetPhaseFrequency(0);
        }

        /// <summary>
        /// Same index range and object choice as GetPhaseBalance, returning a 16-bit value.
        /// </summary>
        public UInt16 GetPhaseFrequency(int whichPhase)
        {
            if (objPG == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotGetPhaseFrequency"));

            return cnx.ReadShortAttribute(containsSystemInterface ? externalPG : objPG, freqAttributes[whichPhase]);
        }

        /// <summary>
        /// Writes a 16-bit value to the chosen phase, then pauses 250 ms like SetPhaseBalance.
        /// </summary>
        public void SetPhaseFrequency(int whichPhase, UInt16 frequency)
        {
            if (objPG == -1)
                throw new ApplicationException(cnx.Address + ": " + Localizer.GetLocalizedUIString("log_CannotSetPhaseFrequency"));

            cnx.WriteShortAttribute(containsSystemInterface ? externalPG : objPG, freqAttributes[whichPhase], frequency);

            Thread.Sleep(250);
        }

        
    }
}
