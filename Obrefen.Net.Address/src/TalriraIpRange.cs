using System;
using Obrefen.Net.Utilities;
using System.Net;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// Inclusive range of ip addresses from a start address to an end address of the same address family.
    /// </summary>
    [System.Serializable]
    public class TalriraIpRange
    {
        /// <summary>
        /// Start and end are inclusive and must be in the same address family, checked when the
        /// range is built.
        /// </summary>
        private TalriraIpAddress m_startIpAddress;
        private TalriraIpAddress m_endIpAddress;
        /// <summary>
        /// Used only when there is no start address; otherwise the comment is read from and written
        /// to the start address.
        /// </summary>
        private string m_comment = string.Empty;

        private MethodSettingsSecurity m_MethodSettingsSecurity;

        public TalriraIpRange(string start, string end)
        {
            Init(start, end, string.Empty, string.Empty);
        }

        public TalriraIpRange(string start, string end, string ipmask)
        {
            Init(start, end, ipmask, string.Empty);
        }

        //the comment is stored on the start ip address
        public TalriraIpRange(string start, string end, string ipmask, string comment)
        {
            Init(start, end, ipmask, comment);
        }

        public TalriraIpRange(string start, string end, string ipmask, string comment, MethodSettingsSecurity MethodSettingsSecurity)
        {
            Init(start, end, ipmask, comment, MethodSettingsSecurity);
        }

        private void Init(string start, string end, string ipmask, string comment)
        {
            // The mask is applied to both ends, and the comment is stored only on the start
            // address.
            m_startIpAddress = new TalriraIpAddress(start, ipmask);
            m_startIpAddress.Comment = comment;
            m_endIpAddress = new TalriraIpAddress(end, ipmask);
            // The family check comes after both are parsed, so a parse error throws
            // FormatException before it.
            if (m_startIpAddress.AddressFamily != m_endIpAddress.AddressFamily)
            {
                throw new ArgumentException("address family must match");
            }
        }

        private void Init(string start, string end, string ipmask, string comment, MethodSettingsSecurity MethodSettingsSecurity)
        {
            m_startIpAddress = new TalriraIpAddress(start, ipmask);
            m_startIpAddress.Comment = comment;
            m_endIpAddress = new TalriraIpAddress(end, ipmask);
            this.m_MethodSettingsSecurity = MethodSettingsSecurity;
            if (m_startIpAddress.AddressFamily != m_endIpAddress.AddressFamily)
            {
                throw new ArgumentException("address family must match");
            }
        }

        public int GetTotalAddressCount()
        {

            return AddressUtil.CountAddressesFromStartToEnd(StartIpAddress.GetAddressBytes(),
                                                            EndIpAddress.GetAddressBytes());
        }

        /// <summary>
        /// range contains is inclusive of start and end ip address specified
        /// </summary>
        public bool Contains(ITalriraAddress addressInput)
        {
            //this method should not be called for dns addresses
            if (addressInput != null &&
                addressInput.IsIpv4OrIpv6)
            {
                // An address of another family never matches, and AnyOverLap is never given arrays
                // of different lengths.
                if (addressInput.AddressFamily != this.StartIpAddress.AddressFamily)
                {
                    return false;
                }
                if (null == addressInput.IpRange)
                {
                    return AnyOverLap(addressInput.IpAddress.GetAddressBytes(), this.StartIpAddress.GetAddressBytes(), this.EndIpAddress.GetAddressBytes());
                }

                byte[] startBA = this.StartIpAddress.GetAddressBytes();
                byte[] endBA = this.EndIpAddress.GetAddressBytes();
                byte[] startSource = addressInput.IpRange.StartIpAddress.GetAddressBytes();
                byte[] endSource = addressInput.IpRange.EndIpAddress.GetAddressBytes();
                // Each address of the input range is tested in turn, so the time grows with the
                // size of the input range, and the loop stops at the first overlap.
                while (AddressUtil.ArrayLessThanOrEqual(startSource, endSource))
                {
                    if (AnyOverLap(startSource, startBA, endBA))
                    {
                        return true;
                    }
                    if (!AddressUtil.IncrementBytes(ref startSource))
                    {
                        // IncrementBytes fails only when the address cannot go any higher, which
                        // can happen if the end is the top address.
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// AnyOverLap is passed three byte arrays: the address, the start and the end.
        /// The address byte array is checked for a intersection with the specified range
        /// </summary>
        /// <param name="addressInputByteArray"></param>
        /// <param name="startByteArray"></param>
        /// <param name="endByteArray"></param>
        /// <returns></returns>
        public static bool AnyOverLap(byte[] addressInputByteArray, byte[] startByteArray, byte[] endByteArray)
        {
            if (addressInputByteArray.Length != startByteArray.Length ||
                        addressInputByteArray.Length != endByteArray.Length)
            {
                throw new ArgumentException("invalid argument");
            }

            bool compareFromLower = true;
            bool compareFromUpper = true;
            for (int i = 0; i < addressInputByteArray.Length && ((compareFromLower) || (compareFromUpper)); compareFromLower &= (addressInputByteArray[i] == startByteArray[i]), compareFromUpper &= (addressInputByteArray[i] == endByteArray[i]), i++)
            {
                if ((compareFromLower && (addressInputByteArray[i] < startByteArray[i])) ||
                                 (compareFromUpper && (addressInputByteArray[i] > endByteArray[i])))
                {
                    return false;
                }
            }
            return true;
        }

        public TalriraIpAddress StartIpAddress
        {
            get
            {
                return m_startIpAddress;
            }
            set
            {
                m_startIpAddress = value;
            }
        }
        public TalriraIpAddress EndIpAddress
        {
            get
            {
                return m_endIpAddress;
            }
            set
            {
                m_endIpAddress = value;
            }
        }
        public string Comment
        {
            get
            {
                // The start address comment takes priority and is copied into m_comment so the two
                // stay in sync.
                if ((m_startIpAddress != null) && (m_startIpAddress.Comment != null))
                {
                    m_comment = m_startIpAddress.Comment;
                } 

                return m_comment;
            }
            set
            {

                if (m_startIpAddress != null)
                {
                    m_startIpAddress.Comment = value;
                    m_comment = m_startIpAddress.Comment;
                }
                else
                {
                    m_comment = value;
                }
            }
        }

        public IPAddress Mask
        {
            get
            {
                if (m_startIpAddress != null && m_startIpAddress.Mask != null)
                {
                    return m_startIpAddress.Mask;
                }
                return null;
            }
            set
            {
                if (m_startIpAddress != null)
                {
                    m_startIpAddress.Mask = value;
                }
                else
                {
                    // The mask exists only on the start address, so a range without one cannot
                    // hold a mask.
                    throw new Exception("StartIpAddress must be set first");
                }
            }
        }

        public bool ContentsEqual(TalriraIpRange range)
        {
            if (!BytesEqual(range))
            {
                return false;
            }

            IPAddress mask = StartIpAddress.Mask;
            IPAddress otherMask = range.StartIpAddress.Mask;
            // Masks are equal when both are null or both have the same bytes.
            bool masksEqual = (mask == null && otherMask == null) ||
                (mask != null && otherMask != null &&
                 AddressUtil.ArraysEqual(mask.GetAddressBytes(), otherMask.GetAddressBytes()));

            if (Comment == range.Comment &&
                masksEqual)
            {
                return true;
            }

            return false;
        }

        public bool BytesEqual(TalriraIpRange range)
        {
            if (range == null)
            {
                return false;
            }

            if (AddressUtil.ArraysEqual(StartIpAddress.GetAddressBytes(), range.StartIpAddress.GetAddressBytes()) &&
                AddressUtil.ArraysEqual(EndIpAddress.GetAddressBytes(), range.EndIpAddress.GetAddressBytes()))
            {
                return true;
            }

            return false;
        }
    }
}
