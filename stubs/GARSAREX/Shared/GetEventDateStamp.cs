// Stand-in for the GARSAREX library: the time of an event log stamp (seconds since 2000-01-01).
using System;

namespace GARSAREX
{
    public static partial class Functions
    {
        private static readonly DateTime EventEpoch = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

        public static DateTime GetEventDateStamp(uint timeStamp)
        {
            return EventEpoch.AddSeconds(timeStamp);
        }
    }
}
