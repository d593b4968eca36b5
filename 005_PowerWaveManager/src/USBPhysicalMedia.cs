/*
 * Finds the serial number of the USB disk behind a mounted drive by querying WMI. The SerialNumber
 * getter cuts the drive name down to letter and colon. SerialNumberFromDriveLetter then matches
 * that against Win32_LogicalDiskToPartition to find a physical disk number, looks the disk up in
 * Win32_DiskDrive, and takes the serial from its PNP device ID. A found serial is cached so later
 * reads skip the queries.
 */
using System;
using System.IO;
using System.Management;

namespace PowerWaveManager
{
	public class USBPhysicalMedia
	{
		private DriveInfo usbDrive;
		private string serialNumber;
		public USBPhysicalMedia(DriveInfo usbDrive)
		{
			this.usbDrive = usbDrive;
		}

		public DriveInfo USBDrive
		{
			get
			{
				return usbDrive;
			}
			set
			{
				usbDrive = value;
			}
		}

		public String SerialNumber
		{
			get
			{
				if (usbDrive == null)
				{
					throw new InvalidOperationException("Please provide DriveInfo for the USB drive.");
				}
				// Only a non-null result is cached, so a drive that gave no serial is queried
				// again on every read.
				if (serialNumber != null)
				{
					return serialNumber;
				}

				String usbDriveLetter = usbDrive.Name.ToUpper();

				// Drive names look like "E:\", so this keeps "E:", the form WMI uses for the
				// logical disk.
				if (usbDriveLetter.Length >= 2)
				{
					usbDriveLetter = usbDriveLetter.Substring(0, 2);
				}

				serialNumber = SerialNumberFromDriveLetter(usbDriveLetter);
				return serialNumber;
			}
		}

		/// <summary>
		/// Gets the volume serial of a physical USB drive given the
		/// logical drive letter on which the drive is mounted.
		/// </summary>
		/// <param name="usbDriveLetter">Logical drive letter on
		/// which usb drive is mounted - including ":".</param>
		/// <returns>Returns the serial number.</returns>
		private String SerialNumberFromDriveLetter(String usbDriveLetter)
		{
			using (ManagementObjectSearcher sdmor = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDiskToPartition"))
			{
				foreach (ManagementObject managementObject in sdmor.Get())
				{
					// The Dependent path ends in a quoted DeviceID such as "E:", which is compared
					// with the drive letter.
					if (GetValueInQuotes(managementObject["Dependent"].ToString()) == usbDriveLetter)
					{
						// The Antecedent quoted value has the form "Disk #1, Partition #0".
						// Splitting at the comma gives "Disk #1", and removing six characters
						// leaves "1".
						String physId = GetValueInQuotes(managementObject["Antecedent"].ToString()).Split(',')[0].Remove(0, 6).Trim();
						String physDrive = "\\\\.\\PHYSICALDRIVE" + physId;

						using (ManagementObjectSearcher insideSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive"))
						{
							foreach (ManagementObject drive in insideSearcher.Get())
							{
								if (drive["InterfaceType"] != null && drive["Name"] != null)
								{
									String name = drive["Name"].ToString();
									String infType = drive["InterfaceType"].ToString();

									// A disk that matches the number but has another interface
									// type is skipped, so non-USB disks yield null.
									if (name == physDrive && infType == "USB")
									{
										String pnpId = drive["PNPDeviceID"].ToString();
										return GetSerialFromDeviceID(pnpId);
									}
								}
							}
						}
					}
				}
			}
			return null;
		}

		private String GetSerialFromDeviceID(String deviceId)
		{
			String[] splitDeviceId = deviceId.Split('\\');
			int arrSize = splitDeviceId.Length - 1;

			// Keeps the text of the last backslash segment up to its first '&'. For example,
			// "USBSTOR\DISK&VEN_X\ABC123&0" gives "ABC123".
			return splitDeviceId[arrSize].Split('&')[0];
		}

		/// <summary>
		/// Extracts the value between quotes.
		/// </summary>
		/// <param name="inValue">String containing one quote</param>
		/// <returns></returns>
		private String GetValueInQuotes(String inValue)
		{
			int firstQuote = inValue.IndexOf("\"", StringComparison.Ordinal) + 1;
			// IndexOf returns -1 when there is no quote, which the +1 turns into 0.
			if (firstQuote <= 0)
			{
				return String.Empty;
			}
			int secondQuote = inValue.IndexOf("\"", firstQuote, StringComparison.Ordinal);
			if (firstQuote >= secondQuote)
			{
				return String.Empty;
			}
			return inValue.Substring(firstQuote, secondQuote - firstQuote);
		}
	}
}
