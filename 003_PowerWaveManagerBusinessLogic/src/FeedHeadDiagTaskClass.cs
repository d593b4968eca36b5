/*
 * Wraps one byte-attribute read on the shared GARSAREXHelper connection in a task. Before starting
 * the task it writes a console line and blocks the calling thread for one second.
 */
using GARSAREX.ArcLink;
using System;
using System.Threading.Tasks;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.MQTT;

namespace PowerWaveManager.BusinessLogic
{
    [Obsolete("Possible for future use")]
    public class FeedHeadDiagTaskClass
    {
        private readonly int groupID;

        public FeedHeadDiagTaskClass(int groupID)
        {
            this.groupID = groupID;
        }

        public Task<byte> ReadGARSAREXByteDataAsync(int obj, object attrib)
        {
            Console.WriteLine("ReadGARSAREXByteDataAsync");
            System.Threading.Thread.Sleep(1000);
            // Only the attribute read runs on the thread pool. The one-second sleep above has
            // already run on the caller's thread before the task exists.
            return Task.Run(() => GARSAREXHelper.BLConnection.ReadByteAttribute(obj, attrib));
        }
    }
}
