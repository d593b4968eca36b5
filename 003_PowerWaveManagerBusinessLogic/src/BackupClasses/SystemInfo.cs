/*
 * Collects identity, firmware-version and checksum details for one module object, either by
 * querying it over GARSAREXHelper.BLConnection or by reading or writing a fixed-size binary
 * record. ReadFromMachine reads the object's class first, and that class decides which module
 * attributes and which weld-set source are read. ReadFromStream and WriteToStream share one
 * layout: a 16-bit class, ten 256-byte ASCII blocks, then four 32-bit checksums, 2578 bytes in
 * all. Every number goes through conv_endian in both directions. The two stream methods must keep
 * the same field order so that a written record reads back unchanged.
 */
using System;
using System.Text;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
	public class SystemInfo
	{
		/// <summary>
		/// The empty defaults keep every text field non-null until it is read, which WriteToStream
		/// depends on when it encodes each one.
		/// </summary>
		public string moduleName = string.Empty;
		public string firmwareRev = string.Empty;
		public string hardwareRev = string.Empty;
		public string serialNo = string.Empty;
		public string weldSet = string.Empty;
		public string mainVer = string.Empty;
		public string bootVer = string.Empty;
		public string paramVer = string.Empty;
		public string fpgaVer = string.Empty;
		public string dspVer = string.Empty;
		/// <summary>
		/// Selects the read path in ReadFromMachine and is the first value in the stream record.
		/// </summary>
		public ObjectClass obj0Class;
		/// <summary>
		/// Each checksum stays 0 when its read is skipped or fails.
		/// </summary>
		public uint mainChecksum = 0;
		public uint bootChecksum = 0;
		public uint paramChecksum = 0;
		public uint weldSetChecksum = 0;

		/// <summary>
		/// obj is the object number on the connection; the power-source weld-set data is read from
		/// the next object, obj + 1.
		/// </summary>
		public void ReadFromMachine(int obj)
		{
			// The class must be read before either switch below. These first four reads have no
			// try block, so an ArcLinkError here reaches the caller.
			obj0Class = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.Object_0_Class);

			moduleName = ReadGeneral.GetModuleModelName(obj);

			firmwareRev = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.General.Firmware_Revision);

			hardwareRev = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.General.Hardware_Revision);
			// After break, drive classes still continue into the general block at the try below,
			// which runs the same module reads again.
			switch (obj0Class)
			{
				case ObjectClass.Drive:
				case ObjectClass.DriveScrArm:
				case ObjectClass.DriveWeldSys:
				case ObjectClass.DriveWeldSysScrArm:
					// If any required read throws ArcLinkError, the rest of the block is skipped,
					// and fields already assigned keep their new values.
					try
					{
						serialNo = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Serial_Number);
						mainVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Main_Module_Firmware_Version);
						bootVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Boot_Module_Firmware_Version);
						paramVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Param_Module_Firmware_Revision);

						// FPGA and DSP revisions are each wrapped on their own so that a module
						// without them still gets its checksums read.
						try
						{
							fpgaVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.FPGA_Firmware_Revision);
						}
						catch (ArcLinkError)
						{
							//fine, not everything supports this
						}
						try
						{
							dspVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Pwr_Sys_DSP_Firmware_Rev);
						}
						catch (ArcLinkError)
						{
							//fine, not everything supports this
						}


						mainChecksum = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Module.Main_Module_Firmware_Checksum);
						bootChecksum = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Module.Boot_Module_Firmware_Checksum);
						paramChecksum = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Module.Param_Module_Firmware_Checksum);
					}
					catch (ArcLinkError)
					{
						//fine, just no data to send
					}
					break;
				// Returning here leaves serial number, versions, checksums and weld set untouched,
				// which is empty or 0 on a new instance.
				case ObjectClass.PowerWaveFd:
					return;
			}

			// Runs for every class except PowerWaveFd, including classes that neither switch
			// names.
			try
			{
				serialNo = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Serial_Number);
				mainVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Main_Module_Firmware_Version);
				bootVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Boot_Module_Firmware_Version);
				paramVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Param_Module_Firmware_Revision);

				try
				{
					fpgaVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.FPGA_Firmware_Revision);
				}
				catch (ArcLinkError)
				{
					//fine, not everything supports this
				}
				try
				{
					dspVer = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Module.Pwr_Sys_DSP_Firmware_Rev);
				}
				catch (ArcLinkError)
				{
					//fine, not everything supports this
				}


				mainChecksum = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Module.Main_Module_Firmware_Checksum);
				bootChecksum = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Module.Boot_Module_Firmware_Checksum);
				paramChecksum = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Module.Param_Module_Firmware_Checksum);
			}
			catch (ArcLinkError)
			{
				//fine, just no data to send
			}

			//now see if we need to grab weld set data
			switch (obj0Class)
			{
				// For power sources the weld controller is the next object, so obj + 1 is queried.
				// These reads are not guarded, so an ArcLinkError propagates.
				case ObjectClass.PowerSource:
				case ObjectClass.PowerSourceWeldSys:
					weldSet = GARSAREXHelper.BLConnection.ReadStringAttribute(obj + 1, Attributes.WeldController.Current_Weld_Mode_Valid_Values_Current);
					weldSetChecksum = GARSAREXHelper.BLConnection.ReadLongAttribute(obj + 1, Attributes.WeldController.Weld_Mode_Checksum);
					break;
				// An arc object carries its weld-mode data itself. Classes not listed leave
				// weldSet empty and weldSetChecksum 0.
				case ObjectClass.ArcObject:
					weldSet = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.ArcObject.Current_Weld_Mode_Valid_Values_Current);
					weldSetChecksum = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.ArcObject.Weld_Mode_Checksum);
					break;
			}
		}

		/// <summary>
		/// Consumes the record in exactly the order WriteToStream produces it, so each value is
		/// taken from its fixed offset.
		/// </summary>
		public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
		{
			// conv_endian converts between the record's byte order and the host's; WriteToStream
			// applies the same function.
			obj0Class = (ObjectClass)GARSAREX.Functions.conv_endian(binaryReader.ReadUInt16());
			// Each text field is a 256-byte block whose text ends at the first NUL. For example,
			// "ABC" followed by 253 zero bytes yields "ABC". If a block has no NUL, all 256
			// characters are kept.
			moduleName = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			int x = moduleName.IndexOf('\0');
			if (x >= 0)
			{
				moduleName = moduleName.Substring(0, x);
			}

			firmwareRev = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = firmwareRev.IndexOf('\0');
			if (x >= 0)
			{
				firmwareRev = firmwareRev.Substring(0, x);
			}

			hardwareRev = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = hardwareRev.IndexOf('\0');
			if (x >= 0)
			{
				hardwareRev = hardwareRev.Substring(0, x);
			}

			serialNo = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = serialNo.IndexOf('\0');
			if (x >= 0)
			{
				serialNo = serialNo.Substring(0, x);
			}

			weldSet = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = weldSet.IndexOf('\0');
			if (x >= 0)
			{
				weldSet = weldSet.Substring(0, x);
			}

			mainVer = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = mainVer.IndexOf('\0');
			if (x >= 0)
			{
				mainVer = mainVer.Substring(0, x);
			}

			bootVer = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = bootVer.IndexOf('\0');
			if (x >= 0)
			{
				bootVer = bootVer.Substring(0, x);
			}

			paramVer = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = paramVer.IndexOf('\0');
			if (x >= 0)
			{
				paramVer = paramVer.Substring(0, x);
			}

			fpgaVer = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = fpgaVer.IndexOf('\0');
			if (x >= 0)
			{
				fpgaVer = fpgaVer.Substring(0, x);
			}

			dspVer = System.Text.Encoding.ASCII.GetString(binaryReader.ReadBytes(256));
			x = dspVer.IndexOf('\0');
			if (x >= 0)
			{
				dspVer = dspVer.Substring(0, x);
			}


			// The checksums begin after the class and the ten text blocks, at offset 2 + 10 × 256
			// = 2562.
			mainChecksum = GARSAREX.Functions.conv_endian(binaryReader.ReadUInt32());
			bootChecksum = GARSAREX.Functions.conv_endian(binaryReader.ReadUInt32());
			paramChecksum = GARSAREX.Functions.conv_endian(binaryReader.ReadUInt32());
			weldSetChecksum = GARSAREX.Functions.conv_endian(binaryReader.ReadUInt32());
		}

		public void WriteToStream(BinaryWriter binaryWriter)
		{
			// A single buffer is reused for all ten fields. Clearing it before each field
			// zero-fills the bytes after the text, which gives ReadFromStream the NUL it truncates
			// at.
			byte[] asciiData = new byte[256];
			binaryWriter.Write(GARSAREX.Functions.conv_endian((ushort)obj0Class));

			Array.Clear(asciiData, 0, 256);
			// ASCII encoding yields one byte per character, so Length equals the byte count. A
			// string longer than 256 characters makes Array.Copy throw. A string of exactly 256
			// characters leaves no NUL and reads back whole.
			Array.Copy(Encoding.ASCII.GetBytes(moduleName), asciiData, moduleName.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(firmwareRev), asciiData, firmwareRev.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(hardwareRev), asciiData, hardwareRev.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(serialNo), asciiData, serialNo.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(weldSet), asciiData, weldSet.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(mainVer), asciiData, mainVer.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(bootVer), asciiData, bootVer.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(paramVer), asciiData, paramVer.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(fpgaVer), asciiData, fpgaVer.Length);
			binaryWriter.Write(asciiData, 0, 256);
			Array.Clear(asciiData, 0, 256);
			Array.Copy(Encoding.ASCII.GetBytes(dspVer), asciiData, dspVer.Length);
			binaryWriter.Write(asciiData, 0, 256);

			// The four checksums follow the text blocks in the same order that ReadFromStream
			// expects.
			binaryWriter.Write(GARSAREX.Functions.conv_endian(mainChecksum));
			binaryWriter.Write(GARSAREX.Functions.conv_endian(bootChecksum));
			binaryWriter.Write(GARSAREX.Functions.conv_endian(paramChecksum));
			binaryWriter.Write(GARSAREX.Functions.conv_endian(weldSetChecksum));
		}
	}
}
