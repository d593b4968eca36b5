/*
 * Keeps a module's setup attribute table and moves it between the machine, through a conversion to
 * UserInterface, and a backup stream. The hasSetupParameters flag is set by a successful machine
 * read, a non-null default array or a stream segment that holds entries, and only then are entries
 * written to the stream or the machine. Each stream entry holds a byte-swapped 4-byte value, a
 * 63-byte zero-padded ASCII text and a marker byte, followed by a 2-byte alid and a 63-byte name
 * when the marker is 0x7B.
 */
using System;
using System.IO;
using System.Text;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.Feedhead;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
	public class SetupParameters
	{
		private bool hasSetupParameters;
		private Logger logger = LogManager.GetCurrentClassLogger();

		public SetupParameters()
		{
			this._objAddress = -1;
			this._SetupAttributes = null;
			this.hasSetupParameters = false;
			this._CurrentModule = new ModuleInfo();
		}

		/// <summary>
		/// A call written as new SetupParameters() binds to the parameterless constructor, so this
		/// one runs only with an explicit argument; null gives 50 blank attributes with the flag
		/// cleared, while a given array is used as it is with the flag set.
		/// </summary>
		public SetupParameters(SetupAttribute[] setupAttributesDefault = null)
		{
			this._objAddress = GARSAREXHelper.GetObjectId(new System.Collections.Generic.List<ObjectClass>() { ObjectClass.PSSetup, ObjectClass.Module, ObjectClass.Setup });

			if (setupAttributesDefault == null)
			{
				this._SetupAttributes = new SetupAttribute[50];
				for (int i = 0; i < this._SetupAttributes.Length; i++)
				{
					this._SetupAttributes[i] = new SetupAttribute();
				}
				this.hasSetupParameters = false;
			}
			else
			{
				this._SetupAttributes = setupAttributesDefault;
				this.hasSetupParameters = true;
			}

			this._CurrentModule = new ModuleInfo();
		}

		public ModuleInfo _CurrentModule { get; set; }
		public int _objAddress { get; set; }
		public SetupAttribute[] _SetupAttributes { get; set; }

		public static explicit operator SetupParameters(UserInterface userInterfaceBackup)
		{
			// The nested initializer sets fields on the ModuleInfo that the parameterless
			// constructor created, rather than replacing that object.
			SetupParameters backup = new SetupParameters
			{
				_CurrentModule = {
					modelName = userInterfaceBackup.ModuleInfo.modelName,
					objClass = userInterfaceBackup.ModuleInfo.objClass,
					sNumber = userInterfaceBackup.ModuleInfo.sNumber,
					ssn = userInterfaceBackup.ModuleInfo.ssn
				},
				_objAddress = userInterfaceBackup.ObjAddress
			};

			// The backup holds the same array instance as the source, so later changes to either
			// are seen by both.
			backup._SetupAttributes = userInterfaceBackup.SetupSecurityAttributes;
			if (backup._SetupAttributes != null)
			{
				userInterfaceBackup.SetupSecurityAttributes.CopyTo(backup._SetupAttributes, 0);
				backup.hasSetupParameters = true;
			}

			return backup;
		}

		[Obsolete("Method is not used")]
		public void WriteToMachine()
		{
			if (!this.hasSetupParameters)
				return;

			// Failures are logged as warnings and are not rethrown to the caller.
			try
			{
				UserInterface us = (UserInterface)this;
				us.WriteToMachine(-1, _objAddress, true, false, false);
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error writing Setup parameters", ex));
			}
		}

		public void ReadFromMachine()
		{
			// The module info is replaced before the try, so a failed read still discards the old
			// one, and the catch clears the flag so WriteToStream then writes only the header.
			this._CurrentModule = new ModuleInfo();
			try
			{
				_CurrentModule.ReadFromMachine(this._objAddress);
				UserInterface us = (UserInterface)this;
				us.ReadFromMachine(-1, _objAddress, true, true);
				this._SetupAttributes = us.SetupSecurityAttributes;
				this._objAddress = us.ObjAddress;
				this.hasSetupParameters = true;
			}
			catch (Exception ex)
			{
				this.hasSetupParameters = false;
				logger.Warn(new ApplicationException("Error reading Setup Parameters", ex));
			}
		}

		public void WriteToStream(BinaryWriter binaryWriter)
		{
			_CurrentModule.WriteToStream(binaryWriter);
			// After the module info comes a zero byte, then only the low 8 bits of the object
			// address.
			binaryWriter.Write((byte)0);
			binaryWriter.Write((byte)this._objAddress);
			if (!this.hasSetupParameters)
				return;

			byte[] stringBytes = new byte[63];
			foreach (SetupAttribute attr in this._SetupAttributes)
			{
				binaryWriter.Write(Functions.conv_endian((uint)attr.value));
				Array.Clear(stringBytes, 0, 63);
				Array.Copy(Encoding.ASCII.GetBytes(attr.currentValue), stringBytes, attr.currentValue.Length);
				binaryWriter.Write(stringBytes, 0, 63);
				// Only valid entries carry the alid and the name, so an entry takes 133 bytes when
				// valid and 68 bytes otherwise.
				binaryWriter.Write((byte)(attr.valid ? 0x7B : 0));
				if (attr.valid)
				{
					binaryWriter.Write(Functions.conv_endian(Convert.ToUInt16(attr.alid)));
					Array.Clear(stringBytes, 0, 63);
					Array.Copy(Encoding.ASCII.GetBytes(attr.attrName), stringBytes, attr.attrName.Length);
					binaryWriter.Write(stringBytes, 0, 63);
				}
			}
		}

		public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
		{
			int readBytes = 0;
			this._CurrentModule = new ModuleInfo();
			_CurrentModule.ReadFromStream(binaryReader);
			// The module info is counted as 516 bytes; with the two header bytes that makes 518,
			// so a segment of 518 bytes or less holds no entries.
			readBytes += (4 + 512);
			binaryReader.ReadByte();
			this._objAddress = binaryReader.ReadByte();
			readBytes += 2;
			if (segmentLength > readBytes && this._SetupAttributes != null)
			{
				// The length of the existing array decides how many entries are read, so it has to
				// match the count that was written.
				for (int i = 0; i < this._SetupAttributes.Length; i++)
				{
					this._SetupAttributes[i].value = (int)Functions.conv_endian(binaryReader.ReadUInt32());
					readBytes += 4;
					this._SetupAttributes[i].currentValue = Encoding.ASCII.GetString(binaryReader.ReadBytes(63));
					readBytes += 63;
					int nullIndex = this._SetupAttributes[i].currentValue.IndexOf((char)0);
					if (nullIndex >= 0)
						this._SetupAttributes[i].currentValue = this._SetupAttributes[i].currentValue.Substring(0, nullIndex);
					byte currentChar = binaryReader.ReadByte();
					readBytes++;
					if (currentChar == 0x7B)
					{
						this._SetupAttributes[i].alid = Functions.conv_endian(binaryReader.ReadUInt16());
						readBytes += 2;
						this._SetupAttributes[i].attrName = Encoding.ASCII.GetString(binaryReader.ReadBytes(63));
						readBytes += 63;
						nullIndex = this._SetupAttributes[i].attrName.IndexOf((char)0);
						if (nullIndex >= 0)
							this._SetupAttributes[i].attrName = this._SetupAttributes[i].attrName.Substring(0, nullIndex);
					}
					else if (currentChar != 0)
					{
						// A nonzero marker other than 0x7B carries no alid or name bytes; the name
						// is taken from the controller's default table at the same index.
						this._SetupAttributes[i].attrName = SetupParametersController.SetupParams[i].attrName;
					}
					this._SetupAttributes[i].valid = (currentChar != 0);
				}
				this.hasSetupParameters = true;
			}
			else
			{
				this.hasSetupParameters = false;
			}
			if (segmentLength > readBytes)
			{
				// Skips the rest of the segment so the reader ends at its boundary; for example, a
				// 600-byte segment where no entries were read skips 82 bytes.
				binaryReader.ReadBytes((int)segmentLength - readBytes);
			}
		}
	}
}
