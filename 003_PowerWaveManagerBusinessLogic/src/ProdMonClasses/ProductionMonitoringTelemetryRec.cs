/*
 * Groups three double statistics (avg, max, min) with two integer percentages; as a struct it is
 * copied on assignment.
 */
#region file ProductionMonitoringTelemetryRec.cs


namespace PowerWaveManager.BusinessLogic.ProdMonClasses
{
    public struct ProductionMonitoringTelemetryRec
    {
        public double avg;
        public double max;
        public double min;
        public int pctHigh;
        public int pctLow;
    }
}
#endregion file ProductionMonitoringTelemetryRec.cs
