using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using Obrefen.Net.Utilities;

namespace Obrefen.Net.Address
{
	/// <summary>
	/// talrira IPv4 or IPv6 address with optional mask or prefix, comment and hop count.
    ///http://en.wikipedia.org/wiki/IPv6
    ///8 groups (16 bits or 2 octets each) of four hexadecimal digits, for a total of 128 bits or 16 octets 
    ///Leading zeros in groups can be omitted -- all hexadecimal letters are case insensitive
    ///IPv6 allows the use of :: to replace any single, contiguous string of one or more 16-bit groups of zeros, 
    ///but only once in an address -- so as not to create an undefined notation, a double colon cannot be used twice.
	/// </summary>
    [System.Serializable]
    public class TalriraIpAddress : IPAddress
    {
        /// <summary>
        /// Null until a dotted mask is given; setting Mask clears Prefix and the cached network
        /// address, and setting Prefix clears Mask.
        /// </summary>
        private IPAddress m_mask;
        private string m_comment;
        /// <summary>
        /// -1 means no prefix; IsBroadcastAddress tests for -1 before using the prefix for IPv6.
        /// </summary>
        private int m_prefix = -1;
        /// <summary>
        /// -1 means no hop count was supplied.
        /// </summary>
        private int m_hopCount = -1;
        /// <summary>
        /// Cache filled lazily by NetworkAddress and reset whenever Mask or Prefix changes.
        /// </summary>
        private IPAddress m_networkAddress;

        /// <summary>
        /// These regexes are built on first use in ToMicrosoftIPAddressClassFormatString and kept
        /// per instance.
        /// </summary>
        private Regex regexFourZeroes;
        private Regex regexTwoOrMoreZeroes;
        private Regex regexColonZeroThenDigit;
        private Regex regexZeroColonZero;

        private MethodSettingsSecurity m_MethodSettingsSecurity;

        /// <summary>
        /// constructor with ip
        /// </summary>
        /// <param name="ip">ip address</param>
        public TalriraIpAddress(string ip)
            : base(IPAddress.Parse(ip).GetAddressBytes())
        {
        }
        /// <summary>
        /// constructor with ip and mask or prefix or quoted string comment
        /// </summary>
        /// <param name="ip">ip address</param>
        /// <param name="maskOrPrefixOrQuotedComment">subnet mask or prefix or quoted string comment</param>
        public TalriraIpAddress(string ip, string maskOrPrefixOrQuotedComment)
            : base(IPAddress.Parse(ip).GetAddressBytes())
        {
            // Init classifies the string as a mask, then a prefix, then a quoted comment; anything
            // else is ignored.
            Init(maskOrPrefixOrQuotedComment);
        }
        /// <summary>
        /// constructor with ip and mask or prefix or quoted string comment and hopCount value
        /// </summary>
        /// <param name="ip">ip address</param>
        /// <param name="maskOrPrefixOrQuotedComment">subnet mask or prefix or quoted string comment</param>
        /// <param name="hopCount">hop count value</param>
        public TalriraIpAddress(string ip, string maskOrPrefixOrQuotedComment, int hopCount)
            : base(IPAddress.Parse(ip).GetAddressBytes())
        {
            Init(maskOrPrefixOrQuotedComment);
            this.HopCount = hopCount;
        }

