/*
 * Drives a welding power source through output calibration using the GARSAREX helper calls. It
 * finds weld controller modules and contactor controllers, switches weld output and contactors on
 * and off in a fixed order, and moves voltage and current trim or feedforward values one step at a
 * time. GetModuleList should run first, because it fills the contactor indexes that TurnOutputOn
 * and TurnOutputOff check. WeldContObj must be set before Initialize and before the output, trim
 * and feedforward calls, since they all address that object. The classes share state through the
 * public flags, the cached weld mode list and the checkpoint fields read by the enable and disable
 * methods.
 */
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX;
using GARSAREX.ArcLink;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static GARSAREX.BoardID;

namespace PowerWaveManager.BusinessLogic {
    public class CalibrationClass {

        #region properties

        /// <summary>
        /// Set by Initialize: true when the cap A voltage can be read, then forced false when the
        /// power selection type reads 3. GetMachineDataAsync reads cap voltages only while this is
        /// true.
        /// </summary>
        public bool HasCapacitors { get; private set; }
        /// <summary>
        /// Recomputed by GetModuleList for each weld controller module entry, from the software
        /// version prefix of object 0.
        /// </summary>
        public bool MachineHasCapacitors { get; private set; }
        public bool HasACSwitchModule { get; private set; } = false;
        /// <summary>
        /// Object-list index (not the object id) of a class 0x3D module whose model number contains
        /// "Wire Drive". It is null until GetModuleList finds one and is never set back to null.
        /// </summary>
        public int? FeederContactorController { get; private set; } = null;
        /// <summary>
        /// Object-list index of a class 0x3D module whose model number contains "I/O", null until
        /// GetModuleList finds one.
        /// </summary>
        public int? IOContactorController { get; private set; } = null;
        public bool FeedForwardSupported { get; private set; } = false;
        /// <summary>
        /// True when weld output was already commanded on when Initialize ran; CheckOutputOnAtLoad
        /// can clear it.
        /// </summary>
        public bool OutputOnAtLoad { get; private set; } = false;
        public bool OutputWarningAccepted { get; private set; } = false;
        public bool Calibrating { get; private set; } = false;
        public bool RestoreDefaultOverride { get; set; } = false;
        public int WeldContObj { get; set; }
        public int WeldSeqObj { get; set; }

        /// <summary>
        /// Stays -1 until SetMasterEthernetObject records an object; the checkpoint methods act
        /// only when it is above 1.
        /// </summary>
        private int masterEnetObj = -1;

        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        #endregion

        #region public members

        private List<PowerWaveManagerWeldContModule> moduleList;
        /// <summary>
        /// Set only by SetMasterEthernetObject; while false, CheckAndEnableCheckpoint and
        /// CheckAndDisableCheckpoint write nothing.
        /// </summary>
        private bool isCheckpointEnabled;

        public List<PowerWaveManagerWeldContModule> GetModuleList() {
            // A fresh list is built on every call. The contactor indexes and HasACSwitchModule are
            // only ever set here, never cleared, so values found by an earlier call survive a
            // later one.
            this.moduleList = new List<PowerWaveManagerWeldContModule>();
            int[] IDs = GARSAREXHelpers.ReadHelpers.GetObjectList();

            for ( int index = 0 ; index < IDs.Length ; index++ ) {
                ushort classId = GARSAREXHelpers.ReadGeneral.GetClassId( index );

                // Class ids not listed below are skipped.
                switch ( classId ) {

                    case 0:
                    case 0x8000:
                        PowerWaveManagerWeldContModule mod = new PowerWaveManagerWeldContModule();
                        // A module that fails to read is logged and left out, so the returned list
                        // can be shorter than the number of weld controller objects.
                        try {
                            mod.ReadFromMachine( index );
                            this.moduleList.Add( mod );
                        } catch ( Exception e ) {
                            logger.Error( e );
                        }

                        // Runs once per weld controller entry, and the last result stands.
                        this.MachineHasCapacitors = this.DoesMachineHaveCapacitors();
                        break;

                    case 0x19:
                        this.HasACSwitchModule = true;
                        break;

                    case 0x3D:
                        // A model number can contain both texts, in which case the same index is
                        // stored as both controllers.
                        string modelNumber = GARSAREXHelpers.ReadGeneral.GetModelNumber( IDs[ index ] );

                        if ( modelNumber.Contains( "Wire Drive" ) ) {
                            FeederContactorController = index;
                        }

                        if ( modelNumber.Contains( "I/O" ) ) {
                            IOContactorController = index;
                        }

                        break;
                }
            }

            return this.moduleList;
        }

