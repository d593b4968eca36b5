/*
 * Holds one recorded weld's amperage, voltage, wire feed speed and power samples, and stores them
 * in a segmented binary training file. A weld is either built empty, to be filled from a machine,
 * or loaded from a file path. The path constructor calls LoadFromStream. That method first
 * rewrites an older unsegmented file in place through LoadV1WeldFromStream and WriteToStream, then
 * reads the WeldData segment back. The four sample arrays must stay as long as numPoints, since
 * writing loops over numPoints. Failures inside loading are logged and leave Exists false instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using GARSAREX;
using GARSAREX.FileOps;
using NLog;

namespace PowerWaveManager.BusinessLogic.WeldScoreClasses
{
	public class ProductionMonitoringTrainingWeld
	{
		/// <summary>
		/// Per-sample power, kept in step with the public arrays and written and read with them,
		/// but not exposed by any property.
		/// </summary>
		private double[] power;
		/// <summary>
		/// Capture time, set to local now at construction; loading from a file replaces it with the
		/// stored time converted to local, or MinValue if the text cannot be parsed.
		/// </summary>
		private DateTime dateWeldTaken = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
		Logger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Segment id written as a UInt32 ahead of each segment; the reader parses only this id and
		/// skips segments with any other.
		/// </summary>
		private enum TrainingWeldSegment : int
		{
			WeldData=100,
		}

		/// <summary>
		/// Allocates all four sample arrays at numRecords and names the weld after its capture
		/// time, so each array is expected to receive numRecords samples.
		/// </summary>
		public ProductionMonitoringTrainingWeld(int numRecords)
		{
			numPoints = numRecords;
            amperage = new double[numPoints];
            voltage = new double[numPoints];
            wfs = new double[numPoints];
            power = new double[numPoints];
			weldName = DateWeldTaken;
			weldScorePoints = new List<WeldScoreTrainingDataPoint>();
			WeldSource = TrainingWeldDataSource.FromMachine;
			Exists = true;
		}

		/// <summary>
		/// Names the weld after the file name minus its last five characters, e.g. "run42.weld"
		/// gives "run42". The file is read only when it exists, and Exists then also reflects
		/// whether loading succeeded.
		/// </summary>
		public ProductionMonitoringTrainingWeld(string fileName, bool isMachineUtc)
		{
			FileInfo info = new FileInfo(fileName);
			weldFileName = fileName;
			weldScorePoints = new List<WeldScoreTrainingDataPoint>();
			WeldSource = TrainingWeldDataSource.FromFile;
			this.weldName = info.Name.Remove(info.Name.Length - 5);
			Exists = info.Exists;
			if (Exists)
				LoadFromStream(fileName, isMachineUtc);
		}

		public string DateWeldTaken
		{
			get
			{
				return dateWeldTaken.ToString("yyyyMMMdd_hh.mm.ss", 
					new System.Globalization.CultureInfo(Localizer.CultureName));
			}
		}

		public TrainingWeldDataSource WeldSource { get; set; }

		public double[] amperage { get; set; }

		public double[] voltage { get; set; }

		public double[] wfs { get; set; }

		public int numPoints { get; set; }

		public int weldNumber { get; set; }

		public string weldName { get; set; }

		public string weldFileName { get; set; }

		public int weldProfileNumber { get; set; }

		public string weldMachineName { get; set; }

		public List<WeldScoreTrainingDataPoint> weldScorePoints { get; set; }

		public bool Exists { get; protected set; }

		/// <summary>
		/// Layout: file header, segment id, size placeholder, zero version, UTC flag, date text,
		/// two numbers, three strings, point count, 32 bytes per point (amperage, voltage, wfs,
		/// power), then an optional score-point list.
		/// </summary>
		public void WriteToStream(BinaryWriter w, bool writeWeldScore, bool isMachineUtc)
		{
			int endAddr = 0;
			int startAddr = 0;
			int curPos = 0;
			FileHeader header = new FileHeader();
			header.type = FileType.TRAINING_FILE;
			w.Write(header.GetBytes());
			w.Write((UInt32)TrainingWeldSegment.WeldData);
			startAddr = (int)w.BaseStream.Position;
			w.Write((UInt32)0);		//going to put this in later once we know the size
			// Version field, written as zero; the reader reads it but does not branch on it.
			w.Write((UInt32)0);
			w.Write(isMachineUtc);
			// The flag written before the date tells the reader whether the text is UTC; the text
			// uses the current culture, so it must be parsed under a matching culture.
			if (isMachineUtc)
			{
				w.Write(dateWeldTaken.ToUniversalTime().ToString(System.Globalization.CultureInfo.CurrentCulture));
			}
			else
			{
				w.Write(dateWeldTaken.ToString(System.Globalization.CultureInfo.CurrentCulture));
			}
			w.Write(weldNumber);
			w.Write(weldProfileNumber);
			// BinaryWriter.Write(string) rejects null, so weldName, weldFileName and
			// weldMachineName must all be set before writing.
			w.Write(weldName);
			w.Write(weldFileName);
			w.Write(weldMachineName);
			w.Write(numPoints);
			for (int i = 0; i < numPoints; ++i)
			{
				w.Write(amperage[i]);
				w.Write(voltage[i]);
				w.Write(wfs[i]);
				w.Write(power[i]);
			}

			// Tells the reader whether a score-point count and list follow.
			w.Write(writeWeldScore);
			if (writeWeldScore)
			{
				w.Write(weldScorePoints.Count);
				foreach (WeldScoreTrainingDataPoint point in weldScorePoints)
				{
					point.WriteToStream(w);
				}
			}

			curPos = (int)w.BaseStream.Position;
			// Size counts the bytes after the size and version fields, which is how far the reader
			// skips for unknown segments; e.g. startAddr 20 and curPos 120 give 92.
			int segmentSize = curPos - startAddr - 8;
			w.BaseStream.Position = startAddr;
			w.Write(segmentSize);
			// Restores the position to the end so anything written next follows this segment.
			w.BaseStream.Position = curPos;
			w.Flush();
		}


		/// <summary>
		/// Keeps the actual path as weldFileName and derives the name from it, ignoring the name
		/// and path stored inside the file.
		/// </summary>
		void LoadFromStream(string fileName, bool isCurrentMachineUtc)
		{
			try
			{
				// Non-Zalberix files are taken as the old format and rewritten in place before
				// reading.
				if (!FileFunctions.IsZalberixFile(fileName))
				{
					SaveAsValidTrainingFile(fileName, isCurrentMachineUtc);
				}
				if (FileFunctions.GetFileType(fileName) != FileType.TRAINING_FILE)
					throw new ApplicationException(Localizer.GetLocalizedUIString("msg_notTrainingFile"));
				using (FileStream fs = File.Open(fileName, FileMode.Open))
				{
					BinaryReader r = new BinaryReader(fs);
					FileHeader header = new FileHeader();
					// Skips the header, using the size from a fresh FileHeader rather than bytes
					// on disk.
					r.BaseStream.Position += (uint)header.FileHeaderSize;
					// Walks segments to the end of the stream; if several WeldData segments exist,
					// the last one's values win.
					while (r.BaseStream.Position < r.BaseStream.Length)
					{
						uint segment = r.ReadUInt32();
						uint size = r.ReadUInt32();
						UInt32 version = r.ReadUInt32();
						if (segment == ((uint)TrainingWeldSegment.WeldData))
						{
							bool isUtc = r.ReadBoolean();
							try
							{
								DateTime dateServed = DateTime.Parse(r.ReadString());
								dateWeldTaken = DateTime.SpecifyKind(dateServed, isUtc ? DateTimeKind.Utc : DateTimeKind.Local).ToLocalTime();
							}
							catch (FormatException)
							{
								dateWeldTaken = DateTime.MinValue;
							}
							weldNumber = r.ReadInt32();
							weldProfileNumber = r.ReadInt32();
							// Stored weld name and file path are read only to advance past them.
							r.ReadString();
							this.weldFileName = fileName;
							r.ReadString();
							weldMachineName = r.ReadString();
							// Validated so a corrupt count fails before any array is allocated.
							numPoints = ReadPointCount(r);
							amperage = new double[numPoints];
							voltage = new double[numPoints];
							wfs = new double[numPoints];
							power = new double[numPoints];
							for (int ii = 0; ii < numPoints; ++ii)
							{
								amperage[ii] = r.ReadDouble();
								voltage[ii] = r.ReadDouble();
								wfs[ii] = r.ReadDouble();
								power[ii] = r.ReadDouble();
							}

							// Score points are cleared only when the segment carries them;
							// otherwise the list is left as it was.
							if (r.ReadBoolean())
							{
								this.weldScorePoints.Clear();
								int count = r.ReadInt32();
								for (int i = 0; i < count; ++i)
								{
									WeldScoreTrainingDataPoint p = new WeldScoreTrainingDataPoint();
									p.LoadFromStream(r);
									this.weldScorePoints.Add(p);
								}
							}
						}
						else
							r.BaseStream.Position += size;
					}
					r.Close();
				}
				FileInfo info = new FileInfo(this.weldFileName);
				this.weldName = info.Name.Remove(info.Name.Length - 5);
			}

			catch (Exception ex)
			{
				// Any failure, including the not-a-training-file exception and errors in the
				// rewrite, is logged and marks the weld as missing.
				logger.Error(ex);
				Exists = false;
			}
		}

		/// <summary>
		/// Rejects negative counts and, on seekable streams, counts larger than the remaining bytes
		/// allow at 32 bytes per point; e.g. 3,200 bytes left permits at most 100 points.
		/// </summary>
		private static int ReadPointCount(BinaryReader r)
		{
			const int bytesPerPoint = 4 * sizeof(double);
			int count = r.ReadInt32();
			if (count < 0 || (r.BaseStream.CanSeek && count > (r.BaseStream.Length - r.BaseStream.Position) / bytesPerPoint))
				throw new InvalidDataException();
			return count;
		}

		/// <summary>
		/// Converts an old-format file. It reads the file with LoadV1WeldFromStream and writes the
		/// new format to a GUID-named temp file in the same directory. It then deletes the original
		/// and moves the temp file to the original name, with the time stored under the current
		/// machine's UTC flag.
		/// </summary>
		private void SaveAsValidTrainingFile(string fileName, bool isCurrentMachineUtc)
		{
			using (FileStream fs = File.Open(fileName, FileMode.Open))
			{
				fs.Position = 0;
				this.LoadV1WeldFromStream(new BinaryReader(fs));
				// The source is closed before the original is deleted, since File.Open with only a
				// mode opens it without sharing.
				fs.Close();
				string tempFile = Path.Combine(new FileInfo(fileName).DirectoryName, Guid.NewGuid().ToString() + ".weld");
				using (BinaryWriter w = new BinaryWriter(File.Create(tempFile)))
				{
					// Score points are written only when the old file held some.
					bool hasWeldScorePoints = this.weldScorePoints.Count > 0;
					this.WriteToStream(w, hasWeldScorePoints, isCurrentMachineUtc);
					w.Close();
				}
				File.Delete(fileName);
				File.Move(tempFile, Path.Combine(new FileInfo(tempFile).DirectoryName, new FileInfo(fileName).Name));
				if (File.Exists("bak"))
					File.Delete("bak");
			}
		}

		/// <summary>
		/// Old layout: no header, the stored weld name is kept, and the point count sits before the
		/// file path and machine name. Score points are appended to the current list.
		/// </summary>
		public void LoadV1WeldFromStream(BinaryReader r)
		{
			dateWeldTaken = DateTime.Parse(r.ReadString());
			weldNumber = r.ReadInt32();
			weldProfileNumber = r.ReadInt32();
			weldName = r.ReadString();
			numPoints = ReadPointCount(r);
			weldFileName = r.ReadString();
			weldMachineName = r.ReadString();

			amperage = new double[numPoints];
			voltage = new double[numPoints];
			wfs = new double[numPoints];
			power = new double[numPoints];
			for (int i = 0; i < numPoints; ++i)
			{
				amperage[i] = r.ReadDouble();
				voltage[i] = r.ReadDouble();
				wfs[i] = r.ReadDouble();
				power[i] = r.ReadDouble();
			}

			if (r.ReadBoolean())
			{
				int count = r.ReadInt32();
				for (int i = 0; i < count; ++i)
				{
					WeldScoreTrainingDataPoint p = new WeldScoreTrainingDataPoint();
					p.LoadFromStream(r);
					this.weldScorePoints.Add(p);
				}
			}
		}
	}
}
