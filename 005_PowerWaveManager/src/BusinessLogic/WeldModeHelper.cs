/*
 * Builds a WinForms list of weld modes read from a weld controller object, one row per mode, with
 * sub-item columns for process, wire, gas, feeder wire-feed-speed limits and wave-control limits.
 * UpdateModes and UpdateProcessData both follow the same steps. They reset the capability flags,
 * cache the mode numbers and probe the controller through InitializeProperties. They then append
 * rows, mark the active mode, drop or resize columns the controller cannot fill, and scroll to the
 * active row. GetAttributeNameAndLimits formats scaled and optionally metric limit ranges, reading
 * the displayMetric field that each update sets first. UpdateModeDetails fills a second list for
 * the selected mode, and WriteListViewToCSV exports any ListView as quoted CSV.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;

using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;

using PowerWaveManager;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Keeps state between calls: the cached mode numbers, plus the capability flags and counters
    /// from the last update, which callers can read afterwards.
    /// </summary>
    public class WeldModeHelper
    {
        /// <summary>
        /// Mode numbers cached from the controller. They are fetched only when null or when an
        /// update is called with forceRefresh, so a call with a different obj reuses the old list
        /// unless refresh is forced.
        /// </summary>
        public List<ushort> modeNumbers;
        /// <summary>
        /// Category names indexed by category id. They are reread on every update and looked up
        /// only for ids below numberOfCategories.
        /// </summary>
        public List<string> listCategories;
        /// <summary>
        /// Count of rows in the last update with a non-blank process name, tallied only while
        /// SupportsProcessName is true. It decides whether the name column is sized to its content
        /// or to its header.
        /// </summary>
        public int numberOfModesWithProcessName;
        /// <summary>
        /// Set true by InitializeProperties when the category count can be read, and forced back to
        /// false when the extended-data probe fails. When false, the waveform column and its
        /// sub-items are removed after the rows are built.
        /// </summary>
        public bool supportsCategories;
        public int numberOfCategories;
        /// <summary>
        /// Count of rows with a non-empty category string, tallied only while supportsCategories is
        /// true. It chooses content or header sizing for the waveform column.
        /// </summary>
        public int numberOfModesWithCategories;
        /// <summary>
        /// After InitializeProperties this is the opposite of SupportsExtended: true only when the
        /// extended probe throws ArcLinkError.
        /// </summary>
        public bool SupportsProcessName { get; set; }
        /// <summary>
        /// True when the extended procedure read works for the first mode. In that case every mode
        /// is read with the extended call, and wire type text comes from the controller's
        /// description rather than the localized enum.
        /// </summary>
        public bool SupportsExtended { get; set; }

        /// <summary>
        /// Size of the favorites bit buffer in bytes. 128 bytes give 1024 bits, one per mode number
        /// 0 to 1023, which is the range IsFavorite can read from the default buffer.
        /// </summary>
        private const ushort WeldLength = 128;
        /// <summary>
        /// Set at the start of each update from the UI unit setting, falling back to the user
        /// preference when that setting is null. GetAttributeNameAndLimits reads it, so a direct
        /// call made before any update sees false.
        /// </summary>
        private bool displayMetric; //Used to hold metric for function scope.


        /// <summary>
        /// Shorter overload that passes local null headers for the feeder, trim and wave-control
        /// columns, so those columns are skipped. The locals are discarded afterwards.
        /// </summary>
        public void UpdateModes(int obj, ushort weldMode, System.Drawing.Font font,
            ref GarroRix.ListViewDblBuf listModes,
            ref ColumnHeader procNameHeader,
            ref ColumnHeader procTypeHeader,
            ref ColumnHeader procDescHeader,
            ref ColumnHeader procWaveformHeader,

            ref ColumnHeader wireSizeHeader,
            ref ColumnHeader wireTypeHeader,
            ref ColumnHeader gasTypeHeader,
            ref ColumnHeader gasDescHeader,
            bool forceRefresh = false,
            int weldModeSubItemIndex = 0,
            bool supportsFavorites = false,
            bool hideTestModes = false)
        {
            ColumnHeader feeder1WFSLimitsHeader = null;
            ColumnHeader feeder2WFSLimitsHeader = null;
            ColumnHeader feeder3WFSLimitsHeader = null;
            ColumnHeader feeder4WFSLimitsHeader = null;
            ColumnHeader trimHeader = null;
            ColumnHeader waveControl1Header = null;
            ColumnHeader waveControl2Header = null;
            ColumnHeader waveControl3Header = null;
            ColumnHeader waveControl4Header = null;

            UpdateModes(obj, weldMode, font, ref listModes, ref procNameHeader, ref procTypeHeader, ref procDescHeader,
                ref procWaveformHeader, ref wireSizeHeader, ref wireTypeHeader, ref gasTypeHeader, ref gasDescHeader,
                ref feeder1WFSLimitsHeader, ref feeder2WFSLimitsHeader, ref feeder3WFSLimitsHeader, ref feeder4WFSLimitsHeader, ref trimHeader,
                ref waveControl1Header, ref waveControl2Header, ref waveControl3Header, ref waveControl4Header,
                forceRefresh, weldModeSubItemIndex, supportsFavorites, hideTestModes);
        }

        /// <summary>
        /// Appends one ListViewItem per cached mode to listModes and does not clear the list first,
        /// so callers wanting a fresh list must clear it themselves. A sub-item is added only for a
        /// header that is non-null and still in a list (Index &gt; -1). Sub-items are positional,
        /// so the fixed order of the Add calls below decides which column each value lands in.
        /// </summary>
        public void UpdateModes(int obj, ushort weldMode, System.Drawing.Font font,
            ref GarroRix.ListViewDblBuf listModes,
            ref ColumnHeader procNameHeader,
            ref ColumnHeader procTypeHeader,
            ref ColumnHeader procDescHeader,
            ref ColumnHeader procWaveformHeader,

            ref ColumnHeader wireSizeHeader,
            ref ColumnHeader wireTypeHeader,
            ref ColumnHeader gasTypeHeader,
            ref ColumnHeader gasDescHeader,
            ref ColumnHeader feeder1WFSLimitsHeader,
            ref ColumnHeader feeder2WFSLimitsHeader,
            ref ColumnHeader feeder3WFSLimitsHeader,
            ref ColumnHeader feeder4WFSLimitsHeader,
            ref ColumnHeader trimHeader,
            ref ColumnHeader waveControl1Header,
            ref ColumnHeader waveControl2Header,
            ref ColumnHeader waveControl3Header,
            ref ColumnHeader waveControl4Header,
            bool forceRefresh = false,
            int weldModeSubItemIndex = 0,
            bool supportsFavorites = false,
            bool hideTestModes = false)
        {

            // UISetForMetricUnits returns a nullable bool; when it is null, the stored user
            // preference decides metric display for this call and for later limit formatting.
            displayMetric = GARSAREXHelpers.GARSAREXHelper.UISetForMetricUnits() ?? PreferencesForm.UserPreferenceIsConvertToMetric;
            // Flags and counters are cleared before the obj check, so an obj of -1 returns with
            // every capability reported off and the list untouched.
            SupportsExtended = false; //reset this to look it up again
            supportsCategories = false;
            numberOfCategories = 0;
            numberOfModesWithCategories = 0;
            SupportsProcessName = false;
            numberOfModesWithProcessName = 0;
            if (obj == -1) { return; }

            if ((modeNumbers == null) | forceRefresh)
            {
                // The mode list comes from the controller and is kept in the field for later
                // calls.
                modeNumbers = GARSAREXHelpers.ReadWeldController.GetWeldModeNumbers(obj);
            }
            // Must run after modeNumbers is set, because it probes the first mode number to choose
            // between the extended and basic procedure reads.
            InitializeProperties(obj);

            // Category names are reread on every call, unlike modeNumbers.
            listCategories = GARSAREXHelpers.ReadWeldController.GetCategories(obj);

            numberOfModesWithProcessName = 0;
            numberOfModesWithCategories = 0;
            // Default all-zero buffer, so every mode reads as not a favorite when favorites are
            // off or the read throws; the empty catch keeps that default.
            var favorites = new byte[WeldLength];
            if (supportsFavorites)
            {
                try { favorites = GARSAREXHelpers.Action.GetFavoritesID(obj); }
                catch { }
            }

            // Wire drive object ids in list order. Position 0 feeds the first feeder column,
            // position 1 the second, and so on.
            List<int> wdObjIds = GARSAREXHelpers.GARSAREXHelper.GetObjectIdList(new List<ObjectClass>() { ObjectClass.WireDrive, ObjectClass.WireDrive3 });

            foreach (ushort item in modeNumbers)
            {
                // Uses the extended read when the probe succeeded and the basic read otherwise;
                // both yield WeldProcedureDataExtended.
                WeldProcedureDataExtended weldData = SupportsExtended ? GARSAREXHelpers.ReadWeldController.GetExtendedWeldProcedureData(obj, item) : GARSAREXHelpers.ReadWeldController.GetWeldProcedureData(obj, item);
                // A row is kept when neither supportsFavorites nor hideTestModes is set, or when
                // the mode descriptor lacks the IsWeldTestMode bit. Setting either flag therefore
                // hides test modes.
                if (!(supportsFavorites | hideTestModes) || (((int)(weldData.modeDescriptor & WeldModeDescriptor.IsWeldTestMode)) != (int)WeldModeDescriptor.IsWeldTestMode))
                {
                    // With UseItemStyleForSubItems false, each sub-item can carry its own font and
                    // back color, which the bold first cell and the row striping below rely on.
                    ListViewItem lvi = new ListViewItem() { UseItemStyleForSubItems = false, Text = item.ToString() };

                    //Build the category string even if we don't need it - it's pretty fast.
                    string categories = string.Empty;
                    // Appends each known category name followed by a comma and a newline. The
                    // LastIndexOf cut then removes the last comma and the newline after it.
                    // Example: ids {0,2} with names A, B, C and numberOfCategories 3 give
                    // "A,\nC,\n", trimmed to "A,\nC". Ids at or above numberOfCategories are
                    // skipped, so when categories are unsupported (count 0) the string stays
                    // empty.
                    foreach (ushort entry in weldData.categoryID)
                    {
                        if (entry < numberOfCategories)
                        {
                            categories += listCategories[entry];
                            if (categories.Length > 0) { categories += "," + Environment.NewLine; }
                        }
                    }
                    int e = categories.LastIndexOf(',');
                    if (e >= 0) { categories = categories.Substring(0, e); }

                    if ((procTypeHeader != null) && (procTypeHeader.Index > -1))
                    {
                        lvi.SubItems.Add(GARSAREX.Localizer.GetLocalizedEnumString((WeldProcessType)weldData.processType));
                    }

                    if ((wireTypeHeader != null) && (wireTypeHeader.Index > -1))
                    {
                        // With extended data, the controller supplies the wire type text;
                        // otherwise the wireType enum value is localized.
                        string wireDescription = SupportsExtended ? weldData.wireTypeDescr : GARSAREX.Localizer.GetLocalizedEnumString(weldData.wireType);
                        lvi.SubItems.Add(wireDescription);
                    }

                    if ((wireSizeHeader != null) && (wireSizeHeader.Index > -1))
                    {
                        lvi.SubItems.Add(GARSAREX.Localizer.GetLocalizedEnumString(weldData.wireSize));
                    }

                    if ((procWaveformHeader != null) && (procWaveformHeader.Index > -1))
                    {
                        lvi.SubItems.Add(GARSAREX.Localizer.GetLocalizedEnumString(categories));
                    }
                    // Counted whether or not the waveform column is shown, so the tally reflects
                    // controller data, not the column layout.
                    if (supportsCategories && !string.IsNullOrEmpty(categories.Trim()))
                    {
                        numberOfModesWithCategories++;
                    }

                    // The process name sub-item is added here even when names later prove
                    // unsupported; in that case the column and these sub-items are removed after
                    // the loop.
                    if ((procNameHeader != null) && (procNameHeader.Index > -1))
                    {
                        lvi.SubItems.Add(weldData.processName);
                    }
                    // Tallied only when process names are supported. processName must be non-null
                    // here, since Trim is called on it.
                    if (SupportsProcessName && !string.IsNullOrEmpty(weldData.processName.Trim()))
                    {
                        numberOfModesWithProcessName++;
                    };

                    if ((procDescHeader != null) && (procDescHeader.Index > -1))
                    {
                        lvi.SubItems.Add(weldData.processDescr);
                    }

                    if ((gasTypeHeader != null) && (gasTypeHeader.Index > -1))
                    {
                        lvi.SubItems.Add(GARSAREX.Localizer.GetLocalizedEnumString(weldData.gasType));
                    }

                    if ((gasDescHeader != null) && (gasDescHeader.Index > -1))
                    {
                        lvi.SubItems.Add(weldData.gasDescr);
                    }

                    // Feeder limits pass the wire drive id, so the WFS upper bound can be capped
                    // by that drive's limit; the attribute name output is discarded.
                    if ((wdObjIds.Count >= 1) && (feeder1WFSLimitsHeader != null) && (feeder1WFSLimitsHeader.Index > -1))
                    {
                        GetAttributeNameAndLimits(obj, item, WeldController.WFS, out _, out string feeder1Limits, wdObjIds[0]);
                        lvi.SubItems.Add(feeder1Limits);
                    }

                    // When there are fewer wire drives than this column needs, an empty sub-item
                    // keeps the following values in their columns.
                    if ((feeder2WFSLimitsHeader != null) && (feeder2WFSLimitsHeader.Index > -1))
                    {
                        if (wdObjIds.Count >= 2)
                        {
                            GetAttributeNameAndLimits(obj, item, WeldController.WFS, out _, out string feeder2Limits, wdObjIds[1]);
                            lvi.SubItems.Add(feeder2Limits);
                        }
                        else { lvi.SubItems.Add(string.Empty); }
                    }

                    if ((feeder3WFSLimitsHeader != null) && (feeder3WFSLimitsHeader.Index > -1))
                    {
                        if (wdObjIds.Count >= 3)
                        {
                            GetAttributeNameAndLimits(obj, item, WeldController.WFS, out _, out string feeder3Limits, wdObjIds[2]);
                            lvi.SubItems.Add(feeder3Limits);
                        }
                        else { lvi.SubItems.Add(string.Empty); }
                    }

                    if ((feeder4WFSLimitsHeader != null) && (feeder4WFSLimitsHeader.Index > -1))
                    {
                        if (wdObjIds.Count >= 4)
                        {
                            GetAttributeNameAndLimits(obj, item, WeldController.WFS, out _, out string feeder4Limits, wdObjIds[3]);
                            lvi.SubItems.Add(feeder4Limits);
                        }
                        else { lvi.SubItems.Add(string.Empty); }
                    }


                    // Each wave-control cell holds the trim's name and its limit range. Any
                    // exception while reading it leaves an empty cell, so later columns keep their
                    // positions.
                    if ((waveControl1Header != null) && (waveControl1Header.Index > -1))
                    {
                        try
                        {
                            GetAttributeNameAndLimits(obj, item, WeldController.Trim1, out string trim1Attribute, out string trim1Limits);
                            lvi.SubItems.Add(string.Format(trim1Attribute + " " + trim1Limits));
                        }
                        catch { lvi.SubItems.Add(string.Empty); }
                    }

                    if ((waveControl2Header != null) && (waveControl2Header.Index > -1))
                    {
                        try
                        {
                            GetAttributeNameAndLimits(obj, item, WeldController.Trim2, out string trim2Attribute, out string trim2Limits);
                            lvi.SubItems.Add(string.Format(trim2Attribute + "  " + trim2Limits));
                        }
                        catch { lvi.SubItems.Add(string.Empty); }
                    }

                    if ((waveControl3Header != null) && (waveControl3Header.Index > -1))
                    {
                        try
                        {
                            GetAttributeNameAndLimits(obj, item, WeldController.Trim3, out string trim3Attribute, out string trim3Limits);
                            lvi.SubItems.Add(string.Format(trim3Attribute + "  " + trim3Limits));
                        }
                        catch { lvi.SubItems.Add(string.Empty); }
                    }
                    if ((waveControl4Header != null) && (waveControl4Header.Index > -1))
                    {
                        try
                        {
                            GetAttributeNameAndLimits(obj, item, WeldController.Trim4, out string trim4Attribute, out string trim4Limits);
                            lvi.SubItems.Add(string.Format(trim4Attribute + "  " + trim4Limits));
                        }
                        catch { lvi.SubItems.Add(string.Empty); }
                    }


                    // Bold mode-number cell; this works only because UseItemStyleForSubItems is
                    // false.
                    lvi.SubItems[0].Font = new Font(font, System.Drawing.FontStyle.Bold);
                    lvi.ImageIndex = 1;
                    lvi.ImageKey = "settings";

                    if (supportsFavorites)
                    {
                        // Checked state is set from the mode's bit in the favorites buffer, and
                        // only when the list supports favorites.
                        lvi.Checked = IsFavorite(favorites, item);
                    }
                    // The mode descriptor flags travel with the row in Tag.
                    lvi.Tag = weldData.modeDescriptor;
                    listModes.Items.Add(lvi);


                    // Striping needs lvi.Index, which is only set once the item is in the list, so
                    // this loop must follow Items.Add. Even rows get the window color and odd rows
                    // the fixed color value.
                    for (int index = 0; index < lvi.SubItems.Count; index++)
                    {
                        lvi.SubItems[index].BackColor = lvi.Index % 2 == 0 ? SystemColors.Window : Color.FromArgb(0xEAEAEA);
                    }
                }
            }

            // A weldMode of 0 never marks a row, even when a row whose text matches exists.
            ListViewItem foundItem = listModes.FindItemWithText(weldMode.ToString());
            if (weldMode == 0) { foundItem = null; }
            int activeItemIndex = -1;
            if (foundItem != null)
            {
                // IndexOf gives the row's position, so its image and visibility can be set through
                // Items.
                activeItemIndex = listModes.Items.IndexOf(foundItem);
            }
            if (activeItemIndex > -1)
            {
                // ImageIndex 2 sets the active mode's row apart from the other rows.
                listModes.Items[activeItemIndex].ImageIndex = 2;
                listModes.Items[activeItemIndex].EnsureVisible(); //uses TopItem and ClientRectangle values to determine list bounds
            }

            // Without categories, the waveform column and its sub-item in every row are removed.
            // The index is read before Dispose because disposing takes the header out of the list.
            // With categories, the column is sized to content when at least one row had
            // categories, and to its header otherwise.
            if (!supportsCategories)
            {
                var i = procWaveformHeader?.Index ?? -1;
                if (procWaveformHeader != null && i > -1)
                {
                    // Removing sub-item i from each row keeps the remaining sub-items aligned with
                    // the remaining columns.
                    procWaveformHeader.Dispose();
                    foreach (object item in listModes.Items)
                    {
                        ((ListViewItem)item).SubItems.RemoveAt(i);
                    }
                }
            }
            else { procWaveformHeader?.AutoResize(numberOfModesWithCategories > 0 ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize); }

            // Removes the process name column in the same way, but the sub-item index is shifted
            // by weldModeSubItemIndex and checked against each row's sub-item count before
            // removal.
            if (!SupportsProcessName)
            {
                var i = procNameHeader?.Index ?? -1;
                if (i > -1)
                {
                    if (procNameHeader != null)
                    {
                        procNameHeader.Dispose();
                        foreach (ListViewItem item in listModes.Items)
                        {
                            // weldModeSubItemIndex offsets the column index into the row's
                            // sub-item list; with the default of 0, the two are equal.
                            int index = i - weldModeSubItemIndex;
                            if ((index < item.SubItems.Count) && (item.SubItems[index] != null))
                            {
                                item.SubItems.RemoveAt(index);
                            }
                        }
                    }
                }
            }
            else { procNameHeader?.AutoResize(numberOfModesWithProcessName > 0 ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize); }


            // Only visible columns (width above zero) are auto-sized, so zero-width columns stay
            // hidden.
            if (procTypeHeader?.Width > 0) { procTypeHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (wireTypeHeader?.Width > 0) { wireTypeHeader?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent); }
            if (wireSizeHeader?.Width > 0) { wireSizeHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (procDescHeader?.Width > 0) { procDescHeader?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent); }
            if (gasTypeHeader?.Width > 0) { gasTypeHeader?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent); }
            if (gasDescHeader?.Width > 0) { gasDescHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }

            if (feeder1WFSLimitsHeader?.Width > 0) { feeder1WFSLimitsHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (feeder2WFSLimitsHeader?.Width > 0) { feeder2WFSLimitsHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (feeder3WFSLimitsHeader?.Width > 0) { feeder3WFSLimitsHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (feeder4WFSLimitsHeader?.Width > 0) { feeder4WFSLimitsHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }

            if (waveControl1Header?.Width > 0) { waveControl1Header?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (waveControl2Header?.Width > 0) { waveControl2Header?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (waveControl3Header?.Width > 0) { waveControl3Header?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (waveControl4Header?.Width > 0) { waveControl4Header?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }

            // The last column is stretched to fill the list. The active row is then found again by
            // text and scrolled into view after the column changes; weldMode 0 again means no
            // selection.
            listModes.ExtendLastColumn();
            foundItem = listModes.FindItemWithText(weldMode.ToString());
            if (weldMode == 0) { foundItem = null; }
            if (foundItem != null) { listModes.EnsureVisible(foundItem.Index); }
        }


        #region ReadController Data Update for IPC7 Simplified menu

        /// <summary>
        /// Short overload of UpdateProcessData, with the same null-header handling as the short
        /// UpdateModes overload.
        /// </summary>
        public void UpdateProcessData(int obj, WeldProcessType? processType, ushort weldMode, System.Drawing.Font font,
                ref GarroRix.ListViewDblBuf listModes,
                ref ColumnHeader procNameHeader,
                ref ColumnHeader procTypeHeader,
                ref ColumnHeader procDescHeader,
                ref ColumnHeader procWaveformHeader,

                ref ColumnHeader wireSizeHeader,
                ref ColumnHeader wireTypeHeader,
                ref ColumnHeader gasTypeHeader,
                ref ColumnHeader gasDescHeader,
                bool forceRefresh = false,
                int weldModeSubItemIndex = 0,
                bool supportsFavorites = false,
                bool hideTestModes = false)
        {
            ColumnHeader feeder1WFSLimitsHeader = null;
            ColumnHeader feeder2WFSLimitsHeader = null;
            ColumnHeader feeder3WFSLimitsHeader = null;
            ColumnHeader feeder4WFSLimitsHeader = null;
            ColumnHeader trimHeader = null;
            ColumnHeader waveControl1Header = null;
            ColumnHeader waveControl2Header = null;
            ColumnHeader waveControl3Header = null;
            ColumnHeader waveControl4Header = null;

            UpdateProcessData(obj, processType, weldMode, font, ref listModes,
                ref procNameHeader, ref procTypeHeader, ref procDescHeader,
                ref procWaveformHeader, ref wireSizeHeader, ref wireTypeHeader,
                ref gasTypeHeader, ref gasDescHeader,
                ref feeder1WFSLimitsHeader, ref feeder2WFSLimitsHeader, ref feeder3WFSLimitsHeader, ref feeder4WFSLimitsHeader, ref trimHeader,
                ref waveControl1Header, ref waveControl2Header, ref waveControl3Header, ref waveControl4Header,
                forceRefresh, weldModeSubItemIndex, supportsFavorites, hideTestModes);
        }

        /// <summary>
        /// Variant of UpdateModes that takes its rows from the gas-mix map built by
        /// FlexibleWeldTableSearchRequest, so only modes in that map are listed, in the map's
        /// enumeration order. modeNumbers is still loaded because InitializeProperties probes its
        /// first entry. A non-null processType keeps only modes whose process type matches it. The
        /// gas column shows the mapped gas-mix text, or the localized gas enum for entries marked
        /// "Legacy".
        /// </summary>
        public void UpdateProcessData(int obj, WeldProcessType? processType, ushort weldMode, System.Drawing.Font font,
            ref GarroRix.ListViewDblBuf listModes,
            ref ColumnHeader procNameHeader,
            ref ColumnHeader procTypeHeader,
            ref ColumnHeader procDescHeader,
            ref ColumnHeader procWaveformHeader,

            ref ColumnHeader wireSizeHeader,
            ref ColumnHeader wireTypeHeader,
            ref ColumnHeader gasTypeHeader,
            ref ColumnHeader gasDescHeader,
            ref ColumnHeader feeder1WFSLimitsHeader,
            ref ColumnHeader feeder2WFSLimitsHeader,
            ref ColumnHeader feeder3WFSLimitsHeader,
            ref ColumnHeader feeder4WFSLimitsHeader,
            ref ColumnHeader trimHeader,
            ref ColumnHeader waveControl1Header,
            ref ColumnHeader waveControl2Header,
            ref ColumnHeader waveControl3Header,
            ref ColumnHeader waveControl4Header,
            bool forceRefresh = false,
            int weldModeSubItemIndex = 0,
            bool supportsFavorites = false,
            bool hideTestModes = false)
        {

            // Same reset sequence as UpdateModes; an obj of -1 returns with every flag cleared.
            displayMetric = GARSAREXHelpers.GARSAREXHelper.UISetForMetricUnits() ?? PreferencesForm.UserPreferenceIsConvertToMetric;
            SupportsExtended = false; //reset this to look it up again
            supportsCategories = false;
            numberOfCategories = 0;
            numberOfModesWithCategories = 0;
            SupportsProcessName = false;
            numberOfModesWithProcessName = 0;
            if (obj == -1) { return; }

            if ((modeNumbers == null) | forceRefresh)
            {
                modeNumbers = GARSAREXHelpers.ReadWeldController.GetWeldModeNumbers(obj);
            }
            InitializeProperties(obj);

            listCategories = GARSAREXHelpers.ReadWeldController.GetCategories(obj);

            numberOfModesWithProcessName = 0;
            numberOfModesWithCategories = 0;
            var favorites = new byte[WeldLength];
            if (supportsFavorites)
            {
                try { favorites = GARSAREXHelpers.Action.GetFavoritesID(obj); }
                catch { }
            }

            // Map from mode number to gas-mix text; its keys decide which modes get rows.
            Dictionary<int, string> modeGasMixMap = FlexibleWeldTableSearchRequest.GetModeGasMixMap(GARSAREXHelpers.GARSAREXHelper.BLConnection, obj);
            List<int> wdObjIds = GARSAREXHelpers.GARSAREXHelper.GetObjectIdList(new List<ObjectClass>() { ObjectClass.WireDrive, ObjectClass.WireDrive3 });

            foreach (KeyValuePair<int, string> item in modeGasMixMap)
            {
                ushort wModeNum = (ushort)item.Key;

                WeldProcedureDataExtended weldData = SupportsExtended ? GARSAREXHelpers.ReadWeldController.GetExtendedWeldProcedureData(obj, wModeNum) : GARSAREXHelpers.ReadWeldController.GetWeldProcedureData(obj, wModeNum);
                // && binds tighter than ||. Test modes are kept only when neither flag is set and
                // the GUI display is not in use; every non-test mode is kept.
                if (!(supportsFavorites | hideTestModes) && !GARSAREXHelpers.GARSAREXHelper.UsesGUIDisplay || (((int)(weldData.modeDescriptor & WeldModeDescriptor.IsWeldTestMode)) != (int)WeldModeDescriptor.IsWeldTestMode))
                {
                    // The process type filter runs after the test-mode check; continue skips the
                    // mode without creating a row.
                    if (processType != null && processType != (WeldProcessType)weldData.processType)
                        { continue;  }

                    ListViewItem lvi = new ListViewItem() { UseItemStyleForSubItems = false, Text = wModeNum.ToString() };

                    //Build the category string even if we don't need it - it's pretty fast.
                    string categories = string.Empty;
                    // Same comma-and-newline build and trailing trim as in UpdateModes.
                    foreach (ushort entry in weldData.categoryID)
                    {
                        if (entry < numberOfCategories)
                        {
                            categories += listCategories[entry];
                            if (categories.Length > 0) { categories += "," + Environment.NewLine; }
                        }
                    }
                    int e = categories.LastIndexOf(',');
                    if (e >= 0) { categories = categories.Substring(0, e); }

                    if ((procTypeHeader != null) && (procTypeHeader.Index > -1))
                    {
                        // Process type value 9 gets a fixed label instead of the localized enum
                        // name.
                        if ((weldData.processType) == 9)
                        { lvi.SubItems.Add("FCAW-G"); }
                        else { lvi.SubItems.Add(GARSAREX.Localizer.GetLocalizedEnumString((WeldProcessType)weldData.processType)); }
                    }




                    if ((wireTypeHeader != null) && (wireTypeHeader.Index > -1))
                    {
                        string wireDescription = SupportsExtended ? weldData.wireTypeDescr : GARSAREX.Localizer.GetLocalizedEnumString(weldData.wireType);
                        lvi.SubItems.Add(wireDescription);
                    }

                    if ((wireSizeHeader != null) && (wireSizeHeader.Index > -1))
                    {
                        lvi.SubItems.Add(GARSAREX.Localizer.GetLocalizedEnumString(weldData.wireSize));
                    }

                    if ((procWaveformHeader != null) && (procWaveformHeader.Index > -1))
                    {
                        lvi.SubItems.Add(GARSAREX.Localizer.GetLocalizedEnumString(categories));
                    }
                    if (supportsCategories && !string.IsNullOrEmpty(categories.Trim()))
                    {
                        numberOfModesWithCategories++;
                    }

                    if ((procNameHeader != null) && (procNameHeader.Index > -1))
                    {
                        lvi.SubItems.Add(weldData.processName);
                    }
                    if (SupportsProcessName && !string.IsNullOrEmpty(weldData.processName.Trim()))
                    {
                        numberOfModesWithProcessName++;
                    };

                    if ((procDescHeader != null) && (procDescHeader.Index > -1))
                    {
                        lvi.SubItems.Add(weldData.processDescr);
                    }

                    if ((gasTypeHeader != null) && (gasTypeHeader.Index > -1))
                    {

                        // A value of "Legacy" means the gas comes from the procedure data's gas
                        // type enum; any other mapped value is shown as it is.
                        if (modeGasMixMap[wModeNum] == "Legacy")
                        {
                            lvi.SubItems.Add(GARSAREX.Localizer.GetLocalizedEnumString(weldData.gasType));
                        }
                        else if (modeGasMixMap.ContainsKey(wModeNum))
                        {
                            lvi.SubItems.Add(modeGasMixMap[wModeNum]);
                        }

                    }



                    // Each feeder column is filled only when enough wire drives exist for its
                    // position.
                    if ((wdObjIds.Count >= 1) && (feeder1WFSLimitsHeader != null) && (feeder1WFSLimitsHeader.Index > -1))
                    {
                        GetAttributeNameAndLimits(obj, wModeNum, WeldController.WFS, out _, out string feeder1Limits, wdObjIds[0]);
                        lvi.SubItems.Add(feeder1Limits);
                    }

                    if ((wdObjIds.Count >= 2) && (feeder2WFSLimitsHeader != null) && (feeder2WFSLimitsHeader.Index > -1))
                    {
                        GetAttributeNameAndLimits(obj, wModeNum, WeldController.WFS, out _, out string feeder2Limits, wdObjIds[1]);
                        lvi.SubItems.Add(feeder2Limits);
                    }

                    if ((wdObjIds.Count >= 3) && (feeder3WFSLimitsHeader != null) && (feeder3WFSLimitsHeader.Index > -1))
                    {
                        GetAttributeNameAndLimits(obj, wModeNum, WeldController.WFS, out _, out string feeder3Limits, wdObjIds[2]);
                        lvi.SubItems.Add(feeder3Limits);
                    }

                    if ((wdObjIds.Count >= 4) && (feeder4WFSLimitsHeader != null) && (feeder4WFSLimitsHeader.Index > -1))
                    {
                        GetAttributeNameAndLimits(obj, wModeNum, WeldController.WFS, out _, out string feeder4Limits, wdObjIds[3]);
                        lvi.SubItems.Add(feeder4Limits);
                    }



                    // As in UpdateModes, an exception while reading a trim leaves an empty cell so
                    // later columns keep their positions.
                    if ((waveControl1Header != null) && (waveControl1Header.Index > -1))
                    {
                        try
                        {
                            GetAttributeNameAndLimits(obj, wModeNum, WeldController.Trim1, out string wavectrl1Attribute, out string wavectrl1Limits);
                            lvi.SubItems.Add(string.Format(wavectrl1Attribute + " " + wavectrl1Limits));
                        }
                        catch { lvi.SubItems.Add(string.Empty); }
                    }

                    if ((waveControl2Header != null) && (waveControl2Header.Index > -1))
                    {
                        try
                        {
                            GetAttributeNameAndLimits(obj, wModeNum, WeldController.Trim2, out string wavectrl1Attribute, out string wavectrl1Limits);
                            lvi.SubItems.Add(string.Format(wavectrl1Attribute + "  " + wavectrl1Limits));
                        }
                        catch { lvi.SubItems.Add(string.Empty); }
                    }

                    if ((waveControl3Header != null) && (waveControl3Header.Index > -1))
                    {
                        try
                        {
                            GetAttributeNameAndLimits(obj, wModeNum, WeldController.Trim3, out string wavectrl1Attribute, out string wavectrl1Limits);
                            lvi.SubItems.Add(string.Format(wavectrl1Attribute + "  " + wavectrl1Limits));
                        }
                        catch { lvi.SubItems.Add(string.Empty); }
                    }

                    if ((waveControl4Header != null) && (waveControl4Header.Index > -1))
                    {
                        try
                        {
                            GetAttributeNameAndLimits(obj, wModeNum, WeldController.Trim4, out string wavectrl1Attribute, out string wavectrl1Limits);
                            lvi.SubItems.Add(string.Format(wavectrl1Attribute + "  " + wavectrl1Limits));
                        }
                        catch { lvi.SubItems.Add(string.Empty); }
                    }


                    // Same bold first cell, favorite check, Tag and row striping as UpdateModes;
                    // striping again must follow Items.Add.
                    lvi.SubItems[0].Font = new Font(font, System.Drawing.FontStyle.Bold);
                    lvi.ImageIndex = 1;
                    lvi.ImageKey = "settings";

                    if (supportsFavorites)
                    {
                        lvi.Checked = IsFavorite(favorites, wModeNum);
                    }
                    lvi.Tag = weldData.modeDescriptor;
                    listModes.Items.Add(lvi);


                    for (int index = 0; index < lvi.SubItems.Count; index++)
                    {
                        lvi.SubItems[index].BackColor = lvi.Index % 2 == 0 ? SystemColors.Window : Color.FromArgb(0xEAEAEA);
                    }
                }
            }

            // Active-row marking, column removal, resizing and scrolling below match UpdateModes
            // step for step.
            ListViewItem foundItem = listModes.FindItemWithText(weldMode.ToString());
            if (weldMode == 0) { foundItem = null; }
            int activeItemIndex = -1;
            if (foundItem != null)
            {
                activeItemIndex = listModes.Items.IndexOf(foundItem);
            }
            if (activeItemIndex > -1)
            {
                listModes.Items[activeItemIndex].ImageIndex = 2;
                listModes.Items[activeItemIndex].EnsureVisible(); //uses TopItem and ClientRectangle values to determine list bounds
            }

            if (!supportsCategories)
            {
                var i = procWaveformHeader?.Index ?? -1;
                if (procWaveformHeader != null && i > -1)
                {
                    procWaveformHeader.Dispose();
                    foreach (object item in listModes.Items)
                    {
                        ((ListViewItem)item).SubItems.RemoveAt(i);
                    }
                }
            }
            else { procWaveformHeader?.AutoResize(numberOfModesWithCategories > 0 ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize); }

            if (!SupportsProcessName)
            {
                var i = procNameHeader?.Index ?? -1;
                if (i > -1)
                {
                    if (procNameHeader != null)
                    {
                        procNameHeader.Dispose();
                        foreach (ListViewItem item in listModes.Items)
                        {
                            int index = i - weldModeSubItemIndex;
                            if ((index < item.SubItems.Count) && (item.SubItems[index] != null))
                            {
                                item.SubItems.RemoveAt(index);
                            }
                        }
                    }
                }
            }
            else { procNameHeader?.AutoResize(numberOfModesWithProcessName > 0 ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize); }


            if (procTypeHeader?.Width > 0) { procTypeHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (wireTypeHeader?.Width > 0) { wireTypeHeader?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent); }
            if (wireSizeHeader?.Width > 0) { wireSizeHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (procDescHeader?.Width > 0) { procDescHeader?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent); }
            if (gasTypeHeader?.Width > 0) { gasTypeHeader?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent); }
            if (gasDescHeader?.Width > 0) { gasDescHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }

            if (feeder1WFSLimitsHeader?.Width > 0) { feeder1WFSLimitsHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (feeder2WFSLimitsHeader?.Width > 0) { feeder2WFSLimitsHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (feeder3WFSLimitsHeader?.Width > 0) { feeder3WFSLimitsHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (feeder4WFSLimitsHeader?.Width > 0) { feeder4WFSLimitsHeader?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }

            if (waveControl1Header?.Width > 0) { waveControl1Header?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (waveControl2Header?.Width > 0) { waveControl2Header?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (waveControl3Header?.Width > 0) { waveControl3Header?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }
            if (waveControl4Header?.Width > 0) { waveControl4Header?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize); }

            listModes.ExtendLastColumn();
            foundItem = listModes.FindItemWithText(weldMode.ToString());
            if (weldMode == 0) { foundItem = null; }
            if (foundItem != null) { listModes.EnsureVisible(foundItem.Index); }
        }

        #endregion


        /// <summary>
        /// Probes the controller's capabilities. A successful category count turns categories on.
        /// The extended procedure read on the first mode then picks the read path: success means
        /// extended data without process names, and ArcLinkError means basic data, no categories
        /// and process names. Only ArcLinkError is caught in the second block, so other exceptions
        /// reach the caller.
        /// </summary>
        private void InitializeProperties(int obj)
        {
            try
            {
                numberOfCategories = GARSAREXHelpers.ReadWeldController.GetNumberOfCategories(obj);
                supportsCategories = true;
            }
            catch { numberOfCategories = 0; supportsCategories = false; }
            try
            {
                // modeNumbers needs at least one entry here; an empty list throws
                // ArgumentOutOfRangeException, which the ArcLinkError catch does not take.
                GARSAREXHelpers.ReadWeldController.GetExtendedWeldProcedureData(obj, modeNumbers[0]); //if this works then we know we need to use the extended version
                SupportsExtended = true;
                SupportsProcessName = false;
            }
            catch (ArcLinkError)
            {
                SupportsExtended = false; //We have to parse the wire types as we go.
                supportsCategories = false; //you can't have extended processes, without having categories
                SupportsProcessName = true;
            }
        }

        /// <summary>
        /// Refills the details list for one mode with the step time and the four trims. Each row
        /// holds the enum name, the attribute name and the limit range. Nothing happens unless
        /// exactly one row is selected in listModes. An attribute the controller rejects with
        /// ArcLinkError simply gets no row.
        /// </summary>
        public void UpdateModeDetails(int obj, ushort weldMode, ref GarroRix.ListViewDblBuf listModes, ref GarroRix.ListViewDblBuf listModeDetails, bool force_refresh = false)
        {
            if (obj == -1) { return; }
            if (listModes.SelectedItems.Count != 1) { return; }

            listModeDetails.Items.Clear();
            foreach (WeldController item in new WeldController[] { WeldController.StepTime, WeldController.Trim1, WeldController.Trim2, WeldController.Trim3, WeldController.Trim4 })
            {
                try
                {
                    GetAttributeNameAndLimits(obj, weldMode, item, out string modeUnits, out string modeRange);
                    ListViewItem i = new System.Windows.Forms.ListViewItem() { Text = item.ToString() };
                    i.SubItems.Add(modeUnits);
                    i.SubItems.Add(modeRange);
                    i.ImageKey = "information";
                    listModeDetails.Items.Add(i);
                }
                catch (ArcLinkError) { }
            }
        }

        /// <summary>
        /// Reads raw limits, units, precision and name for one attribute of a mode, and formats
        /// them as low, localized separator, high and units. The raw shorts are divided by
        /// Functions.powersOfTen[precision]. If that entry is 10 for precision 1, raw 75 and 2000
        /// become 7.5 and 200.0, printed with one decimal. The WFS branch needs wdObj and reads
        /// displayMetric, which the update methods set first.
        /// </summary>
        public void GetAttributeNameAndLimits(int wcObj, ushort weldMode, WeldController attribute, out string name, out string limits, int? wdObj = null)
        {
            short high, low;
            GARSAREX.ArcLink.Units units;
            int precision;
            string str;

            // precision also indexes powersOfTen, so it must be a valid index into that table.
            GARSAREXHelpers.GARSAREXHelper.BLConnection.GetTrimInfo(wcObj, weldMode, attribute, out high, out low, out units, out precision, out name);

            double newLow = (double)low / (double)Functions.powersOfTen[precision];
            double newHigh = (double)high / (double)Functions.powersOfTen[precision];

            #region Need to cap/truncate the WFS Hi limit
            // The drive's WFS high limit caps the upper bound before any metric conversion. For
            // example, a high of 900 against a drive limit of 700 gives 700. In metric mode,
            // precision grows by two and is used both as the conversion precision and as the
            // number of printed decimals.
            if (name == "WFS" && wdObj != null)
            {
                ushort maxWFSLimits = GARSAREXHelpers.ReadWireDrive.GetWFSHighLimit((int)wdObj);
                newHigh = Math.Min(newHigh, (double)maxWFSLimits);
                if (displayMetric == true)
                {
                    units = GARSAREX.ArcLink.Units.MetersPerMin;
                    precision += 2;
                    newLow = MemoryParameterExtensions.ConvertWFSEnglishToMetric(newLow, precision);
                    newHigh = MemoryParameterExtensions.ConvertWFSEnglishToMetric(newHigh, precision);
                }
            }
            #endregion
            // An Unknown unit leaves the suffix empty; otherwise the suffix starts with its own
            // space.
            str = units == GARSAREX.ArcLink.Units.Unknown ? string.Empty : " " + GARSAREX.Localizer.GetLocalizedEnumString(units);
            // Precision becomes part of each format specifier; for example, precision 2 yields
            // {0:f2} and {1:f2}.
            limits = string.Format("{0:f" + precision + "} " + Localizer.GetLocalizedUIString("msg_To") + " {1:f" + precision + "} {2}", newLow, newHigh, str);
        }

        /// <summary>
        /// Maps a mode number to a bit. The byte index is modNum divided by 8, computed by repeated
        /// subtraction, and the bit is the remainder, with bit 0 the least significant. Example:
        /// mode 10 gives byte 1, bit 2, mask 4. A mode whose byte lies past the end of the array
        /// throws IndexOutOfRangeException.
        /// </summary>
        private bool IsFavorite(byte[] favorites, ushort modeNum)
        {
            uint bit = modeNum;
            uint index = 0;
            while (bit > 7)
            {
                bit -= 8;
                index++;
            }
            int favIndex = (int)index;
            // Math.Pow(2, bit) builds the mask; bit is at most 7 here, so the cast to byte holds
            // it.
            return (favorites[favIndex] & (byte)Math.Pow(2, bit)) > 0;
        }

        /// <summary>
        /// Writes a header row from the column texts, then one row per item, to filePath as UTF-8,
        /// replacing any existing file. Zero-width columns are left out unless includeHidden is
        /// true. Each row reads SubItems[i] for every included column, so each item needs at least
        /// as many sub-items as the highest included column index.
        /// </summary>
        public void WriteListViewToCSV(ListView listView, string filePath, bool includeHidden)
        {
            var csvLine = new StringBuilder();

            // Header row: the Text of each included column.
            WriteCSVRow(csvLine, listView.Columns.Count, i => includeHidden || listView.Columns[i].Width > 0, i => listView.Columns[i].Text);

            foreach (var listItem in listView.Items)
                WriteCSVRow(csvLine, listView.Columns.Count, i => includeHidden || listView.Columns[i].Width > 0, i => ((ListViewItem)listItem).SubItems[i].Text);


            // Encoding.UTF8 writes a byte order mark at the start of the file.
            File.WriteAllText(filePath, csvLine.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Appends one CSV line: values for the included indexes, joined by commas. The firstColumn
        /// flag keeps a comma off the front, and a line with no included columns is still ended.
        /// </summary>
        private void WriteCSVRow(StringBuilder sb, int numItems, Func<int, bool> includeColumn, Func<int, string> columnValue)
        {
            bool firstColumn = true;
            for (int i = 0; i < numItems; i++)
            {
                if (includeColumn(i))
                {
                    if (!firstColumn)
                        sb.Append(",");
                    firstColumn = false;
                    // Every value is quoted and inner quotes are doubled, e.g. 3/4 "wire" becomes
                    // "3/4 ""wire""". This keeps commas and newlines inside a value, such as the
                    // multi-line category text, within one field.
                    sb.Append("\"" + columnValue(i).Replace("\"", "\"\"") + "\"");
                }
            }
            // AppendLine uses Environment.NewLine as the row separator.
            sb.AppendLine();
        }


        /// <summary>
        /// Reads the names of the four trims for a mode, always from object id 1. The limits and
        /// units it reads are discarded.
        /// </summary>
        private string[] GetWaveControls(ushort weldMode)
        {
            string[] rtnString = new string[4];
            for (int i = 0; i < 4; i++)
            {
                // Trim1 + i steps the enum value up from Trim1 for i = 0 to 3, and only the name
                // output is kept.
                GARSAREXHelpers.GARSAREXHelper.BLConnection.GetTrimInfo(1, weldMode, WeldController.Trim1 + i, out short high, out short low, out GARSAREX.ArcLink.Units units, out int precision, out string name);
                rtnString[i] = name;
            }
            return rtnString;
        }


    }



}