        /// <summary>
        /// Doing a null test does not work on the AutoDrive 150i machine , but testing the software version does.
        /// I examined the software on all other machines and none of the 500i software versions have --800000 or -800000-1287
        /// at the end of the software version. Hard coded an explicit list of software versions where caps should
        /// not be present.  It would be far easier to test for Caps not null than to have to maintain this list,
        /// but the AutoDrive 150i machine will start failing if we don't have this workaround.
        /// </summary>
        /// <returns></returns>
        private bool DoesMachineHaveCapacitors() {
            List<string> machinesWithoutCaps = new List<string> {
                "S27261",
                "S28292",
                "S28735",
                "S28057",
                "S28289",
                "S28804",
            };

            try {
                // Takes the text before the first '-' of object 0's version. For example,
                // "S28292-1" gives "S28292", which is in the list, so the result is false. A
                // version with no '-' is compared whole.
                string subSoftwareVersion = GARSAREXHelpers.ReadGeneral.GetSoftwareVersion( 0 ).Split( '-' )[0];
                return !( machinesWithoutCaps.Contains( subSoftwareVersion ) );
            } catch (Exception) {
                // Any failure while reading or splitting the version is treated as having no
                // capacitors.
                return false;
            }
        }

        [Obsolete( "Method is not used" )]
        public void SetMasterEthernetObject() {
            masterEnetObj = GARSAREXHelpers.GARSAREXHelper.FindMasterEthernetObject();
            if ( masterEnetObj > 1 ) {
                try {
                    isCheckpointEnabled = GARSAREXHelpers.ReadSaaS.GetSaasEnabled( masterEnetObj );
                } catch {
                    isCheckpointEnabled = false;
                }
            } else {
                isCheckpointEnabled = false;
            }

            var objs = GARSAREXHelpers.ReadHelpers.GetObjectList( 0, ObjectClass.Ethernet );
            foreach ( var obj in objs ) {
                if ( !isCheckpointEnabled && obj != masterEnetObj ) {
                    try {
                        isCheckpointEnabled = GARSAREXHelpers.ReadSaaS.GetSaasEnabled( obj );
                        if ( isCheckpointEnabled ) {
                            masterEnetObj = obj;
                        }
                    } catch ( Exception ) {
                    }
                }
            }
        }

        /// <summary>
        /// Enable and disable write only after a checkpoint-enabled Ethernet object above 1 has
        /// been recorded; otherwise they do nothing.
        /// </summary>
        public void CheckAndEnableCheckpoint() {
            if ( isCheckpointEnabled &&
                masterEnetObj > 1 ) {
                GARSAREXHelpers.WriteEthernet.SetCloudEnabled( masterEnetObj, true );
            }
        }

        public void CheckAndDisableCheckpoint() {
            if ( isCheckpointEnabled &&
                masterEnetObj > 1 ) {
                GARSAREXHelpers.WriteEthernet.SetCloudEnabled( masterEnetObj, false );
            }
        }

        public void Initialize() {
            try {
                // The read value is discarded; the call only probes for the attribute. An
                // ArcLinkError leaves HasCapacitors at its earlier value.
                ReadWeldController.GetCapAVoltage( WeldContObj );
                this.HasCapacitors = true;
            } catch ( ArcLinkError ) {
                // PowerMode column does not exist
            }

            try {
                // Checked after the probe, so power selection type 3 overrides a successful cap
                // voltage read.
                if ( ReadWeldController.GetPowerSelectionType( WeldContObj ) == 3 ) // VrdDigital
                {
                    this.HasCapacitors = false;
                }
            } catch ( ArcLinkError ) {
                // PowerSelectionType column does not exist
            }

            // cache this so we don't query this parameter every time the value is requested
            this.FeedForwardSupported = ReadWeldController.SupportsFeedforwardRatio( WeldContObj );

            // Captured once here; CheckOutputOnAtLoad later compares it with the live output
            // command.
            this.OutputOnAtLoad = this.WelderOutputIsOn();
        }

