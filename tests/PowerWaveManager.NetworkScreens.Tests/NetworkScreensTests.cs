/*
 * Exercises the network, fieldbus, MQTT, job and sequence memory code against one simulated power
 * source. Most tests call the controller classes directly, while the MQTT and AnyBus screens are
 * shown in host windows and driven by reflection. The constructor resets the simulation and
 * installs a fresh connection through GARSAREXHelper before every test. The assembly-wide
 * attribute turns off parallel runs, so no two tests use that static connection at the same time.
 * Tests write through one object and read back through another, or inspect the simulated objects'
 * values and action log through First. Timers close the modal messages some handlers show, and job
 * and group files go through temporary paths that are read back.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.MQTT;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PowerWaveManager.NetworkScreens.Tests
{
    /// <summary>
    /// The network and fieldbus screens' jobs against the simulated network power source
    /// (127.0.10.1), through the controllers the screens and Form1 use.
    /// </summary>
    public class NetworkScreensTests
    {
        private const string Address = "127.0.10.1";

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from a freshly reset
        /// simulation.
        /// </summary>
        public NetworkScreensTests()
        {
            // The reset comes before connecting, so the new connection sees the simulation's
            // starting values.
            SimulatedMachine.Reset();
            var connection = new GARSAREX_TcpConnection(Address);
            connection.Connect();
            GARSAREXHelper.SetConnection(connection);
        }

        private static SimulatedObject First(ObjectClass objectClass)
        {
            // First throws if the simulated machine at this address has no object of the class.
            return SimulatedMachine.Find(Address).Objects.First(o => o.Class == objectClass);
        }

        [Fact]
        public void EthernetSettingsAreReadAndAStaticAddressIsWrittenBack()
        {
            var form1Controller = new Form1Class();
            form1Controller.ReadListofEthernetModules();
            // Single fails unless exactly one Ethernet module was listed.
            PowerWaveManagerEthernetModule module = form1Controller.EthernetModules.Single();
            Assert.Equal("Ethernet Module", module.moduleName);
            Assert.Equal(IPAddress.Parse("127.0.10.50"), module.StaticIP);

            Assert.Equal("cell10-welder", module.DHCPHostname);

            module.DHCP = false;
            module.StaticIP = IPAddress.Parse("127.0.10.60");
            module.DHCPSendHostname = true;
            module.DHCPHostname = "robot-cell-7";
            // All four changes go out in one write, and Wait blocks until its task ends.
            module.WriteSettingsToMachineAsync().Wait();

            // A fresh object reads from the same master object, so the asserts see the machine's
            // values rather than those left in module.
            var reread = new PowerWaveManagerEthernetModule();
            reread.ReadFromMachine(module.MasterObject);
            Assert.Equal(IPAddress.Parse("127.0.10.60"), reread.StaticIP);
            Assert.True(reread.DHCPSendHostname);
            Assert.Equal("robot-cell-7", reread.DHCPHostname);
        }

        /// <summary>
        /// Under a /24 mask the rows cover a valid address, a host part of 0 and of 255, an
        /// all-ones mask, a zero gateway and a zero address, each refused with its own reason.
        /// </summary>
        [Theory]
        [InlineData("127.0.10.60", "255.255.255.0", "127.0.10.254", null)]
        [InlineData("127.0.10.0", "255.255.255.0", "127.0.10.254", "enet_firstIP")]
        [InlineData("127.0.10.255", "255.255.255.0", "127.0.10.254", "enet_lastIP")]
        [InlineData("127.0.10.60", "255.255.255.255", "127.0.10.254", "enet_invalidSubnet")]
        [InlineData("127.0.10.60", "255.255.255.0", "0.0.0.0", "enet_invalidGateway")]
        [InlineData("0.0.0.0", "255.255.255.0", "127.0.10.254", "enet_invalidIP")]
        public void AStaticAddressIsRefusedWithItsReason(string ip, string subnet, string gateway, string reason)
        {
            uint Long(string address) => System.BitConverter.ToUInt32(IPAddress.Parse(address).GetAddressBytes(), 0);

            bool valid = EthernetClass.StaticIPSettingsAreValid(Long(ip), Long(subnet), Long(gateway), out string err);

            // The address is valid exactly when no reason is expected, and err must then be null.
            Assert.Equal(reason == null, valid);
            Assert.Equal(reason, err);
        }

        [Fact]
        public void TheAutomationInterfacesRobotLinkAndExternalEthernetKeepWhatTheyWrite()
        {
            var module = new AutomationInterfaceModule();
            // A value here means the automation interface's object was found on the machine.
            Assert.True(module.AnybusCompactComObjectId.HasValue);
            // The same write and read-back runs for both the external port and the robot port.
            foreach (IEthernet settings in new IEthernet[] { module.ExternalEthernetSettings, module.RobotEthernetSettings })
            {
                settings.ReadEthernetSettings();
                Assert.StartsWith("127.0.10.", settings.StaticIP.ToString());

                settings.StaticIP = IPAddress.Parse("127.0.10.120");
                settings.WriteEthernetSettings();
                settings.ReadEthernetSettings();

                Assert.Equal(IPAddress.Parse("127.0.10.120"), settings.StaticIP);
                // After a static address is written, DHCP reads back as off.
                Assert.False(settings.DHCP);
            }
        }

        [Fact]
        public void DeviceNetSettingsAreReadAndTheTraceStartsStopsReadsAndSaves()
        {
            var controller = new DeviceNetClass();
            // Initialize finds the DeviceNet modules that ModuleCount and Modules report.
            controller.Initialize();
            Assert.Equal(1, controller.ModuleCount);
            controller.ReadConfigData(controller.Modules[0]).Wait();
            Assert.Equal(12, (int)controller.Config.MacID);
            int dn = controller.Modules[0].DeviceNetObject;
            // The MAC ID is written with the last argument false and the other two settings with
            // true; all three read back below.
            controller.ApplySetting(dn, GARSAREX.ArcLink.Attributes.DeviceNet.MACID, (byte)14, false);
            controller.ApplySetting(dn, GARSAREX.ArcLink.Attributes.DeviceNet.EventLoggingMask, (ushort)0x14, true);
            controller.ApplySetting(dn, GARSAREX.ArcLink.Attributes.DeviceNet.AI1Hysteresis, (ushort)2, true);
            controller.ReadConfigData(controller.Modules[0]).Wait();
            // Compared as ints in one array, so a single assert covers all three values.
            Assert.Equal(new[] { 14, 0x14, 2 }, new[] { (int)controller.Config.MacID, (int)controller.Config.EventLoggingFlags, (int)controller.Config.Hysteresis1 });

            controller.TraceStart(0, 2);
            // TraceStart(0, 2) puts "2" into the trace control attribute and TraceStop(0) puts "0"
            // back, both read straight from the connection.
            Assert.Equal("2", GARSAREXHelper.BLConnection.ReadAttribute(controller.Modules[0].DeviceNetObject, GARSAREX.ArcLink.Attributes.DeviceNet.DNTraceControl));
            controller.TraceStop(0);
            Assert.Equal("0", GARSAREXHelper.BLConnection.ReadAttribute(controller.Modules[0].DeviceNetObject, GARSAREX.ArcLink.Attributes.DeviceNet.DNTraceControl));

            Assert.True(controller.TraceRecordsExist(0));
            controller.ReadTraceRecords(0).Wait();
            // The simulated trace buffer holds two records.
            Assert.Equal(2, controller.GetTraceRecordCount());

            string file = System.IO.Path.GetTempFileName();
            // The header passed in is written as the first line.
            controller.WriteTraceFile(file, "Time\tType");
            string[] lines = System.IO.File.ReadAllLines(file);
            System.IO.File.Delete(file);
            Assert.Equal(new[] { "Time\tType" }, lines.Take(1));
            // One header line plus the two records gives three lines.
            Assert.Equal(3, lines.Length);
            // Each record is tab-separated and ends in a text description.
            Assert.StartsWith("1000\t0\t12\t465\t2C 01\tMaster's I/O Poll Command", lines[1]);
        }

        [Fact]
        public void ASystemInterfaceCountsTheTraceRecordsOfItsOwnBuffer()
        {
            // The module as a system interface (product code 25): its trace buffer is the travel carriage's.
            SimulatedObject module = First(ObjectClass.DeviceNet);
            // The product code and the buffer size go on the travel carriage's keys and the
            // DeviceNet buffer size is removed, so a count of 2 can only come from the travel
            // carriage's attribute.
            module.Values[SimulatedObject.Key(GARSAREX.ArcLink.Attributes.TravelCarriage.ProductCode)] = "25";
            module.Values[SimulatedObject.Key(GARSAREX.ArcLink.Attributes.TravelCarriage.TraceBufSize)] = "2";
            module.Values.Remove(SimulatedObject.Key(GARSAREX.ArcLink.Attributes.DeviceNet.TraceBufSize));
            // Created after the edits, so Initialize sees them.
            var controller = new DeviceNetClass();
            controller.Initialize();

            Assert.True(controller.Modules[0].IsSystemInterface);
            Assert.Equal(2u, controller.ReadNumberOfTraceRecords(0));
        }

        [Fact]
        public void MqttSettingsAndTopicsAreReadAndTheCredentialsWrittenInTheirSlots()
        {
            var form1Controller = new Form1Class();
            // SetSupportsMQTT sets the SupportsMQTT flag checked next.
            form1Controller.SetSupportsMQTT();
            Assert.True(form1Controller.SupportsMQTT);
            var controller = new MQTTController();
            MQTTSettings settings = controller.ReadMQTTSettings();
            Assert.Equal("127.0.0.1", settings.Hostname);
            Assert.Equal(new[] { "Serial number", "Machine name" }, controller.Topics.Select(t => t.Name));

            // MQTT is enabled before the write, and the reread below shows it stayed enabled.
            controller.EnableMQTT(true);
            // Username, password and port are carried over from the read, so only the hostname,
            // telemetry period, fallback address and topic selection change.
            var changed = new MQTTSettings { Hostname = "127.0.10.9", Username = settings.Username, Password = settings.Password,
                                             Port = settings.Port, TelemetryPeriod = "30", IPFallback = "0.0.0.0", TopicNameSelection = 1 };
            controller.WriteMQTTSettings(changed, out bool resetRequired);

            SimulatedObject broker = First(ObjectClass.WaveForm);
            // The credentials go out as an action on the WaveForm object, so the data of its last
            // logged action is the buffer that was written.
            byte[] credentials = broker.ActionLog.Last().Item2;
            // A 198-byte buffer holds the ASCII hostname at offset 0, the username at 64 and two
            // final bytes at 196.
            Assert.Equal(198, credentials.Length);
            Assert.Equal("127.0.10.9", Encoding.ASCII.GetString(credentials, 0, 10));
            Assert.Equal("welder", Encoding.ASCII.GetString(credentials, 64, 6));
            Assert.Equal(new byte[] { 0x07, 0x5B }, credentials.Skip(196).ToArray());
            // The write reports that the machine needs a reset.
            Assert.True(resetRequired);
            MQTTSettings reread = controller.ReadMQTTSettings();
            Assert.True(reread.EnableMQTT);
            Assert.Equal("127.0.10.9", reread.Hostname);
            Assert.Equal("30", reread.TelemetryPeriod);
            Assert.Equal(1, reread.TopicNameSelection);
        }

        [Fact]
        public void ATopicChangeResetsTheMachineAndTheMqttScreenShowsTheNewTopic()
        {
            new Form1Class().SetSupportsMQTT();
            var host = new System.Windows.Forms.Form();
            // The screen is placed inside a shown window so that it loads before its handler is
            // called.
            var screen = new MQTTForm { Parent = host, Dock = System.Windows.Forms.DockStyle.Fill };
            host.Show();
            screen.Show();
            // Reads the screen's private topic combo box.
            var topics = (System.Windows.Forms.ComboBox)typeof(MQTTForm).GetField("comboTopicPath", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
            // Index 1 picks the second topic, whose value 1 is checked at the end.
            topics.SelectedIndex = 1;
            // Closes the "settings success" the screen shows before the reset.
            var answer = new System.Windows.Forms.Timer { Interval = 50 };
            // Each tick sets OK on every open modal form, which closes the success message and
            // lets the handler's call return.
            answer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = System.Windows.Forms.DialogResult.OK);
            answer.Start();
            // Invoke runs the apply handler synchronously and returns only after the modal message
            // has been closed.
            typeof(MQTTForm).GetMethod("OnApplyMQTTSettings", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, System.EventArgs.Empty });
            // Stopped afterwards, so no later modal form is closed by it.
            answer.Stop();

            // After the reset the combo box still holds the topic with value 1.
            Assert.Equal(1, ((Topic)topics.SelectedItem).Value);
            host.Close();
        }

        [Fact]
        public void TheWifiAndBluetoothNodesFollowTheEthernetModulesRadio()
        {
            var form1Controller = new Form1Class();
            form1Controller.SetHasWifi();
            form1Controller.SetHasBluetooth();
            Assert.True(form1Controller.HasWifiDevice);
            Assert.True(form1Controller.HasBluetooth);

            // Once the Ethernet object's "Wifi.GetDevice" value is removed, the next SetHasWifi
            // reports no Wi-Fi device.
            First(ObjectClass.Ethernet).Values.Remove("Wifi.GetDevice");
            form1Controller.SetHasWifi();
            Assert.False(form1Controller.HasWifiDevice);
        }

        [Fact]
        public void TheWeldersAssignedJobsAreUploadedToAJobFile()
        {
            // The AnyBus object's address is looked up on the connection and given to the class
            // before any upload.
            var anyBus = new AnyBusClass { AnybusArcLinkAddress = GARSAREXHelper.BLConnection.SearchForObject(ObjectClass.ANYBUS) };
            string file = System.IO.Path.GetTempFileName();
            Assert.Null(anyBus.UploadFromWelder(file, false, "Robot cell"));
            byte[] bytes = System.IO.File.ReadAllBytes(file);
            System.IO.File.Delete(file);
            // A 192-byte header is followed by one job: a 2-byte number and 166 bytes of data, 360
            // bytes in all.
            Assert.Equal(192 + 2 + 166, bytes.Length);
            // The job number, read at offset 192 in the machine's byte order, is 1.
            Assert.Equal(1, System.BitConverter.ToUInt16(bytes, 192));
            // The job name starts 130 bytes into the job data, at 194 + 130 = 324.
            Assert.Equal("Sim job 1", Encoding.UTF8.GetString(bytes, 194 + 130, 9));
        }

        /// <summary>The job file printed to CSV: every row of the job stands in it once, each with its limit fields.</summary>
        [Fact]
        public void AJobFilePrintedToCsvHoldsEachRowOfTheJob()
        {
            var anyBus = new AnyBusClass { AnybusArcLinkAddress = GARSAREXHelper.BLConnection.SearchForObject(ObjectClass.ANYBUS) };
            anyBus.CreateJobSettingsItemsList();
            anyBus.CreateJobSetupInfoList();
            string file = System.IO.Path.GetTempFileName();
            Assert.Null(anyBus.UploadFromWelder(file, false, "Robot cell"));
            using (var stream = System.IO.File.OpenRead(file))
            {
                var reader = new System.IO.BinaryReader(stream);
                // The first 16-bit field is skipped.
                reader.ReadUInt16();
                // The version and the 32-bit value after it are stored in the other byte order, so
                // conv_endian swaps each one.
                ushort version = Functions.conv_endian(reader.ReadUInt16());
                // The reader is left just after those eight bytes when PrintJobFile takes over.
                Assert.Null(anyBus.PrintJobFile(file, reader, Functions.conv_endian(reader.ReadUInt32()), stream, version));
            }
            // PrintJobFile writes its CSV beside the job file, under the same name with a .csv
            // extension.
            string[] rows = System.IO.File.ReadAllLines(System.IO.Path.ChangeExtension(file, "csv"));
            foreach (string item in new[] { "Strike - Time", "Start - Time", "UpSlope - WFS" })
                Assert.Equal(7, rows.Single(r => r.StartsWith(item + ",")).Split(',').Length);
        }

        /// <summary>
        /// The AnyBus screen, shown with its machine, and a control of it by name.
        /// </summary>
        private static T Control<T>(PowerWaveManager.Anybus.AnyBusForm form, string name)
        {
            // Reads a private field of the screen and casts it to T.
            return (T)typeof(PowerWaveManager.Anybus.AnyBusForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static PowerWaveManager.Anybus.AnyBusForm ShowAnyBusScreen(Form host, string tab)
        {
            // TopLevel is false so that the form can sit inside host as a child control, docked to
            // fill it.
            var form = new PowerWaveManager.Anybus.AnyBusForm(null) { TopLevel = false, Parent = host, Dock = DockStyle.Fill };
            form.Show();
            host.Show();
            // DoEvents lets loading and other pending messages run before the tab is switched.
            Application.DoEvents();
            TabControl tabs = Control<TabControl>(form, "tabControl1");
            // Setting SelectedTab raises the tab control's selection events, and the second
            // DoEvents lets whatever they queue run.
            tabs.SelectedTab = Control<TabPage>(form, tab);
            Application.DoEvents();
            return form;
        }

        /// <summary>The AnyBus settings and the Bluetooth radio, as their screens write and read them.</summary>
        [Fact]
        public void AnyBusAndBluetoothSettingsReadBack()
        {
            int anybus = GARSAREXHelper.BLConnection.SearchForObject(ObjectClass.ANYBUS);
            // The node address starts at 12 in the simulation.
            Assert.Equal(12, ReadAnyBus.GetEEProfiBusNodeAddress(anybus));
            // The node address is written through the generic byte writer and the other two
            // settings through the AnyBus write helpers.
            WriteHelpers.WriteByteAttribute(anybus, (int)GARSAREX.ArcLink.Attributes.Anybus.PROFIBUSNodeAddress, 14);
            WriteAnyBus.WriteWFSUserAdjHigh(anybus, 3);
            WriteAnyBus.WriteWireStickCheckEnabled(anybus, true);
            Assert.Equal(new[] { 14, 3 }, new[] { (int)ReadAnyBus.GetEEProfiBusNodeAddress(anybus), ReadAnyBus.GetWFSUserAdjHigh(anybus) });
            Assert.True(ReadAnyBus.GetWireStickCheckEnabled(anybus));

            var radio = new BlueToothModuleClass
            {
                WiFiObjectId = GARSAREXHelper.BLConnection.SearchForObject(ObjectClass.wifi),
                UserInterfaceObjectId = GARSAREXHelper.BLConnection.SearchForObject(ObjectClass.ui),
                BlueToothEnabled = false,
                S1_UI_LockedOut = true,
            };
            // The settings go to the Wi-Fi and user interface objects found above.
            radio.WriteConfigSettingsToMachine(radio.WiFiObjectId, -1, radio.UserInterfaceObjectId, true);
            // A fresh object carries only the two ids, so the values below come from
            // GetModuleStatusAttribute3 and not from radio.
            var reread = new BlueToothModuleClass { WiFiObjectId = radio.WiFiObjectId, UserInterfaceObjectId = radio.UserInterfaceObjectId };
            reread.GetModuleStatusAttribute3();
            Assert.False(reread.BlueToothEnabled);
            Assert.True(reread.S1_UI_LockedOut);
        }

        [Fact]
        public void TheJobListShowsAnAssignedJobWithItsWeldModesColumns()
        {
            using (var host = new Form())
            {
                var form = ShowAnyBusScreen(host, "tabJobSetup");
                // GetJobStatus fills the class's JobItems, read below through the private field.
                form.GetJobStatus();

                string[] row = Control<AnyBusClass>(form, "anyBusClass").JobItems[0].SubItems;
                Assert.Equal("OK", row[1]);
                // The name is padded with NUL characters, which are trimmed before comparing.
                Assert.Equal("Sim job 1", row[2].TrimEnd('\0'));
                Assert.Equal(new[] { "5", "GMAW", "FE" }, row.Skip(3).Take(3));
                Assert.Equal("Ar-Mix", row[9]);
            }
        }

        [Fact]
        public void AJobGotFromTheWelderIsSavedIntoTheLoadedJobFile()
        {
            string file = System.IO.Path.GetTempFileName();
            using (var host = new Form())
            {
                var form = ShowAnyBusScreen(host, "tabJobSetup");
                // The upload puts job 1 into the file, which is then entered as the screen's
                // loaded job file.
                Assert.Null(Control<AnyBusClass>(form, "anyBusClass").UploadFromWelder(file, false, "Robot cell"));
                Control<TextBox>(form, "txt_JobFileName").Text = file;
                Control<Button>(form, "btn_GetJob").PerformClick();
                // The number 6 is set before saving, and the second record carries it.
                Control<NumericUpDown>(form, "ud_SJTF").Value = 6;
                // Closes the "Copy Done" the screen shows.
                var answer = new Timer { Interval = 50 };
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                answer.Start();
                // PerformClick runs the save synchronously, while the timer closes the message
                // that follows it.
                Control<Button>(form, "btn_save_job_to_file").PerformClick();
                answer.Stop();
            }
            byte[] bytes = System.IO.File.ReadAllBytes(file);
            System.IO.File.Delete(file);
            // Two 168-byte records follow the 192-byte header, 528 bytes in all; each record is a
            // 2-byte number plus 166 bytes of data.
            Assert.Equal(192 + 2 * 168, bytes.Length);
            // Job 1 from the upload stays first, and the saved job follows under 6.
            Assert.Equal(new[] { 1, 6 }, new[] { System.BitConverter.ToUInt16(bytes, 192), System.BitConverter.ToUInt16(bytes, 192 + 168) }.Select(n => (int)n));
            // The second record's name, at 192 + 168 + 2 + 130 = 492, is the job got from the
            // welder.
            Assert.Equal("Sim job 1", Encoding.UTF8.GetString(bytes, 192 + 168 + 2 + 130, 9));
        }

        [Fact]
        public void AGroupNamedAndGivenJobsOnTheGroupsTabIsListed()
        {
            using (var host = new Form())
            {
                var form = ShowAnyBusScreen(host, "tabGroups");
                Control<NumericUpDown>(form, "ud_Group_Number").Value = 2;
                Control<TextBox>(form, "txt_GroupName").Text = "Weld line B";
                Control<Button>(form, "btn_Set_GroupName").PerformClick();
                // Job 7 is set, then 12, then 7 is cleared, so only job 12 is left in group 2.
                foreach (var step in new[] { Tuple.Create(7, "btn_Set_Group_Job_Number"), Tuple.Create(12, "btn_Set_Group_Job_Number"), Tuple.Create(7, "btn_Clear_Group_Job_Number") })
                {
                    Control<NumericUpDown>(form, "ud_Group_Job_Number").Value = step.Item1;
                    Control<Button>(form, step.Item2).PerformClick();
                }

                ListView groups = Control<ListView>(form, "lv_Jobs_in_Group");
                // Group 1's name is NUL-padded, so NUL characters and spaces are trimmed; group
                // 2's cells only have spaces trimmed.
                Assert.Equal(new[] { "01", "Robot cell", "1" }, groups.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text.Trim('\0', ' ')));
                Assert.Equal(new[] { "02", "Weld line B", "12" }, groups.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text.Trim()));
                // The list holds 100 rows, not only the two checked.
                Assert.Equal(100, groups.Items.Count);
            }
        }

        [Fact]
        public void TheGroupsUploadedToAFileAreRestoredToTheWelder()
        {
            var anyBus = new AnyBusClass { AnybusArcLinkAddress = GARSAREXHelper.BLConnection.SearchForObject(ObjectClass.ANYBUS) };
            // The group list is built before the groups are written to the stream.
            anyBus.CreateJobsInGroupList();
            string file = System.IO.Path.GetTempFileName();
            // Disposing the writer closes the file before it is reopened for reading.
            using (var writer = new System.IO.BinaryWriter(System.IO.File.Create(file)))
                anyBus.GroupsToFileWriteToStream(writer, "Robot cell groups");
            // Group 1 emptied on the welder, as the Groups tab's Delete does.
            var emptied = new byte[159];
            // Byte 0 holds group number 1, and every byte after the second stays zero.
            emptied[0] = 1;
            emptied[1] = 0xEA;
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.Action.AnybusAction522(anyBus.AnybusArcLinkAddress, emptied);
            anyBus.GetAllGroupInformation();
            // After that action, group 1's job column reads empty.
            Assert.Equal("", anyBus.groupItems[0].SubItems[2]);

            using (var reader = new System.IO.BinaryReader(System.IO.File.OpenRead(file)))
            {
                // The file starts with the 16-bit value 0x454C.
                Assert.Equal(0x454C, reader.ReadUInt16());
                // The next six bytes are skipped, which leaves the reader at the data
                // GroupsToWelder reads.
                reader.ReadBytes(6);
                anyBus.GroupsToWelder(reader);
            }
            System.IO.File.Delete(file);
            // Rereading shows group 1's name and job restored from the file.
            anyBus.GetAllGroupInformation();

            Assert.Equal("Robot cell", anyBus.groupItems[0].SubItems[1].TrimEnd('\0'));
            Assert.Equal("1", anyBus.groupItems[0].SubItems[2]);
        }

        [Fact]
        public void TheAutomationInterfacesJobsAreImportedFromTheMachine()
        {
            var jobs = new JobMemoriesClass(0, 0, null);
            jobs.Initialize();
            jobs.SetSelectedJobModeControllerModule(0);
            jobs.ReadJobMemories();
            // Module 0 is chosen before the memories are read and memory 0 after, so
            // SelectedMemory is set from the read list.
            jobs.SetSelectedJobMemory(0);

            Assert.Equal("Robot job 1", jobs.SelectedMemory.name);
            // The weld wire feed speed parameter is found by its id, and Single fails if it
            // appears more or fewer times than once.
            Assert.Equal(350, jobs.SelectedMemory.parameters.Single(p => p.paramID == (byte)GARSAREX.UserInterface.HMIMemoryParameters.WeldWFS).value);
        }

        [Fact]
        public void TheSequenceMemoryListsTheSequencersGroupAAttributesWithTheirStateValues()
        {
            var deviceNet = new DeviceNetClass();
            deviceNet.Initialize();
            int sequencer = deviceNet.Modules[0].WeldSequencerObject;
            // The DeviceNet module's sequencer object is the simulation's first WeldSequencer
            // object.
            Assert.Equal(First(ObjectClass.WeldSequencer).Id, sequencer);

            var memory = new WeldSequenceMemoryFormClass();
            // Only ids from 0x8000 up to, but not including, 0x9000 are kept, each turned into a
            // sequencer attribute before SetAttributesToRead fills in its per-state values.
            memory.AttributesToRead.AddRange(memory.GetAttributes(sequencer).Where(id => id >= 0x8000 && id < 0x9000).Select(id => memory.GetSequencerAttribute(sequencer, id)));
            memory.SetAttributesToRead(sequencer);

            // The names keep the order in which GetAttributes returned the ids.
            Assert.Equal(new[] { "State Enable", "Weld Mode", "Wire Feed Speed" }, memory.AttributesToRead.Select(a => a.Name));
            // Values is indexed by the state's int value, and the wire feed speed reads 300 in the
            // weld state.
            Assert.Equal("300", memory.AttributesToRead[2].Values[(int)WeldSeqState.Weld]);
            // StateEnable is indexed the same way.
            Assert.False(memory.StateEnable[(int)WeldSeqState.Starting]);
        }

        [Fact]
        public void AWeldModeChosenForAStateInTheSequenceMemoryIsReadBackInThatState()
        {
            var deviceNet = new DeviceNetClass();
            deviceNet.Initialize();
            int sequencer = deviceNet.Modules[0].WeldSequencerObject;
            var memory = new WeldSequenceMemoryFormClass();
            // Group A's weld mode, as the screen picks the row it edits through the weld mode list.
            memory.AttributesToRead.Add(memory.GetSequencerAttribute(sequencer, memory.GetAttributes(sequencer).Single(id => id == 0x8010)));

            // Writes "10" for the weld state of the one attribute in the list.
            memory.SetWeldMode(sequencer, 0, "10", WeldSeqState.Weld);
            // Rereads the per-state values after the write.
            memory.SetAttributesToRead(sequencer);

            Assert.Equal("10", memory.AttributesToRead[0].Values[(int)WeldSeqState.Weld]);
            // The start state still reads 5, so only the weld state changed.
            Assert.Equal("5", memory.AttributesToRead[0].Values[(int)WeldSeqState.Start]);
        }
    }
}
