// Stand-in for the GARSAREX library: the SaaS attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum SaaS
    {
        LicensedProductCodes,
        MessagesErrors,
        SAAS_DEFAULT_SERVER_IP_RW,
        SAAS_ENABLED_RW,
        SAAS_PROXY_ADDRESS_RW,
        SAAS_SERVER_IP_RO,
        SAAS_USE_PROXY_SERVER_RW,
        SaaSDefaultURL,
        SaaSMode,
        SaaSProxyEnabled,
        SaaSProxyURL,
        SaasDataBackup,
        SaasDataPrimary,
        SocketErrors,
        TestResponse,
        TestSaaS,
        TestStatus,
        TransmittedPackets,
        SaaSEnabled = SAAS_ENABLED_RW,
        SaasEnabled = SAAS_ENABLED_RW,
    }
}