        public void TurnOutputOn() {
            // Marks the output warning as accepted before any hardware change.
            this.CheckOutputOnAtLoad();

            this.CheckAndDisableCheckpoint();
            // SetWeldMode can throw NotSupportedException here, which stops the sequence with
            // output still off but the checkpoint already disabled.
            this.SetWeldMode( this.weldMode );

            // Close the contactors to avoid any contention issues
            if ( this.ContactorsPresent() ) {
                // Contactors are first opened, then set to the stick selection, with a one-second
                // wait after each write so they settle before output is commanded on.
                this.OpenContactors();
                System.Threading.Thread.Sleep( 1000 );

                this.CloseContactorsForStickProcess();
                System.Threading.Thread.Sleep( 1000 );
            }

            this.TurnWeldControllerOutputOn();
            this.Calibrating = true;
        }
        public void TurnOutputOff() {
            this.CheckOutputOnAtLoad();

            // Output goes off before the contactors open, with the one-second wait below between
            // the two steps.
            this.TurnWeldControllerOutputOff();

            // Open the contactors once we've finished with them
            if ( this.ContactorsPresent() ) {
                System.Threading.Thread.Sleep( 1000 );

                this.OpenContactors();
            }

            this.Calibrating = false;

            // The checkpoint is re-enabled only after output and contactors are off, the reverse
            // of TurnOutputOn.
            this.CheckAndEnableCheckpoint();
            this.RestoreDefaultOverride = false;
        }

        private void CheckOutputOnAtLoad() {
            this.OutputWarningAccepted = true;
            // Clears OutputOnAtLoad only when output was on at load and is still on now; if output
            // has since gone off, the flag stays set.
            if ( this.OutputOnAtLoad && this.WelderOutputIsOn() ) {
                this.OutputOnAtLoad = false;
            }
        }

        /// <summary>
        /// Weld mode that TurnOutputOn applies; it starts at 0xC8 and is changed only by
        /// SetWeldMode(bool, bool).
        /// </summary>
        private ushort weldMode = 0xC8;
        /// <summary>
        /// Only stores the choice and writes nothing to the machine. DC minus wins when both flags
        /// are true, AC alone gives 0xD6, and neither keeps 0xC8.
        /// </summary>
        public void SetWeldMode( bool modeDCMinus, bool modeAC ) {
            this.weldMode = 0xC8;
            if ( modeDCMinus ) {
                this.weldMode = 0xD5;
            } else if ( modeAC ) {
                this.weldMode = 0xD6;
            }
        }

        public void SetCurrentSetpoint( ushort val ) {
            WriteWeldController.SetWorkPoint( WeldContObj, val );
        }

        public void StartBlink() {
            // StartBlink and StopBlink write true and false to the indicator of WeldSeqObj.
            WriteGeneral.SetObjectIndicator( WeldSeqObj, true );
        }

        public void StopBlink() {
            WriteGeneral.SetObjectIndicator( WeldSeqObj, false );
        }

        public bool WelderOutputIsOn() {
            return ReadWeldController.GetOutputCommand( WeldContObj );
        }

        public void TurnWeldControllerOutputOff() {
            WriteWeldController.TurnOffOutput( WeldContObj );
            // Calibrating follows every direct output switch, including the temporary ones made
            // inside AdjustTrim.
            this.Calibrating = false;
        }

        public void TurnWeldControllerOutputOn() {
            WriteWeldController.TurnOnOutput( WeldContObj );
            this.Calibrating = true;
        }

        /// <summary>
        /// Supported weld mode numbers, fetched once. If the read returns null, the field stays
        /// null and the list is fetched again on the next call.
        /// </summary>
        private List<ushort> weldModes = null;
        public void SetWeldMode( ushort newWeldMode ) {
            // Read before validation, so the current mode is queried even when the request is then
            // rejected.
            var currentWeldMode = ReadWeldController.GetWeldMode( WeldContObj );

            // Initialize the weldModes List
            if (weldModes == null) {
                weldModes = ReadWeldController.GetWeldModeNumbers( WeldContObj );
            }

            // first validate
            if ( weldModes?.Count > 0 ) {
                if ( !weldModes.Contains( newWeldMode ) ) {
                    throw new NotSupportedException( newWeldMode.ToString() );
                }
            } else {
                // this shouldn't happen
                throw new NotSupportedException( newWeldMode.ToString() );
            }

            // then take action if new value is different from current
            if ( currentWeldMode != newWeldMode ) {
                // Writes only when the mode changes. After the write, the helper attribute cache
                // is cleared and the code waits 500 ms.
                WriteWeldController.SetWeldMode( WeldContObj, newWeldMode );
                WriteHelpers.ClearAttributeCache();
                System.Threading.Thread.Sleep( 500 );
            }
        }

