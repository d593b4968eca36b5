/*
 * Plain data holder for text describing a process: type, subtype, wire type, wire size and gas
 * type.
 */
namespace PowerWaveManager.BusinessLogic
{
    public class ProcessDescriptionText
    {
        public string Type { get; set; }
        public string SubType { get; set; }
        public string WireType { get; set; }
        public string WireSize { get; set; }
        public string GasType { get; set; }

        public ProcessDescriptionText()
        {
        }
    }
}
