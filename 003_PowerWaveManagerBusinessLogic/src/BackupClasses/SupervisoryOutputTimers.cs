/*
 * Backs up the supervisory burnback, touch-sense and arc-start timers of the object looked up from
 * the PSSequencer and WeldController classes. The machine stores each timer's state as a Disable
 * attribute, so the enable flags are inverted on both read and write. Each attribute access runs
 * in its own try block; a failure is logged as a warning, the others still run, and a failed read
 * leaves that field at its previous value. The stream holds the module info, then a bool and a
 * ushort for each timer, and ReadFromStream also accepts shorter segments that end before the
 * arc-start pair.
 */
using System.Collections.Generic;
using System.IO;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
	public class SupervisoryOutputTimers
	{
		private int objectId;
		private ushort burnbackTimeout;
		private ushort touchSenseTimeout;
		private ushort arcStartTimeout;
		private bool burnbackTimerEnable;
		private bool touchSenseTimerEnable;
		private bool arcStartTimerEnable;
		private Logger logger = LogManager.GetCurrentClassLogger();

		public SupervisoryOutputTimers()
		{
			objectId = GARSAREXHelper.GetObjectId(new List<ObjectClass>() { ObjectClass.PSSequencer, ObjectClass.WeldController });
		}

		/// <summary>
		/// Set only by the two Read methods, so one of them has to run before WriteToStream.
		/// </summary>
		public ModuleInfo CurrentModule { get; set; }

		public void WriteToMachine()
		{
			// An enabled timer is sent as Disable = false; reading does the reverse, so a Disable
			// value of true comes back as enabled = false.
			try { GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.WeldController.SupervisoryBurnbackDisable, !burnbackTimerEnable); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldController.SupervisoryBurnbackDisable", wEx)); }

			try { GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, Attributes.WeldController.SupervisoryBurnbackTimeout, burnbackTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldController.SupervisoryBurnbackTimeout", wEx)); }

			try { GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.WeldController.SupervisoryTouchSenseDisable, !touchSenseTimerEnable); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldController.SupervisoryTouchSenseDisable", wEx)); }

			try { GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, Attributes.WeldController.SupervisoryTouchSenseTimeout, touchSenseTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldController.SupervisoryTouchSenseTimeout", wEx)); }

			try { GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.WeldController.SupervisoryArcStartDisable, !arcStartTimerEnable); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldController.SupervisoryArcStartDisable", wEx)); }

			try { GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, Attributes.WeldController.SupervisoryArcStartTimeout, arcStartTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldController.SupervisoryArcStartTimeout", wEx)); }
		}

		public void ReadFromMachine()
		{
			CurrentModule = new ModuleInfo();
			// This call sits outside any try block, so an exception from it ends the method before
			// any timer attribute is read.
			CurrentModule.ReadFromMachine(objectId);
			try { burnbackTimerEnable = !GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.WeldController.SupervisoryBurnbackDisable); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading Attributes.WeldController.SupervisoryBurnbackDisable", wEx)); }

			try { burnbackTimeout = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.WeldController.SupervisoryBurnbackTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading Attributes.WeldController.SupervisoryBurnbackTimeout", wEx)); }

			try { touchSenseTimerEnable = !GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.WeldController.SupervisoryTouchSenseDisable); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading  Attributes.WeldController.SupervisoryTouchSenseDisable", wEx)); }

			try { touchSenseTimeout = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.WeldController.SupervisoryTouchSenseTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading Attributes.WeldController.SupervisoryTouchSenseTimeout", wEx)); }

			try { arcStartTimerEnable = !GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.WeldController.SupervisoryArcStartDisable); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading  Attributes.WeldController.SupervisoryArcStartDisable", wEx)); }

			try { arcStartTimeout = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.WeldController.SupervisoryArcStartTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading Attributes.WeldController.SupervisoryArcStartTimeout", wEx)); }
		}

		public void WriteToStream(BinaryWriter binaryWriter)
		{
			CurrentModule.WriteToStream(binaryWriter);
			// Each flag takes one byte and each timeout takes two little-endian bytes, so the body
			// after the module info is 9 bytes long.
			binaryWriter.Write(burnbackTimerEnable);
			binaryWriter.Write(burnbackTimeout);
			binaryWriter.Write(touchSenseTimerEnable);
			binaryWriter.Write(touchSenseTimeout);
			binaryWriter.Write(arcStartTimerEnable);
			binaryWriter.Write(arcStartTimeout);
		}

		public void ReadFromStream(System.IO.BinaryReader binaryReader, uint segmentLength)
		{
			int readBytes = 0;
			CurrentModule = new ModuleInfo();
			CurrentModule.ReadFromStream(binaryReader);
			// The module info is counted as 516 bytes; after the burnback and touch-sense pairs,
			// readBytes reaches 522.
			readBytes += (4 + 512);
			burnbackTimerEnable = binaryReader.ReadBoolean();
			readBytes++;
			burnbackTimeout = binaryReader.ReadUInt16();
			readBytes += 2;
			touchSenseTimerEnable = binaryReader.ReadBoolean();
			readBytes++;
			touchSenseTimeout = binaryReader.ReadUInt16();
			readBytes += 2;

			// A segment of 522 bytes or less has no arc-start pair. At 522 both arc-start fields
			// keep their current values, while at 525 they are read.
			if (segmentLength > readBytes)
			{
				arcStartTimerEnable = binaryReader.ReadBoolean();
				readBytes++;
				arcStartTimeout = binaryReader.ReadUInt16();
				readBytes += 2;
			}
		}
	}
}
