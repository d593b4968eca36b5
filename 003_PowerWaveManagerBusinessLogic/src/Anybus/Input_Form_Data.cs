/*
 * Plain mutable data holder made of public string, int and bool fields, with no methods, defaults
 * or validation, so callers fill and read each field directly.
 */
namespace PowerWaveManager.BusinessLogic.Anybus
{
    public class Input_Form_Data
    {
        public string inName;
        public string ALName;
        public int input_type;
        public int sch;
        public string HiLim;
        public string LoLim;
        public int DP;
        public int units;
        public string CV;
        public string NV;
        public int flag;
        public bool metric;
    }
}
