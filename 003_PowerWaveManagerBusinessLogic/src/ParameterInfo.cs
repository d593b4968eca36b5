/*
 * Plain data holder for one parameter's id, name, value, limits, automatic setting and image key,
 * with no behavior.
 */
namespace PowerWaveManager.BusinessLogic
{
    public class ParameterInfo
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string Limits { get; set; }
        public string AutoSetting { get; set; }
        public string ImageKey { get; set; }

        public ParameterInfo()
        {
        }
    }
}
