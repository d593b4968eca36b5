using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml; //must include to read and write files
using System.Xml.Serialization;

namespace CommandCenter
{
    public class SubArcDataPoint
    {
        [XmlElement("p")] public DataPointPerArc[] arc;

        /// <summary>
        /// Fills every slot so each arc has a reading object to write into; a count of zero gives
        /// an empty array.
        /// </summary>
        public SubArcDataPoint(int numArcs)
        {
            arc = new DataPointPerArc[numArcs];
            for (int a = 0; a < arc.Length; a++)
            {
                arc[a] = new DataPointPerArc();
            }
        }
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; arc stays null until deserialized.
        /// </summary>
        public SubArcDataPoint() { }


        public class DataPointPerArc
        {
            [XmlAttribute("a")] public double a;
            [XmlAttribute("v")] public double v;
            [XmlAttribute("wfs")] public double wfs;
            [XmlAttribute("tr")] public double tr;
            [XmlAttribute("t")] public  double t; 
        }
    }

    public class CNewArcHeader
    {
        //To identify file
        public string CommandCenterIdentifier { get; set; }
        //Date file was saved
        public string SavedOnDate { get; set; }
        //File name of the ArcData
        public string ArcsFile { get; set; }
        //Input string
        public string Header { get; set; }
        //Overall pipe ID that this data is from. Set by the operator
        public string PipeID { get; set; }

        public CNewArcHeader() { }
    }

    public class COldArcHeader
    {
        //To identify file
        public string CommandCenterIdentifier { get; set; }
        //Date file was saved
        public string SavedOnDate { get; set; }
        //File name of the ArcData
        public string ArcsFile { get; set; }
        //Input string
        public string Header { get; set; }
        //Overall pipe ID that this data is from. Set by the operator
        public string PipeID { get; set; }
        //Each of the array start indices within the datapoint data
        public string[] ArcStart { get; set; }

        public int ArcStartIdx;
        public int HowmanyArcs;
        public int DataPoints;
        public int FileFormatError;

        //For checking if header was processed correctly
        private bool HeaderDataGood;
        //For checking if arcs were processed correctly
        private bool ArcsDataGood;
        private List<string> myHeaderList = new List<string>();

        //Constructor
        public COldArcHeader()
        {
            ArcStart = new string[6];
            ArcStartIdx = 0;
            DataPoints = 0;
            ArcsFile = "";
        }

        //Make sure CommandCenter identifier is correct
        public void ValidateCommandCenterID()
        {
            // CompareTo is culture-sensitive and throws if CommandCenterIdentifier is null, so the
            // identifier must be set before this runs.
            int compareIdx = this.CommandCenterIdentifier.CompareTo("Command Center Data Trace");
            // CompareTo returns 0 only on a match, and Convert.ToBoolean(0) is false, so the flag
            // is set only when the identifier matches exactly.
            this.HeaderDataGood = !Convert.ToBoolean(compareIdx);
        }

        //Make sure Arcs is within range
        public void ValidateArcs()
        {
            // Only 1 to 6 arcs pass, which matches the six entries allocated in ArcStart. Nothing
            // here ever resets the flag to false.
            if ((HowmanyArcs > 0) && (HowmanyArcs < 7))
            {
                this.ArcsDataGood = true;
            }
        }

        //Parse the number of arcs
        public void ValidateArcs(string myBuffer)
        {
            // This overload only parses the count; ValidateArcs() must still run afterwards, and a
            // non-numeric buffer throws FormatException.
            this.HowmanyArcs = Convert.ToInt32(myBuffer);
        }

        //Check all passes
        public bool isDataHeaderValid()
        {
            // Non-short-circuit AND; both flags start false, so both validations must have passed.
            return ( this.HeaderDataGood & this.ArcsDataGood);
        }
    }
}
