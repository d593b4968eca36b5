/*
 * Value type of two byte fields and four strings; assigning an instance copies all six.
 */
namespace PowerWaveManager.BusinessLogic.Anybus
{
    public struct JobSetupListInfo
    {
        public byte Item_Type;
        public byte file_idx;
        public string value;
        public string value2;
        public string display_value;
        public string dsply_Name;
    }
}
