/*
 * Shows and edits the device's MQTT settings through an MQTTController, polls its connection
 * status, turns MQTT on or off, resets it and hands TLS certificate file transfers to an embedded
 * certificate box. Load creates the controller, then sets up the controls, fills them from the
 * device, sets the Apply button's state and starts an async polling loop. The pauseUpdates flag
 * suspends that loop; the certificate box can set it through a callback. The settingsModified flag
 * is set by edits and gates both Apply and the unsaved-changes prompt on close. Applying settings
 * and closing the form stop the loop first and start a fresh one afterwards.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Actions;
using GarroRix;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.MQTT;
using PowerWaveManager.Properties;
using PWMLib;
using Actions = GARSAREX.ArcLink.Actions;

namespace PowerWaveManager
{
    public partial class MQTTForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Set only in Load. The other handlers assume it is non-null, which holds because Load
        /// returns before wiring anything else when construction fails.
        /// </summary>
        private MQTTController controller;
        /// <summary>
        /// StartMonitoring replaces this with a new source each time. StopMonitoring cancels the
        /// current one, which ends the loop holding its token.
        /// </summary>
        private CancellationTokenSource tokenSource;
        /// <summary>
        /// While true, the polling loop skips device reads and only re-checks every 500 ms.
        /// </summary>
        private bool pauseUpdates = false;
        /// <summary>
        /// Set by any edit event and cleared after settings are read or successfully written.
        /// </summary>
        private bool settingsModified = false;

        private Logger logger = LogManager.GetCurrentClassLogger();

        #region Initialization
        public MQTTForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// If the controller cannot be built, the form stays inert: settings are disabled, the
        /// enable panel is disabled and no polling starts. SetSettingsEnabled(false) never touches
        /// the null controller because its &amp;&amp; checks short-circuit.
        /// </summary>
        private void MQTTForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.controller = new MQTTController();

            }
            catch (Exception ex)
            {
                this.OnException(ex);
                this.SetSettingsEnabled(false);
                this.panelMQTTEnable.Enabled = false;

                return;
            }

            this.InitFormControls();
            this.InitSettings();
            this.SetAllowApply();
            this.StartMonitoring();
        }

        /// <summary>
        /// Each feature group is enabled only if the controller reports support for it. Required
        /// fields get a "*" prefix to match their red labels.
        /// </summary>
        private void InitFormControls()
        {
            lblBaseTopicPath.Enabled = lblTopicPathSelection.Enabled = comboTopicPath.Enabled = txtTopicPath.Enabled = hlpTopicPathSelection.Enabled = this.controller.TopicPathSupported();
            lblEnableTLS.Enabled = chkEnableTLS.Enabled = tlsCertificateFileBox1.Enabled = this.controller.TLSSupported();
            gbReset.Enabled = this.controller.ResetSupported();

            this.chkEnableMQTT.Text = Localizer.GetLocalizedUIString("mqtt_Enable");

            this.gbStatus.Text = Localizer.GetLocalizedUIString("msg_ConnectionState");
            this.lblStatus.Text = Localizer.GetLocalizedUIString("msg_Status") + ":";
            this.lblLastError.Text = Localizer.GetLocalizedUIString("mqtt_LastError");
            this.lblBaseTopicPath.Text = Localizer.GetLocalizedUIString("mqtt_BaseTopicPath");

            this.gbMQTTSettings.Text = Localizer.GetLocalizedUIString("mqtt_SettingsLabel");
            this.lblHostName.Text = string.Format("*" + Localizer.GetLocalizedUIString("mqtt_Hostname"));
            this.lblUsername.Text = Localizer.GetLocalizedUIString("msg_UserName");
            this.lblPassword.Text = Localizer.GetLocalizedUIString("msg_Password");
            this.lblPort.Text = string.Format("*" + Localizer.GetLocalizedUIString("mqtt_Port"));
            this.lblTelemetryPeriod.Text = string.Format("*" + Localizer.GetLocalizedUIString("mqtt_TelemetryPeriod"));

            this.lblTopicPathSelection.Text = Localizer.GetLocalizedUIString("mqtt_TopicPathSelection");
            this.lblEnableTLS.Text = Localizer.GetLocalizedUIString("mqtt_EnableTLS") + ":";

            this.gbReset.Text = Localizer.GetLocalizedUIString("mqtt_ResetLabel");
            this.btnReset.Text = Localizer.GetLocalizedUIString("msg_Reset");

            this.btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");

            this.tlsCertificateFileBox1.ObjectId = MQTTController.ProdMonObject;
            // Lets the certificate box suspend status polling while it works.
            this.tlsCertificateFileBox1.PauseUpdateDisplay = PauseUpdateDisplay;
            this.tlsCertificateFileBox1.UpdateTranslations();
            this.tlsCertificateFileBox1.InitializeActions(Actions.ProdMon.MQTT_CA_SetFilePart, Actions.ProdMon.MQTT_Client_SetFilePart, Actions.ProdMon.MQTT_PK_SetFilePart, Actions.ProdMon.MQTT_DeleteFiles);
        }
        #endregion

        #region Monitoring

        /// <summary>
        /// The async void loop is started without being awaited. Because it starts on the UI
        /// thread, its awaits resume there, so it can write control text directly.
        /// </summary>
        private void StartMonitoring()
        {
            this.tokenSource = new CancellationTokenSource();
            this.UpdateDisplayAsync(this.tokenSource.Token);
        }

        private void StopMonitoring()
        {
            this.tokenSource?.Cancel();
        }

        /// <summary>
        /// Updates the display.
        /// </summary>
        private async void UpdateDisplayAsync(CancellationToken token)
        {
            // Timing: a normal pass ends with the 1000 ms delay in finally. The paused and
            // MQTT-off branches wait 500 ms and then continue, which still runs finally, so those
            // cycles take about 1500 ms.
            while (!token.IsCancellationRequested)
            {
                try
                {
                    if (this.pauseUpdates)
                    {
                        await Task.Delay(500, token);
                        continue;
                    }

                    MQTTStatus status = await this.controller.ReadStatus();
                    this.txtTopicPath.Text = status.BaseTopicPath;

                    // CertFilesUsing is a bit mask: 1 is the CA certificate, 2 the client
                    // certificate, 4 the private key. For example, 5 marks the CA certificate and
                    // private key as in use and the client certificate as not.
                    this.tlsCertificateFileBox1.SetStatus(TLSCertificateFileBox.TLSCertificateFileType.CACertificate, (status.CertFilesUsing & 1) != 0);
                    this.tlsCertificateFileBox1.SetStatus(TLSCertificateFileBox.TLSCertificateFileType.ClientCertificate, (status.CertFilesUsing & 2) != 0);
                    this.tlsCertificateFileBox1.SetStatus(TLSCertificateFileBox.TLSCertificateFileType.ClientPrivateKey, (status.CertFilesUsing & 4) != 0);

                    // With MQTT off, status and error text are left as SetSettingsEnabled cleared
                    // them, and SetAllowApply is not refreshed.
                    if (this.chkEnableMQTT.Checked)
                    {
                        this.txtStatus.Text = status.Status;
                        this.txtLastError.Text = status.LastError;
                    }
                    else
                    {
                        await Task.Delay(500, token);
                        continue;
                    }

                    this.SetAllowApply();
                }
                catch (TaskCanceledException)
                {
                    // ignore exceptions when thread is canceled
                }
                catch (Exception e)
                {
                    // Any other failure is reported, and the loop carries on after the finally
                    // delay.
                    this.OnThreadException(e);
                }
                finally
                {
                    try
                    {
                        // If cancellation interrupts this delay, the exception is swallowed and
                        // the while condition then ends the loop.
                        await Task.Delay(1000, token);
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread for 500 ms, the same interval the paused loop waits between
        /// checks.
        /// </summary>
        private void PauseUpdateDisplay(bool pause)
        {
            this.pauseUpdates = pause;
            Thread.Sleep(500);
        }
        #endregion

        #region Settings
        /// <summary>
        /// Assigning the text boxes and the TLS checkbox fires SettingChanged, so settingsModified
        /// must be cleared at the end. A failure is only logged, which can leave the controls
        /// partly filled.
        /// </summary>
        private void InitSettings()
        {
            try
            {
                MQTTSettings mqtt = this.controller.ReadMQTTSettings();

                this.chkEnableMQTT.Checked = mqtt.EnableMQTT;
                this.txtHostName.Text = mqtt.Hostname;
                this.txtUsername.Text = mqtt.Username;
                this.txtPassword.Text = mqtt.Password;
                this.txtPort.Text = mqtt.Port;
                this.txtTelemetryPeriod.Text = mqtt.TelemetryPeriod;
                this.chkEnableTLS.Checked = mqtt.EnableTLS;

                this.ConfigureTopicPathControls(mqtt);
                this.SetSettingsEnabled(mqtt.EnableMQTT);
                this.settingsModified = false;
            }
            catch (Exception e)
            {
                Program.Log(e, TraceEventType.Error);
            }
        }

        /// <summary>
        /// The combo stays disabled when the controller has no topics. Otherwise it selects the
        /// topic whose Value equals the stored TopicNameSelection.
        /// </summary>
        private void ConfigureTopicPathControls(MQTTSettings mqtt)
        {
            try
            {
                this.comboTopicPath.Enabled = false;
                if (this.controller.Topics.Count == 0)
                {
                    return;
                }

                // A reload refills the same Topics list with new items: unbind it first, or the
                // combo keeps the old items and cannot select the new one.
                this.comboTopicPath.DataSource = null;
                this.comboTopicPath.DataSource = this.controller.Topics;
                this.comboTopicPath.DisplayMember = "Name";
                this.comboTopicPath.SelectedItem = this.controller.Topics.Find(t => t.Value == mqtt.TopicNameSelection);

                this.comboTopicPath.Enabled = true;
            }
            catch (Exception e)
            {
                this.logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Polling stops and the form is disabled before the write, so no status read overlaps it.
        /// The finally block undoes these steps in reverse order whether or not the write succeeds.
        /// </summary>
        private void OnApplyMQTTSettings(object sender, EventArgs e)
        {
            this.StopMonitoring();

            this.OnDisableControls();
            this.PauseKeepAliveThreadAndNormalErrorHandling();
            this.Enabled = false;

            MQTTSettings mqtt = new MQTTSettings
            {
                Hostname = this.txtHostName.Text,
                Username = this.txtUsername.Text,
                Password = this.txtPassword.Text,
                Port = this.txtPort.Text,
                TelemetryPeriod = this.txtTelemetryPeriod.Text,
                IPFallback = "0.0.0.0",
            };

            // SelectedItem is null when nothing is chosen; that case is filtered out by the check
            // below.
            Topic topic = (Topic)this.comboTopicPath.SelectedItem;

            if (this.controller.TopicPathSupported() && topic != null)
            {
                mqtt.TopicNameSelection = topic.Value;
            }

            if (this.controller.TLSSupported())
            {
                mqtt.EnableTLS = this.chkEnableTLS.Checked;
            }

            try
            {
                // The controller reports through reset whether the connection must be
                // re-established for the new settings to take effect.
                this.controller.WriteMQTTSettings(mqtt, out bool reset);
                _ = MessageBox.Show(
                    this,
                    Localizer.GetLocalizedUIString("msg_settingsSuccess"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                this.settingsModified = false;
                // Waits one second, re-establishes the connection, then reloads the controls from
                // the device.
                if (reset)
                {
                    Thread.Sleep(1000);
                    this.OnResetConnection();
                    reset = false;

                    this.InitSettings();
                }
            }
            catch (AggregateException ex)
            {
                // Reports the inner exception of an AggregateException rather than the wrapper.
                this.OnException(ex.InnerException);
            }
            catch (ApplicationException ex)
            {
                this.OnApplicationException(ex);
            }
            catch (Exception ex)
            {
                // Unexpected errors are shown directly and also passed on, wrapped with a hint to
                // check the values.
                _ = MessageBox.Show(
                    this,
                    ex.Message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                ApplicationException aeEx = new ApplicationException(
                    $"Error applying one or more settings.{Environment.NewLine}Verify parameter values. ",
                    ex);

                this.OnApplicationException(aeEx);
            }
            finally
            {
                this.Enabled = true;
                this.ResumeKeepAliveThreadAndNormalErrorHandling();
                this.OnEnableControls();
                this.StartMonitoring();
                this.SetAllowApply();
            }
        }

        /// <summary>
        /// Polling stops before the prompt. When connected with unapplied edits, any answer other
        /// than No cancels the close and restarts polling; No closes the form and discards the
        /// edits.
        /// </summary>
        private void MQTTForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.StopMonitoring();

            if (GARSAREXHelper.BLConnection.Connected
                && this.settingsModified
                && MessageBox.Show(
                    this,
                    Localizer.GetLocalizedUIString("warning_NotApplied"),
                    Application.ProductName,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.No)
            {

                e.Cancel = true;

                this.StartMonitoring();
            }
        }

        /// <summary>
        /// Apply needs unsaved edits, MQTT enabled, and non-empty hostname, port and telemetry
        /// period. For example, clearing Port disables Apply; a port of only spaces still counts as
        /// filled.
        /// </summary>
        private void SetAllowApply()
        {
            this.btnApply.Enabled =
                this.settingsModified
                && this.chkEnableMQTT.Checked
                && this.txtHostName.Text != string.Empty
                && this.txtPort.Text != string.Empty
                && this.txtTelemetryPeriod.Text != string.Empty;
        }

        private bool IsIPAddressValid(string ipString)
        {
            if (string.IsNullOrEmpty(ipString))
            {
                return false;
            }

            return ipString.Split('.').Length == 4
                && System.Net.IPAddress.TryParse(ipString, out System.Net.IPAddress _);
        }

        /// <summary>
        /// Reset and certificate controls need both the enabled flag and controller support.
        /// Disabling also blanks the status fields.
        /// </summary>
        private void SetSettingsEnabled(bool enabled)
        {
            this.gbMQTTSettings.Enabled = this.gbStatus.Enabled = enabled;
            this.gbReset.Enabled = enabled && this.controller.ResetSupported();
            this.tlsCertificateFileBox1.Enabled = enabled && this.controller.TLSSupported();

            if (!enabled)
            {
                this.txtStatus.Text = this.txtLastError.Text = string.Empty;
            }
        }
        #endregion

        #region UI Events
        private void SettingChanged(object sender, EventArgs e)
        {
            this.settingsModified = true;

            this.SetAllowApply();
        }

        /// <summary>
        /// AutoCheck is off, so Checked still holds the old state when Click fires, and its
        /// negation is the requested state. The box changes only after the controller call
        /// succeeds; on failure it keeps its old state.
        /// </summary>
        private void chkEnableMQTT_Click(object sender, EventArgs e)
        {
            CheckBox enable = (CheckBox)sender;
            try
            {
                bool enabled = !this.chkEnableMQTT.Checked;
                this.controller.EnableMQTT(enabled);

                this.SetSettingsEnabled(enabled);
                this.chkEnableMQTT.Checked = enabled;
            }
            catch (Exception ex)
            {
                ApplicationException aeEx = new ApplicationException(
                    $"Error enabling MQTT.",
                    ex);

                this.OnApplicationException(aeEx);
            }
        }

        /// <summary>
        /// Shows the help text 4 px below and right of the click point, for 60 seconds.
        /// </summary>
        private void hlpTopicPathSelection_Click(object sender, EventArgs e)
        {
            Point pt = ((Control)sender).PointToClient(Cursor.Position);
            pt.X += 4;
            pt.Y += 4;

            this.toolTip1.Show(
                Localizer.GetLocalizedUIString("mqtt_HelpTopicPathSelection"),
                (Control)sender,
                pt, 60000);
        }

        /// <summary>
        /// Returns early when there is no connection or the object id is below 1; finally still
        /// runs then, so PauseUpdateDisplay(false) sleeps 500 ms. On the normal path the UI thread
        /// blocks 7 s after the reset request while polling is paused.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (GARSAREXHelper.BLConnection == null || MQTTController.ProdMonObject < 1)
                {
                    return;
                }

                this.PauseUpdateDisplay(true);
                this.Cursor = Cursors.WaitCursor;

                this.controller.ResetMQTT();
                Thread.Sleep(7000);

                return;
            }
            catch (Exception ex)
            {
                Program.Log(ex, TraceEventType.Error);
            }
            finally
            {
                this.PauseUpdateDisplay(false);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
