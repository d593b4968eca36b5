/*
 * Holds a response flag, response text and an error message as plain settable properties.
 */
namespace PowerWaveManager.BusinessLogic
{
    public class SaaSTest
    {
        public bool ResponseExpected { get; set; }
        public string ResponseText { get; set; }
        public string Error { get; set; }
    }
}
