using System;
using System.Collections;
using System.Globalization;  //require for NumberStyle enumeration
using System.Text;
using System.IO;

namespace Obrefen.Infra.Snmp
{
    using System.Collections.Generic;
    using System.Net;
    using System.Linq;

    using MimeZo.SecurityProvider;
    /// <summary>
    /// Holds varbinds keyed by trimmed OID string with _OidValue values, plus the state of one
    /// request and reply. Every member that touches the list locks the SortedList itself, so
    /// outside code that enumerates UnderLineCollection must lock it too.
    /// </summary>
    public class OidCollection : IOidCollection
    {
        #region Private Data members

        private SNMPVERSION m_SnmpVersion;
        private string m_CommunityString;
        // Added as part of NVRAM changes
        private string m_SetCommunityString;

        private int m_SequenceNumber;
        /// <summary>
        /// The error status slot doubles as non-repeaters in a get-bulk request. Decoding a reply
        /// overwrites it with the device's error status.
        /// </summary>
        private int m_SnmpErrStatOrNonRep;
        /// <summary>
        /// The error index slot doubles as max-repetitions in a get-bulk request. Decoding a reply
        /// overwrites it with the device's error index.
        /// </summary>
        private int m_SnmpErrIndexOrMaxRep;

        private PDUTYPE m_PduType = PDUTYPE.SnmpGetNext;
        private int m_TriedCount;
        private OPERATION_STATUS m_DeviceOpStatus = OPERATION_STATUS.OperationInitiated;

        private Dictionary<string, string> m_getNextResponseOids = new Dictionary<string, string>(); // Key is requested OID and Value is returned OID.

        private bool m_IsGetBulkSupported;
        private bool m_HasGetBulkOperationEverTried;

        private SnmpV3 m_V3Obj;
        private SortedList m_VBL;//Should be SortedList of _OidValue

        private byte[] m_receivedBytes;

        OidSorting m_sort;

        /// <summary>
        /// 53 is only the starting capacity; the list grows as needed.
        /// </summary>
        private OidCollection(IComparer comparer)
        {
            m_sort = OidCollection.OidSorting.Lexigraphical;
            m_VBL = new SortedList(comparer, 53);
        }

        //Default OidSorting.NoSort
        private OidCollection()
        {
            // Without a comparer, keys sort by plain string order, so "1.3.6.1.10" comes before
            // "1.3.6.1.2". m_sort stays at its default, NoSort.
            m_VBL = new SortedList(53);
        }

        public static IOidCollection OidCollectionFactory()
        {
            return OidCollectionFactory(OidSorting.NoSort);
        }

        public static IOidCollection OidCollectionFactory(OidSorting sort)
        {
            if (sort == OidSorting.Lexigraphical)
            {
                IComparer comparer = new LexigraphicalComparer();
                return new OidCollection(comparer);
            }
            return new OidCollection();
        }

        public OidSorting Sort
        {
            get
            {
                return (this.m_sort);
            }
        }

        #endregion

        #region Public Properties And Methods

        public Dictionary<string, string> GetNextResponseOids
        {
            get
            {
                return m_getNextResponseOids;
            }
            set
            {
                m_getNextResponseOids = value;
            }
        }

