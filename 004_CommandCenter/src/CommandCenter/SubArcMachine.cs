/*
 * Represents one welding machine reached through a GARSAREX_Connection, along with any slave
 * machines listed under it in XML. FromXml loads the address and the slave tree. Once cnx is
 * assigned, RealizeObjects finds the device objects, picks between the legacy arc-object layout
 * and the newer sequencer/controller layout, and builds the control variables, so it must run
 * before any other device call. UpdateModeInfo refreshes mode-dependent info and display scaling,
 * and UpdateData is the periodic poll that fills amps, volts, wfs and the fault flags. Most device
 * calls choose their object and attribute through oldSystem, and
 * SaveXmlSettings/RestoreXmlSettings move the weld mode and per-state sequencer values to and from
 * a SubArcSettings record.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Threading;
using System.Runtime.InteropServices; //DLL
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using Attributes = GARSAREX.ArcLink.Attributes;
using ArcLink = GARSAREX.ArcLink;

namespace CommandCenter
{
	/// <summary>
	/// Instances form a tree: each node keeps its own connection, object handles and live readings,
	/// and owns its slaves list.
	/// </summary>
	public class SubArcMachine
	{
		/// <summary>
		/// Used by every device call; nothing here creates it, so it must be assigned before
		/// RealizeObjects, and the finalizer disconnects it.
		/// </summary>
		public GARSAREX_Connection cnx;
		/// <summary>
		/// Filled only by FromXml from child "slave" elements; each slave is a full SubArcMachine
		/// sharing the same parent form.
		/// </summary>
		public List<SubArcMachine> slaves;
		/// <summary>
		/// Procedure data for each mode the device reports, rebuilt by UpdateModeList;
		/// UpdateModeInfo falls back to its first entry, so it must not be empty by then.
		/// </summary>
		public List<WeldProcedureData> weldModeInfo;
		/// <summary>
		/// The weldModeInfo entry whose modeNumber equals weldMode, or the first entry when none
		/// matches.
		/// </summary>
		public WeldProcedureData currentWeldMode;

		public Form1					myParent = null;
		public ArcControlForm			myControlForm;
		public SetpointsForm			mySetpointForm;
		public BalanceForm				myBalanceForm;
		public StatusForm				myStatusForm;

		public int arcNumber;			//read from the arc object on legacy systems
		public int referencePhase;		//read from the arc object on legacy systems
		public string IPAddress = "0.0.0.0";

		/// <summary>
		/// Object handles filled by RealizeObjects; -1 means no object of that class was found, and
		/// UpdateData skips alarm reads for those.
		/// </summary>
		public int objWS = -1;			//weld sequencer; type = WeldSequencer
		public int objWC = -1;			//weld controller; type = WeldController
		public int objWD = -1;			//wire drive; type = WireDrive
		public int objPG = -1;			//Profibus card
		public int objTR = -1;			//Trigger card
		public int objDN = -1;			//DeviceNET card

		/// <summary>
		/// No initializer: these stay 0 until RealizeObjects sets them to -1 or to a found object.
		/// </summary>
		public int objAO;				//for legacy systems
		public int objEN;				//Ethernet card
		/// <summary>
		/// Ethernet cards after the first accepted one, in search order; cards whose IP string
		/// contains DNGEN go into neither objEN nor this list.
		/// </summary>
		public List<int> slaveEnObjects;	//additional ethernet cards

		public SubArcWorkpoint Workpoint;
		public ControlVariable Trim;
		public ControlVariable WaveControl1;
		public ControlVariable WaveControl2;
		public ControlVariable WaveControl3;
		public ControlVariable WaveControl4;
		public ControlVariable SetWireFeedSpeed;

		/// <summary>
		/// Sequencer attribute numbers resolved through cross references by
		/// ModeStateInitializeInfo; only set on new systems, so they stay 0 on legacy ones.
		/// </summary>
		public ushort modeAttr;
		public ushort stateTimerAttr;
		public ushort stateTimerEnableAttr;
		public ushort stateEnableAttr;

		/// <summary>
		/// True selects arc-object attributes and false selects sequencer, controller and
		/// wire-drive attributes in most device calls; decided by RealizeObjects.
		/// </summary>
		public bool oldSystem = false;
		public bool deviceNetConnected;
		public bool refreshCrossReferenceInfo = false;
		public bool refreshControlVariableInfo = false;
		public bool ready = true;
		/// <summary>
		/// Scaled readings written by UpdateData: raw values divided by the power of ten chosen by
		/// the matching decimal-place count.
		/// </summary>
		public double amps;										//weld current
		public double volts;										//weld voltage
		public double wfs;										//wire feed speed
		public ushort arcStatus;									//weldController.arcStatus
		public ushort weldMode;									//sequencer.weldMode
		public bool touchSenseCommand;							//weldController.touchSenseCommand
		public bool faulted;
		/// <summary>
		/// UpdateData only ever clears this; while true on a new system it cancels the
		/// Resetting-state fault but not the timer value 13 fault.
		/// </summary>
		public bool artificialFaultReset;

		/// <summary>
		/// Mask passed to every fan-out read and write here, so save and restore cover the same set
		/// of states.
		/// </summary>
		private const WeldSeqStateMask AllStates = (WeldSeqStateMask)0x3FFF;

		/// <summary>
		/// Creates the lists up front so FromXml, RealizeObjects and UpdateModeList can Clear and
		/// Add without null checks; the connection is left unset.
		/// </summary>
		public SubArcMachine(Form1 myParent)   // constructor
		{
			this.myParent = myParent;
			this.slaves = new List<SubArcMachine>();
			this.slaveEnObjects = new List<int>();
			this.weldModeInfo = new List<WeldProcedureData>();
		}
		/// <summary>
		/// Finalizer: disconnects a connection still held; it runs on the garbage collector's
		/// finalizer thread at an unpredictable time.
		/// </summary>
		~SubArcMachine()
		{
			if (this.cnx != null)
			{
				this.cnx.Disconnect(false);
				this.cnx = null;
			}
		}

		/// <summary>
		/// Each "slave" child becomes a new SubArcMachine parsed recursively, so slaves can nest;
		/// an "ip" child sets IPAddress, and any other child is ignored.
		/// </summary>
		public void FromXml(XmlNode node)
		{
			// Cleared first so loading twice does not duplicate slaves; IPAddress is not reset, so
			// a node without "ip" keeps the previous or default address.
			this.slaves.Clear();

			foreach (XmlNode node2 in node.ChildNodes)
			{
				if (node2.Name == "slave")
				{
					SubArcMachine slave = new SubArcMachine(this.myParent);
					slave.FromXml(node2);
					this.slaves.Add(slave);
				}
				else if (node2.Name == "ip") this.IPAddress = node2.InnerText;
			}
		}
		/// <summary>
		/// Throws ApplicationException when a required object is missing or an object reports a
		/// bootstrap sentinel class; otherwise leaves the handles, layout flag, mode list and
		/// control variables ready for UpdateModeInfo and UpdateData.
		/// </summary>
		public void RealizeObjects()
		{
			int[] objects = this.cnx.SearchObjects();

			//init weld equipment values
			this.objWS = -1;
			this.objWC = -1;
			this.objWD = -1;
			this.objPG = -1;
			this.objTR = -1;
			this.objEN = -1;
			this.objAO = -1;

			this.oldSystem = true;		//assume a legacy system

			this.slaveEnObjects.Clear();
			//use first matching type
			for (int i = 0; i < objects.Length; i++)
			{
				// Each object's class is read once; for most classes a later object of the same
				// class is ignored because the handle is only taken while still -1.
				ObjectClass objClass = (ObjectClass)this.cnx.ReadShortAttribute(objects[i], Attributes.General.OBJECT_CLASS);
				if (objClass == ObjectClass.WeldSequencer)
				{
					if (this.objWS == -1) this.objWS = objects[i];
				}
				else if (objClass == ObjectClass.WeldController)
				{
					if (this.objWC == -1) this.objWC = objects[i];
				}
				else if (objClass == ObjectClass.Profibus)
				{
					if (this.objPG == -1) this.objPG = objects[i];
				}
				else if (objClass == ObjectClass.DeviceNet)
				{
					if (this.objDN == -1) this.objDN = objects[i];
				}
				else if (objClass == ObjectClass.TriggerCard)
				{
					if (this.objTR == -1) this.objTR = objects[i];
				}
				else if (objClass == ObjectClass.WireDrive)
				{
					// Only the wire drive whose instance byte is 0 qualifies, so a drive with any
					// other instance never becomes objWD, even if it is the only one.
					if (this.cnx.ReadByteAttribute(objects[i], Attributes.General.INSTANCE) == 0)
						if (this.objWD == -1) this.objWD = objects[i];
				}
				else if (objClass == ObjectClass.ArcObject)
				{
					if (this.objAO == -1) this.objAO = objects[i];
				}
				else if (objClass == ObjectClass.EthernetCard)
				{
					// This local shadows the IPAddress field; only the card's configured address
					// is examined.
					string IPAddress = this.cnx.ReadStringAttribute(objects[i], Attributes.General.CONFIG_IP_ADDR);
					if (this.objEN == -1)
					{
						// The first card without DNGEN in its address becomes objEN, and later
						// ones go to slaveEnObjects.
						if(!IPAddress.Contains("DNGEN") == true)
							this.objEN = objects[i];
					}
					else
					{
						if(!IPAddress.Contains("DNGEN") == true)
							this.slaveEnObjects.Add(objects[i]);
					}

				}
				else if (objClass == unchecked((ObjectClass)~0))
				{
					// These complemented class values (~0 for the master, ~1, ~2 and ~3 for
					// slaves) abort discovery with a bootstrap error naming the connection
					// address.
					throw new ApplicationException(
						String.Format(Resources.Strings.error_BootstrapMaster, this.cnx.Address));
				}
				else if (objClass == unchecked((ObjectClass)~1))
				{
					throw new ApplicationException(
						String.Format(Resources.Strings.error_BootstrapSlave, this.cnx.Address));
				}
				else if (objClass == unchecked((ObjectClass)~3))
				{
					throw new ApplicationException(
						String.Format(Resources.Strings.error_BootstrapSlave, this.cnx.Address));
				}
				else if (objClass == unchecked((ObjectClass)~2))
				{
					throw new ApplicationException(
						String.Format(Resources.Strings.error_BootstrapSlave, this.cnx.Address));
				}
			}

			// Sequencer and controller are required on both layouts, so their absence throws
			// before any layout-specific check.
			if (this.objWS == -1)
				throw new ApplicationException(String.Format(Resources.Strings.error_objNotFound, Localizer.GetLocalizedEnumString(ObjectClass.WeldSequencer)));
			if (this.objWC == -1)
				throw new ApplicationException(String.Format(Resources.Strings.error_objNotFound, Localizer.GetLocalizedEnumString(ObjectClass.WeldController)));
			string prodNum = this.cnx.ReadStringAttribute(this.objWS, Attributes.General.PRODUCT_NUMBER);

			// Only a NewSystem report from the weld controller clears the legacy assumption; any
			// other result keeps oldSystem true.
			if( this.cnx.GetArchitecture(this.objWC) == ArcLink.PowerWaveArchitecture.NewSystem)
			{
				oldSystem = false;
			}

			// Legacy layouts need the arc object and new ones need the wire drive; the other
			// object is optional in each case.
			if(oldSystem == true)
			{
				if( this.objAO == -1 )
				{
					throw new ApplicationException(String.Format(Resources.Strings.error_objNotFound, Localizer.GetLocalizedEnumString(ObjectClass.ArcObject)));
				}
			}
			else
			{
				if( this.objWD == -1 )
				{
					throw new ApplicationException(String.Format(Resources.Strings.error_objNotFound, Localizer.GetLocalizedEnumString(ObjectClass.WireDrive)));
				}
			}

			// Counts as connected when either transmit-idle byte reads 3 or more; with no
			// DeviceNet object the flag stays false.
			this.deviceNetConnected = false;
			if(this.objDN != -1)
			{
				if(cnx.ReadByteAttribute(this.objDN, Attributes.DeviceNet.TRANSMIT_IDLE_DATA1) >= 3 || cnx.ReadByteAttribute(this.objDN, Attributes.DeviceNet.TRANSMIT_IDLE_DATA2) >= 3)
					deviceNetConnected = true;
			}

			// Built here, before any control variable exists, using the layout flag just decided.
			UpdateModeList();

			//set weldsequencer settings before ControlVariables are initialized
			this.cnx.WriteBooleanAttribute(objWS, Attributes.WeldSequencer.GAS_ENABLE, true);

			// Legacy variables bind to arc-object attributes and new ones to the weld controller's
			// FP_ attributes; each fan-out mask is assigned right after construction.
			this.Workpoint=new SubArcWorkpoint(this, this.oldSystem);
			this.Trim=new ControlVariable(this, this.oldSystem, (this.oldSystem)? this.objAO :this.objWC,
										(this.oldSystem)? (object)Attributes.ArcObject.TRIM : (object)Attributes.WeldController.FP_TRIM,
										WeldSeqState.Static, true);
			this.Trim.myFanOut = (WeldSeqStateMask)0x0060;
			this.WaveControl1=new ControlVariable(this, this.oldSystem, (this.oldSystem)? this.objAO: this.objWC,
										(this.oldSystem)? (object)Attributes.ArcObject.WAVE_CONTROL_1 : (object)Attributes.WeldController.FP_WAVE_CONTROL_1,
										WeldSeqState.Static, true);
			this.WaveControl1.myFanOut = (WeldSeqStateMask)0x1460;
			this.WaveControl2=new ControlVariable(this, this.oldSystem, (this.oldSystem)? this.objAO: this.objWC,
										(this.oldSystem)? (object)Attributes.ArcObject.WAVE_CONTROL_2 : (object)Attributes.WeldController.FP_WAVE_CONTROL_2,
										WeldSeqState.Static, true);
			this.WaveControl2.myFanOut = (WeldSeqStateMask)0x1760;
			this.WaveControl3=new ControlVariable(this, this.oldSystem, (this.oldSystem)? this.objAO: this.objWC,
										(this.oldSystem)? (object)Attributes.ArcObject.WAVE_CONTROL_3 : (object)Attributes.WeldController.FP_WAVE_CONTROL_3,
										WeldSeqState.Static, true);
			this.WaveControl3.myFanOut = (WeldSeqStateMask)0x1778;
			this.WaveControl4=new ControlVariable(this, this.oldSystem, (this.oldSystem)? this.objAO: this.objWC,
										(this.oldSystem)? (object)Attributes.ArcObject.WAVE_CONTROL_4 : (object)Attributes.WeldController.FP_WAVE_CONTROL_4,
										WeldSeqState.Static, true);
			this.WaveControl4.myFanOut = (WeldSeqStateMask)0x1778;
			// Created only when a wire drive was found, even on legacy systems where it binds to
			// the arc object; while null, the cold inch methods do nothing and save/restore skip
			// it.
			if (this.oldSystem)
			{
				if (this.objWD != -1)
				{
					this.SetWireFeedSpeed=new ControlVariable(this, this.oldSystem, this.objAO,
						Attributes.ArcObject.SET_WIRE_FEED_SPEED, WeldSeqState.Static, false);
					this.SetWireFeedSpeed.myFanOut = (WeldSeqStateMask)0x0060;
				}
			}
			else
			{
				if (this.objWD != -1)
				{
					this.SetWireFeedSpeed=new ControlVariable(this, this.oldSystem, this.objWD,
						Attributes.WireDrive.SET_WIRE_FEED_SPEED, WeldSeqState.Static, false);
					this.SetWireFeedSpeed.myFanOut = (WeldSeqStateMask)0x0060;
				}
			}

			// New systems resolve the cross-referenced sequencer attributes instead, so arcNumber
			// and referencePhase keep their previous values there.
			if (this.oldSystem)
			{
				this.arcNumber = this.cnx.ReadByteAttribute(this.objAO, Attributes.ArcObject.ARC_NUMBER_MSG);
				this.referencePhase = this.cnx.ReadByteAttribute(this.objAO, Attributes.ArcObject.REFERENCE_PHASE_MSG);
			}
			else
			{
				this.ModeStateInitializeInfo();
			}
		}	//end of RealizeObjects

		/// <summary>
		/// The weld mode reference targets the weld controller's instance and the three state
		/// references target the sequencer's own instance; needs objWS and objWC to be set first.
		/// </summary>
		public void ModeStateInitializeInfo()
		{
			// read the cross reference pointers for the mode attributes
			this.modeAttr = this.cnx.GetCrossRefAttribute(this.objWS, Attributes.WeldController.WELD_MODE_XREF, ObjectClass.WeldController, (byte)0, cnx.ReadByteAttribute(this.objWC, Attributes.General.INSTANCE), (byte) 0);
			byte seqInstance = this.cnx.ReadByteAttribute(this.objWS, Attributes.General.INSTANCE);
			this.stateTimerAttr = this.cnx.GetCrossRefAttribute(this.objWS, Attributes.WeldSequencer.STATE_TIMER_XREF, ObjectClass.WeldSequencer, (byte) 0, seqInstance, (byte) 0);
			this.stateTimerEnableAttr = this.cnx.GetCrossRefAttribute(this.objWS, Attributes.WeldSequencer.STATE_TIMER_ENABLE_XREF, ObjectClass.WeldSequencer, (byte) 0, seqInstance, (byte) 0);
			this.stateEnableAttr = this.cnx.GetCrossRefAttribute(this.objWS, Attributes.WeldSequencer.STATE_ENABLE_XREF, ObjectClass.WeldSequencer, (byte) 0, seqInstance, (byte) 0);
		}	//end of ModeStateInitializeInfo
		/// <summary>
		/// Asks the arc object (legacy) or weld controller (new) for its mode numbers and replaces
		/// weldModeInfo with one procedure record per mode, in the order returned.
		/// </summary>
		public void UpdateModeList()
		{
			List<ushort> wm = this.cnx.SearchWeldModes(this.oldSystem? this.objAO : this.objWC);

			//build weldModeInfo
			weldModeInfo.Clear();
			foreach (ushort item in wm)
			{
				weldModeInfo.Add(this.cnx.GetWeldProcedureData(this.oldSystem? this.objAO : this.objWC, item));
			}
		}	//end of UpdateModeList()

		/// <summary>
		/// Indexes into Functions.powersOfTen used by UpdateData; they start at 0, and on new
		/// systems without a wire drive wfsDecimalPlaces is never changed.
		/// </summary>
		private int ampsDecimalPlaces, voltsDecimalPlaces, wfsDecimalPlaces;
		/// <summary>
		/// SetWeldMode calls this after each change; it needs RealizeObjects to have built the
		/// workpoint and control variables first.
		/// </summary>
		public void UpdateModeInfo()
		{
			// Makes the mode read below come from the device rather than from a value cached
			// before a mode change.
			this.cnx.ClearAttributeCache();
			//Read the objects required to know the mode
			this.weldMode = this.cnx.ReadShortAttribute(this.oldSystem? this.objAO: this.objWS,
																this.oldSystem? (ushort)Attributes.ArcObject.WELD_MODE : this.modeAttr);

			//now update the currentWeldMode variable
			this.currentWeldMode = weldModeInfo.Find((WeldProcedureData d) => d.modeNumber == this.weldMode);
			if (this.currentWeldMode == null)
				this.currentWeldMode = weldModeInfo[0];

			this.Workpoint.UpdateInfo();
			this.Trim.UpdateInfo();
			this.WaveControl1.UpdateInfo();
			this.WaveControl2.UpdateInfo();
			this.WaveControl3.UpdateInfo();
			this.WaveControl4.UpdateInfo();
			if (this.SetWireFeedSpeed != null) this.SetWireFeedSpeed.UpdateInfo();

			//update number of decimal places displayed
			if (this.oldSystem)
			{
				this.ampsDecimalPlaces = this.cnx.ReadAttributeDecimal(this.objAO, Attributes.ArcObject.ACTUAL_AMPS, false);
				this.voltsDecimalPlaces = this.cnx.ReadAttributeDecimal(this.objAO, Attributes.ArcObject.ACTUAL_VOLTS, false);
				this.wfsDecimalPlaces = this.cnx.ReadAttributeDecimal(this.objAO, Attributes.ArcObject.ACTUAL_WIRE_FEED_SPEED, false);
			}
			else
			{
				this.ampsDecimalPlaces = this.cnx.ReadAttributeDecimal(this.objWC, Attributes.WeldController.WELD_AMPS_FP, false);
				this.voltsDecimalPlaces = this.cnx.ReadAttributeDecimal(this.objWC, Attributes.WeldController.WELD_VOLTS_FP, false);
				if (this.objWD != -1)
					this.wfsDecimalPlaces = this.cnx.ReadAttributeDecimal(this.objWD, Attributes.WireDrive.ACTUAL_WIRE_FEED_SPEED, false);
			}
		}

		/// <summary>
		/// Periodic poll: reads status, fault state and raw readings, scales them, then pushes
		/// values into the workpoint and control variables; UpdateModeInfo must have set the
		/// decimal places for the scaling to fit the mode.
		/// </summary>
		public void UpdateData()
		{
			//from weldControllerR2
			this.arcStatus = this.cnx.ReadShortAttribute(this.oldSystem? this.objAO : this.objWC,
																this.oldSystem? (object)Attributes.ArcObject.ARC_STATUS:
																				  (object)Attributes.WeldController.ARC_STATUS);
			//from weldControllerR1
			this.touchSenseCommand = this.cnx.ReadBooleanAttribute(this.objWC,
																	Attributes.WeldController.TOUCH_SENSE_COMMAND);

			// arcStatus and touchSenseCommand combine to emulate the artificialFaultReset
			if (arcStatus > 0 && !touchSenseCommand)
				artificialFaultReset = false;	// reset artificial wire collision reset

			// Wire feed speed stays 0 on a new system without a wire drive.
			double a, v, w;
			w = 0;
			// On legacy systems faulted can only be set here, never cleared, and ready is left
			// unchanged.
			if (this.oldSystem)
			{
				//arcObjectR1.weldStateFault;
				if (this.cnx.ReadBooleanAttribute(this.objAO, 529))
					this.faulted = true;
				//from arc object
				w = (double)(short)this.cnx.ReadShortAttribute(this.objAO, Attributes.ArcObject.ACTUAL_WIRE_FEED_SPEED);
			}
			else
			{
				// A value of 255 in the state names index means no fault; any other value starts
				// this poll as faulted.
				byte sNI = this.cnx.ReadByteAttribute(this.objWS, Attributes.WeldSequencer.WELD_STATE_NAMES_INDEX);
				this.faulted = !(sNI == 255);
				// ready comes from this first check only; the alarm, timer and reset checks below
				// can change faulted without touching ready.
				this.ready = this.faulted ? false : true;

				if (sNI < 128 || touchSenseCommand)		//only if in an idle or inhibited state
				{
					try
					{
						// Each read runs only while faulted is still false, so the first object
						// with a nonzero alarm byte stops the remaining reads; -1 handles are
						// skipped.
						if (this.objWS != -1) if (!this.faulted) if (cnx.ReadByteAttribute(this.objWS, Attributes.General.ALARMS) > 0) this.faulted = true;
						if (this.objWC != -1) if (!this.faulted) if (cnx.ReadByteAttribute(this.objWC, Attributes.General.ALARMS) > 0) this.faulted = true;
						if (this.objAO != -1) if (!this.faulted) if (cnx.ReadByteAttribute(this.objAO, Attributes.General.ALARMS) > 0) this.faulted = true;
						if (this.objWD != -1) if (!this.faulted) if (cnx.ReadByteAttribute(this.objWD, Attributes.General.ALARMS) > 0) this.faulted = true;
						if (this.objPG != -1) if (!this.faulted) if (cnx.ReadByteAttribute(this.objPG, Attributes.General.ALARMS) > 0) this.faulted = true;
						if (this.objTR != -1) if (!this.faulted) if (cnx.ReadByteAttribute(this.objTR, Attributes.General.ALARMS) > 0) this.faulted = true;
						if (this.objEN != -1) if (!this.faulted) if (cnx.ReadByteAttribute(this.objEN, Attributes.General.ALARMS) > 0) this.faulted = true;
						if (this.objDN != -1) if (!this.faulted) if (cnx.ReadByteAttribute(this.objDN, Attributes.General.ALARMS) > 0) this.faulted = true;
					}
					catch
					{
						//failed communication counts as a fault
						faulted = true;
					}
				}

				// Order matters: the Resetting-with-timer-0 fault can be cancelled by
				// artificialFaultReset, but the timer value 13 check comes after the override and
				// still sets faulted.
				if( !faulted )
				{
					byte weldTimer = this.cnx.ReadByteAttribute(this.objWS, Attributes.WeldSequencer.WELD_TIMER);
					WeldSeqState state = (WeldSeqState)this.cnx.ReadByteAttribute(this.objWS, Attributes.WeldSequencer.WELD_STATE);

					if(weldTimer == 0 && state == WeldSeqState.Resetting)
						faulted = true;

					// the artificialFaultReset overrides the fault detection above
					if( this.artificialFaultReset )
						faulted = false;

					if( weldTimer == 13 )
						faulted = true;
				}
			}

			//from weldController.weldAmps
			//from weldController.weldVolts
			if (this.objWD != -1)
				w = (double)(short)this.cnx.ReadShortAttribute(this.objWD, Attributes.WireDrive.ACTUAL_WIRE_FEED_SPEED);
			// Raw readings are cast to short before double to restore the sign, so a raw 65535
			// becomes -1 instead of 65535; when a wire drive exists, its speed replaces the
			// arc-object value read earlier.
			a = (double)(short)this.cnx.ReadShortAttribute(this.oldSystem? this.objAO : this.objWC,
														this.oldSystem? (object)Attributes.ArcObject.ACTUAL_AMPS : (object)Attributes.WeldController.WELD_AMPS_FP
														);
			v = (double)(short)this.cnx.ReadShortAttribute(this.oldSystem? this.objAO : this.objWC,
														this.oldSystem? (object)Attributes.ArcObject.ACTUAL_VOLTS : (object)Attributes.WeldController.WELD_VOLTS_FP
														);
			// Example: a raw 3456 divided by an entry of 10 at ampsDecimalPlaces gives 345.6.
			a /= Functions.powersOfTen[this.ampsDecimalPlaces];
			v /= Functions.powersOfTen[this.voltsDecimalPlaces];
			w /= Functions.powersOfTen[this.wfsDecimalPlaces];
			this.amps = a;
			this.volts = v;
			this.wfs = w;
			this.Workpoint.UpdateValues();
			this.Trim.UpdateValue();
			this.WaveControl1.UpdateValue();
			this.WaveControl2.UpdateValue();
			this.WaveControl3.UpdateValue();
			this.WaveControl4.UpdateValue();
		}
		/// <summary>
		/// Reads without clearing the cache, from the arc object on legacy systems or through
		/// modeAttr on the sequencer otherwise.
		/// </summary>
		public ushort ReadWeldMode()
		{
			return this.cnx.ReadShortAttribute(this.oldSystem? this.objAO : this.objWS,
										this.oldSystem? (object)Attributes.ArcObject.WELD_MODE : (object)this.modeAttr);
		}
		/// <summary>
		/// Blocks the calling thread: one nap after the write, then up to ten polls with a nap
		/// after each miss, so the worst case is 250 + 10 × 250 = 2750 ms on new systems and 300 +
		/// 10 × 300 = 3300 ms on legacy ones.
		/// </summary>
		public void SetWeldMode(ushort mode)
		{
			//allow time for the mode change to take effect
			int nap = 250;
			if (this.oldSystem) nap = 300;

			this.cnx.WriteShortAttribute(this.oldSystem? this.objAO : this.objWS,
										this.oldSystem? (object)Attributes.ArcObject.WELD_MODE : (object)this.modeAttr,
										mode);
			// Forces the polls below and UpdateModeInfo to read fresh values.
			this.cnx.ClearAttributeCache();

			Thread.Sleep(nap);

			//poll state info until we're back in idle before proceeding
			for (int i = 0; i < 10; i++)
			{
				// 255 ends the wait early; after ten misses the loop simply ends, and
				// UpdateModeInfo runs either way.
				if (this.cnx.ReadByteAttribute(this.objWS, Attributes.WeldSequencer.WELD_STATE_NAMES_INDEX) == 255)
					break;
				Thread.Sleep(nap);
			}

			//now update the info which we usually only gather upon arclink startup
			//that include the workpoint parameters and the soft trim and waveshaping
			UpdateModeInfo();
		}	//end of SetWeldMode()

		/// <summary>
		/// Uses the arc object's output enable on legacy systems and the sequencer's remote output
		/// otherwise.
		/// </summary>
		public void SetOutput(bool OnOff)
		{
			if (oldSystem)
			{
				this.cnx.WriteBooleanAttribute(this.objAO, Attributes.ArcObject.OUTPUT_ENABLE, OnOff);
			}
			else
			{
				this.cnx.WriteBooleanAttribute(this.objWS, Attributes.WeldSequencer.REMOTE_OUTPUT, OnOff);
			}
		}

		/// <summary>
		/// Returns at once when no wire drive was found; turning on writes the speed from the
		/// parent's preferences as text before setting the bit, while turning off only clears the
		/// bit and leaves the speed as it was.
		/// </summary>
		public void ColdInchForward(bool OnOff)
		{
			if (this.SetWireFeedSpeed == null) return;
			//if turning the cold inch forward on, then apply the wire speed
			if (OnOff)
				this.cnx.WriteAttribute(this.oldSystem ? this.objAO : this.objWD,
										this.oldSystem ? (object)Attributes.ArcObject.COLD_INCH_SPEED : (object)Attributes.WireDrive.COLD_INCH_SPEED,
										this.myParent.prefs.coldInchSpeed.ToString());
			this.cnx.WriteBooleanAttribute(this.oldSystem ? this.objAO : this.objWD,
										this.oldSystem ? (object)Attributes.ArcObject.COLD_INCH_FORWARD : (object)Attributes.WireDrive.COLD_INCH_FORWARD,
										OnOff);
		}
		/// <summary>
		/// Sets the same forward bit as ColdInchForward; only the speed differs, taken from
		/// coldInchFastSpeed.
		/// </summary>
		public void ColdInchFastForward(bool OnOff)
		{
			if (this.SetWireFeedSpeed == null) return;
			//if turning the cold inch forward on, then apply the wire speed
			if (OnOff)
				this.cnx.WriteAttribute(this.oldSystem ? this.objAO : this.objWD,
										this.oldSystem ? (object)Attributes.ArcObject.COLD_INCH_SPEED : (object)Attributes.WireDrive.COLD_INCH_SPEED,
										this.myParent.prefs.coldInchFastSpeed.ToString());

			this.cnx.WriteBooleanAttribute(this.oldSystem ? this.objAO : this.objWD,
										this.oldSystem ? (object)Attributes.ArcObject.COLD_INCH_FORWARD : (object)Attributes.WireDrive.COLD_INCH_FORWARD,
										OnOff);
		}
		/// <summary>
		/// Like ColdInchForward but drives the reverse bit, with the normal cold inch speed.
		/// </summary>
		public void ColdInchReverse(bool OnOff)
		{
			if (this.SetWireFeedSpeed == null) return;
			//if turning the cold inch reverse on, then apply the wire speed
			if (OnOff)
				this.cnx.WriteAttribute(this.oldSystem ? this.objAO : this.objWD,
										this.oldSystem ? (object)Attributes.ArcObject.COLD_INCH_SPEED : (object)Attributes.WireDrive.COLD_INCH_SPEED,
										this.myParent.prefs.coldInchSpeed.ToString());
			this.cnx.WriteBooleanAttribute(this.oldSystem ? this.objAO : this.objWD,
										this.oldSystem ? (object)Attributes.ArcObject.COLD_REVERSE : (object)Attributes.WireDrive.COLD_REVERSE,
										OnOff);
		}

		/// <summary>
		/// Writes one sequencer attribute for every state in AllStates; each string goes through
		/// Convert.ToInt16, so non-numeric text throws, and in the default unchecked context the
		/// byte cast truncates, e.g. "300" becomes 44.
		/// </summary>
		private void ApplySequencerByteAttribute(SubArcSettings.SingleArcSettingsSeqAttr attr, ushort seqAttrNum)
		{
			byte[] newSeqAttr = new byte[attr.values.Length];
			for (int i = 0; i < newSeqAttr.Length; i++)
			{
				newSeqAttr[i] = (byte)Convert.ToInt16(attr.values[i]);
			}
			this.cnx.WriteByteAttributeStateFanout(this.objWS, seqAttrNum, newSeqAttr, AllStates);
		}

		/// <summary>
		/// Values are parsed as Int16 and reinterpreted as ushort, so "-1" becomes 65535, which
		/// matches the signed shorts SaveXmlSettings prints.
		/// </summary>
		private void ApplySequencerShortAttribute(SubArcSettings.SingleArcSettingsSeqAttr attr, ushort seqAttrNum)
		{
			ushort[] newSeqAttr = new ushort[attr.values.Length];
			for (int i = 0; i < newSeqAttr.Length; i++)
			{
				newSeqAttr[i] = (ushort)Convert.ToInt16(attr.values[i]);
			}
			this.cnx.WriteShortAttributeStateFanout(this.objWS, seqAttrNum, newSeqAttr, AllStates);
		}

		/// <summary>
		/// Restores the weld mode first so every sequencer write lands after the mode change and
		/// its UpdateModeInfo refresh; each sequencer entry is matched by the name the device
		/// reports for the attribute number, and entries with no matching name are skipped.
		/// </summary>
		public void RestoreXmlSettings(SubArcSettings.SingleArcSettings settings)
		{
			SubArcSettings.SingleArcSettingsAttr attr;
			SubArcSettings.SingleArcSettingsSeqAttr seqAttr;

			attr = settings.attributes.Find(delegate(SubArcSettings.SingleArcSettingsAttr a) { return (a.attrName == "Weld Mode"); });
			if (attr != null)
			{
				this.SetWeldMode(Convert.ToUInt16(attr.attrValue));
			}
			// The delegate reads the attribute name from the device once per stored entry it
			// tests.
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.stateTimerEnableAttr, false)); });
			if (seqAttr != null)
			{
				// The two enable attributes are written as bytes and the rest as shorts, matching
				// the fan-out reads SaveXmlSettings uses for each.
				this.ApplySequencerByteAttribute(seqAttr, this.stateTimerEnableAttr);
			}
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.stateEnableAttr, false)); });
			if (seqAttr != null)
			{
				this.ApplySequencerByteAttribute(seqAttr, this.stateEnableAttr);
			}
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.stateTimerAttr, false)); });
			if (seqAttr != null)
			{
				this.ApplySequencerShortAttribute(seqAttr, this.stateTimerAttr);
			}
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.Workpoint.seqAttribute, false)); });
			if (seqAttr != null)
			{
				this.ApplySequencerShortAttribute(seqAttr, this.Workpoint.seqAttribute);
			}
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.Trim.seqAttribute, false)); });
			if (seqAttr != null)
			{
				this.ApplySequencerShortAttribute(seqAttr, this.Trim.seqAttribute);
			}
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.WaveControl1.seqAttribute, false)); });
			if (seqAttr != null)
			{
				this.ApplySequencerShortAttribute(seqAttr, this.WaveControl1.seqAttribute);
			}
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.WaveControl2.seqAttribute, false)); });
			if (seqAttr != null)
			{
				this.ApplySequencerShortAttribute(seqAttr, this.WaveControl2.seqAttribute);
			}
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.WaveControl3.seqAttribute, false)); });
			if (seqAttr != null)
			{
				this.ApplySequencerShortAttribute(seqAttr, this.WaveControl3.seqAttribute);
			}
			seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
				(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.WaveControl4.seqAttribute, false)); });
			if (seqAttr != null)
			{
				this.ApplySequencerShortAttribute(seqAttr, this.WaveControl4.seqAttribute);
			}
			// Skipped without a wire drive, just as SaveXmlSettings leaves this entry out.
			if (this.SetWireFeedSpeed != null)
			{
				seqAttr = settings.seqAttributes.Find(delegate(SubArcSettings.SingleArcSettingsSeqAttr a) { return
					(a.attrName == this.cnx.ReadAttributeName(this.objWS, this.SetWireFeedSpeed.seqAttribute, false)); });
				if (seqAttr != null)
				{
					this.ApplySequencerShortAttribute(seqAttr, this.SetWireFeedSpeed.seqAttribute);
				}
			}
		}

		/// <summary>
		/// Always records the weld mode; on new systems it also adds one entry per sequencer
		/// attribute in a fixed order, holding its per-state values as comma-separated text, while
		/// legacy systems get only the weld mode.
		/// </summary>
		public SubArcSettings.SingleArcSettings SaveXmlSettings()
		{
			SubArcSettings.SingleArcSettings oneArcSettings = new SubArcSettings.SingleArcSettings();
			SubArcSettings.SingleArcSettingsAttr attr;
			SubArcSettings.SingleArcSettingsSeqAttr seqAttr;
			short[] attrValues;
			byte[] byteValues;

			attr = new SubArcSettings.SingleArcSettingsAttr();
			oneArcSettings.attributes.Add(attr);
			attr.attrName = "Weld Mode";
			// Stored as decimal text; RestoreXmlSettings parses it back with Convert.ToUInt16.
			attr.attrValue = this.ReadWeldMode().ToString();

			if (!this.oldSystem)
			{
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.stateTimerEnableAttr, false);
				byteValues = this.cnx.ReadByteAttributeStateFanout(this.objWS, this.stateTimerEnableAttr, AllStates);
				// Values are joined with commas, e.g. bytes {5, 0, 12} give "5,0,12"; an empty
				// array leaves an empty string.
				seqAttr.attrValue = "";
				for (int i = 0; i < byteValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += byteValues[i].ToString();
				}
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.stateEnableAttr, false);
				byteValues = this.cnx.ReadByteAttributeStateFanout(this.objWS, this.stateEnableAttr, AllStates);
				seqAttr.attrValue = "";
				for (int i = 0; i < byteValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += byteValues[i].ToString();
				}
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.stateTimerAttr, false);
				attrValues = this.cnx.ReadShortAttributeStateFanout(this.objWS, this.stateTimerAttr, AllStates);
				seqAttr.attrValue = "";
				for (int i = 0; i < attrValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += attrValues[i].ToString();
				}
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.Workpoint.seqAttribute, false);
				attrValues = this.cnx.ReadShortAttributeStateFanout(this.objWS, this.Workpoint.seqAttribute, AllStates);
				seqAttr.attrValue = "";
				for (int i = 0; i < attrValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += attrValues[i].ToString();
				}
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.Trim.seqAttribute, false);
				attrValues = this.cnx.ReadShortAttributeStateFanout(this.objWS, this.Trim.seqAttribute, AllStates);
				seqAttr.attrValue = "";
				for (int i = 0; i < attrValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += attrValues[i].ToString();
				}
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.WaveControl1.seqAttribute, false);
				attrValues = this.cnx.ReadShortAttributeStateFanout(this.objWS, this.WaveControl1.seqAttribute, AllStates);
				seqAttr.attrValue = "";
				for (int i = 0; i < attrValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += attrValues[i].ToString();
				}
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.WaveControl2.seqAttribute, false);
				attrValues = this.cnx.ReadShortAttributeStateFanout(this.objWS, this.WaveControl2.seqAttribute, AllStates);
				seqAttr.attrValue = "";
				for (int i = 0; i < attrValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += attrValues[i].ToString();
				}
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.WaveControl3.seqAttribute, false);
				attrValues = this.cnx.ReadShortAttributeStateFanout(this.objWS, this.WaveControl3.seqAttribute, AllStates);
				seqAttr.attrValue = "";
				for (int i = 0; i < attrValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += attrValues[i].ToString();
				}
				seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
				oneArcSettings.seqAttributes.Add(seqAttr);
				seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.WaveControl4.seqAttribute, false);
				attrValues = this.cnx.ReadShortAttributeStateFanout(this.objWS, this.WaveControl4.seqAttribute, AllStates);
				seqAttr.attrValue = "";
				for (int i = 0; i < attrValues.Length; i++)
				{
					if (i > 0) seqAttr.attrValue += ",";
					seqAttr.attrValue += attrValues[i].ToString();
				}
				if (this.SetWireFeedSpeed != null)
				{
					seqAttr = new SubArcSettings.SingleArcSettingsSeqAttr();
					oneArcSettings.seqAttributes.Add(seqAttr);
					seqAttr.attrName = this.cnx.ReadAttributeName(this.objWS, this.SetWireFeedSpeed.seqAttribute, false);
					attrValues = this.cnx.ReadShortAttributeStateFanout(this.objWS, this.SetWireFeedSpeed.seqAttribute, AllStates);
					seqAttr.attrValue = "";
					for (int i = 0; i < attrValues.Length; i++)
					{
						if (i > 0) seqAttr.attrValue += ",";
						seqAttr.attrValue += attrValues[i].ToString();
					}
				}

				// Fills values from the joined text so the record can go straight to
				// RestoreXmlSettings, which reads values rather than attrValue.
				foreach (SubArcSettings.SingleArcSettingsSeqAttr a in oneArcSettings.seqAttributes)
				{
					a.values = a.attrValue.Split(',');
				}
			}

			return oneArcSettings;
		}
	}	//end of SubArcMachine
}	//end of namespace
