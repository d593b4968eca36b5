/*
 * Holds one snapshot of communication counters for several link types, tagged with a Time value
 * that starts at 0.0. Each link type has its own nested class of counters, with Is... flags beside
 * many of them. All of them except the Wi-Fi class offer MinValue and MaxValue, which scan only
 * their numeric counters and return the smallest and largest as a double. The Is... flags are
 * never consulted, so a counter whose flag is false still takes part. The nested objects are
 * created once with the snapshot and have no setters, so callers fill them in place rather than
 * replacing them.
 */
using System;

namespace PowerWaveManager
{
    public class CommunicationStatistics
    {
        public double Time { get; set; } = 0.0;

        /// <summary>
        /// Get-only: the instance made here lives as long as the snapshot, so updates must go
        /// through its own setters; the same holds for the five properties below.
        /// </summary>
        public EthernetStatistics Ethernet { get; } = new EthernetStatistics();
        public ArcLinkStatistics ArcLink { get; } = new ArcLinkStatistics();
        public ArcLinkXTStatistics ArcLinkXT { get; } = new ArcLinkXTStatistics();
        public DeviceNetStatistics DeviceNet { get; } = new DeviceNetStatistics();
        public CloudStatistics Cloud { get; } = new CloudStatistics();
        public WifiStatistics Wifi { get; } = new WifiStatistics();

        public class EthernetStatistics
        {
            public int TransmittedPackets { get; set; }
            public int ReceivedPackets { get; set; }
            public int TransmitErrors { get; set; }
            public int ReceiveErrors { get; set; }
            public int UPDUnrecognizedPackets { get; set; }
            public bool IsLinkSpeed { get; set; }
            public string LinkSpeed { get; set; }
            public bool IsDuplexMode { get; set; }
            public string DuplexMode { get; set; }

            public byte ConnectionTCP { get; set; }
            public byte ConnectionUDP { get; set; }

            /// <summary>
            /// Smallest of the five packet and error counters, each widened to double; the text
            /// fields, flags and the two connection bytes take no part. Example: 120 sent, 118
            /// received and no errors of any kind gives 0.
            /// </summary>
            public double MinValue()
            {
                double min = Math.Min(TransmittedPackets, ReceivedPackets);
                min = Math.Min(TransmitErrors, min);
                min = Math.Min(ReceiveErrors, min);
                min = Math.Min(UPDUnrecognizedPackets, min);

                return min;
            }

            /// <summary>
            /// Largest of the same five counters; with the example above it gives 120.
            /// </summary>
            public double MaxValue()
            {
                double max = Math.Max(TransmittedPackets, ReceivedPackets);
                max = Math.Max(TransmitErrors, max);
                max = Math.Max(ReceiveErrors, max);
                max = Math.Max(UPDUnrecognizedPackets, max);

                return max;
            }
        }

        public class DeviceNetStatistics
        {
            public bool IsBusErrors { get; set; }
            public uint BusErrors { get; set; }
            public bool IsCANErrors { get; set; }
            public uint CANErrors { get; set; }
            public bool IsMessagesReceived { get; set; }
            public uint MessagesReceived { get; set; }
            public bool IsMessagesSent { get; set; }
            public uint MessagesSent { get; set; }
            public bool IsMessagesLost { get; set; }
            public int MessagesLost { get; set; }
            public string LinkSpeed { get; set; }

            public long ScansPerSecond { get; set; }

            /// <summary>
            /// BusErrors and CANErrors are compared as uint first, then the result and the later
            /// counters, including the signed MessagesLost, are compared as doubles. Example:
            /// BusErrors 3, CANErrors 5, MessagesLost -1 gives -1. LinkSpeed and ScansPerSecond
            /// take no part.
            /// </summary>
            public double MinValue()
            {
                double min = Math.Min(BusErrors, CANErrors);
                min = Math.Min(MessagesReceived, min);
                min = Math.Min(MessagesSent, min);
                min = Math.Min(MessagesLost, min);

                return min;
            }