        /// <summary>
        /// Copies settings, counters and every entry, each value through _OidValue.CopyTo. The copy
        /// starts with a new empty GetNextResponseOids, and its bulk-retry and bulk-failed flags
        /// are false.
        /// </summary>
        public static IOidCollection DoDeepCopy(IOidCollection oidColl)
        {
            IOidCollection retOid = OidCollection.OidCollectionFactory(oidColl.Sort);
            retOid.SnmpVersion = oidColl.SnmpVersion;
            retOid.CommunityName = oidColl.CommunityName;
            retOid.SetCommunityName = oidColl.SetCommunityName;
            retOid.RequestType = oidColl.RequestType;
            retOid.SequenceNumber = oidColl.SequenceNumber;
            retOid.SnmpErrorStatOrNonRepeaters = oidColl.SnmpErrorStatOrNonRepeaters;
            retOid.SnmpErrorIndexOrMaxRepetitions = oidColl.SnmpErrorIndexOrMaxRepetitions;
            retOid.TotalRetriesByDevice = oidColl.TotalRetriesByDevice;
            retOid.OperationStatus = oidColl.OperationStatus;
            retOid.DidDeviceEverRespondedToGetBulk = oidColl.DidDeviceEverRespondedToGetBulk;
            retOid.HasGetBulkOperationEverTried = oidColl.HasGetBulkOperationEverTried;
            retOid.ReceivedBytes = oidColl.ReceivedBytes;

            if (oidColl.SnmpV3Settings != null)
            {
                retOid.SnmpV3Settings = new SnmpV3(oidColl.SnmpV3Settings);
            }

            // The source is locked so entries cannot be added or removed while it is enumerated.
            // Add skips keys already present in the new list.
            lock (oidColl.UnderLineCollection)
            {
                IDictionaryEnumerator dict = oidColl.UnderLineCollection.GetEnumerator();

                while (dict.MoveNext())
                {
                    retOid.UnderLineCollection.Add(dict.Key.ToString(), _OidValue.CopyTo((_OidValue)dict.Value));
                }
            }

            return retOid;
        }

        public Byte[] ReceivedBytes
        {
            get
            {
                return m_receivedBytes;
            }
            set
            {
                m_receivedBytes = value;
            }
        }

        public int SnmpErrorStatOrNonRepeaters
        {
            get
            {
                return m_SnmpErrStatOrNonRep;
            }
            set
            {
                m_SnmpErrStatOrNonRep = value;
            }
        }

        public int SnmpErrorIndexOrMaxRepetitions
        {
            get
            {
                return m_SnmpErrIndexOrMaxRep;
            }
            set
            {
                m_SnmpErrIndexOrMaxRep = value;
            }
        }


        /// <summary>
        /// A null value is ignored and the old name is kept; any other value is trimmed. Init is
        /// the way to reset it to null.
        /// </summary>
        public string CommunityName
        {
            get
            {
                return m_CommunityString;
            }
            set
            {
                if (value != null)
                {
                    m_CommunityString = value.Trim();
                }
            }
        }

        public string SetCommunityName
        {
            get
            {
                return m_SetCommunityString;
            }
            set
            {
                if (value != null)
                {
                    m_SetCommunityString = value.Trim();
                }
            }
        }

        public SnmpV3 SnmpV3Settings
        {
            get
            {
                return m_V3Obj;
            }
            set
            {
                m_V3Obj = value;
            }
        }

        public PDUTYPE RequestType
        {
            get
            {
                return m_PduType;
            }
            set
            {
                m_PduType = value;
            }
        }

        public SNMPVERSION SnmpVersion
        {
            get
            {
                return m_SnmpVersion;
            }
            set
            {
                m_SnmpVersion = value;
            }
        }

        public int TotalRetriesByDevice
        {
            get
            {
                return m_TriedCount;
            }
            set
            {
                m_TriedCount = value;
            }
        }

        public OPERATION_STATUS OperationStatus
        {
            get
            {
                return m_DeviceOpStatus;
            }
            set
            {
                m_DeviceOpStatus = value;
            }
        }

        public bool DidDeviceEverRespondedToGetBulk
        {
            get
            {
                return m_IsGetBulkSupported;
            }
            set
            {
                m_IsGetBulkSupported = value;
            }
        }

        public bool HasGetBulkOperationEverTried
        {
            get
            {
                return m_HasGetBulkOperationEverTried;
            }
            set
            {
                m_HasGetBulkOperationEverTried = value;
            }
        }

        bool _bulkFailedButRetrying;

        public bool BulkFailedButRetrying
        {
            get { return _bulkFailedButRetrying; }
            set { _bulkFailedButRetrying = value; }
        }

        bool _didBulkFail;

        public bool DidBulkFail
        {
            get { return _didBulkFail; }
            set { _didBulkFail = value; }
        }

