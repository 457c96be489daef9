using System.Security.Cryptography;
using System;

using MimeZo.Repository;
using MimeZo.Models;
using MimeZo.Logging;
using MimeZo.Internationalization;

namespace MimeZo.Domain
{
    /// <summary>
    /// Better random number generation
    /// </summary>
    public class FPMRandom
    {
        const double MAX_UINT_PLUS_ONE = 4294967296.0; // UInt.MaxValue + 1.0

        private readonly RNGCryptoServiceProvider mRNG;
        private readonly byte[] mRNGBytes; // 4 bytes

        public FPMRandom()
        {
            mRNG = new RNGCryptoServiceProvider();
            mRNGBytes = new byte[4];
        }

        public int Next()
        {
            // Scales a random double into the range, so the result is a non-negative number
            // (odd or even) from 0 to Int32.MaxValue - 1.
            return Next(0, int.MaxValue);
        }

        public double NextDouble()
        {
            mRNG.GetBytes(mRNGBytes);
            // Dividing a 32-bit unsigned value by 2^32 gives a double in [0, 1); 1.0 is never
            // returned.
            return BitConverter.ToUInt32(mRNGBytes, 0) / MAX_UINT_PLUS_ONE;
        }

        public int Next(int minValue, int maxValue)
        {
            // Returns -1 instead of throwing when the bounds are reversed, so callers cannot tell
            // this apart from a valid negative result.
            if (minValue > maxValue) { return -1; }
            // Result lies in [minValue, maxValue) because NextDouble is below 1; when minValue
            // equals maxValue it returns minValue. The double subtraction avoids int overflow for
            // wide ranges.
            return (int)Math.Floor(minValue + ((double)maxValue - minValue) * NextDouble());
        }

        public int Next(int maxValue)
        {
            return Next(0, maxValue);
        }
    }
}
