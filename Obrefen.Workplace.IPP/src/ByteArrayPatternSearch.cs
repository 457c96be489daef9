using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Boyer-Moore search using the bad-character rule only, finding the pattern within txt.
    /// </summary>
    public class ByteArrayPatternSearch
    {
        private readonly byte[] _pattern;
        private readonly byte[] _txt;
        private readonly Dictionary<byte, int> _byteLastIndexMapping = new Dictionary<byte, int>();

        public ByteArrayPatternSearch(byte[] pattern, byte[] txt)
        {
            _pattern = pattern;
            _txt = txt;
        }

        /// <summary>
        /// The table is built once and reused by later IndexOf calls.
        /// </summary>
        private void PreprocessPattern()
        {
            // Preprocess the pattern, updating
            // _byteLastIndexMapping so that it
            // contains, for each symbol in
            // the pattern, the location of the
            // last occurrence of the symbol in the pattern.
            // Symbols that do not occur in the pattern are treated as -1.

            if (0 < _byteLastIndexMapping.Keys.Count) { return; }

            // Later occurrences overwrite earlier ones, so each byte maps to its last index.
            for (int i = 0; i < _pattern.Length; i++)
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
        /// Returns the first match at or after start, or -1. An empty pattern matches at start.
        /// </summary>
        public int IndexOf(int start)
        {
            PreprocessPattern();

            int lastMatchedAt = -1;
            int m = _pattern.Length;
            int n = _txt.Length;
            int s = start;

            while (s <= (n - m))
            {
                int j = m - 1;

                // Compares right to left from the pattern's end.
                while (j >= 0 && _pattern[j] == _txt[s + j])
                {
                    j--;
                }

                if (j < 0)
                {
                    lastMatchedAt = s;
                    break;
                }
                else
                {
                    byte lookUpKey = _txt[s + j];

                    int lastIndexOfTheByte = -1;

                    if (_byteLastIndexMapping.ContainsKey(lookUpKey))
                    {
                        lastIndexOfTheByte = _byteLastIndexMapping[lookUpKey];
                    }

                    // Aligns the mismatched byte with its last occurrence in the pattern; at least
                    // 1 prevents stalling or moving backward.
                    s += Math.Max(1, j - lastIndexOfTheByte);
                }
            }

            return lastMatchedAt;
        }
    }
}
