// Stand-in for the GARSAREX library's weld trace: the channels a weld controller samples while
// it welds. The simulated machine records no traces, so a read gives no samples.
using System.Collections.Generic;

namespace GARSAREX
{
    public class WeldDaqChannel
    {
        public string name = string.Empty;
        public string Name { get { return name; } set { name = value; } }
    }

    public class WeldTrace
    {
        private readonly GARSAREX_Connection connection;
        private readonly int objectId;
        private List<int> extraChannels = new List<int>();

        public WeldTrace(GARSAREX_Connection connection, int objectId)
        {
            this.connection = connection;
            this.objectId = objectId;
        }

        public bool BreakpointState { get; set; }
        public int SingleShotCount { get; set; }
        public bool StateChangeOnly { get; set; }

        public List<int> GetExtraChannels() { return new List<int>(extraChannels); }
        public void SetExtraChannels(List<int> channels) { extraChannels = new List<int>(channels); }

        /// <summary>The samples of the channels, one row a channel.</summary>
        public double[,] ReadWeldTrace(List<WeldDaqChannel> channels)
        {
            return new double[channels == null ? 0 : channels.Count, 0];
        }

        /// <summary>The extra channels a trace can add to its fixed ones.</summary>
        public static class WeldTraceExtraChannels
        {
            public static readonly List<WeldDaqChannel> Channels = new List<WeldDaqChannel>
            {
                new WeldDaqChannel { name = "None" },
                new WeldDaqChannel { name = "Wire Feed Speed" },
                new WeldDaqChannel { name = "Weld State" },
            };
        }
    }

    /// <summary>
    /// The weld data acquisition of a weld sequencer or an ethernet module. The simulated machine
    /// samples nothing: it offers no channels and its buffer is empty.
    /// </summary>
    public class WeldDaq
    {
        public static bool GeneralWeldDaqIsSupported(GARSAREX_Connection connection, int objectId)
        {
            return connection.ReadStoredText(objectId, "WeldDaq.Channels") != string.Empty;
        }

        public static bool EthernetWeldDaqIsSupported(GARSAREX_Connection connection, int objectId)
        {
            return GeneralWeldDaqIsSupported(connection, objectId);
        }

        public static List<WeldDaqChannel> GetWeldDaqChannels(GARSAREX_Connection connection, int objectId)
        {
            var channels = new List<WeldDaqChannel>();
            foreach (string name in connection.ReadStoredText(objectId, "WeldDaq.Channels").Split(','))
                if (name.Trim().Length > 0)
                    channels.Add(new WeldDaqChannel { name = name.Trim() });
            return channels;
        }

        /// <summary>Starts sampling on the module.</summary>
        public void StartWeldDaq(GARSAREX_Connection connection, int objectId, bool singleShot)
        {
            connection.WriteStoredText(objectId, "WeldDaq.Running", "true");
        }

        public static double[,] ReadInternalDaqBuffer(GARSAREX_Connection connection, int objectId, List<WeldDaqChannel> channels)
        {
            return new double[channels == null ? 0 : channels.Count, 0];
        }
    }
}
