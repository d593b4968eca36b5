/*
 * Holds Wi-Fi Direct settings as plain properties: SSID, connection key, type and method, two user
 * names, and an enterprise-parameters switch.
 */
namespace PowerWaveManager.BusinessLogic
{
    public class WiFiDirectSettings
    {
        public string SSID { get; set; }

        public string ConnectionKey { get; set; }

        public string ConnectionType { get; set; }

        public string AnonymousUser { get; set; }

        public string NetworkUser { get; set; }

        public string ConnectionMethod { get; set; }

        public bool UseEnterpriseParameters { get; set; }
    }
}
