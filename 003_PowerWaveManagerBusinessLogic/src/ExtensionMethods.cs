/*
 * Extension helpers convert device byte buffers to strings and to scaled numbers, and convert
 * numbers back again. GetDouble and ToBytes mirror each other: the number is a signed integer of
 * 1, 2 or 4 bytes, passed through conv_endian and scaled by powersOfTen[decimalPlaces]. A round
 * trip therefore only works when both calls use the same datasize and decimal places.
 */
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Text;

namespace PowerWaveManager.BusinessLogic
{
	public static class ExtensionMethods
	{
		/// <summary>
		/// Take a sequence of bytes containing an ascii string and returns a C# string.  
		/// </summary>
		/// <param name="bytes">Sequence of bytes to parse</param>
		/// <returns>Returns an ASCII string</returns>
		public static string GetString(this byte[] bytes, int startPos = 0)
		{
			// The string ends at the first zero byte at or after startPos. If there is no zero
			// byte, IndexOf returns -1 and the result is empty, so unterminated text is never
			// returned. Example: bytes 41 42 00 with startPos 0 give nullPos 2 and length 2, which
			// yields "AB".
			int nullPos = Array.IndexOf(bytes, (byte)0, startPos);
			int strLength = nullPos - startPos;
			if (nullPos > 0 && strLength > 0)
			{
				return Encoding.ASCII.GetString(bytes, startPos, strLength);
			}
			return string.Empty;
		}
		
		public static double GetDouble(this byte[] bytes, int datasize, uint decimalPlaces, int startPos = 0)
		{
			// decimalPlaces is used as an index into powersOfTen, so it is range-checked before
			// any conversion.
			if (decimalPlaces >= (ulong)GARSAREX.Functions.powersOfTen.LongLength)
				throw new ArgumentException("Number of decimal places is invalid.");
			switch (datasize)
			{
				case 1:
					// A one-byte value is read unsigned (0 to 255). Two- and four-byte values are
					// cast to short and int, so their top bit acts as a sign.
					return bytes[startPos] / GARSAREX.Functions.powersOfTen[decimalPlaces];
				case 2:
					if (decimalPlaces == 0)
						return ((short)GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(bytes, startPos)));
					else
						return (short)GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(bytes, startPos)) / GARSAREX.Functions.powersOfTen[decimalPlaces];
				case 4:
					if (decimalPlaces == 0)
						return (int)GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(bytes, startPos));
					else
						return (int)GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(bytes, startPos)) / GARSAREX.Functions.powersOfTen[decimalPlaces];
				// Any other datasize yields 0 rather than an exception.
				default:
					return 0;
			}
		}

		public static byte[] ToBytes(this double value, int datasize, uint decimalPlaces)
		{
			// A half is added with the value's own sign before the integer cast truncates, which
			// rounds away from zero. For example, a scaled 12.6 becomes 13 and a scaled -12.6
			// becomes -13.
			decimal roundDecimal = value > 0 ? 0.5M : -0.5M;
			switch (datasize)
			{
				case 1:
					return new byte[] { (byte)(value * GARSAREX.Functions.powersOfTen[decimalPlaces] + (double)roundDecimal) };
				case 2:
					return BitConverter.GetBytes(GARSAREX.Functions.conv_endian((ushort)(short)(value * GARSAREX.Functions.powersOfTen[decimalPlaces] + (double)roundDecimal)));
				case 4:
					return BitConverter.GetBytes(GARSAREX.Functions.conv_endian((uint)(int)(value * GARSAREX.Functions.powersOfTen[decimalPlaces] + (double)roundDecimal)));
				default:
					// Unsupported sizes return null, so callers must check the array before using
					// it.
					return null;
			}
		}

		/// <summary>
		/// Truncate a string based on the argument length specified.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="maxLength"></param>
		/// <returns></returns>
		public static string Truncate(this string value, int maxLength)
		{
			// Null and empty input are returned unchanged. A negative maxLength reaches Substring
			// and throws.
			if (string.IsNullOrEmpty(value)) { return value; }
			return value.Length <= maxLength ? value : value.Substring(0, maxLength);
		}
	}
}
