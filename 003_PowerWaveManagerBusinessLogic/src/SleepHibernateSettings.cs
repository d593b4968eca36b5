/*
 * Holds UI sleep and hibernate timeouts as 16-bit values, plus a hibernate enable flag.
 */
using System;

namespace PowerWaveManager.BusinessLogic
{
    public class SleepHibernateSettings
    {
        public UInt16 UISleepTimeout { get; set; }
        public UInt16 HibernateTimeout { get; set; }
        public bool HibernateEnable { get; set; }
    }
}
