/*
 * Holds one user memory parameter and converts it to and from its byte layout. Encode writes the
 * fields in a fixed order, where some flag bytes and values appear only when earlier flags are
 * set, and then patches TotalSize once the full length is known. Decode walks the same order under
 * the same conditions, so the two must be changed together. The version given at construction
 * decides whether a trailing FixEntry byte is written or read. ToString gives a detailed dump when
 * debug logging is on and a short name/value line otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;

using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

using NLog;

namespace PowerWaveManager.BusinessLogic.UserMemoryClasses
{
    /// <summary>
    /// User memory parameter
    /// </summary>
    public class UserMemoryParameter : ICloneable
    {
        #region Private Members
        /// <summary>
        /// Data type of parameters holding a text value.
        /// </summary>
        private const byte DataTypeTextNameAndValue = 14;

        /// <summary>
        /// File version
        /// </summary>
        private uint version = 0;

        /// <summary>
        /// Used only by ToString, to choose between the detailed and the short format.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        #endregion

        #region Properties

        /// <summary>
        /// Parameter ID
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// DataSize
        /// </summary>
        public int DataSize { get; set; }

        /// <summary>
        /// DataType
        /// </summary>
        public byte DataType { get; set; }

        /// <summary>
        /// TotalSize
        /// </summary>
        public uint TotalSize { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// DataUnits
        /// </summary>
        public Units DataUnits { get; set; }

        /// <summary>
        /// DecimalPlaces
        /// </summary>
        public byte DecimalPlaces { get; set; }

        /// <summary>
        /// HasAutoValue
        /// </summary>
        public bool HasAutoValue { get; set; }

        /// <summary>
        /// IsAutoSettable
        /// </summary>
        public bool IsAutoSettable { get; set; }

        /// <summary>
        /// HasOff
        /// </summary>
        public bool HasOff { get; set; }

        /// <summary>
        /// OperatingStatus
        /// </summary>
        public HMIParameterOperatingStatus OperatingStatus { get; set; }

        /// <summary>
        /// HasLimits
        /// </summary>
        public bool HasLimits { get; set; }

        /// <summary>
        /// LowerLimitOff
        /// </summary>
        public bool LowerLimitOff { get; set; }

        /// <summary>
        /// UserLimitsAvailable
        /// </summary>
        public bool UserLimitsAvailable { get; set; }

        /// <summary>
        /// UserLimitsEnabled
        /// </summary>
        public bool UserLimitsEnabled { get; set; }

        /// <summary>
        /// So we know if this parameter is editable.
        /// </summary>
        public bool AllowEditing { get; set; }

        #region Double Values

        /// <summary>
        /// Parameter value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// AutoValue
        /// </summary>
        public double AutoValue { get; set; }

        /// <summary>
        /// MachineLowLimit
        /// </summary>
        public double MachineLowLimit { get; set; }

        /// <summary>
        /// MachineHighLimit
        /// </summary>
        public double MachineHighLimit { get; set; }

        /// <summary>
        /// UserLowLimit
        /// </summary>
        public double UserLowLimit { get; set; }

        /// <summary>
        /// UserHighLimit
        /// </summary>
        public double UserHighLimit { get; set; }
        #endregion

        #region Fix
        /// <summary>
        /// FixEntry
        /// </summary>
        public bool FixEntry { get; set; }
        #endregion

        /// <summary>
        /// Value string for string parameters
        /// </summary>
        public string ValueString { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// UserMemoryParameter constructor.
        /// </summary>
        /// <param name="version">The Memory version.</param>
        public UserMemoryParameter(uint version)
        {
            // Kept for Encode and Decode, which add or read the FixEntry byte only when this is 2
            // or higher.
            this.version = version;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Encodes the user memory parameter ready for transport.
        /// </summary>
        /// <returns>An array of bytes representing the user memory parameter.</returns>
        public byte[] Encode()
        {
            // A growing list is used because the encoded length depends on which optional fields
            // the flags switch on.
            List<byte> bytes = new List<byte>();
            
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(this.ID)));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(this.DataSize)));
            bytes.Add(DataType);
            // Marks where TotalSize starts, after ID, DataSize and DataType. Decode reads it at
            // offset 9 (4 + 4 + 1), and the placeholder written next is overwritten here once the
            // length is known.
            int indexOfTotalSize = bytes.Count;
            
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(this.TotalSize)));
            // The name is written as ASCII and followed by a zero byte; Decode skips Name.Length +
            // 1 bytes, so the terminator must stay.
            bytes.AddRange(ASCIIEncoding.ASCII.GetBytes(this.Name));
            bytes.Add((byte)('\0'));

            bytes.Add((byte)this.DataUnits);
            bytes.Add(this.DecimalPlaces);
            // IsAutoSettable comes before HasAutoValue, the same order Decode reads them in.
            bytes.Add(Convert.ToByte(this.IsAutoSettable));
            bytes.Add(Convert.ToByte(this.HasAutoValue));

            bytes.Add(Convert.ToByte(this.HasOff));
            bytes.Add(Convert.ToByte(this.OperatingStatus));
            bytes.Add(Convert.ToByte(this.HasLimits));
            // The three optional flag bytes use the same conditions as Decode; changing a
            // condition here without changing it there shifts every later field.
            if (this.HasLimits && this.HasOff)
            {
                bytes.Add(Convert.ToByte(this.LowerLimitOff));
            }
            if (this.HasLimits)
            {
                bytes.Add(Convert.ToByte(this.UserLimitsAvailable));
            }
            if(this.HasLimits && this.UserLimitsAvailable)
            {
                bytes.Add(Convert.ToByte(this.UserLimitsEnabled));
            }

            // Text parameters store a zero-terminated ASCII string in place of the numeric value.
            if (DataType == DataTypeTextNameAndValue)
            {
                bytes.AddRange(ASCIIEncoding.ASCII.GetBytes(this.ValueString));
                bytes.Add(0);

                // A DataSize of 0 on a text parameter is replaced on this object by the text
                // length; the DataSize bytes already in the list keep the earlier value.
                if (this.DataSize == 0)
                    this.DataSize = this.ValueString.Length;

            }
            else
            {
                // Numeric values are converted with DataSize and DecimalPlaces, the same pair
                // Decode passes to GetDouble.
                bytes.AddRange(this.Value.ToBytes(DataSize, DecimalPlaces));
            }

            // AutoValue is present only when HasAutoValue is set.
            if (this.HasAutoValue)
            {
                bytes.AddRange(this.AutoValue.ToBytes(DataSize, DecimalPlaces));
            }
            // Machine limits follow whenever HasLimits is set, and user limits follow only when
            // UserLimitsEnabled is also set.
            if (this.HasLimits)
            {
                bytes.AddRange(this.MachineLowLimit.ToBytes(DataSize, DecimalPlaces));
                bytes.AddRange(this.MachineHighLimit.ToBytes(DataSize, DecimalPlaces));
                if (this.UserLimitsEnabled)
                {
                    bytes.AddRange(this.UserLowLimit.ToBytes(DataSize, DecimalPlaces));
                    bytes.AddRange(this.UserHighLimit.ToBytes(DataSize, DecimalPlaces));
                }
            }

            // FixEntry is written only for version 2 or higher, and only when user limits are not
            // available.
            if (version >= 2 && !UserLimitsAvailable)
            {
                bytes.Add(Convert.ToByte(FixEntry));
            }

            // TotalSize counts every byte of the parameter, its own four included. For example, if
            // ToBytes writes DataSize bytes, a numeric parameter named "Trim" with DataSize 2, no
            // limits, no auto value and version 2 gives 13 + 5 + 7 + 2 + 1 = 28.
            this.TotalSize = (uint)bytes.Count;
            byte[] totalSizeBytes = BitConverter.GetBytes(Functions.conv_endian(this.TotalSize));
            
            byte[] finalParameter = bytes.ToArray();
            // Overwrites the four placeholder bytes at indexOfTotalSize with the final size in the
            // same byte order.
            System.Array.Copy(totalSizeBytes, 0, finalParameter, indexOfTotalSize, 4);
            return finalParameter;
        }

        /// <summary>
        /// Decodes a user memory parameter.
        /// </summary>
        /// <param name="bytes">Bytes representing the user memory parameter.</param>
        public void Decode(byte[] bytes)
        {
            // Fields are read in Encode's order, each advancing currentPos by the size Encode gave
            // it. Only the final FixEntry read checks the remaining length.
            int currentPos = 0;
            this.ID = Functions.conv_endian(BitConverter.ToUInt32(bytes, currentPos));
            currentPos += 4;
            this.DataSize = (int)Functions.conv_endian(BitConverter.ToUInt32(bytes, currentPos));
            currentPos += 4;
            this.DataType = bytes[currentPos];
            currentPos++;
            this.TotalSize = Functions.conv_endian(BitConverter.ToUInt32(bytes, currentPos));
            currentPos += 4;
            // The name length plus one skips the name and its zero terminator.
            this.Name = bytes.GetString(currentPos);
            currentPos += this.Name.Length + 1;
            this.DataUnits = (Units)bytes[currentPos];
            currentPos++;
            this.DecimalPlaces = bytes[currentPos];
            currentPos++;
            // A DecimalPlaces value at or beyond the length of Functions.powersOfTen is reset to 0
            // before any value is read with it.
            if (DecimalPlaces >= Functions.powersOfTen.Length)
            {
                DecimalPlaces = 0;
            }
            // Each flag is true only for a byte of exactly 1; any other byte gives false.
            this.IsAutoSettable = bytes[currentPos] == 1;
            currentPos++;
            this.HasAutoValue = bytes[currentPos] == 1;
            currentPos++;
            this.HasOff = bytes[currentPos] == 1;
            currentPos++;
            this.OperatingStatus = (HMIParameterOperatingStatus)bytes[currentPos];
            currentPos++;
            this.HasLimits = bytes[currentPos] == 1;
            currentPos++;
            // When a condition is false the flag is not assigned, so UserLimitsAvailable,
            // UserLimitsEnabled and LowerLimitOff keep whatever value this object already had.
            if (this.HasLimits && this.HasOff)
            {
                this.LowerLimitOff = (bytes[currentPos] == 1);
                currentPos++;
            }

            if (this.HasLimits)
            {
                this.UserLimitsAvailable = (bytes[currentPos] == 1);
                currentPos++;
            }
            if (this.HasLimits && this.UserLimitsAvailable)
            {
                this.UserLimitsEnabled = (bytes[currentPos] == 1);
                currentPos++;
            }

            // For text parameters the position moves past the string and its terminator; for
            // numeric ones it moves by DataSize.
            if (this.DataType == DataTypeTextNameAndValue)
            {
                this.ValueString = bytes.GetString(currentPos);
                currentPos += this.ValueString.Length + 1;
            }
            else
            {
                this.Value = bytes.GetDouble(DataSize, DecimalPlaces, currentPos);
                currentPos += this.DataSize;
            }


            // Each optional value takes DataSize bytes, matching what Encode wrote for the same
            // flags.
            if (this.HasAutoValue)
            {
                this.AutoValue = bytes.GetDouble(DataSize, DecimalPlaces, currentPos);
                currentPos += this.DataSize;
            }
            // Unlike Encode, limits are read only when DataSize is above zero, so a zero DataSize
            // leaves the limit properties unchanged.
            if (this.HasLimits && this.DataSize > 0)
            {
                this.MachineLowLimit = bytes.GetDouble(DataSize, DecimalPlaces, currentPos);
                currentPos += this.DataSize;
                this.MachineHighLimit = bytes.GetDouble(DataSize, DecimalPlaces, currentPos);
                currentPos += this.DataSize;
                if (this.UserLimitsEnabled)
                {
                    this.UserLowLimit = bytes.GetDouble(DataSize, DecimalPlaces, currentPos);
                    currentPos += this.DataSize;
                    this.UserHighLimit = bytes.GetDouble(DataSize, DecimalPlaces, currentPos);
                    currentPos += this.DataSize;
                }
            }

            // FixEntry is read only for version 2 or higher, when bytes remain, and when user
            // limits are not available; otherwise FixEntry keeps its previous value.
            if (version >= 2 && bytes.Length > currentPos)
            {
                if (!UserLimitsAvailable)
                {
                    FixEntry = (bytes[currentPos] == 1);
                    currentPos++;
                }
            }

            // Every decoded parameter is marked editable.
            this.AllowEditing = true;

        }

        #region Overriden Methods

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="PowerWaveManager.BusinessLogic.UserMemoryClasses.UserMemoryParameter"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="PowerWaveManager.BusinessLogic.UserMemoryClasses.UserMemoryParameter"/>.</returns>
        public override string ToString()
        {
            // Whether the detailed dump is produced depends on the class logger's debug setting at
            // the time of the call.
            if (logger.IsDebugEnabled)
            {
                return "\r\n\r\n"
                       + string.Format("      ID = {0}\r\n", this.ID)
                       + "      Name = " + this.Name + "\r\n"
                       + string.Format("      Units = {0}\r\n", this.DataUnits)
                       + string.Format("      Decimal Places = {0}\r\n", this.DecimalPlaces)
                       + string.Format("      Data Size = {0}\r\n", this.DataSize)
                       + string.Format("      Data Type = {0}\r\n", this.DataType)
                       + string.Format("      Total Size = {0}\r\n", this.TotalSize)

                       + string.Format("      Is Auto Settable = {0}\r\n", this.IsAutoSettable)
                       + string.Format("      Has Auto Value = {0}\r\n", this.HasAutoValue)

                       + string.Format("      Has Off = {0}\r\n", this.HasOff)
                       + string.Format("      Operating Status = {0}\r\n", this.OperatingStatus)
                       + string.Format("      Has Limits= {0}\r\n", this.HasLimits)
                       + string.Format("      Lower Limit Off= {0}\r\n", this.LowerLimitOff)
                       + string.Format("      User Limits Available = {0}\r\n", this.UserLimitsAvailable)
                       + string.Format("      User Limits Enabled = {0}\r\n", this.UserLimitsEnabled)
                       + string.Format("      Value = {0}\r\n", this.Value)
                       + "      Value String = " + this.ValueString + "\r\n"
                       + string.Format("      Auto Value = {0}\r\n", this.AutoValue)
                       + string.Format("      Machine Low Limit = {0}\r\n", this.MachineLowLimit)
                       + string.Format("      Machine High Limit = {0}\r\n", this.MachineHighLimit)
                       + string.Format("      User Low Limit = {0}\r\n", this.UserLowLimit)
                       + string.Format("      User High Limit = {0}\r\n", this.UserHighLimit);
            }
            else
            {
                // The short form shows ValueString when it has text and falls back to the numeric
                // Value otherwise.
                if (string.IsNullOrEmpty(ValueString))
                    return "\n" + string.Format("    {0}: {1}", this.Name, this.Value);
                else
                    return "\n" + string.Format("    {0}: {1}", this.Name, this.ValueString);
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones the UserMemoryParameter.
        /// </summary>
        /// <returns>A cloned UserMemoryParameter.</returns>
        public object Clone()
        {
            // MemberwiseClone copies every field, the private version included, so the clone
            // encodes and decodes with the same layout as the original.
            return this.MemberwiseClone();
        }

        #endregion
        #endregion
    }
}