        public bool AreDefaultTrimSettingsValid( PowerWaveManagerWeldContModule wcmod ) {
            // Only DigitalTrim has factory bytes to check; every other type counts as valid.
            if ( wcmod.calibrationType != CalibrationType.DigitalTrim ) {
                return true;
            }

            byte voltTrim = ReadWeldController.GetVoltageFeedbackFactory( wcmod.wcObj );
            byte ampTrim = ReadWeldController.GetCurrentFeedbackFactory( wcmod.wcObj );

            // A zero factory byte for either feedback makes the result false;
            // RestoreDefaultTrimSettings then falls back to flash.
            return ( voltTrim != 0 && ampTrim != 0 );
        }

        public void RestoreDefaultTrimSettings( PowerWaveManagerWeldContModule wcmod ) {
            // Types other than these three write nothing but still incur the 250 ms pause.
            switch ( wcmod.calibrationType ) {
                case CalibrationType.DigitalTrim:
                    // VoltageFeedbackAdjFactory & CurrentFeedbackAdjFactory may not be set
                    // on machines with Series3 Weld Mode Controls.

                    byte voltTrim = ReadWeldController.GetVoltageFeedbackFactory( wcmod.wcObj );
                    byte ampTrim = ReadWeldController.GetCurrentFeedbackFactory( wcmod.wcObj );

                    // If either byte is zero, both are taken from flash. The flash lookup
                    // overwrites both, or throws NotSupportedException before anything is written.
                    if ( voltTrim == 0 || ampTrim == 0 ) {
                        this.ReadTrimSettingsFromFlashMemory( wcmod, ref voltTrim, ref ampTrim );
                    }

                    // Write to the trim register VFFH & IFFH are "Trimmer V Feed High & Trimmer I Feed High"
                    WriteWeldController.SetTrimmerVFeedHigh( wcmod.wcObj, voltTrim );
                    WriteWeldController.SetTrimmerIFeedHigh( wcmod.wcObj, ampTrim );

                    break;

                case CalibrationType.DigitalPot:
                    // Digital pot adjustments are reset by writing the text "0" to both feedback
                    // attributes.
                    WriteWeldController.SetVoltageFeedbackAdj( wcmod.wcObj, "0" );
                    WriteWeldController.SetCurrentFeedbackAdj( wcmod.wcObj, "0" );
                    break;

                case CalibrationType.SBDigitalPot:
                    // Factory pot values for AB1 and AB4 are copied into their saved attributes.
                    ushort pot1Val = ReadWeldController.GetSBDigitalPotAB1Factory( wcmod.wcObj );
                    ushort pot4Val = ReadWeldController.GetSBDigitalPotAB4Factory( wcmod.wcObj );

                    WriteWeldController.SetSBDigitalPotAB1Saved( wcmod.wcObj, pot1Val );
                    WriteWeldController.SetSBDigitalPotAB4Saved( wcmod.wcObj, pot4Val );
                    break;
            }

            // Pause after setting new trim settings to allow the machine time to adjust.
            System.Threading.Thread.Sleep( 250 );
        }

        public void RestoreDefaultFeedforwardSetting( PowerWaveManagerWeldContModule wcmod ) {
            // Bring the Saved Feed forward value back to 0
            this.SaveFeedforwardRatio( 0 );
        }

