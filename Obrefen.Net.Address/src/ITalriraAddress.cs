using System.Net.Sockets;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// Describes how an address being added overlaps one already in the list.
    /// </summary>
    public enum OverlapType
    {
        NoOverLap,
        DuplicateIpAddress,
        SingleIpAddressContainedInPreviousRange,
        RangeOverlapsPreviousSingleIpAddress,
        RangesOverlap,
        DuplicateNonIpAddress
    }

    public interface ITalriraAddress
    {
        string ToString();
        string ToString(string formatString);
        bool ContentsEqual(ITalriraAddress address);
        bool BytesEqual(ITalriraAddress address);
        bool IsBroadcastAddress { get; }
        ClassFamily ClassFamily { get;}
        AddressFamily AddressFamily { get; }
        bool IsIpv4OrIpv6 { get; }
        string Address { get;set;}
        /// <summary>
        /// Each of these is set only for its own ClassFamily; Contains on a range treats a null
        /// IpRange as a single address.
        /// </summary>
        TalriraIpRange IpRange { get; set;}
        TalriraDnsAddress DnsAddress { get; set;}
        TalriraIpxAddress IpxAddress { get; set;}
        TalriraIpAddress IpAddress { get; set;}

        string Comment { get;set; }

        MethodSettingsSecurity MethodSettingsSecurity {get;set;}

        ITalriraAddress Increment();

        string AddressForUrl { get; }
    }
}
