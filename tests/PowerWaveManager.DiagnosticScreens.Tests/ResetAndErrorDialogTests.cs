/*
 * Covers two dialogs. ResetSystemForm, once shown, resets the simulated machine, raises
 * PauseKeepAlive and ResumeKeepAlive around the reset, and closes or hides itself when the
 * connection is back. ErrorForm hides its details box until its button is clicked, and disables
 * that button when the details text is empty.
 */
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Xunit;

namespace PowerWaveManager.DiagnosticScreens.Tests
{
    /// <summary>The reset dialog and the error dialog.</summary>
    public class ResetAndErrorDialogTests
    {
        [Fact]
        public void TheResetDialogResetsTheMachineWithKeepAlivePausedAndClosesWhenItIsBack()
        {
            var machine = Screen.Connect();
            int paused = 0, resumed = 0;
            var reset = new ResetSystemForm { TopLevel = true };
            reset.PauseKeepAlive += (s, e) => paused++;
            reset.ResumeKeepAlive += (s, e) => resumed++;

            reset.Show();
            // Waits up to 20 seconds for the dialog to close or hide itself.
            Assert.True(Screen.Pump(() => reset.IsDisposed || !reset.Visible, 20000));

            // The reset attribute on object 0 was written true, each keep-alive event fired
            // exactly once, and the connection is up again afterwards.
            Assert.Equal(true, machine.Object(0).Values[SimulatedObject.Key(General.PM_SYSTEM_RESET_RW)]);
            Assert.Equal(1, paused);
            Assert.Equal(1, resumed);
            Assert.True(GARSAREXHelper.BLConnection.Connected);
        }

        [Fact]
        public void TheErrorDialogShowsItsDetailsOnlyWhenAsked()
        {
            var withDetails = new ErrorForm("Power Wave Manager", "The machine did not answer.", "ServerException at 127.0.7.1");
            var plain = new ErrorForm("Power Wave Manager", "Settings applied.", string.Empty);
            withDetails.Show();
            plain.Show();
            var showDetails = Screen.Field<Button>(withDetails, "btnShowDetails");
            // The height before details are shown, so the check below can see that the form grew
            // to fit the box.
            int height = withDetails.ClientSize.Height;

            Assert.False(withDetails.txtDetails.Visible);
            // An empty details string leaves the button disabled.
            Assert.False(Screen.Field<Button>(plain, "btnShowDetails").Enabled);
            Screen.Call(withDetails, "btnShowDetails_Click", showDetails, System.EventArgs.Empty);
            Assert.True(withDetails.txtDetails.Visible);
            Assert.True(withDetails.ClientSize.Height > height);
            Assert.Equal("ServerException at 127.0.7.1", withDetails.txtDetails.Text);
            withDetails.Close();
            plain.Close();
        }
    }
}