        public void ReadTrimSettingsFromFlashMemory( PowerWaveManagerWeldContModule wcmod, ref byte voltTrim, ref byte ampTrim ) {
            // Obtain the default trim settings directly from flash memory.

            // Make sure we have some default trim settings in flash memory
            BoardID wsBoardID = new BoardID();
            // Calibration records come from the board data of wcmod.wsObj, while the frequency
            // attributes are read from wcmod.wcObj.
            wsBoardID.Read( GARSAREXHelper.BLConnection, wcmod.wsObj );

            // An empty record list fails before the frequency is read.
            if ( wsBoardID.calibParamList.Count == 0 ) {
                throw new NotSupportedException( Localizer.GetLocalizedUIString( "msg_noCalibrationInFlash" ) );
            }

            // Missing decimal information or a missing frequency falls back to 0, so such a
            // machine searches for a record at frequency 0.
            int decimalPlaces = 0;
            try {
                decimalPlaces = ReadHelpers.GetAttributeDecimalProperty( wcmod.wcObj, Attributes.WeldController.DSPControlFrequency );
            } catch ( ArcLinkError ) {
                decimalPlaces = 0;
            }

            uint freqRead = 0;
            try {
                freqRead = ReadWeldController.GetDSPControlFreq( wcmod.wcObj );
            } catch ( ArcLinkError ) {
                freqRead = 0;
            }

            // Scales the raw reading down by the powersOfTen entry at decimalPlaces, using integer
            // division. With an entry of 10, a reading of 1205 becomes 120 and the fraction is
            // dropped.
            uint freqConvert = ( freqRead / Convert.ToUInt32( Functions.powersOfTen[decimalPlaces] ) );
            bool found = false;

            // Search through the list of frequency records and try to find a match in the table.
            foreach ( CalibrationParameters record in wsBoardID.calibParamList ) {
                // The first record whose frequency matches exactly wins, and its trim fields are
                // cast to byte.
                if ( record.frequency == freqConvert ) {
                    voltTrim = ( byte )record.trim_VF_high;
                    ampTrim = ( byte )record.trim_IF_high;
                    found = true;
                    break;
                }
            }

            if ( !found ) {
                // If we still haven't found a matching record throw an exception.
                Units unitsType = ReadHelpers.GetAttributeUnitsProperty( wcmod.wcObj, Attributes.WeldController.DSPControlFrequency );
                // The message joins the no-calibration text with the unmatched frequency and its
                // units.
                throw new NotSupportedException( Localizer.GetLocalizedUIString( "msg_noCalibrationInFlash" ) + Environment.NewLine + Environment.NewLine + string.Format( Localizer.GetLocalizedUIString( "msg_Missing_x" ), string.Format( "{0:f" + decimalPlaces.ToString() + "}", freqConvert.ToString() ) + " " + unitsType.ToString() ) );
            }
        }

        public Task<CalibrationData> GetMachineDataAsync( PowerWaveManagerWeldContModule wcmod ) {
            // Runs the reads on a thread-pool task; exceptions from the reads surface through the
            // returned task.
            return Task.Run( () => {
                CalibrationData result = new CalibrationData();

                // Without a module or a live connection, the result comes back with default values
                // rather than an error.
                if ( wcmod == null || GARSAREXHelper.BLConnection == null ||
                    !GARSAREXHelper.BLConnection.Connected ) {
                    return result;
                }

                result.OutputVolts = ReadWeldController.GetArcVoltageText( wcmod.wcObj );
                result.OutputAmps = ReadWeldController.GetArcCurrentText( wcmod.wcObj );
                // Cap voltages are read only when Initialize found capacitors; otherwise they keep
                // their defaults.
                if ( this.HasCapacitors ) {
                    result.CapAVolts = ReadWeldController.GetCapAVoltage( wcmod.wcObj );
                    result.CapBVolts = ReadWeldController.GetCapBVoltage( wcmod.wcObj );
                }
                result.SenseLocation = ReadWeldController.GetSenseLeadConfig( wcmod.wcObj );
                result.OutputOn = ReadWeldController.GetOutputCommand( wcmod.wcObj );
                result.Workpoint = ( short )ReadWeldController.GetWorkpoint( wcmod.wcObj );

                return result;
            } );
        }

        /// <summary>
        /// For DigitalPot the voltage direction is inverted: trimming voltage up writes a step of
        /// -1, while current up uses +1. DigitalTrim and any other type use the feedback factor
        /// attributes.
        /// </summary>
        public void TrimVoltageUp( PowerWaveManagerWeldContModule wcmod ) {
            Attributes.WeldController attribute;
            int increment;

            switch ( wcmod.calibrationType ) {
                case CalibrationType.DigitalPot:
                    attribute = Attributes.WeldController.VoltageFeedbackAdj;
                    increment = -1;
                    break;

                case CalibrationType.SBDigitalPot:
                    attribute = Attributes.WeldController.SBDigitalPotAB1ForCurrentLoop;
                    increment = 1;
                    break;

                default:
                    attribute = Attributes.WeldController.VoltageFeedbackFactor;
                    increment = 1;
                    break;
            }

            this.AdjustTrim( wcmod.calibrationType, attribute, increment );
        }

