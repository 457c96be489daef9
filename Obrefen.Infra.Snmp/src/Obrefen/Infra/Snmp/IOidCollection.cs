#region namespace definitions

using System;
using System.Collections;
using System.Collections.Generic;

#endregion
 
namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// Members are numbered by position, FirstOid 0 to userAddedOid 3, so reordering them changes
    /// any stored numeric value.
    /// </summary>
    public enum OIDTYPE { FirstOid, LastOid, interMediateOid ,userAddedOid}
    
    /// <summary>
    /// SNMPV3 Error code enumeration 
    /// </summary>
    public enum SNMPV3ERROR
    {
        /// <summary>
        /// Values are explicit, and zero means no error, so a default SNMPV3ERROR reads
        /// Snmp_NoError.
        /// </summary>
        Snmp_NoError = 0,
        Snmp_InternalError = 1,
        Snmp_ParseError = 2,
        USM_UnSupportedSecurityLevel = 3,
        USM_UnSupportedSecurityName = 4,
        USM_EncryptionFailure = 5,
        USM_DecryptionFailure = 6,
        USM_AuthenticationFailure = 7,
        USM_UnknownEngineID = 8,
        USM_notInTimeWindow = 9,
        USM_WrongDigest = 10,
        USM_snmpUnavailableContexts = 11,
        USM_snmpUnknownContexts = 12
    }

    /// <summary>
    /// Values 0 to 5 match the SNMP error-status field. A cast from a larger code, such as the
    /// later v2 statuses, yields an unnamed value rather than an exception. In a GetBulk request
    /// the same field holds non-repeaters, hence the dual name SnmpErrorStatOrNonRepeaters below,
    /// an int that needs a cast to this ushort enum.
    /// </summary>
    public enum ErrorStatusType : ushort
    {
        /// <summary>
        /// No error
        /// </summary>
        NoError = 0,
        /// <summary>
        /// Response too big
        /// </summary>
        TooBig = 1,
        /// <summary>
        /// No such value as requested
        /// </summary>
        NoSuchValue = 2,
        /// <summary>
        /// Bad value
        /// </summary>
        BadValue = 3,
        /// <summary>
        /// R/O hit back
        /// </summary>
        ReadOnly = 4,
        /// <summary>
        /// Gen error - not valid
        /// </summary>
        GenError = 5
    }

	/// <summary>
	/// This class is a datastructure which collects all the OID and their corresponding
	/// values. It will store the OIDs and values in ArrayLists.
	/// This interface class defines methods to mantain the OID collection.
	/// This class will hold all the OIDs & Values for a particular device.
	/// It maintain an array list, adding an OidCollection object for each each OID it has to
	/// get the SNMP data from.
	/// </summary>
	public interface IOidCollection
	{


        /// <summary>
        /// Method added to combine two OIDCollections
        /// </summary>
        /// <param name="newCollection">OIDCollection  object which will be combined with the existing OIDs</param>
        void Combine(IOidCollection newCollection);
        
        /// <summary>
		/// OidCollection object is to be added to hold the OID and value pair
		/// </summary>
		/// <param name="oidName">OID</param>
		/// <param name="valueType">Value type</param>
		/// <param name="val">Value</param>
		/// <returns>None</returns>
		void Add(string oidName, int valueType, object val);
		
		/// <summary>
		/// OidCollection object to be Removed done from the OID and value pair
		/// </summary>
		/// <param name="index">OID</param>		
		/// <returns>None</returns>		
		void Remove(object index);
		
		/// <summary>
		/// Used to cleanup cached OIDs and value pairs.
		/// </summary>
		/// <param name="None"></param>		
		/// <returns>None</returns>		
		void Clear();
		
		/// <summary>
        /// Add a new OID and its value into the OidCollection. 
        /// </summary>
        /// <param name="index">OID as key</param>
        /// <param name="valType">value type</param>
        /// <param name="val">actual value</param>
        void PutItem(string index, int valType, object val);

        /// <summary>
        /// indexer for this class. Used to read the value of the specified OID
        /// </summary>
        /// <param name="index">OID for which value should be returned</param>
        /// <param name="valueType">Would be set to the type of value this indexer is returning</param>
        object GetItem(object index, ref int valueType);

		/// <summary>
		/// property to read list of keys stored in the collection
		/// </summary>
		/// <param name="index">Index for which the key value is to be returned</param>		
		/// <returns>Key OID</returns>		
	    string get_Key(int index);
		
		/// <summary>
		/// Method to initialise members.
		/// </summary>
		/// <param name="None"></param>		
		/// <returns>None</returns>		
		void Init();

        /// <summary>
		/// Method to check whether an OID is present in the OidCollection object.
		/// </summary>
		/// <param name="index">OID</param>		
		/// <returns>bool(true)if OID was present;else false</returns>		
        bool HasItem(string index);

		/// <summary>
		/// Gets the number of OidCollection objects stored in the OidCollection
		/// </summary>
		/// <value>OID and value pair count</value>
		/// <returns>Number of OID and value pair stored in the OID collection object</returns>		
		int Count
		{
			// Counts OID and value pairs for one device; IDeviceCollection.Count counts devices.
			get;
        }

        /// <summary>
        /// Gets and sets the request type....
        /// </summary>
        PDUTYPE RequestType
        {
            get;    
            set;            
        }

        /// <summary>
        /// gets and sets version of the SNMP(1/2/3)
        /// </summary>
        SNMPVERSION SnmpVersion
        {
            // Uses SNMPVERSION, where v2 is 1. In SNMPMODELS v2 is 2, so a plain integer cast
            // between the two enums turns snmpV2 into an unnamed value.
            get;
            set;
        }

        /// <summary>
        /// points to the current receiving bytes
        /// </summary>
        byte[] ReceivedBytes
        {
            get;
            set;
        }

        /// <summary>
        /// gets or sets read community for this set of request.
        /// currently only one variable is set AT ONCE
        /// </summary>
        string CommunityName
        {
            get;
            set;
        }

        /// <summary>
        /// gets or sets write community for this set 
        /// currently only one variable is set AT ONCE
        /// </summary>
        string SetCommunityName
        {
            get;
            set;
        }

        /// <summary>
        /// Dictionary of Get Bulk Oids
        /// </summary>
        Dictionary<string, string> GetNextResponseOids
        {
            // A Dictionary rejects duplicate keys: Add throws ArgumentException for an OID already
            // present, while the indexer overwrites its value.
            set;
            get;
        }

        /// <summary>
        /// Points to Error status in received packet
        /// </summary>
        int SnmpErrorStatOrNonRepeaters{get;set;}

        /// <summary>
        /// Points to Error index in received packet
        /// </summary>
        int SnmpErrorIndexOrMaxRepetitions{get;set;}

        /// <summary>
        /// Snmpv3 Setting of the device
        /// </summary>
        SnmpV3 SnmpV3Settings{get;set;}

        /// <summary>
        /// A non-generic SortedList kept in key order; keys must be unique, non-null and comparable
        /// with each other. Only a getter is exposed, but the returned list itself can still be
        /// modified.
        /// </summary>
        SortedList UnderLineCollection
        {
            get;
        }

        /// <summary>
        /// Encodes the Oid Collection object and stores it in SnmpPacket
        /// </summary>
        /// <returns>encoded byte array</returns>
        byte[] EnCodeOidCollection();

        /// <summary>
        /// This method decodes the bytestream into separate oids and their values and 
        /// adds them to the oidCollection
        /// </summary>
        /// <param name="bytesToDecode">received bytes from the device</param>
        /// <param name="totalBytes">total bytes from the device to be decodes, useful in pdu transfers</param>
        List<string> DecodeOidCollection(byte[] bytesToDecode, int totalBytes, IOidCollection inputOidObj, bool saveReceivedBytes);

        /// <summary>
        /// Used by socket to inform type of query currently on this oidcollection instance
        /// </summary>
        OPERATION_STATUS OperationStatus
        {
            // The zero value is OperationCompleted, so an unassigned status reads as completed.
            get;
            set;
        }

        /// <summary>
        /// Total number of times query was retried on this device
        /// Will be cleared after successful response
        /// </summary>
        int TotalRetriesByDevice
        {
            set;
            get;
        }

        /// <summary>
        /// Get-only here; the settable form is IDeviceCollection.OidSort.
        /// </summary>
        OidCollection.OidSorting Sort{get;}

        int SequenceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Used as a flag to check whether a retry happens after getbulk fails
        /// </summary>
        bool BulkFailedButRetrying
        {
            // Like the three flags below, a bool left unassigned reads false, meaning no failure
            // and no GetBulk tried or answered.
            get;
            set;
        }

        /// <summary>
        /// Used as a flag to check whether the getbulk packet last failed.
        /// </summary>
        bool DidBulkFail
        {
            get;
            set;
        }

        bool HasGetBulkOperationEverTried
        {
            get;
            set;
        }

        bool DidDeviceEverRespondedToGetBulk
        {
            get;
            set;
        }
	}
}
