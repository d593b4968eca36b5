/*
 * Records, charts and saves per-arc welding readings for the arc machines held by the parent form.
 * A 200 ms timer samples current, voltage, wire feed speed and travel speed from each machine into
 * the shared points list. It does so while any arc is running outside touch sensing, plus a short
 * tail after welding stops. UpdateCharts redraws the visible window of that list on four stacked
 * charts, and the save methods write the same list as XML and, optionally, as tab-separated text
 * and an older text layout. UpdateDataSeries must run whenever the arc count changes and before
 * UpdateCharts, because both index chart series by arc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARSAREX;
using System.Xml;
using System.Xml.Serialization;
using CommandCenter.Resources;

namespace CommandCenter
{
	/// <summary>
	/// Summary description for ChartsForm.
	/// </summary>
	public class ChartsForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Appended to each header line written by SaveToNewFormatFile, before WriteLine adds its
        /// own line ending.
        /// </summary>
        private const char Cr = '\r';
        /// <summary>
        /// Share of panel1's height given to each of the amperage, voltage and wire-feed charts:
        /// 0.25 when the travel chart is shown, one third when it is hidden, as set in
        /// ApplySettings.
        /// </summary>
        private double sizeProportion;

        /// <summary>
        /// Owning form; supplies the machine list (masters), preferences, travel carriage and error
        /// handler used throughout.
        /// </summary>
        public  Form1 myParent;
        /// <summary>
        /// Backs the Active property; UpdateDataSeries and UpdateCharts also use it to decide
        /// whether the arc count comes from the live machines or from the stored points.
        /// </summary>
        private bool active;
        /// <summary>
        /// Set on the first tick with a running arc; cleared when the post-weld tail has been
        /// counted down or when a fault stop clears it.
        /// </summary>
        private bool welding;
        /// <summary>
        /// Ticks left in the post-weld tail; reset to NUMBER_OF_POST_WELDING_POINTS when welding
        /// starts and decremented on each idle tick while welding is still set.
        /// </summary>
        private int postWeldingPoints;
        /// <summary>
        /// Welds finished since the last fixed-weld log save; reset after that save and by
        /// UpdateDataSeries.
        /// </summary>
        private int numWeldsCompleted;
        /// <summary>
        /// Length of the post-weld tail in timer ticks; at the 200 ms timer interval, 10 ticks span
        /// about two seconds.
        /// </summary>
        private const int NUMBER_OF_POST_WELDING_POINTS = 10;

        /// <summary>
        /// Every recorded or loaded sample, one element per tick, each holding one entry per arc;
        /// charts show a window of it and saves write all of it.
        /// </summary>
        public List<SubArcDataPoint> points;

        /// <summary>
        /// Per-chart flags: when set, UpdateCharts fits the vertical axis to the data in view. The
        /// context menu toggles them, and entering a manual maximum or minimum clears them.
        /// </summary>
        private bool autoScaleA = true;
        private bool autoScaleV = true;
        private bool autoScaleW = true;
        private bool autoScaleT = true;

        /// <summary>
        /// Running extremes used by UpdateCharts while auto-scaling; reseeded at the start of each
        /// auto-scaled redraw.
        /// </summary>
        private double chartMaxA;
        private double chartMaxV;
        private double chartMaxW;
        private double chartMaxT;
        private double chartMinA;
        private double chartMinV;
        private double chartMinW;
        private double chartMinT;

        /// <summary>
        /// Series colors by arc index modulo 6, in the same order as the images in imageListColors,
        /// so each Show Arcs menu icon matches its line.
        /// </summary>
        Color[] seriesColors = new Color[] {Color.Lime,Color.Blue,Color.Red,Color.Yellow,Color.Magenta,Color.Cyan};

        /// <summary>
        /// Chart under the last mouse press, set for all four charts by chartA_MouseDown; the
        /// context menu handlers act on it.
        /// </summary>
        private ChartControl lastChartClicked;

        /// <summary>
        /// Width of the visible window in samples; zooming keeps it between 100 and 20000.
        /// </summary>
        private int pointsPerScreen = 1000;
        /// <summary>
        /// When set, each new sample moves the window so the newest points stay in view.
        /// </summary>
        private bool chartAutoScroll = true;
        /// <summary>
        /// Index of the first sample shown; driven by the scroll bar or by auto-scroll.
        /// </summary>
        private int chartStartPoint = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ChartControl chartA;
        private ChartControl chartW;
        private ChartControl chartT;
        private ToolStripDropDownButton btnShowArcs;
        private ImageList imageListColors;
        private Timer timer1;
        private HScrollBar scrollData;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnZoomIn;
        private ToolStripButton btnZoomOut;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnAutoScroll;
        private Panel panel1;
        private ChartControl chartV;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnSave;
        private ToolStripButton btnClear;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuAutoScale;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuChartMax;
        private ToolStripMenuItem mnuChartMin;

		public ChartsForm(Form1 parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// A non-top-level form can be placed in another control's Controls collection instead
			// of opening as its own window.
			TopLevel = false;

			myParent = parent;
			points = new List<SubArcDataPoint>();

                        sizeProportion = .25;
		}

	    public void LoadPointsExternal(ref List<SubArcDataPoint> extDataPoint, string fileName) 
	    {
		    // The arc count is read from the first element and applied to every copy, so the list
		    // must hold at least one point.
		    int numOfArcs = extDataPoint[0].arc.Length;
		    // j runs alongside the foreach, so the indexed reads refer to the same element as the
		    // loop variable.
		    int j = 0;

		    foreach (SubArcDataPoint it in extDataPoint)
            {
	            // Each sample is copied field by field into a new point and appended, so existing
	            // points are kept and the caller's objects are not stored.
	            SubArcDataPoint temp = new SubArcDataPoint(numOfArcs);
	
	            for(int i = 0; i < numOfArcs; i ++) 
	            {
		            temp.arc[i].t = extDataPoint[j].arc[i].t;
		            temp.arc[i].a = extDataPoint[j].arc[i].a;
		            temp.arc[i].v = extDataPoint[j].arc[i].v;
		            temp.arc[i].wfs = extDataPoint[j].arc[i].wfs;
		            temp.arc[i].tr = extDataPoint[j].arc[i].tr;
	            }
	            points.Add(temp);
		        j++;
	        }
	
            // The title shows the source name; the steps below rebuild series, redraw, size the
            // scroll bar to the new count and relayout, the same ending LoadFromFile uses.
            this.Text = fileName;

	        UpdateDataSeries();

	        UpdateCharts();

	        scrollData.Maximum = points.Count;

            ChartsForm_Resize(null, new EventArgs());
	    } 

        /// <summary>
        /// Changes sizes of charts to fit with or without travel speed
        /// </summary>
        public void ApplySettings()
        {
            // With travel shown, four charts share the panel at a quarter each; without it, three
            // share it at a third.
            if (myParent.prefs.showTravelControls)
            {
                chartT.Visible = true;
                sizeProportion = .25;
            }
            else
            {
                chartT.Visible = false;
                sizeProportion = 1.0 / 3;
            }

            // Calls the resize handler directly so the new proportion applies without waiting for
            // a real resize.
            ChartsForm_Resize(null, new EventArgs());
        }
        
		private void ChartsForm_Resize(object sender, System.EventArgs e)
		{			
            // Only these three heights are set here; chartT's size is left to its layout settings.
            // Example: a 600-pixel panel gives 150-pixel charts with travel shown and 200-pixel
            // charts without it.
            chartA.Height = (int)(panel1.Height * sizeProportion);
            chartV.Height = (int)(panel1.Height * sizeProportion);
            chartW.Height = (int)(panel1.Height * sizeProportion);
		}

        public bool Active
        {
            get { return active; }
            set 
            { 
                // Activating starts sampling and enables Clear and Auto-scroll. Deactivating stops
                // the timer and shows Auto-scroll unchecked without changing chartAutoScroll, so
                // reactivating restores the earlier choice.
                active = value;
                timer1.Enabled = active;
                btnClear.Enabled = active;
                btnAutoScroll.Enabled = active;
                btnAutoScroll.Checked = active ? chartAutoScroll : false;
            }
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // With no machines there is nothing to sample, so the tick does nothing.
                if (myParent.masters.Count == 0) return;

                //if post welding, check to see if a wire feed was commanded during. If so, do not
                //save the data for this point.
                bool wireFeedStatusChanged = false;
                

                //check to see if all the arcs are off.
                bool isRunning = false;
                // A machine counts as running only if its arcStatus is positive and it is not
                // touch sensing; one such machine is enough.
                foreach (SubArcMachine m in myParent.masters)
                {
                    if(m.arcStatus > 0 && m.touchSenseCommand == false)
                    {
                        isRunning = true;
                        break;
                    }
                }

                if(!isRunning)
                {
                    //Not currently welding
                    if(welding)
                    {
                        //Done welding. Check to see if we recorded post welding points
                        bool hasTouchSenseCommands = false;
                        
                        // Check to see if there is a touch sense running

                        foreach (SubArcMachine m in myParent.masters)
                        {
                            if (m.touchSenseCommand == true)
                            {
                                hasTouchSenseCommands = true;
                                break;
                            }
                        }
                        
                        // Each idle tick while welding uses up one tail step. Example: the first
                        // idle tick takes the count from 10 to 9, and the tick that reaches 0 ends
                        // the weld without recording, so at most nine tail samples are taken.
                        postWeldingPoints--;
                            
                        if(postWeldingPoints <= 0)
                        {
                            // The weld ends here. In fixed-weld logging mode, reaching logNumWelds
                            // finished welds saves all points, resets the count and clears the
                            // charts.
                            welding = false;
                            numWeldsCompleted ++;

                            //Handle data point saved or others

                            if (myParent.prefs.enableLogging && myParent.prefs.logStyle == CommandCenterPrefs.LogStyle.FixedWelds
                                && numWeldsCompleted >= myParent.prefs.logNumWelds)
                            {
                                SaveToFile();
                                numWeldsCompleted = 0;
                        
                                points.Clear();
                                UpdateCharts();
                            }
                        }
                            
                        //Only save data if we haven't TS'd yet.
                        else
                        {
                            // Tail samples are recorded unless a touch sense is active. Even then
                            // the first tail tick (count 9) is recorded, because the test needs
                            // the count to be below 9.
                            if(hasTouchSenseCommands && postWeldingPoints < (NUMBER_OF_POST_WELDING_POINTS - 1))
                                wireFeedStatusChanged = false;
                            else
                                wireFeedStatusChanged = true;
                        }
                    }
                }
                else
                {
                    // Every tick with a running arc records a sample.
                    wireFeedStatusChanged = true;

                    if(!welding)
                    {
                        // Start of a weld: arms the post-weld tail.
                        welding = true;
                        postWeldingPoints = NUMBER_OF_POST_WELDING_POINTS;
                    }

                    bool faulted = false;

                    // A single faulted machine is enough to set the flag.
                    foreach (SubArcMachine m in myParent.masters)
                    {
                        if (m.faulted)
                            faulted = true;
                    }

                    // With this combination of preferences, a fault stops every machine. welding
                    // is cleared and SetOutput(false) is sent to each machine; a machine that
                    // throws is ignored so the rest are still stopped.
                    if (faulted && myParent.prefs.passiveMode == false && myParent.prefs.stopAllWhenOneFaulted
                        && welding && myParent.prefs.showStartStop)
                    {
                        welding = false;
                        foreach (SubArcMachine m in myParent.masters)
                        {
                            try
                            {
                                m.SetOutput(false);
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                if (wireFeedStatusChanged)
                {
                    // One arc entry per machine, in list order. t is set to 0, so the sample's
                    // position in points is its only time reference.
                    SubArcDataPoint sadp = new SubArcDataPoint(myParent.masters.Count);
                    points.Add(sadp);

                    for (int i = 0; i < myParent.masters.Count; i++)
                    {
                        sadp.arc[i].a = myParent.masters[i].amps;
                        sadp.arc[i].v = myParent.masters[i].volts;
                        sadp.arc[i].wfs = myParent.masters[i].wfs;
                        // Every arc gets the same travel speed, or 0 when no travel carriage is
                        // present.
                        sadp.arc[i].tr = myParent.travelCarriage.HaveTravelCarriage() ? myParent.travelCarriage.travelSpeed : 0; 
                        sadp.arc[i].t = 0; // When we convert these to TimeSpans (which we likely will) it will be the cycle time.
                    }
                    

                    // The scroll range tracks the sample count.
                    scrollData.Maximum = points.Count;

                    //If auto-scrolling then bring window up to where it should be
                    if (chartAutoScroll)
                    {
                        // Example: with 1500 samples and 1000 per screen the window starts at 500;
                        // with 300 samples it is clamped to 0.
                        chartStartPoint = points.Count - pointsPerScreen;
                        if (chartStartPoint < 0) chartStartPoint = 0;

                        // A non-null Tag marks this as a change made from code; scrollData_Scroll
                        // returns early while it is set.
                        scrollData.Tag = 1;
                        scrollData.Value = chartStartPoint;
                        scrollData.Tag = null;
                    }

                    //Save after ## points
                    if (myParent.prefs.enableLogging && myParent.prefs.logStyle == CommandCenterPrefs.LogStyle.FixedDataPoints
                        && points.Count >= myParent.prefs.logNumPoints)
                    {
                        // In fixed-point logging mode, the whole list is saved and cleared once it
                        // reaches logNumPoints, so each file holds that many samples.
                        SaveToFile();

                        points.Clear();

                        UpdateCharts();
                    }

                    UpdateCharts();
                }

            }
            catch (ArcLinkError alex)
            {
                // The three exception kinds are all passed to the parent's handler with the same
                // flags, ending this tick.
                myParent.HandleError(alex, true, false, null);
            }
            catch (ServerException svex)
            {
                myParent.HandleError(svex, true, false, null);
            }
            catch (Exception ex)
            {
                myParent.HandleError(ex, true, false, null);
            }
        }
        public void SaveToFile()
        {
            string pathToPut = "";
            pathToPut = myParent.prefs.logDir;

            // An empty log directory means the current directory.
            if (pathToPut == "") pathToPut = ".";
          
            // Writes the XML file (skipped when there are no points). When ArcsDataSaveToText is
            // on, it also writes the text and old-format variants, which derive their own names
            // from this path through ExtensionConverter.
            pathToPut = pathToPut + "\\" + myParent.prefs.GetLogFileName();

            SaveToXMLFile(pathToPut);

            if (myParent.prefs.ArcsDataSaveToText)
            {
                SaveToNewFormatFile(pathToPut);
                SaveToFileOldFormat(pathToPut);
            }
                   
        }
        
        //save to regular data xml format.
        private void SaveToXMLFile(string fileName)
        {
            // When there are no points, nothing is written and no file is created.
            if (points.Count == 0)
                return;
            
            // Serializes the whole list; LoadFromFile tries this form first when reading back.
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(List<SubArcDataPoint>));

            using (TextWriter writer = new StreamWriter(fileName))
            {
                x.Serialize(writer, points);
            }
        }
        
        public void SaveToNewFormatFile(string fileName)
        {
            if (points.Count == 0)
                return;

            // Replaces the extension with .arcdata.csv.
            fileName = ExtensionConverter(fileName);
            // The travel column is included only if travel controls are shown at the time of
            // saving.
            bool travelInfoDesired = myParent.prefs.showTravelControls;

            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                StreamWriter stm = new StreamWriter(fs);

                {
                    stm.WriteLine("Command Center Data Trace" + Cr);
                    stm.WriteLine("Saved on " + DateTime.Now.ToString() + Cr);
                    stm.WriteLine("Pipe ID: " + myParent.prefs.pipeID + Cr);
                    stm.WriteLine("---------------------------------" + Cr);
                    stm.WriteLine(Cr);

                    // Get the number of arcs. We are counting on this not really changing during the weld.
                    //So we are making the assumption that the action point will have at least 1 arc
                    int numArcs = points[0].arc.Length;
                       
                    // Columns are grouped by quantity, not by arc: the index, then every arc's
                    // current, every arc's voltage, every arc's wire feed speed, then one optional
                    // travel column. Example for two arcs: Timestamp, Arc 1 Current, Arc 2
                    // Current, Arc 1 Voltage, Arc 2 Voltage, Arc 1 WireFeedSpeed, Arc 2
                    // WireFeedSpeed. The arc count comes from the first point.
                    string temp = "Timestamp";
                    for (int i = 0; i < numArcs; i++)
                    {
                        // Make sure that we leave room for the Timestamp at the beginning
                        temp  += "\tArc " + (i + 1).ToString() + " Current";
                    }
                    for (int i = 0; i < numArcs; i++)
                    {
                        temp += "\tArc " + (i + 1).ToString() + " Voltage";
                    }
                    for (int i = 0; i < numArcs; i++)
                    {
                        temp  += "\tArc " + (i + 1).ToString() + " WireFeedSpeed";
                    }
                    if(travelInfoDesired)
                    {
                        temp += "\tTravelCarriageSpeed";
                    }
                    stm.WriteLine(temp);

                    // Output the data
                    for (int i = 0; i < points.Count; i++)
                    {
                        // The Timestamp column holds the sample's index in points, not a time.
                        // Values are written with at most one decimal, so 250 prints as 250 and
                        // 31.4 as 31.4.
                        temp = i.ToString();
                        for (int arc = 0; arc < numArcs; arc++)
                        {
                            temp += "\t" + points[i].arc[arc].a.ToString("0.#");
                        }
                        for (int arc = 0; arc < numArcs; arc++)
                        {
                            temp += "\t" + points[i].arc[arc].v.ToString("0.#");
                        }
                        for (int arc = 0; arc < numArcs; arc++)
                        {
                            temp  += "\t" + points[i].arc[arc].wfs.ToString("0.#");
                        }
                        if (travelInfoDesired)
                        {
                            // Travel speed is taken from the first arc only; timer1_Tick stores
                            // the same value on every arc.
                            temp += "\t" + points[i].arc[0].tr.ToString("0.#");
                        } 
                        stm.WriteLine(temp);
                    }
                }

                // Flush pushes the buffered text to the file before the using block closes the
                // underlying stream.
                stm.Flush();
           }
        }

        public void SaveToFileOldFormat(string fileName)
        {
            COldArcDataRealTime arcWriter = new COldArcDataRealTime();
            // The old format is written beside the given path, with the extension replaced by
            // .arcdata.txt.
            fileName = ExtensionConverter(fileName, false);
            arcWriter.setFileName(fileName);
            // The header, arc and data sections are written only if the writer accepts the points;
            // the stream is closed either way.
            bool isRealTimeSet = arcWriter.setRealTimeSet(ref points);
            if (isRealTimeSet)
            {
                arcWriter.writeCreateHeaderData();
                arcWriter.ForEachArcPresent();
                arcWriter.plotArcDataPoints();
            }
            arcWriter.CloseWriteStream();
        }
       
        //When the file being written does not already have the desired extension
        //adds an extension to the file based on the format it is to be written in
        private string ExtensionConverter(string fileName, bool new_format = true)
        {
            char[] extensionDeterminator = new char[2];
            extensionDeterminator[0] ='.';
            int size = fileName.Length;
            
            if(size > 0)
            {    
                // Example: run.arcdata finds the dot before arcdata, the test passes, the
                // extension is removed and run.arcdata.csv (or run.arcdata.txt) is returned.
                int where = fileName.LastIndexOfAny(extensionDeterminator); //location of .
                int length = size-where;                                    //length of extension
                string foundExtension = fileName.Substring(where, length);  //current extension
                // Shows a message box when the extension is anything but .arcdata; the name is
                // converted either way.
                extensionTest(foundExtension);                              //tests whether extension is .arcdata
                fileName = fileName.Remove(where); //fileName without extension
                if(new_format) //if user chosen new Excel format change file extension
                    fileName += ".arcdata.csv";
                else           //change to old arcdata style value
                    fileName += ".arcdata.txt";
            }
            // An empty name comes back unchanged.
            return fileName;
        }
//NOT IN USE        
        private string oldFormatAdder(string fileName)
        {
            //string of old format distinguisher for file and file type 
            string oldFormatTitle = "OldFormat";
            string typeStorer = "";
            
            char[] extensionDeterminator = new char[2];
            extensionDeterminator[0] ='.';
            int size = fileName.Length;
                
            if(size > 0)
            {    
                int where = fileName.LastIndexOfAny(extensionDeterminator); //location of .
                int length = size-where;                                    //length of extension
                typeStorer = fileName.Substring(where);
                fileName = fileName.Remove(where, (length)); //fileName without extension
                // Inserts OldFormat before the last extension: run.arcdata becomes
                // runOldFormat.arcdata.
                fileName += oldFormatTitle;
                fileName += typeStorer;
            }
            return fileName;
        }

        private bool extensionTest(String extension)
        {
            bool matched = false;   //flag for known file type
            
            // The comparison is exact and case-sensitive, so .ARCDATA also brings up the message.
            if(extension.Equals(".arcdata"))
            {    
                matched = true;     //file has correct extension
            }
            else
            {
                MessageBox.Show("Expecting .arcdata as file extension", "User changed file type", MessageBoxButtons.OKCancel);
            }
            
            return matched;
        }

        public void UpdateDataSeries()
        {
            // The arc count comes from the live machines while active, otherwise from the first
            // stored point, or 0 with no data. UpdateCharts uses the same rule and relies on these
            // series existing.
            int numArcs = active ? myParent.masters.Count : (points.Count > 0 ? points[0].arc.Length : 0);

            // All series and Show Arcs items are rebuilt, so any hidden arcs become visible again.
            chartA.Series.Clear();
            chartV.Series.Clear();
            chartW.Series.Clear();
            chartT.Series.Clear();

            btnShowArcs.DropDownItems.Clear();

            
            for (int i = 0; i < numArcs; i++)
            {
                ChartDataSeries cds = new ChartDataSeries();
                // Each chart gets its own series and pen for each arc, all in the same color so an
                // arc matches across charts.
                cds.SeriesPen = new Pen(seriesColors[i % 6]);
                cds.SeriesPen.Width = 2f;

                chartA.Series.Add(cds);

                cds = new ChartDataSeries();
                cds.SeriesPen = new Pen(seriesColors[i % 6]);
                cds.SeriesPen.Width = 2f;

                chartV.Series.Add(cds);

                cds = new ChartDataSeries();
                cds.SeriesPen = new Pen(seriesColors[i % 6]);
                cds.SeriesPen.Width = 2f;

                chartW.Series.Add(cds);

                cds = new ChartDataSeries();
                cds.SeriesPen = new Pen(seriesColors[i % 6]);
                cds.SeriesPen.Width = 2f;

                chartT.Series.Add(cds);

                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = string.Format(Strings.msg_arcNum,(i + 1).ToString());
                item.Image = imageListColors.Images[i % 6];
                // Tag carries the arc index that ShowArcClick uses to find the series.
                item.Tag = i;
                item.Click += new EventHandler(ShowArcClick);

                btnShowArcs.DropDownItems.Add(item);
            }
            // Rebuilding the series also resets the fixed-weld count.
            numWeldsCompleted = 0;
        }

        private void ShowArcClick(object sender, EventArgs e)
        {
            // These items do not check themselves on click, so Checked still shows the state set
            // when the menu opened; negating it toggles the arc on all four charts.
            int index = Convert.ToInt32(((System.Windows.Forms.ToolStripMenuItem)sender).Tag);

            chartA.Series[index].Visible = !((ToolStripMenuItem)sender).Checked;
            chartV.Series[index].Visible = !((ToolStripMenuItem)sender).Checked;
            chartW.Series[index].Visible = !((ToolStripMenuItem)sender).Checked;
            chartT.Series[index].Visible = !((ToolStripMenuItem)sender).Checked;

            chartA.Refresh();
            chartV.Refresh();
            chartW.Refresh();
            chartT.Refresh();
        }

        private void btnShowArcs_DropDownOpening(object sender, System.EventArgs e)
        {
            foreach (ToolStripMenuItem mi in btnShowArcs.DropDownItems)
            {
                // Check marks are synced from chartA by position, which relies on item order
                // matching series order as UpdateDataSeries builds them.
                mi.Checked = chartA.Series[btnShowArcs.DropDownItems.IndexOf(mi)].Visible;
            }
        }

        public void UpdateCharts()
        {
            // Same arc-count rule as UpdateDataSeries, so the Series indexes below exist.
            int numArcs = active ? myParent.masters.Count : (points.Count > 0 ? points[0].arc.Length : 0);

            for (int arc = 0; arc < numArcs; arc++)
            {
                chartA.Series[arc].points.Clear();
                chartV.Series[arc].points.Clear();
                chartW.Series[arc].points.Clear();
                chartT.Series[arc].points.Clear();
            
                // Each chart's horizontal range is the window from chartStartPoint to
                // chartStartPoint plus pointsPerScreen, even when it runs past the last sample.
                chartA.BottomMin = chartStartPoint;
                chartA.BottomMax = chartStartPoint + pointsPerScreen;

                chartV.BottomMin = chartStartPoint;
                chartV.BottomMax = chartStartPoint + pointsPerScreen;

                chartW.BottomMin = chartStartPoint;
                chartW.BottomMax = chartStartPoint + pointsPerScreen;

                chartT.BottomMin = chartStartPoint;
                chartT.BottomMax = chartStartPoint + pointsPerScreen;
            }

            if (autoScaleA)
            {
                // The seeds lie outside expected readings, so the first sample replaces them. With
                // no samples in view they remain, giving a minimum of 10000 and a maximum of
                // -10000.
                chartMaxA = -10000;
                chartMinA = 10000;
            }

            if (autoScaleV)
            {
                chartMaxV = -10000;
                chartMinV = 10000;
            }

            if (autoScaleW)
            {
                chartMaxW = -10000;
                chartMinW = 10000;
            }

            if (autoScaleT)
            {
                chartMaxT = -10000;
                chartMinT = 10000;
            }

            // Only the window is plotted, with the sample index as X, and the loop stops early at
            // the end of points. Example: start 500, width 1000 and 1200 samples plots indices 500
            // to 1199.
            for (int i = chartStartPoint; i < (chartStartPoint + pointsPerScreen); i++)
            {
                if (i >= points.Count) break;

                for (int arc = 0; arc < numArcs; arc++)
                {
                    chartA.Series[arc].points.Add(new PointF(i, (float)points[i].arc[arc].a));
                    chartV.Series[arc].points.Add(new PointF(i, (float)points[i].arc[arc].v));
                    chartW.Series[arc].points.Add(new PointF(i, (float)points[i].arc[arc].wfs));
                    chartT.Series[arc].points.Add(new PointF(i, (float)points[i].arc[arc].tr));

                    if (autoScaleA)
                    {
                        if (points[i].arc[arc].a > chartMaxA)
                        {
                            chartMaxA = points[i].arc[arc].a;
                        }
                        if (points[i].arc[arc].a < chartMinA)
                        {
                            chartMinA = points[i].arc[arc].a;
                        }
                    }

                    if (autoScaleV)
                    {
                        if (points[i].arc[arc].v > chartMaxV)
                        {
                            chartMaxV = points[i].arc[arc].v;
                        }
                        if (points[i].arc[arc].v < chartMinV)
                        {
                            chartMinV = points[i].arc[arc].v;
                        }
                    }

                    if (autoScaleW)
                    {
                        if (points[i].arc[arc].wfs > chartMaxW)
                        {
                            chartMaxW = points[i].arc[arc].wfs;
                        }
                        if (points[i].arc[arc].wfs < chartMinW)
                        {
                            chartMinW = points[i].arc[arc].wfs;
                        }
                    }

                    if (autoScaleT)
                    {
                        if (points[i].arc[arc].tr > chartMaxT)
                        {
                            chartMaxT = points[i].arc[arc].tr;
                        }
                        if (points[i].arc[arc].tr < chartMinT)
                        {
                            chartMinT = points[i].arc[arc].tr;
                        }
                    }
                }
            }

            // Axis limits are written only for auto-scaled charts; the others keep the limits the
            // user entered.
            if (autoScaleA)
            {
                chartA.LeftMin = chartMinA;
                chartA.LeftMax = chartMaxA;
            }

            if (autoScaleV)
            {
                chartV.LeftMin = chartMinV;
                chartV.LeftMax = chartMaxV;
            }
            if (autoScaleW)
            {
                chartW.LeftMin = chartMinW;
                chartW.LeftMax = chartMaxW;
            }
            if (autoScaleT)
            {
                chartT.LeftMin = chartMinT;
                chartT.LeftMax = chartMaxT;
            }


            chartA.Refresh();
            chartV.Refresh();
            chartW.Refresh();
            chartT.Refresh();
        }

        private void btnAutoScroll_Click(object sender, System.EventArgs e)
        {
            // Turning auto-scroll on takes effect at the next recorded sample.
            chartAutoScroll = !chartAutoScroll;
            btnAutoScroll.Checked = chartAutoScroll;
        }

        private void btnZoomIn_Click(object sender, System.EventArgs e)
        {
            // Each zoom-in keeps 80% of the window, floored at 100: 1000 becomes 800, then 640,
            // then 512, with integer division truncating.
            pointsPerScreen = (pointsPerScreen * 100) / 125;
            if (pointsPerScreen < 100) pointsPerScreen = 100;

            // Zoom In is disabled at the floor, and Zoom Out becomes available again.
            btnZoomIn.Enabled = pointsPerScreen > 100;
            btnZoomOut.Enabled = true;

            UpdateCharts();
        }

        private void btnZoomOut_Click(object sender, System.EventArgs e)
        {
            // Each zoom-out widens the window by 20%, capped at 20000. Because of truncation,
            // zooming in from 1000 to 800 and then out gives 960, not 1000.
            pointsPerScreen = (pointsPerScreen * 120) / 100;
            if (pointsPerScreen > 20000) pointsPerScreen = 20000;

            btnZoomIn.Enabled = true;
            btnZoomOut.Enabled = pointsPerScreen < 20000;

            UpdateCharts();
        }

        private void scrollData_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Ignores scroll changes made from code.
            if (scrollData.Tag != null) return;

            // Manual scrolling moves the window; with auto-scroll on, the next recorded sample
            // moves it back to the end.
            chartStartPoint = scrollData.Value;
            UpdateCharts();
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Only a Yes answer clears; the points are discarded without being saved.
            if (MessageBox.Show(Strings.msg_askClear, Application.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            points.Clear();
            UpdateCharts();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();

            // The .arcdata default matches the extension that ExtensionConverter checks when the
            // text variants are named from this path.
            saveDialog.DefaultExt = ".arcdata";
            saveDialog.OverwritePrompt = true;
            saveDialog.Title = "Save file...";
            saveDialog.Filter = "Arc Data files (*.arcdata)|*.arcdata|All Files (*.*)|*.*";
            saveDialog.FilterIndex = 1;
            saveDialog.FileName = "Untitled";

            if (saveDialog.ShowDialog() == DialogResult.Cancel)
                return;

            // Writes the XML to the chosen path, then the text variants beside it when enabled.
            SaveToXMLFile(saveDialog.FileName);

            if (myParent.prefs.ArcsDataSaveToText)
            {
                SaveToNewFormatFile(saveDialog.FileName);
                SaveToFileOldFormat(saveDialog.FileName);
            }

        }

        public void LoadFromFile(string fileName)
        {
            try
            {
                // First tries the XML form written by SaveToXMLFile; on success it replaces points
                // entirely.
                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(List<SubArcDataPoint>));
                using (TextReader reader = new StreamReader(fileName))
                {
                    points = (List<SubArcDataPoint>)x.Deserialize(reader);
                }
            }
            catch
            {
                // Any failure falls back to the tab-separated text format. Its rows are appended
                // to the current points, and a failure there is ignored, keeping whatever rows
                // were read before it.
                try
                {
                    using (FileStream fs = new FileStream(fileName, FileMode.Open))
                    {
                        StreamReader stm = new StreamReader(fs);

                        String line = "";
                        string[] temp;
                        int numArcs = 0;
                        bool ignoreHeader = false;

                        while (!stm.EndOfStream)
                        {
                            line = stm.ReadLine();
                            // Lines before the header row are skipped. The header sets numArcs to
                            // the highest n from 1 to 9 for which "Arc n" appears.
                            if (!ignoreHeader)
                            {
                                if (line.Contains("Timestamp"))
                                {
                                    for (int i = 1; i < 10; i++)
                                    {
                                        if (line.Contains("Arc " + i.ToString()))
                                        {
                                            numArcs = i;
                                        }
                                    }

                                    ignoreHeader = true;
                                }
                            }
                            else if (!line.Contains("--->"))
                            {
                                // Rows follow the SaveToNewFormatFile layout, and lines containing
                                // ---> are skipped. Example for two arcs: the row 0, 250, 260, 31,
                                // 32, 40, 41, 15 gives t 0, currents 250 and 260, voltages 31 and
                                // 32, wire speeds 40 and 41, and travel 15 on both arcs from the
                                // last column.
                                temp = line.Split(new char[] {'\t'});
                                SubArcDataPoint temppoints = new SubArcDataPoint(numArcs);

                                for (int i = 0; i < numArcs; i++)
                                {
                                    temppoints.arc[i].t = Convert.ToDouble(temp[0]);
                                    temppoints.arc[i].a = Convert.ToDouble(temp[1 + i]);
                                    temppoints.arc[i].v = Convert.ToDouble(temp[1 + numArcs + i]);
                                    temppoints.arc[i].wfs = Convert.ToDouble(temp[1 + 2 * numArcs + i]);
                                    temppoints.arc[i].tr = Convert.ToDouble(temp[temp.Length - 1]);
                                }

                                points.Add(temppoints);
                            }
                        }
                    }
                }
                catch
                {
                }            }


            // The UI is refreshed whatever the outcome of the reads.
            this.Text = fileName;

            UpdateDataSeries();

            UpdateCharts();

            scrollData.Maximum = points.Count;

            ChartsForm_Resize(null, new EventArgs());
            
        }

        private void chartA_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shared by all four charts, so the context menu knows which one was pressed.
            lastChartClicked = (ChartControl)sender;
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shows the auto-scale state of the chart that was pressed.
            if (lastChartClicked == chartA)
            {
                mnuAutoScale.Checked = autoScaleA;
            }
            else if (lastChartClicked == chartV)
            {
                mnuAutoScale.Checked = autoScaleV;
            }
            else if (lastChartClicked == chartW)
            {
                mnuAutoScale.Checked = autoScaleW;
            }
            else if (lastChartClicked == chartT)
            {
                mnuAutoScale.Checked = autoScaleT;
            }
            
        }

        private void mnuAutoScale_Click(object sender, System.EventArgs e)
        {
            if (lastChartClicked == chartA)
            {
                autoScaleA = !autoScaleA;
            }
            else if (lastChartClicked == chartV)
            {
                autoScaleV = !autoScaleV;
            }
            else if (lastChartClicked == chartW)
            {
                autoScaleW = !autoScaleW;
            }
            else if (lastChartClicked == chartT)
            {
                autoScaleT = !autoScaleT;
            }

            // The redraw applies the new setting; turning auto-scale off keeps the current limits.
            UpdateCharts();
        }

        private void mnuChartMax_Click(object sender, System.EventArgs e)
        {
            InputBoxForm frmInput = new InputBoxForm();

            frmInput.Text = Application.ProductName;
            // Prefills the box with the current limit to three decimals.
            frmInput.txtValue.Text = lastChartClicked.LeftMax.ToString("0.###");
            frmInput.lblPrompt.Text = "Enter new maximum:";

            try
            {
                if (frmInput.ShowDialog() == DialogResult.OK)
                {
                    if (lastChartClicked == chartA)
                    {
                        autoScaleA = false;
                    }
                    else if (lastChartClicked == chartV)
                    {
                        autoScaleV = false;
                    }
                    else if (lastChartClicked == chartW)
                    {
                        autoScaleW = false;
                    }
                    else if (lastChartClicked == chartT)
                    {
                        autoScaleT = false;
                    }

                    lastChartClicked.LeftMax = Convert.ToDouble(frmInput.txtValue.Text);
                }
            }
            catch (Exception ex)
            {
                myParent.HandleError(ex, false, false, null);
            }
        }

        private void mnuChartMin_Click(object sender, System.EventArgs e)
        {
            InputBoxForm frmInput = new InputBoxForm();

            frmInput.Text = Application.ProductName;
            // Same flow as mnuChartMax_Click, applied to the lower limit.
            frmInput.txtValue.Text = lastChartClicked.LeftMin.ToString("0.###");
            frmInput.lblPrompt.Text = "Enter new minimum:";

            try
            {
                if (frmInput.ShowDialog() == DialogResult.OK)
                {
                    if (lastChartClicked == chartA)
                    {
                        autoScaleA = false;
                    }
                    else if (lastChartClicked == chartV)
                    {
                        autoScaleV = false;
                    }
                    else if (lastChartClicked == chartW)
                    {
                        autoScaleW = false;
                    }
                    else if (lastChartClicked == chartT)
                    {
                        autoScaleT = false;
                    }
                    lastChartClicked.LeftMin = Convert.ToDouble(frmInput.txtValue.Text);
                }
            }
            catch (Exception ex)
            {
                myParent.HandleError(ex, false, false, null);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose call; the base form
			// then releases the rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartsForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnShowArcs = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAutoScroll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.imageListColors = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.scrollData = new System.Windows.Forms.HScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chartT = new GARSAREX.ChartControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAutoScale = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChartMax = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChartMin = new System.Windows.Forms.ToolStripMenuItem();
            this.chartW = new GARSAREX.ChartControl();
            this.chartV = new GARSAREX.ChartControl();
            this.chartA = new GARSAREX.ChartControl();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = global::CommandCenter.Properties.Resources.toolbarback;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowArcs,
            this.toolStripSeparator1,
            this.btnZoomIn,
            this.btnZoomOut,
            this.toolStripSeparator2,
            this.btnAutoScroll,
            this.toolStripSeparator3,
            this.btnSave,
            this.btnClear});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnShowArcs
            // 
            this.btnShowArcs.AutoToolTip = false;
            this.btnShowArcs.Image = global::CommandCenter.Properties.Resources.chart_line_add;
            resources.ApplyResources(this.btnShowArcs, "btnShowArcs");
            this.btnShowArcs.Name = "btnShowArcs";
            this.btnShowArcs.DropDownOpening += new System.EventHandler(this.btnShowArcs_DropDownOpening);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.AutoToolTip = false;
            this.btnZoomIn.Image = global::CommandCenter.Properties.Resources.add;
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.AutoToolTip = false;
            this.btnZoomOut.Image = global::CommandCenter.Properties.Resources.subtract;
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnAutoScroll
            // 
            this.btnAutoScroll.AutoToolTip = false;
            this.btnAutoScroll.Checked = true;
            this.btnAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.btnAutoScroll, "btnAutoScroll");
            this.btnAutoScroll.Name = "btnAutoScroll";
            this.btnAutoScroll.Click += new System.EventHandler(this.btnAutoScroll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnSave
            // 
            this.btnSave.AutoToolTip = false;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.AutoToolTip = false;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // imageListColors
            // 
            this.imageListColors.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListColors.ImageStream")));
            this.imageListColors.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListColors.Images.SetKeyName(0, "green");
            this.imageListColors.Images.SetKeyName(1, "blue");
            this.imageListColors.Images.SetKeyName(2, "red");
            this.imageListColors.Images.SetKeyName(3, "yellow");
            this.imageListColors.Images.SetKeyName(4, "magenta");
            this.imageListColors.Images.SetKeyName(5, "cyan");
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // scrollData
            // 
            resources.ApplyResources(this.scrollData, "scrollData");
            this.scrollData.Name = "scrollData";
            this.scrollData.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollData_Scroll);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chartT);
            this.panel1.Controls.Add(this.chartW);
            this.panel1.Controls.Add(this.chartV);
            this.panel1.Controls.Add(this.chartA);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Resize += new System.EventHandler(this.ChartsForm_Resize);
            // 
            // chartT
            // 
            this.chartT.AntiAliasing = true;
            this.chartT.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartT.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartT.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartT.BottomLabelFormat = "0.#";
            this.chartT.BottomMax = 100;
            this.chartT.BottomMin = 0;
            this.chartT.BottomTicksDesired = 10;
            this.chartT.BottomTitle = "";
            this.chartT.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.chartT, "chartT");
            this.chartT.LabelColor = System.Drawing.Color.White;
            this.chartT.LabelFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartT.LeftLabelFormat = "0.#";
            this.chartT.LeftLabelWidth = 32;
            this.chartT.LeftMax = 200;
            this.chartT.LeftMin = 0;
            this.chartT.LeftTicksDesired = 5;
            this.chartT.LeftTitle = "Travel Speed";
            this.chartT.Name = "chartT";
            this.chartT.ShowChartBorder = false;
            this.chartT.ShowHorizontalGridLines = true;
            this.chartT.ShowVerticalGridLines = true;
            this.chartT.TitleColor = System.Drawing.Color.White;
            this.chartT.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAutoScale,
            this.toolStripMenuItem1,
            this.mnuChartMax,
            this.mnuChartMin});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // mnuAutoScale
            // 
            this.mnuAutoScale.Name = "mnuAutoScale";
            resources.ApplyResources(this.mnuAutoScale, "mnuAutoScale");
            this.mnuAutoScale.Click += new System.EventHandler(this.mnuAutoScale_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mnuChartMax
            // 
            this.mnuChartMax.Name = "mnuChartMax";
            resources.ApplyResources(this.mnuChartMax, "mnuChartMax");
            this.mnuChartMax.Click += new System.EventHandler(this.mnuChartMax_Click);
            // 
            // mnuChartMin
            // 
            this.mnuChartMin.Name = "mnuChartMin";
            resources.ApplyResources(this.mnuChartMin, "mnuChartMin");
            this.mnuChartMin.Click += new System.EventHandler(this.mnuChartMin_Click);
            // 
            // chartW
            // 
            this.chartW.AntiAliasing = true;
            this.chartW.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartW.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartW.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartW.BottomLabelFormat = "0.#";
            this.chartW.BottomMax = 100;
            this.chartW.BottomMin = 0;
            this.chartW.BottomTicksDesired = 10;
            this.chartW.BottomTitle = "";
            this.chartW.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.chartW, "chartW");
            this.chartW.LabelColor = System.Drawing.Color.White;
            this.chartW.LabelFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartW.LeftLabelFormat = "0.#";
            this.chartW.LeftLabelWidth = 32;
            this.chartW.LeftMax = 200;
            this.chartW.LeftMin = 0;
            this.chartW.LeftTicksDesired = 5;
            this.chartW.LeftTitle = "Wire Feed Speed";
            this.chartW.Name = "chartW";
            this.chartW.ShowChartBorder = false;
            this.chartW.ShowHorizontalGridLines = true;
            this.chartW.ShowVerticalGridLines = true;
            this.chartW.TitleColor = System.Drawing.Color.White;
            this.chartW.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
            // 
            // chartV
            // 
            this.chartV.AntiAliasing = true;
            this.chartV.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartV.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartV.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartV.BottomLabelFormat = "0.#";
            this.chartV.BottomMax = 100;
            this.chartV.BottomMin = 0;
            this.chartV.BottomTicksDesired = 10;
            this.chartV.BottomTitle = "";
            this.chartV.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.chartV, "chartV");
            this.chartV.LabelColor = System.Drawing.Color.White;
            this.chartV.LabelFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartV.LeftLabelFormat = "0.#";
            this.chartV.LeftLabelWidth = 32;
            this.chartV.LeftMax = 70;
            this.chartV.LeftMin = 0;
            this.chartV.LeftTicksDesired = 7;
            this.chartV.LeftTitle = "Voltage";
            this.chartV.Name = "chartV";
            this.chartV.ShowChartBorder = false;
            this.chartV.ShowHorizontalGridLines = true;
            this.chartV.ShowVerticalGridLines = true;
            this.chartV.TitleColor = System.Drawing.Color.White;
            this.chartV.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
            // 
            // chartA
            // 
            this.chartA.AntiAliasing = true;
            this.chartA.BackgroundColorBottom = System.Drawing.Color.Black;
            this.chartA.BackgroundColorTop = System.Drawing.Color.Black;
            this.chartA.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.chartA.BottomLabelFormat = "0.#";
            this.chartA.BottomMax = 100;
            this.chartA.BottomMin = 0;
            this.chartA.BottomTicksDesired = 10;
            this.chartA.BottomTitle = "";
            this.chartA.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.chartA, "chartA");
            this.chartA.LabelColor = System.Drawing.Color.White;
            this.chartA.LabelFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartA.LeftLabelFormat = "0.#";
            this.chartA.LeftLabelWidth = 32;
            this.chartA.LeftMax = 1000;
            this.chartA.LeftMin = 0;
            this.chartA.LeftTicksDesired = 5;
            this.chartA.LeftTitle = "Amperage";
            this.chartA.Name = "chartA";
            this.chartA.ShowChartBorder = false;
            this.chartA.ShowHorizontalGridLines = true;
            this.chartA.ShowVerticalGridLines = true;
            this.chartA.TitleColor = System.Drawing.Color.White;
            this.chartA.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartA_MouseDown);
            // 
            // ChartsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.scrollData);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChartsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        /// <summary>
        /// Counts constructions in a static field shared by all instances; getInstances returns the
        /// total so far from any instance.
        /// </summary>
        public class myDebug
        {
            // Default constructor. 
            public myDebug()
            {
                numberOfInstances++;
            }

            // Returns the number of instances created so far.
            public int getInstances()
            {
                return numberOfInstances;
            }

            private static int numberOfInstances;
        }
    }
}