        /// <summary>
        /// Mirror of TrimVoltageUp, with each step negated.
        /// </summary>
        public void TrimVoltageDown( PowerWaveManagerWeldContModule wcmod ) {
            Attributes.WeldController attribute;
            int increment;

            switch ( wcmod.calibrationType ) {
                case CalibrationType.DigitalPot:
                    attribute = Attributes.WeldController.VoltageFeedbackAdj;
                    increment = 1;
                    break;

                case CalibrationType.SBDigitalPot:
                    attribute = Attributes.WeldController.SBDigitalPotAB1ForCurrentLoop;
                    increment = -1;
                    break;

                default:
                    attribute = Attributes.WeldController.VoltageFeedbackFactor;
                    increment = -1;
                    break;
            }

            this.AdjustTrim( wcmod.calibrationType, attribute, increment );
        }

        /// <summary>
        /// Current trims use the same sign for every type, so up is +1 in each case.
        /// </summary>
        public void TrimCurrentUp( PowerWaveManagerWeldContModule wcmod ) {
            Attributes.WeldController attribute;
            int increment;

            switch ( wcmod.calibrationType ) {
                case CalibrationType.DigitalPot:
                    attribute = Attributes.WeldController.CurrentFeedbackAdj;
                    increment = 1;
                    break;

                case CalibrationType.SBDigitalPot:
                    attribute = Attributes.WeldController.SBDigitalPotAB4ForCurrentLoop;
                    increment = 1;
                    break;

                default:
                    attribute = Attributes.WeldController.CurrentFeedbackFactor;
                    increment = 1;
                    break;
            }

            this.AdjustTrim( wcmod.calibrationType, attribute, increment );
        }

        public void TrimCurrentDown( PowerWaveManagerWeldContModule wcmod ) {
            Attributes.WeldController attribute;
            int increment;

            switch ( wcmod.calibrationType ) {
                case CalibrationType.DigitalPot:
                    attribute = Attributes.WeldController.CurrentFeedbackAdj;
                    increment = -1;
                    break;

                case CalibrationType.SBDigitalPot:
                    attribute = Attributes.WeldController.SBDigitalPotAB4ForCurrentLoop;
                    increment = -1;
                    break;

                default:
                    attribute = Attributes.WeldController.CurrentFeedbackFactor;
                    increment = -1;
                    break;
            }

            this.AdjustTrim( wcmod.calibrationType, attribute, increment );
        }

        /// <summary>
        /// Moves the attribute on WeldContObj by one step. The type chooses byte or text handling.
        /// Types outside the three listed write nothing, but still pause and toggle output.
        /// </summary>
        public void AdjustTrim( CalibrationType calType, Attributes.WeldController attr, int increment ) {
            // If output is on, it is switched off for the write and switched back on afterwards,
            // and Calibrating toggles with it.
            bool blinking = this.WelderOutputIsOn();
            if ( blinking ) {
                TurnWeldControllerOutputOff();
            }

            switch ( calType ) {
                case CalibrationType.DigitalTrim:
                    // Digital Trim is a byte factor and has a 0-255 range.
                    byte trimVal = ReadHelpers.GetByteAttribute( WeldContObj, attr );

                    // Negative increment value equals a trim down
                    if ( increment < 0 ) {
                        // Don't allow the trim setting to go below 0
                        if ( trimVal >= ( -increment ) ) {
                            // In the default unchecked context, (byte)(-1) is 255 and the byte
                            // addition wraps, so 10 becomes 9. The guard above keeps 0 from
                            // wrapping to 255.
                            trimVal += ( byte )( increment );
                        }
                    } else if ( increment > 0 ) {
                        // Don't allow the trim setting to go above 255
                        if ( trimVal <= ( 255 - increment ) ) {
                            trimVal += ( byte )( increment );
                        }
                    }

                    WriteHelpers.WriteByteAttribute( WeldContObj, attr, trimVal );
                    break;

                case CalibrationType.DigitalPot:
                case CalibrationType.SBDigitalPot:
                    // Read through the generic attribute call and converted to short; the new
                    // value is written back as its decimal text.
                    short potVal = Convert.ToInt16( ReadHelpers.GetAttribute( WeldContObj, attr ) );

                    // Negative increment value equals a trim down
                    if ( increment < 0 ) {
                        // Pot values are held to -255..255. With step -1 the guard is potVal >=
                        // -254, so -255 stays put; with +1 a value of 255 stays put.
                        if ( potVal >= ( -255 - increment ) ) {
                            potVal += ( short )( increment );
                        }
                    } else if ( increment > 0 ) {
                        if ( potVal <= ( 255 - increment ) ) {
                            potVal += ( short )( increment );
                        }
                    }

                    WriteHelpers.WriteAttribute( WeldContObj, attr, Convert.ToString( potVal ) );
                    break;
            }

            // Pause after setting new trim settings to allow the machine time to adjust.
            System.Threading.Thread.Sleep( 100 );

            if ( blinking ) {
                TurnWeldControllerOutputOn();
            }
        }

