// Stand-in for the GARSAREX library's user interface functions: the parameter lists and memory
// names a user interface module holds, kept in the simulated module's store.
namespace GARSAREX.UserInterface
{
    public static class UIFunctions
    {
        /// <summary>How a memory parameter's enumeration gives its value.</summary>
        public enum ParamEnumType
        {
            Normal,
            Binary,
            ParamIndex,
            ParamValue,
            DecimalValue,
        }

        /// <summary>Reads the module's parameter list, so that the connection knows it.</summary>
        public static string ReadParameterList(GARSAREX_Connection connection, int objectId)
        {
            return connection.ReadStoredText(objectId, "UI.ParameterList");
        }

        /// <summary>Reads the module's parameter list with limits, so that the connection knows it.</summary>
        public static string ReadParameterWithLimitList(GARSAREX_Connection connection, int objectId)
        {
            return connection.ReadStoredText(objectId, "UI.ParameterWithLimitList");
        }

        /// <summary>Names a memory of a feed head of the user interface.</summary>
        public static void WriteMemoryName(GARSAREX_Connection connection, int objectId, int head, int memory, string name)
        {
            connection.WriteKeptMemoryName(objectId, string.Format("UI.Memory_{0}_{1}_0", head, memory), name);
        }
    }
}

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        /// <summary>A text the simulated module keeps under the key, empty when it has none.</summary>
        public string ReadStoredText(int objectId, string key)
        {
            return Get(objectId, key) as string ?? string.Empty;
        }

        public void WriteStoredText(int objectId, string key, string text)
        {
            Set(objectId, key, text);
        }

        /// <summary>
        /// Names a memory the module keeps (see UserInterfaceMemories), in its record where ReadMemory gives
        /// it back: after the valid byte, the two id lists (a count and the ids each), and the valid and
        /// user limits bytes, in 32 bytes ending in zero. A memory that is not kept has no name.
        /// </summary>
        public void WriteKeptMemoryName(int objectId, string key, string name)
        {
            byte[] record = Get(objectId, key) as byte[];
            if (record == null)
                return;
            int at = 2 + record[1];
            at += 1 + record[at] + 2;
            byte[] text = new byte[32];
            System.Text.Encoding.ASCII.GetBytes(name, 0, System.Math.Min(name.Length, 31), text, 0);
            System.Buffer.BlockCopy(text, 0, record, at, text.Length);
        }
    }
}
