/*
 * Converts WeldScore training profiles between objects and the firmware sector layout. The layout
 * is an 8-byte header (version 200, then 0) followed by fixed 1284-byte records, each a 4-byte
 * validity word plus 32 states of ten 4-byte floats. Data is read either from a stream or directly
 * from a machine's memory by slot and address, and is written through a BinaryWriter. Every value
 * passes through conv_endian on both paths, so reads mirror writes. A header word of uint.MaxValue
 * means an empty segment and leaves the profiles untouched; any other unexpected header throws.
 */
using System;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System.IO;
using GARSAREX;
using PowerWaveManager.BusinessLogic.UtilityClasses;
using System.IO.Ports;
using PowerWaveManager.BusinessLogic;
using static GARSAREX.Functions;

namespace PowerWaveManager.BusinessLogic.WeldScoreClasses
{
    public class WeldScoreTrainingSector : FlashFileSectorBase
    {
        /// <summary>
        /// Fixed state count per profile. BytesPerProfile is computed from it when the type
        /// initialises, so both must describe the firmware layout.
        /// </summary>
        public static int MaxNumStates { get; private set; } = 32;

        /// <summary>
        /// 4 validity bytes plus 32 states × 10 floats × 4 bytes = 4 + 1280 = 1284 bytes.
        /// </summary>
        public static int BytesPerProfile { get; private set; } = 4 + MaxNumStates * 40; // see number of floats in WeldScoreTrainingState

        /// <summary>
        /// Every slot gets a fresh profile, so the read methods parse into existing objects instead
        /// of creating them.
        /// </summary>
        public WeldScoreTrainingSector(int numProfiles) : base(FirmwareFileType.WeldScore)
        {
            profiles = new WeldScoreTrainingProfile[numProfiles];

            for (int i = 0; i < numProfiles; ++i)
            {
                profiles[i] = new WeldScoreTrainingProfile();
            }
        }

        public WeldScoreTrainingProfile[] profiles { get; set; }

        /// <summary>
        /// Integer division drops the remainder. For example, a 4096-byte segment holds 3 profiles
        /// (3 × 1284 = 3852), leaving 244 bytes unused.
        /// </summary>
        public static int NumberOfProfilesFromSegmentSize(int segmentSize)
        {
            return segmentSize / BytesPerProfile;
        }

        public override void ReadSectionData(Stream stream)
        {
            uint version;
            uint dummy;
            ReadSectionHeader(stream, out version, out dummy);

            // If either header word is uint.MaxValue, the segment is treated as empty and the
            // profiles keep their current contents.
            if (version == uint.MaxValue || dummy == uint.MaxValue)
            {
                //empty segment
                return;
            }

            // Only version 200 with a zero second word matches the layout that WriteSectionData
            // produces.
            if (version != 200 || dummy != 0)
            {
                throw new Exception("Incorrect version of WeldScore firmware");
            }

            // The stream path fills every profile in the array in order, whatever the machine's
            // profile count.
            foreach (WeldScoreTrainingProfile profile in profiles)
            {
                ReadSingleTrainingData(profile, stream);
            }
        }

        public override void ReadSectionData(int slot, ref uint dataAddress)
        {
            uint version;
            uint dummy;
            dataAddress = ReadSectionHeader(slot, dataAddress, out version, out dummy);

            if (version == uint.MaxValue || dummy == uint.MaxValue)
            {
                //empty segment
                return;
            }

            if (version != 200 || dummy != 0)
            {
                throw new Exception("Incorrect version of WeldScore firmware");
            }

            // Unlike the stream path, reading stops at the smaller of the array length and the
            // machine's current profile count. Profiles beyond that keep their previous values.
            int profilesPerMachine = CommonHelpers.MachineNumberOfProfilesCurrently(slot);

            for (int i = 0; i < profiles.Length; ++i)
            {
                if (i >= profilesPerMachine) //change profile count to the number per profilesPerMachine
                {
                    break;
                }

                // Each read returns 1284, so the address steps one record at a time. Through the
                // ref parameter the caller ends just past the last record read: a header ending at
                // address A followed by two profiles leaves A + 2568.
                dataAddress += (uint)ReadSingleTrainingData(profiles[i], slot, dataAddress);
            }
        }

        #region Write/Convert Bytes section
        /// <summary>
        /// Fills one whole 1284-byte record with all-ones words. It is the same size as a real
        /// profile, so the records after it keep their offsets.
        /// </summary>
        static void WriteInvalidProfile(BinaryWriter writer)
        {
            writer.Write(conv_endian(0xffffffff)); //invalid

            for (int i = 0; i < MaxNumStates; ++i)
            {
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
                writer.Write(conv_endian(UInt32.MaxValue));
            }

        }

