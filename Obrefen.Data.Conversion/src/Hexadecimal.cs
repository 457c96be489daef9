namespace Obrefen.Data.Conversion
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// This class contains static functions that can convert hexadecimal data in
    /// several different ways.
    /// </summary>
    public class Hexadecimal
    {
        /// <summary>
        /// This function converts a byte[] in to a string.  This string will consist
        /// of all the bytes in the array, prefaced with 0x and separated by a space.
        /// </summary>
        /// <param name="bytesToConvert">The array of bytes to convert.</param>
        /// <returns>A hex string with all the bytes.</returns>
        public static string BytesToString(byte[] bytesToConvert)
        {
            // A null array gives an empty string rather than an exception, the same as an empty
            // array does in the ranged overload.
            if (bytesToConvert == null)
            {
                return string.Empty;
            }

            // This converts the whole array, so {0x01, 0xAB} becomes "0x01 0xAB".
            return BytesToString(bytesToConvert, 0, bytesToConvert.Length);
        }

        /// <summary>
        /// This function converts a byte[] in to a string.  This string will consist
        /// of specified bytes in the array, prefaced with 0x and separated by a space.
        /// </summary>
        /// <param name="bytesToConvert">The array of bytes to convert.</param>
        /// <param name="startIndex">The index to start converting bytes.</param>
        /// <param name="length">The length of how many bytes to convert.</param>
        /// <returns>A hex string with all the bytes.</returns>
        public static string BytesToString(byte[] bytesToConvert, long startIndex, long length)
        {
            StringBuilder returnValue = new StringBuilder();

            // Any out-of-range request, including an empty array or a start at or past the end,
            // gives an empty string rather than an exception. A span that would run past the end
            // is rejected whole, not cut short.
            if (bytesToConvert == null ||
                bytesToConvert.Length <= 0 ||
                startIndex < 0 || startIndex >= bytesToConvert.Length ||
                startIndex + length > bytesToConvert.Length)
            {
                return returnValue.ToString();
            }

            // Convert the parameters in to a single string
            for (long i = startIndex; i < startIndex + length && i < bytesToConvert.Length; i++)
            {
                // Each byte is written as two uppercase hex digits with a trailing space, so 10
                // becomes "0x0A ".
                returnValue.Append(string.Format("0x{0:X2} ", bytesToConvert[i]));
            }

            // Get rid of the last space
            if (returnValue.Length > 0)
            {
                // This drops the trailing space after the last byte. The guard keeps an empty
                // builder from getting a negative length.
                returnValue.Length = returnValue.Length - 1;
            }

            return returnValue.ToString();
        }

        /// <summary>
        /// This function takes in a string that represents an array of bytes in a
        /// specified radix (like 16) and converts them to a new string that represents
        /// those bytes in the unsigned integer form of up to 8 bytes (64 bits).
        /// </summary>
        /// <param name="stringToConvert">The string to convert.</param>
        /// <returns>A string with the integer representation.</returns>
        public static string StringToUInt64String(string stringToConvert)
        {
            if (stringToConvert == null || stringToConvert.Length <= 0)
            {
                return string.Empty;
            }

            // Split the string in to separate values via a separator
            string stringToSplit = stringToConvert;
            // The bytes come back in text order. "0x01 0x02" gives {0x01, 0x02}, which the loop
            // below reads as 0x0102, that is 258.
            byte[] bytesForValue = StringToBytes(stringToSplit, new char[] { ' ' });

            UInt64 returnValue = 0;

            // The biggest this value we can handle is 64 bits or 8 bytes
            if (bytesForValue.Length > 8)
            {
                // More than eight bytes cannot fit in a UInt64, so the call fails rather than
                // dropping the high bytes.
                throw new ArithmeticException("StringToUInt64String bytesToConvert.Length > 8; stringToConvert=" + stringToConvert);
            }

            // Now convert the array of bytes in to a single number; array[0] is the
            // high byte, array[length - 1] is the low byte.
            for (int i = 0; i < bytesForValue.Length; i++)
            {
                // Byte i is shifted into place by its distance from the end. For three bytes,
                // index 0 moves left 16 bits, index 1 moves 8 bits and index 2 does not move.
                returnValue += (UInt64)bytesForValue[i] << ((bytesForValue.Length - 1 - i) * 8);
            }

            // Return the result of the conversion
            return returnValue.ToString();
        }

        /// <summary>
        /// This function takes in a string that represents an array of bytes in a
        /// specified radix (like 16) and converts them to a new string that represents
        /// those bytes in the signed integer form of up to 4 bytes (32 bits).
        /// </summary>
        /// <param name="stringToConvert">The string to convert.</param>
        /// <returns>A string with the integer representation.</returns>
        public static string StringToInt32String(string stringToConvert)
        {
            // A null or empty input gives an empty string, not "0".
            if (stringToConvert == null || stringToConvert.Length <= 0)
            {
                return string.Empty;
            }

            // Split the string in to separate values via a separator
            string stringToSplit = stringToConvert;
            // The same parsing rules apply as in StringToBytes: fields of one character are
            // skipped and a bad hex field throws.
            byte[] bytesForValue = StringToBytes(stringToSplit, new char[] { ' ' });

            int returnValue = 0;

            // The biggest this value we can handle is 32 bits or 4 bytes
            if (bytesForValue.Length > 4)
            {
                throw new ArithmeticException("StringToInt32String bytesToConvert.Length > 4; stringToConvert=" + stringToConvert);
            }

            // Now convert the array of bytes in to a single number; array[0] is the
            // high byte, array[length - 1] is the low byte.
            for (int i = 0; i < bytesForValue.Length; i++)
            {
                // The first byte is the most significant. "0xFF 0xFF 0xFF 0xFF" fills all 32 bits
                // and prints as -1.
                returnValue += (bytesForValue[i] << ((bytesForValue.Length - 1 - i) * 8));
            }

            // Return the result of the conversion
            return returnValue.ToString();
        }

        /// <summary>
        /// This function takes a string of hexadecimal characters and tries to convert
        /// it in to an array of bytes.  The bytes must be in the form of text (0x01 0x12)
        /// and should be separated by the appropriate separator, such as spaces.
        /// </summary>
        /// <param name="stringToConvert">The hex string to convert to bytes.</param>
        /// <param name="separator">The characters to use to split the hex string by.</param>
        /// <returns>The byte array result.</returns>
        public static byte[] StringToBytes(string stringToConvert, char[] separator)
        {
            // Null or empty text gives an empty array, never null, so callers can read Length
            // directly.
            if (stringToConvert == null || stringToConvert.Length <= 0)
            {
                return new byte[] { };
            }

            List<byte> returnValue = new List<byte>();

            // Separate the array of bytes by a space, and make sure something actually comes back in the event
            // of a missing space (i.e. 0x02), and that we ignore a space at the end
            string[] fields = stringToConvert.Split(separator);

            // Fields are taken in order, so the output bytes match the order of the text.
            for (int i = 0; i < fields.Length; i++)
            {
                // We need to check for bytes that don't contain space; stuff like "0x02".  These have
                // to be handled appropriately so that we don't place a bad cast exception in the code
                if (fields[i].Length > 1)
                {
                    // First convert the string to a numeric (byte)
                    string valueToEvaluate = fields[i];
                    // Upper-casing lets both "0x" and "0X" be removed by the single Replace below.
                    valueToEvaluate = valueToEvaluate.ToUpper();

                    // Get rid of the "0x"
                    valueToEvaluate = valueToEvaluate.Replace("0X", string.Empty);
                    // This throws FormatException for non-hex text and OverflowException for a
                    // value above FF, such as "0x100".
                    byte number = Convert.ToByte(valueToEvaluate, 16);
                    // Fields of zero or one character never reach here. Doubled or trailing
                    // separators are ignored, and so is a lone digit like "A".
                    returnValue.Add(number);
                }
            }

            byte[] processedBytes = new byte[returnValue.Count];
            returnValue.CopyTo(processedBytes, 0);

            return processedBytes;
        }
    }
}
