namespace PowerWaveManager.ProdMon
{
    /// <summary>What the production monitoring screen keeps in its Tag: whether an operation runs.</summary>
    public enum PMOperationStatus
    {
        NotInUse = 0,
        InUse = 1
    }
}
