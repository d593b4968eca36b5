/*
 * Backs up three weld-controller flags, plus the controller's ModuleInfo header, between the
 * machine and a binary record. The constructor resolves the object id once, and every machine read
 * and write uses it. ReadFromMachine or ReadFromStream must run before WriteToStream, since only
 * they create CurrentModule and WriteToStream dereferences it. The cooler-fault setting is
 * optional: hasSmartFault records whether it exists, and it gates both the machine write and how
 * the value is treated on load.
 */
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.IO;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class Miscellaneous
    {
        Logger logger = LogManager.GetCurrentClassLogger();

        private int objectId;
        public ModuleInfo CurrentModule { get; set; }
        public bool WorkpointInAmps { get; set; }
        public bool TrimInVolts { get; set; }
        /// <summary>
        /// True only after a successful CoolerMissingFault read, or when a stream record stored
        /// true. While false, WriteToMachine never writes the cooler setting.
        /// </summary>
        bool hasSmartFault = false;
        bool faultIfNoSmartCooler = false;

        public Miscellaneous()
        {
            this.objectId = GARSAREXHelper.GetObjectId(new List<ObjectClass> { GARSAREX.ArcLink.ObjectClass.WeldCntrlr, GARSAREX.ArcLink.ObjectClass.Special });
        }

        /// <summary>
        /// Each flag is written in its own try block, so a failure is logged and the remaining
        /// writes still run.
        /// </summary>
        public void WriteToMachine()
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(this.objectId, GARSAREX.ArcLink.Attributes.WeldController.WorkpointInAmps, this.WorkpointInAmps);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WeldController.WorkpointInAmps", ex));
            }

            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(this.objectId, GARSAREX.ArcLink.Attributes.WeldController.TrimInVolts, this.TrimInVolts);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WeldController.TrimInVolts", ex));
            }

            try
            {
                if (hasSmartFault)
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(this.objectId, GARSAREX.ArcLink.Attributes.WeldController.CoolerMissingFault, this.faultIfNoSmartCooler);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.NoSmartFault", ex));
            }
        }

        public void ReadFromMachine()
        {
            this.CurrentModule = new ModuleInfo();
            this.CurrentModule.ReadFromMachine(this.objectId);

            try
            {
                this.WorkpointInAmps = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.objectId, GARSAREX.ArcLink.Attributes.WeldController.WorkpointInAmps);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.WorkpointInAmps", ex));
            }

            try
            {
                this.TrimInVolts = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.objectId, GARSAREX.ArcLink.Attributes.WeldController.TrimInVolts);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.TrimInVolts", ex));
            }

            // A failed read is taken to mean the attribute is unsupported: the value is cleared
            // and no warning is logged.
            try
            {
                this.faultIfNoSmartCooler = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.objectId, GARSAREX.ArcLink.Attributes.WeldController.CoolerMissingFault);
                hasSmartFault = true;
            }
            catch
            {
                faultIfNoSmartCooler = false;
                hasSmartFault = false;
            }
        }

        /// <summary>
        /// Always writes 520 bytes: the 516-byte header, then four one-byte booleans, including the
        /// cooler pair even when hasSmartFault is false.
        /// </summary>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            this.CurrentModule.WriteToStream(binaryWriter);
            binaryWriter.Write(this.WorkpointInAmps);
            binaryWriter.Write(this.TrimInVolts);
            binaryWriter.Write(this.hasSmartFault);
            binaryWriter.Write(this.faultIfNoSmartCooler);
        }

        public void ReadFromStream(BinaryReader r, uint segmentLength)
        {
            this.CurrentModule = new ModuleInfo();
            this.CurrentModule.ReadFromStream(r);

            this.WorkpointInAmps = r.ReadBoolean();

            this.TrimInVolts = r.ReadBoolean();

            // The limit is 516 header bytes plus the two booleans just read. Longer records also
            // carry the two cooler-fault booleans, while a 518-byte record leaves them at their
            // previous values.
            int baseSegmentLength = 516 + 2;

            if (segmentLength <= baseSegmentLength)
                return;

            hasSmartFault = r.ReadBoolean();

            this.faultIfNoSmartCooler = r.ReadBoolean();
        }
    }
}
