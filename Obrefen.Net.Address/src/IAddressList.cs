using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// Address list holding IPv4, IPv6, IPX, range and DNS entries, with List&lt;T&gt;-style
    /// members over ITalriraAddress.
    /// </summary>
    public interface IAddressList
    {
        bool HasIpv4 { get; set; }
        bool HasIpv6 { get; set; }
        bool HasIpx { get; set; }
        /// <summary>
        /// Unlike HasIpv4, HasIpv6 and HasIpx, these are read-only.
        /// </summary>
        bool HasDns { get; }
        bool DnsResolvingComplete { get; }

        void StopDnsResolving();
        int DnsTimeOut { get; set; }
        /// <summary>
        /// get all addresses of type specified
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        IAddressList GetAll(AddressFamily type);
        IAddressList FindAll(Predicate<ITalriraAddress> match);
        void AsyncResolve();
        int GetTotalAddressCount();
        #region Override of AddressList

        void Add(ITalriraAddress item);
        void Add(string address);
        void Add(TalriraIpAddress IpAddress);
        bool Contains(string address);
        bool Contains(ITalriraAddress address); //overload   
        /// <summary>
        /// typeOfOverlap tells how a match was found, such as a duplicate address or an overlapping
        /// range.
        /// </summary>
        bool Contains(ITalriraAddress address, out OverlapType typeOfOverlap);
        bool CompareSettings(IAddressList addressListToCompare);
        ITalriraAddress Find(string address);
        ITalriraAddress FindTalriraDnsAddressWithMatchingAddress(EndPoint ep);

        #region Ported .Net list Interface

        int Capacity { get; set; }
        int Count { get; }
        ITalriraAddress this[int index] { get; set; }
        void AddRange(IEnumerable<ITalriraAddress> collection);
        ReadOnlyCollection<ITalriraAddress> AsReadOnly();
        int BinarySearch(ITalriraAddress item);
        int BinarySearch(ITalriraAddress item, IComparer<ITalriraAddress> comparer);
        int BinarySearch(int index, int count, ITalriraAddress item,
                         IComparer<ITalriraAddress> comparer);
        void Clear();
        List<TOutput> ConvertAll<TOutput>(Converter<ITalriraAddress, TOutput> converter);
        void CopyTo(ITalriraAddress[] array);
        void CopyTo(ITalriraAddress[] array, int arrayIndex);
        void CopyTo(int index, ITalriraAddress[] array, int arrayIndex, int count);
        bool Exists(Predicate<ITalriraAddress> match);
        ITalriraAddress Find(Predicate<ITalriraAddress> match);
        int FindIndex(Predicate<ITalriraAddress> match);
        int FindIndex(int startIndex, Predicate<ITalriraAddress> match);
        int FindIndex(int startIndex, int count, Predicate<ITalriraAddress> match);
        ITalriraAddress FindLast(Predicate<ITalriraAddress> match);
        int FindLastIndex(Predicate<ITalriraAddress> match);
        int FindLastIndex(int startIndex, Predicate<ITalriraAddress> match);
        int FindLastIndex(int startIndex, int count, Predicate<ITalriraAddress> match);
        void ForEach(Action<ITalriraAddress> action);
        /// <summary>
        /// Returns List&lt;T&gt;.Enumerator, so implementations have to be backed by a
        /// List&lt;ITalriraAddress&gt;.
        /// </summary>
        List<ITalriraAddress>.Enumerator GetEnumerator();
        List<ITalriraAddress> GetRange(int index, int count);
        int IndexOf(ITalriraAddress item);
        int IndexOf(ITalriraAddress item, int index);
        int IndexOf(ITalriraAddress item, int index, int count);
        void Insert(int index, ITalriraAddress item);
        void InsertRange(int index, IEnumerable<ITalriraAddress> collection);
        int LastIndexOf(ITalriraAddress item);
        int LastIndexOf(ITalriraAddress item, int index);
        int LastIndexOf(ITalriraAddress item, int index, int count);
        bool Remove(ITalriraAddress item);
        int RemoveAll(Predicate<ITalriraAddress> match);
        void RemoveAt(int index);
        void RemoveRange(int index, int count);
        void Reverse();
        void Reverse(int index, int count);
        void Sort();
        void Sort(Comparison<ITalriraAddress> comparison);
        void Sort(IComparer<ITalriraAddress> comparer);
        void Sort(int index, int count, IComparer<ITalriraAddress> comparer);
        ITalriraAddress[] ToArray();
        void TrimExcess();
        bool TrueForAll(Predicate<ITalriraAddress> match);

        #endregion

        #endregion
    }
}
