/*
 * Reads diagnostics from the machine's Ethernet modules over GARSAREXHelper.BLConnection and turns
 * the module's raw trace memory into display records. PopulateModuleList walks every object
 * address. It keeps the first address of several controller classes in instance fields and fills a
 * static module list, which GetModuleList and GetModuleRoles then read. The async getters run
 * blocking attribute reads through Task.Run and fall back to empty, "n/a" or zero values when a
 * read throws. ReadTraceData reads the circular trace buffer at EnetAddress in two pieces and
 * passes each to AddTraceRecords, which splits it into 22-byte records, sends each to one process_
 * method by a type byte, then filters and colours the result. The write labels depend on the
 * controller addresses found by PopulateModuleList, so that method should run before any trace is
 * decoded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
	//~ ==========================================================================
	// Code for reading data out of the machine Ethernet module.
	//~ --------------------------------------------------------------------------
	public class EthernetClass
	{
		/// <summary>
		/// Shared by every instance. PopulateModuleList clears and refills it, and GetModuleList
		/// hands out this same list object rather than a copy, so a caller holding it sees later
		/// refills.
		/// </summary>
		static private readonly List<PowerWaveManagerEthernetModule> moduleList = new List<PowerWaveManagerEthernetModule>();
		private static Logger logger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// A single stats object reused by GetEthernetStatsAsync; each call overwrites and returns
		/// this same instance, so an earlier result changes when the method is called again.
		/// </summary>
		private EthernetStats ethernetStats;

		/// <summary>
		/// Object address of the Ethernet module whose trace buffer ReadTraceData reads. Nothing in
		/// this class assigns it, so the caller must set it before reading a trace.
		/// </summary>
		public int EnetAddress { get; set; } = -1;
		/// <summary>
		/// These addresses start at -1 and PopulateModuleList fills them with the first matching
		/// object. Trace decoding compares byte-sized destination addresses against them, and a
		/// byte is 0–255, so an address still at -1 never matches.
		/// </summary>
		private int gasControllerAddress = -1;
		private int weldControllerAddress = -1;
		private int wireDriveAddress = -1;
		private int prodMonAddress = -1;

		private int senseLeadAddress = -1;

		//~ ----------------------------------------------------------------------
		// Constructor
		//~ ----------------------------------------------------------------------
		public EthernetClass()
		{
			this.ethernetStats = new EthernetStats();
		}

		/// <summary>
		/// Probes object addresses from 0 up to the length of the SearchObjects result, reading
		/// each object's class once. A controller address field is set only while it is still -1,
		/// so the first match wins and a repeat call keeps values found earlier. Objects of class
		/// Ethernet or NotAvailToInstall are always added as modules. NotAvail objects are added
		/// only when the name of their UserIPAddress attribute reads exactly "IP Address".
		/// </summary>
		public void PopulateModuleList()
		{
			//~ ----------------------------------------------------------------------
			// Search for all possible Ethernet Modules on the GARSAREX.
			//~ ----------------------------------------------------------------------
			moduleList.Clear();
			// Only this array's length is used here: each address from zero up to that count is
			// probed directly by number.
			var objectArray = GARSAREXHelper.BLConnection.SearchObjects();

			for (var address = 0; address < objectArray.Length; address++)
			{
				//de-reference the attribute
				var oclass = GARSAREXHelper.BLConnection.ReadShortAttribute(address, General.ObjectClass);

				// Addresses are probed in rising order, so the < 0 guard keeps the lowest address
				// of each class.
				if ((oclass == (int)ObjectClass.GasController) && (gasControllerAddress < 0))
				{
					gasControllerAddress = address;
				}

				if ((oclass == (int)ObjectClass.ProductionMonitoring) && (prodMonAddress < 0))
				{
					prodMonAddress = address;
				}

				if ((oclass == (int)ObjectClass.SenseLeadKit) && (senseLeadAddress < 0))
				{
					senseLeadAddress = address;
				}

				//Determine network addresses for the weld controller & wire drive
				if (oclass == (ushort)ObjectClass.PowerWaveController && weldControllerAddress < 0)
				{
					weldControllerAddress = address;
				}

				// Either wire drive class fills the single wireDriveAddress field, whichever comes
				// first.
				if ((oclass == (ushort)ObjectClass.InternalWireDrive ||
						oclass == (ushort)ObjectClass.ExternalAccyWireDrive) && wireDriveAddress < 0)
				{
					wireDriveAddress = address;
				}

				if (oclass == (int)ObjectClass.NotAvail
					|| oclass == (int)ObjectClass.NotAvailToInstall
					|| oclass == (int)ObjectClass.Ethernet)
				{
					var name = "";
					if (oclass == (int)ObjectClass.NotAvail)
					{
						//read the name
						try
						{
							// A failed read is logged and leaves name empty. An empty name fails
							// the comparison below, so the object is skipped.
							name = GARSAREXHelper.BLConnection.ReadAttributeName(address, Ethernet.UserIPAddress, false);
						}
						catch (Exception ex)
						{
							logger.Error(ex);
						}

						// A NotAvail object counts as an Ethernet module only when this attribute
						// name matches; otherwise the loop moves on without adding it.
						if (name != "IP Address")
						{
							continue;
						}
					}

					//add the module to the array
					var ethernetModule = new PowerWaveManagerEthernetModule();
					// ReadFromMachine runs before the add, so if it throws, this module is left
					// out and the exception ends the scan with the list partly filled.
					ethernetModule.ReadFromMachine(address);
					moduleList.Add(ethernetModule);
				}
			}
		}

		//~ ----------------------------------------------------------------------
		// GetModuleList - Returns a list of the Ethernet Modules.
		//~ ----------------------------------------------------------------------
		public List<PowerWaveManagerEthernetModule> GetModuleList()
		{
			return moduleList;
		}

		/// <summary>
		/// Returns one role string per entry of moduleList, in the same order, so index i of the
		/// result belongs to GetModuleList()[i]. On the ACDC1000 red machine path, an entry whose
		/// module description contains "DNGEN" is left as an empty string.
		/// </summary>
		public List<string> GetModuleRoles()
		{
			var list = new List<string>();

			var role = string.Empty;
			foreach (var module in moduleList)
			{
				var masterNetAddr = 0;
				// On other machines, the leader's network address is the module's MasterObject
				// minus the LeadersNetworkAddress byte read from that object; for example,
				// MasterObject 5 with a byte of 3 gives 2.
				if (!CommonHelpers.IsMachineACDC1000RedMachine())
				{
					var slaveAddr = GARSAREXHelper.BLConnection.ReadByteAttribute(module.MasterObject, General.LeadersNetworkAddress);
					masterNetAddr = module.MasterObject - slaveAddr;

					role = CommonHelpers.GetMachinePowerSourceRole(masterNetAddr, module.MasterObject);
				}
				else
				{
					masterNetAddr = 0; //master IEOD address is 0. Hardcoding here, since we know this would only be the IEOD.

					//If this is an unsupported wire drive, don't process its role and leave it blank so that it doesn't show up in the dropdown
					var moduleDesc = GARSAREXHelper.BLConnection.ReadStringAttribute(module.MasterObject, General.ModuleDescription);
					role = moduleDesc.Contains("DNGEN") ? string.Empty : CommonHelpers.GetMachinePowerSourceRole(masterNetAddr, module.MasterObject);
				}

				// Both branches assign role on every pass, so a value never carries over from the
				// previous module.
				list.Add(role);
			}

			return list;
		}

		//~ ----------------------------------------------------------------------
		// GetEthernetStatAsync() - Reads data off of the Enet module
		//~ ----------------------------------------------------------------------
		public async Task<EthernetStats> GetEthernetStatsAsync(int obj)
		{
			// The four string reads block, so they run on a pool thread. If any one throws, all
			// four fields are blanked, including any already read, and the same shared
			// ethernetStats is still returned.
			return await Task.Run(() =>
			{
				try
				{
					ethernetStats.Stats = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Ethernet.Stats);
					ethernetStats.TxStats = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Ethernet.TransmitStats);
					ethernetStats.RxStats = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Ethernet.ReceiveStats);
					ethernetStats.UDPStats = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Ethernet.UDPStats);
					return ethernetStats;
				}
				catch
				{
					ethernetStats.Stats = string.Empty;
					ethernetStats.TxStats = string.Empty;
					ethernetStats.RxStats = string.Empty;
					ethernetStats.UDPStats = string.Empty;
					return ethernetStats;
				}
			});
		}

		/// <summary>
		/// Reads the five fixed TCP remote-connection slots in order. If any read throws, the walk
		/// stops at that slot and the slots already added are still returned, so the list may be
		/// partial. The catch treats any failure as "nothing connected".
		/// </summary>
		public async Task<List<IPConnectionInfo>> GetTCPConnectionsAsync(int obj)
		{
			return await Task.Run(() =>
			{
				var cnxList = new List<IPConnectionInfo>();
				try
				{
					// Each slot is an address attribute paired with a message-count attribute.
					// Both are read before the pair goes to AddConnectionToList.
					var ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionOneAddress);
					var msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionOneMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);

					ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionTwoAddress);
					msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionTwoMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);

					ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionThreeAddress);
					msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionThreeMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);

					ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionFourAddress);
					msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionFourMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);

					ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionFiveAddress);
					msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.TCPRemoteConnectionFiveMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);
				}
				catch
				{
					// Nothing to do. This just means nothing is connected.
				}

				return cnxList;
			});
		}

		/// <summary>
		/// A slot whose address reads 0 counts as unused and is left out. HostToNetworkOrder
		/// followed by BitConverter.GetBytes puts the most significant byte first on any host, so
		/// 0xC0A80001 becomes 192.168.0.1.
		/// </summary>
		private static void AddConnectionToList(uint ipAddress, uint msgCnt, List<IPConnectionInfo> cnxList)
		{
			if (ipAddress != 0)
			{
				cnxList.Add(new IPConnectionInfo()
				{
					IpAddress = new IPAddress(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)ipAddress))),
					MessageCount = msgCnt
				});
			}
		}

		/// <summary>
		/// Walks the same five slots as GetTCPConnectionsAsync, but over the UDP attributes. A
		/// failed read gives the same partial list.
		/// </summary>
		public async Task<List<IPConnectionInfo>> GetUDPConnectionsAsync(int obj)
		{
			return await Task.Run(() =>
			{
				var cnxList = new List<IPConnectionInfo>();
				try
				{
					var ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionOneAddress);
					var msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionOneMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);

					ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionTwoAddress);
					msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionTwoMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);

					ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionThreeAddress);
					msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionThreeMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);

					ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionFourAddress);
					msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionFourMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);

					ipAddress = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionFiveAddress);
					msgCnt = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Ethernet.UDPRemoteConnectionFiveMessageCount);
					AddConnectionToList(ipAddress, msgCnt, cnxList);
				}
				catch
				{
					// Nothing to do. This just means nothing is connected.
				}

				return cnxList;
			});
		}

		/// <summary>
		/// Uses three independent try blocks, so a failure in one group leaves the other groups'
		/// values intact. Each enumerated field is read as a byte and then turned into text by
		/// ReadAttributeEnumeration on the same attribute.
		/// </summary>
		public async Task<LinkInfo> GetLinkInfoAsync(int obj)
		{
			return await Task.Run(() =>
			{
				var result = new LinkInfo();

				try
				{
					result.PhysLink = GARSAREXHelper.BLConnection.ReadBooleanAttribute(obj, Ethernet.PhysicalLink);
					// The inner call reads the raw enumeration byte and the outer call maps it to
					// display text, so the attribute is read twice.
					result.LinkSpeed = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(obj, Ethernet.LinkSpeed, GARSAREXHelper.BLConnection.ReadByteAttribute(obj, Ethernet.LinkSpeed));
					result.DuplexMode = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(obj, Ethernet.DuplexMode, GARSAREXHelper.BLConnection.ReadByteAttribute(obj, Ethernet.DuplexMode));
				}
				catch
				{
					// If any of the three link reads fails, all three are reset: PhysLink is
					// reported as true rather than false, and both texts become "n/a".
					result.PhysLink = true;
					result.LinkSpeed = "n/a";
					result.DuplexMode = "n/a";
				}

				try
				{
					// LED mode has its own try, so a module without it still reports its link
					// data.
					result.LedFunction = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(obj, Ethernet.IntLEDMode, GARSAREXHelper.BLConnection.ReadByteAttribute(obj, (int)Ethernet.IntLEDMode));
				}
				catch
				{
					result.LedFunction = "n/a";
				}

				//Get the cpu load from the module object
				//First need to find out what the module address is
				try
				{
					// CPU load lives on a separate module object. The module's address is read
					// from the Ethernet object first and then used as the object for the load
					// read. Either read failing gives a load of 0.
					var moduleAddress = GARSAREXHelper.BLConnection.ReadByteAttribute(obj, General.ModuleAddress);
					result.CpuLoad = GARSAREXHelper.BLConnection.ReadByteAttribute(moduleAddress, Module.AverageCPULoad);
				}
				catch
				{
					result.CpuLoad = 0;
				}

				return result;
			});
		}

		/// <summary>
		/// Sets the object's AttentionState to true. StopBlinkingIndicator writes false to the same
		/// attribute; nothing else here clears it.
		/// </summary>
		public void StartBlinkingIndicator(int obj)
		{
			GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, General.AttentionState, true);
		}

		public void StopBlinkingIndicator(int obj)
		{
			GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, General.AttentionState, false);
		}

		/// <summary>
		/// Reads the circular trace buffer of the module at EnetAddress, with index splitting it in
		/// two. Records from index to recordsCount are read first, then records 0 to index, so the
		/// output follows ring order starting at index. Each record takes 22 bytes; for example,
		/// recordsCount 100 and index 30 read 1540 bytes from offset 660, then 660 bytes from the
		/// base.
		/// </summary>
		public List<TraceRecord> ReadTraceData(DisplayFilters filters)
		{
			var traceRecords = new List<TraceRecord>();

			// Buffer base, record count and current index all come from the module at EnetAddress
			// and are read once, before either memory read.
			var traceBufferAddress = ReadEthernet.GetTraceBufferAddress(EnetAddress);
			var recordsCount = ReadEthernet.GetTraceNumberOfRecords(EnetAddress);
			var index = ReadEthernet.GetTraceIndex(EnetAddress);

			//Read the top half of the buffer (22 machine records per trace record)
			uint byteCnt = (uint)(22 * (recordsCount - index));
			if (byteCnt > 0)
			{
				var bytes = GARSAREXHelper.BLConnection.ReadMemory(EnetAddress, (uint)traceBufferAddress + (uint)(22 * index), byteCnt);
				AddTraceRecords(bytes, filters, traceRecords);
			}

			//Read the bottom half of the buffer (22 machine records per trace record)
			byteCnt = (uint)(22 * index);
			// byteCnt is unsigned, so this test is true only at zero, that is, when index is 0 and
			// the first read already covered the whole buffer.
			if (byteCnt <= 0)
			{
				return traceRecords;
			}

			{
				var bytes = GARSAREXHelper.BLConnection.ReadMemory(EnetAddress, (uint)traceBufferAddress, byteCnt);
				AddTraceRecords(bytes, filters, traceRecords);
			}

			return traceRecords;
		}

		/// <summary>
		/// Walks the buffer in 22-byte records: a 4-byte time, a 2-byte sequence, 15 bytes decoded
		/// by the chosen handler, and a type byte at the end. Each handler steps bytePtr by 15 for
		/// the layouts it decodes. The loop's own ++bytePtr then steps over the type byte, also for
		/// records dropped by a filter, which keeps the next record aligned. A null buffer adds
		/// nothing.
		/// </summary>
		private void AddTraceRecords(byte[] bytes, DisplayFilters filters, List<TraceRecord> traceRecords)
		{
			if (bytes == null)
			{
				return;
			}

			var bytePtr = 0;

			while (bytePtr < bytes.Length)
			{
				uint data32;
				ushort data16;
				var str1 = string.Empty;
				var str2 = string.Empty;

				var tr = new TraceRecord();

				//Time: 32 bits
				data32 = Functions.conv_endian(BitConverter.ToUInt32(bytes, bytePtr));
				var millis = data32.ToString();
				// The time is shown with three digits after a point, padded with zeros: 7 gives
				// "0.007", 45 gives "0.045", 123 gives "0.123" and 12345 gives "12.345".
				switch (millis.Length)
				{
					case 1:
						millis = "0.00" + millis;
						break;
					case 2:
						millis = "0.0" + millis;
						break;
					case 3:
						millis = "0." + millis;
						break;
					default:
						millis = millis.Insert(millis.Length - 3, ".");
						break;
				}

				tr.Time = millis;
				bytePtr += 4;

				//Sequence: 16 bits
				data16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				data16 = Functions.conv_endian(data16);
				// The sequence is shown as four uppercase hex digits, so 42 becomes "002A".
				tr.Sequence = data16.ToString("X4");

				//Call type (etype)
				var type = bytes[bytePtr + 15];

				// The type byte read just above is the last byte of the record: 6 header bytes
				// already consumed plus offset 15 is record offset 21.
				switch (type)
				{ 
					// Slave to Robot Unsolicited Messages (Feedback messages, 2 per second)
					case 1:
						process_Feedbacks(bytes, ref bytePtr, ref str1, ref str2);
						break;
					// Robot to Slave Request Messages
					case 2:
						process_Rq_to_Robot(bytes, ref bytePtr, ref str1, ref str2);
						break;

					// Slave to Robot Response Messages
					case 3:
						process_RS_to_Robot(bytes, ref bytePtr, ref str1, ref str2);
						break;

					// A520 Robot Device Transmit Request Messages
					case 4:
						process_A520_Rq(bytes, ref bytePtr, ref str1, ref str2);
						break;

					// A520 Robot Device Transmit Response Messages
					case 5:
						process_A520_Rs(bytes, ref bytePtr, ref str1, ref str2);
						break;

					// Set WFS command messages - Converged logged RQ messages
					case 6:
						process_Set_WFS(bytes, ref bytePtr, ref str1, ref str2);
						break;

					// Unsolicited Messages from Robot Transmitted Messages
					case 7:
						process_Robot_Rq(bytes, ref bytePtr, ref str1, ref str2);
						break;

					// Slave to Robot Response to the Robot Transmitted Messages
					case 8:
						process_Rs_from_Robot(bytes, ref bytePtr, ref str1, ref str2);
						break;

					// Slave to Robot Event Messages
					case 9:
						process_Event_to_Robot(bytes, ref bytePtr, ref str1, ref str2);
						break;

					// An unknown type leaves str2 empty, so the record gets the default colour and
					// an empty Type.
					default:
						str1 = "Undefined Type = " + type;
						break;
				}

				// str2, the label a handler set, picks both the filter flag and the colour. A
				// record whose flag is off is skipped with the same one-byte step as a kept
				// record. "Event" and "Event Logged" have no flag and are always kept, and both
				// A520 labels share the WCAction520 flag.
				if (str2 == "Arc Status")
				{
					if (!filters.ArcStatus)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.FromArgb(238, 99, 16);
				}
				else if (str2 == "Command")
				{
					if (!filters.Commands)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.DarkGreen;
				}
				else if (str2 == "Set WFS")
				{
					if (!filters.WFS)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.DarkOliveGreen; // olive = "#556B2F"
				}
				else if (str2 == "Event")
				{
					tr.TypeColor = Color.DarkSlateGray;
				}
				else if (str2 == "Event Logged")
				{
					tr.TypeColor = Color.FromArgb(216, 41, 37);
				}
				else if (str2 == "WC Event")
				{
					if (!filters.WCEventToRobot)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.DarkSlateGray;
				} 
				else if (str2 == "Feedback, WD")
				{
					if (!filters.WDFeedbacks)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.DarkSlateGray;
				}
				else if (str2 == "Feedback, WC")
				{
					if (!filters.WCFeedbacks)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.DarkSlateGray;
				}
				else if (str2 == "A520 Rs")
				{
					if (!filters.WCAction520)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.Blue;
				}
				else if (str2 == "A520 Rq")
				{
					if (!filters.WCAction520)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.Blue;
				}
				else if (str2 == "Robot Rq")
				{
					if (!filters.RobotRq)
					{
						++bytePtr;
						continue;
					}
					
					tr.TypeColor = Color.FromArgb(122, 88, 46);
				}
				else if (str2 == "RS to Robot")
				{
					if (!filters.RsToRobot)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.FromArgb(122, 88, 46);
				}
				else if (str2 == "RQ to Robot")
				{
					if (!filters.RqToRobot)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.DarkGoldenrod;
				}
				else if (str2 == "RS from Robot")
				{
					if (!filters.RobotRs)
					{
						++bytePtr;
						continue;
					}

					tr.TypeColor = Color.DarkGoldenrod;
				}
				else
				{
					// Any label not listed above, including the empty label of an unknown type,
					// gets the system text colour and is never filtered.
					tr.TypeColor = SystemColors.ControlText;
				}

				tr.Type = str2;
				tr.Data = str1;

				traceRecords.Add(tr);
				// Steps over the trailing type byte, completing the 22-byte record.
				++bytePtr;
			}
		}

		//~ ----------------------------------------------------------------------
		// SaveTraceRecords - Save the filtered trace records to a file.
		//	Also write out the AL object classes.
		//~ ----------------------------------------------------------------------
		public void SaveTraceRecords(string fileName, List<TraceRecord> traceRecords)
		{
			// Writes one line per record, three blank lines, a heading, then one "address=class"
			// line per object address, probed the same way as in PopulateModuleList.
			// StreamWriter(string) replaces any existing file, and the using block closes it.
			using (var swTrace = new StreamWriter(fileName))
			{
				//write out the trace records
				for (var cnt = 0; cnt < traceRecords.Count; cnt++)
				{
					var line = new StringBuilder();
					// The record number is one-based and right-aligned to 4 characters.
					line.Append((cnt + 1).ToString().PadLeft(4));

					// Every time is right-aligned to the first record's time length plus one. The
					// loop body runs only when the list is non-empty, so index 0 exists. A later
					// time longer than the first is written as is, just without padding.
					var maxLen = traceRecords[0].Time.Length + 1;
					line.Append(", ");
					line.Append(traceRecords[cnt].Time.PadLeft(maxLen));

					line.Append(", ");
					line.Append(traceRecords[cnt].Sequence.PadRight(4));

					line.Append(", ");
					// The type and its trailing comma are padded together to 16 characters, so a
					// longer type pushes the data column right.
					line.Append((traceRecords[cnt].Type + ", ").PadRight(16));

					line.Append(traceRecords[cnt].Data);
					swTrace.WriteLine(line.ToString());
				}

				for (var cnt = 0; cnt < 3; cnt++)
				{
					swTrace.WriteLine(string.Empty);
				}

				//write out the AL object classes
				swTrace.WriteLine("AL Object Classes");

				var objectArray = GARSAREXHelper.BLConnection.SearchObjects();

				for (var address = 0; address < objectArray.Length; address++)
				{
					// Each line pairs an object address with its raw class number, the same value
					// PopulateModuleList compares against ObjectClass.
					swTrace.WriteLine(address + "=" + GARSAREXHelper.BLConnection.ReadShortAttribute(address, General.ObjectClass));
				}

				//flush any unwritten data
				swTrace.Flush();
			}
		}

		/// <summary>
		/// Decodes a message the robot sent. It has 7 header bytes (destination, source, size,
		/// ttype, member and a 16-bit attribute ID), then an 8-byte data field. Each ttype from 0
		/// to 8 ends by stepping 8 bytes, 15 in all, and its data is read at bytePtr before that
		/// step.
		/// </summary>
		private void process_Robot_Rq(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			str2 = "Robot Rq";

			//Dest Addr: 8 bits
			var destAddr = bytes[bytePtr];
			bytePtr++;

			//Source Addr: 8 bits
			var sourceAddr = bytes[bytePtr];
			bytePtr++;

			//Request Size: 8 bits
			var requestSize = bytes[bytePtr];
			bytePtr++;

			//Transmit Type (ttype): 8 bit char
			var tType = bytes[bytePtr];
			bytePtr++;

			//Arclink attribute member: 8 bits
			var mbr = bytes[bytePtr];
			bytePtr++;

			//Attribute id: 16 bits
			var attribId1 = BitConverter.ToUInt16(bytes, bytePtr);
			bytePtr += 2;

			// Convert received bytes to an unsigned int value for
			// the PowerWave reply message.
			var attribId = Functions.conv_endian(attribId1);

			switch (tType)
			{
				// Read value, class, EE, etc.
				case 0:
					str1 = "Read";
					switch (mbr)
					{
						case 0:
							str1 += " (Value) ";
							break;
						case 1:
							str1 += " (Class) ";
							break;
						case 2:
							str1 += " (EE) ";
							break;
						case 3:
							str1 += " (Type) ";
							break;
						case 4:
							str1 += " (Units) ";
							break;
						case 5:
							str1 += " (H Lim) ";
							break;
						case 6:
							str1 += " (L Lim) ";
							break;
						case 7:
							str1 += " (D.P.) ";
							break;
						case 8:
							str1 += " (Name) ";
							break;
					}

					// The ID is printed in decimal; the addresses and size are printed as two hex
					// digits.
					str1 += " ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";
					}

					// Sizes 1, 2 and 4 are shown as one number: 1 byte in hex, 2 and 4 bytes in
					// decimal after conv_endian. Any other size lists that many bytes in hex, and
					// size 0 lists none.
					if (requestSize == 0x01)
					{
						str1 += bytes[bytePtr].ToString("X2");
					}
					else if (requestSize == 0x02)
					{
						var data16 = BitConverter.ToUInt16(bytes, bytePtr);
						data16 = Functions.conv_endian(data16);
						str1 += data16;
					}
					else if (requestSize == 0x04)
					{
						var data32 = BitConverter.ToUInt32(bytes, bytePtr);
						data32 = Functions.conv_endian(data32);
						str1 += data32;
					}
					else
					{
						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}

					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}

					break;

				// Transmit write
				case 1:
					
					//Useful confirms out of the stream
					if (attribId == (ushort)ExtendedGeneric.NetMgmtCommand &&
						((destAddr == weldControllerAddress) || 
						(destAddr == gasControllerAddress) ||
						destAddr == wireDriveAddress))
					{
						// A network-management command to the weld controller, gas controller or
						// wire drive is labelled "Command" so the Commands filter applies. str1
						// names the target by which of the three stored addresses matched.
						str2 = "Command";
						if (destAddr == weldControllerAddress)
						{
							str1 = "Write - WC OutPut";
						}
						else if (destAddr == gasControllerAddress)
						{
							str1 = "Write - Gas Output";
						}
						else if (destAddr == wireDriveAddress)
						{
							str1 = "Write - WD Motor";
						}
					}
					else
					{	
						str1 = "Write from Robot";
					}

					// A wire-feed-speed write to the wire drive is labelled "Set WFS", so it
					// follows the WFS filter and colour instead of Robot Rq.
					if (attribId == (ushort)ExtendedWF.WireFeedSpeed && destAddr == wireDriveAddress)
					{
						str2 = "Set WFS";
					}

					// These more specific names replace the str1 set above, and only the first
					// matching attribute and destination pair applies. PersistentInterval is
					// matched against destination 0, and ArcEventMask against EnetAddress.
					if (attribId == (ushort)ExtendedWC.CheckElectrodeStick && destAddr == weldControllerAddress)
					{
						str1 = "Write - Set WireStick Check";
					}
					else if (attribId == (ushort)ExtendedWF.TachLoopCommand && destAddr == wireDriveAddress)
					{
						str1 = "Write - Set CI WFS";
					}
					else if (attribId == (ushort)ExtendedWC.FeedbackRate && destAddr == weldControllerAddress)
					{
						str1 = "Write - Set HS FB Rate";
					}
					else if (attribId == (ushort)ExtendedWF.FeedbackRate && destAddr == wireDriveAddress)
					{
						str1 = "Write - Set HS FB Rate";
					}
					else if (attribId == (ushort)ALGen.PersistentInterval && destAddr == 0)
					{
						str1 = "Write - Set Link TO Period";
					}
					else if (attribId == (ushort)ExtendedGeneric.ArcEventMask && destAddr == EnetAddress)
					{
						str1 = "Write - Set Arc Event Type";
					}
					else if (attribId == (ushort)ExtendedWC.ControlWCMask && destAddr == weldControllerAddress)
					{
						str1 = "Write - Set WC Filter";
					}
					else if (attribId == (ushort)ExtendedWC.ExtControlWC && destAddr == weldControllerAddress)
					{
						str1 = "Write - Disable 0 O.S.";
					}
					else if (attribId == (ushort)ExtendedSenseLead.ControlSenseLeadMask &&  destAddr == senseLeadAddress)
					{
						str1 = "Write - Set Sense Leads";
					}
					else if (attribId == (ushort)ExtendedWC.TouchSenseCommands && destAddr == weldControllerAddress)
					{
						str1 = "Write - Touch Sense Cmd";
					}
					else if (attribId == (ushort)ExtendedWC.ProductionProfileNumber && destAddr == prodMonAddress)
					{
						str1 = "Write - PM Profile #";
					}

					str1 += ", ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";
					}

					if (requestSize == 0x01)
					{
						str1 += bytes[bytePtr].ToString("X2");
					}
					else if (requestSize == 0x02)
					{
						var data16 = BitConverter.ToUInt16(bytes, bytePtr);
						data16 = Functions.conv_endian(data16);
						str1 += data16;
					}
					else if (requestSize == 0x04)
					{
						var data32 = BitConverter.ToUInt32(bytes, bytePtr);
						data32 = Functions.conv_endian(data32);
						str1 += data32;
					}
					else
					{
						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}

					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}

					break;

				// Confirmed AL Event
				case 2:
					// The event, action and block ttypes from here on list the raw data bytes in
					// hex at any size, rather than folding sizes 1, 2 and 4 into a number.
					str1 = "Event";
					str1 += " ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";

						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}

					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}

					break;

				// Unconfirmed AL Event
				case 3:
					str1 = "Uncnf Event";
					str1 += " ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";

						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}

					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}

					break;

				// Action
				case 4:
					// Action names are keyed on fixed attribute numbers and require destination
					// 0x01. The one exception is a create-event action sent to the wire drive.
					// Anything else is labelled just "Action".
					if ((attribId == 520) && (destAddr == 0x01))
					{
						str1 = "Set Control Vars Action";
					}
					else if ((attribId == 512) && (destAddr == 0x01))
					{
						str1 = "Weld Table Search Action";
					}
					else if ((attribId == 513) && (destAddr == 0x01))
					{
						str1 = "Procedure Data Action";
					}
					else if ((attribId == 514) && (destAddr == 0x01))
					{
						str1 = "Mode Data  Action";
					}
					else if ((attribId == 515) && (destAddr == 0x01))
					{
						str1 = "Read Ctrl Var Info Action";
					}
					else if ((attribId == 519) && (destAddr == 0x01))
					{
						str1 = "Get WP Rel Seq Lims Action";
					}
					else if ((attribId == 537) && (destAddr == 0x01))
					{
						str1 = "Output Disable Action";
					}
					else if ((attribId == (ushort)General.ActionCreateEvent) && (destAddr == 0x01))
					{
						str1 = "Create Event  Action";
					}
					else if ((attribId == (ushort)General.ActionCreateEvent) && (destAddr == wireDriveAddress))
					{
						str1 = "Create Event Action";
					}
					else
					{
						str1 = "Action";
					}
			
					str1 += ", ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";

						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}
					   
					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}
					
					break;

				// Block Read
				case 5:
					str1 = "Block Read";
					str1 += " ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";

						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}
					
					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}

					break;

				// Block Write
				case 6:
					str1 = "Block Write";
					str1 += " ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";

						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}
					
					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}

					break;

				// Block Event
				case 7:
					str1 = "Block Event";
					str1 += " ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";

						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}
					
					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}

					break;

				// Block Unconfirmed Event
				case 8:
					str1 = "Block Uncnf Event";
					str1 += " ID=" + attribId + ", ";
					str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
					str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
					str1 += "Rq Sz=" + requestSize.ToString("X2");

					if (requestSize > 0)
					{
						str1 += ", Data=";

						for (var i = 0; i < requestSize; ++i)
						{
							str1 += bytes[bytePtr + i].ToString("X2") + ", ";
						}
					}
					
					// Calc number of skipped bytes
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}

					break;
			}
		}

		/// <summary>
		/// Decodes a feedback record. It has a 4-byte IP, destination, two ignored bytes, a 16-bit
		/// attribute and one more ignored byte (11 bytes in all), then two 16-bit values.
		/// </summary>
		private void process_Feedbacks(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			//Feedbacks message arrives as an unsolicited 2000 type message but 
			//is not defined as a robot type - message type is undefined (0)

			//IP Address: 32 bits
			var ipData = BitConverter.ToUInt32(bytes, bytePtr);
			bytePtr += 4;
			// The IP is built from the bytes in stored order without conv_endian, and it is only
			// consumed, not shown.
			var ipAddress = new IPAddress(BitConverter.GetBytes(ipData));

			//Don't care: 8 bits
			var dontCare = bytes[bytePtr];
			bytePtr++;

			//Destination Network Address
			var destAddr = bytes[bytePtr];
			bytePtr++;

			//Don't care: 8 bits
			dontCare = bytes[bytePtr];
			bytePtr++;

			//Size of Request: 8 bits
			dontCare = bytes[bytePtr];
			bytePtr++;

			//Attribute ID: 16 bits
			var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
			bytePtr += 2;
			dumb16 = Functions.conv_endian(dumb16);

			//Don't care: 8 bits
			dontCare = bytes[bytePtr];
			bytePtr++;

			// Destination 1 is the only value tested; any other destination is decoded as wire
			// drive feedback.
			if (destAddr == 1)
			{
				//WC Feedback
				str2 = "Feedback, WC";

				//Amps: 16 bits
				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				// Amps and volts are in tenths, so a raw 1500 shows as 150.0.
				var amps = dumb16 / 10.0f;
				str1 = "Amps=" + amps.ToString("N1") + ", Volts=";

				//Volts: 16 bits
				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				var volts = dumb16 / 10.0f;
				str1 += volts.ToString("N1");
			}
			else
			{
				//WD Feedback
				str2 = "Feedback, WD";

				//Actual WFS: 16 bits
				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				// WFS is shown raw. The second value is in hundredths, so 9876 shows as 98.76.
				str1 = "WFS=" + dumb16 + ", Amps=";

				//Amp Arc Score: 16 bits
				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				var ampArc = dumb16 / 100.0f;
				str1 += ampArc.ToString("N2");
			}
		}

		/// <summary>
		/// Decodes a request the machine sent to the robot. The 7-byte header matches
		/// process_Robot_Rq except that the attribute ID comes before the member. Both branches
		/// step 8 data bytes, 15 in all.
		/// </summary>
		private void process_Rq_to_Robot(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			var s = string.Empty;
			var d = string.Empty;
			var isArcStatus = false;

			str2 = "RQ to Robot";

			//Dest Addr: 8 bits
			var destAddr = bytes[bytePtr];
			bytePtr++;

			//Sorce Addr: 8 bits
			var sourceAddr = bytes[bytePtr];
			bytePtr++;

			//ReqSz: 8 bits
			var reqSz = bytes[bytePtr];
			bytePtr++;

			//Transmit Type (ttype): 8 bit char
			var ttype = bytes[bytePtr];
			bytePtr++;

			//ALDevice attribute: 16 bits
			var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
			bytePtr += 2;
			var attribId = Functions.conv_endian(dumb16);

			//ALAttrib attribute:  8 bits
			var member = bytes[bytePtr];
			bytePtr++;

			if (ttype == 0)
			{
				// Reads of attribute 14 or 13 with member 0 get fixed names; other reads get a
				// member suffix. A read lists no data bytes.
				if ((attribId == 14) && (member == 0x00))
				{
					str1 = "Read - Faults";
				}
				else if ((attribId == 13) && (member == 0x00))
				{
					str1 = "Read - Status";
				}
				else
				{
					str1 = "Read";

					switch (member)
					{
						case 0:
							str1 += " (Value) ";
							break;

						case 1:
							str1 += " (Class) ";
							break;

						case 2:
							str1 += " (EE) ";
							break;

						case 3:
							str1 += " (Type) ";
							break;

						case 4:
							str1 += " (Units) ";
							break;

						case 5:
							str1 += " (H Lim) ";
							break;

						case 6:
							str1 += " (L Lim) ";
							break;

						case 7:
							str1 += " (D.P.) ";
							break;

						case 8:
							str1 += " (Name) ";
							break;
					}
				}
				
				str1 += ", ID=" + attribId + ", ";
				str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
				str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
				str1 += "Rq Sz=" + reqSz.ToString("X2");

				// Calc number of skipped bytes
				for (var i = 0; i < 8; ++i)
				{
					++bytePtr;
				}
			}
			else
			{
				switch (ttype)
				{
					case 1:
						str1 = "Write, ";
						break;

					case 2:
						if ((attribId == 514) && (sourceAddr == 0x01))
						{
							// Changing str2 here moves the record to the ArcStatus filter and
							// colour in AddTraceRecords.
							str2 = "Arc Status";
							isArcStatus = true;
						}

						str1 = "Confirmed Event";
						break;

					case 3:
						str1 = "Uncnf Event";
						break;

					case 4:
						// An action with attribute 19 from source 0x00 gets the "HB to Robot"
						// label instead of "Action".
						if ((attribId == 19) && (sourceAddr == 0x00))
						{
							str1 = "HB to Robot";
						}
						else
						{
							str1 = "Action";
						}

						break;

					case 5:
						str1 = "Block Read";
						break;

					case 6:
						str1 = "Block Write";
						break;

					case 7:
						str1 = "Block Event ";
						break;

					case 8:
						str1 = "Block Uncnf Event";
						break;
				}

				// reqSz 1, 2 and 4 fold into one number. Any other size lists at most 8 bytes in
				// hex, because the loop stops at the 8-byte field. Every branch moves exactly 8
				// bytes.
				if (reqSz == 0)
				{
					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}
				}
				else if (reqSz == 0x01)
				{
					d = bytes[bytePtr].ToString("X2");

					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}
				}
				else if (reqSz == 0x02)
				{
					dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
					dumb16 = Functions.conv_endian(dumb16);

					// For arc status, a 16-bit value of 0–3 becomes a text prefix: 3 gives
					// "(Arc=Established) Confirmed Event, ID=514, ...". Other values leave the
					// prefix empty.
					if (isArcStatus)
					{
						switch (dumb16)
						{
							case 0:
								s = "(Arc=Off)";
								break;

							case 1:
								s = "(Arc=OCV)";
								break;

							case 2:
								s = "(Arc=Shorted)";
								break;

							case 3:
								s = "(Arc=Established)";
								break;
						}
					}

					d = dumb16.ToString();

					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}
				}
				else if (reqSz == 0x04)
				{
					var dumb32 = BitConverter.ToUInt32(bytes, bytePtr);
					dumb32 = Functions.conv_endian(dumb32);
					d = dumb32.ToString();

					for (var i = 0; i < 8; ++i)
					{
						++bytePtr;
					}
				}
				else
				{
					for (var i = 0; i < 8; ++i)
					{
						if (i < reqSz)
						{
							d += bytes[bytePtr].ToString("X2") + ", ";
						}

						++bytePtr;
					}
				}

				// The arc text goes in front of the event name. For other records s stays empty,
				// so only a leading space would be added, and this branch does not run.
				if (isArcStatus)
				{
					str1 = s + " " + str1;
				}

				str1 += ", ID=" + attribId + ", ";
				str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
				str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
				str1 += "Rq Sz=" + reqSz.ToString("X2");

				if (reqSz != 0)
				{
					str1 += ", Data=" + d;
				}
			}
		}

		/// <summary>
		/// Decodes a response to the robot: status, address and size bytes, then a 12-byte data
		/// field, 15 bytes in all. A nonzero status marks the line as an error response.
		/// </summary>
		private void process_RS_to_Robot(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			str2 = "RS to Robot";

			//ALStatus: 8 bits
			var alStatus = bytes[bytePtr];
			bytePtr++;

			if (alStatus == 0x00)
			{
				str1 = "AL Status=" + alStatus.ToString("X2") + ", ";
			}
			else
			{
				str1 = "** Error Rs **, AL Status=" + alStatus.ToString("X2") + ", ";
			}

			//ALAddr: 8 bits
			str1 += "Addr=" + bytes[bytePtr].ToString("X2") + ", ";
			bytePtr++;

			//ALRsSz: 8 bits
			var alRsSz = bytes[bytePtr];
			bytePtr++;
			str1 += "Rs Sz=" + alRsSz.ToString("X2");

			// Each size branch steps exactly 12 bytes. Sizes 1, 2 and 4 fold into one number;
			// other sizes list at most 12 bytes in hex.
			if (alRsSz == 0x00)
			{
				for (var i = 0; i < 12; ++i)
				{
					++bytePtr;
				}
			}
			else if (alRsSz == 0x01)
			{
				str1 += ", Data=";
				str1 += bytes[bytePtr].ToString("X2");

				for (var i = 0; i < 12; ++i)
				{
					++bytePtr;
				}
			}
			else if (alRsSz == 0x02)
			{
				str1 += ", Data=";

				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);

				// Convert received bytes to an unsigned int value for
				// the PowerWave reply message.
				dumb16 = Functions.conv_endian(dumb16);

				str1 += dumb16;

				for (var i = 0; i < 12; ++i)
				{
					++bytePtr;
				}
			}
			else if (alRsSz == 0x04)
			{
				str1 += ", Data=";
				var dumb32 = BitConverter.ToUInt32(bytes, bytePtr);
				dumb32 = Functions.conv_endian(dumb32);
				str1 += dumb32;

				for (var i = 0; i < 12; ++i)
				{
					++bytePtr;
				}
			}
			else
			{
				str1 += ", Data=";

				for (var i = 0; i < 12; ++i)
				{
					if (i < alRsSz)
					{
						str1 += bytes[bytePtr].ToString("X2") + ", ";
					}

					++bytePtr;
				}
			}
		}

		/// <summary>
		/// Decodes an A520 request: a mask byte, then one 16-bit value for each set bit among the
		/// low seven, packed with no gaps. For example, mask 0x05 reads W.M. and Trim, so cnt is 2
		/// and the final step skips 10 bytes. Bit 0x80 is ignored.
		/// </summary>
		private void process_A520_Rq(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			str2 = "A520 Rq";

			//Set Mask: 8 bits
			var mask = bytes[bytePtr];
			bytePtr++;

			str1 = "Set Mask=0x" + mask.ToString("X2");
			var cnt = 0;

			if ((mask & 0x01) != 0)
			{
				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);
				cnt++;

				bytePtr += 2;
				str1 += ", W.M.=" + dumb16;
			}

			if ((mask & 0x02) != 0)
			{
				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);
				cnt++;

				bytePtr += 2;
				str1 += ", WP=" + dumb16;
			}

			if ((mask & 0x04) != 0)
			{
				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);
				cnt++;

				bytePtr += 2;
				str1 += ", Trim=" + dumb16;
			}

			if ((mask & 0x08) != 0)
			{
				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);
				// The four WC values are shown signed, so a raw 0xFFF6 shows as -10.
				var wfs = (short)dumb16;
				cnt++;

				bytePtr += 2;
				str1 += ", WC1=" + wfs;
			}

			if ((mask & 0x10) != 0)
			{
				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);
				var wfs = (short)dumb16;
				cnt++;

				bytePtr += 2;
				str1 += ", WC2=" + wfs;
			}

			if ((mask & 0x20) != 0)
			{
				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);
				var wfs = (short)dumb16;
				cnt++;

				bytePtr += 2;
				str1 += ", WC3=" + wfs;
			}

			if ((mask & 0x40) != 0)
			{
				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);
				var wfs = (short)dumb16;
				cnt++;

				bytePtr += 2;
				str1 += ", WC4=" + wfs;
			}

			// Each absent value still has its 2 bytes in the record, so 1 + 7 × 2 = 15 bytes are
			// consumed.
			bytePtr += ((7 - cnt) * 2);
		}

		/// <summary>
		/// Decodes the matching A520 response: a 16-bit value, an error mask, then one byte for
		/// each set mask bit, in the same order as the request. A byte of 0x04 or 0x05 is shown as
		/// the high or low limit; other values appear in hex.
		/// </summary>
		private void process_A520_Rs(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			str2 = "A520 Rs";

			//Reserved: 16 bits
			var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
			dumb16 = Functions.conv_endian(dumb16);
			bytePtr += 2;
			str1 = "Syn WFS=" + dumb16;
			var cnt = 0;

			//Error Mask: 8 bits
			var mask = bytes[bytePtr];
			bytePtr++;
			str1 += ", Error Mask=0x" + mask.ToString("X2");

			if ((mask & 0x01) != 0)
			{
				cnt++;
				//WM: 8 bits
				var alRsSz = bytes[bytePtr];
				bytePtr++;
				str1 += ", W.M.=" + alRsSz.ToString("X2");
			}

			if ((mask & 0x02) != 0)
			{
				cnt++;
				//WP: 8 bits
				var alRsSz = bytes[bytePtr];
				bytePtr++;

				switch (alRsSz)
				{
					case 0x04:
						str1 += ", WP=Hi Lim";
						break;

					case 0x05:
						str1 += ", WP=Lo Lim";
						break;

					default:
						str1 += ", WP=" + alRsSz.ToString("X2");
						break;
				}
			}

			if ((mask & 0x04) != 0)
			{
				cnt++;
				//Trim: 8 bits
				var alRsSz = bytes[bytePtr];
				bytePtr++;

				switch (alRsSz)
				{
					case 0x04:
						str1 += ", Trim=Hi Lim";
						break;

					case 0x05:
						str1 += ", Trim=Lo Lim";
						break;

					default:
						str1 += ", Trim=" + alRsSz.ToString("X2");
						break;
				}
			}

			if ((mask & 0x08) != 0)
			{
				cnt++;

				//WC1: 8 bits
				var alRsSz = bytes[bytePtr];
				bytePtr++;

				switch (alRsSz)
				{
					case 0x04:
						str1 += ", WC1=Hi Lim";
						break;

					case 0x05:
						str1 += ", WC1=Lo Lim";
						break;

					default:
						str1 += ", WC1=" + alRsSz.ToString("X2");
						break;
				}
			}

			if ((mask & 0x10) != 0)
			{
				cnt++;

				//WC2: 8 bits
				var alRsSz = bytes[bytePtr];
				bytePtr++;

				switch (alRsSz)
				{
					case 0x04:
						str1 += ", WC2=Hi Lim";
						break;

					case 0x05:
						str1 += ", WC2=Lo Lim";
						break;

					default:
						str1 += ", WC2=" + alRsSz.ToString("X2");
						break;
				}
			}

			if ((mask & 0x20) != 0)
			{
				cnt++;

				//WC3: 8 bits
				var alRsSz = bytes[bytePtr];
				bytePtr++;

				switch (alRsSz)
				{
					case 0x04:
						str1 += ", WC3=Hi Lim";
						break;

					case 0x05:
						str1 += ", WC3=Lo Lim";
						break;

					default:
						str1 += ", WC3=" + alRsSz.ToString("X2");
						break;
				}
			}

			if ((mask & 0x40) != 0)
			{
				cnt++;

				//WC4: 8 bits
				var alRsSz = bytes[bytePtr];
				bytePtr++;

				switch (alRsSz)
				{
					case 0x04:
						str1 += ", WC4=Hi Lim";
						break;

					case 0x05:
						str1 += ", WC4=Lo Lim";
						break;

					default:
						str1 += ", WC4=" + alRsSz.ToString("X2");
						break;
				}
			}

			// Skips one byte per absent slot plus 5 more, so 2 + 1 + 12 = 15 bytes are consumed.
			bytePtr += (12 - cnt);
		}

		/// <summary>
		/// Only the first two bytes are decoded. The value is shown as BitConverter reads it, with
		/// no conv_endian step, and the rest is stepped over to make 15.
		/// </summary>
		private void process_Set_WFS(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			str2 = "Set WFS";

			//WFS: 16 bits
			var WFS = BitConverter.ToUInt16(bytes, bytePtr);
			str1 = WFS.ToString();

			//Note: this only includes WFS - The rest of the logged message isn't available 
			bytePtr += 15;
		}

		/// <summary>
		/// Same layout as process_RS_to_Robot, under its own label. For sizes other than 0, 1, 2
		/// and 4, all 12 data bytes are listed in hex, whatever the size.
		/// </summary>
		private void process_Rs_from_Robot(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			str2 = "RS from Robot";

			//AL Status: 8 bits
			var alStatus = bytes[bytePtr];
			bytePtr++;

			if (alStatus == 0x00)
			{
				str1 = "AL Status=" + alStatus.ToString("X2") + ", ";
			}
			else
			{
				str1 = "** Error Rs **, AL Status=" + alStatus.ToString("X2") + ", ";
			}

			//AL Addr: 8 bits
			str1 += "AL Addr=" + bytes[bytePtr].ToString("X2") + ", ";
			bytePtr++;

			//AL Sz: 8 bits
			var rqSz = bytes[bytePtr];
			str1 += "Rs Sz=" + bytes[bytePtr].ToString("X2");
			bytePtr++;

			if (rqSz == 0x0)
			{
				for (var i = 0; i < 12; ++i)
				{
					++bytePtr;
				}
			}
			else if (rqSz == 0x1)
			{
				str1 += ", Data=";
				str1 += bytes[bytePtr].ToString("X2");

				for (var i = 0; i < 12; ++i)
				{
					++bytePtr;
				}
			}
			else if (rqSz == 0x2)
			{
				str1 += ", Data=";

				var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);
				str1 += dumb16;

				for (var i = 0; i < 12; ++i)
				{
					++bytePtr;
				}
			}
			else if (rqSz == 0x4)
			{
				str1 += ", Data=";
				var dumb32 = BitConverter.ToUInt32(bytes, bytePtr);
				dumb32 = Functions.conv_endian(dumb32);
				str1 += dumb32;

				for (var i = 0; i < 12; ++i)
				{
					++bytePtr;
				}
			}
			else
			{
				str1 += ", Data=";

				for (var i = 0; i < 12; ++i)
				{
					str1 += bytes[bytePtr].ToString("X2") + ", ";

					++bytePtr;
				}
			}
		}

		/// <summary>
		/// Decodes an event sent to the robot: the 7-byte header, then 8 payload bytes, 15 in all
		/// on every path. Source 0x01 means a weld controller event named by attribute ID; any
		/// other source is a generic event. Attribute 2 from either source becomes "Event Logged".
		/// The ttype byte and the byte after the attribute ID only advance the pointer.
		/// </summary>
		private void process_Event_to_Robot(byte[] bytes, ref int bytePtr, ref string str1, ref string str2)
		{
			//Dest Addr: 8 bits
			var destAddr = bytes[bytePtr];
			bytePtr++;

			//Sorce Addr: 8 bits
			var sourceAddr = bytes[bytePtr];
			bytePtr++;

			//ReqSz: 8 bits
			var reqSz = bytes[bytePtr];
			bytePtr++;

			//Transmit Type (ttype): 8 bit char
			var ttype = bytes[bytePtr];
			bytePtr++;

			//ALDevice attribute: 16 bits
			var dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
			bytePtr += 2;
			var attribId = Functions.conv_endian(dumb16);

			var dumb8 = bytes[bytePtr];
			bytePtr++;

			// Attribute 514 from source 0x01 is arc status. It returns early with just the state
			// text, so it carries no ID or address fields.
			if ((attribId == 514) && (sourceAddr == 0x01))
			{
				//Arc Status event to Robot
				str2 = "Arc Status";
				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				dumb16 = Functions.conv_endian(dumb16);

				//Determine Arc status
				switch (dumb16)
				{
					case 0:
						str1 = "(Arc=Off)";
						break;

					case 1:
						str1 = "(Arc=OCV)";
						break;

					case 2:
						str1 = "(Arc=Shorted)";
						break;

					case 3:
						str1 = "(Arc=Established)";
						break;
				}

				// Calc number of skipped bytes
				for (var i = 0; i < 8; ++i)
				{
					++bytePtr;
				}

				return;
			}

			// Arc status has already returned, so source 0x01 below means any other weld
			// controller event.
			if (sourceAddr != 0x01)
			{
				str2 = "Event";
				switch (attribId)
				{
					// Attribute Change Event
					case 0:
						str1 = "Attrib Chng Evnt";
						break;

					case 2:
						str2 = "Event Logged";
						str1 = "Event";
						break;

					default:
						str1 = "Event";
						break;
				}
			}
			else
			{
				str2 = "WC Event";

				switch (attribId)
				{
					case 512:
						str1 = "Block Meter,";
						break;

					case 513:
						str1 = "Wire Stick,";
						break;

					case 515:
						str1 = "Power,";
						break;

					case 516:
						str1 = "Energy,";
						break;

					case 517:
						str1 = "ADCD Slave,";
						break;

					case 518:
						str1 = "Weld Score,";
						break;

					case 520:
						str1 = "Hi Speed,";
						break;

					case 521:
						str1 = "Hi Speed GSF,";
						break;

					case 522:
						str1 = "ACDC Slv A.S.,";
						break;

					case 523:
						str1 = "ACDC Phase Chng,";
						break;

					case 524:
						str1 = "VRD Indicator,";
						break;

					case 525:
						str1 = "CTWD,";
						break;

					case 526:
						str1 = "Robot Correction,";
						break;

					// Attribute Change Event
					case 0:
						str1 = "Attrib Chng Evnt,";
						break;

					case 2:
						str2 = "Event Logged";
						str1 = "Event";
						break;

					default:
						str1 = "Event";
						break;
				}
			}

			str1 += " ID=" + attribId + ", ";
			str1 += "D.Addr=" + destAddr.ToString("X2") + ", ";
			str1 += "S.Addr=" + sourceAddr.ToString("X2") + ", ";
			str1 += "Rq Sz=" + reqSz.ToString("X2");

			// An attribute change carries a 16-bit attribute number, two skipped bytes, then the
			// value. The value's width is reqSz minus those 4 bytes: 5 gives a 1-byte hex value, 6
			// a 16-bit value and 8 a 32-bit value. Other sizes list the 4 remaining bytes.
			if (attribId == 0)
			{
				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				str1 += "  (Attrib= " + dumb16;
				bytePtr += 2;

				if (reqSz == 5)
				{
					str1 += ", Value=0x";
					str1 += bytes[bytePtr].ToString("X2") + ")";

					for (var i = 0; i < 4; ++i)
					{
						++bytePtr;
					}
				}
				else if (reqSz == 6)
				{
					str1 += ", Value=";
					dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
					dumb16 = Functions.conv_endian(dumb16);
					str1 += dumb16 + ")";

					for (var i = 0; i < 4; ++i)
					{
						++bytePtr;
					}
				}
				else if (reqSz == 8)
				{
					str1 += ", Value=";
					var dumb32 = BitConverter.ToUInt32(bytes, bytePtr);
					dumb32 = Functions.conv_endian(dumb32);
					str1 += dumb32 + ")";

					for (var i = 0; i < 4; ++i)
					{
						++bytePtr;
					}
				}
				else
				{
					str1 += ", Data=";

					for (var i = 0; i < 4; ++i)
					{
						str1 += bytes[bytePtr].ToString("X2") + ", ";
						++bytePtr;
					}
				}
			}
			else if (attribId == 2)
			{
				// A logged event carries a 16-bit code, then six bytes. Only loop positions 4 and
				// 5 can print, each only when below reqSz, so reqSz 5 prints one byte and 6 or
				// more prints two.
				str1 += ", Code=";
				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				str1 += "0x" + dumb16.ToString("X2");

				if (reqSz > 0)
				{
					str1 += ", Data=";
				}

				for (var i = 0; i < 6; ++i)
				{
					if ((i > 3) && (i < reqSz))
					{
						str1 += bytes[bytePtr].ToString("X2") + ", ";
					}

					++bytePtr;
				}
			}
			else if ((attribId == 512) && (sourceAddr == 0x01))
			{
				// Weld controller meter payload: status, amps and volts in tenths, and a raw GSF
				// value. These are four 16-bit fields, 8 bytes in all.
				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				str1 += "  (Status= " + dumb16 + ", ";

				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				var amps = dumb16 / 10.0f;
				str1 += "Amps=" + amps.ToString("N1") + ", Volts=";

				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				var volts = dumb16 / 10.0f;
				str1 += volts.ToString("N1");

				dumb16 = BitConverter.ToUInt16(bytes, bytePtr);
				bytePtr += 2;
				dumb16 = Functions.conv_endian(dumb16);
				str1 += ", GSF=" + dumb16 + ")";
			}
			else if ((attribId == 516) && (sourceAddr == 0x01))
			{
				// Energy is a 4-byte float passed through the float overload of conv_endian and
				// shown with no decimals, followed by a 32-bit arc time.
				var dumb32Flt = BitConverter.ToSingle(bytes, bytePtr);
				bytePtr += 4;
				dumb32Flt = Functions.conv_endian(dumb32Flt);
				str1 += "  (Energy=" + dumb32Flt.ToString("N0");

				var dumb32 = BitConverter.ToUInt32(bytes, bytePtr);
				bytePtr += 4;
				dumb32 = Functions.conv_endian(dumb32);
				str1 += ", Arc Time=" + dumb32 + ")";
			}
			else
			{
				// Any other event lists at most min(reqSz, 8) bytes in hex and always steps 8.
				if (reqSz > 0)
				{
					str1 += ", Data=";
				}

				for (var i = 0; i < 8; ++i)
				{
					if (i < reqSz)
					{
						str1 += bytes[bytePtr].ToString("X2") + ", ";
					}

					++bytePtr;
				}
			}
		}

		/// <summary>
		/// Checks run in order, and the first failure sets err to a key string and returns false;
		/// on success err stays null. The ip fails when it is zero or its lowest byte is 0xE0 or
		/// above, and subnet and gateway fail when zero or all ones. The host part, ip AND NOT
		/// subnet, may be neither all zeros nor all ones. With subnet 0x00FFFFFF the host part is
		/// the top byte, so a top byte of 0x00 fails enet_firstIP and 0xFF fails enet_lastIP.
		/// </summary>
		public static bool StaticIPSettingsAreValid(uint ip, uint subnet, uint gateway, out string err)
		{
			err = null;

			// Check all possible values for validity
			if ((ip == 0) || ((ip & 0xFF) >= 0xE0))
			{
				err = "enet_invalidIP";
				return false;
			}
			if ((subnet == 0) || (subnet == 0xFFFFFFFF))
			{
				err = "enet_invalidSubnet";
				return false;
			}
			if ((gateway == 0) || (gateway == 0xFFFFFFFF))
			{
				err = "enet_invalidGateway";
				return false;
			}
			if ((ip & ~subnet) == 0)
			{
				err = "enet_firstIP";
				return false;
			}
			// 0xFFFFFFFF & ~subnet is just ~subnet, the all-ones host part.
			if ((ip & (~subnet)) == (0xFFFFFFFF & (~subnet)))
			{
				err = "enet_lastIP";
				return false;
			}
			return true;
		}

		/// <summary>Returns whether the given string is a valid DHCP hostname per Section 3.5 of RFC 1035.</summary>
		public static bool DHCPHostnameIsValidOrUnspecified(string hostname)
		{
			// Null or empty passes. Otherwise the name must be 1–253 letters, digits and hyphens
			// with no dots, not all digits, and not starting or ending with a hyphen. "weld-cell1"
			// passes, while "1234" and "-cell" fail.
			return string.IsNullOrEmpty(hostname) || Regex.IsMatch(hostname, @"^(?![0-9]+$)(?!.*-$)(?!-)[a-zA-Z0-9-]{1,253}$");
		}

		/// <summary>Returns whether the given string is a valid FQDN hostname.</summary>
		public static bool FQDNHostnameIsValidOrUnspecified(string hostname)
		{
			if (string.IsNullOrEmpty(hostname))
			{
				return true;
			}
			// The pattern caps the whole name at 253 characters and allows labels of 1–63 letters,
			// digits, underscores or hyphens. It rejects a label made only of digits followed by a
			// dot and needs a final run of letters or digits at the end. The split check then
			// requires at least one dot, so "host.example" passes and a bare "host" fails.
			var matchRFC1123NoDigitOnlyTLD = Regex.IsMatch(hostname, @"(?=^.{1,253}$)(^(?:(?!\d+\.)[a-zA-Z0-9_\-]{1,63}\.?)+(?:[a-zA-Z0-9]{1,})$)");
			if (hostname.Split('.').Length < 2) matchRFC1123NoDigitOnlyTLD = false;
			return matchRFC1123NoDigitOnlyTLD;
		}
	}
}
