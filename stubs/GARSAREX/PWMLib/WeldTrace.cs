// Stand-in for the GARSAREX library's weld trace: the channels a weld controller samples while
// it welds. The simulated weld controller records its old-style trace for real: from the moment a
// trace is set up on it (and again once its buffer is cleared: write index set back) it samples at 10 kHz the values its store holds for
// its current, voltage and trim, the weld sequencer's state, and the two extra channels chosen,
// into its trace buffer (TraceBufferPtr, TraceBufferSize), as the trace settings say: wrapping
// around the buffer or stopping after a count of records, beginning on a state, state changes only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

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
        /// <summary>The rate the weld controller samples its trace at.</summary>
        public const uint Frequency = 10000;

        /// <summary>A record in the trace buffer: current, voltage, trim, state, extra channels 1 and 2, as floats.</summary>
        private const int RecordSize = 24;

        private GARSAREX_Connection connection;
        private readonly int objectId;
        private Timer timer;
        private DateTime lastTick;
        private double due;
        private float lastState = -1;
        private int lastIndex;

        public WeldTrace(GARSAREX_Connection connection, int objectId)
        {
            this.connection = connection;
            this.objectId = objectId;
            // One recorder runs on each weld controller; a later trace takes it over.
            SimulatedObject controller = connection.Machine?.Object(objectId);
            if (controller == null)
                return;
            lock (controller)
            {
                object recorder;
                if (controller.Values.TryGetValue("WeldTrace.Recorder", out recorder))
                {
                    ((WeldTrace)recorder).connection = connection;
                    return;
                }
                controller.Values["WeldTrace.Recorder"] = this;
            }
            lastTick = DateTime.Now;
            timer = new Timer(state => Record(), null, 10, 10);
        }

        public int BreakpointState { get { return Setting("BreakpointState"); } set { Store("BreakpointState", value); } }
        public int SingleShotCount { get { return Setting("SingleShotCount"); } set { Store("SingleShotCount", value); } }
        public bool StateChangeOnly { get { return Setting("StateChangeOnly") != 0; } set { Store("StateChangeOnly", value ? 1 : 0); } }

        public void GetExtraChannels(ref int channel1, ref int channel2) { channel1 = Setting("ExtraChannel1"); channel2 = Setting("ExtraChannel2"); }
        public void SetExtraChannels(int channel1, int channel2) { Store("ExtraChannel1", channel1); Store("ExtraChannel2", channel2); }

        private int Setting(string name)
        {
            int value;
            return int.TryParse(connection.ReadStoredText(objectId, "WeldTrace." + name), out value) ? value : 0;
        }

        private void Store(string name, int value) { connection.WriteStoredText(objectId, "WeldTrace." + name, value.ToString()); }

        /// <summary>Samples the store for the time gone since the last tick, while the buffer has room.</summary>
        private void Record()
        {
            lock (this)
            {
                DateTime now = DateTime.Now;
                due += (now - lastTick).TotalSeconds * Frequency;
                lastTick = now;
                int samples = (int)due;
                due -= samples;
                try
                {
                    if (!connection.Connected)
                        return;
                    uint start = connection.ReadLongAttribute(objectId, ArcLink.Attributes.WeldController.TraceBufferPtr);
                    int room = (int)(connection.ReadLongAttribute(objectId, ArcLink.Attributes.WeldController.TraceBufferSize) / RecordSize);
                    int index = (int)connection.ReadLongAttribute(objectId, ArcLink.Attributes.WeldController.TraceBufferWriteIndex);
                    if (index != lastIndex)
                    {
                        // The buffer was cleared: a new trace begins.
                        Store("Wrapped", 0);
                        lastState = -1;
                    }
                    // Stopping after a count of records, else wrapping around the buffer.
                    if (SingleShotCount > 0)
                        room = Math.Min(room, SingleShotCount);
                    int sequencer = connection.SearchForObject(ArcLink.ObjectClass.WeldSequencer);
                    float state = sequencer < 0 ? 0 : connection.ReadByteAttribute(sequencer, ArcLink.Attributes.WeldSequencer.WELD_STATE);
                    if (index == 0 && Setting("Wrapped") == 0 && BreakpointState != 0 && state != BreakpointState)
                        return;
                    if (StateChangeOnly)
                        samples = Math.Min(samples, state != lastState ? 1 : 0);
                    samples = Math.Min(samples, SingleShotCount > 0 ? room - index : room);
                    if (samples <= 0)
                        return;
                    int channel1 = 0, channel2 = 0;
                    GetExtraChannels(ref channel1, ref channel2);
                    // A state other than the last sample's is marked by 100 on its first sample.
                    float[] sample = { connection.ReadFloatAttribute(objectId, ArcLink.Attributes.WeldController.WeldCurrent),
                                       connection.ReadFloatAttribute(objectId, ArcLink.Attributes.WeldController.WeldVoltage),
                                       connection.ReadFloatAttribute(objectId, ArcLink.Attributes.WeldController.Trim),
                                       state, ExtraChannelValue(channel1, state), ExtraChannelValue(channel2, state) };
                    var records = new byte[samples * RecordSize];
                    for (int r = 0; r < samples; r++)
                        for (int c = 0; c < sample.Length; c++)
                            Buffer.BlockCopy(BitConverter.GetBytes(c == 3 && r == 0 && lastState >= 0 && state != lastState ? state + 100 : sample[c]), 0, records, r * RecordSize + c * 4, 4);
                    lastState = state;
                    int first = Math.Min(samples, room - index);
                    connection.WriteMemory(objectId, start + (uint)(index * RecordSize), records.Take(first * RecordSize).ToArray());
                    if (first < samples)
                    {
                        connection.WriteMemory(objectId, start, records.Skip(first * RecordSize).ToArray());
                        Store("Wrapped", 1);
                    }
                    lastIndex = SingleShotCount > 0 ? index + samples : (index + samples) % room;
                    connection.WriteShortAttribute(objectId, ArcLink.Attributes.WeldController.TraceBufferWriteIndex, (ushort)lastIndex);
                }
                catch (Exception)
                {
                    // A machine that is gone records nothing.
                }
            }
        }

        /// <summary>The value of an extra channel (see WeldTraceExtraChannels.Channels) at the weld controller.</summary>
        private float ExtraChannelValue(int channel, float state)
        {
            switch (channel)
            {
                case 1: return connection.ReadFloatAttribute(objectId, ArcLink.Attributes.WeldController.WFS);
                case 2: return state;
                default: return 0;
            }
        }

        /// <summary>The samples recorded, one row a channel (time in ms first); the channels are added to the list.</summary>
        public double[,] ReadWeldTrace(List<WeldDaqChannel> channels)
        {
            int channel1 = 0, channel2 = 0;
            GetExtraChannels(ref channel1, ref channel2);
            foreach (string name in new[] { "Time", "Current", "Voltage", "Trim", "State",
                                            WeldTraceExtraChannels.Channels[channel1].Name, WeldTraceExtraChannels.Channels[channel2].Name })
                channels.Add(new WeldDaqChannel { channelId = (uint)channels.Count, name = name, frequency = Frequency });
            // A buffer that wrapped around is read from its oldest record, at the write index.
            int index = (int)connection.ReadLongAttribute(objectId, ArcLink.Attributes.WeldController.TraceBufferWriteIndex);
            int room = (int)(connection.ReadLongAttribute(objectId, ArcLink.Attributes.WeldController.TraceBufferSize) / RecordSize);
            int records = Setting("Wrapped") != 0 ? room : index, oldest = Setting("Wrapped") != 0 ? index : 0;
            byte[] buffer = connection.ReadMemory(objectId, connection.ReadLongAttribute(objectId, ArcLink.Attributes.WeldController.TraceBufferPtr), (uint)(room * RecordSize));
            var data = new double[channels.Count, records];
            for (int r = 0; r < records; r++)
            {
                data[0, r] = r * 1000.0 / Frequency;
                for (int c = 1; c < channels.Count; c++)
                    data[c, r] = BitConverter.ToSingle(buffer, (oldest + r) % room * RecordSize + (c - 1) * 4);
            }
            return data;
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
