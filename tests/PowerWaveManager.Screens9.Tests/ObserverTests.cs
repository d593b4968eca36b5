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
using WeldSequencer = GARSAREX.ArcLink.Attributes.WeldSequencer;

namespace PowerWaveManager.Screens9.Tests
{
    /// <summary>The observer, as Form1 opens it from its node with its tree's images.</summary>
    public class ObserverTests : IDisposable
    {
        private readonly SimulatedMachine machine = Machine.Connect();
        private readonly ObserverForm form = new ObserverForm(new ImageList()).Open();
        private readonly ObserverClass controller;

        public ObserverTests()
        {
            controller = (ObserverClass)form.Field("formController");
        }

        public void Dispose()
        {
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

        /// <summary>Group A's value of the weld sequencer attribute, as the observer writes it.</summary>
        private bool GroupA(WeldSequencer attribute)
        {
            return PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(controller.ObserverModule.WsObj, (int)attribute);
        }

        [Fact]
        public void OutputOnTriggersTheGroup()
        {
            form.Press("btnOutputOn_Click");

            Assert.True(GroupA(WeldSequencer.WS_GROUPA_TRIGGER_RW));
        }

        [Fact]
        public void MakingScheduleBActiveSelectsIt()
        {
            form.GetType().GetField("selectedScheduleIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, 1);

            form.Press("btnMakeActive_Click");

            Assert.True(GroupA(WeldSequencer.WS_GROUPA_SCHEDULE_SELECT_RW));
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
        public void SavedDataHasAHeaderAndALineAPoint()
        {
            string file = Path.GetTempFileName();
            try
            {
                controller.SaveData(file, new List<ObserverDataPoint> { new ObserverDataPoint { time = 1.5, a = 250, v = 24 } }, false);

                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("1.500\t250\t24\t", lines[1]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