        public TalriraIpAddress(string ip, string maskOrPrefixOrQuotedComment, int hopCount, MethodSettingsSecurity MethodSettingsSecurity)
            : base(IPAddress.Parse(ip).GetAddressBytes())
        {
            Init(maskOrPrefixOrQuotedComment);
            this.HopCount = hopCount;
            this.m_MethodSettingsSecurity = MethodSettingsSecurity;
        }
        /// <summary>
        /// constructor with IPAddress object and mask or prefix string
        /// </summary>
        /// <param name="ip">ip address</param>
        /// <param name="maskOrPrefix">subnet mask or prefix in string</param>
        public TalriraIpAddress(IPAddress ip, string maskOrPrefix)
            : base(ip.GetAddressBytes())
        {

            // A plain integer becomes the prefix; otherwise a dotted mask is tried. A failed mask
            // parse leaves m_mask null.
            int prefix;
            if (Int32.TryParse(maskOrPrefix, out prefix))
            {
                this.m_prefix = prefix;
            }
            else if (!IPAddress.TryParse(maskOrPrefix, out this.m_mask))
            {
                throw new ArgumentException("invalid mask", "maskOrPrefix");
            }
        }
        /// <summary>
        /// constructor with ip and mask object
        /// </summary>
        /// <param name="ip">ip address</param>
        /// <param name="mask">subnet mask</param>
        public TalriraIpAddress(IPAddress ip, IPAddress mask)
            : base(ip.GetAddressBytes())
        {
            // Stored as given, with no validity check and without resetting the prefix.
            m_mask = mask;
        }
        /// <summary>
        /// constructor with IPAddress object only
        /// </summary>
        /// <param name="ip">ip address to be stored in this class</param>
        public TalriraIpAddress(IPAddress ip)
            : base(ip.GetAddressBytes())
        {

        }
        /// <summary>
        /// base class constructor
        /// </summary>
        /// <param name="newAddress"></param>
        public TalriraIpAddress(long newAddress) : base(newAddress)
        {

        }
        /// <summary>
        /// base class constructor
        /// </summary>
        /// <param name="address"></param>
        /// <param name="prefix"></param>
        public TalriraIpAddress(byte[] address, long prefix)
            : base(address, prefix)
        {

        }
        /// <summary>
        /// base class constructor
        /// </summary>
        /// <param name="address"></param>
        public TalriraIpAddress(byte[] address)
            : base(address)
        {

        }

        //base class (IPAddress)
        public new string ToString()
        {

            // GetAddressBytes returns 4 bytes for IPv4 and 16 for IPv6, so the length selects the
            // format.
            byte[] ipBytes = this.GetAddressBytes();

            switch (ipBytes.Length)
            {
                case 4:
                    return ToIPv4DottedDecimalString();
                case 16:
                    if (ipBytes[11] == 0xff && ipBytes[10] == 0xff && ipBytes[9] == 0x00 &&
                        ipBytes[8] == 0x00 && ipBytes[7] == 0x00 && ipBytes[6] == 0x00 &&
                        ipBytes[5] == 0x00 && ipBytes[4] == 0x00 && ipBytes[3] == 0x00 &&
                        ipBytes[2] == 0x00 && ipBytes[1] == 0x00 && ipBytes[0] == 0x00)
                        return ToIPv4DottedDecimalString();
                    else
                        return ToIPv6CompactHexString();

                default: //error case
                    return ToIPv6CompactHexString();
            }
        }

        public string ToIPv4DottedDecimalString()
        {
            byte[] ipBytes = GetAddressBytes();
            // For a 16 byte address only the last four bytes are printed, e.g. ::ffff:c0a8:0101
            // becomes 192.168.1.1.
            if (ipBytes.Length == 16)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append((int)ipBytes[12]);
                sb.Append(".");
                sb.Append((int)ipBytes[13]);
                sb.Append(".");
                sb.Append((int)ipBytes[14]);
                sb.Append(".");
                sb.Append((int)ipBytes[15]);
                return sb.ToString();
            }
            if (ipBytes.Length == 4)
            {
                return base.ToString();
            }

            //error case, should never get here
            return String.Empty;
        }

        public string ToIPv6CompactHexString()
        {
            return AddressUtil.ToIPv6CompactHexString(GetAddressBytes());
        }

        public string ToIPv6PaddedHexString()
        {
            return AddressUtil.ToIPv6PaddedHexString(GetAddressBytes());
        }

        public string ToIPv6PaddedHexStringNoColons()
        {
            return AddressUtil.ToIPv6PaddedHexStringNoColons(GetAddressBytes());
        }

