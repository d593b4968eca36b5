/*
 * Lets the user pick a weld controller module, watch its water cooler flow and pump state, run a
 * pump purge and set the cooler on-time. The constructor reads the module list; Load fills the
 * selector, picks the object number in wcObject and starts a polling loop that reads flow and pump
 * state every 200 ms. The loop sets pumpOn, which the purge button and FormClosing read to decide
 * whether to switch the pump on or off. Editing the on-time sets modified, which Apply clears and
 * FormClosing checks before asking whether to save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;
using GARSAREX;
using GarroRix;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic;



namespace PowerWaveManager
{
    /// <summary>
    /// Form to run the water cooler pump purge and show the cooler diagnostics
    /// </summary>
    public partial class DumbCooler : PowerWaveManagerForm
    {
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Stays -1 while no module is selected; the polling loop reads nothing while it is -1.
        /// </summary>
        private int wcObject = -1;

        /// <summary>
        /// Combo items are added in the order of this list, so the combo's SelectedIndex indexes it
        /// directly.
        /// </summary>
        private List<PowerWaveManagerWeldContModule> moduleList;
        private CancellationTokenSource tokenSource; // declare as member
        /// <summary>
        /// Set only by the polling loop from the controller's reported pump state, not by the purge
        /// click itself.
        /// </summary>
        private bool pumpOn = false;
        private bool modified = false;
        /// <summary>
        /// Once the user answers Yes, the purge warning is not shown again for this form instance.
        /// </summary>
        private bool warningAccepted = false;

        public DumbCooler()
        {
            // Localized texts are set after InitializeComponent so they replace the designer's
            // fixed strings.
            InitializeComponent();

            #region "tabDiagnostics"
            
            btnH2OCoolerManualEnable.Text = Localizer.GetLocalizedUIString("feeder_lblPumpCoolant");
            lblH2OFlowSensor.Text = Localizer.GetLocalizedUIString("coolarc_lblH2OFlowSensor");

            #endregion
           
            #region "tabSettings"
            lblCoolerOnTime.Text = Localizer.GetLocalizedUIString("misc_lblCoolerOnTime");

            #endregion

            btnApplySettings.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");

            //Update the list of connected PowerWaveManagerWeldContModule  
            moduleList = ReadListOfWeldControllers();

            hlpToolTip.SetToolTip(hlpH2OCooler, Localizer.GetLocalizedUIString("msg_hlpH2OCooler"));
            hlpToolTip.SetToolTip(hlpCoolerOnTime, Localizer.GetLocalizedUIString("msg_hlpCoolerOnTime"));

            hlpToolTip.ToolTipIcon = ToolTipIcon.Info;
            hlpToolTip.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");

            warningToolTip.SetToolTip(imgWarning, Localizer.GetLocalizedUIString("calib_imgWarning"));
            warningToolTip.SetToolTip(imgWarnSmall_H2OCoolerManualEnable, Localizer.GetLocalizedUIString("calib_imgWarning"));

            warningToolTip.ToolTipIcon = ToolTipIcon.Warning;
            warningToolTip.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");

            numCoolerOnTime.Margin = new Padding(4);
            numCoolerOnTime.Refresh();

            GARSAREXFunctions.FixDialogFont(this);
        }

        /// <summary>
        /// Started from Load on the UI thread, so each await resumes there and the loop can update
        /// controls directly; it ends once the token is cancelled.
        /// </summary>
        private async void UpdateDisplayAsync(CancellationToken token)
            {
            while (!token.IsCancellationRequested)
                {
                try
                    {
                        // Any read failure is swallowed so one bad read does not end polling; the
                        // next attempt comes after the delay.
                        try
                        {
                            int _wcObject = -1;
                            // A single local copy keeps all reads in this pass on the same object
                            // if the selection changes meanwhile.
                            _wcObject = wcObject;
                            

                            if (_wcObject != -1 && GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected)
                                {
                                bool _flow = false;
                                _flow = ReadWeldController.GetWaterCoolerStatus(_wcObject);

                                bool _pumpOn = ReadWeldController.GetWaterCoolerControl(_wcObject);
                                //Update the GUI
                                ledH2OFlowSensor.On = _flow;

                                // The button text names the action the next click will take: when
                                // the pump is on it offers to turn it off.
                                if (_pumpOn)
                                    {
                                    btnH2OCoolerManualEnable.Text = Localizer.GetLocalizedUIString("coolarc_btnH2OCoolerManualEnable_Off");
                                    pumpOn = true;
                                    }
                                else
                                    {
                                    btnH2OCoolerManualEnable.Text = Localizer.GetLocalizedUIString("coolarc_btnH2OCoolerManualEnable_On");
                                    pumpOn = false;
                                    }
                                }
                            }
                        catch
                        {
                        }

                    }
                finally
                    {
                    try
                        {
                        // Cancelling the token makes the delay throw; the exception is ignored and
                        // the while condition then ends the loop.
                        await Task.Delay(200, token);
                        }
                    catch
                        {
                        }
                    }
                }
            }
        #region Periodic Display update


        private void DumbCooler_FormClosing(object sender, FormClosingEventArgs e)
            {
            // Stops the polling loop before the pump is switched off and before the save prompt.
            tokenSource?.Cancel();// cancel when closing


            // Uses the pump state from the last poll, so a pump left running by a purge is turned
            // off when the form closes.
            if (GARSAREXHelper.BLConnection?.Connected == true && pumpOn == true)
                {
                WriteWeldController.SetWaterCoolerControl(wcObject, false);
                }

            if (GARSAREXHelper.BLConnection?.Connected == true)
                {
                if (modified == true)
                    {
                    // Unsaved on-time edits are written only if the user answers Yes; otherwise
                    // they are dropped.
                    if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                        btnApplySettings_Click(sender, e);
                        }
                    }
                }
            }

        #endregion

        #region Misc
        /// <summary>
        /// Read the list of connected weld controllers
        /// </summary>
        /// <returns>List of weld controllers</returns>
        private List<PowerWaveManagerWeldContModule> ReadListOfWeldControllers()
        {
            List<PowerWaveManagerWeldContModule> moduleListtemp = new List<PowerWaveManagerWeldContModule>();

            // With no connection an empty list is returned, which leaves the selector disabled and
            // wcObject at -1.
            if (GARSAREXHelper.BLConnection == null) return moduleListtemp;

            // The loop index i is used as the object number for every read of that object.
            for (int i = 0; i < GARSAREXHelper.BLConnection.SearchObjects().Length; i++)
            {
                ushort moduleType = GARSAREXHelper.BLConnection.ReadShortAttribute(i, (GARSAREX.ArcLink.Attributes.General)4); // Is it a weld controller?
                if (moduleType == 0 || moduleType == 32768)
                {
                    PowerWaveManagerWeldContModule module = new PowerWaveManagerWeldContModule();
                    // A module that fails to read is logged and skipped; the rest are still added.
                    try
                    {
                        module.ReadFromMachine(i);
                        moduleListtemp.Add(module);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }

            return moduleListtemp;
        }

        private void DumbCooler_Load(object sender, EventArgs e)
            {
            DisplayModuleSelection();

            // SelectedIndex is -1 when the list is empty, so wcObject keeps -1 and polling reads
            // nothing.
            if (comboModuleSelect.SelectedIndex >= 0)
                {
                wcObject = moduleList[comboModuleSelect.SelectedIndex].wcObj;
                }

            //Start the periodic update

            tokenSource = new CancellationTokenSource();

            UpdateDisplayAsync(tokenSource.Token);

            // Loading the selection sets numCoolerOnTime.Value, which raises ValueChanged and sets
            // modified; this resets it so closing does not prompt for values just read.
            modified = false;
 
            }


        private void comboModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            wcObject = moduleList[comboModuleSelect.SelectedIndex].wcObj;

            try 
            {
                // If the decimal-place read fails with an ArcLinkError, the control keeps its
                // previous DecimalPlaces.
                int decimalplaces = GARSAREXHelper.BLConnection.ReadAttributeDecimal(wcObject, (GARSAREX.ArcLink.Attributes.WeldController)30838, false);
                numCoolerOnTime.DecimalPlaces = decimalplaces;
                }

            catch (GARSAREX.ArcLinkError)
                {
                }

            // Setting Value raises ValueChanged and marks the form modified; the value must lie
            // within the control's Minimum and Maximum or the setter throws.
            numCoolerOnTime.Value = Convert.ToDecimal(ReadWeldController.GetWaterCoolerOnTimeString(wcObject));
        }

        private void DisplayModuleSelection()
        {
            comboModuleSelect.Items.Clear();
            string moduleRole = string.Empty;
            // moduleRole keeps its value from the last module after the loop, which is the role
            // shown in txtModule; with one module it is that module's own role.
            foreach (var module in moduleList)
            {
                moduleRole = CommonHelpers.GetMachinePowerSourceRole(module.wsObj, module.eNetObj);
                comboModuleSelect.Items.Add(module.moduleName + moduleRole);
            }

            if (moduleList.Count > 0)
            {
                txtModule.Text = moduleList[0].moduleName + moduleRole;
                }

            if (comboModuleSelect.Items.Count > 0)
            {
                comboModuleSelect.SelectedIndex = 0;
                // With two or more modules the combo is shown; with exactly one, the combo is
                // hidden and the name is shown in txtModule instead.
                lblModuleSelect.Enabled = btnBlinkLight.Enabled = comboModuleSelect.Enabled = (moduleList.Count > 1) ? true : false;
                lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Visible = (moduleList.Count > 1) ? true : false;
                lblModule.Enabled = txtModule.Enabled = (moduleList.Count <= 1) ? true : false;
                lblModule.Visible = txtModule.Visible = (moduleList.Count <= 1) ? true : false;
            }
            else
            {
                // With no modules the empty combo stays visible but disabled.
                lblModuleSelect.Enabled = btnBlinkLight.Enabled = comboModuleSelect.Enabled = false;
                lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Visible = true;
                lblModule.Enabled = txtModule.Enabled = false;
                lblModule.Visible = txtModule.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                // The token source created in Load is disposed with the form's components.
                if (tokenSource != null)
                    tokenSource.Dispose();

            }

            base.Dispose(disposing);
        }

        #endregion

        #region Form Control

        private void btnH2OCoolerManualEnable_Click(object sender, EventArgs e)
            {
            if (warningAccepted != true)
                {
                // The warning is shown only when turning the pump on; turning it off needs no
                // confirmation.
                if (!pumpOn)
                    { //disregard warning if turning OFF
                    if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_H2OCoolerManualEnable"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                        warningAccepted = true;
                        }
                    else
                        {
                        return;
                        }
                    }
                }

            // Writes the opposite of the last polled state; the button text and pumpOn change on
            // the next poll, not here.
            WriteWeldController.SetWaterCoolerControl(wcObject, !pumpOn);
            }

        private void btnApplySettings_Click(object sender, EventArgs e)
            {
            //save the on time:
            WriteWeldController.SetWaterCoolerOnTime(wcObject,numCoolerOnTime.Value.ToString(CultureInfo.InvariantCulture));


            modified = false;

            }

        private void numCoolerOnTime_ValueChanged(object sender, EventArgs e)
            {
            // Any change, including one made by code when a module is selected, marks the on-time
            // as unsaved.
            modified = true;
            }
        #endregion
        }
    }
