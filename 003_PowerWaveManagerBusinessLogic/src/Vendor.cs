namespace PowerWaveManager.Common.Enums
{
    /// <summary>Vendor ids that the modules of a machine report in their General.VendorID attribute.</summary>
    public enum Vendor : ushort
    {
        MivaVio = 1,
    }
}