        //represents the ip address in the format used for the ms ipv6 address type
        public string ToMicrosoftIPAddressClassFormatString()
        {
            // Only an IPv6 string that the base class printed with an embedded dotted IPv4 tail is
            // rewritten; other results pass through unchanged.
            string test = base.ToString();
            if (test.IndexOf('.') >= 0)
            {
                byte[] ipBytes = GetAddressBytes();

                if (ipBytes.Length == 16)
                {
                    if (regexFourZeroes == null)
                    {
                        regexFourZeroes = new Regex("0000", RegexOptions.Compiled);
                    }
                    // The replacements below shorten each zero group in turn, so "0000" becomes
                    // "0" and ":00" becomes ":0".
                    test = regexFourZeroes.Replace(test, "0");

                    if (regexTwoOrMoreZeroes == null)
                    {
                        regexTwoOrMoreZeroes = new Regex(":0{2,4}", RegexOptions.Compiled);
                    }
                    test = regexTwoOrMoreZeroes.Replace(test, ":0");

                    if (regexColonZeroThenDigit == null)
                    {
                        // Strips one leading zero before a nonzero hex digit, so ":0a" becomes
                        // ":a".
                        regexColonZeroThenDigit = new Regex(":0{1}([1-9a-fA-F])", RegexOptions.Compiled);
                    }
                    test = regexColonZeroThenDigit.Replace(test, ":$1");

                    // "::" may appear only once, so leading zero groups are folded into "::" only
                    // when none is present yet.
                    int indexDoubleColon = test.IndexOf("::");

                    if (indexDoubleColon < 0)
                    {
                        if (regexZeroColonZero == null)
                        {
                            regexZeroColonZero = new Regex(@"\A0:0:", RegexOptions.Compiled);
                        }

                        test = regexZeroColonZero.Replace(test, "::");
                    }

                    StringBuilder sb = new StringBuilder();
                    // Drops the dotted tail after the last colon; the final 32 bits are rewritten
                    // below as two hex groups from bytes 12-15.
                    sb.Append(test.Substring(0, test.LastIndexOf(':')));
                    sb.Append(":");
                    indexDoubleColon = sb.ToString().IndexOf("::");

                    // When the embedded IPv4 part is all zero and no "::" exists yet, the address
                    // ends in a "::".
                    if (ipBytes[15] == 0x00 &&
                        ipBytes[14] == 0x00 &&
                        ipBytes[13] == 0x00 &&
                        ipBytes[12] == 0x00 &&
                        indexDoubleColon < 0)
                    {
                        sb.Append(":");
                        return sb.ToString(); //done
                    }

                    // Groups are written in hex without leading zeros, e.g. bytes 0x01 0x02 give
                    // "102" and 0x00 0x05 gives "5".
                    if (ipBytes[12] != 0x00)
                    {
                        sb.Append(string.Format("{0:x}", ipBytes[12]));
                        sb.Append(string.Format("{0:x2}", ipBytes[13]));
                    }
                    else
                    {
                        sb.Append(string.Format("{0:x}", ipBytes[13]));
                    }

                    // A zero final group turns into a trailing "::" only if the address has no
                    // "::" yet.
                    if (ipBytes[14] == 0x00 &&
                        ipBytes[15] == 0x00 &&
                        indexDoubleColon < 0)
                    {
                        sb.Append("::");
                        return sb.ToString();
                    }

                    sb.Append(":");

                    if (ipBytes[14] != 0x00)
                    {
                        sb.Append(string.Format("{0:x}", ipBytes[14]));
                        sb.Append(string.Format("{0:x2}", ipBytes[15]));
                    }
                    else
                    {
                        sb.Append(string.Format("{0:x}", ipBytes[15]));
                    }

                    return sb.ToString();
                }

                //should never get here, but just in case
                return string.Empty;

            }
            else //test is not dotted decimal notation, already in x:x:x:x:x:x:x:x format or ::
            {
                return test;
            }
        }

