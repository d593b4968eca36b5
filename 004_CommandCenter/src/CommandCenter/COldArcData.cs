/*
 * Keeps a list of multi-arc data points, each holding time, current, voltage, wire feed speed and
 * travel speed per arc, and moves it between memory, XmlSerializer files and tab-separated text
 * traces that start with a short header. Loaders replace the shared XMLpoints list: LoadFromFile
 * tries XML and falls back to a trace's column labels, while ReadTheFreakinTxtFile and
 * readChartsFormTxtFile read the old and charts headers that testForHeaderType tells apart. Text
 * rows are split on tabs by parseDataLine, accepted only with two columns plus three per arc for
 * one to six arcs, and regrouped per arc by DecodeDataSets. SaveXMLPointsToXML and
 * WriteToFreakinFile write XMLpoints back out, the latter in the grouped column order the readers
 * decode. InterfaceType and ArcIndex persist between calls and decide whether arc-start marker
 * rows go into a trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace CommandCenter
{
    public class COldArcData
    {
        /// <summary>
        /// Columns each arc adds to a row (current, voltage, wire feed speed); CheckArcList divides
        /// by it, e.g. 11 header labels give (11 - 2) / 3 = 3 arcs.
        /// </summary>
        private const int ARC_DATA_OFFSET = 3;

        /// <summary>
        /// Allowed column counts of a header or data row: two shared columns (timestamp and travel
        /// speed) plus three per arc, so 5, 8, 11, 14, 17 and 20 for one to six arcs.
        /// validateDataSetSize and DecodeDataSets switch on these, and validateDataPacket uses them
        /// as tab counts, one less each.
        /// </summary>
        private const Int32 ONE_ARC = 5;
        private const Int32 TWO_ARCS = 8;
        private const Int32 THREE_ARCS = 11;
        private const Int32 FOUR_ARCS = 14;
        private const Int32 FIVE_ARCS = 17;
        private const Int32 SIX_ARCS = 20;
        /// <summary>
        /// Arc counts that writeArcStartMsg matches against NumberOfArcs to pick the width of its
        /// zero-filled row.
        /// </summary>
        private const int ARC1 = 1;
        private const int ARC2 =2;
        private const int ARC3 = 3;
        private const int ARC4 = 4;
        private const int ARC5 = 5;
        private const int ARC6 = 6;
        /// <summary>
        /// Compared with InterfaceType in plotArcDataPoints; they share the values of
        /// EDataInterfaces.XML_FILE_LOAD and REAL_TIME. INTERNAL_SOURCE is also passed to
        /// writeArcStartMsg, where its value 1 equals EnumFileTypes.XMLFile and so selects the
        /// current-time marker text.
        /// </summary>
        private const int XML_FILE = 0;
        private const int INTERNAL_SOURCE = 1;
        /// <summary>
        /// Compared with the number of labels split from the column-label line in
        /// checkNumberOfArcs.
        /// </summary>
        private const int FIVE_TABS = 5;
        /// <summary>
        /// Number of rows the last plotArcDataPoints call wrote, taken from XMLpoints.Count.
        /// </summary>
        private int PointsPlotted;
        /// <summary>
        /// The list every loader replaces and every writer reads; the text writers take the column
        /// count from the first point's arc array, so they need at least one point.
        /// </summary>
        private List<SubArcDataPoint> XMLpoints;

        /// <summary>
        /// Stored as an int in InterfaceType rather than as the enum type.
        /// </summary>
        public enum EDataInterfaces
        {
            XML_FILE_LOAD = 0,
            REAL_TIME = 1,
        }

        /// <summary>
        /// Chooses the extension in modifyFileExtention; writeArcStartMsg also compares its int
        /// values with its dataSource argument.
        /// </summary>
        public enum EnumFileTypes
        {
            TextFile = 0,
            XMLFile = 1,
        }

        /// <summary>
        /// Private, so callers see these only as the ints returned by getChartsHeaderType,
        /// getCPlusPlusHeaderType and testForHeaderType's out parameter.
        /// </summary>
        private enum EnumHeaderTypes
        {
            OLD_FORMAT = 0,
            CHARTS_FORMAT = 1,
        }

        /// <summary>
        /// Set to 0 by the constructor and by LoadFromFile, and to 1 by setArcDataPoints;
        /// plotArcDataPoints writes arc-start markers only while it is 0.
        /// </summary>
        public int InterfaceType { get; set; }

        /// <summary>
        /// Overwritten by plotArcDataPoints with the first point's arc count before any marker is
        /// written, and read by writeArcStartMsg for the zero row's width.
        /// </summary>
        public int NumberOfArcs { get; set; }

        /// <summary>
        /// Counts arc-start markers written; it starts at 0 only in the constructor and is never
        /// reset, so once it reaches NumberOfArcs later writes by the same instance add no markers.
        /// </summary>
        public int ArcIndex { get; set; }

        private int numberOfDataFields { get; set; }

       
        /// <summary>
        /// Written after "Pipe ID: " in every new trace header.
        /// </summary>
        public string TextPipeID = "";

        /// <summary>
        /// Public, but each write overwrites all three with the first point's arc count, so they
        /// are equal after any write.
        /// </summary>
        public int ChartASeriesCount = 1;
        public int ChartVSeriesCount = 1;
        public int ChartWSeriesCount = 1;

        /// <summary>
        /// Used only as text: the "Arcs File:" header line of the replace-mode trace and the
        /// getters below; no method here opens it.
        /// </summary>
        string outputFileName = "";
        string inputFileName = "";

        public COldArcData()
        {
            InterfaceType = (int)EDataInterfaces.XML_FILE_LOAD;
            NumberOfArcs = 0;
            ArcIndex = 0;
            numberOfDataFields = 0;
        }

       /// <summary>
       /// Keeps the caller's list itself rather than a copy, marks the data as internal so no
       /// arc-start markers are written, then appends it to fileName: a new file gets a short
       /// header without the "Arcs File:" line, an existing one only gets rows. The bool from
       /// WriteToFreakinFile is dropped, so a failed write goes unreported here.
       /// </summary>
       public void setArcDataPoints(ref List<SubArcDataPoint> myDataPoints, string fileName)
        {
            XMLpoints = myDataPoints;
            InterfaceType = INTERNAL_SOURCE;
            WriteToFreakinFile(fileName, getFileModeAppend());
        }

        /// <summary>
        /// Returns the shared list, so changes made through it show up in later saves and writes.
        /// </summary>
        public List<SubArcDataPoint> getXMLpoints()
        {
            return XMLpoints;
        }

        public void setInputFile(string fileName)
        {
            inputFileName = fileName;
        }
        public void setOutputFileName(string fileName)
        {
            outputFileName = fileName;
        }

        public string getConvertedFile()
        {
            return outputFileName;
        }


        /// <summary>
        /// Returns the same field as getConvertedFile.
        /// </summary>
        public string getOutputTestFileName()        {
            return outputFileName;
        }
        public string getInputTestFileName() {
            return inputFileName;
        }

        /// <summary>
        /// Constant flags for WriteToFreakinFile's Append argument: true takes the append path,
        /// false deletes and recreates the file.
        /// </summary>
        public bool getFileModeCreate()
        {
            return(false);
        }

        public bool getFileModeAppend()
        {
            return(true);
        }

        public void setPipeId(string pipeID)
        {
            TextPipeID = pipeID;
        }

        /// <summary>
        /// Ints passed as conversionType to modifyFileExtention.
        /// </summary>
        public int getTextConverterType()
        {
            return (int)EnumFileTypes.TextFile;
        }

        public int getXMLConverterType()
        {
            return (int)EnumFileTypes.XMLFile;
        }

        /// <summary>
        /// Same values testForHeaderType hands back through its out parameter.
        /// </summary>
        public int getChartsHeaderType()
        {
            return (int)EnumHeaderTypes.CHARTS_FORMAT;
        }

        public int getCPlusPlusHeaderType()
        {
            return (int)EnumHeaderTypes.OLD_FORMAT;
        }

        #region Save and Load via XML
        /// <summary>
        /// Lets the user pick a target path and writes XMLpoints there as XML; Cancel returns
        /// without writing.
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = ".arcdata";
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = "Save file...";
            saveFileDialog1.Filter = "Arc Data files (*.arcdata)|*.arcdata|All Files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            // With DefaultExt set, accepting "Untitled" yields Untitled.arcdata, since
            // SaveFileDialog adds the extension when none is typed.
            saveFileDialog1.FileName = "Untitled";
            // Show dialog
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The result is dropped, so an empty or missing list leaves no file and nothing is
            // shown.
            SaveXMLPointsToXML(saveFileDialog1.FileName);
        }

        public bool SaveXMLPointsToXML(string FileName)
        {
            bool fileSaved = false;

            // Nothing is written when the list is missing or empty, which holds until a load or
            // setArcDataPoints.
            if (XMLpoints != null && XMLpoints.Count > 0)
            {
                // LoadFromFile builds a serializer for the same type, so a file written here can
                // be read back by it.
                XmlSerializer theSerializer = new XmlSerializer(typeof(List<SubArcDataPoint>));

                // this is the part that writes the model data to the file in XML format
                using (TextWriter outStream = new StreamWriter(FileName))
                {
                    theSerializer.Serialize(outStream, XMLpoints);
                }
                fileSaved = true;
            }
            return (fileSaved);
        }

        /// <summary>
        /// Replaces everything after the last '.' with ".txt" for TextFile or ".arcdata" for
        /// XMLFile, e.g. "run.arcdata" with 0 gives "run.txt"; any other conversionType returns the
        /// name with its extension removed.
        /// </summary>
        public string modifyFileExtention(string arcFileFmt, int conversionType)
        {
            int index = 0;
            string fileName = arcFileFmt;
            int len = fileName.Length;
            index = fileName.LastIndexOf('.');

            // Needs a '.' in the name: with none, LastIndexOf returns -1 and Substring throws. The
            // last dot anywhere in the path is used, including one in a folder name.
            string modifiedDotExtention = fileName.Substring(0, index);

            if (conversionType == (int)(EnumFileTypes.TextFile))// Txt file
            {
                modifiedDotExtention = modifiedDotExtention + ".txt";
            }
            if (conversionType == (int)(EnumFileTypes.XMLFile))
            {
                modifiedDotExtention = modifiedDotExtention + ".arcdata";
            }
            return (modifiedDotExtention);
        }

        /// <summary>
        /// Writes XMLpoints as a tab-separated trace and reports success; every exception is caught
        /// and turned into false. In append mode a new file gets a header and an existing one only
        /// gets rows added at its end; otherwise the file is deleted and rewritten with a header
        /// that also names outputFileName. Each path hands its writer to plotArcDataPoints, which
        /// writes the rows and closes it.
        /// </summary>
        public bool WriteToFreakinFile(string fName, bool Append)
        {
            bool FileWritten = false;
            string strLine = "";

            try
            {
                FileInfo fileInfo = new FileInfo(fName);

                try
                {
                    // Compares against the constant true from getFileModeAppend, so Append == true
                    // selects this branch.
                    if (Append == (getFileModeAppend()))
                    {
                        if (!fileInfo.Exists)
                        {
                            // FileMode.Append creates the missing file; this header has no "Arcs
                            // File:" line, unlike the replace-mode header below.
                            StreamWriter fileWriter = new StreamWriter(fileInfo.Open(FileMode.Append));

                            strLine = "Command Center Data Trace\r\n";
                            fileWriter.Write(strLine.ToCharArray(), 0, strLine.Length);
                            // DateTime.ToString uses the current culture, so the date text varies
                            // between machines; the readers store it without parsing it.
                            strLine = "Saved on " + (DateTime.Now).ToString() + "\r\n\r\n";
                            fileWriter.Write(strLine, 0, strLine.Length);
                            strLine = "Pipe ID: " + TextPipeID + "\r\n-----------------------------------\r\n\r\n";
                            fileWriter.Write(strLine, 0, strLine.Length);
                            strLine = "Timestamp\t";

                            // The first point decides how many arcs every column group holds; a
                            // null or empty XMLpoints throws here and the method returns false.
                            ChartASeriesCount = (XMLpoints[0].arc).Length;
                            ChartVSeriesCount = (XMLpoints[0].arc).Length;
                            ChartWSeriesCount = (XMLpoints[0].arc).Length; ;

                            // For two arcs this builds "Timestamp\tArc 1 Current\tArc 2
                            // Current\tArc 1 Voltage\tArc 2 Voltage\tArc 1 WireFeedSpeed\tArc 2
                            // WireFeedSpeed\tTravelCarriageSpeed", eight labels, which
                            // checkNumberOfArcs accepts as two arcs.
                            for (int i = 0; i < ChartASeriesCount; i++)
                            {
                                strLine = strLine + "Arc " + (i + 1).ToString() + " Current\t";
                            }
                            for (int i = 0; i < ChartVSeriesCount; i++)
                            {
                                strLine = strLine + "Arc " + (i + 1).ToString() + " Voltage\t";
                            }
                            for (int i = 0; i < ChartWSeriesCount; i++)
                            {
                                strLine = strLine + "Arc " + (i + 1).ToString() + " WireFeedSpeed\t";
                            }
                            strLine = strLine + "TravelCarriageSpeed\r\n";
                            fileWriter.Write(strLine, 0, strLine.Length);

                            // plotArcDataPoints closes fileWriter, so nothing may be written to it
                            // after this call.
                            plotArcDataPoints(fileWriter);
                            FileWritten = true;
                        }
                        else // Existing file mode
                        {
                            try
                            {
                                // FileMode.Open requires the file to exist and starts at position
                                // 0; the catch below turns any failure here into false. The
                                // existing header is not checked against the arc count of the new
                                // rows.
                                FileStream fileReadWrite = new FileStream(fName, FileMode.Open);
                                StreamWriter fileWriter = new StreamWriter(fileReadWrite);

                                // Moving to the end first keeps the earlier rows; without it the
                                // new rows would overwrite the file from its start.
                                fileReadWrite.Seek(0, SeekOrigin.End);
                                plotArcDataPoints(fileWriter);
                                FileWritten = true;
                            }
                            catch
                            {
                                FileWritten = false;
                            }
                        }
                    }
                    else // not append mode
                    {
                        // Replace mode: any old file is removed so CreateText starts from an empty
                        // file.
                        if (fileInfo.Exists)
                        {
                            fileInfo.Delete();
                        }

                        StreamWriter fileWriter = fileInfo.CreateText();

                        strLine = "Command Center Data Trace\r\n";
                        fileWriter.Write(strLine, 0, strLine.Length);
                        strLine = "Saved on " + (DateTime.Now).ToString() + "\r\n\r\n";
                        fileWriter.Write(strLine, 0, strLine.Length);
                        // Gives the header the order ReadOldHeaderData expects: title, "Saved on"
                        // line, blank line, this "Arcs File:" line, Pipe ID, dashes, blank line
                        // and column labels.
                        strLine = "Arcs File: " + outputFileName + "\r\n";
                        fileWriter.Write(strLine, 0, strLine.Length);
                        strLine = "Pipe ID: " + TextPipeID + "\r\n-----------------------------------\r\n\r\n";
                        fileWriter.Write(strLine, 0, strLine.Length);
                        strLine = "Timestamp\t";
                        fileWriter.Flush();

                        ChartASeriesCount = (XMLpoints[0].arc).Length;
                        ChartVSeriesCount = (XMLpoints[0].arc).Length;
                        ChartWSeriesCount = (XMLpoints[0].arc).Length; ;

                        for (int i = 0; i < ChartASeriesCount; i++)
                        {
                            strLine = strLine + "Arc " + (i + 1).ToString() + " Current\t";
                        }
                        for (int i = 0; i < ChartVSeriesCount; i++)
                        {
                            strLine = strLine + "Arc " + (i + 1).ToString() + " Voltage\t";
                        }
                        for (int i = 0; i < ChartWSeriesCount; i++)
                        {
                            strLine = strLine + "Arc " + (i + 1).ToString() + " WireFeedSpeed\t";
                        }
                        strLine = strLine + "TravelCarriageSpeed\r\n";
                        fileWriter.Write(strLine, 0, strLine.Length);
                        fileWriter.Flush();

                        plotArcDataPoints(fileWriter);
                        FileWritten = true;
                    }
                }
                catch (System.Exception)
                {
                    FileWritten = false;
                }

            }
            catch
            {
                FileWritten = false;
            }
            return (FileWritten);
        }

        /// <summary>
        /// Writes one tab-separated line per point in XMLpoints, preceded on the first point by
        /// arc-start markers when InterfaceType is XML_FILE, then closes the writer it was given.
        /// The column groups follow the header labels written by WriteToFreakinFile.
        /// </summary>
        private void plotArcDataPoints(StreamWriter wrStream)
        {
            // The first column is a running counter, not the stored time: rows are numbered 10,
            // 11, 12 and so on, and each call starts again at 10.
            int index = 10;
            string strLine = "";
            PointsPlotted = XMLpoints.Count;
            ChartASeriesCount = (XMLpoints[0].arc).Length;
            ChartVSeriesCount = (XMLpoints[0].arc).Length;
            ChartWSeriesCount = (XMLpoints[0].arc).Length;
            // NumberOfArcs is reset from the data on every call, and writeArcStartMsg then uses it
            // for its row width.
            NumberOfArcs = ChartASeriesCount;


            for (int point = 0; point < PointsPlotted; point++)
            {
                // Markers depend on state kept between calls: after LoadFromFile (InterfaceType 0)
                // with ArcIndex 0 and two arcs, the first point writes markers for arcs 0 and 1
                // and ArcIndex becomes 2, so no later point or call writes more. After
                // setArcDataPoints InterfaceType is 1 and none are written.
                if((InterfaceType == XML_FILE) && (ArcIndex < NumberOfArcs))
                {
                    for(int arc = 0; arc < NumberOfArcs; arc++)
                    {
                        writeArcStartMsg(wrStream, arc, INTERNAL_SOURCE);
                        ArcIndex++;
                    }
                }

                // For two arcs the third point gives "12\t", then a of arcs 1 and 2, v of arcs 1
                // and 2, wfs of arcs 1 and 2 and arc 1's travel value, eight columns in all.
                strLine = (index + point).ToString() + "\t";
                for (int i = 0; i < ChartASeriesCount; i++) 
                {
                    strLine = strLine + (XMLpoints[point].arc[i].a).ToString() + "\t";        
                }
                for (int i = 0; i < ChartVSeriesCount; i++)
                {
                    strLine = strLine + (XMLpoints[point].arc[i].v).ToString() + "\t";
                }
                for (int i = 0; i < ChartWSeriesCount; i++)
                {
                    strLine = strLine + (XMLpoints[point].arc[i].wfs).ToString() + "\t";
                }
                    // Only the first arc's travel value is written; tr of the other arcs is not
                    // kept in the trace, and the readers copy this single column into every arc.
                    strLine = strLine + (XMLpoints[point].arc[0].tr).ToString() + "\r\n";
                wrStream.Write(strLine, 0, strLine.Length);
                wrStream.Flush();
            }
            // Closing the StreamWriter also closes the underlying stream, so the callers' writers
            // are finished once this returns.
            wrStream.Close();
        }

        /// <summary>
        /// Writes a "---&gt;  ARC START n" marker line and then a zero-filled data row for arc n
        /// whose width matches NumberOfArcs, so a reader that parses the row after a marker finds
        /// an allowed column count.
        /// </summary>
        private void writeArcStartMsg(StreamWriter wrStream, int arcs, int dataSource)
        {
            string msg =": NO DATE FROM XML FILE AVAILABLE <---\r\n";
            string notime = "--->  ARC START " + arcs.ToString();

            // Only dataSource 1 (XMLFile) adds the current time and 0 adds the fixed no-date text;
            // any other value adds neither text nor a line break.
            if(dataSource == (int)EnumFileTypes.TextFile)
            {
                notime += msg;
            }

            if(dataSource == (int)EnumFileTypes.XMLFile)
            {
                notime += DateTime.Now.ToString() + "  <---\r\n";
            }

            // The row grows by three zero columns per extra arc: for one arc it is "n\t0\t0\t0\t0"
            // (five columns), and each step from arc5 down to arc0 appends "\t0\t0\t0", so arc0
            // has twenty columns for six arcs.
            string index = arcs.ToString() + "\t";
            string nLine = "\r\n";
            string arc6 = "\t0\t0\t0";
            string arc5 = index + "0\t0\t0\t0";
            string arc4 = arc5 + arc6;
            string arc3 = arc4 + arc6;
            string arc2 = arc3 + arc6;
            string arc1 = arc2 + arc6;
            string arc0 = arc1 + arc6;
            String twoTabLines = "";

            wrStream.Write(notime, 0, notime.Length);

            // The suffixes run opposite to the arc count: NumberOfArcs 1 uses arc5 and 6 uses
            // arc0, e.g. 3 gives arc3 with 11 columns.
            switch(NumberOfArcs)
            {
                 case ARC1:
                    twoTabLines = arc5 + nLine;
                    break;
                case ARC2:
                    twoTabLines = arc4 + nLine;
                    break;
                case ARC3:
                    twoTabLines = arc3 + nLine;
                        break;
                case ARC4:
                    twoTabLines = arc2 + nLine;
                    break;
                case ARC5:
                    twoTabLines = arc1 + nLine;
                    break;
                 case ARC6:
                        twoTabLines = arc0 + nLine;
                    break;
            }
            // For NumberOfArcs outside 1 to 6 no case matches and this writes an empty string, so
            // only the marker line appears.
            wrStream.Write(twoTabLines, 0, twoTabLines.Length);
        }
 
        #endregion


        #region Read Text File Methods

        /// <summary>
        /// Detects which header a trace has by running both header readers on one open reader, and
        /// returns false with type 0 when neither passes, so callers must check the bool first.
        /// Opening with FileMode.Open throws if the file is missing, and that exception is not
        /// caught here.
        /// </summary>
        public bool testForHeaderType(string textFilePath, out Int32 type)
        {
            Int32 headerType = 0;
            bool bHeaderTypeReturn = false;
            COldArcHeader oldHeaderData = new COldArcHeader();

            // Test #1 old header
            FileStream theTextFile =
                new FileStream(textFilePath,
                FileMode.Open);

            StreamReader theTxtStream =
                new StreamReader(theTextFile);

            // Both header readers share one reader, which is rewound before the charts-format
            // test; old-format takes priority when both pass.
            if (ReadOldHeaderData(theTxtStream, ref oldHeaderData))
            {
                headerType = (int)EnumHeaderTypes.OLD_FORMAT;
                bHeaderTypeReturn = true;
            }
            // StreamReader reads ahead into its own buffer, so besides seeking the stream the
            // buffered text must be discarded; otherwise the second reader would continue from the
            // buffer rather than from the first line.
            theTextFile.Seek(0, SeekOrigin.Begin);
            theTxtStream.DiscardBufferedData();
            if (ReadChartsHeaderData(theTxtStream, ref oldHeaderData))
            {
                if (bHeaderTypeReturn == false)
                {
                    headerType = (int)EnumHeaderTypes.CHARTS_FORMAT;
                    bHeaderTypeReturn = true;
                }

            }
            theTxtStream.Close();
            type = headerType;
            return (bHeaderTypeReturn);
        }

        /// <summary>
        /// Replaces XMLpoints with rows from a trace that has the charts header (title, "Saved on"
        /// line, Pipe ID, dashes, one more line, column labels). A rejected header returns false
        /// with an empty list; a header whose later checks fail also shows a message box.
        /// </summary>
        public bool readChartsFormTxtFile(string txtFilePath)
        {
            COldArcHeader oldHeaderData = new COldArcHeader();
            XMLpoints = new List<SubArcDataPoint>();

            bool numberOfArcs = false;
            bool bHeaderReturn = false;
            string strLine = "";

            FileStream theTextFile =
                new FileStream(txtFilePath,
                FileMode.Open);

            StreamReader theTxtStream =
                new StreamReader(theTextFile);

            // bHeaderReturn is set to true once the rows are loaded after a valid header.
            if (ReadChartsHeaderData(theTxtStream, ref oldHeaderData) == true)
            {
                // The arc count comes from the column labels, e.g. eight labels set HowmanyArcs to
                // 2; a label count other than 5, 8, 11, 14, 17 or 20 makes numberOfArcs false and
                // the load is refused.
                numberOfArcs = checkNumberOfArcs(ref oldHeaderData);
                oldHeaderData.ValidateArcs();
                oldHeaderData.ValidateCommandCenterID();
                if ((oldHeaderData.isDataHeaderValid() == true) & (numberOfArcs == true))
                {
                    // The line right after the column labels is read here and replaced in the loop
                    // before use, so it is never parsed.
                    strLine = theTxtStream.ReadLine();

                    // ProcessData's result is not checked here, so bad lines are counted in
                    // FileFormatError and skipped while reading goes on to the end of the stream.
                    do
                    {
                        strLine = theTxtStream.ReadLine();
                        ProcessData(strLine, ref XMLpoints, ref oldHeaderData);
                    }
                    while (!theTxtStream.EndOfStream);
                    bHeaderReturn = true;
                }
                else
                {
                    MessageBox.Show("Header data not compatible with file format", "File Format Error", MessageBoxButtons.OK);
                }
            }
            else
            {
                bHeaderReturn = false;
            }
            theTxtStream.Close();
            return (bHeaderReturn);
        }

        /// <summary>
        /// Replaces XMLpoints with rows from an old-header trace and returns false if the header is
        /// rejected or any row fails to parse, stopping at that row; rows already added stay in
        /// XMLpoints. Arc-start marker lines are recognised by testArcStart and their text stored
        /// in the header object.
        /// </summary>
        public bool ReadTheFreakinTxtFile(string oldFormatTxtFilePath)
        {
            COldArcHeader oldHeaderData = new COldArcHeader();
            XMLpoints = new List<SubArcDataPoint>();

            bool numberOfArcs = false;
            bool bHeaderReturn = false;
            bool dataGood = true;
            string strLine = "";

            FileStream theTextFile =
                new FileStream(oldFormatTxtFilePath,
                FileMode.Open);

            StreamReader theTxtStream =
                new StreamReader(theTextFile);

            if (ReadOldHeaderData(theTxtStream, ref oldHeaderData) == true)
            {
                oldHeaderData.ValidateCommandCenterID();
                numberOfArcs = checkNumberOfArcs(ref oldHeaderData);
                oldHeaderData.ValidateArcs();
                if ((oldHeaderData.isDataHeaderValid() == true) & (numberOfArcs == true))
                {
                    // This first line after the column labels is only tested for a marker at the
                    // top of the loop, not parsed as data.
                    strLine = theTxtStream.ReadLine();

                    do
                    {
                        // The line tested here is that first line, a line read ahead below, or the
                        // row parsed in the previous pass. A marker counts while ArcStartIdx is
                        // below HowmanyArcs, and the line after it, normally the zero-filled row
                        // from writeArcStartMsg, is parsed as data. testArcStart takes the first
                        // four characters, so a shorter line here throws.
                        if ((testArcStart(strLine, ref oldHeaderData) == true) && (Convert.ToBoolean((oldHeaderData.ArcStartIdx < oldHeaderData.HowmanyArcs)))) // test to see if at arc swith
                        {
                            strLine = theTxtStream.ReadLine();
                            if (ProcessData(strLine, ref XMLpoints, ref oldHeaderData) == false)
                            {
                                dataGood = false;
                                break;
                            }
                            // With more than one arc one further line is read ahead, so the next
                            // pass can test it for the next arc's marker instead of parsing it.
                            if (oldHeaderData.HowmanyArcs > 1) // protect from format errors when a single arc only
                            {
                                strLine = theTxtStream.ReadLine();
                            }
                            // Moves to the next ArcStart slot; once HowmanyArcs markers are
                            // counted the marker branch no longer applies.
                            oldHeaderData.ArcStartIdx++;
                        }
                        else
                        {
                            // The line read here is parsed at once; a failure sets dataGood to
                            // false and leaves the loop, so reading stops at the first bad row.
                            strLine = theTxtStream.ReadLine();
                            if (ProcessData(strLine, ref XMLpoints, ref oldHeaderData) == false)
                            {
                                dataGood = false;
                                break;
                            }
                        }
                    }
                    while (!theTxtStream.EndOfStream);
                }
                else
                {
                    MessageBox.Show("File Header data not compatible with file format", "File Format Error", MessageBoxButtons.OK);
                    dataGood = false;
                }
            }
            else
            {
                MessageBox.Show("File Header data not compatible with file format", "File Format Error", MessageBoxButtons.OK);
                dataGood = false;
            }
            // Closing the StreamReader also closes the FileStream it wraps.
            theTxtStream.Close();
            return (dataGood);
        }

#region ReadHeaderDataUtilityMethods
        /// <summary>
        /// Reads the charts header in order: title and "Saved on" lines, a Pipe ID line, a dash
        /// line, one more line, then the column labels saved into Header. Each step runs only if
        /// the one before passed, otherwise false is stored in its place, so the list always ends
        /// with five entries and no further lines are read after a failure.
        /// </summary>
        private bool ReadChartsHeaderData(StreamReader myHeaderData, ref COldArcHeader OldHeaderData)
        {
            string StrLine = "";
            List<bool> bReturnVal = new List<bool>();
            bool rfileHeaderValid = false;

            bReturnVal.Add(testTraceSaved(myHeaderData, ref OldHeaderData));
            if (bReturnVal[0])
            {
                bReturnVal.Add(readPipeID(myHeaderData, ref OldHeaderData));
            }
            else
            {
                bReturnVal.Add(false);
            }
            if (bReturnVal[1])
            {
                bReturnVal.Add(testForDashes(myHeaderData, ref OldHeaderData));
            }
            else
            {
                bReturnVal.Add(false);
            }

            if (bReturnVal[2])
            {
                bReturnVal.Add(testForSpaces(myHeaderData, ref OldHeaderData));

            }
            else
            {
                bReturnVal.Add(false);
            }
            if (bReturnVal[3])
            {
                StrLine = myHeaderData.ReadLine();
                OldHeaderData.Header = StrLine;
                bReturnVal.Add(true);
            }
            else
            {
                bReturnVal.Add(false);
            }


            // Was it a data Header
            for (int i = 0; i < bReturnVal.Count; i++)
            {
                // The header is valid only if every recorded step passed; the first false ends the
                // scan.
                if (bReturnVal[i] == false)
                {
                    rfileHeaderValid = false;
                    break;
                }
                rfileHeaderValid = true;
            }

            return (rfileHeaderValid);
        }

        /// <summary>
        /// Reads the old header, eight lines: title, "Saved on" line, a spacer, a non-empty
        /// arcs-file line, a Pipe ID line, a dash line, another spacer and the column labels kept
        /// in Header. As in ReadChartsHeaderData a failed step stops further reads, and the list
        /// always ends with seven entries.
        /// </summary>
        private bool ReadOldHeaderData(StreamReader myHeaderData, ref COldArcHeader OldHeaderData)
        {
            string StrLine = "";
            List<bool> bReturnVal = new List<bool>();
            bool rfileHeaderValid = false;

            bReturnVal.Add(testTraceSaved(myHeaderData, ref OldHeaderData));
            if (bReturnVal[0])
            {
                bReturnVal.Add(testForSpaces(myHeaderData, ref OldHeaderData));
            }
            else
            {
                bReturnVal.Add(false);
            }
            if (bReturnVal[1])
            {
                bReturnVal.Add(readFileHeaderData(myHeaderData, ref OldHeaderData));
            }
            else
            {
                bReturnVal.Add(false);
            }
            if (bReturnVal[2])
            {
                bReturnVal.Add(readPipeID(myHeaderData, ref OldHeaderData));
            }
            else
            {
                bReturnVal.Add(false);
            }
            if (bReturnVal[3])
            {
                bReturnVal.Add(testForDashes(myHeaderData, ref OldHeaderData));
            }
            else
            {
                bReturnVal.Add(false);
            }
            if (bReturnVal[4])
            {
                bReturnVal.Add(testForSpaces(myHeaderData, ref OldHeaderData));

            }
            else
            {
                bReturnVal.Add(false);
            }
            if (bReturnVal[5])
            {
                StrLine = myHeaderData.ReadLine();
                OldHeaderData.Header = StrLine;
                bReturnVal.Add(true);
            }
            else
            {
                bReturnVal.Add(false);
            }

            // Was it a data Header
            for (int i = 0; i < bReturnVal.Count; i++)
            {
                if (bReturnVal[i] == false)
                {
                    rfileHeaderValid = false;
                    break;
                }
                rfileHeaderValid = true;
            }

            return (rfileHeaderValid);
        }

        /// <summary>
        /// Accepts a line containing "Pipe ID:" anywhere and stores the whole line, prefix
        /// included, in PipeID.
        /// </summary>
        private bool readPipeID(StreamReader myHeaderData, ref COldArcHeader OldHeaderData)
        {
            string StrLine = "";
            bool bReturnVal = false;

            StrLine = myHeaderData.ReadLine();
            if (StrLine.Contains("Pipe ID:"))
            {
                OldHeaderData.PipeID = StrLine;
                bReturnVal = true;
            }
            return (bReturnVal);
        }

        /// <summary>
        /// Always reads two lines, the title stored as CommandCenterIdentifier and the "Saved on"
        /// line stored as SavedOnDate, and passes only if both are non-empty; neither text is
        /// otherwise checked.
        /// </summary>
        private bool testTraceSaved(StreamReader myHeaderData, ref COldArcHeader OldHeaderData)
        {
            string StrLine = "";
            bool bReturnVal = false;
            int iLen = 0;

            StrLine = myHeaderData.ReadLine(); // data trace title
            int idLen = StrLine.Length;
            OldHeaderData.CommandCenterIdentifier = StrLine;
            StrLine = myHeaderData.ReadLine(); //Saved on
            iLen = StrLine.Length;
            OldHeaderData.SavedOnDate = StrLine;
            if ((idLen > 0) && (iLen > 0))
            {
                bReturnVal = true;
            }
            return (bReturnVal);
        }

        /// <summary>
        /// Reads and drops one line without looking at it; iLen is set to 0 just before the test,
        /// so the step passes whenever ReadLine returns.
        /// </summary>
        private bool testForSpaces(StreamReader myHeaderData, ref COldArcHeader OldHeaderData)
        {
            string Spaces = "";
            int iLen = Environment.NewLine.Length;

            iLen = 0;
            bool bReturnVal = false;
            myHeaderData.ReadLine();
            if (iLen == 0)
            {
                bReturnVal = true;
            }
            return (bReturnVal);
        }

        /// <summary>
        /// Stores the whole non-empty line in ArcsFile; an empty line fails the step.
        /// </summary>
        private bool readFileHeaderData(StreamReader myHeaderData, ref COldArcHeader OldHeaderData)
        {
            string StrLine = "";
            bool bReturnVal = false;

            StrLine = myHeaderData.ReadLine();
            if (StrLine.Length > 0)
            {
                OldHeaderData.ArcsFile = StrLine;
                bReturnVal = true;
            }
            return (bReturnVal);
        }

        /// <summary>
        /// Passes when the line consists only of '-' characters, of any length, by building a dash
        /// string of the same length and comparing; the writer's dash line matches.
        /// </summary>
        private bool testForDashes(StreamReader myHeaderData, ref COldArcHeader OldHeaderData)
        {
            string StrLine = "";
            string DashLine = "";
            int iLen = 0;
            bool bReturnVal = false;

            StrLine = myHeaderData.ReadLine();
            iLen = StrLine.Length;
            for (int i = 0; i < iLen; i++)
            {
                DashLine = DashLine + "-";
            }
            if (StrLine.CompareTo(DashLine) == 0)
            {
                bReturnVal = true;
            }

            return (bReturnVal);
        }
#endregion

#region "ProcessData Methods"
        /// <summary>
        /// Splits the column-label line (Header) at tabs into a list, checks its length is an
        /// allowed column count, and sets HowmanyArcs from it. Returns false without setting
        /// HowmanyArcs when the count is not allowed.
        /// </summary>
        public bool checkNumberOfArcs(ref COldArcHeader OldHeaderData)
        {
            bool set = false;
            List<string> dataSetSize = new List<string>();
            string head = OldHeaderData.Header;
            int size = head.Length;
            int startPosition = 0;
            int currentPosition = 0;
            int relativeLength = 0;

            if (size > 0)
            {
                do
                {
                    // Each pass cuts the first label off head, so the search always starts at 0:
                    // "Timestamp\tArc 1 Current\t..." finds the tab at 9, adds "Timestamp" and
                    // removes ten characters. When no tab is left the rest is added whole and the
                    // loop ends.
                    currentPosition = head.IndexOf('\t', startPosition);
                    relativeLength = head.Length;
                    if(currentPosition > 0)
                    {
                        dataSetSize.Add(head.Substring(startPosition, currentPosition));
                        head = head.Remove(startPosition, currentPosition + 1);
                    }
                    else if (relativeLength > 0)
                    {
                        dataSetSize.Add(head.Substring(startPosition, relativeLength));
                        head = head.Remove(startPosition, relativeLength);
                    }
                } while (currentPosition > 0);
            }

            // Only 5, 8, 11, 14, 17 or 20 labels pass; an empty Header gives an empty list and
            // fails here.
            set = validateDataSetSize(ref dataSetSize);
            if (set == true)
            {
                if (dataSetSize.Count < FIVE_TABS)
                {
                    OldHeaderData.HowmanyArcs = ARC1;
                    return(set);
                }
                CheckArcList(ref OldHeaderData, ref dataSetSize);
            }

            return (set);
        }

        /// <summary>
        /// Derives the arc count from the label count by removing the timestamp and travel columns
        /// and dividing by three, e.g. 20 labels give (20 - 2) / 3 = 6.
        /// </summary>
        private void CheckArcList(ref COldArcHeader myOldArcs, ref List<string> myArcLabels)
        {
            int i = myArcLabels.Count;
            int arcs = 0;
            Int32 offset = 0;

            offset = 2; //history buffer timestamp and travel velocity

            arcs = (i - offset) / ARC_DATA_OFFSET; //three columns per arc
            myOldArcs.HowmanyArcs = arcs;
        }

        /// <summary>
        /// True only for the six column counts of one to six arcs; any other count is rejected.
        /// </summary>
        private bool validateDataSetSize(ref List<string> myArcLabels)
        {
            bool ValidDataSetSize = false;

            switch (myArcLabels.Count)
            {
                case ONE_ARC:
                    ValidDataSetSize = true;
                    break;
                case TWO_ARCS:
                    ValidDataSetSize = true;
                    break;
                case THREE_ARCS:
                    ValidDataSetSize = true;
                    break;
                case FOUR_ARCS:
                    ValidDataSetSize = true;
                    break;
                case FIVE_ARCS:
                    ValidDataSetSize = true;
                    break;
                case SIX_ARCS:
                    ValidDataSetSize = true;
                    break;
            }
            return (ValidDataSetSize);
        }

        /// <summary>
        /// Needs at least four characters in buff, or Substring throws. A line starting "---&gt;"
        /// is a marker; the text from index 5 on is stored in ArcStart at ArcStartIdx, which the
        /// caller advances. For "---&gt;  ARC START 0..." that keeps " ARC START 0..." with its
        /// leading space.
        /// </summary>
        private bool testArcStart(string buff, ref COldArcHeader OldHeaderData)
        {
            String testStr = "";
            String header = buff.Substring(0, 4);
            String arcStartDate = "";
            bool arcStart = false;

            testStr = "--->";
            if (header.CompareTo(testStr) == 0)
            {

                arcStartDate = buff.Substring(5);
                OldHeaderData.ArcStart[OldHeaderData.ArcStartIdx] = arcStartDate;
                arcStart = true;
            }

            return (arcStart);
        }

        /// <summary>
        /// Parses one row; a valid row becomes a new point at the end of XMLpoints and true is
        /// returned, while an invalid row adds nothing, bumps FileFormatError and returns false.
        /// </summary>
        private bool ProcessData(string myData, ref List<SubArcDataPoint> XMLpoints, ref  COldArcHeader myOldHeaderData)
        {
            bool validPacket = false;
            List<String> myDataList = new List<string>();
            validPacket = parseDataLine(myData, ref myDataList);
            if (validPacket)
            {
                AddDatatoXMLPoints(ref myDataList, ref XMLpoints, ref myOldHeaderData);
                return (validPacket);
            }
            else
            {
                myOldHeaderData.FileFormatError += 1;
            }
            // From the third error on, every further one shows a message box; the button chosen is
            // ignored and the method still returns false.
            if (myOldHeaderData.FileFormatError > 2)
            {
                MessageBox.Show("Excessive Number of File format errors :" + myOldHeaderData.FileFormatError.ToString(), "Input File Format Error", MessageBoxButtons.AbortRetryIgnore);
            }
            return (validPacket);
        }

        /// <summary>
        /// Builds one SubArcDataPoint for HowmanyArcs arcs, filling each arc from DecodeDataSets,
        /// so the shared time and travel columns are copied into every arc. The header's arc count
        /// must agree with the row's width, since the row is decoded by its own column count while
        /// this loop runs by the header's. ProcessData does not use the returned 1.
        /// </summary>
        private Int32 AddDatatoXMLPoints(ref List<string> myDataList, ref List<SubArcDataPoint> XMLpoints, ref COldArcHeader myOldHeaderData)
        {
            Int32 i = 0;
            Int32 howmanyArcs = myOldHeaderData.HowmanyArcs;
            List<double> decodedData = new List<double>();
            SubArcDataPoint theDatapoint = new SubArcDataPoint(howmanyArcs);


            for (i = 0; i < howmanyArcs; i++)
            {
                decodedData = DecodeDataSets(i, ref myDataList);
                (theDatapoint.arc[i]).t = decodedData[0];
                (theDatapoint.arc[i]).a = decodedData[1];
                (theDatapoint.arc[i]).v = decodedData[2];
                (theDatapoint.arc[i]).wfs = decodedData[3];
                (theDatapoint.arc[i]).tr = decodedData[4];
            }

            // DataPoints tracks the running total after each added row.
            XMLpoints.Add(theDatapoint);
            myOldHeaderData.DataPoints = (XMLpoints.Count);
            return (1);
        }
        #endregion

#region "DecodeMethods"
        /// <summary>
        /// Picks the columns of one arc from a parsed row laid out as timestamp, all currents, all
        /// voltages, all wire feed speeds, travel speed. For n arcs, arc k (from 0) takes columns
        /// 0, 1 + k, 1 + n + k, 1 + 2n + k and 3n + 1; e.g. with three arcs arc 1 takes 0, 2, 5, 8
        /// and 10. Results come back as doubles in the order time, current, voltage, wfs, travel.
        /// </summary>
        private List<double> DecodeDataSets(Int32 theArc, ref List<string> myDataList)
        {
            List<double> decodedDataList = new List<double>();
            Int32 howmanyArcs = myDataList.Count;
 
            List<string> specificArcGroup = new List<string>();

            // The layout is chosen by the row's own column count; parseDataLine admits only the
            // six allowed counts, so one case always matches.
            switch (howmanyArcs)
            {
                // With one arc the columns are already in order, so theArc is ignored and they
                // convert directly.
                case ONE_ARC:
                    decodedDataList.Add(Convert.ToDouble(myDataList[0])); // time
                    decodedDataList.Add(Convert.ToDouble(myDataList[1])); // current
                    decodedDataList.Add(Convert.ToDouble(myDataList[2])); // voltage
                    decodedDataList.Add(Convert.ToDouble(myDataList[3])); // wfs
                    decodedDataList.Add(Convert.ToDouble(myDataList[4])); // travel

                    break;

                case TWO_ARCS:
                    switch (theArc)
                    {
                        case 0: // ARC 1
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[1]);  // a
                            specificArcGroup.Add(myDataList[3]);  // v
                            specificArcGroup.Add(myDataList[5]);  //wfs
                            specificArcGroup.Add(myDataList[7]);  // tr
                            break;
                        case 1:  //ARC 2
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[2]);  //a
                            specificArcGroup.Add(myDataList[4]);  //v
                            specificArcGroup.Add(myDataList[6]);  //wfs
                            specificArcGroup.Add(myDataList[7]);  //tr
                            break;

                    }
                    decodedDataList = ConvertOffsets(ref specificArcGroup);
                    break;

                case THREE_ARCS:
                    switch (theArc)
                    {
                        case 0: // ARC 1
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[1]);  // a
                            specificArcGroup.Add(myDataList[4]);  // v
                            specificArcGroup.Add(myDataList[7]);  //wfs
                            specificArcGroup.Add(myDataList[10]);  // tr
                            break;
                        case 1:// ARC 2
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[2]);  //a
                            specificArcGroup.Add(myDataList[5]);  //v
                            specificArcGroup.Add(myDataList[8]);  //wfs
                            specificArcGroup.Add(myDataList[10]);  //tr
                            break;
                        case 2:// ARC 3
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[3]);  //a
                            specificArcGroup.Add(myDataList[6]);  //v
                            specificArcGroup.Add(myDataList[9]);  //wfs
                            specificArcGroup.Add(myDataList[10]);  //tr
                            break;
                    }
                    decodedDataList = ConvertOffsets(ref specificArcGroup);
                    break;

                case FOUR_ARCS:
                    switch (theArc)
                    {
                        case 0:
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[1]);  // a
                            specificArcGroup.Add(myDataList[5]);  // v
                            specificArcGroup.Add(myDataList[9]);  //wfs
                            specificArcGroup.Add(myDataList[13]);  // tr
                            break;
                        case 1:
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[2]);  //a
                            specificArcGroup.Add(myDataList[6]);  //v
                            specificArcGroup.Add(myDataList[10]);  //wfs
                            specificArcGroup.Add(myDataList[13]);  //tr
                            break;
                        case 2:
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[3]);  //a
                            specificArcGroup.Add(myDataList[7]);  //v
                            specificArcGroup.Add(myDataList[11]);  //wfs
                            specificArcGroup.Add(myDataList[13]);  //tr
                            break;
                        case 3:
                            specificArcGroup.Add(myDataList[0]);  //time
                            specificArcGroup.Add(myDataList[4]);  //a
                            specificArcGroup.Add(myDataList[8]);  //v
                            specificArcGroup.Add(myDataList[12]);  //wfs
                            specificArcGroup.Add(myDataList[13]);  //tr
                            break;
                    }
                    decodedDataList = ConvertOffsets(ref specificArcGroup);
                    break;

                // Five and six arcs follow the same column grouping.
                case FIVE_ARCS:
                    switch (theArc)
                    {
                        case 0:
                            specificArcGroup.Add(myDataList[0]);
                            specificArcGroup.Add(myDataList[1]);
                            specificArcGroup.Add(myDataList[6]);
                            specificArcGroup.Add(myDataList[11]);
                            specificArcGroup.Add(myDataList[16]);
                            break;
                        case 1:
                            specificArcGroup.Add(myDataList[0]);
                            specificArcGroup.Add(myDataList[2]);
                            specificArcGroup.Add(myDataList[7]);
                            specificArcGroup.Add(myDataList[12]);
                            specificArcGroup.Add(myDataList[16]);
                            break;
                        case 2:
                            specificArcGroup.Add(myDataList[0]);
                            specificArcGroup.Add(myDataList[3]);
                            specificArcGroup.Add(myDataList[8]);
                            specificArcGroup.Add(myDataList[13]);
                            specificArcGroup.Add(myDataList[16]);
                            break;
                        case 3:
                            specificArcGroup.Add(myDataList[0]);
                            specificArcGroup.Add(myDataList[4]);
                            specificArcGroup.Add(myDataList[9]);
                            specificArcGroup.Add(myDataList[14]);
                            specificArcGroup.Add(myDataList[16]);
                            break;
                        case 4:
                            specificArcGroup.Add(myDataList[0]);
                            specificArcGroup.Add(myDataList[5]);
                            specificArcGroup.Add(myDataList[10]);
                            specificArcGroup.Add(myDataList[15]);
                            specificArcGroup.Add(myDataList[16]);
                            break;
                    }
                    decodedDataList = ConvertOffsets(ref specificArcGroup);
                    break;

                // Six arcs use the general formula directly: columns 1 + theArc, 7 + theArc and 13
                // + theArc, with travel at 19.
                case SIX_ARCS:
                    specificArcGroup.Add(myDataList[0]);  //time
                    specificArcGroup.Add(myDataList[1 + theArc]);  //a
                    specificArcGroup.Add(myDataList[7 + theArc]);  //v
                    specificArcGroup.Add(myDataList[13 + theArc]);  //wfs
                    specificArcGroup.Add(myDataList[19]);  //tr
                    decodedDataList = ConvertOffsets(ref specificArcGroup);
                    break;
            }
            return (decodedDataList);
        }
        private List<double> ConvertOffsets(ref List<string> myCorrelationList)
        {
            List<double> decodedDataList = new List<double>();

            decodedDataList.Add(Convert.ToDouble(myCorrelationList[0])); //time
            decodedDataList.Add(Convert.ToDouble(myCorrelationList[1])); //Current
            decodedDataList.Add(Convert.ToDouble(myCorrelationList[2])); //Voltage
            decodedDataList.Add(Convert.ToDouble(myCorrelationList[3])); //wfs
            decodedDataList.Add(Convert.ToDouble(myCorrelationList[4])); //travel

            return (decodedDataList);
        }
#endregion
#region "ParserMethods"
        /// <summary>
        /// Splits a row at its tabs into myDataList and returns true only when the tab count is 4,
        /// 7, 10, 13, 16 or 19, so the row has an allowed number of columns. An empty row or any
        /// other count leaves the list empty and returns false.
        /// </summary>
        private bool parseDataLine(string myData, ref List<string> myDataList)
        {
            bool mydatalineValid = false;
            int len = 0;
            string StrLine = myData;
            string subStr = "";
            len = StrLine.Length;
            int startIndex = 0;
            int distanceIndex = 0;
            int tabIndex = 0;
            int strCount = 0;
            int lastCount = 0;
            List<int> tabIndexes = new List<int>();

            // myData must not be null, since getTabIndexes reads its Length before the length test
            // below.
            tabIndexes = getTabIndexes(StrLine);
            if (len > 0) // protect from RangeException errors
            {
                if (validateDataPacket(tabIndexes))
                {
                    // The loop runs once per column, tab count plus one: the first takes text
                    // before the first tab, middle ones text between neighbouring tabs, the last
                    // everything after the final tab. E.g. "10\t5\t6\t7\t8" gives "10", "5", "6",
                    // "7" and "8".
                    for (tabIndex = 0; tabIndex < tabIndexes.Count + 1; tabIndex++)
                    {
                        if (tabIndex == 0)
                        {
                            distanceIndex = tabIndexes[0] - startIndex;
                            subStr = myData.Substring(startIndex, distanceIndex);
                            myDataList.Add(subStr);
                        }

                        if ((tabIndex > 0) && (tabIndex < tabIndexes.Count))
                        {
                            // Middle columns start one past the previous tab and take the length
                            // decodeCounts works out from the two tab positions.
                            startIndex = (tabIndexes[tabIndex - 1] + 1);
                            distanceIndex = decodeCounts(tabIndex, tabIndexes);
                            subStr = myData.Substring(startIndex, distanceIndex);
                            myDataList.Add(subStr);
                        }

                        if (tabIndex == tabIndexes.Count)
                        {
                            strCount = tabIndexes[tabIndex - 1] + 1;
                            lastCount = myData.Length - strCount;
                            subStr = myData.Substring(strCount, lastCount);
                            myDataList.Add(subStr);
                        }


                    }
                    mydatalineValid = true;
                }
            }
            return (mydatalineValid);
        }

        /// <summary>
        /// Returns the number of characters between tab index - 1 and tab index by stepping from
        /// just past the earlier tab up to the later one. With tabs at 9 and 15 it starts at 10 and
        /// counts to 15, giving 5 for columns 10 to 14. The do-while counts at least once, so the
        /// result is never below 1.
        /// </summary>
        private int decodeCounts(int index, List<int> tabIdexes)
        {
            int i = 0;
            int tabList = 0;
            int distanceIndex = 0;

            tabList = tabIdexes[index - 1];
            distanceIndex = tabIdexes[index];
            i = 0;
            tabList = tabList + 1;
            do
            {
                i++;
                tabList++;
            }
            while (tabList < distanceIndex);
            return (i);
        }

        /// <summary>
        /// Accepts only the tab counts of the allowed column counts, one less than each: 4, 7, 10,
        /// 13, 16 and 19.
        /// </summary>
        private bool validateDataPacket(IList<int> testTabIdx)
        {
            bool dataPacketValid = false;

            switch (testTabIdx.Count)
            {
                case ONE_ARC - 1:
                    dataPacketValid = true;
                    break;

                case TWO_ARCS - 1:
                    dataPacketValid = true;
                    break;

                case THREE_ARCS - 1:
                    dataPacketValid = true;
                    break;

                case FOUR_ARCS - 1:
                    dataPacketValid = true;
                    break;
                case FIVE_ARCS - 1:
                    dataPacketValid = true;
                    break;

                case SIX_ARCS - 1:
                    dataPacketValid = true;
                    break;
            }
            return (dataPacketValid);
        }

        /// <summary>
        /// Returns the position of every tab in order, or an empty list when there is none.
        /// </summary>
        private List<int> getTabIndexes(string myData)
        {
            int len;
            List<int> tabIndexes = new List<int>();

            len = myData.Length;

            for (int i = 0; i < len; i++)
            {
                if (myData[i] == '\t')
                {
                    tabIndexes.Add(i);
                }
            }
            return (tabIndexes);
        }

        #endregion
#endregion
        #region "Load and Save to XML"
        /// <summary>
        /// Lets the user pick a path and loads it with LoadFromFile. It uses a SaveFileDialog set
        /// up like btnSave_Click's, so picking an existing file brings up the overwrite prompt
        /// before loading; Cancel leaves XMLpoints as it was.
        /// </summary>
        public void openFileDialog()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = ".arcdata";
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = "Save file...";
            saveFileDialog1.Filter = "Arc Data files (*.arcdata)|*.arcdata|All Files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.FileName = "Untitled";

            // Show dialog
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            LoadFromFile(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Replaces XMLpoints with the file's points, trying XML first and falling back to a
        /// trace's text rows. No error leaves this method: a failed load leaves an empty list, or
        /// the rows read before the failure. InterfaceType is set to XML_FILE_LOAD either way, so a
        /// later trace write adds arc-start markers while ArcIndex allows.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            // A fresh list up front, so the text fallback starts from nothing after a failed XML
            // attempt.
            XMLpoints = new List<SubArcDataPoint>();

            try
            {

                // test if its a regular xml file
                XmlSerializer theSerializer = new XmlSerializer(typeof(List<SubArcDataPoint>));

                using (TextReader outStream = new StreamReader(fileName))
                {
                    // Any failure here, including a missing file or text that is not XML, sends
                    // control to the text fallback.
                    XMLpoints = (List<SubArcDataPoint>)theSerializer.Deserialize(outStream);
                }
            }
            catch
            {
                //continue on...assume that this is a "non XML" type file. i.e. a text file
                try
                {
                    // The empty catch below ends the fallback on any error, such as a short row or
                    // a non-number, keeping the rows already added.
                    using (FileStream newOldFile =
                    new FileStream(fileName,
                    FileMode.Open))
                    {
                        StreamReader readText =
                            new StreamReader(newOldFile);

                        string strData;
                        string[] values;
                        Int32 maxCols = 0;
                        Boolean began = false;

                        // Two phases: lines are skipped up to the one containing "Timestamp",
                        // which sets the arc count, and then every remaining line is read as data
                        // in the inner loop before break leaves the outer one.
                        while (!readText.EndOfStream)
                        {
                            if (began)
                            {
                                while ((!readText.EndOfStream))
                                {
                                    strData = readText.ReadLine();
                                    if (!strData.Contains("--->"))
                                    { // this prevents string index types of errors
                                        // Zero-filled rows written after markers are not skipped
                                        // and load as points.
                                        values = strData.Split('\t');
                                        // For maxCols arcs the values sit at 1 + i (current), 1 +
                                        // maxCols + i (voltage) and 1 + 2 * maxCols + i (wfs);
                                        // with two arcs, arc 2 reads columns 2, 4 and 6.
                                        SubArcDataPoint newPoint = new SubArcDataPoint(maxCols);
                                        for (int i = 0; i < maxCols; i++)
                                        {
                                            newPoint.arc[i].t = Convert.ToDouble(values[0]);
                                            newPoint.arc[i].a = Convert.ToDouble(values[1 + i]);
                                            newPoint.arc[i].v = Convert.ToDouble(values[1 + maxCols + i]);
                                            newPoint.arc[i].wfs = Convert.ToDouble(values[1 + 2 * maxCols + i]);
                                            // Travel is the last value on the line and time the
                                            // first, each copied into every arc.
                                            newPoint.arc[i].tr = Convert.ToDouble(values[(values.Length) - 1]);
                                        }
                                        XMLpoints.Add(newPoint);
                                    }
                                }
                                break;
                            }
                            else
                            {
                                strData = readText.ReadLine();
                                // The arc count is the highest i from 1 to 9 whose "Arc i" appears
                                // in the label line: the two-arc header from WriteToFreakinFile
                                // contains "Arc 1" and "Arc 2", giving 2. A label line with no
                                // such labels leaves maxCols at 0, and the loop below then fills
                                // nothing in each point.
                                if (strData.Contains("Timestamp"))
                                {
                                    for (int i = 1; i < 10; i++)
                                    {
                                        if (strData.Contains("Arc " + i.ToString()))
                                        {
                                            maxCols = i;
                                        }
                                    }
                                    began = true;
                                }
                            } // end if (began)

                        }
                    }//End Using
                }
                catch
                {
                }


            }
            InterfaceType = (int)EDataInterfaces.XML_FILE_LOAD;
        }
        #endregion

    }
};
