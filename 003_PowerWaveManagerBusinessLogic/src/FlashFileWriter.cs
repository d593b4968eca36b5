using System;
using System.Threading.Tasks;
using GARSAREX;
using NLog;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Sends a flash send buffer to a module on a worker thread, giving up when the module has not
    /// finished in time, so a screen waiting on it never hangs.
    /// </summary>
    public static class FlashFileWriter
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public static TimeSpan Timeout { get; set; } = TimeSpan.FromMinutes(5);

        /// <summary>
        /// True when the buffer's attributes were saved and its files sent; false when that
        /// failed, threw or did not end within Timeout.
        /// </summary>
        public static async Task<bool> FlashWriteWithTimeoutAsync(int obj, GARSAREX_Connection.FlashFileSendBuffer buffer)
        {
            Task<bool> send = Task.Run(() => buffer.SaveAttributesAndSendFiles(true));
            if (await Task.WhenAny(send, Task.Delay(Timeout)) != send)
            {
                logger.Error("Flash write to object {0} timed out after {1}.", obj, Timeout);
                return false;
            }
            try
            {
                return await send;
            }
            catch (Exception e)
            {
                logger.Error(e, "Flash write to object {0} failed.", obj);
                return false;
            }
        }
    }
}
