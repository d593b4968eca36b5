/*
 * Holds one recorded weld, with its time, workpoint, mode, score and samples, plus the units and
 * decimal places needed to show each channel.
 */
using System;
using System.Collections.Generic;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    public class ObserverLoggedWeld
    {
        public DateTime timestamp;
        public double workpoint;
        public int weldMode;
        public double weldScore;
        public List<ObserverDataPoint> dataPoints;
        public Units aunits;
        public Units vunits;
        public Units wfsunits;
        public Units maunits;
        public int aplaces;
        public int vplaces;
        public int wfsplaces;
        public int maplaces;
        public int workpointplaces;
        public int weldscoreplaces;
        public Units workpointunits;
        public bool convertWFSToMetric;

        public ObserverLoggedWeld()
        {
            // The sample list starts empty, so samples can be added right away.
            this.dataPoints = new List<ObserverDataPoint>();
        }
    }
}
