/*
 * Builds and drives a form for viewing and configuring Anybus fieldbus modules on an ArcLink
 * machine, or a saved backup of their settings. The constructor localizes headers and search lists
 * and trims tabs by mode. Load then either scans the live ArcLink objects to collect modules and
 * shared object IDs, or fills the controls from the backup by calling the Get handlers. Shown
 * fills the parameter, trace, job, group and user-limit list views from tables held by
 * anyBusClass. In live mode Load starts a 200 ms polling loop that refreshes the status or trace
 * tab, and FormClosing offers to apply unsaved edits and resets the addresses kept in anyBusClass.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PWMLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager.Anybus
{
	public partial class AnyBusForm : PowerWaveManagerForm
	{
		#region constructor / events
		/// <summary>
		/// A non-null anybusSettings switches the form into backup mode: live-only controls and
		/// tabs are removed and Load reads nothing from the machine. Null means the connected
		/// machine is used.
		/// </summary>
		public AnyBusForm( PowerWaveManager.BusinessLogic.BackupClasses.Anybus anybusSettings = null )
		{
			InitializeComponent();
			InitializeThisComponent();

			moduleList = new List<AnyBusModuleClass>();

			if( anybusSettings != null )
			{
				this.anybusSettings = anybusSettings;
				lookingAtBackup = true;
			}

			weldModeListClass = new WeldModeListClass();

			// Column header texts come from localized UI strings; Load may later remove the
			// procWaveform and procName columns, depending on what the weld mode list supports.
			ch_JobWeldMode_procName.Text = Localizer.GetLocalizedUIString( "modelist_procName" );
			ch_JobWeldMode_procDesc.Text = Localizer.GetLocalizedUIString( "modelist_procDesc" );
			ch_JobWeldMode_procType.Text = Localizer.GetLocalizedUIString( "modelist_procType" );
			ch_JobWeldMode_procWaveform.Text = Localizer.GetLocalizedUIString( "modelist_procWaveform" );
			ch_JobWeldMode_wireType.Text = Localizer.GetLocalizedUIString( "modelist_wireType" );
			ch_JobWeldMode_wireSize.Text = Localizer.GetLocalizedUIString( "modelist_wireSize" );
			ch_JobWeldMode_gasType.Text = Localizer.GetLocalizedUIString( "modelist_gasType" );

			// Each search combo is refilled with localized enum names and its text set to the
			// first entry, so a search starts from a listed value.
			cb_Search1_ProcessType.Items.Clear();
			cb_Search1_ProcessType.Items.AddRange( new object[] {
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.CCTIG ),
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.GMAW ),
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.NONE ),
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.PULSED_CCTIG ),
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.SHORT_ARC ),
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.STICK ),
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.TRANSARC ),
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.TRANSARC_PULSED ),
				GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.TRANSARC_STICK )
			} );
			cb_Search1_ProcessType.Text = GARSAREX.Localizer.GetLocalizedEnumString( WeldProcessType.CCTIG );

			cb_Search2_GasType.Items.Clear();
			cb_Search2_GasType.Items.AddRange( new object[] {
				GARSAREX.Localizer.GetLocalizedEnumString( GasType.Argon ),
				GARSAREX.Localizer.GetLocalizedEnumString( GasType.CARBON_DIOXIDE ),
				GARSAREX.Localizer.GetLocalizedEnumString( GasType.HELIUM ),
				GARSAREX.Localizer.GetLocalizedEnumString( GasType.CARBON_DIOXIDE_OTHER ),
				GARSAREX.Localizer.GetLocalizedEnumString( GasType.MIX_35 ),
				GARSAREX.Localizer.GetLocalizedEnumString( GasType.TRI_MIX_CO2 ),
			} );
			cb_Search2_GasType.Text = GARSAREX.Localizer.GetLocalizedEnumString( GasType.Argon );

			cb_Search3_WireSize.Items.Clear();
			cb_Search3_WireSize.Items.AddRange( new object[] {
				GARSAREX.Localizer.GetLocalizedEnumString( WireSize._023in ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireSize._030in ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireSize._035in ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireSize._404mm ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireSize._205mm ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireSize._480mm ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireSize._110mm ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireSize._351mm )
			} );
			cb_Search3_WireSize.Text = GARSAREX.Localizer.GetLocalizedEnumString( WireSize._023in );

			cb_Search4_WireType.Items.Clear();
			cb_Search4_WireType.Items.AddRange( new object[] {
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.FE ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.MIX_75 ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.AL ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.MIX_25 ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.MIX_MIG ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.COR_AR_75 ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.NI ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.SST ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.COR_AR_98 ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.COR_AR_C8 ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.COADED ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.CORED_LO_ALLOY ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.CORED_C8 ),
				GARSAREX.Localizer.GetLocalizedEnumString( WireType.SSM )
			} );
			cb_Search4_WireType.Text = GARSAREX.Localizer.GetLocalizedEnumString( WireType.FE );

			// anyBusClass is created by its field initializer, which runs before this constructor
			// body, so its limits can be copied here from the ranges the designer gave the up-down
			// controls.
			anyBusClass.pbNodeAddressLowLimit = ud_PB_Node_Addr.Minimum;
			anyBusClass.pbNodeAddressHighLimit = ud_PB_Node_Addr.Maximum;
			anyBusClass.deviceNetMacIdLowLimit = ud_DN_MacID.Minimum;
			anyBusClass.deviceNetMacIdHighLimit = ud_DN_MacID.Maximum;

			// Until Load counts the modules, a single read-only module name is shown and the
			// selector and blink button are hidden; in backup mode they are also disabled.
			btnBlinkLight.Enabled = comboModuleSelect.Enabled = !lookingAtBackup;
			btnBlinkLight.Visible = comboModuleSelect.Visible = lblModuleSelect.Visible = false;
			lblModule.Enabled = txtModule.Enabled = lblModule.Visible = txtModule.Visible = true;

			if( lookingAtBackup )
			{
				// A backup holds settings only, so the tabs that show live status, groups, jobs or
				// trace are dropped.
				tabControl1.TabPages.Remove( tabStatus );
				tabControl1.TabPages.Remove( tabGroups );
				tabControl1.TabPages.Remove( tabJobSetup );
				tabControl1.TabPages.Remove( tabJobSearch );
				tabControl1.TabPages.Remove( tabTrace );
				if( logger.IsDebugEnabled )
				{
					tabControl1.TabPages.Remove( tabDebug );
				}
			}
			else
			{
				// Live mode takes the units preference from the preferences form; the debug and
				// job search tabs are removed in this branch whatever the logging level.
				anyBusClass.userPreferenceIsMetric = PreferencesForm.UserPreferenceIsConvertToMetric;
				if( logger.IsDebugEnabled )
				{
					// With debug logging on, the Get Types button is shown and enabled.
					btn_Get_Types.Enabled = btn_Get_Types.Visible = true;
					tabControl1.TabPages.Remove( tabJobSearch );
				}
				tabControl1.TabPages.Remove( tabDebug );
				tabControl1.TabPages.Remove( tabJobSearch );
			}
		}

		private void AnyBusForm_Shown( object sender, EventArgs e )
		{
			// Shown runs after Load, so the module data gathered there is already present when the
			// list views are built.
			lbl_Info1_MacID.Text = string.Empty;
			MakeParamListBox();
		}

		private void AnyBusForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			// The question is only asked when a connection exists and an edit has set modified.
			// Answering Yes sets Tag to 0 and runs the Apply handler before the form closes; No
			// closes without applying.
			if( GARSAREXHelper.BLConnection.Connected && modified )
			{
				if( MessageBox.Show( this, Localizer.GetLocalizedUIString( "warning_NotApplied" ), Application.ProductName,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
				{
					Tag = 0;
					btnApply_Click( sender, e );
				}
			}
			// Board count and ArcLink addresses go back to their none values, 0 and -1, so
			// anyBusClass no longer carries addresses from this session.
			anyBusClass.numberOfArcLinkBoards = 0;
			anyBusClass.AnybusArcLinkAddress = -1;
			anyBusClass.phaseGeneratorArcLinkAddress = -1;
			lbl_Info4_AuxRsvd.Text = string.Empty;

			// ThreadTerminate is also read at the top of each UpdateAsync pass, which then
			// returns; Join blocks until the update thread has ended.
			if( updateThread != null )
			{
				ThreadTerminate = true;
				updateThread.Join();
				updateThread = null;
			}
		}

		private void AnyBusForm_Load( object sender, EventArgs e )
		{
			// Without a connection object nothing is read, and modified keeps its value because
			// the method returns before the reset at its end.
			if( GARSAREXHelper.BLConnection == null )
			{
				return;
			}

			moduleList.Clear();

			if( !lookingAtBackup )
			{
				arcLinkObjects = ReadHelpers.GetObjectList();

				// Object 0 counts as the first board; each further object with embedded object
				// number 0 adds one. Example: objects 0, 3 and 7 with embedded number 0 give
				// numberOfArcLinkBoards 3.
				anyBusClass.numberOfArcLinkBoards = 1;

				// -1 means the class was not found; for each class the first matching object ID
				// wins and later ones are ignored.
				int weldControllerObjectId = -1;
				int weldSequencerObjectId = -1;
				int wireControlObjectId = -1;
				int weldToolsObjectId = -1;
				// Every object's class is stored by position, but only objects with embedded
				// object number 0 are inspected further.
				for( var i = (byte) 0; i < arcLinkObjects.Length; i++ )
				{
					ObjectClass objClass = (ObjectClass) ReadGeneral.GetClassId( i );
					arcLinkObjectClasses[i] = objClass;
					if( ReadGeneral.GetEmbeddedObjectNumber( i ) == 0 )
					{
						if( i != (byte) 0 )
						{
							anyBusClass.numberOfArcLinkBoards++;
						}
						ReadGeneral.GetModuleModelName( i );
						ReadGeneral.GetHardwareVersion( i );
						switch( objClass )
						{
							default:
								break;
							case ObjectClass.WELD_CONTROLLER:
								if( weldControllerObjectId == -1 )
								{
									weldControllerObjectId = i;
								}

								break;
							case ObjectClass.WELD_SEQUENCER:
								if( weldSequencerObjectId == -1 )
								{
									weldSequencerObjectId = i;
								}

								break;
							case ObjectClass.WIRE_CONTROL:
								if( wireControlObjectId == -1 )
								{
									wireControlObjectId = i;
								}

								break;
							case ObjectClass.USER_INTERFACE:
							case ObjectClass.CHAT_SYSTEM:
							case ObjectClass.DATA_STORE:
								// The first user interface, chat or data store object whose units
								// attribute has type ENUM or POWERWAVE_UNITS supplies the metric
								// flag. Any other type, or an exception, leaves hasUIDevice false,
								// so the next such object is tried.
								if( !anyBusClass.hasUIDevice )
								{
									try
									{
										switch( ReadHelpers.GetAttributePropertyType( i, Attributes.UserInterface.FACTORY_PREFERENCE_POWERWAVE_UNITS ) )
										{
											case PropertyType.ENUM:
												anyBusClass.uiDeviceIsMetric = ReadUserInterface.IsDeviceMetric( i );
												anyBusClass.hasUIDevice = true;
												break;

											case PropertyType.POWERWAVE_UNITS:
												anyBusClass.uiDeviceIsMetric = ReadUserInterface.IsDeviceMetric( i );
												anyBusClass.hasUIDevice = true;
												break;
										}
									}
									catch( Exception )
									{ }
								}
								break;
							case ObjectClass.EMBEDDED_FIELDBUS_TOOLS:
								if( weldToolsObjectId == -1 )
								{
									weldToolsObjectId = i;
								}
								break;
							// Every Anybus object becomes a module; a read failure is logged and
							// the module is still added with whatever it read.
							case ObjectClass.ANYBUS:
								var anyBusModule = new AnyBusModuleClass();

								try
								{
									anyBusModule.ReadFromMachine( i );
								}
								catch( Exception ex )
								{
									ex.Log( TraceEventType.Error );
								}

								moduleList.Add( anyBusModule );
								break;
							case ObjectClass.PHASE_GENERATOR:
								// Only the first phase generator's ArcLink address is kept.
								if( anyBusClass.phaseGeneratorArcLinkAddress == -1 )
								{
									anyBusClass.phaseGeneratorArcLinkAddress = i;
								}
								break;
						}
					}
				}

				// All modules get the same controller, sequencer, wire drive and phase generator
				// IDs, which stay -1 when that class was not found.
				foreach( AnyBusModuleClass module in moduleList )
				{
					module.WeldControllerObjectId = weldControllerObjectId;
					module.WeldSequencerObjectId = weldSequencerObjectId;
					module.WireDriveObjectId = wireControlObjectId;
					module.PhaseGeneratorObjectId = anyBusClass.phaseGeneratorArcLinkAddress;
					var model = string.Empty;
					// The check repeats for each module until it is true: a weld controller model
					// name containing both AC and DC in any letter case, such as "ac/dc", marks
					// the machine as AC/DC.
					if( anyBusClass.usedwithACDC == false )
					{
						model = ReadGeneral.GetModuleModelName( module.WeldControllerObjectId );
						anyBusClass.usedwithACDC = model.ToUpper().Contains( "AC" ) && model.ToUpper().Contains( "DC" );
					}

					//this is the data we need for trending the wire feed speed on non-configurable jobs
					if( wireControlObjectId > -1 )
					{
						module.Group = ( int ) ReadGeneral.GetGroupAssignment( wireControlObjectId );

						// Group 1 reads the wire feed speed setpoint's high limit, low limit and
						// decimal from the wire drive object, each converted to UInt16.
						if( module.Group == 1 )
						{
							//we are in smartlink mode and need additional information
							module.WD_Set_WFS_HighLimit = System.Convert.ToUInt16( ReadHelpers.GetAttributeHighLimitProperty( wireControlObjectId, Attributes.WireDrive.WIRE_FEED_SPEED_SETPOINT ) );
							module.WD_Set_WFS_LowLimit = System.Convert.ToUInt16( ReadHelpers.GetAttributeLowLimitProperty( wireControlObjectId, Attributes.WireDrive.WIRE_FEED_SPEED_SETPOINT ) );
							module.WD_Set_WFS_Decimal = System.Convert.ToUInt16( ReadHelpers.GetAttributeDecimalProperty( wireControlObjectId, Attributes.WireDrive.WIRE_FEED_SPEED_SETPOINT ) );
						}
					}
				}


				// With no Anybus object the error is shown and Load returns early, so polling
				// never starts and the module controls stay as the constructor left them.
				if( moduleList.Count == 0 )
				{
					OnDisplayError( Localizer.GetLocalizedUIString( "error_noAnybus" ), string.Empty, SystemIcons.Exclamation );
					return;
				}

				// The combo holds one name per module in moduleList order, so its SelectedIndex
				// indexes moduleList directly, as UpdateAsync relies on.
				comboModuleSelect.Items.Clear();
				foreach( AnyBusModuleClass mod in moduleList )
				{
					comboModuleSelect.Items.Add( mod.ModuleName );
				}

				if( moduleList.Count > 0 )
				{
					txtModule.Text = moduleList[0].ModuleName;
				}

				if( comboModuleSelect.Items.Count > 0 )
				{
					comboModuleSelect.SelectedIndex = 0;
					// The selector and blink button show only with two or more modules; with one
					// module the read-only text box shows its name instead.
					var enableModSel = moduleList.Count > 1;
					lblModuleSelect.Enabled = btnBlinkLight.Enabled = comboModuleSelect.Enabled = enableModSel;
					lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Visible = enableModSel;
					lblModule.Enabled = txtModule.Enabled = !enableModSel;
					lblModule.Visible = txtModule.Visible = !enableModSel;

					// The wait cursor covers the weld procedure read. Each exception type is
					// passed to a handler and not rethrown, so a failed read still reaches the
					// cursor reset below.
					OnSetCursor( Cursors.WaitCursor );
					try
					{
						weldModeData.Clear();

						// weldModeData is cleared first, so entries from an earlier Load are not
						// kept alongside the new ones.
						foreach( var data in weldModeListClass.GetWeldProcedureData( 1, false, false, PreferencesForm.UserPreferenceIsConvertToMetric ) )
						{
							weldModeData.Add( data );
						}
					}
					catch( GARSAREX.ServerException sex )
					{
						OnServerException( sex );
					}
					catch( GARSAREX.ArcLinkError ex )
					{
						OnArclinkError( ex );
					}
					catch( Exception ex )
					{
						OnException( ex );
					}
					OnSetCursor( Cursors.Default );

					if( !weldModeListClass.SupportsCategories )
					{
						// ColumnHeader.Index is -1 once the column is no longer in a list view, so
						// this check stops a removed, disposed column from being removed again.
						if( ch_JobWeldMode_procWaveform != null && ch_JobWeldMode_procWaveform.Index > -1 )
						{
							lv_Jobs_List.Columns.Remove( ch_JobWeldMode_procWaveform );
							ch_JobWeldMode_procWaveform.Dispose();
						}
					}

					if( !weldModeListClass.SupportsProcessName )
					{
						if( ch_JobWeldMode_procName != null && ch_JobWeldMode_procName.Index > -1 )
						{
							lv_Jobs_List.Columns.Remove( ch_JobWeldMode_procName );
							ch_JobWeldMode_procName.Dispose();
						}
					}

					// The selection handler is run once by hand, with a null sender, for the
					// module at index 0.
					combModuleSelect_SelectedIndexChanged( null, new EventArgs() );
				}
				else
				{
					lblModuleSelect.Enabled = btnBlinkLight.Enabled = comboModuleSelect.Enabled = false;
					lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Visible = true;
					lblModule.Enabled = txtModule.Enabled = false;
					lblModule.Visible = txtModule.Visible = false;
					tabControl1.Enabled = false;
					btnApply.Enabled = false;
					anyBusClass.AnybusArcLinkAddress = -1;
				}

				// Polling starts with a fresh token; UpdateAsync is not awaited, so Load goes on
				// as soon as the loop reaches its first await.
				tokenSource = new CancellationTokenSource();
				UpdateAsync( tokenSource.Token );
			}
			else
			{
				// Backup mode disables module selection, tabs and Apply, then fills the PROFIBUS
				// node address and configuration and the DeviceNet controls by calling the Get
				// button handlers directly.
				lblModuleSelect.Enabled = btnBlinkLight.Enabled = comboModuleSelect.Enabled = false;
				lblModuleSelect.Visible = btnBlinkLight.Visible = comboModuleSelect.Visible = true;
				lblModule.Enabled = txtModule.Enabled = false;
				lblModule.Visible = txtModule.Visible = false;
				tabControl1.Enabled = false;
				btnApply.Enabled = false;
				anyBusClass.AnybusArcLinkAddress = -1;

				btn_Configuration_Get_Click( sender, e );//PB
				btn_PB_Get_Node_Addr_Click( sender, e );
				btn_DN_Get_Click( sender, e );//DN
			}
			// Clearing modified last means whatever Load put into the controls does not count as
			// an unapplied edit when FormClosing checks it.
			modified = false;
		}

		/// <summary>
		/// Polls about every 200 ms until the token is cancelled or ThreadTerminate is set. It is
		/// started from Load on the UI thread and never awaited, so its continuations resume
		/// through the Windows Forms synchronization context and the control reads and writes here
		/// run on the UI thread.
		/// </summary>
		private async void UpdateAsync( CancellationToken token )
		{
			// anybus keeps the last selected module across passes, so a pass with no selection
			// reuses it.
			AnyBusModuleClass anybus = null;
			uint numTraceRecs = 0;

			while( !token.IsCancellationRequested )
			{

				if( ThreadTerminate )
				{
					return;
				}
				try
				{
					// The selected module's object ID becomes the shared Anybus address; a pass
					// with address 0 or -1 does nothing but wait.
					if( moduleList.Count > 0 && comboModuleSelect.SelectedIndex != -1 )
					{
						anybus = moduleList[comboModuleSelect.SelectedIndex];
						anyBusClass.AnybusArcLinkAddress = anybus.AnybusObjectId;
					}

					var currentTab = tabControl1.SelectedTab;
					if( anybus != null && currentTab != null && anyBusClass.AnybusArcLinkAddress > 0 )
					{
						if( currentTab == tabStatus )
						{
							GetStatusAttribute( anybus );
						}

						// On the trace tab the number of trace records is read; an ArcLink error
						// counts as 0, which disables Read Trace below.
						if( currentTab == tabTrace )
						{
							GetStatusAttribute3( anybus );

							try
							{
								numTraceRecs = System.Convert.ToUInt32( ReadAnyBus.GetTraceNumRecs( anybus.AnybusObjectId ) );
							}
							catch( ArcLinkError )
							{
								numTraceRecs = 0;
							}
						}
						else
						{
							// read a dummy attribute to keep the Comms Active light on
							// do this on set intervals apart from the status check above
							keepAliveTimer++;
							// The counter rises once per pass not on the trace tab, so object 0's
							// class ID is read after 100 such passes, at least 100 × 200 ms = 20
							// seconds apart.
							if( keepAliveTimer >= 100 )
							{
								keepAliveTimer = 0;
								if( GARSAREXHelper.BLConnection != null )
								{
									var tmp = ReadGeneral.GetClassId( 0 );
								}
							}
						}

						if( currentTab != tabTrace )
						{
							// readTraceItems is set back to true on every pass made while the
							// trace tab is not selected.
							readTraceItems = true;
						}

						if( currentTab == tabStatus )
						{
							DisplayStatusAttribute( anybus );
						}

						if( currentTab == tabTrace )
						{
							DisplayStatusAttribute3( anybus );
							// Example: 0 records disables the button, while 12 records enables it.
							btnReadTrace.Enabled = ( numTraceRecs == 0 ) ? false : true;
						}
					}
				}
				catch( TaskCanceledException )
				{ }
				catch( Exception ex )
				{
					// Other errors go to OnThreadException and the loop carries on with its next
					// pass.
					OnThreadException( ex );
				}
				finally
				{
					try
					{
						// The delay sits in finally, so a failed pass still waits before the next
						// one. Cancelling the token ends the delay early with an exception that is
						// swallowed, and the while test then exits.
						await Task.Delay( 200, token );
					}
					catch
					{ }
				}

			}
		}
		#endregion constructor / events

		/// <summary>
		/// Order matters: anyBusClass builds each item table before the matching list view copies
		/// from it, and columns are sized after their rows exist.
		/// </summary>
		private void MakeParamListBox()
		{
			//LIST TAB
			anyBusClass.CreateJobSettingsItemsList(); //sets all required info for ListView jobSettingsItems
			anyBusClass.CreateJobSetupInfoList();

			CreateJobListItems(); //adds the settings to Job List

			ch_Parameter.AutoResize( ColumnHeaderAutoResizeStyle.ColumnContent );
			ch_Value.AutoResize( ColumnHeaderAutoResizeStyle.HeaderSize );

			CreateTraceListItems();

			ch_Number.AutoResize( ColumnHeaderAutoResizeStyle.HeaderSize );
			ch_Time.AutoResize( ColumnHeaderAutoResizeStyle.None );
			ch_Type.AutoResize( ColumnHeaderAutoResizeStyle.None );
			ch_Data.AutoResize( ColumnHeaderAutoResizeStyle.HeaderSize );

			CreateJobsList();

			ResizeJobsGrid();

			CreateJobsInGroupsList();

			ch_GroupNumber.AutoResize( ColumnHeaderAutoResizeStyle.ColumnContent );
			ch_GroupName.AutoResize( ColumnHeaderAutoResizeStyle.HeaderSize );
			ch_JobsInGroup.AutoResize( ColumnHeaderAutoResizeStyle.HeaderSize );

			anyBusClass.SetupUserLimitsGrid();
			PopulateUserLimitsGrid();
		}

		/// <summary>
		/// Copies the first 90 job setting items into the parameters list, so jobSettingsItems
		/// needs at least 90 entries.
		/// </summary>
		private void CreateJobListItems()
		{
			lv_Parameters_List.Items.Clear();

			for( int ii = 0; ii < 90; ii++ )
			{
				var lvItem = new ListViewItem();
				// A new ListViewItem starts with one empty sub-item; adding the two copies and
				// removing index 0 leaves the name in column 0 and the value in column 1.
				lvItem.SubItems.AddRange( new[] { new ListViewItem.ListViewSubItem( lvItem, anyBusClass.jobSettingsItems[ii].SubItems[0] ),
											new ListViewItem.ListViewSubItem( lvItem, anyBusClass.jobSettingsItems[ii].SubItems[1] ) } );
				lvItem.SubItems.RemoveAt( 0 );
				lv_Parameters_List.Items.Add( lvItem );

				// A null color name keeps the default window text color.
				lv_Parameters_List.Items[ii].ForeColor = anyBusClass.jobSettingsItems[ii].ForeColor[0] == null ? SystemColors.WindowText : Color.FromName( anyBusClass.jobSettingsItems[ii].ForeColor[0] ); // this allows us to change the items forecolor

				// Sub-item back colors only take effect when the item's own style is not applied
				// to its sub-items.
				lv_Parameters_List.Items[ii].UseItemStyleForSubItems = false;
				//set the zebra striping for lvJobSettings
				if( ii % 2 == 0 )
				{
					// Even rows (0, 2, 4, …) get WhiteSmoke and odd rows the window color.
					lv_Parameters_List.Items[ii].SubItems[0].BackColor = lv_Parameters_List.Items[ii].SubItems[1].BackColor = Color.WhiteSmoke;
				}
				else
				{
					lv_Parameters_List.Items[ii].SubItems[0].BackColor = lv_Parameters_List.Items[ii].SubItems[1].BackColor = SystemColors.Window;
				}
			}
		}

		/// <summary>
		/// Appends one row per user limit, five columns each, to whatever lv_ULimits already holds;
		/// only the first two columns get the stripe colors.
		/// </summary>
		private void PopulateUserLimitsGrid()
		{
			lv_ULimits.BeginUpdate();
			for( int ii = 0; ii < anyBusClass.userLimitItems.Length; ii++ )
			{
				var lvItem = new ListViewItem();
				lvItem.SubItems.AddRange( new[] { new ListViewItem.ListViewSubItem( lvItem, anyBusClass.userLimitItems[ii].SubItems[0] ),
											new ListViewItem.ListViewSubItem( lvItem, anyBusClass.userLimitItems[ii].SubItems[1] ),
											new ListViewItem.ListViewSubItem( lvItem, anyBusClass.userLimitItems[ii].SubItems[2] ),
											new ListViewItem.ListViewSubItem( lvItem, anyBusClass.userLimitItems[ii].SubItems[3] ),
											new ListViewItem.ListViewSubItem( lvItem, anyBusClass.userLimitItems[ii].SubItems[4] ) } );
				lvItem.SubItems.RemoveAt( 0 );
				lv_ULimits.Items.Add( lvItem );

				lv_ULimits.Items[ii].Text = anyBusClass.userLimitItems[ii].SubItems[0];

				//set the zebra striping for lv_ULimits
				if( ii % 2 == 0 )
				{
					lv_ULimits.Items[ii].SubItems[0].BackColor = lv_ULimits.Items[ii].SubItems[1].BackColor = Color.WhiteSmoke;
				}
				else
				{
					lv_ULimits.Items[ii].SubItems[0].BackColor = lv_ULimits.Items[ii].SubItems[1].BackColor = SystemColors.Window;
				}
			}
			lv_ULimits.EndUpdate();
		}

		/// <summary>
		/// Builds the trace table in anyBusClass, then copies its first 4000 records, four columns
		/// each, into lv_Trace.
		/// </summary>
		private void CreateTraceListItems()
		{
			anyBusClass.CreateTraceItemsList();

			lv_Trace.Items.Clear();
			// One layout pass for all the rows, not one a row.
			lv_Trace.BeginUpdate();

			for( int ii = 0; ii < 4000; ii++ )
			{
				var lvItem = new ListViewItem();
				lvItem.SubItems.AddRange( new[] { new ListViewItem.ListViewSubItem( lvItem, anyBusClass.traceRecordItems[ii].SubItems[0] ),
											new ListViewItem.ListViewSubItem( lvItem, anyBusClass.traceRecordItems[ii].SubItems[1] ),
											new ListViewItem.ListViewSubItem( lvItem, anyBusClass.traceRecordItems[ii].SubItems[2] ),
											new ListViewItem.ListViewSubItem( lvItem, anyBusClass.traceRecordItems[ii].SubItems[3] ) } );
				lvItem.SubItems.RemoveAt( 0 );
				lv_Trace.Items.Add( lvItem );

				lv_Trace.Items[ii].Text = anyBusClass.traceRecordItems[ii].SubItems[0];
				lv_Trace.Items[ii].ForeColor = anyBusClass.traceRecordItems[ii].ForeColor[0] == null ? SystemColors.WindowText : Color.FromName( anyBusClass.traceRecordItems[ii].ForeColor[0] ); // this allows us to change the items forecolor

				lv_Trace.Items[ii].UseItemStyleForSubItems = false;
				//set the zebra striping for lvTrace
				if( ii % 2 == 0 )
				{
					lv_Trace.Items[ii].SubItems[0].BackColor = lv_Trace.Items[ii].SubItems[1].BackColor = lv_Trace.Items[ii].SubItems[2].BackColor = lv_Trace.Items[ii].SubItems[3].BackColor = Color.WhiteSmoke;
				}
				else
				{
					lv_Trace.Items[ii].SubItems[0].BackColor = lv_Trace.Items[ii].SubItems[1].BackColor = lv_Trace.Items[ii].SubItems[2].BackColor = lv_Trace.Items[ii].SubItems[3].BackColor = SystemColors.Window;
				}
			}
			lv_Trace.EndUpdate();
		}

		/// <summary>
		/// Fills 1000 job rows with only the first column's text and stripes the whole row, since
		/// sub-item styles are not separated here.
		/// </summary>
		private void CreateJobsList()
		{
			anyBusClass.CreateJobsList();

			lv_Jobs_List.BeginUpdate();
			for( int ii = 0; ii < 1000; ii++ )
			{
				lv_Jobs_List.Items.Add( new ListViewItem() );
				lv_Jobs_List.Items[ii].Text = anyBusClass.JobItems[ii].SubItems[0];
				lv_Jobs_List.Items[ii].ForeColor = anyBusClass.JobItems[ii].ForeColor[0] == null ? SystemColors.WindowText : Color.FromName( anyBusClass.JobItems[ii].ForeColor[0] ); // this allows us to change the items forecolor
				lv_Jobs_List.Items[ii].BackColor = ( ii % 2 == 0 ) ? Color.WhiteSmoke : SystemColors.Window;
			}
			lv_Jobs_List.EndUpdate();
		}

		#region fields

		/// <summary>
		/// Holds the state this form shares with its other parts: address limits, ArcLink
		/// addresses, board count, unit flags and the item tables behind the list views.
		/// </summary>
		private readonly AnyBusClass anyBusClass = new AnyBusClass();
		/// <summary>
		/// Filled by Load from the weld mode list and cleared before each fill.
		/// </summary>
		private readonly List<WeldModeData> weldModeData = new List<WeldModeData>();

		// ReSharper disable once InconsistentNaming
		private readonly Form_Input inputForm = new Form_Input( inputFormData );
		/// <summary>
		/// Class of each ArcLink object, indexed by its position in the object list that Load
		/// walks; there are 128 slots.
		/// </summary>
		private readonly ObjectClass[] arcLinkObjectClasses = new ObjectClass[128];
		/// <summary>
		/// Its debug level decides, in the constructor, which tabs and buttons appear.
		/// </summary>
		private readonly Logger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Set to true by UpdateAsync whenever the trace tab is not selected.
		/// </summary>
		bool readTraceItems = true;

		#endregion fields
	}
}
