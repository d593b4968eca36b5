/*
 * Two plain property holders: ComponentData keeps counters as one byte and four ushort values (0
 * to 65535), and ComponentDescriptor pairs an object number with display texts and an image key.
 */
namespace PowerWaveManager.BusinessLogic.ArclinkClasses
{
    public class ComponentData
    {
        public byte CPULoad { get; set; }
        public ushort CANLost { get; set; }
        public ushort PowerupCount { get; set; }
        public ushort ResetCount { get; set; }
        public ushort EventsLost { get; set; }
    }

    public class ComponentDescriptor
    {
        public int ObjectNum { get; set; }
        public string ImageKey { get; set; }
        public string NodeText { get; set; }
        public string DipOrSeedGroupText { get; set; }
    }
}
