#region Namespaces

using System;
using System.Collections;
using Obrefen.Infra.Snmp;

#endregion

namespace Obrefen.Infra
{
    /// <summary>
    /// This interface class defines methods to maintain the device collection.
    /// It maintains an array list ,adding an OID collection for each device it has to
    /// get the SNMP data from.
    /// </summary>
    public interface IDeviceCollection
    {
        /// <summary>
        /// This method is used to add  OidCollection object to the DeviceCollection.
        /// </summary>
        /// <param name="Key">Key field to be added to the device collection</param>
        /// <param name="oidObj">OidCollection object</param>
        /// <returns>None</returns>
        void Add(string Key, IOidCollection oidObj);

        /// <summary>
        /// Method to update the existing OidCollection object in the queue.
        /// </summary>
        /// <param name="Key">Key field of device collection to be updated</param>
        /// <param name="oidObj">Updated OidCollection object to be added to the device collection</param>
        /// <returns>None</returns>
        void Update(string Key, IOidCollection oidObj);
        /// <summary>
        /// Method to Find an OidCollection object with given Key.
        /// </summary>
        /// <param name="Key">Key field to search for in the device collection</param>
        /// <returns>true if an OidCollection object with the key is present; else false</returns>        
        bool Find(string Key);

        /// <summary>
		/// Method to Delete an OidCollection object From queue
		/// </summary>
		/// <param name="index">Index at which OidCollection object is to be deleted From queue</param>
		/// <returns>None</returns>		
        void Remove(object index);

        /// <summary>
		/// Method to Clear the  OidCollection object From queue.
		/// In the process it clears all the OID and Value pairs.
		/// </summary>
		/// <param name="None"></param>
		/// <returns>None</returns>		
        void Clear();

        /// <summary>
        /// Property to read the key at a specified index.
        /// It sets an indexer on the device collections
        /// </summary>
		/// <param name="index">Index for which the key is to be returned</param>
		/// <returns>Key stored at that index</returns>		
        string get_Key(int index);

		/// <summary>
		/// Property to read the OID and value pairs of a single device. Each device will
		/// have its own OidCollection object. Each OidCollection object will have a set of
		/// OID and value pairs stored in it. 
        /// It sets an indexer on the device collections.
		/// </summary>
		/// <param name="index">Index for which the OidCollection object is to be returned</param>
		/// <returns>OidCollection object associated with that index</returns>		
        IOidCollection this[object index] { get;}

		/// <summary>
		/// Gets the number of OidCollection objects (device count) under management.
		/// </summary>
		/// <value>OidCollection Count</value>
		/// <returns>Number of OidCollection objects stored in the device collection</returns>		
        int Count
        {
            // Counts devices, not OID and value pairs. It is read-only here, unlike
            // queryDeviceCount below, which callers can also set, so the two are not bound to
            // match.
            get;
        }

        /// <summary>
        /// Method is called on application close to do cleanup operations.
        /// Implementation will close all sockets and release memory taken by the assembly
        /// </summary>
        void SNMPCleanUp();

        /// <summary>
        /// property to read list of keys stored in the collection
        /// </summary>
        ICollection Keys
        {
            // Non-generic; Add only takes string keys, so each element can be cast to string.
            // get_Key reads a single key by position instead.
            get;
        }

        /// <summary>
        /// Property to Query the amount of OidCollection objects the queue is holding.
        /// </summary>
        /// <value>Device count</value>
        /// <returns>The amount of OidCollection objects the queue is holding</returns>
        int queryDeviceCount
        {
            // Settable, unlike Count; nothing in this contract ties the value written here to the
            // number of OidCollection objects stored.
            get;set ;
        }

        /// <summary>
        /// Gets or sets the OID sorting of the device collection.
        /// </summary>
        /// <value>OidSorting</value>
        /// <returns>None</returns>		
        OidCollection.OidSorting OidSort
        {
            // The type is nested in the OidCollection class, so this contract depends on that
            // concrete class and not only on IOidCollection.
            get;
            // IOidCollection.Sort has no setter, so this is the only setter for the sorting in
            // these contracts.
            set;
        }
    }
}
