namespace PowerWaveManager.CableSettings
{
    /// <summary>The messages of the application exceptions that the cable screen tells apart.</summary>
    public static class ApplicationExceptions
    {
        public const string WeldModeNotFound = "Weld mode not found.";
    }
}
