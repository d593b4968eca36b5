/*
 * Discovers the Bluetooth-capable modules on the connected machine, shows each one's live radio
 * status and paired ids, and lets the user change two settings: whether the radio is enabled, and
 * whether the machine's user interface is locked out from toggling it. Load walks the machine's
 * object list and builds one BlueToothModuleClass per wifi-class object, then fills the selector
 * and starts a polling loop that redraws the selected tab about every 500 ms until FormClosing
 * cancels it. The checkbox and radio handlers set a modified flag that gates Apply, and closing
 * with unapplied changes offers to apply them. The shared state is moduleList, indexed by the
 * selector's SelectedIndex, and the five paired-id rows, which feed both the Connections tab and
 * the Paired ID box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using GarroRix;
using GARSAREXSerial;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using WiFi = PowerWaveManager.BusinessLogic.BackupClasses.WiFi;

namespace PowerWaveManager.Wifi
{
	/// <summary>
	/// The main %WiFi user interface
	/// </summary>
	public class BluetoothForm : PowerWaveManagerForm
	{
		/// <summary>
		/// Class of each object, stored by object index in Load; the array has 128 slots.
		/// </summary>
		private ObjectClass[] alObjClasses = new ObjectClass[128];
		/// <summary>
		/// Five list rows for paired-id slots 1 to 5, created once by MakePairedIdsListBox and
		/// rewritten in place by GetPairedIds; the status view reads slot n from row n-1.
		/// </summary>
		private ListViewItem[] lvtitms = new ListViewItem[5];
		private WiFi wifiSettings;
		/// <summary>
		/// Set when the constructor receives settings. In that case the tabs are disposed, Load
		/// skips reading the object list, and Apply returns at once.
		/// </summary>
		private bool lookingAtBackup;
		/// <summary>
		/// Follows the Disabled radio; when true after a write, Apply asks to reset the connection.
		/// </summary>
		private bool restartRequired;
		/// <summary>
		/// Marks edits made by the user. The change handlers set it, and a completed apply or the
		/// end of Load clears it.
		/// </summary>
		private bool modifiedMainSettings;
		/// <summary>
		/// Assigned only in Load, so in backup mode it stays null and Load disables the controls.
		/// </summary>
		private int[] alObjects;
		private int numALBoards;
		/// <summary>
		/// Counts polling passes made while a non-status tab is shown; at 100, with at least 500 ms
		/// per pass, the loop reads object 0's class id, so about every 50 seconds or more.
		/// </summary>
		private int keepAliveTimer;
		private List<BlueToothModuleClass> moduleList;
		/// <summary>
		/// Created in Load to stop UpdateDisplayAsync; cancelled in FormClosing and disposed in
		/// Dispose.
		/// </summary>
		private CancellationTokenSource tokenSource;
    private IContainer components;
    private System.Windows.Forms.Timer timer1;
    private TableLayoutPanel tableLayoutPanelMain;
    private TableLayoutPanel tableLayoutPanelModuleSelect;
    private Label lblModuleSelect;
    private ComboBox comboModuleSelect;
    private Button btnBlinkLight;
    private TableLayoutPanel tableLayoutPanelControl1;
    private TabControl tabControl1;
    private TabPage tabStatus;
    private TableLayoutPanel TableLayoutPanelMain_tabStatus;
    private TabPage tabSavedConnections;
    private TableLayoutPanel tableLayoutPanel_tabConfiguration;
    private TabPage tabConfiguration;
    private TableLayoutPanel tableLayoutPanel_Config;
    private GroupBox gb_StatusTab_MainItems;
    private TableLayoutPanel TableLayoutPanelMain_tabStatus_MainStatus;
    private Label lblStatus;
    private Label label16;
    private TextBox tb_si_Status;
    private TextBox tb_ci_PID;
    private GroupBox gb_BTProperties;
    private TableLayoutPanel tableLayoutPanel_StatusBlueTooth;
    private Label label40;
    private Label label39;
    private TextBox tb_si_HBT;
    private TextBox tb_si_BTInit;
    private Label lblBTPairedIDs;
    private ListViewDblBuf lv_paired_ids;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private GroupBox gb_Config_Settings;
    private TableLayoutPanel tableLayoutPanel_ConfigWifISettings;
    private TableLayoutPanel tableLayoutPanel_ConfigWifiSet2;
    private CheckBox cb_lockoutUI;
    private TableLayoutPanel tableLayoutPanel_ConfigWifiSet3;
    private GroupBox gb_BT_Radio_is;
    private RadioButton rb_BTDisabled;
    private RadioButton rb_BTEnabled;
    private Label label38;
    private TextBox tb_si_BT_BID;
    private Label label41;
    private TextBox tb_si_BT_SID;
    private OpenFileDialog openFileDialog1;
    private FlowLayoutPanel flowLayoutPanel1;
    private Label label1;
    private TextBox tb_si_BT_Open;
    private Button btnApply;
    private TextBox tb_ci_Disabled;
    private Label label21;
    private PictureBox pictureBox1;
    private Label label2;
    private TextBox tb_si_Stats;
    public BluetoothForm(WiFi wifiSettings=null)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

            // Runs after the designer layout and sets ClientSize to 116x0, replacing the 580x527
            // set there.
            InitializeThisComponent();

            moduleList = new List<BlueToothModuleClass>();
			
			// A null argument means live mode against the current connection.
			if (wifiSettings != null)
			{
				this.wifiSettings = wifiSettings;
				lookingAtBackup = true;
			}

			btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
			tabStatus.Text = lblStatus.Text = Localizer.GetLocalizedUIString("msg_Status");
			lblStatus.Text += @" :";
			lblBTPairedIDs.Text = Localizer.GetLocalizedUIString("form1_nodeBluetooth") + @" " + Localizer.GetLocalizedUIString("arclink_lblCurrentPairing");

			btnBlinkLight.Enabled = comboModuleSelect.Enabled = !lookingAtBackup;
			// Hidden until Load finds more than one module.
			btnBlinkLight.Visible = comboModuleSelect.Visible = lblModuleSelect.Visible = false;

			if (lookingAtBackup)
			{
				// Disposing a page removes it from the tab control, so a backup view shows no
				// tabs.
				tabStatus.Dispose();
				tabSavedConnections.Dispose();
				tabConfiguration.Dispose();
            }
		}
    
		/// <summary>
		/// Each row gets a number column holding "1" to "5" and an empty id column. Rows 1, 3 and 5
		/// (even indexes) are shaded WhiteSmoke, and UseItemStyleForSubItems is turned off so the
		/// per-column colours show.
		/// </summary>
		private void MakePairedIdsListBox()
		{
			for(int i=0;i < 5;i++)				
			{
				lvtitms[i] = new ListViewItem(string.Empty, 0);
            
				// Runs once, adding the second column so SubItems[1] exists for GetPairedIds.
				for(int j=0;j < 1;j++)
					lvtitms[i].SubItems.Add(string.Empty);
            
				if(i%2 == 0)
				{
					lvtitms[i].SubItems[0].BackColor = Color.WhiteSmoke;
					lvtitms[i].SubItems[1].BackColor = Color.WhiteSmoke;
				}

				lv_paired_ids.Items.Add(lvtitms[i]);
				int index = i+1;
				lvtitms[i].SubItems[0].Text = index.ToString();
				lv_paired_ids.Items[i].UseItemStyleForSubItems = false;
			}
		}
    
		/// <summary>
		/// Starts a module status read without the caller awaiting it, so DisplayStatusAttribute
		/// may show values read on an earlier pass. An object id below 1 means no wifi object was
		/// assigned. Errors go to OnThreadException.
		/// </summary>
		private async void GetStatusAttribute(BlueToothModuleClass bluetoothModuleClass)
		{
			try
			{
				if (bluetoothModuleClass == null || bluetoothModuleClass.WiFiObjectId < 1)
					return;
                await bluetoothModuleClass.GetModuleStatusAttribute();
			}
			catch (Exception e)
			{
        OnThreadException(e);
			}
		}
		/// <summary>
		/// Refreshes the paired-id rows on the calling thread; the polling loop uses this while the
		/// Connections tab is shown.
		/// </summary>
		private void GetStatusAttribute2(BlueToothModuleClass bluetoothModuleClass)
		{
			try
			{
				if (bluetoothModuleClass == null || bluetoothModuleClass.WiFiObjectId < 1)
					return;

				lvtitms = GetPairedIds(bluetoothModuleClass.WiFiObjectId, lvtitms);
			}
			catch (Exception e)
			{
        OnThreadException(e);
			}
		}

		/// <summary>
		/// Same id guard as the other readers, then a synchronous call to the module's third status
		/// read.
		/// </summary>
		private void GetStatusAttribute3(BlueToothModuleClass bluetoothModuleClass)
		{
			try
			{
				if (bluetoothModuleClass == null || bluetoothModuleClass.WiFiObjectId < 1)
					return;

				bluetoothModuleClass.GetModuleStatusAttribute3();
			}
			catch (Exception e)
			{
        OnThreadException(e);
			}
		}

		/// <summary>
		/// Copies the module's lockout and radio flags into the configuration controls; while the
		/// change handlers are attached, these assignments also run them.
		/// </summary>
		private void DisplayStatusAttribute3(BlueToothModuleClass bluetoothModuleClass)
		{
			try
			{
				cb_lockoutUI.Checked = bluetoothModuleClass.S1_UI_LockedOut;
          if (bluetoothModuleClass.BlueToothEnabled)
          {
            rb_BTEnabled.Checked = true;
            rb_BTDisabled.Checked = false;
				}
				else
				{
					rb_BTEnabled.Checked = false;
					rb_BTDisabled.Checked = true;
				}
			}
			catch (Exception e)
			{
        OnException(e);
      }
		}
    private void InitializeThisComponent()
    {
      this.SuspendLayout();
      // 
      // BluetoothForm
      //       
      this.ClientSize = new System.Drawing.Size(116, 0);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Reverse of the display step: copies the checkbox and the Enabled radio back into the module
    /// before it is written.
    /// </summary>
    private void UpdateConfigSettings(BlueToothModuleClass bluetoothModuleClass)
		{
			bluetoothModuleClass.S1_UI_LockedOut = cb_lockoutUI.Checked;
      if (rb_BTEnabled.Checked)
      bluetoothModuleClass.BlueToothEnabled = true;
			else
        bluetoothModuleClass.BlueToothEnabled = false;
    }

		/// <summary>
		/// Fills column 1 of the given rows and returns the same array. The column is blanked
		/// first, so if a read throws partway through, the remaining rows stay empty instead of
		/// keeping old ids; the exception itself is dropped.
		/// </summary>
		private ListViewItem[] GetPairedIds(int obj, ListViewItem[] listViewItems)
		{
			// Returns the rows untouched when there is no connection or the object
			// id is below 1.
			if (GARSAREXHelper.BLConnection == null || obj < 1)
				return listViewItems;
			for (int i = 0; i < 5; i++)
			{
				listViewItems[i].SubItems[1].Text = string.Empty;
			}
			try
			{
				for (int i = 0; i < 5; i++)
				{
					// Slot i is read via the enum value bt_pid1 + i, for example i = 2 gives
					// bt_pid1 + 2, so the five slots must be consecutive enum members.
					string pair = ReadWiFi.GetBluetoothPairdID1(obj, (Bluetooth)((int) Bluetooth.bt_pid1 + i));
					listViewItems[i].SubItems[1].Text = pair;
				}
			}
			catch (Exception)
			{

			}
			return listViewItems;
		}

    private void BluetoothForm_Shown(object sender, System.EventArgs e)
    {

    }

    private void BluetoothForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The prompt appears only while connected and with unapplied edits; a Yes applies them
      // before the form closes.
      if (GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected && modifiedMainSettings && (MessageBox.Show(this, Localizer.GetLocalizedUIString( "warning_NotApplied"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
			{
				Tag = 0;

				BtnApplyClick(sender,e);
			}

			numALBoards = 0;

			// Cancelling ends UpdateDisplayAsync at its next loop check.
			if (tokenSource != null)
				tokenSource.Cancel();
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
					tokenSource.Dispose();
				}
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// The body runs only with a live connection; every other path disables the selector, tabs and
    /// Apply. Within a board, ethernet and UI object ids are remembered so the wifi object on the
    /// same board can be tied to them.
    /// </summary>
    private async void BluetoothForm_Load(object sender, System.EventArgs e)
		{
			if (GARSAREXHelper.BLConnection != null)
			{
				numALBoards = 0;

          MakePairedIdsListBox();
          moduleList.Clear();

          //Populate a combo box with all the boards in the system so user can select 
          //one to configure.
          if (!lookingAtBackup )
				{
					alObjects = ReadHelpers.GetObjectList();
				}

				if (alObjects != null)
				{
          // Counts boards: it starts at 1 for object 0 and adds one for each later object whose
          // embedded number is 0. For example, if objects 0, 3 and 7 have embedded number 0, the
          // count is 3.
          numALBoards = 1;
          int eth_id = -1;
          int ui_id = -1;
				  BlueToothModuleClass bluetoothModuleClass = null;
          for (byte objectId = 0; objectId < alObjects.Length; objectId++)
				  {
            ObjectClass oc = (ObjectClass) ReadGeneral.GetClassId(objectId);  //1 = Main, 8=Ethernet, 51=Wifi, 52=UI
            alObjClasses[objectId] = oc;
            int embeddedObjectNumber = ReadGeneral.GetEmbeddedObjectNumber(objectId);
            // An embedded number of 0 starts a new board, so the remembered ethernet and UI ids
            // are reset and cannot attach to the next board's module.
            if (embeddedObjectNumber == 0)
            {
              eth_id = -1;
              ui_id = -1;

              if (objectId != 0)
                numALBoards++;
              string moduleName = ReadGeneral.GetModuleModelName(objectId);
              string hardwareVersion = ReadGeneral.GetHardwareVersion(objectId);
            }

            // Ethernet objects only record their id. A wifi object creates a module and falls
            // through to the setup below. A UI object records its id and also attaches to the most
            // recently created module, which covers a UI that comes after the wifi object.
            switch (oc)
            {
              case ObjectClass.ethernet:
                eth_id = objectId;
                continue;
              case ObjectClass.wifi:
                bluetoothModuleClass = new BlueToothModuleClass();
                break;
              case ObjectClass.ui:
                ui_id = objectId;
                if (bluetoothModuleClass != null)
                {
                  bluetoothModuleClass.UserInterfaceObjectId = objectId;
                  bluetoothModuleClass.ReadUIFromMachine(bluetoothModuleClass.UserInterfaceObjectId);
                }
                continue;
              default:
                continue;
            }

            bluetoothModuleClass.WiFiObjectId = objectId;

            // An id of 0 or -1 counts as absent.
            if (eth_id > 0)
              bluetoothModuleClass.EthernetObjectId = eth_id;

            // Covers a UI object listed before the wifi object on the same board.
            if (ui_id > 0)
            {
              bluetoothModuleClass.UserInterfaceObjectId = ui_id;
              bluetoothModuleClass.ReadUIFromMachine(bluetoothModuleClass.UserInterfaceObjectId);
            }

            // A failed read is logged and the module is still added, holding whatever was read.
            try
            {
              await bluetoothModuleClass.ReadFromMachine(bluetoothModuleClass.WiFiObjectId, bluetoothModuleClass.EthernetObjectId);
              lvtitms = GetPairedIds(bluetoothModuleClass.WiFiObjectId, lvtitms);
            }
            catch (Exception ex)
            {
              Program.Log(ex, TraceEventType.Error);
            }
            moduleList.Add(bluetoothModuleClass);
          }

          if (moduleList.Count == 0)
          {
            OnDisplayError(Localizer.GetLocalizedUIString("error_noWifi"), string.Empty, SystemIcons.Exclamation);
          }
          else
          {
            // Names are added in moduleList order, so a selector index equals a moduleList index;
            // Apply, the selection handler and the polling loop all rely on this.
            comboModuleSelect.Items.Clear();
            foreach (var m in moduleList)
            {
              comboModuleSelect.Items.Add(m.ModuleName);
            }
          }

          if (comboModuleSelect.Items.Count > 0)
				  {
            // The handlers are detached so the values set below do not mark settings as modified
            // or enable Apply.
            cb_lockoutUI.CheckedChanged -= CbLockoutCheckedChanged;
            rb_BTEnabled.CheckedChanged -= RbBTEnabledCheckedChanged;
            rb_BTDisabled.CheckedChanged -= RbBTDisabledCheckedChanged;

            bool okay = (moduleList.Count > 1);
            // Setting the index raises SelectedIndexChanged, which fills the controls; the
            // explicit call below repeats that fill.
            comboModuleSelect.SelectedIndex = 0;
          
            comboModuleSelect.Enabled = lblModuleSelect.Enabled = btnBlinkLight.Enabled = okay;
            comboModuleSelect.Visible = lblModuleSelect.Visible = btnBlinkLight.Visible = okay;
            ComboModuleSelectSelectedIndexChanged(null, new EventArgs());

            cb_lockoutUI.CheckedChanged += CbLockoutCheckedChanged;
            rb_BTEnabled.CheckedChanged += RbBTEnabledCheckedChanged;
            rb_BTDisabled.CheckedChanged += RbBTDisabledCheckedChanged;

          }
          else
          {
            // Reached when no module was found: the selector stays visible but disabled, and the
            // tabs are locked.
            comboModuleSelect.Enabled = lblModuleSelect.Enabled = btnBlinkLight.Enabled = false;
            comboModuleSelect.Visible = lblModuleSelect.Visible = btnBlinkLight.Visible = true;
            tabControl1.Enabled = false;
            btnApply.Enabled = false;
          }

          // Polling starts only when the object list was read.
          tokenSource = new CancellationTokenSource();
          UpdateDisplayAsync(tokenSource.Token);
        }
				else
				{
					comboModuleSelect.Enabled = lblModuleSelect.Enabled = btnBlinkLight.Enabled = false;
					comboModuleSelect.Visible = lblModuleSelect.Visible = btnBlinkLight.Visible = false;
					tabControl1.Enabled = false;
					btnApply.Enabled = false;
				}
			}
			else
			{
				comboModuleSelect.Enabled = lblModuleSelect.Enabled = btnBlinkLight.Enabled = false;
				comboModuleSelect.Visible = lblModuleSelect.Visible = btnBlinkLight.Visible = false;
				tabControl1.Enabled = false;
				btnApply.Enabled = false;
			}

			// Cleared last, so any handler that fired during Load leaves no pending edit.
			modifiedMainSettings = false;
		}

		private void BtnApplyClick(object sender, EventArgs e)
		{
			// Does nothing in backup mode or when no edits are pending.
			if (lookingAtBackup || !modifiedMainSettings)
				return;

			try
			{
				BlueToothModuleClass mod = moduleList[comboModuleSelect.SelectedIndex];
        // On a serial connection flagged as Bluetooth, switching off a radio that the module
        // reports as enabled is refused. The radios are reset with their handlers detached, and
        // the edit is dropped.
        if (GARSAREXHelper.BLConnection is GARSAREX_SerialConnection && ((GARSAREX_SerialConnection)GARSAREXHelper.BLConnection).BlueTooth )
        {
          if (PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection is GARSAREX_SerialConnection && ((GARSAREX_SerialConnection)PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection).BlueTooth && ! rb_BTEnabled.Checked && mod.BlueToothEnabled)
          {
            MessageBox.Show( this, Localizer.GetLocalizedUIString("msg_CantDisableBT"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            rb_BTEnabled.CheckedChanged -= new EventHandler(this.RbBTEnabledCheckedChanged);
            rb_BTDisabled.CheckedChanged -= new EventHandler(this.RbBTDisabledCheckedChanged);
            rb_BTEnabled.Checked = true;
            rb_BTDisabled.Checked = false;
            rb_BTEnabled.CheckedChanged += new EventHandler(this.RbBTEnabledCheckedChanged);
            rb_BTDisabled.CheckedChanged += new EventHandler(this.RbBTDisabledCheckedChanged);
            modifiedMainSettings = false;
            btnApply.Enabled = false;
            return;
          }
        }
        if (modifiedMainSettings)
          UpdateConfigSettings(mod);

        // The write uses the module's wifi, ethernet and UI object ids.
        mod.WriteConfigSettingsToMachine(mod.WiFiObjectId, mod.EthernetObjectId, mod.UserInterfaceObjectId, modifiedMainSettings);

        modifiedMainSettings = false;

        // If the user declines the reset, the success message is skipped. If the user accepts, the
        // UI thread blocks for one second before OnResetConnection.
        if (restartRequired)
				{
					if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_MachineReset"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						restartRequired = false;
						return;
					}

					Thread.Sleep(1000);
					OnResetConnection();
					restartRequired = false;
				}

				MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_settingsSuccess"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        btnApply.Enabled = false;
      }
			catch (ServerException eb)
			{
				OnServerException(eb);
			}
			catch (ArcLinkError bae)
			{
				OnArclinkError(bae);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void RbBTEnabledCheckedChanged(object sender, EventArgs e)
		{
			btnApply.Enabled = true;
			modifiedMainSettings = true;
		}

		private void RbBTDisabledCheckedChanged(object sender, EventArgs e)
		{
			// Choosing Enabled unchecks Disabled, which also runs this handler with false, so the
			// flag tracks the current choice.
			restartRequired = rb_BTDisabled.Checked;
			btnApply.Enabled = true;
			modifiedMainSettings = true;
		}

		private void CbLockoutCheckedChanged(object sender, EventArgs e)
		{
			btnApply.Enabled = true;
			modifiedMainSettings = true;
		}

		/// <summary>
		/// Requires a selection, because moduleList is read at the selector's index.
		/// </summary>
		private void ComboModuleSelectSelectedIndexChanged(object sender, EventArgs e)
		{
			BlueToothModuleClass mod = moduleList[comboModuleSelect.SelectedIndex];
			cb_lockoutUI.Checked = mod.S1_UI_LockedOut;
			if (mod.BlueToothEnabled)
			{
				rb_BTEnabled.Checked = true;
				rb_BTDisabled.Checked = false;
			}
			else
			{
				rb_BTEnabled.Checked = false;
				rb_BTDisabled.Checked = true;
			}
		}

		/// <summary>
		/// Runs on the UI thread until the token is cancelled. Each pass picks the selected module,
		/// works on the visible tab, and then waits 500 ms in the finally block. With no module,
		/// tab or object id yet, a pass waits twice, about one second in all. A module found
		/// earlier is kept if the selection is later lost.
		/// </summary>
		private async void UpdateDisplayAsync(CancellationToken token)
		{
			BlueToothModuleClass wifi = null;

			while (!token.IsCancellationRequested)
			{
				try
				{
					if (moduleList.Count > 0 && comboModuleSelect.SelectedIndex != -1)
						wifi = moduleList[comboModuleSelect.SelectedIndex];

					var tab = tabControl1.SelectedTab;
					if (wifi == null || tab == null || wifi.WiFiObjectId <= 0)
					{
						await Task.Delay(500);
						continue;
					}

					// On the Status tab, a status read is started before the display; other tabs
					// only advance the keep-alive counter.
					if (tab == tabStatus)
					{
						GetStatusAttribute(wifi);
					}
					else
					{
						keepAliveTimer++;
						if (keepAliveTimer >= 100)
						{
							keepAliveTimer = 0;
							if (PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection != null)
							{
								ReadGeneral.GetClassId(0);
							}
						}
					}

					if (tab == tabStatus)
						await DisplayStatusAttribute(wifi);
					else if(tab == tabSavedConnections)
						GetStatusAttribute2(wifi);
					// The continue still runs the finally block, so every pass ends with the
					// delay.
					continue;
				}
				catch (TaskCanceledException)
				{
				}
				catch (Exception e)
				{
          OnThreadException(e);
				}
				finally
				{
					try
					{
						// The cancelled delay throws, and the exception is swallowed, so the while
						// check ends the loop.
						await Task.Delay(500, token);
					}
					catch
					{

					}
				}
			}
		}

		/// <summary>
		/// A stats text containing "No Connection" forces the status to "Disconnected". "Connected"
		/// shows lime, "Disconnected" pink, and anything else the default colour. When the status
		/// text differs from the previous pass, for example from empty on the first pass to
		/// "Connected", the paired ids are reloaded. The Paired ID box shows the row for slots 1 to
		/// 5, so slot 3 reads row index 2; any other slot number leaves the box blank.
		/// </summary>
		private async Task DisplayStatusAttribute( BlueToothModuleClass bt)
		{   
      try
		  {
        string check_status = tb_si_Status.Text;
				tb_si_Status.Text = bt.S1BlueToothStatus;
        tb_si_Stats.Text = bt.S1BlueToothStats;
        if (tb_si_Stats.Text.Contains("No Connection"))
        {
          tb_si_Status.Text = "Disconnected";
        }
				switch (tb_si_Status.Text)
				{
					case "Connected":
						tb_si_Status.BackColor = Color.Lime;
						break;
					case "Disconnected":
						tb_si_Status.BackColor = Color.LightPink;
						break;
					default:
						tb_si_Status.BackColor = Control.DefaultBackColor;
						break;
				}
        if (check_status != tb_si_Status.Text)
        {
          await GetPairedBluetoothList(bt);
        }

        tb_si_HBT.Text = bt.HasBlueTooth ? "True" : "False";
        tb_si_BTInit.Text = bt.S1_BT_Init ? "True" : "False";
        tb_si_BT_Open.Text = bt.S1_BT_Open ? "True" : "False";
        if (bt.BlueToothEnabled)
        {
          tb_ci_Disabled.Text = "Enabled";
          tb_ci_Disabled.BackColor = Color.LightGreen;
        }
        else
        {
          tb_ci_Disabled.Text = "Disabled" ;
          tb_ci_Disabled.BackColor = Color.LightPink;
        }
          tb_si_BT_BID.Text = bt.S1_BT_BID;
        tb_si_BT_SID.Text = bt.S1_BT_SID;

					if (bt.S1_BT_PID >= 1 && bt.S1_BT_PID <= 5 && lvtitms.Length != 0)
					{
						tb_ci_PID.Text = lvtitms[bt.S1_BT_PID - 1].SubItems[1].Text;
					}
					else
					{
						tb_ci_PID.Text = string.Empty;
					}
				}

		  catch (TaskCanceledException) { }
	    catch (Exception e)
	    {
          OnException(e);
	    }
    }
		/// <summary>
		/// Invoke puts GetPairedIds on the UI thread because it updates list view items. Because
		/// DisplayStatusAttribute awaits this task, a pass that reloads the ids lasts at least one
		/// second more.
		/// </summary>
		private Task GetPairedBluetoothList(BlueToothModuleClass bt)
		{
			return Task.Run(() =>
			{

				// This waits one second on a worker thread, then reads the five
				// paired-id slots on the UI thread.
				Thread.Sleep(1000);
				Invoke((System.Action)(() => lvtitms = GetPairedIds(bt.WiFiObjectId, lvtitms)));

			});
		}

		/// <summary>
		/// Builds the layout and wires Load, Shown, FormClosing, the selector change, the Apply
		/// click and the three setting handlers. Load depends on those setting handlers being
		/// attached here so it can detach and re-attach them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelModuleSelect = new System.Windows.Forms.TableLayoutPanel();
			this.lblModuleSelect = new System.Windows.Forms.Label();
			this.comboModuleSelect = new System.Windows.Forms.ComboBox();
			this.btnBlinkLight = new System.Windows.Forms.Button();
			this.tableLayoutPanelControl1 = new System.Windows.Forms.TableLayoutPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabStatus = new System.Windows.Forms.TabPage();
			this.TableLayoutPanelMain_tabStatus = new System.Windows.Forms.TableLayoutPanel();
			this.gb_StatusTab_MainItems = new System.Windows.Forms.GroupBox();
			this.TableLayoutPanelMain_tabStatus_MainStatus = new System.Windows.Forms.TableLayoutPanel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.tb_si_Status = new System.Windows.Forms.TextBox();
			this.tb_ci_PID = new System.Windows.Forms.TextBox();
			this.tb_ci_Disabled = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_si_Stats = new System.Windows.Forms.TextBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.gb_BTProperties = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel_StatusBlueTooth = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.tb_si_HBT = new System.Windows.Forms.TextBox();
			this.tb_si_BTInit = new System.Windows.Forms.TextBox();
			this.tb_si_BT_BID = new System.Windows.Forms.TextBox();
			this.tb_si_BT_SID = new System.Windows.Forms.TextBox();
			this.tb_si_BT_Open = new System.Windows.Forms.TextBox();
			this.tabSavedConnections = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel_tabConfiguration = new System.Windows.Forms.TableLayoutPanel();
			this.lblBTPairedIDs = new System.Windows.Forms.Label();
			this.lv_paired_ids = new GarroRix.ListViewDblBuf();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.tabConfiguration = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel_Config = new System.Windows.Forms.TableLayoutPanel();
			this.btnApply = new System.Windows.Forms.Button();
			this.gb_Config_Settings = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel_ConfigWifISettings = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel_ConfigWifiSet2 = new System.Windows.Forms.TableLayoutPanel();
			this.cb_lockoutUI = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel_ConfigWifiSet3 = new System.Windows.Forms.TableLayoutPanel();
			this.gb_BT_Radio_is = new System.Windows.Forms.GroupBox();
			this.rb_BTDisabled = new System.Windows.Forms.RadioButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.rb_BTEnabled = new System.Windows.Forms.RadioButton();
			this.tableLayoutPanelMain.SuspendLayout();
			this.tableLayoutPanelModuleSelect.SuspendLayout();
			this.tableLayoutPanelControl1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabStatus.SuspendLayout();
			this.TableLayoutPanelMain_tabStatus.SuspendLayout();
			this.gb_StatusTab_MainItems.SuspendLayout();
			this.TableLayoutPanelMain_tabStatus_MainStatus.SuspendLayout();
			this.gb_BTProperties.SuspendLayout();
			this.tableLayoutPanel_StatusBlueTooth.SuspendLayout();
			this.tabSavedConnections.SuspendLayout();
			this.tableLayoutPanel_tabConfiguration.SuspendLayout();
			this.tabConfiguration.SuspendLayout();
			this.tableLayoutPanel_Config.SuspendLayout();
			this.gb_Config_Settings.SuspendLayout();
			this.tableLayoutPanel_ConfigWifISettings.SuspendLayout();
			this.tableLayoutPanel_ConfigWifiSet2.SuspendLayout();
			this.tableLayoutPanel_ConfigWifiSet3.SuspendLayout();
			this.gb_BT_Radio_is.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.AutoScroll = true;
			this.tableLayoutPanelMain.AutoSize = true;
			this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelModuleSelect, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelControl1, 0, 1);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 2;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(580, 527);
			this.tableLayoutPanelMain.TabIndex = 26;
			// 
			// tableLayoutPanelModuleSelect
			// 
			this.tableLayoutPanelModuleSelect.AutoSize = true;
			this.tableLayoutPanelModuleSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelModuleSelect.ColumnCount = 3;
			this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModuleSelect, 0, 0);
			this.tableLayoutPanelModuleSelect.Controls.Add(this.comboModuleSelect, 1, 0);
			this.tableLayoutPanelModuleSelect.Controls.Add(this.btnBlinkLight, 2, 0);
			this.tableLayoutPanelModuleSelect.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelModuleSelect.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelModuleSelect.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
			this.tableLayoutPanelModuleSelect.RowCount = 2;
			this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(580, 29);
			this.tableLayoutPanelModuleSelect.TabIndex = 0;
			// 
			// lblModuleSelect
			// 
			this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblModuleSelect.AutoEllipsis = true;
			this.lblModuleSelect.AutoSize = true;
			this.lblModuleSelect.Location = new System.Drawing.Point(3, 8);
			this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(3);
			this.lblModuleSelect.MaximumSize = new System.Drawing.Size(200, 0);
			this.lblModuleSelect.Name = "lblModuleSelect";
			this.lblModuleSelect.Size = new System.Drawing.Size(110, 13);
			this.lblModuleSelect.TabIndex = 10;
			this.lblModuleSelect.Text = "Selected Wifi module:";
			this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboModuleSelect
			// 
			this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.comboModuleSelect.FormattingEnabled = true;
			this.comboModuleSelect.Location = new System.Drawing.Point(119, 4);
			this.comboModuleSelect.Name = "comboModuleSelect";
			this.comboModuleSelect.Size = new System.Drawing.Size(358, 21);
			this.comboModuleSelect.TabIndex = 0;
			this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.ComboModuleSelectSelectedIndexChanged);
			// 
			// btnBlinkLight
			// 
			this.btnBlinkLight.AutoSize = true;
			this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBlinkLight.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBlinkLight.Location = new System.Drawing.Point(483, 3);
			this.btnBlinkLight.Name = "btnBlinkLight";
			this.btnBlinkLight.Size = new System.Drawing.Size(94, 23);
			this.btnBlinkLight.TabIndex = 1;
			this.btnBlinkLight.Text = "Blink status light";
			this.btnBlinkLight.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelControl1
			// 
			this.tableLayoutPanelControl1.AutoSize = true;
			this.tableLayoutPanelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelControl1.ColumnCount = 1;
			this.tableLayoutPanelControl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelControl1.Controls.Add(this.tabControl1, 0, 0);
			this.tableLayoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelControl1.Location = new System.Drawing.Point(0, 29);
			this.tableLayoutPanelControl1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelControl1.Name = "tableLayoutPanelControl1";
			this.tableLayoutPanelControl1.RowCount = 1;
			this.tableLayoutPanelControl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelControl1.Size = new System.Drawing.Size(580, 498);
			this.tableLayoutPanelControl1.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabStatus);
			this.tabControl1.Controls.Add(this.tabSavedConnections);
			this.tabControl1.Controls.Add(this.tabConfiguration);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl1.Location = new System.Drawing.Point(3, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(574, 492);
			this.tabControl1.TabIndex = 0;
			// 
			// tabStatus
			// 
			this.tabStatus.AutoScroll = true;
			this.tabStatus.Controls.Add(this.TableLayoutPanelMain_tabStatus);
			this.tabStatus.Location = new System.Drawing.Point(4, 22);
			this.tabStatus.Name = "tabStatus";
			this.tabStatus.Padding = new System.Windows.Forms.Padding(3);
			this.tabStatus.Size = new System.Drawing.Size(566, 466);
			this.tabStatus.TabIndex = 0;
			this.tabStatus.Text = "Status";
			this.tabStatus.UseVisualStyleBackColor = true;
			// 
			// TableLayoutPanelMain_tabStatus
			// 
			this.TableLayoutPanelMain_tabStatus.AutoScroll = true;
			this.TableLayoutPanelMain_tabStatus.AutoSize = true;
			this.TableLayoutPanelMain_tabStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelMain_tabStatus.ColumnCount = 4;
			this.TableLayoutPanelMain_tabStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.96782F));
			this.TableLayoutPanelMain_tabStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.TableLayoutPanelMain_tabStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanelMain_tabStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.03218F));
			this.TableLayoutPanelMain_tabStatus.Controls.Add(this.gb_StatusTab_MainItems, 0, 0);
			this.TableLayoutPanelMain_tabStatus.Controls.Add(this.flowLayoutPanel1, 2, 1);
			this.TableLayoutPanelMain_tabStatus.Controls.Add(this.gb_BTProperties, 0, 4);
			this.TableLayoutPanelMain_tabStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanelMain_tabStatus.Location = new System.Drawing.Point(3, 3);
			this.TableLayoutPanelMain_tabStatus.Name = "TableLayoutPanelMain_tabStatus";
			this.TableLayoutPanelMain_tabStatus.RowCount = 5;
			this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TableLayoutPanelMain_tabStatus.Size = new System.Drawing.Size(560, 460);
			this.TableLayoutPanelMain_tabStatus.TabIndex = 15;
			// 
			// gb_StatusTab_MainItems
			// 
			this.gb_StatusTab_MainItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb_StatusTab_MainItems.Controls.Add(this.TableLayoutPanelMain_tabStatus_MainStatus);
			this.gb_StatusTab_MainItems.Dock = System.Windows.Forms.DockStyle.Top;
			this.gb_StatusTab_MainItems.Location = new System.Drawing.Point(2, 2);
			this.gb_StatusTab_MainItems.Margin = new System.Windows.Forms.Padding(2);
			this.gb_StatusTab_MainItems.Name = "gb_StatusTab_MainItems";
			this.gb_StatusTab_MainItems.Size = new System.Drawing.Size(365, 138);
			this.gb_StatusTab_MainItems.TabIndex = 0;
			this.gb_StatusTab_MainItems.TabStop = false;
			this.gb_StatusTab_MainItems.Text = "Bluetooth Connection";
			// 
			// TableLayoutPanelMain_tabStatus_MainStatus
			// 
			this.TableLayoutPanelMain_tabStatus_MainStatus.AutoSize = true;
			this.TableLayoutPanelMain_tabStatus_MainStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanelMain_tabStatus_MainStatus.ColumnCount = 2;
			this.TableLayoutPanelMain_tabStatus_MainStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.56485F));
			this.TableLayoutPanelMain_tabStatus_MainStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.43515F));
			this.TableLayoutPanelMain_tabStatus_MainStatus.Controls.Add(this.lblStatus, 0, 0);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Controls.Add(this.label16, 0, 1);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Controls.Add(this.tb_si_Status, 1, 0);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Controls.Add(this.tb_ci_PID, 1, 1);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Controls.Add(this.tb_ci_Disabled, 1, 2);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Controls.Add(this.label21, 0, 2);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Controls.Add(this.label2, 0, 4);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Controls.Add(this.tb_si_Stats, 1, 4);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanelMain_tabStatus_MainStatus.Location = new System.Drawing.Point(3, 17);
			this.TableLayoutPanelMain_tabStatus_MainStatus.Name = "TableLayoutPanelMain_tabStatus_MainStatus";
			this.TableLayoutPanelMain_tabStatus_MainStatus.RowCount = 6;
			this.TableLayoutPanelMain_tabStatus_MainStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus_MainStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus_MainStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus_MainStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus_MainStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanelMain_tabStatus_MainStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.TableLayoutPanelMain_tabStatus_MainStatus.Size = new System.Drawing.Size(359, 118);
			this.TableLayoutPanelMain_tabStatus_MainStatus.TabIndex = 0;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(79, 7);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(45, 13);
			this.lblStatus.TabIndex = 35;
			this.lblStatus.Text = "Status :";
			// 
			// label16
			// 
			this.label16.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(67, 34);
			this.label16.Margin = new System.Windows.Forms.Padding(2);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(58, 13);
			this.label16.TabIndex = 36;
			this.label16.Text = "Paired ID :";
			// 
			// tb_si_Status
			// 
			this.tb_si_Status.Location = new System.Drawing.Point(130, 3);
			this.tb_si_Status.Name = "tb_si_Status";
			this.tb_si_Status.ReadOnly = true;
			this.tb_si_Status.Size = new System.Drawing.Size(157, 21);
			this.tb_si_Status.TabIndex = 65;
			this.tb_si_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tb_ci_PID
			// 
			this.tb_ci_PID.Location = new System.Drawing.Point(130, 30);
			this.tb_ci_PID.Name = "tb_ci_PID";
			this.tb_ci_PID.ReadOnly = true;
			this.tb_ci_PID.Size = new System.Drawing.Size(157, 21);
			this.tb_ci_PID.TabIndex = 66;
			this.tb_ci_PID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tb_ci_Disabled
			// 
			this.tb_ci_Disabled.Location = new System.Drawing.Point(130, 57);
			this.tb_ci_Disabled.Name = "tb_ci_Disabled";
			this.tb_ci_Disabled.ReadOnly = true;
			this.tb_ci_Disabled.Size = new System.Drawing.Size(157, 21);
			this.tb_ci_Disabled.TabIndex = 67;
			this.tb_ci_Disabled.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label21
			// 
			this.label21.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(72, 61);
			this.label21.Margin = new System.Windows.Forms.Padding(2);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(53, 13);
			this.label21.TabIndex = 68;
			this.label21.Text = "BT Radio:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(89, 88);
			this.label2.Margin = new System.Windows.Forms.Padding(2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 13);
			this.label2.TabIndex = 69;
			this.label2.Text = "Stats:";
			// 
			// tb_si_Stats
			// 
			this.tb_si_Stats.Location = new System.Drawing.Point(130, 84);
			this.tb_si_Stats.Name = "tb_si_Stats";
			this.tb_si_Stats.ReadOnly = true;
			this.tb_si_Stats.Size = new System.Drawing.Size(157, 21);
			this.tb_si_Stats.TabIndex = 70;
			this.tb_si_Stats.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(377, 142);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(0, 0);
			this.flowLayoutPanel1.TabIndex = 3;
			// 
			// gb_BTProperties
			// 
			this.gb_BTProperties.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb_BTProperties.Controls.Add(this.tableLayoutPanel_StatusBlueTooth);
			this.gb_BTProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.gb_BTProperties.Location = new System.Drawing.Point(2, 144);
			this.gb_BTProperties.Margin = new System.Windows.Forms.Padding(2);
			this.gb_BTProperties.Name = "gb_BTProperties";
			this.gb_BTProperties.Size = new System.Drawing.Size(365, 167);
			this.gb_BTProperties.TabIndex = 2;
			this.gb_BTProperties.TabStop = false;
			this.gb_BTProperties.Text = "Bluetooth Properties";
			// 
			// tableLayoutPanel_StatusBlueTooth
			// 
			this.tableLayoutPanel_StatusBlueTooth.AutoSize = true;
			this.tableLayoutPanel_StatusBlueTooth.ColumnCount = 2;
			this.tableLayoutPanel_StatusBlueTooth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.56F));
			this.tableLayoutPanel_StatusBlueTooth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.44F));
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.label1, 0, 4);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.label41, 0, 3);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.label38, 0, 2);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.label40, 0, 1);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.label39, 0, 0);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.tb_si_HBT, 1, 0);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.tb_si_BTInit, 1, 1);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.tb_si_BT_BID, 1, 2);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.tb_si_BT_SID, 1, 3);
			this.tableLayoutPanel_StatusBlueTooth.Controls.Add(this.tb_si_BT_Open, 1, 4);
			this.tableLayoutPanel_StatusBlueTooth.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_StatusBlueTooth.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutPanel_StatusBlueTooth.Name = "tableLayoutPanel_StatusBlueTooth";
			this.tableLayoutPanel_StatusBlueTooth.RowCount = 6;
			this.tableLayoutPanel_StatusBlueTooth.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_StatusBlueTooth.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_StatusBlueTooth.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_StatusBlueTooth.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_StatusBlueTooth.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_StatusBlueTooth.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tableLayoutPanel_StatusBlueTooth.Size = new System.Drawing.Size(359, 147);
			this.tableLayoutPanel_StatusBlueTooth.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(85, 115);
			this.label1.Margin = new System.Windows.Forms.Padding(2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 13);
			this.label1.TabIndex = 73;
			this.label1.Text = "Open :";
			// 
			// label41
			// 
			this.label41.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(71, 88);
			this.label41.Margin = new System.Windows.Forms.Padding(2);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(54, 13);
			this.label41.TabIndex = 71;
			this.label41.Text = "Stack ID :";
			// 
			// label38
			// 
			this.label38.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(69, 61);
			this.label38.Margin = new System.Windows.Forms.Padding(2);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(56, 13);
			this.label38.TabIndex = 69;
			this.label38.Text = "Board ID :";
			// 
			// label40
			// 
			this.label40.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(66, 34);
			this.label40.Margin = new System.Windows.Forms.Padding(2);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(59, 13);
			this.label40.TabIndex = 66;
			this.label40.Text = "Initialized :";
			// 
			// label39
			// 
			this.label39.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(42, 7);
			this.label39.Margin = new System.Windows.Forms.Padding(2);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(83, 13);
			this.label39.TabIndex = 65;
			this.label39.Text = "Has BlueTooth :";
			// 
			// tb_si_HBT
			// 
			this.tb_si_HBT.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tb_si_HBT.Location = new System.Drawing.Point(130, 3);
			this.tb_si_HBT.Name = "tb_si_HBT";
			this.tb_si_HBT.ReadOnly = true;
			this.tb_si_HBT.Size = new System.Drawing.Size(158, 21);
			this.tb_si_HBT.TabIndex = 67;
			// 
			// tb_si_BTInit
			// 
			this.tb_si_BTInit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tb_si_BTInit.Location = new System.Drawing.Point(130, 30);
			this.tb_si_BTInit.Name = "tb_si_BTInit";
			this.tb_si_BTInit.ReadOnly = true;
			this.tb_si_BTInit.Size = new System.Drawing.Size(158, 21);
			this.tb_si_BTInit.TabIndex = 68;
			// 
			// tb_si_BT_BID
			// 
			this.tb_si_BT_BID.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tb_si_BT_BID.Location = new System.Drawing.Point(130, 57);
			this.tb_si_BT_BID.Name = "tb_si_BT_BID";
			this.tb_si_BT_BID.ReadOnly = true;
			this.tb_si_BT_BID.Size = new System.Drawing.Size(158, 21);
			this.tb_si_BT_BID.TabIndex = 70;
			// 
			// tb_si_BT_SID
			// 
			this.tb_si_BT_SID.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tb_si_BT_SID.Location = new System.Drawing.Point(130, 84);
			this.tb_si_BT_SID.Name = "tb_si_BT_SID";
			this.tb_si_BT_SID.ReadOnly = true;
			this.tb_si_BT_SID.Size = new System.Drawing.Size(158, 21);
			this.tb_si_BT_SID.TabIndex = 72;
			// 
			// tb_si_BT_Open
			// 
			this.tb_si_BT_Open.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tb_si_BT_Open.Location = new System.Drawing.Point(130, 111);
			this.tb_si_BT_Open.Name = "tb_si_BT_Open";
			this.tb_si_BT_Open.ReadOnly = true;
			this.tb_si_BT_Open.Size = new System.Drawing.Size(158, 21);
			this.tb_si_BT_Open.TabIndex = 72;
			// 
			// tabSavedConnections
			// 
			this.tabSavedConnections.AutoScroll = true;
			this.tabSavedConnections.Controls.Add(this.tableLayoutPanel_tabConfiguration);
			this.tabSavedConnections.Location = new System.Drawing.Point(4, 22);
			this.tabSavedConnections.Name = "tabSavedConnections";
			this.tabSavedConnections.Size = new System.Drawing.Size(566, 466);
			this.tabSavedConnections.TabIndex = 4;
			this.tabSavedConnections.Text = "Connections";
			this.tabSavedConnections.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_tabConfiguration
			// 
			this.tableLayoutPanel_tabConfiguration.AutoScroll = true;
			this.tableLayoutPanel_tabConfiguration.AutoSize = true;
			this.tableLayoutPanel_tabConfiguration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_tabConfiguration.ColumnCount = 2;
			this.tableLayoutPanel_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_tabConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_tabConfiguration.Controls.Add(this.lblBTPairedIDs, 0, 2);
			this.tableLayoutPanel_tabConfiguration.Controls.Add(this.lv_paired_ids, 0, 3);
			this.tableLayoutPanel_tabConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_tabConfiguration.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_tabConfiguration.Name = "tableLayoutPanel_tabConfiguration";
			this.tableLayoutPanel_tabConfiguration.Padding = new System.Windows.Forms.Padding(3);
			this.tableLayoutPanel_tabConfiguration.RowCount = 8;
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel_tabConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel_tabConfiguration.Size = new System.Drawing.Size(566, 466);
			this.tableLayoutPanel_tabConfiguration.TabIndex = 57;
			// 
			// lblBTPairedIDs
			// 
			this.lblBTPairedIDs.AutoSize = true;
			this.lblBTPairedIDs.Location = new System.Drawing.Point(6, 3);
			this.lblBTPairedIDs.Name = "lblBTPairedIDs";
			this.lblBTPairedIDs.Size = new System.Drawing.Size(109, 13);
			this.lblBTPairedIDs.TabIndex = 39;
			this.lblBTPairedIDs.Text = "Bluetooth Paired IDs:";
			// 
			// lv_paired_ids
			// 
			this.lv_paired_ids.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2});
			this.lv_paired_ids.Dock = System.Windows.Forms.DockStyle.Left;
			this.lv_paired_ids.GridLines = true;
			this.lv_paired_ids.HideSelection = false;
			this.lv_paired_ids.Location = new System.Drawing.Point(6, 19);
			this.lv_paired_ids.MultiSelect = false;
			this.lv_paired_ids.Name = "lv_paired_ids";
			this.lv_paired_ids.Size = new System.Drawing.Size(182, 130);
			this.lv_paired_ids.TabIndex = 40;
			this.lv_paired_ids.UseCompatibleStateImageBehavior = false;
			this.lv_paired_ids.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "#";
			this.columnHeader1.Width = 26;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Paired ID";
			this.columnHeader2.Width = 167;
			// 
			// tabConfiguration
			// 
			this.tabConfiguration.AutoScroll = true;
			this.tabConfiguration.Controls.Add(this.tableLayoutPanel_Config);
			this.tabConfiguration.Location = new System.Drawing.Point(4, 22);
			this.tabConfiguration.Name = "tabConfiguration";
			this.tabConfiguration.Size = new System.Drawing.Size(566, 470);
			this.tabConfiguration.TabIndex = 5;
			this.tabConfiguration.Text = "Configuration";
			this.tabConfiguration.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_Config
			// 
			this.tableLayoutPanel_Config.AutoSize = true;
			this.tableLayoutPanel_Config.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel_Config.ColumnCount = 1;
			this.tableLayoutPanel_Config.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Config.Controls.Add(this.btnApply, 0, 3);
			this.tableLayoutPanel_Config.Controls.Add(this.gb_Config_Settings, 0, 0);
			this.tableLayoutPanel_Config.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_Config.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_Config.Name = "tableLayoutPanel_Config";
			this.tableLayoutPanel_Config.Padding = new System.Windows.Forms.Padding(3);
			this.tableLayoutPanel_Config.RowCount = 4;
			this.tableLayoutPanel_Config.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 141F));
			this.tableLayoutPanel_Config.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
			this.tableLayoutPanel_Config.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_Config.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Config.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel_Config.Size = new System.Drawing.Size(566, 470);
			this.tableLayoutPanel_Config.TabIndex = 46;
			// 
			// btnApply
			// 
			this.btnApply.AutoSize = true;
			this.btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnApply.Enabled = false;
			this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnApply.Image = global::PowerWaveManager.Properties.Resources.go_next;
			this.btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnApply.Location = new System.Drawing.Point(6, 156);
			this.btnApply.Name = "btnApply";
			this.btnApply.Padding = new System.Windows.Forms.Padding(3);
			this.btnApply.Size = new System.Drawing.Size(121, 29);
			this.btnApply.TabIndex = 24;
			this.btnApply.Text = "Apply Settings";
			this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.BtnApplyClick);
			// 
			// gb_Config_Settings
			// 
			this.gb_Config_Settings.Controls.Add(this.tableLayoutPanel_ConfigWifISettings);
			this.gb_Config_Settings.Location = new System.Drawing.Point(6, 6);
			this.gb_Config_Settings.Name = "gb_Config_Settings";
			this.gb_Config_Settings.Size = new System.Drawing.Size(507, 132);
			this.gb_Config_Settings.TabIndex = 23;
			this.gb_Config_Settings.TabStop = false;
			this.gb_Config_Settings.Text = "Bluetooth Configuration Settings";
			// 
			// tableLayoutPanel_ConfigWifISettings
			// 
			this.tableLayoutPanel_ConfigWifISettings.ColumnCount = 3;
			this.tableLayoutPanel_ConfigWifISettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ConfigWifISettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel_ConfigWifISettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ConfigWifISettings.Controls.Add(this.tableLayoutPanel_ConfigWifiSet2, 0, 0);
			this.tableLayoutPanel_ConfigWifISettings.Location = new System.Drawing.Point(3, 12);
			this.tableLayoutPanel_ConfigWifISettings.Name = "tableLayoutPanel_ConfigWifISettings";
			this.tableLayoutPanel_ConfigWifISettings.RowCount = 1;
			this.tableLayoutPanel_ConfigWifISettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_ConfigWifISettings.Size = new System.Drawing.Size(488, 111);
			this.tableLayoutPanel_ConfigWifISettings.TabIndex = 0;
			// 
			// tableLayoutPanel_ConfigWifiSet2
			// 
			this.tableLayoutPanel_ConfigWifiSet2.ColumnCount = 1;
			this.tableLayoutPanel_ConfigWifiSet2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_ConfigWifiSet2.Controls.Add(this.cb_lockoutUI, 0, 1);
			this.tableLayoutPanel_ConfigWifiSet2.Controls.Add(this.tableLayoutPanel_ConfigWifiSet3, 0, 0);
			this.tableLayoutPanel_ConfigWifiSet2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel_ConfigWifiSet2.Name = "tableLayoutPanel_ConfigWifiSet2";
			this.tableLayoutPanel_ConfigWifiSet2.RowCount = 3;
			this.tableLayoutPanel_ConfigWifiSet2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_ConfigWifiSet2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_ConfigWifiSet2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_ConfigWifiSet2.Size = new System.Drawing.Size(387, 105);
			this.tableLayoutPanel_ConfigWifiSet2.TabIndex = 1;
			// 
			// cb_lockoutUI
			// 
			this.cb_lockoutUI.AutoSize = true;
			this.cb_lockoutUI.Location = new System.Drawing.Point(2, 76);
			this.cb_lockoutUI.Margin = new System.Windows.Forms.Padding(2);
			this.cb_lockoutUI.Name = "cb_lockoutUI";
			this.cb_lockoutUI.Size = new System.Drawing.Size(359, 17);
			this.cb_lockoutUI.TabIndex = 28;
			this.cb_lockoutUI.Text = "Lockout User Interface from enabling or disabling the Bluetooth Radio";
			this.cb_lockoutUI.UseVisualStyleBackColor = true;
			this.cb_lockoutUI.CheckedChanged += new System.EventHandler(this.CbLockoutCheckedChanged);
			// 
			// tableLayoutPanel_ConfigWifiSet3
			// 
			this.tableLayoutPanel_ConfigWifiSet3.ColumnCount = 2;
			this.tableLayoutPanel_ConfigWifiSet3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ConfigWifiSet3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_ConfigWifiSet3.Controls.Add(this.gb_BT_Radio_is, 0, 0);
			this.tableLayoutPanel_ConfigWifiSet3.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel_ConfigWifiSet3.Name = "tableLayoutPanel_ConfigWifiSet3";
			this.tableLayoutPanel_ConfigWifiSet3.RowCount = 1;
			this.tableLayoutPanel_ConfigWifiSet3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_ConfigWifiSet3.Size = new System.Drawing.Size(297, 68);
			this.tableLayoutPanel_ConfigWifiSet3.TabIndex = 0;
			// 
			// gb_BT_Radio_is
			// 
			this.gb_BT_Radio_is.Controls.Add(this.rb_BTDisabled);
			this.gb_BT_Radio_is.Controls.Add(this.pictureBox1);
			this.gb_BT_Radio_is.Controls.Add(this.rb_BTEnabled);
			this.gb_BT_Radio_is.Location = new System.Drawing.Point(2, 2);
			this.gb_BT_Radio_is.Margin = new System.Windows.Forms.Padding(2);
			this.gb_BT_Radio_is.Name = "gb_BT_Radio_is";
			this.gb_BT_Radio_is.Size = new System.Drawing.Size(167, 62);
			this.gb_BT_Radio_is.TabIndex = 31;
			this.gb_BT_Radio_is.TabStop = false;
			this.gb_BT_Radio_is.Text = "Bluetooth Radio is";
			// 
			// rb_BTDisabled
			// 
			this.rb_BTDisabled.AutoSize = true;
			this.rb_BTDisabled.Location = new System.Drawing.Point(17, 39);
			this.rb_BTDisabled.Margin = new System.Windows.Forms.Padding(2);
			this.rb_BTDisabled.Name = "rb_BTDisabled";
			this.rb_BTDisabled.Size = new System.Drawing.Size(65, 17);
			this.rb_BTDisabled.TabIndex = 1;
			this.rb_BTDisabled.TabStop = true;
			this.rb_BTDisabled.Text = "Disabled";
			this.rb_BTDisabled.UseVisualStyleBackColor = true;
			this.rb_BTDisabled.CheckedChanged += new System.EventHandler(this.RbBTDisabledCheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = global::PowerWaveManager.Properties.Resources.bluetooth;
			this.pictureBox1.Location = new System.Drawing.Point(104, 12);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(46, 44);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 32;
			this.pictureBox1.TabStop = false;
			// 
			// rb_BTEnabled
			// 
			this.rb_BTEnabled.AutoSize = true;
			this.rb_BTEnabled.Location = new System.Drawing.Point(17, 19);
			this.rb_BTEnabled.Margin = new System.Windows.Forms.Padding(2);
			this.rb_BTEnabled.Name = "rb_BTEnabled";
			this.rb_BTEnabled.Size = new System.Drawing.Size(63, 17);
			this.rb_BTEnabled.TabIndex = 0;
			this.rb_BTEnabled.TabStop = true;
			this.rb_BTEnabled.Text = "Enabled";
			this.rb_BTEnabled.UseVisualStyleBackColor = true;
			this.rb_BTEnabled.CheckedChanged += new System.EventHandler(this.RbBTEnabledCheckedChanged);
			// 
			// BluetoothForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(580, 527);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "BluetoothForm";
			this.ShowInTaskbar = false;
			this.Text = "Wifi Interface";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BluetoothForm_FormClosing);
			this.Load += new System.EventHandler(this.BluetoothForm_Load);
			this.Shown += new System.EventHandler(this.BluetoothForm_Shown);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.tableLayoutPanelModuleSelect.ResumeLayout(false);
			this.tableLayoutPanelModuleSelect.PerformLayout();
			this.tableLayoutPanelControl1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabStatus.ResumeLayout(false);
			this.tabStatus.PerformLayout();
			this.TableLayoutPanelMain_tabStatus.ResumeLayout(false);
			this.TableLayoutPanelMain_tabStatus.PerformLayout();
			this.gb_StatusTab_MainItems.ResumeLayout(false);
			this.gb_StatusTab_MainItems.PerformLayout();
			this.TableLayoutPanelMain_tabStatus_MainStatus.ResumeLayout(false);
			this.TableLayoutPanelMain_tabStatus_MainStatus.PerformLayout();
			this.gb_BTProperties.ResumeLayout(false);
			this.gb_BTProperties.PerformLayout();
			this.tableLayoutPanel_StatusBlueTooth.ResumeLayout(false);
			this.tableLayoutPanel_StatusBlueTooth.PerformLayout();
			this.tabSavedConnections.ResumeLayout(false);
			this.tabSavedConnections.PerformLayout();
			this.tableLayoutPanel_tabConfiguration.ResumeLayout(false);
			this.tableLayoutPanel_tabConfiguration.PerformLayout();
			this.tabConfiguration.ResumeLayout(false);
			this.tabConfiguration.PerformLayout();
			this.tableLayoutPanel_Config.ResumeLayout(false);
			this.tableLayoutPanel_Config.PerformLayout();
			this.gb_Config_Settings.ResumeLayout(false);
			this.tableLayoutPanel_ConfigWifISettings.ResumeLayout(false);
			this.tableLayoutPanel_ConfigWifiSet2.ResumeLayout(false);
			this.tableLayoutPanel_ConfigWifiSet2.PerformLayout();
			this.tableLayoutPanel_ConfigWifiSet3.ResumeLayout(false);
			this.gb_BT_Radio_is.ResumeLayout(false);
			this.gb_BT_Radio_is.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
