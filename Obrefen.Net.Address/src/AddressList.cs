using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Collections.ObjectModel;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// List of addresses that also tracks which address kinds have been added and owns the
    /// background DNS resolver. The Has flags are only ever set, never cleared, so after a removal
    /// they can still be true with no address of that kind left.
    /// </summary>
    [Serializable()]
    public class AddressList : List<ITalriraAddress>, IAddressList
    {
        /// <summary>
        /// Set by Add(ITalriraAddress) and used by GetAll and FindIndex as a fast "none of this
        /// kind" exit; a stale true value only costs a full scan.
        /// </summary>
        private bool m_hasIpv4;
        private bool m_hasIpv6;
        private bool m_hasIpx;
        private bool m_hasDns;
        /// <summary>
        /// Created lazily by AsyncResolve or DnsTimeOut, so it stays null until one of them is
        /// used.
        /// </summary>
        private TalriraDNS m_TalriraDNS;
        private bool m_allResolved = false;

        #region Properties
        public bool HasIpv4
        {
            get { return m_hasIpv4; }
            set { m_hasIpv4 = value; }
        }

        public bool HasIpv6
        {
            get { return m_hasIpv6; }
            set { m_hasIpv6 = value; }
        }

        public bool HasIpx
        {
            get { return m_hasIpx; }
            set { m_hasIpx = value; }
        }

        public bool HasDns
        {
            get { return m_hasDns; }
            set { m_hasDns = value; }
        }

        /// <summary>
        /// Scans the list on every call, unlike HasDns, which is a flag set when an item is added.
        /// </summary>
        public bool HasDnsAddresses
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].DnsAddress != null)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reports true as soon as the resolver is stopping, even if names are still unresolved.
        /// Otherwise it is true only when no DNS entry with IsResolved false remains, which
        /// includes an empty list or one with no host names.
        /// </summary>
        public bool DnsResolvingComplete
        {
            get
            {
                if (m_TalriraDNS != null && m_TalriraDNS.IsDnsStopping())
                {
                    return true;
                }

                // FindAll always returns a new list, so the null test only guards the interface
                // contract.
                IAddressList tmpAddrList = FindAll(DnsUnResolvedSearchPredicate);

                if (tmpAddrList != null && tmpAddrList.Count > 0)
                {
                    m_allResolved = false;
                }
                else
                {
                    m_allResolved = true;
                }

                return m_allResolved;
            }
        }

        /// <summary>
        /// Gets the total address count.
        /// </summary>
        /// <returns>
        /// The number of addresses specified in the list object.
        /// Since an address range can specify more than one device, an address list object can specify
        /// more full addresses that there are in the list.  This is especially true for address ranges,
        /// but hostnames may also yield multiple IP addresses.
        /// </returns>
        public int GetTotalAddressCount()
        {
            // Each kind is counted by its own predicate. An entry matching none of them (for
            // example a DNS class entry whose DnsAddress is null) adds nothing.
            IAddressList tmpIpAddresses = FindAll(IpSearchPredicate);

            IAddressList tmpIpxAddresses = FindAll(IpxSearchPredicate);

            IAddressList tmpIpRanges = FindAll(IpRangeSearchPredicate);

            IAddressList tmpDnsAddresses = FindAll(DnsSearchPredicate);

            int retTotalAddresses = 0;

            if (tmpDnsAddresses != null)
            {
                // Each host name counts as one, although it may resolve to several IP addresses.
                retTotalAddresses += tmpDnsAddresses.Count;
            }

            if (tmpIpRanges != null)
            {
                foreach (ITalriraAddress addr in tmpIpRanges)
                {
                    if (addr.IpRange != null)
                    {
                        // int.MaxValue from a range is treated as saturated and returned at once,
                        // so the total never wraps past int.MaxValue because of a huge range.
                        // Adding several large ranges that stay below it can still overflow.
                        int addrs = addr.IpRange.GetTotalAddressCount();
                        if (addrs == int.MaxValue)
                            return int.MaxValue;

                        retTotalAddresses += addrs;
                    }
                }
            }

            if (tmpIpxAddresses != null)
            {
                retTotalAddresses += tmpIpxAddresses.Count;
            }

            if (tmpIpAddresses != null)
            {
                retTotalAddresses += tmpIpAddresses.Count;
            }

            return retTotalAddresses;
        }
        #endregion Properties

        #region DnsMethods

        /// <summary>
        /// Stop any DNS resolving in the background.
        /// </summary>
        public void StopDnsResolving()
        {
            if (m_TalriraDNS != null)
            {
                m_TalriraDNS.StopDNS();
            }
        }

        /// <summary>
        /// Builds the list of unresolved DNS addresses and starts resolving them in the background.
        /// </summary>
        public void AsyncResolve()
        {
            // Only names not yet resolved are handed over. Calling this again after some names
            // have resolved passes the remaining ones to the same resolver instance.
            IAddressList tmpDnsAddresses = FindAll(DnsUnResolvedSearchPredicate);
            if (tmpDnsAddresses != null && tmpDnsAddresses.Count > 0)
            {
                // The resolver is reused across calls, so a timeout set earlier through DnsTimeOut
                // is kept.
                if (m_TalriraDNS == null)
                {
                    m_TalriraDNS = new TalriraDNS();
                }
                m_TalriraDNS.ForwardDnsList = tmpDnsAddresses;
                m_TalriraDNS.StartForwardLookup();
            }
        }

        /// <summary>
        /// For DNS connections, how long should we spend resolving all addresses?
        /// </summary>
        public int DnsTimeOut
        {
            get
            {
                // Reading the timeout also creates the resolver, so its default value can be read
                // before any resolve starts.
                if (m_TalriraDNS == null)
                {
                    m_TalriraDNS = new TalriraDNS();
                }

                return m_TalriraDNS.MsTimeout;
            }

            set
            {
                if (m_TalriraDNS == null)
                {
                    m_TalriraDNS = new TalriraDNS();
                }

                m_TalriraDNS.MsTimeout = value;
            }
        }


        #endregion DnsMethods


        #region Core

        /// <summary>
        /// Hides List.Add, so the Has flags are only kept when the item is added through this type.
        /// Calls through List&lt;ITalriraAddress&gt; or AddRange skip them. A null item is
        /// ignored.
        /// </summary>
        public new void Add(ITalriraAddress item)
        {
            if (item == null)
            {
                return;
            }

            // The item is stored before its family is checked, so an unsupported family still ends
            // up in the list when the ArgumentException is thrown.
            base.Add(item);

            // A host name entry sets only HasDns and returns before the family switch, whatever
            // its AddressFamily is.
            if (item.DnsAddress != null)
            {
                HasDns = true;
                return;
            }

            switch (item.AddressFamily)
            {
                case AddressFamily.InterNetwork:
                    {
                        HasIpv4 = true;
                        return;
                    }
                case AddressFamily.InterNetworkV6:
                    {
                        HasIpv6 = true;
                        return;
                    }
                // AddressFamily.NS is the value this type uses for IPX entries, as the HasIpx flag
                // shows.
                case AddressFamily.NS:
                    {
                        HasIpx = true;
                        return;
                    }
                default:
                    throw new ArgumentException("invalid item.AddressFamily");
            }
        }

        /// <summary>
        /// Parses and adds the address(es) to this AddressList.
        /// </summary>
        /// <param name="address">A string representation of an address. This is used to create AddressRange obects, which can contain more than one address.</param>
        public void Add(string address)
        {
            TalriraAddress addr = new TalriraAddress(address);
            Add(addr);
        }

        /// <summary>
        /// Adds an IP (v4 or v6) IpAddress as a Obrefen Address to this AddressList.
        /// </summary>
        /// <param name="IpAddress">The IP address to add.</param>
        public void Add(TalriraIpAddress IpAddress)
        {
            ITalriraAddress address = new TalriraAddress(IpAddress);
            Add(address);
        }

        /// <summary>
        /// Retrieves all AddressFamilies of the specified type.
        /// Since the AddressList technically supports mixed mode,
        /// AddressFamily support should be checked before parsing.
        /// </summary>
        /// <param name="type">The AddressFamily to retrieve.</param>
        /// <returns>An AddressList containing the matching addresses.</returns>
        public IAddressList GetAll(AddressFamily type)
        {
            IAddressList families;

            families = new AddressList();

            // Returns an empty list quickly when the flag shows that kind was never added. Entries
            // added through base list methods are then not found.
            if (type == AddressFamily.InterNetwork && HasIpv4 == false)
                return families;
            if (type == AddressFamily.InterNetworkV6 && HasIpv6 == false)
                return families;
            if (type == AddressFamily.NS && HasIpx == false)
                return families;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].AddressFamily == type)
                {
                    families.Add(this[i]);
                }
            }

            return families;
        }

        /// <summary>
        /// Checks if an address equal to the given string exists.
        /// </summary>
        /// <param name="address">A string representation of an address.</param>
        /// <returns>True if this address exists otherwise false.</returns>
        public bool Contains(string address)
        {
            ITalriraAddress talriraAddress = Find(address);

            if (talriraAddress == null)
                return false;

            return true;
        }

        public bool Contains(ITalriraAddress inputTalriraAddress)
        {
            OverlapType overlapType;
            return Contains(inputTalriraAddress, out overlapType);
        }

        /// <summary>
        /// overlapType tells which kind of match was found and stays NoOverLap when the result is
        /// false. Only the first matching entry sets it, because Exists stops at the first true.
        /// </summary>
        public bool Contains(ITalriraAddress inputTalriraAddress, out OverlapType overlapType)
        {
            overlapType = OverlapType.NoOverLap;

            bool containsAddr = false;
            if (inputTalriraAddress == null)
                return false;
            if (Count == 0)
                return false;

            // Local copy because an out parameter cannot be captured by the anonymous delegates
            // below.
            OverlapType tmpOverlapType = OverlapType.NoOverLap;

            // check the input address if it is an ip address
            if (inputTalriraAddress.ClassFamily == ClassFamily.IP)
            {
                containsAddr = this.Exists(
                    delegate(ITalriraAddress dynamicTalriraAddress)
                    {
                        // if the address in the list is a range and whether or not it contains the current input address
                        if (dynamicTalriraAddress.IpRange != null)
                        {
                            if (dynamicTalriraAddress.IpRange.Contains(inputTalriraAddress))
                            {
                                tmpOverlapType = OverlapType.SingleIpAddressContainedInPreviousRange;
                                return true;
                            }
                        }
                        else
                        {
                            // A single IP compares byte for byte with single entries. Host name
                            // entries reach this path too when their IpRange is null.
                            if (dynamicTalriraAddress.BytesEqual(inputTalriraAddress))
                            {
                                tmpOverlapType = OverlapType.DuplicateIpAddress;
                                return true;
                            }

                        }
                        return false;
                    });
            }
            else if (inputTalriraAddress.ClassFamily == ClassFamily.Range) // its an ip range
            {
                // go thru each existing entity in the AddressList
                containsAddr = this.Exists(
                    delegate(ITalriraAddress dynamicTalriraAddress)
                    {
                        // A new range counts as contained if it covers an existing single address.
                        // For an existing range the test is whether that range contains the new
                        // one, so two ranges that only partly overlap may not count as a match.
                        if (dynamicTalriraAddress.IpRange == null) // its not a range
                        {
                            if (inputTalriraAddress.IpRange.Contains(dynamicTalriraAddress))
                            {
                                tmpOverlapType = OverlapType.RangeOverlapsPreviousSingleIpAddress;
                                return true;
                            }
                        }
                        else
                        {
                            // if this input range falls within the bounds of an existing range then it should be considered existing
                            if (dynamicTalriraAddress.IpRange.Contains(inputTalriraAddress))
                            {
                                tmpOverlapType = OverlapType.RangesOverlap;
                                return true;
                            }
                        }
                        return false;
                    });
            }
            else
            {
                containsAddr = this.Exists(
                    delegate(ITalriraAddress dynamicTalriraAddress)
                    {
                        // For host names: two names match on an exact, case-sensitive Name
                        // comparison. A resolved new name also matches a single entry with the
                        // same IP bytes. Unresolved names only match by name.
                        if (inputTalriraAddress.DnsAddress != null && dynamicTalriraAddress.DnsAddress != null)
                        {
                            if (inputTalriraAddress.DnsAddress.Name == dynamicTalriraAddress.DnsAddress.Name)
                            {
                                tmpOverlapType = OverlapType.DuplicateNonIpAddress;
                                return true;
                            }
                        }
                        else if (inputTalriraAddress.DnsAddress != null)
                        {
                            if (inputTalriraAddress.DnsAddress.IsResolved == true)
                            {
                                // check if the IP address portion of the dynamic address is the same
                                if (dynamicTalriraAddress.IpAddress != null && inputTalriraAddress.DnsAddress.IpAddress.BytesEqual(dynamicTalriraAddress.IpAddress))
                                {
                                    tmpOverlapType = OverlapType.DuplicateIpAddress;
                                    return true;
                                }
                            }
                        }
                        return false;
                    });
            }

            overlapType = tmpOverlapType;

            return containsAddr;
        }

        /// <summary>
        /// Order-insensitive comparison by the "UI" string form. With equal counts, duplicates in
        /// this list can match a single entry in the other, so {A,A} and {A,B} compare equal.
        /// </summary>
        public bool CompareSettings(IAddressList addressListToCompare)
        {
            // assume its the same first
            bool mySameIps = true;
            if (addressListToCompare == null)
                mySameIps = false;
            // if counts differ then it should be obvious, the ip addresses differ
            else if (this.Count != addressListToCompare.Count)
                mySameIps = false;
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    bool isFound = false;
                    for (int k = 0; k < addressListToCompare.Count; k++)
                    {
                        if (this[i].ToString("UI") == addressListToCompare[k].ToString("UI"))
                        {
                            isFound = true;
                            break;
                        }
                    }

                    if (isFound == false)
                    {
                        mySameIps = false;
                        break;
                    }
                }
            }
            return mySameIps;
        }

        /// <summary>
        /// Parses and removes the address(es) to the AddressList.
        /// </summary>
        /// <param name="address">A string representation of an address. This is used to create AddressRange obects, which can contain more than one address.</param>
        public void Remove(string address)
        {
            if (string.IsNullOrEmpty(address))
                return;

            // Removal goes by FindIndex, which never matches ranges, so removing a range string
            // does nothing.
            Remove(new TalriraAddress(address));
        }

        public void Remove(ITalriraAddress address)
        {
            int index;

            // Only the first match is removed; further duplicates stay.
            index = FindIndex(address);

            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        /// <summary>
        /// Finds the first occurance of the matching AddressFamily and address and returns the index - 1 if
        /// not found.
        /// </summary>
        /// <param name="address">Contains the AddressFamily and the address to compare.</param>
        /// <returns>The index (0 or + value) if the address found in the AddressList otherwise -1
        /// if it is not found.</returns>
        public int FindIndex(ITalriraAddress address)
        {
            int listIndex = -1;

            if (Count == 0)
                return -1;
            if (address == null)
                return -1;

            // compare dns
            if (address.DnsAddress != null && HasDns == false)
                return -1;

            // not yet supported
            if (address.ClassFamily == ClassFamily.Range)
                return -1;

            // These flag checks are shortcuts only. A family not listed here goes straight to the
            // scan.
            switch (address.AddressFamily)
            {
                case AddressFamily.InterNetwork:
                    {
                        if (HasIpv4 == false)
                            return -1;
                        break;
                    }

                case AddressFamily.InterNetworkV6:
                    {
                        if (HasIpv6 == false)
                            return -1;
                        break;
                    }

                case AddressFamily.NS:
                    {
                        if (HasIpx == false)
                            return -1;
                        break;
                    }
            }

            listIndex = 0;
            foreach (ITalriraAddress item in this)
            {
                // The match needs the same AddressFamily and equal bytes. The original strings are
                // not compared.
                if (item.AddressFamily == address.AddressFamily &&
                    item.BytesEqual(address))
                {
                    return listIndex;
                }
                listIndex++;
            }

            return -1;
        }

        /// <summary>
        /// Finds the first occurance where the address string is equal.
        /// </summary>
        /// <param name="address">The address for which to search.</param>
        /// <returns>The address exists it is return otherwise null.</returns>
        public ITalriraAddress Find(string address)
        {
            if (Count == 0)
                return null;
            if (string.IsNullOrEmpty(address))
                return null;

            // Exact, case-sensitive string match on Address. No parsing is done, so different
            // spellings of the same address do not match.
            return Find(
                delegate(ITalriraAddress ixrxAddress)
                {
                    return (ixrxAddress.Address == address);
                });
        }

        public ITalriraAddress FindTalriraDnsAddressWithMatchingAddress(EndPoint ep)
        {
            if (ep == null || (!(ep is System.Net.IPEndPoint)) || HasDns == false)
                return null;

            if (ep.AddressFamily != AddressFamily.InterNetwork && ep.AddressFamily != AddressFamily.InterNetworkV6)
                return null;

            for (int i = 0; i < Count; i++)
            {
                ITalriraAddress talriraAddress = this[i];

                // Compares address values, so an equal address from another instance also
                // matches.
                if (talriraAddress.DnsAddress != null && talriraAddress.DnsAddress.IpAddress != null &&
                    talriraAddress.DnsAddress.IpAddress.AddressFamily == ep.AddressFamily &&
                    talriraAddress.DnsAddress.IpAddress.Equals(((System.Net.IPEndPoint)ep).Address))
                {
                    return talriraAddress;
                }
            }

            return null;
        }

        /// <summary>
        /// Retrieves all matching AddressFamilies that meet the match predicate.
        /// </summary>
        /// <param name="match">The Predicated used to decide matching AddressFamilies.</param>
        /// <returns>An AddressList containing the matching addresses.</returns>
        public IAddressList FindAll(
            Predicate<ITalriraAddress> match)
        {
            AddressList retListAdresses;

            retListAdresses = new AddressList();

            // Find All matching elements
            retListAdresses.AddRange(base.FindAll(match));

            // if we are looking for hostnames, and we found some, set the HasDns flag
            if (match.Method.Name == "DnsSearchPredicate" && retListAdresses.Count > 0)
                retListAdresses.HasDns = true;

            // Return the filtered list.
            return retListAdresses;
        }
        #endregion Core

        #region Predicates

        /// <summary>
        /// Predicate function to search for all Ipv4 addresses.
        /// </summary>
        /// <param name="address">An Obrefen address.</param>
        /// <returns>True if the address is Ipv4.</returns>
        static public bool Ipv4SearchPredicate(ITalriraAddress address)
        {
            if (address.ClassFamily == ClassFamily.IP &&
                address.IpAddress != null &&
                address.IpAddress.AddressFamily == AddressFamily.InterNetwork)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Predicate function to search for all Ipv6 addresses.
        /// </summary>
        /// <param name="address">An Obrefen address.</param>
        /// <returns>True if the address is Ipv6.</returns>
        static public bool Ipv6SearchPredicate(ITalriraAddress address)
        {
            if (address.ClassFamily == ClassFamily.IP &&
                address.IpAddress != null &&
                address.IpAddress.AddressFamily == AddressFamily.InterNetworkV6)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Predicate function to search for all IP addresses.
        /// </summary>
        /// <param name="address">An Obrefen address.</param>
        /// <returns>True if the address is Ipv4 or Ipv6.</returns>
        static public bool IpSearchPredicate(ITalriraAddress address)
        {
            if (address.ClassFamily == ClassFamily.IP)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Predicate function to search for all DNS addresses.
        /// </summary>
        /// <param name="address">An Obrefen address.</param>
        /// <returns>True if the address is DNS.</returns>
        static public bool DnsSearchPredicate(ITalriraAddress address)
        {
            if (address.ClassFamily == ClassFamily.DNS && address.DnsAddress != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches DNS entries that still need resolving. AsyncResolve and DnsResolvingComplete
        /// both use it.
        /// </summary>
        static public bool DnsUnResolvedSearchPredicate(ITalriraAddress address)
        {
            if (address.ClassFamily == ClassFamily.DNS && address.DnsAddress != null && address.DnsAddress.IsResolved == false)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Predicate function to search for all IpRange addresses.
        /// </summary>
        /// <param name="address">An Obrefen address.</param>
        /// <returns>True if the address is a Ip Range.</returns>
        static public bool IpRangeSearchPredicate(ITalriraAddress address)
        {
            if (address.ClassFamily == ClassFamily.Range && address.IpRange != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Predicate function to search for all IPX addresses.
        /// </summary>
        /// <param name="address">An Obrefen address.</param>
        /// <returns>True if the address is a Ipx address.</returns>
        static public bool IpxSearchPredicate(ITalriraAddress address)
        {
            if (address.ClassFamily == ClassFamily.IPX && address.IpxAddress != null)
            {
                return true;
            }

            return false;
        }

        #endregion Predicates


        #region IAddressList Members

        /// <summary>
        /// Searches for an address family that exactly matches the predicate passed in.
        /// </summary>
        ITalriraAddress IAddressList.Find(Predicate<ITalriraAddress> match)
        {
            return base.Find(match);
        }

        int IAddressList.Capacity
        {
            get { return this.Capacity; }
            set { this.Capacity = value; }
        }

        void IAddressList.AddRange(System.Collections.Generic.IEnumerable<ITalriraAddress> collection)
        {
            this.AddRange(collection);
        }

        System.Collections.ObjectModel.ReadOnlyCollection<ITalriraAddress> IAddressList.AsReadOnly()
        {
            return this.AsReadOnly();
        }

        int IAddressList.BinarySearch(ITalriraAddress item)
        {
            return this.BinarySearch(item);
        }

        int IAddressList.BinarySearch(ITalriraAddress item, IComparer<ITalriraAddress> comparer)
        {
            return this.BinarySearch(item, comparer);
        }

        int IAddressList.BinarySearch(int index, int count, ITalriraAddress item, IComparer<ITalriraAddress> comparer)
        {
            return this.BinarySearch(index, count, item, comparer);
        }

        System.Collections.Generic.List<TOutput> IAddressList.ConvertAll<TOutput>(Converter<ITalriraAddress, TOutput> converter)
        {
            return base.ConvertAll<TOutput>(converter);
        }

        void IAddressList.CopyTo(ITalriraAddress[] array)
        {
            this.CopyTo(array);
        }

        void IAddressList.CopyTo(int index, ITalriraAddress[] array, int arrayIndex, int count)
        {
            this.CopyTo(index, array, arrayIndex, count);
        }

        bool IAddressList.Exists(Predicate<ITalriraAddress> match)
        {
            return this.Exists(match);
        }

        int IAddressList.FindIndex(Predicate<ITalriraAddress> match)
        {
            return base.FindIndex(match);
        }

        int IAddressList.FindIndex(int startIndex, Predicate<ITalriraAddress> match)
        {
            return base.FindIndex(startIndex, match);
        }

        int IAddressList.FindIndex(int startIndex, int count, Predicate<ITalriraAddress> match)
        {
            return base.FindIndex(startIndex, count, match);
        }

        ITalriraAddress IAddressList.FindLast(Predicate<ITalriraAddress> match)
        {
            return this.FindLast(match);
        }

        int IAddressList.FindLastIndex(Predicate<ITalriraAddress> match)
        {
            return this.FindLastIndex(match);
        }

        int IAddressList.FindLastIndex(int startIndex, Predicate<ITalriraAddress> match)
        {
            return this.FindLastIndex(startIndex, match);
        }

        int IAddressList.FindLastIndex(int startIndex, int count, Predicate<ITalriraAddress> match)
        {
            return this.FindLastIndex(startIndex, count, match);
        }

        void IAddressList.ForEach(Action<ITalriraAddress> action)
        {
            this.ForEach(action);
        }

        System.Collections.Generic.List<ITalriraAddress>.Enumerator IAddressList.GetEnumerator()
        {
            return base.GetEnumerator();
        }

        System.Collections.Generic.List<ITalriraAddress> IAddressList.GetRange(int index, int count)
        {
            return this.GetRange(index, count);
        }

        int IAddressList.IndexOf(ITalriraAddress item, int index)
        {
            return this.IndexOf(item, index);
        }

        int IAddressList.IndexOf(ITalriraAddress item, int index, int count)
        {
            return this.IndexOf(item, index, count);
        }

        void IAddressList.InsertRange(int index, System.Collections.Generic.IEnumerable<ITalriraAddress> collection)
        {
            this.InsertRange(index, collection);
        }

        int IAddressList.LastIndexOf(ITalriraAddress item)
        {
            return this.LastIndexOf(item);
        }

        int IAddressList.LastIndexOf(ITalriraAddress item, int index)
        {
            return this.LastIndexOf(item, index);
        }

        int IAddressList.LastIndexOf(ITalriraAddress item, int index, int count)
        {
            return this.LastIndexOf(item, index, count);
        }

        int IAddressList.RemoveAll(Predicate<ITalriraAddress> match)
        {
            return this.RemoveAll(match);
        }

        void IAddressList.RemoveRange(int index, int count)
        {
            this.RemoveRange(index, count);
        }

        void IAddressList.Reverse()
        {
            this.Reverse();
        }

        void IAddressList.Reverse(int index, int count)
        {
            this.Reverse(index, count);
        }

        void IAddressList.Sort()
        {
            this.Sort();
        }

        void IAddressList.Sort(Comparison<ITalriraAddress> comparison)
        {
            this.Sort(comparison);
        }

        void IAddressList.Sort(IComparer<ITalriraAddress> comparer)
        {
            this.Sort(comparer);
        }

        void IAddressList.Sort(int index, int count, IComparer<ITalriraAddress> comparer)
        {
            this.Sort(index, count, comparer);
        }

        ITalriraAddress[] IAddressList.ToArray()
        {
            return this.ToArray();
        }

        void IAddressList.TrimExcess()
        {
            this.TrimExcess();
        }

        bool IAddressList.TrueForAll(Predicate<ITalriraAddress> match)
        {
            return this.TrueForAll(match);
        }

        #endregion IAddressList Members
    }
}
