using System;
using System.Linq;
using GARSAREX.ArcLink;
using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.ProdMonClasses
{
    /// <summary>
    /// Holds the data recorded for one finished weld: telemetry, the limits in force, the flags for
    /// limits it crossed, and the identifiers scanned for it.
    /// </summary>
    public class ProductionMonitoringWeldRecord
    {
        /// <summary>
        /// Timestamp (local time) of the beginning of this weld.
        /// </summary>
        public DateTime weldTime;             

        // Common Telemetry
        public double Duration;             
        public int Profile;                 

        // Constrain flags
        public bool IsRunt;
        public bool ExceededDurationHigh;
        public bool ExceededDurationLow;
        public bool ExceededAmperageHigh;
        public bool ExceededAmperageLow;
        public bool ExceededVoltageHigh;
        public bool ExceededVoltageLow;
        public bool ExceededWfsHigh;
        public bool ExceededWfsLow;
        /// <summary>
        /// There is no high weld-score flag; only the low score limit is reported.
        /// </summary>
        public bool ExceededWeldScoreLow;
        public bool CausedFault;
        public bool CausedAlarm;
        public bool CausedFaultLatch;
        public bool CausedAlarmLatch;


        // Telemetry (Amperage)
        public ProductionMonitoringTelemetryRec Amperage;
        public double AmperageHighLim;
        public double AmperageLowLim;

        // Telemetry (Voltage)
        public ProductionMonitoringTelemetryRec Voltage;
        public double VoltageHighLim;
        public double VoltageLowLim;

        // Telemetry (Wire Feed Speed)
        public ProductionMonitoringTelemetryRec Wfs;    
        public double WfsHighLim;
        public double WfsLowLim;

        // Telemetry (Weld Quality Score)
        public ProductionMonitoringTelemetryRec WeldScore; 
        public double WeldScoreHighLim;
        public double WeldScoreLowLim;

        // Profile limits
        public double DurationHighLim;      
        public double DurationLowLim;       
        public double StartDelay;            
        public double EndDelay;              

        // Gas data arrives from a bar code
        public string PartSerialNumber = String.Empty;
        public string OperatorID = String.Empty;
        public string ConsumableSerialNumber = String.Empty;
        public uint WeldID;                  
        public double ConsumableDensity;     

        // Wire data can arrive from a bar code, or from the push button on the powersource
        public double WireDiameter;          
        public double TrueEnergy;            

    }
}