        public void SetWorkPointForCalibration() {
            try {
                // Writes the work point as the text "200"; failures are logged, not thrown.
                WriteWeldController.SetWorkPoint( this.WeldContObj, "200" );
            } catch ( Exception ex ) {
                logger.Error( ex );
            }
        }

        /// <summary>
        /// Selects process 0 on the I/O contactor and 0 on the feeder contactor. A failure on the
        /// first write skips the second and is only logged.
        /// </summary>
        public void CloseContactorsForStickProcess() {
            try {
                // Close the contactors to avoid any contention issues
                if ( IOContactorController != null ) {
                    WriteContactor.SetSelectedProcess( ( int )IOContactorController, 0 ); // 0: "Stick"
                }

                // They are different objects so we need to open/close both types
                if ( FeederContactorController != null ) {
                    WriteWireDrive.SetFeederManualContactorSelect( ( int )FeederContactorController, 0 );
                }

            } catch ( Exception ex ) {
                logger.Error( ex );
            }
        }

        private bool ContactorsPresent() {
            // True once GetModuleList has found a contactor controller of either kind.
            return ( FeederContactorController != null || IOContactorController != null );
        }


        /// <summary>
        /// Process number that OpenContactors writes to the I/O contactor.
        /// </summary>
        const int UndefinedProcess = 15;

        /// <summary>
        /// Writes 0 to the feeder selection and UndefinedProcess to the I/O contactor; exceptions
        /// are logged, not rethrown.
        /// </summary>
        private void OpenContactors() {
            try {
                // They are different objects so we need to open/close both types
                if ( FeederContactorController != null ) {
                    WriteWireDrive.SetFeederManualContactorSelect( ( int )FeederContactorController, 0 );
                }

                if ( this.IOContactorController != null ) {
                    WriteContactor.SetSelectedProcess( ( int )IOContactorController, UndefinedProcess );
                }
            } catch ( Exception ex ) {
                logger.Error( ex );
            }
        }

        public void SaveFeedforwardRatio( decimal feedForwardRatio ) {
            // Scales the ratio up by the powersOfTen entry for the attribute's decimal places:
            // with an entry of 100, 1.25 is written as 125. The uint cast drops any remaining
            // fraction and throws OverflowException for values of -1 or less.
            byte decimalPlaces = ( byte )ReadHelpers.GetAttributeDecimalProperty( this.WeldContObj, Attributes.WeldController.SavedFeedforwardRatio );
            feedForwardRatio *= Convert.ToUInt32( Functions.powersOfTen[decimalPlaces] );
            WriteWeldController.SetSavedFeedforwardRatio( this.WeldContObj, ( uint )feedForwardRatio );
            // Feedforward can only be saved with the contactors open.
            this.OpenContactors();
        }

        public decimal GetCurrentFFRatio() {
            byte decimalPlaces = ( byte )ReadHelpers.GetAttributeDecimalProperty( this.WeldContObj, Attributes.WeldController.CurrentFeedforwardRatio );
            // Inverse of the save scaling: a raw 125 with an entry of 100 reads back as 1.25. The
            // current and saved ratios each use their own attribute's decimal places.
            return ( decimal )ReadWeldController.GetCurrentFeedforwardRatio( WeldContObj ) / Convert.ToUInt32( Functions.powersOfTen[decimalPlaces] );
        }

        public decimal GetSavedFFRatio() {
            byte decimalPlaces = ( byte )ReadHelpers.GetAttributeDecimalProperty( this.WeldContObj, Attributes.WeldController.SavedFeedforwardRatio );
            return ( decimal )ReadWeldController.GetSavedFeedforwardRatio( this.WeldContObj ) / Convert.ToUInt32( Functions.powersOfTen[decimalPlaces] );
        }

        #endregion
    }
}
