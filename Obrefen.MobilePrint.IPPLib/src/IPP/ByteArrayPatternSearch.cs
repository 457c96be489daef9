using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Find the index of the pattern in byte array using Boyer-Moore algorithm, where the character weighs are replaced by last index mapping.
    /// </summary>
    public class ByteArrayPatternSearch
    {
        //---------------------------------
        // Private Member Variables
        //---------------------------------

        /// <summary>
        /// Stores the pattern to be searched
        /// </summary>
        private readonly byte[] _pattern;

        /// <summary>
        /// Stores the text/byte array where the pattern is searched
        /// </summary>
        private readonly byte[] _txt;

        /// <summary>
        /// Stores the last index mapping of the tye byte corresponding to its last index mapped in the pattern
        /// </summary>
        private readonly Dictionary<byte, int> _byteLastIndexMapping = new Dictionary<byte, int>();

        /// <summary>
        /// Prepares the search of the pattern in the byte array.
        /// </summary>
        /// <param name="pattern">List of bytes which represents pattern.</param>
        /// <param name="txt">byte array where pattern is to be searched.</param>
        public ByteArrayPatternSearch(byte[] pattern, byte[] txt)
        {
            // The pattern and text arrays are kept as given, with no copy. The last-index table is
            // built on the first IndexOf call, not here.
            _pattern = pattern;
            _txt = txt;
        }

        /// <summary>
        /// calculates the last-occurrence-index of the each of the byte in the pattern.
        /// </summary>
        private void PreprocessPattern()
        {
            //Don't preprocess again if it is already done
            if (0 < _byteLastIndexMapping.Keys.Count)
            {
                return;
            }

            // Later positions overwrite earlier ones, so each byte maps to its rightmost index.
            // Example: pattern 41 42 43 41 gives 41->3, 42->1, 43->2.
            for (var i = 0; i < _pattern.Length; i++)
            {
                if (_byteLastIndexMapping.Keys.Contains(_pattern[i]))
                {
                    _byteLastIndexMapping[_pattern[i]] = i;
                }
                else
                {
                    _byteLastIndexMapping.Add(_pattern[i], i);
                }
            }
        }

        /// <summary>
        /// Find the index of the pattern in the given byte array, starting from the given poistion.
        /// If the pattern is not found then -1 is returned
        /// </summary>
        /// <param name="start">Position where the search should be started</param>
        public int IndexOf(int start)
        {
            PreprocessPattern();

            //Do the Boyer-Moore Pattern Search
            var index = -1;
            var patternLength = _pattern.Length;
            var txtLength = _txt.Length;

            var txtHead = start;
            // The loop stops once fewer than patternLength bytes remain after txtHead. A start
            // beyond that range returns -1. An empty pattern matches at start whenever start <=
            // txtLength.
            while (txtHead <= txtLength - patternLength)
            {
                //Start scanning from end of the pattern, from the point where text is aligned right now.
                var patternHead = patternLength - 1;
                // The pattern is compared right to left. patternHead ends at the first mismatching
                // position, or at -1 when every byte matched.
                while (patternHead >= 0 && _pattern[patternHead] == _txt[txtHead + patternHead])
                {
                    patternHead--;
                }

                if (patternHead < 0)
                {
                    index = txtHead;
                    break;
                }

                var currentByte = _txt[txtHead + patternHead];
                // -1 means the mismatched text byte is not in the pattern. The window then moves
                // past the mismatch entirely, by patternHead + 1.
                var currentByteLastIndex = -1;

                if (_byteLastIndexMapping.ContainsKey(currentByte))
                {
                    currentByteLastIndex = _byteLastIndexMapping[currentByte];
                }

                // The shift lines up the text byte with its last occurrence in the pattern.
                // Math.Max keeps the shift at least 1 when that occurrence lies to the right of
                // patternHead, which would otherwise give zero or a negative shift. Example:
                // mismatch at patternHead 2 on a byte whose last index is 3 shifts by 1, not -1.
                txtHead = (txtHead + Math.Max(1, patternHead - currentByteLastIndex));
            }

            return index;
        }
    }
}
