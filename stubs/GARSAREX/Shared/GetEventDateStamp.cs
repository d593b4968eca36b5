// Stand-in for the GARSAREX library: the date of a log entry's time stamp (seconds since 1 January
// 2000, the stand-in's own epoch).
using System;

namespace GARSAREX
{
    public static partial class Functions
    {
        public static DateTime GetEventDateStamp(uint timeStamp)
        {
            return new DateTime(2000, 1, 1).AddSeconds(timeStamp);
        }
    }
}
