using System;
using System.IO;
using System.Net;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
	/// <summary>
	/// This class is responsible for storing the SaaS parameters present
	/// in a Power Wave equipment
	/// </summary>
	public class SaaS
	{
		private int ethernetObject;
		private readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();
		private int prodMonObject = -1;

		/// <summary>
		/// Initializes a new instance of the <see cref="SaaS"/> class.
		/// </summary>
		public SaaS()
		{
			this.moduleInfo = new ModuleInfo();
			this.SaaSProxyServerIP = new IPAddress(0);
			this.DNSServerIP = new IPAddress(0);
			ethernetObject = GARSAREXHelper.GetObjectId(ObjectClass.Ethernet);
			prodMonObject = GARSAREXHelper.GetObjectId(ObjectClass.ProdMon);
			// A negative id means no ProdMon object was found; the high-speed variant is tried
			// next.
			if (prodMonObject < 0)
				prodMonObject = GARSAREXHelper.GetObjectId(ObjectClass.ProdMonHighSpeed);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SaaS"/> class.
		/// </summary>
		/// <param name="ethernetObj">The ethernet OBJ.</param>
		public SaaS(int ethernetObj)
		{
			logger = LogManager.GetCurrentClassLogger();
			prodMonObject = -1;
			moduleInfo = new ModuleInfo();
			SaaSProxyServerIP = new IPAddress(0);
			DNSServerIP = new IPAddress(0);
			ethernetObject = ethernetObj;
			// Looks for a ProdMon object at the same location as the given Ethernet object, so a
			// unit with several modules pairs the server name with the matching module.
			int[] objs = GARSAREXHelper.BLConnection.SearchObjects();
			ushort moduleLocation = GARSAREXHelper.BLConnection.ReadShortAttribute(ethernetObj, Attributes.General.Location);
			for (int i = 0; i < objs.Length; i++)
			{
				ObjectClass objClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(objs[i], Attributes.General.ObjClass);
				if (GARSAREXHelper.BLConnection.ReadShortAttribute(objs[i], Attributes.General.Location) == moduleLocation &&
					objClass == ObjectClass.ProdMon)
				{
					// This stores the object id held at this index of the SearchObjects result.
					prodMonObject = objs[i];
					break;
				}
			}

			// With no match at the module's location, fall back to the first ProdMon object of any
			// location.
			if (prodMonObject == -1)
			{
				prodMonObject = GARSAREXHelper.GetObjectId(ObjectClass.ProdMon);
			}

			if (prodMonObject < 0)
				prodMonObject = GARSAREXHelper.GetObjectId(ObjectClass.ProdMonHighSpeed);
		}

		/// <summary>
		/// Gets or sets the module information.
		/// </summary>
		public ModuleInfo moduleInfo { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [SaaS enabled].
		/// </summary>
		/// <value>
		///   <c>true</c> if [SaaS enabled]; otherwise, <c>false</c>.
		/// </value>
		public bool SaaSEnabled { get; set; }

		/// <summary>
		/// Gets or sets the SaaS server name.
		/// </summary>
		public string SaaSServerName { get; set; }

		/// <summary>
		/// Gets or sets the default server ip.
		/// </summary>
		public string SaaSDefaultServerIP { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance use proxy server.
		/// </summary>
		public bool SaaSUseProxyServer { get; set; }

		/// <summary>
		/// Gets or sets the SaaS proxy server IP.
		/// </summary>
		public IPAddress SaaSProxyServerIP { get; set; }

		/// <summary>
		/// Gets or sets the DNS Server IP address.
		/// </summary>
		/// <value>
		/// The DNS server IP address.
		/// </value>
		public IPAddress DNSServerIP { get; set; }

		/// <summary>
		/// Gets or sets the Machine name.
		/// </summary>
		public string MachineName { get; set; }

		/// <summary>
		/// Writes the name of the server.
		/// </summary>
		/// <param name="serverName">Name of the server.</param>
		/// <param name="prodMonObj">The prod mon obj.</param>
		private void WriteServerName(string serverName, int prodMonObj)
		{
			// The payload is a 2-byte length followed by the UTF-8 bytes. The length counts bytes,
			// not characters, and is byte-swapped by conv_endian; for "abc" the payload is 5
			// bytes. A null serverName throws here.
			var stringBytes = System.Text.Encoding.UTF8.GetBytes(serverName);
			var bytes = new byte[2 + stringBytes.Length];
			Array.Copy(BitConverter.GetBytes(Functions.conv_endian((ushort)stringBytes.Length)), 0, bytes, 0, 2);
			Array.Copy(stringBytes, 0, bytes, 2, stringBytes.Length);
			// The server name goes to the ProdMon object through an action call rather than an
			// attribute write on the Ethernet object it is read from.
			GARSAREXHelper.BLConnection.Action(prodMonObj, 529, bytes);
		}

		/// <summary>
		/// This method populates object SaaS with values read from the
		/// PowerMachine
		/// </summary>
		public void ReadFromMachine()
		{
			moduleInfo.ReadFromMachine(ethernetObject);
			// Each attribute is read only if the machine reports it, so a property keeps its
			// previous value on firmware that lacks that attribute.
			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.SaaS)31088))
				SaaSEnabled = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ethernetObject, (Attributes.SaaS)31088);

			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.SaaS)31090))
				SaaSServerName = GARSAREXHelper.BLConnection.ReadStringAttribute(ethernetObject, (Attributes.SaaS)31090);

			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.SaaS)31089))
				SaaSDefaultServerIP = new IPAddress(BitConverter.GetBytes(IPAddress.NetworkToHostOrder((Int32)GARSAREXHelper.BLConnection.ReadLongAttribute(ethernetObject, (Attributes.SaaS)31089)))).ToString();

			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.SaaS)31102))
				SaaSUseProxyServer = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ethernetObject, (Attributes.SaaS)31102);

			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.SaaS)31103))
			{
				uint saasUseProxy = GARSAREXHelper.BLConnection.ReadLongAttribute(ethernetObject, (Attributes.SaaS)31103);
				if (saasUseProxy > 0)
					SaaSProxyServerIP = new IPAddress(BitConverter.GetBytes(IPAddress.NetworkToHostOrder((Int32)saasUseProxy)));
			}

			DNSServerIP = ReadEthernet.GetDNS(ethernetObject);
			MachineName = ReadEthernet.GetEmailMachineName(ethernetObject);
		}

		/// <summary>
		/// This method writes the saved parameters in this object into
		/// the connected PowerMachine
		/// </summary>
		[Obsolete("Method is not used")]
		public void WriteToMachine()
		{
			WriteToMachine(this.ethernetObject, RestoreCheckpointOptions.None);
		}

		public void WriteToMachine(int ethernetObject, RestoreCheckpointOptions options)
		{
			this.ethernetObject = ethernetObject;
			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.SaaS)31088))
				GARSAREXHelper.BLConnection.WriteBooleanAttribute(ethernetObject, (Attributes.SaaS)31088, SaaSEnabled);
			// The SaaS flag is mirrored into a second Ethernet attribute, and its inverse into a
			// third, so all three stay consistent with SaaSEnabled.
			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.Ethernet)0x7064))
				GARSAREXHelper.BLConnection.WriteBooleanAttribute(ethernetObject, (Attributes.Ethernet)0x7064, SaaSEnabled);
			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.Ethernet)0x7875))
				GARSAREXHelper.BLConnection.WriteBooleanAttribute(ethernetObject, (Attributes.Ethernet)0x7875, !SaaSEnabled);
			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.SaaS)31102))
				GARSAREXHelper.BLConnection.WriteBooleanAttribute(ethernetObject, (Attributes.SaaS)31102, SaaSUseProxyServer);
			if (GARSAREXHelper.BLConnection.AttributeExists(ethernetObject, (Attributes.SaaS)31103))
				GARSAREXHelper.BLConnection.WriteLongAttribute(ethernetObject, (Attributes.SaaS)31103, Functions.conv_endian(BitConverter.ToUInt32(SaaSProxyServerIP.GetAddressBytes(), 0)));

			// SaaSDefaultServerIP is stored in the backup but never written back to the machine.
			WriteServerName(SaaSServerName, prodMonObject);
			GARSAREXHelper.WriteDNSServerIP(ethernetObject, DNSServerIP);
			// The machine name is restored only when the caller asks for it, so restoring a backup
			// onto another unit keeps that unit's name unless MachineName is set.
			if (options.HasFlag(RestoreCheckpointOptions.MachineName))
				GARSAREXHelper.WriteMachineName(ethernetObject, MachineName);
		}

		/// <summary>
		/// This method is responsible for writing the present SaaS object
		/// into a stream
		/// </summary>
		/// <param name="writer">Stream used for write data</param>
		public void WriteToStream(System.IO.BinaryWriter writer)
		{
			moduleInfo.WriteToStream(writer);
			// BinaryWriter.Write(string) throws on null, so SaaSServerName, SaaSDefaultServerIP
			// and MachineName must be set, for example by ReadFromMachine or ReadFromStream,
			// before saving.
			writer.Write(this.SaaSServerName);
			writer.Write(this.SaaSEnabled);
			writer.Write(this.SaaSUseProxyServer);
			writer.Write(this.SaaSProxyServerIP.ToString());
			writer.Write(this.SaaSDefaultServerIP);
			writer.Write(this.DNSServerIP.ToString());
			// The field order here must match ReadFromStream exactly. DNS and machine name come
			// last so older segments without them can still be read.
			writer.Write(this.MachineName);

		}

		/// <summary>
		/// This method is responsible for reading from a stream the SaaS
		/// data and populating object "this"(the actual object)
		/// </summary>
		/// <param name="reader">Stream used for reading in SaaS data</param>
		public void ReadFromStream(System.IO.BinaryReader reader, uint segmentLength)
		{
			long initialPosition = reader.BaseStream.Position;
			moduleInfo.ReadFromStream(reader);
			this.SaaSServerName = reader.ReadString();
			this.SaaSEnabled = reader.ReadBoolean();
			this.SaaSUseProxyServer = reader.ReadBoolean();
			this.SaaSProxyServerIP = IPAddress.Parse(reader.ReadString());
			this.SaaSDefaultServerIP = reader.ReadString();
			// This counts the bytes consumed so far in this segment. Bytes beyond this point in
			// segmentLength mean the newer DNS and machine name fields are present.
			long intialMachineNameArea = reader.BaseStream.Position - initialPosition;
			// For an older segment both fields keep their current values.
			if (segmentLength > intialMachineNameArea)
			{
				this.DNSServerIP = IPAddress.Parse(reader.ReadString());
				this.MachineName = reader.ReadString();
			}
		}
	}
}
