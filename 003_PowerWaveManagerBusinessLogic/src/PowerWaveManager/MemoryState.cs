using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GARSAREX;
using GARSAREX.UserInterface;

namespace PowerWaveManager
{
    /// <summary>
    /// One user, procedure or job memory as the memory screens edit it: its name, whether the slot
    /// holds a memory, and its parameters. paramIdList names the parameters the memory carries and
    /// limitIdList those of them with user limits; a backup stores these lists once for all
    /// memories of a user interface, so the stream of one memory holds only its own record.
    /// </summary>
    public class MemoryState
    {
        /// <summary>Bytes of the name field of a memory record.</summary>
        public const int NameLength = 32;

        public string name = string.Empty;
        public bool valid;
        public bool userLimitsEnabled;
        public List<byte> paramIdList = new List<byte>();
        public List<byte> limitIdList = new List<byte>();
        public List<byte> enumIdList = new List<byte>();
        public List<MemoryParameter> parameters = new List<MemoryParameter>();

        public void ReadFromMachine(GARSAREX_Connection connection, int uiObj, int feedhead, int memoryNumber)
        {
            ReadFromMachine(connection, uiObj, feedhead, memoryNumber, false, false);
        }

        /// <summary>
        /// Reads memory memoryNumber of the feedhead from the user interface: a valid byte, the
        /// parameter id list and the limit id list (each a count byte and the ids), then the memory
        /// record that ReadFromStream reads. A snapshot reads the same memory image.
        /// </summary>
        public void ReadFromMachine(GARSAREX_Connection connection, int uiObj, int feedhead, int memoryNumber, bool procedure, bool snapshot)
        {
            byte[] reply = connection.Action(uiObj, GARSAREX.ArcLink.Actions.UserInterface.ReadMemory,
                (byte)feedhead, (byte)memoryNumber, (byte)(procedure ? 1 : 0));
            using (BinaryReader reader = new BinaryReader(new MemoryStream(reply ?? new byte[0])))
            {
                if (reader.BaseStream.Length == 0)
                {
                    valid = false;
                    return;
                }
                bool slotValid = reader.ReadByte() != 0;
                paramIdList = reader.ReadBytes(reader.ReadByte()).ToList();
                limitIdList = reader.ReadBytes(reader.ReadByte()).ToList();
                ReadFromStream(reader, procedure);
                valid = slotValid;
                // The record carries no editing flag: a memory the module holds may be edited.
                parameters.ForEach(p => p.allowEdit = true);
            }
        }

        public void WriteToMachine(GARSAREX_Connection connection, int uiObj, int feedhead, int memoryNumber)
        {
            WriteToMachine(connection, uiObj, feedhead, memoryNumber, false);
        }

        /// <summary>
        /// Sends the memory to the user interface in the layout ReadFromMachine reads, after the
        /// feedhead, memory number and procedure flag that select the slot.
        /// </summary>
        public void WriteToMachine(GARSAREX_Connection connection, int uiObj, int feedhead, int memoryNumber, bool procedure)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write((byte)feedhead);
                writer.Write((byte)memoryNumber);
                writer.Write((byte)(procedure ? 1 : 0));
                writer.Write((byte)(valid ? 1 : 0));
                writer.Write((byte)paramIdList.Count);
                writer.Write(paramIdList.ToArray());
                writer.Write((byte)limitIdList.Count);
                writer.Write(limitIdList.ToArray());
                WriteToStream(writer, feedhead, memoryNumber, procedure);
                writer.Flush();
                connection.Action(uiObj, GARSAREX.ArcLink.Actions.UserInterface.WriteMemory, stream.ToArray());
            }
        }

        /// <summary>
        /// Reads the memory record: valid byte, user limits byte, the name, then one parameter
        /// record for each id of paramIdList. A parameter has limits when limitIdList holds its id.
        /// </summary>
        public void ReadFromStream(BinaryReader reader, bool procedure)
        {
            valid = reader.ReadByte() != 0;
            userLimitsEnabled = reader.ReadByte() != 0;
            string text = Encoding.ASCII.GetString(reader.ReadBytes(NameLength));
            int end = text.IndexOf('\0');
            name = end >= 0 ? text.Substring(0, end) : text;
            parameters = new List<MemoryParameter>();
            foreach (byte id in paramIdList)
            {
                MemoryParameter parameter = new MemoryParameter();
                parameter.ReadRecord(reader, true);
                parameter.paramID = id;
                parameter.hasLimits = limitIdList.Contains(id);
                parameters.Add(parameter);
            }
        }

        /// <summary>
        /// Writes the record ReadFromStream reads; a parameter of paramIdList that the memory lacks
        /// is written as an empty record, so every memory of a backup has the same size.
        /// </summary>
        public void WriteToStream(BinaryWriter writer, int feedhead, int memoryNumber, bool procedure)
        {
            writer.Write((byte)(valid ? 1 : 0));
            writer.Write((byte)(userLimitsEnabled ? 1 : 0));
            byte[] nameBytes = new byte[NameLength];
            byte[] text = Encoding.ASCII.GetBytes(name ?? string.Empty);
            Array.Copy(text, nameBytes, Math.Min(text.Length, NameLength - 1));
            writer.Write(nameBytes);
            foreach (byte id in paramIdList)
            {
                MemoryParameter parameter = parameters.FirstOrDefault(p => p.paramID == id) ?? new MemoryParameter { paramID = id };
                parameter.WriteRecord(writer);
            }
        }

        /// <summary>
        /// Completes the parameters read from a backup with what the record does not carry: a
        /// parameter without a name takes the name of its id, every parameter but the unused id 0
        /// is relevant, and all may be edited.
        /// </summary>
        public void ReadFromConstants(bool procedure)
        {
            foreach (MemoryParameter parameter in parameters)
            {
                if (string.IsNullOrEmpty(parameter.name))
                    parameter.name = Enum.GetName(typeof(HMIMemoryParameters), Enum.ToObject(typeof(HMIMemoryParameters), parameter.paramID)) ?? parameter.paramID.ToString();
                parameter.isRelevant = parameter.paramID != 0;
                parameter.allowEdit = true;
            }
        }
    }
}
