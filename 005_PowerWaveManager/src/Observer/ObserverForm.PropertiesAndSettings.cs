/*
 * Builds the observer's settings list from the first module in moduleList and manages the
 * group/schedule tabs, the output on/off and make-active buttons, the chart row layout and the
 * persisted display options. A refresh runs UpdateWeldModeSettingsList, which clears the list and
 * the cached fields under updateSyncRoot. It then calls SetControlVariables, which reads the weld
 * mode first because every other variable is set up for that mode. Finally
 * PopulatePropertyListView adds one row per variable that exists. The group index used by the
 * output buttons is derived the same way in each handler: activeGroup when set, otherwise
 * selectedGroupIndex. Restoring options copies the saved values into the checkboxes and then
 * applies chart visibility, the state fanout checkboxes and the output button text, in that order.
 */
namespace PowerWaveManager.Observer
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using PowerWaveManager;
    using PowerWaveManager.BusinessLogic;
    using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
    using GARSAREX;
    using GARSAREX.ArcLink;
    using PowerWaveManager.BusinessLogic.ObserverClasses;
    using Timer = System.Windows.Forms.Timer;
    using Localizer = PowerWaveManager.Localizer;

    public partial class ObserverForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Refresh the settings list using the representation order.
        /// </summary>
        private void UpdateWeldModeSettingsList()
        {
            // The return sits before BeginUpdate and the try block, so with no module the list is
            // left untouched and no update batch is opened without its matching EndUpdate.
            if (moduleList.Count == 0)
            {
                return;
            }

            // BeginUpdate suspends repainting while every row is cleared and rebuilt; the finally
            // block pairs it with EndUpdate even when an exception or the early return inside the
            // try ends the method.
            this.listViewSettings.BeginUpdate();
            this.listViewSettings.Items.Clear();

            try
            {
                // The wait cursor is reset to the default in the finally block, on success and on
                // failure alike.
                this.Cursor = Cursors.WaitCursor;

                // The cached control variables and list-item fields are nulled and reassigned
                // inside updateSyncRoot, so other code that takes the same lock does not see them
                // while they are being replaced.
                lock (updateSyncRoot)
                {
                    // Only the first module is read; any other modules in moduleList do not affect
                    // the settings list.
                    PowerWaveManagerObserverModule observerModule = moduleList[0];

                    // Both sets of fields are nulled before rebuilding because the later steps
                    // assign only what applies to the current mode and process. Any field they
                    // skip must read as null, not as a leftover from the previous group or
                    // schedule.
                    SetPropertyListItemsToNull();
                    SetControlVariablesToNull();

                    // Decimal places and units are set before the variables exist;
                    // SetControlVariables later overwrites DecimalPlaces.Workpoint with the value
                    // reported by the newly built workpoint.
                    this.formController.SetDecimalPlacesAndUnits(observerModule, this.currentGroupSchedule);

                    // A false result means the weld mode could not be read. The list stays empty
                    // because it was already cleared, and the finally block still ends the update
                    // and restores the cursor.
                    if (!SetControlVariables(observerModule))
                    {
                        return;
                    }
                    
                    // Rows are added only after all control variables exist, because each row
                    // takes its units and its Tag from those variables.
                    PopulatePropertyListView();
                }
            }
            catch (ServerException exc)
            {
                // Server and ArcLink failures are routed to their own handlers; any other
                // exception goes to OnException, and in every case the partly rebuilt list stays
                // as it is.
                OnServerException(exc);
            }
            catch (ArcLinkError exc)
            {
                OnArclinkError(exc);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
            finally
            {
                // EndUpdate runs on every path out of the try, including the early return when the
                // weld mode setup fails.
                this.listViewSettings.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends rows in display order, because ConstructListItem adds each item at the end of
        /// listViewSettings. In GUI display mode the first rows describe the weld process;
        /// otherwise a single weld mode row comes first. After that, rows follow for the workpoint,
        /// any relevant trim and wave controls, and the wire feed speeds and sequencer times that
        /// were created.
        /// </summary>
        private void PopulatePropertyListView()
        {
            // In GUI display mode the process rows replace the weld mode row, so listItemWeldMode
            // stays null there and the process-type fields stay null in the other mode.
            if (GARSAREXHelper.UsesGUIDisplay)
            {
                // This must run before the switch below, because it reads the process data for
                // currentWeldMode and sets currentProcessType, which picks the rows to add.
                this.UpdateWeldProcProperties(this.currentWeldMode);

                // Add weld process settings to the list
                this.listItemProcessType = this.ConstructListItem(
                        "Process Type",
                        string.Empty,
                        0,
                        null,
                        string.Empty,
                        "saved");

                // Each process type gets its own set of rows, all with an empty value and the
                // green "saved" marker. SMAW and TIG reuse listItemWireType under the labels
                // Electrode and Start Type, matching the text UpdateWeldProcProperties stores in
                // currentWireType for those types.
                switch (this.currentProcessType)
                {
                    // MIG is the only process that also gets a MIG Type row, giving five process
                    // rows in total including Process Type.
                    case WeldProcessType.Mig:
                        this.listItemMIGType = this.ConstructListItem(
                            "MIG Type", 
                            string.Empty, 
                            0, 
                            null, 
                            string.Empty, 
                            "saved");
                        this.listItemWireType = this.ConstructListItem(
                            "Wire Type", 
                            string.Empty, 
                            0, 
                            null, 
                            string.Empty, 
                            "saved");
                        this.listItemWireDiameter = this.ConstructListItem(
                            "Wire Diameter",
                            string.Empty,
                            0,
                            null,
                            string.Empty,
                            "saved");
                        this.listItemGasType = this.ConstructListItem(
                            "Gas Type",
                            string.Empty,
                            0,
                            null,
                            string.Empty,
                            "saved");
                        break;
                    // Flux-cored and SAW share the wire type, wire diameter and gas rows, but have
                    // no MIG Type row.
                    case WeldProcessType.Flux_Cored:
                    case WeldProcessType.SAW_Square:
                        this.listItemWireType = this.ConstructListItem(
                            "Wire Type",
                            string.Empty,
                            0,
                            null,
                            string.Empty,
                            "saved");
                        this.listItemWireDiameter = this.ConstructListItem(
                            "Wire Diameter", 
                            string.Empty, 
                            0, 
                            null, 
                            string.Empty, 
                            "saved");
                        this.listItemGasType = this.ConstructListItem(
                            "Gas Type",
                            string.Empty,
                            0,
                            null,
                            string.Empty,
                            "saved");
                        break;
                    case WeldProcessType.SMAW:
                        this.listItemWireType = this.ConstructListItem(
                            "Electrode", 
                            string.Empty, 
                            0, 
                            null, 
                            string.Empty, 
                            "saved");
                        break;
                    case WeldProcessType.TIG_CW:
                    case WeldProcessType.TIG_Pulse:
                        this.listItemWireType = this.ConstructListItem(
                            "Start Type", 
                            string.Empty, 
                            0, 
                            null, 
                            string.Empty, 
                            "saved");
                        break;
                    // Any other process type shows only the Process Type row; the wire, gas and
                    // MIG row fields stay null.
                    default:
                        break;
                }
            }
            else
            {
                // Weld mode name is most consistent to identify settings
                this.listItemWeldMode = this.ConstructListItem(
                    "Weld mode",
                    string.Empty,
                    0,
                    null,
                    string.Empty,
                    "saved");
        }

            // Workpoint
            Units units = this.ConvertWFSToMetric && this.workpoint.units == Units.ipm ? Units.mpm : this.workpoint.units;
            // The units line above swaps ipm for mpm only in the label, and only when
            // ConvertWFSToMetric is set. For example, a workpoint in ipm with conversion on is
            // labelled with the localized mpm text, while a workpoint in any other unit keeps its
            // own. This row's Tag is null, unlike the adjustable rows below.
            this.listItemWorkpoint = this.ConstructListItem("Workpoint", this.workpoint.name, units, null, string.Empty, string.Empty);

            // Trim and each wave control get a row only when their relevant flag is set; otherwise
            // their list-item field keeps the null given by SetPropertyListItemsToNull.
            if (this.trim.relevant)
            {
                // Trim
                units = this.ConvertWFSToMetric && this.trim.units == Units.ipm ? Units.mpm : this.trim.units;
                // The edsName is passed as the second name part, so it appears in parentheses
                // after "Trim" and before the units.
                this.listItemTrim = this.ConstructListItem("Trim", this.trim.edsName, units, this.trim, string.Empty, string.Empty);
            }

            // Wave controls
            if (this.waveControl1.relevant)
            {
                // The same ipm-to-mpm label swap is applied to each wave control independently,
                // based on that control's own units.
                units = this.ConvertWFSToMetric && this.waveControl1.units == Units.ipm ? Units.mpm : this.waveControl1.units;
                this.listItemWaveControl1 = 
                    this.ConstructListItem(
                        "Wave Control 1", 
                        this.waveControl1.edsName, 
                        units, 
                        this.waveControl1,
                        string.Empty,
                        string.Empty);
            }

            if (this.waveControl2.relevant)
            {
                units = this.ConvertWFSToMetric && this.waveControl2.units == Units.ipm ? Units.mpm : this.waveControl2.units;
                this.listItemWaveControl2 =
                    this.ConstructListItem(
                        "Wave Control 2",
                        this.waveControl2.edsName,
                        units,
                        this.waveControl2,
                        string.Empty,
                        string.Empty);
            }

            if (this.waveControl3.relevant)
            {
                units = this.ConvertWFSToMetric && this.waveControl3.units == Units.ipm ? Units.mpm : this.waveControl3.units;
                this.listItemWaveControl3 =
                    this.ConstructListItem(
                        "Wave Control 3",
                        this.waveControl3.edsName,
                        units,
                        this.waveControl3,
                        string.Empty,
                        string.Empty);
            }

            if (this.waveControl4.relevant)
            {
                units = this.ConvertWFSToMetric && this.waveControl4.units == Units.ipm ? Units.mpm : this.waveControl4.units;
                this.listItemWaveControl4 =
                    this.ConstructListItem(
                        "Wave Control 4",
                        this.waveControl4.edsName,
                        units,
                        this.waveControl4,
                        string.Empty,
                        string.Empty);
            }
            
            // Unlike the rows above, the set-WFS units become mpm whenever metric conversion is
            // on, whatever the stored units are. The row label comes from the variable's
            // attributeName rather than fixed text.
            if (this.setWfs != null)
            {
                units = this.ConvertWFSToMetric ? Units.mpm : this.setWfs.units;
                this.lstItemSetWfs = 
                    this.ConstructListItem(
                        this.setWfs.attributeName,
                        string.Empty,
                        units,
                        this.setWfs,
                        string.Empty,
                        string.Empty);
            }

            // strikeWfs is null when no wire drive exists or its construction failed, and then no
            // strike row is shown.
            if (this.strikeWfs != null)
            {
                units = this.ConvertWFSToMetric ? Units.mpm : this.strikeWfs.units;
                this.lstItemStrikeWfs =
                    this.ConstructListItem(
                        "Strike wire feed speed",
                        string.Empty,
                        units,
                        this.strikeWfs,
                        string.Empty,
                        string.Empty);
            }

            // Sequencer times keep their own units without conversion and carry the "saved"
            // marker, like the process rows.
            if (this.preflowTime != null)
            {                
                this.lstItemPreflowTime =
                    this.ConstructListItem(
                        "Preflow time",
                        string.Empty,
                        this.preflowTime.units,
                        this.preflowTime,
                        string.Empty,
                        "saved");
            }

            if (this.burnbackTime != null)
            {
                this.lstItemBurnbackTime =
                    this.ConstructListItem(
                        "Burnback time",
                        string.Empty,
                        this.burnbackTime.units,
                        this.burnbackTime,
                        string.Empty,
                        "saved");
            }

            if (this.postflowTime != null)
            {
                this.lstItemPostflowTime =
                    this.ConstructListItem(
                        "Postflow time",
                        string.Empty,
                        this.postflowTime.units,
                        this.postflowTime,
                        string.Empty,
                        "saved");
            }
        }

        /// <summary>
        /// Read selected weld process attributes from Weld Controller
        /// </summary>
        private void UpdateWeldProcProperties(int weldMode)
        {
            // The two new instances are replaced by the out parameters. The same call also writes
            // currentGasType, currentMIGType and currentProcessType directly into the form's
            // fields.
            WireType wireType = new WireType();
            WireSize wireSize = new WireSize();
            ReadWeldController.GetWeldModeProcData(moduleList[0].WcObj, weldMode, out wireType, out wireSize, out this.currentGasType, out this.currentMIGType, out this.currentProcessType);
            // The process type and wire size are stored as localized display strings rather than
            // enum values.
            this.currentProcessTypeString = Localizer.GetLocalizedEnumString(this.currentProcessType);
            this.currentWireSize = Localizer.GetLocalizedEnumString(wireSize);

            // The wire-type text depends on the process. SMAW gets an electrode or gouge
            // description and TIG gets its start type, both read from the weld controller for this
            // mode; every other process uses the localized wire type.
            switch (currentProcessType)
            {
                case WeldProcessType.SMAW:
                    this.currentWireType = WeldSetHelper.GetSMAWOrGougeDescription(moduleList[0].WcObj, weldMode); // so gouge process type can be refreshed correctly
                    break;
                case WeldProcessType.TIG_CW:
                case WeldProcessType.TIG_Pulse:
                    this.currentWireType = WeldSetHelper.GetTIGStartType(moduleList[0].WcObj, weldMode);
                    break;
                default:
                    this.currentWireType = Localizer.GetLocalizedEnumString(wireType);
                    break;
            }
        }

        /// <summary>
        /// Set all observed adjustables to null, without disposing them.
        /// They will be disposed when PowerWaveManagerObserverModule from moduleList is disposed.
        /// </summary>
        private void SetControlVariablesToNull()
        {
            this.workpoint = null;
            this.weldMode = this.trim = this.waveControl1 = this.waveControl2 = this.waveControl3 = this.waveControl4 = null;
            // Nulling setWfs and strikeWfs matters because SetControlVariables can return before
            // assigning them, for example when no wire drive exists. PopulatePropertyListView then
            // skips their rows instead of showing variables from the previous refresh.
            this.setWfs = null;
            this.strikeWfs = this.preflowTime = this.burnbackTime = this.postflowTime = null;
        }

        private void SetPropertyListItemsToNull()
        {
            // PopulatePropertyListView assigns only the rows that apply, so the rest must start as
            // null to avoid pointing at items that Items.Clear already removed.
            this.listItemWorkpoint = null;
            this.listItemWeldMode = null;

            this.listItemProcessType = this.listItemMIGType = this.listItemWireDiameter = this.listItemWireType = this.listItemGasType = null;

            this.listItemTrim = this.listItemWaveControl1 = this.listItemWaveControl2 = this.listItemWaveControl3 = this.listItemWaveControl4 = null;
            this.lstItemSetWfs = null;
            this.lstItemStrikeWfs = this.lstItemPreflowTime = this.lstItemBurnbackTime = this.lstItemPostflowTime = null;
        }

        /// <summary>
        /// Only set control variables relevant to the selected group and schedule
        /// </summary>
        private bool SetControlVariables(PowerWaveManagerObserverModule obmod)
        {
            try
            {
                // The weld mode variable is built first and in its own try, because every later
                // variable is set up through UpdateInfo with the mode it yields.
                this.weldMode = new ObserverControlVariable(
                    obmod,
                    obmod.WcObj,
                    GARSAREX.ArcLink.Attributes.WeldController.WeldModeGroupSchedule,
                    WeldSeqState.Idle,
                    false,
                    true,
                    this.currentGroupSchedule);

                this.weldMode.UpdateValue(0, null);
                // Adding 0.5 before the cast rounds a non-negative reading to the nearest whole
                // mode, because the cast to ushort truncates: 3.6 becomes 4.1 and then 4, while
                // 3.4 becomes 3.9 and then 3.
                this.currentWeldMode = (ushort)(this.weldMode.value + 0.5);
            }
            catch
            {
                // Return if setup fails since nothing else can be set up.
                return false;
            }

            // The workpoint is built for the current group schedule, given the weld mode, and has
            // its values read before its decimal places are copied to the form controller.
            this.workpoint = new ObserverWorkpoint(obmod, this.currentGroupSchedule);
            this.workpoint.UpdateInfo(this.currentWeldMode);
            this.workpoint.UpdateValues();
            this.formController.DecimalPlaces.Workpoint = this.workpoint.decimalPlaces;

            // The workpoint's units are remembered so that the wire-drive section below can decide
            // whether a separate set-WFS variable is created.
            this.wcWorkpointUnits = this.workpoint.units;

            // Trim and the four wave controls follow the same pattern: a weld controller attribute
            // for this group schedule in the Idle state, then UpdateInfo with the current weld
            // mode right after construction.
            this.trim = new ObserverControlVariable(
                obmod,
                obmod.WcObj,
                GARSAREX.ArcLink.Attributes.WeldController.TrimGroupSchedule,
                WeldSeqState.Idle,
                true,
                false,
                this.currentGroupSchedule);
            this.trim.UpdateInfo(this.currentWeldMode);

            this.waveControl1 = new ObserverControlVariable(
                    obmod,
                    obmod.WcObj,
                    GARSAREX.ArcLink.Attributes.WeldController.WaveControl1GroupSchedule,
                    WeldSeqState.Idle,
                    true,
                    false,
                    this.currentGroupSchedule);
            this.waveControl1.UpdateInfo(this.currentWeldMode);

            this.waveControl2 = new ObserverControlVariable(
                    obmod,
                    obmod.WcObj,
                    GARSAREX.ArcLink.Attributes.WeldController.WaveControl2GroupSchedule,
                    WeldSeqState.Idle,
                    true,
                    false,
                    this.currentGroupSchedule);
            this.waveControl2.UpdateInfo(this.currentWeldMode);

            this.waveControl3 = new ObserverControlVariable(
                    obmod,
                    obmod.WcObj,
                    GARSAREX.ArcLink.Attributes.WeldController.WaveControl3GroupSchedule,
                    WeldSeqState.Idle,
                    true,
                    false,
                    this.currentGroupSchedule);
            this.waveControl3.UpdateInfo(this.currentWeldMode);

            this.waveControl4 = new ObserverControlVariable(
                    obmod,
                    obmod.WcObj,
                    GARSAREX.ArcLink.Attributes.WeldController.WaveControl4GroupSchedule,
                    WeldSeqState.Idle,
                    true,
                    false,
                    this.currentGroupSchedule);
            this.waveControl4.UpdateInfo(this.currentWeldMode);

            // WS attributes do not exist when off line control is in effect
            this.preflowTime = new ObserverControlVariable(
                    obmod,
                    obmod.WsObj,
                    GARSAREX.ArcLink.Attributes.WeldSequencer.TimeStateFieldGroup,
                    WeldSeqState.PreflowRun,
                    false,
                    true,
                    this.currentGroupSchedule);
            // The three sequencer times read the same TimeStateFieldGroup attribute from WsObj;
            // the state passed in (PreflowRun, Burnback or Postflow) selects which time each one
            // represents. They are not wrapped in a try, so an exception here reaches the handlers
            // in UpdateWeldModeSettingsList and no rows are added.
            this.preflowTime.UpdateInfo(this.currentWeldMode);

            this.burnbackTime = new ObserverControlVariable(
                    obmod,
                    obmod.WsObj,
                    GARSAREX.ArcLink.Attributes.WeldSequencer.TimeStateFieldGroup,
                    WeldSeqState.Burnback,
                    false,
                    true,
                    this.currentGroupSchedule);
            this.burnbackTime.UpdateInfo(this.currentWeldMode);

            this.postflowTime = new ObserverControlVariable(
                    obmod,
                    obmod.WsObj,
                    GARSAREX.ArcLink.Attributes.WeldSequencer.TimeStateFieldGroup,
                    WeldSeqState.Postflow,
                    false,
                    true,
                    this.currentGroupSchedule);
            this.postflowTime.UpdateInfo(this.currentWeldMode);

            // A negative wire drive index means none is configured for this group schedule. The
            // method then returns true with setWfs and strikeWfs still null, so no wire feed speed
            // rows appear.
            int wireDrive = this.formController.GetWireDrive(this.currentGroupSchedule);

            if (wireDrive < 0)
            {
                return true;
            }

            // When the workpoint itself is reported in ipm, setWfs is left null and no separate
            // set-WFS row is added.
            if (this.wcWorkpointUnits == Units.ipm)
            {
                this.setWfs = null;
            }
            else
            {
                // If constructing the set-WFS variable throws, setWfs keeps the null assigned
                // earlier, its row is omitted, and setup continues with the strike speed.
                try
                {
                    // WD attributes do not exist when off line control is in effect
                    this.setWfs = new ObserverControlVariable(
                        obmod,
                        wireDrive,
                        GARSAREX.ArcLink.Attributes.WireDrive.SetWFSAdjustable,
                        WeldSeqState.Idle,
                        false,
                        false,
                        this.currentGroupSchedule);
                    this.setWfs.UpdateInfo(this.currentWeldMode);
                }
                catch
                {
                }
            }

            // The strike speed reads the same SetWFSAdjustable attribute as setWfs but in the
            // Start state. It is created even when the workpoint is in ipm, and a failure here
            // only leaves strikeWfs null.
            try
            {
                // There is no adjustability display for this attribute, so no need to check ohcLevel.
                // WD attributes do not exist when off line control is in effect
                this.strikeWfs = new ObserverControlVariable(
                    obmod,
                    wireDrive,
                    GARSAREX.ArcLink.Attributes.WireDrive.SetWFSAdjustable,
                    WeldSeqState.Start,
                    false,
                    true,
                    this.currentGroupSchedule);
                this.strikeWfs.UpdateInfo(this.currentWeldMode);
            }
            catch
            {
            }

            // True only means the weld mode was read; any of the optional variables may still be
            // null, and PopulatePropertyListView checks each one.
            return true;
        }

        /// <summary>Construct a list item containing the requested strings.</summary>
        /// <param name="name1">First part of name.</param>
        /// <param name="name2">Second part of name.  Adds ' (name2)' after the first part.</param>
        /// <param name="units">Units to append to the name.</param>
        /// <param name="tag">Weld control variable or null.</param>
        /// <param name="subItem1">Optional subitem.</param>
        /// <param name="subItem2">Optional subitem.</param>
        /// <returns>List item.</returns>
        private ListViewItem ConstructListItem(
            string name1, 
            string name2,
            Units units,
            object tag,
            string subItem1,
            string subItem2)
        {
            // Items.Add puts the row at the end of the list with the "docprops" image key, so the
            // order of calls to this method is the order rows appear on screen.
            ListViewItem settingItem = this.listViewSettings.Items.Add(name1, "docprops");

            // Subitem styling is ignored unless UseItemStyleForSubItems is false; without this
            // line the bold value and green marker below would take the row's style.
            settingItem.UseItemStyleForSubItems = false;

            // Both subitems are added on every call, even when empty, so that SubItems[1] and
            // SubItems[2] exist for the styling below.
            settingItem.SubItems.Add(subItem1);
            settingItem.SubItems.Add(subItem2);

            // The value column is shown in bold and the marker column (for example "saved") in
            // green.
            settingItem.SubItems[1].Font = new Font(settingItem.Font, FontStyle.Bold);
            settingItem.SubItems[2].ForeColor = Color.Green;

            settingItem.Tag = tag;

            // Name parts are appended in a fixed order. For example, "Trim" with an edsName and
            // non-unitless units becomes "Trim (edsName) (localized units)". With an empty name2
            // and unitless units, the text stays just "Trim".
            if (name2 != string.Empty)
            {
                settingItem.Text = settingItem.Text + " (" + name2 + ")";
            }

            if (units != Units.unitless)
            {
                settingItem.Text = settingItem.Text + " (" + Localizer.GetLocalizedEnumString(units) + ")";
            }

            return settingItem;
        }

        /// <summary>
        /// Update the selection tabs: highlight the schedule that's stored to be on for the selected
        /// group; show or hide the Output On button, and switch to the actively-running group if configured to do so.
        /// </summary>
        private void UpdateGroupScheduleSelection(PowerWaveManagerObserverModule obmod)
        {
            // While schedule selection is disabled, nothing on the tabs or buttons is changed.
            if (this.disableScheduleSelection)
            {
                return;
            }

            // With the on/off button shown, the tab of the schedule stored as selected for this
            // group is marked with " [Active]" and the other tab is restored to its plain title.
            if (this.chkShowOnButton.Checked)
            {
                string onText = " [Active]";

                // The tab with schedule B (index 1) has [Active] text appended to its name if scheduleB is selected
                int activeScheduleIndex = this.formController.WeldScheduleSelect[this.selectedGroupIndex] ? 1 : 0;

                // activeScheduleIndex is 1 when WeldScheduleSelect flags schedule B for the
                // selected group and 0 otherwise. Tab index 0 is therefore treated as schedule A
                // and index 1 as schedule B.
                for (int index = 0; index < this.tabControl_groupScheduleSelection.TabPages.Count; ++index)
                {
                    TabPage page = this.tabControl_groupScheduleSelection.TabPages[index];
                    GroupSchedule gs = (GroupSchedule)page.Tag;
                    string gsTitle = gs.ToString();

                    // The Contains check keeps the suffix from being appended again on repeated
                    // refreshes. On other tabs, a text length differing from the schedule's own
                    // title means a suffix was added earlier, so the plain title is restored.
                    if (index == activeScheduleIndex)
                    {
                        if (!page.Text.Contains(onText))
                        {
                            page.Text = gsTitle + onText;
                        }
                    }
                    else if (page.Text.Length != gsTitle.Length)
                    {
                        // Delete active indicator from the other tab
                        page.Text = gsTitle;
                    }
                }
                
                // Hide the button if the active tab is the selected tab
                this.btnMakeActive.Visible = this.tabControl_groupScheduleSelection.SelectedIndex != activeScheduleIndex;
                // With the button shown, the group selector is visible as soon as one group exists
                // but enabled only with two or more. For example, a single group shows a disabled
                // combo, while the other branch hides it in that case.
                this.lblGroupSelect.Visible = this.comboGroupSelect.Visible = this.comboGroupSelect.Items.Count > 0;
                this.comboGroupSelect.Enabled = this.comboGroupSelect.Items.Count > 1;
            }
            else
            {
                // Don't accidently send messages
                this.btnMakeActive.Visible = this.btnMakeActive.Enabled = false;

                // With the button option off, the make-active button is hidden and disabled, and
                // every tab is reset to its plain title in case a marker was left from before.
                for (int index = 0; index < this.tabControl_groupScheduleSelection.TabPages.Count; ++index)
                {
                    TabPage page = this.tabControl_groupScheduleSelection.TabPages[index];
                    GroupSchedule gs = (GroupSchedule)page.Tag;
                    string gsTitle = gs.ToString();

                    // Delete active indicator from the page just in case
                    if (page.Text.Length != gsTitle.Length)
                    {
                        page.Text = gsTitle;
                    }
                }

                this.lblGroupSelect.Visible = this.comboGroupSelect.Visible = this.comboGroupSelect.Items.Count > 1;
                this.comboGroupSelect.Enabled = this.comboGroupSelect.Items.Count > 1;
            }
        }

        /// <summary>
        /// Enable the output buttons while the control key is pressed.
        /// </summary>
        private void ObserverForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Holding Ctrl enables both output buttons and releasing it disables them again in
            // ObserverForm_KeyUp, so a click takes effect only while Ctrl is held down.
            if (e.KeyCode == Keys.ControlKey)
            {
                this.btnOutputOn.Enabled = true;
                this.btnMakeActive.Enabled = true;
            }

            // Show the chart span selection on the settings tab
            if (e.Control == true && e.Alt == true && e.Shift == true && e.KeyCode == Keys.F2)
            {
                if (this.tabControl1.SelectedTab == this.tabSettings)
                {
                    // Ctrl+Alt+Shift+F2 reveals the chart span selector, but only on the settings
                    // tab. It is prefilled with startScroll rounded to the nearest integer, so
                    // 12.7 shows as 13.
                    this.cb_ChartSpan.Text = Convert.ToInt32(startScroll).ToString();
                    this.cb_ChartSpan.Visible = this.cb_ChartSpan.Enabled =
                        this.lb_ChartSpan.Visible = this.lb_ChartSpan.Enabled = true;
                }
            }
        }

        private void cb_ChartSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen item goes through Convert.ToDecimal into startScroll as a float, and the
            // selector and its label are hidden again until the key combination is pressed once
            // more.
            startScroll = (float)Convert.ToDecimal(this.cb_ChartSpan.SelectedItem);
            this.cb_ChartSpan.Visible = this.cb_ChartSpan.Enabled = 
                this.lb_ChartSpan.Visible = this.lb_ChartSpan.Enabled = false;
        }

        private void ObserverForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Disabling on release undoes ObserverForm_KeyDown, so the buttons return to the state
            // that needs Ctrl to be held.
            if (e.KeyCode == Keys.ControlKey)
            {
                this.btnOutputOn.Enabled = false;
                this.btnMakeActive.Enabled = false;
            }
        }

        /// <summary>
        /// Turn the presently active group on or off, based on its schedule
        /// </summary>
        private void btnOutputOn_Click(object sender, EventArgs e)
        {
            // With no module there is no sequencer to toggle, so the click does nothing.
            if (this.moduleList.Count == 0)
            {
                return;
            }

            try
            {
                PowerWaveManagerObserverModule activeModule = this.moduleList[0];

                bool state = false;

                // activeGroup is treated as one-based, with 0 meaning no active group. For
                // example, activeGroup 2 gives index 1, while 0 falls back to the selected group's
                // index. The same rule is used in btnMakeActive_Click and
                // InitializeOutputButtonState.
                int active = this.activeGroup > 0 ? this.activeGroup - 1 : this.selectedGroupIndex;
                state = ReadWeldSequencer.GetGroupTrigger(activeModule.WsObj, active);

                // The trigger is read and the opposite value written, so one click toggles the
                // group's output; a failed read or write goes to the handlers below without
                // writing anything further.
                WriteWeldSequencer.SetGroupTrigger(activeModule.WsObj, active, !state);
            }
            catch (ServerException exc)
            {
                OnServerException(exc);
            }
            catch (ArcLinkError exc)
            {
                OnArclinkError(exc);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }
        
        /// <summary>
        /// Make the selected schedule the active one for the active group
        /// </summary>
        private void btnMakeActive_Click(object sender, EventArgs e)
        {
            if (moduleList.Count == 0)
            {
                return;
            }

            try
            {
            PowerWaveManagerObserverModule activeModule = this.moduleList[0];

            int active = this.activeGroup > 0 ? this.activeGroup - 1 : this.selectedGroupIndex;
            // A true result means schedule B is currently the active schedule for the group in the
            // sequencer.
            bool scheduleBActive = ReadWeldSequencer.GetGroupScheduleSelect(activeModule.WsObj, active);

            // Don't send the value unless it's necessary
            if ((this.selectedScheduleIndex == 0) == scheduleBActive)
            {
                // A write happens only when the selected tab and the sequencer disagree. Selected
                // tab 0 with B active gives true == true, so false is written and A becomes
                // active. Selected tab 1 with B active gives false == true, so nothing is sent.
                WriteWeldSequencer.SetGroupScheduleSelect(
                    activeModule.WsObj,
                    active,
                    !scheduleBActive);
            }
            }
            catch (ServerException exc)
            {
                OnServerException(exc);
            }
            catch (ArcLinkError exc)
            {
                OnArclinkError(exc);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }

        private void panelCharts_Resize(object sender, EventArgs e)
        {
            // Table rows 0 to 6 are matched to the charts in the order A, V, W, S, G, TE, motor
            // amperage, so the row indexes below rely on that layout.
            int visibleCharts = 0;
            if (chartA.Visible) { visibleCharts++; }
            if (chartV.Visible) { visibleCharts++; }
            if (chartW.Visible) { visibleCharts++; }
            if (chartS.Visible) { visibleCharts++; }
            if (chartG.Visible) { visibleCharts++; }
            if (chartTE.Visible) { visibleCharts++; }
            if (chartMotorAmperage.Visible) { visibleCharts++; }

            // With no chart visible, the row styles are left exactly as they were.
            if (visibleCharts == 0) { return; }

            float percent = 0;
            if (visibleCharts > 0)
            {
                // Visible charts share the height equally; with 3 visible, each row gets 33.33
                // percent.
                percent = 100f / visibleCharts;
            }

            if (chartA.Visible)
            {
                tableLayoutPanelCharts.RowStyles[0].SizeType = SizeType.Percent;
                tableLayoutPanelCharts.RowStyles[0].Height = percent;
            }
            else
            {
                // A hidden chart's row is switched to an absolute height of 0 so that it takes no
                // space from the percentage rows.
                tableLayoutPanelCharts.RowStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanelCharts.RowStyles[0].Height = 0;
            }

            if (chartV.Visible)
            {
                tableLayoutPanelCharts.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutPanelCharts.RowStyles[1].Height = percent;
            }
            else
            {
                tableLayoutPanelCharts.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanelCharts.RowStyles[1].Height = 0;
            }

            if (chartW.Visible)
            {
                tableLayoutPanelCharts.RowStyles[2].SizeType = SizeType.Percent;
                tableLayoutPanelCharts.RowStyles[2].Height = percent;

            }
            else
            {
                tableLayoutPanelCharts.RowStyles[2].SizeType = SizeType.Absolute;
                tableLayoutPanelCharts.RowStyles[2].Height = 0;
            }

            if (chartS.Visible)
            {
                tableLayoutPanelCharts.RowStyles[3].SizeType = SizeType.Percent;
                tableLayoutPanelCharts.RowStyles[3].Height = percent;
            }
            else
            {
                tableLayoutPanelCharts.RowStyles[3].SizeType = SizeType.Absolute;
                tableLayoutPanelCharts.RowStyles[3].Height = 0;
            }

            if (chartG.Visible)
            {
                tableLayoutPanelCharts.RowStyles[4].SizeType = SizeType.Percent;
                tableLayoutPanelCharts.RowStyles[4].Height = percent;
            }
            else
            {
                tableLayoutPanelCharts.RowStyles[4].SizeType = SizeType.Absolute;
                tableLayoutPanelCharts.RowStyles[4].Height = 0;
            }

            if (chartTE.Visible)
            {
                tableLayoutPanelCharts.RowStyles[5].SizeType = SizeType.Percent;
                tableLayoutPanelCharts.RowStyles[5].Height = percent;
            }
            else
            {
                tableLayoutPanelCharts.RowStyles[5].SizeType = SizeType.Absolute;
                tableLayoutPanelCharts.RowStyles[5].Height = 0;
            }

            if (chartMotorAmperage.Visible)
            {
                tableLayoutPanelCharts.RowStyles[6].SizeType = SizeType.Percent;
                tableLayoutPanelCharts.RowStyles[6].Height = percent;
            }
            else
            {
                tableLayoutPanelCharts.RowStyles[6].SizeType = SizeType.Absolute;
                tableLayoutPanelCharts.RowStyles[6].Height = 0;
            }
        }

        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            // The chart rows are recalculated only when the charts tab is the selected one.
            if (this.tabControl1.SelectedTab == this.tabCharts)
            {
                panelCharts_Resize(null, null);
            }
        }

        private void chkChartVis_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any visibility checkbox reapplies the whole set of chart settings, including the row
            // layout.
            ApplyNewSettings();
        }

        private void chkShowOnButton_CheckedChanged(object sender, EventArgs e)
        {
            // InitializeOutputButtonState returns at once when the button is hidden, so its text
            // is refreshed from the device only when the button is being shown.
            this.btnOutputOn.Visible = this.chkShowOnButton.Checked;
            InitializeOutputButtonState();
        }

        private void lstStateFanout_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // ApplyStateFanout sets Tag to a non-null value while it changes Checked in code.
            // Without this guard, each change would rebuild stateFanout from a list that is only
            // partly updated.
            if (this.listViewStateFanout.Tag != null)
            {
                // We're applying saved settings, so don't save the half-initialized state
                return;
            }

            // The mask is rebuilt from scratch, with bit i taken from item i. For example,
            // checking items 0 and 2 gives 1 | 4 = 5.
            this.stateFanout = 0;
            for (int i = 0; i < this.listViewStateFanout.Items.Count; ++ i)
            {
                if (this.listViewStateFanout.Items[i].Checked)
                {
                    this.stateFanout |= (WeldSeqStateMask)(1 << i);
                }
            }
        }

        /// <summary>
        /// Restore user settings from the registry, whether they relate to item display
        /// on the window or the points of interest at which to capture summary graph data.
        /// </summary>
        private void RestoreChartSettingsFromRegistry()
        {
            try
            {
                // If reading or applying a saved value throws, the error is only logged. Values
                // assigned before the failure stay in place, and the TrueEnergy handling and the
                // apply calls below still run.
                ObserverSettings settings = this.formController.RestoreSettings();
                this.chkChartAVis.Checked = settings.ShowAmpsChart;
                this.chkChartVVis.Checked = settings.ShowVoltageChart;
                this.chkChartWVis.Checked = settings.ShowWFSChart;
                this.chkChartSVis.Checked = settings.ShowWeldScoreChart;
                this.chkChartGVis.Checked = settings.ShowGSFChart;
                this.chkShowOnButton.Checked = settings.ShowOnOffButton;
                this.stateFanout = (WeldSeqStateMask)settings.Fanout;
                this.panelSettings.Height = settings.Height;
                this.chkChartTEVis.Checked = settings.ShowTEChart;
                this.chkChartMotorAmperageVis.Checked = settings.ShowMotorAmperage;
            }
            catch (Exception exc)
            {
                Program.Log(exc);
            }

            // Don't show what we don't know
            if (GARSAREXHelper.IsTrueEnergy)
            {
                // In TrueEnergy mode the WFS, weld score and GSF charts and the on/off button are
                // forced off and locked, and the settings and right panels are hidden. This
                // overrides whatever the saved settings held.
                this.chkChartWVis.Checked = false;
                this.chkChartWVis.Enabled = false;
                this.chkChartSVis.Checked = false;
                this.chkChartSVis.Enabled = false;
                this.chkChartGVis.Checked = false;
                this.chkChartGVis.Enabled = false;
                this.chkShowOnButton.Checked = false;
                this.chkShowOnButton.Enabled = false;
                this.panelSettings.Visible = false;
                this.panelRight.Visible = false;
            }
            else
            {
                // Outside TrueEnergy these controls are re-enabled and the panels shown, undoing
                // any earlier TrueEnergy lockout.
                this.chkChartWVis.Enabled = true;
                this.chkChartSVis.Enabled = true;
                this.chkChartGVis.Enabled = true;
                this.chkShowOnButton.Enabled = true;
                this.panelSettings.Visible = true;
                this.panelRight.Visible = true;
            }

            // Chart visibility is applied first, then the fanout checkboxes, then the output
            // button text, which depends on the on/off checkbox restored above.
            this.ApplyNewSettings();
            this.ApplyStateFanout();
            this.InitializeOutputButtonState();
        }
        
        private void ApplyNewSettings()
        {
            // Each chart's visibility follows its checkbox. The weld output list selection is then
            // updated and the rows are resized so hidden charts take no space.
            this.chartA.Visible = this.chkChartAVis.Checked;
            this.chartV.Visible = this.chkChartVVis.Checked;
            this.chartW.Visible = this.chkChartWVis.Checked;
            this.chartS.Visible = this.chkChartSVis.Checked;
            this.chartG.Visible = this.chkChartGVis.Checked;
            this.chartTE.Visible = this.chkChartTEVis.Checked;
            this.chartMotorAmperage.Visible = this.chkChartMotorAmperageVis.Checked;
            SelectWeldOutputListItems();

            this.panelCharts_Resize(null, null);
        }

        private void ApplyStateFanout()
        {
            // A non-null Tag makes lstStateFanout_ItemChecked ignore the events raised by the
            // assignments below. It is cleared afterward so that user clicks update stateFanout
            // again. For example, stateFanout 5 checks items 0 and 2.
            this.listViewStateFanout.Tag = 1;
            for (int i = 0; i < this.listViewStateFanout.Items.Count; ++i)
            {
                this.listViewStateFanout.Items[i].Checked = ((int)this.stateFanout & (1 << i)) != 0;
            }
            this.listViewStateFanout.Tag = null;
        }

        private void InitializeOutputButtonState()
        {
            // The button text is refreshed only when the button is visible, a module exists, and
            // that module is not null.
            if (!this.btnOutputOn.Visible)
            {
                return;
            }

            if (this.moduleList.Count == 0)
            {
                return;
            }

            PowerWaveManagerObserverModule obmod = this.moduleList[0];

            if (obmod == null)
            {
                return;
            }

            int group = this.activeGroup > 0 ? this.activeGroup - 1 : this.selectedGroupIndex;
            bool state = ReadWeldSequencer.GetGroupTrigger(obmod.WsObj, group);

            // While the group's trigger is on, the button offers to turn output off.
            if (state)
            {
                this.btnOutputOn.Text = Localizer.GetLocalizedUIString("msg_TurnOutputOff");
            }
            else
            {
                // The plain "turn on" text is used when a group is active, or when the module has
                // exactly one wire drive and no dual feeder module. Otherwise the target
                // schedule's name is appended.
                if (activeGroup > 0 || (obmod.WdObj.Count == 1 && !this.formController.HasDualFeederModule()))
                {
                    this.btnOutputOn.Text = Localizer.GetLocalizedUIString("msg_TurnOutputOn");
                }
                else
                {
                    int scheduleBSelected = this.formController.WeldScheduleSelect[group] ? 1 : 0;
                    // The schedule value is group * 2 plus 1 for schedule B. For example, group
                    // index 1 with B selected gives 3, which is cast to GroupSchedule and shown
                    // through its ToString.
                    GroupSchedule activeGroupSchedule = (GroupSchedule)((group * 2) + scheduleBSelected);
                    this.btnOutputOn.Text = Localizer.GetLocalizedUIString("msg_TurnOutputOn") + " " + activeGroupSchedule.ToString();
                }
            }
        }

        private void SaveSettings()
        {
            // Nothing is saved in TrueEnergy mode, so the values forced off there never overwrite
            // the user's stored choices.
            if (GARSAREXHelper.IsTrueEnergy)
            {
                return;
            }

            try
            {
                // Validate height settings
                int settingsHeight = panelSettings.Height;
                // The panel height is clamped to the range MinSettingsHeight to MaxSettingsHeight
                // before saving. A panel dragged below the minimum is stored as the minimum, and
                // one above the maximum as the maximum.
                if (settingsHeight < MinSettingsHeight) { settingsHeight = MinSettingsHeight; }
                else if (settingsHeight > MaxSettingsHeight) { settingsHeight = MaxSettingsHeight; }

                // These are the same fields RestoreChartSettingsFromRegistry reads back; the
                // fanout mask is stored as an int and cast back to WeldSeqStateMask on restore.
                ObserverSettings settings = new ObserverSettings
                {
                    ShowAmpsChart = this.chkChartAVis.Checked,
                    ShowVoltageChart = this.chkChartVVis.Checked,
                    ShowWFSChart = this.chkChartWVis.Checked,
                    ShowWeldScoreChart = this.chkChartSVis.Checked,
                    ShowGSFChart = this.chkChartGVis.Checked,
                    ShowTEChart = this.chkChartTEVis.Checked,
                    ShowMotorAmperage = this.chkChartMotorAmperageVis.Checked,
                    ShowOnOffButton = this.chkShowOnButton.Checked,
                    Fanout = (int)this.stateFanout,
                    Height = settingsHeight,
                };
                this.formController.SaveSettings(settings);
            }
            catch (Exception exc)
            {
                // A save failure is logged only; the user sees no error and the form keeps its
                // current settings.
                Program.Log(exc);
            }
        }
    }
}
