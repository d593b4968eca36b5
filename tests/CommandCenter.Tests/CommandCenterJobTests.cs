/*
 * Runs Command Center's jobs end to end through SubArcMachine, SetpointsForm, ChartsForm,
 * COldArcData and CommandCenterPrefs, with Form1 supplying only the fields those jobs read. Each
 * test connects the arcs it needs through Connect, which opens the UDP connection, lists the arc
 * in form.masters, finds its objects and reads its weld modes; Dispose later disconnects
 * everything in masters. Tests then switch outputs, write setpoints, read status, and round-trip
 * settings and trace files through XML, legacy text and the registry, asserting on the values the
 * machines hand back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using CommandCenter;
using GARSAREX;
using GARSAREX.ArcLink;
using Xunit;

namespace CommandCenter.Tests
{
    /// <summary>
    /// One test a job of Command Center, through its own classes as Form1 joins them, against the
    /// simulated machines of the cell (arcs at 127.0.4.1 and 127.0.4.2, carriage at 127.0.4.11), and
    /// the old-system arc of SubArcCellConfig's cell (127.0.2.3).
    /// </summary>
    public class CommandCenterJobTests : IDisposable
    {
        private readonly Form1 form;

        /// <summary>
        /// xUnit builds a new instance for each test and calls Dispose after it, so the Reset here
        /// and the one in Dispose bracket every test.
        /// </summary>
        public CommandCenterJobTests()
        {
            SimulatedMachine.Reset();
            // Form1's own constructor shows dialogs; the jobs below need only its fields.
            form = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
            // passiveMode false lets the jobs switch outputs; StartAndStop flips it to check the
            // other side.
            form.prefs = new CommandCenterPrefs { passiveMode = false };
            form.masters = new List<SubArcMachine>();
        }

        public void Dispose()
        {
            // Only arcs in masters are disconnected here, so a connection opened outside it has to
            // be closed by its own test.
            foreach (SubArcMachine mach in form.masters)
                mach.cnx.Disconnect(false);
            SimulatedMachine.Reset();
        }

        /// <summary>Connects one arc the way btnConnect_Click does.</summary>
        private SubArcMachine Connect(string address)
        {
            SubArcMachine mach = new SubArcMachine(form) { IPAddress = address };
            mach.cnx = new GARSAREX_UdpConnection(mach.IPAddress, false, false);
            mach.cnx.Connect();
            // Listed in masters before RealizeObjects so that, if finding the objects throws,
            // Dispose still disconnects the connection.
            form.masters.Add(mach);
            // RealizeObjects finds the arc's objects before UpdateModeInfo reads its weld modes,
            // the order the tests below rely on.
            mach.RealizeObjects();
            mach.UpdateModeInfo();
            return mach;
        }

        [Fact]
        public void Start_PreferencesComeBackSaved()
        {
            CommandCenterPrefs saved = new CommandCenterPrefs();
            // The registry holds the real preferences; they are read first and written back in
            // finally, so the test leaves them as it found them.
            saved.RestoreFromRegistry();
            try
            {
                CommandCenterPrefs prefs = new CommandCenterPrefs { passiveMode = false, coldInchSpeed = 42, pipeID = "P-7", logStyle = CommandCenterPrefs.LogStyle.FixedWelds };
                prefs.SaveToRegistry();
                // A fresh instance is restored so the asserted values can only have come from the
                // registry, not from prefs.
                CommandCenterPrefs restored = new CommandCenterPrefs();
                restored.RestoreFromRegistry();
                Assert.False(restored.passiveMode);
                Assert.Equal(42, restored.coldInchSpeed);
                Assert.Equal("P-7", restored.pipeID);
                Assert.Equal(CommandCenterPrefs.LogStyle.FixedWelds, restored.logStyle);
            }
            finally
            {
                saved.SaveToRegistry();
            }
        }

        [Fact]
        public void Connect_FindsTheArcObjectsAndRefusesAMachineWithoutThem()
        {
            SubArcMachine mach = Connect("127.0.4.1");
            Assert.False(mach.oldSystem);
            // An object number stays -1 when not found; after a successful connect all three are
            // set.
            Assert.NotEqual(-1, mach.objWS);
            Assert.NotEqual(-1, mach.objWC);
            Assert.NotEqual(-1, mach.objWD);
            // The arc reports three weld modes and is on mode 50.
            Assert.Equal(3, mach.weldModeInfo.Count);
            Assert.Equal(50, mach.currentWeldMode.modeNumber);
            mach.UpdateData();
            Assert.Equal(33.0, mach.Workpoint.value[(int)WeldSeqState.Weld], 3);

            // The travel carriage has no weld sequencer: connecting to it as an arc is refused.
            SubArcMachine carriage = new SubArcMachine(form) { IPAddress = "127.0.4.11" };
            carriage.cnx = new GARSAREX_UdpConnection(carriage.IPAddress, false, false);
            carriage.cnx.Connect();
            // RealizeObjects throws ApplicationException with a message saying the object was not
            // found.
            ApplicationException error = Assert.Throws<ApplicationException>(() => carriage.RealizeObjects());
            Assert.Contains("object not found", error.Message);

            // No machine answers at an unused address.
            Assert.Throws<ServerException>(() => new GARSAREX_UdpConnection("127.0.4.20", false, false).Connect());
        }

        [Fact]
        public void StartAndStop_ArcsWeldAndStopAllOutputsStopsThem()
        {
            SubArcMachine mach = Connect("127.0.4.1");
            // SetOutput(true) starts the arc; UpdateData must run before arcStatus, amps and volts
            // show the change.
            mach.SetOutput(true);
            mach.UpdateData();
            Assert.Equal(1, mach.arcStatus);
            Assert.Equal(675.0, mach.amps, 3);
            Assert.Equal(33.2, mach.volts, 3);

            // An arc not yet connected is passed over and the others still stop.
            form.masters.Insert(0, new SubArcMachine(form));
            form.StopAllOutputs();
            form.masters.RemoveAt(0);
            mach.UpdateData();
            Assert.Equal(0, mach.arcStatus);
            Assert.Equal(0.0, mach.amps, 3);

            // In passive mode the program never switches outputs.
            mach.SetOutput(true);
            // With passiveMode true, StopAllOutputs leaves the arc on, so arcStatus is still 1
            // after the refresh.
            form.prefs.passiveMode = true;
            form.StopAllOutputs();
            mach.UpdateData();
            Assert.Equal(1, mach.arcStatus);
        }

        [Fact]
        public void OldSystemArc_SetpointsStartAndStopGoThroughItsArcObject()
        {
            // The old-system arc of the sub-arc cell that SubArcCellConfig sets up.
            SubArcMachine mach = Connect("127.0.2.3");
            // This address answers as an old-system arc, which Connect reaches through the same
            // calls as a new-system one.
            Assert.True(mach.oldSystem);
            Assert.Equal(50, mach.currentWeldMode.modeNumber);
            mach.Workpoint.WriteValue("34", WeldSeqState.Weld);
            mach.Workpoint.UpdateValues();
            Assert.Equal(34.0, mach.Workpoint.value[(int)WeldSeqState.Weld], 3);
            // Writing 34 to the weld state takes effect while the state after it keeps its 32.
            Assert.Equal(32.0, mach.Workpoint.value[(int)WeldSeqState.Weld + 1], 3);

            mach.SetOutput(true);
            mach.UpdateData();
            Assert.Equal(1, mach.arcStatus);
            // Its current reads 650 A once the output is on, against 675 A on the new-system arc.
            Assert.Equal(650.0, mach.amps, 3);
            // StopAllOutputs reaches it through masters like any other arc.
            form.StopAllOutputs();
            mach.UpdateData();
            Assert.Equal(0, mach.arcStatus);
        }

        [Fact]
        public void Setpoints_WorkpointIsWrittenPerStateAndLimitsAreEnforced()
        {
            SubArcMachine mach = Connect("127.0.4.1");
            mach.Workpoint.WriteValue("35.5", WeldSeqState.Weld);
            mach.Workpoint.UpdateValues();
            // Writing the weld state also writes the state paired with it.
            Assert.Equal(35.5, mach.Workpoint.value[(int)WeldSeqState.Weld], 3);
            Assert.Equal(35.5, mach.Workpoint.value[(int)WeldSeqState.Weld - 1], 3);
            // The state after weld keeps the 33 it started with.
            Assert.Equal(33.0, mach.Workpoint.value[(int)WeldSeqState.Weld + 1], 3);

            // 50 is outside the 15 to 45 range the arc allows, so WriteValue throws ArcLinkError
            // with that range in customMessage.
            ArcLinkError error = Assert.Throws<ArcLinkError>(() => mach.Workpoint.WriteValue("50", WeldSeqState.Weld));
            Assert.Contains("between 15 and 45", error.customMessage);
        }

        [Fact]
        public void Setpoints_ARowIsWrittenToTheStateItNames()
        {
            SubArcMachine mach = Connect("127.0.4.1");
            mach.UpdateData();
            SetpointsForm setpoints = new SetpointsForm(form, mach, 0);
            try
            {
                // Field reads private controls by name; each row's Tag holds the WeldSeqState the
                // row stands for, which SelectState takes.
                ListView rows = (ListView)Field(setpoints, "lstStates");
                ListViewItem upslope = rows.Items.Cast<ListViewItem>().Single(row => row.Text == "Upslope");
                setpoints.SelectState((WeldSeqState)upslope.Tag);
                ((TextBox)Field(setpoints, "txtWorkpoint")).Text = "36";
                ((TextBox)Field(setpoints, "txtTimer")).Text = "700";
                // The Apply handler is private, so it is invoked by reflection with a null sender.
                typeof(SetpointsForm).GetMethod("btnApply_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setpoints, new object[] { null, EventArgs.Empty });

                // Form1 files a legacy set's "UpSlope Timer" under state 5, "Starting Timer" under 4.
                mach.Workpoint.UpdateValues();
                // Timers are read for the states the mask covers, indexed by state number like
                // Workpoint.value.
                short[] timers = mach.cnx.ReadShortAttributeStateFanout(mach.objWS, mach.stateTimerAttr, (WeldSeqStateMask)0x3FFF);
                Assert.Equal(36.0, mach.Workpoint.value[5], 3);
                Assert.Equal(700, timers[5]);
                // State 4 keeps its 33 and 500, so the row wrote only to the state its Tag names.
                Assert.Equal(33.0, mach.Workpoint.value[4], 3);
                Assert.Equal(500, timers[4]);
                // The row's second column shows the new workpoint after Apply.
                Assert.Equal("36", upslope.SubItems[1].Text);
            }
            finally
            {
                setpoints.Dispose();
            }
        }

        [Fact]
        public void Setpoints_ABadValueIsReportedAndTheArcsWeldOn()
        {
            SubArcMachine mach = Connect("127.0.4.1");
            mach.SetOutput(true);
            mach.UpdateData();
            SetpointsForm setpoints = new SetpointsForm(form, mach, 0);
            // Each bad value is reported in a dialog, which is answered.
            int reported = 0;
            // Every 50 ms each open modal form gets OK and is counted, so each error dialog closes
            // without a user.
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { f.DialogResult = DialogResult.OK; reported++; });
            answer.Start();
            try
            {
                TextBox workpoint = (TextBox)Field(setpoints, "txtWorkpoint");
                TextBox timer = (TextBox)Field(setpoints, "txtTimer");
                MethodInfo apply = typeof(SetpointsForm).GetMethod("btnApply_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // 'abc' is not a number and 70000 is a bad timer value; each Apply raises one
                // dialog, which is why reported must reach 2.
                workpoint.Text = "abc";
                apply.Invoke(setpoints, new object[] { null, EventArgs.Empty });
                workpoint.Text = "36";
                timer.Text = "70000";
                apply.Invoke(setpoints, new object[] { null, EventArgs.Empty });

                Assert.Equal(2, reported);
                // The bad values neither drop the arc from masters nor stop it, and the workpoint
                // stays at its starting 33.
                Assert.Same(mach, form.masters.Single());
                mach.UpdateData();
                Assert.Equal(1, mach.arcStatus);
                mach.Workpoint.UpdateValues();
                Assert.Equal(33.0, mach.Workpoint.value[(int)WeldSeqState.Weld], 3);
            }
            finally
            {
                answer.Dispose();
                setpoints.Dispose();
            }
        }

        private static object Field(object owner, string name)
        {
            // If no private instance field has that name, GetField returns null and the GetValue
            // call throws NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void Status_AFaultedArcIsReportedAndAStopResetsIt()
        {
            SubArcMachine arc1 = Connect("127.0.4.1");
            SubArcMachine arc2 = Connect("127.0.4.2");
            arc1.UpdateData();
            arc2.UpdateData();
            Assert.False(arc1.faulted);
            // The second arc comes up faulted, and the first entry of its event log carries code
            // 0x21.
            Assert.True(arc2.faulted);
            Assert.Equal(0x21, arc2.cnx.ReadEventLog(arc2.objWS)[0].Code);

            // SetOutput(false) clears the fault, as the next refresh shows.
            arc2.SetOutput(false);
            arc2.UpdateData();
            Assert.False(arc2.faulted);
        }

        [Fact]
        public void SaveAndRestore_AnArcFileBringsTheSettingsBack()
        {
            SubArcMachine mach = Connect("127.0.4.1");
            SubArcSettings settings = new SubArcSettings();
            settings.arcs.Add(mach.SaveXmlSettings());
            StringWriter saved = new StringWriter();
            // The snapshot is serialized before the workpoint and mode change, so restoring it
            // must undo both.
            new XmlSerializer(typeof(SubArcSettings)).Serialize(saved, settings);

            mach.Workpoint.WriteValue("40", WeldSeqState.Weld);
            mach.SetWeldMode(52);

            SubArcSettings restored = (SubArcSettings)new XmlSerializer(typeof(SubArcSettings)).Deserialize(new StringReader(saved.ToString()));
            // values is rebuilt from attrValue, one comma-separated entry per state, before the
            // restore.
            foreach (SubArcSettings.SingleArcSettingsSeqAttr seqAttr in restored.arcs[0].seqAttributes)
                seqAttr.values = seqAttr.attrValue.Split(',');
            mach.RestoreXmlSettings(restored.arcs[0]);
            mach.Workpoint.UpdateValues();
            // Mode 52 and workpoint 40 are back to the saved 50 and 33.
            Assert.Equal(50, mach.ReadWeldMode());
            Assert.Equal(33.0, mach.Workpoint.value[(int)WeldSeqState.Weld], 3);
        }

        [Fact]
        public void ConvertOldSettingsFile_ReadsTheLegacyArcAndPhaseGeneratorFiles()
        {
            SubArcMachine mach = Connect("127.0.4.1");
            // The phase generator shares the arc's address and connection, so its writes are read
            // back through mach.cnx; the carriage gets its own connection, closed in finally since
            // it is not in masters.
            form.phaseGen = new SubArcPhaseGenerator { IPAddress = mach.IPAddress, cnx = mach.cnx };
            form.phaseGen.RealizeObjects();
            form.travelCarriage = new SubArcTravelCarriage { IPAddress = "127.0.4.11", cnx = new GARSAREX_UdpConnection("127.0.4.11", false, false) };
            form.travelCarriage.cnx.Connect();
            form.travelCarriage.RealizeObjects();
            string file = Path.Combine(Path.GetTempPath(), "cc-test-" + Guid.NewGuid().ToString("N") + ".arc1");
            // ConvertOldSettingsFile is expected to find the .pg file beside the arc file under
            // the same name.
            string pg = Path.ChangeExtension(file, ".pg");
            File.WriteAllLines(file, new[] { "Weld Mode,51", "Workpoint,330", "Strike Workpoint,300" });
            File.WriteAllLines(pg, new[] { "PG=Bal A,55", "TC=Desired Travel Speed,44" });
            try
            {
                SubArcSettings settings = form.ConvertOldSettingsFile(file);
                Assert.Equal("51", settings.arcs[0].attributes.Find(a => a.attrName == "Weld Mode").attrValue);
                SubArcSettings.SingleArcSettingsSeqAttr workpoint = settings.arcs[0].seqAttributes.Find(a => a.attrName == "Workpoint");
                // Strike Workpoint fills states 3 and 4 of the converted sequence attribute and
                // Workpoint fills state 5.
                Assert.Equal("300", workpoint.values[3]);
                Assert.Equal("300", workpoint.values[4]);
                Assert.Equal("330", workpoint.values[5]);

                // Restored as btnRestoreSettings_Click does, the .pg file's values reach the machines.
                form.phaseGen.RestoreXmlSettings(settings);
                form.travelCarriage.RestoreXmlSettings(settings);
                Assert.Equal("55", mach.cnx.ReadAttribute(form.phaseGen.objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.Bal_A));
                // UpdateData must run before desiredTravelSpeed shows the 44 from the .pg file.
                form.travelCarriage.UpdateData();
                Assert.Equal(44.0, form.travelCarriage.desiredTravelSpeed, 3);
            }
            finally
            {
                form.travelCarriage.cnx.Disconnect(false);
                File.Delete(file);
                File.Delete(pg);
            }
        }

        [Fact]
        public void ArcData_TextRoundTripKeepsThePointsAndLogNamesCarryThePipeId()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cc-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                List<SubArcDataPoint> points = new List<SubArcDataPoint>();
                // Three one-arc points with amps 600, 601 and 602, so the last one read back must
                // be 602.
                for (int i = 0; i < 3; i++)
                {
                    SubArcDataPoint p = new SubArcDataPoint(1);
                    p.arc[0].a = 600 + i;
                    p.arc[0].v = 32.5;
                    p.arc[0].wfs = 80;
                    points.Add(p);
                }
                string arcdata = Path.Combine(dir, "trace.arcdata");
                using (StreamWriter w = new StreamWriter(arcdata))
                    new XmlSerializer(typeof(List<SubArcDataPoint>)).Serialize(w, points);

                COldArcData toText = new COldArcData();
                toText.LoadFromFile(arcdata);
                string txt = Path.Combine(dir, "trace.txt");
                Assert.True(toText.WriteToFreakinFile(txt, toText.getFileModeCreate()));

                COldArcData fromText = new COldArcData();
                int headerType;
                // testForHeaderType reports which header the text carries, and that picks the
                // reader on the next line.
                Assert.True(fromText.testForHeaderType(txt, out headerType));
                // As mnuTxtToArcData reads it: by the header the text file carries.
                Assert.True(headerType == fromText.getCPlusPlusHeaderType() ? fromText.ReadTheFreakinTxtFile(txt) : fromText.readChartsFormTxtFile(txt));
                List<SubArcDataPoint> back = fromText.getXMLpoints();
                Assert.Equal(602.0, back[back.Count - 1].arc[0].a, 3);

                // The charts screen's own text trace, six arcs with the travel speed, reads back.
                form.prefs.showTravelControls = true;
                using (ChartsForm charts = new ChartsForm(form))
                {
                    for (int n = 0; n < 3; n++)
                    {
                        SubArcDataPoint six = new SubArcDataPoint(6);
                        for (int i = 0; i < 6; i++)
                            six.arc[i].a = 500 + 10 * n + i;
                        six.arc[0].tr = 25;
                        charts.points.Add(six);
                    }
                    charts.SaveToNewFormatFile(Path.Combine(dir, "charts.arcdata"));
                }
                // SaveToNewFormatFile writes a .csv beside the .arcdata, and that text is what is
                // read back with the charts header.
                string csv = Path.Combine(dir, "charts.arcdata.csv");
                COldArcData fromCharts = new COldArcData();
                Assert.True(fromCharts.testForHeaderType(csv, out headerType));
                Assert.Equal(fromCharts.getChartsHeaderType(), headerType);
                Assert.True(fromCharts.readChartsFormTxtFile(csv));
                Assert.Equal(525.0, fromCharts.getXMLpoints()[fromCharts.getXMLpoints().Count - 1].arc[5].a, 3);
            }
            finally
            {
                Directory.Delete(dir, true);
            }

            CommandCenterPrefs prefs = new CommandCenterPrefs { logFilePrefix = "Cell", pipeID = "PIPE-42", logFileDate = false, logFileTime = false };
            // With date and time off the name is the prefix, an underscore, the pipe ID and
            // .arcdata.
            Assert.Equal("Cell_PIPE-42.arcdata", prefs.GetLogFileName());
        }

        [Fact]
        public void Preferences_MetricDisplayConvertsBothWays()
        {
            CommandCenterPrefs prefs = new CommandCenterPrefs { metric = true, stateTimerSeconds = true };
            // With metric on, 10 inches shows as 0.254 (10 × 0.0254) in meters, and the reverse
            // conversion gives 10 back.
            Assert.Equal(0.254, prefs.FromSystemToMaybeMetric(10, Units.Inches), 6);
            Assert.Equal(10, prefs.FromMaybeMetricToSystem(0.254, Units.Inches), 4);
            // stateTimerSeconds shows 1500 ms as 1.5 s, while volts pass through unchanged.
            Assert.Equal(1.5, prefs.FromSystemToMaybeMetric(1500, Units.Milliseconds), 6);
            Assert.Equal(Units.Meters, prefs.FromSystemToMaybeMetric(Units.Inches));
            Assert.Equal(35.0, prefs.FromSystemToMaybeMetric(35, Units.Volts), 6);
        }
    }
}
