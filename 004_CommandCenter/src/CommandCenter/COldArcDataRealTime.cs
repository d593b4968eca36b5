/*
 * Streams real-time arc measurements into a tab-separated text trace file. setFileName opens the
 * shared writer and must run before any write method, since they all write through that writer.
 * setRealTimeSet stores the incoming points and sizes the series counts from the first point's arc
 * array. writeCreateHeaderData then emits the banner and column row, plotArcDataPoints writes one
 * row per point, and ForEachArcPresent writes start markers. CloseWriteStream or the finalizer
 * closes the writer.
 */
namespace CommandCenter
{
    using System;
    using System.Collections.Generic;
    using System.IO;

	class COldArcDataRealTime : COldArcData
    {
        /// <summary>
        /// Points of the current batch; setRealTimeSet replaces this with the caller's list by
        /// reference, so later changes to that list are seen here.
        /// </summary>
        private System.Collections.Generic.List<SubArcDataPoint> RealTimeSet = new List<SubArcDataPoint>();

        FileInfo myFile;
        StreamWriter wrStream;
        private string _fileName = "";
        private int _dataPoints = 0;
        private bool _myFileExists = false;

		private string lineStr = "";
        /// <summary>
        /// Closes the writer when setFileName has opened one.
        /// </summary>
        ~COldArcDataRealTime()
        {
            if (wrStream != null)
                wrStream.Close();
        }

        public void ForEachArcPresent() 
        {
            // Throws if RealTimeSet is empty, because the arc count comes from its first point.
            NumberOfArcs = RealTimeSet[0].arc.Length;
            for (int i = 0; i < NumberOfArcs; i++)
                writeArcStartMsg(i);
        }

        public void writeCreateHeaderData()
        {
            lineStr = "Command Center Data Trace\r\n";
            wrStream.Write(lineStr, 0, lineStr.Length);

            lineStr = "Saved on " + System.DateTime.Now.ToString() + "\r\n\r\n";
            wrStream.Write(lineStr, 0, lineStr.Length);

            lineStr = "Arcs File: " + _fileName + "\r\n";
            wrStream.Write(lineStr, 0, lineStr.Length);

            lineStr = "Pipe ID: " + TextPipeID + "\r\n-----------------------------------\r\n\r\n";
            wrStream.Write(lineStr, 0, lineStr.Length);

            lineStr = "Timestamp\t";
            // Current columns are counted with ChartVSeriesCount; setRealTimeSet gives all three
            // series counts the same value, so in that case the header lines up with the rows
            // plotArcDataPoints writes.
            for (int i = 0; i < ChartVSeriesCount; i++)
                lineStr = lineStr + "Arc " + (i + 1).ToString() + " Current\t";

            for (int i = 0; i < ChartVSeriesCount; i++)
                lineStr = lineStr + "Arc " + (i + 1).ToString() + " Voltage\t";

            for (int i = 0; i < ChartWSeriesCount; i++) 
                lineStr = lineStr + "Arc " + (i + 1).ToString() + " WireFeedSpeed\t";

            lineStr += "TravelCarriageSpeed\r\n";

            wrStream.Write(lineStr, 0, lineStr.Length);
            // Flushing pushes the header to the file right away instead of waiting for the buffer
            // to fill or the writer to close.
            wrStream.Flush();
        }

        private void writeArcStartMsg(int arcIdx)
        {
            string dmsg = ": " + System.DateTime.Now.ToString() + "  <---\r\n";
			// The padding below depends on ArcIndex from the base class, not on arcIdx, which only
			// labels the marker line and the first column.
			int i = ArcIndex;
            
            string msg1 = "--->  ARC START " + arcIdx.ToString() + dmsg;

            string loc = arcIdx.ToString() + "\t";
            string nl = "\r\n";
            string tLoc = "\t0\t0\t0", msg;

            string filler = loc + 
                            "0\t0\t0\t" + "0";		// Start w/ location, plus 4 other 0's


            wrStream.Write(msg1, 0, msg1.Length);
            // Example: with ArcIndex 2 and arcIdx 1 the row is 1, four zeros, then two groups of
            // three zeros, eleven fields in all; an ArcIndex outside 0 to 5 writes only the marker
            // line.
            switch (i)
            {
                case 0: msg = filler + nl; break;
                case 1: msg = filler + tLoc + nl; break;
                case 2: msg = filler + tLoc + tLoc + nl; break;
                case 3: msg = filler + tLoc + tLoc + tLoc + nl; break;
                case 4: msg = filler + tLoc + tLoc + tLoc + tLoc + nl; break;
                case 5: msg = filler + tLoc + tLoc + tLoc + tLoc + tLoc + nl; break;
                default: msg = ""; break;
            }
            wrStream.Write(msg, 0, msg.Length);
        }

