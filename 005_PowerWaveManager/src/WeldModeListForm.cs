/*
 * Lists the weld modes of one controller object, fetched through WeldModeListClass, in the upper
 * list, and shows the per-control details of the selected mode in the lower list. The constructor
 * localizes headers and removes columns that do not apply. PopulateModes then adds subitems only
 * for columns still present, so the constructor must run before any population. The form either
 * runs as a popup picker, where double-click or Enter fills SelectedMode and sets DialogResult, or
 * is hosted inside another control. With favorites enabled, check boxes mark favorite modes, which
 * ApplyWeldModeFavorites writes as a 128-byte bitmask together with an enable flag. Favorites can
 * also be archived to a file or restored from one, and Modified tracks changes not yet applied.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using GarroRix;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager;
using PowerWaveManager.BusinessLogic;
using System.Diagnostics;
using GARSAREXHelpers = PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
    public partial class WeldModeListForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Length of the weld mode favorites bitmask.
        /// </summary>
        private const ushort WeldLength = 128;

        /// <summary>
        /// Business logic for this form.
        /// </summary>
        private WeldModeListClass formController;

        #region Fields and Properties

        /// <summary>
        /// Mode-number filter passed to GetWeldProcedureData; it is null until PopulateModes
        /// receives usermodes and then keeps that list for later refreshes that pass none.
        /// </summary>
        private List<int> modes;
        /// <summary>
        /// One sorter instance is reused across column clicks so that its LastSort survives and a
        /// second click on the same column can reverse the order.
        /// </summary>
        private ListViewSorter listViewSorter;

        /// <summary>
        /// true to enable favorites support; false to disable it.
        /// </summary>
        private bool supportsFavorites;

        /// <summary>
        /// true to hide test weld modes settings; false to show test weld modes.
        /// </summary>
        private bool hideMyTestModes;

        /// <summary>
        /// Indicates that this form is to be used as a popup window.
        /// </summary>
        private bool popupWindow;

        /// <summary>
        /// Initially selected mode.
        /// </summary>
        private ushort initialMode;

        /// <summary>
        /// Gets the selected mode's wire type.
        /// </summary>
        public string SelectedWireType { get; set; }

        /// <summary>
        /// Gets the selected mode's wire size.
        /// </summary>
        public string SelectedWireSize { get; set; }

        /// <summary>
        /// Gets the selected mode's gas type.
        /// </summary>
        public string SelectedGasType { get; set; }

        /// <summary>
        /// Gets the selected mode's MIG type.
        /// </summary>
        public string SelectedMIGType { get; set; }

        /// <summary>
        /// Used only by HideUnusedColumns in this form: when set together with processMemories, the
        /// process type column is dropped and the type name goes into the title.
        /// </summary>
        private WeldProcessType? processType;
        /// <summary>
        /// When true, the weld mode column is hidden and a double-click also copies wire type, wire
        /// size, waveform and gas type text into the Selected* properties.
        /// </summary>
        private bool processMemories;

        #endregion Fields and Properties


        #region Initialization

        /// <summary>
        /// Constructor for the form.
        /// </summary>
        /// <param name="popupWindow">TRUE if this should be a popup window; otherwise false.</param>
        /// <param name="initialModeNum">Initial mode number.</param>
        /// <param name="favorites">Indicates that favorites support is enabled.</param>
        /// <param name="hideTestModes">Indicates that tests modes should be excluded from list.</param>
        /// <param name="processType">If only showing modes of one process type, the type.</param>
        public WeldModeListForm(bool popupWindow, ushort initialModeNum = 0, bool favorites = false, bool hideTestModes = false, bool processMemories = false, WeldProcessType? processType = null)
        {
            // Must run first, because every control the following lines touch is created inside
            // it.
            InitializeComponent();
            formController = new WeldModeListClass();
            this.FixDialogFont();
            listViewModes.FixWindowTheme();
            listModeDetails.FixWindowTheme();

            // Both flags are stored before EnableFavoritesSupport and PopulateModes read them.
            this.supportsFavorites = favorites;
            this.hideMyTestModes = hideTestModes;

            // Localize the strings according to the desired UI language
            btnRefresh.Text = Localizer.GetLocalizedUIString("msg_Refresh");
            headerWeldMode.Text = Localizer.GetLocalizedUIString("modelist_weldMode");
            headerProcWaveform.Text = Localizer.GetLocalizedUIString("modelist_procWaveform");
            headerProcName.Text = Localizer.GetLocalizedUIString("modelist_procName");
            headerProcDesc.Text = Localizer.GetLocalizedUIString("modelist_procDesc");
            headerProcType.Text = Localizer.GetLocalizedUIString("modelist_procType");
            headerWireType.Text = Localizer.GetLocalizedUIString("modelist_wireType");
            headerWireSize.Text = Localizer.GetLocalizedUIString("modelist_wireSize");
            headerGasType.Text = Localizer.GetLocalizedUIString("modelist_gasType");

            // Header text is built by concatenation. For example, a limits string "Workpoint
            // Limits" and a feeder label "Feeder:" give "Workpoint Limits (Feeder1)", because
            // Trim(':') strips the colon and the feeder number follows with no space.
            headerWorkpointLimits1.Text = string.Format(Localizer.GetLocalizedUIString("modelist_WorkpointLimits") + " (" + Localizer.GetLocalizedUIString("feeder_lblFeeder").Trim(':') + "1)");
            headerWorkpointLimits2.Text = string.Format(Localizer.GetLocalizedUIString("modelist_WorkpointLimits") + " (" + Localizer.GetLocalizedUIString("feeder_lblFeeder").Trim(':') + "2)");
            headerWorkpointLimits3.Text = string.Format(Localizer.GetLocalizedUIString("modelist_WorkpointLimits") + " (" + Localizer.GetLocalizedUIString("feeder_lblFeeder").Trim(':') + "3)");
            headerWorkpointLimits4.Text = string.Format(Localizer.GetLocalizedUIString("modelist_WorkpointLimits") + " (" + Localizer.GetLocalizedUIString("feeder_lblFeeder").Trim(':') + "4)");
            ch_ctlName.Text = Localizer.GetLocalizedUIString("modelist_ctlName");
            ch_ctlDisp.Text = Localizer.GetLocalizedUIString("modelist_ctlDisp");
            ch_ctlLim.Text = Localizer.GetLocalizedUIString("modelist_ctlLim");

            // A popup becomes a sizable tool window centered on its parent; otherwise TopLevel is
            // false so that the form can be placed inside another container.
            this.popupWindow = popupWindow;
            if (popupWindow)
            {
                this.TopLevel = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                this.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                this.TopLevel = false;
            }

            this.initialMode = initialModeNum;
            // Reset here so that the first PopulateModes call without usermodes passes no filter.
            modes = null;

            if (this.supportsFavorites == true)
            {
                EnableFavoritesSupport();
            }
            // Stored before HideUnusedColumns, which reads both values to decide the title and
            // which columns to drop.
            this.processType = processType;
            this.processMemories = processMemories;
            HideUnusedColumns();
            this.listViewSorter = new ListViewSorter();
            // Starts unmodified; the designer's control setup raises no handler that would have
            // set it.
            this.Modified = false;
        }

        /// <summary>
        /// Columns used when populating WeldModeListForm need to be hidden before it is shown.
        /// </summary>
        private void HideUnusedColumns()
        {
            // The weld mode column is shrunk to width 0 rather than removed, because the mode
            // number is each item's Text and always occupies the first column. The CSV export and
            // FormatColumnHeaders both skip zero-width columns.
            if (processMemories == true)
            {
                headerWeldMode.Width = 0;
                if (processType == null)
                {
                    Text = "Weld Procedures";
                }
                else
                {
                    listViewModes.Columns.Remove(headerProcType);
                    Text = $"{processType.ToString()} Weld Procedures";
                }
            }

            // Workpoint columns are kept only for feeders that exist. For example,
            // NumberOfWireDrives = 2 removes the columns for feeders 3 and 4 and keeps 1 and 2,
            // while 0 removes all four.
            if (formController.NumberOfWireDrives == 0)
            {
                listViewModes.Columns.Remove(headerWorkpointLimits1);
            }
            if (formController.NumberOfWireDrives <= 1)
            {
                listViewModes.Columns.Remove(headerWorkpointLimits2);
            }
            if (formController.NumberOfWireDrives <= 2)
            {
                listViewModes.Columns.Remove(headerWorkpointLimits3);
            }
            if (formController.NumberOfWireDrives <= 3)
            {
                listViewModes.Columns.Remove(headerWorkpointLimits4);
            }

            // Trim is removed unconditionally, so the Contains check in PopulateModes never adds
            // TrimLimits as a subitem.
            listViewModes.Columns.Remove(headerTrimLimits);
        }

        /// <summary>
        /// Gets or sets the form's text.
        /// </summary>
        public override sealed string Text
        {
            // Passes straight through to the base form's title; the constructor and
            // HideUnusedColumns write through it.
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Indicates that the mode favorites list has been modified.
        /// </summary>
        /// <value>TRUE if list has been modified; otherwise FALSE.</value>
        public bool Modified { get; private set; }
        #endregion Fields and Properties

        #region Public Methods

        /// <summary>
        /// Get or set the selected mode.
        /// </summary>
        public ushort SelectedMode { get; private set; }

        #endregion Public Methods

        /// <summary>
        /// Reconfigure the form to support favorites.
        /// </summary>
        private void EnableFavoritesSupport()
        {

            // Item order matters: index 0 means disabled and index 1 means enabled. PopulateModes
            // selects by that index, and ApplyWeldModeFavorites and EnableDifferent convert
            // SelectedIndex to a bool.
            this.weldModeFavoritesComboBox.Items.Add(Localizer.GetLocalizedUIString("msg_Disable"));
            this.weldModeFavoritesComboBox.Items.Add(Localizer.GetLocalizedUIString("msg_Enable"));
            this.lblWeldModeFavorites.Text = Localizer.GetLocalizedUIString("modelist_lblFav") + ":";
            this.btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");

            // Each chained assignment sets both Enabled and Visible to true; all these favorites
            // controls start hidden and disabled in the designer.
            this.weldModeFavoritesComboBox.Enabled = this.weldModeFavoritesComboBox.Visible = true;
            this.lblWeldModeFavorites.Visible = this.lblWeldModeFavorites.Enabled = true;
            this.lblFavortiesHelp.Enabled = this.lblFavortiesHelp.Visible = true;
            this.btnApply.Enabled = this.btnApply.Visible = true;
            // Check boxes carry the favorite state of each mode; checking one raises ItemChecked,
            // which sets Modified.
            this.listViewModes.CheckBoxes = true;
            this.toolStripSeparator1.Visible = true;
            this.lblFavortiesHelp.ToolTipText = Localizer.GetLocalizedUIString("msg_hlpFavorites");

            this.btnBackup.Enabled = this.btnBackup.Visible = true;
            this.btnBackup.Text = Localizer.GetLocalizedUIString("misc_btnArchive");
            this.btnLoad.Enabled = this.btnLoad.Visible = true;
            this.btnLoad.Text = Localizer.GetLocalizedUIString("backup_btnRestore");
        }

        /// <summary>
        /// Controller object whose modes are shown, defaulting to 1. PopulateModes replaces it only
        /// when given a value, and refresh, apply, archive and restore all reuse it; -1 leaves the
        /// list empty.
        /// </summary>
        private int myObject = 1; // object id

        /// <summary>
        /// Update the weld mode list.
        /// </summary>
        /// <param name="obj">Object to retrieve weld modes for; if null, use the default (WeldController).</param>
        /// <param name="usermodes">Specified weld mode numbers to display.</param>
        public void PopulateModes(int? obj = null, bool showModeNumbers = true, List<ushort> usermodes = null)
        {
            // The cursor is set before BeginUpdate and restored on every exit path, including the
            // early return for object -1.
            OnSetCursor(Cursors.WaitCursor);
            listViewModes.BeginUpdate();
            listViewModes.Items.Clear();

            // A supplied object id is remembered, so later calls with no arguments, such as from
            // Refresh, read the same object.
            if (obj.HasValue)
            {
                this.myObject = obj.Value;
            }

            // Object -1 means there is nothing to show; the list has already been cleared, so it
            // stays empty.
            if (myObject == -1)
            {
                listViewModes.EndUpdate();
                OnSetCursor(Cursors.Default);
                return;
            }

            // The ushort list is copied to ints and kept in modes, so the filter also applies to
            // later refreshes.
            if (usermodes != null)
            {
                modes = usermodes.Select(i => (int)i).ToList();
            }

            try
            {
                // The metric preference is read at each population, so a refresh picks up a
                // changed unit setting. Any exception from the fetch or from row building goes to
                // OnException, and rows added before the failure remain.
                List<WeldModeData> dataList = formController.GetWeldProcedureData(myObject, supportsFavorites, hideMyTestModes, PreferencesForm.UserPreferenceIsConvertToMetric, modes).ToList();
                foreach (WeldModeData data in dataList)
                {
                    // UseItemStyleForSubItems is false so that the bold font on subitem 0 and the
                    // per-cell back colors below take effect.
                    ListViewItem lvItem = new ListViewItem { UseItemStyleForSubItems = false, Text = data.ModeNumber.ToString() };
                    // A subitem is added only when its column is still in the list, which keeps
                    // subitem N under column N. For example, with one wire drive the three upper
                    // workpoint columns were removed, so Gas type is followed directly by
                    // Workpoint Limits 1 and then Wave Control 1.
                    if (listViewModes.Columns.Contains(headerProcType))
                    {
                        // The process type code GSFCAW is shown as FCAW-G; every other code is
                        // shown unchanged.
                        lvItem.SubItems.Add(data.ProcessType == "GSFCAW" ? "FCAW-G" : data.ProcessType);
                    }

                    if (listViewModes.Columns.Contains(headerWireType))
                    {
                        lvItem.SubItems.Add(data.WireType);
                    }

                    if (listViewModes.Columns.Contains(headerWireSize))
                    {
                        lvItem.SubItems.Add(data.WireSize);
                    }

                    if (listViewModes.Columns.Contains(headerProcWaveform))
                    {
                        lvItem.SubItems.Add(data.Waveform);
                    }

                    if (listViewModes.Columns.Contains(headerProcName))
                    {
                        lvItem.SubItems.Add(data.ProcessName);
                    }

                    if (listViewModes.Columns.Contains(headerProcDesc))
                    {
                        lvItem.SubItems.Add(data.Description);
                    }

                    if (listViewModes.Columns.Contains(headerGasType))
                    {
                        lvItem.SubItems.Add(data.GasType);
                    }

                    // WorkpointLimits is indexed by feeder, from 0 for feeder 1 to 3 for feeder 4,
                    // matching the four workpoint columns.
                    if (listViewModes.Columns.Contains(headerWorkpointLimits1))
                    {
                        lvItem.SubItems.Add(data.WorkpointLimits[0]);
                    }

                    if (listViewModes.Columns.Contains(headerWorkpointLimits2))
                    {
                        lvItem.SubItems.Add(data.WorkpointLimits[1]);
                    }

                    if (listViewModes.Columns.Contains(headerWorkpointLimits3))
                    {
                        lvItem.SubItems.Add(data.WorkpointLimits[2]);
                    }

                    if (listViewModes.Columns.Contains(headerWorkpointLimits4))
                    {
                        lvItem.SubItems.Add(data.WorkpointLimits[3]);
                    }

                    if (listViewModes.Columns.Contains(headerTrimLimits))
                    {
                        lvItem.SubItems.Add(data.TrimLimits);
                    }

                    // WaveControls is read at indexes 0 to 3 for the four wave control columns; no
                    // designer setting or constructor step removes these columns.
                    if (listViewModes.Columns.Contains(headerWaveControl1))
                    {
                        lvItem.SubItems.Add(data.WaveControls[0]);
                    }

                    if (listViewModes.Columns.Contains(headerWaveControl2))
                    {
                        lvItem.SubItems.Add(data.WaveControls[1]);
                    }

                    if (listViewModes.Columns.Contains(headerWaveControl3))
                    {
                        lvItem.SubItems.Add(data.WaveControls[2]);
                    }

                    if (listViewModes.Columns.Contains(headerWaveControl4))
                    {
                        lvItem.SubItems.Add(data.WaveControls[3]);
                    }

                    // Subitem 0 is the mode number, shown bold.
                    lvItem.SubItems[0].Font = new Font(this.Font, FontStyle.Bold);
                    lvItem.ImageIndex = 1;
                    // The "settings" key is image 0 in the designer's image list.
                    // SetCurrentModeAsChecked later switches the current mode's row to image 2.
                    lvItem.ImageKey = "settings";
                    // Checked state is set before the item is added to the list. In any case,
                    // Modified is cleared at the end of this method.
                    if (supportsFavorites)
                    {
                        lvItem.Checked = formController.IsFavorite(Int32.Parse(data.ModeNumber));
                    }
                    lvItem.Tag = data.ModeDescriptor;
                    listViewModes.Items.Add(lvItem);

                    // Re-calculate alternating colors:
                    for (int index = 0; index < lvItem.SubItems.Count; index++)
                    {
                        // Stripes use the row's Index, which is valid only after Add. Row 0 gets
                        // the window color, row 1 light gray, row 2 the window color again, and so
                        // on.
                        lvItem.SubItems[index].BackColor = lvItem.Index % 2 == 0 ? SystemColors.Window : Color.FromArgb(0xEAEAEA);
                    }
                }
                // These steps run after all rows exist, because the two visibility methods remove
                // subitems from every row when they drop a column.
                SetCurrentModeAsChecked();
                SetWaveformColumnVisibility();
                SetProcessNameColumnVisibility();
                FormatColumnHeaders();
                // Stretches the last remaining column to fill the list's width once the other
                // columns have been resized.
                this.listViewModes.ExtendLastColumn();
                ScrollToMode();
            }
            catch (Exception err)
            {
                OnException(err);
            }
            finally
            {
                // EndUpdate runs in finally so that the list redraws even after a failure.
                listViewModes.EndUpdate();
            }

            OnSetCursor(Cursors.Default);
            try
            {
                // Selecting the combo index raises weldModeFavoritesComboBox_SelectedIndexChanged,
                // which sets Modified. Any read error is ignored and the previous selection stays.
                weldModeFavoritesComboBox.SelectedIndex = GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject) ? 1 : 0;
            }
            catch
            {
            }

            // Clears the Modified flag that the combo selection above has just set, so a freshly
            // loaded list counts as unchanged.
            Modified = false;
        }

        private void ScrollToMode()
        {
            // A mode number of 0 is treated as "no initial mode", so nothing is scrolled to.
            ListViewItem lvItem = listViewModes.FindItemWithText(this.initialMode.ToString());
            if (this.initialMode is 0)
            {
                lvItem = null;
            }

            if (lvItem != null)
            {
                this.listViewModes.EnsureVisible(lvItem.Index);
            }
        }

        /// <summary>
        /// Resize the process name column to its contents.
        /// Removes the column if the controller does not support it.
        /// </summary>
        private void SetProcessNameColumnVisibility()
        {
            // When the controller has no process names, the column and its subitems are removed.
            // Otherwise the column is sized to its content if any mode has a name, else to its
            // header text.
            if (this.formController.SupportsProcessName == false)
            {
                if (this.headerProcName != null)
                {
                    int index = this.headerProcName.Index;
                    if (index > -1)
                    {
                        // The header is removed from the list view and disposed. The index is
                        // read first because it becomes -1 once the column is gone. The subitem at
                        // that index is then removed from each row so later cells stay under their
                        // headers.
                        listViewModes.Columns.Remove(this.headerProcName);
                        this.headerProcName.Dispose();
                        foreach (ListViewItem item in listViewModes.Items)
                        {
                            int i = index;
                            // Rows that have fewer subitems than the removed index are left as
                            // they are.
                            if ((i < item.SubItems.Count) && (item.SubItems[i] != null))
                            {
                                item.SubItems.RemoveAt(i);
                            }
                        }
                    }
                }
            }
            else
            {
                // The column is fitted to its cells when at least one mode carries a process name;
                // otherwise it is fitted to the header caption.
                this.headerProcName?.AutoResize(this.formController.NumberOfModesWithProcessName > 0
                                                    ? ColumnHeaderAutoResizeStyle.ColumnContent
                                                    : ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Resize the waveform column to its contents.
        /// Removes the column if the controller does not support it.
        /// </summary>
        private void SetWaveformColumnVisibility()
        {
            // Same pattern as SetProcessNameColumnVisibility, for the waveform column and the
            // controller's category support.
            if (this.formController.SupportsCategories == false)
            {
                if (this.headerProcWaveform != null)
                {
                    // The index is read before removal, because a removed header's Index is -1.
                    // The subitem at that index is then removed from each row.
                    int index = this.headerProcWaveform.Index;
                    if (index > -1)
                    {
                        this.listViewModes.Columns.Remove(this.headerProcWaveform);
                        this.headerProcWaveform.Dispose();
                        foreach (ListViewItem item in this.listViewModes.Items)
                        {
                            item.SubItems.RemoveAt(index);
                        }
                    }
                }
            }
            else
            {
                // The column is fitted to its cells when at least one mode has a category;
                // otherwise it is fitted to the header caption.
                this.headerProcWaveform?.AutoResize(this.formController.NumberOfModesWithCategories > 0
                                                        ? ColumnHeaderAutoResizeStyle.ColumnContent
                                                        : ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Each column is resized only while its width is positive. A null header compares as not
        /// greater than 0, so it is skipped. The waveform and process name columns are sized by
        /// their own methods, and the weld mode column is not touched, so its 0 width stays.
        /// </summary>
        private void FormatColumnHeaders()
        {
            if (this.headerProcType?.Width > 0)
                this.headerProcType?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerWireType?.Width > 0)
                this.headerWireType?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            if (this.headerWireSize?.Width > 0)
                this.headerWireSize?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerProcDesc?.Width > 0)
                this.headerProcDesc?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            if (this.headerGasType?.Width > 0)
                this.headerGasType?.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            if (this.headerWorkpointLimits1?.Width > 0)
                this.headerWorkpointLimits1?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerWorkpointLimits2?.Width > 0)
                this.headerWorkpointLimits2?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerWorkpointLimits3?.Width > 0)
                this.headerWorkpointLimits3?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerWorkpointLimits4?.Width > 0)
                this.headerWorkpointLimits4?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerWaveControl1?.Width > 0)
                this.headerWaveControl1?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerWaveControl2?.Width > 0)
                this.headerWaveControl2?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerWaveControl3?.Width > 0)
                this.headerWaveControl3?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (this.headerWaveControl4?.Width > 0)
                this.headerWaveControl4?.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Check the item representing the current mode... if it exists.
        /// </summary>
        private void SetCurrentModeAsChecked()
        {
            // Despite the name, the current mode is marked with image 2 and scrolled into view;
            // check boxes are not changed. Mode 0 again means no current mode.
            ListViewItem lvItem = this.listViewModes.FindItemWithText(this.initialMode.ToString());
            if (this.initialMode is 0)
            {
                lvItem = null;
            }

            int index = -1;
            if (lvItem != null)
            {
                index = this.listViewModes.Items.IndexOf(lvItem);
            }

            if (index > -1)
            {
                this.listViewModes.Items[index].ImageIndex = 2;
                this.listViewModes.Items[index].EnsureVisible();
            }
        }

        private void lstModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Object -1 means no list is loaded, so no details are fetched.
            if (myObject is -1)
            {
                return;
            }

            // Check against null and return if true to prevent exceptions
            if (listViewModes?.SelectedItems is null)
            {
                return;
            }

            // Details are shown only for a single selection; with none or several selected, the
            // lower list keeps its previous contents.
            if (listViewModes.SelectedItems.Count != 1)
            {
                return;
            }

            string selectedItem = listViewModes.SelectedItems[0].Text;

            if (selectedItem is null)
            {
                return;
            }

            if (selectedItem.Length == 0)
            {
                return;
            }

            // The item Text is the mode number string from PopulateModes; text that is not a
            // number in the ushort range throws here.
            ushort mode = Convert.ToUInt16(selectedItem);

            PopulateDetails(mode);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh passes no arguments, so it reuses the stored object id and mode filter.
            Cursor = Cursors.WaitCursor;
            // Refresh all weld modes from the current object (e.g., weld controller, wire feeder, welding controller).
            PopulateModes();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Populate the details for the selected mode.
        /// Adds a details item for each control in the mode.
        /// </summary>
        /// <param name="mode">Weld mode number.</param>
        private void PopulateDetails(ushort mode)
        {
            try
            {
                // The details list is cleared before the fetch, so a failed fetch leaves it empty
                // rather than showing the previous mode.
                listModeDetails.Items.Clear();
                OnSetCursor(Cursors.WaitCursor);

                List<WeldModeDetails> attributes = formController.GetModeDetails(myObject, mode).ToList();

                // Add details
                foreach (WeldModeDetails attribute in attributes)
                {
                    ListViewItem lvItem = new ListViewItem
                    {
                        Text = attribute.Attribute
                    };
                    // The three texts fill the Control name, Display name and Limits columns in
                    // that order.
                    lvItem.SubItems.Add(attribute.Name);
                    lvItem.SubItems.Add(attribute.Limits);
                    lvItem.ImageKey = "information";
                    listModeDetails.Items.Add(lvItem);
                }
            }
            catch (ServerException err)
            {
                // Server errors, ArcLink errors and all other exceptions each go to their own
                // reporter, and the cursor is restored in finally.
                OnServerException(err);
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err, false, false);
            }
            catch (Exception err)
            {
                OnException(err);
            }
            finally
            {
                OnSetCursor(Cursors.Default);
            }
        }


        /// <summary>
        /// Sorts list view item depending on which column user has clicked on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstModes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter is assigned and read back as a ListViewSorter. A click on a new column
            // starts Descending and a repeat click toggles. For example, clicking column 2 sorts
            // Descending, clicking it again sorts Ascending, and clicking column 3 then sorts
            // Descending.
            this.listViewModes.BeginUpdate();
            this.listViewModes.ListViewItemSorter = this.listViewSorter;
            this.listViewSorter = this.listViewModes.ListViewItemSorter as ListViewSorter;
            if (this.listViewSorter.LastSort == e.Column)
            {
                this.listViewModes.Sorting = (this.listViewModes.Sorting == SortOrder.Ascending)
                    ? SortOrder.Descending
                    : SortOrder.Ascending;
            }
            else
            {
                this.listViewModes.Sorting = SortOrder.Descending;
            }

            // ColumnToSort must be set before Sort() so that the final sort uses the clicked
            // column.
            this.listViewSorter.ColumnToSort = e.Column;
            this.listViewSorter.LastSort = e.Column;
            this.listViewModes.Sort();
            // Sorting changes each row's Index, so the stripes are recomputed to keep even rows
            // white and odd rows gray.
            SetAlternatingColorForListItems();
            this.listViewModes.EndUpdate();
        }

        /// <summary>
        /// Re-colors the items in the list view to their alternating background so the colors remain consistent after sorting columns.
        /// </summary>
        private void SetAlternatingColorForListItems()
        {
            for (int i = 0; i < listViewModes.Items.Count; i++)
            {
                var lvItem = listViewModes.Items[i];
                for (int index = 0; index < lvItem.SubItems.Count; index++)
                {
                    // Same striping rule as PopulateModes, with the condition inverted: odd rows
                    // gray, even rows window color.
                    lvItem.SubItems[index].BackColor = lvItem.Index % 2 != 0 ? Color.FromArgb(0xEAEAEA) : SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Exits the form and applies the change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstModes_DoubleClick(object sender, EventArgs e)
        {
            // Ignored when nothing is selected or when the form is embedded, since only a popup
            // returns a selection.
            if (listViewModes.SelectedItems.Count == 0)
            {
                return;
            }

            if (!popupWindow)
            {
                return;
            }

            // Clear current mode image
            ListViewItem lvItem = this.listViewModes.FindItemWithText(this.initialMode.ToString());
            // The previous current mode's row gets image 0 back; if it is not found, IndexOf
            // returns -1 and nothing changes.
            int index = this.listViewModes.Items.IndexOf(lvItem);
            if (index > -1)
            {
                this.listViewModes.Items[index].ImageIndex = 0;
            }


            // Select new mode
            try
            {
                // Each Selected* value comes from the first selected row. A parse or index failure
                // is shown in a message box, and the remaining lines still run.
                this.SelectedMode = Convert.ToUInt16(listViewModes.SelectedItems[0].Text);
                if(this.processMemories == true)
                {
                    // Subitem indices are taken from each column's current index, so they stay in
                    // step with the columns that exist for this form's settings.
                    this.SelectedWireType = listViewModes.SelectedItems[0].SubItems[headerWireType.Index].Text;
                    this.SelectedWireSize = listViewModes.SelectedItems[0].SubItems[headerWireSize.Index].Text;
                    // When the waveform column was removed, its Index is -1 and the MIG type
                    // becomes an empty string instead of throwing.
                    this.SelectedMIGType = headerProcWaveform.Index > -1 ? listViewModes.SelectedItems[0].SubItems[headerProcWaveform.Index].Text : string.Empty;
                    this.SelectedGasType = listViewModes.SelectedItems[0].SubItems[headerGasType.Index].Text;
                }

                // Remembering the choice as initialMode lets a later population mark and scroll to
                // it.
                initialMode = this.SelectedMode;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

            if (popupWindow)
            {
                // Setting DialogResult closes the form when it was opened with ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Handle key press in list view.
        ///     Enter - same as double clicking.
        ///     Escape = close the window without changing selection.
        /// </summary>
        /// <param name="sender">Object firing event.</param>
        /// <param name="e">Event arguments.  Key that was press.</param>
        private void lstModes_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape cancels only in a popup; Enter reuses the double-click path, which itself
                // does nothing unless the form is a popup.
                case Keys.Escape when popupWindow:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case Keys.Enter:
                    lstModes_DoubleClick(null, null);
                    break;
            }
        }


        /// <summary>
        /// Updates the bitmask to include the supplied mode number.
        /// </summary>
        /// <param name="favorites">Bitmask of enabled favorites.</param>
        /// <param name="modeNum">Mode number to add to bitmask.</param>
        private void AddToFavorites(ref byte[] favorites, ushort modeNum)
        {
            // Mode N sets bit N % 8 of byte N / 8, found by repeated subtraction. For example,
            // mode 13 subtracts 8 once, giving bit 5 of byte 1, so favorites[1] |= 32. With the
            // 128-byte array, modes 0 to 1023 fit; a larger mode throws IndexOutOfRangeException.
            uint mode = modeNum;
            uint byteIndex = 0;

            while (mode > 7)
            {
                mode -= 8;
                byteIndex++;
            }
            // Math.Pow returns a double; for bits 0 to 7 the result, at most 128, fits in a byte.
            favorites[byteIndex] |= (byte)Math.Pow(2, mode);
        }

        /// <summary>
        /// Invoked by Apply button.
        /// Applies weld mode favorites settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyWeldModeFavorites();
        }

        private void lstModes_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Any check or uncheck marks the favorites as unapplied; backup reads this flag to ask
            // whether to apply first.
            this.Modified = true;
        }

        private void weldModeFavoritesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the enable choice also counts as an unapplied change.
            this.Modified = true;
        }

        /// <summary>
        /// Invoked by Backup button.
        /// Archives weld mode favorites to file.
        /// </summary>
        /// <param name="sender">Object firing event.</param>
        /// <param name="e">Event arguments.</param>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (Modified)
            {
                string message = Localizer.GetLocalizedUIString("warning_FavoritesNotApplied");
                // On Yes, the changes are applied and then archived. If the user then declines the
                // machine-reset prompt inside ApplyWeldModeFavorites, the archive still runs with
                // the controller's old favorites. On No, nothing is archived.
                if (MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ApplyWeldModeFavorites();
                    ArchiveFavorites();
                }
            }
            else
            {
                ArchiveFavorites();
            }
        }

        /// <summary>
        /// Invoked by Load button.
        /// Loads weld mode favorites from file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnLoad_Click(object sender, EventArgs e)
        {
            // The save directory must be valid before the open dialog is shown; it also becomes
            // the dialog's starting folder.
            string saveDirectory = PreferencesForm.GetSaveDirectory();
            if (!CommonHelpers.IsValidSaveDirectory(saveDirectory))
            {
                MessageBox.Show(
                    Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog
            {
                InitialDirectory = saveDirectory,
                RestoreDirectory = true,
                Title = Localizer.GetLocalizedUIString("msg_Open"),
                Filter = "Weld Mode Favorites files (*.weldmodefavorites)|*.weldmodefavorites|All Files (*.*)|*.*"
            };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                bool restartRequired = false;
                // A machine reset is needed only when favorites are currently enabled on the
                // controller; declining the prompt aborts the restore.
                if (GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject))
                {
                    string message = Localizer.GetLocalizedUIString("warning_MachineReset");
                    if (MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // This return is inside the try, so the finally block still refreshes the
                        // list and resets the cursor.
                        return;
                    }
                    restartRequired = true;
                }

                string filePath = dialog.FileName;
                // The path only has to contain ".weldmodefavorites" somewhere; otherwise the
                // thrown message is reported through OnException.
                if (filePath.Contains(".weldmodefavorites") is false)
                {
                    throw new Exception(Localizer.GetLocalizedUIString("err_weldmodefavfile"));
                }

                this.Cursor = Cursors.WaitCursor;

                // Awaited on the UI thread, so the reset and refresh below run only after the file
                // has been written to the controller.
                await this.formController.SetFavoritesFromFile(filePath, this.myObject);
                this.Modified = false;
                if (restartRequired)
                {
                    OnResetConnection();
                }
            }
            catch (Exception err)
            {
                OnException(err);
            }
            finally
            {
                // The list is reloaded only while the connection is up, whether the restore
                // succeeded, failed or was cancelled at the reset prompt.
                if (GARSAREXHelpers.GARSAREXHelper.BLConnection.Connected)
                {
                    PopulateModes();
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies weld mode favorites in the list.
        /// </summary>
        public void ApplyWeldModeFavorites()
        {
            if (!supportsFavorites)
            {
                return;
            }

            bool restart = false;
            // The reset prompt appears when the enable choice differs from the controller's or
            // when favorites are already enabled; declining it returns before anything is written.
            if (EnableDifferent() || GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject))
            {
                string message = Localizer.GetLocalizedUIString("warning_MachineReset");
                if (MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                restart = true;
            }

            // The bitmask is rebuilt from scratch out of every checked row, so unchecked modes end
            // up cleared on the controller.
            byte[] oldFavorites = new byte[WeldLength];
            Array.Clear(oldFavorites, 0, oldFavorites.Length);
            foreach (ListViewItem lvItem in listViewModes.Items)
            {
                if (lvItem.Checked)
                {
                    AddToFavorites(ref oldFavorites, Convert.ToUInt16(lvItem.Text));
                }
            }

            try
            {
                // Convert.ToBoolean(SelectedIndex) turns 0 into false and any nonzero index into
                // true, including -1 when nothing is selected. The enable flag is written before
                // the bitmask.
                GARSAREXHelpers.WriteWeldController.SetFavoritesEnable(myObject, Convert.ToBoolean(weldModeFavoritesComboBox.SelectedIndex));
                GARSAREXHelpers.Action.SetFavoritesID(myObject, oldFavorites);
            }
            catch (ServerException err)
            {
                // Write errors are reported here, but the steps below still run: Modified is
                // cleared, and the reset and refresh still happen.
                OnServerException(err);
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err, false, false);
            }
            catch (Exception err)
            {
                OnException(err);
            }

            this.Cursor = Cursors.WaitCursor;

            this.Modified = false;
            // Each Sleep blocks the UI thread for one second, once before the optional connection
            // reset and once before the refresh.
            Thread.Sleep(1000);
            if (restart)
            {
                OnResetConnection();
            }

            Thread.Sleep(1000);
            // The list is reloaded only while the connection is up, so the check boxes and combo
            // show what the controller now holds.
            if (GARSAREXHelpers.GARSAREXHelper.BLConnection.Connected)
            {
                PopulateModes();
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Backup weld mode favorites to file.
        /// </summary>
        public void ArchiveFavorites()
        {
            if (!supportsFavorites)
            {
                return;
            }

            // Same save-directory check as the restore handler.
            string saveDirectory = PreferencesForm.GetSaveDirectory();
            if (!CommonHelpers.IsValidSaveDirectory(saveDirectory))
            {
                MessageBox.Show(
                    Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog
            {
                DefaultExt = ".weldmodefavorties",
                ShowHelp = true,
                OverwritePrompt = true,
                CreatePrompt = false,
                Title = Localizer.GetLocalizedUIString("msg_save_file"),
                Filter = "Weld Mode Favorites files (*.weldmodefavorites)|*.weldmodefavorites|All Files (*.*)|*.*",
                InitialDirectory = saveDirectory,
                RestoreDirectory = true
            };

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // The favorites are saved from the stored object id, not from the list's check
                // boxes, so changes not yet applied are not included.
                formController.SaveFavoritiesToFile(dialog.FileName, myObject);
            }
            catch (Exception err)
            {
                OnException(err);
            }
        }

        /// <summary>
        /// Returns true only when favorites are supported and the combo's enable choice differs
        /// from the controller's current flag; uses the same index-to-bool conversion as
        /// ApplyWeldModeFavorites.
        /// </summary>
        public bool EnableDifferent()
        {
            bool different = false;
            if (supportsFavorites)
            {
                different = Convert.ToBoolean(weldModeFavoritesComboBox.SelectedIndex) != GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject);
            }
            return different;
        }

        private void lstModes_Resize(object sender, EventArgs e)
        {
            // Keeps the last column stretched to the list's width after a resize.
            listViewModes.ExtendLastColumn();
        }

        private void btnExportToCSV_Click(object sender, EventArgs e)
        {
            try
            {
                // A wait cursor means an export is already under way, so a second click does
                // nothing.
                if (Cursor == Cursors.WaitCursor)
                {
                    return;
                }


                Cursor = Cursors.WaitCursor;
                var csvFilePath = GetCsvFileName();

                // The return on No stays inside the try, so the finally block still restores the
                // cursor.
                if (MessageBox.Show(this, "Export the weld mode list to " + csvFilePath + "?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;

                }


                // false means zero-width columns, such as the hidden weld mode column, are left
                // out of the file.
                WriteListViewToCSV(listViewModes, csvFilePath, false);
                MessageBox.Show(this, "Weld mode list exported to " + csvFilePath + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                Program.Log(ex, TraceEventType.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private string GetCsvFileName()
        {
            string saveDirectory = PreferencesForm.GetSaveDirectory();
            // An empty save directory falls back to C:\.
            if (string.IsNullOrEmpty(saveDirectory)) { saveDirectory = @"C:\"; }

            string machineName = GARSAREXHelpers.GARSAREXHelper.GetMachineName();
            if (string.IsNullOrEmpty(machineName)) { machineName = "default"; }

            // The directory is used as a plain prefix with no separator added. For example,
            // "D:\Data\" and machine "M1" give "D:\Data\M1_WeldModeList.csv".
            return saveDirectory + machineName + "_WeldModeList.csv";
        }

        public void WriteListViewToCSV(ListView listView, string filePath, bool includeHidden)
        {
            //make header string
            StringBuilder result = new StringBuilder();

            // Columns are taken in collection order, not in the on-screen order the user may have
            // dragged them into. A column is written when includeHidden is true or its width is
            // positive.
            WriteCSVRow(result, listView.Columns.Count, i => includeHidden || listView.Columns[i].Width > 0, i => listView.Columns[i].Text);

            foreach (ListViewItem listItem in listView.Items)
            {
                // Each row reads SubItems[i] for every written column index, so every row needs a
                // subitem for each of those columns.
                WriteCSVRow(result, listView.Columns.Count, i => includeHidden || listView.Columns[i].Width > 0, i => listItem.SubItems[i].Text);
            }

            // Encoding.UTF8 makes File.WriteAllText start the file with a UTF-8 byte order mark,
            // and any existing file is overwritten.
            File.WriteAllText(filePath, result.ToString(), Encoding.UTF8);
        }

        private void WriteCSVRow(StringBuilder sb, int numItems, Func<int, bool> includeColumn, Func<int, string> columnValue)
        {
            // Commas go only between written fields, so skipped columns leave no empty slots.
            bool first = true;
            for (int i = 0; i < numItems; i++)
            {
                if (includeColumn(i))
                {
                    if (!first)
                    {
                        sb.Append(",");
                    }

                    first = false;
                    // Every field is quoted and inner quotes are doubled; for example, 5"x becomes
                    // "5""x". A null value is written as "".
                    sb.Append(string.Format("\"{0}\"", (columnValue(i) ?? string.Empty).Replace("\"", "\"\"")));
                }
            }
            // Each row ends with Environment.NewLine, even when no column was included.
            sb.AppendLine();
        }
    }
}