        /*string will contain double quoted Oid*/
        public string get_Key(int index)
        {
            string key;
            lock (m_VBL)
            {
                if (m_VBL.Count > 0)
                {
                    key = (string)m_VBL.GetKey(index);
                }
                else
                {
                    return null;
                }
            }
            return key;
        }

        /// <summary>
        /// Overwrites any value already stored under the trimmed key, unlike Add, which keeps the
        /// first value.
        /// </summary>
        public void PutItem(string index, int valType, Object val)
        {
            _OidValue oidVal = new _OidValue();
            oidVal.SetValue((SNMPVALUE)valType, val);

            lock (m_VBL)
            {
                m_VBL[index.Trim()] = oidVal;
            }
        }

        public bool HasItem(string index)
        {
            bool retVal = false;
            lock (m_VBL)
            {
                retVal = m_VBL.ContainsKey(index.Trim());
            }
            return retVal;
        }

        /// <summary>
        /// A string index looks up the trimmed key; any other index is converted to a sorted
        /// position. For an octet string, valueType 5 asks for hex text, so bytes {0x41,0x42} give
        /// "41-42", and 8 asks for the raw bytes; valueType is then left unchanged. Otherwise
        /// valueType is set to the stored type. A missing key returns null with valueType 0.
        /// </summary>
        public Object GetItem(Object index, ref int valueType)
        {
            Object val = null;
            _OidValue sVal = null;

            lock (m_VBL)
            {
                // Only System.String takes the key path; every other type must convert to an int
                // position.
                if (index.GetType().Name == "String")
                {
                    sVal = (_OidValue)m_VBL[((string)index).Trim()];
                }
                else
                {
                    int cnt = Convert.ToInt32(index);
                    sVal = (_OidValue)m_VBL.GetByIndex(cnt);
                }
            }

            if (sVal != null)
            {
                if (SNMPVALUE.OctateString == sVal.valueType && 5 == valueType) //Convert Octet String into Hex String if required
                {
                    if (sVal.BytesData != null && sVal.BytesData.Length >= 0)
                    {
                        val = BitConverter.ToString(sVal.BytesData);
                    }
                }
                else if (SNMPVALUE.OctateString == sVal.valueType && 8 == valueType)
                {
                    val = sVal.BytesData;
                }
                else
                {
                    valueType = (int)sVal.valueType;
                    val = sVal.Value;
                }
            }
            else
            {
                valueType = 0;
            }

            return val;
        }

