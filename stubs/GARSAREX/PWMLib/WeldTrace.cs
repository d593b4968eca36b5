// Stand-in for the GARSAREX library's weld trace: the channels a weld controller samples while
// it welds. The simulated machine records no traces, so a read gives no samples.
using System.Collections.Generic;

namespace GARSAREX
{
    public class WeldDaqChannel
    {
        public uint channelId;
        public string name = string.Empty;
        public string Name { get { return name; } set { name = value; } }
        public string ShortName { get { return name; } }
        /// <summary>Samples a second the channel is read at.</summary>
        public uint frequency;
        public bool weldTraceWorthy = true;
        public bool extraChannelWorthy;
        public bool optionalDefault;
    }

    /// <summary>A condition on a channel that starts the weld data acquisition.</summary>
    public class WeldDaqTrigger
    {
        public WeldDaqChannel channel;
        public int condition;
        public double value;
    }

    public class WeldTrace
    {
        private readonly GARSAREX_Connection connection;
        private readonly int objectId;
        private int extraChannel1, extraChannel2;

        public WeldTrace(GARSAREX_Connection connection, int objectId)
        {
            this.connection = connection;
            this.objectId = objectId;
        }

        public int BreakpointState { get; set; }
        public int SingleShotCount { get; set; }
        public bool StateChangeOnly { get; set; }

        public void GetExtraChannels(ref int channel1, ref int channel2) { channel1 = extraChannel1; channel2 = extraChannel2; }
        public void SetExtraChannels(int channel1, int channel2) { extraChannel1 = channel1; extraChannel2 = channel2; }

        /// <summary>The samples of the channels, one row a channel.</summary>
        public double[,] ReadWeldTrace(List<WeldDaqChannel> channels)
        {
            return new double[channels == null ? 0 : channels.Count, 0];
        }

        /// <summary>The extra channels a trace can add to its fixed ones.</summary>
        public static class WeldTraceExtraChannels
        {
            public class ExtraChannel
            {
                public string Name;
                public string ShortName;
            }

            public static readonly List<ExtraChannel> Channels = new List<ExtraChannel>
            {
                new ExtraChannel { Name = "None", ShortName = "-" },
                new ExtraChannel { Name = "Wire Feed Speed", ShortName = "WFS" },
                new ExtraChannel { Name = "Weld State", ShortName = "State" },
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
                    channels.Add(new WeldDaqChannel { channelId = (uint)channels.Count, name = name.Trim() });
            return channels;
        }

        /// <summary>Sets the channels the module samples, and how.</summary>
        public void SetWeldDaqChannels(GARSAREX_Connection connection, int objectId, List<WeldDaqChannel> channels, uint frequency, bool continuous, bool wrapAround)
        {
            connection.WriteStoredText(objectId, "WeldDaq.Selected", string.Join(",", channels.ConvertAll(c => c.name)));
        }

        public void SetWeldDaqTriggers(GARSAREX_Connection connection, int objectId, List<WeldDaqTrigger> triggers)
        {
            connection.WriteStoredText(objectId, "WeldDaq.Triggers", triggers.Count.ToString());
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
