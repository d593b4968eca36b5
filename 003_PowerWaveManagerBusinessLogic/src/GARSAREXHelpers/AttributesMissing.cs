namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    /// <summary>
    /// Attributes the program reads that the device library's attribute groups do not name.
    /// </summary>
    public enum AttributesMissing
    {
        WaterCooler_FlowSensorSwitch = 1,
    }
}
