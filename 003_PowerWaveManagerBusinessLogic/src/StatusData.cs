/*
 * Plain data holders for DeviceNet status, monitoring and configuration values. DNIOData can also
 * fill itself from a text dump. DNIOData.Parse reads sixteen bytes at fixed character offsets,
 * each as two hex digits through s2b. The other classes carry no logic beyond ConfigData creating
 * its Limits object.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic
{
	public class StatusData
	{
		public ushort ProductCode { get; set; }
		public ushort VendorRev { get; set; }
		public ushort PolledEPR { get; set; }
		public uint ScansPerSecond { get; set; }
		public DeviceNetConnState PolledConnState { get; set; }
		public DeviceNetConnState ExplicitConnState { get; set; }
		public ushort ErrorCode { get; set; }
	}

	/// <summary>
	/// Monitoring values are kept as strings, apart from IOData, which holds parsed bytes.
	/// </summary>
	public class MonitoredData
	{
		// Polled IO Data
		public string PolledIOData { get; set; }

		// Switches and Analog I/O
		public DNIOData IOData { get; set; }

		// Additional Analog Input Data
		public string AIFanout1 { get; set; }
		public string AIFanout2 { get; set; }
		public string AIFanout3 { get; set; }

		// State Enables
		public string StateEnable1 { get; set; }
		public string StateEnable2 { get; set; }
	}

	/// <summary>
	/// Low and High values paired by setting name, matching several ConfigData settings, plus one
	/// string for AnalogOut2Select.
	/// </summary>
	public class DevNetLimits
	{
		public decimal MacIDLow { get; set; }
		public decimal MacIDHigh { get; set; }
		public decimal ScansBetweenUpdatesLow { get; set; }
		public decimal ScansBetweenUpdatesHigh { get; set; }
		public decimal Hysteresis1Low { get; set; }
		public decimal Hysteresis1High { get; set; }
		public decimal Hysteresis2Low { get; set; }
		public decimal Hysteresis2High { get; set; }
		public decimal Hysteresis3Low { get; set; }
		public decimal Hysteresis3High { get; set; }
		public decimal ColdInchWFSLow { get; set; }
		public decimal ColdInchWFSHigh { get; set; }
		public decimal TASTLow { get; set; }
		public decimal TASTHigh { get; set; }
		public decimal MeteringTimeConstantLow { get; set; }
		public decimal MeteringTimeConstantHigh { get; set; }

		public string AnalogOut2SelectLow { get; set; }
	}

	public class ConfigData
	{
		/// <summary>
		/// Creating Limits here means a new ConfigData never starts with null Limits, though the
		/// setter can still replace it.
		/// </summary>
		public ConfigData()
		{
			Limits = new DevNetLimits();
		}

		public DevNetLimits Limits { get; set; }

		public byte MacID { get; set; }
		public byte BaudIndex { get; set; }
		public ushort ScansBetweenUpdates { get; set; }

		/// <summary>
		/// These are nullable, so besides true and false they can hold no value at all.
		/// RestoreMemory below works the same way.
		/// </summary>
		public bool? AOSupported { get; set; }
		public bool? MonitorDNBus { get; set; }

		public decimal Hysteresis1 { get; set; }
		public decimal Hysteresis2 { get; set; }
		public decimal Hysteresis3 { get; set; }

		public byte AnalogInputMask { get; set; }

		public bool PassiveMode { get; set; }
		public bool RequiredPollConn { get; set; }
		public bool UseWPEngUnits { get; set; }
		public bool UseWaveOuterLimits { get; set; }
		public int ColdInchWFS { get; set; }
		public byte TAST { get; set; }
		public ushort MeteringTimeConstant { get; set; }
		public ushort EventLoggingFlags { get; set; }

		public bool UseTrimEngUnits { get; set; }

		public byte AnalogOut2Select { get; set; }

		public bool? RestoreMemory { get; set; }

		public int TraceStartType { get; set; }

		public byte TraceRxFilter { get; set; }
		public string TraceRxCareMask { get; set; }
		public string TraceRxMatchMask { get; set; }
		public byte TraceTxFilter { get; set; }
		public string TraceTxCareMask { get; set; }
		public string TraceTxMatchMask { get; set; }
	}

	/// <summary>
	/// A raw value with a separate Valid flag. StateEnable has the same shape.
	/// </summary>
	public class AIFanout
	{
		public ushort Value { get; set; }
		public bool Valid { get; set; }
	}

	public class StateEnable
	{
		public ushort Value { get; set; }
		public bool Valid { get; set; }
	}

	public class DNIOData
	{
		public byte InStat1 { get; set; }
		public byte InStat2 { get; set; }
		public byte InAn1Low { get; set; }
		public byte InAn1High { get; set; }
		public byte InAn2Low { get; set; }
		public byte InAn2High { get; set; }
		public byte InAn3Low { get; set; }
		public byte InAn3High { get; set; }

		public byte OutStat1 { get; set; }
		public byte OutStat2 { get; set; }
		public byte OutAn1Low { get; set; }
		public byte OutAn1High { get; set; }
		public byte OutAn2Low { get; set; }
		public byte OutAn2High { get; set; }
		public byte OutAn3Low { get; set; }
		public byte OutAn3High { get; set; }

		/// <summary>
		/// Input offsets step by 3 from 3 to 24, so each byte is two hex digits with one character
		/// between them. The string must reach index 54, or Substring throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void Parse(string str)
		{
			InStat1 = s2b(str, 3);
			InStat2 = s2b(str, 6);
			InAn1Low = s2b(str, 9);
			InAn1High = s2b(str, 12);
			InAn2Low = s2b(str, 15);
			InAn2High = s2b(str, 18);
			InAn3Low = s2b(str, 21);
			InAn3High = s2b(str, 24);

			// Output bytes start at offset 32 rather than 27, leaving a longer gap after the input
			// block.
			OutStat1 = s2b(str, 32);
			OutStat2 = s2b(str, 35);
			OutAn1Low = s2b(str, 38);
			OutAn1High = s2b(str, 41);
			OutAn2Low = s2b(str, 44);
			OutAn2High = s2b(str, 47);
			OutAn3Low = s2b(str, 50);
			OutAn3High = s2b(str, 53);
		}

		/// <summary>
		/// Parses the two characters at pos as hex; for example "1F" gives 31 and "ff" gives 255.
		/// Text that isn't hex throws FormatException.
		/// </summary>
		private byte s2b(string str, int pos)
		{
			return byte.Parse(str.Substring(pos, 2), System.Globalization.NumberStyles.HexNumber);
		}
	}
}
