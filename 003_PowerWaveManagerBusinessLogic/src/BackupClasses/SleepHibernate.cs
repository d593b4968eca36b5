/*
 * Backs up three sleep and hibernation settings of the object looked up from the WeldSequencer and
 * PSGeneral classes: the hibernation timer enable flag, the hibernation timeout and the UI sleep
 * timeout. Each attribute is read or written in its own try block, so a failure is logged as a
 * warning, the others still run, and a failed read leaves that field at its previous value. Stream
 * data is the module info followed by one bool and two ushorts, 5 bytes in all.
 */
using System.Collections.Generic;
using System.IO;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
	public class SleepHibernate
	{
		private int objectId;
		private ushort uiSleepTimeout;
		private ushort hibernationTimeout;
		private bool hibernationTimerEnable;
		private Logger logger = LogManager.GetCurrentClassLogger();
		 
		public SleepHibernate()
		{
			objectId = GARSAREXHelper.GetObjectId(new List<ObjectClass>() { ObjectClass.WeldSequencer, ObjectClass.PSGeneral });
		}
		/// <summary>
		/// Stays null until ReadFromMachine or ReadFromStream runs, and WriteToStream dereferences
		/// it.
		/// </summary>
		public ModuleInfo CurrentModule { get; set; }

		public void WriteToMachine()
		{
			
			try { GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.WeldSequencer.SystemHibernationTimerEnable, hibernationTimerEnable); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldSequencer.SystemHibernationTimerEnable", wEx)); }

			try { GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, Attributes.WeldSequencer.SystemHibernationTimeout, hibernationTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldSequencer.SystemHibernationTimeout", wEx)); }

			try { GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, Attributes.WeldSequencer.UISleepTimeout, uiSleepTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error writing Attributes.WeldSequencer.UISleepTimeout", wEx)); }
		}

		public void ReadFromMachine()
		{
			CurrentModule = new ModuleInfo();
			// This call sits outside any try block, so an exception from it leaves the method
			// before any attribute is read.
			CurrentModule.ReadFromMachine(objectId);
			
			try { hibernationTimerEnable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.WeldSequencer.SystemHibernationTimerEnable); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading Attributes.WeldSequencer.SystemHibernationTimerEnable", wEx)); }

			try { hibernationTimeout = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.WeldSequencer.SystemHibernationTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading Attributes.WeldSequencer.SystemHibernationTimeout", wEx)); }

			try { uiSleepTimeout = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.WeldSequencer.UISleepTimeout); }
			catch (System.Exception wEx) { logger.Warn(new System.ApplicationException("Error reading Attributes.WeldSequencer.UISleepTimeout", wEx)); }
		}

		public void WriteToStream(BinaryWriter binaryWriter)
		{
			CurrentModule.WriteToStream(binaryWriter);
			binaryWriter.Write(hibernationTimerEnable);
			// BinaryWriter writes each ushort as 2 little-endian bytes, in the same order that
			// ReadFromStream reads them back.
			binaryWriter.Write(hibernationTimeout);
			binaryWriter.Write(uiSleepTimeout);
		}

		/// <summary>
		/// Takes no segment length, so it always consumes exactly the module info plus 5 bytes.
		/// </summary>
		public void ReadFromStream(System.IO.BinaryReader binaryReader)
		{
			int readBytes = 0;
			CurrentModule = new ModuleInfo();
			CurrentModule.ReadFromStream(binaryReader);
			readBytes += (4 + 512);

			hibernationTimerEnable = binaryReader.ReadBoolean();
			readBytes++;
			hibernationTimeout = binaryReader.ReadUInt16();
			readBytes += 2;
			uiSleepTimeout = binaryReader.ReadUInt16();
			readBytes += 2;
		}
	}
}
