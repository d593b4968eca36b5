/*
 * Shows a borderless page for an advanced controller module on a welding power source and lets the
 * user drive its outputs by hand. On load, the form asks its AdvancedModuleClass controller for
 * parallel lists of weld-controller modules and advanced modules, fills the selector from the
 * advanced list and decides which controls appear. It then starts a one-second polling loop that
 * copies the selected module's high-frequency on-time limits and value into the up-down control.
 * The generator command and gas purge buttons are press-and-hold: MouseDown writes true to the
 * machine and MouseUp writes false. Closing cancels the poll and, if the generator is still
 * commanded on, asks before turning it off; the form's Tag, read as an int, gates those machine
 * writes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

namespace PowerWaveManager.Accessories
{
    /// <summary>
    /// Derives from PowerWaveManagerForm, which supplies the OnServerException, OnArclinkError,
    /// OnException, OnThreadException and OnDisplayError reporting hooks used throughout this
    /// class.
    /// </summary>
    public class AdvancedModuleForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Set only by ConfigureUIForBackupRestore. When true, Load returns before reading the
        /// machine, so the lists stay empty and no poll runs.
        /// </summary>
        bool lookingAtBackup;
        int groupID;
        /// <summary>
        /// True when at least one advanced module was found. ConfigureUIControls sets it, and the
        /// poll loop refreshes the on-time control only while it holds.
        /// </summary>
        bool hasAdvancedContollerModule;
        /// <summary>
        /// Weld-controller modules from GenerateModuleLists, indexed by the combo's SelectedIndex
        /// alongside advancedList, so the two lists are treated as parallel. Its count decides
        /// whether the selector or the single-name label is shown.
        /// </summary>
        List<PowerWaveManagerWeldContModule> wcModuleList;
        /// <summary>
        /// Advanced modules, one combo item each in the same order, so SelectedIndex picks the
        /// entry that each handler reads or writes.
        /// </summary>
        List<AdvancedModule> advancedList;
        /// <summary>
        /// Sampled once in Load: true if the selected module already reports its HF command on. It
        /// lets the generator button skip the warning and makes FormClosing leave the generator
        /// alone.
        /// </summary>
        bool generatorIsAlreadyOn;
        /// <summary>
        /// Set after the user answers Yes to the HF warning and never cleared, so the warning is
        /// shown at most once per form.
        /// </summary>
        bool warningAccepted;

        /// <summary>
        /// Created in Load for the poll loop, cancelled when the form really closes and disposed in
        /// Dispose; it stays null if Load exits early.
        /// </summary>
        CancellationTokenSource tokenSource;
        /// <summary>
        /// Builds the module lists during Load.
        /// </summary>
        AdvancedModuleClass formController;

        private System.ComponentModel.IContainer components;
        private Button btnBlinkLight;
        private Label lblModuleSelect;
        private ComboBox comboModuleSelect;
        private ToolTip toolTip1;
        private ToolTip toolTip2;

        #region Constructors
        /// <summary>
        /// The default arguments open the live view of group 0. Passing viewing_backup true
        /// switches to the backup layout, which hides the machine controls and disables the
        /// selector.
        /// </summary>
        public AdvancedModuleForm(int group = 0, bool viewing_backup = false)
        {
            InitializeComponent();
            GarroRix.GARSAREXFunctions.FixDialogFont(this);

            groupID = group;

            // Initialize the localizable strings
            this.btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            this.lblModuleSelect.Text = Localizer.GetLocalizedUIString("accessory_lblModuleSelect");
            this.lblModule.Text = Localizer.GetLocalizedUIString("accessory_lblModule");

            this.tabControl1.TabPages["tabDiagnostics"].Text = Localizer.GetLocalizedUIString("feeder_tabDiagnostics");

            this.toolTip2.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");
            this.toolTip2.SetToolTip(this.imgWarning, Localizer.GetLocalizedUIString("calib_imgWarning"));
            this.toolTip2.SetToolTip(this.imgShock, Localizer.GetLocalizedUIString("calib_imgShock"));
            this.toolTip2.SetToolTip(this.imgWarnSmall_HFSwitchHiFreqCommand, Localizer.GetLocalizedUIString("calib_imgWarning"));

            this.lblAdvModTestWarn.Text = Localizer.GetLocalizedUIString("advmod_lblTestWarn");
            this.gbAdvancedModule.Text = Localizer.GetLocalizedUIString("advmod_gbAdvancedModule");
            this.lblHFSwitchHiFreqCommand.Text = Localizer.GetLocalizedUIString("advmod_lblHFSwitchHiFreqCommand");
            this.btnHFSwitchHiFreqCommand.Text = Localizer.GetLocalizedUIString("msg_Enable");
            this.lblHFSwitchMaxHighFreqDuration.Text = Localizer.GetLocalizedUIString("advmod_lblHFSwitchMaxHighFreqDuration");
            this.lblHFSwitchMaxHighFreqDurationUnits.Text = GARSAREX.Localizer.GetLocalizedUIString("Units_Milliseconds");
            this.lblTIGGas.Text = Localizer.GetLocalizedUIString("advmod_lblTIGGas");
            this.btnTIGGasPurge.Text = Localizer.GetLocalizedUIString("msg_gasPurge");


            // Kept hidden until Load confirms that a module exists.
            this.gbAdvancedModule.Enabled = this.gbAdvancedModule.Visible = false;

            wcModuleList = new List<PowerWaveManagerWeldContModule>();
            advancedList = new List<AdvancedModule>();

            // This must run before the next statement, which reads lookingAtBackup to disable the
            // selector and the blink button.
            if (viewing_backup)
            {
                ConfigureUIForBackupRestore();
            }

            this.btnBlinkLight.Enabled = this.comboModuleSelect.Enabled = !this.lookingAtBackup;

            // The single-module label pair starts hidden; Load chooses between it and the
            // selector.
            this.lblModule.Visible = this.txtModule.Visible = false;
            this.lblModule.Enabled = this.txtModule.Enabled = false;
            // trigger margins resize
            this.udHFSwitchMaxHighFreqDuration.Margin = new Padding(4);
            this.udHFSwitchMaxHighFreqDuration.Refresh();

            // Initialize FormController
            formController = new AdvancedModuleClass();

        }

        /// <summary>
        /// Marks the form as a backup view and hides the module group box along with the HF switch
        /// and TIG gas rows inside it, so nothing that talks to the machine is reachable.
        /// </summary>
        private void ConfigureUIForBackupRestore()
        {
            this.lookingAtBackup = true;

            this.gbAdvancedModule.Enabled = this.gbAdvancedModule.Visible = false;

            this.hlpHFSwitch.Enabled = this.hlpHFSwitch.Visible = false;
            this.lblHFSwitchMaxHighFreqDuration.Enabled = this.lblHFSwitchMaxHighFreqDuration.Visible = false;
            this.udHFSwitchMaxHighFreqDuration.Visible = false;
            this.udHFSwitchMaxHighFreqDuration.Enabled = false;
            this.lblHFSwitchMaxHighFreqDurationUnits.Enabled = this.lblHFSwitchMaxHighFreqDurationUnits.Visible = false;

            this.hlpTIGGas.Enabled = this.hlpTIGGas.Visible = false;
            this.lblTIGGas.Enabled = this.lblTIGGas.Visible = false;
            this.btnTIGGasPurge.Visible = false;
            this.btnTIGGasPurge.Enabled = false;
        }
        #endregion
        #region Private Methods and Event Handlers

        /// <summary>
        /// Poll loop started without await from Load, so its awaits resume on the UI thread. A pass
        /// refreshes the on-time control only when both lists give an entry, the connection is up,
        /// the Diagnostics tab is selected and the machine has an advanced module. Failures other
        /// than cancellation go to OnThreadException and the loop keeps going; it ends only when
        /// the token is cancelled.
        /// </summary>
        private async Task UpdateDisplayAsync(CancellationToken token)
        {
            // These are declared outside the loop, so once an entry is chosen it is kept on later
            // passes even if the selection becomes -1.
            PowerWaveManagerWeldContModule wcmod = null;
            AdvancedModule advmod = null;
            TabPage selectedTab = this.tabDiagnostics;

            while (!token.IsCancellationRequested)
            {
                try
                {
                    //------------------------------------------------------------
                    // Get current module state from machine
                    // According to the current weld module selected
                    //------------------------------------------------------------
                    if (wcModuleList.Count > 0 && this.comboModuleSelect.SelectedIndex != -1)
                    {
                        wcmod = wcModuleList[this.comboModuleSelect.SelectedIndex];
                    }

                    if (advancedList.Count > 0 && this.comboModuleSelect.SelectedIndex != -1)
                    {
                        advmod = advancedList[this.comboModuleSelect.SelectedIndex];
                    }

                    // Read on every pass, so switching tabs pauses the refresh without stopping
                    // the loop.
                    selectedTab = this.tabControl1.SelectedTab;

                    //------------------------------------------------------------
                    // Update current module state from machine
                    //------------------------------------------------------------
                    if (wcmod != null && advmod != null && GARSAREXHelper.BLConnection != null &&
                        GARSAREXHelper.BLConnection.Connected)
                    {
                        //------------------------------------------------------------
                        // Update current module state from machine - Selected TAB ONLY
                        //------------------------------------------------------------
                        if (selectedTab == this.tabDiagnostics)
                        {
                            //same for the advanced module
                            // hide its diagnostics if the machine doesn't have it
                            if (advmod != null && this.hasAdvancedContollerModule)
                            {
                                await advmod.UpdateFromMachine();

                                // Minimum and Maximum are set before Value because NumericUpDown
                                // throws when Value falls outside its range, and the designer
                                // range is only 0 to 255.
                                this.udHFSwitchMaxHighFreqDuration.Minimum = advmod.limHFSwitchMaxHighFreqDuration_Low;
                                this.udHFSwitchMaxHighFreqDuration.Maximum = advmod.limHFSwitchMaxHighFreqDuration_High;
                                // This programmatic write also raises ValueChanged, but that
                                // handler ignores it unless the control has focus.
                                this.udHFSwitchMaxHighFreqDuration.Value = advmod.theHFSwitchMaxHiFreqOnTimeValue;
                            }
                        }
                    }
                }
                catch (TaskCanceledException)
                {
                    // Do NOT display error. 
                    // Just continue.
                    // Error is due to the cancel event from TokenSource.
                }
                catch (Exception exc)
                {
                    OnThreadException(exc);
                }
                finally
                {
                    try
                    {
                        // The one-second wait sits in finally, so it also follows a failed pass.
                        // Cancellation during the wait is swallowed, and the while test then ends
                        // the loop.
                        await Task.Delay(1000, token);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Turns on the selected module's indicator, keeps it on while the modal message box is
        /// open, then turns it off. The Count check makes the click do nothing when no advanced
        /// module was found, and errors are only logged.
        /// </summary>
        private void btnBlinkLight_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.advancedList.Count > 0)
                {
                    AdvancedModule advmod = this.advancedList[this.comboModuleSelect.SelectedIndex];
                    // MessageBox.Show blocks here, so the indicator stays on until the user clicks
                    // OK.
                    WriteGeneral.SetObjectIndicator(advmod.sttSwObj, true);

                    _ = MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    WriteGeneral.SetObjectIndicator(advmod.sttSwObj, false);
                }
            }
            catch (Exception exc)
            {
                Program.Log(exc, TraceEventType.Error);
            }
        }

        /// <summary>
        /// Tag 2 skips the check, and a generator that was already on at load is left as it is.
        /// Otherwise, with a live connection and a module whose HF command reads on, the user must
        /// choose: No cancels the close, Yes turns the command off. On every path the finally
        /// cancels the poll unless the close was cancelled.
        /// </summary>
        private void AdvancedModuleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //not saving any values
                if ((int)this.Tag == 2) return;
                // running in a weld - don't do anything
                if (this.generatorIsAlreadyOn) return;
                // no connection, nothing to do
                if (GARSAREXHelper.BLConnection == null || !GARSAREXHelper.BLConnection.Connected) return;

                AdvancedModule advmod = null;
                if (this.advancedList.Count > 0)
                {
                    advmod = this.advancedList[this.comboModuleSelect.SelectedIndex];
                }

                // No module, nothing to disable
                if (advmod == null) return;

                // hif generator is not enabled, nothing to do
                if (!advmod.GetHFSwitchHiFreqCommandFromMachine()) return;

                // the generator is enabled, could be a leak around the TIG torch
                // Ask if the user wants to disable it
                DialogResult answer = MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_AdvancedModuleIsClosingWithHFSwitchHirFreqCommandEnabled"),
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                // Any answer other than Yes keeps the form open, and the generator stays commanded
                // on.
                if (answer != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                //user agrees to disable the generator
                advmod.SetHFSwitchHiFreqCommandInMachine(false);

            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
            }
            catch (ServerException err)
            {
                OnServerException(err);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
            finally
            {
                // Cancelling only on a real close keeps the poll running when the user chose to
                // stay. The null check covers a Load that never created the source.
                if (!e.Cancel) this.tokenSource?.Cancel();
            }
        }

        /// <summary>
        /// Besides the designer container, this disposes the poll's token source, which exists only
        /// if Load got as far as starting the poll.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                if (this.tokenSource != null)
                {
                    this.tokenSource.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Checks the connection, builds the lists, selects the first module and lays out either
        /// the selector or the single-name label. It then configures the module controls, samples
        /// whether the generator is already on and finally starts the poll. A backup view or an
        /// early error return leaves the poll unstarted, and the finally always restores the
        /// cursor.
        /// </summary>
        private void AdvancedModuleForm_Load(object sender, EventArgs e)
        {
            if (GARSAREXHelper.BLConnection == null)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                return;
            }

            try
            {
                // In backup view nothing is read from the machine; the finally still resets the
                // cursor.
                if (this.lookingAtBackup) return;

                this.Cursor = Cursors.WaitCursor;

                if (GARSAREXHelper.BLConnection == null)
                {
                    OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                    return;
                }

                // Both lists are passed by ref, so the controller may replace the instances
                // created in the constructor.
                formController.GenerateModuleLists(ref this.wcModuleList, ref this.advancedList);

                // Without a weld controller the form keeps its empty controls and no poll is
                // started.
                if (wcModuleList.Count == 0)
                {
                    OnDisplayError(Localizer.GetLocalizedUIString("error_noWeldController"), string.Empty, SystemIcons.Exclamation);
                    return;
                }

                this.comboModuleSelect.Items.Clear();
                foreach (AdvancedModule itm in this.advancedList)
                {
                    this.comboModuleSelect.Items.Add(itm.moduleName);
                }

                // The single-name label shows the first advanced module, which is also the item
                // selected below.
                if (this.advancedList.Count > 0)
                {
                    this.txtModule.Text = this.advancedList[0].moduleName;
                }

                // Selecting index 0 keeps SelectedIndex valid for the handlers that index
                // advancedList. With more than one weld controller the selector and the blink
                // button are shown; with exactly one, the read-only name label replaces them.
                // Example: 2 weld controllers makes Count > 1 true, so the combo shows and
                // txtModule hides.
                if (this.comboModuleSelect.Items.Count > 0)
                {
                    this.comboModuleSelect.SelectedIndex = 0;

                    this.lblModuleSelect.Enabled = this.comboModuleSelect.Enabled = this.btnBlinkLight.Enabled = this.wcModuleList.Count > 1;
                    this.lblModuleSelect.Visible = this.comboModuleSelect.Visible = this.btnBlinkLight.Visible = this.wcModuleList.Count > 1;

                    this.lblModule.Enabled = this.txtModule.Enabled = this.wcModuleList.Count <= 1;
                    this.lblModule.Visible = this.txtModule.Visible = this.wcModuleList.Count <= 1;
                }
                else
                {
                    // No advanced modules: the selector row stays visible but disabled.
                    this.lblModuleSelect.Enabled = this.comboModuleSelect.Enabled = this.btnBlinkLight.Enabled = false;
                    this.lblModuleSelect.Visible = this.comboModuleSelect.Visible = this.btnBlinkLight.Visible = true;

                    this.lblModule.Enabled = this.txtModule.Enabled = false;
                    this.lblModule.Visible = this.txtModule.Visible = false;
                }

                // Runs after the selection is set, because it reads advancedList at SelectedIndex.
                ConfigureUIControls();

                AdvancedModule advmod = null;
                if (this.advancedList.Count > 0)
                {
                    advmod = this.advancedList[this.comboModuleSelect.SelectedIndex];
                }

                // Read before the poll starts; the generator button handlers and FormClosing both
                // rely on this snapshot.
                this.generatorIsAlreadyOn = advmod != null && advmod.GetHFSwitchHiFreqCommandFromMachine();

                // Run a task to update the screen periodically.
                this.tokenSource = new CancellationTokenSource();
                // Not awaited: the loop runs on its own after Load returns and handles its own
                // errors.
                UpdateDisplayAsync(tokenSource.Token);
            }
            catch (ServerException err)
            {
                OnServerException(err);
                return;
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
                return;
            }
            catch (Exception exc)
            {
                OnException(exc);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets hasAdvancedContollerModule from whether advancedList has entries and shows or hides
        /// the module group to match. When a module exists, the generator command and purge buttons
        /// are enabled only if the module reports those features. The max on-time row is not
        /// touched in that branch and keeps the state it already has.
        /// </summary>
        void ConfigureUIControls()
        {
            AdvancedModule advmod = null;
            if (this.advancedList.Count > 0)
            {
                advmod = this.advancedList[this.comboModuleSelect.SelectedIndex];
                this.hasAdvancedContollerModule = true;
            }
            else
            {
                //just create a palce holder
                advmod = new AdvancedModule();
                this.hasAdvancedContollerModule = false;
            }

            if (this.hasAdvancedContollerModule)
            {
                this.gbAdvancedModule.Enabled = this.gbAdvancedModule.Visible = this.hasAdvancedContollerModule;

                this.hlpHFSwitch.Enabled = this.hlpHFSwitch.Visible = this.hasAdvancedContollerModule;

                this.lblHFSwitchHiFreqCommand.Visible = this.hasAdvancedContollerModule;
                this.lblHFSwitchHiFreqCommand.Enabled = this.hasAdvancedContollerModule && advmod.hasHFSwitchHiFreqCommand;
                this.btnHFSwitchHiFreqCommand.Visible = this.hasAdvancedContollerModule;
                this.btnHFSwitchHiFreqCommand.Enabled = this.hasAdvancedContollerModule && advmod.hasHFSwitchHiFreqCommand;

                this.hlpTIGGas.Enabled = this.hlpTIGGas.Visible = this.hasAdvancedContollerModule;
                this.lblTIGGas.Enabled = this.lblTIGGas.Visible = this.hasAdvancedContollerModule;
                this.btnTIGGasPurge.Visible = this.hasAdvancedContollerModule;
                this.btnTIGGasPurge.Enabled = this.hasAdvancedContollerModule && advmod.hasTIGGasPurge;
            }
            else
            {
                this.gbAdvancedModule.Enabled = this.gbAdvancedModule.Visible = false;
                this.hlpHFSwitch.Enabled = this.hlpHFSwitch.Visible = false;
                this.lblHFSwitchHiFreqCommand.Visible = false;
                this.lblHFSwitchHiFreqCommand.Enabled = false;
                this.btnHFSwitchHiFreqCommand.Visible = false;
                this.btnHFSwitchHiFreqCommand.Enabled = false;
                this.lblHFSwitchMaxHighFreqDuration.Enabled = this.lblHFSwitchMaxHighFreqDuration.Visible = false;
                this.udHFSwitchMaxHighFreqDuration.Visible = false;
                this.udHFSwitchMaxHighFreqDuration.Enabled = false;
                this.lblHFSwitchMaxHighFreqDurationUnits.Enabled = this.lblHFSwitchMaxHighFreqDurationUnits.Visible = false;
                this.hlpTIGGas.Enabled = this.hlpTIGGas.Visible = false;
                this.lblTIGGas.Enabled = this.lblTIGGas.Visible = false;
                this.btnTIGGasPurge.Visible = false;
                this.btnTIGGasPurge.Enabled = false;
            }
        }
        /// <summary>
        /// Shows the localized help text keyed by the clicked icon's Tag as a tooltip for 60
        /// seconds; for example, hlpTIGGas looks up msg_hlpTIGGas. The tooltip is placed 4 pixels
        /// right of and below the cursor.
        /// </summary>
        private void HelpButtonClick(object sender, EventArgs e)
        {
            // Make a tooltip appear requested help topic
            // Fix the offset if we are looking at a blown up Chinese/Japanese font
            Point pt = ((Control)sender).PointToClient(Cursor.Position);
            pt.X = pt.X + 4;
            pt.Y = pt.Y + 4;

            this.toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip1.IsBalloon = false;

            this.toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)),
                (Control)sender, pt, 60000);
        }

        /// <summary>
        /// Pairs with HelpButtonClick: leaving the icon hides the tooltip and clears every
        /// association held by toolTip1.
        /// </summary>
        private void HelpButtonMouseLeave(object sender, EventArgs e)
        {
            this.toolTip1.Hide((Control)sender);
            this.toolTip1.RemoveAll();
        }

        /// <summary>
        /// Resizes only for cultures the Localizer flags, and only when the tooltip is wider than
        /// the control's positive MaximumSize width. Example: the help icons have a MaximumSize
        /// width of 540, so a 600-pixel tooltip is recomputed and a 500-pixel one is left alone. A
        /// width of 0 is skipped.
        /// </summary>
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            // Adjust the fly-over help box size for Chinese and Japanese fonts properly.
            if (!Localizer.CultureRequiresHelpWithFlyOverSizing)
                return;

            Font font = e.AssociatedControl.Font;

            if (e.ToolTipSize.Width > e.AssociatedControl.MaximumSize.Width)
            {
                if (e.AssociatedControl.MaximumSize.Width > 0)
                {
                    e.ToolTipSize = UILocalizer.AdjustFlyoverHelpSize(this.toolTip1.GetToolTip(e.AssociatedControl),
                        (sender as ToolTip).ToolTipTitle, e.AssociatedControl.Font,
                        e.ToolTipSize, e.AssociatedControl.MaximumSize,
                        e.AssociatedControl.MinimumSize, this.toolTip1.IsBalloon);

                }
            }
        }

        /// <summary>
        /// Start of the press-and-hold. Writes only when Tag is 0 and the button has focus. The
        /// first press on a generator that was off at load shows the warning and returns without
        /// enabling it, even on Yes; after that, each press sends true and turns the button green.
        /// </summary>
        void btnHFSwitchHiFreqCommand_MouseDown(object sender, MouseEventArgs e)
        {
            //not saving to host
            if ((int)this.Tag != 0) return;

            // is not the button we should do anying
            if (!this.btnHFSwitchHiFreqCommand.Focused) return;

            // Skipped once the warning has been accepted, or when the generator was already on at
            // load.
            if (!this.warningAccepted && !this.generatorIsAlreadyOn && !this.generatorIsAlreadyOn)
            {
                DialogResult result = MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_HFSwitchHiFreqCommand"),
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // Under Mono the button does not get the focus back when the warning closes.
                this.btnHFSwitchHiFreqCommand.Focus();
                if (result != DialogResult.Yes)
                    return;

                // Accepting does not enable the generator; the user has to press again.
                this.warningAccepted = true;
                return;
            }

            try
            {
                // Indexes advancedList by the combo selection, as the other write handlers do.
                this.advancedList[this.comboModuleSelect.SelectedIndex].SetHFSwitchHiFreqCommandInMachine(true);
                this.btnHFSwitchHiFreqCommand.BackColor = Color.LimeGreen;
            }
            catch (ServerException exc)
            {
                OnServerException(exc);
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }

        /// <summary>
        /// End of the press-and-hold: sends false and restores the button colour, under the same
        /// Tag and focus rules as MouseDown. Nothing is sent while the warning is unaccepted and
        /// the generator was off at load.
        /// </summary>
        void btnHFSwitchHiFreqCommand_MouseUp(object sender, MouseEventArgs e)
        {
            //not saving to host
            if ((int)this.Tag != 0) return;

            // is not the button we should do anying
            if (!this.btnHFSwitchHiFreqCommand.Focused) return;

            // do nothing if the warning hasn't been accepted
            if (!this.warningAccepted && !this.generatorIsAlreadyOn)
                return;

            // When the generator was on at load, the machine is read once more. If it still
            // reports on, the snapshot is cleared, so later presses go through the warning unless
            // it was already accepted. A failed read counts as off and leaves the snapshot set.
            if (this.generatorIsAlreadyOn)
            {
                // In case the user doesn't look at the Enable button
                bool enabled = false;
                try
                {
                    enabled = this.advancedList[this.comboModuleSelect.SelectedIndex].GetHFSwitchHiFreqCommandFromMachine();
                }
                catch (ServerException)
                {
                    enabled = false;
                }
                catch (ArcLinkError)
                {
                    enabled = false;
                }
                catch (Exception)
                {
                }

                if (enabled) this.generatorIsAlreadyOn = false;
            }

            try
            {
                // Still sent if the read above failed, so releasing the button always asks the
                // machine to stop the command.
                this.advancedList[this.comboModuleSelect.SelectedIndex].SetHFSwitchHiFreqCommandInMachine(false);
                this.btnHFSwitchHiFreqCommand.BackColor = Color.Transparent;
            }
            catch (ServerException exc)
            {
                OnServerException(exc);
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }

        /// <summary>
        /// Writes the on-time only for user edits: Tag must be 0 and the control focused, which
        /// filters out the poll's updates while focus is elsewhere. The value is pulled strictly
        /// inside the module's limits before it is written. Example with limits 10 and 200: 200
        /// becomes 199, 10 becomes 11 and 150 is sent as it is.
        /// </summary>
        void udHFSwitchMaxHighFreqDuration_ValueChanged(object sender, EventArgs e)
        {
            //not saving to host
            if ((int)this.Tag != 0) return;
            // is not the control we should do anying
            if (!this.udHFSwitchMaxHighFreqDuration.Focused) return;

            try
            {
                AdvancedModule advmod = this.advancedList[this.comboModuleSelect.SelectedIndex];
                if (this.udHFSwitchMaxHighFreqDuration.Value >= advmod.limHFSwitchMaxHighFreqDuration_High)
                {
                    // Assigning Value raises ValueChanged again while the control has focus, so
                    // the nested call writes the adjusted value before this call continues.
                    this.udHFSwitchMaxHighFreqDuration.Value = advmod.limHFSwitchMaxHighFreqDuration_High - 1;
                }

                if (this.udHFSwitchMaxHighFreqDuration.Value <= advmod.limHFSwitchMaxHighFreqDuration_Low)
                {
                    this.udHFSwitchMaxHighFreqDuration.Value = advmod.limHFSwitchMaxHighFreqDuration_Low + 1;
                }

                advmod.SetHFSwitchMaxHighOnTimeInMachine(this.udHFSwitchMaxHighFreqDuration.Value);
            }
            catch (ServerException exc)
            {
                OnServerException(exc);
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }

        /// <summary>
        /// The gas purge runs only while the button is held: MouseDown sends true and turns the
        /// button green, under the same Tag 0 and focus rules.
        /// </summary>
        void btnTIGGasPurge_MouseDown(object sender, MouseEventArgs e)
        {
            //not saving to host
            if ((int)this.Tag != 0) return;
            // is not the control we should do anying
            if (!this.btnTIGGasPurge.Focused) return;

            try
            {
                this.advancedList[this.comboModuleSelect.SelectedIndex].SetTigGasPurgeInMachine(true);
                this.btnTIGGasPurge.BackColor = Color.LimeGreen;
            }
            catch (ServerException exc)
            {
                OnServerException(exc);
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }

        /// <summary>
        /// Release sends false and clears the colour. If the write throws, the error is reported
        /// and the button stays green, because the colour line is never reached.
        /// </summary>
        void btnTIGGasPurge_MouseUp(object sender, MouseEventArgs e)
        {
            //not saving to host
            if ((int)this.Tag != 0) return;
            // is not the control we should do anying
            if (!this.btnTIGGasPurge.Focused) return;

            try
            {
                this.advancedList[this.comboModuleSelect.SelectedIndex].SetTigGasPurgeInMachine(false);
                this.btnTIGGasPurge.BackColor = Color.Transparent;
            }
            catch (ServerException exc)
            {
                OnServerException(exc);
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedModuleForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.imgWarning = new System.Windows.Forms.PictureBox();
            this.imgShock = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelSelectModule = new System.Windows.Forms.TableLayoutPanel();
            this.lblModuleSelect = new System.Windows.Forms.Label();
            this.comboModuleSelect = new System.Windows.Forms.ComboBox();
            this.lblModule = new System.Windows.Forms.Label();
            this.txtModule = new System.Windows.Forms.Label();
            this.btnBlinkLight = new System.Windows.Forms.Button();
            this.tableLayoutPanelControl1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDiagnostics = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_tabDiagnostics = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblAdvModTestWarn = new System.Windows.Forms.Label();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.gbAdvancedModule = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelAdvncedModule = new System.Windows.Forms.TableLayoutPanel();
            this.hlpHFSwitch = new System.Windows.Forms.PictureBox();
            this.lblHFSwitchMaxHighFreqDuration = new System.Windows.Forms.Label();
            this.udHFSwitchMaxHighFreqDuration = new System.Windows.Forms.NumericUpDown();
            this.lblHFSwitchMaxHighFreqDurationUnits = new System.Windows.Forms.Label();
            this.hlpTIGGas = new System.Windows.Forms.PictureBox();
            this.lblTIGGas = new System.Windows.Forms.Label();
            this.lblHFSwitchHiFreqCommand = new System.Windows.Forms.Label();
            this.btnTIGGasPurge = new System.Windows.Forms.Button();
            this.btnHFSwitchHiFreqCommand = new System.Windows.Forms.Button();
            this.imgWarnSmall_HFSwitchHiFreqCommand = new System.Windows.Forms.PictureBox();
            this.hlpHFSwitchMaxHighFreqDuration = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgShock)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelSelectModule.SuspendLayout();
            this.tableLayoutPanelControl1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDiagnostics.SuspendLayout();
            this.tableLayoutPanel_tabDiagnostics.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.gbAdvancedModule.SuspendLayout();
            this.tableLayoutPanelAdvncedModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpHFSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHFSwitchMaxHighFreqDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpTIGGas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall_HFSwitchHiFreqCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpHFSwitchMaxHighFreqDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // toolTip2
            // 
            this.toolTip2.AutomaticDelay = 100;
            this.toolTip2.AutoPopDelay = 30000;
            this.toolTip2.InitialDelay = 100;
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ReshowDelay = 100;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // imgWarning
            // 
            this.imgWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgWarning.Image = global::PowerWaveManager.Properties.Resources.caution_64;
            this.imgWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgWarning.Location = new System.Drawing.Point(713, 3);
            this.imgWarning.Name = "imgWarning";
            this.imgWarning.Size = new System.Drawing.Size(64, 64);
            this.imgWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWarning.TabIndex = 16;
            this.imgWarning.TabStop = false;
            this.toolTip2.SetToolTip(this.imgWarning, "Use caution when viewing or changing these settings.");
            // 
            // imgShock
            // 
            this.imgShock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgShock.Image = global::PowerWaveManager.Properties.Resources.shockhazard_64;
            this.imgShock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgShock.Location = new System.Drawing.Point(713, 73);
            this.imgShock.Name = "imgShock";
            this.imgShock.Size = new System.Drawing.Size(64, 57);
            this.imgShock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgShock.TabIndex = 18;
            this.imgShock.TabStop = false;
            this.toolTip2.SetToolTip(this.imgShock, "Use caution when viewing or changing these settings.");
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoScroll = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSelectModule, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelControl1, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 550);
            this.tableLayoutPanelMain.TabIndex = 23;
            // 
            // tableLayoutPanelSelectModule
            // 
            this.tableLayoutPanelSelectModule.AutoScroll = true;
            this.tableLayoutPanelSelectModule.AutoSize = true;
            this.tableLayoutPanelSelectModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSelectModule.ColumnCount = 3;
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSelectModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSelectModule.Controls.Add(this.lblModuleSelect, 0, 0);
            this.tableLayoutPanelSelectModule.Controls.Add(this.comboModuleSelect, 1, 0);
            this.tableLayoutPanelSelectModule.Controls.Add(this.lblModule, 0, 1);
            this.tableLayoutPanelSelectModule.Controls.Add(this.txtModule, 1, 1);
            this.tableLayoutPanelSelectModule.Controls.Add(this.btnBlinkLight, 2, 0);
            this.tableLayoutPanelSelectModule.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelSelectModule.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSelectModule.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSelectModule.Name = "tableLayoutPanelSelectModule";
            this.tableLayoutPanelSelectModule.RowCount = 2;
            this.tableLayoutPanelSelectModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSelectModule.Size = new System.Drawing.Size(800, 48);
            this.tableLayoutPanelSelectModule.TabIndex = 0;
            // 
            // lblModuleSelect
            // 
            this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModuleSelect.AutoEllipsis = true;
            this.lblModuleSelect.AutoSize = true;
            this.lblModuleSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModuleSelect.Location = new System.Drawing.Point(3, 8);
            this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(3);
            this.lblModuleSelect.MaximumSize = new System.Drawing.Size(200, 0);
            this.lblModuleSelect.Name = "lblModuleSelect";
            this.lblModuleSelect.Size = new System.Drawing.Size(122, 13);
            this.lblModuleSelect.TabIndex = 19;
            this.lblModuleSelect.Text = "Selected Power Source:";
            this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboModuleSelect
            // 
            this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.comboModuleSelect.FormattingEnabled = true;
            this.comboModuleSelect.Location = new System.Drawing.Point(131, 4);
            this.comboModuleSelect.Name = "comboModuleSelect";
            this.comboModuleSelect.Size = new System.Drawing.Size(566, 21);
            this.comboModuleSelect.TabIndex = 18;
            // 
            // lblModule
            // 
            this.lblModule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModule.AutoEllipsis = true;
            this.lblModule.AutoSize = true;
            this.lblModule.Enabled = false;
            this.lblModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModule.Location = new System.Drawing.Point(50, 32);
            this.lblModule.Margin = new System.Windows.Forms.Padding(3);
            this.lblModule.MaximumSize = new System.Drawing.Size(200, 0);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(75, 13);
            this.lblModule.TabIndex = 21;
            this.lblModule.Text = "Power source:";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModule.Visible = false;
            // 
            // txtModule
            // 
            this.txtModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtModule.AutoEllipsis = true;
            this.txtModule.AutoSize = true;
            this.txtModule.Enabled = false;
            this.txtModule.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtModule.Location = new System.Drawing.Point(130, 32);
            this.txtModule.Margin = new System.Windows.Forms.Padding(2);
            this.txtModule.Name = "txtModule";
            this.txtModule.Size = new System.Drawing.Size(27, 13);
            this.txtModule.TabIndex = 22;
            this.txtModule.Text = "n/a";
            this.txtModule.Visible = false;
            // 
            // btnBlinkLight
            // 
            this.btnBlinkLight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBlinkLight.AutoSize = true;
            this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlinkLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBlinkLight.Location = new System.Drawing.Point(703, 3);
            this.btnBlinkLight.Name = "btnBlinkLight";
            this.btnBlinkLight.Size = new System.Drawing.Size(94, 23);
            this.btnBlinkLight.TabIndex = 20;
            this.btnBlinkLight.Text = "Blink status light";
            this.btnBlinkLight.UseVisualStyleBackColor = true;
            this.btnBlinkLight.Click += new System.EventHandler(this.btnBlinkLight_Click);
            // 
            // tableLayoutPanelControl1
            // 
            this.tableLayoutPanelControl1.AutoScroll = true;
            this.tableLayoutPanelControl1.AutoSize = true;
            this.tableLayoutPanelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelControl1.ColumnCount = 1;
            this.tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelControl1.Location = new System.Drawing.Point(0, 48);
            this.tableLayoutPanelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelControl1.Name = "tableLayoutPanelControl1";
            this.tableLayoutPanelControl1.RowCount = 1;
            this.tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelControl1.Size = new System.Drawing.Size(800, 502);
            this.tableLayoutPanelControl1.TabIndex = 27;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDiagnostics);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(794, 496);
            this.tabControl1.TabIndex = 2;
            // 
            // tabDiagnostics
            // 
            this.tabDiagnostics.AutoScroll = true;
            this.tabDiagnostics.Controls.Add(this.tableLayoutPanel_tabDiagnostics);
            this.tabDiagnostics.Location = new System.Drawing.Point(4, 22);
            this.tabDiagnostics.Name = "tabDiagnostics";
            this.tabDiagnostics.Size = new System.Drawing.Size(786, 470);
            this.tabDiagnostics.TabIndex = 0;
            this.tabDiagnostics.Text = "Diagnostics";
            this.tabDiagnostics.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_tabDiagnostics
            // 
            this.tableLayoutPanel_tabDiagnostics.AutoSize = true;
            this.tableLayoutPanel_tabDiagnostics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_tabDiagnostics.ColumnCount = 1;
            this.tableLayoutPanel_tabDiagnostics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.tableLayoutPanelTop, 0, 0);
            this.tableLayoutPanel_tabDiagnostics.Controls.Add(this.tableLayoutPanelBottom, 0, 1);
            this.tableLayoutPanel_tabDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_tabDiagnostics.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tabDiagnostics.Name = "tableLayoutPanel_tabDiagnostics";
            this.tableLayoutPanel_tabDiagnostics.RowCount = 2;
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabDiagnostics.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_tabDiagnostics.Size = new System.Drawing.Size(786, 470);
            this.tableLayoutPanel_tabDiagnostics.TabIndex = 9;
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTop.ColumnCount = 2;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTop.Controls.Add(this.lblAdvModTestWarn, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.imgWarning, 1, 0);
            this.tableLayoutPanelTop.Controls.Add(this.imgShock, 1, 1);
            this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 2;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(780, 133);
            this.tableLayoutPanelTop.TabIndex = 9;
            // 
            // lblAdvModTestWarn
            // 
            this.lblAdvModTestWarn.AutoEllipsis = true;
            this.lblAdvModTestWarn.AutoSize = true;
            this.lblAdvModTestWarn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvModTestWarn.ForeColor = System.Drawing.Color.Red;
            this.lblAdvModTestWarn.Location = new System.Drawing.Point(3, 3);
            this.lblAdvModTestWarn.Margin = new System.Windows.Forms.Padding(3);
            this.lblAdvModTestWarn.Name = "lblAdvModTestWarn";
            this.tableLayoutPanelTop.SetRowSpan(this.lblAdvModTestWarn, 2);
            this.lblAdvModTestWarn.Size = new System.Drawing.Size(700, 52);
            this.lblAdvModTestWarn.TabIndex = 17;
            this.lblAdvModTestWarn.Text = resources.GetString("lblAdvModTestWarn.Text");
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.AutoScroll = true;
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelBottom.ColumnCount = 1;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.Controls.Add(this.gbAdvancedModule, 0, 0);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 139);
            this.tableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 2;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(786, 331);
            this.tableLayoutPanelBottom.TabIndex = 8;
            // 
            // gbAdvancedModule
            // 
            this.gbAdvancedModule.AutoSize = true;
            this.gbAdvancedModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbAdvancedModule.Controls.Add(this.tableLayoutPanelAdvncedModule);
            this.gbAdvancedModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAdvancedModule.Location = new System.Drawing.Point(3, 3);
            this.gbAdvancedModule.Name = "gbAdvancedModule";
            this.gbAdvancedModule.Size = new System.Drawing.Size(780, 147);
            this.gbAdvancedModule.TabIndex = 23;
            this.gbAdvancedModule.TabStop = false;
            this.gbAdvancedModule.Text = "Advanced Module options and diagnostics";
            // 
            // tableLayoutPanelAdvncedModule
            // 
            this.tableLayoutPanelAdvncedModule.AutoSize = true;
            this.tableLayoutPanelAdvncedModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelAdvncedModule.ColumnCount = 7;
            this.tableLayoutPanelAdvncedModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdvncedModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdvncedModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdvncedModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdvncedModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdvncedModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAdvncedModule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.hlpHFSwitch, 0, 0);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.lblHFSwitchMaxHighFreqDuration, 1, 1);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.udHFSwitchMaxHighFreqDuration, 3, 1);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.lblHFSwitchMaxHighFreqDurationUnits, 4, 1);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.hlpTIGGas, 0, 2);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.lblTIGGas, 1, 2);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.lblHFSwitchHiFreqCommand, 1, 0);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.btnTIGGasPurge, 3, 2);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.btnHFSwitchHiFreqCommand, 3, 0);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.imgWarnSmall_HFSwitchHiFreqCommand, 4, 0);
            this.tableLayoutPanelAdvncedModule.Controls.Add(this.hlpHFSwitchMaxHighFreqDuration, 0, 1);
            this.tableLayoutPanelAdvncedModule.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelAdvncedModule.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelAdvncedModule.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelAdvncedModule.Name = "tableLayoutPanelAdvncedModule";
            this.tableLayoutPanelAdvncedModule.RowCount = 3;
            this.tableLayoutPanelAdvncedModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAdvncedModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAdvncedModule.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAdvncedModule.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelAdvncedModule.Size = new System.Drawing.Size(774, 128);
            this.tableLayoutPanelAdvncedModule.TabIndex = 25;
            // 
            // hlpHFSwitch
            // 
            this.hlpHFSwitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpHFSwitch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpHFSwitch.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpHFSwitch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpHFSwitch.Location = new System.Drawing.Point(3, 14);
            this.hlpHFSwitch.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpHFSwitch.Name = "hlpHFSwitch";
            this.hlpHFSwitch.Size = new System.Drawing.Size(22, 22);
            this.hlpHFSwitch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpHFSwitch.TabIndex = 23;
            this.hlpHFSwitch.TabStop = false;
            this.hlpHFSwitch.Tag = "msg_hlpHFSwitch";
            this.hlpHFSwitch.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpHFSwitch.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // lblHFSwitchMaxHighFreqDuration
            // 
            this.lblHFSwitchMaxHighFreqDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHFSwitchMaxHighFreqDuration.AutoEllipsis = true;
            this.lblHFSwitchMaxHighFreqDuration.AutoSize = true;
            this.lblHFSwitchMaxHighFreqDuration.Enabled = false;
            this.lblHFSwitchMaxHighFreqDuration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHFSwitchMaxHighFreqDuration.Location = new System.Drawing.Point(31, 57);
            this.lblHFSwitchMaxHighFreqDuration.Margin = new System.Windows.Forms.Padding(3);
            this.lblHFSwitchMaxHighFreqDuration.Name = "lblHFSwitchMaxHighFreqDuration";
            this.lblHFSwitchMaxHighFreqDuration.Size = new System.Drawing.Size(186, 13);
            this.lblHFSwitchMaxHighFreqDuration.TabIndex = 42;
            this.lblHFSwitchMaxHighFreqDuration.Text = "Hi-Frequency Generator Max On Time";
            this.lblHFSwitchMaxHighFreqDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHFSwitchMaxHighFreqDuration.Visible = false;
            // 
            // udHFSwitchMaxHighFreqDuration
            // 
            this.udHFSwitchMaxHighFreqDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udHFSwitchMaxHighFreqDuration.Enabled = false;
            this.udHFSwitchMaxHighFreqDuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udHFSwitchMaxHighFreqDuration.Location = new System.Drawing.Point(223, 53);
            this.udHFSwitchMaxHighFreqDuration.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udHFSwitchMaxHighFreqDuration.Name = "udHFSwitchMaxHighFreqDuration";
            this.udHFSwitchMaxHighFreqDuration.Size = new System.Drawing.Size(64, 21);
            this.udHFSwitchMaxHighFreqDuration.TabIndex = 43;
            this.udHFSwitchMaxHighFreqDuration.Tag = "701";
            this.udHFSwitchMaxHighFreqDuration.Visible = false;
            this.udHFSwitchMaxHighFreqDuration.ValueChanged += new System.EventHandler(this.udHFSwitchMaxHighFreqDuration_ValueChanged);
            // 
            // lblHFSwitchMaxHighFreqDurationUnits
            // 
            this.lblHFSwitchMaxHighFreqDurationUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHFSwitchMaxHighFreqDurationUnits.AutoEllipsis = true;
            this.lblHFSwitchMaxHighFreqDurationUnits.AutoSize = true;
            this.tableLayoutPanelAdvncedModule.SetColumnSpan(this.lblHFSwitchMaxHighFreqDurationUnits, 3);
            this.lblHFSwitchMaxHighFreqDurationUnits.Enabled = false;
            this.lblHFSwitchMaxHighFreqDurationUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHFSwitchMaxHighFreqDurationUnits.Location = new System.Drawing.Point(293, 57);
            this.lblHFSwitchMaxHighFreqDurationUnits.Margin = new System.Windows.Forms.Padding(3);
            this.lblHFSwitchMaxHighFreqDurationUnits.Name = "lblHFSwitchMaxHighFreqDurationUnits";
            this.lblHFSwitchMaxHighFreqDurationUnits.Size = new System.Drawing.Size(34, 13);
            this.lblHFSwitchMaxHighFreqDurationUnits.TabIndex = 46;
            this.lblHFSwitchMaxHighFreqDurationUnits.Text = "mSec";
            this.lblHFSwitchMaxHighFreqDurationUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHFSwitchMaxHighFreqDurationUnits.Visible = false;
            // 
            // hlpTIGGas
            // 
            this.hlpTIGGas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpTIGGas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpTIGGas.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpTIGGas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpTIGGas.Location = new System.Drawing.Point(3, 92);
            this.hlpTIGGas.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpTIGGas.Name = "hlpTIGGas";
            this.hlpTIGGas.Size = new System.Drawing.Size(22, 22);
            this.hlpTIGGas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpTIGGas.TabIndex = 30;
            this.hlpTIGGas.TabStop = false;
            this.hlpTIGGas.Tag = "msg_hlpTIGGas";
            this.hlpTIGGas.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpTIGGas.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // lblTIGGas
            // 
            this.lblTIGGas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTIGGas.AutoEllipsis = true;
            this.lblTIGGas.AutoSize = true;
            this.lblTIGGas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTIGGas.Location = new System.Drawing.Point(31, 96);
            this.lblTIGGas.Margin = new System.Windows.Forms.Padding(3);
            this.lblTIGGas.Name = "lblTIGGas";
            this.lblTIGGas.Size = new System.Drawing.Size(141, 13);
            this.lblTIGGas.TabIndex = 41;
            this.lblTIGGas.Text = "TIG Gas Solenoid purge test";
            this.lblTIGGas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHFSwitchHiFreqCommand
            // 
            this.lblHFSwitchHiFreqCommand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHFSwitchHiFreqCommand.AutoEllipsis = true;
            this.lblHFSwitchHiFreqCommand.AutoSize = true;
            this.lblHFSwitchHiFreqCommand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHFSwitchHiFreqCommand.Location = new System.Drawing.Point(31, 18);
            this.lblHFSwitchHiFreqCommand.Margin = new System.Windows.Forms.Padding(3);
            this.lblHFSwitchHiFreqCommand.Name = "lblHFSwitchHiFreqCommand";
            this.lblHFSwitchHiFreqCommand.Size = new System.Drawing.Size(169, 13);
            this.lblHFSwitchHiFreqCommand.TabIndex = 48;
            this.lblHFSwitchHiFreqCommand.Text = "Hi-Frequency Generator command";
            this.lblHFSwitchHiFreqCommand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTIGGasPurge
            // 
            this.btnTIGGasPurge.AutoSize = true;
            this.btnTIGGasPurge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelAdvncedModule.SetColumnSpan(this.btnTIGGasPurge, 2);
            this.btnTIGGasPurge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTIGGasPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTIGGasPurge.Image = global::PowerWaveManager.Properties.Resources.gaspurge;
            this.btnTIGGasPurge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTIGGasPurge.Location = new System.Drawing.Point(223, 81);
            this.btnTIGGasPurge.Name = "btnTIGGasPurge";
            this.btnTIGGasPurge.Padding = new System.Windows.Forms.Padding(3);
            this.btnTIGGasPurge.Size = new System.Drawing.Size(88, 44);
            this.btnTIGGasPurge.TabIndex = 40;
            this.btnTIGGasPurge.Text = "Purge";
            this.btnTIGGasPurge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTIGGasPurge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTIGGasPurge.UseVisualStyleBackColor = true;
            this.btnTIGGasPurge.Visible = false;
            this.btnTIGGasPurge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTIGGasPurge_MouseDown);
            this.btnTIGGasPurge.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTIGGasPurge_MouseUp);
            // 
            // btnHFSwitchHiFreqCommand
            // 
            this.btnHFSwitchHiFreqCommand.AutoSize = true;
            this.btnHFSwitchHiFreqCommand.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHFSwitchHiFreqCommand.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelAdvncedModule.SetColumnSpan(this.btnHFSwitchHiFreqCommand, 2);
            this.btnHFSwitchHiFreqCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHFSwitchHiFreqCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHFSwitchHiFreqCommand.Image = global::PowerWaveManager.Properties.Resources.frequency;
            this.btnHFSwitchHiFreqCommand.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHFSwitchHiFreqCommand.Location = new System.Drawing.Point(223, 3);
            this.btnHFSwitchHiFreqCommand.Name = "btnHFSwitchHiFreqCommand";
            this.btnHFSwitchHiFreqCommand.Padding = new System.Windows.Forms.Padding(3);
            this.btnHFSwitchHiFreqCommand.Size = new System.Drawing.Size(88, 44);
            this.btnHFSwitchHiFreqCommand.TabIndex = 47;
            this.btnHFSwitchHiFreqCommand.Text = "Enable";
            this.btnHFSwitchHiFreqCommand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHFSwitchHiFreqCommand.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHFSwitchHiFreqCommand.UseVisualStyleBackColor = false;
            this.btnHFSwitchHiFreqCommand.Visible = false;
            this.btnHFSwitchHiFreqCommand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHFSwitchHiFreqCommand_MouseDown);
            this.btnHFSwitchHiFreqCommand.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnHFSwitchHiFreqCommand_MouseUp);
            // 
            // imgWarnSmall_HFSwitchHiFreqCommand
            // 
            this.imgWarnSmall_HFSwitchHiFreqCommand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.imgWarnSmall_HFSwitchHiFreqCommand.Image = global::PowerWaveManager.Properties.Resources.warning;
            this.imgWarnSmall_HFSwitchHiFreqCommand.Location = new System.Drawing.Point(317, 14);
            this.imgWarnSmall_HFSwitchHiFreqCommand.MaximumSize = new System.Drawing.Size(840, 0);
            this.imgWarnSmall_HFSwitchHiFreqCommand.Name = "imgWarnSmall_HFSwitchHiFreqCommand";
            this.imgWarnSmall_HFSwitchHiFreqCommand.Size = new System.Drawing.Size(22, 22);
            this.imgWarnSmall_HFSwitchHiFreqCommand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWarnSmall_HFSwitchHiFreqCommand.TabIndex = 50;
            this.imgWarnSmall_HFSwitchHiFreqCommand.TabStop = false;
            // 
            // hlpHFSwitchMaxHighFreqDuration
            // 
            this.hlpHFSwitchMaxHighFreqDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hlpHFSwitchMaxHighFreqDuration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlpHFSwitchMaxHighFreqDuration.Enabled = false;
            this.hlpHFSwitchMaxHighFreqDuration.Image = global::PowerWaveManager.Properties.Resources.help;
            this.hlpHFSwitchMaxHighFreqDuration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hlpHFSwitchMaxHighFreqDuration.Location = new System.Drawing.Point(3, 53);
            this.hlpHFSwitchMaxHighFreqDuration.MaximumSize = new System.Drawing.Size(540, 0);
            this.hlpHFSwitchMaxHighFreqDuration.Name = "hlpHFSwitchMaxHighFreqDuration";
            this.hlpHFSwitchMaxHighFreqDuration.Size = new System.Drawing.Size(22, 22);
            this.hlpHFSwitchMaxHighFreqDuration.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hlpHFSwitchMaxHighFreqDuration.TabIndex = 51;
            this.hlpHFSwitchMaxHighFreqDuration.TabStop = false;
            this.hlpHFSwitchMaxHighFreqDuration.Tag = "msg_hlpHFSwitchMaxHighFreqDuration";
            this.hlpHFSwitchMaxHighFreqDuration.Visible = false;
            this.hlpHFSwitchMaxHighFreqDuration.Click += new System.EventHandler(this.HelpButtonClick);
            this.hlpHFSwitchMaxHighFreqDuration.MouseLeave += new System.EventHandler(this.HelpButtonMouseLeave);
            // 
            // AdvancedModuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "AdvancedModuleForm";
            this.Text = "MiscellaneousForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedModuleForm_FormClosing);
            this.Load += new System.EventHandler(this.AdvancedModuleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgShock)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelSelectModule.ResumeLayout(false);
            this.tableLayoutPanelSelectModule.PerformLayout();
            this.tableLayoutPanelControl1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabDiagnostics.ResumeLayout(false);
            this.tabDiagnostics.PerformLayout();
            this.tableLayoutPanel_tabDiagnostics.ResumeLayout(false);
            this.tableLayoutPanel_tabDiagnostics.PerformLayout();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.gbAdvancedModule.ResumeLayout(false);
            this.gbAdvancedModule.PerformLayout();
            this.tableLayoutPanelAdvncedModule.ResumeLayout(false);
            this.tableLayoutPanelAdvncedModule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlpHFSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHFSwitchMaxHighFreqDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpTIGGas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall_HFSwitchHiFreqCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlpHFSwitchMaxHighFreqDuration)).EndInit();
            this.ResumeLayout(false);

        }

        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelSelectModule;
        private GroupBox gbAdvancedModule;
        private TableLayoutPanel tableLayoutPanelAdvncedModule;
        private PictureBox hlpHFSwitch;
        private PictureBox hlpTIGGas;
        private Button btnTIGGasPurge;
        private Label lblTIGGas;

        private Label lblHFSwitchMaxHighFreqDuration;
        /// <summary>
        /// The designer range is 0 to 255; the poll replaces Minimum and Maximum with the module's
        /// limits.
        /// </summary>
        private NumericUpDown udHFSwitchMaxHighFreqDuration;
        private Label lblHFSwitchMaxHighFreqDurationUnits;
        private TableLayoutPanel tableLayoutPanelControl1;
        private TabControl tabControl1;
        private TabPage tabDiagnostics;
        private TableLayoutPanel tableLayoutPanel_tabDiagnostics;
        private TableLayoutPanel tableLayoutPanelTop;
        private PictureBox imgWarning;
        private TableLayoutPanel tableLayoutPanelBottom;
        private Label lblAdvModTestWarn;
        private Label lblModule;
        /// <summary>
        /// A Label that shows the module name when the selector is hidden.
        /// </summary>
        private Label txtModule;
        private PictureBox imgShock;

        /// <summary>
        /// Driven by MouseDown and MouseUp rather than Click, so the command lasts only while the
        /// button is held.
        /// </summary>
        private Button btnHFSwitchHiFreqCommand;
        private Label lblHFSwitchHiFreqCommand;
        private PictureBox imgWarnSmall_HFSwitchHiFreqCommand;
        private PictureBox hlpHFSwitchMaxHighFreqDuration;

        #endregion
    }
}
