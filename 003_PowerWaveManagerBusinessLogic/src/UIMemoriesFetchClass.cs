namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// What the user interface memories are read with when a module does not report its own
    /// counts: 32 user memories a feedhead, as the user interface backup allocates.
    /// </summary>
    public static class UIMemoriesFetchClass
    {
        public const int NumberOfUserInterfaceMemories = 32;
    }
}
