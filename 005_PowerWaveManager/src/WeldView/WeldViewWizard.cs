/*
 * Runs a step-by-step dialog that sets up a weld data capture on the connected machine and then
 * waits for the user to make a weld. The step panels from the designer's tab pages are moved into
 * one container, and UpdateStep shows the panel for currentStep, which Next and Back move up or
 * down. Old-style traces go from the recording-mode step straight to the weld step. Other traces
 * pass through settings, trigger and weld steps, sending the channel, frequency and trigger setup
 * to the DAQ before the weld step. The timer then reads the welding state to enable Next, and Next
 * on the weld step closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System.Diagnostics;
using System.IO;
using Ethernet = GARSAREX.ArcLink.Actions.Ethernet;
using General = GARSAREX.ArcLink.Actions.General;
using WeldController = GARSAREX.ArcLink.Attributes.WeldController;

namespace PowerWaveManager.WeldView
{
    public partial class WeldViewWizard : PowerWaveManagerForm
    {
        /// <summary>
        /// Set by Validate_TextBoxFileName and read by btnNext_Click; while true, Next does
        /// nothing.
        /// </summary>
        private bool validationError = false;
        private WeldViewForm myParent;
        private WeldDaq weldDaq;
        private PowerWaveManager.BusinessLogic.WeldViewClass controller;
        private List<WeldDaqChannel> channelsForTrace;
        /// <summary>
        /// Step index used by UpdateStep: 0 is settings, 1 is trigger (or the weld step for
        /// old-style traces), 2 is the weld step.
        /// </summary>
        private int currentStep = 0;
        /// <summary>
        /// Size read from the TRACE_INFO reply in step 0; cbFrequency_SelectedIndexChanged divides
        /// it to show how many seconds the buffer holds.
        /// </summary>
        private int internalBufferSize;

        public WeldViewWizard(WeldViewForm parent, PowerWaveManager.BusinessLogic.WeldViewClass controller)
        {
            InitializeComponent();
            GarroRix.GARSAREXFunctions.FixDialogFont(this);

            TopLevel = true;
            myParent = parent;
            weldDaq = new WeldDaq();
            this.controller = controller;
            // Overrides the designer's default, so wrap-around is the preselected recording mode.
            rbWrapAround.Checked = true;

            btnNext.Text = Localizer.GetLocalizedUIString("msg_Next");
            btnBack.Text = Localizer.GetLocalizedUIString("msg_Back");
            btnCancel.Text = Localizer.GetLocalizedUIString("msg_cancel");
             
            // The step panels are reparented out of their tab pages into panelContainer. The tab
            // control stays hidden, and steps are switched only by toggling these panels' Visible
            // flags.
            panelSettings.Parent = panelContainer;
            panelSettingsOld.Parent = panelContainer;
            panelTrigger.Parent = panelContainer;         
            panelDoWeld.Parent = panelContainer;

            cbTriggerOperator.SelectedIndex = 0;
            channelsForTrace = new List<WeldDaqChannel>();

            lblFileName.Text = Localizer.GetLocalizedUIString("weldview_Description");

            // Builds step 0 right away, which already talks to the machine.
            UpdateStep();
        }

        private void UpdateStep()
        {
            try
            {
                // Every panel is hidden first, so only the one chosen below is shown. If a server
                // or ArcLink error escapes before that, all panels stay hidden.
                panelSettings.Visible = false;
                panelSettingsOld.Visible = false;
                panelTrigger.Visible = false;
                panelDoWeld.Visible = false;

                switch (currentStep)
                {
                    case 0:
                        btnBack.Enabled = false;
                        btnNext.Enabled = true;
                        lblInstructions.Text = Localizer.GetLocalizedUIString("weldview_traceSettings");

                        if (controller.IsOldStyleTrace)
                        {
                            panelSettingsOld.Visible = true;
                            // The old-style path copies the controller's StateChangeOnly flag into
                            // the two radio buttons. It does not query the DAQ.
                            rbRecordLogic.Checked = controller.OldWeldTrace.StateChangeOnly;
                            rbRecordWaveform.Checked = !rbRecordLogic.Checked;
                        }
                        else
                        {

                            panelSettings.Visible = true;

                            List<WeldDaqChannel> currentWeldDaqChannels = null;

                            if (controller.UseEthernetWeldDaq)
                            {
                                // The trigger checkbox is enabled only when AreTriggersSupported
                                // says the Ethernet object answers the trigger capability action.
                                // The sequencer path leaves the checkbox as it was.
                                chkUseTrigger.Enabled = AreTriggersSupported(myParent.EthernetObject);
                                weldDaq.StartWeldDaq(GARSAREXHelper.BLConnection, myParent.EthernetObject, false);
                                currentWeldDaqChannels = WeldDaq.GetWeldDaqChannels(GARSAREXHelper.BLConnection, myParent.EthernetObject);
                            }

                            else
                            {
                                weldDaq.StartWeldDaq(GARSAREXHelper.BLConnection, myParent.WeldSequencerObject, false);
                                currentWeldDaqChannels = WeldDaq.GetWeldDaqChannels(GARSAREXHelper.BLConnection, myParent.WeldSequencerObject);
                            }
                               

                            // first, get the channels that can be used in the trace
                            channelsForTrace.Clear();
                            // Channels flagged weldTraceWorthy are always captured. Extra-channel
                            // candidates go to the combo below, and the trigger combo lists
                            // channels with either flag.
                            channelsForTrace = currentWeldDaqChannels.FindAll(c => c.weldTraceWorthy);

                            cbExtraChannel.Items.AddRange(currentWeldDaqChannels.FindAll(c => c.extraChannelWorthy).ToArray());

                            // The channel marked optionalDefault is preselected if it is among the
                            // extra-channel items. Otherwise the first item is chosen, and with no
                            // items nothing is selected.
                            var defaultExtraChannel = currentWeldDaqChannels.Find(c => c.optionalDefault);
                            if ((defaultExtraChannel != null) && (cbExtraChannel.Items.Contains(defaultExtraChannel)))
                                cbExtraChannel.SelectedItem = defaultExtraChannel;
                            else if (cbExtraChannel.Items.Count > 0)
                                cbExtraChannel.SelectedIndex = 0;

                            cbTriggerChannel.Items.AddRange(currentWeldDaqChannels.FindAll(c => (c.weldTraceWorthy || c.extraChannelWorthy)).ToArray());

                            byte[] capBuf = null;

                            if (controller.UseEthernetWeldDaq)
                            {
                                capBuf = GARSAREXHelper.BLConnection.Action(myParent.EthernetObject, Ethernet.TRACE_INFO);

                                // The buffer size is the UInt32 at byte offset 4 of the TRACE_INFO
                                // reply, passed through conv_endian. The reply needs at least 8
                                // bytes.
                                internalBufferSize = (int)Functions.conv_endian(BitConverter.ToUInt32(capBuf, 4));
                            }

                            else
                            {
                                capBuf = GARSAREXHelper.BLConnection.Action(myParent.WeldSequencerObject, General.TRACE_INFO);

                                internalBufferSize = (int)Functions.conv_endian(BitConverter.ToUInt32(capBuf, 4));
                            }

                            if (cbTriggerChannel.Items.Count > 0)
                                cbTriggerChannel.SelectedIndex = 0;

                            // The first channel's frequency is offered undivided and divided by 2,
                            // 4, 8, 10, 16, 32, 64 and 100; for 6400 that gives 6400, 3200, 1600,
                            // 800, 640, 400, 200, 100 and 64. Setting SelectedIndex raises
                            // cbFrequency_SelectedIndexChanged, which rewrites the recording-mode
                            // labels. With no channels the list keeps its earlier items.
                            if (currentWeldDaqChannels.Count > 0)
                            {
                                // get the openration frequency of the first channel
                                // calculate the available frequencies with this information
                                cbFrequency.Items.Clear();
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency);
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency / 2);
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency / 4);
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency / 8);
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency / 10);
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency / 16);
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency / 32);
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency / 64);
                                cbFrequency.Items.Add(currentWeldDaqChannels[0].frequency / 100);
                                cbFrequency.SelectedIndex = 0;
                            }
                        }
                        break;

                    case 1:
                        if (controller.IsOldStyleTrace)
                        {
                            btnBack.Enabled = true;
                            btnNext.Enabled = false;
                            panelDoWeld.Visible = true;
                            lblInstructions.Text = Localizer.GetLocalizedUIString("weldview_performWeld");

                            // Stores the recording mode chosen on the old-style panel and writes 0
                            // to TraceCtlTxDBuf before the weld. Next stays disabled until the
                            // timer or the skip checkbox enables it.
                            controller.OldWeldTrace.StateChangeOnly = rbRecordLogic.Checked;
                            GARSAREXHelper.BLConnection.WriteShortAttribute(myParent.WeldControllerObject, WeldController.TraceCtlTxDBuf, 0);
                        }
                        else
                        {
                            btnBack.Enabled = true;
                            btnNext.Enabled = true;
                            panelTrigger.Visible = true;
                            lblInstructions.Text = Localizer.GetLocalizedUIString("weldview_trigSettings");
                        }
                        break;

                    case 2:

                        // Adds the chosen extra channel to the capture list unless it is already
                        // there.
                        if ((cbExtraChannel.SelectedItem != null) && !channelsForTrace.Contains((WeldDaqChannel)cbExtraChannel.SelectedItem))
                            channelsForTrace.Add((WeldDaqChannel)cbExtraChannel.SelectedItem);

                        if (controller.UseEthernetWeldDaq)
                        {

                            // now set up the Weld Daq
                            weldDaq.StartWeldDaq(GARSAREXHelper.BLConnection, myParent.EthernetObject, false);
                            try
                            {
                                // The frequency is taken from the combo's text, so the selected
                                // item must format as an unsigned integer.
                                weldDaq.SetWeldDaqChannels(GARSAREXHelper.BLConnection, myParent.EthernetObject, channelsForTrace, Convert.ToUInt32(cbFrequency.Text), true, rbWrapAround.Checked);
                            }
                            catch (ArcLinkError e)
                            {
                                // On an UNASSIGNED_MIDI_PORT error from the machine type that
                                // IsMachineACDC1000SDSilverMachine checks for, channels with IDs
                                // from DAC_CHANNEL_ANALOG0 to DAC_CHANNEL_ANALOG3 are dropped and
                                // the setup is retried once. Any other error is rethrown to the
                                // outer handler.
                                if ((e.error == (ErrorCode)MidiErr.UNASSIGNED_MIDI_PORT) && controller.IsMachineACDC1000SDSilverMachine())
                                {
                                    var channelsToRemove = channelsForTrace.FindAll(c => ((c.channelId >= (uint)Ethernet.DAC_CHANNEL_ANALOG0) && (c.channelId <= (uint)Ethernet.DAC_CHANNEL_ANALOG3)));
                                    foreach (var channelToRemove in channelsToRemove)
                                        channelsForTrace.Remove(channelToRemove);

                                    weldDaq.SetWeldDaqChannels(GARSAREXHelper.BLConnection, myParent.EthernetObject, channelsForTrace, Convert.ToUInt32(cbFrequency.Text), true, rbWrapAround.Checked);
                                }
                                else
                                    throw;
                            }
                        }

                        else
                        {
                            weldDaq.StartWeldDaq(GARSAREXHelper.BLConnection, myParent.WeldSequencerObject, false);
                            weldDaq.SetWeldDaqChannels(GARSAREXHelper.BLConnection, myParent.WeldSequencerObject, channelsForTrace, Convert.ToUInt32(cbFrequency.Text), true, rbWrapAround.Checked);
                        }                        

                        List<WeldDaqTrigger> triggers = new List<WeldDaqTrigger>();
                        if (chkUseTrigger.Checked)
                        {
                            WeldDaqTrigger theTrigger = new WeldDaqTrigger();
                            theTrigger.channel = (WeldDaqChannel)cbTriggerChannel.SelectedItem;
                            // The condition is the operator's list index: >= is 0, > is 1, <= is
                            // 2, < is 3, = is 4 and != is 5.
                            theTrigger.condition = cbTriggerOperator.SelectedIndex;

                            try
                            {
                                // If the text does not parse, the exception is logged and the
                                // trigger is still added with whatever value it already held.
                                theTrigger.value = Convert.ToDouble(txtTriggerValue.Text);
                            }
                            catch (Exception ex)
                            {
                                Program.Log(ex, TraceEventType.Error);
                                // no problem, user didn't type a value
                            }

                            triggers.Add(theTrigger);
                        }

                        try
                        {
                            // An empty list is sent when triggers are off. An ArcLinkError here is
                            // swallowed, so the capture continues without a trigger.
                            weldDaq.SetWeldDaqTriggers(GARSAREXHelper.BLConnection, controller.UseEthernetWeldDaq ? myParent.EthernetObject : myParent.WeldSequencerObject, triggers);
                        }
                        catch (ArcLinkError)
                        {
                            // can get here if trigger not supported
                            // no problem - just don't use it
                        }
                        // The DAQ is started again with true only after channels and triggers have
                        // been sent.
                        weldDaq.StartWeldDaq(GARSAREXHelper.BLConnection, controller.UseEthernetWeldDaq ? myParent.EthernetObject : myParent.WeldSequencerObject, true);

                        btnBack.Enabled = true;
                        // Next stays disabled until the timer sees a weld end or the skip checkbox
                        // changes.
                        btnNext.Enabled = false;
                        panelDoWeld.Visible = true;
                        lblInstructions.Text = Localizer.GetLocalizedUIString("weldview_performWeld");
                        break;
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
 
        }


        private void chkWeldComplete_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to the box enables Next, including unchecking it.
            btnNext.Enabled = true;
        }

        private void chkUseTrigger_CheckedChanged(object sender, EventArgs e)
        {
            cbTriggerChannel.Enabled = chkUseTrigger.Checked;
            cbTriggerOperator.Enabled = chkUseTrigger.Checked;
            txtTriggerValue.Enabled = chkUseTrigger.Checked;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Only new-style traces check the file name, and they do so on every Next click,
            // including step 0. A valid name is stored in the parent's WizardFileName.
            if (!controller.IsOldStyleTrace)
                Validate_TextBoxFileName();

            if (validationError)
                return;

            // On the weld step Next finishes the wizard instead of advancing. New-style traces
            // first call StartWeldDaq with false, and failures there are only logged so the dialog
            // still closes with OK.
            if (panelDoWeld.Visible)
            {
                if (!controller.IsOldStyleTrace)
                {
                    if (controller.UseEthernetWeldDaq)
                    {
                        try
                        {
                            weldDaq.StartWeldDaq(GARSAREXHelper.BLConnection, myParent.EthernetObject, false);
                        }
                        catch (Exception ex)
                        {
                            Program.Log(ex, TraceEventType.Error);
                        }
                    }

                    else
                    {
                        try
                        {
                            weldDaq.StartWeldDaq(GARSAREXHelper.BLConnection, myParent.WeldSequencerObject, false);
                        }
                        catch (Exception ex)
                        {
                            Program.Log(ex, TraceEventType.Error);
                        }
                    }
                }
                    
                DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }

            currentStep++;
            UpdateStep();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back is disabled on step 0, so the step does not go below 0. Returning to step 0
            // reruns its machine queries.
            currentStep--;
            UpdateStep();
        }

        private void timerWeld_Tick(object sender, EventArgs e)
        {
            // The timer is enabled by the designer at 500 ms and does nothing unless the weld
            // panel is shown.
            if (!panelDoWeld.Visible)
                return;

            try
            {
                bool welding;
                welding = GARSAREXHelper.BLConnection.ReadBooleanAttribute(myParent.WeldControllerObject, WeldController.Welding);

                if (welding)
                {
                    ledWelding.On = true;
                    lblWelding.Text = Localizer.GetLocalizedUIString("weldview_welding");
                }
                else
                {
                    // Next is enabled only on the change from welding to not welding, which is
                    // seen because the LED is still on from the previous tick.
                    if (ledWelding.On) btnNext.Enabled = true;
                    ledWelding.On = false;
                    lblWelding.Text = Localizer.GetLocalizedUIString("weldview_notWelding");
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
        }
        
        private void cbFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFrequency.SelectedIndex < 0)
                return;

            // Duration is buffer size divided by eight times the chosen frequency; 256000 at 3200
            // Hz gives 256000 / 25600 = 10, shown as "10" by the "0.##" format.
            var bufferDurationInSeconds = ((double)internalBufferSize) / (Convert.ToInt32(cbFrequency.SelectedItem) * 8.0);
            rbStopWhenFull.Text = string.Format(Localizer.GetLocalizedUIString("weldview_firstFewSecs"), bufferDurationInSeconds.ToString("0.##"));
            rbWrapAround.Text = string.Format(Localizer.GetLocalizedUIString("weldview_lastFewSecs"), bufferDurationInSeconds.ToString("0.##"));
        }

        private void Validate_TextBoxFileName()
        {
            // Check for valid filename characters
            if (string.IsNullOrEmpty(txtBoxFileName.Text) == false && txtBoxFileName.Text.IndexOfAny((Path.GetInvalidFileNameChars()))<0)
            {
                errorProvider1.SetError(txtBoxFileName, string.Empty);
                myParent.WizardFileName = txtBoxFileName.Text;
                validationError = false;
            }
            else
            {
                errorProvider1.SetError(txtBoxFileName, Localizer.GetLocalizedUIString("weldview_InvalidFileName"));
                txtBoxFileName.Focus();
                validationError = true;
            }
        }

        /// <summary>
        /// Returns false only when the TRACE_TRIG_CAP action fails with BAD_REQUEST. Success or any
        /// other ArcLink error counts as supported.
        /// </summary>
        private bool AreTriggersSupported(int objAddr)
        {
            bool isTriggerSupported = false;
            try
            {               
                GARSAREXHelper.BLConnection.Action(objAddr, Ethernet.TRACE_TRIG_CAP);
                isTriggerSupported = true;
            }
            catch (ArcLinkError exc)
            {
                if (exc.error != ErrorCode.BAD_REQUEST)
                {
                    isTriggerSupported = true;
                }
            }            
            return isTriggerSupported;
        }
    }
}
