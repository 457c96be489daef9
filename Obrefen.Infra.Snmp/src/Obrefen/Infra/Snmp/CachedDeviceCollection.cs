namespace Obrefen.Infra.Snmp
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Cached of each device and its status.
    /// </summary>
    public class CachedDeviceCollection
    {
        /// <summary>
        /// Maximum number of cache entries.
        /// </summary>
        public const int MaxEntries = 2000;

        /// <summary>
        /// Maximum bytes of the data.
        /// </summary>
        public const int MaxBytes = 10 * 1024 * 1024;

        /// <summary>
        /// Local class of CachedDeviceCollection.
        /// </summary>
        [Serializable]
        private class CachedOidCollection
        {
            /// <summary>
            /// Gets or sets the hit count.
            /// </summary>
            /// <value>Hit count.</value>
            public int HitCount { get; set; }

            /// <summary>
            /// Gets the OidCollection.
            /// </summary>
            /// <value>Oid collection.</value>
            public IOidCollection OidCollection
            {
                get { return _oidCollection; }
            }

            private IOidCollection _oidCollection;

            /// <summary>
            /// Initializes a new instance of the <see cref="CachedOidCollection"/> class.
            /// </summary>
            /// <param name="oidCol">OidCollection.</param>
            public CachedOidCollection(IOidCollection oidCol)
            {
                _oidCollection = oidCol;
            }
        }

        /// <summary>
        /// Store the cached device data.
        /// </summary>
        private Dictionary<string, CachedOidCollection> _deviceCollection = new Dictionary<string, CachedOidCollection>();

        /// <summary>
        /// Adds the response values.
        /// </summary>
        /// <param name="address">The device responded address.</param>
        /// <param name="RequestType">Request Type for the adding op.</param>
        /// <param name="inputCollection">The request OidCollection.</param>
        /// <param name="responseCollection">The response OidCollection.</param>
        public void AddResponseValues(string address, PDUTYPE RequestType, IOidCollection inputCollection, IOidCollection responseCollection)
        {
            // The cache key is the address for Get, the address plus "GN" for GetNext, and for
            // Bulk the address plus "B" and the first request OID. So the same device can have
            // several entries.
            string completeAddress = address;
            if (RequestType == PDUTYPE.SnmpGetNext)
            {
                completeAddress += "GN";
            }
            else if (RequestType == PDUTYPE.SnmpBulk)
            {
                // Bulk needs at least one OID in the input collection, otherwise get_Key(0) fails.
                string reqOid = inputCollection.get_Key(0);
                completeAddress += "B" + reqOid;
            }

            // PruneCache always returns true, so the cache update below always runs after any
            // pruning.
            if (PruneCache())
            {
                if (_deviceCollection.ContainsKey(completeAddress))
                {
                    // Skips the merge when the same collection object is already stored, so it is
                    // not combined with itself.
                    if (_deviceCollection[completeAddress].OidCollection != responseCollection)
                    {
                        _deviceCollection[completeAddress].OidCollection.Combine(responseCollection);
                    }
                }
                else
                {
                    _deviceCollection.Add(completeAddress, new CachedOidCollection(responseCollection));
                }

                CachedOidCollection cacheObj = _deviceCollection[completeAddress];
                // Sticky flag: it is set if the input already had it or this request was a Bulk,
                // and it is overwritten on every call.
                cacheObj.OidCollection.DidDeviceEverRespondedToGetBulk = inputCollection.DidDeviceEverRespondedToGetBulk ||
                                                         RequestType == PDUTYPE.SnmpBulk;
                // Once these flags are set they stay set for this entry.
                cacheObj.OidCollection.DidBulkFail |= inputCollection.DidBulkFail;
                cacheObj.OidCollection.HasGetBulkOperationEverTried |= inputCollection.HasGetBulkOperationEverTried;

                if (RequestType == PDUTYPE.SnmpGetNext)
                {
                    // Pairs each new GetNext response OID with the input OID that shares its
                    // prefix. The scan moves forward only, so responses are expected to come in
                    // the same order as the inputs.
                    int inputStartIndex = 0;
                    for (int i = 0; i < responseCollection.Count; i++)
                    {
                        string resOid = responseCollection.get_Key(i);
                        if (!cacheObj.OidCollection.GetNextResponseOids.ContainsValue(resOid))
                        {
                            string inputOid = string.Empty;
                            string prefix = resOid.Substring(0, resOid.LastIndexOf(Char.Parse(".")));
                            int scanStart = inputStartIndex;
                            for (; inputStartIndex < inputCollection.Count; inputStartIndex++)
                            {
                                string possibleMatch = inputCollection.get_Key(inputStartIndex);
                                if (possibleMatch.StartsWith(prefix))
                                {
                                    inputOid = possibleMatch;
                                    break;
                                }
                            }

                            if (inputOid.Length > 0)
                            {
                                if (!cacheObj.OidCollection.GetNextResponseOids.ContainsKey(inputOid))
                                {
                                    cacheObj.OidCollection.GetNextResponseOids.Add(inputOid, resOid);
                                }

                                // Moves past the matched input so the next response cannot pair
                                // with it again.
                                inputStartIndex++;
                            }
                            else
                            {
                                inputStartIndex = scanStart;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prunes the cache.
        /// </summary>
        /// <returns>The returns bool.</returns>
        private bool PruneCache()
        {
            int generation = 0;
            // Prunes batches of 20 until the count is at most MaxEntries. The number of rounds is
            // limited to the starting count, so the loop always ends. When a batch falls short,
            // the next batch also removes entries hit one more time.
            for (int maxCount = this._deviceCollection.Count; this._deviceCollection.Count > MaxEntries && maxCount > 0; maxCount--)
            {
                // Prune excess entries.
                if (!PruneItems(20, generation))     //// The no of items
                {
                    generation++;
                }
            }

            return true;
        }

        /// <summary>
        /// Prunes the cache.
        /// </summary>
        /// <param name="numToRemove">num To Remove.</param>
        /// <param name="generation">generation.</param>
        /// <returns>The returns bool.</returns>
        private bool PruneItems(int numToRemove, int generation)
        {
            Dictionary<string, CachedOidCollection>.KeyCollection keys = this._deviceCollection.Keys;
            // The keys are copied first because the dictionary cannot be changed while its key
            // collection is being enumerated.
            string[] keyArray = new string[keys.Count];
            keys.CopyTo(keyArray, 0);
            foreach (string key in keyArray)
            {
                // Entries hit no more than generation times are removed, in dictionary order,
                // until numToRemove reaches zero.
                if (this._deviceCollection[key].HitCount <= generation)
                {
                    this._deviceCollection.Remove(key);
                    numToRemove--;
                    if (numToRemove == 0)
                    {
                        break;
                    }
                }
            }

            // True only when the full batch was removed.
            return numToRemove == 0;
        }

        /// <summary>
        /// clears the cache.
        /// </summary>
        public void Clear()
        {
            this._deviceCollection.Clear();
        }

        /// <summary>
        /// gets the cache Values.
        /// </summary>
        /// <param name="address">the device address.</param>
        /// <param name="RequestType">the requesttype.</param>
        /// <param name="oidString">the oid String.</param>
        /// <returns>The returns IOidCollection.</returns>
        public IOidCollection GetValues(string address, PDUTYPE RequestType, string oidString)
        {
            CachedOidCollection cachedObj = GetValuesInternal(address, RequestType, oidString);

            // return Caches for requested Type
            if (cachedObj == null)
                return null;
            else
            {
                // Only GetValues counts hits; GetBestMatch and GetAllMatches leave HitCount
                // unchanged, so their reads do not protect entries from pruning.
                cachedObj.HitCount++;
                return cachedObj.OidCollection;
            }
        }

        /// <summary>
        /// gets the cache Values.
        /// </summary>
        /// <param name="address">the device address.</param>
        /// <param name="RequestType">the requesttype.</param>
        /// <param name="oidString">the oid String.</param>
        /// <returns>The returns IOidCollection.</returns>
        private CachedOidCollection GetValuesInternal(string address, PDUTYPE RequestType, string oidString)
        {
            string completeAddress = address;
            if (RequestType == PDUTYPE.SnmpGetNext)
            {
                completeAddress += "GN";
            }
            else if (RequestType == PDUTYPE.SnmpBulk)
            {
                completeAddress += "B" + oidString;
            }

            if (this._deviceCollection.ContainsKey(completeAddress))
            {
                return this._deviceCollection[completeAddress];
            }

            return null;
        }

        /// <summary>
        /// gets the Best Values.
        /// </summary>
        /// <param name="address">the device address.</param>
        /// <param name="RequestType">the requesttype.</param>
        /// <param name="oidString">the oid String.</param>
        /// <returns>The returns IOidCollection.</returns>
        public IOidCollection GetBestMatch(string address, PDUTYPE RequestType, string oidString)
        {
            CachedOidCollection cachedObj = null;

            // Looks for a Bulk entry first, then GetNext, then a plain Get; RequestType is not
            // used.
            if (this.GetValuesInternal(address, PDUTYPE.SnmpBulk, oidString) != null)
            {
                cachedObj = this.GetValuesInternal(address, PDUTYPE.SnmpBulk, oidString);
            }
            else if (this.GetValuesInternal(address, PDUTYPE.SnmpGetNext, oidString) != null)
            {
                cachedObj = this.GetValuesInternal(address, PDUTYPE.SnmpGetNext, oidString);
            }
            else
            {
                cachedObj = this.GetValuesInternal(address, PDUTYPE.SnmpGet, oidString);
            }

            return cachedObj == null ? null : cachedObj.OidCollection;
        }

        /// <summary>
        /// gets the all Values.
        /// </summary>
        /// <param name="address">the device address.</param>
        /// <returns>The returns List<IOidCollection>.</returns>
        public List<IOidCollection> GetAllMatches(string address)
        {
            List<IOidCollection> res = new List<IOidCollection>();

            foreach (KeyValuePair<string, CachedOidCollection> i in this._deviceCollection)
            {
                // Matches the Get, GetNext and Bulk entries of this address only.
                if (i.Key == address || i.Key == address + "GN" || i.Key.StartsWith(address + "B"))
                {
                    res.Add(i.Value.OidCollection);
                }
            }

            return res;
        }

        /// <summary>
        /// update the cache Values.
        /// </summary>
        /// <param name="address">the device address.</param>
        /// <param name="DidDeviceEverRespondedToGetBulk">Did Device Ever Responded To GetBulk.</param>
        /// <return>returns the void</return>
        public void UpdateDidDeviceEverRespondedToGetBulk(string address, bool DidDeviceEverRespondedToGetBulk)
        {
            GetAllMatches(address).ForEach(oidCol =>
            {
                oidCol.DidDeviceEverRespondedToGetBulk = DidDeviceEverRespondedToGetBulk;
                // Setting the flag to false also marks bulk as failed on every matching entry.
                oidCol.DidBulkFail = !DidDeviceEverRespondedToGetBulk;
            });
        }

        /// <summary>
        /// Did Device Ever Responded To GetBulk.
        /// </summary>
        /// <param name="address">the device address.</param>
        /// <returns>The returns bool.</returns>
        public bool DidDeviceEverRespondedToGetBulk(string address)
        {
            List<IOidCollection> matches = GetAllMatches(address);
            bool retVal = false;
            matches.ForEach(oidCol =>
            {
                if (oidCol.DidDeviceEverRespondedToGetBulk)
                {
                    retVal = true;
                }
            });
            return retVal;
        }

        /// <summary>
        /// HasGetBulkOperationEverTried .
        /// </summary>
        /// <param name="address">the device address.</param>
        /// <returns>The returns bool.</returns>
        public bool HasGetBulkOperationEverTried(string address)
        {
            List<IOidCollection> matches = GetAllMatches(address);
            bool retVal = false;
            matches.ForEach(oidCol =>
            {
                if (oidCol.HasGetBulkOperationEverTried)
                {
                    retVal = true;
                }
            });
            return retVal;
        }

        /// <summary>
        /// Did GetBulk ever fail.
        /// </summary>
        /// <param name="address">the device address.</param>
        /// <returns>The returns bool.</returns>
        public bool DidBulkFail(string address)
        {
            List<IOidCollection> matches = GetAllMatches(address);
            bool retVal = false;
            matches.ForEach(oidCol =>
            {
                if (oidCol.DidBulkFail)
                {
                    retVal = true;
                }
            });
            return retVal;
        }
    }
}
