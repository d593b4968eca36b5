using System.IO;
using PowerWaveManager.BusinessLogic.USBClasses;
using Xunit;

namespace PowerWaveManager.Screens11.Tests
{
    /// <summary>The operator key file that the USB operator key screen saves and opens.</summary>
    public class OperatorKeyTests
    {
        [Fact]
        public void AnOperatorKeyReadsBackWithItsPowerSourcesAndAccess()
        {
            string file = Path.GetTempFileName();
            var key = new USBOperatorKey { OperatorID = "op11", USBDriveSerialNumber = "n/a" };
            key.listPwrSrc.Add(new USBAccessPowerSource { MachineName = "Cell11", IPAddress = "127.0.11.1", AccessLevel = "Supervisor" });
            key.WriteToFile(file);

            var read = new USBOperatorKey();
            string error = string.Empty;
            Assert.True(read.ReadFile(file, ref error));
            Assert.Equal("op11", read.OperatorID);
            Assert.Equal("Supervisor", Assert.Single(read.listPwrSrc).AccessLevel);
        }

        [Fact]
        public void AFileThatIsNoOperatorKeyIsRefusedWithItsReason()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "no key");
            string error = string.Empty;
            Assert.False(new USBOperatorKey().ReadFile(file, ref error));
            Assert.StartsWith(file, error);
        }
    }
}