            /// <summary>
            /// Same five counters as MinValue, with ScansPerSecond also left out here.
            /// </summary>
            public double MaxValue()
            {
                double max = Math.Max(BusErrors, CANErrors);
                max = Math.Max(MessagesReceived, max);
                max = Math.Max(MessagesSent, max);
                max = Math.Max(MessagesLost, max);

                return max;
            }
        }

        public class ArcLinkStatistics
        {
            public bool IsErrors { get; set; }
            public uint Errors { get; set; }
            public bool IsBusErrors { get; set; }
            public uint BusErrors { get; set; }
            public bool IsMessagesReceived { get; set; }
            public int MessagesReceived { get; set; }
            public bool IsMessagesSent { get; set; }
            public int MessagesSent { get; set; }
            public bool IsMessagesLost { get; set; }
            public int MessagesLost { get; set; }

            /// <summary>
            /// Errors and BusErrors (both uint) are compared first, then the three signed message
            /// counters as doubles.
            /// </summary>
            public double MinValue()
            {
                double min = Math.Min(BusErrors, Errors);
                min = Math.Min(MessagesReceived, min);
                min = Math.Min(MessagesSent, min);
                min = Math.Min(MessagesLost, min);

                return min;
            }

            public double MaxValue()
            {
                double max = Math.Max(BusErrors, Errors);
                max = Math.Max(MessagesReceived, max);
                max = Math.Max(MessagesSent, max);
                max = Math.Max(MessagesLost, max);

                return max;
            }
        }

        public class ArcLinkXTStatistics
        {
            public int TransmittedPackets { get; set; }
            public int ReceivedPackets { get; set; }
            public bool IsTransmittedPackets { get; set; }
            public bool IsReceivedPackets { get; set; }

            public bool IsMessageRetryCount { get; set; }
            public int MessageRetryCount { get; set; }

            public int NumberOfObjects { get; set; }

            /// <summary>
            /// Only the two packet counters and MessageRetryCount count; NumberOfObjects is
            /// ignored. Example: 40 sent, 38 received and 2 retries gives a minimum of 2 and a
            /// maximum of 40.
            /// </summary>
            public double MinValue()
            {
                double min = Math.Min(TransmittedPackets, ReceivedPackets);
                min = Math.Min(MessageRetryCount, min);

                return min;
            }

            public double MaxValue()
            {
                double max = Math.Max(TransmittedPackets, ReceivedPackets);
                max = Math.Max(MessageRetryCount, max);

                return max;
            }
        }

        public class CloudStatistics
        {
            public int TransmittedPackets { get; set; }
            public bool IsTransmittedPackets { get; set; }

            public int SocketErrors { get; set; }
            public bool IsSocketErrors { get; set; }

            public int MessageErrors { get; set; }
            public bool IsMessageErrors { get; set; }

            public int ReplyErrors { get; set; }
            public bool IsReplyErrors { get; set; }

            /// <summary>
            /// Covers the transmitted count and the three error counters; the order of comparison
            /// does not change the result.
            /// </summary>
            public double MinValue()
            {
                double min = Math.Min(TransmittedPackets, SocketErrors);
                min = Math.Min(ReplyErrors, min);
                min = Math.Min(MessageErrors, min);

                return min;
            }

            public double MaxValue()
            {
                double max = Math.Max(TransmittedPackets, SocketErrors);
                max = Math.Max(ReplyErrors, max);
                max = Math.Max(MessageErrors, max);

                return max;
            }
        }

        /// <summary>
        /// No MinValue or MaxValue here, so Wi-Fi counters are outside any range those methods
        /// report.
        /// </summary>
        public class WifiStatistics
        {
            public uint WifiValidPackets { get; set; }
            public bool IsWifiValidPackets { get; set; }

            public ushort WifiNumberofDisconnect { get; set; }

            public byte WifiConnectionTCP { get; set; }
            public byte WifiConnectionUDP { get; set; }
          }
    }
}
