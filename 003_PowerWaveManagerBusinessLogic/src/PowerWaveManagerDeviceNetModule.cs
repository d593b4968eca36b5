/*
 * Reads a module's identity and a few capability flags from one object on the connection.
 * ReadFromMachine chooses DeviceNet or travel carriage attribute numbers by the object's class,
 * derives the system interface and AC/DC flags from the product code, and tests WeldDev11 support
 * by the attribute's type. An ArcLinkError from those reads leaves the affected properties at
 * their earlier values; other exceptions propagate.
 */
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
	public sealed class PowerWaveManagerDeviceNetModule
	{
		public ushort SiliconSerialNumber { get; set; }
		public string ModuleName { get; set; }
		public int ProductCode { get; set; }

		public int DeviceNetObject { get; set; } = -1;
		public int WeldControllerObject { get; set; } = -1;
		public int WeldSequencerObject { get; set; } = -1;

		public bool IsSystemInterface { get; set; }
		public bool IsAcDc { get; set; }

		public bool IsRestoreMemorySupported { get; set; }

		public bool SupportsWeldDev11 { get; set; }
		public void ReadFromMachine(int obj)
		{
			DeviceNetObject = obj;
			ModuleName = ReadGeneral.GetModuleModelName(obj);
			SiliconSerialNumber = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.SiliconSerialNumber);

			var objectClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.ObjectClass);
			try
			{
				switch (objectClass)
				{
					case ObjectClass.DeviceNetInterface:
					case ObjectClass.IrcxDeviceNetInterface:
					case ObjectClass.AcDcDeviceNetInterface:
						ProductCode = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.DeviceNet.ProductCode);
						break;
					default:
						ProductCode = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.TravelCarriage.ProductCode);
						break;
				}
				// Product code 25 sets IsSystemInterface and 8 sets IsAcDc. Any other code clears
				// both.
				IsSystemInterface = ProductCode == 25;
				IsAcDc = ProductCode == 8;
			}
			catch (GARSAREX.ArcLinkError)
			{
				// do nothing, system interface does not support this setting
			}

			try
			{
				PropertyType pt;
				switch (objectClass)
				{
					case ObjectClass.DeviceNetInterface:
					case ObjectClass.IrcxDeviceNetInterface:
					case ObjectClass.AcDcDeviceNetInterface:
						pt = GARSAREXHelper.BLConnection.ReadAttributeType(obj, Attributes.DeviceNet.WeldDev11Supported, false);
						break;
					default:
						pt = GARSAREXHelper.BLConnection.ReadAttributeType(obj, Attributes.TravelCarriage.WeldDev11Supported, false);
						break;
				}
				// Support means the attribute reports type Bit; any other type gives false.
				SupportsWeldDev11 = pt == PropertyType.Bit;
			}
			catch (GARSAREX.ArcLinkError)
			{
				// do nothing, feature is not supported
			}
			// Restore memory counts as supported unless the module is AC/DC and
			// IsMachineACDC1000RedMachine returns true.
			IsRestoreMemorySupported = true;
			if (IsAcDc)
			{
				IsRestoreMemorySupported = !CommonHelpers.IsMachineACDC1000RedMachine();
			}
		}
	}
}
