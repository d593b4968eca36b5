// Stand-in for the GARSAREX library's component class ids, by object family; each is the
// object class the stand-in's machines answer for that module.
namespace GARSAREX.ArcLink
{
    public static class UserComponentClass
    {
        public enum ArcLinkStandardObject
        {
            WeldController = ObjectClass.WeldController,
            WeldSequencer = ObjectClass.WeldSequencer,
        }

        public enum ArcLinkTahiti2Object
        {
            ANYBUS_COMMUNICATION_MODULE = ObjectClass.AnybusCommunicationModulePrimary,
        }
    }
}
