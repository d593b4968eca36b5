/*
 * Reads and writes the MQTT telemetry settings and status of a machine's production monitoring
 * object over the ArcLink connection. Every call targets the static ProdMonObject, which must be
 * set before use. ReadMQTTSettings caches what it reads, so that WriteMQTTSettings can tell
 * whether the topic selection changed and a reset is needed. Topic path, TLS and reset attributes
 * exist only on some machines, so they are probed with AttributeExists before each use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX.ArcLink.Attributes;
using GARSAREXHelpers = PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.MQTT
{
    public class MQTTController
    {
        /// <summary>
        /// Settings from the last ReadMQTTSettings call. It is null until then, and while it is
        /// null WriteMQTTSettings never reports a required reset.
        /// </summary>
        private MQTTSettings currentSettings;

        /// <summary>
        /// Topic choices for TopicNameSelection. LoadTopics rebuilds the list when topic paths are
        /// supported; otherwise it stays as it was.
        /// </summary>
        public List<Topic> Topics { get; set; } = new List<Topic>();

        public MQTTController()
        {
        }

        /// <summary>
        /// Shared by all instances. ReadStatus treats a value of 0 or less as no object and returns
        /// an empty status.
        /// </summary>
        public static int ProdMonObject { get; set; }

        /// <summary>
        /// Port and TelemetryPeriod are read as numbers and turned into strings. Topic fields and
        /// TLS are filled only when the machine has those attributes, and otherwise keep their
        /// defaults. IPFallback is not read and stays empty.
        /// </summary>
        public MQTTSettings ReadMQTTSettings()
        {
            currentSettings = new MQTTSettings
            {
                EnableMQTT = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(ProdMonObject, ProductionMonitoring.MQTTEnable),
                Hostname = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadStringAttribute(ProdMonObject, ProductionMonitoring.MQTTHostname),
                Port = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(ProdMonObject, ProductionMonitoring.MQTTPort).ToString(),
                TelemetryPeriod = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(ProdMonObject, ProductionMonitoring.MQTTPeriod).ToString(),
                Username = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadStringAttribute(ProdMonObject, ProductionMonitoring.MQTTUsername),
                Password = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadStringAttribute(ProdMonObject, ProductionMonitoring.MQTTPassword),
            };

            if (TopicPathSupported())
            {
                currentSettings.TopicNameSelection = Convert.ToByte(GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadByteAttribute(ProdMonObject, ProductionMonitoring.MQTT_TopicNameSelection));
                currentSettings.TopicPath = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadStringAttribute(ProdMonObject, ProductionMonitoring.MQTT_TopicPath);
                LoadTopics();
            }

            if (TLSSupported())
            {
                currentSettings.EnableTLS = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(ProdMonObject, ProductionMonitoring.MQTT_TLSEnable);
            }

            return currentSettings;
        }

        public bool TopicPathSupported()
        {
            return GARSAREXHelpers.GARSAREXHelper.BLConnection.AttributeExists(ProdMonObject, ProductionMonitoring.MQTT_TopicNameSelection);
        }

        public bool TLSSupported()
        {
            return GARSAREXHelpers.GARSAREXHelper.BLConnection.AttributeExists(ProdMonObject, ProductionMonitoring.MQTT_TLSEnable);
        }

        public bool ResetSupported()
        {
            return GARSAREXHelpers.GARSAREXHelper.BLConnection.AttributeExists(ProdMonObject, ProductionMonitoring.MQTTReset);
        }

        /// <summary>
        /// Runs the reads on a thread-pool thread. Unlike ReadMQTTSettings, it does not refresh
        /// Topics.
        /// </summary>
        public Task<MQTTStatus> ReadStatus()
        {
            return Task.Run(() =>
            {
                MQTTStatus sts = new MQTTStatus();

                if (ProdMonObject <= 0)
                    return sts;

                sts.LastError = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadStringAttribute(ProdMonObject, ProductionMonitoring.MQTTLastErrorString);
                sts.Status = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadAttributeEnumeration(ProdMonObject, ProductionMonitoring.MQTT_TelemetryStatus);
                if (TopicPathSupported())
                {
                    sts.BaseTopicPath = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadStringAttribute(ProdMonObject, ProductionMonitoring.MQTT_TopicPath);
                }
                if (TLSSupported())
                {
                    sts.CertFilesUsing = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadByteAttribute(ProdMonObject, ProductionMonitoring.MQTT_NumCertFiles);
                }
                return sts;
            });
        }

        /// <summary>
        /// Hostname, username, password, fallback address and port go to the machine in one
        /// credentials action. The telemetry period, topic selection and TLS flag are written as
        /// separate attributes. The enable flag is not written here; EnableMQTT does that. A null
        /// argument writes nothing.
        /// </summary>
        public void WriteMQTTSettings(MQTTSettings mqtt ,out bool resetRequired)
        {
            resetRequired = false;
            if (mqtt == null)
                return;

            // Buffer layout: hostname at offset 0, username at 64, password at 128, four address
            // bytes at 192 and the port at 196. Strings are ASCII, with any non-ASCII character
            // becoming '?', and unused bytes stay zero.
            byte[] writeBytes = new byte[198];
            byte[] objArray;

            objArray = Encoding.ASCII.GetBytes(mqtt.Hostname);
            Array.Copy(objArray, 0, writeBytes, 0, objArray.Length);

            objArray = Encoding.ASCII.GetBytes(mqtt.Username);
            Array.Copy(objArray, 0, writeBytes, 64, objArray.Length);

            objArray = Encoding.ASCII.GetBytes(mqtt.Password);
            Array.Copy(objArray, 0, writeBytes, 128, objArray.Length);

            // An empty IPFallback leaves bytes 192 to 195 zero; otherwise the parsed address bytes
            // go there.
            if (mqtt.IPFallback != string.Empty)
            {
                objArray = System.Net.IPAddress.Parse(mqtt.IPFallback).GetAddressBytes();
                Array.Copy(objArray, 0, writeBytes, 192, objArray.Length);
            }

            // The port is stored high byte first. BitConverter gives host order, so on a
            // little-endian host port 1883 (0x075B) comes out as 5B 07 and the reversal makes it
            // 07 5B. ushort.Parse throws on text that is not a number from 0 to 65535.
            objArray = BitConverter.GetBytes(ushort.Parse(mqtt.Port));
            Array.Reverse(objArray, 0, objArray.Length);
            Array.Copy(objArray, 0, writeBytes, 196, objArray.Length);

            GARSAREXHelpers.GARSAREXHelper.BLConnection.Action(ProdMonObject, (int)ProductionMonitoring.ProdMon_WriteCredentials, writeBytes);

            GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(ProdMonObject, ProductionMonitoring.MQTTPeriod, ushort.Parse(mqtt.TelemetryPeriod));

            if (TopicPathSupported())
            {
                // A reset is flagged only when an earlier read exists and the new selection
                // differs from it. The caller decides whether to call ResetMQTT.
                if (currentSettings != null && currentSettings.TopicNameSelection != mqtt.TopicNameSelection)
                    resetRequired = true;

                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(ProdMonObject, ProductionMonitoring.MQTT_TopicNameSelection, mqtt.TopicNameSelection);
            }
            if (TLSSupported())
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(ProdMonObject, ProductionMonitoring.MQTT_TLSEnable, mqtt.EnableTLS);
            }
        }

        public void EnableMQTT(bool value)
        {
            GARSAREXHelpers.WriteProdMon.SetMQTTEnable(ProdMonObject, value);
        }

        /// <summary>
        /// Writes the period directly as a number. WriteMQTTSettings writes the same attribute from
        /// a parsed string.
        /// </summary>
        [Obsolete("Method is not used")]
        internal void SetTelemetryPeriod(ushort ms)
        {
            GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(ProdMonObject, ProductionMonitoring.MQTTPeriod, ms);
        }

        /// <summary>
        /// Replaces the topic list with the enumeration values the machine reports for the topic
        /// selection attribute, each value converted to a byte.
        /// </summary>
        private void LoadTopics()
        {
            var list = GARSAREXHelpers.ReadHelpers.GetAttributeEnumerationValues(ProdMonObject, ProductionMonitoring.MQTT_TopicNameSelection);

            Topics.Clear();
            foreach (var str in list)
            {
                Topics.Add(new Topic { Value = Convert.ToByte(str.EnumValue), Name = str.EnumString });
            }
        }
        /// <summary>
        /// Disconnect MQTT client and reconnect in order to reload topic list
        /// </summary>
        public void ResetMQTT()
        {
            // Does not check ResetSupported itself; callers can use that method to find out
            // whether the attribute exists.
            GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(ProdMonObject, ProductionMonitoring.MQTTReset, true);
        }
    }

    public class MQTTSettings
    {
        public bool EnableMQTT { get; set; }
        public string Hostname { get; set; } = string.Empty;
        /// <summary>
        /// Port and TelemetryPeriod hold decimal text because WriteMQTTSettings parses them as
        /// ushort. Null or out-of-range text throws there.
        /// </summary>
        public string Port { get; set; }
        public string TelemetryPeriod { get; set; }
        public string Username { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string IPFallback { get; set; } = string.Empty;
        /// <summary>
        /// Path used for the MQTT telemetry and command topics
        /// </summary>
        public string TopicPath { get; set; }
        /// <summary>
        /// Holds the Value of one entry from MQTTController.Topics.
        /// </summary>
        public byte TopicNameSelection { get; set; }
        /// <summary>
        /// Enable TLS self-signed certificate
        /// </summary>
        public bool EnableTLS { get; set; }


        public MQTTSettings()
        {

        }
    }

    public class MQTTStatus
    {
        /// <summary>
        /// Enumeration text read from the telemetry status attribute. It is null when ProdMonObject
        /// is 0 or less.
        /// </summary>
        public string Status { get; set; }
        public string LastError { get; set; }
        /// <summary>
        /// Number of files currently being used for authentication. 
        /// </summary>
        public byte CertFilesUsing { get; set; }
        /// <summary>
        /// Part of MQTT telemetry and command topic paths (starting topic path) 
        /// </summary>
        public string BaseTopicPath { get; set; }

        public MQTTStatus()
        {

        }
    }

    /// <summary>
    /// One selectable topic naming option: the machine's enumeration text and its byte value.
    /// </summary>
    public class Topic
    {
        public string Name { get; set; }
        public byte Value { get; set; }
    }
}
