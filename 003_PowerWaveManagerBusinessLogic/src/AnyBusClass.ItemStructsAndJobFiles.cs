/*
 * Keeps the display-row tables for job settings, trace records, jobs, groups and user limits, and
 * moves jobs and groups between the welder at AnybusArcLinkAddress and binary files. Job and group
 * files share a 192-byte header: an id word, a format word, a 4-byte word, three 16-byte text
 * fields, two 4-byte words and a 128-byte description. Fixed-size job records follow it, each a
 * 2-byte job number and its data, 168 bytes in all for format 1 and 174 otherwise.
 * UploadFromWelder and GroupsToFileWriteToStream build that layout from device reads, and
 * SaveJobToFile merges one job into an existing file through a temporary copy. PrintJobFile,
 * LoadJobsFromFile and GroupsToWelder take a reader already 8 bytes into the file and skip the
 * remaining 184 header bytes. LoadJobsFromFile and GetAllGroupInformation fill JobItems and
 * groupItems, whose rows must already hold allocated SubItems arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic
{
    public partial class AnyBusClass
    {
        #region Variable Definitions

        /// <summary>
        /// One display row: SubItems, ForeColor and BackColor are parallel arrays indexed by
        /// column. A default instance, such as a fresh slot in the arrays below, has all three
        /// arrays null until this constructor is called.
        /// </summary>
        public struct JobSettingsItems
        {
            public String[] SubItems;           // string # 0 Parameter name, string # 1 Current value in welder
            public String[] ForeColor;
            public String[] BackColor;
            /// <summary>
            /// Each array gets indexMax null entries; indexMax 0 gives empty arrays and a negative
            /// value throws.
            /// </summary>
            public JobSettingsItems(Int32 indexMax)
            {
                SubItems = new String[indexMax];
                ForeColor = new String[indexMax];
                BackColor = new String[indexMax];
            }
        }
        /// <summary>
        /// 90 rows, the same count as jobSetupInfoList and jobSetupInfoIndex; every slot starts as
        /// a default struct with null arrays.
        /// </summary>
        public JobSettingsItems[] jobSettingsItems { get; set; } = new JobSettingsItems[90];

        /// <summary>
        /// Same three parallel column arrays as JobSettingsItems.
        /// </summary>
        public struct TraceRecordItems
        {
            public String[] SubItems;           // string # 0 Title, string # 1-11 Audit trail records
            public String[] ForeColor;
            public String[] BackColor;
            public TraceRecordItems(Int32 indexMax)
            {
                SubItems = new String[indexMax];
                ForeColor = new String[indexMax];
                BackColor = new String[indexMax];
            }
        }
        /// <summary>
        /// 4001 default rows, each with null arrays until constructed.
        /// </summary>
        public TraceRecordItems[] traceRecordItems { get; set; } = new TraceRecordItems[4001];

        /// <summary>
        /// Device address passed to every welder read, write and action call in this class; it
        /// stays -1 until something assigns it.
        /// </summary>
        public int AnybusArcLinkAddress { get; set; } = -1;
        public int phaseGeneratorArcLinkAddress { get; set; } = -1;

        public ObjectClass[] arcLinkObjectClasses { get; set; } = new ObjectClass[128];

        public struct JobItem
        {
            public String[] SubItems;           // string # 0 Parameter name, string # 1 Current value in welder
            public String[] ForeColor;
            public String[] BackColor;
            public JobItem(Int32 indexMax)
            {
                SubItems = new String[indexMax];
                ForeColor = new String[indexMax];
                BackColor = new String[indexMax];
            }
        }
        /// <summary>
        /// Indexed by job number minus one: LoadJobsFromFile writes columns 2 and 3 of row fileId -
        /// 1, so job 1 is row 0 and job 1000 is row 999. 1000 is also the highest job the group
        /// bitmap in GetAllGroupInformation can name.
        /// </summary>
        public JobItem[] JobItems { get; set; } = new JobItem[1000];   // Update this when getting individual job info, used for upload to power wave

        /// <summary>
        /// Unlike the other row types there is no ForeColor array.
        /// </summary>
        public struct GroupItems
        {
            public String[] SubItems;           // string # 0 Group number, string # 1 Title, string # 2, list of job numbers
            public String[] BackColor;
            public GroupItems(Int32 indexMax)
            {
                SubItems = new String[indexMax];
                BackColor = new String[indexMax];
            }
        }
        /// <summary>
        /// One row per group number 1 to 100 at index group minus one; GetAllGroupInformation
        /// writes columns 0 to 2, so each row needs an indexMax of at least 3.
        /// </summary>
        public GroupItems[] groupItems { get; set; } = new GroupItems[100];

        /// <summary>
        /// PrintJobFile reads entry 65's value2 as the description of each job record it prints.
        /// </summary>
        public PowerWaveManager.BusinessLogic.Anybus.JobSetupListInfo[] jobSetupInfoList { get; set; } = new PowerWaveManager.BusinessLogic.Anybus.JobSetupListInfo[90];
        public byte[] jobSetupInfoIndex { get; set; } = new byte[90];

        public struct UserLimitItems
        {
            public String[] SubItems;           // string # 0 Parameter name, string # 1 Current value in welder
            public String[] ForeColor;
            public String[] BackColor;
            public UserLimitItems(Int32 indexMax)
            {
                SubItems = new String[indexMax];
                ForeColor = new String[indexMax];
                BackColor = new String[indexMax];
            }
        }
        public UserLimitItems[] userLimitItems { get; set; } = new UserLimitItems[1000];   // Update this when getting individual job info, used for upload to power wave

        #endregion Variable Definitions


        #region Functions

        /// <summary>
        /// Reads the baud-rate enumeration from the Anybus object into the shared
        /// deviceNetBaudRateList field and returns that same list object.
        /// </summary>
        public List<AttributeEnumeration> GetDeviceNetBaudRateList()
        {
            try
            {
                deviceNetBaudRateList = GARSAREXHelpers.ReadHelpers.GetAttributeEnumerationValues(AnybusArcLinkAddress, GARSAREX.ArcLink.Attributes.Anybus.AnybusDeviceNetBaudRate);
            }
            catch (ArcLinkError)
            {
                // On an ArcLinkError the previous list is emptied, so the caller gets an empty
                // list, or null if none was ever read; any other exception type passes straight to
                // the caller.
                if (deviceNetBaudRateList != null)
                    deviceNetBaudRateList.Clear();
            }

            return deviceNetBaudRateList;
        }

        /// <summary>
        /// Rewrites the job file fileName so that job jobNumberSelected holds the bytes
        /// GetJobDataToSend builds from jobSetupInfoList and jobName, keeping every other record.
        /// Records are copied in file order, and the new one replaces an equal number, goes before
        /// the first larger number, or goes at the end, so a file sorted by job number stays
        /// sorted. The rs2 argument is replaced by that built data before it is read.
        /// </summary>
        public void SaveJobToFile(String fileName, String jobName, UInt16 jobNumberSelected, Byte[] rs2)
        {
            // Set once the selected job has been written; from then on every record is copied
            // unchanged.
            bool found = false;

            using (FileStream readStream = File.OpenRead(fileName))
            {
                // The merged file is built in tmp.bin, a path relative to the current working
                // directory, and copied over the original only after both streams are closed.
                using (FileStream writeStream = File.Create("tmp.bin"))
                {
                    BinaryReader binaryReader = new BinaryReader(readStream);
                    BinaryWriter binaryWriter = new BinaryWriter(writeStream);

                    UInt16 fileId;
                    Byte bData;
                    UInt16 ushortVal;
                    UInt32 ulongVal;

                    // The header is copied field by field without change: 2 + 2 + 4 + 16 + 16 + 16
                    // + 4 + 4 + 128 = 192 bytes.
                    ushortVal = binaryReader.ReadUInt16();
                    binaryWriter.Write(ushortVal);

                    ushortVal = binaryReader.ReadUInt16();		// File Format Version
                    // Only this converted value picks the record size; the raw word is what goes
                    // back into the new file.
                    UInt16 fileFormat = Functions.conv_endian(ushortVal);
                    binaryWriter.Write(ushortVal);

                    ulongVal = binaryReader.ReadUInt32();		// Unused
                    binaryWriter.Write(ulongVal);

                    for (Int32 i = 0; i < 16; ++i)				// Date
                    {
                        bData = binaryReader.ReadByte();
                        binaryWriter.Write(bData);
                    }

                    for (Int32 i = 0; i < 16; ++i)				// Time
                    {
                        bData = binaryReader.ReadByte();
                        binaryWriter.Write(bData);
                    }

                    for (Int32 i = 0; i < 16; ++i)				// File ID
                    {
                        bData = binaryReader.ReadByte();
                        binaryWriter.Write(bData);
                    }

                    ulongVal = binaryReader.ReadUInt32();		// Unused
                    binaryWriter.Write(ulongVal);

                    ulongVal = binaryReader.ReadUInt32();		// Unused
                    binaryWriter.Write(ulongVal);

                    for (Int32 i = 0; i < 128; ++i)				// File description
                    {
                        bData = binaryReader.ReadByte();
                        binaryWriter.Write(bData);
                    }

                    // Record count from the file length: a format 1 file of 696 bytes holds (696 -
                    // 192) / 168 = 3 records. Integer division drops any partial record at the
                    // end, and those bytes are not copied.
                    Int64 numberOfRecords = readStream.Length;
                    numberOfRecords -= 192;
                    if (fileFormat == 1)
                        numberOfRecords /= 168;
                    else
                        numberOfRecords /= 174;

                    // Format 1 records are a 2-byte number and 166 data bytes, the same number of
                    // bytes taken from GetJobDataToSend's output.
                    if (fileFormat == 1)
                    {
                        // Example with records 1, 5 and 9 and job 7 selected: 1 and 5 are copied,
                        // job 7 is written when 9 is read, and 9 follows it; any later records go
                        // through the found branch.
                        for (Int32 i = 0; i < numberOfRecords; ++i)
                        {
                            // BinaryReader reads and BinaryWriter writes this word little-endian,
                            // so the stored byte order is kept.
                            fileId = binaryReader.ReadUInt16();
                            Byte[] jobData = binaryReader.ReadBytes(166);
                            if (!found)
                            {
                                if (fileId == jobNumberSelected)
                                {
                                    found = true;
                                    // The record's own 166 bytes are dropped and the built job is
                                    // written under the same number.
                                    rs2 = GetJobDataToSend(jobSetupInfoList, jobName);
                                    binaryWriter.Write(fileId);
                                    for (Int32 j = 0; j < 166; ++j)
                                        binaryWriter.Write(rs2[j]);

                                }
                                else if (fileId > jobNumberSelected)
                                {
                                    // A first larger number shows the selected job is absent, so
                                    // it is inserted here, followed by the record just read.
                                    found = true;
                                    ushortVal = jobNumberSelected;
                                    binaryWriter.Write(ushortVal);
                                    rs2 = GetJobDataToSend(jobSetupInfoList, jobName);
                                    for (Int32 j = 0; j < 166; ++j)
                                        binaryWriter.Write(rs2[j]);
                                    binaryWriter.Write(fileId);
                                    for (Int32 j = 0; j < 166; ++j)
                                        binaryWriter.Write(jobData[j]);
                                }
                                else
                                {
                                    binaryWriter.Write(fileId);
                                    for (Int32 j = 0; j < 166; ++j)
                                        binaryWriter.Write(jobData[j]);
                                }
                            }
                            else			// Already did the job number, just read and write the rest of the jobs
                            {
                                // Write record number
                                binaryWriter.Write(fileId);

                                for (Int32 j = 0; j < 166; ++j)
                                    binaryWriter.Write(jobData[j]);
                            }
                        }
                        // Also reached for a file with no records or with every job numbered lower
                        // than the selected one.
                        if (!found)		// Did not find requested job number - Add it to end of file
                        {
                            ushortVal = jobNumberSelected;
                            binaryWriter.Write(ushortVal);
                            rs2 = GetJobDataToSend(jobSetupInfoList, jobName);
                            for (Int32 j = 0; j < 166; ++j)
                                binaryWriter.Write(rs2[j]);
                        }
                    }
                    else
                    {
                        // Other formats carry 172 data bytes per record; a job written from
                        // GetJobDataToSend gets its 166 bytes plus six zero bytes to fill that
                        // size.
                        bData = 0x00;
                        for (Int32 i = 0; i < numberOfRecords; ++i)
                        {
                            fileId = binaryReader.ReadUInt16();
                            Byte[] jobData = binaryReader.ReadBytes(172);
                            if (!found)
                            {
                                if (fileId == jobNumberSelected)
                                {
                                    found = true;
                                    rs2 = GetJobDataToSend(jobSetupInfoList, jobName);
                                    binaryWriter.Write(fileId);
                                    for (Int32 j = 0; j < 166; ++j)
                                        binaryWriter.Write(rs2[j]);
                                    for (Int32 j = 0; j < 6; ++j)
                                        binaryWriter.Write(bData);

                                }
                                else if (fileId > jobNumberSelected)
                                {
                                    found = true;
                                    ushortVal = jobNumberSelected;
                                    binaryWriter.Write(ushortVal);
                                    rs2 = GetJobDataToSend(jobSetupInfoList, jobName);
                                    for (Int32 j = 0; j < 166; ++j)
                                        binaryWriter.Write(rs2[j]);
                                    for (Int32 j = 0; j < 6; ++j)
                                        binaryWriter.Write(bData);
                                    binaryWriter.Write(fileId);
                                    // The larger record that triggered the insert is copied with
                                    // its full 172 bytes.
                                    for (Int32 j = 0; j < 172; ++j)
                                        binaryWriter.Write(jobData[j]);
                                }
                                else
                                {
                                    binaryWriter.Write(fileId);
                                    for (Int32 j = 0; j < 172; ++j)
                                        binaryWriter.Write(jobData[j]);
                                }
                            }
                            else			// Already did the job number, just read and write the rest of the jobs
                            {
                                // Write record number
                                binaryWriter.Write(fileId);

                                for (Int32 j = 0; j < 172; ++j)
                                    binaryWriter.Write(jobData[j]);
                            }
                        }
                        if (!found)		// Did not find requested job number - Add it to end of file
                        {
                            ushortVal = jobNumberSelected;
                            binaryWriter.Write(ushortVal);
                            rs2 = GetJobDataToSend(jobSetupInfoList, jobName);
                            for (Int32 j = 0; j < 166; ++j)
                                binaryWriter.Write(rs2[j]);
                            for (Int32 j = 0; j < 6; ++j)
                                binaryWriter.Write(bData);
                        }
                    }

                    // Closing the writer closes tmp.bin's stream before the copy below opens that
                    // file.
                    binaryReader.Close();
                    binaryWriter.Flush();
                    binaryWriter.Close();
                }
            }

            // If the original disappeared while the temporary file was built, it is not recreated
            // and tmp.bin is left in place. File.Copy here does not overwrite, so the original
            // must be deleted first.
            if (!File.Exists(fileName))
                return;
            File.Delete(fileName);
            File.Copy("tmp.bin", fileName);
        }

        /// <summary>
        /// Sends the five settings one at a time in the listed order and returns null on success or
        /// the first exception thrown. A failure stops the sequence: settings written before it
        /// stay on the device, later ones are not sent.
        /// </summary>
        public Exception SetConfiguration(Boolean wireStickCheckEnable, Boolean pmProfileWriteEnable,
            Boolean pmProfileSelectMethodUsingIO, Boolean burnBackOnFaultEnable,
            Boolean wfsUnitsEnglish)
        {
            try
            {
                GARSAREXHelpers.WriteAnyBus.WriteWireStickCheckEnabled(AnybusArcLinkAddress, wireStickCheckEnable);
                GARSAREXHelpers.WriteAnyBus.WritePMProfileWriteEnabled(AnybusArcLinkAddress, pmProfileWriteEnable);
                GARSAREXHelpers.WriteAnyBus.WriteSetPMProfileFromIO(AnybusArcLinkAddress, pmProfileSelectMethodUsingIO);
                GARSAREXHelpers.WriteAnyBus.WriteEnableBurnBackOnFault(AnybusArcLinkAddress, burnBackOnFaultEnable);
                // English units are sent as 0 and the other choice as 1.
                Byte wfsUnitsEnglishByte = (byte)(wfsUnitsEnglish == true ? 0 : 1);
                GARSAREXHelpers.WriteAnyBus.WriteWireFeedSpeedFeedbackUnits(AnybusArcLinkAddress, wfsUnitsEnglishByte);
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Creates fileName with a job file header and then each job the welder reports, in blocks
        /// of 250, returning null or the exception from the first failed device read. hasUserLimits
        /// picks the format word and the record size: 171 bytes from AnybusAction528 plus a 0xFF
        /// byte make 172 data bytes, otherwise 166 bytes from AnybusAction513. With the 2-byte job
        /// number these give the 174 and 168 byte records the readers count.
        /// </summary>
        public Exception UploadFromWelder(String fileName, Boolean hasUserLimits, String fileDescription)
        {
            // File.Create replaces any existing file; after a failure the file keeps the header
            // and the records written before it.
            using (FileStream writeStream = File.Create(fileName))
            {
                BinaryWriter binaryWriter = new BinaryWriter(writeStream);

                // index carries one job number high byte first; action carries a start job number
                // high byte first plus a job count.
                Byte[] index = new Byte[2];
                Byte[] action = new Byte[3];

                Byte bData = 0x00;
                UInt16 uData = 17740;		// "LE"
                binaryWriter.Write(uData);	// LE

                // Readers turn this word into their format value with Functions.conv_endian and
                // compare that with 1.
                uData = hasUserLimits ? (UInt16)0x0200 : (UInt16)0x0100;
                binaryWriter.Write(uData);	// File Format Version

                UInt32 uiData = 0x45170000;		// Unused & GARSAREX Software version
                binaryWriter.Write(uiData);

                bData = 0x00;
                // File date
                for (Int32 i = 0; i < 16; ++i)
                    binaryWriter.Write(bData);

                // Date - MM/DD/YY
                DateTime dateTime = DateTime.Now;
                // The 16-byte date field follows 16 zero bytes, so this file's header has a date
                // where a read header has its time field, and a time where it has its file ID.
                // ShortDateString follows the current culture. Output over 16 bytes would overflow
                // the field and shift every later offset, and the same holds for time.
                dateTime = dateTime.Date;
                string date = dateTime.ToShortDateString();
                Byte[] dateBytes = Encoding.UTF8.GetBytes(date);
                for (Int32 i = 0; i < dateBytes.Length; ++i)
                    binaryWriter.Write(dateBytes[i]);
                if (dateBytes.Length < 16)
                {
                    for (Int32 i = dateBytes.Length; i < 16; ++i)
                        binaryWriter.Write(bData);
                }

                // Time of upload
                dateTime = DateTime.Now;
                string time = dateTime.ToShortTimeString();
                Byte[] timeBytes = Encoding.UTF8.GetBytes(time);
                for (Int32 i = 0; i < timeBytes.Length; ++i)
                    binaryWriter.Write(timeBytes[i]);
                if (timeBytes.Length < 16)
                {
                    for (Int32 i = timeBytes.Length; i < 16; ++i)
                        binaryWriter.Write(bData);
                }

                uiData = 0x00000000;		// Unused
                binaryWriter.Write(uiData);
                binaryWriter.Write(uiData);

                // Description, cut to its 128-byte field so the records start at byte 192
                Byte[] descBytes = Encoding.UTF8.GetBytes(fileDescription);
                Array.Resize(ref descBytes, Math.Min(descBytes.Length, 128));
                for (Int32 i = 0; i < descBytes.Length; ++i)
                    binaryWriter.Write(descBytes[i]);
                if (descBytes.Length < 128)
                {
                    for (Int32 i = descBytes.Length; i < 128; ++i)
                        binaryWriter.Write(bData);
                }
                // Jobs covered by earlier blocks; a job's number is this offset plus its position
                // in the block plus one.
                UInt16 fileId = 0;

                // Four blocks start at jobs 1, 251, 501 and 751 (0x0001, 0x00FB, 0x01F5, 0x02EF),
                // each 250 jobs long, together covering jobs 1 to 1000.
                for (Int32 h = 0; h < 4; ++h)
                {
                    switch (h)
                    {
                        case 0:
                            uData = 0x0001;
                            break;
                        case 1:
                            uData = 0x00FB;
                            break;
                        case 2:
                            uData = 0x01F5;
                            break;
                        case 3:
                            uData = 0x02EF;
                            break;
                        default:
                            break;
                    }

                    // Start job split high byte first: 751 = 0x02EF gives 0x02 then 0xEF.
                    action[0] = (Byte)((uData & 0xFF00) >> 8);	// Job Number
                    action[1] = (Byte)((uData & 0x00FF));		// Job Number
                    action[2] = 250;							// Number sequential jobs
                    try
                    {
                        Byte[] rs = GARSAREXHelpers.Action.AnybusAction519(AnybusArcLinkAddress, action);		// Get Jobs
                        for (Int32 i = 0; i < 250; ++i)
                        {
                            // Each of the 250 returned bytes goes with one job of the block: a
                            // byte of 1 skips that job, any other value reads and writes it.
                            if (rs[i] != 1)
                            {
                                // Example: position 4 in the third block (fileId 500) is job 505.
                                // index sends it high byte first, while the record number below is
                                // written little-endian by BinaryWriter.
                                uData = (UInt16)(i + fileId + 1);
                                index[0] = (Byte)((uData & 0xFF00) >> 8);	// Job Number
                                index[1] = (Byte)((uData & 0x00FF));		// Job Number

                                uData = (UInt16)(i + fileId + 1);
                                binaryWriter.Write(uData);		// Job Number

                                Byte[] rs2;

                                if (hasUserLimits)
                                {
                                    rs2 = GARSAREXHelpers.Action.AnybusAction528(AnybusArcLinkAddress, index);

                                    // A reply shorter than 171 bytes throws here, and the
                                    // exception is returned with the file cut off mid-record.
                                    for (Int32 j = 0; j < 166 + 4 + 1; ++j)
                                        binaryWriter.Write(rs2[j]);
                                    bData = 0xFF;
                                    binaryWriter.Write(bData);
                                }
                                else
                                {
                                    rs2 = GARSAREXHelpers.Action.AnybusAction513(AnybusArcLinkAddress, index);
                                    for (Int32 j = 0; j < 166; ++j)
                                        binaryWriter.Write(rs2[j]);
                                }
                            }
                        }
                        // Advances once per block whether or not any job in it was written, so
                        // numbering stays tied to block position.
                        fileId += 250;
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                }
                binaryWriter.Flush();
                binaryWriter.Close();
            }
            return null;
        }

        /// <summary>
        /// Writes a job file out as a CSV file next to it, returning null or the exception that
        /// stopped it. The reader must sit 8 bytes into the file and fileFormat must already be
        /// decoded by the caller; fileOpenRead supplies only the length for the record count. Each
        /// record's data goes to SetJobDisplayData and then to PrintData along with the CSV writer.
        /// </summary>
        public Exception PrintJobFile(String fileName, BinaryReader binaryReader, UInt32 tlng, FileStream fileOpenRead, UInt16 fileFormat)
        {
            try
            {
                // Format 1 records use the 166-byte buffer and other formats the 172-byte one;
                // each ReadBytes replaces the buffer with a new array.
                Byte[] jobData = new Byte[166];
                Byte[] jobDataWithUserLimits = new Byte[166 + 4 + 1 + 1];
                for (Int32 i = 0; i < 16; ++i)					// File Date
                    binaryReader.ReadByte();

                string fileTime = String.Empty;
                for (Int32 i = 0; i < 16; ++i)					// File Time
                {
                    // Each header field is read one byte per character, so a field holding
                    // non-ASCII text (a description, a time with a non-ASCII AM/PM mark) still
                    // takes exactly its size and the records after it stay in place.
                    Char fileTimeCharacter = Convert.ToChar(binaryReader.ReadByte());
                    // A zero byte is dropped rather than ending the text, so padding adds nothing
                    // and a zero inside the field is skipped as well.
                    if (fileTimeCharacter != 0)
                        fileTime += fileTimeCharacter.ToString();
                }

                string fileId = String.Empty;
                for (Int32 i = 0; i < 16; ++i)					// File ID
                {
                    Char fileIdCharacter = Convert.ToChar(binaryReader.ReadByte());
                    if (fileIdCharacter != 0)
                        fileId += fileIdCharacter.ToString();
                }
                // The two 4-byte words are read to move past them; tlng ends up holding the
                // second.
                tlng = binaryReader.ReadUInt32();
                tlng = binaryReader.ReadUInt32();

                string description = String.Empty;
                for (Int32 i = 0; i < 128; ++i)					// Description
                {
                    Char descriptionCharacter = Convert.ToChar(binaryReader.ReadByte());
                    if (descriptionCharacter != 0)
                        description += descriptionCharacter.ToString();
                }

                Int64 numberOfRecords = fileOpenRead.Length;
                numberOfRecords -= 192;
                if (fileFormat == 1)
                    numberOfRecords /= 168;
                else
                    numberOfRecords /= 174;

                // The CSV path swaps the last three characters: jobs.bin becomes jobs.csv. A name
                // whose extension is not three characters long gets a different result, e.g. a.xy
                // becomes acsv.
                String csvFilename = fileName;
                csvFilename = csvFilename.Remove(csvFilename.Length - 3);
                csvFilename += "csv";

                // File.Create replaces any CSV of the same name.
                using (FileStream writeStream = File.Create(csvFilename))
                {
                    StreamWriter streamWriter = new System.IO.StreamWriter(writeStream);

                    // The first line pairs the description with the header's second 16-byte text
                    // field.
                    String info = description + ", , " + fileTime;
                    streamWriter.WriteLine(info);
                    streamWriter.WriteLine(String.Empty);
                    streamWriter.WriteLine("Item, Arclink Name, Value, Units, High Limit, Low Limit, Limit Status");
                    streamWriter.WriteLine(String.Empty);

                    for (Int32 i = 0; i < numberOfRecords; ++i)
                    {
                        // Each record is a 2-byte job number then 166 or 172 data bytes, the same
                        // sizes used for the count.
                        UInt16 jobId = binaryReader.ReadUInt16();
                        if (fileFormat == 1)
                        {
                            jobData = binaryReader.ReadBytes(166);
                            SetJobDisplayData(jobData, fileFormat);
                        }
                        else
                        {
                            jobDataWithUserLimits = binaryReader.ReadBytes(172);
                            SetJobDisplayData(jobDataWithUserLimits, fileFormat);
                        }

                        info = "Job Number, , " + jobId.ToString();
                        streamWriter.WriteLine(info);
                        // The description comes from entry 65 of jobSetupInfoList after
                        // SetJobDisplayData has run on this record; a first character of zero
                        // prints an empty description.
                        if (jobSetupInfoList[65].value2[0] == 0)
                            info = "Job Description, , ";
                        else
                            info = "Job Description, , " + jobSetupInfoList[65].value2;
                        streamWriter.WriteLine(info);
                        PrintData(streamWriter, fileFormat == 1 ? jobData : jobDataWithUserLimits, fileFormat);
                        streamWriter.WriteLine(String.Empty);
                        streamWriter.WriteLine(String.Empty);
                    }

                    // Closing the reader passed in also closes its underlying stream, so the
                    // caller can't read from it afterwards.
                    binaryReader.Close();
                    streamWriter.Close();
                    return null;
                }
            }
            catch (Exception e)
            {
                // Failures in reading, decoding or writing come back as the return value instead
                // of being thrown.
                return e;
            }
        }

        /// <summary>
        /// Writes a group file header and then each group's data as the welder returns it. It
        /// returns the date and time string written into the header. A group that fails to read
        /// throws, leaving the file written so far.
        /// </summary>
        public String GroupsToFileWriteToStream(BinaryWriter binaryWriter, String fileDescription)
        {
            UInt16 index;
            Byte[] action = new Byte[1];

            // The header uses the same 192-byte layout as a job file, and its format word is
            // always 0x0100.
            Byte bData = 0x00;
            UInt16 uData = 17740;		// "LE"
            binaryWriter.Write(uData);	// LE

            uData = 0x0100;
            binaryWriter.Write(uData);	// File Format Version

            UInt32 uiData = 0x45180000;		// Unused & GARSAREX Software version
            binaryWriter.Write(uiData);

            bData = 0x00;
            // File date
            for (Int32 i = 0; i < 16; ++i)
                binaryWriter.Write(bData);

            // Date - MM/DD/YY
            DateTime dateTime = DateTime.Now;
            dateTime = dateTime.Date;
            string date = dateTime.ToShortDateString();
            Byte[] dateBytes = Encoding.UTF8.GetBytes(date);
            foreach (Byte datebyte in dateBytes)
                binaryWriter.Write(datebyte);
            if (dateBytes.Length < 16)
            {
                for (Int32 i = dateBytes.Length; i < 16; ++i)
                    binaryWriter.Write(bData);
            }

            // Time of upload
            dateTime = DateTime.Now;
            String time = dateTime.ToShortTimeString();
            Byte[] timeBytes = Encoding.UTF8.GetBytes(time);
            foreach (Byte timebyte in timeBytes)
                binaryWriter.Write(timebyte);
            if (timeBytes.Length < 16)
            {
                for (Int32 i = timeBytes.Length; i < 16; ++i)
                    binaryWriter.Write(bData);
            }

            String returnValue = date + ", " + time;

            uiData = 0x00000000;		// Unused
            binaryWriter.Write(uiData);
            binaryWriter.Write(uiData);

            // Description, cut to its 128-byte field so the groups start at byte 192
            Byte[] descBytes = Encoding.UTF8.GetBytes(fileDescription);
            Array.Resize(ref descBytes, Math.Min(descBytes.Length, 128));
            foreach (Byte descbyte in descBytes)
                binaryWriter.Write(descbyte);
            if (descBytes.Length < 128)
            {
                for (Int32 i = descBytes.Length; i < 128; ++i)
                    binaryWriter.Write(bData);
            }

            // Read group data from Welder then write it to the file
            // Index in PW_hst starts with zero - Group number - Is from 1 to 100, using array of 0 to 99: 1 = 0

            for (index = 1; index <= 100; ++index)					// Get All Group information index of RS232 structure is the group number being using a link index of 0
            {
                // Group numbers 1 to 100 fit in one action byte. Each reply is written whole with
                // no number or length in front, so groups in the file are told apart by position
                // alone; GroupsToWelder reads each back as 32 name bytes and 125 job bytes.
                action[0] = (Byte)index;
                Byte[] rs = new Byte[255];
                try
                {
                    rs = GARSAREXHelpers.Action.AnybusAction518(AnybusArcLinkAddress, action);		// Get Group Data
                    binaryWriter.Write(rs);
                }
                catch (Exception)
                {
                    // A connection timeout or a failed group goes to the caller, as a failed job read does
                    // in UploadFromWelder: a file short of 100 groups can't go back to the welder.
                    throw;
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Reads a job file's records into JobItems: for job number n, row n - 1 gets the 16 bytes
        /// at data offset 130 as column 2 and the converted word at offset 0 as column 3. The
        /// reader must sit 8 bytes into the file, as for PrintJobFile, and fileOpenRead supplies
        /// the length for the count.
        /// </summary>
        public void LoadJobsFromFile(BinaryReader binaryReader, FileStream fileOpenRead, UInt16 fileformat)
        {
            // Reused for every record; each copy overwrites all 16 bytes from the previous one.
            Byte[] tempString = new Byte[16];
            // The header text fields and description are read to move the reader past the 184
            // remaining header bytes to the first record at byte 192.
            for (Int32 i = 0; i < 16; ++i)					// File Date
                binaryReader.ReadByte();
            string fileDate = String.Empty;
            for (Int32 i = 0; i < 16; ++i)					// File Date
            {
                Char fileDateCharacter = Convert.ToChar(binaryReader.ReadByte());
                if (fileDateCharacter != 0)
                    fileDate += fileDateCharacter.ToString();
            }

            string fileTime = String.Empty;
            for (Int32 i = 0; i < 16; ++i)					// File Time
            {
                Char fileTimeCharacter = Convert.ToChar(binaryReader.ReadByte());
                if (fileTimeCharacter != 0)
                    fileTime += fileTimeCharacter.ToString();
            }

            binaryReader.ReadUInt32();
            binaryReader.ReadUInt32();

            // Description
            fileDate = String.Empty;
            for (Int32 i = 0; i < 128; ++i)					// Comment
            {
                Char fileDateCharacter = Convert.ToChar(binaryReader.ReadByte());
                if (fileDateCharacter != 0)
                    fileDate += fileDateCharacter.ToString();
            }

            Int64 numberOfRecords = fileOpenRead.Length;
            numberOfRecords -= 192;
            if (fileformat == 1)
                numberOfRecords /= 168;
            else
                numberOfRecords /= 174;
            // A file without one full record past the header closes the reader and returns,
            // leaving JobItems untouched.
            if (0 == numberOfRecords)
            {
                binaryReader.Close();
                return;
            }

            for (Int32 i = 0; i < numberOfRecords; ++i)
            {
                UInt16 fileId = binaryReader.ReadUInt16();					// Job Number
                UInt16 itemsSelected;
                if (fileformat == 1)
                {
                    Byte[] jobData = binaryReader.ReadBytes(166);
                    System.Array.Copy(jobData, 130, tempString, 0, 16);
                    // A job number of 0 or above 1000 indexes outside JobItems and throws, and the
                    // row must already have a SubItems array with at least four columns. UTF8
                    // decoding keeps zero padding bytes as NUL characters in the string.
                    JobItems[fileId - 1].SubItems[2] = System.Text.Encoding.UTF8.GetString(tempString);
                    // The first two data bytes, read with BitConverter and passed through
                    // conv_endian, give the value stored in column 3.
                    itemsSelected = Functions.conv_endian(BitConverter.ToUInt16(jobData, 0));
                }
                else
                {
                    // Records of other formats are 172 bytes long, but the name and the word sit
                    // at the same offsets.
                    Byte[] jobData = binaryReader.ReadBytes(172);
                    System.Array.Copy(jobData, 130, tempString, 0, 16);
                    JobItems[fileId - 1].SubItems[2] = System.Text.Encoding.UTF8.GetString(tempString);
                    itemsSelected = Functions.conv_endian(BitConverter.ToUInt16(jobData, 0));
                }
                JobItems[fileId - 1].SubItems[3] = itemsSelected.ToString();
            }
        }

        /// <summary>
        /// Sends 100 groups from a group file to the welder, one AnybusAction522 call each. The
        /// reader must be 8 bytes into the file, like the job readers; the 184 remaining header
        /// bytes are skipped, then each group is read as 32 name bytes and 125 job bytes. A failed
        /// call throws out of the loop with earlier groups already sent.
        /// </summary>
        public void GroupsToWelder(BinaryReader binaryReader)
        {
            // Action layout: byte 0 the group number, byte 1 the flag, bytes 2 to 33 the name,
            // bytes 34 to 158 the jobs, 159 in all; every byte is rewritten for each group.
            Byte[] action = new Byte[159];
            Byte bData;
            for (Int32 i = 0; i < 16; ++i)				// File date
                binaryReader.ReadByte();
            string fileDate = String.Empty;
            for (Int32 i = 0; i < 16; ++i)					// File Date
            {
                bData = binaryReader.ReadByte();
                Char fileDateCharacter = Convert.ToChar(bData);
                if (fileDateCharacter != 0)
                    fileDate += fileDateCharacter.ToString();
            }

            string fileTime = String.Empty;
            for (Int32 i = 0; i < 16; ++i)					// File Time
            {
                Char fileTimeCharacter = Convert.ToChar(binaryReader.ReadByte());
                if (fileTimeCharacter != 0)
                    fileTime += fileTimeCharacter.ToString();
            }

            binaryReader.ReadUInt32();
            binaryReader.ReadUInt32();

            // Description
            fileDate = String.Empty;
            for (Int32 i = 0; i < 128; ++i)					// Description
            {
                Char fileDateCharacter = Convert.ToChar(binaryReader.ReadByte());
                if (fileDateCharacter != 0)
                    fileDate += fileDateCharacter.ToString();
            }

            // Always 100 groups, the count GroupsToFileWriteToStream writes; a file with fewer
            // makes ReadByte throw at end of stream.
            for (UInt16 index = 0; index < 100; ++index)
            {
                action[0] = (byte)(index + 1);			// Index of struct is number minus 1
                action[1] = 0x00;					// Record valid
                if (index == 99)
                    action[1] = 0x01;				// Last record valid
                for (Int32 i = 0; i < 32; ++i)			// Name
                {
                    bData = binaryReader.ReadByte();
                    action[2 + i] = bData;
                }
                Int32 k = 34;
                for (Int32 j = 0; j < 125; ++j)			// Jobs allowed
                {
                    bData = binaryReader.ReadByte();
                    action[k] = bData;
                    ++k;
                }

                GARSAREXHelpers.Action.AnybusAction522(AnybusArcLinkAddress, action);
            }
        }

        /// <summary>
        /// Refreshes groupItems from the welder for groups 1 to 100: column 0 gets the group
        /// number, column 1 the 32-byte title and column 2 a comma-separated list of the jobs the
        /// group allows.
        /// </summary>
        public void GetAllGroupInformation()
        {
            Byte[] action = new Byte[1];

            for (Byte grpNumber = 1; grpNumber <= 100; ++grpNumber)							// Get All Group information index of RS232 structure is the group number being using a link index of 0
            {
                action[0] = grpNumber;						// Second byte of action (group no) contains no, index into structure is zero based
                StringBuilder foundList = new StringBuilder();
                Byte[] produced = new Byte[255];
                Byte[] title = new Byte[32];
                try
                {
                    // A group whose read throws is skipped, and its groupItems row keeps its
                    // earlier contents because the clearing below is never reached.
                    produced = GARSAREXHelpers.Action.AnybusAction518(AnybusArcLinkAddress, action);		// Get Group Data
                }
                catch (Exception)
                {
                    continue;
                }
                System.Array.Copy(produced, 0, title, 0, 32);
                string titleString = System.Text.Encoding.UTF8.GetString(title);
                // Bytes 32 to 156 form a 125-byte bitmap: bit b of byte i marks job i * 8 + b + 1,
                // covering jobs 1 to 1000. For example byte 0 = 0x05 lists jobs 1 and 3, and byte
                // 2 = 0x80 lists job 24, always in ascending order.
                for (Int32 i = 0; i < 125; ++i)
                {
                    Byte allowedJobs = produced[i + 32];
                    if (allowedJobs != 0x00)					// If any allowed job entries found
                    {
                        if ((allowedJobs & 0x01) != 00)
                        {
                            Int32 tmpResult = i * 8 + 1;
                            foundList.Append(tmpResult.ToString() + ", ");
                        }
                        if ((allowedJobs & 0x02) != 00)
                        {
                            Int32 tmpResult = i * 8 + 2;
                            foundList.Append(tmpResult.ToString() + ", ");
                        }
                        if ((allowedJobs & 0x04) != 00)
                        {
                            Int32 tmpResult = i * 8 + 3;
                            foundList.Append(tmpResult.ToString() + ", ");
                        }
                        if ((allowedJobs & 0x08) != 00)
                        {
                            Int32 tmpResult = i * 8 + 4;
                            foundList.Append(tmpResult.ToString() + ", ");
                        }
                        if ((allowedJobs & 0x10) != 00)
                        {
                            Int32 tmpResult = i * 8 + 5;
                            foundList.Append(tmpResult.ToString() + ", ");
                        }
                        if ((allowedJobs & 0x20) != 00)
                        {
                            Int32 tmpResult = i * 8 + 6;
                            foundList.Append(tmpResult.ToString() + ", ");
                        }
                        if ((allowedJobs & 0x40) != 00)
                        {
                            Int32 tmpResult = i * 8 + 7;
                            foundList.Append(tmpResult.ToString() + ", ");
                        }
                        if ((allowedJobs & 0x80) != 00)
                        {
                            Int32 tmpResult = i * 8 + 8;
                            foundList.Append(tmpResult.ToString() + ", ");
                        }
                    }
                }
                Int32 grpNumberMinusOne = grpNumber - 1;
                // The row needs a SubItems array of at least three entries; all three are cleared
                // before refilling.
                for (Int32 i = 0; i < 3; ++i)
                {
                    groupItems[grpNumberMinusOne].SubItems[i] = String.Empty;
                }

                // Drops the separator after the last job, so the list reads 1, 3, 24; a group with
                // no jobs gets an empty string.
                if (foundList.ToString().EndsWith(", "))
                    foundList.Remove(foundList.Length - 2, 2);

                // A title whose first byte is zero counts as empty and is shown as 32 spaces;
                // otherwise all 32 decoded characters are kept, trailing NUL characters included.
                if (titleString[0] != 0)
                {
                    // The two-digit format pads 7 to 07 and leaves 100 as 100.
                    groupItems[grpNumberMinusOne].SubItems[0] = grpNumber.ToString("00");
                    groupItems[grpNumberMinusOne].SubItems[1] = titleString;
                    groupItems[grpNumberMinusOne].SubItems[2] = foundList.ToString();
                }
                else
                {
                    groupItems[grpNumberMinusOne].SubItems[0] = grpNumber.ToString("00");
                    groupItems[grpNumberMinusOne].SubItems[1] = "                                ";
                    groupItems[grpNumberMinusOne].SubItems[2] = foundList.ToString();
                }
            }
        }

        #endregion Functions
    }
}
