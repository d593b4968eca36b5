/*
 * Holds one job's number, name, process, wire and gas fields and its list of UserMemoryParameter
 * entries, with Status starting as "-".
 */
using NLog;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;
using System;
using System.Collections.Generic;

namespace PowerWaveManager.BusinessLogic.JobMode
{
    public class JobMemory
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public string Status { get; set; } = "-";

        public string Name { get; set; }

        public int Number { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, but the public setter can still replace it
        /// with null.
        /// </summary>
        public List<UserMemoryParameter> Parameters { get; set; } = new List<UserMemoryParameter>();// could be an empty array

        public string ProcessType { get; set; }

        public string ProcessName { get; set; }

        public string WireType { get; set; }

        public string WireSize { get; set; }

        public string GasType { get; set; }

        public byte[] Encode()
        {
            return new Byte[1];
        }
    }
}