        void ConvertToBytes(BinaryWriter writer)
        {
            foreach (WeldScoreTrainingProfile profile in profiles)
            {
                // A deleted profile is written as the all-ones pattern, which the parse methods
                // later read as valid = false.
                if (profile.delete == true)
                {
                    WriteInvalidProfile(writer); //fill memory with invalid values
                    continue;
                }

                // 0 marks a valid profile and uint.MaxValue an invalid one, matching the check in
                // the parse methods.
                writer.Write(conv_endian(profile.valid ? 0 : (UInt32.MaxValue))); //validity of profile

                // Each profile writes 4 + 40 × the number of states bytes, which equals
                // BytesPerProfile only when states has MaxNumStates entries. Each double is
                // narrowed to float, so a write/read round trip keeps only single precision.
                foreach (WeldScoreTrainingState eachState in profile.states)
                {
                    writer.Write(conv_endian((float)eachState.execCountAvg));
                    writer.Write(conv_endian((float)eachState.execCountStdev));
                    writer.Write(conv_endian((float)eachState.vAvg));
                    writer.Write(conv_endian((float)eachState.vStdev));
                    writer.Write(conv_endian((float)eachState.iAvg));
                    writer.Write(conv_endian((float)eachState.iStdev));
                    writer.Write(conv_endian((float)eachState.vVarAvg));
                    writer.Write(conv_endian((float)eachState.vVarStdev));
                    writer.Write(conv_endian((float)eachState.iVarAvg));
                    writer.Write(conv_endian((float)eachState.iVarStdev));
                }
            }
        }

        public override void WriteSectionData(BinaryWriter writer)
        {
            // This header is exactly the one the read methods require. Total output is 8 + 1284 ×
            // profiles.Length bytes.
            writer.Write(conv_endian((UInt32)200)); //version
            writer.Write(conv_endian((UInt32)0)); //unused value

            ConvertToBytes(writer);
        }
        #endregion

        #region Read/Parse Bytes section

        /// <summary>
        /// Reads one record from machine memory into a new profile rather than an existing one.
        /// Field order matches ConvertToBytes.
        /// </summary>
        public WeldScoreTrainingProfile ReadSingleTrainingData(int slot, uint dataAddress)
        {
            WeldScoreTrainingProfile trainingProfile = new WeldScoreTrainingProfile();

            byte[] readBytes = GARSAREXHelper.BLConnection.ReadMemory(slot, dataAddress, (uint)BytesPerProfile);

            int indexOffset = 0;
            //first 4 bytes is the validity of profile, after that there are states per 40 bytes each
            trainingProfile.valid = (conv_endian(BitConverter.ToUInt32(readBytes, indexOffset)) == 0xffffffff) ? false : true;
            indexOffset += 4;

            foreach (var eachState in trainingProfile.states)
            {
                eachState.execCountAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.execCountStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.vAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.vStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.iAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.iStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.vVarAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.vVarStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.iVarAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.iVarStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;
            }

            return trainingProfile;
        }

        public int ReadSingleTrainingData(WeldScoreTrainingProfile data, Stream stream)
        {
            byte[] readBytes = new byte[BytesPerProfile];
            // The next profile's read starts where this record ends, so the stream must be
            // positioned at the start of a record.
            stream.Read(readBytes, 0, BytesPerProfile);

            return ParseWeldScoreTrainingProfile(data, readBytes);
        }

        public int ReadSingleTrainingData(WeldScoreTrainingProfile data, int slot, uint dataAddress)
        {
            byte[] readBytes = GARSAREXHelper.BLConnection.ReadMemory(slot, dataAddress, (uint)BytesPerProfile);

            return ParseWeldScoreTrainingProfile(data, readBytes);
        }

        /// <summary>
        /// Fills an existing profile in the same field order that ConvertToBytes writes. The
        /// validity word gives false only when it equals 0xFFFFFFFF; any other value counts as
        /// valid. Returns the buffer length, which callers use to advance their read address.
        /// </summary>
        static int ParseWeldScoreTrainingProfile(WeldScoreTrainingProfile data, byte[] readBytes)
        {
            int indexOffset = 0;

            //first 4 bytes is the validity of profile, after that there are states per 40 bytes each
            data.valid = (conv_endian(BitConverter.ToUInt32(readBytes, indexOffset)) == 0xffffffff) ? false : true;
            indexOffset += 4;

            foreach (var eachState in data.states)
            {
                eachState.execCountAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.execCountStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.vAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.vStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.iAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.iStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.vVarAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.vVarStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.iVarAvg = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;

                eachState.iVarStdev = conv_endian(BitConverter.ToSingle(readBytes, indexOffset));
                indexOffset += 4;
            }

            return readBytes.Length;
        }

        #endregion
    }
}
