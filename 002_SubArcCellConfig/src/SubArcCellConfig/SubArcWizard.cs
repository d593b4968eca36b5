/*
 * Runs a four-step wizard that finds sub-arc machines on the network, lets the user arrange them
 * into a cell with an optional external system interface, then writes master, slave and phase
 * settings to the machines, runs the chosen tests and can save a .arcs file. Every scanned machine
 * is a SubArcItem held in saitems; the two trees and the system interface list show those items
 * through their Tag. currentStep picks what UpdateStep shows, and Next and Back move it by one.
 * btnApplyAndSave_Click runs the chosen actions in a fixed order and sets the pass flags, which
 * FormClosing and the final result message read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace SubArcCellConfig
{
    public partial class SubArcWizard : System.Windows.Forms.Form
    {
        // Globals
        private List<SubArcItem> saitems;
        /// <summary>
        /// Cleared on each FillUpLists call; saitems, declared just above, is the master list of
        /// every machine the scans and manual entries have produced.
        /// </summary>
        private List<SubArcCell> subArcCells;
        /// <summary>
        /// Wizard position, 0 to 3: welcome, select welders, system interface, finish. Only
        /// btnNext_Click and btnBack_Click change it, and UpdateStep reads it to choose the visible
        /// panel.
        /// </summary>
        private int currentStep;
        /// <summary>
        /// True while btnApplyAndSave_Click is running. LogCommon pumps messages, so a close
        /// request can arrive mid-run; FormClosing cancels it while this is set.
        /// </summary>
        private bool testsRunning = false;
        /// <summary>
        /// Set only after a run whose result counts as complete; once set, closing the form asks
        /// for no confirmation.
        /// </summary>
        private bool testsCompleted = false;
        /// <summary>
        /// When set, FormClosing lets the form close at once, before any other check.
        /// </summary>
        private bool languageChanged = false;
        /// <summary>
        /// Set by the setup checks for an external system interface or a system without one. Unlike
        /// the other pass flags, it is not cleared when a new run starts.
        /// </summary>
        private bool testDipswitchSettingsPassed = false;
        /// <summary>
        /// These five flags record which checked actions finished in the current run. All but the
        /// dip-switch flag are reset to false at the start of each run.
        /// </summary>
        private bool testApplyMasterSlaveSettingsPassed = false;
        private bool testTestWeldCablePassed = false;
        private bool testCheckFirmwareDifferancesPassed = false;
        private bool testTestIOLinesPassed = false;
        private bool testCreateArcsFilePassed = false;
        /// <summary>
        /// Set when a welder's external phase generator setting had to be changed or an object
        /// check failed. While set, the Apply button stays disabled and UpdateStep leaves the
        /// summary text alone.
        /// </summary>
        private bool bCyclePowerRequest = false;
        /// <summary>
        /// Set by rbSysIntNo_CheckedChanged when the user withdraws a pending power-cycle request.
        /// The next run then checks each connection with ValidateObjects and clears both flags
        /// after the master/slave step.
        /// </summary>
        private bool bCyclePowerRequestCancel = false;
        /// <summary>
        /// Holds the external phase generator setting last read from a welder; after a run that
        /// asks for a power cycle, it holds the choice that was written instead.
        /// </summary>
        private bool bExternalSysIntSetting = false;

        /// <summary>
        /// Builds the form, loads culture resources, fills the language list and shows step 0. The
        /// four table layouts are moved out of their tab pages into panelContainer, so UpdateStep
        /// can show one step at a time by toggling Visible while the tab control itself stays
        /// hidden.
        /// </summary>
        public SubArcWizard()
        {
            InitializeComponent();       
            // Called by hand so lstSysInt and its button start hidden to match the No radio
            // button, which is checked by default.
            rbSysIntNo_CheckedChanged(null, new EventArgs());
            tableLayoutPanelWelcome.Parent=panelContainer;
            tableLayoutPanelSelectWelders.Parent = panelContainer;
            tableLayoutPanelSysInt.Parent = panelContainer;
            tableLayoutPanelFinish.Parent = panelContainer;

            // Failure to read resource file is fatal.
            try
            {
                // Any exception here ends the process with exit code 1 once the message box is
                // closed, whatever the message text is.
                Localizer.InitializeCultureResources();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (ex.Message.StartsWith("Error reading XML"))
                {
                    Environment.Exit(1);
                }
                else if (ex.Message.StartsWith("Could not find file"))
                {
                    Environment.Exit(1);
                }
                Environment.Exit(1);
            }

            // Read supported cultures from the Resource file.
            try
            {
                // A non-null Tag tells cbLanguage_SelectedIndexChanged to ignore the events raised
                // while the list is filled and an index is picked; the finally block clears it.
                cbLanguage.Tag = 1;
                // Adds one display name per supported culture, in the same order as
                // Localizer.SupportedCultures, so an index in the combo box is also an index into
                // that list.
                for (int i = 0; i < Localizer.SupportedCultures.Count; i++) cbLanguage.Items.Add(Localizer.GetLocalizedUIString("msg_LangStr", Localizer.SupportedCultures[i]));
                // Looks up the current culture's display name; IndexOf returns -1 when it is not
                // among the names added above.
                int iIndex = cbLanguage.Items.IndexOf(Localizer.GetLocalizedUIString("msg_LangStr", Localizer.CultureName));
                if (iIndex >= 0) cbLanguage.SelectedIndex = iIndex; else cbLanguage.SelectedIndex = 0;
                // Whatever the lookup found, the first entry ends up selected.
                cbLanguage.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                cbLanguage.Tag = null;
            }
            // Both lists start empty; the scan on first entry to step 1 fills saitems.
            saitems = new List<SubArcItem>();
            subArcCells = new List<SubArcCell>();

            // currentStep still holds its default of 0 here, so the welcome step is shown.
            UpdateStep();
        }

        /// <summary>
        /// Switches the UI language and redraws the current step's text. The list index maps
        /// straight to SupportedCultures because the constructor added the names in that order.
        /// </summary>
        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Check if event occurred during initialization.
            if (cbLanguage.Tag != null)
                return;

            // Check for duplicate change events.
            if (Localizer.CultureName == Localizer.SupportedCultures[cbLanguage.SelectedIndex])
                return;

            // UpdateStep then reloads every string of the visible step from the new culture.
            Localizer.SetLocalCultureStrings(Localizer.SupportedCultures[cbLanguage.SelectedIndex]);
            UpdateStep();
        }

        /// <summary>
        /// Decides whether the form may close. The order matters: a language change closes at once,
        /// a running test run blocks the close, step 0 closes without asking, and any other step
        /// asks for confirmation until tests are completed.
        /// </summary>
        private void SubArcWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (languageChanged)
            {
                // If language has been changed then allow exit/reload without confirmation.
                e.Cancel = false;
                return;
            }

            // Allow for tests to complete if they are running.
            if (testsRunning)
            {
                // Cancelling here keeps the form and its open machine connections alive until the
                // test run's finally block has disconnected them.
                e.Cancel = true;
                return;
            }

            // Allow form close on the first step...no need to ask for confirmation.
            if (currentStep == 0)
            {
                e.Cancel = false;
                return;
            }

            // Confirm exit if on second step/tab...or if TestsCompleted is not true
            if (!testsCompleted)
            {
                // Any answer other than Yes cancels the close and keeps the wizard on its current
                // step.
                if (MessageBox.Show(Localizer.GetLocalizedUIString("msg_ConfirmClose"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }                
            }
        }

        /// <summary>
        /// Close raises FormClosing, so the same confirmation rules apply as for the window's close
        /// box.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Update fields depending on current step the wizard is on.
        /// </summary>
        private void UpdateStep()
        {
            // Hides all four step panels first, then sets the buttons, texts and visible panel for
            // currentStep. Step 1 scans the network on its first visit, step 2 prepares the system
            // interface choice, and step 3 writes the summary and links the welders to the chosen
            // system interface. Errors from the machine library are shown; any other exception is
            // swallowed.
            try
            {
                tableLayoutPanelWelcome.Visible = false;
                tableLayoutPanelSelectWelders.Visible = false;
                tableLayoutPanelSysInt.Visible = false;
                tableLayoutPanelFinish.Visible = false;

                if (currentStep == 0)
                {
                    // Navigation buttons
                    btnBack.Enabled = true;
                    // On the welcome step, the Back button becomes an About button with no image;
                    // btnBack_Click opens formAbout_Click while currentStep is 0.
                    btnBack.Text = Localizer.GetLocalizedUIString("msg_About");
                    btnBack.ImageIndex = -1;
                    btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnNext.Enabled = true;
                    btnNext.Text = Localizer.GetLocalizedUIString("msg_Next");
                    btnNext.ImageIndex = 5;
                    btnCancel.Enabled = true;
                    btnCancel.Text = Localizer.GetLocalizedUIString("msg_Close");
                    btnCancel.ImageIndex = 7;
                    cbLanguage.Enabled = true;
                    // Language can be changed only before the wizard leaves the welcome step; step
                    // 1 disables the combo box.
                    cbLanguage.Visible = false;

                    // Tab page
                    tableLayoutPanelWelcome.Visible = true;

                    // Tab page text
                    lblInstructions.Text = Localizer.GetLocalizedUIString("hdr_Welcome");
                    labelWelcome.Text = Localizer.GetLocalizedUIString("lbl_Welcome");
                }
                else if (currentStep == 1)
                {
                    // Navigation buttons
                    btnBack.Enabled = true;
                    btnBack.Text = Localizer.GetLocalizedUIString("msg_Back");
                    btnBack.ImageIndex = 6;
                    btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    btnNext.Enabled = true;
                    btnNext.Text = Localizer.GetLocalizedUIString("msg_Next");
                    btnNext.ImageIndex = 5;
                    btnCancel.Enabled = true;
                    btnCancel.Text = Localizer.GetLocalizedUIString("msg_Close");
                    btnCancel.ImageIndex = 7;
                    cbLanguage.Enabled = false;

                    // Tab page
                    tableLayoutPanelSelectWelders.Visible = true;

                    // Tab page text
                    lblInstructions.Text = Localizer.GetLocalizedUIString("hdr_Detecting_Welders");
                    // Texts are reloaded every time the step is shown, so a language change while
                    // this step is showing relabels it.
                    labelDetectSelectWelders.Text = Localizer.GetLocalizedUIString("lbl_List_To_Select_Available_Welders");
                    labelWeldersInCell.Text = Localizer.GetLocalizedUIString("lbl_Welders_In_New_Cell");
                    labelAvailableWelders.Text = Localizer.GetLocalizedUIString("lbl_Available_Welders");
                    mnuIdentify.Text = Localizer.GetLocalizedUIString("lbl_Indentify_Welder");
                    btnAddManually.Text = Localizer.GetLocalizedUIString("btn_AddManually");

                    // Force a scan the first time around
                    if (treeAvailableWelders.Nodes.Count == 0 && treeSelectedWelders.Nodes.Count == 0)
                    {
                        // The scan runs only while both trees are empty. Coming back to this step
                        // later keeps the user's selection and does not scan again.
                        try
                        {
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            GARSAREX.MachineFinder mFinder = new GARSAREX.MachineFinder();
                            // Each record found on the network becomes a SubArcItem built from its
                            // IP text and scanned. Machines that are not sub-arc are disconnected
                            // and dropped, and a machine whose scan throws is skipped.
                            List<GARSAREX.MachineFinderRecord> mFinderRecords = mFinder.FindMachines(null, true);
                            foreach (GARSAREX.MachineFinderRecord m in mFinderRecords)
                            {
                                // Find all the SA2000's, the DC600's and the System Interface modules
                                // See if the machine is a SubArc
                                SubArcItem si = new SubArcItem(m.ip.ToString());
                                si.mfRecord = m;
                                try
                                {
                                    si.Scan();
                                    if (!si.isSubArc)
                                    {
                                        try
                                        {
                                            if (si.cnx != null)
                                                si.cnx.Disconnect();
                                        }
                                        catch
                                        {
                                        }
                                        continue;
                                    }
                                    // The record is kept on the item, and later code reads a
                                    // non-null mfRecord as a slave that has its own network entry.
                                    saitems.Add(si);
                                }
                                catch
                                {
                                    // don't care..not setup for arclink
                                }

                            }

                            // Find the linked slaves
                            for (int x = 0; x < saitems.Count; x++)
                            {
                                // Adds slaves that the scan did not find on its own. For each
                                // master that is neither a slave nor an old system, each IP in
                                // slaveIPs is scanned through the master's connection. Once an IP
                                // is found already in saitems, the remaining slave IPs of that
                                // master are not tried.
                                bool blnFound = false;
                                bool blnNewSlaveFound = false;
                                SubArcItem item = saitems[x];
                                if (!item.isSlave && !item.isOldSystem)
                                {
                                    for (int i = 0; i < item.slaveIPs.Count; i++)
                                    {
                                        // Don't add the slave if it was manually added as a master
                                        for (int j = 0; j < saitems.Count; j++)
                                        {
                                            SubArcItem sitem = saitems[j];
                                            // An IP that matches an existing entry other than the
                                            // master itself counts as present; this check is also
                                            // what keeps the restart below from adding the same
                                            // slave again.
                                            if (sitem.ip == item.slaveIPs[i] && sitem.ip != item.ip)
                                            {
                                                blnFound = true;
                                                break;
                                            }
                                        }
                                        if (blnFound) break;

                                        // Scan slave and add to list if applicable
                                        SubArcItem newSlave = new SubArcItem(item.slaveIPs[i]);
                                        newSlave.isSlave = true;
                                        newSlave.isOldSystem = false;
                                        newSlave.isSubArc = false;
                                        // Scans the slave through the master's open connection
                                        // with offset 0 instead of opening a new one, and keeps it
                                        // only when it reports being both sub-arc and a slave.
                                        newSlave.Scan(item.cnx, true, 0);
                                        if (newSlave.isSubArc && newSlave.isSlave)
                                        {
                                            saitems.Add(newSlave);
                                            blnNewSlaveFound = true;
                                        }
                                    }
                                    // Resetting x makes the pass go back over the grown list. Each
                                    // slave IP can be added only once because of the presence
                                    // check above, so the restarts end.
                                    if (blnNewSlaveFound) x = 0;    // retry primary machine since we added a slave
                                }
                            }

                            // Find the attached welder if an SA2000 is used only as a System Interface module
                            for (int x = 0; x < saitems.Count; x++)
                            {
                                // Second pass: a master that is not a slave, has its phase
                                // generator off and contains a system interface gets a separate
                                // old-system entry built from its external phase generator object.
                                bool blnFound = false;
                                bool blnNewWelderFound = false;
                                SubArcItem item = saitems[x];
                                if (!item.isSlave && !item.isPhaseGenOn)
                                {
                                    if (item.containsSystemInterface)
                                    {
                                        // Don't add the slave if it was manually added as a master
                                        for (int j = 0; j < saitems.Count; j++)
                                        {
                                            SubArcItem sitem = saitems[j];
                                            // Skips the master when saitems already holds a system
                                            // interface entry whose phase generator object number
                                            // equals this master's external one.
                                            if (sitem.objPG == item.externalPG && sitem.objPG != item.objPG && sitem.imageKey == "imgSysInt")
                                            {
                                                blnFound = true;
                                                break;
                                            }
                                        }
                                        if (blnFound) continue;

                                        // Scan slave and add to list if applicable
                                        SubArcItem newWelder = new SubArcItem(item.ip);
                                        newWelder.isSlave = false;
                                        newWelder.isOldSystem = true;
                                        newWelder.isSubArc = false;
                                        // The ObjectInstance read is subtracted from the external
                                        // object number to give the offset passed to Scan. For
                                        // example, an externalPG of 12 with instance 2 scans from
                                        // offset 10.
                                        int iPhaseGenIndex = item.cnx.ReadByteAttribute(item.externalPG, GARSAREX.ArcLink.Attributes.General.ObjectInstance);
                                        newWelder.Scan(item.cnx, true, item.externalPG - iPhaseGenIndex);
                                        // A new-style master that gets this entry is marked on the
                                        // new entry as using the old system interface.
                                        if (!item.isOldSystem)
                                            newWelder.usesOldSystemInterface = true;
                                        // The entry is kept only when the scan found a sub-arc
                                        // machine with its phase generator on.
                                        if (newWelder.isSubArc && newWelder.isPhaseGenOn)
                                        {
                                            saitems.Add(newWelder);
                                            blnNewWelderFound = true;
                                        }
                                    }
                                    if (blnNewWelderFound) x = 0;    // retry primary machine since we added a welder
                                }
                            }
                            // Rebuilds both trees and the system interface list from the final
                            // saitems.
                            FillUpLists();
                        }
                        catch (System.ApplicationException ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        catch (Exception)
                        {
                            // We don't care...just swallow caught errors.
                        }
                        finally
                        {
                            // Runs whether or not the scan failed, so the header switches from the
                            // detecting text to the selection text in every case.
                            lblInstructions.Text = Localizer.GetLocalizedUIString("hdr_Select_Welders");
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
                else if (currentStep == 2)
                {
                    // Navigation buttons
                    btnBack.Enabled = true;
                    // Step 2 offers the choice between no external system interface and one picked
                    // from lstSysInt.
                    btnBack.Text = Localizer.GetLocalizedUIString("msg_Back");
                    btnBack.ImageIndex = 6;
                    btnNext.Enabled = true;
                    btnNext.Text = Localizer.GetLocalizedUIString("msg_Next");
                    btnNext.ImageIndex = 5;
                    btnCancel.Enabled = true;
                    btnCancel.Text = Localizer.GetLocalizedUIString("msg_Close");
                    btnCancel.ImageIndex = 7;
                   
                    // Tab page
                    this.tableLayoutPanelSysInt.Visible = true;

                    // Tab page text
                    lblInstructions.Text = Localizer.GetLocalizedUIString("hdr_System_Interface");
                    labelSystemInterface.Text = Localizer.GetLocalizedUIString("lbl_Select_System_Interface");

                    // Disconnect these machines since they aren't being configured yet
                    for (int x = 0; x < treeAvailableWelders.Nodes.Count; x++)
                    {
                        SubArcItem item = (SubArcItem)(treeAvailableWelders.Nodes[x].Tag);
                        try
                        {
                            if (item.cnx != null)
                                item.cnx.Disconnect();
                        }
                        catch
                        {
                        }
                    }

                    // Make sure selection of external system interface is configured properly
                    SubArcItem si = (SubArcItem)(treeSelectedWelders.Nodes[0].Tag);
                    // A new-style first welder gets an extra line in the prompt.
                    if (!si.isOldSystem)
                    {
                        labelSystemInterface.Text += Environment.NewLine;
                        labelSystemInterface.Text += Localizer.GetLocalizedUIString("lbl_Suggested_System_Interface_Interface_Expectation");
                    }
                    // The column header shows one of three prompts: 0 entries asks for one to be
                    // added, 1 reports the detected one, 2 or more asks for a choice.
                    if (lstSysInt.Items.Count == 0)
                    {
                        columnHeader1.Text = Localizer.GetLocalizedUIString("lbl_PleaseAddSystemInterface");
                    }
                    else if (lstSysInt.Items.Count == 1)
                    {
                        columnHeader1.Text = Localizer.GetLocalizedUIString("lbl_DetectedSystemInterface");
                    }
                    else
                    {
                        columnHeader1.Text = Localizer.GetLocalizedUIString("lbl_PleaseSelectSystemInterface");
                    }
                    // The context menu is shared by the trees and lstSysInt, so its text is
                    // switched to the system interface wording on this step.
                    mnuIdentify.Text = Localizer.GetLocalizedUIString("lbl_Identify_System_Interface");
                    rbSysIntNo.Text = Localizer.GetLocalizedUIString("msg_No");
                    rbSysIntYes.Text = Localizer.GetLocalizedUIString("msg_Yes");
                    btnManualSysInt.Text = Localizer.GetLocalizedUIString("btn_ManualSysInt");
                    // For a new-style first welder, the radio buttons are preset from that welder:
                    // Yes when it uses the old system interface, No otherwise. For an old-system
                    // first welder, the user's last choice stays.
                    if (!si.isOldSystem)
                    {
                        if (si.usesOldSystemInterface)
                        {
                            rbSysIntNo.Checked = false;
                            rbSysIntYes.Checked = true;
                        }
                        else
                        {
                            rbSysIntNo.Checked = true;
                            rbSysIntYes.Checked = false;
                        }
                    }
                    // Called by hand so the list and button visibility match the radio buttons
                    // even when setting Checked raised no event.
                    rbSysIntNo_CheckedChanged(null, new EventArgs());
                }
                else if (currentStep == 3)
                {
                    // Navigation buttons
                    btnBack.Enabled = true;
                    btnBack.Text = Localizer.GetLocalizedUIString("msg_Back");
                    btnBack.ImageIndex = 6;
                    // Next stays disabled on the last step until a test run succeeds, and its text
                    // changes to Finish.
                    btnNext.Enabled = false;
                    btnNext.Text = Localizer.GetLocalizedUIString("msg_Finish");
                    btnNext.ImageIndex = 0;

                    // Tab page
                    tableLayoutPanelFinish.Visible = true;
                    btnCancel.Enabled = true;
                    btnCancel.Text = Localizer.GetLocalizedUIString("msg_Close");

                    // Tab page text
                    lblInstructions.Text = Localizer.GetLocalizedUIString("hdr_Apply_And_Finish"); ;
                    labelApplyAndFinish.Text = Localizer.GetLocalizedUIString("lbl_Ready_To_Setup_Submerged_Arc_Cell");
                    chkApplyMasterSlave.Text = Localizer.GetLocalizedUIString("chk_ApplyMasterSlave");
                    chkTestWeldCables.Text = Localizer.GetLocalizedUIString("chk_TestWeldCables");
                    chkTestFirmwareDiff.Text = Localizer.GetLocalizedUIString("chk_TestFirmwareDiff");
                    chkTestIOLines.Text = Localizer.GetLocalizedUIString("chk_TestIOLines");
                    chkCreateArcsFile.Text = Localizer.GetLocalizedUIString("chk_CreateArcsFile");
                    btnApplyAndSave.Text = Localizer.GetLocalizedUIString("btn_ApplyAndSave");
                    // Builds the plain-text summary shown before any run. A new-style welder is
                    // named the lead arc when isLeadArc is set; an old-system welder only when it
                    // is first. Any other welder is named by its position: the third welder
                    // becomes the arc string followed by 3.
                    String strSystemSummary = Localizer.GetLocalizedUIString("log_SystemSummary") + ":" + Environment.NewLine;
                    for (int x = 0; x < treeSelectedWelders.Nodes.Count; x++)
                    {
                        SubArcItem item = (SubArcItem)(treeSelectedWelders.Nodes[x].Tag);
                        if (!item.isOldSystem)
                            strSystemSummary = strSystemSummary + (item.isLeadArc ? Localizer.GetLocalizedUIString("log_Lead_Arc") : Localizer.GetLocalizedUIString("log_Arc") + " " + (x + 1).ToString()) + " " + Localizer.GetLocalizedUIString("log_Master") + ": ";
                        else
                            strSystemSummary = strSystemSummary + (x == 0 ? Localizer.GetLocalizedUIString("log_Lead_Arc") : Localizer.GetLocalizedUIString("log_Arc") + " " + (x + 1).ToString()) + " " + Localizer.GetLocalizedUIString("log_Master") + ": ";
                        strSystemSummary = strSystemSummary + item.ip + " " + Environment.NewLine;
                        for (int y = 0; y < item.slaves.Count; y++)
                        {
                            // A slave with a network record is listed with its own IP. One without
                            // a record is reached through its master, so the master's IP is listed
                            // in its place.
                            if (item.slaves[y].mfRecord != null)
                                // New style slave
                                strSystemSummary = strSystemSummary + "\t"+ Localizer.GetLocalizedUIString("log_Slave")+ ": " + item.slaves[y].ip + Environment.NewLine;
                            else
                                // Old style primary/secondary
                                strSystemSummary = strSystemSummary + "\t"+ Localizer.GetLocalizedUIString("log_Slave") + ": " + item.ip + Environment.NewLine;
                        }
                    }
                    // Picks the system interface that the summary and the links below use: the
                    // first selected welder for No, or for Yes the selected list entry, falling
                    // back to the only entry when exactly one exists. With Yes and no usable entry
                    // it stays null.
                    SubArcItem sysTemp = null;
                    if (rbSysIntNo.Checked)
                        sysTemp = (SubArcItem)(treeSelectedWelders.Nodes[0].Tag);
                    if (rbSysIntYes.Checked)
                    {
                        if (lstSysInt.SelectedItems.Count > 0)
                            sysTemp = (SubArcItem)(lstSysInt.SelectedItems[0].Tag);
                        else if (lstSysInt.Items.Count == 1)
                            sysTemp = (SubArcItem)(lstSysInt.Items[0].Tag);
                        if (sysTemp != null)
                            strSystemSummary = strSystemSummary + Localizer.GetLocalizedUIString("log_SystemInterface") + ": " + sysTemp.ip.ToString() + Environment.NewLine;
                    }
                    // While a power-cycle request is pending, the box keeps the log of the run
                    // that asked for it instead of being replaced by the summary.
                    if (!bCyclePowerRequest)
                    {
                        txtSystemSummary.Text = strSystemSummary;
                    }

                    // With an external system interface chosen, every other selected welder adds
                    // its ssn to that item's trailSSN. Welders whose externalPG is still -1 get
                    // pointed at the system interface's phase generator and are marked as using
                    // the old system interface. This runs each time step 3 is shown.
                    if (rbSysIntYes.Checked && sysTemp != null)
                    {
                        for (int x = 0; x < treeSelectedWelders.Nodes.Count; x++)
                        {
                            SubArcItem item = (SubArcItem)(treeSelectedWelders.Nodes[x].Tag);
                            if (item.ip != sysTemp.ip)
                            {
                                sysTemp.trailSSN.Add(item.ssn);
                                if (item.externalPG == -1)
                                {
                                    item.externalPG = sysTemp.objPG;
                                    item.usesOldSystemInterface = true;
                                }
                            }
                        }
                    }
                }

                // Returning here skips the catch blocks; the finally block still restores the
                // cursor.
                return;
            }
            catch (GARSAREX.ArcLinkError ex)
            {
                // Errors from the machine library are shown with their error value, not their
                // message text.
                MessageBox.Show(ex.error.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (GARSAREX.ServerException ex)
            {
                MessageBox.Show(ex.error.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                // Ignore any caught errors.
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Moves forward one step, or closes the form when the finish panel is showing. Leaving
        /// step 1 needs at least one welder in the selected tree; later steps rely on that.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // On the finish step this button is Finish, so it closes the form, and FormClosing
            // applies its usual rules.
            if (tableLayoutPanelFinish.Visible)
            {
                Close();
                return;
            }
            if (currentStep == 1)
            {
                if (treeSelectedWelders.Nodes.Count == 0)
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_PleaseAddWelder"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // No upper bound check is needed because step 3 is caught by the finish panel test
            // above.
            currentStep = currentStep + 1;
            UpdateStep();
        }

        /// <summary>
        /// Moves back one step, or opens the About box on the welcome step, where this button is
        /// labelled About.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (currentStep == 0)
            {
                formAbout_Click(sender, e);
                return;
            }
            currentStep = currentStep - 1;
            UpdateStep();
        }

        /// <summary>
        /// Returns true when the IP text equals the IP of a top-level node in either tree, ignoring
        /// nodes of system interface modules. Child nodes (slaves) are not checked. FillUpLists
        /// relies on this to skip a second entry for the same IP, because the trees fill as it
        /// goes.
        /// </summary>
        private bool isDuplicateIP(String new_ip)
        {
            bool rc = false;
            for (int x = 0; x < treeAvailableWelders.Nodes.Count; x++)
            {
                SubArcItem item = (SubArcItem)(treeAvailableWelders.Nodes[x].Tag);
                if (new_ip.Equals(item.ip.ToString()))
                    if (!(item.imageKey == "imgSysInt"))
                        rc = true;
            }
            for (int x = 0; x < treeSelectedWelders.Nodes.Count; x++)
            {
                SubArcItem item = (SubArcItem)(treeSelectedWelders.Nodes[x].Tag);
                if (new_ip.Equals(item.ip.ToString()))
                    if (!(item.imageKey == "imgSysInt"))
                        rc = true;
            }
            return rc;
        }

        private void FillUpLists()
        {
            // Rebuilds both trees from saitems. Slaves are first attached to their masters, phase
            // generator outputs are set, and then each sub-arc item that is not a system interface
            // becomes a top-level node in the available tree. The selected tree is cleared too, so
            // every welder goes back to the available list.
            treeAvailableWelders.Nodes.Clear();
            treeAvailableWelders.BeginUpdate();
            treeSelectedWelders.Nodes.Clear();
            treeSelectedWelders.BeginUpdate();

            // The BeginUpdate calls are paired with EndUpdate calls near the end of this method,
            // so the trees redraw once.
            subArcCells.Clear();

            // Fix up SA2000's that use slaves
            for (int x = 0; x < saitems.Count; x++)
            {
                // Moves every entry whose IP is listed in a new-style master's slaveIPs out of
                // saitems and into that master's slaves list. Its own connection is closed and the
                // master's connection is shared, so later code talks to the slave through the
                // master.
                bool blnFoundPair = false;
                SubArcItem item = saitems[x];
                if (!item.isSlave && !item.isOldSystem)
                {
                    for (int i = 0; i < item.slaveIPs.Count; i++)
                    {
                        // Check for pairs, since there might be two or more machines using a slave
                        // e.g. SA2000 using the same slave as a DC master.
                        for (int j = 0; j < saitems.Count; j++)
                        {
                            SubArcItem new_item = saitems[j];
                            if (new_item.ip == item.slaveIPs[i] && new_item.ip != item.ip)
                            {
                                // Removing shifts the list under j, which is why the inner loop
                                // breaks right after it.
                                saitems.Remove(new_item);
                                try
                                {
                                    if (new_item.cnx != null)
                                        new_item.cnx.Disconnect();
                                }
                                catch
                                {
                                }
                                new_item.cnx = item.cnx;
                                item.slaves.Add(new_item);
                                blnFoundPair = true;
                                break;
                            }
                        }
                    }
                    // Restart after a move. A moved entry is gone from saitems and cannot match
                    // again, so the passes end.
                    if (blnFoundPair) x = 0;
                }
            }

            // Disable the phase generator when using an SA2000 as a dedicated external system interface or else
            // it will cause weld processes from other welders in the cell to fail if the phase generator's...
            // i.e. sense = "1" and "other machine is using system interface" detected = true...will disable weld processes on both welders
            // SA1200\dc600plus\ac800plus\dc400 use "2"...faults out welders when external phase gen. is requested.
            for (int x = 0; x < saitems.Count; x++)
            {
                // Writes output value 2 to each master that is old-system, not a slave, not using
                // the old system interface, and has both arc and weld controller objects (neither
                // number is -1).
                SubArcItem item = saitems[x];
                // Check if not slave, old system, is subarc, and setup for arclink
                if (!item.isSlave && item.isOldSystem && !item.usesOldSystemInterface && item.objAO != -1 && item.objWC != -1)
                {
                    item.SetIO_Out(2); 
                }
            }

            // Turn off PhaseGen if any attached system interface SA2000's do have PhaseGen set to ON
            for (int x = 0; x < saitems.Count; x++)
            {
                // For the same kind of master, the output is set to 0, every slave old-system
                // entry with bit value 2 set in its input is looked for, and the output is then
                // set back to 2. For example, an input of 3 gives 3 & 2 = 2, so the bit counts as
                // set; an input of 1 gives 0.
                bool blnFoundPG = false;
                SubArcItem item = saitems[x];
                // Check if not slave, old system, is subarc, and setup for arclink
                if (!item.isSlave && item.isOldSystem && !item.usesOldSystemInterface && item.objAO != -1 && item.objWC != -1)
                {
                    // Make sure this welder doesn't have phase gen on
                    item.SetIO_Out(0); // Force an update
                    for (int j = 0; j < saitems.Count; j++)
                    {
                        SubArcItem new_item = saitems[j];
                        if (new_item.isSlave && new_item.isOldSystem && (new_item.ReadIO_In() & 2) != 0)
                        {
                            // A matching entry with another IP is taken out of saitems and added
                            // to this master's slaves unless an entry with the same IP is already
                            // there.
                            if (new_item.ip != item.ip)
                            {
                                saitems.Remove(new_item);
                                bool blnDup = false;
                                for (int y = 0; y < item.slaves.Count; y++)
                                {
                                    if (new_item.ip == item.slaves[y].ip) // Avoid duplicates
                                        blnDup = true;
                                }
                                if (!blnDup) item.slaves.Add(new_item);
                                
                                blnFoundPG = true;
                                break;
                            }
                            // A matching entry at the master's own IP that has no connection is
                            // dropped from saitems.
                            if (new_item.cnx == null) // Not configured, i.e. magnum
                            {
                                saitems.Remove(new_item);
                                blnFoundPG = true;
                            }
                        }
                    }
                    item.SetIO_Out(2); // Force an update
                    // Restart after a change, in the same way as the slave pairing above.
                    if (blnFoundPG) x = 0;
                }
            }

            // Lead arcs show in bold; every other node uses a regular copy of the tree font.
            Font fBold = new Font(treeAvailableWelders.Font, FontStyle.Bold);
            Font fNotBold = new Font(treeAvailableWelders.Font, FontStyle.Regular);
            foreach (SubArcItem item in saitems)
            {
                if (item.isSubArc)
                {
                    // Skip System Interface modules and duplicate entries (do not add a duplicate manual entry)
                    if (item.imageKey == "imgSysInt") 
                        continue;
                    // The available tree fills as this loop runs, so a second item with an IP
                    // already shown is skipped.
                    if (isDuplicateIP(item.ip)) 
                        continue;
                    TreeNode trParent = new TreeNode();
                    trParent.Text = item.ip.ToString() + " (" + item.modelName + ")";
                    if (item.isLeadArc) 
                        trParent.NodeFont = fBold; 
                    else 
                        trParent.NodeFont = fNotBold;
                    // Each node's Tag holds its SubArcItem; the move buttons, step code and test
                    // run read the items back from there, and the node order becomes the phase
                    // order.
                    trParent.ImageKey = trParent.SelectedImageKey = item.imageKey; 
                    trParent.Tag = item;
                    treeAvailableWelders.Nodes.Add(trParent); 
                   
                    // Slaves become child nodes, so moving a master also moves its slaves.
                    foreach (SubArcItem item2 in item.slaves)
                    {
                        TreeNode trChild = new TreeNode();
                        trChild.Text = item2.ip.ToString() + " (" + item2.modelName + ")";
                        trChild.ImageKey = trChild.SelectedImageKey = item2.imageKey; 
                        trChild.Tag = item2;
                        trParent.Nodes.Add(trChild);   
                    }
                }
            }

            // Refreshes the system interface list while both trees are still locked, then releases
            // them and relabels the selected tree.
            FillUpSystemInterfaceList();
            treeAvailableWelders.EndUpdate();
            treeSelectedWelders.EndUpdate();

            // Add leads/arcs name prefixes to welder list
            AdjustSelectedWelderNames();
        }

        /// <summary>
        /// Fill Up System Interface Listing
        /// </summary>
        private void FillUpSystemInterfaceList()
        {
            // Rebuilds lstSysInt from saitems. Only items with a system interface and the system
            // interface image key are listed. Items that use the old system interface but are not
            // system interface modules, and items that already have a tree node and a network
            // record, are skipped first.
            this.lstSysInt.Items.Clear();

            // Fill up System Interface list
            foreach (SubArcItem item in saitems)
            {
                if (item.containsSystemInterface)
                {
                    if (item.containsSystemInterface && item.usesOldSystemInterface && item.imageKey != "imgSysInt") 
                        continue; // we already know this has an internal system interface
                    if (isDuplicateIP(item.ip) && item.mfRecord != null) // Duplicate = already in the tree
                        continue;
                    if (item.imageKey == "imgSysInt")
                    {
                        ListViewItem lv = new ListViewItem();
                        lv.Text = item.ip.ToString() + " (" + item.modelName + ")";
                        lv.ImageKey = item.imageKey;
                        lv.Tag = item;
                        this.lstSysInt.Items.Add(lv);
                    }
                }
            }                                
        }

        /// <summary>
        /// Blinks the status light of the item chosen in whichever of the three lists owns the
        /// context menu. The tree with focus wins, then the system interface list's selection; with
        /// nothing chosen it returns.
        /// </summary>
        private void mnuIdentify_Click(object sender, EventArgs e)
        {
            SubArcItem selectedItem = null;
            if (treeAvailableWelders.Focused)
            {
                if (treeAvailableWelders.SelectedNode != null)
                    selectedItem = ((SubArcItem)treeAvailableWelders.SelectedNode.Tag);
            }
            else if (treeSelectedWelders.Focused)
            {
                if (treeSelectedWelders.SelectedNode != null)
                    selectedItem = ((SubArcItem)treeSelectedWelders.SelectedNode.Tag);
            }
            else if (lstSysInt.SelectedItems.Count != 0)
            {
                selectedItem = ((SubArcItem)lstSysInt.SelectedItems[0].Tag);
            }
            if (selectedItem == null)
                return;

            GARSAREX.GARSAREX_Connection cnx = null;
            try
            {
                // Opens a fresh connection to the item's IP instead of using the item's own
                // connection, and closes it in the finally block.
                cnx = new GARSAREX.GARSAREX_TcpConnection(selectedItem.ip);
                cnx.Connect();
                cnx.WriteBooleanAttribute(selectedItem.objEN, GARSAREX.ArcLink.Attributes.General.BlinkStatusLED, true);
                // The modal message box keeps the light blinking until the user closes it; the
                // light is then turned off.
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                cnx.WriteBooleanAttribute(selectedItem.objEN, GARSAREX.ArcLink.Attributes.General.BlinkStatusLED, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                try
                {
                    if (cnx != null)
                        cnx.Disconnect();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Wired to the No button only. Both buttons share a container, so unchecking No when Yes
        /// is picked raises this event too. The list and its manual-add button are shown only for
        /// Yes.
        /// </summary>
        private void rbSysIntNo_CheckedChanged(object sender, EventArgs e)
        {
            lstSysInt.Visible = rbSysIntYes.Checked;
            btnManualSysInt.Visible = rbSysIntYes.Checked;

            // When a power cycle is pending after a master/slave run, switching the radio buttons
            // so they disagree with bExternalSysIntSetting withdraws the request. Apply is
            // re-enabled, and the next run checks each machine's objects first.
            if (bCyclePowerRequest && chkApplyMasterSlave.Checked)
            {
                if ((rbSysIntNo.Checked && bExternalSysIntSetting) || (rbSysIntYes.Checked && !bExternalSysIntSetting))
                {
                    bCyclePowerRequestCancel = true;
                    bCyclePowerRequest = false;
                    btnApplyAndSave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Moves the selected top-level welder, together with its slave child nodes, into the cell
        /// list. Child nodes and system interface nodes cannot be moved on their own.
        /// </summary>
        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            if (treeAvailableWelders.SelectedNode == null)
                return;
            if (treeAvailableWelders.SelectedNode.Level > 0)
                return;
            if (treeAvailableWelders.SelectedNode.ImageKey == "imgSysInt")
                return;
            TreeNode trNode = treeAvailableWelders.SelectedNode;
            trNode.Remove();
            // New nodes go to the end, so the welder becomes the last arc; the names are then
            // renumbered.
            treeSelectedWelders.Nodes.Add(trNode);
           
            // Add leads/arcs name prefixes to welder list
            AdjustSelectedWelderNames();
        }

        /// <summary>
        /// Moves a selected top-level welder back to the available list; the remaining cell welders
        /// are renumbered.
        /// </summary>
        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            if (treeSelectedWelders.SelectedNode == null)
                return;
            if (treeSelectedWelders.SelectedNode.Level > 0)
                return;
            TreeNode trNode = treeSelectedWelders.SelectedNode;
            trNode.Remove();
            treeAvailableWelders.Nodes.Add(trNode);
          
            // Add leads/arcs name prefixes to welder list
            AdjustSelectedWelderNames();
        }


        /// <summary>
        /// Swaps the selected welder with the one above it. Position 0 is the lead position, so
        /// this changes which welder leads and how the others are numbered.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (treeSelectedWelders.SelectedNode == null)
                return;
            if (treeSelectedWelders.SelectedNode.Level > 0)
                return;
            TreeNode trNode = treeSelectedWelders.SelectedNode;
            int iIndex = trNode.Index;
            if (iIndex == 0)
                return;
            // Removing and inserting at iIndex - 1 moves the node up one place; reselecting keeps
            // repeated clicks moving the same welder.
            trNode.Remove();
            treeSelectedWelders.Nodes.Insert(iIndex - 1, trNode);
            treeSelectedWelders.SelectedNode = trNode;

            // Add leads/arcs name prefixes to welder list
            AdjustSelectedWelderNames();
        }

        /// <summary>
        /// Mirror of btnMoveUp_Click: the last node cannot move down, and any other moves to iIndex
        /// + 1.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (treeSelectedWelders.SelectedNode == null)
                return;
            if (treeSelectedWelders.SelectedNode.Level > 0)
                return;
            TreeNode trNode = treeSelectedWelders.SelectedNode;
            int iIndex = trNode.Index;
            if (iIndex == treeSelectedWelders.Nodes.Count - 1)
                return;
            trNode.Remove();
            treeSelectedWelders.Nodes.Insert(iIndex + 1, trNode);
            treeSelectedWelders.SelectedNode = trNode;

            // Add leads/arcs name prefixes to welder list
            AdjustSelectedWelderNames();
        }

        /// <summary>
        /// Adds a welder by IP. The IP must not already be in either tree, and its scan must show a
        /// sub-arc machine that is not a system interface module. The entry for an attached system
        /// interface is then looked for as in the step 1 scan, and the trees are rebuilt.
        /// </summary>
        private void btnAddManually_Click(object sender, EventArgs e)
        {
            InputBoxForm f = new InputBoxForm();
            f.Text = Application.ProductName;
            f.lblPrompt.Text = Localizer.GetLocalizedUIString("lbl_EnterIPAddressOfWelder");
            if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            try
            {
                // Find the machine
                if (!isDuplicateIP(f.txtValue.Text))
                {
                    SubArcItem new_item = new SubArcItem(f.txtValue.Text);
                    new_item.Scan();
                    if (!new_item.isSubArc)
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_WelderIsNotASubArcMachine"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (new_item.imageKey == "imgSysInt")
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_MachineNotAWelder"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The new welder is added to saitems before the attached system interface
                    // pass, so that pass can see it.
                    saitems.Add(new_item);
                    // Find an attached system interface module with slaves
                    // Find the attached welder if an SA2000 is used only as a System Interface module
                    for (int x = 0; x < saitems.Count; x++)
                    {
                        bool blnFoundAttachedSysInt = false;
                        SubArcItem item = saitems[x];
                        // Same rule as the step 1 scan: a non-slave with its phase generator off
                        // and a system interface gets an old-system entry built from its external
                        // phase generator, unless a matching system interface entry already
                        // exists.
                        if (!item.isPhaseGenOn && !item.isSlave && item.containsSystemInterface)
                        {
                            // Don't add the slave if it was manually added as a master
                            for (int j = 0; j < saitems.Count; j++)
                            {
                                SubArcItem sitem = saitems[j];
                                if (sitem.objPG == item.externalPG && sitem.objPG != item.objPG && sitem.imageKey == "imgSysInt")
                                {
                                    blnFoundAttachedSysInt = true;
                                    break;
                                }
                            }
                            if (blnFoundAttachedSysInt) continue;

                            // Scan slave and add to list if applicable
                            SubArcItem newWelder = new SubArcItem(item.ip);
                            newWelder.isSlave = false;
                            newWelder.isOldSystem = true;
                            newWelder.isSubArc = false;
                            int iPhaseGenIndex = item.cnx.ReadByteAttribute(item.externalPG, GARSAREX.ArcLink.Attributes.General.ObjectInstance);
                            newWelder.Scan(item.cnx, true, item.externalPG - iPhaseGenIndex);
                            if (!item.isOldSystem)
                                newWelder.usesOldSystemInterface = true;
                            // Unlike the step 1 scan, a result that is not sub-arc ends the whole
                            // add with a warning.
                            if (!newWelder.isSubArc)
                            {
                                MessageBox.Show(Localizer.GetLocalizedUIString("msg_WelderIsNotASubArcMachine"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            saitems.Add(newWelder);
                        }
                    }
                    // The rebuild clears the selected tree, so every welder, including the new
                    // one, ends up in the available list.
                    FillUpLists();
                }
                else
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_DuplicateIPAddressEntry"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Relabels every node in the selected tree by its position. The first node is the lead arc
        /// when it is old-system or a new-style lead; after that, each node's arc number is its
        /// index plus 1. Numbers 1 to 10 get an ordinal string before the trail-arc word; higher
        /// numbers get the error string.
        /// </summary>
        private void AdjustSelectedWelderNames()
        {
            // Check if system interface module is used as a aux arc
            bool blnLeadArcFound = false;
            for (int x = 0; x < treeSelectedWelders.Nodes.Count; x++)
            {
                SubArcItem item = (SubArcItem)(treeSelectedWelders.Nodes[x].Tag);
                String strLead = "";
                bool blnIsLead = false;
                // For example, three old-system welders give numbers 0, 2 and 3: the lead arc
                // label, then the 2nd and 3rd trail-arc labels. If the first is a new-style welder
                // that is not a lead, the numbers are 1, 2 and 3.
                int iArcNumber = x;

                if (!item.isOldSystem)
                {
                    if (item.isLeadArc)
                        blnLeadArcFound = true;
                }
                else
                {
                    if (x == 0)
                        blnLeadArcFound = true;
                }
                // blnLeadArcFound can be set only by the node at index 0, so only that node can
                // take number 0.
                if (blnLeadArcFound && x == 0)
                    iArcNumber = x;
                else
                    iArcNumber = (x + 1);
                switch (iArcNumber)
                {
                    // Number 0 is reached only by a lead node: an old-system welder, or a
                    // new-style welder with isLeadArc set. So blnIsLead ends up true here and
                    // strLead is not used.
                    case 0:
                        if (!item.isOldSystem)
                        {
                            blnIsLead = item.isLeadArc;
                            if (blnIsLead)
                                strLead = "";
                            else
                                strLead = Localizer.GetLocalizedUIString("log_Master");
                        }
                        else
                        {
                            blnIsLead = true;
                            strLead = "a";
                        }
                        break;
                    case 1:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_1st");
                        break;
                    case 2:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_2nd");
                        break;
                    case 3:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_3rd");
                        break;
                    case 4:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_4th");
                        break;
                    case 5:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_5th");
                        break;
                    case 6:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_6th");
                        break;
                    case 7:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_7th");
                        break;
                    case 8:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_8th");
                        break;
                    case 9:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_9th");
                        break;
                    case 10:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_10th");
                        break;
                    default:
                        blnIsLead = false;
                        strLead = Localizer.GetLocalizedUIString("txt_Error"); ;
                        break;

                }
                // Lead text is the lead-arc word, the IP and the model; any other node gets its
                // ordinal, the trail-arc word, the IP and the model.
                if (blnIsLead)
                {
                    treeSelectedWelders.Nodes[x].Text = Localizer.GetLocalizedUIString("log_Lead_Arc") + ": " + item.ip.ToString() + " (" + item.modelName + ")";
                }
                else
                {
                    treeSelectedWelders.Nodes[x].Text = strLead + " " + Localizer.GetLocalizedUIString("log_Trail_Arc") + ": " + item.ip.ToString() + " (" + item.modelName + ")";
                }
            }
        }

        /// <summary>
        /// Appends one formatted line to the summary box, which serves as the run log. msg is a
        /// composite format string, so braces in the localized text must be valid placeholders.
        /// </summary>
        private void LogMessage(String msg, object arg0, object arg1, object arg2)
        {
            txtSystemSummary.Text += String.Format(msg + Environment.NewLine, arg0, arg1, arg2);
            LogCommon();
        }
        private void LogMessage(String msg, object arg0, object arg1)
        {
            txtSystemSummary.Text += String.Format(msg + Environment.NewLine, arg0, arg1);
            LogCommon();
        }
        private void LogMessage(String msg, object arg0)
        {
            txtSystemSummary.Text += String.Format(msg + Environment.NewLine, arg0);
            LogCommon();
        }
        private void LogMessage(String msg)
        {
            txtSystemSummary.Text += msg + Environment.NewLine;
            LogCommon();
        }
        /// <summary>
        /// Scrolls the log to its end and pumps messages so each line shows while the run blocks
        /// the UI thread. Every caller has just appended a line ending, so Text.Length - 1 is never
        /// negative. Pumping also lets clicks and close requests through, which is why the run
        /// disables the navigation buttons and FormClosing checks testsRunning.
        /// </summary>
        private void LogCommon()
        {
            txtSystemSummary.SelectionStart = txtSystemSummary.Text.Length - 1;
            txtSystemSummary.SelectionLength = 0;
            txtSystemSummary.ScrollToCaret();
            Application.DoEvents(); // Render changes
        }

        /// <summary>
        /// Runs the checked actions against the selected cell in a fixed order: connect, check the
        /// setup, apply master/slave settings, test the I/O lines, test the weld cables, compare
        /// firmware, and write the .arcs file. The first exception ends the run, is logged, and
        /// leads to the failure message. The finally block disconnects everything and turns the
        /// controls back on. Which result message appears, and whether Next is enabled, depends on
        /// the pass flags and the check boxes.
        /// </summary>
        private void btnApplyAndSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Localizer.GetLocalizedUIString("msg_ApplyAndTest"),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // reset all tests to failed
            bool blnAllTestsPassed = false;
            // Selected welders in tree order; a welder's index here is its phase position in every
            // write below.
            List<SubArcItem> ListTempSelectedWelders = new List<SubArcItem>();
            SubArcItem SysIntItemSA = null;
            testsRunning = true;
            testsCompleted = false;
            testApplyMasterSlaveSettingsPassed = false;
            testTestWeldCablePassed = false;
            testCheckFirmwareDifferancesPassed = false;
            testTestIOLinesPassed = false;
            testCreateArcsFilePassed = false;

            btnBack.Enabled = false;
            btnNext.Enabled = false;
            btnApplyAndSave.Enabled = false;
            btnApplyAndSave.Text = Localizer.GetLocalizedUIString("btn_ApplyAndSave");
            // The confirmation comes first; all state changes follow it, so answering No leaves
            // everything untouched.
            bool blnHasTravelCarriage = false;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                txtSystemSummary.Text = "";
                // Build a temp pointer for used selected items
                for (int x = 0; x < treeSelectedWelders.Nodes.Count; x++)
                {
                    SubArcItem item = (SubArcItem)(treeSelectedWelders.Nodes[x].Tag);
                    ListTempSelectedWelders.Add(item);
                }
                // Find the system interface module
                if (rbSysIntNo.Checked)
                {
                    // Determine if old system is used in selected list
                    SysIntItemSA = ListTempSelectedWelders[0];
                }
                else
                {
                    // Find external selected system interface
                    if (lstSysInt.SelectedItems.Count != 0)
                        SysIntItemSA = (SubArcItem)(lstSysInt.SelectedItems[0].Tag);
                    else if (lstSysInt.Items.Count == 1)
                        SysIntItemSA = (SubArcItem)(lstSysInt.Items[0].Tag);
                    else
                    {
                        SysIntItemSA = null;
                        throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_ExternalSystemInterfaceNotDetected"));
                    }
                    // A travel carriage counts only with an external system interface; it later
                    // decides whether the .arcs file can get a travel carriage entry.
                    if (SysIntItemSA != null)
                        blnHasTravelCarriage = SysIntItemSA.hasTravelCarriage; // Allow .arcs file to create tc files
                }

                // Check if machine is old style.
                bool blnIsOldSystem = false;
                // Any old-system welder in the cell makes the whole run take the old-system path.
                foreach (SubArcItem item in ListTempSelectedWelders)
                {
                    if (item.isOldSystem)
                        blnIsOldSystem = true;
                }
                // if this isn't an old system and it's using an old system intf, then force ext.pg to pg for this welder.
                if (blnIsOldSystem)
                {
                    // In an old-system cell, a system interface item that contains a system
                    // interface uses its external phase generator object for all later phase
                    // generator calls.
                    if (SysIntItemSA.containsSystemInterface)
                    {
                        SysIntItemSA.objPG = SysIntItemSA.externalPG;
                    }
                }

                // Connect to welders in setup
                foreach (SubArcItem item in ListTempSelectedWelders)
                {
                    // Every master gets a new connection here, replacing any connection the item
                    // had before.
                    LogMessage(Localizer.GetLocalizedUIString("log_ConnectingToMaster"), item.ip);
                    item.cnx = new GARSAREX.GARSAREX_TcpConnection(item.ip);
                    item.cnx.Connect();
                    // Check for an ArcPendant/AOPII-400 class first, then a SA2000 with phase generator.
                    if (bCyclePowerRequestCancel)
                    {
                        // Object checks run only when a power-cycle request was withdrawn; a
                        // mismatch stops the run and asks for a restart.
                        ValidateObjects(item);
                    }
                    foreach (SubArcItem item2 in item.slaves)
                    {
                        // Slaves with a network record get their own connection. Those without one
                        // are reached through the master's connection and are only logged.
                        if (item2.mfRecord != null)
                        {
                            // slave 
                            LogMessage(Localizer.GetLocalizedUIString("log_ConnectingToSlave"), item2.ip);
                            item2.cnx = new GARSAREX.GARSAREX_TcpConnection(item2.ip);
                            item2.cnx.Connect();
                            if (bCyclePowerRequestCancel)
                            {
                                ValidateObjects(item2);
                            }
                        }
                        else
                        {
                            // primary
                            LogMessage(Localizer.GetLocalizedUIString("log_ConnectingToSlaveViaMaster"), item.ip);
                        }
                    }
                }
                if (rbSysIntYes.Checked)
                {
                    LogMessage(Localizer.GetLocalizedUIString("log_ConnectingToSystemInterface"), SysIntItemSA.ip);
                }
                // With No, the system interface is the first welder, which was just connected
                // above. Otherwise it is connected here, or reconnected when it has dropped.
                if (SysIntItemSA.cnx == null)
                {
                    SysIntItemSA.cnx = new GARSAREX.GARSAREX_TcpConnection(SysIntItemSA.ip);
                    SysIntItemSA.cnx.Connect();
                    if (bCyclePowerRequestCancel)
                    {
                        ValidateObjects(SysIntItemSA);
                    }
                }
                else if (!SysIntItemSA.cnx.Connected)
                {
                    SysIntItemSA.cnx.Connect();
                    if (bCyclePowerRequestCancel)
                    {
                        ValidateObjects(SysIntItemSA);
                    }
                }

                // Check where system interface affects arrays size
                if (ListTempSelectedWelders.Count > SysIntItemSA.GetNumberOfPhases())
                    throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_TooManyArcMastersForSysInt"));


                // Check for mismatched primary/secondary configs
                foreach (SubArcItem item in ListTempSelectedWelders)
                {
                    // A master and its slave must both be old-system or both new-style; any mixed
                    // pair stops the run.
                    foreach (SubArcItem item2 in item.slaves)
                    {
                        if ((item.isOldSystem && !item2.isOldSystem) || (!item.isOldSystem && item2.isOldSystem))
                            throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_PrimarySlaveTypeMismatch"));
                    }
                }

                // Testing external system interface and ensure dip-switches are properly 
                // configured...need more code here to help protect users that have
                // configured things wrong. v1.0.5.0
                if (chkApplyMasterSlave.Checked || chkTestWeldCables.Checked || chkTestFirmwareDiff.Checked || chkTestIOLines.Checked)
                {
                    // Setup checks, run when any of the four machine actions is checked. An
                    // external system interface module that uses the old system interface must
                    // have its phase generator on, and no new-style lead may be selected with it.
                    if (SysIntItemSA.imageKey == "imgSysInt" && rbSysIntYes.Checked && SysIntItemSA.usesOldSystemInterface)
                    {
                        // Ensure that the Phase Generator is set...dip-switches are properly set.
                        if (!SysIntItemSA.isPhaseGenOn)
                            throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_SystemInterfacePhaseGeneratorIsOff"));
                        // Ensure that old system lead isn't being used with external sys.int.
                        bool blnCheckLead = false;
                        foreach (SubArcItem item in ListTempSelectedWelders)
                        {
                            if (item.isLeadArc && !item.isOldSystem) blnCheckLead = true;
                        }
                        if (blnCheckLead)
                            throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_ExternalSystemInterfaceMasterLeadConflict"));

                        testDipswitchSettingsPassed = true;
                    }
                    else if (SysIntItemSA.imageKey == "imgACDC2" && rbSysIntNo.Checked)
                    {
                        // Without an external system interface, a cell led by a machine with the
                        // imgACDC2 image key needs exactly one new-style lead: 0 and 2 or more
                        // stop the run with different messages.
                        int lead_count = 0;
                        foreach (SubArcItem item in ListTempSelectedWelders)
                        {
                            if (item.isLeadArc && !item.isOldSystem) lead_count++;
                        }
                        if (lead_count != 1)
                        {
                            if (lead_count == 0)
                                throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_NoMasterLeadConfigured"));
                            else
                                throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_TooManyMasterLeadsConfigured"));
                        }
                        testDipswitchSettingsPassed = true;
                    }

                }

                if (chkApplyMasterSlave.Checked)
                {
                    // Set RTC
                    LogMessage(Localizer.GetLocalizedUIString("log_SettingRTCInWelders"));
                    // Sets the real-time clock on every master, every slave and the system
                    // interface before any phase settings are written.
                    foreach (SubArcItem item in ListTempSelectedWelders)
                    {
                        item.SetRealTimeClock();
                        foreach (SubArcItem item2 in item.slaves)
                            item2.SetRealTimeClock();

                    }
                    SysIntItemSA.SetRealTimeClock();


                    // Start configuring master(s)
                    ushort sReferenceFrequency = SysIntItemSA.GetReferenceFrequency();
                    // Cleared so that only this run's reads decide whether a power cycle is
                    // needed.
                    bCyclePowerRequest = false;
                    if (blnIsOldSystem)
                    {
                        // Old-system path, in tree order. For each old-system welder at index x,
                        // master number x + 1 and phase number x are written, so index 1 becomes
                        // master 2 on phase 1. The system interface IP is written next, then five
                        // slave IP slots are cleared, and then one slot is written for each slave.
                        for (int x = 0; x < ListTempSelectedWelders.Count; x++)
                        {
                            LogMessage(Localizer.GetLocalizedUIString("log_ConfiguringMaster"), ListTempSelectedWelders[x].ip);
                            if (ListTempSelectedWelders[x].isOldSystem)
                            {
                                ListTempSelectedWelders[x].cnx.WriteByteAttribute(ListTempSelectedWelders[x].objAO, GARSAREX.ArcLink.Attributes.ArcObject.ExtMasterObjNbr, (byte)(x + 1));
                                ListTempSelectedWelders[x].cnx.WriteByteAttribute(ListTempSelectedWelders[x].objAO, GARSAREX.ArcLink.Attributes.ArcObject.ExtPhaseNbr, (byte)(x));
                                // GetAddressBytes gives the four address bytes in network order;
                                // BitConverter reads them in the machine's byte order, and
                                // conv_endian converts the result before it is written as a long.
                                ListTempSelectedWelders[x].cnx.WriteLongAttribute(ListTempSelectedWelders[x].objAO, GARSAREX.ArcLink.Attributes.ArcObject.ExtPhaseGenIpAddr, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(System.Net.IPAddress.Parse(SysIntItemSA.ip).GetAddressBytes(), 0)));
                                for (int i = 0; i < 5; i++)
                                {
                                    ListTempSelectedWelders[x].cnx.WriteLongAttribute(ListTempSelectedWelders[x].objAO, (int)GARSAREX.ArcLink.Attributes.ArcObject.ExtSlaveIpAddr1 + i, 0);
                                }
                                for (int y = 0; y < ListTempSelectedWelders[x].slaves.Count; y++)
                                {
                                    ListTempSelectedWelders[x].cnx.WriteLongAttribute(ListTempSelectedWelders[x].objAO, (int)GARSAREX.ArcLink.Attributes.ArcObject.ExtSlaveIpAddr1 + y, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(System.Net.IPAddress.Parse(ListTempSelectedWelders[x].slaves[y].ip).GetAddressBytes(), 0)));
                                }
                                ListTempSelectedWelders[x].SetPhaseFrequency(x, sReferenceFrequency);
                            }
                            else
                            {
                                // A new-style welder in an old-system cell gets its external phase
                                // generator flag set to the Yes choice. If the flag it held
                                // differs from that choice, a power cycle is flagged. The phase
                                // count (the cell size) and the phase index (x + 1) are written as
                                // well.
                                bExternalSysIntSetting = ListTempSelectedWelders[x].cnx.ReadBooleanAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.UseExternalPhaseGenerator);
                                if (!bCyclePowerRequest && bExternalSysIntSetting ^ rbSysIntYes.Checked)
                                    bCyclePowerRequest = true;
                                ListTempSelectedWelders[x].cnx.WriteBooleanAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.UseExternalPhaseGenerator, rbSysIntYes.Checked);
                                ListTempSelectedWelders[x].cnx.WriteByteAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.NumberOfPhases, (byte)ListTempSelectedWelders.Count);
                                ListTempSelectedWelders[x].cnx.WriteByteAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.PhaseGeneratorIndex, (byte)(x + 1));
                                ListTempSelectedWelders[x].SetPhaseFrequency(x, sReferenceFrequency);
                            }
                        }
                        // Once every welder is set, synchronization is turned on at the system
                        // interface.
                        SysIntItemSA.SetSynchronization(true);
                    }
                    else
                    {
                        // New-style path, from the last welder down to the first. Each welder's
                        // external flag is read and compared in the same way as the old-system
                        // path, and then written.
                        for (int x = ListTempSelectedWelders.Count - 1; x >= 0; x--)
                        {
                            LogMessage(Localizer.GetLocalizedUIString("log_ConfiguringMasterSlave"), ListTempSelectedWelders[x].ip);
                            bExternalSysIntSetting = ListTempSelectedWelders[x].cnx.ReadBooleanAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.UseExternalPhaseGenerator);
                            if (!bCyclePowerRequest && bExternalSysIntSetting ^ rbSysIntYes.Checked)
                                bCyclePowerRequest = true;
                            ListTempSelectedWelders[x].cnx.WriteBooleanAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.UseExternalPhaseGenerator, rbSysIntYes.Checked);
                            // A welder using the old system interface gets the full phase count.
                            // Otherwise only index 0 does: with three welders, indexes 2 and 1 get
                            // 0 and index 0 gets 3.
                            if (ListTempSelectedWelders[x].usesOldSystemInterface)
                                ListTempSelectedWelders[x].cnx.WriteByteAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.NumberOfPhases, (byte)ListTempSelectedWelders.Count);
                            else
                                ListTempSelectedWelders[x].cnx.WriteByteAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.NumberOfPhases, (byte)((x > 0) ? 0 : ListTempSelectedWelders.Count));
                            ListTempSelectedWelders[x].cnx.WriteByteAttribute(ListTempSelectedWelders[x].objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.PhaseGeneratorIndex, (byte)(x + 1));
                            // Phase frequency is sent only when the welder uses the old system
                            // interface and the external flag it held before the write was on.
                            if (ListTempSelectedWelders[x].usesOldSystemInterface && bExternalSysIntSetting)
                                ListTempSelectedWelders[x].SetPhaseFrequency(x, sReferenceFrequency);
                            // Each slave is given one phase, its master's phase index and the same
                            // external flag, all through the slave's own connection.
                            foreach (SubArcItem item in ListTempSelectedWelders[x].slaves)
                            {
                                item.cnx.WriteByteAttribute(item.objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.NumberOfPhases, (byte)1);
                                item.cnx.WriteByteAttribute(item.objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.PhaseGeneratorIndex, (byte)(x + 1));
                                item.cnx.WriteBooleanAttribute(item.objPG, GARSAREX.ArcLink.Attributes.PhaseGenerator.UseExternalPhaseGenerator, rbSysIntYes.Checked);
                                if (ListTempSelectedWelders[x].usesOldSystemInterface && bExternalSysIntSetting)
                                    item.SetPhaseFrequency(x, sReferenceFrequency);
                            }
                        }
                        SysIntItemSA.SetSynchronization(true);
                    }

                    // After a run that began with a withdrawn request, both flags are cleared, so
                    // that run never asks for a power cycle.
                    if (bCyclePowerRequestCancel)
                    {
                        bCyclePowerRequest = false;
                        bCyclePowerRequestCancel = false;
                    }

                    // Alert user to cycle power
                    if (bCyclePowerRequest)
                    {
                        // The choice just written is stored, so rbSysIntNo_CheckedChanged can tell
                        // when the user switches away from it. The Apply button stays disabled
                        // until then, or until the form is closed.
                        bExternalSysIntSetting = rbSysIntYes.Checked;
                        btnApplyAndSave.Enabled = false;
                        throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_PleaseCyclePower"));
                    }
                    // Reached only when no power cycle is needed.
                    testApplyMasterSlaveSettingsPassed = true;
                }
                if (chkTestIOLines.Checked)
                {
                    // Saves every phase balance at the system interface, sets all of them to 99,
                    // then moves each welder's balance to 1 in turn and runs its sync, polarity,
                    // kill and ready tests. The finally block restores the saved values even when
                    // a test throws.
                    Byte[] SavePhaseBalance = new byte[ListTempSelectedWelders.Count];
                    try
                    {
                        for (int x = 0; x < ListTempSelectedWelders.Count; x++)
                        {
                            SavePhaseBalance[x] = SysIntItemSA.GetPhaseBalance(x);
                            SysIntItemSA.SetPhaseBalance(x, 99);
                        }

                        for (int x = 0; x < ListTempSelectedWelders.Count; x++)
                        {
                            LogMessage(Localizer.GetLocalizedUIString("log_TestingSync"), ListTempSelectedWelders[x].ip);
                            SysIntItemSA.SetPhaseBalance(x, 1);
                            ListTempSelectedWelders[x].DoSyncTest();

                            LogMessage(Localizer.GetLocalizedUIString("log_TestingPolarity"), ListTempSelectedWelders[x].ip);
                            ListTempSelectedWelders[x].TestPolarityLines();
                            LogMessage(Localizer.GetLocalizedUIString("log_TestingKill"), ListTempSelectedWelders[x].ip);
                            ListTempSelectedWelders[x].TestKillLines();
                            LogMessage(Localizer.GetLocalizedUIString("log_TestingReady"), ListTempSelectedWelders[x].ip);
                            ListTempSelectedWelders[x].TestReadyLines();
                        }
                        testTestIOLinesPassed = true;
                    }
                    finally
                    {
                        for (int x = 0; x < ListTempSelectedWelders.Count; x++)
                        {
                            SysIntItemSA.SetPhaseBalance(x, SavePhaseBalance[x]);
                        }
                    }
                }
                if (chkTestWeldCables.Checked)
                {
                    // Weld cable test. Output cutoff is disabled on every master, and each
                    // master's working weld mode is saved. Then a TouchSense mode is selected,
                    // each welder is triggered alone, and voltages are checked across the whole
                    // cell.
                    ushort[] SaveMode = new ushort[ListTempSelectedWelders.Count];
                    try
                    {
                        for (int x = 0; x < ListTempSelectedWelders.Count; x++)
                        {
                            // Enter output cutoff mode
                            ListTempSelectedWelders[x].cnx.WriteBooleanAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.OutputCutoffEnable, false);
                            ListTempSelectedWelders[x].cnx.WriteByteAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.OutputCutoffState, (byte)0);
                            // Make sure the welder is not in remote trigger mode

                            foreach (SubArcItem item in ListTempSelectedWelders[x].slaves)
                            {
                                // Each slave's trigger is pulsed on for 200 ms and then off before
                                // the master's mode is read.
                                item.cnx.WriteBooleanAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.Trigger, true);
                                System.Threading.Thread.Sleep(200);
                                item.cnx.WriteBooleanAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.Trigger, false);
                            }
                            // Get & save the weld mode
                            SaveMode[x] = ListTempSelectedWelders[x].cnx.ReadShortAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.WorkingWeldMode);
                        }
                        // Select TouchSense weld mode of the group
                        LogMessage(Localizer.GetLocalizedUIString("log_SettingTouchSenseWeldMode"));
                        for (int x = 0; x < ListTempSelectedWelders.Count; x++)
                        {
                            // The first TouchSense mode a master reports is written to it and to
                            // its slaves. A master that reports none stops the run, and its
                            // address is put in the message.
                            List<ushort> modes = ListTempSelectedWelders[x].cnx.SearchWeldModes(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.WeldProcessType.TouchSense);
                            if (modes.Count == 0) throw new System.ApplicationException(ListTempSelectedWelders[x].cnx.Address+": "+Localizer.GetLocalizedUIString("log_TouchSenseWeldModeNotFound"));
                            ListTempSelectedWelders[x].cnx.WriteShortAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.WorkingWeldMode, modes[0]);
                            foreach (SubArcItem item in ListTempSelectedWelders[x].slaves)
                            {
                                item.cnx.WriteShortAttribute(item.objWC, GARSAREX.ArcLink.Attributes.WeldController.WorkingWeldMode, modes[0]);
                            }
                        }
                        // Waits a second after the mode change before any output is triggered.
                        System.Threading.Thread.Sleep(1000);
                        // OUTPUT...output cutoff disabled, all others...output cutoff turned on.
                        for (int x = 0; x < ListTempSelectedWelders.Count; x++)
                        {
                            // Turn off all output cutoffs
                            foreach(SubArcItem item in ListTempSelectedWelders)
                            {
                                item.cnx.WriteBooleanAttribute(item.objWC, GARSAREX.ArcLink.Attributes.WeldController.Trigger, false);
                                foreach (SubArcItem item2 in item.slaves)
                                {
                                    item2.cnx.WriteBooleanAttribute(item2.objWC, GARSAREX.ArcLink.Attributes.WeldController.Trigger, false);
                                }
                            }
                            // Perform test
                            LogMessage(Localizer.GetLocalizedUIString("log_TestingOutput"), ListTempSelectedWelders[x].ip);
                            ListTempSelectedWelders[x].cnx.WriteBooleanAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.Trigger, true);
                            // Old-system slaves are triggered together with their master;
                            // new-style slaves are not triggered directly.
                            if (ListTempSelectedWelders[x].isOldSystem)
                            {
                                foreach (SubArcItem item in ListTempSelectedWelders[x].slaves)
                                {
                                    item.cnx.WriteBooleanAttribute(item.objWC, GARSAREX.ArcLink.Attributes.WeldController.Trigger, true);
                                }
                            }
                            // Waits 2 s for the output to settle before reading voltages.
                            System.Threading.Thread.Sleep(2000);
                            foreach (SubArcItem item in ListTempSelectedWelders)
                            {
                                // Old-system machines report OutputVoltage and new-style ones the
                                // FackbackVoltage attribute. A reading of 15 or more counts as
                                // output present.
                                double dCheckVoltage = Convert.ToDouble(item.cnx.ReadAttribute(item.objWC, item.isOldSystem ? GARSAREX.ArcLink.Attributes.WeldController.OutputVoltage : GARSAREX.ArcLink.Attributes.WeldController.FackbackVoltage));
                                // The triggered welder and its slaves must read at least 15; every
                                // other welder and its slaves must read below 15. For example,
                                // with two welders and welder 0 triggered, readings of 30 and 0
                                // pass, but a reading of 20 on welder 1 fails that welder with the
                                // high-voltage message.
                                if (item == ListTempSelectedWelders[x])
                                {
                                    // Make sure we got a returned value
                                    if (dCheckVoltage < 15) throw new System.ApplicationException(item.cnx.Address + ": " + Localizer.GetLocalizedUIString("log_TouchSenseFailed_LowVoltage"));
                                    // Check safe slaves
                                    foreach (SubArcItem item2 in item.slaves)
                                    {
                                        dCheckVoltage = Convert.ToDouble(item2.cnx.ReadAttribute(item2.objWC, item2.isOldSystem ? GARSAREX.ArcLink.Attributes.WeldController.OutputVoltage : GARSAREX.ArcLink.Attributes.WeldController.FackbackVoltage));
                                        if (dCheckVoltage < 15)
                                            throw new System.ApplicationException(item2.cnx.Address + ": " + Localizer.GetLocalizedUIString("log_TouchSenseFailed_LowVoltage"));
                                    }
                                }
                                else
                                {
                                    // Make sure we DIDN'T get a returned value
                                    if (dCheckVoltage >= 15) throw new System.ApplicationException(item.cnx.Address + ": " + Localizer.GetLocalizedUIString("log_TouchSenseFailed_HighVoltage"));
                                    // Check safe slaves
                                    foreach (SubArcItem item2 in item.slaves)
                                    {
                                        dCheckVoltage = Convert.ToDouble(item2.cnx.ReadAttribute(item2.objWC, item2.isOldSystem ? GARSAREX.ArcLink.Attributes.WeldController.OutputVoltage : GARSAREX.ArcLink.Attributes.WeldController.FackbackVoltage));
                                        if (dCheckVoltage >= 15)
                                            throw new System.ApplicationException(item2.cnx.Address + ": " + Localizer.GetLocalizedUIString("log_TouchSenseFailed_HighVoltage"));
                                    }
                                }
                            }
                        }
                        testTestWeldCablePassed = true;
                    }
                    finally
                    {
                        // Runs on success or failure. All triggers are turned off, each saved weld
                        // mode is written back, output cutoff is enabled again on masters and
                        // slaves, and then a second passes before the next action.
                        foreach (SubArcItem item in ListTempSelectedWelders)
                        {
                            item.cnx.WriteBooleanAttribute(item.objWC, GARSAREX.ArcLink.Attributes.WeldController.Trigger, false);
                            foreach (SubArcItem item2 in item.slaves)
                            {
                                item2.cnx.WriteBooleanAttribute(item2.objWC, GARSAREX.ArcLink.Attributes.WeldController.Trigger, false);
                            }
                        }
                        //Restore original mode
                        LogMessage(Localizer.GetLocalizedUIString("log_RestoringWeldModes"));
                        for (int x = 0; x < ListTempSelectedWelders.Count; x++)
                        {
                            ListTempSelectedWelders[x].cnx.WriteShortAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.WorkingWeldMode, SaveMode[x]);
                            ListTempSelectedWelders[x].cnx.WriteBooleanAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.OutputCutoffEnable, true);
                            foreach (SubArcItem item in ListTempSelectedWelders[x].slaves)
                            {
                                item.cnx.WriteBooleanAttribute(ListTempSelectedWelders[x].objWC, GARSAREX.ArcLink.Attributes.WeldController.OutputCutoffEnable, true);
                            }
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                if (chkTestFirmwareDiff.Checked)
                {
                    // Firmware compare. The first revision read in each family, old-system or
                    // new-style, becomes that family's reference, and each later revision that
                    // differs is logged as a warning. Differences never stop the run: with
                    // revisions A, A and B, only the third welder is logged, against A.
                    String strOldSystemFirmware = "";
                    String strNewSystemFirmware = "";
                    foreach (SubArcItem item in ListTempSelectedWelders)
                    {
                        // Old-system machines report their revision on the arc object and
                        // new-style ones on the weld supervision object.
                        String strFirmwareString = item.cnx.ReadStringAttribute(item.isOldSystem ? item.objAO : item.objWS, GARSAREX.ArcLink.Attributes.General.DeviceFirmwareRevisionLevel);
                        if (item.isOldSystem)
                        {
                            if (strOldSystemFirmware == "")
                                strOldSystemFirmware = strFirmwareString;
                            if (strFirmwareString != strOldSystemFirmware)
                            {
                                LogMessage(Localizer.GetLocalizedUIString("log_WarningFirmware"), item.ip, strFirmwareString, strOldSystemFirmware);
                            }
                        }
                        else
                        {
                            if (strNewSystemFirmware == "")
                                strNewSystemFirmware = strFirmwareString;
                            if (strFirmwareString != strNewSystemFirmware)
                            {
                                LogMessage(Localizer.GetLocalizedUIString("log_WarningFirmware"), item.ip,strFirmwareString, strNewSystemFirmware);
                            }
                        }
                    }
                    testCheckFirmwareDifferancesPassed = true;
                }

                if (chkCreateArcsFile.Checked)
                {
                    SaveFileDialog SaveFileDialog = new SaveFileDialog();
                    SaveFileDialog.DefaultExt = ".arcs";
                    SaveFileDialog.OverwritePrompt = true;
                    SaveFileDialog.Title = Localizer.GetLocalizedUIString("dlg_SaveArcFile_Title");
                    SaveFileDialog.Filter = Localizer.GetLocalizedUIString("dlg_SaveArcFile_Filter");
                    SaveFileDialog.FilterIndex = 1;
                    SaveFileDialog.FileName = Localizer.GetLocalizedUIString("dlg_SaveArcFile_FileName");
                    // Any result other than Cancel writes the file; Cancel marks the action failed
                    // and stops the run.
                    if (SaveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        bool blnShowTravelControls = false;
                        const string keyName = @"Software\Zalberix Electric\CommandCenter";
                        // The travel controls setting is read only when the system interface has a
                        // travel carriage and Yes is chosen. If the key or value is missing or
                        // unreadable, the exception is caught and the setting stays off.
                        using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName))
                        {
                            if (blnHasTravelCarriage && rbSysIntYes.Checked)
                            {
                                try
                                {
                                    blnShowTravelControls = Convert.ToBoolean(key.GetValue("showTravelControls"));
                                }
                                catch (Exception)
                                {
                                    blnShowTravelControls = false;
                                }
                            }
                        }
                        // FileMode.Create replaces an existing file, which the dialog has already
                        // confirmed with its overwrite prompt.
                        using (FileStream TheFile = new FileStream(SaveFileDialog.FileName, FileMode.Create))
                        {
                            StreamWriter stream = new StreamWriter(TheFile);
                            stream.WriteLine("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>");
                            stream.WriteLine("<subarccell>");
                            // Writes one master element per selected welder, in phase order, with
                            // one slave element for each of its slaves. Then come the phase
                            // generator element holding the system interface IP and, when enabled,
                            // a travel carriage element with the same IP.
                            for (int i = 0; i < ListTempSelectedWelders.Count; i++)
                            {
                                stream.WriteLine("<master>");
                                stream.WriteLine("<ip>" + ListTempSelectedWelders[i].ip + "</ip>");
                                for (int j = 0; j < ListTempSelectedWelders[i].slaves.Count; j++)
                                {
                                    stream.WriteLine("<slave>");
                                    stream.WriteLine("<ip>" + ListTempSelectedWelders[i].slaves[j].ip + "</ip>");
                                    stream.WriteLine("</slave>");
                                }
                                stream.WriteLine("</master>");
                            }
                            stream.WriteLine("<phasegen>");
                            stream.WriteLine("<ip>" + SysIntItemSA.ip + "</ip>");
                            stream.WriteLine("</phasegen>");
                            if (blnShowTravelControls)
                            {
                                stream.WriteLine("<travelcarriage>");
                                stream.WriteLine("<ip>" + SysIntItemSA.ip + "</ip>");
                                stream.WriteLine("</travelcarriage>");
                            }
                            stream.WriteLine("</subarccell>");
                            stream.Flush();
                        }
                        testCreateArcsFilePassed = true;
                    }
                    else
                    {
                        testCreateArcsFilePassed = false;
                        throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_SaveArcFile_Canceled"));
                    }
                }
                // Reached only when every checked action finished without throwing.
                LogMessage(Localizer.GetLocalizedUIString("log_AllActionsPerformedOK"));
                blnAllTestsPassed = true;
            }
            catch (GARSAREX.ArcLinkError ex)
            {
                // Errors from the machine library are logged and shown. Other exceptions,
                // including the power-cycle and validation messages thrown above, are only logged,
                // and the failure message below follows.
                LogMessage(Environment.NewLine + Localizer.GetLocalizedUIString("log_ArcLinkError"), ex.Message);
                MessageBox.Show(ex.error.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (GARSAREX.ServerException ex)
            {
                LogMessage(Localizer.GetLocalizedUIString("log_ConnectionError"), ex.Message);
                MessageBox.Show(Environment.NewLine + ex.error.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                LogMessage(Environment.NewLine + Localizer.GetLocalizedUIString("log_Error"), ex.Message);
            }
            finally
            {
                // Closes the connection of every master, of every slave that has its own network
                // record, and of the system interface. Each close ignores errors, so one failure
                // does not keep the rest open.
                foreach (SubArcItem item in ListTempSelectedWelders)
                {
                    try
                    {
                        item.cnx.Disconnect();
                    }
                    catch
                    {
                    }
                    foreach (SubArcItem item2 in item.slaves)
                    {
                        if (item2.mfRecord != null)
                        {
                            try
                            {
                                item2.cnx.Disconnect();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                try
                {
                    SysIntItemSA.cnx.Disconnect();
                }
                catch
                {
                }
                
                this.Cursor = System.Windows.Forms.Cursors.Default;
                testsRunning = false;
                btnBack.Enabled = true;
                // A pending power-cycle request keeps Apply disabled; Next stays disabled unless
                // the result check below turns it on.
                if (!bCyclePowerRequest)
                    btnApplyAndSave.Enabled = true;
                btnApplyAndSave.Text = Localizer.GetLocalizedUIString("btn_ApplyAndSave");
            }
            if (blnAllTestsPassed)
            {
                // Full success needs all four machine actions checked and passed, plus a written
                // file or an unchecked file box. This enables Finish and lets the form close
                // without asking.
                if (testApplyMasterSlaveSettingsPassed
                    && testTestWeldCablePassed
                    && testCheckFirmwareDifferancesPassed
                    && testTestIOLinesPassed
                    && (testCreateArcsFilePassed || (!chkCreateArcsFile.Checked))
                    )
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_AllTestsSuccesfull"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnNext.Enabled = true;
                    testsCompleted = true;
                }
                else if (!testApplyMasterSlaveSettingsPassed && !testTestWeldCablePassed && !testCheckFirmwareDifferancesPassed && !testTestIOLinesPassed && (!testCreateArcsFilePassed || chkCreateArcsFile.Checked))
                {
                    if (testDipswitchSettingsPassed == true && chkApplyMasterSlave.Checked == false && chkTestWeldCables.Checked == false && chkTestFirmwareDiff.Checked == false && chkTestIOLines.Checked == false)
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_DefaultTestsSuccesfull"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (testCreateArcsFilePassed && chkCreateArcsFile.Checked && chkApplyMasterSlave.Checked == false && chkTestWeldCables.Checked == false && chkTestFirmwareDiff.Checked == false && chkTestIOLines.Checked == false)
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_SelectedTestsSuccesfull"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (chkCreateArcsFile.Checked == false && chkApplyMasterSlave.Checked == false && chkTestWeldCables.Checked == false && chkTestFirmwareDiff.Checked == false && chkTestIOLines.Checked == false)
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_SelectedTestsSuccesfull"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_TestFailure"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // not masterslave, but tests succeeded
                    if (!chkApplyMasterSlave.Checked && testTestWeldCablePassed && testCheckFirmwareDifferancesPassed && testTestIOLinesPassed)
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_RequiredTestsSuccesfull"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        btnNext.Enabled = true;
                        testsCompleted = true;
                    }
                    else
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_SelectedTestsSuccesfull"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else // !blnAllTestsPassed
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_TestFailure"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // Validate physical welder order/pattern
        private void ValidateObjects(SubArcItem item)
        {
            // Searches the machine's objects again and checks that each stored object number still
            // holds one of its expected object classes: the pendant, the phase generator, the weld
            // controller and the weld supervision object. Numbers of -1 are skipped. Any mismatch
            // flags a power cycle and throws a localized request to close and restart, which stops
            // the test run.
            bool blnMismatch = false;
            item.cnx.SearchObjects(0, GARSAREX.ArcLink.ObjectClass.ArcPendant, true);
            if (item.cnx.SearchForObject(item.objEN, GARSAREX.ArcLink.ObjectClass.ArcPendant) != item.objEN)
                blnMismatch = true;
            if (item.objPG != -1)
            {
                if (item.cnx.SearchForObject(item.objPG, GARSAREX.ArcLink.ObjectClass.SubArcPhaseGen) != item.objPG)
                    if (item.cnx.SearchForObject(item.objPG, GARSAREX.ArcLink.ObjectClass.SA2000PhaseGenerator) != item.objPG)
                        blnMismatch = true;
            }
            if (item.objWC != -1)
            {
                if (item.cnx.SearchForObject(item.objWC, GARSAREX.ArcLink.ObjectClass.ControlAndConnectivity) != item.objWC)
                    if (item.cnx.SearchForObject(item.objWC, GARSAREX.ArcLink.ObjectClass.SubArcCntrlAndConnect) != item.objWC)
                        blnMismatch = true;
            }
            if (item.objWS != -1)
            {
                if (item.cnx.SearchForObject(item.objWS, GARSAREX.ArcLink.ObjectClass.WeldSupervision) != item.objWS)
                    if (item.cnx.SearchForObject(item.objWS, GARSAREX.ArcLink.ObjectClass.TraxMuxWeldSuprvsn) != item.objWS)
                        blnMismatch = true;
            }
            if (blnMismatch)
            {
                bCyclePowerRequest = true;
                throw new System.ApplicationException(Localizer.GetLocalizedUIString("log_PleaseCloseandRestart"));
            }
        }


        /// <summary>
        /// Adds a system interface by IP. An IP already in lstSysInt is refused. An IP found in
        /// neither tree is scanned and added to saitems. An IP of a selected master that has a
        /// system interface and is not a slave gets an old-system entry built from its external
        /// phase generator. Any other IP is reported as a duplicate.
        /// </summary>
        private void btnManualSysInt_Click(object sender, EventArgs e)
        {
            InputBoxForm f = new InputBoxForm();
            f.Text = Application.ProductName;
            f.lblPrompt.Text = Localizer.GetLocalizedUIString("lbl_EnterIPAddressOfSysInterface");
            if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            try
            {
                bool blnAdded = false;
                string new_ip = f.txtValue.Text;
                // Find the machine

                // Don't allow duplicate
                for (int x = 0; x < lstSysInt.Items.Count; x++)
                {
                    SubArcItem item = (SubArcItem)(lstSysInt.Items[x].Tag);
                    if (new_ip.Equals(item.ip.ToString()))
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_DuplicateIPAddressEntry"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // OK if add to master welder list also
                if (!isDuplicateIP(new_ip))
                {
                    SubArcItem si = new SubArcItem(f.txtValue.Text);
                    si.Scan();
                    if (!si.isSubArc)
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_WelderIsNotASubArcMachine"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    saitems.Add(si);
                    // The refreshed list shows only items with the system interface image key, so
                    // a scanned machine without that key is kept in saitems but not listed.
                    FillUpSystemInterfaceList();
                    blnAdded = true;
                }
                else
                {
                    for (int x = 0; x < treeSelectedWelders.Nodes.Count; x++)
                    {
                        SubArcItem item = (SubArcItem)(treeSelectedWelders.Nodes[x].Tag);
                        if (new_ip.Equals(item.ip.ToString()))
                        {
                            if (!item.containsSystemInterface || item.isSlave)
                                break;

                            // Scan slave and add to list if applicable
                            SubArcItem newWelder = new SubArcItem(item.ip);
                            newWelder.isSlave = false;
                            newWelder.isOldSystem = true;
                            newWelder.isSubArc = false;
                            // Uses the selected master's stored connection and the same offset
                            // rule as the step 1 scan: externalPG minus the instance read.
                            int iPhaseGenIndex = item.cnx.ReadByteAttribute(item.externalPG, GARSAREX.ArcLink.Attributes.General.ObjectInstance);
                            newWelder.Scan(item.cnx, true, item.externalPG - iPhaseGenIndex);
                            if (!item.isOldSystem)
                                newWelder.usesOldSystemInterface = true;
                            if (!newWelder.isSubArc)
                            {
                                MessageBox.Show(Localizer.GetLocalizedUIString("msg_WelderIsNotASubArcMachine"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            saitems.Add(newWelder);
                            FillUpSystemInterfaceList();
                            blnAdded = true;
                            break;
                        }
                    }
                }
                if (!blnAdded)
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_DuplicateIPAddressEntry"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void formAbout_Click(object sender, EventArgs e)
        {
            if (lblInstructions.Text != Localizer.GetLocalizedUIString("hdr_Welcome")) return;

            String strInfo = String.Empty;
            try
            {
                strInfo = Application.ProductName;
                strInfo = strInfo + " version " + Application.ProductVersion + "\n";
                var copyright = (AssemblyCopyrightAttribute)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0];
                strInfo = strInfo + copyright.Copyright;
                strInfo = strInfo + "\n\nName of computer: " + Environment.MachineName;
                strInfo = strInfo + "\nCurrent user: " + System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString();
                System.Diagnostics.FileVersionInfo fvi = null;
                GetAssemblyBindingInfo("GARSAREX", ref fvi);
                if (fvi != null)
                    strInfo = strInfo + "\n\nUsing GARSAREX version " + fvi.FileVersion;
            }
            catch (Exception ex)
            {
                Program.HandleError(ex);
            }
            System.Windows.Forms.MessageBox.Show(this, strInfo, "About " + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Looks for a loaded assembly whose simple name matches, starting from the end of the
        /// loaded-assembly array. On a match it reads that file's version info and stops. When no
        /// match is found or the read fails, the ref argument is left as it was.
        /// </summary>
        private void GetAssemblyBindingInfo(string assemblyName, ref System.Diagnostics.FileVersionInfo assemblyFileVersionInfo)
        {
            // Loop through the assemblies that have been loaded.
            System.Reflection.Assembly[] assemblies = null;
            try
            {
                assemblies = AppDomain.CurrentDomain.GetAssemblies();
            }
            catch
            {
            }
            if (assemblies != null)
            {
                for (int i = assemblies.Length - 1; i > 0; i--)
                {
                    if (assemblies[i].GetName().Name == assemblyName)
                    {
                        System.Reflection.Assembly assembly = assemblies[i];
                        try
                        {
                            assemblyFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }
        }
    }
}
