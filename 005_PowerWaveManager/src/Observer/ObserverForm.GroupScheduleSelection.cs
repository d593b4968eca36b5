/*
 * Handles group and schedule selection on the observer form. Switching schedule tabs records the
 * tab's index and its GroupSchedule from the Tag, moves the shared settings list onto that tab,
 * then refreshes output buttons and weld mode settings. Picking a different group rebuilds the
 * schedule selection. Opening the group drop-down sets disableScheduleSelection, and closing it
 * clears the flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

using GarroRix;

using PowerWaveManager.BusinessLogic.ObserverClasses;
using PowerWaveManager.BusinessLogic;



namespace PowerWaveManager.Observer
{
    public partial class ObserverForm : PowerWaveManagerForm
    {
        #region Start / Exit / View / Save

        private void tabControl_groupScheduleSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            Control scheduleTab = tabControl_groupScheduleSelection.SelectedTab;
            if (scheduleTab != null)
            {
                selectedScheduleIndex = tabControl_groupScheduleSelection.SelectedIndex;
                currentGroupSchedule = (GroupSchedule)scheduleTab.Tag;
                // A control has only one parent, so adding the single listViewSettings here moves
                // it off the previously selected tab.
                scheduleTab.Controls.Add(listViewSettings);
            }
            InitializeOutputButtonState();
            UpdateWeldModeSettingsList();
        }


        private void comboGroupSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboGroupSelect.SelectedIndex;
            // Choosing the already selected group again skips rebuilding the schedule tabs.
            if (selectedGroupIndex == index)
            {
                return;
            }
            selectedGroupIndex = index;
            SetUpGroupScheduleSelection();
        }

        private void comboGroupSelect_DropDown(object sender, EventArgs e)
        {
            disableScheduleSelection = true;
        }

        private void comboGroupSelect_DropDownClosed(object sender, EventArgs e)
        {
            disableScheduleSelection = false;
        }
        #endregion
    }
}
