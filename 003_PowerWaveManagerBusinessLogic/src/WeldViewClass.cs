/*
 * Finds the objects on the shared GARSAREXHelper.BLConnection and uses them to set up weld data
 * acquisition and clear trace buffers. Objects are addressed by their index, and the constructor
 * caches each index's class ID once. The lookup methods pick the sequencer, controller and
 * Ethernet objects from that cache or from fresh attribute reads. They also set the
 * IsOldStyleTrace, IsGeneralWeldDaqSupported and UseEthernetWeldDaq flags, which decide the
 * acquisition path that GetTraceBufDataSize, ConfigAndStartWeldDaq and IsWeldDataAcqSupported
 * follow. Trace samples are held as a [channel, sample] double array. They are saved as
 * zlib-compressed tab text behind a 64-byte header, exported as plain text, and parsed back from
 * either saved form.
 */
using GARSAREX;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace PowerWaveManager.BusinessLogic
{
    public class WeldViewClass
    {
        /// <summary>
        /// BLConnection must be set before construction; otherwise both cached arrays stay null and
        /// every later loop over them fails.
        /// </summary>
        public WeldViewClass()
        {
            bool flag = GARSAREXHelper.BLConnection == null;
            if (!flag)
            {
                // Only the length of the returned array is used: indices 0..Length-1 serve as
                // object handles in every attribute read and action below.
                this.systemObjects = GARSAREXHelper.BLConnection.SearchObjects();
                this.classID = new int[this.systemObjects.Length];
                for (int i = 0; i < this.systemObjects.Length; i++)
                {
                    // Cached per index so Initialize and GetEthernetObject can search class IDs
                    // without another round trip per object.
                    this.classID[i] = (int)GARSAREXHelper.BLConnection.ReadShortAttribute(i, GARSAREX.ArcLink.Attributes.General.ClassID);
                }
            }
        }

        public GARSAREX.WeldTrace OldWeldTrace { get; private set; }

        public bool IsGeneralWeldDaqSupported { get; set; }

        public bool UseEthernetWeldDaq { get; set; }

        public bool IsOldStyleTrace { get; set; }

        /// <summary>
        /// Builds one MemoryWriteBlock payload that fills `records` consecutive 32-bit words
        /// starting at `address`. The payload is a 2-byte record count followed by 10 bytes per
        /// record: the pair 0, 4, then the address and the value, each passed through
        /// Functions.conv_endian. Example: records 2 and address 0x1000 give a 22-byte payload that
        /// targets 0x1000 and 0x1004.
        /// </summary>
        public void ClearMemory(int obj, uint address, ushort records, uint value)
        {
            int num = 0;
            uint num2 = 0U;
            byte[] array = new byte[2 + 10 * (int)records];
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(records)), 0, array, 0, 2);
            num = 2;
            int num3 = 0;
            while ((long)num3 < (long)((ulong)records))
            {
                array[num++] = 0;
                array[num++] = 4;
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian(address + num2)), 0, array, num, 4);
                num += 4;
                Array.Copy(BitConverter.GetBytes(Functions.conv_endian(value)), 0, array, num, 4);
                num += 4;
                num3++;
                // Each record moves on by 4 bytes, so the records cover contiguous words without
                // gaps or overlap.
                num2 += 4U;
            }
            GARSAREXHelper.BLConnection.Action(obj, GARSAREX.ArcLink.Actions.General.MemoryWriteBlock, array);
        }

        /// <summary>
        /// Takes the first object with class ID 0 or 32768 as the sequencer and the first with 1 or
        /// 32769 as the controller. If either is missing it returns false, leaves -1 in that out
        /// value and does not create OldWeldTrace or probe general DAQ support.
        /// </summary>
        public bool Initialize(out int weldSequencerObject, out int weldControllerObject)
        {
            weldSequencerObject = Array.FindIndex<int>(this.classID, (int c) => c == 0 || c == 32768);
            weldControllerObject = Array.FindIndex<int>(this.classID, (int c) => c == 1 || c == 32769);
            bool flag = weldSequencerObject == -1 || weldControllerObject == -1;
            bool result;
            if (flag)
            {
                result = false;
            }
            else
            {
                this.OldWeldTrace = new GARSAREX.WeldTrace(GARSAREXHelper.BLConnection, weldControllerObject);
                this.IsGeneralWeldDaqSupported = WeldDaq.GeneralWeldDaqIsSupported(GARSAREXHelper.BLConnection, weldSequencerObject);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns the lowest index with class ID 8 whose IDString lacks "DNGEN", or -1 when there
        /// is none. Later matches still have their IDString read but never replace the first.
        /// </summary>
        public int GetEthernetObject()
        {
            int result = -1;
            for (int i = 0; i < this.systemObjects.Length; i++)
            {
                bool flag = this.classID[i] != 8;
                if (!flag)
                {
                    bool flag2 = !GARSAREXHelper.BLConnection.ReadStringAttribute(i, GARSAREX.ArcLink.Attributes.General.IDString).Contains("DNGEN");
                    if (flag2)
                    {
                        bool flag3 = result == -1;
                        if (flag3)
                        {
                            result = i;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike GetEthernetObject, this rereads class IDs from the connection instead of the
        /// cache. It stops at the first class-8 object whose support probe returns without
        /// throwing, whether the probe answers true or false. ethernetObject is assigned before
        /// each probe, so if every probe throws it ends on the last class-8 index tried; with no
        /// class-8 object it is left unchanged.
        /// </summary>
        public void IsEthernetWeldDaqSupported(ref int ethernetObject)
        {
            for (int i = 0; i < this.systemObjects.Length; i++)
            {
                bool flag = GARSAREXHelper.BLConnection.ReadShortAttribute(i, GARSAREX.ArcLink.Attributes.General.ClassID) == 8;
                if (flag)
                {
                    try
                    {
                        ethernetObject = i;
                        this.UseEthernetWeldDaq = WeldDaq.EthernetWeldDaqIsSupported(GARSAREXHelper.BLConnection, ethernetObject);
                    }
                    catch (Exception ex)
                    {
                        WeldViewClass.logger.Error(ex);
                        continue;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Searches every object that shares the Ethernet object's InstanceInWmun value and assigns
        /// sequencer and controller by class ID. A later match overwrites an earlier one, so the
        /// highest matching index wins, and a ref is left untouched when nothing matches.
        /// </summary>
        public void FindEigenObjects(int ethernetObject, ref int weldSequencerObject, ref int weldControllerObject)
        {
            ushort num = GARSAREXHelper.BLConnection.ReadShortAttribute(ethernetObject, GARSAREX.ArcLink.Attributes.General.InstanceInWmun);
            for (int i = 0; i < this.systemObjects.Length; i++)
            {
                bool flag = GARSAREXHelper.BLConnection.ReadShortAttribute(i, GARSAREX.ArcLink.Attributes.General.InstanceInWmun) == num;
                if (flag)
                {
                    int num2 = (int)GARSAREXHelper.BLConnection.ReadShortAttribute(i, GARSAREX.ArcLink.Attributes.General.ClassID);
                    switch (num2)
                    {
                        case 0:
                        case 32768:
                            weldSequencerObject = i;
                            break;
                        case 1:
                        case 32769:
                            weldControllerObject = i;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses a successful read of TraceBufferPtr as the test; the value read is discarded. An
        /// ArcLinkError leaves IsOldStyleTrace as it was rather than setting it false, and any
        /// other exception propagates.
        /// </summary>
        public void SetOldStyleTrace(int wcObj)
        {
            try
            {
                GARSAREXHelper.BLConnection.ReadLongAttribute(wcObj, GARSAREX.ArcLink.Attributes.WeldController.TraceBufferPtr);
                this.IsOldStyleTrace = true;
            }
            catch (ArcLinkError)
            {
            }
        }

        public bool IsWeldDataAcqSupported()
        {
            return this.IsOldStyleTrace || this.IsGeneralWeldDaqSupported || this.UseEthernetWeldDaq;
        }

        /// <summary>
        /// Only whether the ArmAtStartupEnabled read succeeds matters; its value is ignored. Any
        /// exception, of any type, yields false.
        /// </summary>
        public bool CanArmAtStartup(int wsObj)
        {
            try
            {
                GARSAREXHelper.BLConnection.ReadBooleanAttribute(wsObj, GARSAREX.ArcLink.Attributes.WeldSequencer.ArmAtStartupEnabled);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Queries channel enumeration on the sequencer when general DAQ is supported, otherwise on
        /// the Ethernet object. A null reply returns 0 with dataSize 0. Otherwise dataSize comes
        /// from bytes 8–11 of the reply, converted by conv_endian, and the reply length is
        /// returned. A reply shorter than 20 bytes makes BitConverter throw.
        /// </summary>
        public int GetTraceBufDataSize(int wsObj, int enObj, out uint dataSize)
        {
            byte[] array = null;
            dataSize = 0U;
            bool isGeneralWeldDaqSupported = this.IsGeneralWeldDaqSupported;
            if (isGeneralWeldDaqSupported)
            {
                array = GARSAREXHelper.BLConnection.Action(wsObj, GARSAREX.ArcLink.Actions.General.WeldDaqEnumChannels);
            }
            else
            {
                array = GARSAREXHelper.BLConnection.Action(enObj, GARSAREX.ArcLink.Actions.Ethernet.EthernetWeldDaqEnumChannels);
            }
            bool flag = array == null;
            int result;
            if (flag)
            {
                result = 0;
            }
            else
            {
                Functions.conv_endian(BitConverter.ToUInt32(array, 0));
                Functions.conv_endian(BitConverter.ToUInt32(array, 4));
                dataSize = Functions.conv_endian(BitConverter.ToUInt32(array, 8));
                Functions.conv_endian(BitConverter.ToUInt32(array, 12));
                Functions.conv_endian(BitConverter.ToUInt32(array, 16));
                result = array.Length;
            }
            return result;
        }

        /// <summary>
        /// Zeroes the controller's trace buffer, whose start and byte length are read from the
        /// controller, then resets its write index.
        /// </summary>
        public void ClearTraceBuffer(int wcObj)
        {
            uint num = GARSAREXHelper.BLConnection.ReadLongAttribute(wcObj, GARSAREX.ArcLink.Attributes.WeldController.TraceBufferPtr);
            uint num2 = GARSAREXHelper.BLConnection.ReadLongAttribute(wcObj, GARSAREX.ArcLink.Attributes.WeldController.TraceBufferSize);
            bool flag = false;
            try
            {
                ushort records = 0;
                uint num3 = num2;
                int i = 0;
                while ((long)i < (long)((ulong)num2))
                {
                    // Each block covers at most 20 words (80 bytes). Example: a 200-byte buffer is
                    // cleared as 20, 20 and 10 records at offsets 0, 80 and 160.
                    records = ((num3 > 80U) ? (ushort)20 : ((ushort)(num3 / 4U)));
                    this.ClearMemory(wcObj, (uint)((ulong)num + (ulong)((long)i)), records, 0U);
                    num3 -= (uint)((int)records * 4);
                    i += (int)records * 4;
                }
            }
            catch (Exception)
            {
                // If any block write throws, the whole buffer is zeroed again from the start
                // below, one 32-bit word per write, so a partial block pass is covered.
                flag = true;
            }
            bool flag2 = flag;
            if (flag2)
            {
                for (int j = 0; j < (int)num2; j += 4)
                {
                    GARSAREXHelper.BLConnection.WriteMemoryLong(wcObj, (uint)((ulong)num + (ulong)((long)j)), 0U);
                }
            }
            // Runs after either clearing path, so the write index is 0 whenever the method returns
            // normally.
            GARSAREXHelper.BLConnection.WriteShortAttribute(wcObj, GARSAREX.ArcLink.Attributes.WeldController.TraceBufferWriteIndex, 0);
        }

        /// <summary>
        /// When either object index is unknown, it derives the sequencer as the Ethernet index
        /// minus RelativeAddressInWmun and takes the controller as the next index, then re-probes
        /// general DAQ on that sequencer. Example: Ethernet object 5 with relative address 2 gives
        /// sequencer 3 and controller 4.
        /// </summary>
        public void ConfigAndStartWeldDaq(int ethernetObject, ref int weldSequencerObject, ref int weldControllerObject)
        {
            bool flag = weldControllerObject == -1 || weldSequencerObject == -1;
            if (flag)
            {
                int num = (int)GARSAREXHelper.BLConnection.ReadByteAttribute(ethernetObject, GARSAREX.ArcLink.Attributes.General.RelativeAddressInWmun);
                weldSequencerObject = ethernetObject - num;
                weldControllerObject = weldSequencerObject + 1;
                this.IsGeneralWeldDaqSupported = WeldDaq.GeneralWeldDaqIsSupported(GARSAREXHelper.BLConnection, weldSequencerObject);
            }
            bool flag2 = !this.IsGeneralWeldDaqSupported;
            if (flag2)
            {
                this.UseEthernetWeldDaq = WeldDaq.EthernetWeldDaqIsSupported(GARSAREXHelper.BLConnection, ethernetObject);
            }
            // The DAQ is started on the sequencer when general DAQ is supported and on the
            // Ethernet object otherwise.
            new WeldDaq().StartWeldDaq(GARSAREXHelper.BLConnection, this.IsGeneralWeldDaqSupported ? weldSequencerObject : ethernetObject, false);
        }

        /// <summary>
        /// Formats the trace as text in memory first. The text has a tab-separated header of
        /// channel names, then one row per sample using the current culture, then a "[MACHINE
        /// INFO]" marker, a frequency line, machineInfo verbatim and a "Culture: name" line.
        /// ReadTraceDataFromFile uses that last line to choose the decimal separator.
        /// </summary>
        public void SaveTraceDataToFile(string fileName, string machineInfo, List<GARSAREX.WeldDaqChannel> traceChannels, double[,] traceData, int traceFrequency)
        {
            MemoryStream memoryStream = new MemoryStream();
            StreamWriter streamWriter = new StreamWriter(memoryStream);
            string text = string.Empty;
            for (int i = 0; i < traceChannels.Count; i++)
            {
                bool flag = i > 0;
                if (flag)
                {
                    text += "\t";
                }
                text += traceChannels[i].name;
            }
            streamWriter.WriteLine(text);
            // The sample count is the total element count divided by the channel count. Example: 3
            // channels and a 3x100 array give 300 / 3 = 100 rows. An empty channel list throws
            // DivideByZeroException here.
            for (int j = 0; j < traceData.Length / traceChannels.Count; j++)
            {
                text = string.Empty;
                for (int k = 0; k < traceChannels.Count; k++)
                {
                    bool flag2 = k > 0;
                    if (flag2)
                    {
                        text += "\t";
                    }
                    text += traceData[k, j].ToString(CultureInfo.CurrentCulture);
                }
                streamWriter.WriteLine(text);
            }
            text = "[MACHINE INFO]";
            streamWriter.WriteLine(text);
            text = "Trace Frequency\t" + traceFrequency.ToString();
            streamWriter.WriteLine(text);
            streamWriter.Write(machineInfo);
            streamWriter.WriteLine("Culture: {0}", GARSAREX.Localizer.CultureName);
            streamWriter.Flush();
            // The file layout is a 64-byte header of type Settings whose size is the compressed
            // length plus 4, then a 4-byte uncompressed length, then the compressed text. The
            // reader checks the same offset 64.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                byte[] array = null;
                try
                {
                    byte[] array2 = new byte[memoryStream.Length];
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    memoryStream.Read(array2, 0, (int)memoryStream.Length);
                    int num = (int)memoryStream.Length;
                    array = new byte[num];
                    // The output buffer is sized to the input. Compress updates num to the
                    // compressed length, and the array is trimmed to that length before writing.
                    Functions.Compress(array, ref num, array2, array2.Length);
                    Array.Resize<byte>(ref array, num);
                    GARSAREX.FileOps.FileHeader fileHeader = new GARSAREX.FileOps.FileHeader
                    {
                        type = GARSAREX.FileOps.FileType.Settings,
                        size = (uint)(num + 4)
                    };
                    fileStream.Write(fileHeader.GetBytes(), 0, 64);
                    // Only the first 4 of the 8 bytes from the long are written, matching the
                    // Int32 the reader takes at offset 64.
                    fileStream.Write(BitConverter.GetBytes(memoryStream.Length), 0, 4);
                }
                catch
                {
                    // If compression or header building throws, the uncompressed text bytes are
                    // written instead.
                    array = new byte[memoryStream.Length];
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    memoryStream.Read(array, 0, (int)memoryStream.Length);
                }
                fileStream.Write(array, 0, array.Length);
                fileStream.Flush();
            }
        }

        /// <summary>
        /// Writes the same row layout as SaveTraceDataToFile, but uncompressed, without a Culture
        /// line and with invariant-culture numbers. The separator is a comma for a .csv extension
        /// in any letter case and a tab otherwise. The frequency line always uses a tab.
        /// </summary>
        public void ExportDataToFile(string filePath, string machineInfo, List<GARSAREX.WeldDaqChannel> traceChannels, double[,] traceData, int traceFrequency)
        {
            bool flag = Path.GetExtension(filePath).ToUpper() == ".CSV";
            string text;
            if (flag)
            {
                text = ",";
            }
            else
            {
                text = "\t";
            }
            using (StreamWriter streamWriter = new StreamWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write)))
            {
                string text2 = string.Empty;
                for (int i = 0; i < traceChannels.Count; i++)
                {
                    bool flag2 = i > 0;
                    if (flag2)
                    {
                        text2 += text;
                    }
                    text2 += traceChannels[i].name;
                }
                streamWriter.WriteLine(text2);
                for (int j = 0; j < traceData.Length / traceChannels.Count; j++)
                {
                    text2 = string.Empty;
                    for (int k = 0; k < traceChannels.Count; k++)
                    {
                        bool flag3 = k > 0;
                        if (flag3)
                        {
                            text2 += text;
                        }
                        text2 += traceData[k, j].ToString(CultureInfo.InvariantCulture);
                    }
                    streamWriter.WriteLine(text2);
                }
                text2 = "[MACHINE INFO]";
                streamWriter.WriteLine(text2);
                text2 = "Trace Frequency\t" + traceFrequency.ToString();
                streamWriter.WriteLine(text2);
                streamWriter.Write(machineInfo);
                streamWriter.Flush();
            }
        }

        /// <summary>
        /// Accepts both the compressed form and plain text. A header with magic "LE" and type
        /// Settings, or a type that reads 110 after conv_endian, is decompressed. Any other file,
        /// header bytes included, is parsed as raw text. New channels are appended to the caller's
        /// list, so entries already in it stay.
        /// </summary>
        public void ReadTraceDataFromFile(string fileName, ref List<GARSAREX.WeldDaqChannel> traceChannels, ref double[,] traceData, ref string machineInfo, ref int traceFrequency)
        {
            FileStream fileStream = null;
            MemoryStream memoryStream = null;
            GARSAREX.FileOps.FileHeader fileHeader = new GARSAREX.FileOps.FileHeader();
            try
            {
                memoryStream = new MemoryStream();
                fileHeader.ReadFromFile(fileName);
                bool isCompressed = false;
                bool flag = fileHeader.magic == "LE";
                if (flag)
                {
                    bool flag2 = fileHeader.type == GARSAREX.FileOps.FileType.Settings || Functions.conv_endian((uint)fileHeader.type) == 110U;
                    if (flag2)
                    {
                        fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                        byte[] array = new byte[4];
                        fileStream.Seek(64L, SeekOrigin.Begin);
                        fileStream.Read(array, 0, 4);
                        int num = BitConverter.ToInt32(array, 0);
                        byte[] array3 = new byte[fileStream.Length - fileStream.Position];
                        fileStream.Read(array3, 0, (int)(fileStream.Length - fileStream.Position));
                        // Rejects a stored length that is negative or larger than the compressed
                        // size times 1032 plus 1024 before allocating the output. Example: 100
                        // compressed bytes allow at most 104224.
                        if (num < 0 || (long)num > (long)array3.Length * 1032L + 1024L)
                        {
                            throw new InvalidDataException();
                        }
                        byte[] array2 = new byte[num];
                        ZLibError zlibError;
                        try
                        {
                            zlibError = Functions.Uncompress(array2, ref num, array3, array3.Length);
                        }
                        catch (Exception)
                        {
                            // Both an exception from Uncompress and a non-OK status are reported
                            // as DllNotFoundException; the second carries the status name.
                            throw new DllNotFoundException(Localizer.GetLocalizedUIString("weldview_zlibNotFound"));
                        }
                        bool flag3 = zlibError != ZLibError.Z_OK;
                        if (flag3)
                        {
                            throw new DllNotFoundException(string.Format(Localizer.GetLocalizedUIString("error_zlib"), zlibError.ToString()));
                        }
                        memoryStream.Write(array2, 0, num);
                        isCompressed = true;
                    }
                }
                if (!isCompressed)
                {
                    fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    byte[] array4 = new byte[fileStream.Length];
                    fileStream.Read(array4, 0, (int)fileStream.Length);
                    memoryStream.Write(array4, 0, (int)fileStream.Length);
                }
                memoryStream.Seek(0L, SeekOrigin.Begin);
                StreamReader streamReader = new StreamReader(memoryStream);
                bool flag4 = false;
                string text = null;
                // An empty stream makes ReadLine return null and Split throw. The outer catch then
                // nulls traceData and rethrows.
                string text2 = streamReader.ReadLine();
                string[] array5 = text2.Split(new char[] { '\t' });
                bool flag5 = array5.Length == 0;
                if (!flag5)
                {
                    // A first line with a single field containing '-' is taken as a culture name,
                    // such as en-US, and the channel names are read from the next line.
                    bool flag6 = array5.Length == 1 && text2.Contains("-");
                    if (flag6)
                    {
                        flag4 = true;
                        text = text2;
                        text2 = streamReader.ReadLine();
                        array5 = text2.Split(new char[] { '\t' });
                        bool flag7 = array5.Length == 0;
                        if (flag7)
                        {
                            return;
                        }
                    }
                    foreach (string text3 in array5)
                    {
                        GARSAREX.WeldDaqChannel weldDaqChannel = new GARSAREX.WeldDaqChannel
                        {
                            name = text3
                        };
                        traceChannels.Add(weldDaqChannel);
                    }
                    // The first pass only counts data rows up to the marker or end of stream.
                    // text4 keeps the first data row for the separator guess below.
                    int num2 = 0;
                    string text4 = null;
                    while (!streamReader.EndOfStream)
                    {
                        text2 = streamReader.ReadLine();
                        bool flag8 = text4 == null;
                        if (flag8)
                        {
                            text4 = text2;
                        }
                        bool flag9 = text2.Contains("[MACHINE INFO]");
                        if (flag9)
                        {
                            break;
                        }
                        num2++;
                    }
                    NumberFormatInfo numberFormatInfo = null;
                    bool flag10 = flag4;
                    if (flag10)
                    {
                        numberFormatInfo = new CultureInfo(text).NumberFormat;
                    }
                    else
                    {
                        // With no leading culture line, the lines after the marker are searched
                        // for "Culture: name". A name that fails to parse is ignored and the
                        // search continues.
                        while (!streamReader.EndOfStream)
                        {
                            text2 = streamReader.ReadLine();
                            bool flag11 = text2.Contains("Culture");
                            if (flag11)
                            {
                                try
                                {
                                    text = text2.Split(new char[] { ':' })[1].Trim();
                                    numberFormatInfo = new CultureInfo(text).NumberFormat;
                                    break;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    bool flag12 = numberFormatInfo == null;
                    if (flag12)
                    {
                        // The fallback uses '.' as the decimal separator if the first data row
                        // contains a dot, else ','. Example: "1,5\t2,0" selects ",".
                        numberFormatInfo = new NumberFormatInfo
                        {
                            NumberDecimalSeparator = ((text4 != null && text4.Contains(".")) ? "." : ",")
                        };
                    }
                    // The second pass rewinds and skips the optional culture line and the header
                    // before parsing exactly num2 rows.
                    traceData = new double[array5.Length, num2];
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    streamReader = new StreamReader(memoryStream);
                    bool flag13 = flag4;
                    if (flag13)
                    {
                        text2 = streamReader.ReadLine();
                    }
                    text2 = streamReader.ReadLine();
                    string[] array6 = null;
                    for (int j = 0; j < num2; j++)
                    {
                        text2 = streamReader.ReadLine();
                        array6 = text2.Split(new char[] { '\t' });
                        for (int k = 0; k < array5.Length; k++)
                        {
                            try
                            {
                                traceData[k, j] = Convert.ToDouble(array6[k], numberFormatInfo);
                            }
                            catch (Exception ex)
                            {
                                // A bad number, or a row with fewer fields than channels, is
                                // logged and ends the method. traceData stays partly filled and
                                // machineInfo and traceFrequency keep their incoming values.
                                WeldViewClass.logger.Error(ex);
                                return;
                            }
                        }
                    }
                    machineInfo = string.Empty;
                    // Skips the marker line. The frequency comes from the second tab field of a
                    // line containing "Frequency". Every other line, including the Culture line,
                    // is appended to machineInfo with CRLF.
                    text2 = streamReader.ReadLine();
                    while (!streamReader.EndOfStream)
                    {
                        text2 = streamReader.ReadLine();
                        bool flag14 = text2.Contains("Frequency");
                        if (flag14)
                        {
                            array6 = text2.Split(new char[] { '\t' });
                            traceFrequency = Convert.ToInt32(array6[1]);
                        }
                        else
                        {
                            bool flag15 = text2.Contains("Weld Set");
                            if (flag15)
                            {
                                array6 = text2.Split(new char[] { ':' });
                                bool flag16 = array6.Length != 0;
                                if (flag16)
                                {
                                    array6[1].TrimStart(Array.Empty<char>());
                                }
                            }
                            machineInfo = machineInfo + text2 + "\r\n";
                        }
                        num2++;
                    }
                    // Old-style traces are recognised by a 10 kHz frequency and exactly 7
                    // channels; only they name their extra channels in the first ten rows.
                    this.IsOldStyleTrace = (traceFrequency == 10000 && array5.Length == 7);
                    if (this.IsOldStyleTrace && num2 > 10)
                    {
                        // Only the first ten rows are scanned, and only the first row whose
                        // channel 4 value is 700. Channel 5 and channel 6 values in that row are
                        // used as indices into WeldTraceExtraChannels to rename those channels,
                        // and an out-of-range index leaves that name unchanged.
                        for (int l = 0; l < 10; l++)
                        {
                            bool flag17 = (int)traceData[4, l] == 700;
                            if (flag17)
                            {
                                bool flag18 = (int)traceData[5, l] < WeldTrace.WeldTraceExtraChannels.Channels.Count;
                                if (flag18)
                                {
                                    traceChannels[5].name = WeldTrace.WeldTraceExtraChannels.Channels[(int)traceData[5, l]].Name;
                                }
                                bool flag19 = (int)traceData[6, l] >= WeldTrace.WeldTraceExtraChannels.Channels.Count;
                                if (flag19)
                                {
                                    break;
                                }
                                traceChannels[6].name = WeldTrace.WeldTraceExtraChannels.Channels[(int)traceData[6, l]].Name;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure clears traceData before rethrowing. Channels already appended to
                // traceChannels remain.
                traceData = null;
                throw;
            }
            finally
            {
                // Runs on every exit, including the early returns, so both streams are closed.
                bool flag20 = fileStream != null;
                if (flag20)
                {
                    fileStream.Close();
                }
                bool flag21 = memoryStream != null;
                if (flag21)
                {
                    memoryStream.Close();
                }
            }
        }

        /// <summary>
        /// Calls CommonHelpers.IsSubArcMachine with 0 and a flag that starts true. Returns true
        /// only when the helper returns true and has cleared that flag.
        /// </summary>
        public bool IsMachineACDC1000SDSilverMachine()
        {
            int num = 0;
            bool flag = true;
            bool flag2 = CommonHelpers.IsSubArcMachine(num, ref flag);
            return !flag && flag2;
        }

        /// <summary>
        /// Only its length is used, as the object count; it is null if no connection existed at
        /// construction.
        /// </summary>
        private int[] systemObjects;

        /// <summary>
        /// Parallel to the object indices: classID[i] is object i's class ID as read at
        /// construction.
        /// </summary>
        private int[] classID;

        /// <summary>
        /// Shared by all instances; records DAQ probe exceptions and trace parse failures.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
