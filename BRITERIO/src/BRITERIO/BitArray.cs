// The licence-key scheme (how a key is unscrambled, how its add-ons are read, how a lock code is
// rotated/modulated) is not in the tree and is not invented here: those operations fail closed
// with an XLMException, so every licence key is refused and no new lock code is scrambled.
// Only the plain bit-array operations (storage, bit get/set, SetByte/GetByte and the wider
// integer fields, SwapBits, growing the buffer) are done for real.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRITERIO
{
    /// <summary>
    /// A fixed-length run of bits, packed eight to a byte, the first bit being the high bit of
    /// byte 0. A field of "size" bits written at "index" holds the value's low "size" bits, its
    /// most significant bit first.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BitArray
    {
        [DataMember]
        private byte[] _bytes;
        [DataMember]
        private int _length;

        public BitArray(int length)
        {
            _length = length;
            _bytes = new byte[(length + 7) / 8];
        }

        public int Length
        {
            get { return _length; }
        }

        public byte[] Bytes
        {
            get { return _bytes; }
            set
            {
                _bytes = (byte[])value.Clone();
                if ((_length + 7) / 8 != _bytes.Length)
                {
                    _length = _bytes.Length * 8;
                }
            }
        }

        public bool this[int index]
        {
            get
            {
                CheckRange(index, 1);
                return (_bytes[index / 8] & (0x80 >> (index % 8))) != 0;
            }
            set
            {
                CheckRange(index, 1);
                if (value)
                    _bytes[index / 8] |= (byte)(0x80 >> (index % 8));
                else
                    _bytes[index / 8] &= (byte)~(0x80 >> (index % 8));
            }
        }

        public void SetByte(byte value, int index, int size)
        {
            SetBits(value, index, size, 8);
        }

        public byte GetByte(int index, int size)
        {
            return (byte)GetBits(index, size, 8);
        }

        public void SetInt16(ushort value, int index, int size)
        {
            SetBits(value, index, size, 16);
        }

        public ushort GetInt16(int index, int size)
        {
            return (ushort)GetBits(index, size, 16);
        }

        public void SetInt32(int value, int index, int size)
        {
            SetBits(unchecked((uint)value), index, size, 32);
        }

        public int GetInt32(int index)
        {
            return GetInt32(index, 32);
        }

        public int GetInt32(int index, int size)
        {
            return unchecked((int)GetBits(index, size, 32));
        }

        public void SwapBits(int indexA, int indexB)
        {
            bool t = this[indexA];
            this[indexA] = this[indexB];
            this[indexB] = t;
        }

        /// <summary>
        /// Grows the buffer by "count" bits, the new bits false; a count of zero or less leaves it.
        /// </summary>
        public void Expand(int count)
        {
            if (count <= 0) return;
            _length += count;
            Array.Resize(ref _bytes, (_length + 7) / 8);
        }

        /// <summary>
        /// Part of the licence-key scheme, which is not in the tree: always refuses.
        /// </summary>
        public void Unscramble()
        {
            throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
        }

        /// <summary>
        /// Part of the licence-key scheme, which is not in the tree: always refuses.
        /// </summary>
        public IEnumerable<IKey.Addon> GetAddons(DateTime? licenseEnd, int index)
        {
            throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
        }

        /// <summary>
        /// Part of the lock/key scrambling scheme, which is not in the tree: always refuses.
        /// </summary>
        public void RotateBitsLeft(int count, int startIndex, int endIndex)
        {
            throw new XLMException(XLMException.XLMErrorType.OperationUnsupported);
        }

        /// <summary>
        /// Part of the lock/key scrambling scheme, which is not in the tree: always refuses.
        /// </summary>
        public void ModulateLeft(byte modulator, int startIndex, int endIndex, int a, int b)
        {
            throw new XLMException(XLMException.XLMErrorType.OperationUnsupported);
        }

        private void SetBits(uint value, int index, int size, int maxSize)
        {
            CheckSize(size, maxSize);
            CheckRange(index, size);
            for (int i = 0; i < size; i++)
            {
                this[index + i] = ((value >> (size - 1 - i)) & 1) != 0;
            }
        }

        private uint GetBits(int index, int size, int maxSize)
        {
            CheckSize(size, maxSize);
            CheckRange(index, size);
            uint result = 0;
            for (int i = 0; i < size; i++)
            {
                result = (result << 1) | (this[index + i] ? 1u : 0u);
            }
            return result;
        }

        private static void CheckSize(int size, int maxSize)
        {
            if (size < 0 || size > maxSize)
                throw new ArgumentOutOfRangeException("size");
        }

        private void CheckRange(int index, int size)
        {
            if (index < 0 || index + size > _length)
                throw new ArgumentOutOfRangeException("index");
        }
    }
}
