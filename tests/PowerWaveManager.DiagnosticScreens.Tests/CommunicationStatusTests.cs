/*
 * Runs the communication status form and CommunicationStatusClass against the simulated machine.
 * The form is pumped until it has collected at least two statistics polls, and only then are its
 * labels checked. Its pause button is driven through the click handler. The class is polled
 * directly to check that each counter shows the change since the previous poll, and that a reading
 * below the last one is treated as a device reset.
 */
using System.Windows.Forms;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic;
using Xunit;

namespace PowerWaveManager.DiagnosticScreens.Tests
{
    /// <summary>The communication status screen (nodeCommunicationStatus): polls, counters, pause.</summary>
    public class CommunicationStatusTests
    {
        [Fact]
        public void TheScreenPollsTheMachineAndShowsItsStatus()
        {
            Screen.Connect();

            var form = Screen.Open(new CommunicationStatusForm(true));
            // Waits up to 6 seconds for two polls. Pump returns false on timeout, which fails the
            // test.
            Assert.True(Screen.Pump(() => form.CommunicationStatisticsCollected.Count >= 2, 6000));

            // Six objects, one TCP connection and two UDP connections, as the simulated machine
            // reports them.
            Assert.Equal("6", Screen.Field<Label>(form, "lbArcNumberOfObjectsValue").Text);
            Assert.Equal("1", Screen.Field<Label>(form, "lbEthConnectionTCPValue").Text);
            Assert.Equal("2", Screen.Field<Label>(form, "lbEthConnectionUDPValue").Text);
            form.Close();
        }

        [Fact]
        public void PauseStopsTheChartsAndResumeRestartsThem()
        {
            Screen.Connect();
            var form = Screen.Open(new CommunicationStatusForm(true));
            var pause = Screen.Field<Button>(form, "buttonPauseResume");

            // One click pauses the display and switches the button to its resume text; a second
            // click undoes both.
            Screen.Call(form, "buttonPauseResume_Click", pause, System.EventArgs.Empty);
            Assert.True(Screen.Field<bool>(form, "isDisplayPaused"));
            Assert.Equal(Localizer.GetLocalizedUIString("obs_btnResume"), pause.Text);

            Screen.Call(form, "buttonPauseResume_Click", pause, System.EventArgs.Empty);
            Assert.False(Screen.Field<bool>(form, "isDisplayPaused"));
            Assert.Equal(Localizer.GetLocalizedUIString("obs_btnPause"), pause.Text);
            form.Close();
        }

        [Fact]
        public void EachCounterGroupCountsFromThePreviousPollAndRestartsWhenTheDeviceDid()
        {
            var machine = Screen.Connect();
            var status = new CommunicationStatusClass();
            status.InitCommObjects();
            // InitCommObjects is called before any poll. It finds the Ethernet object as object 1,
            // where the Ethernet and cloud counters are set below.
            Assert.Equal(1, status.EnetObject);
            // This first poll, called with true, sets the readings that later polls subtract from.
            status.GetCommStatisticsAsync(true).Wait();

            Screen.Set(machine, 0, WeldSequencer.MessagesSent, "1150");
            Screen.Set(machine, 1, GARSAREX.ArcLink.Attributes.Ethernet.TransmitStatistics, "Packets=5400, Lost=4, Late=2, Aborted=0");
            Screen.Set(machine, 1, GARSAREX.ArcLink.Attributes.SaaS.TransmittedPackets, "Logs=12, Board=1, Events=5, SN=1, UZ=2");
            var stats = status.GetCommStatisticsAsync(false).Result;
            // Each figure is the difference from that first poll. 1150 sent now with 50 shown
            // means the first poll read 1100; 5400 packets with 400 shown means it read 5000.
            Assert.Equal(50, stats.ArcLink.MessagesSent);
            Assert.Equal(400, stats.Ethernet.TransmittedPackets);
            Assert.Equal(3, stats.Ethernet.TransmitErrors);
            Assert.Equal(2, stats.Cloud.TransmittedPackets);

            // A counter below the last reading was reset on the device: its new count is shown.
            Screen.Set(machine, 0, WeldSequencer.MessagesSent, "20");
            // 20 is below the previous reading of 1150, so it is taken as a restarted counter and
            // shown as it is rather than subtracted.
            Assert.Equal(20, status.GetCommStatisticsAsync(false).Result.ArcLink.MessagesSent);
        }
    }
}
