// Stand-in for a power source's clock as the miscellaneous settings use it: one clock a machine.
// Its modules' time (uTime_Lo, seconds since 2000) runs from the settings file's value; writing
// the real-time date (MMDDYY) and time (HHMMSS) to a module sets the machine's clock to them.
using System;
using System.Globalization;
using GARSAREX.ArcLink.Attributes;

namespace GARSAREX
{
    public partial class SimulatedMachine
    {
        /// <summary>The time the clock was last set to (seconds since 2000), none until then; and when.</summary>
        public uint? ClockSetTo;
        public DateTime ClockSetAt = DateTime.Now;
    }

    public partial class GARSAREX_Connection
    {
        public uint ReadLongAttribute(int objectId, Module attribute)
        {
            uint value = ReadLongAttribute(objectId, (Enum)attribute);
            if (attribute != Module.uTime_Lo)
                return value;
            return (machine.ClockSetTo ?? value) + (uint)(DateTime.Now - machine.ClockSetAt).TotalSeconds;
        }

        public void WriteLongAttribute(int objectId, Module attribute, uint value)
        {
            WriteLongAttribute(objectId, (Enum)attribute, value);
            if (attribute != Module.REALTIME_DATE_RW && attribute != Module.REALTIME_TIME_RW)
                return;
            string date = ReadLongAttribute(objectId, (Enum)Module.REALTIME_DATE_RW).ToString("000000");
            string time = ReadLongAttribute(objectId, (Enum)Module.REALTIME_TIME_RW).ToString("000000");
            DateTime set;
            if (DateTime.TryParseExact(date + time, "MMddyyHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out set))
            {
                machine.ClockSetTo = (uint)(set - Functions.GetEventDateStamp(0)).TotalSeconds;
                machine.ClockSetAt = DateTime.Now;
            }
        }
    }
}
