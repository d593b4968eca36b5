/*
 * Holds a water cooler's settings for one machine object and moves them between the machine and a
 * binary backup stream. ReadFromMachine and WriteToMachine use GARSAREXHelper.BLConnection
 * attribute calls, each in its own try block, so one failed attribute only logs a warning and the
 * rest still transfer. ReadFromStream and WriteToStream share one layout: module info, on-time,
 * format number, an optional pump-flag section, then four timing settings and the linger-fault
 * flag. CurrentModule must be set by one of the read methods before WriteToStream, which
 * dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.CoolerClasses;
using NLog;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
	public class CoolArc
	{
		/// <summary>
		/// Stamped into streamFormat by the constructor and written to the stream; ReadFromStream
		/// replaces it with whatever value the stream holds.
		/// </summary>
		private const uint CurrentSteamFormat = 0x02;

		/// <summary>
		/// Resolved once in the constructor and passed to every attribute call; WriteToMachine
		/// skips the pump-flag writes when it is -1.
		/// </summary>
		private int objId;

		private Logger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// When a machine read of this or any setting below fails, the field keeps its previous
		/// value, which starts as the type default.
		/// </summary>
		private double coolerOnTime;

		private bool faultOnLingerFlowError;
		private double waterFlowStartupDelay;
		private UInt16 waterFlowErrorDebounceTime;
		private double waterTempErrorDelay;
		private double dwellTimeBeforePumpOn;

		/// <summary>
		/// Created only when needed by a read method, so WriteToMachine writes no pump flags until
		/// ReadFromMachine or ReadFromStream has built the list.
		/// </summary>
		private CoolerPumpFlagList pumpFlags;
		/// <summary>
		/// Set by probing the machine, or taken from the stream, and it decides whether
		/// WriteToStream emits the pump-flag section.
		/// </summary>
		private bool hasPumpEnableFlags;

		private UInt32 streamFormat;

		public CoolArc()
		{
			streamFormat = CurrentSteamFormat;

			objId = GARSAREXHelper.GetObjectId(new List<GARSAREX.ArcLink.ObjectClass> { GARSAREX.ArcLink.ObjectClass.CoolerArc });
		}

		public ModuleInfo CurrentModule
		{
			set;
			get;
		}

		#region Machine Methods

		public void ReadFromMachine()
		{
			// A new ModuleInfo is built on every call, so module data from an earlier read or
			// stream is discarded.
			CurrentModule = new ModuleInfo(null);
			CurrentModule.ReadFromMachine(objId);

			try
			{
				coolerOnTime = Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.WaterCoolerOnTime));
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error reading " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.WaterCoolerOnTime), ex));
			}

			try
			{
				faultOnLingerFlowError = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.FaultOnLingeringFlowLoss);
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error reading " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.FaultOnLingeringFlowLoss), ex));
			}

			try
			{
				waterFlowStartupDelay = Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.WaterFlowTripStartupDelay));
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error reading " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.WaterFlowTripStartupDelay), ex));
			}

			try
			{
				waterFlowErrorDebounceTime = Convert.ToUInt16(GARSAREXHelper.BLConnection.ReadAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.WaterFlowErrorDebounceTime));
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error reading " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.WaterFlowErrorDebounceTime), ex));
			}

			try
			{
				waterTempErrorDelay = Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.WaterTempErrorDelay));
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error reading " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.WaterTempErrorDelay), ex));
			}

			try
			{
				dwellTimeBeforePumpOn = Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.DwellTimeBeforePumpOn));
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error reading " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.DwellTimeBeforePumpOn), ex));
			}

			try
			{
				// The value read here is ignored: the call works as a probe. Only ArcLinkError is
				// caught, so any other exception from this call leaves the method.
				GARSAREXHelper.BLConnection.ReadBooleanAttribute(objId, Attributes.WaterCooler.SMAWPump1Enable);
				hasPumpEnableFlags = true;
			}
			catch (GARSAREX.ArcLinkError)
			{
				hasPumpEnableFlags = false;
			}

			try
			{
				if (!hasPumpEnableFlags)
					return;

				if (pumpFlags == null)
					pumpFlags = new CoolerPumpFlagList();

				// Each item maps to an attribute id offset from SMAWPump1Enable; for example, a
				// first lookup entry of 2 reads SMAWPump1Enable + 2. Only that first entry is
				// read, and a failure on one item leaves its Enabled unchanged without logging.
				foreach (CoolerPumpFlags item in pumpFlags.List)
				{
					try
					{
						int[] lookup = item.Lookup;
						if (lookup == null || lookup.Length < 1)
							continue;

						int attribute = ((int)Attributes.WaterCooler.SMAWPump1Enable + lookup[0]);
						item.Enabled = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objId, attribute);

					}
					catch (Exception) { }
				}
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error reading Attributes.WaterCooler.SMAWPumpEnable", ex));
			}
		}

		public void WriteToMachine()
		{
			try
			{
				// Numeric settings are sent as text through ToString, while the Boolean and UInt16
				// settings use typed write calls.
				GARSAREXHelper.BLConnection.WriteAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.WaterCoolerOnTime, coolerOnTime.ToString());
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error writing  Attributes.WaterCooler.WaterCoolerOnTime", ex));
			}

			try
			{
				GARSAREXHelper.BLConnection.WriteBooleanAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.FaultOnLingeringFlowLoss, faultOnLingerFlowError);
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error writing " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.FaultOnLingeringFlowLoss), ex));
			}

			try
			{
				GARSAREXHelper.BLConnection.WriteAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.WaterFlowTripStartupDelay, waterFlowStartupDelay.ToString());
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error writing " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.WaterFlowTripStartupDelay), ex));
			}

			try
			{
				GARSAREXHelper.BLConnection.WriteShortAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.WaterFlowErrorDebounceTime, waterFlowErrorDebounceTime);
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error writing " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.WaterFlowErrorDebounceTime), ex));
			}

			try
			{
				GARSAREXHelper.BLConnection.WriteAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.WaterTempErrorDelay, waterTempErrorDelay.ToString());
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error writing " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.WaterTempErrorDelay), ex));
			}

			try
			{
				GARSAREXHelper.BLConnection.WriteAttribute(objId, GARSAREX.ArcLink.Attributes.WaterCooler.DwellTimeBeforePumpOn, dwellTimeBeforePumpOn.ToString());
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error writing " + Enum.GetName(typeof(Attributes.WaterCooler), Attributes.WaterCooler.DwellTimeBeforePumpOn), ex));
			}

			try
			{
				// The probe runs again here, so the flag reflects the machine just written and
				// affects what a later WriteToStream emits; the loop below checks only pumpFlags
				// and objId.
				GARSAREXHelper.BLConnection.ReadBooleanAttribute(objId, Attributes.WaterCooler.SMAWPump1Enable);
				hasPumpEnableFlags = true;
			}
			catch (GARSAREX.ArcLinkError)
			{
				hasPumpEnableFlags = false;
			}

			try
			{
				if (pumpFlags == null || objId == -1)
					return;

				foreach (CoolerPumpFlags item in pumpFlags.List)
				{
					try
					{
						int[] lookup = item.Lookup;
						if (lookup == null || lookup.Length == 0)
							continue;

						// Every offset in the lookup gets the same Enabled value, while
						// ReadFromMachine reads back from the first offset only.
						foreach (int t in lookup)
						{
							int attribute = ((int)Attributes.WaterCooler.SMAWPump1Enable + t);
							GARSAREXHelper.BLConnection.WriteBooleanAttribute(objId, attribute, item.Enabled);
						}
					}
					catch (Exception) { }
				}
			}
			catch (Exception ex)
			{
				logger.Warn(new ApplicationException("Error writing  Attributes.WaterCooler.SMAWPumpEnable", ex));
			}
		}

		#endregion

		#region Extended Version T Methods

		#region File Methods

		public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
		{
			// The segment end limits how far the optional parts are read: a segment may stop after
			// the on-time or after the pump-flag section, and settings not present keep their
			// current values.
			long startPosition = binaryReader.BaseStream.Position;
			long finishPosition = startPosition + segmentLength;

			CurrentModule = new ModuleInfo(null);
			CurrentModule.ReadFromStream(binaryReader);

			coolerOnTime = binaryReader.ReadDouble();

			if (binaryReader.BaseStream.Position >= finishPosition)
				return;

			streamFormat = binaryReader.ReadUInt32();

			hasPumpEnableFlags = binaryReader.ReadBoolean();
			if (hasPumpEnableFlags)
			{
				// The stored count is read and dropped; the loop runs over the local list's count
				// and reads one index and flag pair per local entry.
				binaryReader.ReadInt32(); // List Count
				if (pumpFlags == null)
					pumpFlags = new CoolerPumpFlagList();

				for (int i = 0; i < pumpFlags.List.Count; i++)
				{
					// An index equal to the position goes straight to that entry; any other
					// in-range index, say 5 at position 2 in a six-entry list, sets entry 5
					// instead.
					int vectorIndex = binaryReader.ReadInt32();
					// When the enable flags were introduced the vector Id is same as it's position in the list
					if (vectorIndex == i)
						pumpFlags.List[i].Enabled = binaryReader.ReadBoolean();

					// In future, If a came from the field and and our version does not then index will not be 
					// a direct import. In this case we have to search for it and only import knowns. Unknows will be lost
					else if (vectorIndex >= 0 && vectorIndex < pumpFlags.List.Count)
						pumpFlags.List[vectorIndex].Enabled = binaryReader.ReadBoolean();
				}
			}

			if (binaryReader.BaseStream.Position >= finishPosition)
				return;

			faultOnLingerFlowError = binaryReader.ReadBoolean();
			waterFlowStartupDelay = binaryReader.ReadDouble();
			waterFlowErrorDebounceTime = binaryReader.ReadUInt16();
			waterTempErrorDelay = binaryReader.ReadDouble();
			dwellTimeBeforePumpOn = binaryReader.ReadDouble();
		}

		public void WriteToStream(BinaryWriter w)
		{
			// Throws if CurrentModule is still null, because the constructor leaves it unset.
			CurrentModule.WriteToStream(w);

			w.Write(coolerOnTime);
			w.Write(streamFormat);
			w.Write(hasPumpEnableFlags && pumpFlags != null);

			// The flag is written as true only when a list exists, so the reader always finds a
			// count after a true flag.
			if (hasPumpEnableFlags && pumpFlags != null)
			{
				w.Write(pumpFlags.List.Count);
				for (int i = 0; i < pumpFlags.List.Count; i++)
				{
					// The position is written as the vector index, which is the case
					// ReadFromStream takes as a direct match.
					w.Write(i);
					w.Write(pumpFlags.List[i].Enabled);
				}
			}

			// These trailing fields come last so a reader can stop at the segment end and still
			// accept segments that stop before this point.
			w.Write(faultOnLingerFlowError);
			w.Write(waterFlowStartupDelay);
			w.Write(waterFlowErrorDebounceTime);
			w.Write(waterTempErrorDelay);
			w.Write(dwellTimeBeforePumpOn);
		}

		#endregion

		#endregion
	}
}
