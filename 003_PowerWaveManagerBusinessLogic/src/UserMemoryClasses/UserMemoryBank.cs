/*
 * Models a bank of memories: a header with memory counts, header size, group, schedule and filter
 * count, an optional fixed-width name from version 1 on, the filters, and a slot array of
 * memories. UserMemoryFile decodes the header with DecodeHeader and fills Filters and UserMemories
 * itself. It then calls SetFilterDecimalPlaces and, for non-job files, SetWeldProcessType. Encode
 * writes the same layout back. The constructor's version decides whether Encode writes the name
 * field, while DecodeHeader uses its own version argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PowerWaveManager.BusinessLogic.BackupClasses;

using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.UserMemoryClasses
{
    public class UserMemoryBank
    {
        /// <summary>
        /// Longer names are truncated, so the 20-byte name field always keeps at least one trailing
        /// zero byte.
        /// </summary>
        private const int MaxNameLength = 19;

        public string Name
        {
            get;
            set;
        }

        public uint NumberOfMemories
        {
            get;
            set;
        }

        public uint MaxNumberOfMemories
        {
            get;
            set;
        }

        public byte Group
        {
            get;
            set;
        }

        public byte Schedule
        {
            get;
            set;
        }

        public uint FilterCount
        {
            get;
            set;
        }

        public uint HeaderSize
        {
            get;
            set;
        }

        public List<UserMemoryBankFilter> Filters
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Slot array indexed by memory index and sized MaxNumberOfMemories by the loader; empty
        /// slots stay null.
        /// </summary>
        public UserMemory[] UserMemories
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Stays null when none of the strategies in SetWeldProcessType finds a match.
        /// </summary>
        public WeldProcessType? ProcessType
        {
            get;
            set;
        } = null;

        private uint version;

        public UserMemoryBank(uint version = 0)
        {
            this.version = version;
        }

        /// <summary>
        /// Encodes its self into bytes.
        /// </summary>
        /// <returns>Encoded bytes.</returns>
        public byte[] Encode()
        {
            // Writes an 18-byte fixed part: three four-byte counts, two single bytes and the
            // filter count. HeaderSize is written as stored, not recomputed. The loader skips
            // exactly HeaderSize bytes to reach the filters, so HeaderSize must already equal the
            // fixed part plus the 20-byte name field when version is 1 or later.
            List<byte> bytes = new List<byte>();

            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(NumberOfMemories)));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(MaxNumberOfMemories)));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(HeaderSize)));
            bytes.Add(Group);
            bytes.Add(Schedule);
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(FilterCount)));

            // added memory name in new version
            if (version >= 1)
            {
                // The buffer starts zero-filled, so a short name is padded. For example, "GMAW"
                // fills 4 bytes followed by 16 zeros.
                byte[] strBytes = new byte[MaxNameLength + 1];
                System.Text.ASCIIEncoding.ASCII.GetBytes(Name.Truncate(MaxNameLength)).CopyTo(strBytes, 0);
                bytes.AddRange(strBytes);
            }

            // Filters must hold at least FilterCount entries, otherwise indexing throws.
            for(int i = 0; i < FilterCount; i++)
            {
                bytes.AddRange(Filters[i].Encode());
            }

            // Only valid memories are written.
            for (int i = 0; i < UserMemories.Length; i++)
            {
                // NumberOfMemories is also written as stored. The loader reads exactly that many
                // memories back, so it has to equal the number of non-null valid entries written
                // here.
                if(UserMemories[i] != null)
                {
                    if(UserMemories[i].Valid == true)
                    {
                        bytes.AddRange(UserMemories[i].Encode());
                    }
                }
            }

            return bytes.ToArray();
        }

        /// <summary>
        /// Populates the class from raw bytes, from the current offset.
        /// </summary>
        /// <param name="bytes">Raw memory bytes.</param>
        public void DecodeHeader(byte[] bytes, uint version = 0)
        {
            // Expects bytes cut to the bank's header, and leaves Filters and UserMemories
            // untouched. MaxNumberOfMemories is raised to at least 1, so the loader's slot array
            // always has a slot 0 for procedure memories and for indices reset to 0.
            int offset = 0;

            NumberOfMemories = Functions.conv_endian(BitConverter.ToUInt32(bytes, offset));
            offset += 4;

            // Always ensure at least 1 memory
            MaxNumberOfMemories = Math.Max(1, Functions.conv_endian(BitConverter.ToUInt32(bytes, offset)));
            offset += 4;

            HeaderSize = Functions.conv_endian(BitConverter.ToUInt32(bytes, offset));
            offset += 4;

            Group = bytes[offset++];
            Schedule = bytes[offset++];
            FilterCount = Functions.conv_endian(BitConverter.ToUInt32(bytes, offset));
            // new version added memory name
            if(version >= 1)
            {
                // The offset advances past FilterCount only here, so the name is read from byte
                // 18.
                offset += 4;
                Name = bytes.GetString(offset);
            }
        }

        /// <summary>
        /// Divides each filter value in place by the power of ten found with the DecimalPlaces of
        /// the matching parameter in the first non-null memory. It must therefore run once per
        /// decode, since a second call would divide again. With NumberOfMemories at zero nothing
        /// changes. A filter whose EntryIndex matches no parameter makes FirstOrDefault return null
        /// and throws.
        /// </summary>
        public void SetFilterDecimalPlaces()
        {
            if (NumberOfMemories > 0)
            {
                foreach (UserMemoryBankFilter filter in Filters)
                {
                    // Get the filter entry parameter DecimalPlace(digitsLeft) from compressed UserMemory and set that value as the filter DecimalPlaces.
                    // This is due to a resolution bug in Insight that is old and hasn't been fixed since it uses an old firmware.
                    byte digitsLeft = UserMemories.FirstOrDefault(m=>m!=null).Parameters.FirstOrDefault(x => x.ID == filter.EntryIndex).DecimalPlaces;
                    filter.Value /= Functions.powersOfTen[digitsLeft];
                }
            }
        }

        /// <summary>
        /// Tries the bank name first, then the first memory's parameter, then the bank's position.
        /// Only the first applicable strategy runs, so a named bank whose name matches no case
        /// keeps ProcessType unchanged even if it holds memories.
        /// </summary>
        public void SetWeldProcessType(int bankIndex)
        {

            // In the case of user memory files from the usb, the name is stored inside the file. In the case of user memories from the firmware there is
            // no name. Instead we try to get it from the (0,1) memory parameter, which is not ideal but at least tells us user memories from the power wave.
            if (!String.IsNullOrEmpty(Name))
            {
                this.SetProcessTypeFromBankName();
            }
            else if (NumberOfMemories > 0)
            {
                this.SetProcessTypeFromMemoryParameter();
            }
            else
            {
                this.SetProcessTypeFromBankIndex(bankIndex);
            }
        }

        private void SetProcessTypeFromBankName()
        {
            // Exact, case-sensitive match; any other name leaves ProcessType as it was.
            switch (Name)
            {
                case "FCAW":
                    this.ProcessType = WeldProcessType.FluxCore;
                    break;
                case "GMAW":
                    this.ProcessType = WeldProcessType.GMAWPulse;
                    break;
                case "GTAW":
                    this.ProcessType = WeldProcessType.GTAWDC;
                    break;
                case "SMAW/CAG":
                    this.ProcessType = WeldProcessType.Stick;
                    break;
                default:
                    break;
            }
        }

        public void SetProcessTypeFromMemoryParameter()
        {
            try
            {
                // Casts the Value of parameter ID 63 in the first non-null memory to the enum.
                // First throws when every slot is null, and a missing parameter gives a null
                // reference. Both cases end with ProcessType null.
                this.ProcessType = (WeldProcessType)this.UserMemories.First(m => m != null).Parameters.FirstOrDefault(x => x.ID == 63).Value;
            }
            catch(Exception)
            {
                this.ProcessType = null;
            }
        }

        private void SetProcessTypeFromBankIndex(int bankIndex)
        {
            // bankIndex is the bank's position in the file as passed by the loader; unmatched
            // values leave ProcessType unchanged.
            switch ((MemoryBankID)bankIndex)
            {
                case MemoryBankID.FCAW1Memories:
                case MemoryBankID.FCAW2Memories:
                    this.ProcessType = WeldProcessType.FluxCore;
                    break;
                case MemoryBankID.GMAW1Memories:
                case MemoryBankID.GMAW2Memories:
                    this.ProcessType = WeldProcessType.GMAWPulse;
                    break;
                case MemoryBankID.SMAWMemories:
                    this.ProcessType = WeldProcessType.Stick;
                    break;
                case MemoryBankID.GTAWMemories:
                    this.ProcessType = WeldProcessType.GTAWDC;
                    break;
                default:
                    break;
            }
        }

        public override string ToString()
        {
            string s = String.Empty;

            // Walks MaxNumberOfMemories slots, so UserMemories must be allocated with at least
            // that length.
            for (int i = 0; i < MaxNumberOfMemories; i++)
            {
                if (UserMemories[i] != null)
                {
                    if (UserMemories[i].Valid == true)
                    {
                        s += UserMemories[i].ToString();
                    }
                }
            }

            return "\r\n" +
            "Memory Bank:\r\n" +
            "Name = " + Name + "\r\n" +
            "Number Of Memories = " + $"{NumberOfMemories:G}" + "\r\n" +
            "Max Number Of Memories = " + $"{MaxNumberOfMemories:G}" + "\r\n" +
            "Group = " + $"{Group:G}" + "\r\n" +
            "Schedule = " + $"{Schedule:G}" + "\r\n" +
            "FilterCount = " + $"{FilterCount:G}" + "\r\n" +
            "Header Size = " + $"{HeaderSize:G}" + "\r\n" +
            "   Memories:" + s;
        }
    }
}