        /// <summary>
        /// A null or empty name is ignored. An existing key keeps its old value. A failure while
        /// storing the value is rethrown as SnmpCollException.
        /// </summary>
        public void Add(string oidName, int valueType, Object val)
        {
            //null check computer
            if (!String.IsNullOrEmpty(oidName))
            {
                try
                {
                    _OidValue oidval = new _OidValue();
                    oidval.SetValue((SNMPVALUE)valueType, val);
                    lock (m_VBL)
                    {
                        if (!m_VBL.ContainsKey(oidName.Trim()))
                        {
                            m_VBL.Add(oidName.Trim(), oidval);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new SnmpCollException("adding oid: " + oidName + ":  " + ex.ToString(), ex);
                }
            }
        }

        /// <summary>
        /// Entries with the same key are overwritten, and the incoming _OidValue objects are stored
        /// by reference, not copied. The reference check skips merging a list into itself, since
        /// writing to a SortedList while enumerating it throws.
        /// </summary>
        public void Combine(IOidCollection newCollection)
        {
            if ((object)m_VBL != (object)newCollection.UnderLineCollection)
            {
                lock (newCollection.UnderLineCollection)
                {
                    foreach (DictionaryEntry dict in newCollection.UnderLineCollection)
                    {
                        lock (m_VBL)
                        {
                            m_VBL[dict.Key.ToString()] = (_OidValue)dict.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A string removes by trimmed key, and a missing key is a no-op. Any other index removes
        /// by sorted position and throws when out of range.
        /// </summary>
        public void Remove(Object index)
        {
            lock (m_VBL)
            {
                if (index.GetType().Name == "String")
                {
                    m_VBL.Remove(((string)index).Trim());
                }
                else
                {
                    int key = Convert.ToInt32(index);
                    m_VBL.RemoveAt(key);
                }
            }
        }

        public void Clear()
        {
            lock (m_VBL)
            {
                m_VBL.Clear();
            }
        }

        /// <summary>
        /// Resets the entries and request state. The V3 settings, GetNextResponseOids,
        /// ReceivedBytes and the sort order are kept.
        /// </summary>
        public void Init()
        {
            this.Clear();
            this.m_IsGetBulkSupported = false;
            this.m_HasGetBulkOperationEverTried = false;
            this.m_SnmpVersion = SNMPVERSION.snmpV1;
            this.m_CommunityString = null;
            this.m_SetCommunityString = null;
            this.m_PduType = PDUTYPE.SnmpGetNext;
            this.m_SequenceNumber = 0;
            this.m_SnmpErrStatOrNonRep = 0;
            this.m_SnmpErrIndexOrMaxRep = 0;
            this.m_TriedCount = 0;
            this.m_DeviceOpStatus = OPERATION_STATUS.OperationInitiated;
            this._bulkFailedButRetrying = false;
            this._didBulkFail = false;
        }

        public Int32 Count
        {
            get
            {
                lock (m_VBL)
                {
                    return m_VBL.Count;
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; lock it while enumerating, as DoDeepCopy and Combine
        /// do.
        /// </summary>
        public SortedList UnderLineCollection
        {
            get
            {
                return m_VBL;
            }
        }
        #endregion

        #region Private Methods

        private X690.Universal BuildSnmpPDU(PDUTYPE pduType)
        {
            X690.Universal reqId = null;
            X690.Universal val = null;
            // With SequenceNumber 0, a new random id is made on each encode and is not stored
            // back, so two encodes send different ids. A decoded reply sets SequenceNumber, and
            // later encodes then reuse that id.
            if (m_SequenceNumber == 0)
            {
                // generate a new positive random number.
                reqId =
                    new X690.Universal(new SecureRandomNumberGenerator().Next(10000));
            }
            else
            {
                reqId = new X690.Universal(m_SequenceNumber);
            }

            X690.Universal errStat = new X690.Universal(m_SnmpErrStatOrNonRep);
            X690.Universal errIndex = new X690.Universal(SnmpErrorIndexOrMaxRepetitions);

            X690.Universal[] oidVal = null;
            PDUTYPE pduTypeToEncode;

            // Table and bulk reads send only the first OID in sort order. A v1 table read goes out
            // as GetNext.
            if (m_PduType == PDUTYPE.snmpGetTableV1 || m_PduType == PDUTYPE.SnmpBulk)
            {
                //no need to initialize 1 index tab
                //encode only one oid for get-major/get-bulk
                oidVal = new X690.Universal[1];
                if (m_PduType == PDUTYPE.snmpGetTableV1)
                {
                    pduTypeToEncode = PDUTYPE.SnmpGetNext;
                }
                else
                {
                    pduTypeToEncode = PDUTYPE.SnmpBulk;
                }
            }
            else
            {
                oidVal = new X690.Universal[this.m_VBL.Count];
                pduTypeToEncode = m_PduType;
            }


            int encodeCnt = 0;
            // in case of SNMPv3 setrequest , ContextEngineId to blank needs to be sent as NULL
            bool isContextEngineIdEmpty = false;
            // For a V3 set with no ContextEngineId, every varbind goes out with a NULL value
            // instead of its stored value.
            if (m_V3Obj != null)
            {
                if (pduTypeToEncode == PDUTYPE.SnmpSet)
                {
                    if (m_V3Obj.ContextEngineId == null || m_V3Obj.ContextEngineId.Length == 0)
                    {
                        isContextEngineIdEmpty = true;
                    }
                }
            }

            //Need to lock enumeration with a lock because elements can be removed between enumeration
            lock (m_VBL)
            {
                // The array was sized before the lock. The encodeCnt bound stops a table or bulk
                // read after one entry.
                for (IDictionaryEnumerator dictEnum = m_VBL.GetEnumerator(); dictEnum.MoveNext() && encodeCnt < oidVal.Length; encodeCnt++)
                {
                    X690.Universal oid = new X690.Universal(ConvertOidStringIntoIntArray(dictEnum.Key.ToString()));
                    //Add 1 more NULL universal type for VarBind, if it is SNMP v3 set message and ContextEngineId is empty
                    if (isContextEngineIdEmpty)
                    {
                        // Snmpv3 set request, add one more Universal OID element with NULL as the value
                        oidVal[encodeCnt] = new X690.Universal(new X690.Universal[] { oid, X690.Universal.Null });
                        continue;
                    }
                    //Type OID can contain one more item NULL for CONTEXT BASED OID which we dont support for now
                    //anyway the value begins at index-1
                    //Object type is assigned to where ever VALUE begins in Universal type
                    _OidValue oidTemp = (_OidValue)dictEnum.Value;
                    // Each unboxing cast needs the stored object to be exactly that type; a boxed
                    // int stored as unsignedLong throws InvalidCastException. Unknown types encode
                    // NULL.
                    switch ((int)oidTemp.valueType)
                    {
                        case (int)SNMPVALUE.integer:
                            val = new X690.Universal((int)oidTemp.Value);
                            break;
                        case (int)SNMPVALUE.unsignedLong:
                            val = new X690.Universal((int)(ulong)oidTemp.Value);
                            break;
                        case (int)SNMPVALUE.OctateString:
                            val = new X690.Universal((string)oidTemp.Value);
                            break;
                        case (int)SNMPVALUE.hexifiedString:
                        case (int)SNMPVALUE.byteString:
                            val = new X690.Universal((byte[])oidTemp.Value);
                            break;
                        case (int)SNMPVALUE.ipAddress:
                            // The value must be a parsable address string. An IPv4 address gives 4
                            // bytes.
                            val = new SnmpBER(IPAddress.Parse(oidTemp.Value.ToString()).GetAddressBytes());
                            break;
                        case (int)SNMPVALUE.ObjectIdentifier:
                            val = new
                                X690.Universal(ConvertOidStringIntoIntArray(oidTemp.Value.ToString()));
                            break;
                        case (int)SNMPVALUE.TimeTicks:
                            X690.BERtag tag = new X690.BERtag(X690.UniversalType.TimeTicks);
                            // TimeTicks must fit in a UInt32, or Convert throws OverflowException.
                            // The value is then wrapped in a TimeTicks tag.
                            X690.Universal t = new X690.Universal((Double)Convert.ToUInt32(oidTemp.Value));
                            val = new X690.Universal(tag, new X690.Universal[] { t });
                            break;
                        default:
                            val = X690.Universal.Null;
                            break;
                    }

                    oidVal[encodeCnt] = new X690.Universal(new X690.Universal[] { oid, val });
                }
            }

            // Field order follows the SNMP PDU layout: request id, error status or non-repeaters,
            // error index or max-repetitions, then the varbind list.
            return new X690.Universal(new X690.BERtag((byte)pduTypeToEncode), new X690.Universal[] { 
                                      reqId, 
                                      errStat, 
                                      errIndex,
                                      new X690.Universal(oidVal)});
        }

        #endregion

        #region Encoding - Decoding
        /// <summary>
        /// v1 and v2 messages are built here as a sequence of version, community and PDU. When
        /// SnmpV3Settings is set, SnmpV3 builds the whole message.
        /// </summary>
        public byte[] EnCodeOidCollection()
        {
            byte[] encodedBytes = null;
            {
                X690.Universal verObj = new X690.Universal((int)this.m_SnmpVersion);
                if (this.m_V3Obj == null)
                {
                    X690.Universal comObj;
                    // Set requests carry SetCommunityName; every other request type carries
                    // CommunityName.
                    if (m_PduType == PDUTYPE.SnmpSet)
                    {
                        comObj = new X690.Universal(this.m_SetCommunityString);
                    }
                    else
                    {
                        comObj = new X690.Universal(this.m_CommunityString);
                    }
                    if (comObj == null)
                    {
                        throw new SnmpCollException("Either get or set community name is null. communites can't be null");
                    }
                    X690.Universal pduObj = this.BuildSnmpPDU(this.m_PduType);

                    SnmpBER FullObj = new SnmpBER(SnmpType.Sequence, new X690.Universal[] { verObj, comObj, pduObj });
                    MemoryStream ms = new MemoryStream();
                    FullObj.Send(ms);
                    encodedBytes = ms.ToArray();
                    ms.Close();
                }
                else
                {
                    encodedBytes =
                        this.m_V3Obj.GenerateRequestMessage(this.BuildSnmpPDU(this.m_PduType));
                }
            }
            return encodedBytes;
        }

        // return List of Oids decoded.
        private List<string> DecodeSnmpPDU(X690.Universal pdu)
        {
            // Expects at least four elements. Each field is taken only when it carries the
            // expected tag; otherwise the previous value stays. A non-sequence varbind list yields
            // an empty list.
            if ((int)X690.UniversalType.Integer == pdu[0].type.ToByte())
            {
                this.m_SequenceNumber = (int)pdu[0].Value;
            }
            if ((int)X690.UniversalType.Integer == pdu[1].type.ToByte())
            {
                this.m_SnmpErrStatOrNonRep = (int)pdu[1].Value;
            }
            if ((int)X690.UniversalType.Integer == pdu[2].type.ToByte())
            {
                this.m_SnmpErrIndexOrMaxRep = (int)pdu[2].Value;
            }

            if ((int)X690.UniversalType.Sequence == pdu[3].type.ToByte())
            {
                X690.Universal[] vblValue = (X690.Universal[])pdu[3].Value;
                return GenerateVBLHashFromVBLUni(vblValue);
            }
            return new List<string>();
        }

        /// <summary>
        /// Each varbind needs a sequence of at least two elements, an OID and a value. The last
        /// varbind is marked LastOid and the others interMediateOid. An absent or userAddedOid
        /// entry is replaced and listed in the result. An entry from an earlier decode keeps its
        /// value and only takes the new OidType.
        /// </summary>
        private List<string> GenerateVBLHashFromVBLUni(X690.Universal[] vblValue)
        {
            lock (m_VBL)
            {
                List<string> oidsDecoded = new List<string>();
                for (int cnt = 0; cnt < vblValue.Length; cnt++)
                {
                    if ((int)X690.UniversalType.Sequence == vblValue[cnt].type.ToByte())
                    {
                        X690.Universal[] tuple = (X690.Universal[])vblValue[cnt].Value;
                        if (tuple != null && tuple.Length > 1)
                        {
                            _OidValue oidVal = null;
                            switch ((SnmpType)tuple[1].type.ToByte())
                            {
                                case SnmpType.Counter32:
                                case SnmpType.Gauge:
                                case SnmpType.TimeTicks:
                                case SnmpType.Counter64:
                                case SnmpType.UInt32:
                                    // These casts need the decoder to box the value as ulong; any
                                    // other type throws, and DecodeOidCollection wraps the
                                    // exception.
                                    oidVal = new _OidValue((ulong)tuple[1].Value);
                                    break;
                                case SnmpType.Boolean:
                                    oidVal = new _OidValue((bool)tuple[1].Value);
                                    break;
                                case SnmpType.Integer:
                                    oidVal = new _OidValue((int)tuple[1].Value);
                                    break;
                                case SnmpType.ObjectIdentifier:
                                    oidVal = new _OidValue(SNMPVALUE.ObjectIdentifier, tuple[1].ToString());
                                    break;
                                case SnmpType.IPAddress:
                                    oidVal = new _OidValue(SNMPVALUE.ipAddress, tuple[1].ToString());
                                    break;
                                case SnmpType.OctetString:
                                    oidVal = new _OidValue(SNMPVALUE.OctateString, tuple[1].ToString());
                                    break;
                                default:
                                    oidVal = new _OidValue();
                                    break;
                            }
                            // Raw bytes are kept for every value type; GetItem uses them for hex
                            // (5) and raw (8) requests.
                            oidVal.BytesData = tuple[1].GetBytes;
                            if (vblValue.Length - 1 == cnt)
                            {
                                oidVal.OidType = OIDTYPE.LastOid;
                            }
                            else
                            {
                                oidVal.OidType = OIDTYPE.interMediateOid;
                            }
                            if ((int)X690.UniversalType.ObjectIdentifier == tuple[0].type.ToByte())
                            {
                                string keyToProcess = tuple[0].ToString();
                                _OidValue itemToUpdate = (_OidValue)m_VBL[keyToProcess];

                                //if this is not stored, and is not found/added,
                                //it means this oid was not added by user
                                if (itemToUpdate == null || itemToUpdate.OidType == OIDTYPE.userAddedOid)
                                {
                                    m_VBL[keyToProcess] = oidVal;
                                    oidsDecoded.Add(keyToProcess);
                                }
                                //Since an exact item was found, copy the value of oidType
                                else if (itemToUpdate != null)
                                {
                                    itemToUpdate.OidType = oidVal.OidType;
                                }
                            }
                        }
                    }
                }
                return oidsDecoded;
            }
        }

        // Returns list of Oids decoded.
        public List<string> DecodeOidCollection(byte[] bytesToDecode, int totalBytes, IOidCollection inputOidObj, bool saveReceivedBytes)
        {
            try
            {
                if (saveReceivedBytes)
                {
                    this.ReceivedBytes = new byte[totalBytes];
                    Array.Copy(bytesToDecode, ReceivedBytes, totalBytes);
                }

                MemoryStream ms = new MemoryStream(bytesToDecode, 0, totalBytes, false);
                SnmpBER FullObj = new SnmpBER(ms);

                if (FullObj.type.ToByte() == (byte)X690.UniversalType.Sequence)
                {
                    if ((int)X690.UniversalType.Integer == FullObj[0].type.ToByte())
                    {
                        // The reply's version replaces the stored one and decides between v1/v2
                        // parsing and V3 parsing.
                        this.m_SnmpVersion = (SNMPVERSION)FullObj[0].Value;
                    }

                    if (this.m_SnmpVersion == SNMPVERSION.snmpV1 || this.m_SnmpVersion == SNMPVERSION.snmpV2)
                    {
                        if ((int)X690.UniversalType.OctetString == FullObj[1].type.ToByte())
                        {
                            this.m_CommunityString = FullObj[1].ToString();
                        }
                        if (FullObj[2].type.comp)
                        {
                            // A tag not listed here leaves RequestType at its previous value.
                            switch ((SnmpType)FullObj[2].type.ToByte())
                            {
                                case SnmpType.GetBulkRequest:
                                    this.RequestType = PDUTYPE.SnmpBulk;
                                    break;
                                case SnmpType.GetNextRequestPDU:
                                    this.RequestType = PDUTYPE.SnmpGetNext;
                                    break;
                                case SnmpType.GetRequestPDU:
                                    this.RequestType = PDUTYPE.SnmpGet;
                                    break;
                                case SnmpType.GetResponsePDU:
                                    this.RequestType = PDUTYPE.SnmpGetResponse;
                                    break;
                                case SnmpType.InformRequest:
                                    this.RequestType = PDUTYPE.InformRequest;
                                    break;
                                case SnmpType.ReportPDU:
                                    this.RequestType = PDUTYPE.ReportPDU;
                                    break;
                                case SnmpType.SetRequestPDU:
                                    this.RequestType = PDUTYPE.SnmpSet;
                                    break;
                                case SnmpType.TrapPDUv1:
                                    this.RequestType = PDUTYPE.SnmpTrapV1;
                                    break;
                                case SnmpType.TrapPDUv2:
                                    this.RequestType = PDUTYPE.snmpTrapV2;
                                    break;
                            }
                            X690.Universal pduObj = FullObj[2];

                            return this.DecodeSnmpPDU(pduObj);
                        }
                    }
                    else
                    {
                        //Handle V3 here.
                        X690.Universal pduObj = null;
                        // The V3 path needs a non-null inputOidObj. It replaces the stored V3
                        // settings with those parsed from this message, and pduObj is returned
                        // through ref.
                        this.m_V3Obj = new SnmpV3(bytesToDecode, totalBytes, inputOidObj.SnmpV3Settings, ref pduObj);
                        return this.DecodeSnmpPDU(pduObj);
                    }
                }
                ms.Close();
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                for (int count = 0; count < totalBytes; count++)
                {
                    sb.Append(bytesToDecode[count]);
                    sb.Append(',');
                }
                throw new SnmpCollException("Could not Decode Buffer: " + sb.ToString() + "  Properly", ex);
            }
            return new List<string>();
        }
        #endregion

    #region Set of helper or static methods

        /// <summary>
        /// This is a prefix test on the key at position cnt: "1.3.6.1.2.1.10" matches
        /// "1.3.6.1.2.1.1". valueType is reset to 0 so that GetItem returns the stored type, not
        /// hex or raw bytes. An empty list or a bad cnt throws, and the exception is rethrown with
        /// address and key.
        /// </summary>
        public static bool IsExactMatchToOid(string address, string oidToCheck, int cnt, IOidCollection collection, ref Object oidValue, ref int valueType)
        {
            string oidName = string.Empty;
            try
            {
                valueType = 0;
                oidName = collection.get_Key(cnt);
                oidValue = collection.GetItem(oidName, ref valueType);
                if (oidName.StartsWith(oidToCheck) && oidValue != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new SnmpCollException("For Address: " + address + "  And Oid:" + oidName + " Exception occured:", ex);
            }
            return false;
        }

        /// <summary>
        /// Converts dotted Oid in a set of unsigned integers
        /// </summary>
        /// <param name="toConvert">Dotted Oid to convert</param>
        /// <returns>Array of converted Oid tokens</returns>
        public static uint[] ConvertOidStringIntoIntArray(string toConvert)
        {
            try
            {
                toConvert = toConvert.Replace(':', '.');
                string[] toCon = toConvert.Split('.');
                uint[] iArray = new uint[toCon.Length];

                for (int i = 0; i < toCon.Length; i++)
                {
                    uint result;
                    // Added "uint.parse" ToHex functionality , NumberStyles.HexNumber kept to support either Hex or Decimal numbers in OID.
                    if (uint.TryParse(toCon[i], out result))
                    {
                        iArray[i] = result;
                    }
                    else if (uint.TryParse(toCon[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture.NumberFormat, out result))
                    {
                        iArray[i] = result;
                    }
                    else
                    {
                        throw new SnmpCollException("TryParse failed while converting oidString into IntArray");
                    }
                }
                return iArray;
            }
            catch (Exception ex)
            {
                throw new SnmpCollException("Problem while converting oidString: " + toConvert + "into IntArray", ex);
            }
        }
        #endregion

        /// <summary>
        /// Zero makes the next encode pick a random request id.
        /// </summary>
        public int SequenceNumber
        {
            get { return m_SequenceNumber; }
            set { m_SequenceNumber = value; }
        }

        /// <summary>
        /// Reads and writes the same field as SnmpErrorIndexOrMaxRepetitions.
        /// </summary>
        public int SnmpErrIndexOrMaxRep1
        {
            get { return m_SnmpErrIndexOrMaxRep; }
            set { m_SnmpErrIndexOrMaxRep = value; }
        }

        public enum OidSorting
        {
            NoSort,
            Lexigraphical
        }    
    }
}
