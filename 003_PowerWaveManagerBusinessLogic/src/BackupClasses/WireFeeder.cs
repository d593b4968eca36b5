/*
 * Backs up and restores three wire drive settings, the stall factor, gun offset and gear
 * selection, together with module info. Values come in through ReadFromMachine or ReadFromStream
 * and go out through WriteToMachine or WriteToStream, and every attribute access uses objectId,
 * which WriteToMachine replaces. A GearSelection of -1 means unknown, and both writers skip the
 * gear in that case.
 */
using System;
using System.IO;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX.ArcLink;
using GARSAREX;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class WireFeeder
    {
        private int objectId;
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public WireFeeder(int obj = -1)
        {
            
            // An argument of -1 means the wire drive object id is looked up; any other value is
            // used as given.
            this.objectId = (obj == -1) ? (GARSAREXHelper.GetObjectId(ObjectClass.TYPE_WIRE_GD)) : (obj);
            obj = (obj == -1) ? (GARSAREXHelper.GetObjectId(ObjectClass.TYPE_WIRE_GD)) : (obj);
            // The -1 marks the gear as unknown, so neither writer emits it until a real value has
            // been read.
            this.GearSelection = -1; //On purpose out of bounds 
        }

        public ModuleInfo CurrentModule { get; set; }

        public sbyte StallFactor { get; set; }

        public sbyte GunOffset { get; set; }

        public short GearSelection { get; set; }

        public void WriteToMachine(bool enablePushPull, int currentObjectId)
        {
            // The id is replaced before the enablePushPull check, so the new id sticks even when
            // nothing is written. Each write has its own try, so one failure does not stop the
            // others.
            this.objectId = currentObjectId;
            if (!enablePushPull)
                return;
            try
            {
                // The signed value is sent as its raw byte, e.g. -5 becomes 251.
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(this.objectId, Attributes.WireDrive.EnStallLoadLim, (byte)Convert.ToSByte(this.StallFactor));
            }
            catch (Exception err)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.StallFactor", err));
            }
            

            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(this.objectId, Attributes.WireDrive.DRValues, (byte)Convert.ToSByte(this.GunOffset));
            }
            catch (Exception err)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.GunOffset", err));
            }

            try
            {
                if (this.GearSelection > -1)
                {
                    // Only the low byte of the gear value is written, e.g. 300 becomes 44.
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(this.objectId, Attributes.WireDrive.CurrDisp, (byte)Convert.ToUInt16(this.GearSelection));
                }
            }
            catch(Exception err)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.GearSelection", err));
            }
        }

        public void ReadFromMachine()
        {
            this.CurrentModule = new ModuleInfo(null);
            this.CurrentModule.ReadFromMachine(this.objectId);

            try
            {
                // This reverses the byte mapping used when writing: 251 reads back as -5.
                this.StallFactor = (sbyte)(GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.WireDrive.EnStallLoadLim));
            }
            catch (Exception err) {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.StallFactor", err));
            }

            try
            {
                this.GunOffset = (sbyte)Convert.ToUInt16(GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.WireDrive.DRValues));
            }
            catch(Exception err)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.GunOffset", err));
            }

            try
            {
                // A byte is always 0..255, so after a successful read the gear is no longer -1 and
                // will be written.
                this.GearSelection = (short)Convert.ToUInt16(GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.WireDrive.CurrDisp));
            }
            catch (Exception err)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.GearSelection", err));
            }
        }

        public void WriteToStream(BinaryWriter binaryWriter)
        {
            this.CurrentModule.WriteToStream(binaryWriter);
            // Each value is widened to ushort, which sign-extends negatives (-5 becomes 65531),
            // passed through conv_endian and written as 2 bytes. ReadFromStream applies
            // conv_endian again and casts back to sbyte.
            binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian((ushort)this.StallFactor)));
            binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian((ushort)this.GunOffset)));
            // An unknown gear is left out, which makes the segment 2 bytes shorter.
            if(GearSelection > -1)
            {
                binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian((ushort)this.GearSelection)));
            }
        }

        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            int num = 0;
            this.CurrentModule = new ModuleInfo(null);
            this.CurrentModule.ReadFromStream(binaryReader);
            num += 516;
            this.StallFactor = (sbyte)Functions.conv_endian(binaryReader.ReadUInt16());
            num += 2;
            this.GunOffset = (sbyte)Functions.conv_endian(binaryReader.ReadUInt16());
            num += 2;
            // The 516 module bytes plus the 4 value bytes make 520. A 520-byte segment holds no
            // gear, so GearSelection keeps its current value, e.g. -1 on a new instance. A
            // 522-byte segment reads the gear.
            if(((int)segmentLength) > num)
            {
                this.GearSelection = (short)Functions.conv_endian(binaryReader.ReadUInt16());
            }
        }
    }
}