        /// <summary>
        /// A null or empty argument leaves mask, prefix and comment unset.
        /// </summary>
        private void Init(string maskOrPrefixOrQuotedComment)
        {
            if (!string.IsNullOrEmpty(maskOrPrefixOrQuotedComment))
            {
                maskOrPrefixOrQuotedComment = maskOrPrefixOrQuotedComment.Trim();

                IPAddress mask = null;

                // Both the mask check and the parse must succeed; otherwise an integer is taken as
                // the prefix.
                if (AddressUtil.IsSubnetMaskValid(maskOrPrefixOrQuotedComment) &&
                    IPAddress.TryParse(maskOrPrefixOrQuotedComment, out mask))
                {
                    //It is a mask
                    Mask = mask;
                }
                else
                {
                    int prefix;
                    if (Int32.TryParse(maskOrPrefixOrQuotedComment, out prefix))
                    {
                        Prefix = prefix;
                    }
                    else
                    {
                        // A comment must be in double quotes, and the quotes are stored with it.
                        if (maskOrPrefixOrQuotedComment.StartsWith("\"") && maskOrPrefixOrQuotedComment.EndsWith("\""))
                        {
                            //It is a quoted comment                      
                            Comment = maskOrPrefixOrQuotedComment;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false with a null result for null, empty or unparsable input and never throws on
        /// it.
        /// </summary>
        public static bool TryParse(string ip, out TalriraIpAddress talriraIpAddress)
        {
            talriraIpAddress = null;

            if (string.IsNullOrEmpty(ip))
            {
                return false;
            }

            IPAddress tempAddress;
            if (IPAddress.TryParse(ip, out tempAddress))
            {
                talriraIpAddress = new TalriraIpAddress(tempAddress);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Using the IPv4 network function calculate a resulting v4 address.
        /// If the address can't be calculated return null
        /// </summary>
        /// <returns>The available address.</returns>
        public ITalriraAddress Increment()
        {
            // Only IPv4 is incremented; IPv6 always returns null.
            if (AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            {
                byte[] ab = this.GetAddressBytes();
                // IncrementBytes returns false when the address cannot be incremented, and then
                // null is returned instead of an address.
                if (!AddressUtil.IncrementBytes(ref ab))
                {
                    return null;
                }
                else
                {
                    // The result is a TalriraAddress built from the bytes alone, so mask, prefix,
                    // comment and hop count are not copied.
                    return new TalriraAddress(ab);
                }
            }

            return null;
        }

        public bool ContentsEqual(ITalriraAddress address)
        {
            if (address == null || address.IpAddress == null)
            {
                return false;
            }

            return ContentsEqual(address.IpAddress);
        }

        /// <summary>
        /// Content equal includes ip address in byte array format - can be compared to other formats e.g. TalriraIpAddress -
        /// same address family (ipv4 or ipv6), address bytes,  mask, comment, hopcount, prefix.
        /// </summary>
        public bool ContentsEqual(TalriraIpAddress address)
        {
            // Address family, comment, hop count and prefix have to match before masks and bytes
            // are compared.
            if (this.AddressFamily == address.AddressFamily &&
                this.Comment == address.Comment &&
                this.HopCount == address.HopCount &&
                this.Prefix == address.Prefix)
            {
                if (this.Mask == null &&
                    address.Mask != null)
                {
                    return false;
                }
                if (this.Mask != null &&
                    address.Mask == null)
                {
                    return false;
                }
                // Masks are compared by their text, since reference equality would fail for equal
                // masks held in separate objects.
                if (this.Mask != null &&
                    address.Mask != null &&
                    this.Mask.ToString() != address.Mask.ToString())
                {
                    return false;
                }

                return AddressUtil.ArraysEqual(GetAddressBytes(), address.GetAddressBytes());
            }
            return false;
        }

        public bool BytesEqual(TalriraIpAddress address)
        {
            if (address == null)
            {
                return false;
            }

            // ArraysEqual exceptions are taken to mean the arrays are not equal.
            try
            {
                return AddressUtil.ArraysEqual(GetAddressBytes(), address.GetAddressBytes());
            }
            catch (OverflowException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public bool IsBroadcastAddress
        {
            get
            {
                // IPv4 uses the mask and IPv6 uses the prefix; an address that has neither is
                // never a broadcast address.
                if (this.Mask != null && AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    string broadcast = string.Empty;

                    // The string compare below relies on ToString giving dotted IPv4, matching
                    // what CalcBroadcastFromIPAndMask returns.
                    string ipv4Address = this.ToString();

                    if (AddressUtil.CalcBroadcastFromIPAndMask(ref broadcast, ipv4Address, this.Mask.ToString()))
                    {
                        if (broadcast == ipv4Address)
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        //should not get here, cannot verify so not true
                        return false;
                    }
                }
                else if (AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6
                    && -1 != Prefix)
                {
                    // all ffff's?
                    System.Net.IPAddress ipv6Broadcast = AddressUtil.CalcIPv6BroadcastFromIPv6AndPrefix((System.Net.IPAddress)this, this.Prefix);
                    // Null means the broadcast could not be calculated, and the result is reported
                    // as not broadcast.
                    if (ipv6Broadcast == null)
                    {
                        return false;
                    }
                    new TalriraAddress(ipv6Broadcast);
                    if (AddressUtil.ArraysEqual(GetAddressBytes(), ipv6Broadcast.GetAddressBytes()))
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool IsNetworkAddress
        {
            get
            {
                // Returns false when NetworkAddress is null, e.g. an IPv4 address without a mask.
                IPAddress network = this.NetworkAddress;
                if (network != null && AddressUtil.ArraysEqual(GetAddressBytes(), network.GetAddressBytes()))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Whether it uses Ipv4 or Ipv6 notation the
        /// IPv4 ipv6 mapped form is:
        /// 0:0:0:0:0:FFFF:IPv4 address
        /// and IPv4 x.x.x.x is represented as 0:0:0:0:0:FFFF:x.x.x.x
        /// </summary>
        public byte[] IPv6IPv4MappedAddressBytes
        {
            get
            {
                byte[] ipv4IPv6mapped = GetAddressBytes();
                if (ipv4IPv6mapped.Length == 4)
                {
                    byte[] extended = new byte[16];
                    ipv4IPv6mapped.CopyTo(extended, 12);
                    ipv4IPv6mapped = extended;
                }
                ipv4IPv6mapped[11] = 0xff;
                ipv4IPv6mapped[10] = 0xff;

                return ipv4IPv6mapped;
            }
        }
        public IPAddress Mask
        {
            get
            {
                return m_mask;
            }

            set
            {
                // Mask and prefix exclude each other, and either change invalidates the cached
                // network address.
                this.m_prefix = -1;
                this.m_networkAddress = null;
                this.m_mask = value;
            }
        }

        public int Prefix
        {
            get
            {
                return m_prefix;
            }

            set
            {
                this.m_mask = null;
                this.m_networkAddress = null;
                m_prefix = value;
            }
        }

        public string Comment
        {
            get
            {
                return m_comment;
            }
            set
            {
                m_comment = value;
            }
        }

        public int HopCount
        {
            get
            {
                return m_hopCount;
            }
            set
            {
                m_hopCount = value;
            }
        }

        public IPAddress NetworkAddress
        {
            get
            {
                // The result is cached in m_networkAddress until Mask or Prefix is set again.
                if (m_networkAddress == null)
                {
                    if (AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) //ipv4
                    {
                        string calculated = string.Empty;
                        
                        // Without a mask, calculated stays empty, the parse fails and null is
                        // returned.
                        if (this.Mask != null &&
                            !AddressUtil.CalcSubnetFromIPAndMask(ref calculated, ToString(), this.Mask.ToString()))
                        {
                            m_networkAddress = null;
                        }
                        IPAddress networkAddress;
                        IPAddress.TryParse(calculated, out networkAddress);
                        m_networkAddress = networkAddress;
                    }
                    else  //must be IPv6
                    {
                        // With no prefix set, -1 is passed on to the calculation.
                        m_networkAddress = AddressUtil.CalcIPv6NetworkFromIPv6AndPrefix((System.Net.IPAddress)this, this.Prefix);
                    }
                }
                return m_networkAddress;
            }
        }
    }

    /// <summary>
    /// Per-address settings that are carried along with addresses and ranges; nothing here reads
    /// them.
    /// </summary>
    public class MethodSettingsSecurity 
    {
        public MethodSettingsSecurity() {}

        public int MSSID { get; set; }
        public int MSID { get; set; }
        public String UserName { get; set; }
        public String ContextName { get; set; }
        public Nullable<int> AuthMode { get; set; }
        public Nullable<int> AccessMethod { get; set; }
        public String AuthKey { get; set; }
        public String PrivacyKey { get; set; }
        public String AuthPW { get; set; }
        public String PrivacyPW { get; set; }

        public int MyProperty { get; set; }
        public String SweepSettgingsMapping { get; set; }
        public Nullable<int> Encryption { get; set; }
       
    }

}
