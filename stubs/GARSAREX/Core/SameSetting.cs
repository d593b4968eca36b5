// Stand-in for the GARSAREX library: the settings that the suite writes under one name and reads
// under another. In the library each is one attribute known by several names (of one attribute
// group or of two), or one that an action sets and an attribute reads. Here each such setting is
// stored once, under the first name of its line below; its other names reach that stored value,
// and the settings file may give its starting value under any of them.
using System;
using System.Collections.Generic;
using System.Text;
using Act = GARSAREX.ArcLink.Actions;
using Att = GARSAREX.ArcLink.Attributes;

namespace GARSAREX
{
    public static class SameSetting
    {
        private static readonly Dictionary<Enum, string> storedUnder = new Dictionary<Enum, string>();
        private static readonly Dictionary<Tuple<Enum, int>, Enum> setByAction = new Dictionary<Tuple<Enum, int>, Enum>();

        /// <summary>Where a device text action (a 62-byte text buffer) names the text it sets.</summary>
        private const int TextField = 60;

        static SameSetting()
        {
            // The weld controller: WriteWeldController's writes as ReadWeldController, the
            // miscellaneous settings, calibration, cooler and backup read them (Reset Arc Time writes
            // 0 to the arc timer). Command Center and the Observer read one arc status.
            One(Att.WeldController.WC_FAVORITES_ENABLE_RW, Att.WeldController.GetFavoritesEnable);
            One(Att.WeldController.WC_WORKPOINT_SCALE_SWITCH_RW, Att.WeldController.GetWorkpointInAmps);
            One(Att.WeldController.WC_TRIM_SCALE_SWITCH_RW, Att.WeldController.TrimInVolts);
            One(Att.WeldController.WC_SELECT_WELD_SET_RW, Att.WeldController.GetWeldSetSelectOptions, Att.WeldController.Selected_Weld_Set, Att.WeldController.SelectWeldSet);
            One(Att.WeldController.WC_WORKPOINT_ADJUST_RW, Att.WeldController.GetWorkpoint);
            One(Att.WeldController.WC_WTR_CLR_ON_TIME_SEC_RW, Att.WeldController.GetWaterCoolerOnTime);
            One(Att.WeldController.WC_WTR_CLR_SUPP_ON_OFF_RW, Att.WeldController.GetWaterCoolerControl);
            One(Att.WeldController.WC_ARC_START_TIMEOUT_RW, Att.WeldController.GetArcStartTimeout, Att.WeldController.Arc_Start_Timeout);
            One(Att.WeldController.WC_ARC_START_TIMER_DIS_RW, Att.WeldController.GetArcStartTimerDisabled);
            One(Att.WeldController.WC_BURNBACK_TIMEOUT_RW, Att.WeldController.GetBurnbackTimeout, Att.WeldController.Burnback_Timeout);
            One(Att.WeldController.WC_BURNBACK_TIMER_DIS_RW, Att.WeldController.GetBurnbackTimerDisabled);
            One(Att.WeldController.WC_TOUCH_SNS_TIMEOUT_RW, Att.WeldController.GetTouchSenseTimeout, Att.WeldController.Touch_Sense_Timeout);
            One(Att.WeldController.WC_TOUCH_SNS_TIMER_DIS_RW, Att.WeldController.GetTouchSenseTimerDisabled);
            One(Att.WeldController.WC_AUTO_HW_SENSE_LEAD_SEL_RW, Att.WeldController.GetAutoHWSenseLeadSel);
            One(Att.WeldController.WC_AUTO_SENSE_LEADS_ENABLE_RW, Att.WeldController.GetAutosenseLeadEnable);
            One(Att.WeldController.WC_REMOTE_SENSE_LEAD_VOLT_COMP_RW, Att.WeldController.GetEnableRemoteSenseLeads);
            One(Att.WeldController.WC_FORCE_NEG_POLARITY_RW, Att.WeldController.GetForceNegWeldPolarity);
            One(Att.WeldController.WC_SENSE_LEAD_LOSS_CONFIG_RW, Att.WeldController.GetSenseLeadLossConfig, Att.WeldController.SetSenseLeadLossConfig, Att.WeldController.Sense_Lead_Loss_Config);
            One(Att.WeldController.WC_ADJUST_CTWD_AMPERAGE_RW, Att.WeldController.GetCTWDAmperage, Att.WeldController.Selected_CTWD_Amperage);
            One(Att.WeldController.WC_SYSTEM_TYPE_RO, Att.WeldController.GetSystemTypeSelection, Att.WeldController.System_Type);
            One(Att.WeldController.AB_AUTO_DRIVE_ENABLE_RW, Att.WeldController.GetEnableAutoDrive);
            One(Att.WeldController.WC_AUTO_DRIVE_ROLL_ENABLE_RW, Att.WeldController.GetEnableAutoDriveRollSelection);
            One(Att.WeldController.WC_TOUCH_RETRACT_STARTING_RW, Att.WeldController.GetEnableTouchRetractStarting);
            One(Att.WeldController.WC_ENABLE_RETRACT_RAMPING_RW, Att.WeldController.GetEnableRetractRamping);
            One(Att.WeldController.WC_SAVED_FEEDFORWARD_RATIO_RW, Att.WeldController.GetSavedFeedforwardRatio);
            One(Att.WeldController.AB_VOLTAGE_MATRIX_MANUAL_SELECT_RW, Att.WeldController.GetVoltageMatrixManualSel);
            One(Att.WeldController.Arc_Time_Seconds, Att.WeldController.WC_WELD_TIMER_RESET_RW);
            One(Att.WeldController.WC_NO_SMART_FAULT_RW, Att.WeldController.FaultIfNoSmartCooler, Att.WeldController.NoSmartFault);
            One(Att.WeldController.WC_OUTPUT_CONTROL_RW, Att.WeldController.GetOutputCommand);
            One(Att.WeldController.WC_WELD_MODE_RW, Att.WeldController.GetWeldMode);
            One(Att.WeldController.ARC_STATUS, Att.WeldController.GetArcStatus);

            // Calibration: the trims Restore Defaults resets are those the Adjust buttons step.
            One(Att.WeldController.VoltageFeedbackAdj, Att.WeldController.WC_USER_VOLTAGE_SCALE_ADJUST_RW);
            One(Att.WeldController.CurrentFeedbackAdj, Att.WeldController.WC_USER_CURRENT_SCALE_ADJUST_RW);
            One(Att.WeldController.SBDigitalPotAB1ForCurrentLoop, Att.WeldController.WC_DIGITAL_POT_STEPS_AB1_RW);
            One(Att.WeldController.SBDigitalPotAB4ForCurrentLoop, Att.WeldController.WC_DIGITAL_POT_STEPS_AB4_RW);
            One(Att.WeldController.VoltageFeedbackFactor, Att.WeldController.AB_MAX_TRIM_IN_USERINPUT_RW);
            One(Att.WeldController.CurrentFeedbackFactor, Att.WeldController.AB_MAX_TRIM_I_FEED_HIGH_RW);

            // DeviceNet: DeviceNetSetupForm's Apply as DeviceNetClass.ReadConfigData reads it back, and the
            // DeviceNet backup.
            One(Att.DeviceNet.MACID, Att.DeviceNet.MacID);
            One(Att.TravelCarriage.MACID, Att.TravelCarriage.MacID);
            One(Att.DeviceNet.ScansBetweenUpdates, Att.DeviceNet.ScansSendHnd, Att.DeviceNet.AnlgScansBetwUpdates);
            One(Att.TravelCarriage.ScansBetweenUpdates, Att.TravelCarriage.ScansSendHnd);
            One(Att.DeviceNet.EventLoggingMask, Att.DeviceNet.EventLogging);
            One(Att.DeviceNet.MeteringTimeConstant, Att.DeviceNet.MTC, Att.DeviceNet.MeteringTimeConst);
            One(Att.DeviceNet.AI1Hysteresis, Att.DeviceNet.Hysteresis1, Att.DeviceNet.ANIn1Hysteresis);
            One(Att.DeviceNet.AI2Hysteresis, Att.DeviceNet.Hysteresis2, Att.DeviceNet.ANIn2Hysteresis);
            One(Att.DeviceNet.AI3Hysteresis, Att.DeviceNet.Hysteresis3, Att.DeviceNet.ANIn3Hysteresis);
            One(Att.DeviceNet.AIOptions, Att.DeviceNet.AnalogInMask);
            One(Att.DeviceNet.RequiredPollConn, Att.DeviceNet.RequiredConn);
            One(Att.DeviceNet.WPEngUnits, Att.DeviceNet.UseWPEngUnits);
            One(Att.DeviceNet.TrimEngUnits, Att.DeviceNet.UseTrimEngUnits);
            One(Att.DeviceNet.ReportOuterWaveLim, Att.DeviceNet.UseWaveOuterLimits);
            One(Att.DeviceNet.AOSelect, Att.DeviceNet.AOSupported);
            One(Att.DeviceNet.AOSelect2, Att.DeviceNet.TranspAux1, Att.DeviceNet.ANOut2Sel);
            One(Att.DeviceNet.RestoreSettings, Att.DeviceNet.NvByteCountType);

            // AnyBus: WriteAnyBus and the AnyBus screen's writes as ReadAnyBus reads them back.
            One(Att.Anybus.AB_USER_WFS_ADJ_HIGH_RW, Att.Anybus.EEWFSUserAdjHigh);
            One(Att.Anybus.AB_USER_WFS_ADJ_LOW_RW, Att.Anybus.EEWFSUserAdjLow);
            One(Att.Anybus.AB_USER_OUT_VOLTS_ADJ_HIGH_RW, Att.Anybus.EEVoltsUserAdjHigh);
            One(Att.Anybus.AB_USER_OUT_VOLTS_ADJ_LOW_RW, Att.Anybus.EEVoltsUserAdjLow);
            One(Att.Anybus.AB_WIRE_STICK_CHECK_ENABLED_RW, Att.Anybus.WireStickCheckEnabled);
            One(Att.Anybus.AB_PM_PROFILE_WRITE_ENABLED_RW, Att.Anybus.PMProfileWriteEnabled);
            One(Att.Anybus.AB_PM_AUTO_SELECT_ENABLED, Att.Anybus.SetPMProfileFromIO);
            One(Att.Anybus.AB_BURN_BACK_ON_FAULT, Att.Anybus.EnableBurnBackOnFault);
            One(Att.Anybus.AB_FEEDBK_FEEDSPD_UNITS, Att.Anybus.WireFeedSpeedFeedbackUnits);
            One(Att.Anybus.AB_AB_TRACE_L, Att.Anybus.TraceLogging);
            One(Att.Anybus.AB_AB_TRACE_F, Att.Anybus.TraceFilter);
            One(Att.Anybus.PROFIBUSNodeAddress, Att.Anybus.EEProfiBusNodeAddress);
            One(Att.Anybus.DevicenetMacAddress, Att.Anybus.EEDeviceNetMACID);
            One(Att.Anybus.DevicenetBaudRate, Att.Anybus.EEDevivceNetBaudRate);

            // Ethernet: the Ethernet screen, TCPSettings, WriteEthernet, the Ethernet backup and the
            // production monitoring installation, each as the others read them back.
            One(Att.Ethernet.ENET_ENET_USE_DHCP, Att.Ethernet.DHCP, Att.Ethernet.DHCP_EN);
            One(Att.Ethernet.ENET_ENET_STATIC_IP, Att.Ethernet.StaticIPAddress, Att.Ethernet.STATIC_IP, Att.Ethernet.StaticIP);
            One(Att.Ethernet.ENET_ENET_STATIC_SUBNET_MASK, Att.Ethernet.StaticSubnetMask, Att.Ethernet.STATIC_SUBNET, Att.Ethernet.StaticSubnet);
            One(Att.Ethernet.ENET_ENET_STATIC_GATEWAY, Att.Ethernet.StaticDefaultGW, Att.Ethernet.STATIC_GATEWAY, Att.Ethernet.StaticGateway);
            One(Att.Ethernet.ENET_ENET_DHCP_TO_ENABLE, Att.Ethernet.DHCP_TO_EN, Att.Ethernet.DHCPTimeoutEnable);
            One(Att.Ethernet.ENET_ENET_COMM_SETTING, Att.Ethernet.EthernetCommSettings);
            One(Att.Ethernet.EnetDomainName, Att.Ethernet.DomainName, Att.Ethernet.Conf_DomainName);
            One(Att.Ethernet.EnetHostname, Att.Ethernet.HostName);
            One(Att.Ethernet.ETH_IP_DHCP_HOSTNAME_ENABLED_RW, Att.Ethernet.EnetDHCPSendHostName, Att.Ethernet.ENET_ENET_DHCP_SEND_NAME, Att.Ethernet.DHCPSendHostname);
            One(Att.Ethernet.ETHERNET_INTERFACE_ETH_TRACE_ENABLE_RW, Att.Ethernet.TraceEnable);
            One(Att.Ethernet.ETHERNET_INTERFACE_ETH_TRACE_FILTER_RW, Att.Ethernet.TraceFilter);
            One(Att.Ethernet.ETHERNET_INTERFACE_ETH_TRACE_LOGGING_RW, Att.Ethernet.TraceLogging);
            One(Att.Ethernet.PHY_POLARITY_SELECTION_RW, Att.Ethernet.PHYPolarity);
            One(Att.Ethernet.UTCEnable, Att.Ethernet.MachineIsOnUTCTime);
            One(Att.Ethernet.MachineName, Att.Ethernet.SMTPMessageCachedName);
            One(Att.Ethernet.Ntp_Hostname, Att.Ethernet.NTPServerName);
            SetBy(Act.Ethernet.ETHERNET_INTERFACE_DHCP_HOSTNAME_RW, Att.Ethernet.EnetDHCPHostName);
            SetBy(Act.Ethernet.ETH_FQDN_HOSTNAME, Att.Ethernet.EnetFQDN);
            SetBy(Act.Ethernet.SetEmailString, Att.Ethernet.MachineName, 16);
            SetBy(Act.Ethernet.SetNodename, Att.Ethernet.MachineName, 16);
            SetBy(Act.Ethernet.ENET_ACTION_WRITE_DEVICE_TEXT_1, Att.Ethernet.EnetDomainName, 18);
            SetBy(Act.Ethernet.ENET_ACTION_WRITE_DEVICE_TEXT_1, Att.Ethernet.EnetHostname, 19);
            SetBy(Act.Ethernet.ConfigNTP, Att.Ethernet.Ntp_Hostname);

            // WiFi and Bluetooth: the WiFi screen (WiFiModule), the Bluetooth screen, WriteWiFi and
            // the WiFi backup, each as the others read them back.
            One(Att.Wifi.C1_Disabled, Att.Wifi.GetWiFiDisabled);
            One(Att.Wifi.BluetoothDisabled, Att.Wifi.GetBlueToothDisabled, Att.Wifi.S1_Disabled);
            One(Att.Wifi.C1_StaticIP, Att.Wifi.StaticIP, Att.Wifi.GetStaticIPAddress);
            One(Att.Wifi.C1_StaticGW, Att.Wifi.StaticGW, Att.Wifi.StaticGateway);
            One(Att.Wifi.C1_StaticSN, Att.Wifi.StaticSN, Att.Wifi.StaticSubnet);
            One(Att.Wifi.C1_StaticDNS, Att.Wifi.StaticDNS);
            One(Att.Wifi.C1_DHCP, Att.Wifi.DHCP, Att.Wifi.UsingDHCP, Att.Wifi.GetDHCP);
            One(Att.Wifi.C1_DirectConn, Att.Wifi.connect, Att.Wifi.UseDirectConnection);
            One(Att.Wifi.C1_DisableServerAuth, Att.Wifi.DisSerA, Att.Wifi.DisableServerAuthentication);
            One(Att.Wifi.C1_ConnectTO, Att.Wifi.TimeOut);
            One(Att.Wifi.SendHostName, Att.Wifi.GetDHCPSendHostname);
            SetBy(Act.WiFi.SetDHCPHostName, Att.Wifi.GetDHCPHostname);
            SetBy(Act.WiFi.SetFQDNHostName, Att.Wifi.GetFQDNHostname);

            // The weld sequencer's sleep and hibernation (miscellaneous settings, backup) and mode.
            One(Att.WeldSequencer.WS_USER_INACTIVITY_SLEEP_TIMEOUT_RW, Att.WeldSequencer.GetUISleepTimeout, Att.WeldSequencer.UISleepTimeout);
            One(Att.WeldSequencer.WS_HIBERNATE_DELAY_RW, Att.WeldSequencer.GetSystemHibernationTimeout, Att.WeldSequencer.SystemHibernationTimeout);
            One(Att.WeldSequencer.WS_HIBERNATE_ENABLE_MASK_RW, Att.WeldSequencer.GetSystemHibernationTimerEnable, Att.WeldSequencer.SystemHibernationTimerEnable);
            One(Att.WeldSequencer.WS_SLEEP_MODE_RW, Att.Power_WAVE_Weld_Sequencer.WS_SLEEP_MODE_RW);
            One(Att.WeldSequencer.WS_WELD_MODE_RW, Att.WeldSequencer.GetWeldMode);

            // A module's status as Command Center's Status and PowerWaveManager's System Information
            // read it (ready 255; the sequencer's state, previous state, exit condition and the
            // object its fault names), and the date Clear Logs writes as Det Status reads it.
            One(Att.General.ReadyStatus, Att.General.ObjectReadyStatus);
            One(Att.WeldSequencer.WSState, Att.WeldSequencer.GetWeldSequencerState);
            One(Att.WeldSequencer.LastWSState, Att.WeldSequencer.GetWeldSequencerPreviousState);
            One(Att.WeldSequencer.ExitID, Att.WeldSequencer.GetWelsSequencerExitCondition);
            One(Att.WeldSequencer.BootParam, Att.WeldSequencer.GetWeldSeqControlledStatus);
            One(Att.Module.EventLogClearDate, Att.Module.logDate);

            // User interface, Bluetooth, contactor, sense lead.
            One(Att.PowerMeterUI.POWER_METER_BT_LOCKOUT_RW, Att.PowerMeterUI.Bluetooth_Lockout);
            One(Att.UserInterface.UI_SELECTED_PROCESS_NUMBER_RW, Att.UserInterface.SelectedProcess, Att.UserInterface.Selected_Process);
            One(Att.ContactorController.Contactor_SELECTED_PROCESS_NUMBER_RW, Att.FeedHeadContactorController.SelectedProcess);
            One(Att.SenseLead.VOLTAGE_SENSE_CONNECTION_RW, Att.SenseLead.VoltageSenseConnection);

            // Production monitoring and Checkpoint (SaaS).
            One(Att.ProductionMonitoring.MQTT_ENABLE_RW, Att.ProductionMonitoring.MQTTEnable);
            One(Att.ProductionMonitoring.COMM_PORT_USING_RW, Att.ProductionMonitoring.CommPortUsing);
            One(Att.ProductionMonitoring.REQUIRED_LIMITS_CONFIG_RW, Att.ProductionMonitoring.ReqLimitConfig, Att.ProductionMonitoring.RequiredLimitsConfig, Att.ProductionMonitoring.ProductionMonitoring_Obj_RequiredLimitsConfig);
            One(Att.SaaS.SAAS_USE_PROXY_SERVER_RW, Att.SaaS.SaaSProxyEnabled);
            One(Att.SaaS.SAAS_PROXY_ADDRESS_RW, Att.SaaS.SaaSProxyURL);
            One(Att.SaaS.SAAS_DEFAULT_SERVER_IP_RW, Att.SaaS.SaaSDefaultURL);
            // The backup's SaaS segment reads and restores the Checkpoint settings by number; the board's
            // revision as WeldScore reads it.
            One(Att.SaaS.SaasEnabled, (Att.SaaS)31088);
            One(Att.SaaS.SAAS_DEFAULT_SERVER_IP_RW, (Att.SaaS)31089);
            One(Att.SaaS.SAAS_USE_PROXY_SERVER_RW, (Att.SaaS)31102);
            One(Att.SaaS.SAAS_PROXY_ADDRESS_RW, (Att.SaaS)31103);
            One(Att.ProductionMonitoring.VersionX100_BCD, Att.ProductionMonitoring.ProductionMonitorRevision);
            // Configuration's Apply turns monitoring on for the chosen board by number, WeldScore and the board
            // choice read and write it by name.
            One(Att.ProductionMonitoring.ProductionMonitorEnabled, (Att.ProductionMonitoring)999);

            // The wire package of a dual feeder (production monitoring configuration).
            One(Att.WireDrive.DensitySelectionFH1, Att.WireDrive.WD_CONSUM_DENS_SELECTION_FEEDHEAD1_RO);
            One(Att.WireDrive.DensitySelectionFH2, Att.WireDrive.WD_CONSUM_DENS_SELECTION_FEEDHEAD2_RO);
            One(Att.WireDrive.UserDefConsDensFH1, Att.WireDrive.WD_CONSUM_USER_DEF_DENS_FEEDHEAD1_RO);
            One(Att.WireDrive.UserDefConsDensFH2, Att.WireDrive.WD_CONSUM_USER_DEF_DENS_FEEDHEAD2_RO);
            One(Att.WireDrive.InitialWeightOfConsumableFH1, Att.WireDrive.WD_CONSUM_FEEDHEAD1_INIT_WEIGHT_RO);
            One(Att.WireDrive.InitialWeightOfConsumableFH2, Att.WireDrive.WD_CONSUM_FEEDHEAD2_INIT_WEIGHT_RO);
            One(Att.WireDrive.CurrentWeightOfConsumableFH1, Att.WireDrive.WD_CONSUM_FEEDHEAD1_WEIGHT_RO);
            One(Att.WireDrive.CurrentWeightOfConsumableFH2, Att.WireDrive.WD_CONSUM_FEEDHEAD2_WEIGHT_RO);
            One(Att.WireDrive.LowWarnWeightFH1, Att.WireDrive.WD_CONSUM_FEEDHEAD1_WARNING_WEIGHT_RO);
            One(Att.WireDrive.LowWarnWeightFH2, Att.WireDrive.WD_CONSUM_FEEDHEAD2_WARNING_WEIGHT_RO);
            One(Att.WireDrive.ConSize1, Att.WireDrive.WD_CONSUM_WIRE_DIAM_FEEDHEAD1_RO);
            One(Att.WireDrive.ConSize2, Att.WireDrive.WD_CONSUM_WIRE_DIAM_FEEDHEAD2_RO);
        }

