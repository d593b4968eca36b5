// Stand-in for a power source's graphical user interface (a UserInterface object with an operator
// exit type), as the user memory screens and the ECO test use it. Its memory set-up (action
// SetupMemory: weld mode, remote, overrides, trigger mode, big-endian) puts the memory it holds
// for that weld mode ("UserInterface.Sample.M<mode> = hex bytes of a memory file" in
// SimulatedMachines.ini) into its sample memory file, and refuses a mode it holds none for.
// Selecting a process (UI_SELECTED_PROCESS_NUMBER_RW, the process as Selected_Process names it)
// makes the machine run the weld mode of that process's procedure memory (the procedure memory
// file "P1A<process>"): the main board and the weld sequencers report it as their weld mode, the
// weld controllers as theirs.
using System;
using System.Linq;
using GARSAREX.ArcLink;
using UI = GARSAREX.ArcLink.Attributes.UserInterface;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public byte[] Action(int objectId, ArcLink.Actions.UserInterface action, params byte[] data)
        {
            if (action == ArcLink.Actions.UserInterface.SetupMemory && data != null && data.Length >= 2)
            {
                int mode = data[0] << 8 | data[1];
                object sample = Get(objectId, "Sample.M" + mode);
                if (sample == null)
                    throw new ArcLinkError(ErrorCode.ERROR_MEMORYSETUP_WELDMODE, string.Format("The user interface holds no memory for weld mode {0}.", mode));
                FirmwareFlashFileRecord file = GetFirmwareFileInstances(objectId, FirmwareFileType.EncoreSamplesFile).First();
                WriteMemory(objectId, file.Address, new byte[file.Size]);
                WriteMemory(objectId, file.Address, SimulatedObject.Bytes(sample));
            }
            return Action(objectId, (Enum)action, data);
        }

        public void WriteByteAttribute(int objectId, UI attribute, byte value)
        {
            WriteByteAttribute(objectId, (Enum)attribute, value);
            if (attribute != UI.UI_SELECTED_PROCESS_NUMBER_RW)
                return;
            string process = ReadAttributeEnumerationValues(objectId, UI.Selected_Process).Where(e => e.EnumValue == value).Select(e => e.EnumString.Split(' ', '/')[0]).FirstOrDefault();
            FirmwareFlashFileRecord procedure = GetFirmwareFileInstances(objectId, FirmwareFileType.EncoreProcedureFile).FirstOrDefault(f => f.Name == "P1A" + process);
            int? mode = procedure == null ? null : WeldModeOf(ReadMemory(objectId, procedure.Address, procedure.Size));
            if (mode == null)
                return;
            foreach (SimulatedObject o in machine.Objects)
                lock (o)
                {
                    if (o.Id == 0 || o.Class == ObjectClass.WeldSequencer || o.Class == ObjectClass.Power_WAVE_Weld_Sequencer)
                        o.Values[SimulatedObject.Key(ArcLink.Attributes.WeldSequencer.GetWeldMode)] = (ushort)mode;
                    if (o.Class == ObjectClass.Power_WAVE_Weld_Controller)
                        o.Values[SimulatedObject.Key(ArcLink.Attributes.WeldController.GetWeldMode)] = (ushort)mode;
                }
        }

        /// <summary>
        /// The weld mode (parameter 0) of the first memory of a memory file as the library writes it:
        /// an optional 64-byte file header, the 37-byte memory file header, then the first bank with
        /// its filters, its first memory and that memory's parameters, every size big-endian.
        /// </summary>
        private static int? WeldModeOf(byte[] f)
        {
            Func<int, int> at32 = i => f[i] << 24 | f[i + 1] << 16 | f[i + 2] << 8 | f[i + 3];
            int bank = (f[0] == 'L' && f[1] == 'E' ? 64 : 0) + 37;
            if (at32(bank) == 0)
                return null;
            int memory = bank + at32(bank + 8);
            for (int i = at32(bank + 14); i > 0; i--)
                memory += at32(memory + 4);
            int parameter = memory + at32(memory + 10);
            for (int i = at32(memory + 6); i > 0; i--, parameter += at32(parameter + 9))
            {
                if (at32(parameter) != 0)
                    continue;
                int value = Array.IndexOf(f, (byte)0, parameter + 13) + 1;
                bool hasOff = f[value + 4] == 1, hasLimits = f[value + 6] == 1;
                value += 7 + (hasLimits && hasOff ? 1 : 0) + (hasLimits ? (f[value + 7 + (hasOff ? 1 : 0)] == 1 ? 2 : 1) : 0);
                int size = at32(parameter + 4);
                return size == 1 ? f[value] : size == 2 ? f[value] << 8 | f[value + 1] : at32(value);
            }
            return null;
        }
    }
}
