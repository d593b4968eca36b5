/*
 * Drives the observer screen against a simulated machine through its private fields and click
 * handlers, which it reaches by reflection. Each test gets a fresh instance. The instance resets
 * and connects the machine, opens the screen in a host window, and reads the screen's controller
 * from its formController field. The assertions read back either the screen's own fields or the
 * machine, through the Read helpers and the controller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.ObserverClasses;
using PowerWaveManager.Observer;
using Xunit;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.ModuleScreens.Tests
{
    /// <summary>The observer, as Form1 opens it from its node with its tree's images.</summary>
    public class ObserverTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in order before the constructor, so the connection exists before
        /// the screen opens and loads.
        /// </summary>
        private readonly SimulatedMachine machine = Machine.Connect();
        private readonly ObserverForm form = new ObserverForm(new ImageList()).Open();
        private readonly ObserverClass controller;

        public ObserverTests()
        {
            controller = (ObserverClass)form.Field("formController");
        }

        public void Dispose()
        {
            // Open placed the screen inside a new host window, so disposing that parent also
            // disposes the screen.
            form.Parent.Dispose();
        }

        [Fact]
        public void OpeningFindsTheWeldControllerAndItsValues()
        {
            Assert.Single((List<PowerWaveManagerObserverModule>)form.Field("moduleList"));
            Assert.Equal(1, controller.ObserverModule.WcObj);
            Assert.Equal(250, controller.GetScaledAmps());
            Assert.Equal(24, controller.GetScaledVolts());
            Assert.NotNull(form.Field("workpoint"));
        }

        [Fact]
        public void OutputOnStartsAWeldOnGroupA()
        {
            form.Press("btnOutputOn_Click");

            Assert.True(ReadWeldSequencer.GetGroupTrigger(controller.ObserverModule.WsObj, 0));
            Assert.Equal(1, controller.ReadActiveGroupAndSchedule());
            Assert.True(ReadWeldController.GetArcStatus(controller.ObserverModule.WcObj) > 0);

            // A second press of the same handler turns the output off again, so the arc status
            // falls to 0.
            form.Press("btnOutputOn_Click");

            Assert.Equal(0, ReadWeldController.GetArcStatus(controller.ObserverModule.WcObj));
        }

        [Fact]
        public void MakingScheduleBActiveSelectsIt()
        {
            // The selection is set directly, rather than through the screen's list, before the
            // button acts on it.
            form.GetType().GetField("selectedScheduleIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, 1);

            form.Press("btnMakeActive_Click");

            controller.ReadActiveGroupAndSchedule();
            Assert.True(controller.WeldScheduleSelect[0]);
        }

        [Fact]
        public void PauseAndResumeToggleTheDisplay()
        {
            form.Press("buttonPauseResume_Click");
            Assert.True((bool)form.Field("isDisplayPaused"));

            form.Press("buttonPauseResume_Click");
            Assert.False((bool)form.Field("isDisplayPaused"));
        }

        [Fact]
        public void PauseIsOfferedAgainOnceTheMachineWelds()
        {
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // The loop marks the device paused first and then running, so the last call sees a
            // running device and must leave the button enabled.
            foreach (bool stopped in new[] { true, false })
            {
                form.GetType().GetField("isDevicePaused", flags).SetValue(form, stopped);
                form.GetType().GetMethod("ConfigurePauseDisplayButton", flags).Invoke(form, null);
            }

            Assert.True(((Control)form.Field("buttonPauseResume")).Enabled);
        }

        [Fact]
        public void TheMotorAmperageChartIsScaledByTheMotorAmperage()
        {
            var flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
            // The collected points are a static property, so the value is set with a null target.
            // A single point with motor amperage 2 must give the chart a top of 3.
            form.GetType().GetProperty("ObserverDataPointsCollected", flags).SetValue(null, new List<ObserverDataPoint> { new ObserverDataPoint { a = 250, motorAmperage = 2 } });
            form.GetType().GetField("chartStartPoint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, 0);

            form.GetType().GetMethod("UpdateCharts", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null);

            Assert.Equal(3, ((PowerWaveManager.CustomControls.ChartControl)form.Field("chartMotorAmperage")).LeftMax);
        }

        [Fact]
        public void SavedDataHasAHeaderAndALineAPoint()
        {
            string file = Path.GetTempFileName();
            try
            {
                controller.SaveData(file, new List<ObserverDataPoint> { new ObserverDataPoint { time = 1.5, a = 250, v = 24 } }, false);

                string[] lines = File.ReadAllLines(file);
                // The file holds one header line and one line for the single point.
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("1.500\t250\t24\t", lines[1]);
            }
            finally
            {
                // The temporary file is removed even when an assertion fails.
                File.Delete(file);
            }
        }
    }
}
