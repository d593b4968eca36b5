/*
 * Main window of the welding cell controller. It reads a cell file that lists one or more master
 * machines, a phase generator and an optional travel carriage, opens a UDP connection to each, and
 * builds a control, setpoints, balance and status panel for every arc. All handlers share the
 * masters list, phaseGen, travelCarriage, the per-device counts taken from the file, and prefs.
 * Startup runs the constructor, which may reconnect to the remembered cell file, and then a
 * one-shot timer that opens the connect dialog unless auto-restore is on. Errors go through
 * HandleError overloads that show a message and, for severe cases, stop outputs and tear the
 * session down through DestroyEverything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Security;
using System.Security.Principal;
using Microsoft.Win32;
using CommandCenter.Resources;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace CommandCenter
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Counts clicks of the main start button in two-click mode. The second click turns outputs
        /// on and a third resets the count without acting. The timeout timer and the stop handler
        /// set it back to zero.
        /// </summary>
        public int StartButtonClicks = 0;
        /// <summary>
        /// Receives every Debug trace line through debugListener for the life of the process and
        /// keeps growing. The collect-data command writes its whole content to a file in the
        /// collection folder.
        /// </summary>
        private MemoryStream debugStream = null;
        private TraceListener debugListener = null;
        /// <summary>
        /// Channel names read from weldviewconfig.ini. When the list is non-empty, every connect
        /// also configures and starts data acquisition on the channels that exist on each device,
        /// matched by name without regard to case.
        /// </summary>
        private List<string> debugWeldDaqChannels = null;
        /// <summary>
        /// Sample frequency from the ini, passed on as uint. It stays 0 when the ini has no
        /// frequency line or when the value fails to parse.
        /// </summary>
        private int debugWeldDaqFrequency = 0;

        #region Private members

        /// <summary>
        /// One entry per master in the cell file, in file order. The list index doubles as the arc
        /// number, the reference phase and the tab index on each of the three per-arc tab controls,
        /// so the list must not be reordered while connected.
        /// </summary>
        public List<SubArcMachine> masters;

        /// <summary>
        /// Holds the result of hasConfigChanged, which is true only when the auto-restore settings
        /// file has a different arc count from masters. autoRestore restores settings, and AutoSave
        /// writes them, only while this is false.
        /// </summary>
        bool arcsfileConfigValid = true;

        /// <summary>
        /// Wraparound flag handed to data acquisition. It is true unless the ini sets a wraparound
        /// line that parses as false.
        /// </summary>
        bool debugWeldDaqWraparound = true;

        #endregion

        #region Win32 API declarations

        /// <summary>
        /// Used by AdjustControlFormFonts to freeze drawing of this window while fonts and panel
        /// positions change. Passing IntPtr.Zero in its finally block releases the lock.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        #endregion

        #region Public members

        /// <summary>
        /// Replaced by a new instance in every DestroyEverything call, so an earlier reference to
        /// it is no longer the object this form uses after a reconnect.
        /// </summary>
        public SubArcPhaseGenerator phaseGen;
        public SubArcTravelCarriage travelCarriage;
        /// <summary>
        /// Set while reading the cell file: mastersCount rises by one per master, and the other two
        /// become 1 when their element is present. AutoSave compares them with what it is about to
        /// write before it writes.
        /// </summary>
        public int mastersCount = 0, phaseGenCount = 0, travelCarriageCount = 0;

        public CommandCenterPrefs prefs;
        ChartsForm chartsForm;
				/// <summary>
				/// Index of the arc last chosen on any per-arc tab control. Switching main tabs
				/// selects this index on the setpoints, balance or status control, so all three
				/// follow the same arc.
				/// </summary>
				public int selectedArcNumber;

        /// <summary>
        /// Reentry guards shared by all HandleError overloads. While a severe handler tears the
        /// session down, every other error call returns at once; nonsevere calls also block each
        /// other.
        /// </summary>
        public static bool handlingNonsevereError;
        public static bool handlingSevereError;
        /// <summary>
        /// Set by the error handlers when auto-restore is on. The next connect started by a real
        /// click then opens the restore-settings dialog and clears the flag.
        /// </summary>
        public static bool performConnectAutoRestore;
        #endregion

        #region Constructor
        public Form1()
        {
            InitializeComponent();
            this.Text = Application.ProductName;
            masters = new List<SubArcMachine>();
            phaseGen = new SubArcPhaseGenerator();
            travelCarriage = new SubArcTravelCarriage();
            mastersCount = 0;
            phaseGenCount = 0;
            travelCarriageCount = 0;
            // The charts window is embedded as a docked child of the charts tab. mnuOpenTrace
            // creates separate top-level instances of the same class for saved traces.
            chartsForm = new ChartsForm(this);
            chartsForm.Parent = this.tabPageCharts;
            chartsForm.Dock = DockStyle.Fill;
            chartsForm.Visible = true;

            // Preferences load before ApplySettings and before AutoRestoreArcsFile, which reads
            // prefs.arccfgAutoRestore to decide whether to reconnect.
            prefs = new CommandCenterPrefs();
            prefs.RestoreFromRegistry();
            ApplySettings();
            
            // From here on every Debug trace line accumulates in memory until the process exits.
            // Collect data writes the accumulated text to a file but does not clear the stream.
            debugStream = new MemoryStream();
            debugListener = new TextWriterTraceListener(debugStream);
            Debug.Listeners.Add(debugListener);

            debugWeldDaqChannels = new List<string>();

            string arcsFilePath;
            
            // With auto-restore on, this connects immediately through restoreAll, either to the
            // remembered cell file or to one the user picks now. It returns the path it used, or
            // an empty string when auto-restore is off.
            arcsFilePath = AutoRestoreArcsFile();
            CAutoRestore autorest   = new CAutoRestore();
            
            // Records the cell file path only when one was remembered or chosen. An empty string
            // or null leaves the stored name as it was.
            if((arcsFilePath != null) && (arcsFilePath != "") )	//check that the real path name is not null 
            autorest.setArcsFileName(arcsFilePath);

            // With auto-restore on, settings are pushed to the arcs only when none is welding,
            // faulted or touch sensing. Otherwise only the arc-count check runs, so active arcs
            // are not reconfigured.
            if (autorest.getAutoRestoreState())
            {
                if (!anyArcsWelding())
                {
                    autoRestore(ref autorest);
                }//all the arcs are at IDLE State and ready to accept auto table setting from the *.arcs files
                else
                {
                    arcsfileConfigValid = hasConfigChanged(ref autorest);
                }
                                
            }
            // Button captions depend on showStartStop: Start and Stop in start/stop mode, Start
            // and Reset otherwise. ApplySettings sets the same captions again later.
            btnStart.Text = "Start";
            btnStopReset.Text = "Stop";

            if (!prefs.showStartStop)
            {
                btnStopReset.Text = "Reset";
            }

            // The pipe ID box and its panel are shown only when prefs.logFilePipeID is set.
            // ApplySettings later fills the box from prefs.pipeID.
            if(!prefs.logFilePipeID)
            {
                panelPipeID.Visible = false;
                txtPipeID.Visible = false;
            }
            else
            {
                panelPipeID.Visible = true;
                txtPipeID.Visible = true;
            }

            // Optional ini beside the executable with key = value lines. The keys are frequency,
            // channel (repeatable) and wraparound, and parts are trimmed, so " frequency = 500 "
            // sets 500. A line that throws, such as one without '=' or with a bad number, is
            // skipped by the empty catch, and unknown keys are ignored.
            string wvmcpath = Application.StartupPath + @"\weldviewconfig.ini";
            if (File.Exists(wvmcpath))
            {
                mnuCollectData.Visible = true;
                using (FileStream fs = new FileStream(wvmcpath, FileMode.Open))
                {
                    StreamReader sr = new StreamReader(fs);
                    while (!sr.EndOfStream)
                    {
                        try
                        {
                            string[] line = sr.ReadLine().Split('=');
                            for (int i = 0; i < line.Length; i++)
                            {
                                line[i] = line[i].Trim();
                            }
                            if (line[0] == "frequency") debugWeldDaqFrequency = Convert.ToInt32(line[1]);
                            else if (line[0] == "channel") debugWeldDaqChannels.Add(line[1]);
                            else if (line[0] == "wraparound") debugWeldDaqWraparound = Convert.ToBoolean(line[1]);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                // The collect-data item is shown whether or not the ini exists. Only its Enabled
                // state, set from the log directory below, varies.
                mnuCollectData.Visible = true;
            }
            // Collect data is enabled only when a log directory is set. An empty prefs.logDir
            // greys the item out.
            if (prefs.logDir != "")
            {
                mnuCollectData.Enabled = true;
            }
            else
            {
                mnuCollectData.Enabled = false;
            }
            // Defers the connect step to timerFirst_Tick, which runs once the message loop is
            // processing messages.
            timerFirst.Enabled = true;
        }
        #endregion

        #region General utility subroutines

        /// <summary>
        /// Returns true as soon as any master has arcStatus above zero, is faulted, or has touch
        /// sensing commanded. An empty masters list gives false. The constructor and
        /// btnConnect_Click use it to keep settings from being pushed to active arcs.
        /// </summary>
        private bool anyArcsWelding()
        {
            bool rInd = false;

            if (this.masters.Count > 0)
            {
                foreach (SubArcMachine master in this.masters)
                {
                    if (master.arcStatus > 0)//is the arc.State greater than IDLE. An Arcs current state of operation
                    {
                        rInd = true;
                        break;//exit foreach statement if mach.arcState is greater than IDLE
                    }
                    if (master.faulted)
                    {
                        rInd = true;
                        break;//exit foreach statement if an arc is in Fault State
                    }
                    if (master.touchSenseCommand)
                    {
                        rInd = true;
                        break;//exit foreach statement if an arc is touch sensing
                    }
                }
            }
            else
            {
                rInd = false;
            }

            return rInd;
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            string aboutStr = "";
            try
            {
                aboutStr = Application.ProductName; aboutStr += " version " + Application.ProductVersion + "\n";
                var ca = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
                aboutStr += ((System.Reflection.AssemblyCopyrightAttribute)ca[0]).Copyright;
                aboutStr += "\n\nName of computer: " + Environment.MachineName;
                aboutStr += "\nCurrent user: " + WindowsIdentity.GetCurrent().Name.ToString();
                FileVersionInfo ver = null;
                // Finds the first loaded assembly whose name contains GARSAREX and adds its file
                // version. The line is left out when no match is found.
                GetAssemblyBindingInfo("GARSAREX", ref ver);
                if (ver != null)
                {
                    aboutStr += "\n\nUsing GARSAREX version " + ver.FileVersion;
                }
            }
            catch { }
            MessageBox.Show(aboutStr, "About " + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Connections close first. Preferences are then saved, including the pipe ID that
            // txtPipeID_TextChanged keeps up to date.
            DestroyEverything();
            prefs.SaveToRegistry();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Checks only the first busy master it finds. Its one-based number goes into the
            // prompt, so a busy masters[1] is reported as arc 2, and a No answer cancels the
            // close.
            bool warn = false;
            bool touchSense = false;
            int busyArc = 0;

            foreach (SubArcMachine mach in masters)
            {
                if (mach.arcStatus > 0 || mach.touchSenseCommand)
                {
                    if (mach.touchSenseCommand) touchSense = true;
                    busyArc = mach.arcNumber + 1;
					warn = true;
					break;
				}
			}
			if (warn)
			{
				if (touchSense)
				{
					if (MessageBox.Show(String.Format(Strings.msg_stillWeldingTouchSensing, busyArc), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						e.Cancel = true;
					}
				}
				else
				{
					if (MessageBox.Show(String.Format(Strings.msg_stillWelding, busyArc), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						e.Cancel = true;
					}
				}
			}

			// This runs whether or not the close was just cancelled, so each close attempt can
			// trigger an auto-save.
			CAutoRestore restorePoint = new CAutoRestore();

            // With auto-restore on, AutoSave decides whether to write. Otherwise the stored
            // settings file name is set to the NONE marker.
            if (prefs.arccfgAutoRestore)
	        {
                AutoSave(ref restorePoint);
	        }
	        else
	        {
                restorePoint.setArccfgFileName("NONE");
	        }
        }

        #endregion

        #region Auto Save Settings
        /// <summary>
        /// Serializes the current settings of every arc, the phase generator and the carriage as
        /// XML to the path from getUserDirectory, replacing the file. It returns early on an empty
        /// path or NONE and writes only while arcsfileConfigValid is false. Link errors go to
        /// nonsevere handling.
        /// </summary>
        private void AutoSave(ref CAutoRestore restorePoint)
        {
			string str = restorePoint.getUserDirectory();

			if(str.Equals("") || str.Equals("NONE"))
	        {
                return;//empty directory and NONE directory
	        }

            if (!arcsfileConfigValid)
            {
				try
                {
                    SubArcSettings settings = new SubArcSettings();

                    foreach (SubArcMachine master in masters)
                    {
                        settings.arcs.Add(master.SaveXmlSettings());
                    }
                    phaseGen.SaveXmlSettings(ref settings);
                    travelCarriage.SaveXmlSettings(ref settings);

                    // Writes only when the gathered settings match the cell file. The arc entries
                    // must equal mastersCount, and the presence of phase generator and carriage
                    // attributes, counted as 1 if any and 0 if none, must equal their counts. For
                    // example, a cell with two masters, a phase generator and no carriage needs 2
                    // arcs, some phase generator attributes and no carriage attributes.
                    if (settings.arcs.Count == mastersCount && (settings.phaseGenAttributes.Count > 0 ? 1 : 0) == phaseGenCount && (settings.travelCarriageAttributes.Count > 0 ? 1 : 0) == travelCarriageCount)
                    {
						XmlSerializer s = new XmlSerializer(typeof(SubArcSettings));
						using (TextWriter w = new StreamWriter(str))
						{
							s.Serialize(w, settings);
						}
					}
				}
                catch (GARSAREX.ArcLinkError err)
                {
                    HandleError(err, null);
                }
                catch (Exception exc)
                {
                    HandleError(exc, false);
                }
                finally { this.Cursor = Cursors.Default; }
            }            
        }

        #endregion

        #region Auto Restore Settings
        /// <summary>
        /// Loads the settings file named by getUserDirectory and applies it to the connected arcs,
        /// the phase generator and the carriage. The path counts as usable only when it is
        /// non-empty and does not contain NONE, and the restore runs only while hasConfigChanged
        /// reports matching arc counts.
        /// </summary>
        private void autoRestore(ref CAutoRestore restorePoint)
        {
             OpenFileDialog openFile = new OpenFileDialog();
             bool useRegistryArccfgFile = false;

             string str             = restorePoint.getUserDirectory();

             int index              = 0;
             // Any path containing NONE, not only the exact marker, is treated as unset.
             index                  = str.IndexOf("NONE");

             if((str != "") && (index == -1))//path was found not non-existent and NONE
             {
                 useRegistryArccfgFile = true;
             }

             // The value is false when the counts match or when the file could not be read. In the
             // second case the read below fails again and the exception goes to nonsevere
             // handling.
             arcsfileConfigValid = hasConfigChanged(ref restorePoint);

             if ((str.Length != 0) && useRegistryArccfgFile && !arcsfileConfigValid)                
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    SubArcSettings settings = null;
                    if (openFile.FileName.Contains(".arcs"))
                    {
                        settings = ConvertOldSettingsFile(openFile.FileName);
                    }
                    else
                    {
                        XmlSerializer s = new XmlSerializer(typeof(SubArcSettings));
                        // Sequence attributes are stored as one comma-separated string per
                        // attribute. Splitting it fills the values arrays that the arc objects
                        // work with.
                        using (TextReader r = new StreamReader(str))
                        {
                            settings = (SubArcSettings)s.Deserialize(r);
                            foreach (SubArcSettings.SingleArcSettings arcSettings in settings.arcs)
                            {
                                foreach (SubArcSettings.SingleArcSettingsSeqAttr seqAttr in arcSettings.seqAttributes)
                                {
                                    seqAttr.values = seqAttr.attrValue.Split(',');
                                }
                            }
                        }
                    }
                    // Restores only as many arcs as both sides have. For example, a file with 3
                    // arcs and 2 connected masters restores arcs 0 and 1.
                    int restoreCount = settings.arcs.Count;
                   
                    if (settings.arcs.Count > this.masters.Count)
                    {
                        restoreCount = this.masters.Count;
                    }
                    
                    if (this.masters.Count != settings.arcs.Count)
                    {
                        arcsfileConfigValid = true;
                        if (MessageBox.Show(string.Concat(new object[] { "This configuration file has settings for ", settings.arcs.Count.ToString(), (settings.arcs.Count == 1) ? " arc" : " arcs", ", while you are currently connected to ", this.masters.Count.ToString(), (this.masters.Count == 1) ? " arc" : " arcs", ".\nSettings for only ", restoreCount.ToString(), (restoreCount == 1) ? " arc" : " arcs", " will be restored. Do you want to continue?" }), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // Arcs are matched by position: file entry i goes to masters[i], so the file
                    // order must follow the cell file order.
                    for (int i = 0; i < restoreCount; i++)
                    {
                        this.masters[i].RestoreXmlSettings(settings.arcs[i]);
                    }
                    this.phaseGen.RestoreXmlSettings(settings);
                    this.travelCarriage.RestoreXmlSettings(settings);
                    this.Text = Application.ProductName + " - " + openFile.FileName;
                }
                catch (GARSAREX.ArcLinkError err)
                {
                    HandleError(err, null);
                }
                catch (Exception exc)
                {
                    HandleError(exc, false);
                }
                finally
                {
                    base.Cursor = Cursors.Default;
                }
            }
            else//arcsfile.Config != Valid or not using the arccfg file from the registry
            {
                // Reached when the path is unset or the counts differ. A mismatch with a usable
                // path and a missing path each get their own message, and nothing is restored.
                if(!arcsfileConfigValid && useRegistryArccfgFile)
                {
                    MessageBox.Show("Arcs File Configuration Miss-Match - Please run SubArcCellConf.exe", "Arcs File Configuration Error", MessageBoxButtons.OK);
                }
                if (!useRegistryArccfgFile)
                {
                    MessageBox.Show("Auto-Restore-Path NOT Set - Please set in Preferences", "User Preferences Setup Required", MessageBoxButtons.OK);
                }
             }
        }

        //comparing arcsfile connection in the registry to the arccfg file referenced by: ArccfgAutoRestorePath
        private bool hasConfigChanged(ref CAutoRestore restorePoint)
        {
            // Returns true only when the settings file deserializes and its arc count differs from
            // masters.Count. An empty path, NONE, or any read or parse error gives false. For
            // example, a file with 3 arcs while 2 masters are connected gives true.
            bool rtn                = false;
            SubArcSettings settings = null;
            string str              = restorePoint.getUserDirectory();

            if (str == "NONE" || str == "")
            {
                return false;
            }

            XmlSerializer s = new XmlSerializer(typeof(SubArcSettings));
            try
            {
                using (TextReader r = new StreamReader(str))
                {
                    settings = (SubArcSettings)s.Deserialize(r);
                    foreach (SubArcSettings.SingleArcSettings arcSettings in settings.arcs)
                    {
                        foreach (SubArcSettings.SingleArcSettingsSeqAttr seqAttr in arcSettings.seqAttributes)
                        {
                            seqAttr.values = seqAttr.attrValue.Split(',');
                        }
                    }
               }
            }
            catch
            {
                return false;
            }
            
            if (this.masters.Count != settings.arcs.Count)
            {
                rtn = true;
            }
            
            return rtn;
        }

        private void udTravelSpeed_ValueChanged(object sender, EventArgs e)
        {
            if ((int)udTravelSpeed.Tag != 0) return;

            // Without a carriage there is nothing to write to, so changes are ignored.
            if (!travelCarriage.HaveTravelCarriage()) return;
            try
            {
                // Sends the new value as its decimal string over the carriage's connection, which
                // is the first master's connection when both share an address. A link error goes
                // to nonsevere handling and the connection stays open.
                travelCarriage.cnx.WriteAttribute(travelCarriage.objTR, Attributes.TravelCarriage.TRAVEL_SPEED, udTravelSpeed.Value.ToString());
            }
            catch (GARSAREX.ArcLinkError err)
            {
                HandleError(err, travelCarriage.cnx);
            }
            catch (Exception exc)
            {
                HandleError(exc, false);
            }
        }

        private void timerFirst_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the 1 ms timer runs this handler only once.
            timerFirst.Enabled = false;


            CAutoRestore autoRestore;
            autoRestore = new CAutoRestore();

            // With auto-restore off the connect dialog opens at startup; with it on the
            // constructor has already connected. Passing null sender and args also keeps
            // btnConnect_Click from opening the restore-settings dialog at its end.
            if (!autoRestore.getAutoRestoreState())
            {
                btnConnect_Click(null, null);
            }

            DisplayTitleBarMsg();
        }
        #endregion

        #region Utility stuff

        /// <summary>
        /// Returns the form to the unconnected state: per-arc windows closed, connections dropped,
        /// lists and tabs emptied, start/stop and settings commands disabled. Each step checks for
        /// null, so it also runs when nothing is connected, and it is called before every connect
        /// and from severe error handling.
        /// </summary>
        public void DestroyEverything()
        {
            // Charts are deactivated before any connection is closed.
            chartsForm.Active = false;

            foreach (SubArcMachine mach in masters)
            {
                if (mach.myControlForm != null)
                {
                    mach.myControlForm.Close();
                    mach.myControlForm = null;
                }
                if (mach.mySetpointForm != null)
                {
                    mach.mySetpointForm.Close();
                    mach.mySetpointForm = null;
                }
                if (mach.myBalanceForm != null)
                {
                    mach.myBalanceForm.Close();
                    mach.myBalanceForm = null;
                }
                if (mach.cnx != null)
                {
                    mach.cnx.Disconnect(false);
                    mach.cnx = null;
                }
            }
            // Clearing masters after the loop also empties the list the error handlers, tab
            // handlers and key handlers read.
            masters.Clear();

            btnStart.Enabled = false;
            // In start/stop mode the stop button stays visible but disabled. In reset or passive
            // mode it is also hidden until btnReset_Activate shows it again.
            if (prefs.showStartStop && !prefs.passiveMode)
            {
                btnStopReset.Enabled = false;
            }
            else
            {
                btnStopReset.Enabled = btnStopReset.Visible = false;
            }

            // The phase generator and carriage may hold the same connection object as masters[0].
            // They are handled after the masters.
            if (phaseGen.cnx != null)
            {
                phaseGen.cnx.Disconnect(false);
                phaseGen.cnx = null;
            }
            // New objects, so nothing read from the previous cell file, such as addresses, carries
            // over to the next one.
            phaseGen = new SubArcPhaseGenerator();

            if (travelCarriage.cnx != null)
            {
                travelCarriage.cnx.Disconnect(false);
                travelCarriage.cnx = null;
            }
            travelCarriage = new SubArcTravelCarriage();

            tabControlSetpoints.TabPages.Clear();
            tabControlBalance.TabPages.Clear();
            tabControlStatus.TabPages.Clear();
            mnuSaveSettings.Enabled = mnuRestoreSettings.Enabled = btnRestoreSettings.Enabled = false;

            // Forces a collection after the per-arc windows and connections are released.
            GC.Collect();
        }

        /// <summary>
        /// Turns off output and both cold-inch directions on every connected master, ignoring
        /// failures per call. It does nothing in passive mode or when start/stop is hidden. Retries
        /// 0 and Timeout 20, lower than the 10 retries and 500 timeout set at connect, make each
        /// call give up quickly. The values are not set back, since severe handling tears the
        /// session down afterwards.
        /// </summary>
        public void StopAllOutputs()
        {
            if (prefs.passiveMode) return;
            if (!prefs.showStartStop) return;
            foreach (SubArcMachine mach in masters)
            {
                if (mach.cnx == null) continue;
                mach.cnx.Retries = 0;
                mach.cnx.Timeout = 20;
                try { mach.SetOutput(false); }
                catch { }
                try { mach.ColdInchForward(false); }
                catch { }
                try { mach.ColdInchReverse(false); }
                catch { }
            }
        }

        #endregion

        #region Error handling
        /// <summary>
        /// Severe path for server errors: stops outputs, shows the message with the custom text and
        /// stack trace as details, updates the auto-restore state, then tears everything down.
        /// </summary>
        public void HandleError(GARSAREX.ServerException err, GARSAREX.GARSAREX_Connection cnx, bool logToFile = false, Icon icon = null)
        {
            // Returns at once while another severe handler runs, so errors raised during a
            // teardown do not start a second one.
            if (handlingSevereError) return;
            handlingSevereError = true;

            try
            {
                StopAllOutputs();

                string fullMsg = String.Format("{0}\r\n{1}", err.customMessage, err.StackTrace);
                Program.DisplayMessage(err.Message, fullMsg, FormStartPosition.CenterParent, icon);

                // Without auto-restore the stored settings name becomes NONE and the title is
                // refreshed. With auto-restore, the next connect started by a click opens the
                // restore dialog.
                if (!prefs.arccfgAutoRestore)
                {
                    CAutoRestore autoRestore;
                    autoRestore = new CAutoRestore();
                    autoRestore.setArccfgFileName("NONE");
                    DisplayTitleBarMsg();
                }
                else
                {
                    performConnectAutoRestore = true;
                }

                DestroyEverything();
            }
            finally
            {
                // Cleared in finally, so a failure while displaying or tearing down does not leave
                // all later errors suppressed.
                handlingSevereError = false;
            }
        }

        public void HandleError(string error)
        {
            // Message with no details and an exclamation icon.
            HandleError(error, "", SystemIcons.Exclamation);
        }

        public void HandleError(string error, Icon icon)
        {
            HandleError(error, "", icon);
        }

        /// <summary>
        /// Same severe sequence as the server-error overload, with caller-supplied text and details
        /// in place of an exception.
        /// </summary>
        public void HandleError(string error, string details, Icon icon = null)
        {
            if (handlingSevereError) return;
            handlingSevereError = true;

            try
            {
                StopAllOutputs();
                Program.DisplayMessage(error, details, FormStartPosition.CenterParent, icon);

                if (!prefs.arccfgAutoRestore)
                {
                    CAutoRestore autoRestore;
                    autoRestore = new CAutoRestore();
                    autoRestore.setArccfgFileName("NONE");
                    DisplayTitleBarMsg();
                }
                else
                {
                    performConnectAutoRestore = true;
                }

                DestroyEverything();
            }
            finally
            {
                handlingSevereError = false;
            }
        }

        /// <summary>
        /// Nonsevere path for link errors: shows the message and updates the auto-restore state but
        /// leaves every connection open. It is skipped while a severe handler or another nonsevere
        /// handler runs.
        /// </summary>
        public void HandleError(GARSAREX.ArcLinkError err, GARSAREX.GARSAREX_Connection cnx, bool logToFile = false, bool useCustomMessage = false, Icon icon = null)
        {
            if (handlingNonsevereError) return;
            if (handlingSevereError) return;
            handlingNonsevereError = true;

            try
            {
                // With useCustomMessage only the custom text is shown, with an exclamation icon
                // when none is given. Otherwise the exception message is the headline and the
                // custom text plus stack trace are the details.
                if (useCustomMessage)
                {
                    if (icon != null)
                    {
                        Program.DisplayMessage(err.customMessage, string.Empty, FormStartPosition.CenterParent, icon);
                    }
                    else
                    {
                        Program.DisplayMessage(err.customMessage, string.Empty, FormStartPosition.CenterParent, SystemIcons.Exclamation);
                    }
                }
                else
                {
                    string fullMsg = String.Format("{0}\r\n{1}", err.customMessage, err.StackTrace);

                    Program.DisplayMessage(err.Message, fullMsg, FormStartPosition.CenterParent, icon);
                }

                if (!prefs.arccfgAutoRestore)
                {
                    CAutoRestore autoRestore;
                    autoRestore = new CAutoRestore();
                    autoRestore.setArccfgFileName("NONE");
                    DisplayTitleBarMsg();
                }
                else
                {
                    performConnectAutoRestore = true;
                }
            }
            finally
            {
                handlingNonsevereError = false;
            }
        }

        /// <summary>
        /// destroyEverything selects severe or nonsevere handling. The matching guard flag,
        /// stopping outputs, teardown and the flag cleared in finally all follow that choice.
        /// </summary>
        public void HandleError(Exception ex, bool destroyEverything = false, bool logToFile = false, Icon display_icon = null)
        {
            if (destroyEverything)
            {
                if (handlingSevereError) return;
                handlingSevereError = true;
            }
            else
            {
                if (handlingNonsevereError) return;
                if (handlingSevereError) return;
                handlingNonsevereError = true;
            }

            try
            {

                if (destroyEverything)
                {
                    StopAllOutputs();
                }

                // Falls back to the inner exception's stack trace when the outer one has none, as
                // with an exception created but never thrown.
                string details = ex.StackTrace;
                if (string.IsNullOrEmpty(details) && ex.InnerException != null)
                {
                    details = ex.InnerException.StackTrace;
                }

                Program.DisplayMessage(ex.Message, details, FormStartPosition.CenterParent, display_icon);

                if (!prefs.arccfgAutoRestore)
                {
                    CAutoRestore autoRestore;
                    autoRestore = new CAutoRestore();
                    autoRestore.setArccfgFileName("NONE");
                    DisplayTitleBarMsg();
                }
                else
                {
                    performConnectAutoRestore = true;
                }

                if (destroyEverything)
                {
                    DestroyEverything();
                }
            }
            finally
            {
                if (destroyEverything)
                {
                    handlingSevereError = false;
                }
                else
                {
                    handlingNonsevereError = false;
                }
            }
        }

        #endregion

        #region Configuration structure

        /// <summary>
        /// Asks for a cell file, tears down any current session, then reads the file and connects
        /// to each master in order, building that arc's panels as soon as it connects. The phase
        /// generator and carriage follow. Any failure caught at the end tears the partial session
        /// down again. restoreAll repeats this sequence for a known path, so a change to one is not
        /// picked up by the other.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            CAutoRestore autoRestore;
            autoRestore = new CAutoRestore();

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.DefaultExt = ".arcs";
            openFile.CheckFileExists = true;
            openFile.Title = "Open .arcs file...";
            openFile.Filter = "Arc Configuration Files (*.arcs)|*.arcs|All Files (*.*)|*.*";
            openFile.FilterIndex = 1;
            if(prefs.arcsDir != "")
            {
                openFile.InitialDirectory = prefs.arcsDir;
            }

            // Cancelling leaves the current session untouched; teardown happens only after a file
            // is chosen.
            if(openFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            DestroyEverything();
            mastersCount = 0; phaseGenCount = 0; travelCarriageCount = 0;
            this.Cursor = Cursors.WaitCursor;

            // The file name is stored before reading, so the title refreshed next already shows
            // the new file.
            autoRestore.setArcsFileName(openFile.FileName);

            DisplayTitleBarMsg();

            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the loader from fetching external DTDs or entities named in
            // the file.
            xmlDoc.XmlResolver = null;
            try
            {
                try
                {
                    xmlDoc.Load(openFile.FileName);
                    // XML form: a subarccell element whose master, phasegen and travelcarriage
                    // children each configure themselves through FromXml. Other elements are
                    // ignored, and each master element adds one arc in document order.
                    foreach (XmlNode child in xmlDoc.ChildNodes)
                    {
                        if (child.Name == "subarccell")
                        {
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                if (node.Name == "master")
                                {
                                    SubArcMachine mach = new SubArcMachine(this);
                                    mach.FromXml(node);
                                    masters.Add(mach);
                                    mastersCount++;
                                }
                                else if (node.Name == "phasegen")
                                {
                                    phaseGen.FromXml(node);
                                    phaseGenCount = 1;
                                }
                                else if (node.Name == "travelcarriage")
                                {
                                    travelCarriage.FromXml(node);
                                    travelCarriageCount = 1;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // If loading as XML fails, the file is read again as text. A line containing
                    // "[Arc" starts a new master, and lines with "master IP" or "PhaseGenerator
                    // IP" take the trimmed text after the first '='. Errors here are swallowed;
                    // the masters count check below decides whether anything usable was found.
                    try
                    {
                        using (FileStream fs = new FileStream(openFile.FileName, FileMode.Open))
                        {
                            StreamReader sr = new StreamReader(fs);
                            SubArcMachine currentMachine = null;
                            while (!sr.EndOfStream)
                            {
                                string line = sr.ReadLine();

                                if (line.Contains("PhaseGenerator IP"))
                                {
                                    phaseGen.IPAddress = line.Split('=')[1].Trim();
                                }
                                if (line.Contains("[Arc"))
                                {
                                    currentMachine = new SubArcMachine(this);
                                    masters.Add(currentMachine);
                                    mastersCount++;
                                }
                                if (line.Contains("master IP"))
                                {
                                    currentMachine.IPAddress = line.Split('=')[1].Trim();
                                }
                            }
                        }//end using
                    }
                    catch
                    {
                    }
                }
                // Neither format yielded a master, so the method returns without connecting; the
                // finally block still restores the cursor.
                if (masters.Count == 0)
                {
                    MessageBox.Show("This configuration file does not appear to contain the correct information.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                foreach (SubArcMachine mach in masters)
                {
                    try
                    {
                        // Masters get a 500 timeout and 10 retries. The phase generator and
                        // carriage connections below set only retries.
                        mach.cnx = new GARSAREX_UdpConnection(mach.IPAddress, false, false);
                        mach.cnx.Timeout = 500;  //changing this also (in 2 places) causes problems on connect
                        mach.cnx.Retries = 10;
                        mach.cnx.Connect();
                        // RealizeObjects runs after Connect and before anything that uses objEN or
                        // slaveEnObjects.
                        mach.RealizeObjects();

                        // Optional acquisition from the ini, for the master's objEN and then each
                        // slave object. StartWeldDaq is called with false, the device's channels
                        // whose names match the ini ones are chosen, they are set with the ini
                        // frequency and wraparound, then StartWeldDaq is called with true. Names
                        // not found on a device are dropped without notice.
                        if (debugWeldDaqChannels.Count > 0)
                        {
                            WeldDaq wdaq = new WeldDaq();
                            wdaq.StartWeldDaq(mach.cnx, mach.objEN, false);
                            List<WeldDaqChannel> WDchannels = WeldDaq.GetWeldDaqChannels(mach.cnx, mach.objEN);
                            List<WeldDaqChannel> chosenChannels = new List<WeldDaqChannel>();
                            foreach (string chanStr in debugWeldDaqChannels)
                            {
                                WeldDaqChannel chan = WDchannels.Find(c => c.name.ToLower() == chanStr.ToLower());
                                if (chan != null)
                                {
                                    chosenChannels.Add(chan);
                                }
                            }
                            wdaq.SetWeldDaqChannels(mach.cnx, mach.objEN, chosenChannels, (uint)debugWeldDaqFrequency, true, debugWeldDaqWraparound);
                            wdaq.StartWeldDaq(mach.cnx, mach.objEN, true);

                            foreach (int enObject in mach.slaveEnObjects)
                            {
                                WeldDaq swdaq = new WeldDaq();
                                swdaq.StartWeldDaq(mach.cnx, enObject, false);
                                List<WeldDaqChannel> sWDchannels = WeldDaq.GetWeldDaqChannels(mach.cnx, enObject);
                                List<WeldDaqChannel> sChosenChannels = new List<WeldDaqChannel>();
                                foreach (string chanStr in debugWeldDaqChannels)
                                {
                                    WeldDaqChannel chan = sWDchannels.Find(c => c.name.ToLower() == chanStr.ToLower());
                                    if (chan != null)
                                    {
                                        sChosenChannels.Add(chan);
                                    }
                                }
                                swdaq.SetWeldDaqChannels(mach.cnx, enObject, sChosenChannels, (uint)debugWeldDaqFrequency, true, debugWeldDaqWraparound);
                                swdaq.StartWeldDaq(mach.cnx, enObject, true);
                            }
                        }

                        mach.UpdateModeInfo();
                        // The index is the master's position in the list, so arc numbers,
                        // reference phases and tab order all follow file order.
                        int idx = masters.IndexOf(mach);
                        mach.arcNumber = idx;
                        mach.referencePhase = idx;
                        ArcControlForm controlForm = new ArcControlForm(this, mach, idx, prefs);
                        mach.myControlForm = controlForm;

                        // Stacks control panels vertically: each new one goes below the last child
                        // of panelArcControls, or at 0 for the first. With panels 120 high they
                        // land at 0, 120 and 240; AdjustControlFormFonts stacks them again after
                        // font changes.
                        controlForm.Top  = panelArcControls.Controls.Count > 0 ? panelArcControls.Controls[panelArcControls.Controls.Count - 1].Top + panelArcControls.Controls[panelArcControls.Controls.Count - 1].Height : 0;
                        controlForm.Parent = panelArcControls;
                        controlForm.Visible = true;

                        SetpointsForm setpointForm = new SetpointsForm(this, mach, idx);
                        mach.mySetpointForm = setpointForm;
                        // Each arc gets one tab on each of the setpoints, balance and status
                        // controls, labelled with its one-based number and added in loop order, so
                        // tab index equals masters index.
                        TabPage t = new TabPage(String.Format(Strings.msg_arcNum, (idx + 1).ToString()));
                        t.ImageIndex = 0;
                        tabControlSetpoints.TabPages.Add(t);
                        setpointForm.Parent = t;
                        setpointForm.Dock = DockStyle.Fill;
                        setpointForm.Visible = true;

                        BalanceForm balanceForm = new BalanceForm(this, mach, idx);
                        mach.myBalanceForm = balanceForm;
                        t = new TabPage(String.Format(Strings.msg_arcNum, (idx + 1).ToString()));
                        t.ImageIndex = 0;
                        tabControlBalance.TabPages.Add(t);
                        balanceForm.Parent = t;
                        balanceForm.Dock = DockStyle.Fill;
                        balanceForm.Visible = true;

                        StatusForm statusForm = new StatusForm(this, mach, idx);
                        statusForm.setPreferences(this.prefs);
                        mach.myStatusForm = statusForm;
                        t = new TabPage(String.Format(Strings.msg_arcNum, (idx + 1).ToString()));
                        t.ImageIndex = 0;
                        tabControlStatus.TabPages.Add(t);
                        statusForm.Parent = t;
                        statusForm.Dock = DockStyle.Fill;
                        statusForm.Visible = true;
                    }
                    catch (GARSAREX.ServerException err)
                    {
                        // Shows the address and rethrows. The outer catch then tears the session
                        // down, so no later master is tried.
                        MessageBox.Show("Could not connect to " + mach.cnx.Address + ":\n\n" + err.customMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        throw;
                    }
                    catch (GARSAREX.ArcLinkError err)
                    {
                        // Reports the error through the nonsevere handler, then rethrows to the
                        // same teardown.
                        HandleError(err, mach.cnx);
                        throw;
                    }
                }

                try
                {
                    // The phase generator reuses the first master's connection object when the
                    // addresses are equal, instead of opening a second connection to the same
                    // device. It is required in every cell, and AssignSystemInterface receives the
                    // full masters list only after all masters have connected.
                    if (phaseGen.IPAddress == masters[0].IPAddress)
                    {
                        phaseGen.cnx = masters[0].cnx;
                    }
                    else
                    {
                        phaseGen.cnx = new GARSAREX_UdpConnection(phaseGen.IPAddress, false, false);
                        phaseGen.cnx.Retries = 10;
                        phaseGen.cnx.Connect();
                    }
                    phaseGen.RealizeObjects();
                    phaseGen.AssignSystemInterface(masters);
                }
                catch (GARSAREX.ServerException err)
                {
                    MessageBox.Show("Could not connect to " + phaseGen.cnx.Address + ":\n\n" + err.customMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw;
                }
                catch (GARSAREX.ArcLinkError err)
                {
                    HandleError(err, phaseGen.cnx);
                    throw;
                }

                try
                {
                    if (travelCarriage.IPAddress != "0.0.0.0")
                    {
                        if (travelCarriage.IPAddress == masters[0].IPAddress)
                        {
                            travelCarriage.cnx = masters[0].cnx;
                        }
                        else
                        {
                            travelCarriage.cnx = new GARSAREX_UdpConnection(travelCarriage.IPAddress, false, false);
                            travelCarriage.cnx.Retries = 10;
                            travelCarriage.cnx.Connect();
                        }
                        travelCarriage.RealizeObjects();
                    }
                }
                catch (GARSAREX.ServerException err)
                {
                    MessageBox.Show("Could not connect to " + travelCarriage.cnx.Address + ":\n\n" + err.customMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw;
                }
                catch (GARSAREX.ArcLinkError err)
                {
                    HandleError(err, travelCarriage.cnx);
                    throw;
                }
              

                // Charts start fresh for the new session: activated, with old points dropped and
                // series rebuilt for the connected arcs.
                chartsForm.Active = true;
                chartsForm.points.Clear();
                chartsForm.UpdateDataSeries();
                chartsForm.UpdateCharts();
 
                // Saving and restoring settings become available only after a complete connect;
                // DestroyEverything disables them again.
                mnuSaveSettings.Enabled = mnuRestoreSettings.Enabled = btnRestoreSettings.Enabled = true;

                // Applies the preferred font ratio. ApplySettings below calls
                // AdjustControlFormFonts again with 1.0, which keeps the sizes and only stacks the
                // panels again.
                AdjustControlFormFonts(prefs.controlFontRatio);

				selectedArcNumber = 0;
				ApplySettings();

				// Runs only after an error handler asked for it and only for a real click, with
				// non-null sender and args, not from timerFirst_Tick. If no arc is active it opens
				// the restore dialog and refreshes the current tab; the request is cleared either
				// way.
				if (performConnectAutoRestore && sender != null && e != null)
				{
				  if (!anyArcsWelding())
				  {
                      btnRestoreSettings_Click(sender, e);
                      this.tabControlMain_SelectedIndexChanged(sender, e);
				  }
				  performConnectAutoRestore = false;
				}
			}
            catch (GARSAREX.ServerException) { DestroyEverything(); }
            catch (GARSAREX.ArcLinkError) { DestroyEverything(); }
			catch (ApplicationException exc) { HandleError(exc, true, false, System.Drawing.SystemIcons.Exclamation); }
			catch(Exception exc) { HandleError(exc, true); }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        private string useLatestArcsFile(string DirPath)
        {
            //Obsolete
            string asResult = "";

            DirectoryInfo Dir;
            Dir = new DirectoryInfo(DirPath);
            FileInfo[] arcs = Dir.GetFiles("*.arcs");

            asResult = Dir.FullName;
            asResult = asResult + @"\";
            if(arcs.Length > 1)
            {
                foreach (FileInfo fli in arcs)
                {
                    //debug path output location;
                }
            }
            else
            {
                asResult = asResult + arcs.GetValue(0).ToString();
            }
            return asResult;
        }

        /// <summary>
        /// Returns false for null, a missing file, or a path FileInfo rejects, so
        /// AutoRestoreArcsFile falls back to asking for a file.
        /// </summary>
        private bool arcsFilesExists(string FileName)
        {
            bool asResult = false;

            if(FileName != null)
            try
            {
                FileInfo checkfile;
                checkfile = new FileInfo(FileName);
                if (checkfile.Exists)
                {
                    asResult = true;
                }
            }
            catch
            {
                asResult = false;                    
            }
            return asResult;
        }

        #region Registry Control Code

        /// <summary>
        /// Stores the cell file path and its folder under the application's key in the current user
        /// hive. It writes only when that key already exists, never creating it, and write errors
        /// are ignored.
        /// </summary>
        private void WriteRegistryKey(string arcsFileName)
        {
            // The folder part keeps its trailing backslash (see getArcsPath).
            string arcsAutoRestorePath = getArcsPath(arcsFileName);
            string softwareKeyPath = @"Software\Zalberix Electric\CommandCenter";
         
            string Software      = @"Software";
            string LincElectric  = @"Zalberix Electric";
            string subArcsPath   = @"CommandCenter";

            RegistryKey regKey      = Registry.CurrentUser;
            RegistryKey regSoftware = regKey.OpenSubKey(Software);

            RegistryKey regLinc=null;
            if (regSoftware != null)
            {
                regLinc = regSoftware.OpenSubKey(LincElectric);
            }
                RegistryKey regCmdCntVal = null;
                if(regLinc != null)
                {
                    regCmdCntVal = regLinc.OpenSubKey(subArcsPath);
                }
            if(regSoftware != null && regLinc != null && regCmdCntVal != null)
            {
                try
                {
                    // CreateSubKey opens the existing key for writing, because handles returned by
                    // OpenSubKey without the writable flag are read-only.
                    using (RegistryKey CmdCntkey = Registry.CurrentUser.CreateSubKey(softwareKeyPath))
                    {
                        CmdCntkey.SetValue("ArcsFileName", arcsFileName, RegistryValueKind.String);
                        CmdCntkey.SetValue("ArcsAutoRestorePath", arcsAutoRestorePath, RegistryValueKind.String);
                    }
                }
                catch (Exception)
                {
                    //Do nothing
                }
                finally
                {
                    regKey.Close();
                    if(regSoftware != null) regSoftware.Close();
                    if (regLinc != null) regLinc.Close();
                    if (regCmdCntVal != null) regCmdCntVal.Close();
                }
            }
        }

        /// <summary>
        /// Returns the named string value from the application's key, or null when that key is
        /// absent. Exceptions propagate; AutoRestoreArcsFile, its caller, wraps the call in a
        /// catch.
        /// </summary>
        private string ReadRegistryValue(string keyValue)
        {
            string asResult = "";

            string Software     = @"Software";
            string LincElectric = @"Zalberix Electric";
            string subArcsPath  = @"CommandCenter";

            RegistryKey regKey = Registry.CurrentUser;
            RegistryKey regSoftware = regKey.OpenSubKey(Software);
            RegistryKey regLinc = regSoftware.OpenSubKey(LincElectric);
            RegistryKey regCmdCntVal = regLinc.OpenSubKey(subArcsPath);
            if (regCmdCntVal != null)
            {
                // A missing value gives null, which arcsFilesExists later rejects.
                asResult = (string)regCmdCntVal.GetValue(keyValue);
            }
            else
            {
                asResult = null;
            }

            regKey.Close();
            if (regSoftware != null) regSoftware.Close();
            if (regLinc != null)       regLinc.Close();
            if (regCmdCntVal != null)  regCmdCntVal.Close();

            return asResult;
        }

        
        #endregion

        #region OpenDialog
        /// <summary>
        /// Lets the user pick a cell file and remembers it with WriteRegistryKey. Cancelling
        /// returns an empty string and stores nothing.
        /// </summary>
        private string getArcFileDlg()
        {   //OpenDialog
            string asResult = "";

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.DefaultExt     = ".arcs";
            openFile.CheckFileExists = true;
            openFile.Title          = "Open file...";
            openFile.Filter         = "Arc Configuration Files (*.arcs)|*.arcs|All Files (*.*)|*.*";
            openFile.FilterIndex    = 1;

            if(openFile.ShowDialog() == DialogResult.OK)
            {
                asResult            = openFile.FileName;
                WriteRegistryKey(asResult);
                openFile.Dispose();
            }
            return asResult;
        }
        #endregion

        #region File Name Manipulation Code

        /// <summary>
        /// Keeps everything up to and including the last backslash, so dir\a.arcs gives dir\. A
        /// path with no backslash gives an index of -1, and Remove(0) then returns an empty string.
        /// </summary>
        private string getArcsPath(string fullPath)
        {
            char testchar = Convert.ToChar(@"\");
            int lastCharInString = 0;
            string reString;

            lastCharInString = fullPath.LastIndexOf(testchar);
            reString = fullPath.Remove(lastCharInString + 1);
            return reString;
        }
        #endregion


        #region Auto Restore Code
        /// <summary>
        /// With auto-restore on, connects through restoreAll to the remembered cell file if it
        /// still exists, otherwise to one the user picks now. It returns the path used, or an empty
        /// string when auto-restore is off.
        /// </summary>
        private string AutoRestoreArcsFile()
        {
            string restoreFileName = "";
            string asFileNameRegValue = "";

            try
            {
                // A read error leaves the value empty and a missing key gives null;
                // arcsFilesExists rejects both.
                asFileNameRegValue = ReadRegistryValue("ArcsFileName");     //Reading [ArcsFileName]
            }
            catch
            {//Do Nothing Fall through
            }

            string full_path_regName;
            full_path_regName = "";

            if (prefs.arccfgAutoRestore)
            {
                if (arcsFilesExists(asFileNameRegValue))
                {
                    restoreAll(asFileNameRegValue);
                    full_path_regName = asFileNameRegValue;
                }
                else
                {
                    restoreFileName = getArcFileDlg();
                    restoreAll(restoreFileName);
                    full_path_regName = restoreFileName;
                }
            }
            return full_path_regName;
        }

        #endregion

        #region restoreAll

        /// <summary>
        /// Same teardown, parse and connect sequence as btnConnect_Click, driven by a path instead
        /// of a dialog. It does not store the file name, reset selectedArcNumber, open the restore
        /// dialog at the end, or give ApplicationException its own icon.
        /// </summary>
        private void restoreAll(string arcsFile)
        {
            DestroyEverything();
            mastersCount = 0; phaseGenCount = 0; travelCarriageCount = 0;
            this.Cursor = Cursors.WaitCursor;

            XmlDocument xmlDoc                      = new XmlDocument();
            xmlDoc.XmlResolver                      = null;
            try
            {
                try
                {
                    // XML cell file first; the same element names as in btnConnect_Click create
                    // the masters, phase generator and carriage.
                    xmlDoc.Load(arcsFile);
                    foreach (XmlNode child in xmlDoc.ChildNodes)
                    {
                        if (child.Name == "subarccell")
                        {
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                if (node.Name == "master")
                                {
                                    SubArcMachine mach = new SubArcMachine(this);
                                    mach.FromXml(node);
                                    masters.Add(mach);
                                    mastersCount++;
                                }
                                else if (node.Name == "phasegen")
                                {
                                    phaseGen.FromXml(node);
                                    phaseGenCount = 1;
                                }
                                else if (node.Name == "travelcarriage")
                                {
                                    travelCarriage.FromXml(node);
                                    travelCarriageCount = 1;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Text fallback for cell files that are not XML: "[Arc" starts a master and
                    // the "IP" lines set addresses from the text after '='.
                    try
                    {
                        using (FileStream fs = new FileStream(arcsFile, FileMode.Open))
                        {
                            StreamReader sr = new StreamReader(fs);
                            SubArcMachine currentMachine = null;
                            while (!sr.EndOfStream)
                            {
                                string line = sr.ReadLine();

                                if (line.Contains("PhaseGenerator IP"))
                                {
									phaseGen.IPAddress = line.Split('=')[1].Trim();
                                }
                                if (line.Contains("[Arc"))
                                {
                                    currentMachine = new SubArcMachine(this);
                                    masters.Add(currentMachine);
                                    mastersCount++;
                                }
                                if (line.Contains("master IP"))
                                {
									currentMachine.IPAddress = line.Split('=')[1].Trim();
                                }
                            }
                        }//end using
                    }
                    catch
                    {
                    }
                }

                // An empty or unreadable path, including the empty string returned when the file
                // dialog is cancelled, ends here with a warning.
                if (masters.Count == 0)
                {
                    MessageBox.Show("This configuration file does not appear to contain the correct information.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                foreach (SubArcMachine mach in masters)
                {
                    try
                    {
                        // Connection settings match btnConnect_Click; each master must connect
                        // before its panels are built, and the first failure aborts the loop.
                        mach.cnx = new GARSAREX_UdpConnection(mach.IPAddress,false,false);
                        mach.cnx.Timeout = 500;  //changing this also (in 2 places) causes problems on connect
                        mach.cnx.Retries = 10;
                        mach.cnx.Connect();
                        mach.RealizeObjects();

                        if (debugWeldDaqChannels.Count > 0)
                        {
                            WeldDaq wdaq = new WeldDaq();
                            wdaq.StartWeldDaq(mach.cnx, mach.objEN, false);
                            List<WeldDaqChannel> WDchannels = WeldDaq.GetWeldDaqChannels(mach.cnx, mach.objEN);
                            List<WeldDaqChannel> chosenChannels = new List<WeldDaqChannel>();
                            foreach (string chanStr in debugWeldDaqChannels)
                            {
                                WeldDaqChannel chan = WDchannels.Find(c => c.name.ToLower() == chanStr.ToLower());
                                if (chan != null)
                                {
                                    chosenChannels.Add(chan);
                                }
                            }
                            wdaq.SetWeldDaqChannels(mach.cnx, mach.objEN, chosenChannels, (uint)debugWeldDaqFrequency, true, debugWeldDaqWraparound);
                            wdaq.StartWeldDaq(mach.cnx, mach.objEN, true);

                            foreach (int enObject in mach.slaveEnObjects)
                            {
                                WeldDaq swdaq = new WeldDaq();
                                swdaq.StartWeldDaq(mach.cnx, enObject, false);
                                List<WeldDaqChannel> sWDchannels = WeldDaq.GetWeldDaqChannels(mach.cnx, enObject);
                                List<WeldDaqChannel> sChosenChannels = new List<WeldDaqChannel>();
                                foreach (string chanStr in debugWeldDaqChannels)
                                {
                                    WeldDaqChannel chan = sWDchannels.Find(c => c.name.ToLower() == chanStr.ToLower());
                                    if (chan != null)
                                    {
                                        sChosenChannels.Add(chan);
                                    }
                                }
                                swdaq.SetWeldDaqChannels(mach.cnx, enObject, sChosenChannels, (uint)debugWeldDaqFrequency, true, debugWeldDaqWraparound);
                                swdaq.StartWeldDaq(mach.cnx, enObject, true);
                            }
                        }

                        mach.UpdateModeInfo();
                        int idx = masters.IndexOf(mach);
                        mach.arcNumber = idx;
                        mach.referencePhase = idx;
                        ArcControlForm controlForm = new ArcControlForm(this, mach, idx, prefs);
                        mach.myControlForm = controlForm;

                        controlForm.Top = panelArcControls.Controls.Count > 0 ? panelArcControls.Controls[panelArcControls.Controls.Count - 1].Top + panelArcControls.Controls[panelArcControls.Controls.Count - 1].Height : 0;
                        controlForm.Parent = panelArcControls;
                        controlForm.Visible = true;

                        SetpointsForm setpointForm = new SetpointsForm(this, mach, idx);
                        mach.mySetpointForm = setpointForm;
                        TabPage t = new TabPage(String.Format(Strings.msg_arcNum, (idx + 1).ToString()));
                        t.ImageIndex = 0;
                        tabControlSetpoints.TabPages.Add(t);
                        setpointForm.Parent = t;
                        setpointForm.Dock = DockStyle.Fill;
                        setpointForm.Visible = true;

                        BalanceForm balanceForm = new BalanceForm(this, mach, idx);
                        mach.myBalanceForm = balanceForm;
                        t = new TabPage(String.Format(Strings.msg_arcNum, (idx + 1).ToString()));
                        t.ImageIndex = 0;
                        tabControlBalance.TabPages.Add(t);
                        balanceForm.Parent = t;
                        balanceForm.Dock = DockStyle.Fill;
                        balanceForm.Visible = true;

                        StatusForm statusForm = new StatusForm(this, mach, idx);
                        statusForm.setPreferences(this.prefs);
                        mach.myStatusForm = statusForm;
                        t = new TabPage(String.Format(Strings.msg_arcNum, (idx + 1).ToString()));
                        t.ImageIndex = 0;
                        tabControlStatus.TabPages.Add(t);
                        statusForm.Parent = t;
                        statusForm.Dock = DockStyle.Fill;
                        statusForm.Visible = true;
                    }
                    catch (GARSAREX.ServerException err)
                    {
                        MessageBox.Show("Could not connect to " + mach.cnx.Address + ":\n\n" + err.customMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        throw;
                    }
                    catch (GARSAREX.ArcLinkError err)
                    {
                        HandleError(err, mach.cnx);
                        throw;
                    }
                }

                try
                {
                    // Shares masters[0]'s connection when the addresses match, exactly as on a
                    // manual connect.
                    if (phaseGen.IPAddress == masters[0].IPAddress)
                    {
                        phaseGen.cnx = masters[0].cnx;
                    }
                    else
                    {
                        phaseGen.cnx = new GARSAREX_UdpConnection(phaseGen.IPAddress, false, false);
                        phaseGen.cnx.Retries = 10;
                        phaseGen.cnx.Connect();
                    }
                    phaseGen.RealizeObjects();
                    phaseGen.AssignSystemInterface(masters);
                }
                catch (GARSAREX.ServerException err)
                {
                    MessageBox.Show("Could not connect to " + phaseGen.cnx.Address + ":\n\n" + err.customMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw;
                }
                catch (GARSAREX.ArcLinkError err)
                {
                    HandleError(err, phaseGen.cnx);
                    throw;
                }

                try
                {
                    if (travelCarriage.IPAddress != "0.0.0.0")
                    {
                        if (travelCarriage.IPAddress == masters[0].IPAddress)
                        {
                            travelCarriage.cnx = masters[0].cnx;
                        }
                        else
                        {
                            travelCarriage.cnx = new GARSAREX_UdpConnection(travelCarriage.IPAddress, false, false);
                            travelCarriage.cnx.Retries = 10;
                            travelCarriage.cnx.Connect();
                        }
                        travelCarriage.RealizeObjects();
                    }
                }
                catch (GARSAREX.ServerException err)
                {
                    MessageBox.Show("Could not connect to " + travelCarriage.cnx.Address + ":\n\n" + err.customMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw;
                }
                catch (GARSAREX.ArcLinkError err)
                {
                    HandleError(err, travelCarriage.cnx);
                    throw;
                }


                chartsForm.Active = true;
                chartsForm.points.Clear();
                chartsForm.UpdateDataSeries();
                chartsForm.UpdateCharts();

                mnuSaveSettings.Enabled = mnuRestoreSettings.Enabled = btnRestoreSettings.Enabled = true;

                AdjustControlFormFonts(prefs.controlFontRatio);

                // Applies preferences to the newly built panels; the button enablement there
                // depends on masters now being non-empty.
                ApplySettings();
	        }
            catch (GARSAREX.ServerException) { DestroyEverything(); }
            catch (GARSAREX.ArcLinkError) { DestroyEverything(); }
            catch (Exception exc) { HandleError(exc, true); }
            finally
            {
                this.Cursor = Cursors.Default;
            }       
      }
        #endregion

        #region Operator tab control code

        /// <summary>
        /// In Ctrl-to-start mode, holding Ctrl enables the main start button and every arc's own
        /// start button, but only while masters exist. Form1_KeyUp disables them again when Ctrl is
        /// released. This handler is also wired to btnStart's own KeyDown.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.prefs.StartWeldingKeyConfig)
            {
                if ((e.KeyCode == Keys.ControlKey) && (this.masters.Count > 0))
                {
                    this.btnStart.Enabled = true;
                    foreach (SubArcMachine master2 in this.masters)
                    {
                        // Each master in the list has a control form once its connect step
                        // succeeded.
                        master2.myControlForm.btnStart.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Disables the start buttons on Ctrl release even when nothing is connected; the loop then
        /// has nothing to visit.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.prefs.StartWeldingKeyConfig)
            {
                if (e.KeyCode == Keys.ControlKey)
                {
                    this.btnStart.Enabled = false;
                    foreach (SubArcMachine master in this.masters)
                    {
                        master.myControlForm.btnStart.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Two-click mode, used when Ctrl-to-start is off: the first click starts the 3-second
        /// timer, the second turns on output for every arc whose start-group box is checked, and a
        /// third resets the count without acting. For example, two clicks within three seconds
        /// start the group and the count stays at 2 until the timer or Stop clears it.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (!prefs.StartWeldingKeyConfig)
            {
                StartButtonClicks++;
                if (StartButtonClicks == 1)
                {
                    timerButtonClickTimeout.Enabled = true;
                }

                if (StartButtonClicks == 2)
                {
                    try
                    {
                        foreach (SubArcMachine mach in masters)
                        {
                            if (mach.myControlForm.chkStartGroup.Checked)
                            {
                                mach.SetOutput(true);
                            }
                        }
                    }
                    catch
                    {
                        // A failure on any arc ends the loop, so later arcs in the group are not
                        // started, and resets the count so two new clicks are needed.
                        StartButtonClicks = 0;
                    }
                }
                else if (StartButtonClicks > 2) //third click
                {
                    StartButtonClicks = 0;
                    return;
                }
            }
            else //start welding only when Ctrl is pressed
            {
                // In Ctrl mode the button is enabled only while Ctrl is held, so a single click
                // starts the group. Failures are ignored and end the loop.
                try
                {
                    foreach (SubArcMachine mach in masters)
                    {
                        if (mach.myControlForm.chkStartGroup.Checked)
                        {
                            mach.SetOutput(true);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Stops only arcs in the start group, and marks arcs that are not oldSystem for an
        /// artificial fault reset. A failure on one arc does not skip the rest, and the first
        /// failure is shown.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Cleared before and after the loop, so a pending first start click never pairs with a
            // later one.
            StartButtonClicks = 0;

            Exception stopError = null;
            foreach (SubArcMachine mach in masters)
            {
                try
                {
                    if (mach.myControlForm.chkStartGroup.Checked)
                    {
                        mach.SetOutput(false);

                        if(mach.oldSystem == false)
                        {
                           mach.artificialFaultReset = true;
                        }
                    }
                }
                catch (Exception exc)
                {
                    if (stopError == null) stopError = exc;
                }
            }
            if (stopError != null)
            {
                MessageBox.Show(stopError.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            StartButtonClicks = 0;
        }

        /// <summary>
        /// Keeps the three per-arc tab controls on the same arc. On entering setpoints, balance or
        /// status, selectedArcNumber is selected there and that control's handler is called
        /// directly, because setting SelectedIndex to its current value raises no change event.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControlMain.SelectedTab == tabPageSetpoints)
			{
				if (selectedArcNumber < tabControlSetpoints.TabPages.Count)
				{
					tabControlSetpoints.SelectedIndex = selectedArcNumber;
                    tabControlSetpoints_SelectedIndexChanged(sender, new EventArgs());
				}
			}
			else if (tabControlMain.SelectedTab == tabPageBalance)
			{
				if (selectedArcNumber < tabControlBalance.TabPages.Count)
				{
					tabControlBalance.SelectedIndex = selectedArcNumber;
                    tabControlBalance_SelectedIndexChanged(sender, new EventArgs());
				}
			}
			else if (tabControlMain.SelectedTab == tabPageStatus)
			{
				if (selectedArcNumber < tabControlStatus.TabPages.Count)
				{
					tabControlStatus.SelectedIndex = selectedArcNumber;
                    tabControlStatus_SelectedIndexChanged(sender, new EventArgs());
				}
			}
			else if (tabControlMain.SelectedTab == tabPageOperator)
            {
                // On the operator tab the stop/reset button is hidden again in reset or passive
                // mode, and every master is asked to refresh its cross-reference and
                // control-variable info.
                if (!prefs.showStartStop || prefs.passiveMode)
                {
                    btnStopReset.Enabled = btnStopReset.Visible = false;
                }
                foreach (SubArcMachine mach in masters)
                {
                    mach.refreshCrossReferenceInfo = true;
                    mach.refreshControlVariableInfo = true;
                }
            }
        }
        #endregion
        #region Balance Tab Control

        /// <summary>
        /// Refreshes the selected arc's balance panel and records it as the shared arc choice.
        /// Empty tabs, an empty masters list or an index past the end return early.
        /// </summary>
        private void tabControlBalance_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlBalance.TabPages.Count == 0) return;
            if (masters.Count == 0) return;
            if (masters.Count <= tabControlBalance.SelectedIndex) return;
            masters[tabControlBalance.SelectedIndex].myBalanceForm.UpdateControls(true);
            selectedArcNumber = tabControlBalance.SelectedIndex;
        }
        #endregion

        #region Setpoints tab control

        /// <summary>
        /// Reselects the panel's current state so it redraws for this arc, then records the arc as
        /// the shared choice.
        /// </summary>
        private void tabControlSetpoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlSetpoints.TabPages.Count == 0) return;
            if (masters.Count == 0) return;
            if (masters.Count <= tabControlSetpoints.SelectedIndex) return;
            masters[tabControlSetpoints.SelectedIndex].mySetpointForm.SelectState(masters[tabControlSetpoints.SelectedIndex].mySetpointForm.currentState);
            selectedArcNumber = tabControlSetpoints.SelectedIndex;
        }
        #endregion

        #region Status Tab Code
        /// <summary>
        /// Refreshes the selected arc's status panel under the same guards as the other per-arc
        /// tabs.
        /// </summary>
        private void tabControlStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlStatus.TabPages.Count == 0) return;
            if (masters.Count == 0) return;
            if (masters.Count <= tabControlStatus.SelectedIndex) return;
            masters[tabControlStatus.SelectedIndex].myStatusForm.UpdateControls();
            selectedArcNumber = tabControlStatus.SelectedIndex;
        }
        #endregion

        #region Open Data File (.arcdata and .txt: .ARCS)
        /// <summary>
        /// Opens a saved trace in a new top-level charts window owned by this form and left
        /// inactive, so it only displays file data. A .txt file is converted through COldArcData,
        /// an .arcdata file loads directly, and any other extension is refused with a message.
        /// </summary>
        private void mnuOpenTrace_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile     = new OpenFileDialog();
            openFile.DefaultExt         = ".arcdata";
            openFile.CheckFileExists    = true;
            openFile.Title              = "Open file new .arcdata or old format .txt files";
            openFile.Filter             = "Arc Data Files (*.arcdata)|*.arcdata|All Files (*.txt)|*.*";
            openFile.FilterIndex        = 1;
            if (prefs.logDir != "")
            {
                openFile.InitialDirectory = prefs.logDir;
            }
            if (openFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                 ChartsForm currentData  = new ChartsForm(this);
                 currentData.TopLevel       = true;
                 currentData.FormBorderStyle = FormBorderStyle.Sizable;
                 currentData.Owner          = this;
                 currentData.ApplySettings();

                FileInfo fi                 = new FileInfo(openFile.FileName);
                string fileExtent           = fi.Extension;
                string fileName             = fi.FullName;
                // CompareTo returns 0 on an exact match and Convert.ToBoolean(0) is false, so each
                // negated test selects its extension. The comparison is case-sensitive, so a file
                // ending in ".TXT" reaches the refusal message.
                int compareResult           = fileExtent.CompareTo(".arcdata");

                if (!Convert.ToBoolean(fileExtent.CompareTo(".txt")))//file ext = .txt
                {
                    COldArcData myOldData   = new COldArcData();
                    if(myOldData.ReadTheFreakinTxtFile(fileName))   //read data into class COldArcData
                    {
                        List<SubArcDataPoint> myPoints  = new List<SubArcDataPoint>();
                        myPoints            = myOldData.getXMLpoints();
                        
                        currentData.LoadPointsExternal(ref myPoints, fileName);
                        // Inactive, so this window shows only the loaded points, unlike the
                        // embedded live charts window.
                        currentData.Active = false;
                        currentData.Show();
                    }
                    else
                    {
                        MessageBox.Show("No Display data, the .txt File contains a format Error", "File Format Error", MessageBoxButtons.OK);
                    }
                }
                else if (!Convert.ToBoolean(compareResult))//file ext = .arcdata
                {
                    currentData.LoadFromFile(openFile.FileName);
                    currentData.Active = false;
                    currentData.Show();
                }
                else
                {
                    MessageBox.Show("No Display data, cannot load files with the " + fileExtent.ToString() + " format as a data trace", "File Type Error", MessageBoxButtons.OK);
                }
                DisplayTitleBarMsg();
            }
            catch (Exception exc) { HandleError(exc, false); }


        }

        #endregion

        #region Preferences Code

        /// <summary>
        /// OK saves and applies the preferences. Any other result rebuilds prefs from stored
        /// values, replacing whatever the dialog changed in the shared object while it was open.
        /// </summary>
        private void mnuPreferences_Click(object sender, EventArgs e)
        {
            PreferenceForm prefForm = new PreferenceForm(prefs, this);
            if (prefForm.ShowDialog() == DialogResult.OK)
            {
                prefs.SaveToRegistry();     //check the registry if the user entered prefs successfully were received
                ApplySettings();
            }
            else
            {
                prefs = new CommandCenterPrefs();//returns default values for preferences
                prefs.RestoreFromRegistry();    //restores from the registry base on .Net default installation instance
            }
        }

        /// <summary>
        /// Pushes preferences to this form's controls and to every connected arc. It is called from
        /// the constructor, after each connect and after the preferences dialog, and any failure
        /// goes to nonsevere handling.
        /// </summary>
        private void ApplySettings()
        {
            try
            {
                // Start is enabled only in two-click mode and only with at least one master; in
                // Ctrl mode Form1_KeyDown enables it.
                if (!prefs.StartWeldingKeyConfig)
                {
                    if (masters.Count > 0)
                    {
                        btnStart.Enabled = true;
                    }
                    else
                    {
                        btnStart.Enabled = false;
                    }
                }
                else
                {
                    btnStart.Enabled = false;
                }

                // Stop/reset is usable only in active start/stop mode with masters. In reset or
                // passive mode it is hidden here, and btnReset_Activate may show it later in reset
                // mode.
                btnStopReset.Enabled = prefs.showStartStop && (!prefs.passiveMode) && masters.Count>0;

                btnStart.Visible = prefs.showStartStop && (!prefs.passiveMode);
                btnStopReset.Visible = prefs.showStartStop && (!prefs.passiveMode);
                if (!prefs.showStartStop || prefs.passiveMode)
                {
                    btnStopReset.Enabled = btnStopReset.Visible = false;
                }
                if (!prefs.showStartStop)
                {
                    btnStopReset.Text = "Reset";
                }
                else
                {
                    btnStopReset.Text = "Stop";
                }
                // metric_wiresize is set opposite to metric before the arc forms apply settings.
                // If one of them sets metric_wiresize_converted, both values are brought back in
                // line after the loop.
                prefs.metric_wiresize = !prefs.metric;
                prefs.metric_wiresize_converted = false;        //prevents from converting a NULL string which causes app crash
                foreach (SubArcMachine mach in masters)
                {
                    // Each master's watchdog timeout is prefs.remoteWatchdogTimeout only in active
                    // start/stop mode and when it is not on DeviceNet; otherwise 0 is sent.
                    // Failures per master are ignored, so one unreachable arc does not stop the
                    // others being updated.
                    try { mach.cnx.SetRemoteWatchdogTimeout(prefs.showStartStop && (!mach.deviceNetConnected) && (!prefs.passiveMode) ? prefs.remoteWatchdogTimeout : 0); }
                    catch { }
                    if (mach.myControlForm != null) mach.myControlForm.ApplySettings();
                    if (mach.myBalanceForm != null) mach.myBalanceForm.UpdateControls(true);
                    if (mach.mySetpointForm != null) mach.mySetpointForm.ApplySettings();
                }
                if (prefs.metric_wiresize_converted)
                {
                    prefs.metric_wiresize = prefs.metric;
                    prefs.metric_wiresize_converted = false;
                }

                // The travel panel appears only when a carriage exists and the preference asks for
                // it.
                if (travelCarriage.HaveTravelCarriage())
                {
                    this.panelTravelControls.Visible = prefs.showTravelControls;
                }
                else
                {
                    this.panelTravelControls.Visible = false;
                }

                udTravelSpeed.Enabled = !prefs.passiveMode;

                // Setting the text raises TextChanged, which writes the same value back into
                // prefs.pipeID.
                txtPipeID.Text = prefs.pipeID;
                chartsForm.ApplySettings();

                // A ratio of 1.0 keeps the current font sizes and only stacks the control panels
                // again.
                AdjustControlFormFonts(1.0f);
            }
            catch (Exception exc) { HandleError(exc, false); }
        }
        #endregion

        #region Save and restore settings

        /// <summary>
        /// Asks for a file, records its name for the title, then serializes the current settings of
        /// every arc, the phase generator and the carriage as XML, replacing the file. Link errors
        /// go to nonsevere handling.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            CAutoRestore autoRestore;
            autoRestore = new CAutoRestore();

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.DefaultExt = ".arccfg";
            saveFile.OverwritePrompt = true;
            saveFile.Title = "Save file...";
            saveFile.Filter = "Arc Settings Files (*.arccfg)|*.arccfg|All Files (*.*)|*.*";
            saveFile.FilterIndex = 1;
            saveFile.FileName = "Untitled";

            if (saveFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }


            // The name is stored before writing, so the title shows it even if the save then
            // fails.
            autoRestore.setArccfgFileName(saveFile.FileName); // CAutoRestore.setArccfgFileName
            DisplayTitleBarMsg();

            try
            { // save *.arccfg [Operating Settings] file to local directory
                SubArcSettings settings = new SubArcSettings();

                foreach (SubArcMachine mach in masters)
                {
                    settings.arcs.Add(mach.SaveXmlSettings());
                }
                phaseGen.SaveXmlSettings(ref settings);
                travelCarriage.SaveXmlSettings(ref settings);

                XmlSerializer s = new XmlSerializer(typeof(SubArcSettings));
                using (TextWriter w = new StreamWriter(saveFile.FileName))
                {
                    s.Serialize(w, settings);
                }

                MessageBox.Show("Finished saving settings.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            catch (GARSAREX.ArcLinkError err)
            {
                HandleError(err, null);
            }
            catch (Exception exc)
            {
                HandleError(exc, false);
            }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Reads an XML settings file, or converts legacy .arc1 files, then applies settings to as
        /// many arcs as both sides have, plus the phase generator and carriage. A count mismatch
        /// needs confirmation first; for example, a file with 4 arcs and 3 connected restores 3.
        /// </summary>
        private void btnRestoreSettings_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.DefaultExt = ".arccfg";
            openFile.CheckFileExists = true;
            openFile.Title = "Open file...";
            openFile.Filter = "Arc Settings Files (*.arccfg)|*.arccfg|Legacy Settings Files (*.arc1)|*.arc1|All Files (*.*)|*.*";
            openFile.FilterIndex = 1;
            if (prefs.configDir != "")
            {
                openFile.InitialDirectory = prefs.configDir;
            }

            if (openFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                SubArcSettings settings = null;
                // The legacy test is a substring check on the whole path, not only the extension.
                if (openFile.FileName.Contains(".arc1"))
                {
                    settings = ConvertOldSettingsFile(openFile.FileName);
                }
                else
                {
                    XmlSerializer s = new XmlSerializer(typeof(SubArcSettings));
                    using (TextReader r = new StreamReader(openFile.FileName))
                    {
                        settings = (SubArcSettings)s.Deserialize(r);
                        foreach (SubArcSettings.SingleArcSettings cfg in settings.arcs)
                        {
                            foreach (SubArcSettings.SingleArcSettingsSeqAttr seqAttr in cfg.seqAttributes)
                            {
                                // Fills the values arrays from the comma-joined strings before
                                // they are restored.
                                seqAttr.values = seqAttr.attrValue.Split(',');
                            }
                        }
                    }
                }
                int num = settings.arcs.Count;
                if (settings.arcs.Count > masters.Count)
                {
                    num = masters.Count;
                }
                if (masters.Count != settings.arcs.Count)
                {
                    if (MessageBox.Show("This configuration file has settings for " + settings.arcs.Count.ToString() + (settings.arcs.Count == 1 ? " arc" : " arcs") + ", while you are currently connected to " + masters.Count.ToString() + (masters.Count == 1 ? " arc" : " arcs") + ".\nSettings for only " + num.ToString() + (num == 1 ? " arc" : " arcs") + " will be restored. Do you want to continue?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                for (int idx = 0; idx < num; idx++)
                {
                    masters[idx].RestoreXmlSettings(settings.arcs[idx]);
                }
                phaseGen.RestoreXmlSettings(settings);
                travelCarriage.RestoreXmlSettings(settings);

                Text = Application.ProductName + " - " + openFile.FileName;

                CAutoRestore autoRestore;
                autoRestore = new CAutoRestore();
                // Remembers the file under ArccfgFileName, which DisplayTitleBarMsg shows as the
                // settings file.
                autoRestore.WriteRegistryValue("ArccfgFileName", openFile.FileName);
                MessageBox.Show("Finished restoring settings.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            catch (GARSAREX.ArcLinkError err)
            {
                HandleError(err, null);
            }
            catch (Exception exc)
            {
                HandleError(exc, false);
            }
            finally { this.Cursor = Cursors.Default; }
        }
        #endregion

        private void txtPipeID_TextChanged(object sender, EventArgs e)
        {
            // Every edit updates prefs.pipeID, which is saved when the form closes.
            prefs.pipeID = txtPipeID.Text;
        }

        /// <summary>
        /// Hands data capture to an external tool. After confirmation it creates a timestamped
        /// folder, calls StartWeldDaq with false on each master, and launches one external process
        /// per master and per slave object with the device address and a .wvw output path. It then
        /// writes the in-memory debug trace there and disconnects everything.
        /// </summary>
        private void btnCollect_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will disconnect from the machines and begin the data collection process.\nDo you want to continue?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            string execFolder = Application.StartupPath;
            // The folder name is the current time formatted yyyy-MM-dd_HH-mm-ss. It goes under
            // CollectData in the log directory when one is set, otherwise next to the executable.
            string logFolder = execFolder + @"\" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            if (prefs.logDir != "")
            {
                logFolder = prefs.logDir + @"\CollectData\" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            }
            Directory.CreateDirectory(logFolder);
            WeldDaq wdaq = new WeldDaq();
            foreach (SubArcMachine mach in masters)
            {
                wdaq.StartWeldDaq(mach.cnx, mach.objEN, false);
                Process.Start(Path.Combine(execFolder, "PowerWaveManager.exe"), "-ip " + mach.IPAddress + " -weldview \"" + logFolder + @"\" + mach.IPAddress + DateTime.Now.ToString("_yyyy-MM-dd_HH.mm.ss") + ".wvw\" " + mach.objEN.ToString());
                foreach (int enObject in mach.slaveEnObjects)
                {
                    // Slave files are numbered by their position in slaveEnObjects, found with
                    // IndexOf.
                    Process.Start(Path.Combine(execFolder, "PowerWaveManager.exe"), "-ip " + mach.IPAddress + " -weldview \"" + logFolder + "\\" + mach.IPAddress + "_slave_" + mach.slaveEnObjects.IndexOf(enObject).ToString() + DateTime.Now.ToString("_yyyy-MM-dd_HH.mm.ss") + ".wvw\" " + enObject.ToString());
                }
            }
            // Writes everything traced since startup, because the memory stream is never cleared.
            using (FileStream fs = new FileStream(logFolder + "\\debug_out_" + DateTime.Now.ToString("yyyy-MM-dd_HH.mm.ss") + ".txt", FileMode.OpenOrCreate))
            {
                debugStream.WriteTo(fs);
                fs.Flush();
            }
            // Disconnects only after every external process has been launched.
            DestroyEverything();
        }


        #region Font adjust code

        /// <summary>
        /// Scales the fonts of every arc's control and setpoints panels by ratio and stacks the
        /// control panels from 0 using their new heights. Drawing is frozen during the work and
        /// always released in finally, errors are swallowed, and the call does nothing without
        /// masters.
        /// </summary>
        public void AdjustControlFormFonts(float ratio)
        {
            if (masters.Count == 0) return;
            try
            {
                LockWindowUpdate(this.Handle);
                int vertPos = 0;
                for (int idx = 0; idx < masters.Count; idx++)
                {
                    // Top is set from the running total before the font changes, so each panel
                    // sits right under the previous panel's final height.
                    masters[idx].myControlForm.Top = vertPos;
                    AdjustDialogFont(masters[idx].myControlForm, ratio);
                    vertPos += masters[idx].myControlForm.Height;

                    AdjustDialogFont(masters[idx].mySetpointForm, ratio);
                    // The setpoints panel lays itself out again after its font changes.
                    masters[idx].mySetpointForm.SetpointsForm_onFormResize(null, null);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                LockWindowUpdate(IntPtr.Zero);
            }
        }
        /// <summary>
        /// Recurses through every child. Each control gets the system message-box font family at
        /// its current size times sizeRatio, keeping its style, so ratio 1.25 turns 8 pt into 10
        /// pt.
        /// </summary>
        public static void AdjustDialogFont(Control c0, float sizeRatio)
        {   //adjusts the font size to a certain percentage set in the Preferences Setup in CommandCenter. sizeRatio is the size percentage in a multiplier form
            Font myFont = c0.Font;
            c0.Font = new Font(SystemFonts.MessageBoxFont.FontFamily.Name, myFont.Size * sizeRatio, myFont.Style);
            foreach (Control c in c0.Controls)
            {
                AdjustDialogFont(c, sizeRatio);
            }
        }
        #endregion

        /// <summary>
        /// The title shows the stored cell file and settings file names and replaces any title the
        /// restore handlers set.
        /// </summary>
        private void DisplayTitleBarMsg()
        {
            CAutoRestore titleBar;
            titleBar = new CAutoRestore();
            string titleMessage = "ARCS FILE: " + titleBar.getRegArcsFileName() + "       " + "ARCCFG FILE: " + titleBar.getRegArccfgFileName();

            Text = titleMessage;
        }

        #region Arc Data .arcdata to .txt
        /// <summary>
        /// Converts an .arcdata file to a .txt file beside it with the same base name, so
        /// dir\run.arcdata writes dir\run.txt. The file is loaded before its extension is checked,
        /// the check is case-sensitive, and other extensions get an error message.
        /// </summary>
        private void mnuArcDataToTxt(object sender, EventArgs e)
        { //Convert .arcdata to .txt Old CommandCenter to DataFile [Header with physical quantity, comma delimited data,...]; 

            bool writeSuccessful    = false;
            int appendBackTicks     = 0;
            COldArcData myData      = new COldArcData();

            OpenFileDialog ofd      = new OpenFileDialog();
            ofd.DefaultExt          = ".arcdata";
            ofd.CheckFileExists     = true;
            ofd.Title               = "Open existing file .arcdata ";
            ofd.Filter              = "Arc Data Files (*.arcdata)|*.arcdata|All Files|*.*";
            ofd.FilterIndex         = 1;
           
            if (prefs.logDir != "")
            {
                ofd.InitialDirectory = prefs.logDir;
            }
            if (ofd.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            myData.LoadFromFile(ofd.FileName);

            FileInfo fi             = new FileInfo(ofd.FileName);
            string fileName         = fi.FullName;
            string fileExtent       = fi.Extension;
            if (fileExtent.Equals(".arcdata"))
            {
                // Cuts at the last '.', which is the one before the extension.
                appendBackTicks         = fileName.LastIndexOf('.');
                fileName                = fileName.Remove(appendBackTicks);
                fileName               += ".txt";
                
                writeSuccessful  = myData.WriteToFreakinFile(fileName, myData.getFileModeCreate());
            }
            else
            {
                MessageBox.Show("File format incorrect: expecting " + ofd.DefaultExt, "File Format Extention Error", MessageBoxButtons.OK);
            }
             
            if(writeSuccessful)
            {
                MessageBox.Show(".arccfg to .txt complete", "Process Completed", MessageBoxButtons.OK);
            }           
        }
        #endregion
        #region Arc Data .txt to .arcdata

        /// <summary>
        /// Checks the header type, reads with the reader for that type, and saves the points as XML
        /// to a path built by modifyFileExtention. The success message needs both a recognised
        /// header and data read, but the save runs whenever the header test passes.
        /// </summary>
        private void mnuTxtToArcData(object sender, EventArgs e)
        {   //Convert .txt Old CommandCenter DataFile to .arcdata 
            //Based on ChartsForm.mnuOpenTrace & Save to *.arccfg

            bool writeSuccessful    = false;
            bool dataExists         = false;
            int fileHeaderType      = 0;
            COldArcData myData      = new COldArcData();

            OpenFileDialog ofd      = new OpenFileDialog();
            ofd.DefaultExt          = ".txt";
            ofd.CheckFileExists     = true;
            ofd.Title               = "Open existing file .txt ";
            ofd.Filter              = "Arc Data Files (*.txt)|*.txt|All Files|*.*";
            ofd.FilterIndex         = 1;

            if (prefs.logDir != "")
            {
                ofd.InitialDirectory = prefs.logDir;
            }
            if (ofd.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            FileInfo fi             = new FileInfo(ofd.FileName);
            string fileExtent       = fi.Extension;
            string newPath          = "";

            if (fileExtent.Equals(".txt"))
            {
                //if it's a Arc DataFile with correct format then read the file
                writeSuccessful = myData.testForHeaderType(ofd.FileName, out fileHeaderType);

                // At this point the flag holds the header test result, not a write result.
                if (writeSuccessful)
                {
                    if (fileHeaderType == myData.getCPlusPlusHeaderType())
                    {
                        dataExists = myData.ReadTheFreakinTxtFile(ofd.FileName);
                    }
                    if (fileHeaderType == myData.getChartsHeaderType())
                    {
                        dataExists = myData.readChartsFormTxtFile(ofd.FileName);
                    }

                    newPath = myData.modifyFileExtention(ofd.FileName, myData.getXMLConverterType());
                    myData.SaveXMLPointsToXML(newPath);
                }
                else
                {
                    MessageBox.Show("File Header Not Compatible", "File Format Error", MessageBoxButtons.OK);
                }
            }       
            else
            {
                MessageBox.Show("File format incorrect: expecting " + ofd.DefaultExt, "File Format Extention Error", MessageBoxButtons.OK);
            }

            if (writeSuccessful && dataExists)
            {
                MessageBox.Show(".txt to .arccfg complete", "Process Completed", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Key Up or Down Button Click
        /// <summary>
        /// Ends the two-click window three seconds after the first click, whatever the count, and
        /// stops the timer until the next first click.
        /// </summary>
        private void timerButtonClickTimeout_Click(object sender, EventArgs e)
        {
            if (StartButtonClicks > 0) StartButtonClicks = 0;
            timerButtonClickTimeout.Enabled = false;
        }
        #endregion


        #region process_get senders

        /// <summary>
        /// Searches loaded assemblies from the last loaded backward for a name containing
        /// assemblyName, using a substring match. It returns the file version of the first hit
        /// through the ref parameter, which stays untouched when nothing matches or the version
        /// cannot be read.
        /// </summary>
        private void GetAssemblyBindingInfo(string assemblyName, ref FileVersionInfo assemblyFileVersionInfo)
        {
            Assembly[] loadedAssemblies = null;

            try
            {
                loadedAssemblies = System.AppDomain.CurrentDomain.GetAssemblies();
            }
            catch
            {
            }

            if (loadedAssemblies != null)
            {
                for (int i = loadedAssemblies.Length - 1; i > 0; i--)                           //reverse for loop
                {
                    if(loadedAssemblies[i].GetName().Name.Contains(assemblyName))        //if the name is an assembly name in the apps current domain
                    {
                        Assembly thisAssembly = loadedAssemblies[i];
                        try
                        {
                            assemblyFileVersionInfo = FileVersionInfo.GetVersionInfo(thisAssembly.Location);
                        }
                        catch
                        {
                            //do nothing
                        }
                        break;
                    }
                }
            }   
        }

        #endregion

        #region StopReset
        /// <summary>
        /// In reset mode, meaning neither start/stop nor passive, shows and enables the hidden
        /// reset button.
        /// </summary>
        public void btnReset_Activate()		//.StopReset Button Control
        {
            if (btnStopReset.Visible == false && prefs.showStartStop == false && prefs.passiveMode == false)
            {
                btnStopReset.Enabled = btnStopReset.Visible = true;
            }
        }
        /// <summary>
        /// Hides the reset button again only when it is enabled in reset mode and no master is
        /// faulted.
        /// </summary>
        public void btnReset_DeActivate()
        {
            bool fault_ind = false;
            if (btnStopReset.Enabled && !prefs.showStartStop)
            {
                foreach (SubArcMachine mach in masters)
                {
                    if (mach.faulted) fault_ind = true;
                }
                if (!fault_ind)
                {
                    btnStopReset.Enabled = btnStopReset.Visible = false;
                }
            }
        }

        /// <summary>
        /// One button with two roles chosen by preference: stop in start/stop mode, fault reset
        /// otherwise. It does nothing in passive mode.
        /// </summary>
        private void btnStopReset_Click(object sender, EventArgs e)
        {
            if (!prefs.passiveMode)
            {
                if (prefs.showStartStop)
                {
                    btnStop_Click(sender, e);
                }
                else
                {
                    btnReset_Click(sender, e);
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Uses each faulted arc's own reset handler, leaving arcs that are not faulted alone.
            foreach (SubArcMachine mach in masters)
            {
                if (mach.faulted)
                {
                    mach.myControlForm.btnResetFault_Click(sender, e);
                }
            }
        }

        #endregion

        #region ReadAndConvertArcSave settings

        /// <summary>
        /// Reads the legacy per-arc *.arc1..n files and the phase generator *.pg file to retrieve settings. 
        /// </summary>
        public SubArcSettings ConvertOldSettingsFile(string fileName)
        {
            // Starts from the current settings of every connected arc, the phase generator and the
            // carriage, so anything the legacy files do not mention keeps its live value. The
            // result has one arc entry per connected master.
            SubArcSettings settings = new SubArcSettings();

            foreach (SubArcMachine mach in masters)
            {
                settings.arcs.Add(mach.SaveXmlSettings());
            }
            phaseGen.SaveXmlSettings(ref settings);
            travelCarriage.SaveXmlSettings(ref settings);

            for (int i = 0; i < settings.arcs.Count; i++)
            {
                // Per-arc files are found by number: x.arc1 for arc 0, x.arc2 for arc 1. A missing
                // file leaves that arc's live settings as they are.
                string arc1Path = fileName.Replace(".arc1", ".arc" + (i + 1).ToString());
                if (File.Exists(arc1Path))
                {
                    using (FileStream fs = new FileStream(arc1Path, FileMode.Open))
                    {
                        StreamReader sr = new StreamReader(fs);

                        while (!sr.EndOfStream)
                        {
                            // Lines are "name,value", and a line with no comma throws on index 1,
                            // ending the conversion. Matching is by substring and every test runs,
                            // so one line can hit several rules; the weld workpoint rule skips
                            // strike and crater workpoint lines.
                            string line = sr.ReadLine();
                            SubArcSettings.SingleArcSettingsAttr attrib;
                            SubArcSettings.SingleArcSettingsSeqAttr seqAttrib;

                            //Handling old settings (Arc1+) first
                            if (line.Contains("Weld Mode"))
                            {
                                // Going by the line names, the rules write preflow into slot 2,
                                // strike into 3, starting into 4, upslope into 5, the weld values
                                // into 5 and 6, downslope into 8, crater into 9, burnback into 10
                                // and restrike into 12.
                                attrib = settings.arcs[i].attributes.Find(a => a.attrName == "Weld Mode");
                                if (attrib != null)
                                {
                                    attrib.attrValue = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Preflow Timer"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[2] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Strike Flt Timer"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[3] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Strike Workpoint"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Workpoint");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[4] = seqAttrib.values[3] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Strike Trim"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Arc Length Trim");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[3] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Strike Wv Ctrl 1"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Wave Control 1");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[4] = seqAttrib.values[3] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Strike Wv Ctrl 2"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Wave Control 2");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[4] = seqAttrib.values[3] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Strike WFS"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Set Wire Feed Speed");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[3] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Starting Timer"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[4] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Starting Trim"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Arc Length Trim");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[4] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Starting WFS"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Set Wire Feed Speed");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[4] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("UpSlope Timer"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[5] = line.Split(',')[1];
                                }
                            }
                            // For example, "Crater Workpoint,5" matches only the crater rule,
                            // while "Workpoint,5" writes 5 into slots 5 and 6.
                            if (line.Contains("Workpoint") && !line.Contains("Strike Workpoint") && !line.Contains("Crater Workpoint"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Workpoint");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[5] = seqAttrib.values[6] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Arc Length Trim"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Arc Length Trim");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[5] = seqAttrib.values[6] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Wave Control 1"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Wave Control 1");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[12] = seqAttrib.values[10] = seqAttrib.values[5] = seqAttrib.values[6] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Wave Control 2"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Wave Control 2");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[9] = seqAttrib.values[8] = seqAttrib.values[12] = seqAttrib.values[10] = seqAttrib.values[5] = seqAttrib.values[6] = line.Split(',')[1];
                                }
                            }
                            // Wave Control 3 and 4 are copied into the strike and starting slots
                            // as well, eight slots in all.
                            if (line.Contains("Wave Control 3"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Wave Control 3");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[4] = seqAttrib.values[3] = seqAttrib.values[9] = seqAttrib.values[8] = seqAttrib.values[12] = seqAttrib.values[10] = seqAttrib.values[5] = seqAttrib.values[6] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Wave Control 4"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Wave Control 4");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[4] = seqAttrib.values[3] = seqAttrib.values[9] = seqAttrib.values[8] = seqAttrib.values[12] = seqAttrib.values[10] = seqAttrib.values[5] = seqAttrib.values[6] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Wire Feed Speed"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Set Wire Feed Speed");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[5] = seqAttrib.values[6] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("DownSlope Timer"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[8] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Crater Timer"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[9] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Crater Workpoint"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Workpoint");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[8] = seqAttrib.values[9] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Crater Trim"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Arc Length Trim");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[8] = seqAttrib.values[9] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Crater Wv Ctrl 1"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Wave Control 1");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[8] = seqAttrib.values[9] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("Crater WFS"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Set Wire Feed Speed");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[8] = seqAttrib.values[9] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("BurnBack Timer"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[10] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("BurnBack Workpnt"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Workpoint");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[10] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("BurnBack Trim"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Arc Length Trim");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[10] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("ReStrk Flt Timer"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[12] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("ReStrike Workpnt"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Workpoint");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[12] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("ReStrike Trim"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Arc Length Trim");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[12] = line.Split(',')[1];
                                }
                            }
                            if (line.Contains("ReStrike WFS"))
                            {
                                seqAttrib = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Set Wire Feed Speed");
                                if (seqAttrib != null)
                                {
                                    seqAttrib.values[12] = line.Split(',')[1];
                                }
                            }
                        }
                    }//using (FileStream fs = new FileStream(arc1Path, FileMode.Open))

                    //This fixes the problem with the wire speed being 60000 after an old savefile conversion
                    SubArcSettings.SingleArcSettingsSeqAttr attr = settings.arcs[i].seqAttributes.Find(a => a.attrName == "Set Wire Feed Speed");

                    // Removes every '.' from each wire feed speed value, so "12.5" becomes "125".
                    if (attr != null)
                    {
                        for (int j = 0; j < attr.values.Length; j++)
                        {
                            attr.values[j] = attr.values[j].Replace(".", "");
                        }
                    }

                    //This fixes pulse time corruption caused by switching to built in pulse waveform.
                    SubArcSettings.SingleArcSettingsSeqAttr enable = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Enable");
                    SubArcSettings.SingleArcSettingsSeqAttr stateEnable = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Enable");
                    SubArcSettings.SingleArcSettingsSeqAttr st = settings.arcs[i].seqAttributes.Find(a => a.attrName == "State Timer Preset");

                    // For each state slot, a nonzero timer preset enables both the state and its
                    // timer, and a zero disables them, except that slot 3 keeps its state enable.
                    // Slot 4 is handled before 5, so a zero Starting preset zeroes Upslope first:
                    // slot 4 = 0 and slot 5 = 2 end with both zero and disabled. Downslope comes
                    // before Crater, so Downslope 3 with Crater 0 ends with a Crater preset of 1
                    // and both enabled.
                    foreach (int idx in new int[] { 2, 3, 4, 5, 8, 9, 10, 12 })
                    {
                        if (Convert.ToInt32(st.values[idx]) != 0)
                        {
                            stateEnable.values[idx] = "1";
                            enable.values[idx] = "1";
                            if (idx == 5)
                            {
                                stateEnable.values[4] = "1";	//always enable Starting State if Upslope is enabled
                                if (Convert.ToInt32(st.values[4]) == 0)
                                {
                                    st.values[4] = "1";
                                }
                            }
                            if (idx == 8)
                            {
                                stateEnable.values[9] = "1";	//always enable Crater State if Downslope is enabled
                                if (Convert.ToInt32(st.values[9]) == 0)
                                {
                                    st.values[9] = "1";
                                }
                            }
                        }
                        else
                        {
                            enable.values[idx] = "0";
                            
                            if(idx != 3)
                            {
                                stateEnable.values[idx] = "0";
                            }
                            if (idx == 4)
                            {
                                stateEnable.values[5] = "0";
                                st.values[5] = "0";	//disable Upslope if Starting is disabled
                            }
                            if (idx == 5 && Convert.ToInt32(st.values[4]) == 0)
                            {
                                stateEnable.values[4] = "0";	//disable Starting State if Upslope is disabled
                            }
                            if (idx == 8 && Convert.ToInt32(st.values[9]) == 0)
                            {
                                stateEnable.values[9] = "0";	//disable Crater State if Downslope is disabled
                            }
                            if (idx == 9)
                            {
                                stateEnable.values[8] = "0";
                                st.values[8] = "0";	//disable Downslope if Crater is disabled
                            }
                        }
                    }
                    // Rebuilds each comma-joined attrValue from values, because the conversion
                    // changed only the arrays; values a, b, c become "a,b,c".
                    foreach (SubArcSettings.SingleArcSettingsSeqAttr attr1 in settings.arcs[i].seqAttributes)
                    {
                        attr1.attrValue = "";
                        for (int j = 0; j < attr1.values.Length; j++)
                        {
                            if (j > 0) attr1.attrValue += ",";
                            attr1.attrValue += attr1.values[j];
                        }
                    }
                }
            }
            // The .pg file beside the .arc1 file holds phase generator and carriage values. Only
            // lines with exactly one comma count, and the name after the first '=' is matched
            // against both attribute lists, so "k=Name,V" sets Name to V in each list that has it.
            string pgPath = fileName.Replace(".arc1", ".pg");
            if (File.Exists(pgPath))
            {
                using (FileStream fs = new FileStream(pgPath, FileMode.Open))
                {
                    StreamReader sr = new StreamReader(fs);
                    string[] line;

                    while (!sr.EndOfStream)
                    {
                        string attributeName;
                        SubArcSettings.SingleArcSettingsAttr pgAttrib;
                        line = sr.ReadLine().Split(',');
                        if (line.Length == 2)
                        {
                            attributeName = line[0].Split('=')[1];
                            pgAttrib = settings.phaseGenAttributes.Find(a => a.attrName == attributeName);

                            if (pgAttrib != null)
                            {
                                pgAttrib.attrValue = line[1];
                            }
                            pgAttrib = settings.travelCarriageAttributes.Find(a => a.attrName == attributeName);

                            if (pgAttrib != null)
                            {
                                pgAttrib.attrValue = line[1];
                            }
                        }
                    }
                }
            }
            return settings;
        }
        #endregion
    }
}
