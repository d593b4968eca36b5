/*
 * Shows the attributes of one weld sequence object as a grid, with one row per attribute and one
 * column per non-reserved weld state. The toolbar combo box picks a group schedule, and only
 * attribute IDs in that schedule's 0x1000-wide block get rows. UpdateAttributes(int) sets the
 * object and rebuilds the rows, and each row's Tag holds its SequencerAttribute. A loop started in
 * the constructor runs every 500 ms: it writes the controller's per-state values and colours into
 * the cells, then refills AttributesToRead from the row Tags. A mouse-down records the clicked row
 * and state, and a double-click edits that one value through the controller.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.ObserverClasses;
using PowerWaveManager.Feedhead;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;

namespace PowerWaveManager.DeviceNet
{
    /// <summary>
    /// Hosted as a borderless child form, since TopLevel is set false in the constructor.
    /// </summary>
    public class WeldSequenceMemoryForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Row under the last mouse-down, or null when the click missed every row; a double-click
        /// reads it.
        /// </summary>
        ListViewItem selectedItem = null;
        /// <summary>
        /// -1 means no object is chosen, and both the rebuild and the refresh loop do nothing while
        /// it is -1.
        /// </summary>
        int weldSeqObject = -1;
        /// <summary>
        /// Zero-based weld-state index, equal to the clicked sub-item index minus one, so a click
        /// on the name cell gives -1.
        /// </summary>
        int selectedState = -1;

        /// <summary>
        /// Cancelled in FormClosing and disposed in Dispose; cancelling it ends UpdateDisplayAsync.
        /// </summary>
        private CancellationTokenSource tokenSource;
        WeldSequenceMemoryFormClass controller;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ListViewDblBuf listView;
        private ColumnHeader columnHeader1;
        private ToolStripComboBox cbGroup;
        private ImageList theImageList;

        public WeldSequenceMemoryForm()
        {
            // Must run first, because every later step uses controls it creates.
            InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);
            GARSAREXFunctions.FixWindowTheme(listView);

            // Replaces the designer's fixed "Attribute" header text with the localized string.
            columnHeader1.Text = Localizer.GetLocalizedUIString("msg_Attribute");

            this.TopLevel = false;

            // Controller class.
            controller = new WeldSequenceMemoryFormClass();
            // Setting SelectedIndex to 0 raises SelectedIndexChanged, which clears the list and
            // returns early because weldSeqObject is still -1.
            PopulateGroupScheduleComboBox();

            AddWeldStateColumnHeaders();

            // Start the thread that does the updating.
            tokenSource = new CancellationTokenSource();
            // Not awaited: the first pass runs at once, and later passes resume after each
            // Task.Delay on the captured synchronization context, when one is current.
            UpdateDisplayAsync(tokenSource.Token);
        }

        void PopulateGroupScheduleComboBox()
        {
            // Combo index i is cast back to GroupSchedule value i, and
            // GetAttributeRangeForSelectedSchedule uses the same index.
            for (int i = 0; i < Enum.GetNames(typeof(GroupSchedule)).Length; i++)
            {          
                cbGroup.Items.Add( ((GroupSchedule)i).ToString());
            }

            cbGroup.SelectedIndex = 0;
        }

        void AddWeldStateColumnHeaders()
        {
            // The refresh loop pairs column j with value index j-1, so columns follow enum order
            // with the Reserved names left out.
            for (int i = 0; i < Enum.GetNames(typeof(WeldSeqState)).Length; i++)
            {
                if (((WeldSeqState)i).ToString().StartsWith("Reserved") == false)
                {
                    var newColumnHeader = new ColumnHeader{ Text = Localizer.GetLocalizedEnumString((WeldSeqState)i), Width = 64 };
                    listView.Columns.Add(newColumnHeader);
                }
            }
        }

        /// <summary>
        /// Public entry point: stores the object, then rebuilds the rows for the current schedule.
        /// </summary>
        public void UpdateAttributes(int obj)
        {
            weldSeqObject = obj;
            UpdateAttributes();
        }

        /// <summary>
        /// Builds empty rows only; the state cells are filled by the refresh loop.
        /// </summary>
        void UpdateAttributes()
        {
            listView.BeginUpdate();

            Cursor = Cursors.WaitCursor;
            try
            {
                listView.Items.Clear();

                // With no object the list stays empty, and the finally block still ends the update
                // and restores the cursor.
                if (weldSeqObject == -1)
                {
                    return;
                }

                int[] attributeList = controller.GetAttributes(weldSeqObject);
                int lowRange;
                int highRange;
                GetAttributeRangeForSelectedSchedule(out lowRange, out highRange);
                
                foreach (int item in attributeList)
                {
                    // Example: SelectedIndex 2 gives the range 0xA000 to 0xB000, so 0xA010 is kept
                    // and 0xB000 is skipped because the upper bound is exclusive.
                    if (item < lowRange || item >= highRange)
                    {
                        // We don't want to show the attributes not part of our range.
                        continue;
                    }

                    // The fetched attribute goes into Tag, where the refresh loop and the
                    // double-click read it back.
                    SequencerAttribute att = controller.GetSequencerAttribute(weldSeqObject, item);

                    ListViewItem newItem = new ListViewItem
                    {
                        UseItemStyleForSubItems = false,
                        Text = att.Name,
                        Tag = att,
                        ImageKey = "information"
                    };

                    // Adds blank sub-items after the name sub-item, so indices 1 through
                    // Columns.Count-1 exist for the weld states.
                    for (int i = 0; i < listView.Columns.Count; i++)
                    {
                        var subItem = new ListViewItem.ListViewSubItem();
                        subItem.Text = string.Empty;
                        newItem.SubItems.Add(subItem);
                    }

                    // Editable attributes (not Master or ReadOnly) get a tinted row; the state
                    // cells are recoloured by the loop later.
                    if (att.Class != AttributeClass.Master && att.Class != AttributeClass.ReadOnly)
                    {
                        newItem.BackColor = System.Drawing.Color.FromArgb(0x8080E0);
                    }

                    // Boolean rows use bold text in the state columns, and the loop then colours
                    // each cell by its True or False value.
                    if (att.Type == PropertyType.Boolean)
                    {
                        for (int i = 1; i < listView.Columns.Count; i++)
                        {
                            newItem.SubItems[i].Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
                        }
                    }
                    
                    listView.Items.Add(newItem);
                }
            }
            catch (ServerException ex)
            {
                // Each failure type goes to its own handler on the base form, so one bad attribute
                // stops the whole rebuild.
                OnServerException(ex);
            }
            catch (ArcLinkError arcErr)
            {
                OnArclinkError(arcErr, false, false, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                listView.EndUpdate();
                Cursor = Cursors.Default;
            }
        }
        
        private void GetAttributeRangeForSelectedSchedule(out int lowRange, out int highRange)
        {
            // Each schedule owns a 0x1000-wide block starting at 0x8000; for example, index 1
            // gives 0x9000 up to 0x9FFF.
            lowRange = 0x8000 + ((cbGroup.SelectedIndex) * 0x1000);
            highRange = (lowRange + 0x1000);
        }

        private void cbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAttributes();
        }

        /// <summary>
        /// Polls the controller every 500 ms until the token is cancelled, on the same thread that
        /// started it.
        /// </summary>
        async void UpdateDisplayAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    if (weldSeqObject != -1)
                    {
                        // Done on every pass, before AttributesToRead is read below.
                        controller.SetAttributesToRead(weldSeqObject);
                        listView.BeginUpdate();
                        try
                        {

                        for (int i = 0; (i < listView.Items.Count); i++)
                        {
                            // Row i is assumed to match entry i, and rows beyond the controller's
                            // list are left unchanged.
                            if (controller.AttributesToRead.Count <= i)
                            {
                                break;
                            }

                            // Set once per row: a non-Boolean row keeps WindowText, while
                            // backColor is worked out again for each cell.
                            System.Drawing.Color backColor = System.Drawing.SystemColors.Window;
                            System.Drawing.Color foreColor = System.Drawing.SystemColors.WindowText;
                            // Weld states begin in column 1.
                            for (int j = 1; j < listView.Columns.Count; j++)
                            {
                                // Column j shows the value for weld state j-1, because column 0 is
                                // the attribute name.
                                listView.Items[i].SubItems[j].Text = controller.AttributesToRead[i].Values[j - 1];

                                if (controller.AttributesToRead[i].Type == PropertyType.Boolean)
                                {
                                    // Only the exact text "False" turns red; any other value,
                                    // empty text included, shows green.
                                    foreColor = (controller.AttributesToRead[i].Values[j - 1] == "False") ? System.Drawing.Color.Red : System.Drawing.Color.Green;
                                }

                                // Enabled states use the same colours as the rebuild, and disabled
                                // states get lighter shades (0xB0B0E0 for editable, 0xE0E0E0
                                // otherwise).
                                if (controller.StateEnable[j - 1] == true)
                                {
                                    if (controller.AttributesToRead[i].Class != AttributeClass.Master && controller.AttributesToRead[i].Class != AttributeClass.ReadOnly)
                                    {
                                        backColor = System.Drawing.Color.FromArgb(0x8080E0);
                                    }
                                    else
                                    {
                                        backColor = System.Drawing.SystemColors.Window;
                                    }
                                }
                                else
                                {
                                    if (controller.AttributesToRead[i].Class != AttributeClass.Master && controller.AttributesToRead[i].Class != AttributeClass.ReadOnly)
                                    {
                                        backColor = System.Drawing.Color.FromArgb(0xB0B0E0);
                                    }
                                    else
                                    {
                                        backColor = System.Drawing.Color.FromArgb(0xe0e0e0);
                                    }
                                }

                                // Only assign if changed, as we're going every half second,
                                if (listView.Items[i].SubItems[j].ForeColor != foreColor)
                                {
                                    listView.Items[i].SubItems[j].ForeColor = foreColor;
                                }
                                // Only assign if changed, as we're going every half second,
                                if (listView.Items[i].SubItems[j].BackColor != backColor)
                                {
                                    listView.Items[i].SubItems[j].BackColor = backColor;
                                }
                            }
                        }

                        }
                        finally
                        {
                            listView.EndUpdate();
                        }

                        // Clear the list we're reading and repopulate it with the items we're displaying.
                        controller.AttributesToRead.Clear();
                        for (int i = 0; i < listView.Items.Count; i++)
                        {
                            controller.AttributesToRead.Add((SequencerAttribute)listView.Items[i].Tag);
                        }
                    }
                }
                catch (System.Threading.Tasks.TaskCanceledException)
                {
                    // Runs the finally delay, whose immediate cancellation is swallowed, and then
                    // the loop condition exits.
                    continue;
                }
                catch (Exception ex)
                {
                    // Other errors are reported and the loop keeps polling.
                    OnThreadException(ex);
                    continue;
                }
                finally
                {
                    try
                    {
                        // Placed in finally so both the success and error paths wait; a cancelled
                        // token makes it throw, and the empty catch absorbs that.
                        await Task.Delay(500, token);
                    }
                    catch { } // Cancellation Thrown
                }
            }
        }

        private void WeldSequenceMemoryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only signals the loop, which stops at its next check.
            tokenSource?.Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (tokenSource != null)
                {
                    // Disposed after components; the loop has already been cancelled in
                    // FormClosing.
                    tokenSource.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Edits the single value at the clicked row and weld state, then writes it through the
        /// controller.
        /// </summary>
        void theList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (selectedItem == null)
                {
                    return;
                }

                SequencerAttribute att = (SequencerAttribute)selectedItem.Tag;
                // Rejects the name column (-1) and any index above 13.
                if (selectedState < 0 || selectedState > 13)
                {
                    return;
                }

                // The attribute at offset 0x10 in the current schedule's block, e.g. 0x9010 for
                // index 1, is edited as a weld mode.
                if (att.ArclinkID == (0x8010 + cbGroup.SelectedIndex * 0x1000))
                {
                    // Show the menu with all the Weld Modes for editing.
                    using (WeldModeListForm weldModeDialog = new WeldModeListForm(true, Convert.ToUInt16(att.Values[selectedState]), false, false, false, null))
                    {
                        // Called once here and again after the subscriptions below, so errors in
                        // the second call reach this form's handlers.
                        weldModeDialog.PopulateModes(weldSeqObject + 1, true, null);

                        // Subscribe to events from the Modal Dailog
                        weldModeDialog.SetCursor += TheForm_SetCursor;
                        weldModeDialog.ArclinkError += TheForm_ArclinkError;
                        weldModeDialog.ServerException += TheForm_ServerException;
                        weldModeDialog.Exception += TheForm_Exception;
                        weldModeDialog.ThreadException += TheForm_ThreadException;
                        weldModeDialog.ResetSystem += TheFormResetSystem;

                        // reset width for scroll bar showing/hidding
                        weldModeDialog.PopulateModes(weldSeqObject + 1, true, null);
                        System.Windows.Forms.DialogResult result = weldModeDialog.ShowDialog(this);

                        // Unsubscribe events from the Modal Dailog
                        weldModeDialog.SetCursor -= TheForm_SetCursor;
                        weldModeDialog.ArclinkError -= TheForm_ArclinkError;
                        weldModeDialog.ServerException -= TheForm_ServerException;
                        weldModeDialog.Exception -= TheForm_Exception;
                        weldModeDialog.ThreadException -= TheForm_ThreadException;
                        weldModeDialog.ResetSystem -= TheFormResetSystem;

                        // Any result but OK writes nothing.
                        if (result != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }

                        // The user selected a new mode from the list.
                        controller.SetWeldMode(weldSeqObject, cbGroup.SelectedIndex, weldModeDialog.SelectedMode.ToString(), (WeldSeqState)selectedState);
                    }
                }
                else
                {
                    // Show a dialog for entering a new value for this attribute.
                    SelectDropdownForm editForm = new SelectDropdownForm(SelectDropdownForm.SelectEntryType.TextNoLimits, att.Values[selectedState], null, null, false)
                    {
                        Text = selectedItem.Text + " - " + Localizer.GetLocalizedEnumString((WeldSeqState)selectedState)
                    };

                    using (editForm)
                    {
                        if (editForm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }

                        // Save the modified value.
                        controller.SetAttribute(weldSeqObject, att.ArclinkID, editForm.txtValue.Text, (WeldSeqState)selectedState);
                    }
                }

            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError arcErr)
            {
                OnArclinkError(arcErr, false, false, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        #region TheForm eventsubscribers

        /// <summary>
        /// Each handler in this region passes a dialog event on to the matching handler of the base
        /// form.
        /// </summary>
        private void TheFormResetSystem(object sender, EventArgs e)
        {
            OnResetConnection();
        }

        private void TheForm_ThreadException(object sender, Exception e)
        {
            OnThreadException(e);
        }

        private void TheForm_Exception(object sender, Exception e)
        {
            OnException(e);
        }

        private void TheForm_ServerException(object sender, ServerException e)
        {
            OnServerException(e);
        }

        private void TheForm_ArclinkError(object sender, PowerWaveManagerForm.ArclinkErrorEventArgs e)
        {
            OnArclinkError(e.Error, false, false, null);
        }

        private void TheForm_SetCursor(object sender, Cursor e)
        {
            OnSetCursor(e);
        }
        #endregion


        /// <summary>
        /// Records which row and weld state the next double-click will edit.
        /// </summary>
        private void theList_MouseDown(object sender, MouseEventArgs e)
        {
            // Find out where the user clicked.
            ListViewHitTestInfo hitTest = listView.HitTest(e.Location);

            // Set the selected item.
            selectedItem = hitTest.Item;

            // Check that they clicked on an item.
            if (hitTest.Item == null)
            {
                return;
            }
            // Without a sub-item, selectedState keeps its previous value.
            if (hitTest.SubItem == null)
            {
                return;
            }

            // Set the selected sub item.
            var indexOfSubItem = hitTest.Item.SubItems.IndexOf(hitTest.SubItem) - 1;
            selectedState = indexOfSubItem;
            listView.Refresh(); // to focus new clicked time
        }

        #region Designer layout

        /// <summary>
        /// Designer layout that wires the combo, mouse and closing events; the "information" image
        /// key is used by every row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldSequenceMemoryForm));
            toolStrip1 = new ToolStrip();
            cbGroup = new ToolStripComboBox();
            theImageList = new ImageList(components);
            listView = new ListViewDblBuf();
            columnHeader1 = new ColumnHeader();
            toolStrip1.SuspendLayout();
            SuspendLayout();

            // toolStrip1
            toolStrip1.BackgroundImage = Properties.Resources.toolbarback;
            toolStrip1.BackgroundImageLayout = ImageLayout.Stretch;
            toolStrip1.Items.AddRange(new ToolStripItem[] { cbGroup });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(800, 25);
            toolStrip1.TabIndex = 6;
            toolStrip1.Text = "toolStrip1";

            // cbGroup
            cbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGroup.FlatStyle = FlatStyle.System;
            cbGroup.Name = "cbGroup";
            cbGroup.Size = new System.Drawing.Size(200, 25);
            cbGroup.SelectedIndexChanged += cbGroup_SelectedIndexChanged;

            // theImageList
            theImageList.ImageStream = (ImageListStreamer)resources.GetObject("theImageList.ImageStream");
            theImageList.TransparentColor = System.Drawing.Color.Transparent;
            theImageList.Images.SetKeyName(0, "settings");
            theImageList.Images.SetKeyName(1, "page");
            theImageList.Images.SetKeyName(2, "information");

            // listView
            listView.AllowColumnReorder = true;
            listView.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.HideSelection = false;
            listView.Location = new System.Drawing.Point(0, 25);
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.Size = new System.Drawing.Size(800, 525);
            listView.SmallImageList = theImageList;
            listView.TabIndex = 7;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.DoubleClick += theList_DoubleClick;
            listView.MouseDown += theList_MouseDown;

            // columnHeader1
            columnHeader1.Tag = "1";
            columnHeader1.Text = "Attribute";
            columnHeader1.Width = 160;

            // WeldSequenceMemoryForm
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(800, 550);
            Controls.Add(listView);
            Controls.Add(toolStrip1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.None;
            Name = "WeldSequenceMemoryForm";
            ShowInTaskbar = false;
            Text = "WeldSequenceMemoryForm";
            FormClosing += WeldSequenceMemoryForm_FormClosing;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