        /// <summary>
        /// Returns false and leaves the series counts unchanged for an empty list; otherwise every
        /// series count becomes the first point's arc count, and plotArcDataPoints indexes each
        /// point's arc array up to that count.
        /// </summary>
        public bool setRealTimeSet(ref List<SubArcDataPoint> XMLpoints)
        {
            bool XMLisGood = false;
            RealTimeSet = XMLpoints;

            _dataPoints = RealTimeSet.Count;
            if (_dataPoints > 0)
            {
                
				NumberOfArcs = RealTimeSet[0].arc.Length;

                // default visible series count 
                ChartASeriesCount = NumberOfArcs;
                ChartVSeriesCount = NumberOfArcs ;
                ChartWSeriesCount = NumberOfArcs;
                XMLisGood = true;
            }
            return XMLisGood;
        }

        public void CloseWriteStream()
        {
            if (wrStream != null) 
                wrStream.Close();
        }
        
        
        // this is the new way. We get the incoming data and send it to file right away
        public void plotArcDataPoints()
        {     
            // cols = time, amps for each arc, volts for each arc, wfs for each arc
            const int locOffset = 10;
            for (int j = 0; j < RealTimeSet.Count; j++)
            {
                // Each row starts with the point's position plus locOffset, so the first row is
                // labelled 10 and the third 12.
                lineStr = (locOffset + j).ToString() + "\t";
                for (int i = 0; i < ChartASeriesCount; i++)
                    lineStr = lineStr + RealTimeSet[j].arc[i].a.ToString() + "\t";

                for (int i = 0; i < ChartVSeriesCount; i++)
                    lineStr = lineStr + RealTimeSet[j].arc[i].v.ToString() + "\t";

                for (int i = 0; i < ChartWSeriesCount; i++) 
                    lineStr = lineStr + RealTimeSet[j].arc[i].wfs.ToString() + "\t";

                // Only arc 0's travel value is written, as the single TravelCarriageSpeed column.
                lineStr = lineStr + RealTimeSet[j].arc[0].tr.ToString() + "\r\n";

                wrStream.Write(lineStr, 0, lineStr.Length);
                // Flushing each row sends data to the file as soon as it arrives.
                wrStream.Flush();
            }
        }


		/// <summary>
		/// Writes the same banner and column row as writeCreateHeaderData minus the Arcs File line,
		/// through a local writer over a stream opened in append mode; the shared wrStream field is
		/// not used.
		/// </summary>
		private void writeAppendHeaderData()
        { 
            string lineStr;
            System.IO.FileStream myStream = myFile.Open(System.IO.FileMode.Append);
            
            StreamWriter wrStream = new System.IO.StreamWriter((Stream)myStream);
           
            lineStr = "Command Center Data Trace\r\n";
            wrStream.Write(lineStr.ToCharArray(0,lineStr.Length), 0, lineStr.Length);

            lineStr = "Saved on " + System.DateTime.Now.ToString() + "\r\n\r\n";
            wrStream.Write(lineStr, 0, lineStr.Length);

            lineStr = "Pipe ID: " + TextPipeID + "\r\n-----------------------------------\r\n\r\n";
            wrStream.Write(lineStr, 0, lineStr.Length);

            lineStr = "Timestamp\t";
            for (int i = 0; i < ChartVSeriesCount; i++)
                lineStr = lineStr + "Arc " + (i+1).ToString() + " Current\t";

            for (int i = 0; i < ChartVSeriesCount; i++)
                lineStr = lineStr + "Arc " + (i+1).ToString() + " Voltage\t";

            for (int i = 0; i < ChartWSeriesCount; i++) 
                lineStr = lineStr + "Arc " + (i+1).ToString() + " WireFeedSpeed\t";

            lineStr += "TravelCarriageSpeed\r\n";

            wrStream.Write(lineStr, 0, lineStr.Length);
        }

        /// <summary>
        /// A new file is created and an existing one is appended to; _myFileExists records which
        /// case applied.
        /// </summary>
        public void setFileName(string fileName) 
        { 
            myFile = new System.IO.FileInfo(fileName);
            _myFileExists = myFile.Exists;
            if (!myFile.Exists )
                wrStream = myFile.CreateText();
            else
                wrStream = myFile.AppendText();
            _fileName = fileName;
        }

    } // end COldArcDataRealTime
}//end CommandCenter
