/*
 * Captures a machine's MQTT configuration together with its module information, writes it to and
 * reads it from a binary backup stream, and restores it to the machine. ReadFromMachine or
 * ReadFromStream has to run first, because WriteToMachine and WriteToStream use the settings and
 * module those methods create. ReadFromStream reads the trailing fields only if the segment is
 * long enough to hold them.
 */
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.MQTT;
using System.Collections.Generic;
using System.IO;
namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class MQTTBackupSettings
    {
        public ModuleInfo CurrentModule { get; set; }

        private MQTTController controller;

        private MQTTSettings settings;

        public int ObjId
        {
            get;
        }

        public MQTTBackupSettings()
        {
            // The object id is computed once for the MQTT object class, and ReadFromMachine passes
            // it to ModuleInfo.
            this.ObjId = GARSAREXHelper.GetObjectId(new List<ObjectClass> { ObjectClass.MQTT });
            controller = new MQTTController();
        }

        public void ReadFromMachine()
        {
            CurrentModule = new BackupClasses.ModuleInfo();
            CurrentModule.ReadFromMachine(this.ObjId);

            settings = controller.ReadMQTTSettings();
        }

        public void WriteToMachine()
        {        
            // The enable flag is sent on its own before the full settings are written.
            controller.EnableMQTT(settings.EnableMQTT);
            bool writeCanceled;
            controller.WriteMQTTSettings(settings, out writeCanceled);
        }

        /// <summary>
        /// The field order must match the order in which ReadFromStream reads the fields back.
        /// </summary>
        public void WriteToStream(System.IO.BinaryWriter w)
        {
            this.CurrentModule.WriteToStream(w);
            w.Write(settings.EnableMQTT);
            w.Write(settings.Hostname);
            w.Write(settings.Username);
            w.Write(settings.Password);
            w.Write(settings.Port);
            w.Write(settings.TelemetryPeriod);
            w.Write(settings.TopicNameSelection);
            w.Write(settings.EnableTLS);
        }

        public void ReadFromStream(BinaryReader r, uint segmentLength)
        {
            // The start position lets later checks measure how many bytes of segmentLength have
            // been consumed.
            long initStreamPos = r.BaseStream.Position;

            this.CurrentModule = new BackupClasses.ModuleInfo();
            this.CurrentModule.ReadFromStream(r);

            settings = new MQTTSettings();
            settings.EnableMQTT = r.ReadBoolean();
            settings.Hostname = r.ReadString();
            settings.Username = r.ReadString();
            settings.Password = r.ReadString();
            settings.Port = r.ReadString();
            settings.TelemetryPeriod = r.ReadString();

            long baseSegmentLength = r.BaseStream.Position - initStreamPos;

            // If the segment ends at TelemetryPeriod, TopicNameSelection and EnableTLS keep their
            // new MQTTSettings defaults.
            if (segmentLength <= baseSegmentLength)
                return;

            settings.TopicNameSelection = r.ReadByte();
            long offset = r.BaseStream.Position - initStreamPos;

            // The same length check applies to EnableTLS, the last optional field.
            if (segmentLength <= offset)
                return;

            settings.EnableTLS = r.ReadBoolean();
        }
    }
}