        /// <summary>Names one setting: it is stored under the first name.</summary>
        private static void One(Enum stored, params Enum[] others)
        {
            foreach (Enum other in others)
                storedUnder[other] = Name(stored);
        }

        /// <summary>An action whose data, as text, sets the attribute (a device text action: the text it names).</summary>
        private static void SetBy(Enum action, Enum attribute, int field = -1)
        {
            setByAction[Tuple.Create(action, field)] = attribute;
        }

        private static string Name(Enum attribute) { return attribute.GetType().Name + "." + attribute; }

        /// <summary>The store key of an attribute, by whichever name it is given.</summary>
        public static string Key(Enum attribute)
        {
            string key;
            return storedUnder.TryGetValue(attribute, out key) ? key : Name(attribute);
        }

        /// <summary>
        /// The store key of "Group.Name" as the settings file writes it (a "#Description" or
        /// "@state" after the name stays): an attribute group's member by whichever name it is given.
        /// </summary>
        public static string Key(string group, string name)
        {
            int end = name.IndexOfAny(new[] { '#', '@' });
            string member = end < 0 ? name : name.Substring(0, end);
            Type type = typeof(SameSetting).Assembly.GetType("GARSAREX.ArcLink.Attributes." + group);
            if (type == null || !type.IsEnum || !Enum.IsDefined(type, member))
                return group + "." + name;
            return Key((Enum)Enum.Parse(type, member)) + name.Substring(member.Length);
        }

        /// <summary>The key of the attribute that the action with this data sets, or null.</summary>
        public static string SetByAction(Enum action, byte[] data)
        {
            Enum attribute;
            if (setByAction.TryGetValue(Tuple.Create(action, -1), out attribute)
                || data.Length > TextField && setByAction.TryGetValue(Tuple.Create(action, (int)data[TextField]), out attribute))
                return Key(attribute);
            return null;
        }

        /// <summary>The text an action carries: its ASCII bytes up to the first zero.</summary>
        public static string Text(byte[] data)
        {
            int end = Array.IndexOf(data, (byte)0);
            return Encoding.ASCII.GetString(data, 0, end < 0 ? data.Length : end);
        }
    }
}
