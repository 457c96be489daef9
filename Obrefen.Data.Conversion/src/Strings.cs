namespace Obrefen.Data.Conversion
{
    using System;
    using System.Text;

    /// <summary>
    /// This class handles converting different types of data to their string equivalents.
    /// </summary>
    public class Strings
    {
        /// <summary>
        /// This function converts an array of bytes to their equivalent ASCII strings.  If any of the bytes
        /// are out of range for ASCII (i.e. 0-31, 127-255), then the string will be converted to the hex
        /// representation instead.
        /// </summary>
        /// <param name="bytesToConvert">The byte array to convert.</param>
        /// <returns>The string equivalent of the bytes.</returns>
        public static string GetAsciiString(byte[] bytesToConvert)
        {
            // Null and empty both give an empty string.
            if (bytesToConvert == null || bytesToConvert.Length <= 0)
            {
                return string.Empty;
            }

            // First loop through and make sure all the bytes are valid
            bool hasInvalidBytes = false;
            for (int i = 0; i < bytesToConvert.Length; i++)
            {
                // Only 32 (space) through 126 (~) count as printable. Tab, CR and LF also send the
                // whole array down the hex path.
                if (bytesToConvert[i] < 32 || bytesToConvert[i] > 126)
                {
                    hasInvalidBytes = true;
                    break;
                }
            }

            // If we have all valid bytes, just do the conversion
            if (hasInvalidBytes == false)
            {
                // When every byte is in 32 to 126, UTF-8 decoding gives the same characters as
                // ASCII.
                return Encoding.UTF8.GetString(bytesToConvert);
            }

            // Otherwise, we need to convert the whole thing differently
            return Hexadecimal.BytesToString(bytesToConvert);
        }

        /// <summary>
        /// This function cleans up a string by removing any characters that are not American ASCII (32-126),
        /// replacing them with an American ASCII space (32).
        /// </summary>
        /// <param name="stringToConvert">The string to cleanup.</param>
        /// <returns>A cleaned up string.</returns>
        public static string GetAsciiString(string stringToConvert)
        {
            // This uses a space as the replacement byte.
            return GetAsciiString(stringToConvert, Convert.ToByte(' '));
        }

        /// <summary>
        /// This function cleans up a string by removing any characters that are not American ASCII (32-126),
        /// replacing them with the specified character.
        /// </summary>
        /// <param name="stringToConvert">The string to cleanup.</param>
        /// <param name="replacementByte">The byte to replace out of range bytes with.</param>
        /// <returns>A cleaned up string.</returns>
        public static string GetAsciiString(string stringToConvert, byte replacementByte)
        {
            if (stringToConvert == null || stringToConvert.Length <= 0)
            {
                return string.Empty;
            }

            // A character outside ASCII becomes several UTF-8 bytes, and each one is replaced on
            // its own, so "é" turns into two replacement bytes.
            byte[] bytesToConvert = Encoding.UTF8.GetBytes(stringToConvert);

            for (int i = 0; i < bytesToConvert.Length; i++)
            {
                if (bytesToConvert[i] < 32 || bytesToConvert[i] > 126)
                {
                    bytesToConvert[i] = replacementByte;
                }
            }

            // If every byte was in range, the text comes back unchanged.
            return Encoding.UTF8.GetString(bytesToConvert);
        }
    }
}
